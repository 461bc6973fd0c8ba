namespace FreeWebcamRecorder {
	partial class RecordForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startLoopRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.outputVideoFormatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aVIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mP4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wMVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fLVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mOVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videoDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videoFrameSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videoFrameRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videoSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.videoCapabilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.audioDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioSamplingRateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioSampleSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioSourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioCapabilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.videoCompressorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.audioCompressorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.tVTunerChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tVTunerInputTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.propertyPagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.previewPanel = new System.Windows.Forms.Panel();
			this.statusProgressBar = new System.Windows.Forms.ProgressBar();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.licenseToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.homepageToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.statusLabel = new System.Windows.Forms.Label();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.startRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startLoopRecordingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.stopRecordingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.minimizeToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recordToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(542, 25);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// recordToolStripMenuItem
			// 
			this.recordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.startLoopRecordingToolStripMenuItem,
            this.toolStripMenuItem1,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem5,
            this.outputVideoFormatToolStripMenuItem,
            this.toolStripMenuItem2,
            this.previewToolStripMenuItem,
            this.toolStripMenuItem9,
            this.exitToolStripMenuItem});
			this.recordToolStripMenuItem.Name = "recordToolStripMenuItem";
			this.recordToolStripMenuItem.Size = new System.Drawing.Size(62, 21);
			this.recordToolStripMenuItem.Text = "Record";
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.startToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.startToolStripMenuItem.Text = "Start Recording...";
			this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
			// 
			// startLoopRecordingToolStripMenuItem
			// 
			this.startLoopRecordingToolStripMenuItem.Name = "startLoopRecordingToolStripMenuItem";
			this.startLoopRecordingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.startLoopRecordingToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.startLoopRecordingToolStripMenuItem.Text = "Start Loop Recording...";
			this.startLoopRecordingToolStripMenuItem.Click += new System.EventHandler(this.startLoopRecordingToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(250, 6);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Enabled = false;
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.stopToolStripMenuItem.Text = "Stop Recording";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(250, 6);
			// 
			// outputVideoFormatToolStripMenuItem
			// 
			this.outputVideoFormatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aVIToolStripMenuItem,
            this.mP4ToolStripMenuItem,
            this.wMVToolStripMenuItem,
            this.fLVToolStripMenuItem,
            this.mOVToolStripMenuItem});
			this.outputVideoFormatToolStripMenuItem.Name = "outputVideoFormatToolStripMenuItem";
			this.outputVideoFormatToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.outputVideoFormatToolStripMenuItem.Text = "Output Video Format";
			// 
			// aVIToolStripMenuItem
			// 
			this.aVIToolStripMenuItem.Checked = true;
			this.aVIToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.aVIToolStripMenuItem.Name = "aVIToolStripMenuItem";
			this.aVIToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.aVIToolStripMenuItem.Text = "AVI (Default)";
			this.aVIToolStripMenuItem.Click += new System.EventHandler(this.aVIToolStripMenuItem_Click);
			// 
			// mP4ToolStripMenuItem
			// 
			this.mP4ToolStripMenuItem.Name = "mP4ToolStripMenuItem";
			this.mP4ToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.mP4ToolStripMenuItem.Text = "MP4 (MPEG-4)";
			this.mP4ToolStripMenuItem.Click += new System.EventHandler(this.aVIToolStripMenuItem_Click);
			// 
			// wMVToolStripMenuItem
			// 
			this.wMVToolStripMenuItem.Name = "wMVToolStripMenuItem";
			this.wMVToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.wMVToolStripMenuItem.Text = "WMV (Windows Media Video)";
			this.wMVToolStripMenuItem.Click += new System.EventHandler(this.aVIToolStripMenuItem_Click);
			// 
			// fLVToolStripMenuItem
			// 
			this.fLVToolStripMenuItem.Name = "fLVToolStripMenuItem";
			this.fLVToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.fLVToolStripMenuItem.Text = "FLV (Flash Video)";
			this.fLVToolStripMenuItem.Click += new System.EventHandler(this.aVIToolStripMenuItem_Click);
			// 
			// mOVToolStripMenuItem
			// 
			this.mOVToolStripMenuItem.Name = "mOVToolStripMenuItem";
			this.mOVToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
			this.mOVToolStripMenuItem.Text = "MOV (Apple Video)";
			this.mOVToolStripMenuItem.Click += new System.EventHandler(this.aVIToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(250, 6);
			// 
			// previewToolStripMenuItem
			// 
			this.previewToolStripMenuItem.Checked = true;
			this.previewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.previewToolStripMenuItem.Name = "previewToolStripMenuItem";
			this.previewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.previewToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.previewToolStripMenuItem.Text = "Preview";
			this.previewToolStripMenuItem.Click += new System.EventHandler(this.previewToolStripMenuItem_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(250, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoDevicesToolStripMenuItem,
            this.videoFrameSizeToolStripMenuItem,
            this.videoFrameRateToolStripMenuItem,
            this.videoSourcesToolStripMenuItem,
            this.videoCapabilitiesToolStripMenuItem,
            this.toolStripMenuItem3,
            this.audioDevicesToolStripMenuItem,
            this.audioChannelsToolStripMenuItem,
            this.audioSamplingRateToolStripMenuItem,
            this.audioSampleSizeToolStripMenuItem,
            this.audioSourcesToolStripMenuItem,
            this.audioCapabilitiesToolStripMenuItem,
            this.toolStripMenuItem4,
            this.videoCompressorsToolStripMenuItem,
            this.audioCompressorsToolStripMenuItem,
            this.toolStripMenuItem6,
            this.tVTunerChannelToolStripMenuItem,
            this.tVTunerInputTypeToolStripMenuItem,
            this.toolStripMenuItem7,
            this.propertyPagesToolStripMenuItem,
            this.toolStripMenuItem13,
            this.minimizeToTrayToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(66, 21);
			this.optionsToolStripMenuItem.Text = "Options";
			// 
			// videoDevicesToolStripMenuItem
			// 
			this.videoDevicesToolStripMenuItem.Name = "videoDevicesToolStripMenuItem";
			this.videoDevicesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoDevicesToolStripMenuItem.Text = "Video Devices";
			// 
			// videoFrameSizeToolStripMenuItem
			// 
			this.videoFrameSizeToolStripMenuItem.Name = "videoFrameSizeToolStripMenuItem";
			this.videoFrameSizeToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoFrameSizeToolStripMenuItem.Text = "Video Frame Size";
			// 
			// videoFrameRateToolStripMenuItem
			// 
			this.videoFrameRateToolStripMenuItem.Name = "videoFrameRateToolStripMenuItem";
			this.videoFrameRateToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoFrameRateToolStripMenuItem.Text = "Video Frame Rate";
			// 
			// videoSourcesToolStripMenuItem
			// 
			this.videoSourcesToolStripMenuItem.Name = "videoSourcesToolStripMenuItem";
			this.videoSourcesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoSourcesToolStripMenuItem.Text = "Video Sources";
			// 
			// videoCapabilitiesToolStripMenuItem
			// 
			this.videoCapabilitiesToolStripMenuItem.Name = "videoCapabilitiesToolStripMenuItem";
			this.videoCapabilitiesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoCapabilitiesToolStripMenuItem.Text = "Video Capabilities...";
			this.videoCapabilitiesToolStripMenuItem.Click += new System.EventHandler(this.videoCapabilitiesToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(213, 6);
			// 
			// audioDevicesToolStripMenuItem
			// 
			this.audioDevicesToolStripMenuItem.Name = "audioDevicesToolStripMenuItem";
			this.audioDevicesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioDevicesToolStripMenuItem.Text = "Audio Devices";
			// 
			// audioChannelsToolStripMenuItem
			// 
			this.audioChannelsToolStripMenuItem.Name = "audioChannelsToolStripMenuItem";
			this.audioChannelsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioChannelsToolStripMenuItem.Text = "Audio Channels";
			// 
			// audioSamplingRateToolStripMenuItem
			// 
			this.audioSamplingRateToolStripMenuItem.Name = "audioSamplingRateToolStripMenuItem";
			this.audioSamplingRateToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioSamplingRateToolStripMenuItem.Text = "Audio Sampling Rate";
			// 
			// audioSampleSizeToolStripMenuItem
			// 
			this.audioSampleSizeToolStripMenuItem.Name = "audioSampleSizeToolStripMenuItem";
			this.audioSampleSizeToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioSampleSizeToolStripMenuItem.Text = "Audio Sample Size";
			// 
			// audioSourcesToolStripMenuItem
			// 
			this.audioSourcesToolStripMenuItem.Name = "audioSourcesToolStripMenuItem";
			this.audioSourcesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioSourcesToolStripMenuItem.Text = "Audio Sources";
			// 
			// audioCapabilitiesToolStripMenuItem
			// 
			this.audioCapabilitiesToolStripMenuItem.Name = "audioCapabilitiesToolStripMenuItem";
			this.audioCapabilitiesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioCapabilitiesToolStripMenuItem.Text = "Audio Capabilities...";
			this.audioCapabilitiesToolStripMenuItem.Click += new System.EventHandler(this.audioCapabilitiesToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(213, 6);
			// 
			// videoCompressorsToolStripMenuItem
			// 
			this.videoCompressorsToolStripMenuItem.Name = "videoCompressorsToolStripMenuItem";
			this.videoCompressorsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.videoCompressorsToolStripMenuItem.Text = "AVI Video Compressors";
			// 
			// audioCompressorsToolStripMenuItem
			// 
			this.audioCompressorsToolStripMenuItem.Name = "audioCompressorsToolStripMenuItem";
			this.audioCompressorsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.audioCompressorsToolStripMenuItem.Text = "AVI Audio Compressors";
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 6);
			// 
			// tVTunerChannelToolStripMenuItem
			// 
			this.tVTunerChannelToolStripMenuItem.Name = "tVTunerChannelToolStripMenuItem";
			this.tVTunerChannelToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.tVTunerChannelToolStripMenuItem.Text = "TV Tuner Channel";
			// 
			// tVTunerInputTypeToolStripMenuItem
			// 
			this.tVTunerInputTypeToolStripMenuItem.Name = "tVTunerInputTypeToolStripMenuItem";
			this.tVTunerInputTypeToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.tVTunerInputTypeToolStripMenuItem.Text = "TV Tuner Input Type";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(213, 6);
			// 
			// propertyPagesToolStripMenuItem
			// 
			this.propertyPagesToolStripMenuItem.Name = "propertyPagesToolStripMenuItem";
			this.propertyPagesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.propertyPagesToolStripMenuItem.Text = "Property Pages";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homepageToolStripMenuItem,
            this.toolStripMenuItem8,
            this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// homepageToolStripMenuItem
			// 
			this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
			this.homepageToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.homepageToolStripMenuItem.Text = "Homepage";
			this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripStatusLabel_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(138, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// previewPanel
			// 
			this.previewPanel.BackColor = System.Drawing.SystemColors.Control;
			this.previewPanel.ContextMenuStrip = this.contextMenuStrip;
			this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewPanel.Location = new System.Drawing.Point(0, 25);
			this.previewPanel.Name = "previewPanel";
			this.previewPanel.Size = new System.Drawing.Size(542, 357);
			this.previewPanel.TabIndex = 1;
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Location = new System.Drawing.Point(179, 149);
			this.statusProgressBar.Name = "statusProgressBar";
			this.statusProgressBar.Size = new System.Drawing.Size(180, 23);
			this.statusProgressBar.TabIndex = 3;
			this.statusProgressBar.Visible = false;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripStatusLabel,
            this.licenseToolStripStatusLabel,
            this.homepageToolStripStatusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 360);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(542, 22);
			this.statusStrip.TabIndex = 2;
			this.statusStrip.Text = "statusStrip1";
			// 
			// statusToolStripStatusLabel
			// 
			this.statusToolStripStatusLabel.Name = "statusToolStripStatusLabel";
			this.statusToolStripStatusLabel.Size = new System.Drawing.Size(262, 17);
			this.statusToolStripStatusLabel.Spring = true;
			this.statusToolStripStatusLabel.Text = "Ready";
			this.statusToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// licenseToolStripStatusLabel
			// 
			this.licenseToolStripStatusLabel.Name = "licenseToolStripStatusLabel";
			this.licenseToolStripStatusLabel.Size = new System.Drawing.Size(77, 17);
			this.licenseToolStripStatusLabel.Text = "  Freeware  ";
			// 
			// homepageToolStripStatusLabel
			// 
			this.homepageToolStripStatusLabel.IsLink = true;
			this.homepageToolStripStatusLabel.Name = "homepageToolStripStatusLabel";
			this.homepageToolStripStatusLabel.Size = new System.Drawing.Size(188, 17);
			this.homepageToolStripStatusLabel.Text = "www.capture-tool.example";
			this.homepageToolStripStatusLabel.Click += new System.EventHandler(this.homepageToolStripStatusLabel_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "avi";
			this.saveFileDialog.Filter = "AVI Videos (*.avi)|*.avi";
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.ForeColor = System.Drawing.Color.Red;
			this.statusLabel.Location = new System.Drawing.Point(12, 36);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(59, 12);
			this.statusLabel.TabIndex = 5;
			this.statusLabel.Text = "Recording";
			this.statusLabel.Visible = false;
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
			this.notifyIcon.DoubleClick += new System.EventHandler(this.showToolStripMenuItem_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.showToolStripMenuItem1,
            this.startRecordingToolStripMenuItem,
            this.startLoopRecordingToolStripMenuItem1,
            this.toolStripMenuItem10,
            this.stopRecordingToolStripMenuItem,
            this.toolStripMenuItem11,
            this.exitToolStripMenuItem1});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(211, 154);
			this.contextMenuStrip.Text = "Stop Recording";
			// 
			// startRecordingToolStripMenuItem
			// 
			this.startRecordingToolStripMenuItem.Name = "startRecordingToolStripMenuItem";
			this.startRecordingToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.startRecordingToolStripMenuItem.Text = "Start Recording...";
			this.startRecordingToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
			// 
			// startLoopRecordingToolStripMenuItem1
			// 
			this.startLoopRecordingToolStripMenuItem1.Name = "startLoopRecordingToolStripMenuItem1";
			this.startLoopRecordingToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
			this.startLoopRecordingToolStripMenuItem1.Text = "Start Loop Recording...";
			this.startLoopRecordingToolStripMenuItem1.Click += new System.EventHandler(this.startLoopRecordingToolStripMenuItem_Click);
			// 
			// toolStripMenuItem10
			// 
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(207, 6);
			// 
			// stopRecordingToolStripMenuItem
			// 
			this.stopRecordingToolStripMenuItem.Name = "stopRecordingToolStripMenuItem";
			this.stopRecordingToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.stopRecordingToolStripMenuItem.Text = "Stop Recording";
			this.stopRecordingToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// toolStripMenuItem11
			// 
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(207, 6);
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
			this.exitToolStripMenuItem1.Text = "Exit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// showToolStripMenuItem
			// 
			this.showToolStripMenuItem.Name = "showToolStripMenuItem";
			this.showToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.showToolStripMenuItem.Text = "Show";
			this.showToolStripMenuItem.Visible = false;
			this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
			// 
			// showToolStripMenuItem1
			// 
			this.showToolStripMenuItem1.Name = "showToolStripMenuItem1";
			this.showToolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
			this.showToolStripMenuItem1.Visible = false;
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(213, 6);
			// 
			// minimizeToTrayToolStripMenuItem
			// 
			this.minimizeToTrayToolStripMenuItem.Name = "minimizeToTrayToolStripMenuItem";
			this.minimizeToTrayToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.minimizeToTrayToolStripMenuItem.Text = "Minimize To Tray";
			this.minimizeToTrayToolStripMenuItem.Click += new System.EventHandler(this.minimizeToTrayToolStripMenuItem_Click);
			// 
			// RecordForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(542, 382);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.statusProgressBar);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.previewPanel);
			this.Controls.Add(this.menuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "RecordForm";
			this.Text = "Free Webcam Recorder";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecordForm_FormClosing);
			this.Resize += new System.EventHandler(this.RecordForm_Resize);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem videoSourcesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem videoFrameSizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem videoFrameRateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem videoCapabilitiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem audioSourcesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioChannelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioSamplingRateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioSampleSizeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioCapabilitiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem tVTunerChannelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tVTunerInputTypeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.Panel previewPanel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripStatusLabel statusToolStripStatusLabel;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem propertyPagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel homepageToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel licenseToolStripStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem videoDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem outputVideoFormatToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aVIToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mP4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wMVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fLVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mOVToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem videoCompressorsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem audioCompressorsToolStripMenuItem;
		private System.Windows.Forms.ProgressBar statusProgressBar;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem startLoopRecordingToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator showToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem startRecordingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startLoopRecordingToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem stopRecordingToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
		private System.Windows.Forms.ToolStripMenuItem minimizeToTrayToolStripMenuItem;
	}
}
