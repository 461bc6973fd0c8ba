/*
 * Checks the main window as it opens, along with its Help, Preview, tray and Exit commands, using
 * a fresh RecordForm for each test. The last test reads the private capture and Temp_File fields
 * to confirm that Exit ends a running recording and removes its temporary file.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DirectX.Capture;
using Xunit;

namespace FreeWebcamRecorder.Tests {
	public class StartTests : RecorderTest {
		[Fact]
		public void StartOpensFirstDevicesAndIsReady() {
			Assert.True(form.Visible);
			Assert.Equal("Test Camera (testsrc)", Ui.Checked(Ui.Menu(form, "Options", "Video Devices")));
			Assert.Equal("Test Microphone (sine)", Ui.Checked(Ui.Menu(form, "Options", "Audio Devices")));
			Assert.Equal("640 x 480", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Size")));
			Assert.Equal("Ready", Ui.Status(form));
		}

		[Fact]
		public void AboutNamesTheProgram() {
			string text = Ui.Click(Ui.Menu(form, "Help", "About"), Ui.Press("OK"))[0];
			// The About text's first line is numbered 1 and holds the window title.
			Assert.StartsWith("1. " + form.Text + "\n", text);
		}

		[Fact]
		public void HomepageHandsTheAddressToTheShell() {
			// Mono 6.8 on Linux has no shell to hand it on to, and says so.
			Assert.Throws<Win32Exception>(() => Ui.Menu(form, "Help", "Homepage").PerformClick());
		}

		[Fact]
		public void PreviewTogglesThePanelAndThePreviewWindow() {
			Panel panel = Ui.Find<Panel>(form, "previewPanel");
			// The capture's PreviewWindow is the preview panel itself. Unchecking Preview sets it
			// to null, and checking it again restores the same panel and shows it.
			Capture capture = Ui.Field<Capture>(form, "capture");
			Assert.Same(panel, capture.PreviewWindow);

			Ui.Menu(form, "Record", "Preview").PerformClick();
			Assert.False(Ui.Menu(form, "Record", "Preview").Checked);
			Assert.Null(capture.PreviewWindow);

			Ui.Menu(form, "Record", "Preview").PerformClick();
			Assert.True(Ui.Menu(form, "Record", "Preview").Checked);
			Assert.True(panel.Visible);
			Assert.Same(panel, capture.PreviewWindow);
		}

		[Fact]
		public void MinimizeToTrayHidesTheWindowUntilShow() {
			Ui.Menu(form, "Options", "Minimize To Tray").PerformClick();
			// With Minimize To Tray on, minimizing hides the window and makes the tray's Show item
			// available; the short waits let the form handle the resize first.
			form.WindowState = FormWindowState.Minimized;
			Ui.Wait(0.2);
			Assert.False(form.Visible);
			Assert.True(Ui.Tray(form, "Show").Available);

			Ui.Tray(form, "Show").PerformClick();
			Ui.Wait(0.2);
			Assert.True(form.Visible);
			Assert.Equal(FormWindowState.Normal, form.WindowState);
			Assert.False(Ui.Tray(form, "Show").Available);
		}

		[Fact]
		public void ExitWhileRecordingStopsTheCaptureAndDeletesTheTemporaryFile() {
			Ui.Menu(form, "Record", "Output Video Format", "MP4 (MPEG-4)").PerformClick();
			Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Save(Path.Combine(folder, "exit.mp4")));
			Ui.Wait(1);
			Capture capture = Ui.Field<Capture>(form, "capture");
			string temporary = Ui.Field<string>(form, "Temp_File");
			Assert.False(capture.Stopped);
			Assert.True(File.Exists(temporary));

			// Exit disposes the form, but the capture and path read beforehand stay reachable, so
			// Stopped and the file can still be checked.
			Ui.Menu(form, "Record", "Exit").PerformClick();
			Assert.True(form.IsDisposed);
			Assert.True(capture.Stopped);
			Assert.False(File.Exists(temporary));
		}
	}
}
