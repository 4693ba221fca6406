/*
 * Plain data record for one event: the key values Alarm_id and Event_type_id sit beside virtual
 * navigation properties to the matching Alarm and Event_types objects.
 */
namespace TalveRel
{
    public partial class Event
    {
        public long Alarm_id { get; set; }
        public string Live_event_id { get; set; }
        public string Live_calendar_id { get; set; }
        public string Name { get; set; }
        public long Event_type_id { get; set; }
        public bool All_day { get; set; }
        public bool Calc_age { get; set; }
        public string Google_event_id { get; set; }
    
        public virtual Alarm Alarm { get; set; }
        public virtual Event_types Event_types { get; set; }
    }
}
