using System;
using System.IO;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;

namespace TalveRel
{
    /// <summary>
    /// Communicator starter
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Filename of the Communicator's own database, in the user's directory
        /// </summary>
        public const string DbFilename = "TRCommunicator.db";
        /// <summary>
        /// Entity object for the Communicator's tables
        /// </summary>
        internal static TrCommEntities TrCommEnt;
        /// <summary>
        /// Read-only connection string of TalveRel's database, where the contacts are
        /// </summary>
        public static string ContactsConnString;
        /// <summary>
        /// Logo printed on the letters, when the file exists
        /// </summary>
        public static string LogoPath;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Alerts.SetMessageBox(AlertMsgBox.Show);
            try
            {
                string userDir = AppInfo.GetInstance().UserDirectory;
                Alerts.LogFile = Path.Combine(userDir, "TRCommunicator.log");
                string dbPath = Path.Combine(userDir, DbFilename);
                if (!File.Exists(dbPath))
                {
                    CreateDB.Do(dbPath);
                }
                // the connection string in App.config names its file under |DataDirectory|
                AppDomain.CurrentDomain.SetData("DataDirectory", userDir);
                TrCommEnt = new TrCommEntities();
                ContactsConnString = DbOperationsSqlite.BuildConnectionString(Path.Combine(userDir, "TalveRel8.db"), true);
                LogoPath = Path.Combine(userDir, "logo.png");
                Application.Run(new MainForm());
            }
            catch (Exception exc)
            {
                Alerts.Log(exc);
                Alerts.Error(exc);
            }
        }
    }
}
