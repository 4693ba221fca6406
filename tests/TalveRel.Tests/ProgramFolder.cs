using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.BbCsStandardLib;
using Xunit;

namespace TalveRel.Tests
{
    /// <summary>
    /// A fresh temporary HOME, with the XDG folders and the cloud stand-in's folder (TALVEREL_CLOUD)
    /// in it, while it lives; Dispose puts the variables back and removes the folder.
    /// </summary>
    public class TempHome : IDisposable
    {
        public readonly string Home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Dictionary<string, string> oldEnv = new Dictionary<string, string>();

        public TempHome()
        {
            foreach (var v in new[] { "HOME", "XDG_CONFIG_HOME", "XDG_DATA_HOME", "TALVEREL_CLOUD" })
            {
                oldEnv[v] = Environment.GetEnvironmentVariable(v);
            }
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
            Environment.SetEnvironmentVariable("TALVEREL_CLOUD", Path.Combine(Home, "Cloud"));
        }

        public virtual void Dispose()
        {
            foreach (var v in oldEnv)
            {
                Environment.SetEnvironmentVariable(v.Key, v.Value);
            }
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A fresh TalveRel user folder in a temporary HOME, set up the way Program.Main does: the
    /// database created and initialised, TrEnt and Crypt made. Alerts are recorded instead of shown;
    /// Ask answers <see cref="Answer"/>. Tests that use it join the "TalveRel program" collection,
    /// since Program's fields are static.
    /// </summary>
    public class ProgramFolder : TempHome
    {
        public readonly List<string> Alerts = new List<string>();
        public bool Answer = true;

        public ProgramFolder()
        {
            LorsaRix.BbCsStandardLib.Alerts.SetMessageBox((text, caption, buttons, icon) =>
            {
                Alerts.Add(text);
                return Answer ? (buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes) : DialogResult.No;
            });
            Program.UserDir = Directory.CreateDirectory(Path.Combine(Home, ".config", "LorsaRix", "TalveRel")).FullName;
            LorsaRix.BbCsStandardLib.Alerts.LogFile = Path.Combine(Program.UserDir, "TalveRel.log");
            Program.MainDbPath = Path.Combine(Program.UserDir, Program.MainDbFilename);
            Program.NamedayDbPath = Path.Combine(Program.UserDir, "NameDays.db");
            Program.NotesFile = Path.Combine(Program.UserDir, "TalveRelNotes.txt");
            Program.ConnString = DbOperationsSqlite.BuildConnectionString(Program.MainDbPath, false, "");
            CreateDB.Create(Program.MainDbPath, true);
            AppDomain.CurrentDomain.SetData("DataDirectory", Program.UserDir);
            Program.TrEnt = new TalveRelEntities();
            CreateDB.Initialize();
            Program.Crypt = new TrCrypto(null);
        }

        /// <summary>Writes a file in the temporary HOME and returns its path.</summary>
        public string WriteFile(string name, string text)
        {
            string path = Path.Combine(Home, name);
            File.WriteAllText(path, text);
            return path;
        }

        public override void Dispose()
        {
            Program.TrEnt.Dispose();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            base.Dispose();
        }
    }

    [CollectionDefinition("TalveRel program", DisableParallelization = true)]
    public class ProgramCollection { }
}
