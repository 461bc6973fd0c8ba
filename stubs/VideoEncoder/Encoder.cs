// Stand-in for the VideoEncoder wrapper's Encoder: runs the FFmpeg at FFmpegPath to read a file's
// duration and to convert it, showing FFmpeg's progress on a ProgressBar.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VideoEncoder {
	public class Encoder {
		private static readonly Regex DurationPattern = new Regex(@"Duration: (\d+):(\d+):(\d+(?:\.\d+)?)");
		private static readonly Regex TimePattern = new Regex(@"time=(\d+):(\d+):(\d+(?:\.\d+)?)");

		/// <summary>
		/// Shows the share of the conversion done; may be null.
		/// </summary>
		public ProgressBar progressBar;

		/// <summary>
		/// Set to true to end a running conversion.
		/// </summary>
		public volatile bool stopFlag;

		public string FFmpegPath { get; set; }

		public void GetVideoInfo(VideoFile videoFile) {
			string output;
			using (Process ffmpeg = StartFFmpeg("-hide_banner -i \"" + videoFile.Path + "\"")) {
				output = ffmpeg.StandardError.ReadToEnd();
				ffmpeg.WaitForExit();
			}
			Match match = DurationPattern.Match(output);
			if (!match.Success) {
				throw new InvalidDataException("FFmpeg found no duration in \"" + videoFile.Path + "\".");
			}
			videoFile.Duration = ToTimeSpan(match);
		}

		/// <summary>
		/// Runs FFmpeg with the arguments and returns its exit code. Its progress is read line by line
		/// as it comes, so that a long file doesn't fill the pipe.
		/// </summary>
		public int RunProcessLargeFile(VideoFile videoFile, string arguments, double totalSeconds) {
			using (Process ffmpeg = StartFFmpeg(arguments)) {
				string line;
				while ((line = ffmpeg.StandardError.ReadLine()) != null) {
					if (stopFlag) {
						ffmpeg.Kill();
						break;
					}
					Match match = TimePattern.Match(line);
					if (match.Success && (progressBar != null) && (totalSeconds > 0)) {
						double share = Math.Min(1, ToTimeSpan(match).TotalSeconds / totalSeconds);
						progressBar.Value = progressBar.Minimum + (int)((progressBar.Maximum - progressBar.Minimum) * share);
						progressBar.Refresh();
					}
				}
				ffmpeg.WaitForExit();
				return ffmpeg.ExitCode;
			}
		}

		private static TimeSpan ToTimeSpan(Match match) {
			return TimeSpan.FromHours(int.Parse(match.Groups[1].Value))
				+ TimeSpan.FromMinutes(int.Parse(match.Groups[2].Value))
				+ TimeSpan.FromSeconds(double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Paths may hold Windows separators: FFmpeg is handed them with '/'.
		/// </summary>
		private Process StartFFmpeg(string arguments) {
			return Process.Start(new ProcessStartInfo(FFmpegPath.Replace('\\', '/'), arguments.Replace('\\', '/')) {
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardInput = true,
				RedirectStandardError = true
			});
		}
	}
}
