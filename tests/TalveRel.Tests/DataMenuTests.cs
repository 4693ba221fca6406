/*
 * Runs the main program's Data menu operations (database sync, backup, compact, the 7.x upgrade
 * and contact import) against Program.TrEnt and the database at Program.MainDbPath. The
 * ProgramFolder field sets these up for each test and tears them down in Dispose. Exec writes
 * straight into SQLite files to build the other side of a sync or an old 7.x database, while
 * AddContact and Emails go through the shared context. Tests in the "TalveRel program" collection
 * run one after another, which matters because they all change Program's static state.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// The Data menu jobs not covered by ImportExportTests: database sync, working directory
    /// backup, compact, the 7.x upgrade, and the contact import form's import-all mode and failure.
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class DataMenuTests : IDisposable
    {
        /// <summary>
        /// Created with each test instance and disposed with it.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();

        public void Dispose() => folder.Dispose();

        /// <summary>
        /// Opens a new connection for each call and runs every statement in sql, binding the named
        /// values; names carry their "@".
        /// </summary>
        private static void Exec(string db, string sql, params (string Name, object Value)[] values)
        {
            using (var con = new SQLiteConnection("Data Source=" + db))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    foreach (var (name, value) in values)
                    {
                        cmd.Parameters.AddWithValue(name, value);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static Contact AddContact(string fname, string email)
        {
            // A fixed last name keeps the rows valid; Emails compares only first name and email.
            var c = new Contact { Fname = fname, Lname = "X", Email = email, Active = true };
            Program.TrEnt.Contacts.Add(c);
            Program.TrEnt.SaveChanges(true);
            return c;
        }

        /// <summary>Copies the current database as the other side of a sync.</summary>
        private string CopyDb()
        {
            // The copy holds every contact added so far, so both sides start the same.
            string other = Path.Combine(folder.Home, "other.db");
            File.Copy(Program.MainDbPath, other);
            return other;
        }

        /// <summary>
        /// AsNoTracking reads the rows from the database, not cached entities. The result is
        /// "Fname:Email" ordered by first name, for example "Ann:ann@new".
        /// </summary>
        private static string[] Emails() => Program.TrEnt.Contacts.AsNoTracking().OrderBy(c => c.Fname).Select(c => c.Fname + ":" + c.Email).ToArray();

        [Fact]
        public void DbSyncUnitesNewerEditsWinAndDeletedStayDeleted()
        {
            AddContact("Ann", "ann@old");
            AddContact("John", "john@local");
            var gone = AddContact("Gone", "gone@x");
            string other = CopyDb();
            // On the other side Ann's edit is newer (2100) and John's is older (2000); Olga, a log
            // and a password exist only there.
            Exec(other, "update Contacts set Email='ann@new', Change_date='2100-01-01 00:00:00' where Fname='Ann';" +
                "update Contacts set Email='john@stale', Change_date='2000-01-01 00:00:00' where Fname='John';" +
                "insert into Contacts (Guid, Fname, Email) values ('aaaaaaaa-0000-0000-0000-000000000001', 'Olga', 'olga@x');" +
                "insert into Logs (Guid, Date, Txt) values ('bbbbbbbb-0000-0000-0000-000000000001', '2026-01-01', 'other log');" +
                "insert into Passwords (Guid, Name, Password) values ('cccccccc-0000-0000-0000-000000000001', 'site', 'ENC')");
            // Gone is deleted locally after the copy, while the other side still has it.
            Program.TrEnt.Contacts.Remove(gone);
            Program.TrEnt.SaveChanges(true);

            // false runs the sync without interaction.
            var (ok, msg) = new DbSync(other).Sync(false);

            Assert.True(ok, msg);
            // Ann takes the newer email, John keeps his local one, Olga is added, and Gone stays
            // deleted.
            Assert.Equal(new[] { "Ann:ann@new", "John:john@local", "Olga:olga@x" }, Emails());
            Assert.Equal("other log", Program.TrEnt.Logs.AsNoTracking().Single().Txt);
            Assert.Equal("ENC", Program.TrEnt.Passwords.AsNoTracking().Single().Password1);
        }

        [Fact]
        public void DbSyncWithOtherMasterPasswordLeavesPasswordsWhenNotInteractive()
        {
            string other = CopyDb();
            // The other file gets a different master password, stored as an MD5 hash.
            Exec(other, "update Master_password set Password=@hash;" +
                "insert into Contacts (Guid, Fname, Email) values ('aaaaaaaa-0000-0000-0000-000000000001', 'Olga', 'olga@x');" +
                "insert into Passwords (Guid, Name, Password) values ('cccccccc-0000-0000-0000-000000000001', 'site', 'ENC')",
                ("@hash", Cryptography.CalculateMD5Hash("Other123")));

            // The menu's sync asks for the local master password; a cancel there leaves the next sync working.
            OnDialog<EnterPassword>(dlg => dlg.Close());
            // Closing the password prompt cancels the sync. The next sync below still works.
            Assert.Equal((false, "Canceled"), new DbSync(other).TrySync());

            var (ok, msg) = new DbSync(other).Sync(false);

            Assert.True(ok, msg);
            Assert.Contains("Passwords can not be synced in not interactive mode", msg);
            // Contacts are still synced; the passwords are skipped, and the message says so.
            Assert.Equal(new[] { "Olga:olga@x" }, Emails());
            Assert.Empty(Program.TrEnt.Passwords.AsNoTracking());
        }

        [Fact]
        public void BackupZipHoldsTheWorkingFilesAndRestoresTheDatabase()
        {
            AddContact("Kept", "kept@x");
            File.WriteAllText(Program.NotesFile, "my notes");
            File.WriteAllText(Alerts.LogFile, "log line");
            string backups = Directory.CreateDirectory(Path.Combine(folder.Home, "Backups")).FullName;
            Properties.Settings.Default.BackupFolder = backups;
            // Pooled connections are closed so that the database file is complete on disk and free
            // to read when it is zipped.
            SQLiteConnection.ClearAllPools();
            // Data > Maintenance > Backup complete working directory, its folder dialog answered with OK.
            OnDialog<Form>(dlg => ((Button)dlg.AcceptButton).PerformClick());
            var main = new MainForm();
            Click(main, "backupCompleteworkingDirectoryToolStripMenuItem_Click");
            // Exactly one backup zip is made, named with the TalveRel_Backup_ prefix.
            string zip = Directory.GetFiles(backups, "TalveRel_Backup_*.zip").Single();
            using (var z = Ionic.Zip.ZipFile.Read(zip))
            {
                // the missing name-day database is left out
                Assert.Equal(new[] { "TalveRel.log", "TalveRel8.db", "TalveRelNotes.txt" }, z.EntryFileNames.OrderBy(n => n).ToArray());
            }

            // Added after the backup, so the restore must remove it.
            AddContact("Later", null);
            SQLiteConnection.ClearAllPools();
            // Unpacking the zip over the user directory brings back the backed-up database and
            // notes.
            ZipWrapper.Decompress(zip, Program.UserDir, null, true);

            Assert.Equal(new[] { "Kept:kept@x" }, Emails());
            Assert.Equal("my notes", File.ReadAllText(Program.NotesFile));
            main.Dispose();
        }

        [Fact]
        public void CompactFreesUnusedPagesAndKeepsData()
        {
            // Fifty rows with 4000-character notes take many pages, which become free pages once
            // deleted.
            for (int i = 0; i < 50; i++)
            {
                Program.TrEnt.Contacts.Add(new Contact { Fname = "Big" + i, Obs = new string('x', 4000), Active = true });
            }
            Program.TrEnt.SaveChanges(true);
            Program.TrEnt.Contacts.RemoveRange(Program.TrEnt.Contacts.Where(c => c.Fname.StartsWith("Big")).ToList());
            Program.TrEnt.SaveChanges(true);
            AddContact("Kept", "kept@x");
            long before = new FileInfo(Program.MainDbPath).Length;

            CreateDB.Cleanup(Program.MainDbPath);

            // The file shrank and SQLite's freelist count is 0, so no unused pages are left; the
            // kept contact survives.
            Assert.True(new FileInfo(Program.MainDbPath).Length < before);
            Assert.Equal(0L, Program.TrEnt.Database.SqlQuery<long>("pragma freelist_count").Single());
            Assert.Equal(new[] { "Kept:kept@x" }, Emails());
        }

        /// <summary>A 7.x database: the tables and columns DbSync.Transfer7To8 reads (no Delta, no DeletedObjects).</summary>
        private const string Db7 =
            "create table Contacts (Id integer primary key, Guid varchar(40), Live_id, Google_id, Fname, Lname, Nick, Web, Email, Other_emails, Mobile, Phone, Other_phones, Address, Digital_ids, Obs, Important_dates, Active bit default 1, Do_not_sync bit default 0, Creation_date datetime, Change_date datetime);" +
            "create table Event_types (Id integer primary key, Name, Color, Bind_contact bit default 0, Is_day_off bit default 0, Obs);" +
            "create table Frequencies (Id integer primary key, Name, Default_alarm_lead_time int, Internal bit default 0, Obs);" +
            "create table Alarms (Id integer primary key, Guid, Frequency_id, Step int default 1, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, Next_occurrence, Alarm_date, Alarm_lead_time, Active bit default 1, Do_not_sync bit default 0, Autodelete bit default 0, Obs);" +
            "create table Events (Alarm_id integer primary key, Live_event_id, Live_calendar_id, Google_event_id, Name, Event_type_id, All_day bit default 1, Calc_age bit default 0);" +
            "create table Schedules (Alarm_id integer primary key, Description, Command, Arguments);" +
            "create table Master_password (Id integer primary key, Password);" +
            "create table Passwords (Id integer primary key, Guid, Name, Url, Username, Password, Obs, Do_not_sync bit default 0, Creation_date, Change_date);" +
            "create table Logs (Id integer primary key, Guid, Creation_date, Change_date, Date, Txt, Do_not_sync bit default 0);" +
            "create table Keywords (Id integer primary key, Guid, Name, Description, Creation_date, Change_date);" +
            "create table Info (Id integer primary key, Guid, Title, Text, Creation_date, Change_date, Url, Source, Do_not_sync bit default 0);" +
            "create table KeywordInfomap (Iid, Kid);" +
            "insert into Event_types (Name, Bind_contact, Is_day_off) values ('Birthday', 1, 0), ('Holiday', 0, 1);" +
            "insert into Frequencies (Name, Default_alarm_lead_time, Internal) values ('yearly', 5760, 0), ('Easter-yearly', 10080, 1), ('OrthodoxEaster-yearly', 10080, 1);" +
            "insert into Contacts (Guid, Fname, Email, Creation_date, Change_date) values ('0a000000-0000-0000-0000-000000000001', 'Vera', 'vera@x', '2015-01-01', '2015-01-01');" +
            "insert into Alarms (Guid, Frequency_id, Creation_date, Start_date, Next_occurrence, Alarm_date, Alarm_lead_time) values ('0b000000-0000-0000-0000-000000000001', 1, '2015-01-01', '1970-05-20', '2030-05-20', '2030-05-16', 5760);" +
            "insert into Events (Alarm_id, Name, Event_type_id, Calc_age) values (1, 'Vera birthday', 1, 1);" +
            "insert into Logs (Guid, Creation_date, Date, Txt) values ('0c000000-0000-0000-0000-000000000001', '2015-02-01', '2015-02-01', 'old log');" +
            "insert into Keywords (Guid, Name, Creation_date) values ('0d000000-0000-0000-0000-000000000001', 'home', '2015-01-01');" +
            "insert into Info (Guid, Title, Creation_date) values ('0e000000-0000-0000-0000-000000000001', 'Wifi', '2015-01-01');" +
            "insert into KeywordInfomap values (1, 1);";

        /// <summary>Program.Main with an old 7.x database and no current one: an empty new database.</summary>
        private static DbSync StartUpgrade(string old)
        {
            // The context and pools are released before the file is deleted and made again empty,
            // as on a start with no current database.
            Program.TrEnt.Dispose();
            SQLiteConnection.ClearAllPools();
            File.Delete(Program.MainDbPath);
            CreateDB.Create(Program.MainDbPath, false);
            Program.TrEnt = new TalveRelEntities();
            return new DbSync(old);
        }

        [Fact]
        public void Upgrade7To8MovesDataAndReEncryptsPasswords()
        {
            const string pass = "Seven77", guid = "0f000000-0000-0000-0000-000000000001";
            string old = Path.Combine(Program.UserDir, "TalveRel.db");
            // The old file holds the master password's hash and a password encrypted with the
            // pre-8 scheme under its own GUID.
            Exec(old, Db7 + "insert into Master_password (Password) values (@hash);" +
                "insert into Passwords (Guid, Name, Password) values (@guid, 'bank', @password)",
                ("@hash", CrypterPre8.CalculateMD5Hash(pass)), ("@guid", guid), ("@password", new CrypterPre8(pass).Encrypt("old-secret", guid)));
            var dbs = StartUpgrade(old);

            // The hash is read back from the old file and must match the 7.x password.
            Assert.Equal(CrypterPre8.CalculateMD5Hash(pass), dbs.TryGetPasswordMd5());
            Assert.True(dbs.TryTransfer7To8(pass));

            Assert.Equal(new[] { "Vera:vera@x" }, Emails());
            // Vera's birthday is moved, and the transfer adds Pentecost and Orthodox Pentecost.
            Assert.Equal(new[] { "Orthodox Pentecost", "Pentecost", "Vera birthday" }, Program.TrEnt.Events.Select(e => e.Name).OrderBy(n => n).ToArray());
            // The keyword mapping survives as a link from the Info row to its keyword.
            Assert.Equal("home", Program.TrEnt.Infoes.Single().Keywords.Single().Name);
            Assert.Equal("old log", Program.TrEnt.Logs.Single().Txt);
            var pw = Program.TrEnt.Passwords.Single();
            // The new TrCrypto decrypts the moved password with the same master password, so it
            // was encrypted again for version 8.
            Assert.Equal("old-secret", new TrCrypto(pass).Decrypt(pw.Password1, pw.Guid));
        }

        /// <summary>The fallback when the old file gives no password hash (a failed or cancelled
        /// transfer takes the same one): a clean start, like a first start.</summary>
        [Fact]
        public void UpgradeWithoutPasswordHashStartsClean()
        {
            string old = Path.Combine(Program.UserDir, "TalveRel.db");
            Exec(old, Db7);
            // Db7 alone has no master password row, so no hash is found.
            Assert.Null(StartUpgrade(old).TryGetPasswordMd5());

            CreateDB.Initialize();

            // Initialize fills in the default event types, frequencies and events.
            Assert.Equal(6, Program.TrEnt.Event_types.Count());
            Assert.Equal(8, Program.TrEnt.Frequencies.Count());
            Assert.Contains(Program.TrEnt.Events, e => e.Name == "Christmas");
            // A TrCrypto made with no password accepts Program.AppName in CheckAndSetPassword.
            Assert.True(new TrCrypto(null).CheckAndSetPassword(Program.AppName));
        }

        /// <summary>
        /// Xlib calls: open the display from DISPLAY, set input focus, and close it again.
        /// </summary>
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>Imports Fname;Lname;Email lines in the form's import-all mode, through its OK
        /// with the form shown modally and focused, as a desktop's window manager leaves it.</summary>
        private static void ImportThroughForm(string csv)
        {
            using (var form = new ContactImporterForm())
            {
                // Runs once the form is visible inside ShowDialog's modal loop, so the focus call
                // has a real window.
                form.Shown += (s, e) =>
                {
                    IntPtr display = XOpenDisplay(IntPtr.Zero);
                    // revertTo 2 is Xlib's RevertToParent, and a time of zero is CurrentTime.
                    XSetInputFocus(display, form.Handle, 2, IntPtr.Zero);
                    XCloseDisplay(display);
                    Get<TextBox>(form, "path").Text = csv;
                    // Clearing the XML choice selects the delimited-text import.
                    Get<RadioButton>(form, "xmlRadioButton").Checked = false;
                    Get<TextBox>(form, "separator").Text = ";";
                    Get<RadioButton>(form, "importAllRadio").Checked = true;
                    foreach (DataGridViewRow row in Get<DataGridView>(form, "fieldMapGrid").Rows)
                    {
                        // Each data field is mapped to its file column: Fname to "0", Lname to
                        // "1", Email to "2"; every other field gets "".
                        int col = Array.IndexOf(new[] { "Fname", "Lname", "Email" }, row.Cells["dataFields"].Value);
                        row.Cells["fileFields"].Value = col < 0 ? "" : col.ToString();
                    }
                    Call(form, "ok_Click", null, EventArgs.Empty);
                };
                form.ShowDialog();
            }
        }

        [Fact]
        public void ContactImportFormImportsAllRowsInAllModeAndTakesItsWaitWindowAway()
        {
            AddContact("Jane", "jane@old");
            // Jane already exists with another email.
            ImportThroughForm(folder.WriteFile("c.csv", "Jane;X;jane@new\r\n"));

            // One row is reported as imported.
            Assert.Equal("1 items imported", folder.Alerts.Last());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LorsaRix.BbCsWinFormLib.Wait);
            // Both emails are kept, so import-all added a second Jane instead of updating the
            // first.
            Assert.Equal(new[] { "jane@new", "jane@old" }, Program.TrEnt.Contacts.AsNoTracking().Select(c => c.Email).OrderBy(e => e).ToArray());
        }

        /// <summary>An import that fails validation adds nothing, and the next save works and shows
        /// on its tab.</summary>
        [Fact]
        public void FailedContactImportLeavesTheNextSaveWorking()
        {
            using (var main = new MainForm { BindingContext = new BindingContext() })
            {
                // The second row's first name is 100 characters long, and validation rejects it.
                ImportThroughForm(folder.WriteFile("c.csv", "Anna;Karlsson;anna@example.org\r\n" + new string('B', 100) + ";Berg;b@example.org\r\n"));
                Assert.StartsWith("Validation failed", folder.Alerts.Last());

                // Saves a log entry through the EditLog form, as the Logs tab would.
                MainWindowTabsTests.Save(new EditLog(), ("txt", "after the import")).Dispose();

                Assert.Equal("after the import", Program.TrEnt.Logs.AsNoTracking().Single().Txt);
                // The main window's log grid shows the new entry.
                Assert.Equal(1, Get<DataGridView>(main, "logDataGrid").RowCount);
                // Even Anna's valid row was not kept: a failed import adds nothing.
                Assert.Empty(Program.TrEnt.Contacts.AsNoTracking());
            }
        }
    }
}
