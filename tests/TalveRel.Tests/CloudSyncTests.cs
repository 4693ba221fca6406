using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsCloudServices;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// Google/Outlook contacts and calendar sync, cloud storage and its automatic check and upload,
    /// through the program's classes with the cloud stand-in in the temporary HOME
    /// (TALVEREL_CLOUD). The "other installation" writes through the stand-in's services.
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class CloudSyncTests : IDisposable
    {
        /// <summary>
        /// Owns the temporary program folder and HOME and collects the alerts the program shows; it
        /// is disposed last, after the settings are restored.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();
        /// <summary>
        /// Receives the lines the syncs log; one test counts them.
        /// </summary>
        private readonly List<string> log = new List<string>();
        /// <summary>
        /// The shared default settings object, so values a test writes would carry into later tests
        /// unless Dispose restores them.
        /// </summary>
        private readonly Properties.Settings settings = Properties.Settings.Default;
        /// <summary>
        /// Holds the seven settings in a fixed order; Dispose reads them back by index with
        /// matching casts.
        /// </summary>
        private readonly object[] savedSettings;

        public CloudSyncTests()
        {
            // Registers client info for both providers so that ClientInfoCollection<CloudType>.Get
            // works for the Google and Microsoft services below.
            ClientInfoCollection<CloudType>.Set(new ClientInfo { Provider = CloudType.Google });
            ClientInfoCollection<CloudType>.Set(new ClientInfo { Provider = CloudType.Microsoft });
            // The order here must match the indexes and casts in Dispose.
            savedSettings = new object[] { settings.CloudProvider, settings.TrosCheckOnStart, settings.TrosCheckEvery,
                settings.AutoSyncEnabled, settings.NumberOfBackupsToKeep, settings.TrosUpload, settings.LastTrosUpdateCheckGoogle };
        }

        public void Dispose()
        {
            // Puts each saved setting back so the next test starts from the same values.
            settings.CloudProvider = (CloudType)savedSettings[0];
            settings.TrosCheckOnStart = (bool)savedSettings[1];
            settings.TrosCheckEvery = (int)savedSettings[2];
            settings.AutoSyncEnabled = (bool)savedSettings[3];
            settings.NumberOfBackupsToKeep = (int)savedSettings[4];
            settings.TrosUpload = (string)savedSettings[5];
            settings.LastTrosUpdateCheckGoogle = (DateTime)savedSettings[6];
            folder.Dispose();
        }

        private static GoogleServices Google() => new GoogleServices(ClientInfoCollection<CloudType>.Get(CloudType.Google), ServiceTypes.GoogleContacts);

        private static Contact AddContact(string fname, string email, string mobile, DateTime changed)
        {
            // Every contact gets the same last name and a new Guid, with its creation and change
            // dates both set to the given date.
            var c = new Contact { Fname = fname, Lname = "Alder", Email = email, Mobile = mobile, Active = true, Guid = Guid.NewGuid().ToString(), Creation_date = changed, Change_date = changed };
            Program.TrEnt.Contacts.Add(c);
            Program.TrEnt.SaveChanges(false);
            return c;
        }

        /// <summary>
        /// Finds the one local contact with that first name; it throws if there is none or more
        /// than one.
        /// </summary>
        private static Contact Local(string fname)
        {
            // A new context reads the database file, not objects cached in Program.TrEnt, so rows
            // written by a sync's own context or by raw SQL show up here.
            using (var db = new TalveRelEntities())
                return db.Contacts.Single(c => c.Fname == fname);
        }

        /// <summary>Adds a contact to the other installation's database file.</summary>
        private static void AddOtherContact(string dbPath, string fname)
        {
            // Works on the other database file directly, with its own connection, not the
            // program's context.
            var other = new LorsaRix.DbOperationsSqlite(LorsaRix.DbOperationsSqlite.BuildConnectionString(dbPath, false, ""));
            other.Connect();
            // Writes only guid, first name and a fixed change date.
            other.Execute("insert into contacts (guid, fname, change_date) values (@guid, @fname, '2026-01-01 00:00:00')",
                new Dictionary<string, object> { { "@guid", Guid.NewGuid().ToString() }, { "@fname", fname } });
            other.Disconnect();
        }

        [Fact]
        public void GoogleContactSyncUploadsLocalAndDownloadsRemote()
        {
            AddContact("Ann", "ann@example.org", "111", new DateTime(2026, 1, 1));
            Google().CreateContact(new CommonContact { Fname = "Bob", Lname = "Birch", Email = "bob@example.org", ChangeDate = new DateTime(2026, 1, 2) }).Wait();

            // Ann exists only locally and Bob only remotely; one sync must upload Ann and download
            // Bob.
            Assert.True(new SyncContactWithGoogle().Sync(true, false, log).Result);

            var remote = Google().GetContacts().Result;
            Assert.Equal(new[] { "Ann", "Bob" }, remote.Select(c => c.Fname).OrderBy(n => n));
            // Linking is shown by the remote Id being stored in the local Google_id.
            Assert.Equal(remote.Single(c => c.Fname == "Ann").Id, Local("Ann").Google_id);
            Assert.Equal(remote.Single(c => c.Fname == "Bob").Id, Local("Bob").Google_id);
            // One log line for each of the two contacts moved.
            Assert.Equal(2, log.Count);
        }

        [Fact]
        public void LinkedContactTakesTheNewerSide()
        {
            AddContact("Ann", "ann@example.org", "111", new DateTime(2026, 1, 1));
            // The first sync links Ann; the later steps then change one side at a time.
            new SyncContactWithGoogle().Sync(true, false, log).Wait();
            var remote = Google().GetContacts().Result.Single();
            remote.Mobile = "222";
            // Remote date 2026-02-01 is newer than the local 2026-01-01, so the next sync must
            // take the remote mobile.
            remote.ChangeDate = new DateTime(2026, 2, 1);
            Google().UpdateContact(remote).Wait();

            new SyncContactWithGoogle().Sync(true, false, log).Wait();
            Assert.Equal("222", Local("Ann").Mobile);

            // Raw SQL skips the context; the local date 2026-03-01 is now newer than the remote
            // 2026-02-01, so the local mobile 333 must go up.
            Program.TrEnt.Database.ExecuteSqlCommand("update contacts set mobile='333', change_date='2026-03-01 00:00:00'");
            new SyncContactWithGoogle().Sync(true, false, log).Wait();
            Assert.Equal("333", Google().GetContacts().Result.Single().Mobile);
        }

        [Fact]
        public void MatchingUnlinkedContactIsMergedNotDuplicated()
        {
            // Same name and email on both sides but no link, local mobile 999 and remote mobile
            // 111.
            AddContact("Ann", "ann@example.org", "999", new DateTime(2026, 1, 1));
            Google().CreateContact(new CommonContact { Fname = "Ann", Lname = "Alder", Email = "ann@example.org", Mobile = "111", ChangeDate = new DateTime(2026, 1, 2) }).Wait();

            new SyncContactWithGoogle().Sync(false, false, log).Wait();

            var ann = Local("Ann");
            // The match merges the two, so one contact, not two, remains.
            Assert.Equal(1, Program.TrEnt.Contacts.Count());
            // The local mobile stays and the remote one is kept in Other_phones.
            Assert.Equal("999", ann.Mobile);
            Assert.Contains("111", ann.Other_phones);
            Assert.Equal(Google().GetContacts().Result.Single().Id, ann.Google_id);
            // The change date becomes the remote's newer 2026-01-02.
            Assert.Equal(new DateTime(2026, 1, 2), ann.Change_date);
        }

        [Fact]
        public void GoogleCalendarSyncCreatesTheCalendarAndBringsEventsBack()
        {
            // A yearly alarm starting in 2040 on a local event, with its alarm date the day
            // before.
            var party = new Event
            {
                Name = "Spring party", Event_types = Program.TrEnt.Event_types.First(),
                Alarm = new Alarm { Guid = Guid.NewGuid().ToString(), Frequency = Program.TrEnt.Frequencies.Single(f => f.Name == "yearly"), Step = 1, Active = true,
                    Creation_date = new DateTime(2026, 1, 1), Change_date = new DateTime(2026, 1, 1),
                    Start_date = new DateTime(2040, 3, 15, 10, 0, 0), Next_occurrence = new DateTime(2040, 3, 15, 10, 0, 0), Alarm_date = new DateTime(2040, 3, 14) }
            };
            Program.TrEnt.Events.Add(party);
            Program.TrEnt.SaveChanges(false);

            // On failure the assertion message shows the alerts the program raised.
            Assert.True(new SyncCalendarWithGoogle().Sync(true, log).Result, string.Join("\n", folder.Alerts));

            // The first sync must have created a calendar with this name.
            var calendar = Google().GetCalendarList().Result.Single(c => c.Name == "TalveRel's calendar");
            var remote = Google().GetEvents(calendar.Id).Result.Single(e => e.Name == "Spring party");
            // The local "yearly" frequency arrives as RecurrenceType.Yearly.
            Assert.Equal(RecurrenceType.Yearly, remote.Frequency.Recurrence);
            // Moves the remote start one day, from the 15th to the 16th, for the sync back to
            // bring home.
            remote.StartDate = new DateTime(2040, 3, 16, 10, 0, 0);
            Google().UpdateEvent(calendar.Id, remote).Wait();
            // A weekly remote event, with a note in Obs and a current change date.
            Google().CreateEvent(calendar.Id, new CommonEvent { Name = "Team call", Obs = "Dial in", StartDate = new DateTime(2040, 1, 3, 9, 0, 0), ChangeDate = DateTime.Now,
                Frequency = new CommonFrequency { Recurrence = RecurrenceType.Weekly, Step = 1, DayOfWeek = 3 } }).Wait();

            Assert.True(new SyncCalendarWithGoogle().Sync(false, log).Result);
            var call = Program.TrEnt.Events.Single(e => e.Name == "Team call").Alarm;
            // The weekly recurrence comes back as the local "weekly" frequency and the note as the
            // alarm's Obs.
            Assert.Equal(new[] { "weekly", "Dial in" }, new[] { call.Frequency.Name, call.Obs });
            // The main context shows what the sync wrote through its own one.
            Assert.Equal(16, party.Alarm.Next_occurrence.Day);
        }

        [Fact]
        public void OutlookSyncUploadsLocalAndDownloadsRemote()
        {
            // Installation B shares the cloud folder; its database has none of A's contacts.
            string otherDb = Path.Combine(Directory.CreateDirectory(Path.Combine(folder.Home, "other")).FullName, Program.MainDbFilename);
            // The copy is made before Ann is added, so B's database has none of A's contacts.
            File.Copy(Program.MainDbPath, otherDb);
            // Lower bound for Ann's change date in B's database, checked at the end.
            var start = DateTime.Now.AddSeconds(-1);
            AddContact("Ann", "ann@example.org", "111", new DateTime(2026, 1, 1));
            var microsoft = new MicrosoftServices(ClientInfoCollection<CloudType>.Get(CloudType.Microsoft), ServiceTypes.OneDrive);
            microsoft.CreateContact(new CommonContact { Fname = "Bob", Lname = "Birch", Email = "bob@example.org", ChangeDate = new DateTime(2026, 1, 2) }).Wait();

            Assert.True(new SyncWithLiveData().Sync(true, false, log).Result);

            var remote = microsoft.GetContacts().Result;
            // Outlook links are stored in Live_id, not Google_id.
            Assert.Equal(remote.Single(c => c.Fname == "Ann").Id, Local("Ann").Live_id);
            Assert.Equal(remote.Single(c => c.Fname == "Bob").Id, Local("Bob").Live_id);
            // The Outlook sync leaves the Google contacts empty.
            Assert.Empty(Google().GetContacts().Result);

            // With the local date ignored, a newer local Ann takes the cloud's values and keeps the cloud's.
            Program.TrEnt.Database.ExecuteSqlCommand("update contacts set mobile='333', change_date='2100-01-01 00:00:00' where fname='Ann'");
            // Although local Ann's date 2100-01-01 is the newer one, the second flag ignores it.
            Assert.True(new SyncWithLiveData().Sync(true, true, log).Result);
            Assert.Equal(new[] { "111", "111" }, new[] { Local("Ann").Mobile, microsoft.GetContacts().Result.Single(c => c.Fname == "Ann").Mobile });

            // B's sync brings Ann, whom A's sync created in the cloud, with a readable change date.
            Program.ConnString = LorsaRix.DbOperationsSqlite.BuildConnectionString(otherDb, false, "");
            Assert.True(new SyncWithLiveData().Sync(false, false, log).Result);
            var other = new LorsaRix.DbOperationsSqlite(Program.ConnString);
            other.Connect();
            var ann = other.BuildFromMatrix<Contact>("select * from contacts where fname=@fname", new Dictionary<string, object> { { "@fname", "Ann" } }).Single();
            other.Disconnect();
            // B stores Ann with a change date set during this test, not left unreadable.
            Assert.InRange(ann.Change_date.Value, start, DateTime.Now);
        }

        [Fact]
        public void CloudStorageUploadsGetsAndSyncsDeletesAndSavesOptions()
        {
            settings.CloudProvider = CloudType.Google;
            // Remembered so the test can show that a failed upload leaves it unchanged.
            var lastCheck = settings.LastTrosUpdateCheckGoogle = new DateTime(2020, 1, 1);
            string online = Path.Combine(folder.Home, "Cloud", "Google", "Storage", Program.MainDbFilename);
            using (var form = new OnlineStorage())
            {
                // A failed upload is reported and not recorded as the last upload.
                Directory.CreateDirectory(Path.Combine(online, "x"));
                // A folder, holding the child folder "x", at the online file's path makes this
                // upload fail.
                Click(form, "uploadButton_Click");
                Assert.Equal("Upload failed", folder.Alerts.Last());
                Assert.Equal(lastCheck, settings.LastTrosUpdateCheckGoogle);
                // Removes the blocking folder so the next upload can succeed.
                Directory.Delete(online, true);

                Click(form, "uploadButton_Click");
                Assert.Equal("Upload succeeded", folder.Alerts.Last());
                var tros = new TROS(CloudType.Google, Program.MainDbPath);
                // A non-null Updated shows that an online file now exists.
                Assert.NotNull(tros.GetOnlineFileStatusAsync().Result.Updated);

                // The other installation's copy gains a contact; Get and Sync merges it.
                string otherDb = tros.DownloadAsync(Directory.CreateDirectory(Path.Combine(folder.Home, "other")).FullName).Result;
                AddOtherContact(otherDb, "Dora");
                new TROS(CloudType.Google, otherDb).UploadAsync().Wait();
                // The online file, now with Dora, is downloaded to the temporary folder and merged
                // into the main database.
                Assert.True(new DbSync(tros.DownloadAsync(Path.GetTempPath()).Result).Sync(true).Success);
                Assert.Equal("Dora", Local("Dora").Fname);

                // A sync that fails on the online file leaves change notifications on.
                File.WriteAllText(otherDb, "not a database");
                new TROS(CloudType.Google, otherDb).UploadAsync().Wait();
                Click(form, "syncButton_Click");
                Assert.Equal("Online synchronization failed", folder.Alerts.Last());
                bool notified = false;
                // Adding and saving a log row afterwards shows that the context still raises
                // LogChanged.
                Program.TrEnt.LogChanged += () => notified = true;
                Program.TrEnt.Logs.Add(new Log { Date = DateTime.Now, Txt = "after" });
                Program.TrEnt.SaveChanges();
                Assert.True(notified);

                Click(form, "deleteButton_Click");
                // After the delete, the status reports no online file.
                Assert.Null(tros.GetOnlineFileStatusAsync().Result.Updated);

                Get<CheckBox>(form, "checkUpdateOnStart").Checked = true;
                Get<CheckBox>(form, "checkUpdatesEvery").Checked = true;
                Get<NumericUpDown>(form, "updateCheckPeriod").Value = 5;
                Get<CheckBox>(form, "autoSyncEnabled").Checked = true;
                Get<NumericUpDown>(form, "backupsToKeep").Value = 7;
                // The automatic upload option is saved as "AUTO".
                Get<RadioButton>(form, "autoUploadOn").Checked = true;
                // Choosing OneDrive saves the provider as Microsoft.
                Get<RadioButton>(form, "useOneDrive").Checked = true;
                // The options are saved only through the OK handler; the assertion below checks
                // them after the form is disposed.
                Click(form, "ok_Click");
            }
            Assert.Equal(new object[] { CloudType.Microsoft, true, 5, true, 7, "AUTO" },
                new object[] { settings.CloudProvider, settings.TrosCheckOnStart, settings.TrosCheckEvery, settings.AutoSyncEnabled, settings.NumberOfBackupsToKeep, settings.TrosUpload });
        }

        [Fact]
        public void AutomaticCheckFindsANewerOnlineDatabaseAndMergesIt()
        {
            settings.CloudProvider = CloudType.Google;
            // Uploading the local database first leaves nothing newer online.
            Assert.True(AutoOnlineStorage.Upload().Result);
            Assert.False(AutoOnlineStorage.CheckForAnyUpdate().Result);

            string otherDb = Path.Combine(Directory.CreateDirectory(Path.Combine(folder.Home, "other")).FullName, Program.MainDbFilename);
            File.Copy(Program.MainDbPath, otherDb);
            AddOtherContact(otherDb, "Eve");
            // Setting the last check one minute back lets the upload that follows count as newer.
            settings.LastTrosUpdateCheckGoogle = DateTime.Now.AddMinutes(-1);
            new TROS(CloudType.Google, otherDb).UploadAsync().Wait();

            // The upload from the other installation is now seen as an update.
            Assert.True(AutoOnlineStorage.CheckForAnyUpdate().Result);
            Assert.True(AutoOnlineStorage.Sync().Result);
            Assert.Equal("Eve", Local("Eve").Fname);
            // After the merge, the same online file is no longer reported as new.
            Assert.False(AutoOnlineStorage.CheckForAnyUpdate().Result);
        }

        [Fact]
        public void FailedAutomaticUploadIsReportedAndNotRecorded()
        {
            settings.CloudProvider = CloudType.Google;
            // Kept to show below that the failed upload does not move the last-check time.
            var lastCheck = settings.LastTrosUpdateCheckGoogle = new DateTime(2020, 1, 1);
            // A folder in place of the online file makes the upload fail.
            Directory.CreateDirectory(Path.Combine(folder.Home, "Cloud", "Google", "Storage", Program.MainDbFilename, "x"));

            // The upload reports failure through its result.
            Assert.False(AutoOnlineStorage.Upload().Result);
            Assert.Equal(lastCheck, settings.LastTrosUpdateCheckGoogle);
            Assert.Contains(folder.Alerts, a => a.Contains("Upload failed"));
        }
    }
}
