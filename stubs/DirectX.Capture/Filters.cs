// Stand-in for the DirectX.Capture filter lists. DirectShow devices don't exist here: the input
// devices are FFmpeg's lavfi test sources, and the compressors are FFmpeg encoders that AVI takes.
using System.Collections.ObjectModel;

namespace DirectX.Capture {
	public class Filter {
		internal Filter(string name, string ffmpegName, params string[] sourceNames) {
			Name = name;
			FFmpegName = ffmpegName;
			SourceNames = sourceNames;
		}

		public string Name { get; private set; }

		/// <summary>
		/// The lavfi source of a device, or the encoder of a compressor.
		/// </summary>
		internal string FFmpegName { get; private set; }

		internal string[] SourceNames { get; private set; }

		internal bool HasTuner { get; set; }
	}

	public class FilterCollection : ReadOnlyCollection<Filter> {
		internal FilterCollection(params Filter[] filters) : base(filters) {
		}
	}

	public class Filters {
		public FilterCollection VideoInputDevices { get; } = new FilterCollection(
			new Filter("Test Camera (testsrc)", "testsrc"),
			new Filter("Test TV Card (smptebars)", "smptebars", "Video Tuner", "Video Composite", "Video SVideo") { HasTuner = true });

		public FilterCollection AudioInputDevices { get; } = new FilterCollection(
			new Filter("Test Microphone (sine)", "sine", "Microphone", "Line In"));

		public FilterCollection VideoCompressors { get; } = new FilterCollection(
			new Filter("MJPEG Compressor", "mjpeg"),
			new Filter("Microsoft MPEG-4 Video Codec V2", "msmpeg4v2"));

		public FilterCollection AudioCompressors { get; } = new FilterCollection(
			new Filter("MPEG Layer-3", "libmp3lame"),
			new Filter("CCITT A-Law", "pcm_alaw"));
	}
}
