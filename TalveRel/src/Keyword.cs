/*
 * Keyword row with stamp fields and its linked Info rows; the constructor starts that collection
 * empty, so a new keyword never has a null set.
 */
using System.Collections.Generic;
using System;

namespace TalveRel
{
    public class Keyword
    {
        public long Id { get; set; }
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime Creation_date { get; set; }
        public DateTime? Change_date { get; set; }

        public virtual ICollection<Info> Infoes { get; set; }

        public Keyword()
        {
            Infoes = new HashSet<Info>();
        }
    }
}
