/*
 * Event category record with a name, a color and flags; the constructor starts Events as an empty
 * HashSet, so it is not null right after construction.
 */
namespace TalveRel
{
    using System.Collections.Generic;
    
    public partial class Event_types
    {
        public Event_types()
        {
            this.Events = new HashSet<Event>();
        }
    
        public long Id { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public bool Bind_contact { get; set; }
        public bool Is_day_off { get; set; }
        public string Obs { get; set; }
    
        public virtual ICollection<Event> Events { get; set; }
    }
}
