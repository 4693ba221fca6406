namespace TalveRel
{
	partial class OnlineStorage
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.cancel = new System.Windows.Forms.Button();
			this.onlineAccessGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.useGoogle = new System.Windows.Forms.RadioButton();
			this.useOneDrive = new System.Windows.Forms.RadioButton();
			this.testButton = new System.Windows.Forms.Button();
			this.statusButton = new System.Windows.Forms.Button();
			this.downloadButton = new System.Windows.Forms.Button();
			this.syncButton = new System.Windows.Forms.Button();
			this.uploadButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.lastUpload = new System.Windows.Forms.TextBox();
			this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.autoUploadDisabled = new System.Windows.Forms.RadioButton();
			this.autoUploadPrompt = new System.Windows.Forms.RadioButton();
			this.autoUploadOn = new System.Windows.Forms.RadioButton();
			this.label7 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.autoSyncEnabled = new System.Windows.Forms.CheckBox();
			this.label6 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.updateCheckPeriod = new System.Windows.Forms.NumericUpDown();
			this.checkUpdatesEvery = new System.Windows.Forms.CheckBox();
			this.checkUpdateOnStart = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ok = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.localLastUpdateCheck = new System.Windows.Forms.TextBox();
			this.dblClickLabel2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.dblClickLabel1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.localLastChanged = new System.Windows.Forms.TextBox();
			this.dblClickLabel3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
			this.backupsToKeep = new System.Windows.Forms.NumericUpDown();
			this.onlineAccessGroupBox.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.updateCheckPeriod)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupsToKeep)).BeginInit();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(276, 482);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(89, 23);
			this.cancel.TabIndex = 6;
			this.cancel.Text = "Ca&ncel";
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// onlineAccessGroupBox
			// 
			this.onlineAccessGroupBox.Controls.Add(this.label1);
			this.onlineAccessGroupBox.Controls.Add(this.useGoogle);
			this.onlineAccessGroupBox.Controls.Add(this.useOneDrive);
			this.onlineAccessGroupBox.Controls.Add(this.testButton);
			this.onlineAccessGroupBox.Location = new System.Drawing.Point(9, 12);
			this.onlineAccessGroupBox.Name = "onlineAccessGroupBox";
			this.onlineAccessGroupBox.Size = new System.Drawing.Size(511, 53);
			this.onlineAccessGroupBox.TabIndex = 0;
			this.onlineAccessGroupBox.TabStop = false;
			this.onlineAccessGroupBox.Text = "Online access";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(108, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Use";
			// 
			// useGoogle
			// 
			this.useGoogle.AutoSize = true;
			this.useGoogle.Location = new System.Drawing.Point(240, 24);
			this.useGoogle.Name = "useGoogle";
			this.useGoogle.Size = new System.Drawing.Size(84, 17);
			this.useGoogle.TabIndex = 2;
			this.useGoogle.TabStop = true;
			this.useGoogle.Text = "GoogleDrive";
			this.useGoogle.UseVisualStyleBackColor = true;
			// 
			// useOneDrive
			// 
			this.useOneDrive.AutoSize = true;
			this.useOneDrive.Location = new System.Drawing.Point(152, 24);
			this.useOneDrive.Name = "useOneDrive";
			this.useOneDrive.Size = new System.Drawing.Size(70, 17);
			this.useOneDrive.TabIndex = 1;
			this.useOneDrive.TabStop = true;
			this.useOneDrive.Text = "OneDrive";
			this.useOneDrive.UseVisualStyleBackColor = true;
			this.useOneDrive.CheckedChanged += new System.EventHandler(this.useOneDrive_CheckedChanged);
			// 
			// testButton
			// 
			this.testButton.Location = new System.Drawing.Point(342, 21);
			this.testButton.Name = "testButton";
			this.testButton.Size = new System.Drawing.Size(61, 23);
			this.testButton.TabIndex = 3;
			this.testButton.Text = "&Test";
			this.testButton.UseVisualStyleBackColor = true;
			this.testButton.Click += new System.EventHandler(this.testButton_Click);
			// 
			// statusButton
			// 
			this.statusButton.Location = new System.Drawing.Point(379, 30);
			this.statusButton.Name = "statusButton";
			this.statusButton.Size = new System.Drawing.Size(89, 23);
			this.statusButton.TabIndex = 2;
			this.statusButton.Text = "Re&fresh";
			this.statusButton.UseVisualStyleBackColor = true;
			this.statusButton.Click += new System.EventHandler(this.statusButton_Click);
			// 
			// downloadButton
			// 
			this.downloadButton.Location = new System.Drawing.Point(267, 22);
			this.downloadButton.Name = "downloadButton";
			this.downloadButton.Size = new System.Drawing.Size(89, 23);
			this.downloadButton.TabIndex = 2;
			this.downloadButton.Text = "&Download ...";
			this.downloadButton.UseVisualStyleBackColor = true;
			this.downloadButton.Click += new System.EventHandler(this.downloadButton_Click);
			// 
			// syncButton
			// 
			this.syncButton.Location = new System.Drawing.Point(155, 22);
			this.syncButton.Name = "syncButton";
			this.syncButton.Size = new System.Drawing.Size(89, 23);
			this.syncButton.TabIndex = 1;
			this.syncButton.Text = "Get and S&ync";
			this.syncButton.UseVisualStyleBackColor = true;
			this.syncButton.Click += new System.EventHandler(this.syncButton_Click);
			// 
			// uploadButton
			// 
			this.uploadButton.Location = new System.Drawing.Point(43, 22);
			this.uploadButton.Name = "uploadButton";
			this.uploadButton.Size = new System.Drawing.Size(89, 23);
			this.uploadButton.TabIndex = 0;
			this.uploadButton.Text = "Upl&oad";
			this.uploadButton.UseVisualStyleBackColor = true;
			this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(379, 22);
			this.deleteButton.Name = "deleteButton";
			this.deleteButton.Size = new System.Drawing.Size(89, 23);
			this.deleteButton.TabIndex = 3;
			this.deleteButton.Text = "Del&ete";
			this.deleteButton.UseVisualStyleBackColor = true;
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// lastUpload
			// 
			this.lastUpload.Location = new System.Drawing.Point(127, 31);
			this.lastUpload.Name = "lastUpload";
			this.lastUpload.ReadOnly = true;
			this.lastUpload.Size = new System.Drawing.Size(237, 20);
			this.lastUpload.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(51, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "last uploaded";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.backupsToKeep);
			this.groupBox2.Controls.Add(this.dblClickLabel3);
			this.groupBox2.Controls.Add(this.autoUploadDisabled);
			this.groupBox2.Controls.Add(this.autoUploadPrompt);
			this.groupBox2.Controls.Add(this.autoUploadOn);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.autoSyncEnabled);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.updateCheckPeriod);
			this.groupBox2.Controls.Add(this.checkUpdatesEvery);
			this.groupBox2.Controls.Add(this.checkUpdateOnStart);
			this.groupBox2.Location = new System.Drawing.Point(9, 81);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(511, 122);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Options";
			// 
			// autoUploadDisabled
			// 
			this.autoUploadDisabled.AutoSize = true;
			this.autoUploadDisabled.Location = new System.Drawing.Point(361, 93);
			this.autoUploadDisabled.Name = "autoUploadDisabled";
			this.autoUploadDisabled.Size = new System.Drawing.Size(66, 17);
			this.autoUploadDisabled.TabIndex = 10;
			this.autoUploadDisabled.Text = "D&isabled";
			this.autoUploadDisabled.UseVisualStyleBackColor = true;
			// 
			// autoUploadPrompt
			// 
			this.autoUploadPrompt.AutoSize = true;
			this.autoUploadPrompt.Checked = true;
			this.autoUploadPrompt.Location = new System.Drawing.Point(281, 93);
			this.autoUploadPrompt.Name = "autoUploadPrompt";
			this.autoUploadPrompt.Size = new System.Drawing.Size(58, 17);
			this.autoUploadPrompt.TabIndex = 9;
			this.autoUploadPrompt.TabStop = true;
			this.autoUploadPrompt.Text = "Pro&mpt";
			this.autoUploadPrompt.UseVisualStyleBackColor = true;
			// 
			// autoUploadOn
			// 
			this.autoUploadOn.AutoSize = true;
			this.autoUploadOn.Location = new System.Drawing.Point(195, 93);
			this.autoUploadOn.Name = "autoUploadOn";
			this.autoUploadOn.Size = new System.Drawing.Size(64, 17);
			this.autoUploadOn.TabIndex = 8;
			this.autoUploadOn.Text = "Ena&bled";
			this.autoUploadOn.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(84, 95);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(89, 13);
			this.label7.TabIndex = 7;
			this.label7.Text = "Automatic upload";
			// 
			// autoSyncEnabled
			// 
			this.autoSyncEnabled.AutoSize = true;
			this.autoSyncEnabled.Checked = true;
			this.autoSyncEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoSyncEnabled.Location = new System.Drawing.Point(26, 62);
			this.autoSyncEnabled.Name = "autoSyncEnabled";
			this.autoSyncEnabled.Size = new System.Drawing.Size(184, 17);
			this.autoSyncEnabled.TabIndex = 4;
			this.autoSyncEnabled.Text = "Enable &automatic synchronization";
			this.autoSyncEnabled.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(455, 29);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(33, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "hours";
			// 
			// updateCheckPeriod
			// 
			this.updateCheckPeriod.Location = new System.Drawing.Point(400, 27);
			this.updateCheckPeriod.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.updateCheckPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.updateCheckPeriod.Name = "updateCheckPeriod";
			this.updateCheckPeriod.Size = new System.Drawing.Size(50, 20);
			this.updateCheckPeriod.TabIndex = 2;
			this.updateCheckPeriod.Value = new decimal(new int[] { 24, 0, 0, 0 });
			// 
			// checkUpdatesEvery
			// 
			this.checkUpdatesEvery.AutoSize = true;
			this.checkUpdatesEvery.Checked = true;
			this.checkUpdatesEvery.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUpdatesEvery.Location = new System.Drawing.Point(254, 28);
			this.checkUpdatesEvery.Name = "checkUpdatesEvery";
			this.checkUpdatesEvery.Size = new System.Drawing.Size(142, 17);
			this.checkUpdatesEvery.TabIndex = 1;
			this.checkUpdatesEvery.Text = "Check for updates e&very";
			this.checkUpdatesEvery.UseVisualStyleBackColor = true;
			this.checkUpdatesEvery.CheckedChanged += new System.EventHandler(this.checkUpdate_CheckedChanged);
			// 
			// checkUpdateOnStart
			// 
			this.checkUpdateOnStart.AutoSize = true;
			this.checkUpdateOnStart.Checked = true;
			this.checkUpdateOnStart.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkUpdateOnStart.Location = new System.Drawing.Point(26, 28);
			this.checkUpdateOnStart.Name = "checkUpdateOnStart";
			this.checkUpdateOnStart.Size = new System.Drawing.Size(192, 17);
			this.checkUpdateOnStart.TabIndex = 0;
			this.checkUpdateOnStart.Text = "C&heck for updates on program start";
			this.checkUpdateOnStart.UseVisualStyleBackColor = true;
			this.checkUpdateOnStart.CheckedChanged += new System.EventHandler(this.checkUpdate_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.statusButton);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.lastUpload);
			this.groupBox3.Location = new System.Drawing.Point(9, 219);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(511, 69);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Online file";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.downloadButton);
			this.groupBox4.Controls.Add(this.syncButton);
			this.groupBox4.Controls.Add(this.uploadButton);
			this.groupBox4.Controls.Add(this.deleteButton);
			this.groupBox4.Location = new System.Drawing.Point(9, 407);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(511, 53);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Operations";
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(164, 482);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(89, 23);
			this.ok.TabIndex = 5;
			this.ok.Text = "O&K";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.localLastUpdateCheck);
			this.groupBox5.Controls.Add(this.dblClickLabel2);
			this.groupBox5.Controls.Add(this.dblClickLabel1);
			this.groupBox5.Controls.Add(this.localLastChanged);
			this.groupBox5.Location = new System.Drawing.Point(9, 294);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(511, 101);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Local file";
			// 
			// localLastUpdateCheck
			// 
			this.localLastUpdateCheck.Location = new System.Drawing.Point(127, 60);
			this.localLastUpdateCheck.Name = "localLastUpdateCheck";
			this.localLastUpdateCheck.ReadOnly = true;
			this.localLastUpdateCheck.Size = new System.Drawing.Size(237, 20);
			this.localLastUpdateCheck.TabIndex = 3;
			// 
			// dblClickLabel2
			// 
			this.dblClickLabel2.AutoSize = true;
			this.dblClickLabel2.Location = new System.Drawing.Point(53, 27);
			this.dblClickLabel2.Name = "dblClickLabel2";
			this.dblClickLabel2.Size = new System.Drawing.Size(68, 13);
			this.dblClickLabel2.TabIndex = 0;
			this.dblClickLabel2.Text = "last changed";
			// 
			// dblClickLabel1
			// 
			this.dblClickLabel1.AutoSize = true;
			this.dblClickLabel1.Location = new System.Drawing.Point(29, 63);
			this.dblClickLabel1.Name = "dblClickLabel1";
			this.dblClickLabel1.Size = new System.Drawing.Size(92, 13);
			this.dblClickLabel1.TabIndex = 2;
			this.dblClickLabel1.Text = "last update check";
			// 
			// localLastChanged
			// 
			this.localLastChanged.Location = new System.Drawing.Point(127, 24);
			this.localLastChanged.Name = "localLastChanged";
			this.localLastChanged.ReadOnly = true;
			this.localLastChanged.Size = new System.Drawing.Size(237, 20);
			this.localLastChanged.TabIndex = 1;
			// 
			// dblClickLabel3
			// 
			this.dblClickLabel3.AutoSize = true;
			this.dblClickLabel3.Location = new System.Drawing.Point(308, 64);
			this.dblClickLabel3.Name = "dblClickLabel3";
			this.dblClickLabel3.Size = new System.Drawing.Size(88, 13);
			this.dblClickLabel3.TabIndex = 5;
			this.dblClickLabel3.Text = "Backups to keep";
			// 
			// backupsToKeep
			// 
			this.backupsToKeep.Location = new System.Drawing.Point(400, 60);
			this.backupsToKeep.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.backupsToKeep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.backupsToKeep.Name = "backupsToKeep";
			this.backupsToKeep.Size = new System.Drawing.Size(50, 20);
			this.backupsToKeep.TabIndex = 6;
			this.backupsToKeep.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// OnlineStorage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 515);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.onlineAccessGroupBox);
			this.Controls.Add(this.cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "OnlineStorage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cloud storage and synchronization";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineStorage_FormClosing);
			this.onlineAccessGroupBox.ResumeLayout(false);
			this.onlineAccessGroupBox.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.updateCheckPeriod)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.backupsToKeep)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.GroupBox onlineAccessGroupBox;
		private System.Windows.Forms.Button statusButton;
		private System.Windows.Forms.Button downloadButton;
		private System.Windows.Forms.Button syncButton;
		private System.Windows.Forms.Button uploadButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.TextBox lastUpload;
		private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkUpdateOnStart;
		private LorsaRix.BbCsWinFormLib.DblClickLabel label6;
		private System.Windows.Forms.NumericUpDown updateCheckPeriod;
		private System.Windows.Forms.CheckBox checkUpdatesEvery;
		private System.Windows.Forms.CheckBox autoSyncEnabled;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button testButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.TextBox localLastChanged;
		private System.Windows.Forms.RadioButton autoUploadDisabled;
		private System.Windows.Forms.RadioButton autoUploadPrompt;
		private System.Windows.Forms.RadioButton autoUploadOn;
		private LorsaRix.BbCsWinFormLib.DblClickLabel label7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton useGoogle;
		private System.Windows.Forms.RadioButton useOneDrive;
		private System.Windows.Forms.TextBox localLastUpdateCheck;
		private LorsaRix.BbCsWinFormLib.DblClickLabel dblClickLabel2;
		private LorsaRix.BbCsWinFormLib.DblClickLabel dblClickLabel1;
		private System.Windows.Forms.NumericUpDown backupsToKeep;
		private LorsaRix.BbCsWinFormLib.DblClickLabel dblClickLabel3;
	}
}
