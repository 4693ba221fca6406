using System;
using System.IO;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;

namespace LorsaRix.Contacts
{
    /// <summary>
    /// Asks for the folder of Windows Contacts (one XML .contact file per contact) that the
    /// importer reads or the exporter writes, then runs that job on it.
    /// </summary>
    public partial class ContactFolderForm : Form
    {
        private readonly Func<string, int> run;
        private readonly string done;

        /// <param name="title">Window title</param>
        /// <param name="description">Text of the folder browser</param>
        /// <param name="run">The job on the folder, returning the number of contacts</param>
        /// <param name="done">What the job did, for the report ("imported")</param>
        protected ContactFolderForm(string title, string description, Func<string, int> run, string done)
        {
            InitializeComponent();
            Text = title;
            folderBrowser.Description = description;
            this.run = run;
            this.done = done;
            // Windows keeps the user's contacts here.
            folder.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Contacts");
        }

        private void browse_Click(object sender, EventArgs e)
        {
            folderBrowser.SelectedPath = folder.Text;
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                folder.Text = folderBrowser.SelectedPath;
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(folder.Text))
            {
                Alerts.Warning("Folder does not exist");
                return;
            }
            try
            {
                Alerts.Info(run(folder.Text) + " contacts " + done);
            }
            catch (Exception ex)
            {
                Alerts.Error(ex);
            }
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
