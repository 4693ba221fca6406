using System;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Tells of today's name days and the contacts who bear those names.
    /// </summary>
    public partial class NamedayAlarm : Form
    {
        /// <param name="date">The day, as text</param>
        /// <param name="names">Names celebrated, comma separated</param>
        /// <param name="contacts">Contacts bearing them, one per line</param>
        public NamedayAlarm(string date, string names, string contacts)
        {
            InitializeComponent();
            Text = "Name days on " + date;
            this.names.Text = names;
            this.contacts.Text = contacts;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
