/*
 * Drives a webcam recorder window on top of the DirectX.Capture library, with VideoEncoder running
 * ffmpeg to convert recordings into formats other than AVI. The form keeps one Capture object for
 * the selected video and audio devices. ActiveCapture rebuilds it, and UpdateMenu then regenerates
 * every option submenu from its current settings; every option handler ends by calling UpdateMenu
 * again. Recording always captures AVI: straight to the chosen file for AVI output, otherwise to a
 * temporary AVI that ConvertAVI encodes and deletes once capture stops. Loop recording starts no
 * capture itself; timer_Tick starts and stops numbered segments, using the shared fields
 * outputFile, outputExt, Temp_File, loopFlag and loopCount.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DirectX.Capture;
using VideoEncoder;

namespace FreeWebcamRecorder {
	public partial class RecordForm : Form {
		/// <summary>
		/// Stays empty until ReadyFFMPEG first fills it with the ffmpeg.exe path next to the
		/// executable. ConvertAVI passes it to the encoder.
		/// </summary>
		private string FFmpeg_path = "";
		/// <summary>
		/// Path of the intermediate AVI used when the output format is not AVI. It is reassigned
		/// for each recording or loop segment. ConvertAVI deletes its input file, and ClearTemp
		/// deletes whatever this path points at.
		/// </summary>
		private string Temp_File = "";
		/// <summary>
		/// Null when no device is selected or when building it failed. Handlers guard access
		/// through ReadyCapture, ReadyCaptureVideo or ReadyCaptureAudio.
		/// </summary>
		private Capture capture;
		/// <summary>
		/// Enumerates devices and compressors. The position of a generated menu item equals the
		/// index of its entry in these lists, and the click handlers depend on that.
		/// </summary>
		private Filters filters = new Filters();
		/// <summary>
		/// Times the current recording or the current loop segment. timer_Tick reads it for the
		/// status text and for the segment length.
		/// </summary>
		private Stopwatch stopWatch = new Stopwatch();
		/// <summary>
		/// Final destination path. In loop mode timer_Tick rewrites it for every segment.
		/// </summary>
		private string outputFile = "";
		/// <summary>
		/// Lower-case extension including the dot, such as ".mp4". Any value other than ".avi"
		/// routes recording through Temp_File and ffmpeg.
		/// </summary>
		private string outputExt = "";
		/// <summary>
		/// Last requested video menu index. A value equal to the device count stands for the
		/// trailing "(None)" item and selects no device.
		/// </summary>
		private int indexVideo;
		/// <summary>
		/// Last requested audio menu index, with the same "(None)" convention as indexVideo. The
		/// two indexes let one device change while the other is kept.
		/// </summary>
		private int indexAudio;
		/// <summary>
		/// Chooses the loop branch in timer_Tick and the shorter completion message in the stop
		/// handler.
		/// </summary>
		private bool loopFlag;
		/// <summary>
		/// Number of the current loop segment, used as the segment's file name. It starts at 0, so
		/// the first segment is 1.
		/// </summary>
		private int loopCount;
		/// <summary>
		/// A single dialog instance lives as long as the form, so loop settings entered once are
		/// shown again next time. timer_Tick reads them on every tick.
		/// </summary>
		LoopForm loopForm = new LoopForm();

		public RecordForm() {
			InitializeComponent();

			// Selects the first video and first audio device. When a list is empty, index 0 is not
			// below its count, so that device stays null; with both lists empty no Capture is
			// made.
			ActiveCapture(0, 0);
			// Must run after ActiveCapture, because every submenu is built from the capture's
			// current devices and settings.
			UpdateMenu();
		}

		/// <summary>
		/// Shared by the Record menu's Exit item and the tray menu's Exit item. Closing raises
		/// FormClosing, which does the cleanup.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Stops and disposes the capture before removing the temporary AVI, so no recording still
		/// has that file open when it is deleted.
		/// </summary>
		private void RecordForm_FormClosing(object sender, FormClosingEventArgs e) {
			ReleaseCapture();
			ClearTemp();
		}

		/// <summary>
		/// Stops any running recording before disposing, then clears the field. Failures are
		/// swallowed so that closing or switching devices is not interrupted.
		/// </summary>
		private void ReleaseCapture() {
			try {
				if (capture != null) {
					if (!capture.Stopped) {
						capture.Stop();
					}
					capture.Dispose();
					capture = null;
				}
			}
			catch {
			}
		}

		/// <summary>
		/// The only guard that tells the user; the video and audio variants below return false
		/// without a message.
		/// </summary>
		private bool ReadyCapture() {
			if (capture == null) {
				MessageBox.Show("Webcam capture is not ready, please select a video and/or audio device.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return (capture != null);
		}

		/// <summary>
		/// True only when a capture exists and it holds a video device. Video option handlers do
		/// nothing otherwise.
		/// </summary>
		private bool ReadyCaptureVideo() {
			if (capture == null) {
				return false;
			}

			return (capture.VideoDevice != null);
		}

		/// <summary>
		/// The audio counterpart of ReadyCaptureVideo, used by the audio option handlers.
		/// </summary>
		private bool ReadyCaptureAudio() {
			if (capture == null) {
				return false;
			}

			return (capture.AudioDevice != null);
		}

		/// <summary>
		/// Replaces the capture with one for video index v and audio index a. The old capture is
		/// released first, so at most one exists at a time.
		/// </summary>
		private void ActiveCapture(int v, int a) {
			ReleaseCapture();

			// IndexOf in the device handlers returns -1 for an item it does not find. In that case
			// the capture is left released and null.
			if ((v < 0) || (a < 0)) {
				return;
			}

			try {
				Filter videoDevice = null;
				Filter audioDevice = null;
				// The indexes are stored before lookup, so a "(None)" or out-of-range index is
				// remembered and reused when the other device changes.
				indexVideo = v;
				indexAudio = a;

				// An index equal to the count, which is the "(None)" item, leaves this device
				// null. For example, with two cameras, clicking "(None)" gives v = 2.
				if ((v < filters.VideoInputDevices.Count) && (v >= 0)) {
					videoDevice = filters.VideoInputDevices[v];
				}
				if ((a < filters.AudioInputDevices.Count) && (a >= 0)) {
					audioDevice = filters.AudioInputDevices[a];
				}

				// With both devices null, no Capture is made and the field stays null from
				// ReleaseCapture.
				if ((videoDevice != null) || (audioDevice != null)) {
					capture = new Capture(videoDevice, audioDevice);

					if (videoDevice != null) {
						if (previewToolStripMenuItem.Checked) {
							// The preview panel fills the client area, so growing the form by the
							// difference makes the panel match the frame. For example, a 640 x 480
							// frame with a 542 x 357 panel adds 98 to the width and 123 to the
							// height.
							this.Height += (capture.FrameSize.Height - previewPanel.Height);
							this.Width += (capture.FrameSize.Width - previewPanel.Width);

							if (!previewPanel.Visible) {
								previewPanel.Visible = true;
							}

							capture.PreviewWindow = previewPanel;
						}
						else {
							capture.PreviewWindow = null;
						}
					}
				}
			}
			catch (Exception ex) {
				// The form keeps running after this message, with whatever value the capture field
				// holds at that point.
				MessageBox.Show("Failed to active input device. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Subscribed to the capture's CaptureComplete event before each start, both by the start
		/// handler and by timer_Tick.
		/// </summary>
		private void OnCaptureComplete(object sender, EventArgs e) {
			ShowStatus("Complete");
		}

		/// <summary>
		/// Begins a one-off recording. The save dialog supplies the path, and the extension picked
		/// in the format menu decides between direct AVI capture and capture to a temporary AVI for
		/// later conversion.
		/// </summary>
		private void startToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}
			saveFileDialog.FileName = "";
			if (saveFileDialog.ShowDialog() != DialogResult.OK) {
				return;
			}
			outputFile = saveFileDialog.FileName;
			outputExt = Path.GetExtension(outputFile).ToLower();
			// DefaultExt is set by the format menu, for example "mp4". A name typed with any other
			// extension is refused rather than renamed.
			if (outputExt != "." + saveFileDialog.DefaultExt) {
				MessageBox.Show("Output file name extension must be \"" + saveFileDialog.DefaultExt + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The ffmpeg check happens before recording, so that a missing encoder is reported
			// before any capture time is spent.
			if (outputExt != ".avi") {
				if (!ReadyFFMPEG()) {
					return;
				}
			}

			if (File.Exists(outputFile)) {
				// Cancel and No both abort; only Yes goes on to delete the existing file.
				if (MessageBox.Show("File \"" + outputFile + "\" already exists, do you want to overwrite it?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) {
					return;
				}
				try {
					File.Delete(outputFile);
				}
				catch {
				}
				// Delete errors are swallowed above, so whether the file still exists is what
				// decides if overwriting worked.
				if (File.Exists(outputFile)) {
					MessageBox.Show("Unable overwrite file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			if (outputExt != ".avi") {
				ClearTemp();
				// GetTempFileName creates an empty .tmp file. Its name is reused with an .avi
				// extension, and the .tmp file itself is removed, so only the AVI name is left for
				// the capture to create.
				string tempName = Path.GetTempFileName();
				Temp_File = tempName.Replace(".tmp", ".avi");
				File.Delete(tempName);
			}

			// Switches both menus into recording state before the start attempt. The catch below
			// switches them back.
			EnableMenu(false);

			try {
				if (outputExt != ".avi") {
					capture.Filename = Temp_File;
				}
				else {
					capture.Filename = outputFile;
				}
				// The same Capture object can be started many times. Removing the handler before
				// adding it keeps it subscribed exactly once.
				capture.CaptureComplete -= OnCaptureComplete;
				capture.CaptureComplete += OnCaptureComplete;
				capture.Start();
				stopWatch.Reset();
				stopWatch.Start();
				// Clearing loopFlag puts timer_Tick on the plain elapsed-time branch.
				loopFlag = false;
				timer.Enabled = true;
			}
			catch (Exception ex) {
				ShowStatus("Failed");
				MessageBox.Show("Failed to start recording. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				EnableMenu(true);
				// Rebuilds the capture for the same devices, so the next attempt starts from a new
				// Capture object.
				ActiveCapture(indexVideo, indexAudio);
			}
		}

		/// <summary>
		/// Ends a recording. The menu, the tray menu and timer_Tick call it; timer_Tick passes null
		/// arguments when the loop end time is reached. Non-AVI output is converted synchronously
		/// here with a visible progress bar.
		/// </summary>
		private void stopToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}

			try {
				try {
					capture.Stop();
					stopWatch.Stop();
					timer.Enabled = false;
					ShowStatus("Stop");
					if (outputExt != ".avi") {
						// showDetail is true, so conversion runs on the UI thread and shows the
						// progress bar.
						ConvertAVI(Temp_File, outputFile, outputExt, true);
					}
					// The result is judged only by whether the output file exists. A converted
					// file under 100 bytes is deleted by ConvertAVI and therefore reported as
					// failed.
					if (File.Exists(outputFile)) {
						ShowStatus("Complete");
						if (!loopFlag) {
							MessageBox.Show("Successfully complete recording, output file is \"" + outputFile + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else {
							// In loop mode many numbered files exist, so the message names none of
							// them.
							MessageBox.Show("Successfully complete recording.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
					}
					else {
						ShowStatus("Failed");
					}
				}
				catch (Exception ex) {
					ShowStatus("Failed");
					MessageBox.Show("Failed to stop recording. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			finally {
				// Runs on success and on failure alike, so the temporary AVI is removed and both
				// menus return to idle state.
				ClearTemp();
				EnableMenu(true);
			}
		}

		/// <summary>
		/// Shows a status message in the status strip. With running true it also shows the message
		/// in the red overlay label; otherwise it empties and hides that label. The tray tooltip
		/// follows the message only while the tray icon is visible.
		/// </summary>
		private void ShowStatus(string message, bool running = false) {
			try {
				// The status strip is set first, so it is already updated if a later step throws
				// into the catch-all below.
				statusToolStripStatusLabel.Text = message;
				if (running) {
					if (!statusLabel.Visible) {
						statusLabel.Visible = true;
						try {
							// Brings the overlay label in front of the preview panel, which would
							// otherwise cover it.
							statusLabel.BringToFront();
						}
						catch {
						}
					}
					statusLabel.Text = message;
				}
				else {
					statusLabel.Text = "";
					if (statusLabel.Visible) {
						statusLabel.Visible = false;
					}
				}
				if (notifyIcon.Visible) {
					notifyIcon.Text = message;
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Passing false puts the form in recording state: the start, format and options menus are
		/// disabled and stop is enabled. Passing true reverses that. The tray menu items are kept
		/// in step with the main menu.
		/// </summary>
		private void EnableMenu(bool enabled) {
			startToolStripMenuItem.Enabled = enabled;
			startLoopRecordingToolStripMenuItem.Enabled = enabled;
			outputVideoFormatToolStripMenuItem.Enabled = enabled;
			stopToolStripMenuItem.Enabled = !enabled;
			optionsToolStripMenuItem.Enabled = enabled;

			startRecordingToolStripMenuItem.Enabled = enabled;
			startLoopRecordingToolStripMenuItem1.Enabled = enabled;
			stopRecordingToolStripMenuItem.Enabled = !enabled;
		}

		/// <summary>
		/// With no Interval set, the WinForms timer ticks every 100 ms. A plain recording only
		/// updates the elapsed-time text; in loop mode each tick can wait, start a segment, stop a
		/// segment or end the run.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			System.TimeSpan ts = stopWatch.Elapsed;
			// Hundredths come from the milliseconds divided by 10. For example, 1 h 2 min 3.456 s
			// is shown as "01:02:03.45".
			string time = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
			if (!loopFlag) {
				// 一般录制
				ShowStatus("Recording " + time, true);
				return;
			}

			// 循环录制
			if (loopForm.GetTimeChecked) {
				// start / end 时间
				if (DateTime.Now < loopForm.GetStartDateTime) {
					// Before the start time, nothing is captured and the tick only shows the
					// waiting window.
					ShowStatus("Waiting... (Start " + loopForm.GetStartDateTime + ", End " + loopForm.GetEndDateTime + ")", true);
					return;
				}
				else if (DateTime.Now >= loopForm.GetEndDateTime) {
					// At or after the end time, the normal stop path ends the run: it disables the
					// timer and converts the segment in progress.
					stopToolStripMenuItem_Click(null, null);
					return;
				}
			}

			// The capture reports Stopped on the first tick after loop start and after each
			// segment stop. Either way a new segment begins here.
			if (capture.Stopped) {
				// 开启新一轮录制
				loopCount++;
				// When GetCountChecked is false, numbering wraps. For example, with GetCount 3 the
				// files are 1, 2, 3, 1, 2, 3, and earlier files are replaced.
				if (!loopForm.GetCountChecked) {
					if (loopCount > loopForm.GetCount) loopCount = 1;
				}
				// GetFolder is joined to the number without adding a separator. For example,
				// "C:\rec\" with segment 2 and mp4 gives "C:\rec\2.mp4".
				outputFile = loopForm.GetFolder + loopCount + "." + saveFileDialog.DefaultExt;

				// 新的录制文件
				if (outputExt != ".avi") {
					// Each segment gets its own temporary AVI. The previous one is left to the
					// background conversion, which deletes its input when done.
					string tempName = Path.GetTempFileName();
					Temp_File = tempName.Replace(".tmp", ".avi");
					File.Delete(tempName);
				}
				else if (File.Exists(outputFile)) {
					try {
						File.Delete(outputFile);
					}
					catch {
					}
					if (File.Exists(outputFile)) {
						MessageBox.Show("Unable overwrite file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// No segment is started, and the capture stays stopped, so the next tick
						// tries the same file again.
						return;
					}
				}

				if (outputExt != ".avi") {
					capture.Filename = Temp_File;
				}
				else {
					capture.Filename = outputFile;
				}

				capture.CaptureComplete -= OnCaptureComplete;
				capture.CaptureComplete += OnCaptureComplete;
				capture.Start();
				stopWatch.Reset();
				stopWatch.Start();
			}
			else if (ts.TotalMinutes > (double)loopForm.GetInterval) {
				// 已录制指定时间，停止当前录制
				capture.Stop();
				stopWatch.Stop();
				if (outputExt != ".avi") {
					// Local copies are taken because the next tick reassigns Temp_File and
					// outputFile while the thread may still be converting.
					string tempFile = Temp_File, loopFile = outputFile;
					// showDetail is false, so this conversion does not use the progress bar or the
					// preview window.
					ThreadStart start = () => {
						ConvertAVI(tempFile, loopFile, outputExt, false);
					};
					Thread thread = new Thread(start);
					thread.Start();
				}
			}
			else {
				ShowStatus("Loop Recording " + time + " (Count " + loopCount + ")", true);
			}
		}

		/// <summary>
		/// Adds a submenu entry. The cast relies on Add(string) creating a ToolStripMenuItem in a
		/// drop-down menu. The entry's position becomes the index that the click handlers look up.
		/// </summary>
		private void AddMenuItem(ToolStripMenuItem toolStripMenuItem, string text, bool isChecked, EventHandler eventHandler) {
			ToolStripMenuItem mi = (ToolStripMenuItem)toolStripMenuItem.DropDownItems.Add(text);
			mi.Checked = isChecked;
			mi.Click += eventHandler;
		}

		/// <summary>
		/// Regenerates every options submenu from the current capture. Each section first clears
		/// and disables its menu and has its own catch, so one failing query leaves only that menu
		/// empty and disabled. The preview window is detached during the rebuild and reattached at
		/// the end.
		/// </summary>
		private void UpdateMenu() {
			if (capture != null) {
				capture.PreviewWindow = null;
			}
			try {
				// 设置菜单
				Filter videoDevice = null;
				Filter audioDevice = null;
				if (capture != null) {
					videoDevice = capture.VideoDevice;
					audioDevice = capture.AudioDevice;
				}

				// 视频输入设备菜单
				videoDevicesToolStripMenuItem.DropDownItems.Clear();
				for (int i = 0; i < filters.VideoInputDevices.Count; i++) {
					AddMenuItem(
						videoDevicesToolStripMenuItem, 
						filters.VideoInputDevices[i].Name, 
						videoDevice == filters.VideoInputDevices[i], 
						videoDevicesToolStripMenuItem_Click);
				}
				// "(None)" is always appended last, so its index equals the device count.
				// ActiveCapture treats that index as no device.
				AddMenuItem(videoDevicesToolStripMenuItem, "(None)", videoDevice == null, videoDevicesToolStripMenuItem_Click);
				// With no devices, the menu is disabled even though it contains "(None)".
				videoDevicesToolStripMenuItem.Enabled = (filters.VideoInputDevices.Count > 0);

				// 音频输入设备菜单
				audioDevicesToolStripMenuItem.DropDownItems.Clear();
				for (int i = 0; i < filters.AudioInputDevices.Count; i++) {
					AddMenuItem(
						audioDevicesToolStripMenuItem,
						filters.AudioInputDevices[i].Name, 
						audioDevice == filters.AudioInputDevices[i],
						audioDevicesToolStripMenuItem_Click);
				}
				AddMenuItem(audioDevicesToolStripMenuItem, "(None)", audioDevice == null, audioDevicesToolStripMenuItem_Click);
				audioDevicesToolStripMenuItem.Enabled = (filters.AudioInputDevices.Count > 0);

				// 视频压缩解码器菜单
				try {
					videoCompressorsToolStripMenuItem.DropDownItems.Clear();
					videoCompressorsToolStripMenuItem.Enabled = false;
					if (videoDevice != null) {
						for (int i = 0; i < filters.VideoCompressors.Count; i++) {
							AddMenuItem(
								videoCompressorsToolStripMenuItem, 
								filters.VideoCompressors[i].Name, 
								capture.VideoCompressor == filters.VideoCompressors[i], 
								videoCompressorsToolStripMenuItem_Click);
						}
						// Choosing "(None)" clears the compressor, so the AVI is written without
						// one.
						AddMenuItem(videoCompressorsToolStripMenuItem, "(None)", capture.VideoCompressor == null, videoCompressorsToolStripMenuItem_Click);
						videoCompressorsToolStripMenuItem.Enabled = (capture.VideoDevice == null ? 
							false : 
							(filters.VideoCompressors.Count > 0));
					}
				}
				catch {
				}

				// 音频压缩解码器菜单
				try {
					audioCompressorsToolStripMenuItem.DropDownItems.Clear();
					audioCompressorsToolStripMenuItem.Enabled = false;
					if (audioDevice != null) {
						for (int i = 0; i < filters.AudioCompressors.Count; i++) {
							AddMenuItem(
								audioCompressorsToolStripMenuItem, 
								filters.AudioCompressors[i].Name, 
								capture.AudioCompressor == filters.AudioCompressors[i], 
								audioCompressorsToolStripMenuItem_Click);
						}
						AddMenuItem(audioCompressorsToolStripMenuItem, "(None)", capture.AudioCompressor == null, audioCompressorsToolStripMenuItem_Click);
						audioCompressorsToolStripMenuItem.Enabled = (capture.AudioDevice == null ? 
							false : 
							(filters.AudioCompressors.Count > 0));
					}
				}
				catch {
				}

				// 视频源菜单
				try {
					videoSourcesToolStripMenuItem.DropDownItems.Clear();
					videoSourcesToolStripMenuItem.Enabled = false;
					// Source menus have no "(None)" item; a source can only be switched, not
					// removed.
					if (capture != null && capture.VideoSource != null) {
						for (int i = 0; i < capture.VideoSources.Count; i++) {
							AddMenuItem(
								videoSourcesToolStripMenuItem,
								capture.VideoSources[i].Name, 
								capture.VideoSource == capture.VideoSources[i], 
								videoSourcesToolStripMenuItem_Click);
						}
						videoSourcesToolStripMenuItem.Enabled = (capture.VideoSources.Count > 0);
					}
				}
				catch {
				}

				// 音频源菜单
				try {
					audioSourcesToolStripMenuItem.DropDownItems.Clear();
					audioSourcesToolStripMenuItem.Enabled = false;
					if (capture != null && capture.AudioSource != null) {
						for (int i = 0; i < capture.AudioSources.Count; i++) {
							AddMenuItem(
								audioSourcesToolStripMenuItem,	
								capture.AudioSources[i].Name, 
								capture.AudioSource == capture.AudioSources[i], 
								audioSourcesToolStripMenuItem_Click);
						}
						audioSourcesToolStripMenuItem.Enabled = (capture.AudioSources.Count > 0);
					}
				}
				catch {
				}

				// 视频帧率菜单
				try {
					videoFrameRateToolStripMenuItem.DropDownItems.Clear();
					videoFrameRateToolStripMenuItem.Enabled = false;
					if (videoDevice != null) {
						// The rate is scaled by 1000 and truncated so that fractional rates
						// compare exactly. For example, 29.997 becomes 29997. A rate outside this
						// fixed list leaves no item checked.
						int frameRate = (int)(capture.FrameRate * 1000);
						AddMenuItem(videoFrameRateToolStripMenuItem, "15 fps", (frameRate == 15000), videoFrameRateToolStripMenuItem_Click);
						AddMenuItem(videoFrameRateToolStripMenuItem, "24 fps (Film)", (frameRate == 24000), videoFrameRateToolStripMenuItem_Click);
						AddMenuItem(videoFrameRateToolStripMenuItem, "25 fps (PAL)", (frameRate == 25000), videoFrameRateToolStripMenuItem_Click);
						AddMenuItem(videoFrameRateToolStripMenuItem, "29.997 fps (NTSC)", (frameRate == 29997), videoFrameRateToolStripMenuItem_Click);
						AddMenuItem(videoFrameRateToolStripMenuItem, "30 fps (~NTSC)", (frameRate == 30000), videoFrameRateToolStripMenuItem_Click);
						AddMenuItem(videoFrameRateToolStripMenuItem, "59.994 fps (2xNTSC)", (frameRate == 59994), videoFrameRateToolStripMenuItem_Click);
						videoFrameRateToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}

				// 视频分辨率菜单
				try {
					videoFrameSizeToolStripMenuItem.DropDownItems.Clear();
					videoFrameSizeToolStripMenuItem.Enabled = false;
					if (videoDevice != null) {
						Size frameSize = capture.FrameSize;
						// Only these four sizes are offered. A device running at any other size
						// shows no checked item.
						AddMenuItem(videoFrameSizeToolStripMenuItem, "160 x 120", (frameSize == new Size(160, 120)), videoFrameSizeToolStripMenuItem_Click);
						AddMenuItem(videoFrameSizeToolStripMenuItem, "320 x 240", (frameSize == new Size(320, 240)), videoFrameSizeToolStripMenuItem_Click);
						AddMenuItem(videoFrameSizeToolStripMenuItem, "640 x 480", (frameSize == new Size(640, 480)), videoFrameSizeToolStripMenuItem_Click);
						AddMenuItem(videoFrameSizeToolStripMenuItem, "1024 x 768", (frameSize == new Size(1024, 768)), videoFrameSizeToolStripMenuItem_Click);
						videoFrameSizeToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}
				videoCapabilitiesToolStripMenuItem.Enabled = (videoDevice != null);

				// 音频通道菜单
				try {
					audioChannelsToolStripMenuItem.DropDownItems.Clear();
					audioChannelsToolStripMenuItem.Enabled = false;
					if (audioDevice != null) {
						short audioChannels = capture.AudioChannels;
						AddMenuItem(audioChannelsToolStripMenuItem, "Mono", (audioChannels == 1), audioChannelsToolStripMenuItem_Click);
						AddMenuItem(audioChannelsToolStripMenuItem, "Stereo", (audioChannels == 2), audioChannelsToolStripMenuItem_Click);
						audioChannelsToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}

				// 音频采样率菜单
				try {
					audioSamplingRateToolStripMenuItem.DropDownItems.Clear();
					audioSamplingRateToolStripMenuItem.Enabled = false;
					if (audioDevice != null) {
						int audioSamplingRate = capture.AudioSamplingRate;
						AddMenuItem(audioSamplingRateToolStripMenuItem, "8 kHz", (audioSamplingRate == 8000), audioSamplingRateToolStripMenuItem_Click);
						AddMenuItem(audioSamplingRateToolStripMenuItem, "11.025 kHz", (audioSamplingRate == 11025), audioSamplingRateToolStripMenuItem_Click);
						AddMenuItem(audioSamplingRateToolStripMenuItem, "22.05 kHz", (audioSamplingRate == 22050), audioSamplingRateToolStripMenuItem_Click);
						AddMenuItem(audioSamplingRateToolStripMenuItem, "44.1 kHz", (audioSamplingRate == 44100), audioSamplingRateToolStripMenuItem_Click);
						audioSamplingRateToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}

				// 音频采样大小菜单
				try {
					audioSampleSizeToolStripMenuItem.DropDownItems.Clear();
					audioSampleSizeToolStripMenuItem.Enabled = false;
					if (audioDevice != null) {
						short audioSampleSize = capture.AudioSampleSize;
						AddMenuItem(audioSampleSizeToolStripMenuItem, "8 bit", (audioSampleSize == 8), audioSampleSizeToolStripMenuItem_Click);
						AddMenuItem(audioSampleSizeToolStripMenuItem, "16 bit", (audioSampleSize == 16), audioSampleSizeToolStripMenuItem_Click);
						audioSampleSizeToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}
				audioCapabilitiesToolStripMenuItem.Enabled = (audioDevice != null);

				// 属性页菜单
				try {
					propertyPagesToolStripMenuItem.DropDownItems.Clear();
					propertyPagesToolStripMenuItem.Enabled = false;
					if (capture != null) {
						for (int i = 0; i < capture.PropertyPages.Count; i++) {
							AddMenuItem(propertyPagesToolStripMenuItem, capture.PropertyPages[i].Name + "...", false, propertyPagesToolStripMenuItem_Click);
						}
						propertyPagesToolStripMenuItem.Enabled = (capture.PropertyPages.Count > 0);
					}
				}
				catch {
				}

				// 电视调谐器频道菜单
				try {
					tVTunerChannelToolStripMenuItem.DropDownItems.Clear();
					tVTunerChannelToolStripMenuItem.Enabled = false;
					if (capture != null && capture.Tuner != null) {
						int channel = capture.Tuner.Channel;
						// Channels 1 to 25 are listed, so a tuned channel outside that range shows
						// no checked item.
						for (int i = 1; i <= 25; i++) {
							AddMenuItem(tVTunerChannelToolStripMenuItem, i.ToString(), (channel == i), tVTunerChannelToolStripMenuItem_Click);
						}
						tVTunerChannelToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}

				// 电视调谐器输入类型菜单
				try {
					tVTunerInputTypeToolStripMenuItem.DropDownItems.Clear();
					tVTunerInputTypeToolStripMenuItem.Enabled = false;
					if (capture != null && capture.Tuner != null) {
						// The order Cable, then Antenna, must match the numeric values of
						// TunerInputType, because the input-type handler casts the menu index to
						// that enum.
						AddMenuItem(tVTunerInputTypeToolStripMenuItem, TunerInputType.Cable.ToString(), (capture.Tuner.InputType == TunerInputType.Cable), tVTunerInputTypeToolStripMenuItem_Click);
						AddMenuItem(tVTunerInputTypeToolStripMenuItem, TunerInputType.Antenna.ToString(), (capture.Tuner.InputType == TunerInputType.Antenna), tVTunerInputTypeToolStripMenuItem_Click);
						tVTunerInputTypeToolStripMenuItem.Enabled = true;
					}
				}
				catch {
				}
			}
			finally {
				// Runs even if a section throws past its own catch, so the preview is not left
				// detached.
				if (capture != null && previewToolStripMenuItem.Checked) {
					if (!previewPanel.Visible) {
						previewPanel.Visible = true;
					}
					capture.PreviewWindow = previewPanel;
				}
			}

			// Also hides the red recording label, because running defaults to false.
			ShowStatus("Ready");
		}

		private void videoDevicesToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				// The index follows filters.VideoInputDevices order. The last "(None)" entry gives
				// an index equal to the count, which deselects the video device.
				int v = videoDevicesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				ActiveCapture(v, indexAudio);
			}
			finally {
				// Runs even when ActiveCapture fails, so the menus always show the resulting
				// state.
				UpdateMenu();
			}
		}

		private void audioDevicesToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				// Same index convention as the video handler; the current video index is kept.
				int a = audioDevicesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				ActiveCapture(indexVideo, a);
			}
			finally {
				UpdateMenu();
			}
		}

		private void videoCompressorsToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureVideo()) {
				return;
			}
			try {
				int i = videoCompressorsToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// An index at or past the compressor count can only be the trailing "(None)" item,
				// which clears the compressor.
				if (i < filters.VideoCompressors.Count) {
					capture.VideoCompressor = filters.VideoCompressors[i];
				}
				else {
					capture.VideoCompressor = null;
				}
			}
			catch {
				MessageBox.Show("Video compressor could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void audioCompressorsToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			try {
				int i = audioCompressorsToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// Same "(None)" convention as the video compressor handler.
				if (i < filters.AudioCompressors.Count) {
					capture.AudioCompressor = filters.AudioCompressors[i];
				}
				else {
					capture.AudioCompressor = null;
				}
			}
			catch {
				MessageBox.Show("Audio compressor could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void videoSourcesToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureVideo()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				int i = videoSourcesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The index follows capture.VideoSources, the list UpdateMenu built the submenu
				// from.
				if (i < capture.VideoSources.Count) {
					capture.VideoSource = capture.VideoSources[i];
				}
			}
			catch {
				MessageBox.Show("Unable set video source \"" + name + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void audioSourcesToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				int i = audioSourcesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The index follows capture.AudioSources, matching the order the submenu was
				// filled in.
				if (i < capture.AudioSources.Count) {
					capture.AudioSource = capture.AudioSources[i];
				}
			}
			catch {
				MessageBox.Show("Unable set audio source \"" + name + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void videoFrameRateToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureVideo()) {
				return;
			}
			string name = "";
			try {
				// Clicking the already checked rate returns early; the finally block still
				// rebuilds the menu.
				if (((ToolStripMenuItem)sender).Checked) {
					return;
				}
				double oldFrameRate = capture.FrameRate;
				name = ((ToolStripItem)sender).Text;
				string[] s = name.Split(' ');
				// The first word of the label is parsed with the invariant culture, so "29.997 fps
				// (NTSC)" yields 29.997 whatever the user's decimal separator.
				double newFrameRate = double.Parse(s[0], CultureInfo.InvariantCulture);
				if (capture.FrameRate != newFrameRate) {
					capture.FrameRate = newFrameRate;
					// The device may ignore the request. An unchanged rate after the assignment is
					// taken as unsupported.
					if (oldFrameRate == capture.FrameRate) {
						MessageBox.Show("This frame rate \"" + name + "\" could not be supported.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch {
				MessageBox.Show("This frame rate \"" + name + "\" could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void videoFrameSizeToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureVideo()) {
				return;
			}
			string name = "";
			try {
				bool wasPreviewing = (capture.PreviewWindow != null);
				// Preview is detached while the size changes and restored in the inner finally,
				// only if it was on before.
				capture.PreviewWindow = null;
				try {
					Size oldSize = capture.FrameSize;
					name = ((ToolStripItem)sender).Text;
					string[] s = name.Split('x');
					// Splitting "640 x 480" on 'x' leaves the pieces "640 " and " 480". int.Parse
					// accepts the surrounding spaces.
					Size newSize = new Size(int.Parse(s[0]), int.Parse(s[1]));
					if (capture.FrameSize != newSize) {
						capture.FrameSize = newSize;
						if (oldSize == capture.FrameSize) {
							MessageBox.Show("This frame size \"" + name + "\" could not be supported.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else {
							// On success the form is resized by the size difference, as in
							// ActiveCapture, so the panel matches the new frame.
							this.Height += (capture.FrameSize.Height - previewPanel.Height);
							this.Width += (capture.FrameSize.Width - previewPanel.Width);
						}
					}
				}
				finally {
					capture.PreviewWindow = (wasPreviewing ? previewPanel : null);
				}
			}
			catch {
				MessageBox.Show("This frame size \"" + name + "\" could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void audioChannelsToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				int i = audioChannelsToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The menu index maps to 2 to the power of the index: "Mono" at index 0 gives 1
				// channel and "Stereo" at index 1 gives 2.
				capture.AudioChannels = (short)Math.Pow(2, i);
			}
			catch {
				MessageBox.Show("Audio channels \"" + name + "\" could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void audioSamplingRateToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			string name = "";
			try {
				if (((ToolStripMenuItem)sender).Checked) {
					return;
				}
				name = ((ToolStripItem)sender).Text;
				string[] s = name.Split(' ');
				// The kHz figure is multiplied by 1000 and truncated to an int. For example, "8
				// kHz" gives 8000.
				int newRate = (int)(double.Parse(s[0], CultureInfo.InvariantCulture) * 1000);
				capture.AudioSamplingRate = newRate;
			}
			catch {
				MessageBox.Show("Audio sampling rate \"" + name + "\" could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void audioSampleSizeToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			string name = "";
			try {
				if (((ToolStripMenuItem)sender).Checked) {
					return;
				}
				name = ((ToolStripItem)sender).Text;
				string[] s = name.Split(' ');
				// The first word is the bit count, so "16 bit" gives 16.
				short newSize = short.Parse(s[0]);
				capture.AudioSampleSize = newSize;
			}
			catch {
				MessageBox.Show("Audio sample size \"" + name + "\" could not be supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void propertyPagesToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				// The trailing "..." added by UpdateMenu is removed only for the error text; the
				// page itself is found by index.
				if (name.EndsWith("...")) {
					name = name.Substring(0, name.Length - 3);
				}
				int i = propertyPagesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The index follows capture.PropertyPages, and the page is shown with this form as
				// its owner.
				capture.PropertyPages[i].Show(this);
			}
			catch {
				MessageBox.Show("Unable display property page \"" + name + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void tVTunerChannelToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				int i = tVTunerChannelToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The first menu entry is channel 1, so one is added to the zero-based index.
				capture.Tuner.Channel = i + 1;
			}
			catch {
				MessageBox.Show("Unable change channel to \"" + name + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		private void tVTunerInputTypeToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}
			string name = "";
			try {
				name = ((ToolStripItem)sender).Text;
				int i = tVTunerInputTypeToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender);
				// The menu index is cast directly to the enum, which depends on the item order
				// kept in UpdateMenu.
				capture.Tuner.InputType = (TunerInputType)i ;
			}
			catch {
				MessageBox.Show("Unable change tuner input type to \"" + name + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally {
				UpdateMenu();
			}
		}

		/// <summary>
		/// Only reads and displays the device's ranges; no setting changes, so the menus are not
		/// rebuilt.
		/// </summary>
		private void videoCapabilitiesToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureVideo()) {
				return;
			}
			try {
				string text = "Input Size:\t\t{0} x {1}\n" +
					"Min Frame Size:\t\t{2} x {3}\n" +
					"Max Frame Size:\t\t{4} x {5}\n" +
					"Frame Size Granularity X:\t{6}\n" +
					"Frame Size Granularity Y:\t{7}\n" +
					"Min Frame Rate:\t\t{8:0.000} fps\n" +
					"Max Frame Rate:\t\t{9:0.000} fps\n";
				text = String.Format(text,
					capture.VideoCaps.InputSize.Width, capture.VideoCaps.InputSize.Height,
					capture.VideoCaps.MinFrameSize.Width, capture.VideoCaps.MinFrameSize.Height,
					capture.VideoCaps.MaxFrameSize.Width, capture.VideoCaps.MaxFrameSize.Height,
					capture.VideoCaps.FrameSizeGranularityX, capture.VideoCaps.FrameSizeGranularityY,
					capture.VideoCaps.MinFrameRate, capture.VideoCaps.MaxFrameRate);

				MessageBox.Show(text, "Video Device Capabilities", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch {
				MessageBox.Show("Unable display video capabilities.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The audio counterpart of the video capabilities dialog. It changes nothing and does not
		/// rebuild the menus.
		/// </summary>
		private void audioCapabilitiesToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCaptureAudio()) {
				return;
			}
			try {
				string text = "Min Channels:\t\t{0}\n" +
					"Max Channels:\t\t{1}\n" +
					"Channels Granularity:\t{2}\n" +
					"Min Sample Size:\t\t{3}\n" +
					"Max Sample Size:\t\t{4}\n" +
					"Sample Size Granularity:\t{5}\n" +
					"Min Sampling Rate:\t{6}\n" +
					"Max Sampling Rate:\t{7}\n" +
					"Sampling Rate Granularity:\t{8}\n";
				text = String.Format(text,
					capture.AudioCaps.MinimumChannels, capture.AudioCaps.MaximumChannels, capture.AudioCaps.ChannelsGranularity,
					capture.AudioCaps.MinimumSampleSize, capture.AudioCaps.MaximumSampleSize, capture.AudioCaps.SampleSizeGranularity,
					capture.AudioCaps.MinimumSamplingRate, capture.AudioCaps.MaximumSamplingRate, capture.AudioCaps.SamplingRateGranularity);
				MessageBox.Show(text, "Audio Device Capabilities", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch {
				MessageBox.Show("Unable display audio capabilities.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The designer does not set CheckOnClick, so this handler flips Checked itself.
		/// </summary>
		private void previewToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				if (!previewToolStripMenuItem.Checked) {
					if (!previewPanel.Visible) {
						previewPanel.Visible = true;
					}
					if (capture != null) {
						if (capture.PreviewWindow != previewPanel) {
							capture.PreviewWindow = previewPanel;
						}
					}
					previewToolStripMenuItem.Checked = true;
				}
				else {
					if (capture != null) {
						// A stopped capture has its preview detached. During recording only the
						// panel is hidden, and the preview window stays attached.
						if (capture.Stopped) {
							capture.PreviewWindow = null;
						}
						else {
							previewPanel.Visible = false;
						}
					}
					previewToolStripMenuItem.Checked = false;
				}
			}
			catch {
				MessageBox.Show("Unable to enable/disable preview.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void homepageToolStripStatusLabel_Click(object sender, EventArgs e) {
			// The label's text is passed to the shell to open. Both the Help menu item and the
			// status label use this handler.
			Process.Start(homepageToolStripStatusLabel.Text);
		}

		/// <summary>
		/// Shared by all five format items. The item that raised the click becomes the only checked
		/// one, and the save dialog's extension and filter are rebuilt from its label.
		/// </summary>
		private void aVIToolStripMenuItem_Click(object sender, EventArgs e) {
			foreach (ToolStripItem mi in outputVideoFormatToolStripMenuItem.DropDownItems) {
				((ToolStripMenuItem)mi).Checked = false;
			}
			ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
			tsmi.Checked = true;
			saveFileDialog.FileName = "";
			// The first three letters of the label become the extension. For example, "WMV
			// (Windows Media Video)" gives "wmv".
			saveFileDialog.DefaultExt = tsmi.Text.ToLower().Substring(0, 3);
			// For example, mp4 produces the filter "MP4 Videos (*.mp4)|*.mp4".
			saveFileDialog.Filter = saveFileDialog.DefaultExt.ToUpper() + " Videos (*." + saveFileDialog.DefaultExt + ")|*." + saveFileDialog.DefaultExt;

			if (!aVIToolStripMenuItem.Checked) {
				if (capture != null) {
					try {
						// For a non-AVI format, any selected compressors are cleared and the menus
						// rebuilt, so the intermediate AVI is captured without them.
						if (capture.VideoCompressor != null || capture.AudioCompressor != null) {
							capture.VideoCompressor = null;
							capture.AudioCompressor = null;
							UpdateMenu();
						}
					}
					catch {
					}
				}
			}
			// Compressor menus are enabled only while AVI is the checked format.
			videoCompressorsToolStripMenuItem.Enabled = aVIToolStripMenuItem.Checked;
			audioCompressorsToolStripMenuItem.Enabled = aVIToolStripMenuItem.Checked;
		}

		/// <summary>
		/// Encodes an AVI into outputVideo with ffmpeg and then deletes the AVI. The stop handler
		/// calls it with showDetail true for a progress bar on the UI thread; loop mode calls it
		/// with false from a worker thread.
		/// </summary>
		private void ConvertAVI(string aviVideo, string outputVideo, string formatExt, bool showDetail) {
			if (!ReadyFFMPEG()) {
				return;
			}
			// A missing input returns before anything is shown or deleted.
			if (!File.Exists(aviVideo)) {
				return;
			}

			if (showDetail) {
				ShowStatus("Converting", true);
			}

			try {
				VideoEncoder.Encoder encoder = null;
				VideoEncoder.VideoFile vFile = null;
				try {
					encoder = new VideoEncoder.Encoder();
					encoder.FFmpegPath = FFmpeg_path;
					vFile = new VideoEncoder.VideoFile(aviVideo);
					// Reads the AVI's duration, which is passed to the encoder as the total for
					// progress.
					encoder.GetVideoInfo(vFile);
				}
				catch {
					MessageBox.Show("Could not read video information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				double totalSec = vFile.Duration.TotalSeconds;

				// Sets ffmpeg's video quantizer scale to 0. Only mp4 also names a codec; for other
				// formats ffmpeg chooses from the output extension.
				string encFormat = "-qscale:v 0";
				if (formatExt == ".mp4") {
					encFormat += " -vcodec mpeg4";
				}
				// For example, this gives -i "in.avi"  -y -qscale:v 0 "out.wmv". The -y option
				// lets ffmpeg replace an existing output file.
				string commandLine = String.Format("-i \"{0}\" {1} \"{2}\"", aviVideo, " -y " + encFormat, outputVideo);

				encoder.stopFlag = false;
				int exitCode = 0;
				bool showPreview = false;
				if (showDetail) {
					encoder.progressBar = statusProgressBar;

					try {
						// Centres the bar in the form. For example, with a width of 558 and a bar
						// width of 180, Left is 189.
						statusProgressBar.Left = (this.Width - statusProgressBar.Width) / 2;
						statusProgressBar.Top = (this.Height - statusProgressBar.Height) / 2;
						statusProgressBar.Value = statusProgressBar.Minimum;
						statusProgressBar.Visible = true;
					}
					catch {
					}

					if (capture != null) {
						showPreview = (capture.PreviewWindow != null);
						// The preview is detached during conversion and restored in the finally
						// block below if it was showing.
						capture.PreviewWindow = null;
					}
				}
				try {
					exitCode = encoder.RunProcessLargeFile(vFile, commandLine, totalSec);
					if (showDetail) {
						if (exitCode == 0) {
							// After a zero exit code the bar is topped up to Maximum, in case the
							// last progress update fell short.
							if (encoder.progressBar.Value != encoder.progressBar.Maximum) {
								encoder.progressBar.Value = encoder.progressBar.Maximum;
							}
						}
					}
				}
				catch {
					MessageBox.Show("Could not convert video.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				finally {
					if (showDetail) {
						statusProgressBar.Visible = false;
						capture.PreviewWindow = (showPreview ? previewPanel : null);
					}
				}

				// Only a zero exit code leads to the size check; other codes leave any output as
				// it is.
				if (exitCode == 0) {
					if (File.Exists(outputVideo)) {
						// 小于指定大小删掉
						try {
							// If reading the size throws, the file is kept.
							FileInfo f = new FileInfo(outputVideo);
							if (f.Length < 100) {
								File.Delete(outputVideo);
							}
						}
						catch {
						}
					}
				}
			}
			catch {
				MessageBox.Show("Failed to convert video.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally {
				// 删除 AVI
				try {
					// This finally runs on every exit from the outer try, including the early
					// returns after error messages. So the input AVI is deleted whether or not
					// conversion succeeded.
					File.Delete(aviVideo);
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Deletes the current temporary AVI if there is one. Temp_File keeps its value afterwards,
		/// so later calls just find no file.
		/// </summary>
		private void ClearTemp() {
			if (string.IsNullOrEmpty(Temp_File)) {
				return;
			}
			if (!File.Exists(Temp_File)) {
				return;
			}
			try {
				File.Delete(Temp_File);
			}
			catch {
			}
		}

		/// <summary>
		/// Resolves ffmpeg.exe next to the executable once and checks it. A missing file shows an
		/// error; a file under 10,000,000 bytes returns false with no message. If reading the size
		/// fails, the file is accepted.
		/// </summary>
		private bool ReadyFFMPEG() {
			if (string.IsNullOrEmpty(FFmpeg_path)) {
				try {
					FFmpeg_path = Path.GetDirectoryName(Application.ExecutablePath) + "\\ffmpeg.exe";
					// When the executable sits in a drive root, GetDirectoryName already ends in a
					// backslash. For example, "C:\" joined with "\ffmpeg.exe" would double it, and
					// this collapses it to "C:\ffmpeg.exe".
					FFmpeg_path = FFmpeg_path.Replace("\\\\", "\\");
				}
				catch {
				}
			}

			if (String.IsNullOrEmpty(FFmpeg_path) || !File.Exists(FFmpeg_path)) {
				MessageBox.Show("Cannot find \"FFmpeg.exe\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			try {
				FileInfo f = new FileInfo(FFmpeg_path);
				if (f.Length < 10000000) {
					return false;
				}
			}
			catch {
			}
			return true;
		}

		/// <summary>
		/// Shows a fixed information box listing the program and the libraries it uses.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			MessageBox.Show("1. Free Webcam Recorder" + "\n" +
				"License: Freeware" + "\n" + 
				"Homepage: www.capture-tool.example" + "\n" +
				"\n" +
				"2. FFmpeg" + "\n" +
				"License: LGPL version 2.1" + "\n" +
				"Homepage: ffmpeg.org" + "\n" +
				"\n" +
				"3. DirectX.Capture Class Library" + "\n" +
				"License: Public Domain" + "\n" +
				"Homepage: codeproject.com/Articles/3566/DirectX-Capture-Class-Library", "Information", 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Prepares loop recording without starting a capture. The first timer tick starts segment
		/// 1, or waits for the start time. The extension comes from the format menu, since no save
		/// dialog is shown.
		/// </summary>
		private void startLoopRecordingToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!ReadyCapture()) {
				return;
			}
			outputExt = "." + saveFileDialog.DefaultExt;
			if (outputExt != ".avi") {
				// ffmpeg is checked before the loop dialog, so a missing encoder is reported
				// before settings are entered.
				if (!ReadyFFMPEG()) {
					return;
				}
			}
			if (loopForm.ShowDialog() != DialogResult.OK) {
				return;
			}
			EnableMenu(false);
			// Reset so the first segment is numbered 1.
			loopCount = 0;
			loopFlag = true;
			timer.Enabled = true;
		}

		private void RecordForm_Resize(object sender, EventArgs e) {
			// Only applies while the tray option is checked; otherwise minimising behaves
			// normally.
			if (minimizeToTrayToolStripMenuItem.Checked) {
				// When minimising with the tray option on, the form is hidden and the "Show" items
				// and the tray icon appear. Mono raises Resize with the minimized state again while
				// Show makes the form visible; the tray icon is still up then, and nothing is hidden.
				if ((this.WindowState == FormWindowState.Minimized) && !notifyIcon.Visible) {
					// Show menu
					showToolStripMenuItem.Visible = true;
					showToolStripMenuItem1.Visible = true;

					// Show notify icon
					notifyIcon.Visible = true;
					notifyIcon.Text = this.Text;

					// Hide form
					this.Visible = false;
				}
			}
		}

		/// <summary>
		/// Runs from the tray menu's Show item and from double-clicking the tray icon. It restores
		/// the window and leaves the tray.
		/// </summary>
		private void showToolStripMenuItem_Click(object sender, EventArgs e) {
			// Hide menu
			showToolStripMenuItem.Visible = false;
			showToolStripMenuItem1.Visible = false;

			// Show form
			this.Visible = true;
			// The window state is restored while the tray icon is still visible, so the Resize
			// handler's icon check keeps it from hiding the form again.
			this.WindowState = FormWindowState.Normal;
			this.BringToFront();

			// Hide notify icon
			notifyIcon.Visible = false;
			notifyIcon.Text = this.Text;
		}

		private void minimizeToTrayToolStripMenuItem_Click(object sender, EventArgs e) {
			// The designer does not set CheckOnClick, so the checked state is toggled here.
			minimizeToTrayToolStripMenuItem.Checked = !minimizeToTrayToolStripMenuItem.Checked;
			try {
				if (minimizeToTrayToolStripMenuItem.Checked) {
					if (string.IsNullOrEmpty(notifyIcon.Text)) {
						notifyIcon.Text = this.Text;
					}
					if (notifyIcon.Icon == null) {
						// A NotifyIcon with no Icon does not appear in the tray, so the form's
						// icon is assigned before the first minimise needs it.
						notifyIcon.Icon = this.Icon;
					}
				}
			}
			catch {
			}
		}
	}
}
