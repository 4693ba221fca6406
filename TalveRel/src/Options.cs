/*
 * Backs the Options dialog: the constructor copies the saved settings, the notes location, the
 * auto-start state and the event-type and frequency tables into the controls, and ok_Click
 * validates the input, writes it back and saves it. The notes folder is one of four choices,
 * matched against origNotesPath (the folder of the notes file when the dialog opened). A change
 * copies the notes file to the new folder and sets NotesPathChanged. The grids are bound to lists
 * of entities from Program.TrEnt, and their changes are committed in ok_Click. Callers read
 * MustReloadMonth and NotesPathChanged after the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinLib;
using TalveRel.Properties;

namespace TalveRel
{
    public partial class Options : Form
    {
        private readonly AutoStart autoStart;

        /// <summary>
        /// Set only by ok_Click, and true only when the show-schedules-in-calendar setting flips.
        /// </summary>
        public bool MustReloadMonth { get; private set; }

        /// <summary>
        /// The application's user directory; this is also where the notes go when no notes path is
        /// stored.
        /// </summary>
        private readonly string defaultNotesPath;
        private readonly string oneDrivePath;
        /// <summary>
        /// The baseline that ok_Click compares against; if it stays equal to the chosen folder, no
        /// file is copied.
        /// </summary>
        private readonly string origNotesPath;

        readonly string mydocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        /// <summary>
        /// Stays empty until the dialog opens on a custom location or the user picks a folder with
        /// browse.
        /// </summary>
        string customNotesPath = "";

        public bool NotesPathChanged { get; private set; }

        public Options()
        {
            InitializeComponent();

            var ai = AppInfo.GetInstance();

            defaultNotesPath = ai.UserDirectory;

            oneDrivePath = WindowOps.DetectOneDriveFolder();
            bool oneDriveOK = !string.IsNullOrEmpty(oneDrivePath);
            // The notes go into a TalveRel subfolder of the detected OneDrive folder. When no
            // OneDrive is found, the path stays empty and its radio button is disabled.
            detectedNotesLocationPath.Text = oneDrivePath = oneDriveOK ? Path.Combine(oneDrivePath, "TalveRel") : "";
            notesInOneDrive.Enabled = oneDriveOK;

            defaultNotesLocationPath.Text = defaultNotesPath;
            customNotesLocationPath.Text = "";

            // Notes path
            if (string.IsNullOrEmpty(Settings.Default.NotesPath))
            {
                // An empty setting is filled with the default folder and saved at once, so this is
                // stored even if the dialog is then cancelled.
                Settings.Default.NotesPath = origNotesPath = defaultNotesPath;
                Settings.Default.Save();
                defaultNotesLocation.Checked = true;
            }
            else
            {
                // Taken from the directory of Program.NotesFile rather than from the setting
                // string.
                origNotesPath = Path.GetDirectoryName(Program.NotesFile);

                // The checks run in this order, so a folder that matches more than one choice
                // selects the earliest of them.
                if (origNotesPath.AreDirectoriesTheSame(defaultNotesPath))
                    defaultNotesLocation.Checked = true;
                else if (origNotesPath.AreDirectoriesTheSame(mydocumentsPath))
                    notesInDocuments.Checked = true;
                else if (origNotesPath.AreDirectoriesTheSame(oneDrivePath))
                    notesInOneDrive.Checked = true;
                else
                {
                    customNotesLocationPath.Text = customNotesPath = origNotesPath;
                    customNotesLocation.Checked = true;
                }
            }
            
            enableNotesChangeDetection.Checked = Settings.Default.AutodetectNotesChanges;

            autoStart = new AutoStart(ai.ExePath);
            autostartCheckBox.Checked = autoStart.Enabled;
            startMinimized.Checked = Settings.Default.StartMinimized;

            // For example, "07:30" splits into 7 and 30. If there are not exactly two parts or
            // either part does not parse, the designer default of 08:00 remains.
            string[] times = Settings.Default.AllDayEventAlarmTime.Split(new string[]{":"}, StringSplitOptions.RemoveEmptyEntries);
            int hour, min;
            if (times.Length == 2 && int.TryParse(times[0], out hour) && int.TryParse(times[1], out min))
            {
                startHour.Value = hour;
                startMinute.Value = min;
            }
            showSchInCal.Checked = Settings.Default.ShowSchedulesInCalendar;
            runExpiredSchedulesOnStartup.Checked = Settings.Default.RunMissedSchedulesOnStartup;

            // The checkbox is enabled only when the nameday database file exists. Otherwise it
            // stays unchecked whatever was saved.
            namedayAlerts.Enabled = File.Exists(Program.NamedayDbPath);
            if (namedayAlerts.Enabled) namedayAlerts.Checked = Settings.Default.NamedayAlarmEnabled;

            // A stored format that is not one of the combo items falls back to the first item,
            // "Lastname Firstname".
            if (nameFormatCombo.Items.Contains(Settings.Default.ContactNameFormat))
                nameFormatCombo.SelectedItem = Settings.Default.ContactNameFormat;
            else nameFormatCombo.SelectedIndex = 0;

            // The designer limits this control to 1–36.
            autoloadMonthCnt.Value   = Settings.Default.AutoloadLogMonthCnt;
            // Mono's grid binds again (showing every column) when its handle is made, so the
            // handles are made before the columns are set up.
            _ = eventTypeDataGrid.Handle;
            _ = frequencyDataGridView.Handle;
            // The grid binds to a sorted list built from the event types, not to the set itself.
            eventTypeDataGrid.DataSource = Program.TrEnt.Event_types.OrderBy(et => et.Name).ToList();

            // Only the editable columns stay visible; Id stays in the grid because
            // eventTypeDataGrid_UserDeletingRow reads it.
            eventTypeDataGrid.Columns["Id"].Visible           = false;
            eventTypeDataGrid.Columns["Color"].Visible        = false;
            eventTypeDataGrid.Columns["Bind_contact"].Visible = false;
            eventTypeDataGrid.Columns["Is_day_off"].Visible   = false;
            eventTypeDataGrid.Columns["Events"].Visible       = false;

            // Frequencies marked Internal are left out of the grid.
            frequencyDataGridView.DataSource = Program.TrEnt.Frequencies.Where(f => !f.Internal).OrderBy(f => f.Name).ToList();
            // Mono makes the columns of a grid bound to a plain list read-only; .NET leaves them
            // editable.
            foreach (var grid in new[] { eventTypeDataGrid, frequencyDataGridView })
                foreach (DataGridViewColumn column in grid.Columns) column.ReadOnly = false;
            frequencyDataGridView.Columns["Id"].Visible = false;
            frequencyDataGridView.Columns["Internal"].Visible = false;
            frequencyDataGridView.Columns["Alarms"].Visible = false;
            // Frequency names cannot be edited. The designer also turns off adding and deleting
            // rows for this grid.
            frequencyDataGridView.Columns["Name"].ReadOnly = true;
            frequencyDataGridView.Columns["Default_alarm_lead_time"].HeaderText = Resources.Options_Options_Default_lead_time__minutes_;

            // Selects Days and fires alarmLeadTime_Changed, so the result box shows 1440 for the
            // initial value of 1.
            alarmLeadTimeUnit.SelectedIndex = 1;
            // Index 0 is Left and index 1 is Middle, matching the order of the designer's items.
            mouseClickToOpen.SelectedIndex = Settings.Default.LeftClickOpen ? 0 : 1;
            memoryTrim.Checked = Settings.Default.AutoTrimMemory;

            autolock.Checked = Settings.Default.AutoLockPassPage;

            // Reset here because a change can only come from a later ok_Click.
            NotesPathChanged = false;
        }

        /// <summary>
        /// The dialog closes with DialogResult.OK set at the end; setting DialogResult to None on
        /// any failure below keeps it open (Mono closes a modal form as soon as a button's
        /// DialogResult is set, before this handler runs). The password change is applied before the event-type
        /// check. The settings are assigned before that check too, but they reach disk only through
        /// Save at the end.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            // The password block runs only when at least one of the three boxes has text;
            // otherwise the password is left alone.
            if (currentPassword.Text.Length > 0 || newPassword.Text.Length > 0 || retypePassword.Text.Length > 0)
            {
                if (!Program.Crypt.CheckAndSetPassword(currentPassword.Text))
                {
                    DialogResult = DialogResult.None;
                    Alerts.Error("Incorrect master password");
                    return;
                }
                if (newPassword.Text != retypePassword.Text)
                {
                    DialogResult = DialogResult.None;
                    Alerts.Error("Passwords not match");
                    return;
                }
                // For example, "abcd" is rejected; "abcde" is accepted.
                if (newPassword.Text.Length < 5)
                {
                    DialogResult = DialogResult.None;
                    Alerts.Error("Password minimal length is 5");
                    return;
                }
                Program.Crypt.ChangeMasterPassword(newPassword.Text);
                Alerts.Info("Master password changed", false);
            }

            // This is assigned here, before the event-type check, so it is in effect even when
            // that check keeps the dialog open.
            autoStart.Enabled = autostartCheckBox.Checked;
            Settings.Default.AutoStart = autostartCheckBox.Checked;
            Settings.Default.StartMinimized = startMinimized.Checked;
            // Gives zero-padded "HH:mm", for example 7 and 5 become "07:05", which the
            // constructor's parsing reads back.
            Settings.Default.AllDayEventAlarmTime = string.Format("{0:00}:{1:00}", startHour.Value, startMinute.Value);
            // The old value is compared before it is overwritten, so this assignment must come
            // before the next line.
            MustReloadMonth = Settings.Default.ShowSchedulesInCalendar != showSchInCal.Checked;
            Settings.Default.ShowSchedulesInCalendar = showSchInCal.Checked;
            Settings.Default.RunMissedSchedulesOnStartup = runExpiredSchedulesOnStartup.Checked;
            // Even if the checkbox is ticked, nameday alarms stay off when the database file is
            // missing.
            Settings.Default.NamedayAlarmEnabled = File.Exists(Program.NamedayDbPath) && namedayAlerts.Checked;

            // The data is reloaded only when the format actually changes.
            if (Settings.Default.ContactNameFormat != (string)nameFormatCombo.SelectedItem)
            {
                Settings.Default.ContactNameFormat = (string)nameFormatCombo.SelectedItem;
                Program.TrEnt.ReloadData();
            }

            Settings.Default.AutoloadLogMonthCnt = (int)autoloadMonthCnt.Value;

            Settings.Default.AutoTrimMemory = memoryTrim.Checked;

            Settings.Default.AutoLockPassPage = autolock.Checked;

            Settings.Default.LeftClickOpen = mouseClickToOpen.SelectedIndex == 0;

            // Check empty and duplicated names
            var names = new System.Collections.Generic.List<string>();
            // The duplicate check uses ordinal, case-sensitive string equality, so "Work" and
            // "work" pass, but two rows named "Work" fail.
            for (int i = 0; i < eventTypeDataGrid.Rows.Count - 1; i++) // skips the last empty row
            {
                var nameValue = eventTypeDataGrid.Rows[i].Cells["Name"].Value;
                if(nameValue == null || ((string)nameValue).Length == 0)
                {
                    DialogResult = DialogResult.None;
                    Alerts.Error("Name of an event type could not be empty");
                    return;
                }
                if (names.Contains((string)nameValue))
                {
                    DialogResult = DialogResult.None;
                    Alerts.Error("Event type names must be unique");
                    return;
                }
                names.Add((string)nameValue);
            }

            // Notes location
            string newNotesPath;
            // If none of the first three radio buttons is checked, the custom branch is used.
            if (defaultNotesLocation.Checked)
                newNotesPath = defaultNotesPath;
            else if (notesInDocuments.Checked)
                newNotesPath = mydocumentsPath;
            else if (notesInOneDrive.Checked)
            {
                // A missing or vanished folder falls back to origNotesPath, so the comparison
                // below finds no change and no file is moved.
                if (string.IsNullOrEmpty(oneDrivePath) || !Directory.Exists(oneDrivePath))
                {
                    Alerts.Warning("Invalid path for Notes files, keep original", false);
                    newNotesPath = origNotesPath;
                }
                else newNotesPath = oneDrivePath;
            }
            else
            {
                if (string.IsNullOrEmpty(customNotesPath) || !Directory.Exists(customNotesPath))
                {
                    Alerts.Warning("Invalid path for Notes files, keep original", false);
                    newNotesPath = origNotesPath;
                }
                else newNotesPath = customNotesPath;
            }

            if(!newNotesPath.AreDirectoriesTheSame(origNotesPath))
            {
                // The file name is kept and only its folder changes.
                string source = Path.Combine(origNotesPath, Path.GetFileName(Program.NotesFile));
                string dest = Path.Combine(newNotesPath, Path.GetFileName(Program.NotesFile));

                // The file is copied only when the source exists and is not empty; the original
                // file stays where it was.
                if (File.Exists(source) && new FileInfo(source).Length > 0)
                {
                    if (File.Exists(dest))
                    {
                        Alerts.Info("Notes file already exists in the new location, it will be renamed to " + dest + ".bak", false);
                        // An older .bak is deleted first, because File.Move fails when its target
                        // exists.
                        if (File.Exists(dest + ".bak")) File.Delete(dest + ".bak");
                        File.Move(dest, dest + ".bak");
                    }
                    File.Copy(source, dest);
                }
                // When nothing was copied and the destination has no file, an empty one is
                // created, so Program.NotesFile always names a file that exists.
                if (!File.Exists(dest)) File.Create(dest).Close();

                Settings.Default.NotesPath = newNotesPath;
                Program.NotesFile = dest;
                NotesPathChanged = true;
            }

            Settings.Default.AutodetectNotesChanges = enableNotesChangeDetection.Checked;

            // The entity changes are committed before the settings file is written; both happen
            // only once every check above has passed.
            Program.TrEnt.SaveChanges(true);
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        private void eventTypeDataGrid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // If no event uses this type, the deletion goes ahead without a prompt.
            if (!Program.TrEnt.Events.Where(ev => ev.Event_type_id == (long)e.Row.Cells["Id"].Value).Any())
                return;
            // When the user agrees, the alarms linked to the events of this type are removed from
            // the Alarms set. When the user declines, the row deletion is cancelled.
            if (Alerts.Ask("There are events having this event type, delete all related events too?"))
                Program.TrEnt.Alarms.RemoveRange(Program.TrEnt.Events.Where(ed => ed.Event_type_id == (long)e.Row.Cells["Id"].Value).Select(ed => ed.Alarm));
            else
                e.Cancel = true;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
        }

        private void alarmLeadTime_Changed(object sender, EventArgs e)
        {
            // These are the minutes per hour, per day and per week, indexed the same way as
            // alarmLeadTimeUnit's items. For example, 2 Days gives 2 × 1440 = 2880.
            var multipliers = new[]{ 60, 60 * 24, 60 * 24 * 7 };
            alarmLeadTimeResult.Text = (alarmLeadTimeVal.Value * multipliers[alarmLeadTimeUnit.SelectedIndex]).ToString();
        }

        private void browseForCustomNotesLocation_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current custom folder, but only if that folder still exists.
            if (!string.IsNullOrEmpty(customNotesLocationPath.Text) && Directory.Exists(customNotesLocationPath.Text))
                folderBrowserDialog.SelectedPath = customNotesLocationPath.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Picking a folder also selects the Custom choice, so ok_Click uses the path.
                customNotesLocationPath.Text = customNotesPath = folderBrowserDialog.SelectedPath;
                customNotesLocation.Checked = true;
            }
        }

        private void defaultNotesLocationPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starting a process on a folder path opens it in the shell. Any failure is shown
                // as an error instead of being thrown.
                System.Diagnostics.Process.Start(defaultNotesPath);
            }
            catch (Exception ex)
            {
                Alerts.Error(ex.Message);
            }
        }

        private void detectedNotesLocationPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // There is nothing to open when no OneDrive folder was detected.
            if (string.IsNullOrEmpty(oneDrivePath)) return;
            try
            {
                System.Diagnostics.Process.Start(oneDrivePath);
            }
            catch (Exception ex)
            {
                Alerts.Error(ex.Message);
            }
        }

        private void customNotesLocationPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // There is nothing to open until a custom folder is known.
            if (string.IsNullOrEmpty(customNotesPath)) return;
            try
            {
                System.Diagnostics.Process.Start(customNotesPath);
            }
            catch (Exception ex)
            {
                Alerts.Error(ex.Message);
            }
        }
    }
}
