namespace TalveRel {

    partial class EditEvent {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.name = new System.Windows.Forms.TextBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.eventType = new System.Windows.Forms.ComboBox();
            this.eventtypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.allDayCheck = new System.Windows.Forms.CheckBox();
            this.calcAgeCheck = new System.Windows.Forms.CheckBox();
            this.label3 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.frequency = new System.Windows.Forms.ComboBox();
            this.frequencyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label4 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.specialGroupBox = new System.Windows.Forms.GroupBox();
            this.posInMonth = new System.Windows.Forms.ComboBox();
            this.dayOfWeek = new System.Windows.Forms.ComboBox();
            this.label5 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.enableSpecialCheck = new System.Windows.Forms.CheckBox();
            this.startDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.endDate = new System.Windows.Forms.DateTimePicker();
            this.endDateCheck = new System.Windows.Forms.CheckBox();
            this.label7 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.alarmLeadTimeVal = new System.Windows.Forms.NumericUpDown();
            this.activeCheck = new System.Windows.Forms.CheckBox();
            this.label8 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.obs = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.alarmLeadTimeUnit = new System.Windows.Forms.ComboBox();
            this.startHour = new System.Windows.Forms.NumericUpDown();
            this.startMinute = new System.Windows.Forms.NumericUpDown();
            this.endHour = new System.Windows.Forms.NumericUpDown();
            this.endMinute = new System.Windows.Forms.NumericUpDown();
            this.label9 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.label10 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.changeDate = new System.Windows.Forms.DateTimePicker();
            this.creationDate = new System.Windows.Forms.DateTimePicker();
            this.createChangedGroupBox = new System.Windows.Forms.GroupBox();
            this.label11 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.recStep = new System.Windows.Forms.NumericUpDown();
            this.ageInYears = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.autoDelete = new System.Windows.Forms.CheckBox();
            this.addMore = new System.Windows.Forms.CheckBox();
            this.liveLink = new System.Windows.Forms.LinkLabel();
            this.startAmPm = new System.Windows.Forms.ComboBox();
            this.endAmPm = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.eventtypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyBindingSource)).BeginInit();
            this.specialGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinute)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recStep)).BeginInit();
            this.SuspendLayout();
            // 
            // name
            // 
            this.name.Location = new System.Drawing.Point(82, 19);
            this.name.MaxLength = 100;
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(299, 20);
            this.name.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Type";
            // 
            // eventType
            // 
            this.eventType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.eventType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.eventType.DataSource = this.eventtypeBindingSource;
            this.eventType.DisplayMember = "Name";
            this.eventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventType.FormattingEnabled = true;
            this.eventType.Location = new System.Drawing.Point(82, 51);
            this.eventType.MaxLength = 100;
            this.eventType.Name = "eventType";
            this.eventType.Size = new System.Drawing.Size(200, 21);
            this.eventType.TabIndex = 4;
            this.eventType.ValueMember = "Id";
            // 
            // eventtypeBindingSource
            // 
            this.eventtypeBindingSource.DataSource = typeof(TalveRel.Event_types);
            // 
            // allDayCheck
            // 
            this.allDayCheck.AutoSize = true;
            this.allDayCheck.Checked = true;
            this.allDayCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allDayCheck.Location = new System.Drawing.Point(324, 53);
            this.allDayCheck.Name = "allDayCheck";
            this.allDayCheck.Size = new System.Drawing.Size(57, 17);
            this.allDayCheck.TabIndex = 5;
            this.allDayCheck.Text = "All &day";
            this.allDayCheck.UseVisualStyleBackColor = true;
            this.allDayCheck.CheckedChanged += new System.EventHandler(this.allDayCheck_CheckedChanged);
            // 
            // calcAgeCheck
            // 
            this.calcAgeCheck.AutoSize = true;
            this.calcAgeCheck.Location = new System.Drawing.Point(420, 53);
            this.calcAgeCheck.Name = "calcAgeCheck";
            this.calcAgeCheck.Size = new System.Drawing.Size(91, 17);
            this.calcAgeCheck.TabIndex = 6;
            this.calcAgeCheck.Text = "Calculate a&ge";
            this.calcAgeCheck.UseVisualStyleBackColor = true;
            this.calcAgeCheck.CheckedChanged += new System.EventHandler(this.calcAgeCheck_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "&Frequency";
            // 
            // frequency
            // 
            this.frequency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.frequency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.frequency.DataSource = this.frequencyBindingSource;
            this.frequency.DisplayMember = "Name";
            this.frequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequency.FormattingEnabled = true;
            this.frequency.Location = new System.Drawing.Point(82, 84);
            this.frequency.MaxLength = 100;
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(200, 21);
            this.frequency.TabIndex = 8;
            this.frequency.ValueMember = "Id";
            this.frequency.SelectedIndexChanged += new System.EventHandler(this.frequency_SelectedIndexChanged);
            // 
            // frequencyBindingSource
            // 
            this.frequencyBindingSource.DataSource = typeof(TalveRel.Frequency);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(99, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Day of week";
            // 
            // specialGroupBox
            // 
            this.specialGroupBox.Controls.Add(this.posInMonth);
            this.specialGroupBox.Controls.Add(this.dayOfWeek);
            this.specialGroupBox.Controls.Add(this.label5);
            this.specialGroupBox.Controls.Add(this.enableSpecialCheck);
            this.specialGroupBox.Controls.Add(this.label4);
            this.specialGroupBox.Location = new System.Drawing.Point(10, 144);
            this.specialGroupBox.Name = "specialGroupBox";
            this.specialGroupBox.Size = new System.Drawing.Size(501, 51);
            this.specialGroupBox.TabIndex = 16;
            this.specialGroupBox.TabStop = false;
            this.specialGroupBox.Text = "Special";
            // 
            // posInMonth
            // 
            this.posInMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.posInMonth.Enabled = false;
            this.posInMonth.FormattingEnabled = true;
            this.posInMonth.Items.AddRange(new object[] {
            "First",
            "Second",
            "Third",
            "Fourth",
            "Last"});
            this.posInMonth.Location = new System.Drawing.Point(379, 20);
            this.posInMonth.Name = "posInMonth";
            this.posInMonth.Size = new System.Drawing.Size(108, 21);
            this.posInMonth.TabIndex = 4;
            // 
            // dayOfWeek
            // 
            this.dayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayOfWeek.Enabled = false;
            this.dayOfWeek.FormattingEnabled = true;
            this.dayOfWeek.Location = new System.Drawing.Point(170, 20);
            this.dayOfWeek.Name = "dayOfWeek";
            this.dayOfWeek.Size = new System.Drawing.Size(102, 21);
            this.dayOfWeek.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(289, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Position in month";
            // 
            // enableSpecialCheck
            // 
            this.enableSpecialCheck.AutoSize = true;
            this.enableSpecialCheck.Location = new System.Drawing.Point(16, 22);
            this.enableSpecialCheck.Name = "enableSpecialCheck";
            this.enableSpecialCheck.Size = new System.Drawing.Size(59, 17);
            this.enableSpecialCheck.TabIndex = 0;
            this.enableSpecialCheck.Text = "Ena&ble";
            this.enableSpecialCheck.UseVisualStyleBackColor = true;
            this.enableSpecialCheck.CheckedChanged += new System.EventHandler(this.enableSpecialCheck_CheckedChanged);
            // 
            // startDate
            // 
            this.startDate.CustomFormat = "";
            this.startDate.Location = new System.Drawing.Point(82, 209);
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(200, 20);
            this.startDate.TabIndex = 18;
            this.startDate.ValueChanged += new System.EventHandler(this.startDate_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 213);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Sta&rt date";
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "";
            this.endDate.Enabled = false;
            this.endDate.Location = new System.Drawing.Point(82, 240);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(200, 20);
            this.endDate.TabIndex = 24;
            // 
            // endDateCheck
            // 
            this.endDateCheck.AutoSize = true;
            this.endDateCheck.Location = new System.Drawing.Point(10, 242);
            this.endDateCheck.Name = "endDateCheck";
            this.endDateCheck.Size = new System.Drawing.Size(69, 17);
            this.endDateCheck.TabIndex = 23;
            this.endDateCheck.Text = "&End date";
            this.endDateCheck.UseVisualStyleBackColor = true;
            this.endDateCheck.CheckedChanged += new System.EventHandler(this.endDateCheck_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Alarm &lead time";
            // 
            // alarmLeadTimeVal
            // 
            this.alarmLeadTimeVal.Location = new System.Drawing.Point(82, 117);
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
            this.alarmLeadTimeVal.TabIndex = 12;
            this.alarmLeadTimeVal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // activeCheck
            // 
            this.activeCheck.AutoSize = true;
            this.activeCheck.Checked = true;
            this.activeCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.activeCheck.Location = new System.Drawing.Point(420, 21);
            this.activeCheck.Name = "activeCheck";
            this.activeCheck.Size = new System.Drawing.Size(56, 17);
            this.activeCheck.TabIndex = 2;
            this.activeCheck.Text = "&Active";
            this.activeCheck.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 277);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 30;
            this.label8.Text = "Observations";
            // 
            // obs
            // 
            this.obs.AcceptsReturn = true;
            this.obs.Location = new System.Drawing.Point(82, 274);
            this.obs.MaxLength = 250;
            this.obs.Multiline = true;
            this.obs.Name = "obs";
            this.obs.Size = new System.Drawing.Size(429, 75);
            this.obs.TabIndex = 31;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(176, 423);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 34;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(269, 423);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 35;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // alarmLeadTimeUnit
            // 
            this.alarmLeadTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alarmLeadTimeUnit.FormattingEnabled = true;
            this.alarmLeadTimeUnit.Items.AddRange(new object[] {
            "Minutes",
            "Hours",
            "Days"});
            this.alarmLeadTimeUnit.Location = new System.Drawing.Point(147, 117);
            this.alarmLeadTimeUnit.Name = "alarmLeadTimeUnit";
            this.alarmLeadTimeUnit.Size = new System.Drawing.Size(135, 21);
            this.alarmLeadTimeUnit.TabIndex = 13;
            // 
            // startHour
            // 
            this.startHour.Enabled = false;
            this.startHour.Location = new System.Drawing.Point(294, 209);
            this.startHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.startHour.Name = "startHour";
            this.startHour.Size = new System.Drawing.Size(41, 20);
            this.startHour.TabIndex = 19;
            // 
            // startMinute
            // 
            this.startMinute.Enabled = false;
            this.startMinute.Location = new System.Drawing.Point(348, 209);
            this.startMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.startMinute.Name = "startMinute";
            this.startMinute.Size = new System.Drawing.Size(41, 20);
            this.startMinute.TabIndex = 21;
            // 
            // endHour
            // 
            this.endHour.Enabled = false;
            this.endHour.Location = new System.Drawing.Point(294, 240);
            this.endHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.endHour.Name = "endHour";
            this.endHour.Size = new System.Drawing.Size(41, 20);
            this.endHour.TabIndex = 25;
            // 
            // endMinute
            // 
            this.endMinute.Enabled = false;
            this.endMinute.Location = new System.Drawing.Point(348, 240);
            this.endMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.endMinute.Name = "endMinute";
            this.endMinute.Size = new System.Drawing.Size(41, 20);
            this.endMinute.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(336, 213);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = ":";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(336, 244);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 26;
            this.label10.Text = ":";
            // 
            // changeDate
            // 
            this.changeDate.Enabled = false;
            this.changeDate.Location = new System.Drawing.Point(266, 22);
            this.changeDate.Name = "changeDate";
            this.changeDate.Size = new System.Drawing.Size(200, 20);
            this.changeDate.TabIndex = 1;
            // 
            // creationDate
            // 
            this.creationDate.Enabled = false;
            this.creationDate.Location = new System.Drawing.Point(35, 22);
            this.creationDate.Name = "creationDate";
            this.creationDate.Size = new System.Drawing.Size(200, 20);
            this.creationDate.TabIndex = 0;
            // 
            // createChangedGroupBox
            // 
            this.createChangedGroupBox.Controls.Add(this.creationDate);
            this.createChangedGroupBox.Controls.Add(this.changeDate);
            this.createChangedGroupBox.Location = new System.Drawing.Point(10, 357);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(501, 51);
            this.createChangedGroupBox.TabIndex = 32;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(321, 88);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "&Step";
            // 
            // recStep
            // 
            this.recStep.Location = new System.Drawing.Point(356, 84);
            this.recStep.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.recStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.recStep.Name = "recStep";
            this.recStep.Size = new System.Drawing.Size(65, 20);
            this.recStep.TabIndex = 10;
            this.recStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ageInYears
            // 
            this.ageInYears.Location = new System.Drawing.Point(454, 76);
            this.ageInYears.Name = "ageInYears";
            this.ageInYears.Size = new System.Drawing.Size(57, 50);
            this.ageInYears.TabIndex = 37;
            this.ageInYears.Text = "years";
            this.ageInYears.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ageInYears.Visible = false;
            // 
            // doNotSync
            // 
            this.doNotSync.Location = new System.Drawing.Point(324, 110);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(82, 38);
            this.doNotSync.TabIndex = 14;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // autoDelete
            // 
            this.autoDelete.Enabled = false;
            this.autoDelete.Location = new System.Drawing.Point(457, 231);
            this.autoDelete.Name = "autoDelete";
            this.autoDelete.Size = new System.Drawing.Size(57, 38);
            this.autoDelete.TabIndex = 29;
            this.autoDelete.Text = "Auto &delete";
            this.autoDelete.UseVisualStyleBackColor = true;
            // 
            // addMore
            // 
            this.addMore.AutoSize = true;
            this.addMore.Location = new System.Drawing.Point(440, 427);
            this.addMore.Name = "addMore";
            this.addMore.Size = new System.Drawing.Size(71, 17);
            this.addMore.TabIndex = 36;
            this.addMore.Text = "Add more";
            this.addMore.UseVisualStyleBackColor = true;
            // 
            // liveLink
            // 
            this.liveLink.AutoSize = true;
            this.liveLink.Location = new System.Drawing.Point(7, 428);
            this.liveLink.Name = "liveLink";
            this.liveLink.Size = new System.Drawing.Size(102, 13);
            this.liveLink.TabIndex = 33;
            this.liveLink.TabStop = true;
            this.liveLink.Text = "On Google calendar";
            this.liveLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liveLink_LinkClicked);
            // 
            // startAmPm
            // 
            this.startAmPm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startAmPm.Enabled = false;
            this.startAmPm.FormattingEnabled = true;
            this.startAmPm.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.startAmPm.Location = new System.Drawing.Point(399, 209);
            this.startAmPm.Name = "startAmPm";
            this.startAmPm.Size = new System.Drawing.Size(46, 21);
            this.startAmPm.TabIndex = 22;
            this.startAmPm.Visible = false;
            // 
            // endAmPm
            // 
            this.endAmPm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.endAmPm.Enabled = false;
            this.endAmPm.FormattingEnabled = true;
            this.endAmPm.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.endAmPm.Location = new System.Drawing.Point(399, 240);
            this.endAmPm.Name = "endAmPm";
            this.endAmPm.Size = new System.Drawing.Size(46, 21);
            this.endAmPm.TabIndex = 28;
            this.endAmPm.Visible = false;
            // 
            // EditEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(520, 454);
            this.Controls.Add(this.endAmPm);
            this.Controls.Add(this.startAmPm);
            this.Controls.Add(this.liveLink);
            this.Controls.Add(this.addMore);
            this.Controls.Add(this.autoDelete);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.ageInYears);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.recStep);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.endMinute);
            this.Controls.Add(this.endHour);
            this.Controls.Add(this.startMinute);
            this.Controls.Add(this.startHour);
            this.Controls.Add(this.alarmLeadTimeUnit);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.obs);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.activeCheck);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.alarmLeadTimeVal);
            this.Controls.Add(this.endDateCheck);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.specialGroupBox);
            this.Controls.Add(this.frequency);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.calcAgeCheck);
            this.Controls.Add(this.allDayCheck);
            this.Controls.Add(this.eventType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditEvent";
            this.ShowInTaskbar = false;
            this.Text = "Edit event";
            ((System.ComponentModel.ISupportInitialize)(this.eventtypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyBindingSource)).EndInit();
            this.specialGroupBox.ResumeLayout(false);
            this.specialGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmLeadTimeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinute)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox name;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label1;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label2;
        private System.Windows.Forms.ComboBox eventType;
        private System.Windows.Forms.BindingSource eventtypeBindingSource;
        private System.Windows.Forms.CheckBox allDayCheck;
        private System.Windows.Forms.CheckBox calcAgeCheck;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label3;
        private System.Windows.Forms.ComboBox frequency;
        private System.Windows.Forms.BindingSource frequencyBindingSource;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label4;
        private System.Windows.Forms.GroupBox specialGroupBox;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label5;
        private System.Windows.Forms.CheckBox enableSpecialCheck;
        private System.Windows.Forms.DateTimePicker startDate;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label6;
        private System.Windows.Forms.DateTimePicker endDate;
        private System.Windows.Forms.CheckBox endDateCheck;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label7;
        private System.Windows.Forms.NumericUpDown alarmLeadTimeVal;
        private System.Windows.Forms.CheckBox activeCheck;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label8;
        private System.Windows.Forms.TextBox obs;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.ComboBox posInMonth;
        private System.Windows.Forms.ComboBox dayOfWeek;
        private System.Windows.Forms.ComboBox alarmLeadTimeUnit;
        private System.Windows.Forms.NumericUpDown startHour;
        private System.Windows.Forms.NumericUpDown startMinute;
        private System.Windows.Forms.NumericUpDown endHour;
        private System.Windows.Forms.NumericUpDown endMinute;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label9;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label10;
        private System.Windows.Forms.DateTimePicker changeDate;
        private System.Windows.Forms.DateTimePicker creationDate;
        private System.Windows.Forms.GroupBox createChangedGroupBox;
        private LorsaRix.BbCsWinFormLib.DblClickLabel label11;
        private System.Windows.Forms.NumericUpDown recStep;
        private LorsaRix.BbCsWinFormLib.DblClickLabel ageInYears;
        private System.Windows.Forms.CheckBox doNotSync;
        private System.Windows.Forms.CheckBox autoDelete;
        private System.Windows.Forms.CheckBox addMore;
        private System.Windows.Forms.LinkLabel liveLink;
        private System.Windows.Forms.ComboBox startAmPm;
        private System.Windows.Forms.ComboBox endAmPm;
    }
}
