/*
 * Writes each active contact in Program.TrEnt.Contacts as a Windows Contacts XML document in the
 * chosen folder and returns how many it saved. The base form asks for the folder and reports that
 * count. It uses the importer's namespace and the same element names, so exported files can be
 * read back. Phone builds one labelled number, and Lines splits the multi-line fields into
 * separate values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TalveRel;

namespace LorsaRix.Contacts
{
    /// <summary>
    /// Exports the active contacts as Windows Contacts (one XML .contact file per contact).
    /// </summary>
    public class WindowsContactsExporterForm : ContactFolderForm
    {
        public WindowsContactsExporterForm()
            : base("Export Windows Contacts", "Select the folder to write the .contact files into", Export, "exported")
        {
        }

        /// <summary>
        /// Writes every active contact as "Firstname Lastname.contact" into the folder; files of
        /// the same name are overwritten, equal names within one export are numbered.
        /// </summary>
        /// <returns>The number of contacts exported</returns>
        internal static int Export(string path)
        {
            var ns = WindowsContactsImporterForm.Ns;
            // This compares case-insensitively because Windows file names are case-insensitive.
            // For example, "Ann Lee" and "ann lee" would otherwise map to the same file and
            // overwrite each other.
            var written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var c in Program.TrEnt.Contacts.Where(x => x.Active).ToList())
            {
                // Trim drops the joining space when one part is empty. For example, Fname "Ann"
                // with an empty Lname gives "Ann".
                string fullName = (c.Fname + " " + c.Lname).Trim();
                var phones = new List<XElement>();
                // The mobile comes first and is labelled Cellular. The importer maps the first
                // Cellular number back to Mobile.
                if (!string.IsNullOrEmpty(c.Mobile))
                {
                    phones.Add(Phone(ns, c.Mobile, "Cellular"));
                }
                // Every line of Phone and Other_phones becomes a Voice number. On import, the
                // first one returns to Phone and the rest go to Other_phones.
                phones.AddRange(Lines(c.Phone).Concat(Lines(c.Other_phones)).Select(p => Phone(ns, p, "Voice")));
                var doc = new XDocument(new XElement(ns + "contact",
                    new XAttribute(XNamespace.Xmlns + "c", ns), new XAttribute(ns + "Version", "1"),
                    new XElement(ns + "ContactIDCollection", new XElement(ns + "ContactID", new XElement(ns + "Value", c.Guid))),
                    new XElement(ns + "NameCollection", new XElement(ns + "Name",
                        new XElement(ns + "FormattedName", fullName), new XElement(ns + "GivenName", c.Fname),
                        new XElement(ns + "FamilyName", c.Lname), new XElement(ns + "NickName", c.Nick))),
                    new XElement(ns + "EmailAddressCollection", Lines(c.Email).Concat(Lines(c.Other_emails)).Select(m =>
                        new XElement(ns + "EmailAddress", new XElement(ns + "Type", "SMTP"), new XElement(ns + "Address", m)))),
                    new XElement(ns + "PhoneNumberCollection", phones),
                    new XElement(ns + "PhysicalAddressCollection", new XElement(ns + "PhysicalAddress", new XElement(ns + "Street", c.Address))),
                    new XElement(ns + "UrlCollection", new XElement(ns + "Url", new XElement(ns + "Value", c.Web))),
                    new XElement(ns + "Notes", c.Obs)));

                // Each invalid file-name character becomes a split point, so each one turns into
                // "_". For example, "A/B" gives "A_B" and "A//B" gives "A__B".
                string fileName = string.Join("_", fullName.Split(Path.GetInvalidFileNameChars()));
                // This is empty only when both names are empty. A name made of invalid characters
                // alone still leaves underscores.
                if (fileName.Length == 0)
                {
                    fileName = c.Guid;
                }
                string file = Path.Combine(path, fileName + ".contact");
                // Numbering starts at 2. The second "Ann Lee" becomes "Ann Lee (2).contact" and
                // the third becomes "Ann Lee (3).contact".
                for (int i = 2; written.Contains(file); i++)
                {
                    file = Path.Combine(path, $"{fileName} ({i}).contact");
                }
                written.Add(file);
                doc.Save(file);
            }
            // Each saved contact adds one distinct path, so this count equals the number of files
            // written.
            return written.Count;
        }

        private static XElement Phone(XNamespace ns, string number, string label)
        {
            return new XElement(ns + "PhoneNumber", new XElement(ns + "Number", number),
                new XElement(ns + "LabelCollection", new XElement(ns + "Label", label)));
        }

        private static IEnumerable<string> Lines(string text)
        {
            // Null reads as empty. Splitting on both CR and LF and dropping empty entries means
            // "a\r\nb" yields "a" and "b" with no blank values.
            return (text ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
