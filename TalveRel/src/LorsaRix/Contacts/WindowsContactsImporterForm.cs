using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TalveRel;

namespace LorsaRix.Contacts
{
    /// <summary>
    /// Imports the Windows Contacts of a folder (one XML .contact file per contact).
    /// </summary>
    public class WindowsContactsImporterForm : ContactFolderForm
    {
        /// <summary>
        /// XML namespace of the .contact files
        /// </summary>
        internal static readonly XNamespace Ns = "http://schemas.microsoft.com/Contact";

        public WindowsContactsImporterForm()
            : base("Import Windows Contacts", "Select the folder of the .contact files to import", Import, "imported")
        {
        }

        /// <summary>
        /// Imports the .contact files of the folder, skipping contacts whose names exist.
        /// </summary>
        /// <returns>The number of contacts imported</returns>
        internal static int Import(string path)
        {
            return new ContactFileImporter(path).Import();
        }

        /// <summary>
        /// Reads the .contact files of a folder into contact records.
        /// </summary>
        private sealed class ContactFileImporter : ContactImporter
        {
            public ContactFileImporter(string path) : base(path, -1)
            {
                Load();
            }

            protected override void Load()
            {
                foreach (var file in Directory.GetFiles(filePath, "*.contact"))
                {
                    var root = XDocument.Load(file).Root;
                    var record = new Dictionary<string, string>();
                    var name = root.Element(Ns + "NameCollection")?.Element(Ns + "Name");
                    AddValue(record, "Fname", (string)name?.Element(Ns + "GivenName"));
                    AddValue(record, "Lname", (string)name?.Element(Ns + "FamilyName"));
                    AddValue(record, "Nick", (string)name?.Element(Ns + "NickName"));
                    foreach (var email in root.Elements(Ns + "EmailAddressCollection").Elements(Ns + "EmailAddress"))
                    {
                        AddValue(record, record.ContainsKey("Email") ? "Other_emails" : "Email", (string)email.Element(Ns + "Address"));
                    }
                    foreach (var phone in root.Elements(Ns + "PhoneNumberCollection").Elements(Ns + "PhoneNumber"))
                    {
                        // The first cellular number is the mobile, the first other one the phone.
                        string field = phone.Descendants(Ns + "Label").Any(l => l.Value == "Cellular") ? "Mobile" : "Phone";
                        AddValue(record, record.ContainsKey(field) ? "Other_phones" : field, (string)phone.Element(Ns + "Number"));
                    }
                    var address = root.Element(Ns + "PhysicalAddressCollection")?.Element(Ns + "PhysicalAddress");
                    foreach (var part in new[] { "Street", "Locality", "Region", "PostalCode", "Country" })
                    {
                        AddValue(record, "Address", (string)address?.Element(Ns + part));
                    }
                    AddValue(record, "Web", (string)root.Element(Ns + "UrlCollection")?.Element(Ns + "Url")?.Element(Ns + "Value"));
                    AddValue(record, "Obs", (string)root.Element(Ns + "Notes"));
                    Records.Add(record);
                }
            }
        }
    }
}
