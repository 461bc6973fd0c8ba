// Stand-in for the DirectX.Capture TV tuner of the TV card stand-in: channel and input type, kept as set.
namespace DirectX.Capture {
	public enum TunerInputType {
		Cable,
		Antenna
	}

	public class Tuner {
		public int Channel { get; set; } = 1;

		public TunerInputType InputType { get; set; }
	}
}
