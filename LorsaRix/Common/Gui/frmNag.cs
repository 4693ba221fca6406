using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Shown at start while the user is not licensed: the trial state, the purchase link, the
    /// licence entry and the trial extension
    /// </summary>
    public class frmNag : Form
    {
        private readonly ILicenseInterface lic;
        private readonly Label daysLabel;
        private readonly Label messageLabel;

        /// <summary>
        /// Nag dialog of the licence check
        /// </summary>
        /// <param name="lic">the licence check</param>
        /// <param name="url">where the licence is bought</param>
        public frmNag(ILicenseInterface lic, string url)
        {
            this.lic = lic;
            FormParts.SetupDialog(this, "Unregistered version", 480, 290);
            daysLabel = new Label { Bounds = new Rectangle(12, 12, 456, 20), Font = new Font(Font, FontStyle.Bold) };
            messageLabel = new Label { Bounds = new Rectangle(12, 36, 456, 60) };
            Controls.Add(daysLabel);
            Controls.Add(messageLabel);
            ShowState();

            FormParts.AddButton(this, "Buy now", 12, 100, (s, e) => FormParts.Open(url));
            TextBox userName = FormParts.AddField(this, "User name:", lic.UserName, 140);
            TextBox license = FormParts.AddField(this, "License key:", lic.License, 168);
            FormParts.AddButton(this, "Register", 358, 196, (s, e) =>
            {
                // the caller checks the licence again when the dialog is closed
                lic.UserName = userName.Text.Trim();
                lic.License = license.Text.Trim();
                DialogResult = DialogResult.OK;
            });
            TextBox extension = FormParts.AddField(this, "Extension code:", string.Empty, 230);
            FormParts.AddButton(this, "Extend trial", 240, 258, (s, e) =>
            {
                lic.ExtendTrial(extension.Text.Trim());
                ShowState();
            });
            CancelButton = FormParts.AddButton(this, "Continue", 358, 258, (s, e) => Close());
        }

        /// <summary>
        /// Shows the days left and the outcome of the last check (the trial message, or why the
        /// trial or the licence is not valid)
        /// </summary>
        private void ShowState()
        {
            int daysLeft = lic.TrialDaysLeft();
            daysLabel.Text = daysLeft + (daysLeft == 1 ? " day" : " days") + " left of the trial";
            messageLabel.Text = string.IsNullOrEmpty(lic.AdditionalInfo) ? lic.TrialMessage() : lic.AdditionalInfo;
        }
    }
}
