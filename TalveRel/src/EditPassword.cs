/*
 * Lets the user create or edit one stored password entry. Most fields are bound through
 * passwordBindingSource to a Password object, but the secret itself lives only in passwordBox: it
 * is decrypted on open and encrypted with the entry's Guid on OK. The parameterless constructor
 * prepares a new entry with Id 0, and the other loads an existing one from the shared context. OK
 * then adds or updates the entry and saves, and closing the form reloads any unsaved
 * modifications.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TalveRel
{
    public partial class EditPassword : Form
    {
        private Password password;
        public Password Password { get => password; }
        public EditPassword()
        {
            InitializeComponent();
            // Mono's date pickers refuse DateTime.MinValue; OK stamps the stored dates.
            password = new Password { Creation_date = DateTime.Now, Change_date = DateTime.Now };
            passwordBindingSource.DataSource = password;
            createChangedGroupBox.Visible = false;
        }
        public EditPassword(long id)
        {
            InitializeComponent();
            // Single throws unless exactly one row has this id, so the caller must pass an
            // existing Id.
            password = Program.TrEnt.Passwords.Where(p => p.Id == id).Single();
            passwordBindingSource.DataSource = password;
            // passwordBox is not data-bound; the plain text is shown here and only encrypted back
            // in okButton_Click.
            passwordBox.Text = Program.Crypt.Decrypt(password.Password1, password.Guid);
            addMore.Visible = false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (name.Text == "")
            {
                LorsaRix.BbCsStandardLib.Alerts.Error("Name could not be empty");
                this.name.Focus();
                return;
            }
            password.Change_date = DateTime.Now;
            // Id 0 marks an entry from the parameterless constructor. It gets both dates set to
            // the same moment and a new Guid, which must exist before Encrypt uses it below.
            if (password.Id == 0)
            {
                password.Creation_date = password.Change_date;
                password.Guid = Guid.NewGuid().ToString();
                Program.TrEnt.Passwords.Add(password);
            }
            password.Password1 = Program.Crypt.Encrypt(passwordBox.Text, password.Guid);
            Program.TrEnt.SaveChanges(false);

            if (addMore.Checked)
            {
                // The fresh entry again has Id 0, so the next OK adds it instead of overwriting
                // the one just saved.
                password = new Password { Creation_date = DateTime.Now, Change_date = DateTime.Now };
                passwordBindingSource.DataSource = password;
                this.passwordBox.Text = "";
                this.name.Focus();
            }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void goUrl_Click(object sender, EventArgs e)
        {
            if (url.Text.Length > 0)
            {
                String address = url.Text;
                #region validacion de url
                if (!System.Text.RegularExpressions.Regex.IsMatch(url.Text, "^(ht|f)tps?://",
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    address = "http://" + address;
                }
                #endregion
                try
                {
                    System.Diagnostics.Process.Start(address);
                }
                catch (Exception ex)
                {
                    LorsaRix.BbCsStandardLib.Alerts.Error(ex);
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The fields write straight into the entry of the shared context, so edits not saved
        /// with OK are read back from the database when the form closes.
        /// </summary>
        private void EditPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Program.TrEnt.Entry(password).State == System.Data.Entity.EntityState.Modified)
                Program.TrEnt.Entry(password).Reload();
        }

        private void viewpassCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the plain text; unchecked masks it.
            passwordBox.UseSystemPasswordChar = !viewpassCheckBox.Checked;
        }

        private void copyPassButton_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(passwordBox.Text);
            }
            catch (Exception ex)
            {
                LorsaRix.BbCsStandardLib.Alerts.Debug(ex);
            }
        }
    }
}
