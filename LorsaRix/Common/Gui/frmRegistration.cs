/*
 * Builds a fixed Registration dialog that shows the licence's saved user name and key. The Check
 * button writes the edited, trimmed values back to the licence check, runs CheckLicense, and shows
 * the outcome in a label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// Shows the saved user name and licence key and checks changed ones
    /// </summary>
    public class frmRegistration : Form
    {
        /// <summary>
        /// Registration dialog of the licence check
        /// </summary>
        public frmRegistration(ILicenseInterface lic)
        {
            FormParts.SetupDialog(this, "Registration", 480, 190);
            TextBox userName = FormParts.AddField(this, "User name:", lic.UserName, 12);
            TextBox license = FormParts.AddField(this, "License key:", lic.License, 40);
            var result = new Label { Bounds = new Rectangle(12, 72, 456, 72) };
            Controls.Add(result);
            FormParts.AddButton(this, "Check", 240, 152, (s, e) =>
            {
                try
                {
                    // The values are set before CheckLicense so the check runs on what was typed
                    // rather than on the saved values.
                    lic.UserName = userName.Text.Trim();
                    lic.License = license.Text.Trim();
                    lic.CheckLicense();
                    result.Text = (lic.LicensedUser ? "Licensed. " : "Not licensed. ") + lic.AdditionalInfo;
                }
                catch (Exception exc)
                {
                    // An exception from the setters or the check is logged and shown, and the
                    // result label keeps its previous text.
                    GuiException.HandleException(exc);
                }
            });
            // As CancelButton, Close also answers the Esc key.
            CancelButton = FormParts.AddButton(this, "Close", 358, 152, (s, e) => Close());
        }
    }
}
