using System;

namespace TalveRel
{
    /// <summary>
    /// Row of the schedules grid; Id is the schedule's Alarm_id.
    /// </summary>
    public class ScheduleFields
    {
        public long Id { get; set; }
        public string Descr { get; set; }
        public DateTime NextOcc { get; set; }
        /// <summary>
        /// The time is shown only when one is set, as in EventFields.NextOccStr.
        /// </summary>
        public string NextOccStr => NextOcc.ToString((NextOcc.Hour != 0 || NextOcc.Minute != 0) ? "g" : "d", Program.CrtCulture);
        public string Command { get; set; }
        public string Obs { get; set; }
        public bool Active { get; set; }
    }
}
