/*
 * Runs the window helper library's pieces one at a time: counting, cancelling and stopping the
 * Wait form, loading lines and encoded files into the TextViewer, finding the saved settings file,
 * and switching the autostart entry on and off. The last two tests run inside a TempHome.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsWinLib;
using Xunit;

namespace TalveRel.Tests
{
    public class WinLibTests
    {
        /// <summary>
        /// One user-scoped string setting, so that Save writes a user settings file for
        /// DetectConfPath to find.
        /// </summary>
        private class TestSettings : ApplicationSettingsBase
        {
            [UserScopedSetting, DefaultSettingValue("")]
            public string Value { get => (string)this["Value"]; set => this["Value"] = value; }
        }

        [Fact]
        public void WaitCountsToTotalAndPassesCancelOn()
        {
            // The total is 2; the second Start and Stop calls and the third increment test what
            // happens past the normal sequence.
            var wait = new Wait(2, true);
            bool cancelled = false;
            wait.CancelRequestEvent += () => cancelled = true;
            wait.Start();
            wait.Start();
            wait++;
            wait++;
            wait++;
            // Three increments against a total of 2 leave the bar at 2.
            Assert.Equal(2, wait.Controls.OfType<ProgressBar>().Single().Value);
            // The single button raises CancelRequestEvent.
            wait.Controls.OfType<Button>().Single().PerformClick();
            Assert.True(cancelled);
            wait.Stop();
            wait.Stop();
            // Stop closes and disposes the form.
            Assert.True(wait.IsDisposed);
        }

        [Fact]
        public void TextViewerHoldsLinesAndFileText()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The same encoding writes and reads the file, so the non-ASCII letters come back
                // intact only if LoadFile decodes with the encoding it is given.
                Encoding latin1 = Encoding.GetEncoding(28591);
                File.WriteAllText(file, "päivä", latin1);
                using (var viewer = new TextViewer())
                {
                    TextBox box = viewer.Controls.OfType<TextBox>().Single();
                    viewer.LoadLines("log", new[] { "one", "two" });
                    Assert.Equal(new[] { "one", "two" }, box.Lines);
                    viewer.LoadFile(file, latin1);
                    Assert.Equal("päivä", box.Text);
                    // After a file is loaded, the window title is the file's path.
                    Assert.Equal(file, viewer.Text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DetectConfPathFindsSavedSettingsFile()
        {
            using (var home = new TempHome())
            {
                // Before any settings are saved, no path is found and the result is an empty
                // string.
                Assert.Equal(string.Empty, WindowOps.DetectConfPath(false));
                var settings = new TestSettings { Value = "saved" };
                settings.Save();
                string path = WindowOps.DetectConfPath(false);
                Assert.StartsWith(home.Home, path);
                Assert.Contains("saved", File.ReadAllText(path));
            }
        }

        [Fact]
        public void AutoStartRoundTripsThroughAutostartEntry()
        {
            using (var home = new TempHome())
            {
                // The path contains a space, so the Exec line must quote it.
                string exe = "/opt/talve rel/TalveRel.exe";
                new AutoStart(exe).Enabled = true;
                string entry = Path.Combine(home.Home, ".config", "autostart", "TalveRel.desktop");
                Assert.Contains("Exec=mono \"" + exe + "\"", File.ReadAllText(entry));
                Assert.True(new AutoStart(exe).Enabled);
                new AutoStart(exe).Enabled = false;
                // Disabling deletes the entry file, and a new AutoStart then reads as disabled.
                Assert.False(File.Exists(entry));
                Assert.False(new AutoStart(exe).Enabled);
            }
        }
    }
}
