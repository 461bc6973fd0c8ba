// Stand-in for the DirectX.Capture Capture class. DirectShow doesn't exist here: the chosen devices
// (FFmpeg's lavfi test sources) are recorded into an AVI file by the ffmpeg.exe beside the executable,
// paced in real time, with the chosen settings and compressors. The preview renderer is not rebuilt:
// PreviewWindow keeps its control and nothing is drawn.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DirectX.Capture {
	public class Capture : IDisposable {
		private Process ffmpeg;
		private Size frameSize = new Size(640, 480);
		private double frameRate = 30;
		private short audioChannels = 2;
		private short audioSampleSize = 16;
		private int audioSamplingRate = 44100;

		public event EventHandler CaptureComplete;

		public Capture(Filter videoDevice, Filter audioDevice) {
			VideoDevice = videoDevice;
			AudioDevice = audioDevice;
			List<PropertyPage> pages = new List<PropertyPage>();
			if (videoDevice != null) {
				VideoSources = new SourceCollection(videoDevice.SourceNames);
				pages.Add(new PropertyPage("Video Capture Device", videoDevice));
				if (videoDevice.HasTuner) {
					Tuner = new Tuner();
					pages.Add(new PropertyPage("TV Tuner", videoDevice));
					pages.Add(new PropertyPage("Crossbar", videoDevice));
				}
			}
			if (audioDevice != null) {
				AudioSources = new SourceCollection(audioDevice.SourceNames);
				pages.Add(new PropertyPage("Audio Capture Device", audioDevice));
			}
			VideoSource = FirstOf(VideoSources);
			AudioSource = FirstOf(AudioSources);
			PropertyPages = new PropertyPageCollection(pages);
		}

		private static Source FirstOf(SourceCollection sources) {
			return ((sources != null) && (sources.Count > 0)) ? sources[0] : null;
		}

		public Filter VideoDevice { get; private set; }
		public Filter AudioDevice { get; private set; }
		public Filter VideoCompressor { get; set; }
		public Filter AudioCompressor { get; set; }
		public SourceCollection VideoSources { get; private set; }
		public SourceCollection AudioSources { get; private set; }
		public Source VideoSource { get; set; }
		public Source AudioSource { get; set; }
		public PropertyPageCollection PropertyPages { get; private set; }
		public Tuner Tuner { get; private set; }
		public VideoCapabilities VideoCaps { get; } = new VideoCapabilities();
		public AudioCapabilities AudioCaps { get; } = new AudioCapabilities();
		public Control PreviewWindow { get; set; }
		public string Filename { get; set; }

		/// <summary>
		/// A size outside VideoCaps is not taken, and the old size stays.
		/// </summary>
		public Size FrameSize {
			get { return frameSize; }
			set {
				if (VideoCaps.Supports(value)) {
					frameSize = value;
				}
			}
		}

		/// <summary>
		/// A rate outside VideoCaps is not taken, and the old rate stays.
		/// </summary>
		public double FrameRate {
			get { return frameRate; }
			set {
				if (VideoCaps.Supports(value)) {
					frameRate = value;
				}
			}
		}

		public short AudioChannels {
			get { return audioChannels; }
			set {
				AudioCapabilities.Check(value, AudioCaps.MinimumChannels, AudioCaps.MaximumChannels, AudioCaps.ChannelsGranularity);
				audioChannels = value;
			}
		}

		public short AudioSampleSize {
			get { return audioSampleSize; }
			set {
				AudioCapabilities.Check(value, AudioCaps.MinimumSampleSize, AudioCaps.MaximumSampleSize, AudioCaps.SampleSizeGranularity);
				audioSampleSize = value;
			}
		}

		public int AudioSamplingRate {
			get { return audioSamplingRate; }
			set {
				AudioCapabilities.Check(value, AudioCaps.MinimumSamplingRate, AudioCaps.MaximumSamplingRate, AudioCaps.SamplingRateGranularity);
				audioSamplingRate = value;
			}
		}

		/// <summary>
		/// True before Start, after Stop, and once FFmpeg has ended by itself.
		/// </summary>
		public bool Stopped {
			get { return (ffmpeg == null) || ffmpeg.HasExited; }
		}

		public void Start() {
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe");
			if (!File.Exists(exe)) {
				throw new FileNotFoundException("Cannot find \"" + exe + "\".", exe);
			}
			StringBuilder args = new StringBuilder("-hide_banner -nostats -loglevel error");
			if (VideoDevice != null) {
				args.AppendFormat(CultureInfo.InvariantCulture, " -re -f lavfi -i {0}=size={1}x{2}:rate={3}",
					VideoDevice.FFmpegName, frameSize.Width, frameSize.Height, frameRate);
			}
			if (AudioDevice != null) {
				args.AppendFormat(" -re -f lavfi -i {0}=sample_rate={1}", AudioDevice.FFmpegName, audioSamplingRate);
			}
			if (VideoDevice != null) {
				args.Append((VideoCompressor != null) ? " -c:v " + VideoCompressor.FFmpegName : " -c:v rawvideo -pix_fmt yuyv422");
			}
			if (AudioDevice != null) {
				string pcm = (audioSampleSize == 8) ? "pcm_u8" : "pcm_s16le";
				args.AppendFormat(" -c:a {0} -ac {1} -ar {2}", (AudioCompressor != null) ? AudioCompressor.FFmpegName : pcm, audioChannels, audioSamplingRate);
			}
			// Loop recording joins its folder and file name with a Windows separator.
			args.AppendFormat(" -f avi -y \"{0}\"", Filename.Replace('\\', '/'));

			StringBuilder errors = new StringBuilder();
			Process process = new Process();
			process.StartInfo = new ProcessStartInfo(exe, args.ToString()) {
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardInput = true,
				RedirectStandardError = true
			};
			process.ErrorDataReceived += (sender, e) => {
				lock (errors) {
					errors.AppendLine(e.Data);
				}
			};
			process.Start();
			process.BeginErrorReadLine();
			if (process.WaitForExit(500)) {
				process.WaitForExit();
				process.Dispose();
				throw new InvalidOperationException("FFmpeg ended at once. " + errors.ToString().Trim());
			}
			ffmpeg = process;
		}

		/// <summary>
		/// Asks FFmpeg to finish, so that the AVI file is complete, and waits for it.
		/// </summary>
		public void Stop() {
			if (ffmpeg == null) {
				return;
			}
			try {
				ffmpeg.StandardInput.Write('q');
				ffmpeg.StandardInput.Close();
			}
			catch (IOException) {
				// FFmpeg has already ended.
			}
			if (!ffmpeg.WaitForExit(10000)) {
				ffmpeg.Kill();
			}
			ffmpeg.WaitForExit();
			ffmpeg.Dispose();
			ffmpeg = null;
			CaptureComplete?.Invoke(this, EventArgs.Empty);
		}

		public void Dispose() {
			Stop();
		}
	}
}
