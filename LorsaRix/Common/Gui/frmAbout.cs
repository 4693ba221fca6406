using System.Drawing;
using System.Windows.Forms;

namespace LorsaRix.Common.Gui
{
    /// <summary>
    /// About dialog: the product, its maker, the addresses and the licence state
    /// </summary>
    public class frmAbout : Form
    {
        /// <summary>
        /// About dialog
        /// </summary>
        /// <param name="productName">product name, in the title</param>
        /// <param name="caption">product name and version</param>
        /// <param name="company">maker</param>
        /// <param name="website">web address</param>
        /// <param name="infoMail">address for information</param>
        /// <param name="supportMail">address for support</param>
        /// <param name="additionalInfo">licence state text</param>
        public frmAbout(string productName, string caption, string company, string website, string infoMail, string supportMail, string additionalInfo)
        {
            FormParts.SetupDialog(this, "About " + productName, 420, 250);
            Controls.Add(new Label { Bounds = new Rectangle(12, 12, 396, 20), Text = caption, Font = new Font(Font, FontStyle.Bold) });
            Controls.Add(new Label { Bounds = new Rectangle(12, 36, 396, 18), Text = company });
            FormParts.AddLink(this, website, website, 58);
            FormParts.AddLink(this, "Information: " + infoMail, "mailto:" + infoMail, 80);
            FormParts.AddLink(this, "Support: " + supportMail, "mailto:" + supportMail, 102);
            Controls.Add(new TextBox
            {
                Bounds = new Rectangle(12, 126, 396, 80),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Text = additionalInfo
            });
            AcceptButton = CancelButton = FormParts.AddButton(this, "OK", 298, 214, (s, e) => Close());
        }
    }
}
