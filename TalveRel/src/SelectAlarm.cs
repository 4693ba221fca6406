using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Lists the events and schedules of one day so the user picks one of them.
    /// </summary>
    public partial class SelectAlarm : Form
    {
        private readonly List<object> alarms;

        /// <summary>
        /// Alarm_id of the chosen event; null when an event was not chosen.
        /// </summary>
        public long? SelectedEvent { get; private set; }

        /// <summary>
        /// Alarm_id of the chosen schedule; null when a schedule was not chosen.
        /// </summary>
        public long? SelectedSchedule { get; private set; }

        /// <param name="alarmList">Events and schedules</param>
        public SelectAlarm(IEnumerable alarmList)
        {
            InitializeComponent();
            alarms = alarmList.Cast<object>().ToList();
            foreach (var o in alarms)
                alarmListBox.Items.Add(o is Event ev ? "Event: " + ev.Name : "Schedule: " + ((Schedule)o).Description);
            if (alarms.Count > 0)
                alarmListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes the alarm at this index of the list as the user's choice.
        /// </summary>
        internal void Choose(int index)
        {
            SelectedEvent = (alarms[index] as Event)?.Alarm_id;
            SelectedSchedule = (alarms[index] as Schedule)?.Alarm_id;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (alarmListBox.SelectedIndex < 0)
                return;
            Choose(alarmListBox.SelectedIndex);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
