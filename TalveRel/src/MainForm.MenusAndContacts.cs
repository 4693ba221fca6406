/*
 * Implements the main window's menu commands, its periodic timer work and the contact tab's list,
 * as part of the MainForm class and its shared fields. timer_Tick drives the periodic work: it
 * calls DoEvent once the earliest alarm time is reached, rebuilds the day-bound views when the
 * date rolls over, counts down to the online data check, and starts configured programs when the
 * user goes idle or comes back. ExitAction uploads or saves pending work on hide or exit, judging
 * "pending" by initialLastChanged, which OnlineStorage also resets. Contact rows come from the
 * deferred LoadContacts query, which ContactFilter narrows by the filter boxes and rebinds to the
 * grid, reapplying the user's last sort.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using DGVPrinterHelper;

using LorsaRix;
using LorsaRix.Common;
using LorsaRix.Common.Gui;
using LorsaRix.Contacts;
using LorsaRix.Licensing;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsWinLib;

namespace TalveRel
{
    public sealed partial class MainForm : Form
    {
        /// <summary>
        /// Handles both hiding the window (hideOnly true) and a full exit. In both cases it may
        /// upload changed data and save notes. Only a full exit also stops the tray icon, filters,
        /// timer and notes watcher, stores settings and disconnects the data store. Because the
        /// method is async void, its caller regains control at the first await, and the remaining
        /// steps run after the upload finishes.
        /// </summary>
        private async void ExitAction(bool hideOnly)
        {
            // Data counts as changed only if its last change date is later than the value
            // remembered at start or at the last upload point.
            if (initialLastChanged < Program.TrEnt.LastChangeDate)
            {
                // The setting is compared in upper case, so "auto" and "Auto" both match. Any
                // value other than AUTO or PROMPT skips the upload entirely.
                if (Properties.Settings.Default.TrosUpload.ToUpper() == "AUTO")
                {
                    await AutoOnlineStorage.Upload();
                }
                else if (Properties.Settings.Default.TrosUpload.ToUpper() == "PROMPT" && Alerts.Ask("You have local changes, do you want to upload to cloud storage now?"))
                {
                    using (var osForm = new OnlineStorage { Owner = this })
                    {
                        osForm.ShowDialog();
                    }

                    // On a hide, the update check is set up again after the storage dialog closes.
                    if (hideOnly)
                    {
                        SetUpdateCheck(false);
                    }
                }

                // The date is reset whether or not anything was uploaded. A declined prompt is
                // therefore not asked again until newer changes appear.
                initialLastChanged = Program.TrEnt.LastChangeDate;
            }

            if (notesDirty)
            {
                SaveNotes();
            }
            if (!hideOnly)
            {
                notifyIcon.Visible = false;
                filtersEnabled = false;
                timer.Stop();
                notesWatcher.EnableRaisingEvents = false;
                // The password tab index is never written as the tab to reopen; the previously
                // stored tab stays in effect instead.
                if (mainTabControl.SelectedTab != passwordPage)
                {
                    Properties.Settings.Default.ActiveTab = mainTabControl.SelectedIndex;
                }
                // Settings are saved before the data store disconnects, so the tab choice above is
                // kept even on a full exit.
                Properties.Settings.Default.Save();

                Program.TrEnt.Disconnect();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ll = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty) { TrialDays = _trialDays };
            // CheckLicense runs first, and the about box receives AdditionalInfo as it stands
            // after that check.
            ll.CheckLicense();
            new frmAbout(_productName, _formCaption, _companyName, _webSite, "info@vendor.example", "support@vendor.example", ll.AdditionalInfo).ShowDialog(this);
        }

        /// <summary>
        /// Runs on every timer tick, and dt is read once so every check in the same tick sees the
        /// same moment. crtDay holds the moment of the last day or hour change and is updated only
        /// here. Comparing it with dt is what detects a rollover.
        /// </summary>
        private async void timer_Tick(object sender, EventArgs e)
        {
            var dt = DateTime.Now;
            // While no-sleep mode is on, a synthetic keyboard event is sent on each tick.
            if (noSleepEnabled)
            {
                WindowOps.SendKbEvent();
            }
            if (dt >= Program.TrEnt.FirstAlarmsDate)
            {
                DoEvent(dt);
            }

            // Example: if crtDay is on day 31 and dt is on day 1 of the next month, both the day
            // and month differ. The new month is loaded first, and then events, schedules and
            // filters are rebuilt.
            if (dt.Day != crtDay.Day)
            {
                SetIcon(dt);
                // The log's end date follows the new day only when it was still set to the old
                // day. An end date the user picked is left alone.
                if (logDateTo.Value.Date == crtDay.Date)
                {
                    logDateTo.Value = dt;
                }
                if (dt.Month != crtDay.Month)
                {
                    LoadMonth(dt.Year, dt.Month);
                }

                LoadEvents();
                LoadSchedules();
                ContactFilter();
                ScheduleFilter();
                monthCalendar.SelectDate(dt);
                // crtDay must take the new day before NamedayCheck, which reads crtDay to pick the
                // names for today.
                crtDay = dt;
                NamedayCheck();

                // When minimized, the tick ends here after trimming memory. It skips the status
                // label, the update countdown and idle processing until the next tick.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowOps.FlushMemory();
                    return;
                }
            }
            else if (dt.Hour != crtDay.Hour)
            {
                crtDay = dt;

                if (WindowState == FormWindowState.Minimized)
                {
                    if (Properties.Settings.Default.AutoTrimMemory)
                    {
                        WindowOps.FlushMemory();
                    }

                    return;
                }
            }

            if (WindowState != FormWindowState.Minimized)
            {
                datetimeToolStripStatusLabel.Text = dt.ToString("F", Program.CrtCulture);
            }

            if (updateCheckEnabled)
            {
                // The countdown is in milliseconds and drops by the timer interval each tick.
                // While a fullscreen program blocks the check, the value keeps falling below zero.
                // The check therefore fires on the first tick after the blocking condition ends.
                timeToUpdateCheck -= timer.Interval;
                if (timeToUpdateCheck <= 0 && (!disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Checked || !WindowOps.IsFullscreenAppRunning))
                {
                    // Re-arms the countdown before the awaits, so a later tick that arrives while
                    // the sync or check is still running does not start a second one; without
                    // periodic checks the check is switched off instead.
                    updateCheckEnabled = false;
                    SetUpdateCheck(false);
                    if (Properties.Settings.Default.AutoSyncEnabled)
                    {
                        // With auto sync on, a sync is performed and the balloon reports it.
                        // Otherwise the code only checks whether a newer data file exists online.
                        if (await AutoOnlineStorage.Sync())
                        {
                            notifyBalloonType = NotifyBalloonTypes.DATA_UPDATE;
                            notifyIcon.ShowBalloonTip(15000, "TalveRel - data update", "Data was just synchronized", ToolTipIcon.Info);
                        }
                    }
                    else if (await AutoOnlineStorage.CheckForAnyUpdate())
                    {
                        notifyBalloonType = NotifyBalloonTypes.DATA_UPDATE;
                        notifyIcon.ShowBalloonTip(15000, "TalveRel - data update", "A newer data file is available online!\r\nClick the balloon to open OnlineStorage or close to acknowledge", ToolTipIcon.Info);
                        // After an update is found, the countdown is set to 30 * 60 * 1000 =
                        // 1,800,000 ms, which is 30 minutes before the next check.
                        timeToUpdateCheck = 30 * 60 * 1000;
                    }
                }
            }

            if (!isIdleProcEnabled)
            {
                return;
            }
            // The status label shows this value in seconds. Entering idle needs idleTime above
            // idleStart, and leaving it needs idleTime below it. An equal value changes nothing.
            uint idleTime = WindowOps.GetIdleTime();
            if (!isIdleNow && idleTime > idleStart)
            {
                // isIdleNow makes each list start only once per transition. Example: with
                // idleStart 300, idleTime 301 starts the OnIdleList programs once; later ticks at
                // 302 or more do nothing until idleTime drops below 300.
                isIdleNow = true;
                foreach (string sApp in Properties.Settings.Default.OnIdleList)
                {
                    if (sApp.Length > 0)
                    {
                        Process.Start(sApp);
                    }
                }
            }
            else if (isIdleNow && idleTime < idleStart)
            {
                isIdleNow = false;
                foreach (string sApp in Properties.Settings.Default.OnOutOfIdleList)
                {
                    if (sApp.Length > 0)
                    {
                        Process.Start(sApp);
                    }
                }
            }

            if (WindowState != FormWindowState.Minimized)
            {
                idleToolStripStatusLabel.Text = $"Idle for {idleTime} s";
            }
        }

        /// <summary>
        /// Shows one alarm listing the active contacts whose first name is one of today's main
        /// name-day names, read from the SQLite name-day database. It does nothing when the feature
        /// is off or the database file is missing.
        /// </summary>
        private void NamedayCheck()
        {
            if (!Properties.Settings.Default.NamedayAlarmEnabled || !File.Exists(Program.NamedayDbPath))
            {
                return;
            }
            DbOperationsSqlite db = null;
            StringBuilder sbNames = new StringBuilder();
            StringBuilder sbContacts = new StringBuilder();
            try
            {
                db = new DbOperationsSqlite(DbOperationsSqlite.BuildConnectionString(Program.NamedayDbPath));
                db.Connect();
                // Only rows flagged main=1 for crtDay's month and day are read. The interpolated
                // values are integers taken from the date.
                var names = db.GetColumn($"select name from namedays where month={crtDay.Month} and day={crtDay.Day} and main=1");
                if (names.Count == 0)
                {
                    // This return still runs the finally block, so the connection is closed.
                    return;
                }
                foreach (string name in names)
                {
                    // Matching is an exact, case-sensitive comparison of first names, and only
                    // active contacts count.
                    var contacts = from c in Program.TrEnt.Contacts where c.Fname == name && c.Active select c;
                    // Names without a matching contact are skipped. The heading therefore lists
                    // only names that have contacts, joined by ", ".
                    if (!contacts.Any())
                    {
                        continue;
                    }
                    if (sbNames.Length > 0)
                    {
                        sbNames.Append(", ");
                    }
                    sbNames.Append(name);
                    foreach (var contact in contacts)
                    {
                        sbContacts.AppendLine(contact.FormattedName);
                    }
                }
                // Example: if today has two names and only the second matches two active contacts,
                // the alarm shows that one name with two contact lines. LastNamedayAlarm is
                // written only when an alarm is actually shown.
                if (sbContacts.Length > 0)
                {
                    new NamedayAlarm(crtDay.ToShortDateString(), sbNames.ToString(), sbContacts.ToString()).Show();
                    Properties.Settings.Default.LastNamedayAlarm = crtDay;
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the debug log only; the user sees no message.
                Alerts.Debug(ex);
            }
            finally
            {
                db?.Disconnect();
            }
        }

        private void compactDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Alerts.Ask("Application must restart to complete the database cleanup. Do you want to continue?"))
            {
                // The cleanup flag is set before Close, so it is already true while the form
                // closes.
                doDbCleanup = true;
                Close();
            }
        }

        /// <summary>
        /// Refreshes the record-count label for the new tab and moves focus to that tab's main
        /// control.
        /// </summary>
        private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRecCntStatusLabel();

            if (mainTabControl.SelectedTab == contactPage)
            {
                contactDataGrid.Focus();
            }
            else if (mainTabControl.SelectedTab == calendarPage)
            {
                monthCalendar.Focus();
            }
            else if (mainTabControl.SelectedTab == eventPage)
            {
                eventDataGrid.Focus();
            }
            else if (mainTabControl.SelectedTab == schedulePage)
            {
                scheduleDataGrid.Focus();
            }
            else if (mainTabControl.SelectedTab == logPage)
            {
                logDataGrid.Focus();
            }
            else if (mainTabControl.SelectedTab == infoPage)
            {
                infoDataGrid.Focus();
            }
            else if (mainTabControl.SelectedTab == notesPage)
            {
                notesTextBox.Focus();
                // Focusing the notes box can leave its text selected; deselecting here keeps a
                // stray keystroke from replacing the notes.
                notesTextBox.DeselectAll();
            }
            else if (mainTabControl.SelectedTab == passwordPage)
            {
                passwordDataGrid.Focus();
            }

            // lastNotPasswordPage always holds the most recent tab other than the password tab.
            if (mainTabControl.SelectedTab != passwordPage)
            {
                lastNotPasswordPage = mainTabControl.SelectedTab;
            }
        }

        private void SetRecCntStatusLabel()
        {
            // Labels are keyed by tab Name and filled by the filter methods. A tab with no entry
            // shows an empty label.
            recNrToolStripStatusLabel.Text = statusLabelTxt.ContainsKey(mainTabControl.SelectedTab.Name) ? statusLabelTxt[mainTabControl.SelectedTab.Name] : "";
        }

        private void datetimeToolStripStatusLabel_DoubleClick(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = calendarPage;
            monthCalendar.SelectDate(crtDay);
        }

        private void recNrToolStripStatusLabel_DoubleClick(object sender, EventArgs e)
        {
            // The shell opens the folder that holds the main database. GetDirectoryName returns
            // null for a root path, so that case opens nothing.
            string folder = Path.GetDirectoryName(Program.MainDbPath);
            if (folder != null)
            {
                Process.Start(folder);
            }
        }

        private void betweenTalveRelInstallationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dbSyncOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                string path = dbSyncOpenFileDialog.FileName;
                // Change notifications are turned off for the length of the sync and turned back
                // on after either outcome.
                Program.TrEnt.DisableNotifications();
                (bool result, string message) = new DbSync(path).TrySync();
                if(result)
                {
                    Alerts.Info(message, ownLog:false);
                }
                else
                {
                    Alerts.Error("Error synchronizing with " + path + Environment.NewLine + message);
                }
                Program.TrEnt.EnableNotifications();
            }
        }

        private void onlinestorageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnlineStorage();
        }

        /// <summary>
        /// Turns the periodic check off while the storage dialog is open and sets it up again
        /// afterwards.
        /// </summary>
        void OnlineStorage()
        {
            updateCheckEnabled = false;

            using (var f = new OnlineStorage { Owner = this })
            {
                f.ShowDialog();
            }

            SetUpdateCheck(false);

            // Resetting the baseline means data uploaded or downloaded in the dialog does not
            // trigger the upload prompt in ExitAction.
            initialLastChanged = Program.TrEnt.LastChangeDate;
        }

        private void liveContactsAndCalendarsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new LiveSync())
            {
                f.ShowDialog();
            }
        }

        private void googleContactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new GoogleContactSync())
            {
                f.ShowDialog();
            }
        }

        private void googleCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new GoogleCalendarSync())
            {
                f.ShowDialog();
            }

            // The visible month is reloaded after the calendar sync dialog closes, so anything the
            // sync wrote shows up.
            ReloadMonth(monthCalendar.ActiveMonth.Year, monthCalendar.ActiveMonth.Month);
        }

        /// <summary>
        /// Zips the main and name-day databases, the notes file, the log and, when found, the
        /// config file into one timestamped archive.
        /// </summary>
        private void backupCompleteworkingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The browser starts in the last backup folder only if that folder still exists.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.BackupFolder) && Directory.Exists(Properties.Settings.Default.BackupFolder))
            {
                backupFolderBrowser.SelectedPath = Properties.Settings.Default.BackupFolder;
            }
            if (backupFolderBrowser.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            List<string> files = new List<string>() { Program.MainDbPath, Program.NamedayDbPath, Program.NotesFile, Alerts.LogFile };
            string confPath = WindowOps.DetectConfPath(false);
            if (!string.IsNullOrEmpty(confPath))
            {
                files.Add(confPath);
            }
            // The name carries a 14-digit stamp of year, month, day, hour, minute and second, so
            // each backup gets its own file.
            string destPath = Path.Combine(backupFolderBrowser.SelectedPath, $"TalveRel_Backup_{DateTime.Now:yyyyMMddHHmmss}.zip");
            try
            {
                ZipWrapper.Compress(files, destPath);
                // The folder is remembered only after the archive was written successfully.
                Properties.Settings.Default.BackupFolder = backupFolderBrowser.SelectedPath;
                Alerts.Info("Backup file '" + destPath + "' successfully created", ownLog:false);
            }
            catch (Exception ex)
            {
                Alerts.Error(ex);
            }
        }

        private void backupXMLDatadumpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Properties.Settings.Default.BackupFolder) && Directory.Exists(Properties.Settings.Default.BackupFolder))
            {
                backupFolderBrowser.SelectedPath = Properties.Settings.Default.BackupFolder;
            }
            if (backupFolderBrowser.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // The dump uses the same timestamp pattern as the full backup, with a different
            // prefix.
            string destPath = Path.Combine(backupFolderBrowser.SelectedPath, $"TalveRel_XmlDump_{DateTime.Now:yyyyMMddHHmmss}.zip");
            try
            {
                // The success message appears only when Save returns true. Exceptions are shown as
                // errors.
                if (new XmlDataDump(destPath).Save())
                {
                    Alerts.Info("Export file '" + destPath + "' successfully created", ownLog:false);
                }
            }
            catch (Exception ex)
            {
                Alerts.Error(ex);
            }
        }

        private void restoreWorkingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Alerts.Ask("This will delete all current data and settings, are you sure you want to continue?"))
            {
                return;
            }
            if (backupOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Extraction goes into a fresh random folder under the temp path. Any leftover
                // folder with that name is removed first.
                string tempName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                if (Directory.Exists(tempName))
                {
                    Directory.Delete(tempName, true);
                }
                Directory.CreateDirectory(tempName);
                ZipWrapper.Decompress(backupOpenFileDialog.FileName, tempName);
                // The data store is disconnected before any database file is overwritten.
                Program.TrEnt.Disconnect();
                var files = Directory.GetFiles(tempName);
                string fileName;
                // Each extracted file is mapped by extension. A .txt file becomes the notes file.
                // A .config file becomes the detected config path, or is skipped when no path is
                // found. Any other file goes into the user directory under its own name.
                foreach (string file in files)
                {
                    if (file.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                    {
                        fileName = Program.NotesFile;
                    }
                    else if (file.EndsWith(".config", StringComparison.OrdinalIgnoreCase))
                    {
                        fileName = WindowOps.DetectConfPath(true);
                        if (string.IsNullOrEmpty(fileName))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        fileName = Path.Combine(Program.UserDir, Path.GetFileName(file));
                    }
                    // The existing target is deleted first because File.Move throws when the
                    // destination file exists.
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                    }
                    File.Move(file, fileName);
                }

                Directory.Delete(tempName, true);
                Alerts.Info("Restore operation finished. Application must restart now", ownLog:false);
                // The restored files take effect only after the restart.
                Application.Restart();
            }
            catch (Exception ex)
            {
                // A failure is both logged and shown with its message.
                Alerts.Log(ex);
                Alerts.Error("Restore failed: " + ex.Message);
            }
        }

        private void restoreFromXMLDataDumpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Alerts.Ask("All current data will be lost in this operation, the application will reload with the new data.\r\nContinue?"))
            {
                return;
            }
            if (backupOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // A wait indicator runs while the dump is loaded. Notifications are turned off and the
            // store disconnected before Load replaces the data.
            var w = new Wait(100, true, false);
            try
            {
                w.Start();
                var xmlDump = new XmlDataDump(backupOpenFileDialog.FileName);
                Program.TrEnt.DisableNotifications();
                Program.TrEnt.Disconnect();
                bool restoreOk = xmlDump.Load();
                w.Stop();
                if (restoreOk)
                {
                    Alerts.Info("Data was successfully loaded. The application will restart now!", ownLog:false);
                }
                // The program restarts whether Load returned true or false. Only the success
                // message depends on the result.
                Application.Restart();
            }
            catch (Exception ex)
            {
                // Load changes nothing when it throws (its writes roll back), so the program goes
                // on with its data, and the notifications come back on.
                Program.TrEnt.EnableNotifications();
                Alerts.Error(ex);
            }
            finally
            {
                w.Stop();
            }
        }

        /// <summary>
        /// The View menu items each switch to one tab. mainTabControl_SelectedIndexChanged then
        /// sets focus and the status label.
        /// </summary>
        private void contactsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = contactPage;
        }

        private void calendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = calendarPage;
        }

        private void eventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = eventPage;
        }

        private void schedulesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = schedulePage;
        }

        private void logsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = logPage;
        }

        private void infoCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = infoPage;
        }

        private void notesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = notesPage;
        }

        private void passwordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainTabControl.SelectedTab = passwordPage;
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var opt = new Options())
            {
                opt.ShowDialog();
                // The dialog reports what changed. The month is reloaded and the notes watcher
                // reset only when their flags are set.
                if (opt.MustReloadMonth)
                {
                    ReloadMonth(monthCalendar.ActiveMonth.Year, monthCalendar.ActiveMonth.Month);
                }
                if (opt.NotesPathChanged)
                {
                    // Events are switched off before Path and Filter change, so the watcher never
                    // fires with a half-updated target.
                    if (notesWatcher.EnableRaisingEvents)
                    {
                        notesWatcher.EnableRaisingEvents = false;
                    }

                    // The watcher watches the notes file's folder, filtered to that one file name.
                    // It resumes only if automatic change detection is on.
                    notesWatcher.Path = Path.GetDirectoryName(Program.NotesFile);
                    notesWatcher.Filter = Path.GetFileName(Program.NotesFile);
                    if (Properties.Settings.Default.AutodetectNotesChanges)
                    {
                        notesWatcher.EnableRaisingEvents = true;
                    }
                }
            }
        }

        private void idleProcessingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var idlePr = new IdleProcessing();
            // The new idle settings apply only on OK. The status label's visibility is then set
            // from the resulting state either way.
            if (idlePr.ShowDialog() == DialogResult.OK)
            {
                isIdleProcEnabled = idlePr.IsIdleProcEnabled;
                idleStart = idlePr.IdleStart;
            }
            idleToolStripStatusLabel.Visible = isIdleProcEnabled;
            idlePr.Dispose();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new printer is made per click, so columns hidden for the password grid do not stay
            // hidden for other grids.
            var printer = new DGVPrinter
            {
                Title = "TalveRel",
                PageNumbers = true,
                PageNumberInHeader = false,
                ColumnWidth = DGVPrinter.ColumnWidthSetting.Porportional,
                HeaderCellAlignment = StringAlignment.Near
            };
            if (mainTabControl.SelectedTab == contactPage)
            {
                printer.PrintPreviewDataGridView(contactDataGrid);
            }
            else if (mainTabControl.SelectedTab == calendarPage)
            {
                // The calendar and notes tabs use their own printers instead of the grid printer.
                monthCalendar.Print(true);
            }
            else if (mainTabControl.SelectedTab == eventPage)
            {
                printer.PrintPreviewDataGridView(eventDataGrid);
            }
            else if (mainTabControl.SelectedTab == schedulePage)
            {
                printer.PrintPreviewDataGridView(scheduleDataGrid);
            }
            else if (mainTabControl.SelectedTab == logPage)
            {
                printer.PrintPreviewDataGridView(logDataGrid);
            }
            else if (mainTabControl.SelectedTab == infoPage)
            {
                printer.PrintPreviewDataGridView(infoDataGrid);
            }
            else if (mainTabControl.SelectedTab == notesPage)
            {
                TextBoxPrinter.Print(notesTextBox, "LorsaRix Reminder notes");
            }
            else if (mainTabControl.SelectedTab == passwordPage)
            {
                // The copy and show button columns are left out of the password printout.
                printer.HideColumns.Add("copyPasswordBtn");
                printer.HideColumns.Add("showPasswordBtn");
                printer.PrintPreviewDataGridView(passwordDataGrid);
            }
        }

        private void dateCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new Calculator())
            {
                f.ShowDialog();
            }
        }

        private void timerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tool opens non-modally with the current no-sleep state and reports changes
            // through SleepModeChanger. That handler affects the keyboard events sent in
            // timer_Tick.
            var f = new TimerTool(noSleepEnabled);
            f.NoSleepChangedEvent += SleepModeChanger;
            f.Show();
        }

        private void passwordGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new PasswordGenerator())
            {
                f.ShowDialog();
            }
        }

        private void nameDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new NameDays())
            {
                f.ShowDialog();
            }
        }

        private void sunriseSunsetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var f = new SunRiseSetForm())
            {
                f.ShowDialog();
            }
        }

        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ll = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty) { TrialDays = _trialDays };
            // The registration dialog gets a fresh licensing object without calling CheckLicense
            // first.
            new frmRegistration(ll).ShowDialog(this);
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is expected next to the executable. Any failure to start it shows
                // a warning.
                Process.Start(Path.Combine(AppInfo.GetInstance().ExeDirectory, "TalveRel.chm"));
            }
            catch
            {
                Alerts.Warning("Can not open help file", ownLog:false);
            }
        }

        private void acknowledgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acknowledge acts only on the events and schedules tabs; on any other tab it does
            // nothing.
            if (mainTabControl.SelectedTab == eventPage)
            {
                AcknowledgeEvent();
            }
            else if (mainTabControl.SelectedTab == schedulePage)
            {
                AcknowledgeSchedule();
            }
        }

		private void importWindowsContactsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var frm = new WindowsContactsImporterForm())
			{
				frm.ShowDialog();
			}
		}

		private void exportWindowsContactsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var frm = new WindowsContactsExporterForm())
			{
				frm.ShowDialog();
			}
		}

        private void checkForUpdatesStripMenuItem_Click(object sender, EventArgs e)
        {
			Alerts.Warning("No Update", ownLog:false);
        }

        private void startCommunicatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The communicator must sit in the program's startup folder; otherwise an error is
            // shown.
            string path = Path.Combine(Application.StartupPath, "TRCommunicator.exe");
            if (File.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                Alerts.Error("Communicator is not installed");
            }
        }

        private void contactsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frmContacts = new ContactImporterForm())
            {
                frmContacts.ShowDialog();
            }
        }

        private void contactDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditContact();
        }

        /// <summary>
        /// Opens a non-modal editor for the selected contact. If an owned editor for the same
        /// contact Id is already open, that editor is brought forward instead of opening a second
        /// one.
        /// </summary>
        void EditContact()
        {
            if (contactBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }

            foreach (Form frm in OwnedForms)
            {
                if (frm is EditContact && ((EditContact)frm).Contact.Id == ((ContactFields)contactBindingSource.Current).Id)
                {
                    frm.Activate();
                    return;
                }
            }

            // The editor is owned by this form, which is what lets the OwnedForms loop above find
            // it on the next call.
            var f = new EditContact(((ContactFields)contactBindingSource.Current).Id);
            AddOwnedForm(f);
            f.Show();
        }

        void LoadContacts()
        {
            // The query is deferred: it is built here but runs against the current Contacts each
            // time it is enumerated. Null first and last names become "", which the filter's
            // ToUpper calls rely on. Rows are ordered by last name, then first name.
            contactFields = from e in Program.TrEnt.Contacts
                            orderby e.Lname, e.Fname
                            select new ContactFields
                            {
                                Id = e.Id,
                                Fname = e.Fname ?? "",
                                Lname = e.Lname ?? "",
                                Nick = e.Nick,
                                Email = e.Email,
                                Mobile = e.Mobile,
                                Phone = e.Phone,
                                Active = e.Active
                            };
        }

        private void contactDataGrid_Sorted(object sender, EventArgs e)
        {
            // The column and direction are kept so ContactFilter can sort again after it replaces
            // the grid's data source.
            lastContactGridSortColumn = contactDataGrid.SortedColumn;
            lastContactGridSortOrder = contactDataGrid.SortOrder;
        }

        /// <summary>
        /// Narrows the contact query step by step by name, phone or mail text, and active state,
        /// then binds the result to the grid.
        /// </summary>
        void ContactFilter()
        {
            // Filtering is switched off during shutdown, so later triggers return here.
            if (!filtersEnabled)
            {
                return;
            }

            var filtered = contactFields;
            string nameUpper = contactName.Text.ToUpperInvariant();
            if (nameUpper.Length > 0)
            {
                // The filter text uses invariant upper case and the fields use current-culture
                // upper case. A substring match in first name, last name or nick keeps the row.
                // Example: "an" keeps a contact whose last name contains "AN".
                filtered = from c in filtered
                           where c.Fname.ToUpper().Contains(nameUpper) ||
                                 c.Lname.ToUpper().Contains(nameUpper) ||
                                 c.Nick.ToUpper().Contains(nameUpper)
                           select c;

            }

            if (contactPhone.Text.Length > 0)
            {
                // Ordinary text is a case-sensitive substring search over mail, phone and mobile.
                // The exact text \d instead keeps every contact that has a phone or mobile number.
                if (contactPhone.Text != "\\d")
                {
                    filtered = from c in filtered
                               where c.Email.Contains(contactPhone.Text) || c.Phone.Contains(contactPhone.Text) || c.Mobile.Contains(contactPhone.Text)
                               select c;
                }
                else
                {
                    filtered = from c in filtered
                               where !string.IsNullOrEmpty(c.Phone) || !string.IsNullOrEmpty(c.Mobile)
                               select c;
                }
            }

            // Index 0 of the state box shows active contacts; any other index shows inactive ones.
            filtered = from c in filtered
                       where c.Active == (contactActive.SelectedIndex == 0)
                       select c;

            // Mono's grid throws when its current row lies past the end of the new, shorter list.
            contactBindingSource.Position = 0;
            contactBindingSource.DataSource = filtered.ToList();
            // Both counts re-run their queries. Example: with 120 contacts in all and 5 matching,
            // the label reads "5 contacts shown from a total of 120"; the total includes both
            // active and inactive contacts.
            statusLabelTxt[contactPage.Name] = $"{filtered.Count()} contacts shown from a total of {contactFields.Count()}";
            SetRecCntStatusLabel();

            // Setting a new data source loses the grid sort, so the last user sort is applied
            // again.
            if (lastContactGridSortColumn != null && lastContactGridSortOrder != SortOrder.None)
            {
                contactDataGrid.Sort(lastContactGridSortColumn, lastContactGridSortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
        }

        private void contactName_TextChanged(object sender, EventArgs e)
        {
            ContactFilter();
        }

        private void contactPhone_TextChanged(object sender, EventArgs e)
        {
            ContactFilter();
        }

        private void contactActive_SelectedIndexChanged(object sender, EventArgs e)
        {
            ContactFilter();
        }

        private void contactAdd_Click(object sender, EventArgs e)
        {
            // New contacts are added in a modal editor, unlike edits, which open non-modally.
            using (var f = new EditContact())
            {
                f.ShowDialog();
            }
        }

        private void contactEdit_Click(object sender, EventArgs e)
        {
            EditContact();
        }

        private void contactDelete_Click(object sender, EventArgs e)
        {
            if (contactBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            if (!Alerts.Ask("Do you want to delete \"" + ((ContactFields)contactBindingSource.Current).Name + "\""))
            {
                return;
            }
            // Single finds the stored contact by the selected row's Id and throws if there is not
            // exactly one. SaveChanges(true) then writes the removal.
            var c = (from con in Program.TrEnt.Contacts where con.Id == ((ContactFields)contactBindingSource.Current).Id select con).Single();
            Program.TrEnt.Contacts.Remove(c);
            Program.TrEnt.SaveChanges(true);
        }

        private void nameFilterLabel_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the box raises TextChanged, which reruns ContactFilter. An already empty
            // box raises no event.
            contactName.Text = "";
        }

        private void phoneFilterLabel_DoubleClick(object sender, EventArgs e)
        {
            contactPhone.Text = "";
        }
    }
}
