namespace TalveRel
{
    /// <summary>
    /// Schedule of launching commands
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// Linked alarm's id
        /// </summary>
        public long Alarm_id { get; set; }
        /// <summary>
        /// Schedule description
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Command to launch
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// Arguments
        /// </summary>
        public string Arguments { get; set; }
        /// <summary>
        /// Linked Alarm
        /// </summary>
        public virtual Alarm Alarm { get; set; }
    }
}
