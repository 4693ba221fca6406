/*
 * Holds a Guid string and an optional deletion date, with no behaviour.
 */
using System;

namespace TalveRel
{
    public class DeletedObject
    {
        public string Guid { get; set; }
        public DateTime? Del_date { get; set; }
    }
}
