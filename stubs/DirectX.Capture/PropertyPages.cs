// Stand-in for the DirectX.Capture property pages. The driver's own page can't be had here: a plain
// modal dialog, titled with the page's name, names the device.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DirectX.Capture {
	public class PropertyPage {
		private readonly Filter device;

		internal PropertyPage(string name, Filter device) {
			Name = name;
			this.device = device;
		}

		public string Name { get; private set; }

		public void Show(Control owner) {
			using (Form form = new Form()) {
				Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(205, 60) };
				form.Text = Name;
				form.ClientSize = new Size(292, 95);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.MaximizeBox = false;
				form.MinimizeBox = false;
				form.StartPosition = FormStartPosition.CenterParent;
				form.Controls.Add(new Label { Text = "Device: " + device.Name, AutoSize = true, Location = new Point(12, 20) });
				form.Controls.Add(okButton);
				form.AcceptButton = okButton;
				form.ShowDialog(owner);
			}
		}
	}

	public class PropertyPageCollection : ReadOnlyCollection<PropertyPage> {
		internal PropertyPageCollection(IList<PropertyPage> pages) : base(pages) {
		}
	}
}
