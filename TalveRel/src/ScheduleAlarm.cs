using System;
using System.Diagnostics;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Runs a due schedule when shown: starts its command, advances its alarm and shows the
    /// outcome. It closes by itself a few seconds after a successful start; a failure stays on
    /// screen until closed.
    /// </summary>
    public partial class ScheduleAlarm : Form
    {
        private readonly Schedule schedule;

        public ScheduleAlarm(Schedule sch)
        {
            InitializeComponent();
            schedule = sch;
            dueDate.Text = sch.Alarm.Next_occurrence.ToString("f", Program.CrtCulture);
            description.Text = sch.Description;
            commandLine.Text = sch.Command + " " + sch.Arguments;
        }

        /// <summary>
        /// Starts the command, then moves the alarm to its next occurrence whether or not the
        /// start failed, so the schedule does not fire again at once; a spent autodelete alarm is
        /// removed. Returns the failure's message, or null when the command started.
        /// </summary>
        internal string Run()
        {
            string error = null;
            try
            {
                Process.Start(schedule.Command, schedule.Arguments ?? "");
            }
            catch (Exception ex)
            {
                Alerts.Log(ex);
                error = ex.Message;
            }
            schedule.Alarm.SetNextOccurrence();
            if (schedule.Alarm.Autodelete && !schedule.Alarm.Active) Program.TrEnt.Alarms.Remove(schedule.Alarm);
            Program.TrEnt.SaveChanges(true);
            return error;
        }

        private void ScheduleAlarm_Shown(object sender, EventArgs e)
        {
            string error = Run();
            if (error == null)
            {
                status.Text = "Command started";
                closeTimer.Start();
            }
            else
            {
                status.Text = "Command failed: " + error;
                status.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
