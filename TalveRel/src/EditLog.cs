using System;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Adds a log entry (modal) or edits one (owned, non-modal); the entry is bound to the fields.
    /// </summary>
    public partial class EditLog : Form
    {
        private readonly Log log;
        public Log Log { get { return log; } }

        public EditLog()
        {
            InitializeComponent();
            // The date pickers refuse DateTime.MinValue; SaveChanges stamps the stored dates.
            var now = DateTime.Now;
            log = new Log { Date = now, Creation_date = now, Change_date = now };
            logBindingSource.DataSource = log;
            createChangedGroupBox.Visible = false;
        }

        public EditLog(long logId)
        {
            InitializeComponent();
            // Single throws when no log entry has this id.
            log = Program.TrEnt.Logs.Where(l => l.Id == logId).Single();
            logBindingSource.DataSource = log;
        }

        private void EditLog_Load(object sender, EventArgs e)
        {
            date.CustomFormat = Program.CrtCulture.DateTimeFormat.ShortDatePattern + " " + Program.CrtCulture.DateTimeFormat.ShortTimePattern;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (txt.Text.Trim() == "")
            {
                Alerts.Error("Text could not be empty");
                txt.Focus();
                return;
            }
            log.Change_date = DateTime.Now;
            // Id 0 means not yet saved; SaveChanges stamps the Guid and the dates of a new entry.
            if (log.Id == 0) Program.TrEnt.Logs.Add(log);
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
        private void EditLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK && log.Id != 0)
                Program.TrEnt.Entry(log).Reload();
        }
    }
}
