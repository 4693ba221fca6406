using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinLib;

namespace TalveRel
{
    /// <summary>
    /// Synchronize password database with Selena or TotalPasswords
    /// </summary>
    internal class PasswordSync
    {
        /// <summary>
        /// The local sqlite file
        /// </summary>
        private readonly string localDb;
        /// <summary>
        /// Password database of Selena or TotalPasswords
        /// </summary>
        private readonly string mobileDb;
        /// <summary>
        /// The crypting object for the Selena or TotalPasswords
        /// </summary>
        private readonly TrCrypto mobileCrypter;

        /// <summary>
        /// Modification type in log - inserted item
        /// </summary>
        private const string added = " + ";
        /// <summary>
        /// Modification type in log - changed item
        /// </summary>
        private const string updated = ">< ";

        // Fields used when synchronizing password DB

        /// <summary>
        /// Query to insert a password
        /// </summary>
        private const string pwInsert = "insert into passwords (Guid, Name, Url, Username, Password, Obs, Creation_date, Change_date) values ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}')";
        /// <summary>
        /// Query to update a password
        /// </summary>
        private const string pwUpdate = "update passwords set Name='{1}', Url='{2}', Username='{3}', Password='{4}', Obs='{5}', Change_date='{6}' where Guid='{0}'";

        /// <summary>
        /// Regex matcher for INSERT queries
        /// </summary>
        private readonly RegexCaptures regCaptIns = new RegexCaptures(@"insert\s+into\s+\w+\s+\((?:\s*([\w\-]+)\s*,)+(?:\s*([\w\-]+)\s*)\)");
        /// <summary>
        /// Regex matcher for UPDATE queries
        /// </summary>
        private readonly RegexCaptures regCaptUpd = new RegexCaptures(@"update\s+\w+\s+set\s+(?:\s*([\w\-]+)\s*=\s*'?\{\d+\}'?\s*,)+(?:\s*([\w\-]+)\s*='?\{\d+\}'?\s*)\s+where\s+([\w\-]+)\s*=");

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="lDb">The local sqlite file</param>
        /// <param name="mDb">Sqlite file to save (for saving to a different file)</param>
        /// <param name="mPass">Password to use for decrypting and reencrypting the password fields,
        /// otherwise no decryption / encryption is done</param>
        /// <param name="tpMode">True if the synhronization / saving is with a TotalPasswords database,
        /// in this case the mPass parameter should not be null</param>
        public PasswordSync(string lDb, string mDb, string mPass, bool tpMode)
        {
            // TotalPasswords mode cannot work without a mobile password. With no mobile password,
            // rows are copied in both directions without any decryption or re-encryption.
            if (tpMode && String.IsNullOrEmpty(mPass))
            {
                throw new ArgumentException("Must give password if synchronize with TotalPasswords");
            }
            localDb = lDb;
            mobileDb = mDb;
            if (String.IsNullOrEmpty(mPass))
            {
                mobileCrypter = null;
            }
            else
            {
                mobileCrypter = new TrCrypto(mPass);
                // Re-encryption needs the local master password as well, so the user is asked for
                // it here when the local crypter does not yet have it.
                if (!Program.Crypt.PasswordOK)
                {
                    // set local crypter password
                    EnterPassword ep = new EnterPassword(Properties.Resources.XmlDataDump_ReEncryptPassword_Enter_local_master_password) 
                    { 
                        TopMost = true, 
                        PasswordMd5 = Program.Crypt.MasterPasswordMD5 
                    };
                    if (ep.ShowDialog() != DialogResult.OK || !Program.Crypt.CheckAndSetPassword(ep.Password))
                    {
                        // A cancelled dialog or a wrong password ends construction with an
                        // ApplicationException that has no message.
                        throw new ApplicationException();
                    }
                }
            }
        }

