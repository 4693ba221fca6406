/*
 * Each test builds one form, sets its controls by looking up their field names, and then runs a
 * handler by its name through the static helpers from Private. It then checks the result in one of
 * several places: the form's own properties, Settings.Default after a Reload, a fresh database
 * context, or the messages collected in the folder's Alerts list. Settings.Default is static and
 * shared, so Dispose resets it after every test. The collection attribute puts this class with
 * every other class in the "TalveRel program" collection, so xUnit runs none of them in parallel
 * with each other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using LorsaRix;
using LorsaRix.Common.Gui;
using LorsaRix.Licensing;
using TalveRel.Properties;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// The Tools and Help jobs, driven through the dialogs' own handlers (no modal dialogs).
    /// </summary>
    [Collection("TalveRel program")]
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder, and
        /// its Alerts list starts empty.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();

        /// <summary>
        /// Runs after each test: Reset puts the persisted user settings back to their defaults so
        /// the next test does not see this test's saved values, and only then is the folder
        /// removed.
        /// </summary>
        public void Dispose()
        {
            Settings.Default.Reset();
            folder.Dispose();
        }

        [Fact]
        public void Options_OkSavesSettingsAndGridsAndMovesNotesFile()
        {
            File.WriteAllText(Program.NotesFile, "my notes");
            string custom = Directory.CreateDirectory(Path.Combine(folder.Home, "Sync")).FullName;
            using (var options = new Options())
            {
                Get<CheckBox>(options, "startMinimized").Checked = true;
                Get<NumericUpDown>(options, "startHour").Value = 7;
                Get<NumericUpDown>(options, "startMinute").Value = 5;
                Get<CheckBox>(options, "showSchInCal").Checked = true;
                Get<ComboBox>(options, "nameFormatCombo").SelectedItem = "Lastname Firstname";
                Get<NumericUpDown>(options, "autoloadMonthCnt").Value = 4;
                Get<CheckBox>(options, "autolock").Checked = false;
                Get<ComboBox>(options, "mouseClickToOpen").SelectedIndex = 1;
                // Set straight into the field rather than through a control, so no folder picker
                // has to be shown.
                Set(options, "customNotesPath", custom);
                Get<RadioButton>(options, "customNotesLocation").Checked = true;
                var types = Get<DataGridView>(options, "eventTypeDataGrid");
                // The Color column must be hidden and Name editable; only then does the rename on
                // the next line stand for an edit a user could make in the grid.
                Assert.False(types.Columns["Color"].Visible || types.Columns["Name"].ReadOnly);
                types.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "Work").Cells["Name"].Value = "Job";
                var frequencies = Get<DataGridView>(options, "frequencyDataGridView");
                // Passes as long as at least one of the Name and Id columns is hidden.
                Assert.False(frequencies.Columns["Name"].Visible && frequencies.Columns["Id"].Visible);
                frequencies.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Name"].Value == "daily").Cells["Default_alarm_lead_time"].Value = 30;

                // One click has to save all three kinds of change: the settings, both grids and
                // the notes location.
                Click(options, "ok_Click");

                Assert.Equal(DialogResult.OK, options.DialogResult);
                // These flags tell the caller what to redo after OK: reload the month and pick up
                // the new notes path.
                Assert.True(options.MustReloadMonth && options.NotesPathChanged);
            }
            // Reload rereads the persisted values, so the checks below test what was saved and not
            // what is still in memory.
            Settings.Default.Reload();
            Assert.True(Settings.Default.StartMinimized && Settings.Default.ShowSchedulesInCalendar);
            // With autolock unchecked, AutoLockPassPage is false, and with mouseClickToOpen at
            // index 1, LeftClickOpen is false.
            Assert.False(Settings.Default.AutoLockPassPage || Settings.Default.LeftClickOpen);
            // The hour 7 and minute 5 are joined zero-padded as "07:05".
            Assert.Equal("07:05", Settings.Default.AllDayEventAlarmTime);
            Assert.Equal("Lastname Firstname", Settings.Default.ContactNameFormat);
            Assert.Equal(4, Settings.Default.AutoloadLogMonthCnt);
            Assert.Equal(custom, Settings.Default.NotesPath);
            // values left at their defaults still read back (Mono's provider could blank them)
            Assert.Equal("MANUAL", Settings.Default.TrosUpload);
            Assert.Equal(new DateTime(2000, 1, 1), Settings.Default.LastNamedayAlarm);
            // The notes file keeps its name and only its folder changes to the custom one.
            Assert.Equal(Path.Combine(custom, "TalveRelNotes.txt"), Program.NotesFile);
            Assert.Equal("my notes", File.ReadAllText(Program.NotesFile));
            // A new context reads the rows from the store, so cached entities cannot make the
            // checks pass.
            using (var ent = new TalveRelEntities())
            {
                Assert.Contains(ent.Event_types, t => t.Name == "Job");
                Assert.Equal(30, ent.Frequencies.Single(f => f.Name == "daily").Default_alarm_lead_time);
            }
        }

        [Fact]
        public void Options_MasterPasswordChangeKeepsStoredPasswordsReadable()
        {
            var guid = Guid.NewGuid();
            // The check must succeed, so that Program.Crypt holds this master password before the
            // stored entry is encrypted with it.
            Assert.True(Program.Crypt.CheckAndSetPassword("TalveRel"));
            Program.TrEnt.Passwords.Add(new Password { Guid = guid.ToString(), Name = "mail", Password1 = Program.Crypt.Encrypt("s3cret", guid), Creation_date = DateTime.Now, Change_date = DateTime.Now });
            Program.TrEnt.SaveChanges(false);
            // A new instance replaces the one unlocked above, before the dialog is opened.
            Program.Crypt = new TrCrypto(null);
            // The main window's change handlers query the database while the change is saved.
            using (new MainForm())
            using (var options = new Options())
            {
                // New and retyped passwords match, so the only thing wrong in this first try is
                // the current password.
                Get<TextBox>(options, "currentPassword").Text = "wrong";
                Get<TextBox>(options, "newPassword").Text = Get<TextBox>(options, "retypePassword").Text = "Secret99";
                Click(options, "ok_Click");
                // None means the dialog would stay open after the refusal.
                Assert.Equal(DialogResult.None, options.DialogResult);
                Assert.Contains("Incorrect master password", folder.Alerts);

                // Same dialog, second try: the new and retyped texts from before are still in
                // place.
                Get<TextBox>(options, "currentPassword").Text = "TalveRel";
                Click(options, "ok_Click");
                Assert.Equal(DialogResult.OK, options.DialogResult);
            }
            // A fresh instance checks against what was saved: the old master password is now
            // refused and the new one accepted.
            var crypt = new TrCrypto(null);
            Assert.False(crypt.CheckAndSetPassword("TalveRel"));
            Assert.True(crypt.CheckAndSetPassword("Secret99"));
            var stored = new TalveRelEntities().Passwords.Single(p => p.Name == "mail");
            // The stored entry must still decrypt to its original text under the new master
            // password.
            Assert.Equal("s3cret", crypt.Decrypt(stored.Password1, Guid.Parse(stored.Guid)));
        }

        [Fact]
        public void IdleProcessing_OkStoresCommandsAndIdleStartInSeconds()
        {
            using (var idle = new IdleProcessing())
            {
                Get<CheckBox>(idle, "enabledCheck").Checked = true;
                Get<NumericUpDown>(idle, "idleStartTime").Value = 3;
                Get<ComboBox>(idle, "idleStartUnit").SelectedIndex = 1;
                Get<TextBox>(idle, "onIdleList").Lines = new[] { " lock-screen ", "", "pause-music" };
                Get<TextBox>(idle, "onOutOfIdleList").Lines = new[] { "resume-music" };
                Click(idle, "ok_Click");
                Assert.True(idle.IsIdleProcEnabled);
                Assert.Equal(180u, idle.IdleStart);
            }
            Settings.Default.Reload();
            Assert.Equal(new[] { "lock-screen", "pause-music" }, Settings.Default.OnIdleList.Cast<string>());
            Assert.Equal(new[] { "resume-music" }, Settings.Default.OnOutOfIdleList.Cast<string>());
            Assert.Equal("minutes", Settings.Default.IdleStartUnit);
        }

        [Fact]
        public void Timer_StopwatchPausesAndCountdownEndsAndBigTimerKeepsAwake()
        {
            var noSleep = new List<bool>();
            using (var timer = new TimerTool(false) { NoSleepChangedEvent = noSleep.Add })
            {
                Get<RadioButton>(timer, "timeInSec").Checked = true;
                Click(timer, "timerStart_Click");
                Thread.Sleep(300);
                Click(timer, "timer_Tick");
                // The tick before the pause puts the elapsed time into the text box; the pause
                // must then freeze it.
                Click(timer, "timerPause_Click");
                string paused = Get<TextBox>(timer, "timerValue").Text;
                Thread.Sleep(200);
                Click(timer, "timer_Tick");
                // A later tick after 200 ms leaves the text unchanged, so paused time does not
                // advance.
                Assert.Equal(paused, Get<TextBox>(timer, "timerValue").Text);
                // The lower bound sits just under the 300 ms slept; the upper bound leaves room
                // for a slow machine.
                Assert.InRange(double.Parse(paused), 0.25, 5);

                // Unit index 0 with value 1 is a one-second countdown: after 1.1 s it reads
                // exactly "0.00", so it stops at zero instead of going below.
                Get<ComboBox>(timer, "countdownFromUm").SelectedIndex = 0;
                Get<NumericUpDown>(timer, "countdownFromVal").Value = 1;
                Click(timer, "countdownStart_Click");
                Click(timer, "timer_Tick");
                Assert.NotEqual("0.00", Get<TextBox>(timer, "countdownValue").Text);
                Thread.Sleep(1100);
                Click(timer, "timer_Tick");
                Assert.Equal("0.00", Get<TextBox>(timer, "countdownValue").Text);
                // two days in h:m:s
                Get<RadioButton>(timer, "timeFormatted").Checked = true;
                // Unit index 3 with value 2 is two days, shown as 48 hours and not wrapped into
                // days; the first tick reads 48:00 or, if a second has gone, 47:59.
                Get<ComboBox>(timer, "countdownFromUm").SelectedIndex = 3;
                Get<NumericUpDown>(timer, "countdownFromVal").Value = 2;
                Click(timer, "countdownStart_Click");
                Click(timer, "timer_Tick");
                Assert.Matches("^(47:59|48:00):", Get<TextBox>(timer, "countdownValue").Text);

                // The big timer opens as its own form and, after a tick, shows the paused
                // stopwatch value.
                Click(timer, "bigTimer_Click");
                var big = Application.OpenForms.OfType<BigTimer>().Single();
                Click(timer, "timer_Tick");
                Assert.Equal(paused, big.Contents);
                big.Close();
                // Opening the big timer asked to keep the machine awake (true), and closing it
                // released that request (false).
                Assert.Equal(new[] { true, false }, noSleep);
            }
        }

        [Fact]
        public void PasswordGenerator_UsesChosenPoolAndLength()
        {
            using (var generator = new PasswordGenerator())
            {
                Get<CheckBox>(generator, "useSpecChars").Checked = false;
                Get<CheckBox>(generator, "useDigits").Checked = true;
                Get<CheckBox>(generator, "avoidSimilar").Checked = true;
                Get<ComboBox>(generator, "charCase").SelectedIndex = 1;
                Get<NumericUpDown>(generator, "passLength").Value = 32;
                Click(generator, "generate_Click");
                string password = Get<TextBox>(generator, "password").Text;
                Assert.Equal(32, password.Length);
                Assert.Matches("^[A-HJ-NP-Z2-9]+$", password);
            }
        }

        [Fact]
        public void DateCalculator_ShowsDaysBetweenAndShiftedDate()
        {
            using (var calc = new Calculator())
            {
                // The span crosses a leap day: nine days to the end of February plus one more
                // gives the "10 day(s)".
                Get<DateTimePicker>(calc, "fromDate").Value = new DateTime(2024, 2, 20);
                Get<DateTimePicker>(calc, "toDate").Value = new DateTime(2024, 3, 1);
                Click(calc, "interval_ValueChanged");
                Assert.Equal("10 day(s)", Get<Control>(calc, "daysBetween").Text);
                Get<DateTimePicker>(calc, "baseDate").Value = new DateTime(2024, 3, 1);
                // One day back from the first of March lands on the leap day, shown in the long
                // date format of Program.CrtCulture.
                Get<NumericUpDown>(calc, "days").Value = -1;
                Click(calc, "addDays_ValueChanged");
                Assert.Equal(new DateTime(2024, 2, 29).ToString("D", Program.CrtCulture), Get<Control>(calc, "resultDate").Text);
            }
        }

        [Fact]
        public void NameDays_AlertRaisedForContactWithTodaysNameDayOnce()
        {
            var today = DateTime.Today;
            using (var nameDays = new NameDays())
            {
                // A name day for today's month and day, so the check below must match it.
                nameDays.AddNameDay("Anna", today.Month, today.Day, true);
            }
            // The contact's first name matches the name day, and the contact is active.
            Program.TrEnt.Contacts.Add(new Contact { Fname = "Anna", Lname = "Berg", Active = true });
            Program.TrEnt.SaveChanges(true);
            Settings.Default.NamedayAlarmEnabled = true;
            // only crtDay of the main window is read by the check
            var main = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            Set(main, "crtDay", today);
            Call(main, "NamedayCheck");
            // Single fails if the check opened no alarm or more than one.
            var alarm = Application.OpenForms.OfType<NamedayAlarm>().Single();
            alarm.Close();
            // The check records today as the date of the last name-day alarm.
            Assert.Equal(today, Settings.Default.LastNamedayAlarm.Date);
        }

        [Fact]
        public void Registration_MadeUpKeyIsRefusedAndTrialContinues()
        {
            // A 30-day trial; CheckLicense succeeds while the trial runs, with no license yet.
            var lic = new LicensingLibrary("Reminder-V1", "lorsaRix Reminder", "http://reminder-vendor.example/", string.Empty, string.Empty) { TrialDays = 30 };
            Assert.True(lic.CheckLicense());
            using (var registration = new frmRegistration(lic))
            {
                // A user name that the name rule takes (it ends in the order number), so the key is what is checked.
                registration.Controls.OfType<TextBox>().First().Text = "Jane Doe 102456";
                registration.Controls.OfType<TextBox>().Last().Text = "ABCD-1234-EFGH-5678";
                var check = registration.Controls.OfType<Button>().Single(b => b.Text == "Check");
                // OnClick raises the button's Click event directly, so no message loop or visible
                // window is needed.
                Call(check, "OnClick", EventArgs.Empty);
                Assert.StartsWith("Not licensed. Invalid user name or license key", registration.Controls.OfType<Label>().Single(l => l.Text.Contains("licensed")).Text);
            }
            Assert.False(lic.LicensedUser);
            // the refused key is not kept: the next start goes on in trial mode
            var next = new LicensingLibrary("Reminder-V1", "lorsaRix Reminder", "http://reminder-vendor.example/", string.Empty, string.Empty) { TrialDays = 30 };
            Assert.True(next.CheckLicense());
            Assert.False(next.LicensedUser);
            // 29 or 30 days left allows for a day boundary passing between the two checks.
            Assert.InRange(next.TrialDaysLeft(), 29, 30);
        }

        [Fact]
        public void FileEncryption_RefusesMissingFileAndBadPasswordsBeforeAskingWhereToSave()
        {
            string file = folder.WriteFile("plain.txt", "secret");
            using (var tool = new FileEncryption())
            {
                var save = Get<SaveFileDialog>(tool, "saveFileDialog");
                // a refusal that slipped through would reach the save dialog: null makes that fail, not hang
                Set(tool, "saveFileDialog", null);
                Get<TextBox>(tool, "filePath").Text = file + ".missing";
                // A path that does not exist: the first refusal.
                Click(tool, "ok_Click");
                Get<TextBox>(tool, "filePath").Text = file;
                Get<TextBox>(tool, "password").Text = "pass1234";
                Get<TextBox>(tool, "repassword").Text = "pass1235";
                // Passwords that differ by one character: the second refusal.
                Click(tool, "ok_Click");
                Get<TextBox>(tool, "password").Text = Get<TextBox>(tool, "repassword").Text = "abc";
                // Three characters is under the minimum of 4: the third refusal.
                Click(tool, "ok_Click");
                // the input file itself picked as the output (its replace prompt off): refused, the input kept
                Set(tool, "saveFileDialog", save);
                Get<TextBox>(tool, "password").Text = Get<TextBox>(tool, "repassword").Text = "pass1234";
                save.OverwritePrompt = false;
                // When the save dialog shows, the combo holding the suggested name (the input name
                // plus ".trenc") is set to the input path itself and the dialog is accepted.
                OnDialog<Form>(dlg => { dlg.Controls.OfType<ComboBox>().Single(c => c.Text == "plain.txt.trenc").Text = file; dlg.AcceptButton.PerformClick(); });
                Click(tool, "ok_Click");
            }
            // The three refusals come in the order tried, and the same-file refusal adds a fourth
            // message.
            Assert.Equal(new[] { "Must select a valid input file", "Passwords not match", "Password must have at least 4 characters length" }, folder.Alerts.Take(3));
            Assert.Equal(4, folder.Alerts.Count);
            // The input keeps its plain text, and no output or other file was written beside it.
            Assert.Equal("secret", File.ReadAllText(file));
            Assert.Equal(new[] { file }, Directory.GetFiles(folder.Home));
        }

        [Fact]
        public void SunriseSunset_ShowsChosenCountryCityAndSunTimesAndRemembersThem()
        {
            // The geonames database is read from the test output folder.
            Program.GeonamesDbPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Geonames.db");
            // Reads one named property, by reflection, from whatever object the named property
            // grid is showing.
            object Shown(SunRiseSetForm f, string grid, string fact) =>
                Get<PropertyGrid>(f, grid).SelectedObject.GetType().GetProperty(fact).GetValue(Get<PropertyGrid>(f, grid).SelectedObject);
            using (var form = new SunRiseSetForm())
            {
                // The Load handler fills the country combo, so a country can be picked by its
                // value.
                Click(form, "SunRiseSetForm_Load");
                // Choosing a country fills its property grid and selects its capital in the city
                // combo, as the next three checks show.
                Get<ComboBox>(form, "countryCombo").SelectedValue = "1";
                Assert.Equal("Helsinki", Shown(form, "countryPropertyGrid", "Capital"));
                Assert.Equal("Finnish, Swedish, Inari Sami", Shown(form, "countryPropertyGrid", "Languages"));
                Assert.Equal("Helsinki", Get<ComboBox>(form, "cityCombo").Text);
                Get<ComboBox>(form, "cityCombo").SelectedValue = "3";
                Get<DateTimePicker>(form, "dateTimePicker").Value = new DateTime(2024, 12, 21);
                // The latitude comes back as a string with five decimals.
                Assert.Equal("65.01236", Shown(form, "cityPropertyGrid", "Latitude"));
                // Oulu at midwinter: a short day about noon of its GMT+2 zone
                Assert.InRange(TimeSpan.Parse((string)Shown(form, "suntimesPropertyGrid", "DayLength")).TotalMinutes, 210, 240);
                Assert.Equal(10, DateTime.Parse((string)Shown(form, "suntimesPropertyGrid", "Sunrise"), Program.CrtCulture).Hour);
                // The closing handler stores the chosen country and city; the next form's
                // constructor restores them, before its Load runs.
                Call(form, "SunRiseSetForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            using (var again = new SunRiseSetForm())
            {
                Assert.Equal("Finland/Oulu", Get<ComboBox>(again, "countryCombo").Text + "/" + Get<ComboBox>(again, "cityCombo").Text);
                // Canberra at midsummer, in its summer time (GMT+11) whatever this machine's zone does
                Click(again, "SunRiseSetForm_Load");
                // A new country selects its capital, and the sunrise follows that city's zone.
                Get<ComboBox>(again, "countryCombo").SelectedValue = "6";
                Get<DateTimePicker>(again, "dateTimePicker").Value = new DateTime(2024, 12, 21);
                Assert.Equal("Canberra", Get<ComboBox>(again, "cityCombo").Text);
                Assert.Equal(5, DateTime.Parse((string)Shown(again, "suntimesPropertyGrid", "Sunrise"), Program.CrtCulture).Hour);
            }
        }

        [Fact]
        public void NameDays_AddAndRemoveThroughButtons()
        {
            using (var nameDays = new NameDays())
            {
                var list = Get<ListView>(nameDays, "nameDayList");
                Click(nameDays, "add_Click");
                // An empty name is refused with an alert, and nothing is added.
                Assert.Equal(new[] { "Name could not be empty" }, folder.Alerts);
                // The padded name is trimmed; the list shows "Lucia".
                Get<TextBox>(nameDays, "nameBox").Text = " Lucia ";
                Get<DateTimePicker>(nameDays, "date").Value = new DateTime(2024, 12, 13);
                Get<CheckBox>(nameDays, "mainCheck").Checked = false;
                Click(nameDays, "add_Click");
                Get<TextBox>(nameDays, "nameBox").Text = "Anna";
                Get<DateTimePicker>(nameDays, "date").Value = new DateTime(2024, 12, 9);
                Get<CheckBox>(nameDays, "mainCheck").Checked = true;
                Click(nameDays, "add_Click");
                // Column 1 holds the name and column 2 shows "yes" only for an entry added with
                // mainCheck ticked.
                Assert.Equal(new[] { "Anna|yes", "Lucia|" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text));
                Assert.NotEqual(IntPtr.Zero, list.Handle); // Mono keeps a selection only in a list whose window exists
                // Selects Anna, the first row, for removal.
                list.Items[0].Selected = true;
                Click(nameDays, "remove_Click");
                // the list is read back from NameDays.db after each change
                Assert.Equal(new[] { "Lucia" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void CheckForUpdates_SaysThereIsNone()
        {
            // No constructor runs, so the handler works without a full main window.
            Click(FormatterServices.GetUninitializedObject(typeof(MainForm)), "checkForUpdatesStripMenuItem_Click");
            Assert.Equal(new[] { "No Update" }, folder.Alerts);
        }

        [Fact]
        public void StartCommunicator_SaysNotInstalledWhenProgramFolderLacksIt()
        {
            // the test host's folder, not bin/, is StartupPath here; starting the program was tried by hand
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "TRCommunicator.exe")));
            Click(FormatterServices.GetUninitializedObject(typeof(MainForm)), "startCommunicatorToolStripMenuItem_Click");
            Assert.Equal(new[] { "Communicator is not installed" }, folder.Alerts);
        }

        [Fact]
        public void IdleProcessing_MainWindowRunsListsOnGoingIdleAndComingBack()
        {
            // each line is started as one program, without arguments: scripts that leave a mark
            string Script(string name)
            {
                // Each script touches a file named after itself in the home folder; chmod makes it
                // runnable as a program.
                string path = folder.WriteFile(name + ".sh", $"#!/bin/sh\ntouch '{folder.Home}/{name}'\n");
                System.Diagnostics.Process.Start("chmod", $"+x '{path}'").WaitForExit();
                return path;
            }
            // Started programs run on their own, so this polls for up to 3 s for the mark to
            // appear.
            bool Appears(string name) => SpinWait.SpinUntil(() => File.Exists(Path.Combine(folder.Home, name)), 3000);
            Settings.Default.IdleProcessingEnabled = true;
            // Idle begins after 1 second without input.
            Settings.Default.IdleStartTime = 1;
            Settings.Default.IdleStartUnit = "seconds";
            Settings.Default.OnIdleList = new System.Collections.Specialized.StringCollection { Script("went-idle") };
            Settings.Default.OnOutOfIdleList = new System.Collections.Specialized.StringCollection { Script("came-back") };
            using (var main = new MainForm())
            {
                // the idle time is the X display's own: reset as input resets it, then no input for 2 s
                LorsaRix.BbCsWinLib.WindowOps.SendKbEvent();
                // 2.1 s without input passes the 1 s threshold.
                Thread.Sleep(2100);
                // The tick checks the idle time and runs the idle list.
                Click(main, "timer_Tick");
                Assert.True(Appears("went-idle"));
                Assert.Matches("^Idle for [2-4] s$", Get<ToolStripStatusLabel>(main, "idleToolStripStatusLabel").Text);
                // Coming back must not fire while the display is still idle.
                Assert.False(File.Exists(Path.Combine(folder.Home, "came-back")));
                // A new key event ends the idle state, and the next tick runs the out-of-idle
                // list.
                LorsaRix.BbCsWinLib.WindowOps.SendKbEvent();
                Click(main, "timer_Tick");
                Assert.True(Appears("came-back"));
            }
        }
    }
}
