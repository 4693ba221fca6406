using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace TalveRel
{
    /// <summary>
    /// Importer of contacts from an XML file: each record element gives one contact.
    /// </summary>
    internal sealed class ContactXmlImporter : ContactImporter
    {
        private readonly Dictionary<string, string> elementToProperty;

        /// <param name="elementToProperty">Element name to Contact property; the record element is
        /// the one entry with an empty property.</param>
        public ContactXmlImporter(Dictionary<string, string> elementToProperty, string path, int codepage) : base(path, codepage)
        {
            this.elementToProperty = elementToProperty;
            Load();
        }

        protected override void Load()
        {
            string recordName = elementToProperty.Single(x => x.Value.Length == 0).Key;
            XDocument doc;
            using (var sr = new StreamReader(filePath, encoding))
            {
                doc = XDocument.Load(sr);
            }
            foreach (var rec in doc.Descendants().Where(x => x.Name.LocalName == recordName))
            {
                var record = new Dictionary<string, string>();
                foreach (var el in rec.Descendants())
                {
                    // Element names are matched without their namespace.
                    if (elementToProperty.TryGetValue(el.Name.LocalName, out string property) && property.Length > 0)
                    {
                        AddValue(record, property, el.Value);
                    }
                }
                Records.Add(record);
            }
        }
    }
}
