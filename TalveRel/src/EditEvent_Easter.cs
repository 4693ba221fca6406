using System;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Editor of the events whose frequency is internal (Easter-yearly, OrthodoxEaster-yearly):
    /// their date is Easter's plus a number of days, so only that number, the lead time, the obs
    /// and the active flag are edited.
    /// </summary>
    public partial class EditEvent_Easter : Form
    {
        private const int MinutesPerDay = 1440;
        private readonly Event ev;
        /// <summary>
        /// Minutes per unit, indexed like the alarmLeadTimeUnit items Minutes, Hours, Days.
        /// </summary>
        private readonly int[] alarmLeadTimeCoefs = new int[] { 1, 60, MinutesPerDay };

        public EditEvent_Easter(long alarmId)
        {
            InitializeComponent();
            // The event is looked up by its alarm id. Single throws if no row matches.
            ev = Program.TrEnt.Events.Where(e => e.Alarm_id == alarmId).Single();
            name.Text = ev.Name;
            frequency.Text = ev.Alarm.Frequency.Name;
            // Delta is stored in minutes.
            daysFromEaster.Value = ev.Alarm.Delta / MinutesPerDay;
            // The largest unit that divides the stored minutes evenly, as EditEvent shows it.
            for (int i = alarmLeadTimeCoefs.Length - 1; i >= 0; i--)
            {
                if (ev.Alarm.Alarm_lead_time % alarmLeadTimeCoefs[i] == 0)
                {
                    alarmLeadTimeVal.Value = ev.Alarm.Alarm_lead_time / alarmLeadTimeCoefs[i];
                    alarmLeadTimeUnit.SelectedIndex = i;
                    break;
                }
            }
            activeCheck.Checked = ev.Alarm.Active;
            obs.Text = ev.Alarm.Obs;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Alarm alarm = ev.Alarm;
            alarm.Delta = (int)daysFromEaster.Value * MinutesPerDay;
            alarm.Alarm_lead_time = (int)alarmLeadTimeVal.Value * alarmLeadTimeCoefs[alarmLeadTimeUnit.SelectedIndex];
            alarm.Active = activeCheck.Checked;
            alarm.Obs = obs.Text;
            alarm.Change_date = DateTime.Now;
            // The next occurrence is this year's (or next year's) Easter plus the new delta.
            alarm.SetFirstOccurrence();
            Program.TrEnt.SaveChanges(true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
