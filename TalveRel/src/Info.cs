/*
 * Plain record of an info entry: its ids, title, text, creation date, optional change date, URL,
 * source, a sync flag and its keywords.
 */
using LorsaRix.Common;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TalveRel
{
    public class Info
    {
        public long Id { get; set; }
        public string Guid { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public DateTime Creation_date { get; set; }
        public DateTime? Change_date { get; set; }
        public string Url { get; set; }
        public string Source { get; set; }
        public bool Do_not_sync { get; set; }
        public virtual ICollection<Keyword> Keywords { get; set; }

        public Info()
        {
            // Starts empty instead of null, so callers can add keywords at once.
            Keywords = new HashSet<Keyword>();
        }
    }
}
