/*
 * Frequency record with a default alarm lead time and flags; the constructor starts Alarms as an
 * empty HashSet, so a new instance has a usable collection.
 */
namespace TalveRel
{
    using System.Collections.Generic;
    
    public partial class Frequency
    {
        public Frequency()
        {
            this.Alarms = new HashSet<Alarm>();
        }
    
        public long Id { get; set; }
        public string Name { get; set; }
        public int Default_alarm_lead_time { get; set; }
        public bool Internal { get; set; }
        public string Obs { get; set; }
    
        public virtual ICollection<Alarm> Alarms { get; set; }
    }
}
