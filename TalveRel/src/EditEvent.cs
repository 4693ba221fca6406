using System;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using System.Linq;
using LorsaRix.BbCsWinFormLib;
using System.Diagnostics;

namespace TalveRel {
    public partial class EditEvent : Form {

        private Event ev;

        public Event Event {
            get { return ev; }
        }

        private readonly bool insert;
        /// <summary>
        /// Minutes per unit, indexed like the alarmLeadTimeUnit items Minutes, Hours, Days. Lead
        /// times are stored in minutes.
        /// </summary>
        private readonly int[] alarmLeadTimeCoefs = new int[] { 1, 60, 1440 };
        /// <summary>
        /// A long time pattern ending in "tt" has an AM/PM designator, so the dialog runs in
        /// 12-hour mode.
        /// </summary>
        private readonly bool use24h = !Program.CrtCulture.DateTimeFormat.LongTimePattern.EndsWith("tt", StringComparison.CurrentCultureIgnoreCase);

        /// <summary>
        /// Constructor for the insert branch
        /// </summary>
        public EditEvent() {
            InitializeComponent();
            insert = true;
            // Init needs the controls created by InitializeComponent.
            Init();
            eventType.SelectedIndex = 0;     // default event type
            // Single requires exactly one frequency named "yearly", or construction
            // throws.
            frequency.SelectedItem = Program.TrEnt.Frequencies.Where(f => f.Name.ToLower() == "yearly").Single();  // default frequency
            createChangedGroupBox.Visible = false;
            liveLink.Visible = false;
        }

        /// <summary>
        /// Constructor for the insert branch, with custom start date
        /// </summary>
        /// <param name="startDT">
        /// Custom start date
        /// </param>
        public EditEvent(DateTime startDT) : this() {
            // Setting the value raises startDate_ValueChanged, which refreshes the age label.
            startDate.Value = startDT;
        }

        /// <summary>
        /// Constructor for the update branch
        /// </summary>
        public EditEvent(long eventId) {
            InitializeComponent();
            insert = false;
            Init();
            // The event is looked up by its alarm id. Single throws if no row matches.
            ev = Program.TrEnt.Events.Where(e => e.Alarm_id == eventId).Single();
            // first the general data
            name.Text = ev.Name;
            activeCheck.Checked = ev.Alarm.Active;
            eventType.SelectedValue = ev.Event_type_id;
            allDayCheck.Checked = ev.All_day;
            calcAgeCheck.Checked = ev.Calc_age;
            frequency.SelectedValue = ev.Alarm.Frequency_id;
            recStep.Value = ev.Alarm.Step;
            autoDelete.Checked = ev.Alarm.Autodelete;
            doNotSync.Checked = ev.Alarm.Do_not_sync;
            // Picks the largest unit that divides the stored minutes evenly, e.g. 2880 shows as 2
            // Days and 90 as 90 Minutes. The coefficient 1 always divides, so some unit is always
            // set.
            for (int i = alarmLeadTimeCoefs.Length - 1; i >= 0; i--) {
                if (ev.Alarm.Alarm_lead_time % alarmLeadTimeCoefs[i] == 0) {
                    alarmLeadTimeVal.Value = ev.Alarm.Alarm_lead_time / alarmLeadTimeCoefs[i];
                    alarmLeadTimeUnit.SelectedIndex = i;
                    break;
                }
            }
            // then the special data
            if (ev.Alarm.Day_of_week != null && ev.Alarm.Pos_in_month != null) {
                enableSpecialCheck.Checked = true;
                // Day_of_week and Pos_in_month are stored 1-based, while the combo indexes are
                // 0-based.
                dayOfWeek.SelectedIndex = (int)ev.Alarm.Day_of_week - 1;
                if (ev.Alarm.Pos_in_month == -1) {
                    posInMonth.SelectedIndex = posInMonth.Items.Count - 1;
                } else {
                    posInMonth.SelectedIndex = (int)ev.Alarm.Pos_in_month - 1;
                }
            }
            // now the date and the time
            startDate.Value = ev.Alarm.Start_date;
            if (use24h) {
                startHour.Value = ev.Alarm.Start_date.Hour;
            } else {
                Tuple<int, int> t = DateCalc.Time24To12(ev.Alarm.Start_date);
                startHour.Value = t.Item1;
                startAmPm.SelectedIndex = t.Item2;
            }
            startMinute.Value = ev.Alarm.Start_date.Minute;
            if (ev.Alarm.End_date != null) {
                endDateCheck.Checked = true;
                endDate.Value = (DateTime)ev.Alarm.End_date;
                if (use24h) {
                    endHour.Value = ((DateTime)ev.Alarm.End_date).Hour;
                } else {
                    Tuple<int, int> t = DateCalc.Time24To12((DateTime)ev.Alarm.End_date);
                    endHour.Value = t.Item1;
                    endAmPm.SelectedIndex = t.Item2;
                }
                endMinute.Value = ((DateTime)ev.Alarm.End_date).Minute;
            }
            // then the extra data, visualization only
            obs.Text = ev.Alarm.Obs;
            creationDate.Value = ev.Alarm.Creation_date;
            if (ev.Alarm.Change_date != null) {
                changeDate.Value = (DateTime)ev.Alarm.Change_date;
            }
            addMore.Visible = false;
            // The link is shown only for events that have a calendar event id.
            liveLink.Visible = !string.IsNullOrEmpty(ev.Google_event_id);
        }

