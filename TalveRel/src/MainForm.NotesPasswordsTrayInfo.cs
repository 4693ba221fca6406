/*
 * Runs the log, notes, password and info tabs of the main window, plus the tray icon and alarm
 * pop-ups. Log, password and info rows are read from Program.TrEnt, narrowed by the filter boxes
 * into a binding source, and counted into statusLabelTxt under the page name before
 * SetRecCntStatusLabel shows the text. Adding opens a modal editor, editing opens one modeless
 * owned editor per record Id, and deleting asks first, removes the entity by Id and calls
 * SaveChanges. Notes live in a plain text file guarded by the notesDirty flag, and the password
 * page stays closed until a master password is accepted while the tab is being selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinLib;
using TalveRel.Properties;
using DateTimeFormatInfo = System.Globalization.DateTimeFormatInfo;
using MonthCalendar.BbCsMonthCalendar;

namespace TalveRel
{
    public sealed partial class MainForm : Form
    {
        /// <summary>
        /// Opens a modal editor for a new log entry. A form shown with ShowDialog is only hidden
        /// when it closes, so it is disposed here once the dialog returns.
        /// </summary>
        private void logAdd_Click(object sender, EventArgs e)
        {
            var editForm = new EditLog();

            editForm.ShowDialog();
            editForm.Dispose();
        }

        private void logEdit_Click(object sender, EventArgs e)
        {
            EditLog();
        }

        private void logDelete_Click(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows or no row is selected.
            if (logBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }

            if (!Alerts.Ask("Do you want to delete \"" + ((LogFields)logBindingSource.Current).ShortTxt + "\""))
            {
                return;
            }

            // Looks the entity up again by the Id of the selected row. Single throws if no log, or
            // more than one log, has that Id.
            Program.TrEnt.Logs.Remove(Program.TrEnt.Logs.Where(l => l.Id == ((LogFields)logBindingSource.Current).Id).Single());
            Program.TrEnt.SaveChanges(true);
        }

        private void logText_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke in the text box filters the log list again.
            LogFilter();
        }

        private void logTextLabel_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the box raises logText_TextChanged, so double-clicking the label also
            // removes the text filter.
            logText.Text = "";
        }

        private void logDateFT_ValueChanged(object sender, EventArgs e)
        {
            // A from date later than the to date is refused with a warning and focus goes back to
            // the from picker, with no reload. Otherwise the logs for the new interval are loaded
            // and the text filter is applied to them again.
            if (logDateFrom.Value > logDateTo.Value)
            {
                Alerts.Warning("Invalid interval", false);
                logDateFrom.Focus();
            }
            else
            {
                LoadLogs();
                LogFilter();
            }
        }

        /// <summary>
        /// Returns false without touching the text box when the notes file is missing. It also
        /// returns false, after showing an error, when reading fails.
        /// </summary>
        private bool LoadNotes()
        {
            if (!File.Exists(Program.NotesFile))
            {
                return false;
            }
            try
            {
                using (var reader = new StreamReader(Program.NotesFile))
                {
                    notesTextBox.Text = reader.ReadToEnd();
                }
                notesTextBox.DeselectAll();
            }
            catch (Exception ex)
            {
                Alerts.Error("Can not load notes file " + ex.Message);
                return false;
            }
            // Setting notesTextBox.Text raises notesTextBox_TextChanged, which sets notesDirty, so
            // the flag is cleared only after the load. Otherwise the next Leave would write back
            // the text that was just read.
            notesDirty = false;
            return true;
        }

        private void SaveNotes()
        {
            // The watcher is switched off during the write so the program's own save does not
            // raise its change events. It is switched on again only if it was on before.
            bool restorewatcher = notesWatcher.EnableRaisingEvents;
            if (restorewatcher)
            {
                notesWatcher.EnableRaisingEvents = false;
            }

            try
            {
                // Passing false as the second argument overwrites the file instead of appending to
                // it.
                using (var w = new StreamWriter(Program.NotesFile, false))
                {
                    w.Write(notesTextBox.Text);
                }
                notesDirty = false;
                noteSavingErrorReported = false;
            }
            catch (Exception ex)
            {
                // Only the first failure in a row is reported. A successful save resets
                // noteSavingErrorReported, so repeated Leave events on a failing file do not open
                // a dialog each time.
                if (!noteSavingErrorReported)
                {
                    noteSavingErrorReported = true;
                    Alerts.Error("Error saving notes: " + ex.Message);
                }
            }

            if (restorewatcher)
            {
                notesWatcher.EnableRaisingEvents = true;
            }

            // Focus goes back to the notes box after the save, whether the save worked or failed.
            notesTextBox.Focus();
        }

        private void notesWrapTextCheck_CheckedChanged(object sender, EventArgs e)
        {
            notesTextBox.WordWrap = notesWrapTextCheck.Checked;
        }

        private void notesTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any change marks the notes dirty, including text set from code, which is why
            // LoadNotes clears the flag afterwards.
            if (!notesDirty)
            {
                notesDirty = true;
            }
            // Lines.Length counts lines and TextLength counts characters, line breaks included.
            // For example "ab\r\ncd" gives 2 lines and 6 characters. The text is stored for the
            // notes page and also shown at once.
            recNrToolStripStatusLabel.Text = statusLabelTxt[notesPage.Name] = string.Format("{0} lines, {1} characters", notesTextBox.Lines.Length, notesTextBox.TextLength);
        }

        private void notesTextBox_Leave(object sender, EventArgs e)
        {
            // Notes are written to the file only when the box loses focus and the text has changed
            // since the last load or save.
            if (notesDirty)
            {
                SaveNotes();
            }
        }

        private void notesPage_Click(object sender, EventArgs e)
        {
            // Each click on the notes page replaces the box contents with what is in the file.
            LoadNotes();
        }

        private void LoadPasswords()
        {
            // The query has no ToList, so it is deferred. Each time PasswordFilter enumerates
            // passwordFields or counts it, the query runs against Program.TrEnt again, sorted by
            // name. Password holds the stored Password1 value unchanged.
            passwordFields = Program.TrEnt.Passwords.OrderBy(p => p.Name).Select(p =>
                new PasswordFields()
                {
                    Id = p.Id,
                    Name = p.Name,
                    Password = p.Password1,
                    Url = p.Url,
                    Username = p.Username,
                    StrGuid = p.Guid
                });
        }

        private void PasswordFilter()
        {
            // filtersEnabled being false turns this method into a no-op.
            if (!filtersEnabled)
            {
                return;
            }
            var filtered = passwordFields;
            // Matching ignores case because both sides are lowered. Text in the name box matches
            // either the name or the URL, so "mail" finds an entry named "Mail" and also one whose
            // URL contains "mail".
            string nameLower = passwordName.Text.ToLower();
            if (passwordName.Text.Length > 0)
            {
                filtered = filtered.Where(p => p.Name.ToLower().Contains(nameLower) || p.Url.ToLower().Contains(nameLower));
            }
            if (passwordUsername.Text.Length > 0)
            {
                filtered = filtered.Where(p => p.Username.ToLower().Contains(passwordUsername.Text.ToLower()));
            }
            // Mono's grid throws when its current row lies past the end of the new, shorter list.
            passwordBindingSource.Position = 0;
            passwordBindingSource.DataSource = filtered.ToList();
            // Both counts enumerate their sequences again. With 10 passwords of which 3 match, the
            // text is "3 passwords shown from a total of 10".
            statusLabelTxt[passwordPage.Name] = string.Format("{0} passwords shown from a total of {1}", filtered.Count(), passwordFields.Count());
            SetRecCntStatusLabel();

            // The new list arrives in name order, so the column and direction last recorded by
            // passwordDataGrid_Sorted are applied again. Nothing is re-sorted if the user never
            // sorted or the last sort order was None.
            if ((lastPasswordGridSortColumn != null) && (lastPasswordGridSortOrder != SortOrder.None))
            {
                passwordDataGrid.Sort(lastPasswordGridSortColumn, lastPasswordGridSortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            }
        }

        private void passwordDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            Program.Crypt.CheckAndSetPassword("TalveRel");
            // Clicking the copy button puts the decrypted password on the clipboard. Decrypt
            // receives the row's pwPassword text and its Guid cell. Header clicks have RowIndex -1
            // and are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == passwordDataGrid.Columns["copyPasswordBtn"].Index)
            {
                Clipboard.SetText(Program.Crypt.Decrypt(passwordDataGrid.Rows[e.RowIndex].Cells["pwPassword"].Value.ToString(), (System.Guid)passwordDataGrid.Rows[e.RowIndex].Cells["Guid"].Value));
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == passwordDataGrid.Columns["pwUrl"].Index && passwordDataGrid[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 0)
            {
                string url = passwordDataGrid[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (!Regex.IsMatch(url, "^(ht|f)tps?://", RegexOptions.IgnoreCase))
                {
                    url = "http://" + url;
                }

                try
                {
                    // Process.Start hands the URL to the shell, which opens it in the default
                    // handler. Any exception is shown rather than thrown.
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    Alerts.Error(ex);
                }
            }
        }

        private void passwordDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            Program.Crypt.CheckAndSetPassword("TalveRel");
            // The decrypted password is shown only while the mouse button is held on the show
            // button. passwordDataGrid_CellMouseUp removes the tooltip again.
            if (e.RowIndex >= 0 && e.ColumnIndex == passwordDataGrid.Columns["showPasswordBtn"].Index)
            {
                var p = MousePosition;
                // Changes the screen cursor position into coordinates relative to the form's
                // top-left corner, then moves it 10 left and 15 down. With the cursor at (500,300)
                // and the form at (100,50), the tooltip appears at (390,265).
                p.X = p.X - Left - 10;
                p.Y = p.Y - Top + 15;
                passwordToolTip.Show(Program.Crypt.Decrypt(passwordDataGrid.Rows[e.RowIndex].Cells["pwPassword"].Value.ToString(), (System.Guid)passwordDataGrid.Rows[e.RowIndex].Cells["Guid"].Value), this, p);
            }
        }

        private void passwordDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            passwordToolTip.RemoveAll();
        }

        private void passwordDataGrid_Sorted(object sender, EventArgs e)
        {
                // Records the sort so that PasswordFilter can apply it again after each rebind.
                lastPasswordGridSortColumn = passwordDataGrid.SortedColumn;
                lastPasswordGridSortOrder = passwordDataGrid.SortOrder;
        }

        private void passwordName_TextChanged(object sender, EventArgs e)
        {
            PasswordFilter();
        }

        private void passwordUsername_TextChanged(object sender, EventArgs e)
        {
            PasswordFilter();
        }

        /// <summary>
        /// Opens at most one modeless editor per password Id. If an owned EditPassword for the
        /// selected Id is already open, it is brought forward instead of opening a second one.
        /// </summary>
        private void EditPassword()
        {
            if (passwordBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }

            foreach (var f in OwnedForms)
            {
                if (f is TalveRel.EditPassword && ((EditPassword)f).Password.Id == ((PasswordFields)passwordBindingSource.Current).Id)
                {
                    f.Activate();
                    return;
                }
            }

            var editForm = new EditPassword(((PasswordFields)passwordBindingSource.Current).Id);
            // Making the editor an owned form is what lets the loop above find it again later.
            AddOwnedForm(editForm);
            editForm.Show();
        }

        private void passwordAdd_Click(object sender, EventArgs e)
        {
            // A new password is entered through a modal editor, unlike editing, which is modeless.
            var editForm = new EditPassword();

            editForm.ShowDialog();
            editForm.Dispose();
        }

        private void passwordEdit_Click(object sender, EventArgs e)
        {
            EditPassword();
        }

        private void passwordDelete_Click(object sender, EventArgs e)
        {
            if (passwordBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            if (!Alerts.Ask("Do you want to delete \"" + ((PasswordFields)passwordBindingSource.Current).Name + "\""))
            {
                return;
            }

            // Same lookup as for logs: Single throws unless exactly one password has the selected
            // Id.
            Program.TrEnt.Passwords.Remove(Program.TrEnt.Passwords.Where(p => p.Id == ((PasswordFields)passwordBindingSource.Current).Id).Single());
            Program.TrEnt.SaveChanges(true);
        }

        private void passwordDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditPassword();
        }

        private void passNameFilterLabel_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the text raises passwordName_TextChanged, which filters the list again.
            passwordName.Text = "";
        }

        private void passUsernameLabel_DoubleClick(object sender, EventArgs e)
        {
            passwordUsername.Text = "";
        }

        private void lockPassPage_Click(object sender, EventArgs e)
        {
            // Forgets the master password and leaves the password page. It goes back to
            // lastNotPasswordPage, or to notesPage when that is null. Opening the password page
            // again then asks for the password, because PasswordOK is checked in
            // mainTabControl_Selecting.
            Program.Crypt.ForgetMasterPassword();
            mainTabControl.SelectedTab = lastNotPasswordPage ?? notesPage;
        }

        // Checked while the tab is being selected, so a refusal cancels the change: Mono raises the
        // page's Enter in the middle of the change and then shows the page whatever Enter selected.
        // Mono's cancel does not repaint the tab headers, which showed the password tab meanwhile.
        private void mainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Asks only when the password page is being entered and no master password has been
            // accepted yet. EnterPassword receives the stored MD5 of the master password.
            if (e.TabPage == passwordPage && !Program.Crypt.PasswordOK)
            {
                string password = "";
                var f = new EnterPassword(Resources.MainForm_passwordPage_Enter_Enter_master_password)
                {
                    PasswordMd5 = Program.Crypt.MasterPasswordMD5
                };

                if (f.ShowDialog() == DialogResult.OK)
                {
                    password = f.Password;
                }
                f.Dispose();

                // Closing the dialog without OK leaves password empty, which counts as a refusal
                // just like a password that CheckAndSetPassword rejects.
                if (string.IsNullOrEmpty(password) || !Program.Crypt.CheckAndSetPassword(password))
                {
                    e.Cancel = true;
                    Alerts.Error("Must enter a valid master password to access this page");
                    mainTabControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Draws a 16x16 tray icon showing the day of the month over the tray image. The text is
        /// centred on the point (8,9): a number measured at 10 px wide starts at x = 3.
        /// </summary>
        private void SetIcon(DateTime d)
        {
            string dayTxt = d.Day.ToString();
            var bm = new Bitmap(16, 16);
            Graphics g = Graphics.FromImage(bm);

            g.DrawIcon(Resources.Tray, 0, 0);
            var font = new Font("Microsoft Sans Serif", 7);
            SizeF s = g.MeasureString(dayTxt, font);
            Brush blackBrush = new SolidBrush(Color.Black);
            g.DrawString(dayTxt, font, blackBrush, 8 - s.Width / 2, 9 - s.Height / 2);

            // An orange-red border around the icon shows that noSleepEnabled is set.
            if (noSleepEnabled)
            {
                var p = new Pen(Color.OrangeRed);
                g.DrawRectangle(p, 0, 0, 15, 15);
                p.Dispose();
            }

            // The icon is built from the bitmap's HICON before the bitmap is disposed below. The
            // tray tooltip shows the long date in Program.CrtCulture.
            notifyIcon.Icon = Icon.FromHandle(bm.GetHicon());
            notifyIcon.Text = d.ToString("D", Program.CrtCulture) + " - TalveRel";

            blackBrush.Dispose();
            font.Dispose();
            g.Dispose();
            bm.Dispose();
        }

        private void openStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tray menu item brings the window back and always shows the calendar page.
            RestoreMainWindow();
            mainTabControl.SelectedTab = calendarPage;
        }

        private void viewstatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Alerts.Info(StatusMsg, false);
        }

        private void exittoolStripContextMenuItem_Click(object sender, EventArgs e)
        {
            // ExitAction runs before Application.Exit, so it can do its work while the forms still
            // exist.
            ExitAction(false);
            Application.Exit();
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Settings.Default.LeftClickOpen swaps what the left and middle buttons do. One button
            // restores the window and the other shows a status balloon for 3000 ms. Other buttons
            // do nothing.
            if (e.Button == MouseButtons.Left)
            {
                if (Settings.Default.LeftClickOpen)
                {
                    RestoreMainWindow();
                }
                else
                {
                    // Sets notifyBalloonType before the balloon appears, so it names the balloon
                    // that is showing.
                    notifyBalloonType = NotifyBalloonTypes.STATUS;
                    notifyIcon.ShowBalloonTip(3000, "Status", StatusMsg, ToolTipIcon.Info);
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                if (Settings.Default.LeftClickOpen)
                {
                    notifyBalloonType = NotifyBalloonTypes.STATUS;
                    notifyIcon.ShowBalloonTip(3000, "Status", StatusMsg, ToolTipIcon.Info);
                }
                else
                {
                    RestoreMainWindow();
                }
            }
        }

        private void RestoreMainWindow()
        {
            // Show together with ShowInTaskbar brings back a window that was hidden to the tray.
            // The window state changes only when it was minimized, so a maximized window stays
            // maximized.
            Show();
            ShowInTaskbar = true;
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        private void DoEvent(DateTime now)
        {
            // Shows the earliest event alarm once its Alarm_date has passed, then does the same
            // for the earliest schedule alarm. ShowDialog keeps processing messages, so if DoEvent
            // runs again while an alarm dialog is open, the isEventAlarmOpen and
            // isScheduleAlarmOpen flags stop a second copy from opening.
            if (!isEventAlarmOpen && Program.TrEnt.FirstEvent != null && now >= Program.TrEnt.FirstEvent.Alarm.Alarm_date)
            {
                if (disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Checked)
                {
                    if (WindowOps.IsFullscreenAppRunning)
                    {
                        // This return also skips the schedule check in this call, so while a
                        // full-screen program is detected no alarm of either kind appears.
                        return;
                    }
                }

                isEventAlarmOpen = true;
                var eventAlarm = new EventAlarm(Program.TrEnt.FirstEvent);
                eventAlarm.ShowDialog();
                eventAlarm.Dispose();
                isEventAlarmOpen = false;
            }

            // The schedule alarm is checked only after the event alarm dialog has closed, and
            // against the same now value that was passed in.
            if (!isScheduleAlarmOpen && Program.TrEnt.FirstSchedule != null && now >= Program.TrEnt.FirstSchedule.Alarm.Alarm_date)
            {
                if (disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem.Checked)
                {
                    if (WindowOps.IsFullscreenAppRunning)
                    {
                        return;
                    }
                }

                isScheduleAlarmOpen = true;
                var scheduleAlarm = new ScheduleAlarm(Program.TrEnt.FirstSchedule);
                scheduleAlarm.ShowDialog();
                scheduleAlarm.Dispose();
                isScheduleAlarmOpen = false;
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RestoreMainWindow();
        }

        private void showcalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var f = new ShowCalendar();
            f.ShowDialog();

            f.Dispose();
        }

        private void LoadKeywords()
        {
            // Fills the keyword list with the names only, materialized into a list.
            kwList.DataSource = Program.TrEnt.Keywords.Select(kw => kw.Name).ToList();
        }

        private void LoadInfo()
        {
            // Deferred like passwordFields, so the query runs again whenever infoFields is
            // enumerated. Each entry carries its keyword names sorted alphabetically.
            infoFields = Program.TrEnt.Infoes.OrderBy(info => info.Title).Select(info => new InfoFields()
            {
                Id = info.Id,
                Title = info.Title,
                KeywordArray = info.Keywords.OrderBy(x => x.Name).Select(x => x.Name).ToList()
            });
        }

        private void infoSubjectFilter_TextChanged(object sender, EventArgs e)
        {
            InfoFilter();
        }

        private void InfoFilter()
        {
            if (!filtersEnabled)
            {
                return;
            }
            // Works on a materialized list so that the keyword steps below can filter it
            // repeatedly.
            var filtered = infoFields.ToList();
            string titleLower = infoTitleFilter.Text.ToLower();
            if (titleLower.Length > 0)
            {
                filtered = filtered.Where(i => i.Title.ToLower().Contains(titleLower)).ToList();
            }
            // With one selected keyword, entries must contain it, and the and/or choice makes no
            // difference.
            if (selectedKwList.Items.Count == 1)
            {
                filtered = filtered.Where(x => x.KeywordArray.Contains(selectedKwList.Items[0])).ToList();
            }
            else if (selectedKwList.Items.Count > 1)
            {
                if (kwAndRadioButton.Checked)
                {
                    // AND narrows the list once per keyword, so only entries that carry every
                    // selected keyword remain. With keywords a and b, where X has a, Y has b and Z
                    // has both, only Z remains.
                    filtered = selectedKwList.Items.Cast<string>().Aggregate(filtered, (current, kw) => current.Where(x => x.KeywordArray.Contains(kw)).ToList());
                }
                else
                {
                    var ifEqCmp = new InfoFieldsComparer();
                    // OR joins the matches for each keyword in turn. InfoFieldsComparer drops
                    // entries that were already added, so in the same example the result is X, Z,
                    // Y: first the matches for a in title order, then the new matches for b.
                    filtered = selectedKwList.Items.Cast<string>().Aggregate(new List<InfoFields>(), (current, kw) => current.Union(filtered.Where(x => x.KeywordArray.Contains(kw)), ifEqCmp).ToList());
                }
            }
            // Mono's grid throws when its current row lies past the end of the new, shorter list.
            infoBindingSource.Position = 0;
            infoBindingSource.DataSource = filtered;
            // infoFields.Count() runs the info query again. The keyword count is the number of
            // entries in kwList.
            statusLabelTxt[infoPage.Name] = string.Format("{0} info entry shown from a total of {1}, there are {2} keywords",
                filtered.Count, infoFields.Count(), kwList.Items.Count);
            SetRecCntStatusLabel();
        }

        private void AddKw()
        {
            // Does nothing when no keyword is selected or the keyword is already in
            // selectedKwList, so a keyword is never added twice.
            if ((kwList.SelectedItem != null) && (!selectedKwList.Items.Contains(kwList.SelectedItem)))
            {
                selectedKwList.Items.Add(kwList.SelectedItem);
                InfoFilter();
            }
        }

        private void addKwToList_Click(object sender, EventArgs e)
        {
            AddKw();
        }

        private void kwList_DoubleClick(object sender, EventArgs e)
        {
            AddKw();
        }

        private void DelKw()
        {
            // Removing the selected keyword filters the list again at once.
            if (selectedKwList.SelectedItem != null)
            {
                selectedKwList.Items.Remove(selectedKwList.SelectedItem);
                InfoFilter();
            }
        }

        private void delKwFromList_Click(object sender, EventArgs e)
        {
            DelKw();
        }

        private void selectedKwList_DoubleClick(object sender, EventArgs e)
        {
            DelKw();
        }

        private void clearKwList_Click(object sender, EventArgs e)
        {
            // With no keywords left, only the title filter still applies.
            selectedKwList.Items.Clear();
            InfoFilter();
        }

        private void editKeywords_Click(object sender, EventArgs e)
        {
            // Keywords are edited in a modal dialog, which is disposed once it closes.
            var edtForm = new EditKeywords();
            edtForm.ShowDialog();
            edtForm.Dispose();
        }

        private void infoAdd_Click(object sender, EventArgs e)
        {
            var editForm = new EditInfo();

            editForm.ShowDialog();
            editForm.Dispose();
        }

        /// <summary>
        /// Same one-editor-per-Id rule as EditPassword, applied to info entries.
        /// </summary>
        private void EditInfo()
        {
            if (infoBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }

            foreach (var f in OwnedForms)
            {
                if ((f is TalveRel.EditInfo) && ((EditInfo)f).Info.Id == ((InfoFields)infoBindingSource.Current).Id)
                {
                    f.Activate();
                    return;
                }
            }

            var editForm = new EditInfo(((InfoFields)infoBindingSource.Current).Id);
            AddOwnedForm(editForm);
            editForm.Show();
        }

        private void infoEdit_Click(object sender, EventArgs e)
        {
            EditInfo();
        }

        private void infoDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditInfo();
        }

        private void infoDelete_Click(object sender, EventArgs e)
        {
            if (infoBindingSource.Current == null)
            {
                Alerts.Error("Nothing selected");
                return;
            }
            if (!Alerts.Ask("Do you want to delete \"" + ((InfoFields)infoBindingSource.Current).Title + "\""))
            {
                return;
            }

            // Single throws unless exactly one info entry has the selected Id.
            Program.TrEnt.Infoes.Remove(Program.TrEnt.Infoes.Where(i => i.Id == ((InfoFields)infoBindingSource.Current).Id).Single());
            Program.TrEnt.SaveChanges(true);
        }

        private void kwAndRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between AND and OR changes nothing when no keywords are selected, so the
            // filter is skipped then.
            if (selectedKwList.Items.Count > 0)
            {
                InfoFilter();
            }
        }

        private void infoSubjectLabel_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the title box raises infoSubjectFilter_TextChanged, which filters the list
            // again.
            infoTitleFilter.Text = "";
        }

        private void fileEncryptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes.
            using (var f = new FileEncryption())
            {
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, and they are disposed only on an
            // explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
