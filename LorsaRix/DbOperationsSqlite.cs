/*
 * Supplies the SQLite side of DbOperations: it opens a SQLiteConnection, builds commands with
 * SQLiteParameter values and reads the last inserted row id. Static helpers build a connection
 * string and create an empty database file. Connect must run before any query, because the
 * inherited query methods create their commands on the open connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using LorsaRix.BbCsStandardLib;

namespace LorsaRix
{
    public class DbOperationsSqlite : DbOperations
    {
        public DbOperationsSqlite(string connectionString) : base(connectionString)
        {
        }
        public DbOperationsSqlite(IDbConnection conn) : base(conn)
        {
        }

        public override void Connect()
        {
            connection = new SQLiteConnection(connectionString);
            connection.Open();
        }

        protected override IDbCommand CreateCommandSpecific(string query, Dictionary<string, object> parameters = null)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = query;
            if (parameters != null && parameters.Count > 0)
            {
                foreach (KeyValuePair<string, object> param in parameters)
                {
                    // A null value is bound as DBNull.Value so it reaches SQLite as NULL, and each
                    // dictionary key is used unchanged as the parameter name.
                    cmd.Parameters.Add(new SQLiteParameter(param.Key, param.Value ?? DBNull.Value));
                }
            }
            return cmd;
        }

        protected override long? GetLastId()
        {
            // Goes through the inherited GetElement, so -1 comes back only when the scalar result
            // is null or NULL.
            return GetElement<long>("select last_insert_rowid()", -1);
        }

        /// <returns>Connection string</returns>
        public static string BuildConnectionString(string database, bool readOnly = false, string password = "")
        {
            var strb = new StringBuilder();
            if (string.IsNullOrEmpty(database))
            {
                strb.Append("Data Source=:memory:; Version=3; New=True;");
            }
            else
            {
                if (!Path.HasExtension(database))
                {
                    database += ".sqlite";
                }

                // A name without an extension gets ".sqlite", so BuildConnectionString("contacts",
                // true) gives "Data Source=contacts.sqlite; Version=3; Read Only=True; Foreign
                // Keys=True;", while an empty or null name selects a new in-memory database
                // instead.
                strb.AppendFormat("Data Source={0}; Version=3;", database);
            }

            if (!string.IsNullOrEmpty(password))
            {
                strb.AppendFormat(" Password={0};", password);
            }

            if (readOnly)
            {
                strb.Append(" Read Only=True;");
            }

            // We always want to use foreign keys
            strb.Append(" Foreign Keys=True;");
            return strb.ToString();
        }

        public static void CreateDB(string database)
        {
            SQLiteConnection.CreateFile(database);
        }

    }
}
