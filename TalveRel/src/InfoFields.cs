/*
 * Title, keyword list and Id of an entry, plus a comparer that counts two instances as equal when
 * their Ids match.
 */
using System.Collections.Generic;
using System.Linq;

namespace TalveRel
{
    public class InfoFields
    {
        public string Title { get; set; }
        /// <summary>
        /// Joins with "; ", so ["a","b"] gives "a; b". A null list makes string.Join throw.
        /// </summary>
        public string Keywords { get => string.Join("; ", this.KeywordArray); }
        public List<string> KeywordArray { get; set; }
        public long Id { get; set; }

        public InfoFields()
        {
        }
    }

    public class InfoFieldsComparer : IEqualityComparer<InfoFields>
    {
        public bool Equals(InfoFields x, InfoFields y)
        {
            // A null on either side, even on both, counts as unequal.
            if (x == null || y == null)
                return false;

            return x.Id == y.Id;
        }

        public int GetHashCode(InfoFields obj)
        {
            return (obj == null ? 0 : obj.Id.GetHashCode());
        }
    }
}
