using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// The user's name days, kept in NameDays.db (table namedays, which the name day alert of the
    /// main window reads): listed by date, added and removed. The file and the table are created
    /// when absent.
    /// </summary>
    public partial class NameDays : Form
    {
        public NameDays()
        {
            InitializeComponent();
            WithDb(db => db.Execute("create table if not exists namedays (name varchar(80) not null, month integer not null, day integer not null, main bit not null default 1)"));
            LoadNameDays();
        }

        /// <summary>
        /// Runs the work on a connection of its own, so the file is not held open between changes.
        /// </summary>
        private static T WithDb<T>(Func<DbOperationsSqlite, T> work)
        {
            var db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(Program.NamedayDbPath));
            try
            {
                db.Connect();
                return work(db);
            }
            finally
            {
                db.Disconnect();
            }
        }

        private void LoadNameDays()
        {
            var rows = WithDb(db => db.QueryAsString("select rowid, name, month, day, main=1 as main from namedays order by month, day, name"));
            nameDayList.BeginUpdate();
            nameDayList.Items.Clear();
            foreach (var row in rows)
            {
                // 2000 is a leap year, so 29 February can be shown too.
                var item = new ListViewItem(new DateTime(2000, int.Parse(row["month"]), int.Parse(row["day"])).ToString("M", Program.CrtCulture)) { Tag = long.Parse(row["rowid"]) };
                item.SubItems.Add(row["name"]);
                item.SubItems.Add(row["main"] == "1" ? "yes" : "");
                nameDayList.Items.Add(item);
            }
            nameDayList.EndUpdate();
        }

        /// <summary>
        /// Only main name days (main = 1) raise the name day alert.
        /// </summary>
        internal void AddNameDay(string name, int month, int day, bool main)
        {
            WithDb(db => db.Execute("insert into namedays (name, month, day, main) values (@name, @month, @day, @main)",
                new Dictionary<string, object> { { "@name", name }, { "@month", month }, { "@day", day }, { "@main", main ? 1 : 0 } }));
            LoadNameDays();
        }

        internal void RemoveNameDay(long rowid)
        {
            WithDb(db => db.Execute("delete from namedays where rowid=@rowid", new Dictionary<string, object> { { "@rowid", rowid } }));
            LoadNameDays();
        }

        private void add_Click(object sender, EventArgs e)
        {
            if (nameBox.Text.Trim() == "")
            {
                Alerts.Error("Name could not be empty");
                nameBox.Focus();
                return;
            }
            AddNameDay(nameBox.Text.Trim(), date.Value.Month, date.Value.Day, mainCheck.Checked);
            nameBox.Text = "";
            nameBox.Focus();
        }

        private void remove_Click(object sender, EventArgs e)
        {
            if (nameDayList.SelectedItems.Count == 0)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            RemoveNameDay((long)nameDayList.SelectedItems[0].Tag);
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