        /// <summary>
        /// Initialize all combo boxes in a method
        /// </summary>
        private void Init() {
            if (!use24h) {
                // 12-hour mode limits hours to 1..12 and shows the AM/PM selectors.
                startHour.Maximum = endHour.Maximum = 12M;
                startHour.Minimum = endHour.Minimum = 1M;
                startAmPm.Visible = endAmPm.Visible = true;
                startAmPm.SelectedIndex = endAmPm.SelectedIndex = 0;
            }
            dayOfWeek.DataSource = DaysOfWeek.DayNames;
            eventtypeBindingSource.DataSource = Program.TrEnt.Event_types.OrderBy(et => et.Name).ToList();
            frequencyBindingSource.DataSource = Program.TrEnt.Frequencies.Where(f => !f.Internal).OrderBy(f => f.Name).ToList();
            alarmLeadTimeUnit.SelectedIndex = posInMonth.SelectedIndex = dayOfWeek.SelectedIndex = 0;
        }

        /// <summary>
        /// Checked = true => special panel enable
        /// </summary>
        private void enableSpecialCheck_CheckedChanged(object sender, EventArgs e) {
            dayOfWeek.Enabled = posInMonth.Enabled = enableSpecialCheck.Checked;
        }

        /// <summary>
        /// Checked = false => end date panel disable,
        /// Checked = true => end date panel enable
        /// </summary>
        private void endDateCheck_CheckedChanged(object sender, EventArgs e) {
            autoDelete.Enabled = endDate.Enabled = endDateCheck.Checked;
            // End time fields need both an end date and a timed event. allDayCheck_CheckedChanged
            // applies the same rule because either box can change it.
            endHour.Enabled = endMinute.Enabled = endAmPm.Enabled = endDateCheck.Checked && !allDayCheck.Checked;
        }

