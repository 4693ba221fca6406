/*
 * Takes an iCalendar file path and a text encoding from the user, hands both to ICsImporter, and
 * reports how many events it imported. The browse button only fills the path box. OK checks the
 * path first, and on a bad path it warns and keeps the form open. Otherwise it runs the import,
 * reports either the count or the error, and closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Imports the events of an iCalendar (.ics) file.
    /// </summary>
    public partial class ICsImporterForm : Form
    {
        public ICsImporterForm()
        {
            InitializeComponent();

            // Fills the encoding combo through the contact importer form. Its SelectedValue is
            // later cast to int, so the values it supplies must be integer encoding identifiers.
            ContactImporterForm.FillEncodingCombo(encodingCombo);
        }

        private void browse_Click(object sender, EventArgs e)
        {
            if (icsOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                path.Text = icsOpenFileDialog.FileName;
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (path.Text.Length == 0)
            {
                Alerts.Warning("Must select a file to import");
                return;
            }
            if (!File.Exists(path.Text))
            {
                Alerts.Warning("File does not exist");
                return;
            }
            try
            {
                // Events whose names already exist are skipped.
                var count = new ICsImporter(path.Text, (int)encodingCombo.SelectedValue).Import();
                Alerts.Info(count + " events imported");
            }
            catch (Exception ex)
            {
                Alerts.Error(ex);
            }
            // This is reached both after a success and after a reported error. Only the two
            // validation returns above leave the form open for another try.
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
