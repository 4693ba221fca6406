using System;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Adds an info entry (modal) or edits one (owned, non-modal): title, text, url, source and
    /// the keywords checked among all keywords.
    /// </summary>
    public partial class EditInfo : Form
    {
        private readonly Info info;
        public Info Info { get { return info; } }

        public EditInfo()
        {
            InitializeComponent();
            // The date pickers refuse DateTime.MinValue; SaveChanges stamps the stored dates.
            info = new Info { Creation_date = DateTime.Now, Change_date = DateTime.Now };
            infoBindingSource.DataSource = info;
            createChangedGroupBox.Visible = false;
            LoadKeywords();
        }

        public EditInfo(long infoId)
        {
            InitializeComponent();
            // Single throws when no info entry has this id.
            info = Program.TrEnt.Infoes.Where(i => i.Id == infoId).Single();
            infoBindingSource.DataSource = info;
            LoadKeywords();
        }

        private void LoadKeywords()
        {
            keywords.DisplayMember = "Name";
            foreach (var kw in Program.TrEnt.Keywords.OrderBy(k => k.Name).ToList())
                keywords.Items.Add(kw, info.Keywords.Contains(kw));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (title.Text.Trim() == "")
            {
                Alerts.Error("Title could not be empty");
                title.Focus();
                return;
            }
            // Titles are unique, ignoring case (the database compares them with NOCASE).
            string newTitle = title.Text;
            if (Program.TrEnt.Infoes.Any(i => i.Title == newTitle && i.Id != info.Id))
            {
                Alerts.Error("There is already an info entry with this title");
                title.Focus();
                return;
            }
            foreach (Keyword kw in keywords.Items)
            {
                if (!keywords.CheckedItems.Contains(kw))
                    info.Keywords.Remove(kw);
                else if (!info.Keywords.Contains(kw))
                    info.Keywords.Add(kw);
            }
            info.Change_date = DateTime.Now;
            // Id 0 means not yet saved; SaveChanges stamps the Guid and the dates of a new entry.
            if (info.Id == 0) Program.TrEnt.Infoes.Add(info);
            Program.TrEnt.SaveChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The fields write straight into the entry of the shared context, so a stored entry
        /// closed without OK is read back to drop the unsaved edits.
        /// </summary>
        private void EditInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK && info.Id != 0)
                Program.TrEnt.Entry(info).Reload();
        }
    }
}
