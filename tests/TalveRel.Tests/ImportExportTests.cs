/*
 * Exercises the import, export and dump paths of the program on a database that ProgramFolder
 * creates for each test instance, reading the results back through the shared Program.TrEnt
 * context. Each test writes its input into the temporary home with WriteFile, runs an importer,
 * exporter or dump, and then checks both the count the call returns and the fields that were
 * stored. The "TalveRel program" collection keeps these tests from running in parallel with the
 * other classes that use the static Program state. xUnit creates a new instance for each test, so
 * each test gets its own folder, and Dispose releases that folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.Contacts;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// Import, export and XML dump through the program's classes, on a fresh database in a
    /// temporary user folder (set up the way Program.Main does).
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class ImportExportTests : IDisposable
    {
        /// <summary>
        /// Created with each test instance, so no test sees rows left by another test.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();
        private string home => folder.Home;

        public void Dispose() => folder.Dispose();

        private string WriteFile(string name, string text) => folder.WriteFile(name, text);

        /// <summary>
        /// SaveChanges(true) runs at once, so the contact is in the database before an importer
        /// checks it for an existing name or data.
        /// </summary>
        private static void AddContact(string fname, string lname, string email)
        {
            Program.TrEnt.Contacts.Add(new Contact { Fname = fname, Lname = lname, Email = email, Active = true });
            Program.TrEnt.SaveChanges(true);
        }

        [Fact]
        public void IcsImportAddsEventsOnceByName()
        {
            // The event's start date is 1980-03-15, but the test expects Alarm.Next_occurrence to
            // come from X-WD-NEXT-ALARM, which is 2030-03-15.
            string ics = WriteFile("cal.ics", "BEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nSUMMARY:Ann's birthday\r\n" +
                "DTSTART;VALUE=DATE:19800315\r\nCATEGORIES:Birthday\r\nX-WD-NEXT-ALARM;VALUE=DATE:20300315\r\n" +
                "CREATED:20200101T120000Z\r\nRRULE:FREQ=YEARLY;INTERVAL=1\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n");

            Assert.Equal(1, new ICsImporter(ics).Import());
            var ev = Program.TrEnt.Events.Single(e => e.Name == "Ann's birthday");
            Assert.Equal("Birthday", ev.Event_types.Name);
            Assert.Equal(new DateTime(2030, 3, 15), ev.Alarm.Next_occurrence);
            // A second import of the same file adds nothing and returns 0, because an event with
            // this name already exists.
            Assert.Equal(0, new ICsImporter(ics).Import());

            // Two events of a new category share one new event type; a folded line is joined and
            // an empty value is read.
            string family = "BEGIN:VEVENT\r\nSUMMARY:{0}\r\nDTSTART;VALUE=DATE:19800316\r\nCATEGORIES:Family\r\n" +
                "X-WD-NEXT-ALARM;VALUE=DATE:20300316\r\nCREATED:20200101T120000Z\r\nDESCRIPTION:Bring\r\n  a cake\r\nLOCATION:\r\nEND:VEVENT\r\n";
            // Cy and Di come from the same template and differ only in SUMMARY, so both of them
            // name the new category Family.
            ics = WriteFile("family.ics", "BEGIN:VCALENDAR\r\n" + string.Format(family, "Cy") + string.Format(family, "Di") + "END:VCALENDAR\r\n");
            Assert.Equal(2, new ICsImporter(ics).Import());
            // Two imported events name Family, yet only one event type with that name may exist
            // afterwards.
            Assert.Equal(1, Program.TrEnt.Event_types.Count(t => t.Name == "Family"));
            // The folded DESCRIPTION arrives as "Bring", CRLF, then "  a cake". Unfolding drops
            // the CRLF and one leading space, which leaves "Bring a cake", and the description
            // lands in Alarm.Obs.
            Assert.Equal("Bring a cake", Program.TrEnt.Events.Single(e => e.Name == "Cy").Alarm.Obs);
        }

        [Fact]
        public void CsvImportReadsQuotedFieldsAndSkipsExistingNames()
        {
            AddContact("Jane", "Roe", "old@example.org");
            // The first field is quoted because it contains the ";" separator, and the doubled
            // quotes inside the third field must come back as single quotes.
            string csv = WriteFile("c.csv", "\"Doe; Jr.\";John;\"john \"\"jd\"\"@example.org\"\r\nRoe;Jane;jane@example.org\r\n");
            var map = new Dictionary<int, string> { { 0, "Lname" }, { 1, "Fname" }, { 2, "Email" } };

            // 65001 is the UTF-8 code page. Jane already exists, so her row is skipped and her old
            // email is kept, which leaves a count of 1.
            int count = new ContactCsvImporter(map, csv, ";", 65001).Import(Importer.ImportTypes.SKIP_EXISTING_NAMES, "Fname");

            Assert.Equal(1, count);
            var john = Program.TrEnt.Contacts.Single(c => c.Fname == "John");
            Assert.Equal("Doe; Jr.", john.Lname);
            Assert.Equal("john \"jd\"@example.org", john.Email);
            // Imported contacts are stored as active even though the CSV has no column for that.
            Assert.True(john.Active);
            Assert.Equal("old@example.org", Program.TrEnt.Contacts.Single(c => c.Fname == "Jane").Email);
        }

        [Fact]
        public void XmlImportJoinsElementsAndSkipsExistingNameAndData()
        {
            AddContact("Ann", "Lee", "ann@example.org");
            string xml = WriteFile("c.xml", "<list><person><first>Ann</first><last>Lee</last><mail>ann@example.org</mail></person>" +
                "<person><first>Ann</first><last>Lee</last><mail>ann@work.example</mail><home>111</home><work>222</work></person></list>");
            var map = new Dictionary<string, string> {
                { "first", "Fname" }, { "last", "Lname" }, { "mail", "Email" }, { "home", "Other_phones" }, { "work", "Other_phones" }, { "person", "" }
            };

            // The first person matches the stored Ann Lee by name and email and is skipped. The
            // second has the same name but a different email, so it is added.
            int count = new ContactXmlImporter(map, xml, 65001).Import(Importer.ImportTypes.SKIP_EXISTING_NAMEDATA, "Email");

            Assert.Equal(1, count);
            Assert.Equal(2, Program.TrEnt.Contacts.Count(c => c.Fname == "Ann"));
            Assert.Equal("111" + Environment.NewLine + "222", Program.TrEnt.Contacts.Single(c => c.Email == "ann@work.example").Other_phones);
        }

        [Fact]
        public void ContactExportIsReadBackByImport()
        {
            string nl = Environment.NewLine;
            var original = new Contact {
                Fname = "Eve", Lname = "Stone", Nick = "es", Email = "eve@example.org", Other_emails = "e2@example.org" + nl + "e3@example.org",
                Mobile = "+1 555 0100", Phone = "555 0101", Other_phones = "555 0102", Address = "Main St 1" + nl + "Springfield",
                Web = "http://eve.example.org", Obs = "met at work", Active = true
            };
            Program.TrEnt.Contacts.Add(original);
            // Export returns 1 although two contacts exist, so only the active contact is written.
            Program.TrEnt.Contacts.Add(new Contact { Fname = "Old", Lname = "Friend", Active = false });
            Program.TrEnt.SaveChanges(true);
            string folder = Directory.CreateDirectory(Path.Combine(home, "Contacts")).FullName;

            // The exported file is named after the contact's first and last names with a .contact
            // extension.
            Assert.Equal(1, WindowsContactsExporterForm.Export(folder));
            Assert.True(File.Exists(Path.Combine(folder, "Eve Stone.contact")));
            // Every contact is removed before the import, so the Single() call below proves that
            // exactly one contact came back.
            Program.TrEnt.Contacts.RemoveRange(Program.TrEnt.Contacts.ToList());
            Program.TrEnt.SaveChanges(true);
            Assert.Equal(1, WindowsContactsImporterForm.Import(folder));

            var back = Program.TrEnt.Contacts.Single();
            foreach (var p in new[] { "Fname", "Lname", "Nick", "Email", "Other_emails", "Mobile", "Phone", "Other_phones", "Address", "Web", "Obs" })
            {
                // Compares the properties by reflection, including the multi-line values joined
                // with Environment.NewLine.
                Assert.Equal(typeof(Contact).GetProperty(p).GetValue(original), typeof(Contact).GetProperty(p).GetValue(back));
            }
        }

        [Fact]
        public void XmlDumpLoadRestoresSavedData()
        {
            AddContact("Kept", "One", "kept@example.org");
            // AsNoTracking takes a snapshot of the saved values that the later removal cannot
            // change.
            var kept = Program.TrEnt.Contacts.AsNoTracking().Single(c => c.Fname == "Kept");
            int events = Program.TrEnt.Events.Count();
            string zip = Path.Combine(home, "dump.zip");
            Assert.True(new XmlDataDump(zip).Save());

            Program.TrEnt.Contacts.Remove(Program.TrEnt.Contacts.Single(c => c.Fname == "Kept"));
            AddContact("Added", "Later", null);
            // The context is disposed before Load and a new one is created after it, so the
            // assertions read what Load wrote rather than cached entities.
            Program.TrEnt.Dispose();
            Assert.True(new XmlDataDump(zip).Load());

            Program.TrEnt = new TalveRelEntities();
            var back = Program.TrEnt.Contacts.Single();
            // The restored contact keeps its Id, Guid, Email and creation date, and the contact
            // added after the dump is gone.
            Assert.Equal(new object[] { kept.Id, kept.Guid, kept.Email, kept.Creation_date }, new object[] { back.Id, back.Guid, back.Email, back.Creation_date });
            Assert.Equal(events, Program.TrEnt.Events.Count());
            // The removal made after the dump leaves no deletion record once the dump has been
            // loaded.
            Assert.Empty(Program.TrEnt.DeletedObjects);

            // Data > Maintenance > Restore from XML data dump on a file that is no dump: the load
            // fails and the contact list still follows later saves.
            using (var f = new MainForm())
            {
                // The dialog returns a file that is not a zip, and OnDialog clicks Open on the
                // form that the handler shows.
                Get<OpenFileDialog>(f, "backupOpenFileDialog").FileName = WriteFile("other.zip", "not a zip");
                OnDialog<Form>(dlg => dlg.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick());
                Click(f, "restoreFromXMLDataDumpToolStripMenuItem_Click");
                AddContact("Added", "Later", null);
                // Two contacts: the one restored earlier plus the one added after the failed load.
                Assert.Equal(2, Get<BindingSource>(f, "contactBindingSource").Count);
            }
        }
    }
}
