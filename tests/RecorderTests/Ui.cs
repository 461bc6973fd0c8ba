using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace FreeWebcamRecorder.Tests {
	/// <summary>
	/// Drives the real RecordForm as a user would: menu items are found by their text and clicked, and
	/// the modal dialogs that the code opens are answered from a Windows Forms timer, in turn, through
	/// their own buttons and boxes.
	/// </summary>
	static class Ui {
		public static ToolStripMenuItem Item(ToolStripItemCollection items, params string[] path) {
			ToolStripMenuItem item = null;
			foreach (string text in path) {
				item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
				items = item.DropDownItems;
			}
			return item;
		}

		public static ToolStripMenuItem Menu(Form form, params string[] path) {
			return Item(form.MainMenuStrip.Items, path);
		}

		/// <summary>
		/// The tray icon's menu, which is also the preview panel's.
		/// </summary>
		public static ToolStripMenuItem Tray(Form form, string text) {
			return Item(Find<Panel>(form, "previewPanel").ContextMenuStrip.Items, text);
		}

		public static string Checked(ToolStripMenuItem menu) {
			return string.Join("|", menu.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text));
		}

		public static string Status(Form form) {
			return form.Controls.OfType<StatusStrip>().Single().Items["statusToolStripStatusLabel"].Text;
		}

		public static T Find<T>(Control parent, string name) where T : Control {
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// A private field of the form, for what the user can't see: the capture and its files.
		/// </summary>
		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static List<string> Click(ToolStripItem item, params Action<Form>[] answers) {
			return Answer(item.PerformClick, answers);
		}

		/// <summary>
		/// Runs the action and answers each modal dialog that opens meanwhile with the next answer;
		/// a dialog left without one is closed. Returns the dialogs' texts, in the order they opened.
		/// </summary>
		public static List<string> Answer(Action action, params Action<Form>[] answers) {
			List<string> texts = new List<string>();
			Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
			HashSet<Form> seen = new HashSet<Form>();
			Exception failure = null;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 }) {
				timer.Tick += (sender, e) => {
					Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
					if (dialog == null) {
						return;
					}
					seen.Add(dialog);
					texts.Add(TextOf(dialog));
					Action<Form> answer = (pending.Count > 0) ? pending.Dequeue() : null;
					// The answer runs after this tick, so that the timer can answer the dialogs it opens.
					dialog.BeginInvoke((Action)(() => {
						try {
							if (answer == null) {
								throw new InvalidOperationException("Unanswered dialog: " + TextOf(dialog));
							}
							answer(dialog);
						}
						catch (Exception ex) {
							failure = failure ?? ex;
							dialog.DialogResult = DialogResult.Cancel;
						}
					}));
				};
				timer.Start();
				action();
			}
			if (failure != null) {
				throw new InvalidOperationException("A dialog could not be answered.", failure);
			}
			Assert.True(pending.Count == 0, "Unused answers after the dialogs: " + string.Join(" | ", texts));
			return texts;
		}

		/// <summary>
		/// Mono draws a message box's text itself, with no label to read it from.
		/// </summary>
		private static string TextOf(Form dialog) {
			FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (message != null) {
				return (string)message.GetValue(dialog);
			}
			return string.Join("\n", new[] { dialog.Text }.Concat(Descendants(dialog).OfType<Label>().Select(l => l.Text)));
		}

		private static IEnumerable<Control> Descendants(Control parent) {
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
		}

		public static Action<Form> Press(string text) {
			return dialog => Descendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
		}

		/// <summary>
		/// Types the path into the save dialog's file name box and saves.
		/// </summary>
		public static Action<Form> Save(string path) {
			return dialog => {
				Descendants(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				Press("Save")(dialog);
			};
		}

		/// <summary>
		/// Keeps the program's messages flowing for the given time, or until the condition holds.
		/// </summary>
		public static void Wait(double seconds, Func<bool> until = null) {
			Stopwatch watch = Stopwatch.StartNew();
			while ((watch.Elapsed.TotalSeconds < seconds) && !((until != null) && until())) {
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// What FFmpeg reads back from a recording: its format, duration and streams.
		/// </summary>
		public static string Probe(string file) {
			ProcessStartInfo info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ffmpeg.exe"), "-hide_banner -i \"" + file + "\"") {
				UseShellExecute = false,
				RedirectStandardError = true
			};
			using (Process ffmpeg = Process.Start(info)) {
				string output = ffmpeg.StandardError.ReadToEnd();
				ffmpeg.WaitForExit();
				return output;
			}
		}
	}

	/// <summary>
	/// Each test starts the real main window and closes it after, as a user would.
	/// </summary>
	public abstract class RecorderTest : IDisposable {
		protected readonly RecordForm form = new RecordForm();
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "RecorderTests-" + Guid.NewGuid().ToString("N"));

		protected RecorderTest() {
			Directory.CreateDirectory(folder);
			form.Show();
			Ui.Wait(0.2);
		}

		/// <summary>
		/// Records for about the given time: Start Recording, the save dialog, then Stop Recording.
		/// Returns the messages shown.
		/// </summary>
		protected List<string> Record(string file, double seconds, params Action<Form>[] answersOnStop) {
			Ui.Click(Ui.Menu(form, "Record", "Start Recording..."), Ui.Save(file));
			Ui.Wait(seconds);
			return Ui.Click(Ui.Menu(form, "Record", "Stop Recording"), answersOnStop.DefaultIfEmpty(Ui.Press("OK")).ToArray());
		}

		public void Dispose() {
			if (!form.IsDisposed) {
				form.Close();
			}
			Directory.Delete(folder, true);
		}
	}
}
