using System;

namespace TalveRel
{
    /// <summary>
    /// One delivery of a message to a contact, by one message type.
    /// </summary>
    public class Message_history
    {
        public long Id { get; set; }
        /// <summary>
        /// Guid of the contact in TalveRel's database.
        /// </summary>
        public string Contact_guid { get; set; }
        public long Message_id { get; set; }
        public long Message_type_id { get; set; }
        public DateTime Regdate { get; set; }
    }
}
