/*
 * Checks what a fresh user folder holds after ProgramFolder's setup and how the licence trial
 * counts down. The seeding test reads the frequencies and events written when the database was
 * created, then asks TrEnt for the earliest alarm. The licence test compiles a small console
 * program once per test instance and runs it in a child mono with the temporary HOME, because the
 * licence state lives in Mono's registry under HOME. The class joins the "TalveRel program"
 * collection because ProgramFolder sets Program's static fields.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using Xunit;

namespace TalveRel.Tests
{
    /// <summary>
    /// The first start on an empty user folder: the seeded database and the licence trial.
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class StartTests : IDisposable
    {
        /// <summary>
        /// A new folder, with its own database and HOME, is made for each test.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();

        public void Dispose() => folder.Dispose();

        [Fact]
        public void FirstStartSeedsEventsAndFindsFirstAlarm()
        {
            Assert.True(File.Exists(Program.MainDbPath));
            // The names are sorted, so the order in which they were seeded does not matter.
            Assert.Equal(new[] { "daily", "Easter-yearly", "monthly", "one time", "OrthodoxEaster-yearly", "weekly", "workdays", "yearly" },
                Program.TrEnt.Frequencies.Select(f => f.Name).OrderBy(n => n).ToArray());
            var events = Program.TrEnt.Events.ToList();
            Assert.Equal(8, events.Count);
            Assert.Equal(2, events.Count(e => e.Event_types.Name == "Alarm"));
            Assert.All(events.Select(e => e.Alarm), a =>
            {
                // Every seeded alarm is active, not in the past, and set to go off its frequency's
                // lead time in minutes before Next_occurrence.
                Assert.True(a.Active && a.Next_occurrence >= DateTime.Today);
                Assert.Equal(a.Next_occurrence.AddMinutes(-a.Frequency.Default_alarm_lead_time), a.Alarm_date);
            });

            // FindFirstAlarms fills FirstEvent, FirstSchedule and FirstAlarmsDate. Nothing seeds a
            // schedule, so FirstSchedule stays null.
            Program.TrEnt.FindFirstAlarms();

            var first = events.OrderBy(e => e.Alarm.Alarm_date).First();
            // Assert.Same holds because the context hands back the entity it already tracks, not a
            // copy.
            Assert.Same(first, Program.TrEnt.FirstEvent);
            Assert.Null(Program.TrEnt.FirstSchedule);
            Assert.Equal(first.Alarm.Alarm_date, Program.TrEnt.FirstAlarmsDate);
        }

        /// <summary>
        /// Runs the licence check the way MainForm_Load makes it, in a child mono: Mono reads HOME
        /// once per process and keeps its registry under it, so only a child sees the temporary HOME.
        /// With <paramref name="ageDays"/> the install date is first stored that many days back
        /// through the library's own SaveToRegistryAndIni. Returns "CheckLicense TrialDaysLeft".
        /// </summary>
        private string CheckLicenseInChild(int ageDays)
        {
            string exe = Path.Combine(folder.Home, "lic.exe");
            // Compiled only on the first call; later calls in the same test reuse the executable.
            if (!File.Exists(exe))
            {
                const string source = @"using System; using System.Reflection;
static class Lic {
    static void Main(string[] a) {
        var asm = Assembly.LoadFrom(a[0]);
        var t = asm.GetType(""LorsaRix.Licensing.LicensingLibrary"");
        var lic = Activator.CreateInstance(t, ""Reminder-V"" + asm.GetName().Version.Major, ""lorsaRix Reminder"", ""http://reminder-vendor.example/"", """", """");
        t.GetProperty(""TrialDays"").SetValue(lic, 30);
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
        int age = int.Parse(a[1]);
        if (age > 0) {
            object date = t.GetMethod(""UsDateToString"", flags).Invoke(lic, new object[] { DateTime.Today.AddDays(-age) });
            t.GetMethod(""SaveToRegistryAndIni"", flags).Invoke(lic, new[] { t.GetField(""_installationDateKeyName"", flags).GetValue(lic), date });
        }
        Console.Write(t.GetMethod(""CheckLicense"").Invoke(lic, null) + "" "" + t.GetMethod(""TrialDaysLeft"").Invoke(lic, null));
    }
}";
                var result = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe }, source);
                // Any compile error fails the test here rather than when the child runs.
                Assert.Empty(result.Errors);
            }
            // The child gets its own path, the program assembly to load, and the age in days.
            var psi = new ProcessStartInfo("mono", $"\"{exe}\" \"{typeof(Program).Assembly.Location}\" {ageDays}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var p = Process.Start(psi))
            {
                // The output is read to the end before waiting, so a full pipe cannot block the
                // child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void FreshInstallStartsTrialThatExpires()
        {
            // Age 0 starts a fresh 30-day trial and creates Mono's registry under the temporary
            // HOME. An install 30 days back is still valid with 0 days left, and one 32 days back
            // has expired.
            Assert.Equal("True 30", CheckLicenseInChild(0));
            Assert.True(Directory.Exists(Path.Combine(folder.Home, ".mono", "registry")));
            Assert.Equal("True 0", CheckLicenseInChild(30));
            Assert.Equal("False 0", CheckLicenseInChild(32));
        }
    }
}
