using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsCloudServices;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsWinLib;

namespace TalveRel
{
    /// <summary>
    /// Pogram starter
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Application name
        /// </summary>
        public const string AppName = "TalveRel";
        /// <summary>
        /// Unique name used for the window message to the other instance
        /// and for the single instance mutex
        /// </summary>
        public const string SingleInstanceName = "BB_TalveRel_2014";
        /// <summary>
        /// Application user's directory for saving the database and the synchronization informations
        /// </summary>
        public static string UserDir;
        /// <summary>
        /// The path of the main database (used for attachments)
        /// </summary>
        public static string MainDbPath;
        /// <summary>
        /// Location of the "nameday" database
        /// </summary>
        public static string NamedayDbPath;
        /// <summary>
        /// Location of the "geonames" database
        /// </summary>
        public static string GeonamesDbPath;

        /// <summary>
        /// Constant: filename of the sqlite database file for current version
        /// </summary>
        public const string MainDbFilename = "TalveRel8.db";
        /// <summary>
        /// Filename of the password database for the mobile version
        /// </summary>
        public const string MobilePasswordDbFilename = "TRPass.db";
        /// <summary>
        /// ConnectionString made at program startup, to be used to connect to the database
        /// </summary>
        public static string ConnString;
        /// <summary>
        /// Entity object for the database tables, to be used in entity framework for the database
        /// manipulations
        /// </summary>
        internal static TalveRelEntities TrEnt;
        /// <summary>
        /// Password manager object, for encrypting and decrypting, so the database file
        /// itself may be distributed in encrypted form
        /// </summary>
        internal static TrCrypto Crypt;
        /// <summary>
        /// Message id to pass to/send from other instance
        /// </summary>
        public static int MessageId;
        /// <summary>
        /// License for the current user
        /// </summary>
        public static SimpleLicense License { get; private set; }
        /// <summary>
        /// Notes file storing path. Appended with base file name to give the full path of the outputs.
        /// </summary>
        public static string NotesFile = "TalveRelNotes.txt";

        /// <summary>
        /// Get last trosUpdateCheck time
        /// </summary>
        /// <param name="ct">Cloud type enum, or current state of program</param>
        /// <returns>Last time for cloud type in parameter</returns>
       public static DateTime GetLastTrosUpdateCheck(CloudType? ct = null)
        {
            // A null argument means the current provider. Every provider other than Microsoft
            // shares the Google timestamp.
            if ((ct ?? Properties.Settings.Default.CloudProvider) != CloudType.Microsoft)
            {
                return Properties.Settings.Default.LastTrosUpdateCheckGoogle;
            }
            return Properties.Settings.Default.LastTrosUpdateCheckMs;
        }

        /// <summary>
        /// Set lastTrosUpdateCheck
        /// </summary>
        /// <param name="ct">Cloud type to set time for, or current cloud type</param>
        /// <param name="dt">New time</param>
        public static void SetLastTrosUpdateCheck(CloudType? ct = null, DateTime? dt = null)
        {
            if ((ct ?? Properties.Settings.Default.CloudProvider) == CloudType.Microsoft)
            {
                Properties.Settings.Default.LastTrosUpdateCheckMs = dt ?? DateTime.Now;
            }
            else
            {
                Properties.Settings.Default.LastTrosUpdateCheckGoogle = dt ?? DateTime.Now;
            }
            // The new time is saved at once, so it survives a crash.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Alerts.SetMessageBox(AlertMsgBox.Show);
            AppInfo appInfo = AppInfo.GetInstance();
            // Upgrade carries settings over from the previous installed version. Clearing the flag
            // makes this happen only once.
            if (Properties.Settings.Default.MustUpgrade)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.MustUpgrade = false;
                Properties.Settings.Default.Save();
            }
            UserDir = appInfo.UserDirectory;
            // logging errors
            Alerts.LogFile = Path.Combine(UserDir, "TalveRel.log");
            MainDbPath = Path.Combine(UserDir, MainDbFilename);
            NamedayDbPath = Path.Combine(UserDir, "NameDays.db");
            GeonamesDbPath = Path.Combine(appInfo.ExeDirectory, "Geonames.db");
            // name of the old database file (ver 7.x)
            string oldDbPath = Path.Combine(UserDir, "TalveRel.db");
            ConnString = DbOperationsSqlite.BuildConnectionString(MainDbPath, false, "");
            // NotesFile holds only a file name at this point. It is combined with the notes folder
            // or the user folder exactly once, here.
            if (String.IsNullOrEmpty(Properties.Settings.Default.NotesPath))
            {
                NotesFile = Path.Combine(UserDir, NotesFile);
                // needed because modified path not set back
                Properties.Settings.Default.Save();
            }
            else
            {
                NotesFile = Path.Combine(Properties.Settings.Default.NotesPath, NotesFile);
            }
            // needed by the zipwrapper
            ZipWrapper.ZipComment = String.Format("Archive created by {0} v{1} on <DATETIME>",
                AppName, appInfo.AppVersion);

