/*
 * Log row holding a date and text, the Guid and stamps SaveChanges fills, and a Do_not_sync flag.
 */
using System;

namespace TalveRel
{
    public class Log
    {
        public long Id { get; set; }
        public string Guid { get; set; }
        public DateTime Creation_date { get; set; }
        public DateTime? Change_date { get; set; }
        public DateTime Date { get; set; }
        public string Txt { get; set; }
        public bool Do_not_sync { get; set; }
    }
}
