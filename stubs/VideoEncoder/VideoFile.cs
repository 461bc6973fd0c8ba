// Stand-in for the VideoEncoder wrapper's VideoFile: a video file and the duration that
// Encoder.GetVideoInfo reads from FFmpeg.
using System;

namespace VideoEncoder {
	public class VideoFile {
		public VideoFile(string path) {
			Path = path;
		}

		internal string Path { get; private set; }

		public TimeSpan Duration { get; set; }
	}
}
