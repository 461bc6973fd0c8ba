namespace FreeWebcamRecorder
{
    partial class LoopForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.timeGroupBox = new System.Windows.Forms.GroupBox();
            this.timeCheckBox = new System.Windows.Forms.CheckBox();
            this.endLabel = new System.Windows.Forms.Label();
            this.startLabel = new System.Windows.Forms.Label();
            this.endDateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.folderGroupBox = new System.Windows.Forms.GroupBox();
            this.folderButton = new System.Windows.Forms.Button();
            this.folderTextBox = new System.Windows.Forms.TextBox();
            this.optionGroupBox = new System.Windows.Forms.GroupBox();
            this.countCheckBox = new System.Windows.Forms.CheckBox();
            this.countNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.countLabel = new System.Windows.Forms.Label();
            this.intervalLabel1 = new System.Windows.Forms.Label();
            this.intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.intervalLabel = new System.Windows.Forms.Label();
            this.remarkGroupBox = new System.Windows.Forms.GroupBox();
            this.remarkLabel3 = new System.Windows.Forms.Label();
            this.remarkLabel2 = new System.Windows.Forms.Label();
            this.remarkLabel1 = new System.Windows.Forms.Label();
            this.startButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.timeGroupBox.SuspendLayout();
            this.folderGroupBox.SuspendLayout();
            this.optionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).BeginInit();
            this.remarkGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Controls.Add(this.timeCheckBox);
            this.timeGroupBox.Controls.Add(this.endLabel);
            this.timeGroupBox.Controls.Add(this.startLabel);
            this.timeGroupBox.Controls.Add(this.endDateTimePicker1);
            this.timeGroupBox.Controls.Add(this.endDateTimePicker);
            this.timeGroupBox.Controls.Add(this.startDateTimePicker1);
            this.timeGroupBox.Controls.Add(this.startDateTimePicker);
            this.timeGroupBox.Location = new System.Drawing.Point(14, 147);
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.Size = new System.Drawing.Size(360, 82);
            this.timeGroupBox.TabIndex = 4;
            this.timeGroupBox.TabStop = false;
            // 
            // timeCheckBox
            // 
            this.timeCheckBox.AutoSize = true;
            this.timeCheckBox.Location = new System.Drawing.Point(10, 0);
            this.timeCheckBox.Name = "timeCheckBox";
            this.timeCheckBox.Size = new System.Drawing.Size(114, 16);
            this.timeCheckBox.TabIndex = 2;
            this.timeCheckBox.Text = "Timing Schedule";
            this.timeCheckBox.UseVisualStyleBackColor = true;
            this.timeCheckBox.CheckedChanged += new System.EventHandler(this.timeCheckBox_CheckedChanged);
            // 
            // endLabel
            // 
            this.endLabel.AutoSize = true;
            this.endLabel.Location = new System.Drawing.Point(14, 52);
            this.endLabel.Name = "endLabel";
            this.endLabel.Size = new System.Drawing.Size(89, 12);
            this.endLabel.TabIndex = 22;
            this.endLabel.Text = "Auto End Time:";
            // 
            // startLabel
            // 
            this.startLabel.AutoSize = true;
            this.startLabel.Location = new System.Drawing.Point(14, 25);
            this.startLabel.Name = "startLabel";
            this.startLabel.Size = new System.Drawing.Size(101, 12);
            this.startLabel.TabIndex = 21;
            this.startLabel.Text = "Auto Start Time:";
            // 
            // endDateTimePicker1
            // 
            this.endDateTimePicker1.CustomFormat = "";
            this.endDateTimePicker1.Enabled = false;
            this.endDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.endDateTimePicker1.Location = new System.Drawing.Point(247, 47);
            this.endDateTimePicker1.Name = "endDateTimePicker1";
            this.endDateTimePicker1.ShowUpDown = true;
            this.endDateTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.endDateTimePicker1.TabIndex = 3;
            this.endDateTimePicker1.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "";
            this.endDateTimePicker.Enabled = false;
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.endDateTimePicker.Location = new System.Drawing.Point(121, 46);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.endDateTimePicker.TabIndex = 2;
            this.endDateTimePicker.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // startDateTimePicker1
            // 
            this.startDateTimePicker1.CustomFormat = "";
            this.startDateTimePicker1.Enabled = false;
            this.startDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.startDateTimePicker1.Location = new System.Drawing.Point(247, 20);
            this.startDateTimePicker1.Name = "startDateTimePicker1";
            this.startDateTimePicker1.ShowUpDown = true;
            this.startDateTimePicker1.Size = new System.Drawing.Size(100, 21);
            this.startDateTimePicker1.TabIndex = 1;
            this.startDateTimePicker1.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // startDateTimePicker
            // 
            this.startDateTimePicker.CustomFormat = "";
            this.startDateTimePicker.Enabled = false;
            this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.startDateTimePicker.Location = new System.Drawing.Point(121, 19);
            this.startDateTimePicker.Name = "startDateTimePicker";
            this.startDateTimePicker.Size = new System.Drawing.Size(120, 21);
            this.startDateTimePicker.TabIndex = 0;
            this.startDateTimePicker.Value = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            // 
            // folderGroupBox
            // 
            this.folderGroupBox.Controls.Add(this.folderButton);
            this.folderGroupBox.Controls.Add(this.folderTextBox);
            this.folderGroupBox.Location = new System.Drawing.Point(14, 91);
            this.folderGroupBox.Name = "folderGroupBox";
            this.folderGroupBox.Size = new System.Drawing.Size(358, 50);
            this.folderGroupBox.TabIndex = 3;
            this.folderGroupBox.TabStop = false;
            this.folderGroupBox.Text = "Output Folder";
            // 
            // folderButton
            // 
            this.folderButton.Location = new System.Drawing.Point(272, 17);
            this.folderButton.Name = "folderButton";
            this.folderButton.Size = new System.Drawing.Size(75, 23);
            this.folderButton.TabIndex = 0;
            this.folderButton.Text = "Browse";
            this.folderButton.UseVisualStyleBackColor = true;
            this.folderButton.Click += new System.EventHandler(this.folderButton_Click);
            // 
            // folderTextBox
            // 
            this.folderTextBox.Location = new System.Drawing.Point(16, 18);
            this.folderTextBox.Name = "folderTextBox";
            this.folderTextBox.Size = new System.Drawing.Size(250, 21);
            this.folderTextBox.TabIndex = 1;
            // 
            // optionGroupBox
            // 
            this.optionGroupBox.Controls.Add(this.countCheckBox);
            this.optionGroupBox.Controls.Add(this.countNumericUpDown);
            this.optionGroupBox.Controls.Add(this.countLabel);
            this.optionGroupBox.Controls.Add(this.intervalLabel1);
            this.optionGroupBox.Controls.Add(this.intervalNumericUpDown);
            this.optionGroupBox.Controls.Add(this.intervalLabel);
            this.optionGroupBox.Location = new System.Drawing.Point(12, 6);
            this.optionGroupBox.Name = "optionGroupBox";
            this.optionGroupBox.Size = new System.Drawing.Size(360, 79);
            this.optionGroupBox.TabIndex = 2;
            this.optionGroupBox.TabStop = false;
            this.optionGroupBox.Text = "Loop Options";
            // 
            // countCheckBox
            // 
            this.countCheckBox.AutoSize = true;
            this.countCheckBox.Location = new System.Drawing.Point(169, 47);
            this.countCheckBox.Name = "countCheckBox";
            this.countCheckBox.Size = new System.Drawing.Size(162, 16);
            this.countCheckBox.TabIndex = 2;
            this.countCheckBox.Text = "No Limit (continuously)";
            this.countCheckBox.UseVisualStyleBackColor = true;
            this.countCheckBox.CheckedChanged += new System.EventHandler(this.countCheckBox_CheckedChanged);
            // 
            // countNumericUpDown
            // 
            this.countNumericUpDown.Location = new System.Drawing.Point(111, 46);
            this.countNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.countNumericUpDown.Name = "countNumericUpDown";
            this.countNumericUpDown.Size = new System.Drawing.Size(50, 21);
            this.countNumericUpDown.TabIndex = 1;
            this.countNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.Location = new System.Drawing.Point(16, 48);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(71, 12);
            this.countLabel.TabIndex = 9;
            this.countLabel.Text = "Loop Count:";
            // 
            // intervalLabel1
            // 
            this.intervalLabel1.AutoSize = true;
            this.intervalLabel1.Location = new System.Drawing.Point(167, 21);
            this.intervalLabel1.Name = "intervalLabel1";
            this.intervalLabel1.Size = new System.Drawing.Size(59, 12);
            this.intervalLabel1.TabIndex = 8;
            this.intervalLabel1.Text = "(minutes)";
            // 
            // intervalNumericUpDown
            // 
            this.intervalNumericUpDown.Location = new System.Drawing.Point(111, 19);
            this.intervalNumericUpDown.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.intervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalNumericUpDown.Name = "intervalNumericUpDown";
            this.intervalNumericUpDown.Size = new System.Drawing.Size(50, 21);
            this.intervalNumericUpDown.TabIndex = 0;
            this.intervalNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // intervalLabel
            // 
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new System.Drawing.Point(16, 21);
            this.intervalLabel.Name = "intervalLabel";
            this.intervalLabel.Size = new System.Drawing.Size(89, 12);
            this.intervalLabel.TabIndex = 6;
            this.intervalLabel.Text = "Time Interval:";
            // 
            // remarkGroupBox
            // 
            this.remarkGroupBox.Controls.Add(this.remarkLabel3);
            this.remarkGroupBox.Controls.Add(this.remarkLabel2);
            this.remarkGroupBox.Controls.Add(this.remarkLabel1);
            this.remarkGroupBox.Location = new System.Drawing.Point(12, 235);
            this.remarkGroupBox.Name = "remarkGroupBox";
            this.remarkGroupBox.Size = new System.Drawing.Size(360, 88);
            this.remarkGroupBox.TabIndex = 5;
            this.remarkGroupBox.TabStop = false;
            this.remarkGroupBox.Text = "Remark";
            // 
            // remarkLabel3
            // 
            this.remarkLabel3.AutoSize = true;
            this.remarkLabel3.Location = new System.Drawing.Point(16, 63);
            this.remarkLabel3.Name = "remarkLabel3";
            this.remarkLabel3.Size = new System.Drawing.Size(161, 12);
            this.remarkLabel3.TabIndex = 3;
            this.remarkLabel3.Text = "3. Automatically overwrite";
            // 
            // remarkLabel2
            // 
            this.remarkLabel2.AutoSize = true;
            this.remarkLabel2.Location = new System.Drawing.Point(16, 42);
            this.remarkLabel2.Name = "remarkLabel2";
            this.remarkLabel2.Size = new System.Drawing.Size(263, 12);
            this.remarkLabel2.TabIndex = 2;
            this.remarkLabel2.Text = "2. Output files will be named by loop-count";
            // 
            // remarkLabel1
            // 
            this.remarkLabel1.AutoSize = true;
            this.remarkLabel1.Location = new System.Drawing.Point(16, 21);
            this.remarkLabel1.Name = "remarkLabel1";
            this.remarkLabel1.Size = new System.Drawing.Size(317, 12);
            this.remarkLabel1.TabIndex = 0;
            this.remarkLabel1.Text = "1. Ensure enough free disk space under output folder";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(213, 331);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 331);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select an output folder";
            // 
            // LoopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.remarkGroupBox);
            this.Controls.Add(this.optionGroupBox);
            this.Controls.Add(this.folderGroupBox);
            this.Controls.Add(this.timeGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoopForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Start Loop Recording";
            this.timeGroupBox.ResumeLayout(false);
            this.timeGroupBox.PerformLayout();
            this.folderGroupBox.ResumeLayout(false);
            this.folderGroupBox.PerformLayout();
            this.optionGroupBox.ResumeLayout(false);
            this.optionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.countNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNumericUpDown)).EndInit();
            this.remarkGroupBox.ResumeLayout(false);
            this.remarkGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox timeGroupBox;
        private System.Windows.Forms.DateTimePicker endDateTimePicker1;
        private System.Windows.Forms.DateTimePicker endDateTimePicker;
        private System.Windows.Forms.DateTimePicker startDateTimePicker1;
        private System.Windows.Forms.DateTimePicker startDateTimePicker;
        private System.Windows.Forms.CheckBox timeCheckBox;
        private System.Windows.Forms.Label endLabel;
        private System.Windows.Forms.Label startLabel;
        private System.Windows.Forms.GroupBox folderGroupBox;
        private System.Windows.Forms.Button folderButton;
        private System.Windows.Forms.TextBox folderTextBox;
        private System.Windows.Forms.GroupBox optionGroupBox;
        private System.Windows.Forms.CheckBox countCheckBox;
        private System.Windows.Forms.NumericUpDown countNumericUpDown;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Label intervalLabel1;
        private System.Windows.Forms.NumericUpDown intervalNumericUpDown;
        private System.Windows.Forms.Label intervalLabel;
        private System.Windows.Forms.GroupBox remarkGroupBox;
        private System.Windows.Forms.Label remarkLabel1;
        private System.Windows.Forms.Label remarkLabel2;
        private System.Windows.Forms.Label remarkLabel3;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
