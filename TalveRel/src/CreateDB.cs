/*
 * Creates, upgrades and compacts the application's SQLite database, seeds it with first-run event
 * types, frequencies and holiday alarms, and holds a password crypter. Create makes the folder and
 * file, runs every statement in CreateCommands, optionally adds the InsertCommands seed rows, and
 * writes the one Db_info row with CurrentDbVersion. Upgrade later reads that version and runs the
 * UpgradeCommands steps above it in ascending order. Initialize works through the entity context
 * instead: it reads lead times from the seeded frequencies by name and computes each event's next
 * date with DateCalc. CrypterPre8 derives a TripleDES key from the master password, checks
 * passwords against the stored MD5 hash and uses each password row's Guid as IV.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;

using LorsaRix;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;

namespace TalveRel
{
    public static class CreateDB
    {
        /// <summary>
        /// Create writes this as both Version and Initial_version; Upgrade runs steps for each
        /// version above the stored one, up to and including this value.
        /// </summary>
        public const int CurrentDbVersion = 8;

        /// <summary>
        /// Creates the folder and database file, then builds the schema on one connection. The
        /// create statements carry no 'if not exists', so dbPath is expected to name a new
        /// database.
        /// </summary>
        public static void Create(string dbPath, bool insert)
        {
            string dirName = Path.GetDirectoryName(dbPath);
            // Path.GetDirectoryName yields null for a root path, so such a path is rejected before
            // any folder or file is made.
            if (dirName == null)
                throw new ArgumentException("Invalid path: + " + dbPath);
            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);
            // Registers the collation class with System.Data.SQLite before the file and connection
            // are created, so the connection opened below has it available.
            SQLiteFunction.RegisterFunction(typeof(SQLiteCaseInsensitiveCollation));
            DbOperationsSqlite.CreateDB(dbPath);

            var db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(dbPath, false));
            db.Connect();

            // Statements run one at a time in array order, so each index follows the table it
            // covers, and Frequencies and Alarms exist before the tables that reference them.
            foreach (var cmd in CreateCommands)
                db.Execute(cmd);

            // When insert is false the tables start empty; Initialize then runs the same
            // InsertCommands itself if it finds no event types.
            if (insert)
                foreach (var cmd in InsertCommands)
                    db.Execute(cmd);

            AppInfo appInfo = AppInfo.GetInstance();
            // Db_info holds a single row. Both version columns get CurrentDbVersion, Coverage is
            // 'Full', and Created_by is the product name and version joined by a space.
            db.Execute("insert into Db_info (Version, Initial_version, Coverage, Created_by)" +
                String.Format(" values ({0}, {1}, 'Full', '{2} {3}')", CurrentDbVersion, CurrentDbVersion,
                appInfo.ProductName, appInfo.AppVersion));

            db.Disconnect();
        }

        /// <summary>
        /// Brings an existing database up to CurrentDbVersion by running the registered steps for
        /// every version after the stored one, then stamping the new version and change details.
        /// </summary>
        public static void Upgrade(string dbPath)
        {
            // While UpgradeCommands is empty the method returns before connecting, leaving the
            // stored version untouched.
            if (UpgradeCommands.Count == 0)
                return;

            var db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(dbPath, false));
            db.Connect();

            // Reads the Version column of the single row that Create wrote.
            int currentVersion = db.GetElement<int>("select version from db_info");
            if (currentVersion != CurrentDbVersion)
            {
                // Example: a stored 6 with CurrentDbVersion 8 runs the steps keyed 7 and then 8; a
                // version with no key is skipped. A stored value above CurrentDbVersion runs no
                // steps but is still rewritten to it.
                for (int toUpgrade = currentVersion + 1; toUpgrade <= CurrentDbVersion; ++toUpgrade)
                {
                    if (UpgradeCommands.ContainsKey(toUpgrade))
                    {
                        foreach (var cmd in UpgradeCommands[toUpgrade])
                            db.Execute(cmd);
                    }
                }
                AppInfo appInfo = AppInfo.GetInstance();
                // Uses SQLite's row-value form of update, set (a, b, c) = (...); DATETIME('now')
                // produces UTC text.
                db.Execute("update Db_info set (Version, Changed_by, Change_date)=" +
                    $" ({CurrentDbVersion}, '{appInfo.ProductName} {appInfo.AppVersion}', (DATETIME('now')))");
            }
            db.Disconnect();
        }

        /// <summary>
        /// Rebuilds every index with reindex, then rewrites the file with vacuum to drop free
        /// pages. SQLite refuses vacuum inside an open transaction, so it is issued as its own
        /// statement.
        /// </summary>
        public static void Cleanup(string dbPath)
        {
            var db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(dbPath, false));
            db.Connect();

            db.Execute("reindex");
            db.Execute("vacuum");

            db.Disconnect();
        }

        /// <summary>
        /// Adds eight recurring events, each with its alarm: six holidays and the two
        /// daylight-saving switches. Next occurrences come from DateCalc and lead times from the
        /// seeded frequencies. The alarm Guids are fixed literals and the Alarms table declares
        /// Guid unique, so the same rows cannot be stored twice in one database.
        /// </summary>
        public static void Initialize()
        {
            // Read once, so every row shares the same creation and change time and all the
            // 'already past' checks use the same instant.
            var now = DateTime.Now;
            // CS0612, use of a member marked obsolete, is suppressed for the whole block.
            using (var ent = new TalveRelEntities())
#pragma warning disable 612
            {
                // A database created empty for a 7.x upgrade that fell back gets a first start's rows.
                if (!ent.Event_types.Any())
                    foreach (var cmd in InsertCommands)
                        ent.Database.ExecuteSqlCommand(cmd);
                // Single throws if 'Holiday' is missing or duplicated, unlike the frequency
                // lookups below, which raise their own 'corrupt' error.
                long evTypeId = ent.Event_types.Single(x => x.Name == "Holiday").Id;

                // With the seeded value the 'yearly' lead time is 4 * 24 * 60 = 5760 minutes, so
                // each alarm fires four days before its occurrence.
                var yearlyFreq = ent.Frequencies.SingleOrDefault(x => x.Name == "yearly") ??
                                throw new InvalidOperationException("Database is corrupt");
                long freqId = yearlyFreq.Id;
                int leadTime = yearlyFreq.Default_alarm_lead_time;

                // Only December 26 to 31 roll over to next year. On December 25 itself, say at
                // 14:00, this year's 00:00 is kept although already past, and Alarm_date becomes
                // December 21 00:00 with the 5760-minute lead.
                DateTime nextAlarm = now.Month == 12 && now.Day > 25 ? new DateTime(now.Year + 1, 12, 25) : new DateTime(now.Year, 12, 25);
                ent.Events.Add(new Event() {
                    Name = "Christmas", Event_type_id = evTypeId, All_day = true,
                    Alarm = new Alarm() {
                        Guid = "b700fa0b-77e4-410b-823b-03dd7370145e", Frequency_id = freqId, Step = 1,
                        Start_date = new DateTime(1901, 12, 25), Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                // New Year's day is always taken from the next year, even when now falls on
                // January 1.
                nextAlarm = new DateTime(now.Year + 1, 1, 1);
                ent.Events.Add(new Event() {
                    Name = "New Year's day", Event_type_id = evTypeId,
                    All_day = true,
                    Alarm = new Alarm() {
                        Guid = "92a597b5-b1d5-4be7-8051-10df484356fb", Frequency_id = freqId,
                        Step = 1, Start_date = new DateTime(1901, 1, 1), Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                // The seeded Easter frequencies carry 7 * 24 * 60 = 10080 minutes of lead, one
                // week.
                var easterFreq = ent.Frequencies.SingleOrDefault(x => x.Name == "Easter-yearly") ??
                                throw new InvalidOperationException("Database is corrupt");
                freqId = easterFreq.Id;
                leadTime = easterFreq.Default_alarm_lead_time;
                nextAlarm = DateCalc.EasterSunday(now.Year);
                // DateCalc returns Easter Sunday at 00:00, so on Easter Sunday itself any later
                // time of day counts as past and next year's date is used.
                if (now > nextAlarm)
                    nextAlarm = DateCalc.EasterSunday(now.Year + 1);
                // Start_date is the occurrence in 1901, matching the Christmas and New Year's
                // alarms.
                var firstEaster = DateCalc.EasterSunday(1901);
                ent.Events.Add(new Event() {
                    Name = "Easter", Event_type_id = evTypeId, All_day = true,
                    Alarm = new Alarm() {
                        Guid = "dea9b74a-b075-4e82-abf9-52d1bf5fe62e", Frequency_id = freqId, Step = 1,
                        Start_date = firstEaster, Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                // Pentecost reuses the Easter-yearly frequency and its lead time, with the same
                // roll-over rule.
                nextAlarm = DateCalc.Pentecost(now.Year);
                if (now > nextAlarm)
                    nextAlarm = DateCalc.Pentecost(now.Year + 1);
                var firstPentecost = DateCalc.Pentecost(1901);
                ent.Events.Add(new Event() {
                    Name = "Pentecost", Event_type_id = evTypeId, All_day = true,
                    Alarm = new Alarm() {
                        Guid = "5113615c-1167-4660-af00-e947b884ee70", Frequency_id = freqId, Step = 1,
                        Start_date = firstPentecost, Next_occurrence = nextAlarm, Delta = 70560,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                // The Orthodox dates follow the same pattern with their own frequency row and the
                // 13-day-shifted DateCalc methods.
                var orthodoxEasterFreq = ent.Frequencies.SingleOrDefault(x => x.Name == "OrthodoxEaster-yearly") ??
                                throw new InvalidOperationException("Database is corrupt");
                freqId = orthodoxEasterFreq.Id;
                leadTime = orthodoxEasterFreq.Default_alarm_lead_time;
                nextAlarm = DateCalc.OrthodoxEasterSunday(now.Year);
                if (now > nextAlarm)
                    nextAlarm = DateCalc.OrthodoxEasterSunday(now.Year + 1);
                firstEaster = DateCalc.OrthodoxEasterSunday(1901);
                ent.Events.Add(new Event() {
                    Name = "Orthodox Easter", Event_type_id = evTypeId, All_day = true,
                    Alarm = new Alarm() {
                        Guid = "f6246ee5-4608-4975-b10d-f27ff1386eb1", Frequency_id = freqId, Step = 1,
                        Start_date = firstEaster, Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                nextAlarm = DateCalc.OrthodoxPentecost(now.Year);
                if (now > nextAlarm)
                    nextAlarm = DateCalc.OrthodoxPentecost(now.Year + 1);
                firstPentecost = DateCalc.OrthodoxPentecost(1901);
                ent.Events.Add(new Event() {
                    Name = "Orthodox Pentecost", Event_type_id = evTypeId, All_day = true,
                    Alarm = new Alarm() {
                        Guid = "64c7afbc-fef0-43c1-8815-cb53f751cf4e", Frequency_id = freqId, Step = 1,
                        Start_date = firstPentecost, Next_occurrence = nextAlarm, Delta = 70560,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Active = true, Creation_date = now, Change_date = now, Do_not_sync = true
                    }
                });

                // The two daylight-saving alarms use the 'Alarm' event type and the 'yearly'
                // frequency again, which restores the yearly lead time after the Easter ones.
                evTypeId = ent.Event_types.Single(x => x.Name == "Alarm").Id;
                var dstYearlyFreq = ent.Frequencies.SingleOrDefault(x => x.Name == "yearly") ??
                                throw new InvalidOperationException("Database is corrupt");
                freqId = dstYearlyFreq.Id;
                leadTime = dstYearlyFreq.Default_alarm_lead_time;
                // Last Sunday of March at 03:00: SpecialDay starts from the 31st and steps back to
                // the latest day whose DayOfWeek is 7 % 7 = 0, Sunday.
                nextAlarm = DateCalc.SpecialDay(new DateTime(now.Year, 3, 31, 3, 0, 0), 7, -1);
                if (now > nextAlarm)
                    nextAlarm = DateCalc.SpecialDay(new DateTime(now.Year + 1, 3, 31, 3, 0, 0), 7, -1);
                // The first switch is taken in 1916, and the 7 and -1 passed to SpecialDay are
                // stored as Day_of_week and Pos_in_month.
                var firstSwitch = DateCalc.SpecialDay(new DateTime(1916, 3, 31, 3, 0, 0), 7, -1);
                ent.Events.Add(new Event() {
                    Name = "Daylight saving time (+1h)", Event_type_id = evTypeId,
                    Alarm = new Alarm() {
                        Guid = "cdc78f99-c658-4913-b450-00bb060e220a", Frequency_id = freqId, Step = 1,
                        Start_date = firstSwitch, Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Day_of_week = 7, Pos_in_month = -1, Obs = "3:00 AM -> 4:00 AM",
                        Active = true, Creation_date = now, Change_date = now
                    }
                });

                // Same search for the last Sunday of October, at 04:00.
                nextAlarm = DateCalc.SpecialDay(new DateTime(now.Year, 10, 31, 4, 0, 0), 7, -1);
                if (now > nextAlarm)
                    nextAlarm = DateCalc.SpecialDay(new DateTime(now.Year + 1, 10, 31, 4, 0, 0), 7, -1);
                firstSwitch = DateCalc.SpecialDay(new DateTime(1916, 10, 31, 4, 0, 0), 7, -1);
                ent.Events.Add(new Event() {
                    Name = "Daylight saving time (-1h)", Event_type_id = evTypeId,
                    Alarm = new Alarm() {
                        Guid = "93fb555e-5a6b-4fae-a3fe-3abd09180a01", Frequency_id = freqId, Step = 1,
                        Start_date = firstSwitch, Next_occurrence = nextAlarm,
                        Alarm_date = nextAlarm.AddMinutes(-leadTime), Alarm_lead_time = leadTime,
                        Day_of_week = 7, Pos_in_month = -1, Obs = "4:00 AM -> 3:00 AM",
                        Active = true, Creation_date = now, Change_date = now
                    }
                });

                // All eight events and alarms are written by this one call, so an exception from
                // any lookup above leaves none of them saved.
                ent.SaveChanges(false);
#pragma warning restore 612
            }
        }

        /// <summary>
        /// Create runs these in order. Events and Schedules use Alarm_id as primary key, so an
        /// alarm has at most one row in each. The unique indexes on Live and Google ids skip null
        /// and empty values, so many rows may lack them. Each delete trigger copies the removed
        /// row's Guid into DeletedObjects with insert or replace, so a Guid appears once with its
        /// latest deletion time.
        /// </summary>
        private static readonly string[] CreateCommands =
        {
            @"create table Db_info
(
    Version int not null,
    Initial_version int not null,
    Coverage varchar,
    Created_by varchar,
    Changed_by varchar,
    Creation_date datetime not null default (DATETIME('now')),
    Change_date datetime
)",
// 1 ------------------------------------------------------------------------------------------------------
            @"create table Contacts 
(  
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Live_id varchar(200),
    Google_id varchar(200),
    Fname varchar(80) collate NOCASE,
    Lname varchar(80) collate NOCASE,
    Nick varchar(40) collate NOCASE,
    Web varchar(200),
    Email varchar(200) collate NOCASE,
    Other_emails text,
    Mobile varchar(30),
    Phone varchar(30),
    Other_phones text,
    Address text,
    Digital_ids text,
    Obs text,
    Important_dates text,
    Active bit not null default 1, 
    Do_not_sync bit not null default 0,   
    Creation_date datetime default (DATETIME('now')),
    Change_date datetime default (DATETIME('now'))
)",
            @"create index contacts_fname on contacts (fname)",
            @"create index contacts_lname on contacts (lname)",
            @"create index contacts_nick on contacts (nick)",
            @"create index contacts_email on contacts (email)",
            @"create index contacts_mobile on contacts (mobile)",
            @"create index contacts_phone on contacts (phone)",
            @"create unique index contacts_live_id on contacts (live_id) where live_id is not null and live_id<>''",
            @"create unique index contacts_google_id on contacts (Google_id) where Google_id is not null and Google_id<>''",

            @"create table Event_types
(
    Id integer not null primary key autoincrement,
    Name varchar(100) not null unique collate NOCASE,
    Color varchar(9) default '000000000',
    Bind_contact bit not null default 0,
    Is_day_off bit not null default 0,
    Obs varchar(250)
)",
// 2 ------------------------------------------------------------------------------------------------------
            @"create table Frequencies
(
    Id integer not null primary key autoincrement,
    Name varchar(100) not null unique collate NOCASE,
    Default_alarm_lead_time int not null,
    Internal bit not null default 0,
    Obs varchar(250)
)",
// 3 ------------------------------------------------------------------------------------------------------
            @"create table Alarms
(
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Frequency_id integer not null references frequencies (id) on update cascade on delete no action,
    Step int not null default 1,
    Day_of_week int default null,
    Pos_in_month int default null,
    Creation_date datetime not null default (DATETIME('now')),
    Change_date datetime default (DATETIME('now')),
    Start_date datetime not null,
    End_date datetime,
    Next_occurrence datetime not null,
    Delta int not null default 0,
    Alarm_date datetime not null,
    Alarm_lead_time int not null,
    Active bit not null default 1,
    Do_not_sync bit not null default 0,
    Autodelete bit not null default 0,
    Obs varchar(250)
)",
            @"create index alarms_alarm_date on alarms (alarm_date)",
// 4 ------------------------------------------------------------------------------------------------------
            @"create table Events
(
    Alarm_id integer not null references alarms (id) on update cascade on delete cascade primary key,
    Live_event_id varchar(200),
    Live_calendar_id varchar(100),
    Google_event_id varchar(200),
    Name varchar(100) not null collate NOCASE,
    Event_type_id integer not null references event_types (id) on update cascade on delete no action,
    All_day bit not null default 1,
    Calc_age bit not null default 0
)",
            @"create index events_name on events (name)",
            @"create index events_live_event_id on events (live_event_id)",
            @"create unique index events_google_event_id on events (Google_event_id) where Google_event_id is not null and Google_event_id<>''",
// 5 ------------------------------------------------------------------------------------------------------
            @"create table Schedules
(
    Alarm_id integer not null references alarms (id) on update cascade on delete cascade primary key,
    Description varchar(150) not null collate NOCASE,
    Command varchar(255) not null,
    Arguments varchar(255)
)",
// 6 ------------------------------------------------------------------------------------------------------
            @"create table Alarm_contact_map
(
    Alarm_id integer not null references alarms (id) on update cascade on delete cascade,
    Contact_id integer not null references contacts (id) on update cascade on delete cascade,
    primary key (alarm_id, contact_id)
)",
            @"create index alarm_contact_map_alarm_id on alarm_contact_map (alarm_id)",
            @"create index alarm_contact_map_contact_id on alarm_contact_map (contact_id)",
// 7 ------------------------------------------------------------------------------------------------------
            @"create table Master_password
(
    Id integer not null primary key autoincrement,
    Password varchar(100)
)",
// 8 ------------------------------------------------------------------------------------------------------
            @"create table Passwords 
(
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Name varchar(80) collate NOCASE,
    Url varchar(250),
    Username varchar(50),
    Password text,
    Obs text,
    Do_not_sync bit not null default 0,
    Creation_date datetime default (DATETIME('now')),
    Change_date datetime default (DATETIME('now'))
)",
            @"create index passwords_name on passwords (name)",
// 9 ------------------------------------------------------------------------------------------------------
            @"create table Logs
(
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Creation_date datetime not null default (DATETIME('now')),
    Change_date datetime default (DATETIME('now')),
    Date datetime not null,
    Txt text,
    Do_not_sync bit not null default 0
)",
            @"create index logs_date on logs (date)",
//10 ------------------------------------------------------------------------------------------------------
            @"create table Keywords
(
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Name varchar(80) not null unique collate NOCASE,
    Description text,
    Creation_date datetime not null default (DATETIME('now')),
    Change_date datetime default (DATETIME('now'))
)",
//11 ------------------------------------------------------------------------------------------------------
            @"create table Info
(
    Id integer not null primary key autoincrement,
    Guid varchar(40) not null unique,
    Title varchar(100) not null collate NOCASE,
    Text text,
    Creation_date datetime not null default (DATETIME('now')),
    Change_date datetime default (DATETIME('now')),
    Url varchar(200),
    Source varchar(200),
    Do_not_sync bit not null default 0
)",
            @"create unique index info_title on info (title)",
//12 ------------------------------------------------------------------------------------------------------
            @"create table Keywordinfomap
(
    Iid integer not null references info (id) on update cascade on delete cascade,
    Kid integer not null references keywords (id) on update cascade on delete cascade,
    primary key (iid, kid)
)",
            @"create index keywordinfomap_kid on keywordinfomap (iid)",
            @"create index keywordinfomap_nid on keywordinfomap (kid)",
//13 ------------------------------------------------------------------------------------------------------
            @"create table DeletedObjects
(
    Guid varchar(40) not null primary key,
    Del_date datetime default (DATETIME('now'))
)",
//14 ------------------------------------------------------------------------------------------------------
            @"create trigger t_contacts_delete after delete on contacts 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end",
//15 ------------------------------------------------------------------------------------------------------------
            @"create trigger t_alarms_delete after delete on alarms 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end",
//16 ------------------------------------------------------------------------------------------------------------
            @"create trigger t_passwords_delete after delete on passwords 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end",
//17 ------------------------------------------------------------------------------------------------------------
            @"create trigger t_logs_delete after delete on logs 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end",
//18 ------------------------------------------------------------------------------------------------------------
            @"create trigger t_keywords_delete after delete on keywords 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end",
//19 ------------------------------------------------------------------------------------------------------------
            @"create trigger t_info_delete after delete on info 
begin
    insert or replace into deletedobjects (guid, del_date) values (old.guid, datetime('now'));
end"
        };

        /// <summary>
        /// Keyed by the version a step upgrades to; Upgrade runs each value's statements in order.
        /// Left empty, Upgrade returns at once.
        /// </summary>
        private static readonly Dictionary<int, string[]> UpgradeCommands = new Dictionary<int, string[]>();

        /// <summary>
        /// Seed rows: six event types, eight frequencies and one Master_password row. Lead times
        /// are in minutes, e.g. 'monthly' is 2 * 24 * 60 = 2880 and the two internal Easter
        /// frequencies are 10080. Initialize looks up 'Holiday', 'Alarm', 'yearly', 'Easter-yearly'
        /// and 'OrthodoxEaster-yearly' by name, so renaming any of them breaks it.
        /// </summary>
        private static readonly string[] InsertCommands =
        {
            "insert into event_types (name) values ('Anniversary')",
            "insert into event_types (name) values ('Alarm')",
            "insert into event_types (name, bind_contact) values ('Birthday', 1)",
            "insert into event_types (name, is_day_off) values ('Holiday', 1)",
            "insert into event_types (name) values ('Meeting')",
            "insert into event_types (name) values ('Work')",

            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('one time', {0})", 1 * 24 * 60),
            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('daily', {0})", 15),
            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('workdays', {0})", 15),
            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('weekly', {0})", 1 * 24 * 60),
            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('monthly', {0})", 2 * 24 * 60),
            string.Format("insert into frequencies (name, default_alarm_lead_time) values ('yearly', {0})", 4 * 24 * 60),
            string.Format("insert into frequencies (name, default_alarm_lead_time, internal) values ('Easter-yearly', {0}, 1)", 7 * 24 * 60),
            string.Format("insert into frequencies (name, default_alarm_lead_time, internal) values ('OrthodoxEaster-yearly', {0}, 1)", 7 * 24 * 60),

            "insert into master_password (password) values ('O4qHJwKDwlyXrVRUn9B1Iw==')"
        };
    }

    /// <summary>
    /// Holds a TripleDES key derived from the master password and the stored hash of that password.
    /// Encrypt, Decrypt, ReEncrypt and ChangeMasterPassword throw until the password constructor or
    /// CheckPassword has set passwordOK.
    /// </summary>
    class CrypterPre8
    {
        /// <summary>
        /// Null until a password is accepted; keeps its last value after ForgetMasterPassword.
        /// </summary>
        private byte[] key = null;
        private bool passwordOK = false;
        public bool PasswordOK
        {
            get { return passwordOK; }
        }

        /// <summary>
        /// Base64 MD5 of the master password. An empty or null cache is refilled from the single
        /// Master_password row of Program.TrEnt, and Single throws if that table has zero rows or
        /// several.
        /// </summary>
        private string masterPasswordMD5 = null;
        private string MasterPasswordMD5
        {
            get 
            { 
                if (String.IsNullOrEmpty(masterPasswordMD5))
                    masterPasswordMD5 = Program.TrEnt.Master_password.Select(mp => mp.Password).Single();
                return masterPasswordMD5;
            }
        }

        /// <summary>
        /// Taken from a fresh provider's default KeySize, 192 bits, so keys are 24 bytes and the
        /// longest allowed password is 24 characters.
        /// </summary>
        private readonly int keySize = new System.Security.Cryptography.TripleDESCryptoServiceProvider().KeySize;

        /// <summary>
        /// Starts locked; CheckPassword must succeed before any encryption.
        /// </summary>
        public CrypterPre8()
        {
            masterPasswordMD5 = null;
            passwordOK = false;
        }

        /// <summary>
        /// Unlocks with mp without comparing it to the stored hash; the hash of mp becomes the
        /// cached value that later checks compare against.
        /// </summary>
        public CrypterPre8(string mp)
        {
            masterPasswordMD5 = CalculateMD5Hash(mp);
            key = Pass2Key(mp);
            passwordOK = true;
        }

        /// <summary>
        /// Builds a key of exactly size bytes by repeating the UTF-8 bytes of pass. When size is a
        /// multiple of the length a comma is appended: 'abcdef' with size 24 becomes 'abcdef,'
        /// repeated as abcdef,abcdef,a... An empty pass makes size % pass.Length throw
        /// DivideByZeroException.
        /// </summary>
        private static byte[] Str2Vec(string pass, int size)
        {
            byte[] data = (new System.Text.UTF8Encoding()).
                GetBytes(pass + (size % pass.Length == 0 ? "," : ""));
            byte[] res = new byte[size];
            for (int i = 0; i < res.Length; ++i)
                res[i] = data[i % data.Length];
            return res;
        }

        private byte[] Pass2Key(string pass)
        {
            return Str2Vec(pass, keySize / 8);
        }

        /// <summary>
        /// On a hash match derives the key and unlocks. On a mismatch it leaves key and state as
        /// they were and returns false.
        /// </summary>
        public bool CheckPassword(string pass)
        {
            if (CalculateMD5Hash(pass) == MasterPasswordMD5)
            {
                key = Pass2Key(pass);
                passwordOK = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null or empty input gives "" rather than a digest; otherwise the 16-byte MD5 of the
        /// UTF-8 text is returned as 24 Base64 characters.
        /// </summary>
        public static string CalculateMD5Hash(string input)
        {
            if (String.IsNullOrEmpty(input))
                return "";
            using var md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
            return Convert.ToBase64String(hash);
        }

        /// <summary>
        /// The Guid's 16 bytes are passed as the IV, so each row's ciphertext depends on its own
        /// Guid; Guid.Parse throws FormatException before the error handling in the private
        /// overload is reached.
        /// </summary>
        public string Encrypt(string input, string strGuid)
        {
            return Encrypt(input, key, Guid.Parse(strGuid).ToByteArray());
        }
        public string Encrypt(string input, Guid guid)
        {
            return Encrypt(input, key, guid.ToByteArray());
        }

        /// <summary>
        /// Empty input returns "" before the unlock check. Any failure is shown through
        /// Alerts.Error and also returns "", so callers see the same value for empty input and for
        /// an error.
        /// </summary>
        private string Encrypt(string input, byte[] localKey, byte[] iv)
        {
            if (String.IsNullOrEmpty(input))
                return "";
            if (!passwordOK)
                throw new NullReferenceException("Must set master password before first use");

            try
            {
                using var Mem = new MemoryStream();
                using var Cryptic = new System.Security.Cryptography.CryptoStream(Mem,
                    new System.Security.Cryptography.TripleDESCryptoServiceProvider().CreateEncryptor(localKey, iv),
                    System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] bInput = System.Text.Encoding.UTF8.GetBytes(input);
                Cryptic.Write(bInput, 0, bInput.Length);
                // Writes the final padded block; without it Mem would lack the last block and
                // ToArray would return truncated ciphertext.
                Cryptic.FlushFinalBlock();
                byte[] vecCryptic = Mem.ToArray();
                Cryptic.Close();
                Mem.Close();
                return Convert.ToBase64String(vecCryptic);
            }
            catch (Exception exc)
            {
                Alerts.Error(exc);
                return "";
            }
        }

        public string Decrypt(string input, string strGuid)
        {
            return Decrypt(input, key, Guid.Parse(strGuid).ToByteArray());
        }

        public string Decrypt(string input, Guid guid)
        {
            return Decrypt(input, key, guid.ToByteArray());
        }

        /// <summary>
        /// Reverses Encrypt: Base64 text in, UTF-8 text out, with "" on empty input or, after
        /// Alerts.Error, on any failure.
        /// </summary>
        private string Decrypt(string input, byte[] localKey, byte[] iv)
        {
            if (String.IsNullOrEmpty(input))
                return "";
            if (!passwordOK)
                throw new NullReferenceException("Must set master password before first use");

            try
            {
                using var Mem = new MemoryStream(Convert.FromBase64String(input));
                using var Cryptic = new System.Security.Cryptography.CryptoStream(Mem,
                    new System.Security.Cryptography.TripleDESCryptoServiceProvider().CreateDecryptor(localKey, iv),
                    System.Security.Cryptography.CryptoStreamMode.Read);
                // The buffer is as long as the ciphertext, which is the plaintext plus padding, so
                // the bytes past the plaintext stay zero and are cut at the first '\0' below; a
                // plaintext containing '\0' is cut there too.
                byte[] buffer = new byte[Mem.Length];
                Cryptic.Read(buffer, 0, buffer.Length);
                string ret = System.Text.Encoding.UTF8.GetString(buffer);
                int len = ret.IndexOf('\0');
                if (len >= 0)
                {
                    return ret.Substring(0, len);
                }
                return ret;
            }
            catch (Exception exc)
            {
                Alerts.Error(exc);
                return "";
            }
        }

        /// <summary>
        /// Reports whether the key derived from pass is a TripleDES weak key; pass must be
        /// non-empty, as Str2Vec requires.
        /// </summary>
        public bool IsPasswordWeak(string pass)
        {
            return System.Security.Cryptography.TripleDES.IsWeakKey(Pass2Key(pass));
        }

        /// <summary>
        /// Re-encrypts every stored password under a new master password. Steps run in order:
        /// require the unlocked state, check length 5 to 24, return true at once if pass is already
        /// the master password, reject weak keys, check every entry decrypts, then re-encrypt and
        /// store the new hash in one transaction. The key field changes only after the transaction
        /// completes.
        /// </summary>
        public bool ChangeMasterPassword(string pass)
        {
            if (!passwordOK)
                throw new NullReferenceException("Must set master password before first use");

            if (pass.Length < 5 || pass.Length > keySize / 8)
            {
                Alerts.Error($"Password must have between 5 and {keySize / 8} characters");
                return false;
            }

            if (CalculateMD5Hash(pass) == MasterPasswordMD5)
                return true;

            byte[] newKey = Pass2Key(pass);
            if (System.Security.Cryptography.TripleDES.IsWeakKey(newKey))
            {
                Alerts.Error("Password is weak, can not be used");
                return false;
            }

            // The rows and the master password row both come from the shared Program.TrEnt
            // context, so the changes below go out with its SaveChanges.
            var allPasswords = Program.TrEnt.Passwords.ToList();
            var masterPasswordRow = Program.TrEnt.Master_password.Single();
            // An entry that can't be decrypted (Decrypt shows the error and returns "") stops the
            // change before anything is re-encrypted, so no stored password is lost.
            if (allPasswords.Any(x => !String.IsNullOrEmpty(x.Password1) && Decrypt(x.Password1, key, Guid.Parse(x.Guid).ToByteArray()) == ""))
                return false;

            // Leaving the scope without Complete, as when SaveChanges throws, rolls the changes
            // back.
            using (var trans = new System.Transactions.TransactionScope())
            {
                foreach (var x in allPasswords)
                {
                    // Each entry is decrypted with the current key and encrypted with newKey,
                    // keeping its Guid as IV; empty entries stay "".
                    x.Password1 = Encrypt(Decrypt(x.Password1, key, Guid.Parse(x.Guid).ToByteArray()),
                        newKey, Guid.Parse(x.Guid).ToByteArray());
                }
                // Updates the row and the cache together so MasterPasswordMD5 matches the new
                // password.
                masterPasswordRow.Password = masterPasswordMD5 = CalculateMD5Hash(pass);
                Program.TrEnt.SaveChanges(true);
                trans.Complete();
            }

            // Set only after commit, so after an exception the in-memory key still matches the
            // stored data.
            key = newKey;
            return true;
        }

        /// <summary>
        /// Converts one value encrypted under oldPass to the current key. A bad length or weak key
        /// throws instead of alerting, unlike ChangeMasterPassword; if oldPass is the current
        /// password the input comes back unchanged. A failed decrypt gives "", which Encrypt
        /// returns as "".
        /// </summary>
        public string ReEncrypt(string input, string oldPass, Guid guid)
        {
            if (!passwordOK)
                throw new NullReferenceException("Must set master password before first use");

            if (oldPass.Length < 5 || oldPass.Length > keySize / 8)
            {
                throw new InvalidOperationException($"Password must have between 5 and {keySize / 8} characters");
            }

            if (CalculateMD5Hash(oldPass) == MasterPasswordMD5)
                return input;

            byte[] oldKey = Pass2Key(oldPass);
            if (System.Security.Cryptography.TripleDES.IsWeakKey(oldKey))
            {
                throw new InvalidOperationException("Password is weak, can not be used");
            }

            return Encrypt(Decrypt(input, oldKey, guid.ToByteArray()), guid);
        }

        /// <summary>
        /// Only clears passwordOK: the key and cached hash remain, but the guarded methods throw
        /// until CheckPassword succeeds again.
        /// </summary>
        public void ForgetMasterPassword()
        {
            passwordOK = false;
        }
    }
}