        /// <summary>
        /// Save the local password database to mobile db
        /// </summary>
        public bool Save()
        {
            // The mobile file is always rebuilt from scratch, so no rows from an earlier export
            // survive.
            if (File.Exists(mobileDb))
            {
                File.Delete(mobileDb);
            }
            DbOperationsSqlite.CreateDB(mobileDb);
            DbOperationsSqlite conMobile = new DbOperationsSqlite(
                DbOperationsSqlite.BuildConnectionString(mobileDb, false, ""));
            conMobile.Connect();
            // This column list must keep the same count and order as local Passwords, because the
            // plain copy below uses select *.
            conMobile.Execute(@"create table Passwords 
                        (
                            Id integer not null primary key autoincrement,
                            Guid varchar(36) unique,
                            Name varchar(80) collate NOCASE,
                            Url varchar(250),
                            Username varchar(50),
                            Password varchar(100),
                            Obs text,
                            Do_not_sync integer,
                            Creation_date datetime,
                            Change_date datetime
                        )");
            conMobile.Execute(@"create index passwords_name on passwords (name)");
            conMobile.Execute(@"attach '" + localDb.Replace("'", "''") + "' as 'local'");
            if (mobileCrypter == null)
            {
                // Without a mobile password, every column is copied as it is, including Id and
                // Do_not_sync.
                conMobile.Execute(@"insert into Passwords select * from local.Passwords");
            }
            else
            {
                // Each password is decrypted with the local key and re-encrypted with the mobile
                // key, both using the row Guid. pwInsert lists neither Id nor Do_not_sync, so new
                // Ids are assigned in local Id order and Do_not_sync is left empty.
                foreach (var row in conMobile.GetMatrix(@"select * from local.Passwords order by Id"))
                {
                    row["Password"] = mobileCrypter.Encrypt(Program.Crypt.Decrypt(row["Password"], row["Guid"]), new Guid(row["Guid"]));
                    conMobile.Execute(FormatQuery(pwInsert, row));
                }
            }
            conMobile.Execute("detach 'local'");
            // Vacuum compacts the rebuilt file before it is handed to the mobile app.
            conMobile.Execute("vacuum");
            conMobile.Disconnect();
            return true;
        }

        /// <summary>
        /// Format the query as given in the template
        /// </summary>
        /// <param name="template">In this parameter we have a query with parameter placeholders,
        /// which are replaced with the next part of the function</param>
        /// <param name="row">This Dictionary contains the parameters for the template, and will be
        /// the new set of the query parameters</param>
        /// <returns>The new query to use for inseritng or upating</returns>
        private string FormatQuery(string template, Dictionary<string, string> row)
        {
            // Column names are read from the template itself, and placeholder {i} is filled from
            // the row value of column pars[i]. A null result means the template is not an insert.
            List<string> pars = regCaptIns.Match(template);
            if (pars == null)
            {
                pars = regCaptUpd.Match(template);
                if (pars == null)
                {
                    throw new Exception("Can not parse query: " + template);
                }
                // got UPDATE query, remove last param (used for WHERE, not in SET) and put it in front
                pars.Insert(0, pars[pars.Count - 1]);
                pars.RemoveAt(pars.Count - 1);
            }
            // make the parameters array, in the order they are in the queries
            object[] paramArray = new object[pars.Count];
            for (int i = 0; i < paramArray.Length; i++)
            {
                // Every column named in the template must exist as a key in the row, or the lookup
                // throws.
                string val = row[pars[i]];
                // A null value is written as an empty string, not as NULL.
                string formattedVal = "";
                if (val != null)
                {
                    // Single quotes are doubled so the value stays inside its SQL literal.
                    formattedVal = val.Replace("'", "''").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                    // Date columns are normalised to a sortable text form. For example, under an
                    // en-US culture "3/5/2020 2:02 PM" becomes "2020-03-05 14:02:00". A value that
                    // does not parse is kept unchanged.
                    if (pars[i].EndsWith("_date", StringComparison.CurrentCultureIgnoreCase) ||
                        pars[i].Equals("date", StringComparison.CurrentCultureIgnoreCase) ||
                        pars[i].Equals("next_occurrence", StringComparison.CurrentCultureIgnoreCase))
                    {
                        DateTime dt;
                        if (DateTime.TryParse(formattedVal, out dt))
                        {
                            formattedVal = dt.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    else if (formattedVal.ToLower() == "true")
                    {
                        formattedVal = "1";
                    }
                    else if (formattedVal.ToLower() == "false")
                    {
                        formattedVal = "0";
                    }
                }
                paramArray[i] = formattedVal;
            }
            return String.Format(template, paramArray);
        }

        /// <summary>
        /// Synchronize the local password db with mobile version or TotalPasswords
        /// </summary>
        /// <param name="modifications">Modifications applied in the local password DB</param>
        public bool Sync(List<string> modifications)
        {
            DbOperationsSqlite con = null;
            // 1900-01-01 is the value returned when the Guid has no local row.
            DateTime notFound = new DateTime(1900, 1, 1);   // non-existent date (instead of DBNull)
            // The caller's list is reused, so it only reports this run.
            modifications.Clear();
            try
            {
                con = new DbOperationsSqlite(Program.ConnString);
                con.Connect();
                // Passwords deleted locally are listed here so that the mobile copy does not bring
                // them back.
                List<string> deletedItemGuids = con.GetColumn("select guid from deletedobjects");
                try
                {
                    con.Execute("attach '" + mobileDb.Replace("'", "''") + "' as 'mobile'");
                    foreach (var mobileRow in con.GetMatrix("select * from mobile.passwords"))
                    {
                        if (mobileRow["Do_not_sync"] == "1" || deletedItemGuids.Contains(mobileRow["Guid"]))
                        {
                            // if this password is marked as 'Do not sync', skip it
                            // ... or if this password is supposed to be deleted, skip it
                            continue;
                        }
                        // The local change date decides between an insert, an update, or no action
                        // at all.
                        DateTime dt = con.GetElement("select change_date from passwords where guid='" + (mobileRow["Guid"] ?? "").Replace("'", "''") + "'", notFound);
                        string query = "";
                        if (dt == notFound)
                        {
                            // new password
                            query = pwInsert;
                        }
                        else if (dt > notFound && dt < DateTime.Parse(mobileRow["Change_date"]))
                        {
                            // changed password
                            query = pwUpdate;
                        }
                        if (!String.IsNullOrEmpty(query))
                        {
                            // changed: encrypt password anew if to be saved in the local db
                            if (mobileCrypter != null)
                            {
                                // The password is converted from the mobile key to the local key
                                // before it is written.
                                mobileRow["Password"] = Program.Crypt.Encrypt(mobileCrypter.Decrypt(mobileRow["Password"], new Guid(mobileRow["Guid"])), mobileRow["Guid"]);
                            }
                            con.Execute(FormatQuery(query, mobileRow));
                            // The log entry starts with " + " for an insert or ">< " for an
                            // update.
                            modifications.Add((query == pwInsert ? added : updated) + " [password] " + mobileRow["Name"]);
                        }
                    }
                    con.Execute("detach 'mobile'");
                    con.Execute("vacuum");
                }
                catch (ApplicationException)
                {
                    // password required
                    Alerts.Error("Valid master password needed for password synchronization");
                }
            }
            catch (Exception exc)
            {
                // Any other error is reported and the method returns false. The connection is
                // disconnected on every path.
                Alerts.Error(exc);
                return false;
            }
            finally
            {
                if (con != null)
                {
                    con.Disconnect();
                }
            }
            return true;
        }
    }
}
