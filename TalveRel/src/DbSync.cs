/*
 * Merges another database file into the application's current database by attaching it under the
 * alias src and running SQL across both, all on the Database object taken from Program.TrEnt at
 * construction. Sync first checks that both files have the same version, then settles which master
 * passwords are needed (it may show dialogs), then updates rows changed in the source and inserts
 * rows missing locally, table by table, inside one transaction, and returns a per-table change
 * summary. TryGetPasswordMd5 can be called before Sync to read the source master password hash,
 * which Sync then reuses instead of querying again. Transfer7To8 copies every row from an
 * older-format file, adds two holiday alarms, and re-encrypts stored passwords from the old cipher
 * to the current one.
 */
using LorsaRix.BbCsStandardLib;
using System;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Windows.Forms;

namespace TalveRel
  {
  /// <summary>
  /// Synchronizes the current database (Program.TrEnt, which must be initialized) with the database at the path given to the constructor (sourcePath).
  /// </summary>
  internal class DbSync
    {
    /// <summary>
    /// Master password hash of the source database. It is set by TryGetPasswordMd5 or by Sync, and
    /// Sync queries the source only while this is null or empty.
    /// </summary>
    private string otherPassMd5;
    private readonly string sourcePath;
    /// <summary>
    /// Database of Program.TrEnt, captured once in the constructor; every attach, query and
    /// transaction in this class goes through it.
    /// </summary>
    private readonly Database db;

    /// <summary>
    /// When true, which is the default, the local master password is cleared after a sync that
    /// re-encrypts passwords. Syncs that copy passwords unchanged or skip them never clear it.
    /// </summary>
    public bool ForgetMasterPasswordAfterSync { get; set; } = true;

    /// <summary>
    /// Fails early if the source file does not exist or the entity model is not set up, so the
    /// other methods can use sourcePath and db without further checks.
    /// </summary>
    public DbSync(string path)
      {
      if (!File.Exists(path))
        throw new FileNotFoundException("Can not find source file: " + path);
      sourcePath = path;
      db = Program.TrEnt?.Database;
      if (db == null)
        throw new InvalidOperationException("Entity model must be initialized at this point");
      }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example, O'Brien
    /// becomes O''Brien. A null input gives null.
    /// </summary>
    private static string Quote(string s) => s?.Replace("'", "''");

    /// <summary>
    /// Tries to return the password hash for the database on the specified path. Returns null if the password can not be obtained.
    /// </summary>
    public string TryGetPasswordMd5()
      {
      // The attach and the read happen inside a transaction that is then rolled back. Any failure,
      // including a missing table or more than one password row (SingleOrDefault throws on several
      // rows), is logged, and the method returns null.
      try
        {
        using (DbContextTransaction trans = db.BeginTransaction())
          {
          db.ExecuteSqlCommand("attach '" + Quote(sourcePath) + "' as src");
          // SingleOrDefault gives null when the source has no master password row, so a readable
          // file with an empty table also returns null.
          otherPassMd5 = db.SqlQuery<string>("select password from src.Master_password").SingleOrDefault();
          trans.Rollback();
          }
        }
      catch (Exception ex)
        {
        otherPassMd5 = null;
        Alerts.Debug(ex);
        }
      return otherPassMd5;
      }

    /// <summary>
    /// Synchronizes the current database (Program.TrEnt, which must be initialized) with the database at the path given to the constructor (sourcePath).
    /// </summary>
    /// <returns>Returns true if successful and false otherwise. Returns a string with synchronization change info.</returns>
    public (bool Success, string Msg) TrySync(bool forcePassRecode = false)
      {
      // Always runs in interactive mode, so password dialogs can still appear. Only exceptions are
      // turned into a failed result carrying their full message; a canceled dialog comes back from
      // Sync as (false, "Canceled").
      try { return Sync(true, forcePassRecode); }
      catch (Exception ex) { return (false, ex.GetFullMessage()); }
      }

    /// <summary>
    /// Synchronizes the current database (Program.TrEnt, which must be initialized) with the database at the path given to the constructor (sourcePath).
    /// This method blocks the UI thread if it shows a dialog box (e.g. to enter the password).
    /// </summary>
    /// <param name="forcePassRecode">If set to true the new password will be saved even if it already matches the other database's</param>
    /// <returns>Returns true if successful and false otherwise. Returns a string with synchronization change info.</returns>
    public (bool Success, string Msg) Sync(bool isInteractiveSync, bool forcePassRecode = false)
      {
      // Forcing a password recode needs the password dialogs, which only interactive mode shows,
      // so this combination is rejected before any database work starts.
      if (!isInteractiveSync && forcePassRecode)
        throw new InvalidOperationException("Mutually exclusive modes selected");

      var msg = new StringBuilder();

      // changes holds the count for the step being reported, and totalChanges is the running sum
      // used for the summary header at the end.
      int changes = 0;
      int totalChanges = 0;
      void ReportChanges(string txt)
        {
        // Zero counts add no line. For example, changes = 3 with "Contact updates" appends
        // "Contact updates: 3" and raises totalChanges by 3.
        if (changes != 0)
          {
          totalChanges += changes;
          msg.AppendLine($"{txt}: {changes}");
          }
        }
      // checks
      var trans = db.BeginTransaction();
      // The same transaction runs through the version check, the password phase and the sync
      // itself. Each of the first two phases rolls it back and disposes it only if it leaves
      // before clearing the rollback flag.
      bool rollback = true;
      try
        {
        // Every later statement reads the source through the src alias created here.
        db.ExecuteSqlCommand("attach '" + Quote(sourcePath) + "' as src");
        // if the other database version is not the current, exit
        if (!db.SqlQuery<bool>("select s.version=v.version from src.Db_info s, Db_info v").SingleOrDefault())
          throw new InvalidOperationException("Can not synchronize different database versions");
        // This line is reached only when the version comparison returned true. A missing row gives
        // false from SingleOrDefault, so the throw above fires and the finally rolls back.
        rollback = false;
        }
      catch (SQLiteException ex) when (ex.Message.ToLowerInvariant().Contains("no such table"))
        {
        // A source without the Db_info table makes SQLite report "no such table", which is treated
        // as an older database format.
        throw new InvalidOperationException("Can not synchronize with older database versions");
        }
      finally { if (rollback) { trans.Rollback(); trans.Dispose(); } }

      // Only a source whose Coverage is 'Full' has its contacts, alarms, logs, keywords and info
      // merged. Any other source contributes only passwords, handled in the else branch further
      // down.
      bool otherFullCoverage = db.SqlQuery<bool>("select Coverage='Full' from src.Db_info").SingleOrDefault();
      string syncPass = null;
      bool passMatch, checkPassMatch;

      // get the password hash
      rollback = true;
      // Any return or throw before rollback is set to false further down, including a canceled
      // dialog, rolls back and disposes the transaction in the finally.
      try
        {
        // The hash may already have been cached by TryGetPasswordMd5. An empty value counts as
        // missing and is read from the source again.
        if (string.IsNullOrEmpty(otherPassMd5))
          {
          otherPassMd5 = db.SqlQuery<string>("select password from src.Master_password").SingleOrDefault();
          if (string.IsNullOrEmpty(otherPassMd5))
            throw new InvalidOperationException("Source " + sourcePath + " seems to be invalid");
          }

        // Hashes are compared ignoring case, so the same hex digest in upper or lower case counts
        // as a match.
        passMatch = string.Equals(otherPassMd5, Program.Crypt.MasterPasswordMD5, StringComparison.OrdinalIgnoreCase);
        // Re-encryption is needed when the hashes differ, or when the caller forces it even though
        // they match.
        checkPassMatch = forcePassRecode || !passMatch;
        // In non-interactive mode no dialog is shown, and the password sync later either copies
        // rows unchanged or skips passwords.
        if (isInteractiveSync && checkPassMatch)
          {
          // Hashes match but a recode was forced: only the local password is asked for, checked
          // with CheckAndSetPassword, and then used as syncPass. The later decryption therefore
          // uses the same password as the encryption.
          if (passMatch)
            {
            using (var getPass = new EnterPassword() { PasswordMd5 = Program.Crypt.MasterPasswordMD5 })
              {
              if (getPass.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(getPass.Password))
                return (false, "Canceled");
              if (!Program.Crypt.CheckAndSetPassword(getPass.Password))
                {
                Alerts.Error("Local master password is not correct");
                return (false, "Canceled");
                }
              syncPass = getPass.Password;
              } // using getPass
            }
          else
            {
            // both current and other master passwords are needed for synchronization, the current for re-encrypting the passwords, the other for decryption
            if (!Program.Crypt.PasswordOK)
              {
              // Re-encryption writes with Program.Crypt, so the local master password must be
              // loaded first when PasswordOK reports it is not.
              using (var getPass = new EnterPassword("Enter local master password") { PasswordMd5 = Program.Crypt.MasterPasswordMD5 })
                {
                if (getPass.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(getPass.Password))
                  return (false, "Canceled");
                if (!Program.Crypt.CheckAndSetPassword(getPass.Password))
                  {
                  Alerts.Error("Local master password is not correct");
                  return (false, "Canceled");
                  }
                }
              }

            // This dialog is given the source database's hash rather than the local one. The
            // password entered here decrypts the source passwords.
            using (var getPass = new EnterPassword("Enter the other master password") { PasswordMd5 = otherPassMd5 })
              {
              if (getPass.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(getPass.Password))
                return (false, "Canceled");
              syncPass = getPass.Password;
              }
            } // else password not matching
          }
        // Clearing the flag keeps the transaction open for the sync phase, which commits or rolls
        // back on its own.
        rollback = false;
        }
      finally { if (rollback) { trans.Rollback(); trans.Dispose(); } }

      // do sync
      try
        {
        // Contacts are updated only where the local row is not flagged Do_not_sync and the source
        // Change_date is more than one second later. For example, local 10:00:00 against source
        // 10:00:01 is skipped, while 10:00:02 overwrites.
        if (otherFullCoverage)
          {
          // contacts
          changes = db.ExecuteSqlCommand("update Contacts set (Live_id, Fname, Lname, Nick, Web, Email, Other_emails, Mobile, Phone, " +
            "Other_phones, Address, Digital_ids, Obs, Important_dates, Active, Do_not_sync, Creation_date, Change_date, Google_id)= " +
            "(select s.Live_id, s.Fname, s.Lname, s.Nick, s.Web, s.Email, s.Other_emails, s.Mobile, s.Phone, s.Other_phones, s.Address, s.Digital_ids, " +
            "s.Obs, s.Important_dates, s.Active, s.Do_not_sync, s.Creation_date, s.Change_date, s.Google_id " +
            "from src.Contacts s where s.guid=Contacts.Guid) where Do_not_sync=0 and " +
            "datetime(Change_date, '1 second')<(select s.Change_date from src.Contacts s where s.Guid=Contacts.Guid)");
          ReportChanges("Contact updates");
          // Contacts are inserted when their Guid exists neither locally nor in DeletedObjects, so
          // records deleted here are not brought back. Source rows flagged Do_not_sync are never
          // inserted.
          changes = db.ExecuteSqlCommand("insert into Contacts (Guid, Live_id, Fname, Lname, Nick, Web, Email, Other_emails, Mobile, Phone, Other_phones, Address, Digital_ids, " +
            "Obs, Important_dates, Active, Do_not_sync, Creation_date, Change_date, Google_id) select Guid, Live_id, Fname, Lname, Nick, Web, Email, Other_emails, " +
            "Mobile, Phone, Other_phones, Address, Digital_ids, Obs, Important_dates, Active, Do_not_sync, Creation_date, Change_date, Google_id from src.Contacts " +
            "where Do_not_sync=0 and guid not in (select guid from Contacts union select guid from DeletedObjects)");
          ReportChanges("Contact inserts");
          // event_types
          changes = db.ExecuteSqlCommand("insert into Event_types (Name, Color, Bind_contact, Is_day_off, Obs) select Name, Color, Bind_contact, Is_day_off, " +
            "Obs from src.Event_types where name not in (select name from Event_types)");
          ReportChanges("Event type inserts");
          // frequencies
          changes = db.ExecuteSqlCommand("insert into Frequencies (Name, Default_alarm_lead_time, Internal, Obs) select Name, Default_alarm_lead_time, " +
            "Internal, Obs from src.Frequencies where name not in (select name from Frequencies)");
          ReportChanges("Frequency inserts");
          // alarms, events and schedules
          int changesEvents = 0, changesEvUpdates = 0, changesSchedules = 0, changeScUpdates = 0;
          // Ids are taken with ToArray before the loop, so the query is finished before the
          // updates inside run. Only pairs whose source copy is more than one second newer and
          // whose local alarm is not flagged Do_not_sync are listed.
          foreach (long id in db.SqlQuery<long>("select s.id from src.Alarms s, Alarms a where s.guid=a.guid and " +
            "a.Do_not_sync=0 and s.Change_date>datetime(a.Change_date, '1 second')").ToArray())
            {
            // Maps the source alarm id to the local id through the shared Guid. Source and local
            // ids differ, so every statement in this loop uses dbid for local rows and id for
            // source rows.
            long dbid = db.SqlQuery<long>(string.Format("select a.id from Alarms a, src.Alarms s where a.guid=s.guid and s.id={0}", id)).SingleOrDefault();
            // Frequency_id is remapped from the source frequency to the local one with the same
            // Name. Alarm updates themselves are not counted in the summary.
            db.ExecuteSqlCommand("update Alarms set (Frequency_id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, " +
              "End_date, Next_occurrence, Delta, Alarm_date, Alarm_lead_time, Active, Do_not_sync, Autodelete, Obs) = (select f.id, s.Step, s.Day_of_week, " +
              "s.Pos_in_month, s.Creation_date, s.Change_date, s.Start_date, s.End_date, s.Next_occurrence, s.Delta, s.Alarm_date, s.Alarm_lead_time, " +
              "s.Active, s.Do_not_sync, s.Autodelete, s.Obs" +
              $" from src.Alarms s, Frequencies f, src.Frequencies sf where s.id={id} and s.Frequency_id=sf.Id and sf.Name=f.Name)" +
              $" where id={dbid}");

            // Events and schedules of an updated alarm are overwritten in place through their
            // alarm_id. The event type is remapped by name, like the frequency above.
            changesEvUpdates += db.ExecuteSqlCommand("update Events set (Live_event_id, Live_calendar_id, Name, Event_type_id, All_day, Calc_age, " +
              "Google_event_id) = (select e.Live_event_id, e.Live_calendar_id, e.Name, et.id, e.All_day, " +
              "e.Calc_age, e.Google_event_id from src.Events e, src.Event_types st, Event_types et" +
              $" where e.Alarm_id={id} and e.Event_type_id=st.Id and st.Name=et.Name)" +
              $" where alarm_id={dbid}");
            changeScUpdates += db.ExecuteSqlCommand("update Schedules set (Description, Command, Arguments) =" +
              $" (select s.Description, s.Command, s.Arguments from src.Schedules s where s.Alarm_id={id})" +
              $" where alarm_id={dbid}");
            }

          // Alarms missing locally, and absent from DeletedObjects, are copied one at a time,
          // because each new local id is needed to attach its events and schedules.
          foreach (long id in db.SqlQuery<long>("select id from src.Alarms where Do_not_sync=0 and guid not in (select guid from Alarms union select guid from DeletedObjects)").ToArray())
            {
            // The join on frequency name means that a source alarm whose frequency name has no
            // local match inserts no row.
            db.ExecuteSqlCommand("insert into Alarms (Guid, Frequency_id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, " +
              "Next_occurrence, Delta, Alarm_date, Alarm_lead_time, Active, Do_not_sync, Autodelete, Obs) " +
              " select Guid, f.id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, Next_occurrence, Delta, Alarm_date, Alarm_lead_time, " +
              "Active, Do_not_sync, Autodelete, src.Alarms.Obs from src.Alarms, Frequencies f, src.Frequencies sf" +
              $" where src.Alarms.id={id} and Frequency_id=sf.Id and sf.Name=f.Name");
            // Reads back the id SQLite assigned to the inserted alarm by looking it up through the
            // shared Guid.
            long alarmId = db.SqlQuery<long>(string.Format("select a.id from Alarms a, src.Alarms s where a.guid=s.guid and s.id={0}", id)).SingleOrDefault();
            changesEvents += db.ExecuteSqlCommand("insert into Events (Alarm_id, Live_event_id, Live_calendar_id, Name, Event_type_id, All_day, Calc_age, Google_event_id) " +
              $" select {alarmId}, Live_event_id, Live_calendar_id, e.Name, et.id, All_day," +
              " Calc_age, Google_event_id from src.Events e, src.Event_types st, Event_types et" +
              $" where e.Alarm_id={id} and e.Event_type_id=st.Id and st.Name=et.Name");
            changesSchedules += db.ExecuteSqlCommand("insert into Schedules (Alarm_id, Description, Command, Arguments)" +
                $" select {alarmId}, Description, Command, Arguments from src.Schedules where Alarm_id={id}");
            }

          // The four alarm-related counters are reported one after another by reusing changes,
          // because ReportChanges reads only that variable.
          changes = changesEvents;
          ReportChanges("Event inserts");
          changes = changesEvUpdates;
          ReportChanges("Event updates");
          changes = changesSchedules;
          ReportChanges("Schedule inserts");
          changes = changeScUpdates;
          ReportChanges("Schedule updates");
          // logs
          changes = db.ExecuteSqlCommand("update Logs set (Creation_date, Change_date, Date, Txt, Do_not_sync) = " +
            "(select s.Creation_date, s.Change_date, s.Date, s.Txt, s.Do_not_sync from src.Logs s where s.guid=Logs.guid) " +
            "where Do_not_sync=0 and datetime(Change_date, '1 second')<(select s.Change_date from src.Logs s where s.Guid=Logs.Guid)");
          ReportChanges("Log updates");
          changes = db.ExecuteSqlCommand("insert into Logs (Guid, Creation_date, Change_date, Date, Txt, Do_not_sync) select Guid, " +
            "Creation_date, Change_date, Date, Txt, Do_not_sync from src.Logs where Do_not_sync=0 and guid not in (select guid from Logs union select guid from DeletedObjects)");
          ReportChanges("Log inserts");
          // keywords
          changes = db.ExecuteSqlCommand("update Keywords set (Name, Description, Creation_date, Change_date) = " +
            "(select s.Name, s.Description, s.Creation_date, s.Change_date from src.Keywords s where s.guid=Keywords.guid) " +
            "where datetime(Change_date, '1 second')<(select s.Change_date from src.Keywords s where s.Guid=Keywords.Guid)");
          ReportChanges("Keyword updates");
          changes = db.ExecuteSqlCommand("insert into Keywords (Guid, Name, Description, Creation_date, Change_date) select Guid, " +
            "Name, Description, Creation_date, Change_date from src.Keywords where guid not in (select guid from Keywords union select guid from DeletedObjects)");
          ReportChanges("Keyword inserts");
          // info
          changes = 0;
          // Each changed info row is counted once, however many keyword links it has.
          foreach (long iid in db.SqlQuery<long>("select s.id from src.Info s, Info i where s.guid=i.guid and i.Do_not_sync=0 and s.Change_date>datetime(i.Change_date, '1 second')").ToArray())
            {
            long dbid = db.SqlQuery<long>(string.Format("select i.id from src.Info s, Info i where s.guid=i.guid and s.id={0}", iid)).SingleOrDefault();
            db.ExecuteSqlCommand("update Info set (Title, Text, Creation_date, Change_date, Url, Source, Do_not_sync) =" +
              $" (select s.Title, s.Text, s.Creation_date, s.Change_date, s.Url, s.Source, s.Do_not_sync from src.Info s where s.id={iid})" +
              $" where id={dbid}");
            // Keyword links of the updated info are replaced, not merged: the local links are
            // deleted, then rebuilt from the source map by translating source keyword ids to local
            // ids through keyword Guid.
            db.ExecuteSqlCommand($"delete from Keywordinfomap where iid={dbid}");
            db.ExecuteSqlCommand("insert into Keywordinfomap (Iid, Kid)" +
              $" select {dbid}, k.Id from Keywords k, src.Keywords sk, src.KeywordInfomap s" +
              $" where s.Iid={iid} and s.Kid=sk.Id and sk.Guid=k.Guid");
            ++changes;
            }
          ReportChanges("Info updates");
          changes = 0;
          // A new info row gets its local id looked up by Guid after the insert, then receives its
          // keyword links mapped the same way as for updates.
          foreach (long id in db.SqlQuery<long>("select id from src.Info where Do_not_sync=0 and guid not in (select guid from Info union select guid from DeletedObjects)").ToArray())
            {
            db.ExecuteSqlCommand("insert into Info (Guid, Title, Text, Creation_date, Change_date, Url, Source, Do_not_sync) select Guid, Title, " +
              "Text, Creation_date, Change_date, Url, Source, Do_not_sync from src.Info" +
              $" where id={id}");
            long dbid = db.SqlQuery<long>(string.Format("select i.id from src.Info s, Info i where s.guid=i.guid and s.id={0}", id)).SingleOrDefault();
            db.ExecuteSqlCommand("insert into Keywordinfomap (Iid, Kid)" +
              $" select {dbid}, k.Id from Keywords k, src.Keywords sk, src.KeywordInfomap s" +
              $" where s.Iid={id} and s.Kid=sk.Id and sk.Guid=k.Guid");
            ++changes;
            }
          ReportChanges("Info inserts");

          // The re-encrypting branch runs only when a password was collected above, that is, when
          // interactive mode was on and the hashes differed or a recode was forced.
          if (checkPassMatch && isInteractiveSync)
            {
            // passwords; we need re-encode the passwords only if passowrd hashes were different at entry
            var otherCrypt = new TrCrypto(syncPass);

            // Otherwise syncPass decrypts each source password and Program.Crypt re-encrypts it.
            // The row Guid is passed as the second argument to both calls, and an empty password
            // stays empty.
            changes = 0;
            foreach (var row in db.SqlQuery<IdPass>("select sp.Guid as Id, sp.Password as Pass from src.Passwords sp, Passwords p where p.Guid=sp.Guid and sp.Change_date>datetime(p.Change_date, '1 second')").ToArray())
              {
              string pass = string.IsNullOrEmpty(row.Pass) ? "" : Program.Crypt.Encrypt(otherCrypt.Decrypt(row.Pass, row.Id), row.Id);
              // The re-encrypted value is placed as a quoted literal, while every other column is
              // copied from the source row with the same Guid.
              db.ExecuteSqlCommand("update Passwords set (Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)=(select s.Name, s.Url, s.Username, '" +
                  Quote(pass) + "', s.Obs, s.Do_not_sync, s.Creation_date, s.Change_date from src.Passwords s where s.guid='" + Quote(row.Id) + "') where guid='" + Quote(row.Id) + "'");
              ++changes;
              }
            ReportChanges("Password updates");
            changes = 0;
            // Inserts skip Guids that exist locally or in DeletedObjects.
            foreach (var row in db.SqlQuery<IdPass>("select Guid As Id, Password as Pass from src.Passwords where guid not in (select guid from Passwords union select guid from DeletedObjects)").ToArray())
              {
              string pass = string.IsNullOrEmpty(row.Pass) ? "" : Program.Crypt.Encrypt(otherCrypt.Decrypt(row.Pass, row.Id), row.Id);
              db.ExecuteSqlCommand("insert into Passwords (Guid, Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)" +
                  "select Guid, Name, Url, Username, '" + Quote(pass) + "', Obs, Do_not_sync, Creation_date, Change_date from src.Passwords where guid='" + Quote(row.Id) + "'");
              ++changes;
              }
            ReportChanges("Password inserts");

            // The source master password is always cleared here; the local one only when
            // ForgetMasterPasswordAfterSync is set.
            otherCrypt.ForgetMasterPassword();
            if (ForgetMasterPasswordAfterSync)
              Program.Crypt.ForgetMasterPassword();
            }
          else if (otherPassMd5.Equals(Program.Crypt.MasterPasswordMD5, StringComparison.OrdinalIgnoreCase))
            {
            // do not re-code master pass if it is the same
            changes = db.ExecuteSqlCommand("update Passwords set (Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date) = " +
              "(select s.Name, s.Url, s.Username, s.Password, s.Obs, s.Do_not_sync, s.Creation_date, s.Change_date from src.Passwords s where s.guid=Passwords.Guid) " +
              "where Do_not_sync=0 and datetime(Change_date, '1 second')<(select s.Change_date from src.Passwords s where s.Guid=Passwords.Guid)");
            // Equal hashes mean both databases share one master password, so the encrypted values
            // are copied unchanged, with the same Do_not_sync and one-second rules as the other
            // tables.
            ReportChanges("Password updates");
            changes = db.ExecuteSqlCommand("insert into Passwords (Guid, Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date) select Guid, " +
              "Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date from src.Passwords where Do_not_sync=0 and guid not in (select guid from Passwords union select guid from DeletedObjects)");
            ReportChanges("Password inserts");
            }
          else msg.AppendLine("Passwords can not be synced in not interactive mode");
          }

        else
          {
          // The source is not 'Full', so only passwords are synced. In this branch the source Guid
          // column is read as a System.Guid (GuidPass) and compared to local Guids through
          // GuidBlob2Str.
          if (isInteractiveSync && checkPassMatch)
            {
            // we need re-encode the passwords only if passowrd hashes were different at entry
            var otherCrypt = new TrCrypto(syncPass);
            // Same re-encryption as in the full-coverage branch. The source row is matched by
            // passing the Guid as the $sguid parameter, while the local row is matched by the
            // Guid's string form.
            changes = 0;
            foreach (var row in db.SqlQuery<GuidPass>("select sp.Guid as Id, sp.Password as Pass from src.Passwords sp, Passwords p where p.Guid=GuidBlob2Str(sp.Guid) and sp.Change_date>datetime(p.Change_date, '1 second')").ToArray())
              {
              string pass = string.IsNullOrEmpty(row.Pass) ? "" : Program.Crypt.Encrypt(otherCrypt.Decrypt(row.Pass, row.Id), row.Id);
              db.ExecuteSqlCommand("update Passwords set (Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)=(select s.Name, s.Url, s.Username, '" +
                  Quote(pass) + "', s.Obs, s.Do_not_sync, s.Creation_date, s.Change_date from src.Passwords s where s.guid=$sguid) where guid='" + row.Id.ToString() + "'", new SQLiteParameter("$sguid", row.Id));
              ++changes;
              }
            ReportChanges("Password updates");
            changes = 0;
            // Only the source Guid needs GuidBlob2Str in the NOT IN test, because the local
            // Passwords and DeletedObjects Guids are compared as they are stored.
            foreach (var row in db.SqlQuery<GuidPass>("select Guid As Id, Password as Pass from src.Passwords where GuidBlob2Str(guid) not in (select guid from Passwords union select guid from DeletedObjects)").ToArray())
              {
              string pass = string.IsNullOrEmpty(row.Pass) ? "" : Program.Crypt.Encrypt(otherCrypt.Decrypt(row.Pass, row.Id), row.Id);
              // GuidBlob2Str(Guid) is used for the inserted Guid, so the local row stores the same
              // form that the lookups in this branch compare against.
              db.ExecuteSqlCommand("insert into Passwords (Guid, Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)" +
                  "select GuidBlob2Str(Guid), Name, Url, Username, '" + Quote(pass) + "', Obs, Do_not_sync, Creation_date, Change_date from src.Passwords where guid=$sguid", new SQLiteParameter("$sguid", row.Id));
              ++changes;
              }
            ReportChanges("Password inserts");

            // As in the full-coverage branch, the source password is always cleared and the local
            // one only on request.
            otherCrypt.ForgetMasterPassword();
            if (ForgetMasterPasswordAfterSync)
              Program.Crypt.ForgetMasterPassword();
            }
          else if (otherPassMd5.Equals(Program.Crypt.MasterPasswordMD5, StringComparison.OrdinalIgnoreCase))
            {
            // do not re-code master pass if it is the same
            changes = db.ExecuteSqlCommand("update Passwords set (Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date) = " +
              "(select s.Name, s.Url, s.Username, s.Password, s.Obs, s.Do_not_sync, s.Creation_date, s.Change_date from src.Passwords s where GuidBlob2Str(s.guid)=Passwords.Guid) " +
              "where Do_not_sync=0 and datetime(Change_date, '1 second')<(select s.Change_date from src.Passwords s where GuidBlob2Str(s.Guid)=Passwords.Guid)");
            ReportChanges("Password updates");
            // Copies without re-encryption, matching source rows through GuidBlob2Str on both the
            // update and the insert side.
            changes = db.ExecuteSqlCommand("insert into Passwords (Guid, Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)" +
              " select GuidBlob2Str(Guid), Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date from src.Passwords where Do_not_sync=0 and GuidBlob2Str(guid) not in" +
              " (select guid from Passwords union select guid from DeletedObjects)");
            ReportChanges("Password inserts");
            }
          else msg.AppendLine("Passwords can not be synced in not interactive mode");
          }
        // Every update and insert above becomes permanent together. Any exception rolls all of
        // them back and is thrown again to the caller.
        trans.Commit();
        }
      catch (Exception)
        {
        trans.Rollback();
        throw;
        }
      finally
        {
        trans.Dispose();
        // Cleanup runs on the main database path whether the sync committed or failed; its errors
        // are only logged, so they never replace the sync result.
        try { CreateDB.Cleanup(Program.MainDbPath); }
        catch (Exception ex) { Alerts.Debug(ex); }
        }

      // The header goes before the per-table lines. For example, 3 contact updates and 2 log
      // inserts give "Total changes: 5" followed by a blank line.
      if (totalChanges > 0)
        msg.Insert(0, $"Total changes: {totalChanges}{Environment.NewLine}{Environment.NewLine}");
      return (true, msg.ToString());
      }

    /// <summary>
    /// Row shape for SqlQuery. The columns are aliased to Id and Pass so they bind to these
    /// properties, with the Guid read as text.
    /// </summary>
    private class IdPass
      {
      public string Id { get; set; }
      public string Pass { get; set; }
      }

    /// <summary>
    /// Same shape as IdPass, but binds the Guid as System.Guid; it is used for sources whose Guid
    /// column is compared through GuidBlob2Str.
    /// </summary>
    private class GuidPass
      {
      public Guid Id { get; set; }
      public string Pass { get; set; }
      }

    /// <summary>
    /// Any failure is logged and reported as false. Transfer7To8 has already rolled back its
    /// transaction by then.
    /// </summary>
    public bool TryTransfer7To8(string masterPass)
      {
      try
        {
        Transfer7To8(masterPass);
        return true;
        }
      catch (Exception ex)
        {
        Alerts.Debug(ex);
        return false;
        }
      }

    /// <summary>
    /// Copies every row of an older-format source without comparing dates or checking for existing
    /// Guids. It then adds two Pentecost alarms and re-encrypts passwords from the old cipher with
    /// the given master password.
    /// </summary>
    public void Transfer7To8(string masterPass)
      {
      var trans = db.BeginTransaction();
      try
        {
        // A failed attach rolls back and disposes the transaction before rethrowing, because the
        // main try below is not entered.
        db.ExecuteSqlCommand("attach '" + Quote(sourcePath) + "' as src");
        }
      catch (Exception) { trans.Rollback(); trans.Dispose(); throw; }
      try
        {
        // Event types and frequencies are copied before alarms, because alarms and events look up
        // their local ids by matching names.
        db.ExecuteSqlCommand("insert into Contacts (Guid, Live_id, Fname, Lname, Nick, Web, Email, Other_emails, Mobile, Phone, Other_phones, Address, Digital_ids, " +
            "Obs, Important_dates, Active, Do_not_sync, Creation_date, Change_date, Google_id) select Guid, Live_id, Fname, Lname, Nick, Web, Email, Other_emails, " +
            "Mobile, Phone, Other_phones, Address, Digital_ids, Obs, Important_dates, Active, Do_not_sync, Creation_date, Change_date, Google_id from src.Contacts");
        db.ExecuteSqlCommand("insert into Event_types (Name, Color, Bind_contact, Is_day_off, Obs) select Name, Color, Bind_contact, Is_day_off, " +
          "Obs from src.Event_types");
        db.ExecuteSqlCommand("insert into Frequencies (Name, Default_alarm_lead_time, Internal, Obs) select Name, Default_alarm_lead_time, " +
            "Internal, Obs from src.Frequencies");
        foreach (long id in db.SqlQuery<long>("select id from src.Alarms").ToArray())
          {
          // Each copied alarm gets Delta set to 0 instead of the source value; frequency and event
          // type ids are remapped by name, as in Sync.
          db.ExecuteSqlCommand("insert into Alarms (Guid, Frequency_id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, " +
              "Next_occurrence, Delta, Alarm_date, Alarm_lead_time, Active, Do_not_sync, Autodelete, Obs) " +
              " select Guid, f.id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, Next_occurrence, 0, Alarm_date, Alarm_lead_time, " +
              "Active, Do_not_sync, Autodelete, src.Alarms.Obs from src.Alarms, Frequencies f, src.Frequencies sf" +
              $" where src.Alarms.id={id} and Frequency_id=sf.Id and sf.Name=f.Name");
          // The new local alarm id is found through the Guid so that its events and schedules can
          // point at it.
          long alarmId = db.SqlQuery<long>(string.Format("select a.id from Alarms a, src.Alarms s where a.guid=s.guid and s.id={0}", id)).SingleOrDefault();
          db.ExecuteSqlCommand("insert into Events (Alarm_id, Live_event_id, Live_calendar_id, Name, Event_type_id, All_day, Calc_age, Google_event_id) " +
            $" select {alarmId}, Live_event_id, Live_calendar_id, e.Name, et.id, All_day," +
            " Calc_age, Google_event_id from src.Events e, src.Event_types se, Event_types et" +
            $" where e.Alarm_id={id} and e.Event_type_id=se.Id and se.Name=et.Name");
          db.ExecuteSqlCommand("insert into Schedules (Alarm_id, Description, Command, Arguments)" +
              $" select {alarmId}, Description, Command, Arguments from src.Schedules where Alarm_id={id}");
          }

        // calculate behavior information
        // Easter-yearly
        var nowdt = DateTime.Now;
        // The next Pentecost is used: this year's, or next year's once now is past it. The alarm
        // date is seven days earlier, which falls on the same weekday.
        var pentecostDate = DateCalc.Pentecost(nowdt.Year);
        if (nowdt > pentecostDate) pentecostDate = DateCalc.Pentecost(nowdt.Year + 1);
        DateTime pentecostAlarmDate = pentecostDate.AddDays(-7);

        // Inserted with a fixed Guid so that the next statement can find the row again. If no
        // frequency named 'Easter-yearly' exists, no row is inserted and the id lookup yields 0.
        db.ExecuteSqlCommand("insert into Alarms (Guid, Frequency_id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, " +
            "Next_occurrence, Delta, Alarm_date, Alarm_lead_time, Active, Do_not_sync, Autodelete, Obs) " +
            "select '5113615c-1167-4660-af00-e947b884ee70', f.id, 1, NULL," +
            $" NULL, DATETIME('now'), DATETIME('now'), '1901-05-26 00:00:00', NULL, '{pentecostDate:yyyy-MM-dd} 00:00:00', 70560,"+
            $" '{pentecostAlarmDate:yyyy-MM-dd} 00:00:00', 10080, 1, 1, 0, NULL from Frequencies f where f.Name='Easter-yearly'");
        var pentecostAlarmId = db.SqlQuery<long>("select id from Alarms where guid='5113615c-1167-4660-af00-e947b884ee70'").SingleOrDefault();
        // The Pentecost event is tied to the alarm just inserted and to the event type named
        // 'Holiday'. It gets one row per event type with that name.
        db.ExecuteSqlCommand("insert into events (Alarm_id, Live_event_id, Live_calendar_id, Google_event_id, Name," +
            $" Event_type_id, All_day, Calc_age) select {pentecostAlarmId}, NULL, NULL, NULL, 'Pentecost', id, 1, 0" +
            " from event_types where name='Holiday'");

        // OrthodoxEaster-yearly
        pentecostDate = DateCalc.OrthodoxPentecost(nowdt.Year);
        // Same calculation as above, using the Orthodox date and a second fixed Guid and frequency
        // name.
        if (nowdt > pentecostDate) pentecostDate = DateCalc.OrthodoxPentecost(nowdt.Year + 1);
        pentecostAlarmDate = pentecostDate.AddDays(-7);

        db.ExecuteSqlCommand("insert into Alarms (Guid, Frequency_id, Step, Day_of_week, Pos_in_month, Creation_date, Change_date, Start_date, End_date, " +
            "Next_occurrence, Delta, Alarm_date, Alarm_lead_time, Active, Do_not_sync, Autodelete, Obs) " +
            "select '64c7afbc-fef0-43c1-8815-cb53f751cf4e', f.id, 1, NULL," +
            $" NULL, DATETIME('now'), DATETIME('now'), '1901-06-02 00:00:00', NULL, '{pentecostDate:yyyy-MM-dd} 00:00:00', 70560," +
            $" '{pentecostAlarmDate:yyyy-MM-dd} 00:00:00', 10080, 1, 1, 0, NULL from Frequencies f where f.Name='OrthodoxEaster-yearly'");
        pentecostAlarmId = db.SqlQuery<long>("select id from Alarms where guid='64c7afbc-fef0-43c1-8815-cb53f751cf4e'").SingleOrDefault();
        db.ExecuteSqlCommand("insert into events (Alarm_id, Live_event_id, Live_calendar_id, Google_event_id, Name," +
             $" Event_type_id, All_day, Calc_age) select {pentecostAlarmId}, NULL, NULL, NULL, 'Orthodox Pentecost', e.id, 1, 0" +
            " from event_types e where e.name='Holiday'");

        // logs
        db.ExecuteSqlCommand("insert into Logs (Guid, Creation_date, Change_date, Date, Txt, Do_not_sync) select Guid, " +
            "Creation_date, Change_date, Date, Txt, Do_not_sync from src.Logs");
        // keywords
        db.ExecuteSqlCommand("insert into Keywords (Guid, Name, Description, Creation_date, Change_date) select Guid, " +
            "Name, Description, Creation_date, Change_date from src.Keywords");
        // info
        db.ExecuteSqlCommand("insert into Info (Guid, Title, Text, Creation_date, Change_date, Url, Source, Do_not_sync) select Guid, Title, " +
            "Text, Creation_date, Change_date, Url, Source, Do_not_sync from src.Info");
        // Keyword links are rebuilt by translating source info and keyword ids to local ids
        // through their Guids, so info and keywords must be copied first.
        db.ExecuteSqlCommand("insert into Keywordinfomap (Iid, Kid) "+
            "select i.Id, k.Id from Info i, Keywords k, src.Info si, src.Keywords sk, src.KeywordInfomap s where s.Iid=si.Id and si.Guid=i.Guid and s.Kid=sk.Id and sk.Guid=k.Guid");

        // The source master password hash is copied unchanged, so masterPass must be the password
        // of the source file for the re-encryption below to work.
        db.ExecuteSqlCommand("insert into master_password (password) select password from src.master_password");
        // passwords are re-encoded from the old format to the current one
        var currentCrypt = new TrCrypto(masterPass);
        // Both ciphers use the same masterPass: CrypterPre8 decrypts the old format, TrCrypto
        // encrypts the current one, and the row Guid is passed to both. Empty passwords stay
        // empty.
        var pre8Crypt = new CrypterPre8(masterPass);
        foreach (var row in db.SqlQuery<IdPass>("select Guid As Id, Password as Pass from src.Passwords").ToArray())
          {
          string pass = string.IsNullOrEmpty(row.Pass) ? "" : currentCrypt.Encrypt(pre8Crypt.Decrypt(row.Pass, row.Id), row.Id);
          db.ExecuteSqlCommand("insert into Passwords (Guid, Name, Url, Username, Password, Obs, Do_not_sync, Creation_date, Change_date)" +
              " select Guid, Name, Url, Username, '" + Quote(pass) + "', Obs, Do_not_sync, Creation_date, Change_date from src.Passwords where guid='" + Quote(row.Id) + "'");
          }

        // Both cipher objects forget the master password before the commit.
        currentCrypt.ForgetMasterPassword();
        pre8Crypt.ForgetMasterPassword();
        trans.Commit();

        // Runs after the commit, outside the transaction.
        db.ExecuteSqlCommand("reindex"); // reset collations

        }
      catch (Exception) { trans.Rollback(); throw; }
      finally { trans.Dispose(); }
      }

    }
  }
