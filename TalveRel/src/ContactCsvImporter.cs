/*
 * Reads a delimited text file using the path and encoding held by the base importer, splits it
 * into fields with a single character scanner, and passes each non-blank line to AddRecord, which
 * appends one record to Records. The constructor stores the column map and separator before
 * calling Load because Load reads both. The quote state carries across line breaks, so a quoted
 * field can span lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TalveRel
{
    /// <summary>
    /// Importer of contacts from a CSV file: each line gives one contact. Fields may be enclosed
    /// in double quotes (a doubled quote stands for one), so they may hold separators and line breaks.
    /// </summary>
    internal sealed class ContactCsvImporter : ContactImporter
    {
        private readonly Dictionary<int, string> columnToProperty;
        private readonly string separator;

        /// <param name="columnToProperty">Column position (from 0) to Contact property.</param>
        public ContactCsvImporter(Dictionary<int, string> columnToProperty, string path, string separator, int codepage) : base(path, codepage)
        {
            this.columnToProperty = columnToProperty;
            this.separator = separator;
            Load();
        }

        protected override void Load()
        {
            string text = File.ReadAllText(filePath, encoding);
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            // The loop runs one index past the end, where a '\n' is supplied, so the last record
            // is flushed even without a trailing line break.
            for (int i = 0; i <= text.Length; i++)
            {
                char ch = i < text.Length ? text[i] : '\n';
                if (quoted)
                {
                    if (ch != '"')
                    {
                        field.Append(ch);
                    }
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        // Inside quotes, a doubled quote adds one quote and i++ skips its partner.
                        field.Append(ch);
                        i++;
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (ch == '"')
                {
                    quoted = true;
                }
                else if (separator.Length > 0 && string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                    // Minus one because the loop's own i++ also advances: with ";;" matched at
                    // i=5, i becomes 6, then 7.
                    i += separator.Length - 1;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    // With "\r\n", the '\n' yields a single empty field, which the blank-line test
                    // below drops.
                    fields.Add(field.ToString());
                    field.Clear();
                    // Blank lines give no record.
                    if (fields.Count > 1 || fields[0].Length > 0)
                    {
                        AddRecord(fields);
                    }
                    fields.Clear();
                }
                else
                {
                    field.Append(ch);
                }
            }
        }

        /// <summary>
        /// Mapped columns beyond this line's field count are skipped, so a short line still adds a
        /// record, possibly an empty one.
        /// </summary>
        private void AddRecord(List<string> fields)
        {
            var record = new Dictionary<string, string>();
            foreach (var map in columnToProperty)
            {
                if (map.Key >= 0 && map.Key < fields.Count)
                {
                    AddValue(record, map.Value, fields[map.Key]);
                }
            }
            Records.Add(record);
        }
    }
}
