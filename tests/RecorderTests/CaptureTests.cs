/*
 * Drives the Options and Record menus of a fresh RecordForm and checks what reaches the capture.
 * Settings and compressors chosen in the menus show up in the AVI streams that Ui.Probe reads back
 * from FFmpeg. Values outside VideoCaps or AudioCaps are refused with a message, and the old check
 * mark stays. Device switches rebuild the menus that depend on the device. Ui.Click answers each
 * dialog in the order it opens and returns their texts in that order, so an index picks out one
 * dialog's text.
 */
using System.Globalization;
using System.IO;
using Xunit;

namespace FreeWebcamRecorder.Tests {
	public class CaptureTests : RecorderTest {
		[Fact]
		public void RecordsAviWithTheChosenSettings() {
			// Every figure chosen here lies within the capabilities. 320 x 240 sits above 160 x
			// 120 by multiples of the 8-pixel granularity, since (320-160)%8 and (240-120)%8 are
			// 0. 15 fps lies between 5 and 30. 22050 Hz, mono and 8 bit fall within the audio
			// ranges.
			Ui.Menu(form, "Options", "Video Frame Size", "320 x 240").PerformClick();
			Ui.Menu(form, "Options", "Video Frame Rate", "15 fps").PerformClick();
			Ui.Menu(form, "Options", "Audio Channels", "Mono").PerformClick();
			Ui.Menu(form, "Options", "Audio Sampling Rate", "22.05 kHz").PerformClick();
			Ui.Menu(form, "Options", "Audio Sample Size", "8 bit").PerformClick();
			string file = Path.Combine(folder, "settings.avi");

			// Record answers the save dialog, waits about two seconds, stops, and presses OK on
			// the message that follows; index 0 is that message.
			string message = Record(file, 2)[0];

			Assert.Equal("Successfully complete recording, output file is \"" + file + "\".", message);
			Assert.Equal("Complete", Ui.Status(form));
			string streams = Ui.Probe(file);
			// With no video compressor chosen, the capture writes raw yuyv422, which FFmpeg
			// reports with the YUY2 fourcc; the 8-bit sample size gives pcm_u8 in the same way.
			Assert.Contains("Video: rawvideo (YUY2", streams);
			Assert.Contains("320x240", streams);
			Assert.Contains("15 fps", streams);
			Assert.Contains("Audio: pcm_u8", streams);
			Assert.Contains("22050 Hz, mono", streams);
		}

		[Fact]
		public void RecordsWithTheChosenCompressorsFromTheTrayMenu() {
			// The capture hands these two compressors to FFmpeg as the mjpeg and libmp3lame
			// encoders.
			Ui.Menu(form, "Options", "AVI Video Compressors", "MJPEG Compressor").PerformClick();
			Ui.Menu(form, "Options", "AVI Audio Compressors", "MPEG Layer-3").PerformClick();
			string file = Path.Combine(folder, "compressed.avi");

			// The tray items are found in the preview panel's context menu; starting from there
			// still opens the save dialog, answered here.
			Ui.Click(Ui.Tray(form, "Start Recording..."), Ui.Save(file));
			Ui.Wait(2);
			Ui.Click(Ui.Tray(form, "Stop Recording"), Ui.Press("OK"));

			string streams = Ui.Probe(file);
			Assert.Contains("Video: mjpeg", streams);
			Assert.Contains("Audio: mp3", streams);
			// No audio option is chosen in this test, so the stream keeps 44100 Hz and two
			// channels.
			Assert.Contains("44100 Hz, stereo", streams);
		}

		[Fact]
		public void StartChecksTheNameTheFileAndTheDevices() {
			// Index 0 is the save dialog; index 1 is the message box that refuses the .mp4 name
			// once the save dialog has closed.
			Assert.Equal("Output file name extension must be \"avi\".",
				Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Save(Path.Combine(folder, "wrong.mp4")), Ui.Press("OK"))[1]);

