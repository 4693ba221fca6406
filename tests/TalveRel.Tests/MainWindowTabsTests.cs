/*
 * Drives the main window's tabs through its private handlers, reached by name with the Private
 * helpers Get, Click and Call, and checks both the grids and what Program.TrEnt stores. Editors
 * are filled through Save, which also writes each bound entity property itself, and OnDialog
 * answers the dialogs a handler opens. Refusals are checked in folder.Alerts. The print tests
 * render pages into bitmaps and measure where dark pixels fall. Main keeps the window it creates
 * in a field so that Dispose frees it before the folder goes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// The Logs, Info center, Notes and Passwords tabs, printing, the Window menu, tray menu and
    /// status bar of the main window, driven through MainForm's own handlers on a fresh user folder.
    /// The window is never shown (its Load runs the licence check); a BindingContext binds its grids.
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class MainWindowTabsTests : IDisposable
    {
        private readonly ProgramFolder folder = new ProgramFolder();
        /// <summary>
        /// Kept in a field so the window is disposed even when an assertion fails partway through a
        /// test.
        /// </summary>
        private MainForm main;

        public void Dispose()
        {
            main?.Dispose();
            folder.Dispose();
        }

        private MainForm Main()
        {
            // The new BindingContext gives the grids their currency managers while the window
            // stays hidden.
            main = new MainForm { BindingContext = new BindingContext() };
            return main;
        }

        /// <summary>Fills an editor's text boxes, presses its OK and returns it.</summary>
        internal static Form Save(Form editor, params (string box, string text)[] fields)
        {
            // The same applies to the editor: without a BindingContext, its binding sources have
            // no current item for the loop below.
            editor.BindingContext = new BindingContext();
            foreach (var (box, text) in fields)
            {
                var tb = Get<TextBox>(editor, box);
                tb.Text = text;
                // What the text binding writes when the box is left (the unshown form never validates).
                foreach (Binding b in tb.DataBindings)
                {
                    // The binding's source is a BindingSource whose Current item is the entity
                    // being edited, and the property named by BindingField is set on it by
                    // reflection.
                    object item = ((BindingSource)b.DataSource).Current;
                    item.GetType().GetProperty(b.BindingMemberInfo.BindingField).SetValue(item, text);
                }
            }
            // The OK handler is called directly, so it saves the entity filled in above.
            Click(editor, "okButton_Click");
            return editor;
        }

        /// <summary>Selects the last row, as a user clicking it does.</summary>
        private static void SelectLast(DataGridView grid) => grid.CurrentCell = grid.Rows[grid.RowCount - 1].Cells[0];

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string, so a list can be compared even
        /// with blank cells.
        /// </summary>
        private static List<string> Column(DataGridView grid, int col) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToList();

        [Fact]
        public void LogsTabAddsEditsFiltersAndDeletes()
        {
            var f = Main();
            var grid = Get<DataGridView>(f, "logDataGrid");
            foreach (string t in new[] { "Paid the plumber", "Car service booked", "Car tyres changed" })
            {
                Save(new EditLog(), ("txt", t)).Dispose();
            }
            Assert.Equal(3, grid.RowCount);
            // The id is looked up so that EditLog(id) edits the stored entry instead of adding a
            // new one.
            long id = Program.TrEnt.Logs.Single(l => l.Txt == "Paid the plumber").Id;
            Save(new EditLog(id), ("txt", "Paid the plumber 120 EUR")).Dispose();
            Assert.Equal("Paid the plumber 120 EUR", Program.TrEnt.Logs.Single(l => l.Id == id).Txt);

            // The filter narrows the list while the last row is current (Mono's grid threw here).
            SelectLast(grid);
            // "CAR" matches "Car service booked" and "Car tyres changed" regardless of case, which
            // leaves 2 rows.
            Get<TextBox>(f, "logText").Text = "CAR";
            Assert.Equal(2, grid.RowCount);
            SelectLast(grid);
            // The current row is the last filtered one, "Car tyres changed", and that is the row
            // deleted.
            Click(f, "logDelete_Click");
            Assert.Equal(new[] { "Paid the plumber 120 EUR", "Car service booked" }, Program.TrEnt.Logs.Select(l => l.Txt));
            Assert.Equal(1, grid.RowCount);
            // Double-clicking the label clears the filter, so both remaining logs show again.
            Click(f, "logTextLabel_DoubleClick");
            Assert.Equal(2, grid.RowCount);
        }

        [Fact]
        public void LogDateRangeCountsChangeDatesUpToTheEndOfTheLastDay()
        {
            var f = Main();
            Save(new EditLog(), ("txt", "today")).Dispose();
            // The entry is saved first, and its change date is moved back two months in a second
            // save.
            var log = new Log { Txt = "two months ago", Date = DateTime.Now, Creation_date = DateTime.Now, Change_date = DateTime.Now };
            Program.TrEnt.Logs.Add(log);
            Program.TrEnt.SaveChanges();
            log.Change_date = DateTime.Today.AddMonths(-2);
            Program.TrEnt.SaveChanges();
            var grid = Get<DataGridView>(f, "logDataGrid");
            var from = Get<DateTimePicker>(f, "logDateFrom");
            var to = Get<DateTimePicker>(f, "logDateTo");

            // The default range shows only today's entry, and the entry changed two months ago
            // falls outside it.
            Assert.Equal(new[] { "today" }, Column(grid, 1));
            from.Value = DateTime.Today.AddMonths(-3);
            Assert.Equal(2, grid.RowCount);
            // With "to" set to yesterday, today's entry drops out and the one from two months ago
            // remains.
            to.Value = DateTime.Today.AddDays(-1);
            Assert.Equal(new[] { "two months ago" }, Column(grid, 1));
            // A "from" after "to" is refused and leaves the list as it was.
            from.Value = DateTime.Today;
            Assert.Contains("Invalid interval", folder.Alerts);
            // One row remains, as the filter was before the refused interval.
            Assert.Equal(1, grid.RowCount);
        }

        [Fact]
        public void EditedLogKeepsItsNewChangeDateThroughTheNextSave()
        {
            var f = Main();
            Save(new EditLog(), ("txt", "old entry")).Dispose();
            DateTime? before = Program.TrEnt.Logs.Single().Change_date;
            // The pause makes a newer change date measurably later than before.
            System.Threading.Thread.Sleep(10);

            Click(f, "logEdit_Click");   // the owned, shown editor
            Click(f.OwnedForms.OfType<EditLog>().Single(), "okButton_Click");
            Save(new EditLog(), ("txt", "next entry")).Dispose();

            // AsNoTracking reads the stored value rather than the entity cached in the context.
            Assert.True(Program.TrEnt.Logs.AsNoTracking().Single(l => l.Txt == "old entry").Change_date > before);
        }

        [Fact]
        public void InfoCenterManagesKeywordsAndFiltersByTitleAndKeywordsWithAndOr()
        {
            // The keywords are added through the editor's own handler, and "HOME" is then refused
            // as a duplicate of "home" regardless of case.
            var kw = new EditKeywords();
            foreach (string k in new[] { "home", "work", "trips" })
            {
                Get<TextBox>(kw, "kwName").Text = k;
                Click(kw, "add_Click");
            }
            Get<TextBox>(kw, "kwName").Text = "HOME";
            Click(kw, "add_Click");
            Assert.Contains("Keyword names must be unique", folder.Alerts);
            kw.Dispose();

            var f = Main();
            // Checks each keyword item whose Name is among the given names and unchecks the
            // others, then saves the info under the title.
            void AddInfo(string title, params string[] kws)
            {
                var e = new EditInfo { BindingContext = new BindingContext() };
                var list = Get<CheckedListBox>(e, "keywords");
                for (int i = 0; i < list.Items.Count; i++)
                {
                    list.SetItemChecked(i, kws.Contains(((Keyword)list.Items[i]).Name));
                }
                Save(e, ("title", title)).Dispose();
            }
            AddInfo("Boiler manual", "home");
            AddInfo("Home office desk", "home", "work");
            AddInfo("Hotel booking", "trips", "work");
            AddInfo("VPN setup", "work");
            var grid = Get<DataGridView>(f, "infoDataGrid");
            var selected = Get<ListBox>(f, "selectedKwList");
            List<string> Titles() => Column(grid, 0);

            SelectLast(grid);
            // "ho" matches two titles regardless of case: "Home office desk" and "Hotel booking".
            Get<TextBox>(f, "infoTitleFilter").Text = "ho";
            Assert.Equal(new[] { "Home office desk", "Hotel booking" }, Titles());
            // Double-clicking the title label clears the title filter before the keyword filters
            // are tried.
            Click(f, "infoSubjectLabel_DoubleClick");
            selected.Items.AddRange(new object[] { "home", "work" });
            // Clearing the list empties the selected keywords, so they are added again for the AND
            // case.
            Click(f, "clearKwList_Click");
            selected.Items.AddRange(new object[] { "home", "work" });
            Get<RadioButton>(f, "kwAndRadioButton").Checked = true;
            Call(f, "InfoFilter");
            Assert.Equal(new[] { "Home office desk" }, Titles());
            Get<RadioButton>(f, "kwOrRadioButton").Checked = true;
            // OR with home and work matches all four: Boiler has home, Home office has both, and
            // Hotel and VPN have work.
            Assert.Equal(new[] { "Boiler manual", "Home office desk", "Hotel booking", "VPN setup" }, Titles());

            Click(f, "clearKwList_Click");
            SelectLast(grid);
            // After the keyword list is cleared, all four infos show; the last one, VPN setup, is
            // deleted.
            Click(f, "infoDelete_Click");
            Assert.Equal(new[] { "Boiler manual", "Home office desk", "Hotel booking" }, Program.TrEnt.Infoes.Select(i => i.Title));
        }

        [Fact]
        public void NotesAreSavedOnLeavingReloadedWhenTheFileChangesAndWrap()
        {
            // The notes file is written before the window exists, so its constructor loads
            // "first".
            File.WriteAllText(Program.NotesFile, "first");
            var f = Main();
            var box = Get<TextBox>(f, "notesTextBox");
            Assert.Equal("first", box.Text);

            box.Text = "Buy milk\r\nCall Ann";
            // Leaving the box writes its text to the notes file.
            Click(f, "notesTextBox_Leave");
            Assert.Equal("Buy milk\r\nCall Ann", File.ReadAllText(Program.NotesFile));

            // The watcher reloads through Invoke, so the window needs a handle and a pumped queue.
            Assert.NotEqual(IntPtr.Zero, f.Handle);
            File.WriteAllText(Program.NotesFile, "changed outside");
            // Polls for up to 100 × 50 ms, which is 5 seconds, while pumping messages so that the
            // watcher's invoke can run.
            for (int i = 0; i < 100 && box.Text != "changed outside"; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal("changed outside", box.Text);
            box.Text = "draft";
            // Reloading drops the typed "draft" and shows the file's text again.
            Call(Get<Button>(f, "reloadNotes"), "OnClick", EventArgs.Empty);   // its Click, as PerformClick needs a shown button
            Assert.Equal("changed outside", box.Text);
            // Nothing typed, autodetection off: the button takes the focus from the box, then reloads.
            Get<FileSystemWatcher>(f, "notesWatcher").EnableRaisingEvents = false;
            File.WriteAllText(Program.NotesFile, "changed again");
            // The file now says "changed again" while the box still shows "changed outside". Leave
            // must not write the box over the file, or the reload below would bring back the old
            // text.
            Click(f, "notesTextBox_Leave");
            Call(Get<Button>(f, "reloadNotes"), "OnClick", EventArgs.Empty);
            Assert.Equal("changed again", box.Text);

            // Unchecking the wrap option turns WordWrap off on the notes box.
            Get<CheckBox>(f, "notesWrapTextCheck").Checked = false;
            Assert.False(box.WordWrap);
        }

        [Fact]
        public void MasterPasswordCheckRefusesAWrongPassword()
        {
            // The OK button is enabled only while the typed password matches the stored hash.
            using (var dlg = new EnterPassword { PasswordMd5 = Program.Crypt.MasterPasswordMD5 })
            {
                var box = Get<TextBox>(dlg, "password");
                var ok = Get<Button>(dlg, "ok");
                box.Text = "wrongpass";
                Assert.False(ok.Enabled);
                box.Text = "TalveRel";
                Assert.True(ok.Enabled);
            }
            // A wrong password leaves PasswordOK false, and the correct one returns true.
            Assert.False(Program.Crypt.CheckAndSetPassword("wrongpass"));
            Assert.False(Program.Crypt.PasswordOK);
            Assert.True(Program.Crypt.CheckAndSetPassword("TalveRel"));
        }

        [Fact]
        public void PasswordsTabAddsEditsFiltersCopiesDeletesAndLocks()
        {
            // The passwords tab needs the master password set so that entries can be encrypted and
            // decrypted.
            Program.Crypt.CheckAndSetPassword("TalveRel");
            var f = Main();
            var grid = Get<DataGridView>(f, "passwordDataGrid");
            // A new entry's editor binds its date pickers (it threw under Mono with MinValue dates).
            var add = new EditPassword();
            // With addMore checked, the same editor stays open, which lets one editor save both
            // entries.
            Get<CheckBox>(add, "addMore").Checked = true;
            Save(add, ("name", "Bank"), ("username", "alice"), ("passwordBox", "s3cret"));
            Save(add, ("name", "Mail"), ("username", "bob"), ("passwordBox", "mail-pw"));
            add.Dispose();
            var mail = Program.TrEnt.Passwords.Single(p => p.Name == "Mail");
            Assert.NotEqual("mail-pw", mail.Password1);
            Save(new EditPassword(mail.Id), ("passwordBox", "new-pw")).Dispose();
            Assert.Equal("new-pw", Program.Crypt.Decrypt(Program.TrEnt.Passwords.Single(p => p.Name == "Mail").Password1, mail.Guid));
            // An edit closed with Cancel is not stored by the next save of the shared context.
            var edit = new EditPassword(mail.Id);
            // The editor is shown so that Cancel has a window to close, and the username is
            // written to the entity as the binding would.
            edit.Show();
            edit.Password.Username = Get<TextBox>(edit, "username").Text = "typed";
            Click(edit, "cancelButton_Click");
            Program.TrEnt.SaveChanges();
            Assert.Equal("bob", Program.TrEnt.Passwords.AsNoTracking().Single(p => p.Name == "Mail").Username);

            SelectLast(grid);
            Get<TextBox>(f, "passwordUsername").Text = "ALI";
            // "ALI" matches only alice's Bank entry regardless of case.
            Assert.Equal(new[] { "Bank" }, Column(grid, 0));
            Click(f, "passUsernameLabel_DoubleClick");
            // Once the filter is cleared, the rows are Bank and Mail, so row 1 is Mail, whose
            // password is "new-pw".
            Call(f, "passwordDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["copyPasswordBtn"].Index, 1));
            Assert.Equal("new-pw", Clipboard.GetText());
            // WinForms raises a press or click on a column header with row index -1 (Mono's grid raises
            // the press for cells only).
            Call(f, "passwordDataGrid_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(grid.Columns["showPasswordBtn"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            // A header press and a header click pass the test if the handlers return without
            // throwing for row -1.
            Call(f, "passwordDataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["copyPasswordBtn"].Index, -1));

            SelectLast(grid);
            // The last row is Mail, so only Bank remains.
            Click(f, "passwordDelete_Click");
            Assert.Equal(new[] { "Bank" }, Program.TrEnt.Passwords.Select(p => p.Name));
            // The tabs are switched away and back before locking; after the lock, the window
            // leaves the passwords page.
            Click(f, "logsToolStripMenuItem_Click");
            Click(f, "passwordsToolStripMenuItem_Click");
            Click(f, "lockPassPage_Click");
            Assert.False(Program.Crypt.PasswordOK);
            Assert.NotEqual("passwordPage", Get<TabControl>(f, "mainTabControl").SelectedTab.Name);
        }

        /// <summary>Renders a print document's pages into bitmaps, as a print preview does.</summary>
        private static PreviewPageInfo[] PreviewPages(PrintDocument doc)
        {
            // PreviewPrintController draws each page into an image instead of sending it to a
            // printer.
            var controller = new PreviewPrintController();
            doc.PrintController = controller;
            doc.Print();
            return controller.GetPreviewPageInfo();
        }

        /// <summary>Runs Data > Print on the tab and returns the pages of the print preview it opens.</summary>
        private static PreviewPageInfo[] PrintPreviewOf(MainForm f, string tab)
        {
            Get<TabControl>(f, "mainTabControl").SelectedTab = Get<TabPage>(f, tab);
            // The pages are set inside the dialog callback, so they stay null if the print handler
            // opens no preview.
            PreviewPageInfo[] pages = null;
            OnDialog<PrintPreviewDialog>(dlg =>
            {
                pages = PreviewPages(dlg.Document);
                dlg.Close();
            });
            Click(f, "printToolStripMenuItem_Click");
            return pages;
        }

        /// <summary>The x of the rightmost dark pixel of a page.</summary>
        private static int RightmostInk(Bitmap page)
        {
            // Scans columns from right to left and returns the first one holding a pixel darker
            // than brightness 0.5; a blank page gives -1.
            for (int x = page.Width - 1; x >= 0; x--)
            {
                for (int y = 0; y < page.Height; y++)
                {
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) return x;
                }
            }
            return -1;
        }

        /// <summary>The y of the lowest dark pixel of a page.</summary>
        private static int LowestInk(Bitmap page)
        {
            for (int y = page.Height - 1; y >= 0; y--)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f) return y;
                }
            }
            return -1;
        }

        [Fact]
        public void PrintLaysTheGridTheMonthAndTheNotesOutOnPages()
        {
            var f = Main();
            // 80 log rows are more than one page holds, so the preview must have more than one
            // page.
            for (int i = 0; i < 80; i++)
            {
                Program.TrEnt.Logs.Add(new Log { Txt = "entry " + i, Date = DateTime.Now, Creation_date = DateTime.Now, Change_date = DateTime.Now });
            }
            Program.TrEnt.SaveChanges();
            // LogFilter reloads the grid, which does not see rows added straight to the context.
            Call(f, "LogFilter");
            Assert.Equal(80, Get<DataGridView>(f, "logDataGrid").RowCount);
            Assert.True(PrintPreviewOf(f, "logPage").Length > 1);

            // The whole month, its border included, lies within the page.
            var month = (Bitmap)PrintPreviewOf(f, "calendarPage").Single().Image;
            // The rightmost ink lies between three quarters of the width and 20 pixels from the
            // right edge, so the month fills the page without its border being cut.
            Assert.InRange(RightmostInk(month), month.Width * 3 / 4, month.Width - 20);

            // The notes printer: the title on the first page, then as many lines as fit.
            var notes = new TextBox { Multiline = true, Text = string.Join("\r\n", Enumerable.Range(1, 150).Select(i => "line " + i)) };
            var statics = BindingFlags.NonPublic | BindingFlags.Static;
            // The printer keeps its state in static fields, so textBox, title and lineIndex are
            // set by reflection, with lineIndex at 0 so that printing starts at the first line.
            typeof(TextBoxPrinter).GetField("textBox", statics).SetValue(null, notes);
            typeof(TextBoxPrinter).GetField("title", statics).SetValue(null, "Notes");
            typeof(TextBoxPrinter).GetField("lineIndex", statics).SetValue(null, 0);
            var notesDoc = new PrintDocument();
            notesDoc.PrintPage += (s, e) => typeof(TextBoxPrinter).GetMethod("PrintPage", statics).Invoke(null, new object[] { s, e });
            Assert.Equal(3, PreviewPages(notesDoc).Length);
            Assert.Null(typeof(TextBoxPrinter).GetField("title", statics).GetValue(null));
            // Lines wrapped at words keep above the bottom margin: one that no longer fits starts the next page.
            notes.Text = string.Join("\r\n", Enumerable.Repeat(string.Join(" ", Enumerable.Repeat("wrapping words", 33)), 30));
            typeof(TextBoxPrinter).GetField("title", statics).SetValue(null, "Notes");
            typeof(TextBoxPrinter).GetField("lineIndex", statics).SetValue(null, 0);
            foreach (var page in PreviewPages(notesDoc))
            {
                // PhysicalSize and the margins are in hundredths of an inch. For a page 1100 high
                // with a bottom margin of 100, bottom is 1000, and the ink must stay within
                // 1000/1100 of the image height.
                int bottom = page.PhysicalSize.Height - notesDoc.DefaultPageSettings.Margins.Bottom;
                Assert.InRange(LowestInk((Bitmap)page.Image), 0, page.Image.Height * bottom / page.PhysicalSize.Height);
            }
        }

        [Fact]
        public void WindowMenuKeysTrayStatusAndNoSleepAndTheDateDoubleClick()
        {
            var f = Main();
            var tabs = Get<TabControl>(f, "mainTabControl");
            var items = new[] { "contactsToolStripMenuItem1", "calendarToolStripMenuItem", "eventsToolStripMenuItem", "schedulesToolStripMenuItem",
                "logsToolStripMenuItem", "infoCenterToolStripMenuItem", "notesToolStripMenuItem", "passwordsToolStripMenuItem" };
            // The menu items carry shortcuts F2 to F9 in tab order, and item i selects tab i.
            for (int i = 0; i < items.Length; i++)
            {
                var item = Get<ToolStripMenuItem>(f, items[i]);
                Assert.Equal(Keys.F2 + i, item.ShortcutKeys);
                Click(f, items[i] + "_Click");
                Assert.Equal(i, tabs.SelectedIndex);
            }

            Click(f, "logsToolStripMenuItem_Click");
            // Double-clicking the date in the status bar switches to the calendar tab.
            Click(f, "datetimeToolStripStatusLabel_DoubleClick");
            Assert.Equal("calendarPage", tabs.SelectedTab.Name);

            // The no-sleep item becomes checked and sets the window's noSleepEnabled field.
            Click(f, "enablenosleepModeToolStripMenuItem_Click");
            Assert.True(Get<ToolStripMenuItem>(f, "enablenosleepModeToolStripMenuItem").Checked);
            Assert.True(Get<bool>(f, "noSleepEnabled"));
            // The status alert lists the current time, the first event and the first schedule, and
            // the fresh folder has no schedules, so the first schedule reads NONE.
            Click(f, "viewstatusToolStripMenuItem_Click");
            Assert.Contains(folder.Alerts, a => a.StartsWith("Now: ") && a.Contains("First event: ") && a.Contains("First schedule: NONE"));
        }
    }
}
