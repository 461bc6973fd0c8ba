/*
 * Covers recordings that are converted after they end, and the loop recorder. MP4 and WMV outputs
 * go to a temporary AVI that is converted when recording stops. The LoopForm's checks, schedule,
 * rounds and wrapping are verified through the files left in the test folder. Durations are read
 * back with Seconds from FFmpeg's output, and the ranges are wide to allow for start-up and
 * conversion delays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace FreeWebcamRecorder.Tests {
	public class ConvertTests : RecorderTest {
		/// <summary>
		/// Rebuilds FFmpeg's Duration as hours:minutes:seconds with a fraction; "Duration:
		/// 00:01:01.50" gives "00:01:01.50", which parses to 61.5 seconds. A missing line fails the
		/// test and shows the whole probe.
		/// </summary>
		private static double Seconds(string probe) {
			Match duration = Regex.Match(probe, @"Duration: (\d+):(\d+):(\d+\.\d+)");
			Assert.True(duration.Success, probe);
			return TimeSpan.Parse(duration.Groups[1].Value + ":" + duration.Groups[2].Value + ":" + duration.Groups[3].Value).TotalSeconds;
		}

		/// <summary>
		/// Fills the LoopForm as a user would, and presses Start.
		/// </summary>
		private static Action<Form> LoopStart(string folderText, DateTime? start = null, DateTime? end = null) {
			// The returned action runs on the LoopForm once it opens. end must be given whenever
			// start is, since end.Value is read without a check.
			return loop => {
				Ui.Find<TextBox>(loop, "folderTextBox").Text = folderText;
				if (start.HasValue) {
					Ui.Find<CheckBox>(loop, "timeCheckBox").Checked = true;
					Ui.Find<DateTimePicker>(loop, "startDateTimePicker").Value = start.Value;
					// Both pickers of each pair get the same full value.
					Ui.Find<DateTimePicker>(loop, "startDateTimePicker1").Value = start.Value;
					Ui.Find<DateTimePicker>(loop, "endDateTimePicker").Value = end.Value;
					Ui.Find<DateTimePicker>(loop, "endDateTimePicker1").Value = end.Value;
				}
				// Start is pressed directly because the LoopForm is already the dialog being
				// answered.
				Ui.Press("Start")(loop);
			};
		}

		[Fact]
		public void Mp4IsConvertedOnStop() {
			Ui.Menu(form, "Record", "Output Video Format", "MP4 (MPEG-4)").PerformClick();
			Assert.False(Ui.Menu(form, "Options", "AVI Video Compressors").Enabled);
			Assert.False(Ui.Menu(form, "Options", "AVI Audio Compressors").Enabled);
			string file = Path.Combine(folder, "converted.mp4");

			Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Save(file));
			// Temp_File is read right after the start, while it names the AVI being recorded;
			// after the stop that file must be gone and the progress bar full.
			string temporary = Ui.Field<string>(form, "Temp_File");
			Ui.Wait(3);
			string message = Ui.Click(Ui.Menu(form, "Record", "Stop Recording"), Ui.Press("OK"))[0];

			Assert.Equal("Successfully complete recording, output file is \"" + file + "\".", message);
			ProgressBar progress = Ui.Find<ProgressBar>(form, "statusProgressBar");
			Assert.Equal(progress.Maximum, progress.Value);
			Assert.False(File.Exists(temporary));
			string probe = Ui.Probe(file);
			Assert.Contains("Input #0, mov,mp4", probe);
			Assert.Contains("Video: mpeg4", probe);
			// About three seconds were recorded, and the range allows for delays at start and
			// stop.
			Assert.InRange(Seconds(probe), 2.5, 5);
		}

		[Fact]
		public void WmvIsConvertedOnStop() {
			Ui.Menu(form, "Record", "Output Video Format", "WMV (Windows Media Video)").PerformClick();
			string file = Path.Combine(folder, "converted.wmv");
			Assert.Equal("Successfully complete recording, output file is \"" + file + "\".", Record(file, 2)[0]);
			// FFmpeg names the container of a WMV file asf.
			Assert.Contains("Input #0, asf", Ui.Probe(file));
		}

		[Fact]
		public void LoopFormChecksKeepItOpen() {
			// Five invalid entries are tried within one opening of the LoopForm. Each Start press
			// opens a message box in a nested modal loop, which the timer answers with the next OK
			// before the attempt returns. The DialogResult read afterwards shows whether the form
			// closed.
			List<DialogResult> results = new List<DialogResult>();
			DateTime later = DateTime.Now.AddHours(1);
			Action<Form> attempts = loop => {
				foreach (Action<Form> attempt in new[] {
					LoopStart(" "), LoopStart(folder + "/missing"), LoopStart("/proc"),
					LoopStart(folder, later, later), LoopStart(folder, DateTime.Now.AddHours(-1), later) }) {
					attempt(loop);
					results.Add(loop.DialogResult);
				}
				Ui.Press("Cancel")(loop);
			};

			// The first answer is for the LoopForm itself, so texts[0] is its text, and Skip(1)
			// leaves the five messages.
			List<string> texts = Ui.Click(Ui.Menu(form, "Record", "Start Loop Recording..."),
				attempts, Ui.Press("OK"), Ui.Press("OK"), Ui.Press("OK"), Ui.Press("OK"), Ui.Press("OK"));

			// The folder text comes back with a backslash appended, so "/missing" shows as
			// "/missing\". The last two entries put the end no later than the start, and the start
			// before now.
			Assert.Equal(new[] {
				"Please input a valid folder.",
				"The folder \"" + folder + "/missing\\\" does not exists.",
				"You do not have write permission on folder \"/proc\\\".",
				"Auto End Time must be bigger than Auto Start Time.",
				"Auto Start Time must be bigger than Now." }, texts.Skip(1));
			Assert.All(results, result => Assert.Equal(DialogResult.None, result));
			// Cancel starts no recording, so Start Recording stays enabled.
			Assert.True(Ui.Menu(form, "Record", "Start Recording...").Enabled);
		}

		[Fact]
		public void LoopRoundWritesItsNumberedFileIntoTheFolder() {
			// With the default interval and count, the first round writes 1.avi into the folder.
			Ui.Click(Ui.Menu(form, "Record", "Start Loop Recording..."), LoopStart(folder));
			Ui.Wait(2);
			Assert.StartsWith("Loop Recording", Ui.Status(form));

			Assert.Equal("Successfully complete recording.", Ui.Click(Ui.Menu(form, "Record", "Stop Recording"), Ui.Press("OK"))[0]);
			Assert.Equal(new[] { "1.avi" }, Directory.GetFiles(folder).Select(Path.GetFileName));
			// The pattern is the folder's name followed by at least one more character, so the
			// folder itself does not match, but any other temp entry whose name starts with it
			// would.
			Assert.Empty(Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder) + "?*"));
			Assert.Contains("Video: rawvideo", Ui.Probe(Path.Combine(folder, "1.avi")));
		}

		[Fact]
		public void ScheduledLoopWaitsForTheStartAndStopsAtTheEnd() {
			Ui.Menu(form, "Record", "Output Video Format", "MP4 (MPEG-4)").PerformClick();
			// The window opens three seconds from now and lasts three; after half a second the
			// status shows the wait and no file exists yet.
			DateTime start = DateTime.Now.AddSeconds(3);
			Ui.Click(Ui.Menu(form, "Record", "Start Loop Recording..."), LoopStart(folder, start, start.AddSeconds(3)));
			Ui.Wait(0.5);
			Assert.StartsWith("Waiting... (Start ", Ui.Status(form));
			Assert.Empty(Directory.GetFiles(folder));

			// Waits up to 20 seconds for Start Recording to be enabled again, which marks the
			// scheduled end, and answers the one message the end brings.
			List<string> texts = Ui.Answer(() => Ui.Wait(20, () => Ui.Menu(form, "Record", "Start Recording...").Enabled), Ui.Press("OK"));

			Assert.Equal(new[] { "Successfully complete recording." }, texts);
			// The converted file spans about the three-second window, with room for timer and
			// conversion delays.
			Assert.InRange(Seconds(Ui.Probe(Path.Combine(folder, "1.mp4"))), 2, 4.5);
		}

		[Fact]
		public void LoopConvertsEachRoundAndWrapsAfterTheCount() {
			Ui.Menu(form, "Record", "Output Video Format", "MP4 (MPEG-4)").PerformClick();
			Action<Form> oneMinuteOnce = loop => {
				// An interval of 1 and a count of 1 give one-minute rounds, so the second round
				// writes 1.mp4 again.
				Ui.Find<NumericUpDown>(loop, "intervalNumericUpDown").Value = 1;
				Ui.Find<NumericUpDown>(loop, "countNumericUpDown").Value = 1;
				LoopStart(folder)(loop);
			};
			Ui.Click(Ui.Menu(form, "Record", "Start Loop Recording..."), oneMinuteOnce);
			Ui.Wait(1);
			// The first round's temporary AVI, read while it is still being recorded.
			string firstRound = Ui.Field<string>(form, "Temp_File");

			// After the interval the round is converted on a worker thread, which deletes its AVI.
			Ui.Wait(90, () => !File.Exists(firstRound));
			string file = Path.Combine(folder, "1.mp4");
			// The first round lasts about 60 seconds, and recording continues, as the status still
			// starts with Loop Recording.
			Assert.InRange(Seconds(Ui.Probe(file)), 59, 63);
			Assert.Equal("Loop Recording", Ui.Status(form).Substring(0, 14));
			Assert.EndsWith("(Count 1)", Ui.Status(form));

			// Stopping soon after converts the short second round over 1.mp4, so one file remains
			// and its duration drops well below a minute.
			Ui.Wait(1);
			Ui.Click(Ui.Menu(form, "Record", "Stop Recording"), Ui.Press("OK"));
			Assert.Equal(new[] { "1.mp4" }, Directory.GetFiles(folder).Select(Path.GetFileName));
			Assert.InRange(Seconds(Ui.Probe(file)), 0.5, 30);
		}
	}
}