            // following should never fail
            try
            {
                // initialize client ids for cloud services
                ClientInfo clientInfo = new ClientInfo();
                clientInfo.Provider = CloudType.Google;
                // guid is a static field declared after Main, and it is initialised before this
                // first use. Both providers share the same app guid and app name.
                clientInfo.AppGuid = guid;
                clientInfo.AppName = "TotalReminder";
                clientInfo.ClientId = "YOUR_GOOGLE_CLIENT_ID";
                clientInfo.ClientSecret = "YOUR_GOOGLE_CLIENT_SECRET";
                ClientInfoCollection<CloudType>.Set(clientInfo);
                clientInfo = new ClientInfo();
                clientInfo.Provider = CloudType.Microsoft;
                clientInfo.AppGuid = guid;
                clientInfo.AppName = "TotalReminder";
                clientInfo.ClientId = "YOUR_MICROSOFT_CLIENT_ID";
                clientInfo.ClientSecret = "YOUR_MICROSOFT_CLIENT_SECRET";
                ClientInfoCollection<CloudType>.Set(clientInfo);
            }
            catch (Exception exc)
            {
                Alerts.Error(exc);
                // If client registration fails, the program stops before the single instance
                // check.
                return;
            }
            try
            {
                // needed to connect to the other instance
                MessageId = WindowOps.RegisterWindowMessage(SingleInstanceName);
                // prevent multiple instances
                Mutex mutex = new Mutex(true, SingleInstanceName, out bool createdNew);
                if (createdNew)
                {
                    bool initialize = false;
                    bool upgrade = false;
                    if (File.Exists(MainDbPath))
                    {
                        // An existing current database is upgraded in place.
                        CreateDB.Upgrade(MainDbPath);
                    }
                    else
                    {
                        // Without a current database, an old 7.x file triggers a transfer into a
                        // new empty database. Otherwise the new database is created and
                        // initialised.
                        upgrade = File.Exists(oldDbPath);
                        initialize = !upgrade;
                        CreateDB.Create(MainDbPath, initialize);
                    }
                    // file/directory for storing settings uses this instead of current
                    // directory, due to non-writable folder when installed in Program Files
                    AppDomain.CurrentDomain.SetData("DataDirectory", UserDir);
                    // initialize the entity object
                    TrEnt = new TalveRelEntities();
                    // do the initial database tasks in the old database if exist
                    if (upgrade)
                    {
                        DbSync dbSync = new DbSync(oldDbPath);
                        // If no password hash can be read from the old file, the transfer is
                        // abandoned and the program starts clean.
                        string md5 = dbSync.TryGetPasswordMd5();
                        if (String.IsNullOrEmpty(md5))
                        {
                            CreateDB.Initialize();
                            Alerts.Warning("Can not upgrade from existing TalveRel database, program will start clean", false);
                        }
                        else
                        {
                            using (EnterPassword ep =
                                new EnterPassword("Master password required for upgrade") 
                                    { PasswordMd5 = md5 })
                            {
                                if (ep.ShowDialog() == DialogResult.OK)
                                {
                                    if (!dbSync.TryTransfer7To8(ep.Password))
                                    {
                                        // Every failed or cancelled transfer initialises the new
                                        // database, so the program never starts with a half-filled
                                        // database.
                                        CreateDB.Initialize();
                                        Alerts.Warning("The upgrade from existing TalveRel database failed, program will start clean", false);
                                    }
                                }
                                else
                                {
                                    CreateDB.Initialize();
                                    Alerts.Warning("TalveRel will start clean", false);
                                }
                            }
                        }
                    }
                    else if (initialize)
                    {
                        CreateDB.Initialize();
                    }
                    // Crypt starts without a password. PasswordSync asks for the master password
                    // when PasswordOK is false.
                    Crypt = new TrCrypto(null);
                    if (initialize)
                    {
                        // The default master password is announced only on a fresh start, not when
                        // a failed upgrade falls back to initialisation.
                        Alerts.Info("The initial master password is:" + Environment.NewLine + AppName +
                            Environment.NewLine + "Please change it using Tools -> Options -> Master password", false);
                    }
                    TrEnt.FindFirstAlarms();
                    // start normally
                    Application.Run(new MainForm());

                }
                else
                {
                    // otherwise, notify and quit
                    if (!WindowOps.ActivateMainWindow(MessageId))
                    {
                        Alerts.Error("Application already running");
                    }
                }
                // Referencing mutex after Run keeps the mutex alive for the whole session. Closing it
                // lets a new instance start.
                mutex.Close();
            }
            catch (Exception exc)
            {
                // Startup errors are both written to the log file and shown to the user.
                Alerts.Log(exc);
                Alerts.Error(exc);
            }
        }
        /// <summary>
        /// Guid for cloud project, used as the app id of the cloud clients
        /// </summary>
        private static readonly Guid guid = Guid.Parse("12C07FA6-0817-4D93-838F-4E0AD93ACD19");
        /// <summary>
        /// Current language culture
        /// </summary>
        public static readonly CultureInfo CrtCulture = CultureInfo.CurrentCulture;

    }
}
