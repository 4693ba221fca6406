/*
 * Creates a new application database at a given path by making any missing folder, creating an
 * empty SQLite file and opening it through DbOperationsSqlite. It then runs the statements of
 * CreateCommands one by one, in array order, to build the tables, indexes and seed rows. On
 * success the connection is closed before Do returns.
 */
using LorsaRix;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace TalveRel
{
    public static class CreateDB
    {
        public static void Do(string dbPath)
        {
            // Make sure path exists
            string path = Path.GetDirectoryName(dbPath);
            // GetDirectoryName returns null for a root path, so the check rejects it before any
            // file is touched; a bare file name gives "", the current folder, which exists.
            if (path == null)
            {
                throw new ArgumentException("Invalid path: + " + dbPath);
            }
            // CreateDirectory also makes every missing parent folder along the path.
            if (path != "" && !Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            DbOperationsSqlite.CreateDB(dbPath);

            //Open connection
            var dbops = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(dbPath));
            // The connection string keeps its defaults here: read-write, no password, foreign keys
            // on.
            dbops.Connect();

            // Order matters in the array, because each insert comes after the create table it
            // fills. So Settings gets its single default row (port 25, SSL off), and the new
            // autoincrement Message_types table gives email, print and save_pdf the ids 1, 2 and
            // 3.
            foreach (string s in CreateCommands)
            {
                // No transaction wraps the loop, so an exception from one statement leaves Do with
                // every earlier statement already applied to the file.
                dbops.Execute(s);
            }

            dbops.Disconnect();
        }

        // List of SQLite commands
        static readonly string[] CreateCommands =
        {
            // Settings table
            @"create table Settings
(
   Id integer not null primary key autoincrement,
   Mail text,
   Header text,
   Footer text,
   Smtp_server varchar(200),
   Smtp_port int,
   Smtp_user varchar(100),
   Smtp_pass varchar(100),
   Smtp_ssl bit
)",
            "insert into Settings (mail, header, footer, smtp_server, smtp_port, smtp_user, smtp_pass, smtp_ssl) values ('', '', '', '', 25, '', '', 0)",

            // Groups table
            @"create table Groups
(
   Id integer not null primary key autoincrement,
   Name varchar(100) not null unique,
   Obs varchar(250)
)",

            // Contacts - Groups mapping table (many-to-many relation)
            @"create table Contact_group_map
(
   Contact_guid varchar(40) not null,
   Group_id integer not null references Groups (Id) on update cascade on delete no action,
   primary key (Contact_guid, Group_id)
)",
            "create index contact_group_map_contact_guid on contact_group_map (contact_guid)",
            "create index contact_group_map_group_id on contact_group_map (group_id)",

            // Message Templates table
            @"create table Messages
(
   Id integer not null primary key autoincrement,
   Name varchar(100) unique,
   Msg text,
   Active bit not null default 1
)",

            // Message types table
            @"create table Message_types
(
   Id integer not null primary key autoincrement,
   Name varchar(20) not null unique,
   Obs text
)",
            "insert into message_types (name) values ('email')",
            "insert into message_types (name) values ('print')",
            "insert into message_types (name) values ('save_pdf')",

            // Message history table
            @"create table Message_history
(
   Id integer not null primary key autoincrement,
   Contact_guid varchar(40) not null,
   Message_id integer not null references messages (id) on update cascade on delete no action,
   Message_type_id integer not null references message_types (id) on update cascade on delete no action,
   Regdate datetime not null default (DATETIME('now'))
)",
            "create index message_history_contact_guid on message_history (contact_guid)",
            "create index message_history_message_id on message_history (message_id)",
            "create index message_history_message_type_id on message_history (message_type_id)",
        };
    }
}