        /// <summary>
        /// Cancel click, close the dialog
        /// </summary>
        private void cancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// OK => update local data and save it
        /// </summary>
        private void ok_Click(object sender, EventArgs e) {
            // first validate entered data
            if (name.Text == "") {
                Alerts.Error("Name could not be empty");
                name.Focus();
                return;
            }
            // now retrieve startDate/Time and endDate/Time
            int h = 0;
            int m = 0;
            if (!allDayCheck.Checked) {
                h = (int)startHour.Value;
                m = (int)startMinute.Value;
                if (!use24h) {
                    Tuple<int, int> t = DateCalc.Time12To24(h, startAmPm.SelectedIndex);
                    h = t.Item1;
                }
            }
            // Only the picker's date part is used. The time comes from the hour and minute fields,
            // and seconds are always 0.
            DateTime startDateTime = new DateTime(startDate.Value.Year, startDate.Value.Month, startDate.Value.Day, h, m, 0);
            DateTime? endDateTime = null;
            if (endDateCheck.Checked) {
                if (allDayCheck.Checked) {
                    // An all-day end is at midnight, like an all-day start, so an end on the start
                    // day compares equal and passes the check below.
                    h = m = 0;
                } else {
                    h = (int)endHour.Value;
                    m = (int)endMinute.Value;
                    if (!use24h) {
                        Tuple<int, int> t = DateCalc.Time12To24(h, endAmPm.SelectedIndex);
                        h = t.Item1;
                    }
                }
                endDateTime = new DateTime(endDate.Value.Year, endDate.Value.Month, endDate.Value.Day, h, m, 0);
            }
            if (endDateTime != null && endDateTime < startDateTime) {
                Alerts.Error("End date can not be before start date");
                startDate.Focus();
                return;
            }
            // now we're ready to save data
            Alarm alarm;
            if (ev == null) {       // insert new row in the database
                alarm = new Alarm { Creation_date = DateTime.Now };
                alarm.Change_date = alarm.Creation_date;
                ev = new Event();
            } else {
                alarm = ev.Alarm;     // modify existing row
                alarm.Change_date = DateTime.Now;
            }
            ev.Name = name.Text;
            alarm.Active = activeCheck.Checked;
            ev.Event_type_id = (long)eventType.SelectedValue;
            ev.All_day = allDayCheck.Checked;
            ev.Calc_age = calcAgeCheck.Checked;
            alarm.Frequency = (Frequency)frequency.SelectedItem;
            alarm.Step = (int)recStep.Value;
            // Converts the entered value to minutes, e.g. 3 Hours gives 3 * 60 = 180.
            alarm.Alarm_lead_time = (int)alarmLeadTimeVal.Value * alarmLeadTimeCoefs[alarmLeadTimeUnit.SelectedIndex];
            alarm.Autodelete = autoDelete.Checked;
            alarm.Do_not_sync = doNotSync.Checked;
            if (enableSpecialCheck.Checked) {
                alarm.Day_of_week = dayOfWeek.SelectedIndex + 1;
                // The final "Last" item is stored as -1, not its index, so it keeps meaning "last"
                // whatever the item count. The constructor maps -1 back to the final item.
                if (posInMonth.SelectedIndex == posInMonth.Items.Count - 1) {   // "Last"
                    alarm.Pos_in_month = -1;
                } else {
                    alarm.Pos_in_month = posInMonth.SelectedIndex + 1;
                }
            } else {
                alarm.Day_of_week = null;
                alarm.Pos_in_month = null;
            }
            alarm.Start_date = startDateTime;
            alarm.End_date = endDateTime;
            alarm.SetFirstOccurrence();   // now, after we have already set all the data
            alarm.Obs = obs.Text;
            // now save
            Program.TrEnt.DisableNotifications();
            try {
                // Only a new event is added to the set. An edited event was read through the same
                // context.
                if (insert) {
                    ev.Alarm = alarm;
                    Program.TrEnt.Events.Add(ev);
                }
                Program.TrEnt.SaveChanges(true);
            } finally {
                Program.TrEnt.EnableNotifications();
            }
            // if insert and addMore is checked clean all fields and stay open
            // else close the dialog
            if (addMore.Checked) {
                // Clearing ev makes the next OK build a new Event and Alarm. The other fields keep
                // their values for entering similar events.
                ev = null;
                name.Text = obs.Text = "";
                name.Focus();
            } else {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Checked = true => the hour panels are disabled, 
        /// Checked = false => the hour panels are enabled.
        /// </summary>
        private void allDayCheck_CheckedChanged(object sender, EventArgs e) {
            startHour.Enabled = startMinute.Enabled = startAmPm.Enabled = !allDayCheck.Checked;
            endHour.Enabled = endMinute.Enabled = endAmPm.Enabled = endDateCheck.Checked && !allDayCheck.Checked;
        }

        /// <summary>
        /// The special panel is enabled only for yearly and monthly frequencies,
        /// Auto delete is enabled for one time events or when an end date is set.
        /// On insert the alarm lead time takes the frequency's default.
        /// </summary>
        private void frequency_SelectedIndexChanged(object sender, EventArgs e) {
            // Data binding in Init raises this before the form is fully set up.
            if (frequency.SelectedItem == null) {   // some objects are null while the dialog is being constructed
                return;
            }
            Frequency freq = (Frequency)frequency.SelectedItem;
            specialGroupBox.Enabled = freq.Name.ToLower() == "yearly" || freq.Name.ToLower() == "monthly";
            autoDelete.Enabled = freq.Name.ToLower() == "one time" || endDateCheck.Checked;
            if (insert) {
                // Only on insert, so editing an event never replaces its stored lead time with the
                // frequency default.
                for (int i = alarmLeadTimeCoefs.Length - 1; i >= 0; i--) {
                    if (freq.Default_alarm_lead_time % alarmLeadTimeCoefs[i] == 0) {
                        alarmLeadTimeVal.Value = freq.Default_alarm_lead_time / alarmLeadTimeCoefs[i];
                        alarmLeadTimeUnit.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Start Date value changed => update years since the start date
        /// </summary>
        private void startDate_ValueChanged(object sender, EventArgs e) {
            // Counts calendar years only. A start in December already shows 1 year in January of
            // the next year.
            ageInYears.Text = String.Format("{0}{1}year(s)", DateTime.Now.Year - startDate.Value.Year, Environment.NewLine);
        }

        /// <summary>
        /// Checked = true => show years since start date
        /// Checked = false => hide the label
        /// </summary>
        private void calcAgeCheck_CheckedChanged(object sender, EventArgs e) {
            ageInYears.Visible = calcAgeCheck.Checked;
        }

        /// <summary>
        /// open Google Calendar
        /// </summary>
        private void liveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                Process.Start(Properties.Settings.Default.GoogleCalendarUrl);
            } catch (Exception ex) {
                Alerts.Error(ex.Message);
            }
        }

    }

}
