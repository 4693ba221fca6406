using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalveRel
{
    /// <summary>
    /// Base of the contact importers: Load fills <see cref="Records"/>, ImportAction turns them
    /// into Contact rows.
    /// </summary>
    internal abstract class ContactImporter : Importer
    {
        /// <summary>
        /// The records read from the file, each a map of Contact property name to text value.
        /// </summary>
        protected readonly List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();

        protected ContactImporter(string path, int codepage) : base(path, codepage)
        {
        }

        /// <summary>
        /// Adds a trimmed, non-empty value to a record; several values for one property are kept
        /// one per line.
        /// </summary>
        protected static void AddValue(Dictionary<string, string> record, string property, string value)
        {
            value = value?.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            record[property] = record.ContainsKey(property) ? record[property] + Environment.NewLine + value : value;
        }

        protected override int ImportAction(ImportTypes impType, string dataFilterName)
        {
            int importCount = 0;
            var filter = impType == ImportTypes.SKIP_EXISTING_NAMEDATA ? typeof(Contact).GetProperty(dataFilterName) : null;

            foreach (var record in Records)
            {
                // Imported contacts are active unless the file says otherwise.
                var c = new Contact { Active = true };
                foreach (var field in record)
                {
                    var prop = typeof(Contact).GetProperty(field.Key);
                    var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    prop.SetValue(c, Convert.ChangeType(field.Value, type, CultureInfo.CurrentCulture));
                }
                string fname = c.Fname, lname = c.Lname;
                bool import = true;

                switch (impType)
                {
                    case ImportTypes.SKIP_EXISTING_NAMEDATA:   //Based on names and the chosen field.
                        import = !Program.TrEnt.Contacts.Where(x => x.Fname == fname && x.Lname == lname).AsEnumerable()
                            .Any(x => Equals(filter.GetValue(x), filter.GetValue(c)));
                        break;
                    case ImportTypes.SKIP_EXISTING_NAMES:   //Based on names only.
                        import = !Program.TrEnt.Contacts.Any(x => x.Fname == fname && x.Lname == lname);
                        break;
                    default:    //Always import.
                        break;
                }
                if (import)
                {
                    Program.TrEnt.Contacts.Add(c);
                    importCount++;
                }
            }
            // One SaveChanges writes all the new contacts in one transaction. A TransactionScope
            // around the queries above would open an enlisted SQLite connection per query, and
            // the second one waits on the first's lock ("database is locked").
            Program.TrEnt.SaveChanges(true);
            return importCount;
        }
    }
}
