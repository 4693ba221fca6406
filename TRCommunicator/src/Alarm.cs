using System;
using System.Collections.Generic;

namespace TalveRel
{
    /// <summary>
    /// Represents an alarm as defined by the user
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// Entity class for a scheduled reminder linked to contacts, an event, a schedule and a
        /// frequency.
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Used as identifier in Sync
        /// </summary>
        public string Guid { get; set; }
        // Event frequency, if it's a periodic event
        public long Frequency_id { get; set; }
        /// <summary>
        /// Step is stored as given; nothing in this class checks its range.
        /// </summary>
        public int Step { get; set; }
        /// <summary>
        /// day_of_week as described in http://tinyurl.com/2xnuuv
        /// </summary>
        public int? Day_of_week { get; set; }
        /// <summary>
        /// Which week as explained in http://tinyurl.com/2xnuuv
        /// </summary>
        public int? Pos_in_month { get; set; }
        public DateTime Creation_date { get; set; }
        public DateTime? Change_date { get; set; }
        /// <summary>
        /// When the alarm should be triggered in case of one-time event
        /// </summary>
        public DateTime Start_date { get; set; }
        /// <summary>
        /// When the alarm should stop being triggered in case of periodic event
        /// </summary>
        public DateTime? End_date { get; set; }
        /// <summary>
        /// Next_occurrence and Alarm_date are plain values and are not derived from Start_date
        /// here.
        /// </summary>
        public DateTime Next_occurrence { get; set; }
        /// <summary>
        /// When to trigger the alarm
        /// </summary>
        public DateTime Alarm_date { get; set; }
        /// <summary>
        /// In case of a previous alarm, in minutes
        /// </summary>
        public int Alarm_lead_time { get; set; }
        public bool Active { get; set; }
        public bool Do_not_sync { get; set; }
        /// <summary>
        /// Automatic deletion due to End
        /// </summary>
        public bool Autodelete { get; set; }
        public string Obs { get; set; }
        // Related entities
        public virtual Frequency Frequency { get; set; }
        public virtual Event Event { get; set; }
        public virtual Schedule Schedule { get; set; }

        public virtual ICollection<Contact> Contacts { get; set; }  // For many2many relationship

        /// <summary>
        /// Contacts starts as an empty set so that adding related contacts never meets a null
        /// collection.
        /// </summary>
        public Alarm()
        {
            this.Contacts = new HashSet<Contact>();
        }
    }
}
