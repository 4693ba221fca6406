/*
 * Windows Forms dialog that creates or edits a scheduled program launch, meaning a Schedule with
 * its Alarm, stored through Program.TrEnt. Each constructor builds the controls, calls Init to fit
 * the hour pickers to the culture's clock and load the lists, and in edit mode copies the stored
 * alarm into the controls. ok_Click validates the input, turns the pickers back into start and end
 * DateTimes, writes them into a new or existing Schedule and Alarm, and saves with notifications
 * suspended. The sch field is shared state: while it is null, the next OK creates a new record.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;

namespace TalveRel
{
    public class EditSchedule : Form
    {
        /// <summary>
        /// False when the culture's long time pattern ends in the AM/PM designator "tt", ignoring
        /// case. For example, "h:mm:ss tt" gives 12-hour mode and "HH:mm:ss" gives 24-hour mode.
        /// </summary>
        private readonly bool use24h = !Program.CrtCulture.DateTimeFormat.LongTimePattern.EndsWith("tt",
                StringComparison.CurrentCultureIgnoreCase);
        /// <summary>
        /// Null until an existing record is loaded or the first OK succeeds. ok_Click creates a new
        /// Schedule while this is null, and add-more mode sets it back to null.
        /// </summary>
        private Schedule sch = null;
        /// <summary>
        /// When true, ok_Click links the alarm to the schedule and adds it to the set before
        /// saving. For an edit, the already loaded entity is just saved.
        /// </summary>
        private readonly bool insert;

        private System.ComponentModel.IContainer components = null;
        private TextBox descr;
        private DblClickLabel label1;
        private DblClickLabel label3;
        private ComboBox frequency;
        private BindingSource frequencyBindingSource;
        private DblClickLabel label4;
        private GroupBox specialGroupBox;
        private DblClickLabel label5;
        private CheckBox enableSpecialCheck;
        private DateTimePicker startDate;
        private DblClickLabel label6;
        private DateTimePicker endDate;
        private CheckBox endDateCheck;
        private CheckBox activeCheck;
        private DblClickLabel label8;
        private TextBox obs;
        private Button ok;
        private Button cancel;
        private ComboBox posInMonth;
        private ComboBox dayOfWeek;
        private NumericUpDown startHour;
        private NumericUpDown startMinute;
        private NumericUpDown endHour;
        private NumericUpDown endMinute;
        private DblClickLabel label9;
        private DblClickLabel label10;
        private DateTimePicker changeDate;
        private DateTimePicker creationDate;
        private GroupBox createChangedGroupBox;
        private DblClickLabel label11;
        private NumericUpDown recStep;
        private DblClickLabel label2;
        private TextBox command;
        private DblClickLabel label12;
        private TextBox arguments;
        private Button browse;
        private OpenFileDialog openFileDialog;
        private CheckBox doNotSync;
        private CheckBox autoDelete;
        private CheckBox addMore;
        private ComboBox endAmPm;
        private ComboBox startAmPm;

        /// <summary>
        /// Holds the saved record after OK. It is null if the dialog was cancelled before any save.
        /// </summary>
        public Schedule Schedule { get { return sch; } }

        /// <summary>
        /// New-schedule mode: the frequency defaults to the entry whose name is "monthly" in any
        /// case, and the creation and change dates are hidden.
        /// </summary>
        public EditSchedule()
        {
            InitializeComponent();
            insert = true;
            Init();
            // Single throws if no frequency or more than one frequency has that name.
            frequency.SelectedItem = Program.TrEnt.Frequencies.Where(f => f.Name.ToLower() == "monthly").Single();
            createChangedGroupBox.Visible = false;
        }

        public EditSchedule(DateTime startDT) : this()
        {
            // Only the date part of startDT reaches the saved start, because ok_Click takes the
            // hour and minute from the numeric pickers, which are not set here.
            startDate.Value = startDT;
        }

        /// <summary>
        /// Edit mode: loads the schedule whose Alarm_id matches the id. Single throws if there is
        /// no such schedule.
        /// </summary>
        public EditSchedule(long scheduleId)
        {
            InitializeComponent();
            insert = false;
            Init();

            sch = Program.TrEnt.Schedules.Where(s => s.Alarm_id == scheduleId).Single();
            descr.Text = sch.Description;
            command.Text = sch.Command;
            arguments.Text = sch.Arguments;
            activeCheck.Checked = sch.Alarm.Active;
            // Selecting by value works because the combo's ValueMember is "Id".
            frequency.SelectedValue = sch.Alarm.Frequency_id;
            recStep.Value = sch.Alarm.Step;
            autoDelete.Checked = sch.Alarm.Autodelete;
            doNotSync.Checked = sch.Alarm.Do_not_sync;

            // The special rule is restored only when both values are present. Day_of_week is
            // 1-based, so 3 maps to index 2. Pos_in_month -1 maps to the last item, "Last", and 1
            // to 4 map to "First" to "Fourth".
            if (sch.Alarm.Day_of_week.HasValue && sch.Alarm.Pos_in_month.HasValue)
            {
                enableSpecialCheck.Checked = true;
                dayOfWeek.SelectedIndex = sch.Alarm.Day_of_week.Value - 1;
                if (sch.Alarm.Pos_in_month.Value == -1)
                {
                    posInMonth.SelectedIndex = posInMonth.Items.Count - 1;
                }
                else
                {
                    posInMonth.SelectedIndex = sch.Alarm.Pos_in_month.Value - 1;
                }
            }


            startDate.Value = sch.Alarm.Start_date;
            if (use24h)
            {
                startHour.Value = sch.Alarm.Start_date.Hour;
            }
            else
            {
                // Item1 is shown as the hour and Item2 is used as the AM/PM index, with 0 for AM
                // and 1 for PM in the item order.
                Tuple<int, int> startTime = DateCalc.Time24To12(sch.Alarm.Start_date);
                startHour.Value = startTime.Item1;
                startAmPm.SelectedIndex = startTime.Item2;
            }
            startMinute.Value = sch.Alarm.Start_date.Minute;

            // Checking the box fires endDateCheck_CheckedChanged, which enables the end-time
            // controls.
            if (sch.Alarm.End_date.HasValue)
            {
                endDateCheck.Checked = true;
                endDate.Value = sch.Alarm.End_date.Value;

                if (use24h)
                {
                    endHour.Value = sch.Alarm.End_date.Value.Hour;
                }
                else
                {
                    Tuple<int, int> endTime = DateCalc.Time24To12(sch.Alarm.End_date.Value);
                    endHour.Value = endTime.Item1;
                    endAmPm.SelectedIndex = endTime.Item2;
                }

                endMinute.Value = sch.Alarm.End_date.Value.Minute;
            }

            obs.Text = sch.Alarm.Obs;
            creationDate.Value = sch.Alarm.Creation_date;
            // When there is no change date, the picker keeps its default value.
            if (sch.Alarm.Change_date != null)
            {
                changeDate.Value = sch.Alarm.Change_date.Value;
            }

            // Add-more is offered only when creating new schedules.
            addMore.Visible = false;
        }

        /// <summary>
        /// Must run after InitializeComponent and before any hour values are assigned, so that
        /// 12-hour values from 1 to 12 fit the pickers' new range. Frequencies marked Internal are
        /// left out of the list, and the rest are sorted by Name.
        /// </summary>
        private void Init()
        {
            if (!use24h)
            {
                startHour.Maximum = endHour.Maximum = 12;
                startHour.Minimum = endHour.Minimum = 1;
                startAmPm.Visible = endAmPm.Visible = true;
                startAmPm.SelectedIndex = endAmPm.SelectedIndex = 0;
            }
            dayOfWeek.DataSource = DaysOfWeek.DayNames;
            frequencyBindingSource.DataSource = Program.TrEnt.Frequencies.Where(f => !f.Internal).OrderBy(f => f.Name).ToList();
            // Defaults to the first position and the first day name for when the special rule is
            // enabled.
            posInMonth.SelectedIndex = dayOfWeek.SelectedIndex = 0;
        }

        private void enableSpecialCheck_CheckedChanged(object sender, EventArgs e)
        {
            dayOfWeek.Enabled = posInMonth.Enabled = enableSpecialCheck.Checked;
        }

        private void endDateCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The frequency handler also writes autoDelete.Enabled, so whichever of the two
            // handlers runs last decides its state.
            autoDelete.Enabled = endDate.Enabled = endHour.Enabled = endMinute.Enabled = endAmPm.Enabled = endDateCheck.Checked;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in order: description, command, then end not before start. Each failure shows
        /// an error, moves focus and leaves the form open with nothing saved.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            if (descr.Text == "")
            {
                Alerts.Error("Description could not be empty");
                descr.Focus();
            }
            else if (command.Text == "")
            {
                Alerts.Error("Command must not be empty");
                command.Focus();
            }
            else
            {
                // In 12-hour mode the picker hour and AM/PM index are converted to a 24-hour hour,
                // and only that hour is used.
                int hour = (int)startHour.Value, min = (int)startMinute.Value;
                if (!use24h)
                {
                    Tuple<int, int> cTime = DateCalc.Time12To24(hour, startAmPm.SelectedIndex);
                    hour = cTime.Item1;
                }
                // The date comes from the picker, the time from the numeric controls, and seconds
                // are always 0.
                DateTime startDT = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, hour, min, 0);
                DateTime? endDT = null;
                if (endDateCheck.Checked)
                {
                    hour = (int)endHour.Value; min = (int)endMinute.Value;
                    if (!use24h)
                    {
                        Tuple<int, int> cTime = DateCalc.Time12To24(hour, endAmPm.SelectedIndex);
                        hour = cTime.Item1;
                    }
                    endDT = new DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, hour, min, 0);
                }
                // An end equal to the start is accepted; only a strictly earlier end is rejected.
                if (endDT != null && endDT < startDT)
                {
                    Alerts.Error("End date can to be before start date");
                    startDate.Focus();
                }
                else
                {
                    Alarm al;
                    // A new alarm gets identical creation and change timestamps. An existing alarm
                    // keeps its creation date and only its change date is updated.
                    if (sch == null)
                    {
                        al = new Alarm() { Creation_date = DateTime.Now };
                        al.Change_date = al.Creation_date;
                        sch = new Schedule();
                    }
                    else
                    {
                        al = this.Schedule.Alarm;
                        al.Change_date = DateTime.Now;
                    }

                    sch.Description = descr.Text;
                    sch.Command = command.Text;
                    sch.Arguments = arguments.Text;
                    al.Active = activeCheck.Checked;
                    al.Frequency = (Frequency)frequency.SelectedItem;
                    al.Step = (int)recStep.Value;
                    // The lead time is reset to 1 on every save, whatever was stored before.
                    al.Alarm_lead_time = 1;
                    al.Autodelete = autoDelete.Checked;
                    al.Do_not_sync = doNotSync.Checked;
                    if (enableSpecialCheck.Checked)
                    {
                        // This reverses the constructor's mapping: indexes 0 to 3 become 1 to 4,
                        // and the last item becomes -1.
                        al.Day_of_week = dayOfWeek.SelectedIndex + 1;
                        if (posInMonth.SelectedIndex == posInMonth.Items.Count - 1)
                        {
                            al.Pos_in_month = -1;
                        }
                        else
                        {
                            al.Pos_in_month = posInMonth.SelectedIndex + 1;
                        }
                    }
                    else
                    {
                        // Clearing both values means unchecking Enable removes a previously saved
                        // rule.
                        al.Day_of_week = null;
                        al.Pos_in_month = null;
                    }
                    al.Start_date = startDT;
                    al.End_date = endDT;
                    // Called only after every scheduling field above has been assigned, so any of
                    // them it reads already hold their final values.
                    al.SetFirstOccurrence();
                    al.Obs = obs.Text;

                    // The finally block turns notifications back on even if SaveChanges throws.
                    Program.TrEnt.DisableNotifications();
                    try
                    {
                        if (insert)
                        {
                            sch.Alarm = al;
                            Program.TrEnt.Schedules.Add(sch);
                        }
                        Program.TrEnt.SaveChanges(true);
                    }
                    finally
                    {
                        Program.TrEnt.EnableNotifications();
                    }

                    // Add-more clears sch and the text fields but keeps the other settings for the
                    // next entry. The form stays open and DialogResult is not set.
                    if (addMore.Checked)
                    {
                        sch = null;
                        descr.Text = command.Text = arguments.Text = obs.Text = "";
                        descr.Focus();
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// The null check is needed because the event can fire while the binding has no selection.
        /// The special group is enabled only for yearly or monthly, and auto-delete for "one time"
        /// or when an end date is checked.
        /// </summary>
        private void frequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frequency.SelectedItem != null)
            {
                Frequency f = (Frequency)frequency.SelectedItem;
                specialGroupBox.Enabled = f.Name.ToLower() == "yearly" || f.Name.ToLower() == "monthly";
                autoDelete.Enabled = (f.Name.ToLower() == "one time" || endDateCheck.Checked);
            }
        }

        /// <summary>
        /// The command is replaced only when the user confirms a file.
        /// </summary>
        private void browse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                command.Text = openFileDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the defaults the rest of the form depends on: hours 0 to 23, minutes 0 to 59, step
        /// 1 to 999999, end and special controls disabled, AM/PM combos hidden, and "Last" as the
        /// final posInMonth item, which maps to -1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.descr = new System.Windows.Forms.TextBox();
            this.label1 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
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
            this.activeCheck = new System.Windows.Forms.CheckBox();
            this.label8 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.obs = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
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
            this.label2 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.command = new System.Windows.Forms.TextBox();
            this.label12 = new LorsaRix.BbCsWinFormLib.DblClickLabel();
            this.arguments = new System.Windows.Forms.TextBox();
            this.browse = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.doNotSync = new System.Windows.Forms.CheckBox();
            this.autoDelete = new System.Windows.Forms.CheckBox();
            this.addMore = new System.Windows.Forms.CheckBox();
            this.endAmPm = new System.Windows.Forms.ComboBox();
            this.startAmPm = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyBindingSource)).BeginInit();
            this.specialGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinute)).BeginInit();
            this.createChangedGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recStep)).BeginInit();
            this.SuspendLayout();
            // 
            // descr
            // 
            this.descr.Location = new System.Drawing.Point(82, 19);
            this.descr.MaxLength = 100;
            this.descr.Name = "descr";
            this.descr.Size = new System.Drawing.Size(299, 20);
            this.descr.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Description";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 8;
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
            this.frequency.Location = new System.Drawing.Point(82, 118);
            this.frequency.MaxLength = 100;
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(200, 21);
            this.frequency.TabIndex = 9;
            this.frequency.ValueMember = "Id";
            this.frequency.SelectedIndexChanged += new System.EventHandler(this.frequency_SelectedIndexChanged);
            // 
            // frequencyBindingSource
            // 
            this.frequencyBindingSource.DataSource = typeof(Frequency);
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
            this.specialGroupBox.Location = new System.Drawing.Point(10, 151);
            this.specialGroupBox.Name = "specialGroupBox";
            this.specialGroupBox.Size = new System.Drawing.Size(501, 51);
            this.specialGroupBox.TabIndex = 13;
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
            this.startDate.Location = new System.Drawing.Point(82, 215);
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(200, 20);
            this.startDate.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(25, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Sta&rt date";
            // 
            // endDate
            // 
            this.endDate.CustomFormat = "";
            this.endDate.Enabled = false;
            this.endDate.Location = new System.Drawing.Point(82, 247);
            this.endDate.Name = "endDate";
            this.endDate.Size = new System.Drawing.Size(200, 20);
            this.endDate.TabIndex = 21;
            // 
            // endDateCheck
            // 
            this.endDateCheck.AutoSize = true;
            this.endDateCheck.Location = new System.Drawing.Point(10, 249);
            this.endDateCheck.Name = "endDateCheck";
            this.endDateCheck.Size = new System.Drawing.Size(69, 17);
            this.endDateCheck.TabIndex = 20;
            this.endDateCheck.Text = "&End date";
            this.endDateCheck.UseVisualStyleBackColor = true;
            this.endDateCheck.CheckedChanged += new System.EventHandler(this.endDateCheck_CheckedChanged);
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
            this.label8.Location = new System.Drawing.Point(9, 284);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 13);
            this.label8.TabIndex = 27;
            this.label8.Text = "Observations";
            // 
            // obs
            // 
            this.obs.AcceptsReturn = true;
            this.obs.Location = new System.Drawing.Point(82, 281);
            this.obs.MaxLength = 250;
            this.obs.Multiline = true;
            this.obs.Name = "obs";
            this.obs.Size = new System.Drawing.Size(429, 75);
            this.obs.TabIndex = 28;
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(170, 430);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(75, 23);
            this.ok.TabIndex = 30;
            this.ok.Text = "O&K";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(276, 430);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 31;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // startHour
            // 
            this.startHour.Location = new System.Drawing.Point(292, 215);
            this.startHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.startHour.Name = "startHour";
            this.startHour.Size = new System.Drawing.Size(41, 20);
            this.startHour.TabIndex = 16;
            // 
            // startMinute
            // 
            this.startMinute.Location = new System.Drawing.Point(348, 215);
            this.startMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.startMinute.Name = "startMinute";
            this.startMinute.Size = new System.Drawing.Size(41, 20);
            this.startMinute.TabIndex = 18;
            // 
            // endHour
            // 
            this.endHour.Enabled = false;
            this.endHour.Location = new System.Drawing.Point(292, 247);
            this.endHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.endHour.Name = "endHour";
            this.endHour.Size = new System.Drawing.Size(41, 20);
            this.endHour.TabIndex = 22;
            // 
            // endMinute
            // 
            this.endMinute.Enabled = false;
            this.endMinute.Location = new System.Drawing.Point(348, 247);
            this.endMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.endMinute.Name = "endMinute";
            this.endMinute.Size = new System.Drawing.Size(41, 20);
            this.endMinute.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(336, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = ":";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(336, 251);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 23;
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
            this.createChangedGroupBox.Location = new System.Drawing.Point(10, 364);
            this.createChangedGroupBox.Name = "createChangedGroupBox";
            this.createChangedGroupBox.Size = new System.Drawing.Size(501, 51);
            this.createChangedGroupBox.TabIndex = 29;
            this.createChangedGroupBox.TabStop = false;
            this.createChangedGroupBox.Text = "Creation date - Last changed date";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(308, 122);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "&Step";
            // 
            // recStep
            // 
            this.recStep.Location = new System.Drawing.Point(342, 118);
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
            this.recStep.Size = new System.Drawing.Size(56, 20);
            this.recStep.TabIndex = 11;
            this.recStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Command";
            // 
            // command
            // 
            this.command.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.command.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.command.Location = new System.Drawing.Point(82, 52);
            this.command.MaxLength = 100;
            this.command.Name = "command";
            this.command.Size = new System.Drawing.Size(334, 20);
            this.command.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Ar&guments";
            // 
            // arguments
            // 
            this.arguments.Location = new System.Drawing.Point(82, 85);
            this.arguments.MaxLength = 100;
            this.arguments.Name = "arguments";
            this.arguments.Size = new System.Drawing.Size(415, 20);
            this.arguments.TabIndex = 7;
            // 
            // browse
            // 
            this.browse.Location = new System.Drawing.Point(422, 50);
            this.browse.Name = "browse";
            this.browse.Size = new System.Drawing.Size(75, 23);
            this.browse.TabIndex = 5;
            this.browse.Text = "Bro&wse";
            this.browse.UseVisualStyleBackColor = true;
            this.browse.Click += new System.EventHandler(this.browse_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "exe";
            this.openFileDialog.Filter = "Executable files|*.exe|All files|*.*";
            // 
            // doNotSync
            // 
            this.doNotSync.Location = new System.Drawing.Point(429, 112);
            this.doNotSync.Name = "doNotSync";
            this.doNotSync.Size = new System.Drawing.Size(82, 33);
            this.doNotSync.TabIndex = 12;
            this.doNotSync.Text = "Do not s&ynchronize";
            this.doNotSync.UseVisualStyleBackColor = true;
            // 
            // autoDelete
            // 
            this.autoDelete.Enabled = false;
            this.autoDelete.Location = new System.Drawing.Point(459, 238);
            this.autoDelete.Name = "autoDelete";
            this.autoDelete.Size = new System.Drawing.Size(57, 38);
            this.autoDelete.TabIndex = 26;
            this.autoDelete.Text = "Auto &delete";
            this.autoDelete.UseVisualStyleBackColor = true;
            // 
            // addMore
            // 
            this.addMore.AutoSize = true;
            this.addMore.Location = new System.Drawing.Point(440, 434);
            this.addMore.Name = "addMore";
            this.addMore.Size = new System.Drawing.Size(71, 17);
            this.addMore.TabIndex = 32;
            this.addMore.Text = "Add more";
            this.addMore.UseVisualStyleBackColor = true;
            // 
            // endAmPm
            // 
            this.endAmPm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.endAmPm.Enabled = false;
            this.endAmPm.FormattingEnabled = true;
            this.endAmPm.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.endAmPm.Location = new System.Drawing.Point(402, 247);
            this.endAmPm.Name = "endAmPm";
            this.endAmPm.Size = new System.Drawing.Size(46, 21);
            this.endAmPm.TabIndex = 25;
            this.endAmPm.Visible = false;
            // 
            // startAmPm
            // 
            this.startAmPm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startAmPm.FormattingEnabled = true;
            this.startAmPm.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.startAmPm.Location = new System.Drawing.Point(402, 215);
            this.startAmPm.Name = "startAmPm";
            this.startAmPm.Size = new System.Drawing.Size(46, 21);
            this.startAmPm.TabIndex = 19;
            this.startAmPm.Visible = false;
            // 
            // EditSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(520, 459);
            this.Controls.Add(this.endAmPm);
            this.Controls.Add(this.startAmPm);
            this.Controls.Add(this.addMore);
            this.Controls.Add(this.autoDelete);
            this.Controls.Add(this.doNotSync);
            this.Controls.Add(this.browse);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.arguments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.command);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.recStep);
            this.Controls.Add(this.createChangedGroupBox);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.endMinute);
            this.Controls.Add(this.endHour);
            this.Controls.Add(this.startMinute);
            this.Controls.Add(this.startHour);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.obs);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.activeCheck);
            this.Controls.Add(this.endDateCheck);
            this.Controls.Add(this.endDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.startDate);
            this.Controls.Add(this.specialGroupBox);
            this.Controls.Add(this.frequency);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.descr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditSchedule";
            this.ShowInTaskbar = false;
            this.Text = "Edit scheduled application start";
            ((System.ComponentModel.ISupportInitialize)(this.frequencyBindingSource)).EndInit();
            this.specialGroupBox.ResumeLayout(false);
            this.specialGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endMinute)).EndInit();
            this.createChangedGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
