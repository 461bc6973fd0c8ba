// Stand-in for the DirectX.Capture device capabilities: the figures of the FFmpeg test sources.
using System;
using System.Drawing;

namespace DirectX.Capture {
	/// <summary>
	/// These figures are fixed in this stub, whereas the DirectX.Capture library reads them from
	/// the capture device's stream capabilities.
	/// </summary>
	public class VideoCapabilities {
		public Size InputSize { get; } = new Size(640, 480);
		public Size MinFrameSize { get; } = new Size(160, 120);
		public Size MaxFrameSize { get; } = new Size(640, 480);
		public int FrameSizeGranularityX { get; } = 8;
		public int FrameSizeGranularityY { get; } = 8;
		public double MinFrameRate { get; } = 5;
		public double MaxFrameRate { get; } = 30;

		internal bool Supports(Size size) {
			return AudioCapabilities.InRange(size.Width, MinFrameSize.Width, MaxFrameSize.Width, FrameSizeGranularityX)
				&& AudioCapabilities.InRange(size.Height, MinFrameSize.Height, MaxFrameSize.Height, FrameSizeGranularityY);
		}

		internal bool Supports(double frameRate) {
			return (frameRate >= MinFrameRate) && (frameRate <= MaxFrameRate);
		}
	}

	public class AudioCapabilities {
		public int MinimumChannels { get; } = 1;
		public int MaximumChannels { get; } = 2;
		public int ChannelsGranularity { get; } = 1;
		public int MinimumSampleSize { get; } = 8;
		public int MaximumSampleSize { get; } = 16;
		public int SampleSizeGranularity { get; } = 8;
		public int MinimumSamplingRate { get; } = 8000;
		public int MaximumSamplingRate { get; } = 44100;
		public int SamplingRateGranularity { get; } = 1;

		internal static bool InRange(int value, int minimum, int maximum, int granularity) {
			return (value >= minimum) && (value <= maximum) && ((value - minimum) % granularity == 0);
		}

		/// <summary>
		/// Throws when the device does not take the value.
		/// </summary>
		internal static void Check(int value, int minimum, int maximum, int granularity) {
			if (!InRange(value, minimum, maximum, granularity)) {
				throw new ArgumentOutOfRangeException(nameof(value), value, "The audio device does not support this value.");
			}
		}
	}
}
