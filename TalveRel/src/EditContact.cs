/*
 * Edits one Contact through a BindingSource whose controls write straight into an entity tracked
 * by the shared Program.TrEnt context. The parameterless constructor prepares a new, active
 * contact, while the id constructor loads an existing one. OK checks that a name is present,
 * stamps the dates, adds the contact if it is new and saves. With Add more checked, the form swaps
 * in a fresh contact instead of closing. Closing reloads any contact left modified.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsStandardLib;
using System.Diagnostics;
using TalveRel.Properties;


namespace TalveRel
{
    public partial class EditContact : Form
    {
        /// <summary>
        /// After each save with Add more checked, this is replaced by a new instance, so Contact
        /// returns the most recent contact.
        /// </summary>
        Contact contact;
        public Contact Contact { get { return contact; } }

        public EditContact()
        {
            InitializeComponent();
            contact = new Contact { Active = true };
            // A new contact has no dates yet; the hidden date pickers show now instead of failing.
            creationDate.DataBindings[0].NullValue = changeDate.DataBindings[0].NullValue = DateTime.Now;
            contactBindingSource.DataSource = contact;
            createChangedGroupBox.Visible = false;
            googleLink.Visible = liveLink.Visible = false;
        }

        /// <summary>
        /// Single throws if no contact has this id. Reload drops edits the shared context already
        /// held, so the form starts from stored values.
        /// </summary>
        public EditContact(long id)
        {
            InitializeComponent();
            contact = Program.TrEnt.Contacts.Where(c => c.Id == id).Single();
            Program.TrEnt.Entry(contact).Reload();
            contactBindingSource.DataSource = contact;
            addMore.Visible = false;
            liveLink.Visible = !string.IsNullOrEmpty(contact.Live_id);
            googleLink.Visible = !string.IsNullOrEmpty(contact.Google_id);

        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Checks the box texts rather than the contact, so a name of only spaces passes.
            if (fname.Text == "" && lname.Text == "" && nick.Text == "")
            {
                Alerts.Error("At least one name-field must not be empty");
                fname.Focus();
                return;
            }
            contact.Change_date = DateTime.Now;
            // An Id of 0 means the contact was never saved. Only then is it added to the context,
            // with its creation date set to the same instant as its change date.
            if (contact.Id == 0) { contact.Creation_date = contact.Change_date; Program.TrEnt.Contacts.Add(contact); }
            Program.TrEnt.SaveChanges();
            // Add more is hidden for existing contacts, so this branch only follows saving a new
            // one.
            if (addMore.Checked) { contact = new Contact { Active = true }; contactBindingSource.DataSource = contact; fname.Focus(); }
            else { DialogResult = DialogResult.OK; Close(); }
        }

        private void goEmail_Click(object sender, EventArgs e)
        {
            if (email.Text.Length > 0)
            {
                Process.Start("mailto:" + email.Text);
            }
        }

        private void goWeb_Click(object sender, EventArgs e)
        {
            if (web.Text.Length > 0)
            {
                string webSite = web.Text;
                if (!System.Text.RegularExpressions.Regex.IsMatch(web.Text,
                    @"^(ht|f)tps?://", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    webSite = "http://" + webSite;
                Process.Start(webSite);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The fields write straight into the contact of the shared context, so edits not saved
        /// with OK are read back from the database when the form closes.
        /// </summary>
        private void EditContact_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Program.TrEnt.Entry(contact).State == System.Data.Entity.EntityState.Modified)
                Program.TrEnt.Entry(contact).Reload();
        }

        /// <summary>
        /// Opens the configured address, not a contact-specific page. A failed launch is shown as
        /// an alert.
        /// </summary>
        private void liveLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Settings.Default.PeopleURL);
            }
            catch (Exception ex) { Alerts.Error(ex.Message); }
        }

        private void googleLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Settings.Default.GoogleContactsUrl);
            }
            catch (Exception ex) { Alerts.Error(ex.Message); }
        }

    }
}
