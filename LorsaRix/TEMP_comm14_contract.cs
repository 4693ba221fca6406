// TEMPORARY (branch comm14): minimal shims of the LorsaRix members TRCommunicator uses, so it
// builds before the real library (issues 2 and 3) is merged. Deleted in comm14's final commit.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LorsaRix
{
    public static class TempDbOperationsShim
    {
        static IDbConnection Con(DbOperations d) => (IDbConnection)typeof(DbOperations).GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
        static IDbCommand Cmd(DbOperations d, string q, Dictionary<string, object> p)
        {
            var c = Con(d).CreateCommand(); c.CommandText = q;
            if (p != null) foreach (var kv in p) { var x = c.CreateParameter(); x.ParameterName = kv.Key; x.Value = kv.Value ?? DBNull.Value; c.Parameters.Add(x); }
            return c;
        }
        public static int Execute(this DbOperations d, string q, Dictionary<string, object> p = null) { using (var c = Cmd(d, q, p)) return c.ExecuteNonQuery(); }
        public static void Disconnect(this DbOperations d) => Con(d)?.Close();
        public static List<Dictionary<string, string>> GetMatrix(this DbOperations d, string q, Dictionary<string, object> p = null)
        {
            var res = new List<Dictionary<string, string>>();
            using (var c = Cmd(d, q, p)) using (var r = c.ExecuteReader())
                while (r.Read())
                {
                    var row = new Dictionary<string, string>();
                    for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i));
                    res.Add(row);
                }
            return res;
        }
    }
}

namespace LorsaRix.BbCsStandardLib
{
    public static class Alerts
    {
        static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> box = (t, c, b, i) => DialogResult.OK;
        public static string LogFile;
        public static void SetMessageBox(Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> f) => box = f;
        public static void Error(string m) => box(m, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        public static void Error(Exception e) => Error(e.Message);
        public static void Warning(string m, bool ownLog = true) => box(m, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        public static void Info(string m, bool ownLog = true) => box(m, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        public static void Log(Exception e) { if (LogFile != null) File.AppendAllText(LogFile, e + Environment.NewLine); }
    }

    public class AppInfo
    {
        static AppInfo instance;
        public static AppInfo GetInstance() => instance ?? (instance = new AppInfo());
        public string ExeDirectory => AppDomain.CurrentDomain.BaseDirectory;
        public string UserDirectory
        {
            get
            {
                var a = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
                string d = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    a.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "", a.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "");
                Directory.CreateDirectory(d);
                return d;
            }
        }
    }
}

namespace LorsaRix.BbCsWinFormLib
{
    public class DblClickLabel : Label { }

    public static class AlertMsgBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons b, MessageBoxIcon i) => MessageBox.Show(text, caption, b, i);
    }

    public class Wait
    {
        public event Action CancelRequestEvent;
        public Wait(int total, bool cancellable) { }
        public void Start() { }
        public void Stop() { }
        public static Wait operator ++(Wait w) => w;
    }
}
