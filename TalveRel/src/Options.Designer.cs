namespace TalveRel
{
    partial class Options
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.autostartCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.startMinute = new System.Windows.Forms.NumericUpDown();
            this.startHour = new System.Windows.Forms.NumericUpDown();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.generalOpt = new System.Windows.Forms.TabPage();
            this.runExpiredSchedulesOnStartup = new System.Windows.Forms.CheckBox();
            this.mouseClickToOpen = new System.Windows.Forms.ComboBox();
            this.label12 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.namedayAlerts = new System.Windows.Forms.CheckBox();
            this.memoryTrim = new System.Windows.Forms.CheckBox();
            this.autolock = new System.Windows.Forms.CheckBox();
            this.startMinimized = new System.Windows.Forms.CheckBox();
            this.autoloadMonthCnt = new System.Windows.Forms.NumericUpDown();
            this.label11 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label10 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.nameFormatCombo = new System.Windows.Forms.ComboBox();
            this.label9 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.showSchInCal = new System.Windows.Forms.CheckBox();
            this.notesOpt = new System.Windows.Forms.TabPage();
            this.customNotesLocationPath = new System.Windows.Forms.LinkLabel();
            this.enableNotesChangeDetection = new System.Windows.Forms.CheckBox();
            this.browseForCustomNotesLocation = new System.Windows.Forms.Button();
            this.detectedNotesLocationPath = new System.Windows.Forms.LinkLabel();
            this.defaultNotesLocationPath = new System.Windows.Forms.LinkLabel();
            this.customNotesLocation = new System.Windows.Forms.RadioButton();
            this.notesInOneDrive = new System.Windows.Forms.RadioButton();
            this.notesInDocuments = new System.Windows.Forms.RadioButton();
            this.defaultNotesLocation = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.eventOpt = new System.Windows.Forms.TabPage();
            this.eventTypeDataGrid = new System.Windows.Forms.DataGridView();
            this.frequencyOpt = new System.Windows.Forms.TabPage();
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.alarmLeadTimeResult = new System.Windows.Forms.TextBox();
            this.alarmLeadTimeUnit = new System.Windows.Forms.ComboBox();
            this.alarmLeadTimeVal = new System.Windows.Forms.NumericUpDown();
            this.frequencyDataGridView = new System.Windows.Forms.DataGridView();
            this.passwordOpt = new System.Windows.Forms.TabPage();
            this.label8 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.retypePassword = new System.Windows.Forms.TextBox();
            this.label7 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.newPassword = new System.Windows.Forms.TextBox();
            this.label6 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.currentPassword = new System.Windows.Forms.TextBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.generalOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoloadMonthCnt)).BeginInit();
            this.notesOpt.SuspendLayout();
            this.eventOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeDataGrid)).BeginInit();
            this.frequencyOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).BeginInit();
            this.passwordOpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(178, 349);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 5;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(294, 349);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 6;
            this.cancel.Text = "Ca&ncel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // autostartCheckBox
            // 
            this.autostartCheckBox.AutoSize = true;
            this.autostartCheckBox.Location = new System.Drawing.Point(19, 35);
            this.autostartCheckBox.Name = "autostartCheckBox";
            this.autostartCheckBox.Size = new System.Drawing.Size(122, 17);
            this.autostartCheckBox.TabIndex = 0;
            this.autostartCheckBox.Text = "Auto&start application";
            this.autostartCheckBox.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "All day events start &time";
            // 
            // startMinute
            // 
            this.startMinute.Location = new System.Drawing.Point(232, 68);
            this.startMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.startMinute.Name = "startMinute";
            this.startMinute.Size = new System.Drawing.Size(46, 20);
            this.startMinute.TabIndex = 7;
            // 
            // startHour
            // 
            this.startHour.Location = new System.Drawing.Point(156, 68);
            this.startHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.startHour.Name = "startHour";
            this.startHour.Size = new System.Drawing.Size(46, 20);
            this.startHour.TabIndex = 5;
            this.startHour.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(212, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = ":";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.generalOpt);
            this.tabControl1.Controls.Add(this.notesOpt);
            this.tabControl1.Controls.Add(this.eventOpt);
            this.tabControl1.Controls.Add(this.frequencyOpt);
            this.tabControl1.Controls.Add(this.passwordOpt);
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(8, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(531, 337);
            this.tabControl1.TabIndex = 7;
            // 
            // generalOpt
            // 
            this.generalOpt.Controls.Add(this.runExpiredSchedulesOnStartup);
            this.generalOpt.Controls.Add(this.mouseClickToOpen);
            this.generalOpt.Controls.Add(this.label12);
            this.generalOpt.Controls.Add(this.namedayAlerts);
            this.generalOpt.Controls.Add(this.memoryTrim);
            this.generalOpt.Controls.Add(this.autolock);
            this.generalOpt.Controls.Add(this.startMinimized);
            this.generalOpt.Controls.Add(this.autoloadMonthCnt);
            this.generalOpt.Controls.Add(this.label11);
            this.generalOpt.Controls.Add(this.label10);
            this.generalOpt.Controls.Add(this.nameFormatCombo);
            this.generalOpt.Controls.Add(this.label9);
            this.generalOpt.Controls.Add(this.showSchInCal);
            this.generalOpt.Controls.Add(this.startHour);
            this.generalOpt.Controls.Add(this.label2);
            this.generalOpt.Controls.Add(this.autostartCheckBox);
            this.generalOpt.Controls.Add(this.label1);
            this.generalOpt.Controls.Add(this.startMinute);
            this.generalOpt.Location = new System.Drawing.Point(4, 22);
            this.generalOpt.Name = "generalOpt";
            this.generalOpt.Padding = new System.Windows.Forms.Padding(3);
            this.generalOpt.Size = new System.Drawing.Size(523, 311);
            this.generalOpt.TabIndex = 0;
            this.generalOpt.Text = "General";
            this.generalOpt.UseVisualStyleBackColor = true;
            // 
            // runExpiredSchedulesOnStartup
            // 
            this.runExpiredSchedulesOnStartup.AutoSize = true;
            this.runExpiredSchedulesOnStartup.Location = new System.Drawing.Point(203, 105);
            this.runExpiredSchedulesOnStartup.Name = "runExpiredSchedulesOnStartup";
            this.runExpiredSchedulesOnStartup.Size = new System.Drawing.Size(210, 17);
            this.runExpiredSchedulesOnStartup.TabIndex = 9;
            this.runExpiredSchedulesOnStartup.Text = "Run &expired schedules at program start";
            this.runExpiredSchedulesOnStartup.UseVisualStyleBackColor = true;
            // 
            // mouseClickToOpen
            // 
            this.mouseClickToOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mouseClickToOpen.FormattingEnabled = true;
            this.mouseClickToOpen.Items.AddRange(new object[] {
            "Left",
            "Middle"});
            this.mouseClickToOpen.Location = new System.Drawing.Point(283, 32);
            this.mouseClickToOpen.Name = "mouseClickToOpen";
            this.mouseClickToOpen.Size = new System.Drawing.Size(59, 21);
            this.mouseClickToOpen.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(347, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "click to &open main window";
            // 
            // namedayAlerts
            // 
            this.namedayAlerts.AutoSize = true;
            this.namedayAlerts.Enabled = false;
            this.namedayAlerts.Location = new System.Drawing.Point(232, 173);
            this.namedayAlerts.Name = "namedayAlerts";
            this.namedayAlerts.Size = new System.Drawing.Size(133, 17);
            this.namedayAlerts.TabIndex = 17;
            this.namedayAlerts.Text = "Enable nameday &alerts";
            this.namedayAlerts.UseVisualStyleBackColor = true;
            // 
            // memoryTrim
            // 
            this.memoryTrim.AutoSize = true;
            this.memoryTrim.Checked = true;
            this.memoryTrim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.memoryTrim.Location = new System.Drawing.Point(19, 251);
            this.memoryTrim.Name = "memoryTrim";
            this.memoryTrim.Size = new System.Drawing.Size(152, 17);
            this.memoryTrim.TabIndex = 20;
            this.memoryTrim.Text = "Enable memory autot&riming";
            this.memoryTrim.UseVisualStyleBackColor = true;
            // 
            // autolock
            // 
            this.autolock.AutoSize = true;
            this.autolock.Location = new System.Drawing.Point(19, 173);
            this.autolock.Name = "autolock";
            this.autolock.Size = new System.Drawing.Size(186, 17);
            this.autolock.TabIndex = 16;
            this.autolock.Text = "Autoloc&k password page on close";
            this.autolock.UseVisualStyleBackColor = true;
            // 
            // startMinimized
            // 
            this.startMinimized.AutoSize = true;
            this.startMinimized.Location = new System.Drawing.Point(159, 35);
            this.startMinimized.Name = "startMinimized";
            this.startMinimized.Size = new System.Drawing.Size(96, 17);
            this.startMinimized.TabIndex = 1;
            this.startMinimized.Text = "Start &minimized";
            this.startMinimized.UseVisualStyleBackColor = true;
            // 
            // autoloadMonthCnt
            // 
            this.autoloadMonthCnt.Location = new System.Drawing.Point(156, 136);
            this.autoloadMonthCnt.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.autoloadMonthCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.autoloadMonthCnt.Name = "autoloadMonthCnt";
            this.autoloadMonthCnt.Size = new System.Drawing.Size(46, 20);
            this.autoloadMonthCnt.TabIndex = 14;
            this.autoloadMonthCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.autoloadMonthCnt.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(214, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "month";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 140);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Autoload &logs newer than:";
            // 
            // nameFormatCombo
            // 
            this.nameFormatCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nameFormatCombo.FormattingEnabled = true;
            this.nameFormatCombo.Items.AddRange(new object[] {
            "Lastname Firstname",
            "Firstname Lastname"});
            this.nameFormatCombo.Location = new System.Drawing.Point(156, 209);
            this.nameFormatCombo.Name = "nameFormatCombo";
            this.nameFormatCombo.Size = new System.Drawing.Size(143, 21);
            this.nameFormatCombo.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 213);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(108, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Contact &name format:";
            // 
            // showSchInCal
            // 
            this.showSchInCal.AutoSize = true;
            this.showSchInCal.Location = new System.Drawing.Point(19, 105);
            this.showSchInCal.Name = "showSchInCal";
            this.showSchInCal.Size = new System.Drawing.Size(159, 17);
            this.showSchInCal.TabIndex = 8;
            this.showSchInCal.Text = "Show schedules in &calendar";
            this.showSchInCal.UseVisualStyleBackColor = true;
            // 
            // notesOpt
            // 
            this.notesOpt.Controls.Add(this.customNotesLocationPath);
            this.notesOpt.Controls.Add(this.enableNotesChangeDetection);
            this.notesOpt.Controls.Add(this.browseForCustomNotesLocation);
            this.notesOpt.Controls.Add(this.detectedNotesLocationPath);
            this.notesOpt.Controls.Add(this.defaultNotesLocationPath);
            this.notesOpt.Controls.Add(this.customNotesLocation);
            this.notesOpt.Controls.Add(this.notesInOneDrive);
            this.notesOpt.Controls.Add(this.notesInDocuments);
            this.notesOpt.Controls.Add(this.defaultNotesLocation);
            this.notesOpt.Controls.Add(this.label13);
            this.notesOpt.Location = new System.Drawing.Point(4, 22);
            this.notesOpt.Name = "notesOpt";
            this.notesOpt.Padding = new System.Windows.Forms.Padding(3);
            this.notesOpt.Size = new System.Drawing.Size(523, 311);
            this.notesOpt.TabIndex = 4;
            this.notesOpt.Text = "Notes";
            this.notesOpt.UseVisualStyleBackColor = true;
            // 
            // customNotesLocationPath
            // 
            this.customNotesLocationPath.AutoSize = true;
            this.customNotesLocationPath.Location = new System.Drawing.Point(162, 180);
            this.customNotesLocationPath.Name = "customNotesLocationPath";
            this.customNotesLocationPath.Size = new System.Drawing.Size(55, 13);
            this.customNotesLocationPath.TabIndex = 10;
            this.customNotesLocationPath.TabStop = true;
            this.customNotesLocationPath.Text = "linkLabel1";
            this.customNotesLocationPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.customNotesLocationPath_LinkClicked);
            // 
            // enableNotesChangeDetection
            // 
            this.enableNotesChangeDetection.AutoSize = true;
            this.enableNotesChangeDetection.Location = new System.Drawing.Point(30, 260);
            this.enableNotesChangeDetection.Name = "enableNotesChangeDetection";
            this.enableNotesChangeDetection.Size = new System.Drawing.Size(169, 17);
            this.enableNotesChangeDetection.TabIndex = 9;
            this.enableNotesChangeDetection.Text = "Enable change auto-detection";
            this.enableNotesChangeDetection.UseVisualStyleBackColor = true;
            // 
            // browseForCustomNotesLocation
            // 
            this.browseForCustomNotesLocation.Location = new System.Drawing.Point(165, 201);
            this.browseForCustomNotesLocation.Name = "browseForCustomNotesLocation";
            this.browseForCustomNotesLocation.Size = new System.Drawing.Size(75, 23);
            this.browseForCustomNotesLocation.TabIndex = 8;
            this.browseForCustomNotesLocation.Text = "browse";
            this.browseForCustomNotesLocation.UseVisualStyleBackColor = true;
            this.browseForCustomNotesLocation.Click += new System.EventHandler(this.browseForCustomNotesLocation_Click);
            // 
            // detectedNotesLocationPath
            // 
            this.detectedNotesLocationPath.AutoSize = true;
            this.detectedNotesLocationPath.Location = new System.Drawing.Point(162, 140);
            this.detectedNotesLocationPath.Name = "detectedNotesLocationPath";
            this.detectedNotesLocationPath.Size = new System.Drawing.Size(55, 13);
            this.detectedNotesLocationPath.TabIndex = 6;
            this.detectedNotesLocationPath.TabStop = true;
            this.detectedNotesLocationPath.Text = "linkLabel2";
            this.detectedNotesLocationPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.detectedNotesLocationPath_LinkClicked);
            // 
            // defaultNotesLocationPath
            // 
            this.defaultNotesLocationPath.AutoSize = true;
            this.defaultNotesLocationPath.Location = new System.Drawing.Point(162, 60);
            this.defaultNotesLocationPath.Name = "defaultNotesLocationPath";
            this.defaultNotesLocationPath.Size = new System.Drawing.Size(55, 13);
            this.defaultNotesLocationPath.TabIndex = 5;
            this.defaultNotesLocationPath.TabStop = true;
            this.defaultNotesLocationPath.Text = "linkLabel1";
            this.defaultNotesLocationPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.defaultNotesLocationPath_LinkClicked);
            // 
            // customNotesLocation
            // 
            this.customNotesLocation.AutoSize = true;
            this.customNotesLocation.Location = new System.Drawing.Point(39, 178);
            this.customNotesLocation.Name = "customNotesLocation";
            this.customNotesLocation.Size = new System.Drawing.Size(60, 17);
            this.customNotesLocation.TabIndex = 4;
            this.customNotesLocation.TabStop = true;
            this.customNotesLocation.Text = "Custom";
            this.customNotesLocation.UseVisualStyleBackColor = true;
            // 
            // notesInOneDrive
            // 
            this.notesInOneDrive.AutoSize = true;
            this.notesInOneDrive.Location = new System.Drawing.Point(39, 138);
            this.notesInOneDrive.Name = "notesInOneDrive";
            this.notesInOneDrive.Size = new System.Drawing.Size(117, 17);
            this.notesInOneDrive.TabIndex = 3;
            this.notesInOneDrive.TabStop = true;
            this.notesInOneDrive.Text = "Detected OneDrive";
            this.notesInOneDrive.UseVisualStyleBackColor = true;
            // 
            // notesInDocuments
            // 
            this.notesInDocuments.AutoSize = true;
            this.notesInDocuments.Location = new System.Drawing.Point(39, 98);
            this.notesInDocuments.Name = "notesInDocuments";
            this.notesInDocuments.Size = new System.Drawing.Size(79, 17);
            this.notesInDocuments.TabIndex = 2;
            this.notesInDocuments.TabStop = true;
            this.notesInDocuments.Text = "Documents";
            this.notesInDocuments.UseVisualStyleBackColor = true;
            // 
            // defaultNotesLocation
            // 
            this.defaultNotesLocation.AutoSize = true;
            this.defaultNotesLocation.Location = new System.Drawing.Point(39, 58);
            this.defaultNotesLocation.Name = "defaultNotesLocation";
            this.defaultNotesLocation.Size = new System.Drawing.Size(120, 17);
            this.defaultNotesLocation.TabIndex = 1;
            this.defaultNotesLocation.TabStop = true;
            this.defaultNotesLocation.Text = "Default - not synced";
            this.defaultNotesLocation.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(27, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Location";
            // 
            // eventOpt
            // 
            this.eventOpt.Controls.Add(this.eventTypeDataGrid);
            this.eventOpt.Location = new System.Drawing.Point(4, 22);
            this.eventOpt.Name = "eventOpt";
            this.eventOpt.Padding = new System.Windows.Forms.Padding(3);
            this.eventOpt.Size = new System.Drawing.Size(523, 311);
            this.eventOpt.TabIndex = 1;
            this.eventOpt.Text = "Event types";
            this.eventOpt.UseVisualStyleBackColor = true;
            // 
            // eventTypeDataGrid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.eventTypeDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.eventTypeDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eventTypeDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventTypeDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventTypeDataGrid.Location = new System.Drawing.Point(3, 3);
            this.eventTypeDataGrid.Name = "eventTypeDataGrid";
            this.eventTypeDataGrid.Size = new System.Drawing.Size(517, 305);
            this.eventTypeDataGrid.TabIndex = 0;
            this.eventTypeDataGrid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.eventTypeDataGrid_UserDeletingRow);
            // 
            // frequencyOpt
            // 
            this.frequencyOpt.Controls.Add(this.label4);
            this.frequencyOpt.Controls.Add(this.label3);
            this.frequencyOpt.Controls.Add(this.alarmLeadTimeResult);
            this.frequencyOpt.Controls.Add(this.alarmLeadTimeUnit);
            this.frequencyOpt.Controls.Add(this.alarmLeadTimeVal);
            this.frequencyOpt.Controls.Add(this.frequencyDataGridView);
            this.frequencyOpt.Location = new System.Drawing.Point(4, 22);
            this.frequencyOpt.Name = "frequencyOpt";
            this.frequencyOpt.Size = new System.Drawing.Size(523, 311);
            this.frequencyOpt.TabIndex = 2;
            this.frequencyOpt.Text = "Frequencies";
            this.frequencyOpt.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(495, 285);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "min";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(375, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "=";
            // 
            // alarmLeadTimeResult
            // 
            this.alarmLeadTimeResult.Location = new System.Drawing.Point(392, 281);
            this.alarmLeadTimeResult.Name = "alarmLeadTimeResult";
            this.alarmLeadTimeResult.ReadOnly = true;
            this.alarmLeadTimeResult.Size = new System.Drawing.Size(100, 20);
            this.alarmLeadTimeResult.TabIndex = 4;
            // 
            // alarmLeadTimeUnit
            // 
            this.alarmLeadTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alarmLeadTimeUnit.FormattingEnabled = true;
            this.alarmLeadTimeUnit.Items.AddRange(new object[] {
            "Hours",
            "Days",
            "Weeks"});
            this.alarmLeadTimeUnit.Location = new System.Drawing.Point(236, 281);
            this.alarmLeadTimeUnit.Name = "alarmLeadTimeUnit";
            this.alarmLeadTimeUnit.Size = new System.Drawing.Size(135, 21);
            this.alarmLeadTimeUnit.TabIndex = 2;
            this.alarmLeadTimeUnit.SelectedIndexChanged += new System.EventHandler(this.alarmLeadTime_Changed);
            // 
            // alarmLeadTimeVal
            // 
            this.alarmLeadTimeVal.Location = new System.Drawing.Point(171, 281);
            this.alarmLeadTimeVal.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.alarmLeadTimeVal.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.alarmLeadTimeVal.Name = "alarmLeadTimeVal";
            this.alarmLeadTimeVal.Size = new System.Drawing.Size(59, 20);
            this.alarmLeadTimeVal.TabIndex = 1;
            this.alarmLeadTimeVal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.alarmLeadTimeVal.ValueChanged += new System.EventHandler(this.alarmLeadTime_Changed);
            // 
            // frequencyDataGridView
            // 
            this.frequencyDataGridView.AllowUserToAddRows = false;
            this.frequencyDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            this.frequencyDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.frequencyDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.frequencyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frequencyDataGridView.Location = new System.Drawing.Point(3, 3);
            this.frequencyDataGridView.Name = "frequencyDataGridView";
            this.frequencyDataGridView.Size = new System.Drawing.Size(517, 265);
            this.frequencyDataGridView.TabIndex = 0;
            // 
            // passwordOpt
            // 
            this.passwordOpt.Controls.Add(this.label8);
            this.passwordOpt.Controls.Add(this.retypePassword);
            this.passwordOpt.Controls.Add(this.label7);
            this.passwordOpt.Controls.Add(this.newPassword);
            this.passwordOpt.Controls.Add(this.label6);
            this.passwordOpt.Controls.Add(this.currentPassword);
            this.passwordOpt.Controls.Add(this.label5);
            this.passwordOpt.Location = new System.Drawing.Point(4, 22);
            this.passwordOpt.Name = "passwordOpt";
            this.passwordOpt.Padding = new System.Windows.Forms.Padding(3);
            this.passwordOpt.Size = new System.Drawing.Size(523, 311);
            this.passwordOpt.TabIndex = 3;
            this.passwordOpt.Text = "Master password";
            this.passwordOpt.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(154, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(214, 26);
            this.label8.TabIndex = 6;
            this.label8.Text = "Initial master password is: TalveRel\r\nChange it when you start storin" +
    "g passwords!";
            // 
            // retypePassword
            // 
            this.retypePassword.Location = new System.Drawing.Point(209, 156);
            this.retypePassword.Name = "retypePassword";
            this.retypePassword.Size = new System.Drawing.Size(159, 20);
            this.retypePassword.TabIndex = 5;
            this.retypePassword.UseSystemPasswordChar = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(82, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(123, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Retype master password";
            // 
            // newPassword
            // 
            this.newPassword.Location = new System.Drawing.Point(209, 115);
            this.newPassword.Name = "newPassword";
            this.newPassword.Size = new System.Drawing.Size(159, 20);
            this.newPassword.TabIndex = 3;
            this.newPassword.UseSystemPasswordChar = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(94, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "New master password";
            // 
            // currentPassword
            // 
            this.currentPassword.Location = new System.Drawing.Point(209, 74);
            this.currentPassword.Name = "currentPassword";
            this.currentPassword.Size = new System.Drawing.Size(159, 20);
            this.currentPassword.TabIndex = 1;
            this.currentPassword.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(82, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Current master password";
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // Options
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(546, 380);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.generalOpt.ResumeLayout(false);
            this.generalOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoloadMonthCnt)).EndInit();
            this.notesOpt.ResumeLayout(false);
            this.notesOpt.PerformLayout();
            this.eventOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeDataGrid)).EndInit();
            this.frequencyOpt.ResumeLayout(false);
            this.frequencyOpt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).EndInit();
            this.passwordOpt.ResumeLayout(false);
            this.passwordOpt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.CheckBox autostartCheckBox;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private System.Windows.Forms.NumericUpDown startMinute;
        private System.Windows.Forms.NumericUpDown startHour;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage generalOpt;
        private System.Windows.Forms.TabPage eventOpt;
        private System.Windows.Forms.DataGridView eventTypeDataGrid;
        private System.Windows.Forms.TabPage frequencyOpt;
        private System.Windows.Forms.CheckBox showSchInCal;
        private System.Windows.Forms.DataGridView frequencyDataGridView;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.TextBox alarmLeadTimeResult;
        private System.Windows.Forms.ComboBox alarmLeadTimeUnit;
        private System.Windows.Forms.NumericUpDown alarmLeadTimeVal;
        private System.Windows.Forms.TabPage passwordOpt;
        private System.Windows.Forms.TextBox retypePassword;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label7;
        private System.Windows.Forms.TextBox newPassword;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label6;
        private System.Windows.Forms.TextBox currentPassword;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label8;
        private System.Windows.Forms.ComboBox nameFormatCombo;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label9;
        private System.Windows.Forms.NumericUpDown autoloadMonthCnt;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label11;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label10;
        private System.Windows.Forms.CheckBox startMinimized;
        private System.Windows.Forms.CheckBox autolock;
        private System.Windows.Forms.CheckBox memoryTrim;
        private System.Windows.Forms.CheckBox namedayAlerts;
        private System.Windows.Forms.ComboBox mouseClickToOpen;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label12;
        private System.Windows.Forms.TabPage notesOpt;
        private System.Windows.Forms.CheckBox enableNotesChangeDetection;
        private System.Windows.Forms.Button browseForCustomNotesLocation;
        private System.Windows.Forms.LinkLabel detectedNotesLocationPath;
        private System.Windows.Forms.LinkLabel defaultNotesLocationPath;
        private System.Windows.Forms.RadioButton customNotesLocation;
        private System.Windows.Forms.RadioButton notesInOneDrive;
        private System.Windows.Forms.RadioButton notesInDocuments;
        private System.Windows.Forms.RadioButton defaultNotesLocation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.LinkLabel customNotesLocationPath;
        private System.Windows.Forms.CheckBox runExpiredSchedulesOnStartup;
    }
}
