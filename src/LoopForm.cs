/*
 * Shows a modal dialog that collects loop-recording settings: an interval in minutes, a loop count
 * or no limit, an output folder and an optional start/end schedule. Pressing Start trims the
 * folder text and validates it with CheckOutputFolder. If the schedule is enabled, Start also
 * checks the schedule times, and only when every check passes does it set DialogResult to OK. The
 * caller reads the results through the Get properties after the dialog closes.
 */
using System;  
using System.Windows.Forms;  
using System.IO;  
namespace FreeWebcamRecorder  
{  
    public partial class LoopForm : Form  
    {  
        /// <summary>
        /// Built from the date pickers and time pickers only when the schedule box is checked at
        /// Start; otherwise they keep default(DateTime).
        /// </summary>
        private DateTime startDateTime;  
        private DateTime endDateTime;  
        public LoopForm()  
        {  
            InitializeComponent();  
            // Overwrites the fixed designer values so that all four pickers open at the current
            // moment.
            startDateTimePicker.Value = DateTime.Now;  
            startDateTimePicker1.Value = startDateTimePicker.Value;  
            endDateTimePicker.Value = startDateTimePicker.Value;  
            endDateTimePicker1.Value = startDateTimePicker.Value;  
        }  
        private void countCheckBox_CheckedChanged(object sender, EventArgs e)  
        {  
            // Only the control is disabled: GetCount still returns the old value, so callers must
            // consult GetCountChecked first.
            this.countNumericUpDown.Enabled = !(this.countCheckBox.Checked);  
        }  
        private void folderButton_Click(object sender, EventArgs e)  
        {  
            // Seeds the dialog with the typed path; on cancel the text box is left unchanged.
            this.folderBrowserDialog.SelectedPath = this.folderTextBox.Text;  
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK) return;  
            this.folderTextBox.Text = this.folderBrowserDialog.SelectedPath;  
        }  
        private void timeCheckBox_CheckedChanged(object sender, EventArgs e)  
        {  
            // All four pickers follow the checkbox, and the designer creates them disabled.
            this.startDateTimePicker.Enabled = this.timeCheckBox.Checked;  
            this.startDateTimePicker1.Enabled = this.startDateTimePicker.Enabled;  
            this.endDateTimePicker.Enabled = this.startDateTimePicker.Enabled;  
            this.endDateTimePicker1.Enabled = this.startDateTimePicker.Enabled;  
        }  
        /// <summary>
        /// Returns true only after the folder is non-empty and exists, and, when a free random name
        /// is found, a one-byte probe file could be created there and deleted again. Each failure
        /// shows its own message, except the outer catch, which fails without one.
        /// </summary>
        private bool CheckOutputFolder(string folder)  
        {  
            try  
            {  
                if (String.IsNullOrEmpty(folder))  
                {  
                    MessageBox.Show("Please input a valid folder.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  
                    return false;  
                }  
                // Without the backslash, a folder such as C:\out would be joined with the random
                // name into a sibling path instead of a file inside the folder.
                if (!folder.EndsWith("\\"))  
                {  
                    folder += "\\";  
                }  
                if (!Directory.Exists(folder))  
                {  
                    MessageBox.Show("The folder \"" + folder + "\" does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                    return false;  
                }  
                string nfolder = folder + Path.GetRandomFileName();  
                int i = 0;  
                // Retries up to 100 more random names until one does not already exist.
                for (; i < 100; i++)  
                {  
                    if (!File.Exists(nfolder)) break;  
                    nfolder = folder + Path.GetRandomFileName();  
                }  
                if (!File.Exists(nfolder))  
                {  
                    try  
                    {  
                        // CreateNew throws if the name exists, so the probe never overwrites a
                        // file. Any exception here is reported as missing write permission.
                        using (FileStream fs = new FileStream(nfolder, FileMode.CreateNew, FileAccess.Write))  
                        {  
                            fs.WriteByte(0xff);  
                        }  
                        if (File.Exists(nfolder))  
                        {  
                            File.Delete(nfolder);  
                        }  
                    }  
                    catch (Exception)  
                    {  
                        MessageBox.Show("You do not have write permission on folder \"" + folder + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                        return false;  
                    }  
                }  
            }  
            catch  
            {  
                return false;  
            }  
            return true;  
        }  
        private void startButton_Click(object sender, EventArgs e)  
        {  
            // The trimmed path is checked, then always ends in a backslash, so GetFolder returns a
            // folder path that file names can be appended to.
            this.folderTextBox.Text = this.folderTextBox.Text.Trim();  
            if (!CheckOutputFolder(this.folderTextBox.Text))  
            {  
                return;  
            }  
            if (!this.folderTextBox.Text.EndsWith("\\"))  
            {  
                this.folderTextBox.Text += "\\";  
            }  
            if (this.timeCheckBox.Checked)  
            {  
                // The date comes from the first picker and the clock time from the picker ending
                // in 1, with milliseconds dropped. For example, a chosen date plus 14:30:15 yields
                // that day at 14:30:15.
                this.startDateTime = new DateTime(this.startDateTimePicker.Value.Year,  
                this.startDateTimePicker.Value.Month,  
                this.startDateTimePicker.Value.Day,  
                this.startDateTimePicker1.Value.Hour,  
                this.startDateTimePicker1.Value.Minute,  
                this.startDateTimePicker1.Value.Second);  
                this.endDateTime = new DateTime(this.endDateTimePicker.Value.Year,  
                this.endDateTimePicker.Value.Month,  
                this.endDateTimePicker.Value.Day,  
                this.endDateTimePicker1.Value.Hour,  
                this.endDateTimePicker1.Value.Minute,  
                this.endDateTimePicker1.Value.Second);  
                // Equal times are rejected as well, so the end must be strictly later than the
                // start.
                if (this.endDateTime <= this.startDateTime)  
                {  
                    MessageBox.Show("Auto End Time must be bigger than Auto Start Time.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  
                    return;  
                }  
                // Compared against the clock at click time, so a start equal to or before now is
                // rejected.
                if (this.startDateTime <= DateTime.Now)  
                {  
                    MessageBox.Show("Auto Start Time must be bigger than Now.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);  
                    return;  
                }  
            }  
            // Assigning DialogResult closes the modal form; each early return keeps it open for
            // correction.
            this.DialogResult = DialogResult.OK;  
        }  
        public decimal GetInterval  
        {  
            // Whole minutes, limited by the designer to 1 through 600, defaulting to 3.
            get { return this.intervalNumericUpDown.Value; }  
        }  
        public decimal GetCount  
        {  
            // Minimum 1 and default 10, with no Maximum set, so NumericUpDown's default cap of 100
            // applies.
            get { return this.countNumericUpDown.Value; }  
        }  
        public bool GetCountChecked  
        {  
            get { return this.countCheckBox.Checked; }  
        }  
        public bool GetTimeChecked  
        {  
            get { return this.timeCheckBox.Checked; }  
        }  
        public DateTime GetStartDateTime  
        {  
            get { return this.startDateTime; }  
        }  
        public DateTime GetEndDateTime  
        {  
            get { return this.endDateTime; }  
        }  
        public string GetFolder  
        {  
            // After a successful Start this ends with a backslash, so file names can be appended
            // directly.
            get { return this.folderTextBox.Text; }  
        }  
    }  
}  
