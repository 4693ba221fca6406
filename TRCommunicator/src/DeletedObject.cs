using System;

namespace TalveRel
{
    // Represents a deleted object that needs to be tracked across different DBs
    public class DeletedObject
    {
        /// <summary>
        /// Guid of the deleted object; Del_date may be null.
        /// </summary>
        public string Guid { get; set; }
        public DateTime? Del_date { get; set; }
    }
}
