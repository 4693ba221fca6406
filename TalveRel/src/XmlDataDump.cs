using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Saves every table of the main database as XML into a zip file, and loads such a dump back.
    /// </summary>
    internal class XmlDataDump
    {
        /// <summary>
        /// Name of the XML file inside the zip
        /// </summary>
        private const string XmlFileName = "TalveRelData.xml";
        /// <summary>
        /// The zip file of the dump
        /// </summary>
        private readonly string zipPath;

        public XmlDataDump(string zipPath)
        {
            this.zipPath = zipPath;
        }

        /// <summary>
        /// Writes every table of the main database, with its schema, into the zip file.
        /// </summary>
        public bool Save()
        {
            var ds = new DataSet("TalveRel");
            using (var con = new SQLiteConnection(Program.ConnString))
            {
                con.Open();
                var tables = new List<string>();
                using (var cmd = new SQLiteCommand("select name from sqlite_master where type='table' and name not like 'sqlite%' order by rowid", con))
                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        tables.Add(rd.GetString(0));
                    }
                }
                foreach (var table in tables)
                {
                    using (var da = new SQLiteDataAdapter("select * from [" + table + "]", con))
                    {
                        da.Fill(ds, table);
                    }
                }
            }
            string tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDir);
            try
            {
                string xmlPath = Path.Combine(tempDir, XmlFileName);
                ds.WriteXml(xmlPath, XmlWriteMode.WriteSchema);
                ZipWrapper.Compress(new List<string> { xmlPath }, zipPath);
            }
            finally
            {
                Directory.Delete(tempDir, true);
            }
            return true;
        }

        /// <summary>
        /// Replaces the data of the main database with the dump's. The local master password stays;
        /// when the dump's differs, the stored passwords are re-encrypted with the local one.
        /// </summary>
        /// <returns>False when a needed master password was not given.</returns>
        public bool Load()
        {
            var ds = new DataSet();
            string tempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDir);
            try
            {
                ZipWrapper.Decompress(zipPath, tempDir);
                ds.ReadXml(Path.Combine(tempDir, XmlFileName), XmlReadMode.ReadSchema);
            }
            finally
            {
                Directory.Delete(tempDir, true);
            }

            string dumpMd5 = ds.Tables["Master_password"].Rows[0]["Password"].ToString();
            if (!string.Equals(dumpMd5, Program.Crypt.MasterPasswordMD5, StringComparison.OrdinalIgnoreCase) &&
                !ReEncryptPassword(ds.Tables["Passwords"], dumpMd5))
            {
                return false;
            }

            // The tables come in the order CreateDB made them, so DeletedObjects, which the delete
            // triggers fill, is emptied last.
            var tables = ds.Tables.Cast<DataTable>()
                .Where(t => t.TableName != "Db_info" && t.TableName != "Master_password").ToList();
            using (var con = new SQLiteConnection(Program.ConnString))
            {
                con.Open();
                // Off for the load, so the tables can be emptied and filled in any order.
                using (var cmd = new SQLiteCommand("pragma foreign_keys=off", con))
                {
                    cmd.ExecuteNonQuery();
                }
                using (var trans = con.BeginTransaction())
                {
                    foreach (var table in tables)
                    {
                        using (var cmd = new SQLiteCommand("delete from [" + table.TableName + "]", con, trans))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    foreach (var table in tables)
                    {
                        var columns = table.Columns.Cast<DataColumn>().ToList();
                        string sql = "insert into [" + table.TableName + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]")) +
                            ") values (" + string.Join(", ", columns.Select(c => "@p" + c.Ordinal)) + ")";
                        using (var cmd = new SQLiteCommand(sql, con, trans))
                        {
                            foreach (DataRow row in table.Rows)
                            {
                                cmd.Parameters.Clear();
                                foreach (var col in columns)
                                {
                                    cmd.Parameters.AddWithValue("@p" + col.Ordinal, row[col]);
                                }
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    trans.Commit();
                }
            }
            return true;
        }

        /// <summary>
        /// Re-encrypts the dump's passwords from the dump's master password to the local one,
        /// asking the user for the passwords needed.
        /// </summary>
        private bool ReEncryptPassword(DataTable passwords, string dumpMd5)
        {
            if (!Program.Crypt.PasswordOK)
            {
                using (var ep = new EnterPassword(Properties.Resources.XmlDataDump_ReEncryptPassword_Enter_local_master_password)
                    { TopMost = true, PasswordMd5 = Program.Crypt.MasterPasswordMD5 })
                {
                    if (ep.ShowDialog() != DialogResult.OK || !Program.Crypt.CheckAndSetPassword(ep.Password))
                    {
                        return false;
                    }
                }
            }
            TrCrypto dumpCrypt;
            using (var ep = new EnterPassword("Enter the master password of the data dump") { TopMost = true, PasswordMd5 = dumpMd5 })
            {
                if (ep.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                dumpCrypt = new TrCrypto(ep.Password);
            }
            foreach (DataRow row in passwords.Rows)
            {
                string pass = row["Password"] as string;
                string guid = row["Guid"].ToString();
                row["Password"] = string.IsNullOrEmpty(pass) ? "" : Program.Crypt.Encrypt(dumpCrypt.Decrypt(pass, guid), guid);
            }
            dumpCrypt.ForgetMasterPassword();
            return true;
        }
    }
}
