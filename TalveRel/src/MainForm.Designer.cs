namespace TalveRel
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importWindowsContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.iCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportWindowsContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synchronizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.betweenTalveRelInstallationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.outlookContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.onlinestorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupCompleteworkingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupXMLDatadumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreWorkingDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreFromXMLDataDumpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.compactDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idleProcessingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.timerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileEncryptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.nameDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sunriseSunsetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.startCommunicatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schedulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForupdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.recNrToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.idleToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.datetimeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.contactPage = new System.Windows.Forms.TabPage();
            this.contactDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.contactPhone = new System.Windows.Forms.TextBox();
            this.contactActive = new System.Windows.Forms.ComboBox();
            this.contactName = new System.Windows.Forms.TextBox();
            this.phoneFilterLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.nameFilterLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.contactEdit = new System.Windows.Forms.Button();
            this.contactAdd = new System.Windows.Forms.Button();
            this.contactDataGrid = new System.Windows.Forms.DataGridView();
            this.ctName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contactsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendemailToSelectedContactsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.calendarPage = new System.Windows.Forms.TabPage();
            this.calendarAck = new System.Windows.Forms.Button();
            this.calendarDelete = new System.Windows.Forms.Button();
            this.calendarAddSchedule = new System.Windows.Forms.Button();
            this.calendarAddEvent = new System.Windows.Forms.Button();
            this.calendarEditDay = new System.Windows.Forms.Button();
            this.monthCalendar = new Pabo.Calendar.MonthCalendar();
            this.eventPage = new System.Windows.Forms.TabPage();
            this.eventDelete = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.eventActive = new System.Windows.Forms.ComboBox();
            this.eventAllTypesCheckBox = new System.Windows.Forms.CheckBox();
            this.eventTypeFilter = new System.Windows.Forms.ComboBox();
            this.eventtypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.eventName = new System.Windows.Forms.TextBox();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.eventNameLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.eventEdit = new System.Windows.Forms.Button();
            this.eventAdd = new System.Windows.Forms.Button();
            this.eventDataGrid = new System.Windows.Forms.DataGridView();
            this.evName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evEventType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evNextOcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evDaysLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evAge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evObs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.evActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.alarmsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.acknowledgeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.schedulePage = new System.Windows.Forms.TabPage();
            this.scheduleDelete = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.scheduleActive = new System.Windows.Forms.ComboBox();
            this.scheduleDescription = new System.Windows.Forms.TextBox();
            this.schedDescrLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.scheduleEdit = new System.Windows.Forms.Button();
            this.scheduleAdd = new System.Windows.Forms.Button();
            this.scheduleDataGrid = new System.Windows.Forms.DataGridView();
            this.scDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scNextOcc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scObs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.scheduleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.logPage = new System.Windows.Forms.TabPage();
            this.logDelete = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.logDateTo = new System.Windows.Forms.DateTimePicker();
            this.logDateFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.logText = new System.Windows.Forms.TextBox();
            this.logTextLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.logEdit = new System.Windows.Forms.Button();
            this.logAdd = new System.Windows.Forms.Button();
            this.logDataGrid = new System.Windows.Forms.DataGridView();
            this.logDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logShortTxtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logTxtColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.infoPage = new System.Windows.Forms.TabPage();
            this.editKeywords = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.clearKwList = new System.Windows.Forms.Button();
            this.delKwFromList = new System.Windows.Forms.Button();
            this.addKwToList = new System.Windows.Forms.Button();
            this.kwOrRadioButton = new System.Windows.Forms.RadioButton();
            this.kwAndRadioButton = new System.Windows.Forms.RadioButton();
            this.selectedKwList = new System.Windows.Forms.ListBox();
            this.kwList = new System.Windows.Forms.ListBox();
            this.infoDelete = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.infoTitleFilter = new System.Windows.Forms.TextBox();
            this.infoSubjectLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.infoEdit = new System.Windows.Forms.Button();
            this.infoAdd = new System.Windows.Forms.Button();
            this.infoDataGrid = new System.Windows.Forms.DataGridView();
            this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keywords = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.notesPage = new System.Windows.Forms.TabPage();
            this.reloadNotes = new System.Windows.Forms.Button();
            this.notesWrapTextCheck = new System.Windows.Forms.CheckBox();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.passwordPage = new System.Windows.Forms.TabPage();
            this.lockPassPage = new System.Windows.Forms.Button();
            this.passwordDelete = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.passwordUsername = new System.Windows.Forms.TextBox();
            this.passwordName = new System.Windows.Forms.TextBox();
            this.passUsernameLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.passNameFilterLabel = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.passwordEdit = new System.Windows.Forms.Button();
            this.passwordAdd = new System.Windows.Forms.Button();
            this.passwordDataGrid = new System.Windows.Forms.DataGridView();
            this.pwName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pwUrl = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pwUsername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copyPasswordBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.showPasswordBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pwPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Guid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pwId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.backupFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.importDataFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.passwordToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.iconContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewstatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showcalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.enablenosleepModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.exittoolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dbSyncOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.contactPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactDataGrid)).BeginInit();
            this.contactsContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).BeginInit();
            this.calendarPage.SuspendLayout();
            this.eventPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventtypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataGrid)).BeginInit();
            this.alarmsContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventBindingSource)).BeginInit();
            this.schedulePage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).BeginInit();
            this.logPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logBindingSource)).BeginInit();
            this.infoPage.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoBindingSource)).BeginInit();
            this.notesPage.SuspendLayout();
            this.passwordPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordBindingSource)).BeginInit();
            this.iconContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ShowItemToolTips = true;
            this.menuStrip.Size = new System.Drawing.Size(721, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem1,
            this.synchronizeToolStripMenuItem,
            this.toolStripSeparator12,
            this.onlinestorageToolStripMenuItem,
            this.backupToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.fileToolStripMenuItem.Text = "&Data";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importWindowsContactsToolStripMenuItem,
            this.contactsToolStripMenuItem,
            this.toolStripSeparator11,
            this.iCalendarToolStripMenuItem});
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.importToolStripMenuItem.Text = "&Import";
            // 
            // importWindowsContactsToolStripMenuItem
            // 
            this.importWindowsContactsToolStripMenuItem.Name = "importWindowsContactsToolStripMenuItem";
            this.importWindowsContactsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.importWindowsContactsToolStripMenuItem.Text = "&Windows contacts";
            this.importWindowsContactsToolStripMenuItem.Click += new System.EventHandler(this.importWindowsContactsToolStripMenuItem_Click);
            // 
            // contactsToolStripMenuItem
            // 
            this.contactsToolStripMenuItem.Name = "contactsToolStripMenuItem";
            this.contactsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.contactsToolStripMenuItem.Text = "Con&tacts";
            this.contactsToolStripMenuItem.Click += new System.EventHandler(this.contactsToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(168, 6);
            // 
            // iCalendarToolStripMenuItem
            // 
            this.iCalendarToolStripMenuItem.Name = "iCalendarToolStripMenuItem";
            this.iCalendarToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.iCalendarToolStripMenuItem.Text = "&Calendar";
            this.iCalendarToolStripMenuItem.Click += new System.EventHandler(this.iCalendarToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportWindowsContactsToolStripMenuItem});
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.exportToolStripMenuItem1.Text = "&Export";
            // 
            // exportWindowsContactsToolStripMenuItem
            // 
            this.exportWindowsContactsToolStripMenuItem.Name = "exportWindowsContactsToolStripMenuItem";
            this.exportWindowsContactsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.exportWindowsContactsToolStripMenuItem.Text = "&Windows contacts";
            this.exportWindowsContactsToolStripMenuItem.Click += new System.EventHandler(this.exportWindowsContactsToolStripMenuItem_Click);
            // 
            // synchronizeToolStripMenuItem
            // 
            this.synchronizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.betweenTalveRelInstallationsToolStripMenuItem,
            this.toolStripSeparator14,
            this.outlookContactsToolStripMenuItem,
            this.toolStripSeparator16,
            this.googleContactsToolStripMenuItem,
            this.googleCalendarToolStripMenuItem});
            this.synchronizeToolStripMenuItem.Name = "synchronizeToolStripMenuItem";
            this.synchronizeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.synchronizeToolStripMenuItem.Text = "S&ynchronize with";
            // 
            // betweenTalveRelInstallationsToolStripMenuItem
            // 
            this.betweenTalveRelInstallationsToolStripMenuItem.Name = "betweenTalveRelInstallationsToolStripMenuItem";
            this.betweenTalveRelInstallationsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.betweenTalveRelInstallationsToolStripMenuItem.Text = "&TalveRel database";
            this.betweenTalveRelInstallationsToolStripMenuItem.Click += new System.EventHandler(this.betweenTalveRelInstallationsToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(198, 6);
            // 
            // outlookContactsToolStripMenuItem
            // 
            this.outlookContactsToolStripMenuItem.Name = "outlookContactsToolStripMenuItem";
            this.outlookContactsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.outlookContactsToolStripMenuItem.Text = "&Outlook contacts";
            this.outlookContactsToolStripMenuItem.Click += new System.EventHandler(this.liveContactsAndCalendarsToolStripMenuItem_Click);
            // 
            // googleContactsToolStripMenuItem
            // 
            this.googleContactsToolStripMenuItem.Name = "googleContactsToolStripMenuItem";
            this.googleContactsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.googleContactsToolStripMenuItem.Text = "&Google contacts";
            this.googleContactsToolStripMenuItem.Click += new System.EventHandler(this.googleContactsToolStripMenuItem_Click);
            // 
            // googleCalendarToolStripMenuItem
            // 
            this.googleCalendarToolStripMenuItem.Name = "googleCalendarToolStripMenuItem";
            this.googleCalendarToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.googleCalendarToolStripMenuItem.Text = "Google ca&lendar";
            this.googleCalendarToolStripMenuItem.Click += new System.EventHandler(this.googleCalendarToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(161, 6);
            // 
            // onlinestorageToolStripMenuItem
            // 
            this.onlinestorageToolStripMenuItem.Name = "onlinestorageToolStripMenuItem";
            this.onlinestorageToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.onlinestorageToolStripMenuItem.Text = "Cloud &storage";
			this.onlinestorageToolStripMenuItem.Visible = false;
			this.onlinestorageToolStripMenuItem.Enabled = false;
			this.onlinestorageToolStripMenuItem.Click += new System.EventHandler(this.onlinestorageToolStripMenuItem_Click);
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupCompleteworkingDirectoryToolStripMenuItem,
            this.backupXMLDatadumpToolStripMenuItem,
            this.toolStripSeparator8,
            this.restoreWorkingDirectoryToolStripMenuItem,
            this.restoreFromXMLDataDumpToolStripMenuItem,
            this.toolStripSeparator15,
            this.compactDatabaseToolStripMenuItem});
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.backupToolStripMenuItem.Text = "&Maintenance";
            // 
            // backupCompleteworkingDirectoryToolStripMenuItem
            // 
            this.backupCompleteworkingDirectoryToolStripMenuItem.Name = "backupCompleteworkingDirectoryToolStripMenuItem";
            this.backupCompleteworkingDirectoryToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.backupCompleteworkingDirectoryToolStripMenuItem.Text = "Backup complete &working directory ";
            this.backupCompleteworkingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.backupCompleteworkingDirectoryToolStripMenuItem_Click);
            // 
            // backupXMLDatadumpToolStripMenuItem
            // 
            this.backupXMLDatadumpToolStripMenuItem.Name = "backupXMLDatadumpToolStripMenuItem";
            this.backupXMLDatadumpToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.backupXMLDatadumpToolStripMenuItem.Text = "Backup XML data &dump";
            this.backupXMLDatadumpToolStripMenuItem.Click += new System.EventHandler(this.backupXMLDatadumpToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(262, 6);
            // 
            // restoreWorkingDirectoryToolStripMenuItem
            // 
            this.restoreWorkingDirectoryToolStripMenuItem.Name = "restoreWorkingDirectoryToolStripMenuItem";
            this.restoreWorkingDirectoryToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.restoreWorkingDirectoryToolStripMenuItem.Text = "&Restore working directory";
            this.restoreWorkingDirectoryToolStripMenuItem.Click += new System.EventHandler(this.restoreWorkingDirectoryToolStripMenuItem_Click);
            // 
            // restoreFromXMLDataDumpToolStripMenuItem
            // 
            this.restoreFromXMLDataDumpToolStripMenuItem.Name = "restoreFromXMLDataDumpToolStripMenuItem";
            this.restoreFromXMLDataDumpToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.restoreFromXMLDataDumpToolStripMenuItem.Text = "Restore from &XML data dump";
            this.restoreFromXMLDataDumpToolStripMenuItem.Click += new System.EventHandler(this.restoreFromXMLDataDumpToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(262, 6);
            // 
            // compactDatabaseToolStripMenuItem
            // 
            this.compactDatabaseToolStripMenuItem.Name = "compactDatabaseToolStripMenuItem";
            this.compactDatabaseToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.compactDatabaseToolStripMenuItem.Text = "&Compact database";
            this.compactDatabaseToolStripMenuItem.Click += new System.EventHandler(this.compactDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control;
            this.printToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.printToolStripMenuItem.Text = "&Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(161, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.idleProcessingToolStripMenuItem,
            this.toolStripSeparator3,
            this.timerToolStripMenuItem,
            this.dateCalculatorToolStripMenuItem,
            this.passwordGeneratorToolStripMenuItem,
            this.fileEncryptionToolStripMenuItem,
            this.toolStripSeparator7,
            this.nameDaysToolStripMenuItem,
            this.sunriseSunsetToolStripMenuItem,
            this.toolStripSeparator13,
            this.startCommunicatorToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // idleProcessingToolStripMenuItem
            // 
            this.idleProcessingToolStripMenuItem.Name = "idleProcessingToolStripMenuItem";
            this.idleProcessingToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.idleProcessingToolStripMenuItem.Text = "&Idle processing";
            this.idleProcessingToolStripMenuItem.Click += new System.EventHandler(this.idleProcessingToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(179, 6);
            // 
            // timerToolStripMenuItem
            // 
            this.timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            this.timerToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.timerToolStripMenuItem.Text = "&Timer";
            this.timerToolStripMenuItem.Click += new System.EventHandler(this.timerToolStripMenuItem_Click);
            // 
            // dateCalculatorToolStripMenuItem
            // 
            this.dateCalculatorToolStripMenuItem.Name = "dateCalculatorToolStripMenuItem";
            this.dateCalculatorToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.dateCalculatorToolStripMenuItem.Text = "&Date calculator";
            this.dateCalculatorToolStripMenuItem.Click += new System.EventHandler(this.dateCalculatorToolStripMenuItem_Click);
            // 
            // passwordGeneratorToolStripMenuItem
            // 
            this.passwordGeneratorToolStripMenuItem.Name = "passwordGeneratorToolStripMenuItem";
            this.passwordGeneratorToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.passwordGeneratorToolStripMenuItem.Text = "&Password generator";
            this.passwordGeneratorToolStripMenuItem.Click += new System.EventHandler(this.passwordGeneratorToolStripMenuItem_Click);
            // 
            // fileEncryptionToolStripMenuItem
            // 
            this.fileEncryptionToolStripMenuItem.Name = "fileEncryptionToolStripMenuItem";
            this.fileEncryptionToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.fileEncryptionToolStripMenuItem.Text = "&File encryption";
            this.fileEncryptionToolStripMenuItem.Click += new System.EventHandler(this.fileEncryptionToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(179, 6);
            // 
            // nameDaysToolStripMenuItem
            // 
            this.nameDaysToolStripMenuItem.Name = "nameDaysToolStripMenuItem";
            this.nameDaysToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.nameDaysToolStripMenuItem.Text = "&Name days";
            this.nameDaysToolStripMenuItem.Click += new System.EventHandler(this.nameDaysToolStripMenuItem_Click);
            // 
            // sunriseSunsetToolStripMenuItem
            // 
            this.sunriseSunsetToolStripMenuItem.Name = "sunriseSunsetToolStripMenuItem";
            this.sunriseSunsetToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.sunriseSunsetToolStripMenuItem.Text = "&Sunrise - Sunset";
            this.sunriseSunsetToolStripMenuItem.Click += new System.EventHandler(this.sunriseSunsetToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(179, 6);
            // 
            // startCommunicatorToolStripMenuItem
            // 
            this.startCommunicatorToolStripMenuItem.Name = "startCommunicatorToolStripMenuItem";
            this.startCommunicatorToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.startCommunicatorToolStripMenuItem.Text = "Start Co&mmunicator";
            this.startCommunicatorToolStripMenuItem.Click += new System.EventHandler(this.startCommunicatorToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contactsToolStripMenuItem1,
            this.calendarToolStripMenuItem,
            this.eventsToolStripMenuItem,
            this.schedulesToolStripMenuItem,
            this.logsToolStripMenuItem,
            this.infoCenterToolStripMenuItem,
            this.notesToolStripMenuItem,
            this.passwordsToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // contactsToolStripMenuItem1
            // 
            this.contactsToolStripMenuItem1.Name = "contactsToolStripMenuItem1";
            this.contactsToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.contactsToolStripMenuItem1.Size = new System.Drawing.Size(150, 22);
            this.contactsToolStripMenuItem1.Text = "&Contacts";
            this.contactsToolStripMenuItem1.Click += new System.EventHandler(this.contactsToolStripMenuItem1_Click);
            // 
            // calendarToolStripMenuItem
            // 
            this.calendarToolStripMenuItem.Name = "calendarToolStripMenuItem";
            this.calendarToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.calendarToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.calendarToolStripMenuItem.Text = "C&alendar";
            this.calendarToolStripMenuItem.Click += new System.EventHandler(this.calendarToolStripMenuItem_Click);
            // 
            // eventsToolStripMenuItem
            // 
            this.eventsToolStripMenuItem.Name = "eventsToolStripMenuItem";
            this.eventsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.eventsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.eventsToolStripMenuItem.Text = "&Events";
            this.eventsToolStripMenuItem.Click += new System.EventHandler(this.eventsToolStripMenuItem_Click);
            // 
            // schedulesToolStripMenuItem
            // 
            this.schedulesToolStripMenuItem.Name = "schedulesToolStripMenuItem";
            this.schedulesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.schedulesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.schedulesToolStripMenuItem.Text = "&Schedules";
            this.schedulesToolStripMenuItem.Click += new System.EventHandler(this.schedulesToolStripMenuItem_Click);
            // 
            // logsToolStripMenuItem
            // 
            this.logsToolStripMenuItem.Name = "logsToolStripMenuItem";
            this.logsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.logsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.logsToolStripMenuItem.Text = "&Logs";
            this.logsToolStripMenuItem.Click += new System.EventHandler(this.logsToolStripMenuItem_Click);
            // 
            // infoCenterToolStripMenuItem
            // 
            this.infoCenterToolStripMenuItem.Name = "infoCenterToolStripMenuItem";
            this.infoCenterToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.infoCenterToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.infoCenterToolStripMenuItem.Text = "&Info center";
            this.infoCenterToolStripMenuItem.Click += new System.EventHandler(this.infoCenterToolStripMenuItem_Click);
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.notesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.notesToolStripMenuItem.Text = "&Notes";
            this.notesToolStripMenuItem.Click += new System.EventHandler(this.notesToolStripMenuItem_Click);
            // 
            // passwordsToolStripMenuItem
            // 
            this.passwordsToolStripMenuItem.Name = "passwordsToolStripMenuItem";
            this.passwordsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.passwordsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.passwordsToolStripMenuItem.Text = "&Passwords";
            this.passwordsToolStripMenuItem.Click += new System.EventHandler(this.passwordsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.toolStripSeparator5,
            this.licenseToolStripMenuItem,
            this.toolStripSeparator6,
            this.checkForupdatesToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
			this.contentsToolStripMenuItem.Visible = false;
			this.contentsToolStripMenuItem.Enabled = false;
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(167, 6);
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.licenseToolStripMenuItem.Text = "&Registration";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(167, 6);
            // 
            // checkForupdatesToolStripMenuItem
            // 
            this.checkForupdatesToolStripMenuItem.Name = "checkForupdatesToolStripMenuItem";
            this.checkForupdatesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.checkForupdatesToolStripMenuItem.Text = "Check for &updates";
            this.checkForupdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recNrToolStripStatusLabel,
            this.idleToolStripStatusLabel,
            this.datetimeToolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 515);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(721, 24);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // recNrToolStripStatusLabel
            // 
            this.recNrToolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.recNrToolStripStatusLabel.DoubleClickEnabled = true;
            this.recNrToolStripStatusLabel.Name = "recNrToolStripStatusLabel";
            this.recNrToolStripStatusLabel.Size = new System.Drawing.Size(661, 19);
            this.recNrToolStripStatusLabel.Spring = true;
            this.recNrToolStripStatusLabel.Text = "-";
            this.recNrToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recNrToolStripStatusLabel.ToolTipText = "Number of items in the active page";
            this.recNrToolStripStatusLabel.DoubleClick += new System.EventHandler(this.recNrToolStripStatusLabel_DoubleClick);
            // 
            // idleToolStripStatusLabel
            // 
            this.idleToolStripStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.idleToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.idleToolStripStatusLabel.DoubleClickEnabled = true;
            this.idleToolStripStatusLabel.Name = "idleToolStripStatusLabel";
            this.idleToolStripStatusLabel.Size = new System.Drawing.Size(33, 19);
            this.idleToolStripStatusLabel.Text = " Idle";
            this.idleToolStripStatusLabel.ToolTipText = "Time left from last keyboard or mouse activity";
            this.idleToolStripStatusLabel.DoubleClick += new System.EventHandler(this.idleProcessingToolStripMenuItem_Click);
            // 
            // datetimeToolStripStatusLabel
            // 
            this.datetimeToolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.datetimeToolStripStatusLabel.DoubleClickEnabled = true;
            this.datetimeToolStripStatusLabel.Name = "datetimeToolStripStatusLabel";
            this.datetimeToolStripStatusLabel.Size = new System.Drawing.Size(12, 19);
            this.datetimeToolStripStatusLabel.Text = "-";
            this.datetimeToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.datetimeToolStripStatusLabel.ToolTipText = "Now:";
            this.datetimeToolStripStatusLabel.DoubleClick += new System.EventHandler(this.datetimeToolStripStatusLabel_DoubleClick);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.mainTabControl.Controls.Add(this.contactPage);
            this.mainTabControl.Controls.Add(this.calendarPage);
            this.mainTabControl.Controls.Add(this.eventPage);
            this.mainTabControl.Controls.Add(this.schedulePage);
            this.mainTabControl.Controls.Add(this.logPage);
            this.mainTabControl.Controls.Add(this.infoPage);
            this.mainTabControl.Controls.Add(this.notesPage);
            this.mainTabControl.Controls.Add(this.passwordPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.HotTrack = true;
            this.mainTabControl.ItemSize = new System.Drawing.Size(80, 21);
            this.mainTabControl.Location = new System.Drawing.Point(0, 24);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.ShowToolTips = true;
            this.mainTabControl.Size = new System.Drawing.Size(721, 491);
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabControl.TabIndex = 3;
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
            this.mainTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.mainTabControl_Selecting);
            // 
            // contactPage
            // 
            this.contactPage.Controls.Add(this.contactDelete);
            this.contactPage.Controls.Add(this.groupBox2);
            this.contactPage.Controls.Add(this.contactEdit);
            this.contactPage.Controls.Add(this.contactAdd);
            this.contactPage.Controls.Add(this.contactDataGrid);
            this.contactPage.Location = new System.Drawing.Point(4, 25);
            this.contactPage.Name = "contactPage";
            this.contactPage.Size = new System.Drawing.Size(713, 462);
            this.contactPage.TabIndex = 2;
            this.contactPage.Text = "Contacts";
            this.contactPage.UseVisualStyleBackColor = true;
            // 
            // contactDelete
            // 
            this.contactDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactDelete.Location = new System.Drawing.Point(644, 428);
            this.contactDelete.Name = "contactDelete";
            this.contactDelete.Size = new System.Drawing.Size(58, 24);
            this.contactDelete.TabIndex = 8;
            this.contactDelete.Text = "Dele&te";
            this.contactDelete.UseVisualStyleBackColor = true;
            this.contactDelete.Click += new System.EventHandler(this.contactDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.contactPhone);
            this.groupBox2.Controls.Add(this.contactActive);
            this.groupBox2.Controls.Add(this.contactName);
            this.groupBox2.Controls.Add(this.phoneFilterLabel);
            this.groupBox2.Controls.Add(this.nameFilterLabel);
            this.groupBox2.Location = new System.Drawing.Point(2, 411);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(485, 48);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter contacts";
            // 
            // contactPhone
            // 
            this.contactPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactPhone.Location = new System.Drawing.Point(275, 20);
            this.contactPhone.MaxLength = 100;
            this.contactPhone.Name = "contactPhone";
            this.contactPhone.Size = new System.Drawing.Size(103, 20);
            this.contactPhone.TabIndex = 3;
            this.contactPhone.TextChanged += new System.EventHandler(this.contactPhone_TextChanged);
            // 
            // contactActive
            // 
            this.contactActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.contactActive.FormattingEnabled = true;
            this.contactActive.Items.AddRange(new object[] {
            "Active",
            "Inactive"});
            this.contactActive.Location = new System.Drawing.Point(399, 20);
            this.contactActive.Name = "contactActive";
            this.contactActive.Size = new System.Drawing.Size(75, 21);
            this.contactActive.TabIndex = 4;
            this.contactActive.SelectedIndexChanged += new System.EventHandler(this.contactActive_SelectedIndexChanged);
            // 
            // contactName
            // 
            this.contactName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactName.Location = new System.Drawing.Point(71, 20);
            this.contactName.MaxLength = 100;
            this.contactName.Name = "contactName";
            this.contactName.Size = new System.Drawing.Size(115, 20);
            this.contactName.TabIndex = 1;
            this.contactName.TextChanged += new System.EventHandler(this.contactName_TextChanged);
            // 
            // phoneFilterLabel
            // 
            this.phoneFilterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.phoneFilterLabel.Location = new System.Drawing.Point(198, 16);
            this.phoneFilterLabel.Name = "phoneFilterLabel";
            this.phoneFilterLabel.Size = new System.Drawing.Size(74, 29);
            this.phoneFilterLabel.TabIndex = 2;
            this.phoneFilterLabel.Text = "&Phone/Mobile or Email";
            this.phoneFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.phoneFilterLabel.DoubleClick += new System.EventHandler(this.phoneFilterLabel_DoubleClick);
            // 
            // nameFilterLabel
            // 
            this.nameFilterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nameFilterLabel.AutoSize = true;
            this.nameFilterLabel.Location = new System.Drawing.Point(6, 24);
            this.nameFilterLabel.Name = "nameFilterLabel";
            this.nameFilterLabel.Size = new System.Drawing.Size(62, 13);
            this.nameFilterLabel.TabIndex = 0;
            this.nameFilterLabel.Text = "&Name/Nick";
            this.nameFilterLabel.DoubleClick += new System.EventHandler(this.nameFilterLabel_DoubleClick);
            // 
            // contactEdit
            // 
            this.contactEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactEdit.Location = new System.Drawing.Point(577, 428);
            this.contactEdit.Name = "contactEdit";
            this.contactEdit.Size = new System.Drawing.Size(58, 24);
            this.contactEdit.TabIndex = 7;
            this.contactEdit.Text = "&Edit";
            this.contactEdit.UseVisualStyleBackColor = true;
            this.contactEdit.Click += new System.EventHandler(this.contactEdit_Click);
            // 
            // contactAdd
            // 
            this.contactAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.contactAdd.Location = new System.Drawing.Point(510, 428);
            this.contactAdd.Name = "contactAdd";
            this.contactAdd.Size = new System.Drawing.Size(58, 24);
            this.contactAdd.TabIndex = 6;
            this.contactAdd.Text = "A&dd";
            this.contactAdd.UseVisualStyleBackColor = true;
            this.contactAdd.Click += new System.EventHandler(this.contactAdd_Click);
            // 
            // contactDataGrid
            // 
            this.contactDataGrid.AllowUserToAddRows = false;
            this.contactDataGrid.AllowUserToDeleteRows = false;
            this.contactDataGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.contactDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.contactDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contactDataGrid.AutoGenerateColumns = false;
            this.contactDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.contactDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.contactDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ctName,
            this.ctNick,
            this.ctEmail,
            this.ctMobile,
            this.ctPhone,
            this.ctId,
            this.Active});
            this.contactDataGrid.ContextMenuStrip = this.contactsContextMenu;
            this.contactDataGrid.DataSource = this.contactBindingSource;
            this.contactDataGrid.Location = new System.Drawing.Point(0, 0);
            this.contactDataGrid.Name = "contactDataGrid";
            this.contactDataGrid.ReadOnly = true;
            this.contactDataGrid.RowHeadersVisible = false;
            this.contactDataGrid.Size = new System.Drawing.Size(713, 406);
            this.contactDataGrid.TabIndex = 1;
            this.contactDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.contactDataGrid_CellDoubleClick);
            this.contactDataGrid.Sorted += new System.EventHandler(this.contactDataGrid_Sorted);
            // 
            // ctName
            // 
            this.ctName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctName.DataPropertyName = "Name";
            this.ctName.HeaderText = "Name";
            this.ctName.Name = "ctName";
            this.ctName.ReadOnly = true;
            // 
            // ctNick
            // 
            this.ctNick.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ctNick.DataPropertyName = "Nick";
            this.ctNick.HeaderText = "Nick";
            this.ctNick.Name = "ctNick";
            this.ctNick.ReadOnly = true;
            this.ctNick.Width = 54;
            // 
            // ctEmail
            // 
            this.ctEmail.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ctEmail.DataPropertyName = "Email";
            this.ctEmail.HeaderText = "Email";
            this.ctEmail.Name = "ctEmail";
            this.ctEmail.ReadOnly = true;
            this.ctEmail.Width = 57;
            // 
            // ctMobile
            // 
            this.ctMobile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ctMobile.DataPropertyName = "Mobile";
            this.ctMobile.HeaderText = "Mobile";
            this.ctMobile.Name = "ctMobile";
            this.ctMobile.ReadOnly = true;
            this.ctMobile.Width = 63;
            // 
            // ctPhone
            // 
            this.ctPhone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ctPhone.DataPropertyName = "Phone";
            this.ctPhone.HeaderText = "Phone";
            this.ctPhone.Name = "ctPhone";
            this.ctPhone.ReadOnly = true;
            this.ctPhone.Width = 63;
            // 
            // ctId
            // 
            this.ctId.DataPropertyName = "Id";
            this.ctId.HeaderText = "Id";
            this.ctId.Name = "ctId";
            this.ctId.ReadOnly = true;
            this.ctId.Visible = false;
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.Active.ReadOnly = true;
            this.Active.Visible = false;
            // 
            // contactsContextMenu
            // 
            this.contactsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendemailToSelectedContactsToolStripMenuItem});
            this.contactsContextMenu.Name = "contactsContextMenu";
            this.contactsContextMenu.Size = new System.Drawing.Size(241, 26);
            // 
            // sendemailToSelectedContactsToolStripMenuItem
            // 
            this.sendemailToSelectedContactsToolStripMenuItem.Name = "sendemailToSelectedContactsToolStripMenuItem";
            this.sendemailToSelectedContactsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.sendemailToSelectedContactsToolStripMenuItem.Text = "Send &email to selected contacts";
            this.sendemailToSelectedContactsToolStripMenuItem.Click += new System.EventHandler(this.sendemailToSelectedContactsToolStripMenuItem_Click);
            // 
            // contactBindingSource
            // 
            this.contactBindingSource.DataSource = typeof(ContactFields);
            // 
            // calendarPage
            // 
            this.calendarPage.Controls.Add(this.calendarAck);
            this.calendarPage.Controls.Add(this.calendarDelete);
            this.calendarPage.Controls.Add(this.calendarAddSchedule);
            this.calendarPage.Controls.Add(this.calendarAddEvent);
            this.calendarPage.Controls.Add(this.calendarEditDay);
            this.calendarPage.Controls.Add(this.monthCalendar);
            this.calendarPage.Location = new System.Drawing.Point(4, 25);
            this.calendarPage.Name = "calendarPage";
            this.calendarPage.Padding = new System.Windows.Forms.Padding(3);
            this.calendarPage.Size = new System.Drawing.Size(713, 462);
            this.calendarPage.TabIndex = 1;
            this.calendarPage.Text = "Calendar";
            this.calendarPage.UseVisualStyleBackColor = true;
            // 
            // calendarAck
            // 
            this.calendarAck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.calendarAck.Location = new System.Drawing.Point(590, 434);
            this.calendarAck.Name = "calendarAck";
            this.calendarAck.Size = new System.Drawing.Size(88, 23);
            this.calendarAck.TabIndex = 5;
            this.calendarAck.Text = "Ackno&wledge";
            this.calendarAck.UseVisualStyleBackColor = true;
            this.calendarAck.Click += new System.EventHandler(this.calendarAck_Click);
            // 
            // calendarDelete
            // 
            this.calendarDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.calendarDelete.Location = new System.Drawing.Point(451, 434);
            this.calendarDelete.Name = "calendarDelete";
            this.calendarDelete.Size = new System.Drawing.Size(88, 23);
            this.calendarDelete.TabIndex = 4;
            this.calendarDelete.Text = "&Delete";
            this.calendarDelete.UseVisualStyleBackColor = true;
            this.calendarDelete.Click += new System.EventHandler(this.calendarDelete_Click);
            // 
            // calendarAddSchedule
            // 
            this.calendarAddSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.calendarAddSchedule.Location = new System.Drawing.Point(173, 434);
            this.calendarAddSchedule.Name = "calendarAddSchedule";
            this.calendarAddSchedule.Size = new System.Drawing.Size(88, 23);
            this.calendarAddSchedule.TabIndex = 2;
            this.calendarAddSchedule.Text = "Add &schedule";
            this.calendarAddSchedule.UseVisualStyleBackColor = true;
            this.calendarAddSchedule.Click += new System.EventHandler(this.calendarAddSchedule_Click);
            // 
            // calendarAddEvent
            // 
            this.calendarAddEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.calendarAddEvent.Location = new System.Drawing.Point(34, 434);
            this.calendarAddEvent.Name = "calendarAddEvent";
            this.calendarAddEvent.Size = new System.Drawing.Size(88, 23);
            this.calendarAddEvent.TabIndex = 1;
            this.calendarAddEvent.Text = "Add &event";
            this.calendarAddEvent.UseVisualStyleBackColor = true;
            this.calendarAddEvent.Click += new System.EventHandler(this.calendarAddEvent_Click);
            // 
            // calendarEditDay
            // 
            this.calendarEditDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.calendarEditDay.Location = new System.Drawing.Point(312, 434);
            this.calendarEditDay.Name = "calendarEditDay";
            this.calendarEditDay.Size = new System.Drawing.Size(88, 23);
            this.calendarEditDay.TabIndex = 3;
            this.calendarEditDay.Text = "&Edit";
            this.calendarEditDay.UseVisualStyleBackColor = true;
            this.calendarEditDay.Click += new System.EventHandler(this.calendarEditDay_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.ActiveMonth.Month = 8;
            this.monthCalendar.ActiveMonth.Year = 2008;
            this.monthCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(228)))));
            this.monthCalendar.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.monthCalendar.Culture = new System.Globalization.CultureInfo("en-US");
            this.monthCalendar.FirstDayOfWeek = 2;
            this.monthCalendar.Footer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.monthCalendar.Footer.Format = Pabo.Calendar.mcTodayFormat.Long;
            this.monthCalendar.Header.BackColor1 = System.Drawing.Color.Silver;
            this.monthCalendar.Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar.Header.TextColor = System.Drawing.Color.White;
            this.monthCalendar.Header.YearSelectors = true;
            this.monthCalendar.ImageList = null;
            this.monthCalendar.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.monthCalendar.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.monthCalendar.Month.BackgroundImage = null;
            this.monthCalendar.Month.BorderStyles.Focus = System.Windows.Forms.ButtonBorderStyle.Inset;
            this.monthCalendar.Month.BorderStyles.Normal = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.monthCalendar.Month.BorderStyles.Selected = System.Windows.Forms.ButtonBorderStyle.Inset;
            this.monthCalendar.Month.Colors.Days.Text = System.Drawing.Color.DarkBlue;
            this.monthCalendar.Month.Colors.Focus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(189)))), ((int)(((byte)(235)))));
            this.monthCalendar.Month.Colors.Focus.Border = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(228)))));
            this.monthCalendar.Month.Colors.Selected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(166)))), ((int)(((byte)(228)))));
            this.monthCalendar.Month.Colors.Selected.Border = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(82)))), ((int)(((byte)(177)))));
            this.monthCalendar.Month.Colors.Weekend.Date = System.Drawing.Color.DarkRed;
            this.monthCalendar.Month.Colors.Weekend.Text = System.Drawing.Color.MidnightBlue;
            this.monthCalendar.Month.DateAlign = Pabo.Calendar.mcItemAlign.TopCenter;
            this.monthCalendar.Month.DateFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar.Month.Padding.Horizontal = 0;
            this.monthCalendar.Month.Padding.Vertical = 0;
            this.monthCalendar.Month.TextFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar.Month.Transparency.Background = ((byte)(255));
            this.monthCalendar.Month.Transparency.Text = ((byte)(255));
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.SelectionMode = Pabo.Calendar.mcSelectionMode.One;
            this.monthCalendar.SelectTrailingDates = false;
            this.monthCalendar.ShowWeeknumbers = true;
            this.monthCalendar.Size = new System.Drawing.Size(713, 418);
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.Weekdays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar.Weekdays.Format = Pabo.Calendar.mcDayFormat.Short;
            this.monthCalendar.Weekdays.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(135)))), ((int)(((byte)(220)))));
            this.monthCalendar.Weeknumbers.Align = Pabo.Calendar.mcWeeknumberAlign.Center;
            this.monthCalendar.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar.Weeknumbers.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(135)))), ((int)(((byte)(220)))));
            this.monthCalendar.MonthChanged += new Pabo.Calendar.MonthChangedEventHandler(this.monthCalendar_MonthChanged);
            this.monthCalendar.DayDoubleClick += new Pabo.Calendar.DayClickEventHandler(this.monthCalendar_DayDoubleClick);
            this.monthCalendar.FooterDoubleClick += new Pabo.Calendar.ClickEventHandler(this.monthCalendar_FooterDoubleClick);
            this.monthCalendar.DayGotFocus += new Pabo.Calendar.DayEventHandler(this.monthCalendar_DayGotFocus);
            // 
            // eventPage
            // 
            this.eventPage.Controls.Add(this.eventDelete);
            this.eventPage.Controls.Add(this.groupBox1);
            this.eventPage.Controls.Add(this.eventEdit);
            this.eventPage.Controls.Add(this.eventAdd);
            this.eventPage.Controls.Add(this.eventDataGrid);
            this.eventPage.Location = new System.Drawing.Point(4, 25);
            this.eventPage.Name = "eventPage";
            this.eventPage.Padding = new System.Windows.Forms.Padding(3);
            this.eventPage.Size = new System.Drawing.Size(713, 462);
            this.eventPage.TabIndex = 0;
            this.eventPage.Text = "Events";
            this.eventPage.UseVisualStyleBackColor = true;
            // 
            // eventDelete
            // 
            this.eventDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventDelete.Location = new System.Drawing.Point(650, 429);
            this.eventDelete.Name = "eventDelete";
            this.eventDelete.Size = new System.Drawing.Size(58, 24);
            this.eventDelete.TabIndex = 4;
            this.eventDelete.Text = "Dele&te";
            this.eventDelete.UseVisualStyleBackColor = true;
            this.eventDelete.Click += new System.EventHandler(this.deleteEvent_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.eventActive);
            this.groupBox1.Controls.Add(this.eventAllTypesCheckBox);
            this.groupBox1.Controls.Add(this.eventTypeFilter);
            this.groupBox1.Controls.Add(this.eventName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.eventNameLabel);
            this.groupBox1.Location = new System.Drawing.Point(5, 412);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter events";
            // 
            // eventActive
            // 
            this.eventActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventActive.FormattingEnabled = true;
            this.eventActive.Items.AddRange(new object[] {
            "Active",
            "Inactive"});
            this.eventActive.Location = new System.Drawing.Point(399, 19);
            this.eventActive.Name = "eventActive";
            this.eventActive.Size = new System.Drawing.Size(75, 21);
            this.eventActive.TabIndex = 5;
            this.eventActive.SelectedIndexChanged += new System.EventHandler(this.activeEvent_SelectedIndexChanged);
            // 
            // eventAllTypesCheckBox
            // 
            this.eventAllTypesCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventAllTypesCheckBox.AutoSize = true;
            this.eventAllTypesCheckBox.Checked = true;
            this.eventAllTypesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.eventAllTypesCheckBox.Location = new System.Drawing.Point(354, 21);
            this.eventAllTypesCheckBox.Name = "eventAllTypesCheckBox";
            this.eventAllTypesCheckBox.Size = new System.Drawing.Size(36, 17);
            this.eventAllTypesCheckBox.TabIndex = 4;
            this.eventAllTypesCheckBox.Text = "&all";
            this.eventAllTypesCheckBox.UseVisualStyleBackColor = true;
            this.eventAllTypesCheckBox.CheckedChanged += new System.EventHandler(this.eventAllTypesCheckBox_CheckedChanged);
            // 
            // eventTypeFilter
            // 
            this.eventTypeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventTypeFilter.DataSource = this.eventtypeBindingSource;
            this.eventTypeFilter.DisplayMember = "Name";
            this.eventTypeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventTypeFilter.Enabled = false;
            this.eventTypeFilter.FormattingEnabled = true;
            this.eventTypeFilter.Location = new System.Drawing.Point(228, 19);
            this.eventTypeFilter.Name = "eventTypeFilter";
            this.eventTypeFilter.Size = new System.Drawing.Size(121, 21);
            this.eventTypeFilter.TabIndex = 3;
            this.eventTypeFilter.ValueMember = "Name";
            this.eventTypeFilter.SelectedIndexChanged += new System.EventHandler(this.eventTypeFilter_SelectedIndexChanged);
            // 
            // eventtypeBindingSource
            // 
            this.eventtypeBindingSource.DataSource = typeof(Event_types);
            // 
            // eventName
            // 
            this.eventName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventName.Location = new System.Drawing.Point(44, 19);
            this.eventName.Name = "eventName";
            this.eventName.Size = new System.Drawing.Size(115, 20);
            this.eventName.TabIndex = 1;
            this.eventName.TextChanged += new System.EventHandler(this.nameFilter_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Event t&ype";
            // 
            // eventNameLabel
            // 
            this.eventNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.eventNameLabel.AutoSize = true;
            this.eventNameLabel.Location = new System.Drawing.Point(6, 23);
            this.eventNameLabel.Name = "eventNameLabel";
            this.eventNameLabel.Size = new System.Drawing.Size(35, 13);
            this.eventNameLabel.TabIndex = 0;
            this.eventNameLabel.Text = "&Name";
            this.eventNameLabel.DoubleClick += new System.EventHandler(this.eventNameLabel_DoubleClick);
            // 
            // eventEdit
            // 
            this.eventEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventEdit.Location = new System.Drawing.Point(579, 429);
            this.eventEdit.Name = "eventEdit";
            this.eventEdit.Size = new System.Drawing.Size(58, 24);
            this.eventEdit.TabIndex = 3;
            this.eventEdit.Text = "&Edit";
            this.eventEdit.UseVisualStyleBackColor = true;
            this.eventEdit.Click += new System.EventHandler(this.editEvent_Click);
            // 
            // eventAdd
            // 
            this.eventAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.eventAdd.Location = new System.Drawing.Point(508, 429);
            this.eventAdd.Name = "eventAdd";
            this.eventAdd.Size = new System.Drawing.Size(58, 24);
            this.eventAdd.TabIndex = 2;
            this.eventAdd.Text = "A&dd";
            this.eventAdd.UseVisualStyleBackColor = true;
            this.eventAdd.Click += new System.EventHandler(this.addEvent_Click);
            // 
            // eventDataGrid
            // 
            this.eventDataGrid.AllowUserToAddRows = false;
            this.eventDataGrid.AllowUserToDeleteRows = false;
            this.eventDataGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.AliceBlue;
            this.eventDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.eventDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.eventDataGrid.AutoGenerateColumns = false;
            this.eventDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.eventDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.eventDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.evName,
            this.evEventType,
            this.evNextOcc,
            this.evDaysLeft,
            this.evAge,
            this.evObs,
            this.evId,
            this.evActive});
            this.eventDataGrid.ContextMenuStrip = this.alarmsContextMenu;
            this.eventDataGrid.DataSource = this.eventBindingSource;
            this.eventDataGrid.Location = new System.Drawing.Point(0, 0);
            this.eventDataGrid.Name = "eventDataGrid";
            this.eventDataGrid.ReadOnly = true;
            this.eventDataGrid.RowHeadersVisible = false;
            this.eventDataGrid.Size = new System.Drawing.Size(713, 406);
            this.eventDataGrid.TabIndex = 0;
            this.eventDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.eventDataGrid_CellDoubleClick);
            this.eventDataGrid.Sorted += new System.EventHandler(this.eventDataGrid_Sorted);
            // 
            // evName
            // 
            this.evName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.evName.DataPropertyName = "Name";
            this.evName.HeaderText = "Name";
            this.evName.Name = "evName";
            this.evName.ReadOnly = true;
            this.evName.Width = 60;
            // 
            // evEventType
            // 
            this.evEventType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.evEventType.DataPropertyName = "EventType";
            this.evEventType.HeaderText = "Event type";
            this.evEventType.Name = "evEventType";
            this.evEventType.ReadOnly = true;
            this.evEventType.Width = 77;
            // 
            // evNextOcc
            // 
            this.evNextOcc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.evNextOcc.DataPropertyName = "NextOccStr";
            this.evNextOcc.HeaderText = "Next occurrence";
            this.evNextOcc.Name = "evNextOcc";
            this.evNextOcc.ReadOnly = true;
            this.evNextOcc.Width = 102;
            // 
            // evDaysLeft
            // 
            this.evDaysLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.evDaysLeft.DataPropertyName = "DaysLeft";
            this.evDaysLeft.HeaderText = "Days left";
            this.evDaysLeft.Name = "evDaysLeft";
            this.evDaysLeft.ReadOnly = true;
            this.evDaysLeft.Width = 68;
            // 
            // evAge
            // 
            this.evAge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.evAge.DataPropertyName = "Age";
            this.evAge.HeaderText = "Age (years)";
            this.evAge.Name = "evAge";
            this.evAge.ReadOnly = true;
            this.evAge.Width = 78;
            // 
            // evObs
            // 
            this.evObs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.evObs.DataPropertyName = "Obs";
            this.evObs.HeaderText = "Obs";
            this.evObs.Name = "evObs";
            this.evObs.ReadOnly = true;
            // 
            // evId
            // 
            this.evId.DataPropertyName = "Id";
            this.evId.HeaderText = "Id";
            this.evId.Name = "evId";
            this.evId.ReadOnly = true;
            this.evId.Visible = false;
            // 
            // evActive
            // 
            this.evActive.DataPropertyName = "Active";
            this.evActive.HeaderText = "Active";
            this.evActive.Name = "evActive";
            this.evActive.ReadOnly = true;
            this.evActive.Visible = false;
            // 
            // alarmsContextMenu
            // 
            this.alarmsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.acknowledgeToolStripMenuItem});
            this.alarmsContextMenu.Name = "alarmsContextMenu";
            this.alarmsContextMenu.Size = new System.Drawing.Size(147, 26);
            // 
            // acknowledgeToolStripMenuItem
            // 
            this.acknowledgeToolStripMenuItem.Name = "acknowledgeToolStripMenuItem";
            this.acknowledgeToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.acknowledgeToolStripMenuItem.Text = "Acknowledge";
            this.acknowledgeToolStripMenuItem.Click += new System.EventHandler(this.acknowledgeToolStripMenuItem_Click);
            // 
            // eventBindingSource
            // 
            this.eventBindingSource.AllowNew = false;
            this.eventBindingSource.DataSource = typeof(EventFields);
            // 
            // schedulePage
            // 
            this.schedulePage.Controls.Add(this.scheduleDelete);
            this.schedulePage.Controls.Add(this.groupBox3);
            this.schedulePage.Controls.Add(this.scheduleEdit);
            this.schedulePage.Controls.Add(this.scheduleAdd);
            this.schedulePage.Controls.Add(this.scheduleDataGrid);
            this.schedulePage.Location = new System.Drawing.Point(4, 25);
            this.schedulePage.Name = "schedulePage";
            this.schedulePage.Padding = new System.Windows.Forms.Padding(3);
            this.schedulePage.Size = new System.Drawing.Size(713, 462);
            this.schedulePage.TabIndex = 3;
            this.schedulePage.Text = "Schedules";
            this.schedulePage.UseVisualStyleBackColor = true;
            // 
            // scheduleDelete
            // 
            this.scheduleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleDelete.Location = new System.Drawing.Point(650, 428);
            this.scheduleDelete.Name = "scheduleDelete";
            this.scheduleDelete.Size = new System.Drawing.Size(58, 24);
            this.scheduleDelete.TabIndex = 8;
            this.scheduleDelete.Text = "Dele&te";
            this.scheduleDelete.UseVisualStyleBackColor = true;
            this.scheduleDelete.Click += new System.EventHandler(this.scheduleDelete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.scheduleActive);
            this.groupBox3.Controls.Add(this.scheduleDescription);
            this.groupBox3.Controls.Add(this.schedDescrLabel);
            this.groupBox3.Location = new System.Drawing.Point(5, 411);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(485, 48);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filter schedules commands";
            // 
            // scheduleActive
            // 
            this.scheduleActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleActive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scheduleActive.FormattingEnabled = true;
            this.scheduleActive.Items.AddRange(new object[] {
            "Active",
            "Inactive"});
            this.scheduleActive.Location = new System.Drawing.Point(399, 19);
            this.scheduleActive.Name = "scheduleActive";
            this.scheduleActive.Size = new System.Drawing.Size(75, 21);
            this.scheduleActive.TabIndex = 5;
            this.scheduleActive.SelectedIndexChanged += new System.EventHandler(this.scheduleActive_SelectedIndexChanged);
            // 
            // scheduleDescription
            // 
            this.scheduleDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleDescription.Location = new System.Drawing.Point(175, 19);
            this.scheduleDescription.Name = "scheduleDescription";
            this.scheduleDescription.Size = new System.Drawing.Size(184, 20);
            this.scheduleDescription.TabIndex = 1;
            this.scheduleDescription.TextChanged += new System.EventHandler(this.scheduleDescription_TextChanged);
            // 
            // schedDescrLabel
            // 
            this.schedDescrLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.schedDescrLabel.AutoSize = true;
            this.schedDescrLabel.Location = new System.Drawing.Point(58, 23);
            this.schedDescrLabel.Name = "schedDescrLabel";
            this.schedDescrLabel.Size = new System.Drawing.Size(112, 13);
            this.schedDescrLabel.TabIndex = 0;
            this.schedDescrLabel.Text = "&Description/Command";
            this.schedDescrLabel.DoubleClick += new System.EventHandler(this.schedDescrLabel_DoubleClick);
            // 
            // scheduleEdit
            // 
            this.scheduleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleEdit.Location = new System.Drawing.Point(579, 428);
            this.scheduleEdit.Name = "scheduleEdit";
            this.scheduleEdit.Size = new System.Drawing.Size(58, 24);
            this.scheduleEdit.TabIndex = 7;
            this.scheduleEdit.Text = "&Edit";
            this.scheduleEdit.UseVisualStyleBackColor = true;
            this.scheduleEdit.Click += new System.EventHandler(this.scheduleEdit_Click);
            // 
            // scheduleAdd
            // 
            this.scheduleAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleAdd.Location = new System.Drawing.Point(508, 428);
            this.scheduleAdd.Name = "scheduleAdd";
            this.scheduleAdd.Size = new System.Drawing.Size(58, 24);
            this.scheduleAdd.TabIndex = 6;
            this.scheduleAdd.Text = "A&dd";
            this.scheduleAdd.UseVisualStyleBackColor = true;
            this.scheduleAdd.Click += new System.EventHandler(this.scheduleAdd_Click);
            // 
            // scheduleDataGrid
            // 
            this.scheduleDataGrid.AllowUserToAddRows = false;
            this.scheduleDataGrid.AllowUserToDeleteRows = false;
            this.scheduleDataGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.AliceBlue;
            this.scheduleDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.scheduleDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scheduleDataGrid.AutoGenerateColumns = false;
            this.scheduleDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.scheduleDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.scheduleDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.scDescr,
            this.scCommand,
            this.scNextOcc,
            this.scObs,
            this.scId,
            this.dataGridViewCheckBoxColumn1});
            this.scheduleDataGrid.ContextMenuStrip = this.alarmsContextMenu;
            this.scheduleDataGrid.DataSource = this.scheduleBindingSource;
            this.scheduleDataGrid.Location = new System.Drawing.Point(0, 0);
            this.scheduleDataGrid.Name = "scheduleDataGrid";
            this.scheduleDataGrid.ReadOnly = true;
            this.scheduleDataGrid.RowHeadersVisible = false;
            this.scheduleDataGrid.Size = new System.Drawing.Size(713, 405);
            this.scheduleDataGrid.TabIndex = 1;
            this.scheduleDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.scheduleDataGrid_CellDoubleClick);
            this.scheduleDataGrid.Sorted += new System.EventHandler(this.scheduleDataGrid_Sorted);
            // 
            // scDescr
            // 
            this.scDescr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.scDescr.DataPropertyName = "Descr";
            this.scDescr.HeaderText = "Description";
            this.scDescr.Name = "scDescr";
            this.scDescr.ReadOnly = true;
            this.scDescr.Width = 85;
            // 
            // scCommand
            // 
            this.scCommand.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.scCommand.DataPropertyName = "Command";
            this.scCommand.HeaderText = "Command";
            this.scCommand.Name = "scCommand";
            this.scCommand.ReadOnly = true;
            this.scCommand.Width = 79;
            // 
            // scNextOcc
            // 
            this.scNextOcc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.scNextOcc.DataPropertyName = "NextOccStr";
            this.scNextOcc.HeaderText = "Next occurrence";
            this.scNextOcc.Name = "scNextOcc";
            this.scNextOcc.ReadOnly = true;
            this.scNextOcc.Width = 102;
            // 
            // scObs
            // 
            this.scObs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.scObs.DataPropertyName = "Obs";
            this.scObs.HeaderText = "Obs";
            this.scObs.Name = "scObs";
            this.scObs.ReadOnly = true;
            // 
            // scId
            // 
            this.scId.DataPropertyName = "Id";
            this.scId.HeaderText = "Id";
            this.scId.Name = "scId";
            this.scId.ReadOnly = true;
            this.scId.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Active";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Active";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Visible = false;
            // 
            // scheduleBindingSource
            // 
            this.scheduleBindingSource.DataSource = typeof(ScheduleFields);
            // 
            // logPage
            // 
            this.logPage.Controls.Add(this.logDelete);
            this.logPage.Controls.Add(this.groupBox5);
            this.logPage.Controls.Add(this.logEdit);
            this.logPage.Controls.Add(this.logAdd);
            this.logPage.Controls.Add(this.logDataGrid);
            this.logPage.Location = new System.Drawing.Point(4, 25);
            this.logPage.Name = "logPage";
            this.logPage.Padding = new System.Windows.Forms.Padding(3);
            this.logPage.Size = new System.Drawing.Size(713, 462);
            this.logPage.TabIndex = 6;
            this.logPage.Text = "Logs";
            this.logPage.UseVisualStyleBackColor = true;
            // 
            // logDelete
            // 
            this.logDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.logDelete.Location = new System.Drawing.Point(644, 428);
            this.logDelete.Name = "logDelete";
            this.logDelete.Size = new System.Drawing.Size(58, 24);
            this.logDelete.TabIndex = 4;
            this.logDelete.Text = "Dele&te";
            this.logDelete.UseVisualStyleBackColor = true;
            this.logDelete.Click += new System.EventHandler(this.logDelete_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.logDateTo);
            this.groupBox5.Controls.Add(this.logDateFrom);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.logText);
            this.groupBox5.Controls.Add(this.logTextLabel);
            this.groupBox5.Location = new System.Drawing.Point(4, 411);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(502, 48);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Filter log entries";
            // 
            // logDateTo
            // 
            this.logDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.logDateTo.Location = new System.Drawing.Point(408, 18);
            this.logDateTo.Name = "logDateTo";
            this.logDateTo.Size = new System.Drawing.Size(88, 20);
            this.logDateTo.TabIndex = 4;
            this.logDateTo.ValueChanged += new System.EventHandler(this.logDateFT_ValueChanged);
            // 
            // logDateFrom
            // 
            this.logDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.logDateFrom.Location = new System.Drawing.Point(316, 18);
            this.logDateFrom.Name = "logDateFrom";
            this.logDateFrom.Size = new System.Drawing.Size(88, 20);
            this.logDateFrom.TabIndex = 3;
            this.logDateFrom.ValueChanged += new System.EventHandler(this.logDateFT_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Changed &between";
            // 
            // logText
            // 
            this.logText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logText.Location = new System.Drawing.Point(34, 18);
            this.logText.Name = "logText";
            this.logText.Size = new System.Drawing.Size(181, 20);
            this.logText.TabIndex = 1;
            this.logText.TextChanged += new System.EventHandler(this.logText_TextChanged);
            // 
            // logTextLabel
            // 
            this.logTextLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.logTextLabel.AutoSize = true;
            this.logTextLabel.Location = new System.Drawing.Point(3, 22);
            this.logTextLabel.Name = "logTextLabel";
            this.logTextLabel.Size = new System.Drawing.Size(28, 13);
            this.logTextLabel.TabIndex = 0;
            this.logTextLabel.Text = "&Text";
            this.logTextLabel.DoubleClick += new System.EventHandler(this.logTextLabel_DoubleClick);
            // 
            // logEdit
            // 
            this.logEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.logEdit.Location = new System.Drawing.Point(578, 428);
            this.logEdit.Name = "logEdit";
            this.logEdit.Size = new System.Drawing.Size(58, 24);
            this.logEdit.TabIndex = 3;
            this.logEdit.Text = "&Edit";
            this.logEdit.UseVisualStyleBackColor = true;
            this.logEdit.Click += new System.EventHandler(this.logEdit_Click);
            // 
            // logAdd
            // 
            this.logAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.logAdd.Location = new System.Drawing.Point(512, 428);
            this.logAdd.Name = "logAdd";
            this.logAdd.Size = new System.Drawing.Size(58, 24);
            this.logAdd.TabIndex = 2;
            this.logAdd.Text = "A&dd";
            this.logAdd.UseVisualStyleBackColor = true;
            this.logAdd.Click += new System.EventHandler(this.logAdd_Click);
            // 
            // logDataGrid
            // 
            this.logDataGrid.AllowUserToAddRows = false;
            this.logDataGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.AliceBlue;
            this.logDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.logDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.logDataGrid.AutoGenerateColumns = false;
            this.logDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.logDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.logDateColumn,
            this.logShortTxtColumn,
            this.logIdColumn,
            this.logTxtColumn});
            this.logDataGrid.DataSource = this.logBindingSource;
            this.logDataGrid.Location = new System.Drawing.Point(0, 0);
            this.logDataGrid.Name = "logDataGrid";
            this.logDataGrid.ReadOnly = true;
            this.logDataGrid.RowHeadersVisible = false;
            this.logDataGrid.Size = new System.Drawing.Size(713, 405);
            this.logDataGrid.TabIndex = 0;
            this.logDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.logDataGrid_CellDoubleClick);
            // 
            // logDateColumn
            // 
            this.logDateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.logDateColumn.DataPropertyName = "DateStr";
            this.logDateColumn.HeaderText = "Date";
            this.logDateColumn.Name = "logDateColumn";
            this.logDateColumn.ReadOnly = true;
            this.logDateColumn.Width = 55;
            // 
            // logShortTxtColumn
            // 
            this.logShortTxtColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.logShortTxtColumn.DataPropertyName = "ShortTxt";
            this.logShortTxtColumn.HeaderText = "Text";
            this.logShortTxtColumn.Name = "logShortTxtColumn";
            this.logShortTxtColumn.ReadOnly = true;
            this.logShortTxtColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // logIdColumn
            // 
            this.logIdColumn.DataPropertyName = "Id";
            this.logIdColumn.HeaderText = "Id";
            this.logIdColumn.Name = "logIdColumn";
            this.logIdColumn.ReadOnly = true;
            this.logIdColumn.Visible = false;
            // 
            // logTxtColumn
            // 
            this.logTxtColumn.DataPropertyName = "Txt";
            this.logTxtColumn.HeaderText = "FullTxt";
            this.logTxtColumn.Name = "logTxtColumn";
            this.logTxtColumn.ReadOnly = true;
            this.logTxtColumn.Visible = false;
            // 
            // logBindingSource
            // 
            this.logBindingSource.DataSource = typeof(LogFields);
            // 
            // infoPage
            // 
            this.infoPage.Controls.Add(this.editKeywords);
            this.infoPage.Controls.Add(this.groupBox7);
            this.infoPage.Controls.Add(this.infoDelete);
            this.infoPage.Controls.Add(this.groupBox6);
            this.infoPage.Controls.Add(this.infoEdit);
            this.infoPage.Controls.Add(this.infoAdd);
            this.infoPage.Controls.Add(this.infoDataGrid);
            this.infoPage.Location = new System.Drawing.Point(4, 25);
            this.infoPage.Name = "infoPage";
            this.infoPage.Size = new System.Drawing.Size(713, 462);
            this.infoPage.TabIndex = 7;
            this.infoPage.Text = "Info center";
            this.infoPage.UseVisualStyleBackColor = true;
            // 
            // editKeywords
            // 
            this.editKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.editKeywords.Location = new System.Drawing.Point(578, 307);
            this.editKeywords.Name = "editKeywords";
            this.editKeywords.Size = new System.Drawing.Size(102, 24);
            this.editKeywords.TabIndex = 3;
            this.editKeywords.Text = "Manage &keywords";
            this.editKeywords.UseVisualStyleBackColor = true;
            this.editKeywords.Click += new System.EventHandler(this.editKeywords_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.groupBox7.Controls.Add(this.clearKwList);
            this.groupBox7.Controls.Add(this.delKwFromList);
            this.groupBox7.Controls.Add(this.addKwToList);
            this.groupBox7.Controls.Add(this.kwOrRadioButton);
            this.groupBox7.Controls.Add(this.kwAndRadioButton);
            this.groupBox7.Controls.Add(this.selectedKwList);
            this.groupBox7.Controls.Add(this.kwList);
            this.groupBox7.Location = new System.Drawing.Point(54, 291);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(495, 117);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Keyword filter";
            // 
            // clearKwList
            // 
            this.clearKwList.Location = new System.Drawing.Point(182, 81);
            this.clearKwList.Name = "clearKwList";
            this.clearKwList.Size = new System.Drawing.Size(75, 23);
            this.clearKwList.TabIndex = 3;
            this.clearKwList.Text = "&Clear";
            this.clearKwList.UseVisualStyleBackColor = true;
            this.clearKwList.Click += new System.EventHandler(this.clearKwList_Click);
            // 
            // delKwFromList
            // 
            this.delKwFromList.Location = new System.Drawing.Point(182, 54);
            this.delKwFromList.Name = "delKwFromList";
            this.delKwFromList.Size = new System.Drawing.Size(75, 23);
            this.delKwFromList.TabIndex = 2;
            this.delKwFromList.Text = "&<<<";
            this.delKwFromList.UseVisualStyleBackColor = true;
            this.delKwFromList.Click += new System.EventHandler(this.delKwFromList_Click);
            // 
            // addKwToList
            // 
            this.addKwToList.Location = new System.Drawing.Point(182, 27);
            this.addKwToList.Name = "addKwToList";
            this.addKwToList.Size = new System.Drawing.Size(75, 23);
            this.addKwToList.TabIndex = 1;
            this.addKwToList.Text = "&>>>";
            this.addKwToList.UseVisualStyleBackColor = true;
            this.addKwToList.Click += new System.EventHandler(this.addKwToList_Click);
            // 
            // kwOrRadioButton
            // 
            this.kwOrRadioButton.AutoSize = true;
            this.kwOrRadioButton.Location = new System.Drawing.Point(436, 67);
            this.kwOrRadioButton.Name = "kwOrRadioButton";
            this.kwOrRadioButton.Size = new System.Drawing.Size(36, 17);
            this.kwOrRadioButton.TabIndex = 6;
            this.kwOrRadioButton.Text = "&Or";
            this.kwOrRadioButton.UseVisualStyleBackColor = true;
            // 
            // kwAndRadioButton
            // 
            this.kwAndRadioButton.AutoSize = true;
            this.kwAndRadioButton.Checked = true;
            this.kwAndRadioButton.Location = new System.Drawing.Point(436, 38);
            this.kwAndRadioButton.Name = "kwAndRadioButton";
            this.kwAndRadioButton.Size = new System.Drawing.Size(44, 17);
            this.kwAndRadioButton.TabIndex = 5;
            this.kwAndRadioButton.TabStop = true;
            this.kwAndRadioButton.Text = "&And";
            this.kwAndRadioButton.UseVisualStyleBackColor = true;
            this.kwAndRadioButton.CheckedChanged += new System.EventHandler(this.kwAndRadioButton_CheckedChanged);
            // 
            // selectedKwList
            // 
            this.selectedKwList.FormattingEnabled = true;
            this.selectedKwList.Location = new System.Drawing.Point(274, 16);
            this.selectedKwList.Name = "selectedKwList";
            this.selectedKwList.Size = new System.Drawing.Size(139, 95);
            this.selectedKwList.Sorted = true;
            this.selectedKwList.TabIndex = 4;
            this.selectedKwList.DoubleClick += new System.EventHandler(this.selectedKwList_DoubleClick);
            // 
            // kwList
            // 
            this.kwList.FormattingEnabled = true;
            this.kwList.Location = new System.Drawing.Point(26, 16);
            this.kwList.Name = "kwList";
            this.kwList.Size = new System.Drawing.Size(139, 95);
            this.kwList.Sorted = true;
            this.kwList.TabIndex = 0;
            this.kwList.DoubleClick += new System.EventHandler(this.kwList_DoubleClick);
            // 
            // infoDelete
            // 
            this.infoDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infoDelete.Location = new System.Drawing.Point(644, 430);
            this.infoDelete.Name = "infoDelete";
            this.infoDelete.Size = new System.Drawing.Size(58, 24);
            this.infoDelete.TabIndex = 6;
            this.infoDelete.Text = "Dele&te";
            this.infoDelete.UseVisualStyleBackColor = true;
            this.infoDelete.Click += new System.EventHandler(this.infoDelete_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.infoTitleFilter);
            this.groupBox6.Controls.Add(this.infoSubjectLabel);
            this.groupBox6.Location = new System.Drawing.Point(4, 413);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(465, 48);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Filter info entries";
            // 
            // infoTitleFilter
            // 
            this.infoTitleFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoTitleFilter.Location = new System.Drawing.Point(36, 18);
            this.infoTitleFilter.MaxLength = 100;
            this.infoTitleFilter.Name = "infoTitleFilter";
            this.infoTitleFilter.Size = new System.Drawing.Size(422, 20);
            this.infoTitleFilter.TabIndex = 1;
            this.infoTitleFilter.TextChanged += new System.EventHandler(this.infoSubjectFilter_TextChanged);
            // 
            // infoSubjectLabel
            // 
            this.infoSubjectLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.infoSubjectLabel.AutoSize = true;
            this.infoSubjectLabel.Location = new System.Drawing.Point(6, 22);
            this.infoSubjectLabel.Name = "infoSubjectLabel";
            this.infoSubjectLabel.Size = new System.Drawing.Size(27, 13);
            this.infoSubjectLabel.TabIndex = 0;
            this.infoSubjectLabel.Text = "&Title";
            this.infoSubjectLabel.DoubleClick += new System.EventHandler(this.infoSubjectLabel_DoubleClick);
            // 
            // infoEdit
            // 
            this.infoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infoEdit.Location = new System.Drawing.Point(578, 430);
            this.infoEdit.Name = "infoEdit";
            this.infoEdit.Size = new System.Drawing.Size(58, 24);
            this.infoEdit.TabIndex = 5;
            this.infoEdit.Text = "&Edit";
            this.infoEdit.UseVisualStyleBackColor = true;
            this.infoEdit.Click += new System.EventHandler(this.infoEdit_Click);
            // 
            // infoAdd
            // 
            this.infoAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infoAdd.Location = new System.Drawing.Point(512, 430);
            this.infoAdd.Name = "infoAdd";
            this.infoAdd.Size = new System.Drawing.Size(58, 24);
            this.infoAdd.TabIndex = 4;
            this.infoAdd.Text = "A&dd";
            this.infoAdd.UseVisualStyleBackColor = true;
            this.infoAdd.Click += new System.EventHandler(this.infoAdd_Click);
            // 
            // infoDataGrid
            // 
            this.infoDataGrid.AllowUserToAddRows = false;
            this.infoDataGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.infoDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.infoDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoDataGrid.AutoGenerateColumns = false;
            this.infoDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.infoDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.infoDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.title,
            this.keywords,
            this.id});
            this.infoDataGrid.DataSource = this.infoBindingSource;
            this.infoDataGrid.Location = new System.Drawing.Point(0, 2);
            this.infoDataGrid.Name = "infoDataGrid";
            this.infoDataGrid.ReadOnly = true;
            this.infoDataGrid.RowHeadersVisible = false;
            this.infoDataGrid.Size = new System.Drawing.Size(713, 283);
            this.infoDataGrid.TabIndex = 0;
            this.infoDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.infoDataGrid_CellDoubleClick);
            // 
            // title
            // 
            this.title.DataPropertyName = "Title";
            this.title.HeaderText = "Title";
            this.title.Name = "title";
            this.title.ReadOnly = true;
            this.title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // keywords
            // 
            this.keywords.DataPropertyName = "Keywords";
            this.keywords.HeaderText = "Keywords";
            this.keywords.Name = "keywords";
            this.keywords.ReadOnly = true;
            this.keywords.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // id
            // 
            this.id.DataPropertyName = "Id";
            this.id.HeaderText = "Id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.id.Visible = false;
            // 
            // infoBindingSource
            // 
            this.infoBindingSource.DataSource = typeof(InfoFields);
            // 
            // notesPage
            // 
            this.notesPage.Controls.Add(this.reloadNotes);
            this.notesPage.Controls.Add(this.notesWrapTextCheck);
            this.notesPage.Controls.Add(this.notesTextBox);
            this.notesPage.Location = new System.Drawing.Point(4, 25);
            this.notesPage.Name = "notesPage";
            this.notesPage.Padding = new System.Windows.Forms.Padding(3);
            this.notesPage.Size = new System.Drawing.Size(713, 462);
            this.notesPage.TabIndex = 4;
            this.notesPage.Text = "Notes";
            this.notesPage.UseVisualStyleBackColor = true;
            this.notesPage.Click += new System.EventHandler(this.notesPage_Click);
            // 
            // reloadNotes
            // 
            this.reloadNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.reloadNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reloadNotes.Location = new System.Drawing.Point(3, 444);
            this.reloadNotes.Name = "reloadNotes";
            this.reloadNotes.Size = new System.Drawing.Size(39, 16);
            this.reloadNotes.TabIndex = 2;
            this.reloadNotes.Text = "Reload";
            this.reloadNotes.UseVisualStyleBackColor = true;
            this.reloadNotes.Click += new System.EventHandler(this.notesPage_Click);
            // 
            // notesWrapTextCheck
            // 
            this.notesWrapTextCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.notesWrapTextCheck.AutoSize = true;
            this.notesWrapTextCheck.Checked = true;
            this.notesWrapTextCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.notesWrapTextCheck.Location = new System.Drawing.Point(639, 446);
            this.notesWrapTextCheck.Name = "notesWrapTextCheck";
            this.notesWrapTextCheck.Size = new System.Drawing.Size(72, 17);
            this.notesWrapTextCheck.TabIndex = 1;
            this.notesWrapTextCheck.Text = "Wrap text";
            this.notesWrapTextCheck.UseVisualStyleBackColor = true;
            this.notesWrapTextCheck.CheckedChanged += new System.EventHandler(this.notesWrapTextCheck_CheckedChanged);
            // 
            // notesTextBox
            // 
            this.notesTextBox.AcceptsReturn = true;
            this.notesTextBox.AcceptsTab = true;
            this.notesTextBox.AllowDrop = true;
            this.notesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.Location = new System.Drawing.Point(3, 3);
            this.notesTextBox.MaxLength = 999999;
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.notesTextBox.Size = new System.Drawing.Size(707, 438);
            this.notesTextBox.TabIndex = 0;
            this.notesTextBox.TextChanged += new System.EventHandler(this.notesTextBox_TextChanged);
            this.notesTextBox.Leave += new System.EventHandler(this.notesTextBox_Leave);
            // 
            // passwordPage
            // 
            this.passwordPage.Controls.Add(this.lockPassPage);
            this.passwordPage.Controls.Add(this.passwordDelete);
            this.passwordPage.Controls.Add(this.groupBox4);
            this.passwordPage.Controls.Add(this.passwordEdit);
            this.passwordPage.Controls.Add(this.passwordAdd);
            this.passwordPage.Controls.Add(this.passwordDataGrid);
            this.passwordPage.Location = new System.Drawing.Point(4, 25);
            this.passwordPage.Name = "passwordPage";
            this.passwordPage.Padding = new System.Windows.Forms.Padding(3);
            this.passwordPage.Size = new System.Drawing.Size(713, 462);
            this.passwordPage.TabIndex = 5;
            this.passwordPage.Text = "Passwords";
            this.passwordPage.UseVisualStyleBackColor = true;
            // 
            // lockPassPage
            // 
            this.lockPassPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lockPassPage.Location = new System.Drawing.Point(395, 430);
            this.lockPassPage.Name = "lockPassPage";
            this.lockPassPage.Size = new System.Drawing.Size(96, 24);
            this.lockPassPage.TabIndex = 14;
            this.lockPassPage.Text = "&Lock page";
            this.lockPassPage.UseVisualStyleBackColor = true;
            this.lockPassPage.Click += new System.EventHandler(this.lockPassPage_Click);
            // 
            // passwordDelete
            // 
            this.passwordDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordDelete.Location = new System.Drawing.Point(644, 430);
            this.passwordDelete.Name = "passwordDelete";
            this.passwordDelete.Size = new System.Drawing.Size(58, 24);
            this.passwordDelete.TabIndex = 13;
            this.passwordDelete.Text = "Dele&te";
            this.passwordDelete.UseVisualStyleBackColor = true;
            this.passwordDelete.Click += new System.EventHandler(this.passwordDelete_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.passwordUsername);
            this.groupBox4.Controls.Add(this.passwordName);
            this.groupBox4.Controls.Add(this.passUsernameLabel);
            this.groupBox4.Controls.Add(this.passNameFilterLabel);
            this.groupBox4.Location = new System.Drawing.Point(2, 413);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(370, 48);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Filter passwords";
            // 
            // passwordUsername
            // 
            this.passwordUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordUsername.Location = new System.Drawing.Point(247, 19);
            this.passwordUsername.Name = "passwordUsername";
            this.passwordUsername.Size = new System.Drawing.Size(103, 20);
            this.passwordUsername.TabIndex = 3;
            this.passwordUsername.TextChanged += new System.EventHandler(this.passwordUsername_TextChanged);
            // 
            // passwordName
            // 
            this.passwordName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordName.Location = new System.Drawing.Point(71, 20);
            this.passwordName.Name = "passwordName";
            this.passwordName.Size = new System.Drawing.Size(111, 20);
            this.passwordName.TabIndex = 1;
            this.passwordName.TextChanged += new System.EventHandler(this.passwordName_TextChanged);
            // 
            // passUsernameLabel
            // 
            this.passUsernameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.passUsernameLabel.AutoSize = true;
            this.passUsernameLabel.Location = new System.Drawing.Point(188, 23);
            this.passUsernameLabel.Name = "passUsernameLabel";
            this.passUsernameLabel.Size = new System.Drawing.Size(55, 13);
            this.passUsernameLabel.TabIndex = 2;
            this.passUsernameLabel.Text = "&Username";
            this.passUsernameLabel.DoubleClick += new System.EventHandler(this.passUsernameLabel_DoubleClick);
            // 
            // passNameFilterLabel
            // 
            this.passNameFilterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.passNameFilterLabel.AutoSize = true;
            this.passNameFilterLabel.Location = new System.Drawing.Point(6, 24);
            this.passNameFilterLabel.Name = "passNameFilterLabel";
            this.passNameFilterLabel.Size = new System.Drawing.Size(62, 13);
            this.passNameFilterLabel.TabIndex = 0;
            this.passNameFilterLabel.Text = "&Name/URL";
            this.passNameFilterLabel.DoubleClick += new System.EventHandler(this.passNameFilterLabel_DoubleClick);
            // 
            // passwordEdit
            // 
            this.passwordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordEdit.Location = new System.Drawing.Point(577, 430);
            this.passwordEdit.Name = "passwordEdit";
            this.passwordEdit.Size = new System.Drawing.Size(58, 24);
            this.passwordEdit.TabIndex = 12;
            this.passwordEdit.Text = "&Edit";
            this.passwordEdit.UseVisualStyleBackColor = true;
            this.passwordEdit.Click += new System.EventHandler(this.passwordEdit_Click);
            // 
            // passwordAdd
            // 
            this.passwordAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordAdd.Location = new System.Drawing.Point(510, 430);
            this.passwordAdd.Name = "passwordAdd";
            this.passwordAdd.Size = new System.Drawing.Size(58, 24);
            this.passwordAdd.TabIndex = 11;
            this.passwordAdd.Text = "A&dd";
            this.passwordAdd.UseVisualStyleBackColor = true;
            this.passwordAdd.Click += new System.EventHandler(this.passwordAdd_Click);
            // 
            // passwordDataGrid
            // 
            this.passwordDataGrid.AllowUserToAddRows = false;
            this.passwordDataGrid.AllowUserToDeleteRows = false;
            this.passwordDataGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.AliceBlue;
            this.passwordDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.passwordDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordDataGrid.AutoGenerateColumns = false;
            this.passwordDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.passwordDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.passwordDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pwName,
            this.pwUrl,
            this.pwUsername,
            this.copyPasswordBtn,
            this.showPasswordBtn,
            this.pwPassword,
            this.Guid,
            this.pwId});
            this.passwordDataGrid.DataSource = this.passwordBindingSource;
            this.passwordDataGrid.Location = new System.Drawing.Point(0, 0);
            this.passwordDataGrid.Name = "passwordDataGrid";
            this.passwordDataGrid.ReadOnly = true;
            this.passwordDataGrid.RowHeadersVisible = false;
            this.passwordDataGrid.Size = new System.Drawing.Size(713, 408);
            this.passwordDataGrid.TabIndex = 9;
            this.passwordDataGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.passwordDataGrid_CellContentClick);
            this.passwordDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.passwordDataGrid_CellDoubleClick);
            this.passwordDataGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.passwordDataGrid_CellMouseDown);
            this.passwordDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.passwordDataGrid_CellMouseUp);
            this.passwordDataGrid.Sorted += new System.EventHandler(this.passwordDataGrid_Sorted);
            // 
            // pwName
            // 
            this.pwName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.pwName.DataPropertyName = "Name";
            this.pwName.HeaderText = "Name";
            this.pwName.Name = "pwName";
            this.pwName.ReadOnly = true;
            this.pwName.Width = 60;
            // 
            // pwUrl
            // 
            this.pwUrl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pwUrl.DataPropertyName = "Url";
            this.pwUrl.HeaderText = "Location";
            this.pwUrl.LinkColor = System.Drawing.Color.Black;
            this.pwUrl.Name = "pwUrl";
            this.pwUrl.ReadOnly = true;
            this.pwUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.pwUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.pwUrl.TrackVisitedState = false;
            this.pwUrl.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // pwUsername
            // 
            this.pwUsername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pwUsername.DataPropertyName = "Username";
            this.pwUsername.HeaderText = "Username";
            this.pwUsername.Name = "pwUsername";
            this.pwUsername.ReadOnly = true;
            this.pwUsername.Width = 80;
            // 
            // copyPasswordBtn
            // 
            this.copyPasswordBtn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.copyPasswordBtn.HeaderText = "Password ...";
            this.copyPasswordBtn.Name = "copyPasswordBtn";
            this.copyPasswordBtn.ReadOnly = true;
            this.copyPasswordBtn.Text = "Copy";
            this.copyPasswordBtn.UseColumnTextForButtonValue = true;
            this.copyPasswordBtn.Width = 71;
            // 
            // showPasswordBtn
            // 
            this.showPasswordBtn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.showPasswordBtn.HeaderText = "Password ...";
            this.showPasswordBtn.Name = "showPasswordBtn";
            this.showPasswordBtn.ReadOnly = true;
            this.showPasswordBtn.Text = "Show";
            this.showPasswordBtn.UseColumnTextForButtonValue = true;
            this.showPasswordBtn.Width = 71;
            // 
            // pwPassword
            // 
            this.pwPassword.DataPropertyName = "Password";
            this.pwPassword.HeaderText = "Password";
            this.pwPassword.Name = "pwPassword";
            this.pwPassword.ReadOnly = true;
            this.pwPassword.Visible = false;
            // 
            // Guid
            // 
            this.Guid.DataPropertyName = "Guid";
            this.Guid.HeaderText = "Guid";
            this.Guid.Name = "Guid";
            this.Guid.ReadOnly = true;
            this.Guid.Visible = false;
            // 
            // pwId
            // 
            this.pwId.DataPropertyName = "Id";
            this.pwId.HeaderText = "Id";
            this.pwId.Name = "pwId";
            this.pwId.ReadOnly = true;
            this.pwId.Visible = false;
            // 
            // passwordBindingSource
            // 
            this.passwordBindingSource.DataSource = typeof(PasswordFields);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // importDataFileDialog
            // 
            this.importDataFileDialog.DefaultExt = "zip";
            this.importDataFileDialog.Filter = "Data archives|*.zip|All files|*.*";
            // 
            // passwordToolTip
            // 
            this.passwordToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipText = "loading ....";
            this.notifyIcon.BalloonTipTitle = "Now is:";
            this.notifyIcon.ContextMenuStrip = this.iconContextMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "loading ....";
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.BalloonTipClosed += new System.EventHandler(this.notifyIcon_BalloonTipClosed);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // iconContextMenu
            // 
            this.iconContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openStripMenuItem,
            this.viewstatusToolStripMenuItem,
            this.toolStripSeparator4,
            this.showcalendarToolStripMenuItem,
            this.toolStripSeparator9,
            this.enablenosleepModeToolStripMenuItem,
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem,
            this.toolStripSeparator10,
            this.exittoolStripContextMenuItem});
            this.iconContextMenu.Name = "iconContextMenu";
            this.iconContextMenu.Size = new System.Drawing.Size(305, 154);
            // 
            // openStripMenuItem
            // 
            this.openStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.openStripMenuItem.Name = "openStripMenuItem";
            this.openStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.openStripMenuItem.Text = "&Open";
            this.openStripMenuItem.Click += new System.EventHandler(this.openStripMenuItem_Click);
            // 
            // viewstatusToolStripMenuItem
            // 
            this.viewstatusToolStripMenuItem.Name = "viewstatusToolStripMenuItem";
            this.viewstatusToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.viewstatusToolStripMenuItem.Text = "View &status";
            this.viewstatusToolStripMenuItem.Click += new System.EventHandler(this.viewstatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(301, 6);
            // 
            // showcalendarToolStripMenuItem
            // 
            this.showcalendarToolStripMenuItem.Name = "showcalendarToolStripMenuItem";
            this.showcalendarToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.showcalendarToolStripMenuItem.Text = "Show &calendar";
            this.showcalendarToolStripMenuItem.Click += new System.EventHandler(this.showcalendarToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(301, 6);
            // 
            // enablenosleepModeToolStripMenuItem
            // 
            this.enablenosleepModeToolStripMenuItem.CheckOnClick = true;
            this.enablenosleepModeToolStripMenuItem.Name = "enablenosleepModeToolStripMenuItem";
            this.enablenosleepModeToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.enablenosleepModeToolStripMenuItem.Text = "Enable &no-sleep mode";
            this.enablenosleepModeToolStripMenuItem.Click += new System.EventHandler(this.enablenosleepModeToolStripMenuItem_Click);
            // 
            // disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem
            // 
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Checked = true;
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.CheckOnClick = true;
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Name = "disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem";
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Text = "&Disable alarms when fullscreen app running";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(301, 6);
            // 
            // exittoolStripContextMenuItem
            // 
            this.exittoolStripContextMenuItem.Name = "exittoolStripContextMenuItem";
            this.exittoolStripContextMenuItem.Size = new System.Drawing.Size(304, 22);
            this.exittoolStripContextMenuItem.Text = "E&xit";
            this.exittoolStripContextMenuItem.Click += new System.EventHandler(this.exittoolStripContextMenuItem_Click);
            // 
            // backupOpenFileDialog
            // 
            this.backupOpenFileDialog.DefaultExt = "*.zip";
            this.backupOpenFileDialog.Filter = "Zip archive|*.zip";
            this.backupOpenFileDialog.InitialDirectory = "%DOCUMENTS%";
            // 
            // dbSyncOpenFileDialog
            // 
            this.dbSyncOpenFileDialog.DefaultExt = "*.db";
            this.dbSyncOpenFileDialog.Filter = "DB file|*.db|All files|*.*";
            this.dbSyncOpenFileDialog.InitialDirectory = "%DOCUMENTS%";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(198, 6);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 539);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TalveRel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.contactPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contactDataGrid)).EndInit();
            this.contactsContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).EndInit();
            this.calendarPage.ResumeLayout(false);
            this.eventPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventtypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDataGrid)).EndInit();
            this.alarmsContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventBindingSource)).EndInit();
            this.schedulePage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleBindingSource)).EndInit();
            this.logPage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logBindingSource)).EndInit();
            this.infoPage.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoBindingSource)).EndInit();
            this.notesPage.ResumeLayout(false);
            this.notesPage.PerformLayout();
            this.passwordPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.passwordDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordBindingSource)).EndInit();
            this.iconContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
