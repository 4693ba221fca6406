using System;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Adds, renames and deletes keywords; each change is saved at once.
    /// </summary>
    public partial class EditKeywords : Form
    {
        public EditKeywords()
        {
            InitializeComponent();
            keywordList.DisplayMember = "Name";
            LoadKeywords();
        }

        private void LoadKeywords()
        {
            keywordList.DataSource = Program.TrEnt.Keywords.OrderBy(k => k.Name).ToList();
        }

        private void keywordList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (keywordList.SelectedItem != null)
                kwName.Text = ((Keyword)keywordList.SelectedItem).Name;
        }

        /// <summary>
        /// The name must be filled and, ignoring case as the database does, used by no other
        /// keyword than the one being renamed.
        /// </summary>
        private bool IsNameValid(Keyword renamed)
        {
            string name = kwName.Text.Trim();
            if (name == "")
            {
                Alerts.Error("Name could not be empty");
                kwName.Focus();
                return false;
            }
            long id = renamed?.Id ?? 0;
            if (Program.TrEnt.Keywords.Any(k => k.Name == name && k.Id != id))
            {
                Alerts.Error("Keyword names must be unique");
                kwName.Focus();
                return false;
            }
            return true;
        }

        private void add_Click(object sender, EventArgs e)
        {
            if (!IsNameValid(null)) return;
            // SaveChanges stamps the Guid and the dates of the new keyword.
            Program.TrEnt.Keywords.Add(new Keyword { Name = kwName.Text.Trim() });
            Program.TrEnt.SaveChanges();
            LoadKeywords();
        }

        private void rename_Click(object sender, EventArgs e)
        {
            var kw = (Keyword)keywordList.SelectedItem;
            if (kw == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            if (!IsNameValid(kw)) return;
            kw.Name = kwName.Text.Trim();
            kw.Change_date = DateTime.Now;
            Program.TrEnt.SaveChanges();
            LoadKeywords();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            var kw = (Keyword)keywordList.SelectedItem;
            if (kw == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            if (!Alerts.Ask("Do you want to delete \"" + kw.Name + "\"? It is removed from its " + kw.Infoes.Count + " info entries"))
                return;
            // Dropping the links first lets the context delete the keywordinfomap rows too.
            kw.Infoes.Clear();
            Program.TrEnt.Keywords.Remove(kw);
            Program.TrEnt.SaveChanges();
            LoadKeywords();
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