			// Below, index 0 is the save dialog, 1 its own overwrite prompt and 2 the program's
			// question; answering No must leave both the file's text and the Ready status
			// unchanged.
			string existing = Path.Combine(folder, "existing.avi");
			File.WriteAllText(existing, "keep");
			// The save dialog asks first, then the program.
			Assert.Equal("File \"" + existing + "\" already exists, do you want to overwrite it?",
				Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Save(existing), Ui.Press("OK"), Ui.Press("No"))[2]);
			Assert.Equal("keep", File.ReadAllText(existing));
			Assert.Equal("Ready", Ui.Status(form));

			// With both devices set to (None), the message opens at once with no save dialog
			// before it, so it is index 0.
			Ui.Menu(form, "Options", "Video Devices", "(None)").PerformClick();
			Ui.Menu(form, "Options", "Audio Devices", "(None)").PerformClick();
			Assert.StartsWith("Webcam capture is not ready",
				Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Press("OK"))[0]);
		}

		[Fact]
		public void DeviceSwitchRebuildsTheCaptureAndTheMenus() {
			// Ui.Checked joins every checked item with '|', so a match with a single name means
			// exactly one item is checked. The TV card's first source, Video Tuner, is chosen by
			// default, and its tuner enables the tuner menu.
			Ui.Menu(form, "Options", "Video Devices", "Test TV Card (smptebars)").PerformClick();
			Assert.Equal("Test TV Card (smptebars)", Ui.Checked(Ui.Menu(form, "Options", "Video Devices")));
			Assert.Equal("Video Tuner", Ui.Checked(Ui.Menu(form, "Options", "Video Sources")));
			Assert.True(Ui.Menu(form, "Options", "TV Tuner Channel").Enabled);

			// Removing the video device disables the menus that need it and leaves the audio
			// device as chosen.
			Ui.Menu(form, "Options", "Video Devices", "(None)").PerformClick();
			Assert.Equal("(None)", Ui.Checked(Ui.Menu(form, "Options", "Video Devices")));
			Assert.False(Ui.Menu(form, "Options", "Video Frame Size").Enabled);
			Assert.False(Ui.Menu(form, "Options", "TV Tuner Channel").Enabled);
			Assert.Equal("Test Microphone (sine)", Ui.Checked(Ui.Menu(form, "Options", "Audio Devices")));
		}

		[Fact]
		public void FrameSizeResizesTheWindowOrIsRefused() {
			// The window width follows the frame width: going from 640 to 320 pixels narrows it by
			// 320.
			int width = form.Width;
			Ui.Menu(form, "Options", "Video Frame Size", "320 x 240").PerformClick();
			Assert.Equal("320 x 240", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Size")));
			Assert.Equal(width - 320, form.Width);

			// 1024 x 768 is larger than the 640 x 480 MaxFrameSize, so the capture keeps its size,
			// a message names the refused size, and the check mark stays on 320 x 240.
			Assert.Equal("This frame size \"1024 x 768\" could not be supported.",
				Ui.Click(Ui.Menu(form, "Options", "Video Frame Size", "1024 x 768"), Ui.Press("OK"))[0]);
			Assert.Equal("320 x 240", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Size")));
		}

		[Fact]
		public void RatesAreTakenOrRefused() {
			// 25 fps lies within the 5 to 30 fps range, while 59.994 lies above 30 and is refused,
			// leaving 25 checked.
			Ui.Menu(form, "Options", "Video Frame Rate", "25 fps (PAL)").PerformClick();
			Assert.Equal("25 fps (PAL)", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Rate")));

			Assert.Equal("This frame rate \"59.994 fps (2xNTSC)\" could not be supported.",
				Ui.Click(Ui.Menu(form, "Options", "Video Frame Rate", "59.994 fps (2xNTSC)"), Ui.Press("OK"))[0]);
			Assert.Equal("25 fps (PAL)", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Rate")));

			// Where a comma marks the decimals, the menus' dotted figures are still read as they are shown.
			CultureInfo culture = CultureInfo.CurrentCulture;
			// Read with this culture's rules, the dot in "29.997" would be a group separator,
			// giving 29997 fps, far above the 30 fps maximum. Assert.Empty shows that no refusal
			// dialog opened.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try {
				Assert.Empty(Ui.Click(Ui.Menu(form, "Options", "Video Frame Rate", "29.997 fps (NTSC)")));
				Assert.Empty(Ui.Click(Ui.Menu(form, "Options", "Audio Sampling Rate", "22.05 kHz")));
			}
			finally {
				CultureInfo.CurrentCulture = culture;
			}
			Assert.Equal("29.997 fps (NTSC)", Ui.Checked(Ui.Menu(form, "Options", "Video Frame Rate")));
			Assert.Equal("22.05 kHz", Ui.Checked(Ui.Menu(form, "Options", "Audio Sampling Rate")));
		}

		[Fact]
		public void ChosenSourcesAreChecked() {
			// The TV card offers three video sources and the microphone two; each chosen source
			// must become the only checked item.
			Ui.Menu(form, "Options", "Video Devices", "Test TV Card (smptebars)").PerformClick();
			Ui.Menu(form, "Options", "Video Sources", "Video Composite").PerformClick();
			Ui.Menu(form, "Options", "Audio Sources", "Line In").PerformClick();
			Assert.Equal("Video Composite", Ui.Checked(Ui.Menu(form, "Options", "Video Sources")));
			Assert.Equal("Line In", Ui.Checked(Ui.Menu(form, "Options", "Audio Sources")));
		}

		[Fact]
		public void TunerChannelAndInputTypeAreChecked() {
			// The tuner menus are disabled without a tuner device, as the device switch test
			// shows, so the TV card is chosen first.
			Ui.Menu(form, "Options", "Video Devices", "Test TV Card (smptebars)").PerformClick();
			Ui.Menu(form, "Options", "TV Tuner Channel", "5").PerformClick();
			Ui.Menu(form, "Options", "TV Tuner Input Type", "Antenna").PerformClick();
			Assert.Equal("5", Ui.Checked(Ui.Menu(form, "Options", "TV Tuner Channel")));
			Assert.Equal("Antenna", Ui.Checked(Ui.Menu(form, "Options", "TV Tuner Input Type")));
		}

		[Fact]
		public void CapabilityDialogsShowTheDeviceFigures() {
			// The expected texts are the fixed capability figures, one per line with tab padding;
			// frame rates are shown with three decimals.
			string video = Ui.Click(Ui.Menu(form, "Options", "Video Capabilities..."), Ui.Press("OK"))[0];
			Assert.Equal("Input Size:\t\t640 x 480\nMin Frame Size:\t\t160 x 120\nMax Frame Size:\t\t640 x 480\n" +
				"Frame Size Granularity X:\t8\nFrame Size Granularity Y:\t8\nMin Frame Rate:\t\t5.000 fps\nMax Frame Rate:\t\t30.000 fps\n", video);

			string audio = Ui.Click(Ui.Menu(form, "Options", "Audio Capabilities..."), Ui.Press("OK"))[0];
			Assert.Equal("Min Channels:\t\t1\nMax Channels:\t\t2\nChannels Granularity:\t1\nMin Sample Size:\t\t8\n" +
				"Max Sample Size:\t\t16\nSample Size Granularity:\t8\nMin Sampling Rate:\t8000\nMax Sampling Rate:\t44100\n" +
				"Sampling Rate Granularity:\t1\n", audio);
		}

		[Fact]
		public void PropertyPageOpensItsDialog() {
			// The Crossbar page is only offered for a device with a tuner. The dialog's text is
			// its title, which is the page name, then the label naming the device, joined by a
			// line break.
			Ui.Menu(form, "Options", "Video Devices", "Test TV Card (smptebars)").PerformClick();
			Assert.Equal("Crossbar\nDevice: Test TV Card (smptebars)",
				Ui.Click(Ui.Menu(form, "Options", "Property Pages", "Crossbar..."), Ui.Press("OK"))[0]);
		}
	}
}
