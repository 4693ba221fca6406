/*
 * Drives the main window, its editors and its alarm forms through their private handlers against a
 * fresh user folder, then checks both the shared context Program.TrEnt and the window's binding
 * sources. Helpers seed contacts, events and schedules straight into TrEnt and save them before a
 * MainForm is built, so the form finds them when it loads. Names reads each listed row's display
 * text by reflection, and SelectLast binds a grid and puts its current cell on a row before
 * filters shorten the list. The second class checks Alarm's recurrence arithmetic on unsaved
 * alarms, with no database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalveRel.Tests.Private;

namespace TalveRel.Tests
{
    /// <summary>
    /// The main window's jobs (contacts, calendar, events, schedules, alarms) through the first-commit
    /// handlers, on a MainForm built the way Program.Main builds it (never shown, so no licence dialog).
    /// </summary>
    [Collection("TalveRel program")]
    public sealed class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a newly created and
        /// initialised database and fresh static Program paths. The collection attribute keeps
        /// these tests from running side by side on those statics.
        /// </summary>
        private readonly ProgramFolder folder = new ProgramFolder();

        /// <summary>
        /// Disposes TrEnt, puts back HOME and the XDG variables, and deletes the temporary tree
        /// after each test.
        /// </summary>
        public void Dispose() => folder.Dispose();

        /// <summary>
        /// ScheduleFields rows show their text through Descr and every other row through Name. The
        /// property is looked up per item by reflection, so a row type with neither property
        /// throws. A contact added with only the first name "Ann" reads "Ann ".
        /// </summary>
        private static List<string> Names(MainForm f, string source) =>
            Get<BindingSource>(f, source).Cast<object>().Select(x => (string)x.GetType().GetProperty(x is ScheduleFields ? "Descr" : "Name").GetValue(x)).ToList();

        /// <summary>Binds the form's grids and selects the grid's last row, as a user clicking it does
        /// (Mono's grid threw when a filter then shortened the list past it).</summary>
        private static void SelectLast(MainForm f, string grid)
        {
            // A form that is never shown has no binding context, so its grids hold no rows until
            // one is assigned.
            f.BindingContext = new BindingContext();
            var g = Get<DataGridView>(f, grid);
            // RowCount - 1 is -1 on an empty grid and throws, so callers seed at least one row
            // first.
            g.CurrentCell = g.Rows[g.RowCount - 1].Cells[0];
        }

        /// <summary>
        /// Next_occurrence and Alarm_date both equal the start, so the alarm is due exactly then
        /// with no lead time. Single throws if the frequency name is not among the seeded ones.
        /// </summary>
        private static Alarm NewAlarm(string frequency, DateTime start) => new Alarm
        {
            Frequency = Program.TrEnt.Frequencies.Single(x => x.Name == frequency),
            Step = 1, Start_date = start, Next_occurrence = start, Alarm_date = start, Active = true
        };

        private static Event AddEvent(string name, string frequency, DateTime start, string type = "Alarm")
        {
            // The event type is matched by name among the seeded types; "Alarm" is the default.
            var ev = new Event { Name = name, Alarm = NewAlarm(frequency, start), Event_types = Program.TrEnt.Event_types.Single(t => t.Name == type) };
            Program.TrEnt.Events.Add(ev);
            // Saved at once, so a MainForm built afterwards and queries on TrEnt both see the
            // event.
            Program.TrEnt.SaveChanges(true);
            return ev;
        }

        private static Schedule AddSchedule(string description, DateTime start, string command = "/bin/true", string arguments = "")
        {
            // These schedules always recur daily with step 1, so one acknowledgement or run moves
            // Next_occurrence on by one day.
            var sc = new Schedule { Description = description, Command = command, Arguments = arguments, Alarm = NewAlarm("daily", start) };
            Program.TrEnt.Schedules.Add(sc);
            Program.TrEnt.SaveChanges(true);
            return sc;
        }

        private static void AddContact(string fname, string email, string mobile, bool active = true)
        {
            // Lname is always "X", so contact rows read "<first name> X" in the filter test.
            Program.TrEnt.Contacts.Add(new Contact { Fname = fname, Lname = "X", Email = email, Mobile = mobile, Active = active });
            Program.TrEnt.SaveChanges(true);
        }

        [Fact]
        public void ContactsAddEditOncePerContactAndDelete()
        {
            // The contact is added through EditContact's OK handler rather than through TrEnt, so
            // the test checks that the editor's save reaches the main window's list.
            using (var f = new MainForm())
            using (var add = new EditContact())
            {
                add.BindingContext = new BindingContext();   // binds as Show does: empty dates must bind to the date pickers
                // Both the bound entity and the text box get the value, so it is there whichever
                // one the OK handler reads.
                add.Contact.Fname = Get<TextBox>(add, "fname").Text = "Ann";
                Click(add, "okButton_Click");
                Assert.Equal(new[] { "Ann " }, Names(f, "contactBindingSource"));

                // The second call for the same selected contact must reuse the open editor;
                // Assert.Single below fails if a second owned EditContact was opened.
                Call(f, "EditContact");
                Call(f, "EditContact");
                var edit = Assert.Single(f.OwnedForms.OfType<EditContact>());
                // An edit closed with Cancel is not stored by the next save of the shared context.
                edit.Contact.Lname = Get<TextBox>(edit, "lname").Text = "Typed";
                Click(edit, "cancelButton_Click");
                // A save without arguments stores whatever changes the context still tracks.
                // AsNoTracking reads the database row rather than the tracked entity, so a null
                // Lname shows that the cancelled text never reached the store.
                Program.TrEnt.SaveChanges();
                Assert.Null(Program.TrEnt.Contacts.AsNoTracking().Single().Lname);

                // The delete handler must remove the contact both from the context and from the
                // window's binding source.
                Click(f, "contactDelete_Click");
                Assert.Empty(Program.TrEnt.Contacts);
                Assert.Empty(Names(f, "contactBindingSource"));
            }
        }

        [Fact]
        public void ContactFiltersNumberMarkerTextLabelAndActive()
        {
            // Ann has a mobile with digits and an x.org address, Bob has no mobile and a y.org
            // address, and Cid is inactive, so each filter below leaves exactly one row.
            AddContact("Ann", "ann@x.org", "555");
            AddContact("Bob", "bob@y.org", null);
            AddContact("Cid", "cid@x.org", "777", active: false);
            using (var f = new MainForm())
            {
                var phone = Get<TextBox>(f, "contactPhone");
                SelectLast(f, "contactDataGrid");
                // The phone box is matched as a regular expression. "\d" keeps only Ann: Bob has
                // no digits, and Cid, with "777", is hidden because the default active filter
                // leaves out inactive contacts.
                phone.Text = "\\d";
                Assert.Equal(new[] { "Ann X" }, Names(f, "contactBindingSource"));
                // The same box also searches e-mail addresses, so "y.org" leaves only Bob.
                phone.Text = "y.org";
                Assert.Equal(new[] { "Bob X" }, Names(f, "contactBindingSource"));
                // Double-clicking the label clears the phone filter; otherwise "y.org" would still
                // hide Ann once the name filter applies.
                Click(f, "phoneFilterLabel_DoubleClick");
                // "an" matches "Ann" only because the match ignores case.
                Get<TextBox>(f, "contactName").Text = "an";
                Assert.Equal(new[] { "Ann X" }, Names(f, "contactBindingSource"));
                Click(f, "nameFilterLabel_DoubleClick");
                // Index 1 of the active combo lists inactive contacts, which leaves only Cid once
                // the name filter is cleared.
                Get<ComboBox>(f, "contactActive").SelectedIndex = 1;
                Assert.Equal(new[] { "Cid X" }, Names(f, "contactBindingSource"));
            }
        }

        [Fact]
        public void SendEmailOpensOneMailtoLinkForTheSelectedRows()
        {
            AddContact("Ann", "a@x.org", null);
            AddContact("Bob", "b@y.org", null);
            // Mono runs a mailto: "file" found on PATH, so a script of that name records the link.
            string bin = Directory.CreateDirectory(Path.Combine(folder.Home, "bin")).FullName, log = Path.Combine(folder.Home, "mail.log");
            // The selected rows may be joined in either order, so a script is written for both
            // possible links. Assert.Single then checks that exactly one link was opened,
            // whichever order the handler uses.
            foreach (var link in new[] { "mailto:a@x.org;b@y.org", "mailto:b@y.org;a@x.org" })
            {
                File.WriteAllText(Path.Combine(bin, link), "#!/bin/sh\necho \"$(basename \"$0\")\" >> " + log + "\n");
                // WriteAllText creates the file without execute permission, so chmod makes the
                // script runnable.
                System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, link) + "\"").WaitForExit();
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            // The bin folder goes first on PATH for this process and for the processes it starts,
            // and finally restores the old value.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (var f = new MainForm())
                {
                    var grid = Get<DataGridView>(f, "contactDataGrid");
                    grid.BindingContext = new BindingContext();
                    // Once the grid is bound, SelectAll selects both contact rows for the handler.
                    grid.SelectAll();
                    Click(f, "sendemailToSelectedContactsToolStripMenuItem_Click");
                }
                // The script runs in a separate process, so the log is polled 50 times at 100 ms,
                // up to five seconds, before the check.
                for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                Assert.Single(File.ReadAllLines(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void CalendarShowsMonthItemsAcknowledgesAndDeletes()
        {
            // The settings object is shared by the whole process, so finally resets the flag and
            // later tests do not see schedules in the calendar.
            var settings = Properties.Settings.Default;
            settings.ShowSchedulesInCalendar = true;
            try
            {
                // A weekly 9:00 event starting on Monday 4 March 2024 falls on every Monday of
                // April: the 1st, 8th, 15th, 22nd and 29th.
                AddEvent("Standup", "weekly", new DateTime(2024, 3, 4, 9, 0, 0));
                AddSchedule("Backup", new DateTime(2024, 4, 10, 22, 0, 0));
                using (var f = new MainForm())
                {
                    var cal = Get<Pabo.Calendar.MonthCalendar>(f, "monthCalendar");
                    cal.SelectDate(new DateTime(2024, 4, 1));   // the month change loads April
                    Assert.Equal("Standup (09:00)", cal.GetDateInfo(new DateTime(2024, 4, 8)).Single().Text);
                    // Schedule entries carry a leading asterisk and show no time, unlike events.
                    Assert.Equal("*Backup", cal.GetDateInfo(new DateTime(2024, 4, 10)).Single().Text);

                    // Acknowledging moves the Standup event one week, from 4 March to 11 March at
                    // 9:00, and reports the new date in an alert.
                    Click(f, "calendarAck_Click");
                    Assert.Equal(new DateTime(2024, 3, 11, 9, 0, 0), Program.TrEnt.Events.Single(e => e.Name == "Standup").Alarm.Next_occurrence);
                    Assert.StartsWith("Next occurrence", folder.Alerts.Last());

                    // With 10 April selected, the delete handler acts on the schedule of that day
                    // and removes both the row and its calendar entry.
                    cal.SelectDate(new DateTime(2024, 4, 10));
                    Click(f, "calendarDelete_Click");
                    Assert.Empty(Program.TrEnt.Schedules);
                    Assert.Empty(cal.GetDateInfo(new DateTime(2024, 4, 10)));
                }
            }
            finally
            {
                settings.ShowSchedulesInCalendar = false;
            }
        }

        [Fact]
        public void EventsFilterByTypeAcknowledgeAndDelete()
        {
            // Three days ahead keeps the one-time alarm in the future, so it is still active when
            // the form loads.
            var later = DateTime.Today.AddDays(3);
            AddEvent("Dentist", "one time", later);
            using (var f = new MainForm())
            {
                // With "all types" unticked the type combo filters. The lower-case "alarm" still
                // matches the Alarm type, and Christmas, a seeded event of another type, is left
                // out.
                Get<CheckBox>(f, "eventAllTypesCheckBox").Checked = false;
                Get<ComboBox>(f, "eventTypeFilter").Text = "alarm";
                // The filter is run directly after both controls are set.
                Call(f, "EventFilter");
                Assert.Contains("Dentist", Names(f, "eventBindingSource"));
                Assert.DoesNotContain("Christmas", Names(f, "eventBindingSource"));

                SelectLast(f, "eventDataGrid");
                // The name filter leaves Dentist as the row the acknowledge handler acts on.
                Get<TextBox>(f, "eventName").Text = "dent";
                // The acknowledge handler is shared, so the events tab is selected to make it act
                // on events.
                Get<TabControl>(f, "mainTabControl").SelectedTab = Get<TabPage>(f, "eventPage");
                // A one-time event has no later occurrence, so acknowledging deactivates it, and
                // the default active filter then hides it.
                Click(f, "acknowledgeToolStripMenuItem_Click");
                Assert.False(Program.TrEnt.Events.Single(e => e.Name == "Dentist").Alarm.Active);
                Assert.Equal("Event deactivated", folder.Alerts.Last());
                Assert.Empty(Names(f, "eventBindingSource"));

                // Listing inactive events brings the deactivated Dentist row back, so the delete
                // handler has it to remove.
                Get<ComboBox>(f, "eventActive").SelectedIndex = 1;
                Click(f, "deleteEvent_Click");
                Assert.False(Program.TrEnt.Events.Any(e => e.Name == "Dentist"));
            }
        }

        [Fact]
        public void SchedulesFilterAcknowledgeAndDelete()
        {
            // Tomorrow at 10:00 keeps the daily schedule from being due, or advanced, when the
            // form loads.
            var later = DateTime.Today.AddDays(1).AddHours(10);
            AddSchedule("Backup", later, "/usr/bin/rsync", "-a home");
            AddSchedule("Mail", later);
            using (var f = new MainForm())
            {
                SelectLast(f, "scheduleDataGrid");
                // The filter text also matches the command and ignores case: "RSYNC" finds Backup
                // through /usr/bin/rsync, while Mail's /bin/true does not match.
                Get<TextBox>(f, "scheduleDescription").Text = "RSYNC";
                Assert.Equal(new[] { "Backup" }, Names(f, "scheduleBindingSource"));
                Get<TabControl>(f, "mainTabControl").SelectedTab = Get<TabPage>(f, "schedulePage");
                Click(f, "acknowledgeToolStripMenuItem_Click");
                // Daily with step 1 moves Next_occurrence from tomorrow 10:00 to the day after at
                // 10:00.
                Assert.Equal(later.AddDays(1), Program.TrEnt.Schedules.Single(s => s.Description == "Backup").Alarm.Next_occurrence);

                // Backup is still the selected row after the acknowledgement, so it is the one
                // deleted and Mail remains.
                Click(f, "scheduleDelete_Click");
                Assert.Equal(new[] { "Mail" }, Program.TrEnt.Schedules.Select(s => s.Description).ToArray());
            }
        }

        [Fact]
        public void EventAndScheduleEditorsIn12HourCultureSaveTheTypedTimes()
        {
            // The editors read the culture Program.CrtCulture holds; en-US shows hours 1 to 12 with AM/PM.
            var crtCulture = typeof(Program).GetField("CrtCulture");
            var culture = Program.CrtCulture;
            crtCulture.SetValue(null, new System.Globalization.CultureInfo("en-US"));
            try
            {
                var day = DateTime.Today.AddDays(7);
                // 12:30 PM to 11:45 PM, typed into either editor
                void Fill(Form f)
                {
                    f.BindingContext = new BindingContext();
                    Get<DateTimePicker>(f, "startDate").Value = Get<DateTimePicker>(f, "endDate").Value = day;
                    // Index 1 of the AM/PM box is PM here. The checks below need 12 PM to give
                    // hour 12, so 12:30, and 11 PM to give hour 23, so 23:45.
                    Get<NumericUpDown>(f, "startHour").Value = 12;
                    Get<NumericUpDown>(f, "startMinute").Value = 30;
                    Get<ComboBox>(f, "startAmPm").SelectedIndex = 1;
                    Get<CheckBox>(f, "endDateCheck").Checked = true;
                    Get<NumericUpDown>(f, "endHour").Value = 11;
                    Get<NumericUpDown>(f, "endMinute").Value = 45;
                    Get<ComboBox>(f, "endAmPm").SelectedIndex = 1;
                    Click(f, "ok_Click");
                }
                // Each editor starts with no entity and stores a new one through ok_Click.
                using (var sch = new EditSchedule())
                {
                    Get<TextBox>(sch, "descr").Text = "Lunch";
                    Get<TextBox>(sch, "command").Text = "/bin/true";
                    Fill(sch);
                }
                using (var ev = new EditEvent())
                {
                    Get<TextBox>(ev, "name").Text = "Lunch";
                    // The all-day box is cleared so the event keeps the typed times.
                    Get<CheckBox>(ev, "allDayCheck").Checked = false;
                    Fill(ev);
                }
                // No alerts means neither editor rejected the input.
                Assert.Empty(folder.Alerts);
                foreach (var alarm in new[] { Program.TrEnt.Schedules.Single().Alarm, Program.TrEnt.Events.Single(e => e.Name == "Lunch").Alarm })
                {
                    // 12.5 hours past midnight is 12:30, and 23.75 hours is 23:45.
                    Assert.Equal(day.AddHours(12.5), alarm.Start_date);
                    Assert.Equal(day.AddHours(23.75), alarm.End_date);
                }
            }
            finally
            {
                crtCulture.SetValue(null, culture);
            }
        }

        [Fact]
        public void EventAlarmAcknowledgesAndSnoozes()
        {
            // Today at midnight has already passed, so the daily alarm is due when the form opens.
            var due = DateTime.Today;
            var ev = AddEvent("Call", "daily", due);
            using (var alarm = new EventAlarm(ev))
            {
                // Snoozing leaves Next_occurrence alone and only pushes Alarm_date 30 to 61
                // seconds past the time of the check.
                Click(alarm, "snooze_Click");
            }
            Assert.Equal(due, ev.Alarm.Next_occurrence);
            Assert.InRange(ev.Alarm.Alarm_date, DateTime.Now.AddSeconds(30), DateTime.Now.AddSeconds(61));
            using (var alarm = new EventAlarm(ev))
            {
                Click(alarm, "ack_Click");
            }
            // Reading through TrEnt shows that the acknowledgement's one-day move was stored, not
            // only set on the object.
            Assert.Equal(due.AddDays(1), Program.TrEnt.Events.Single(e => e.Name == "Call").Alarm.Next_occurrence);
        }

        [Fact]
        public void ScheduleAlarmRunsTheCommandAndMovesOn()
        {
            // The marker path is touch's argument, so the command having run shows up as a file.
            string marker = Path.Combine(folder.Home, "ran.txt");
            var due = DateTime.Today;
            var sc = AddSchedule("Touch", due, "/usr/bin/touch", marker);
            using (var alarm = new ScheduleAlarm(sc))
            {
                // The command runs in its own process, so the file is polled for below rather than
                // expected at once.
                Assert.Null(alarm.Run());
            }
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker));
            // Running the schedule also moves it from today at midnight to tomorrow at midnight.
            Assert.Equal(due.AddDays(1), sc.Alarm.Next_occurrence);
        }

        [Fact]
        public void MissedSchedulesAreAdvancedAtStart()
        {
            // Three days missed. Building the form alone moves the daily schedule to its first
            // occurrence after now, tomorrow at midnight, not to the next day after the missed
            // one.
            AddSchedule("Nightly", DateTime.Today.AddDays(-3));
            new MainForm().Dispose();
            Assert.Equal(DateTime.Today.AddDays(1), Program.TrEnt.Schedules.Single().Alarm.Next_occurrence);
        }
    }

    /// <summary>The recurrence rules of Alarm that the calendar and the alarms rest on.</summary>
    public class AlarmRecurrenceTests
    {
        /// <summary>
        /// The frequency is a new unsaved object holding only its name, so these tests need no
        /// database.
        /// </summary>
        private static Alarm Timed(string frequency, int step, DateTime start) => new Alarm
        {
            Frequency = new Frequency { Name = frequency }, Step = step, Active = true, Start_date = start, Next_occurrence = start
        };

        [Fact]
        public void WeeklyTimedEventFallsOnItsWeekday()
        {
            // A start on Monday 4 March 2024 gives every Monday of April 2024.
            Assert.Equal(new[] { 1, 8, 15, 22, 29 }, Timed("weekly", 1, new DateTime(2024, 3, 4, 9, 0, 0)).DayOfAlarm(2024, 4));
        }

        [Fact]
        public void DailyStepCountsWholeDaysFromNextOccurrence()
        {
            // Steps of three days from 10 March: 31 March is the last one in March, then 3 April,
            // 6, 9, and so on to 30 April. The 18:30 time does not shift the days.
            Assert.Equal(new[] { 3, 6, 9, 12, 15, 18, 21, 24, 27, 30 }, Timed("daily", 3, new DateTime(2024, 3, 10, 18, 30, 0)).DayOfAlarm(2024, 4));
        }

        [Fact]
        public void FirstOccurrenceIsTheFirstOneAfterNow()
        {
            // A start on the 31st at the day's last second, one year back: short months have passed
            // since, and this month's last day is still ahead.
            var today = DateTime.Today;
            Assert.Equal(new DateTime(today.Year, today.Month, DateTime.DaysInMonth(today.Year, today.Month), 23, 59, 59),
                Timed("monthly", 1, new DateTime(today.Year - 1, 1, 31, 23, 59, 59)).SetFirstOccurrence());

            // Yesterday's weekday position, with the start a month (a year) back at the day's last
            // second: the start's day is still ahead today, but this month's occurrence has passed.
            var yesterday = today.AddDays(-1);
            // 86399 seconds past midnight is 23:59:59 on that day.
            foreach (var a in new[] { Timed("monthly", 1, today.AddMonths(-1).AddSeconds(86399)), Timed("yearly", 1, today.AddYears(-1).AddSeconds(86399)) })
            {
                // Sunday is stored as 7, and Monday to Saturday as the 1 to 6 that DayOfWeek
                // gives.
                a.Day_of_week = yesterday.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)yesterday.DayOfWeek;
                // Days 1–7 give position 1 and days 8–14 give position 2; day 15 gives (15 + 6) /
                // 7 = 3. Days 29 to 31 use -1 instead.
                a.Pos_in_month = yesterday.Day > 28 ? -1 : (yesterday.Day + 6) / 7;
                Assert.True(a.SetFirstOccurrence() > DateTime.Now);
            }
        }

        [Fact]
        public void MonthlyNextOccurrenceKeepsTheStartDayAfterAShortMonth()
        {
            var a = Timed("monthly", 1, new DateTime(2024, 1, 31, 8, 0, 0));
            // One month from 31 January 2024 gives 29 February in the leap year. The following
            // occurrence returns to the start's 31st in March rather than keeping the 29th.
            a.SetNextOccurrence();
            Assert.Equal(new DateTime(2024, 2, 29, 8, 0, 0), a.Next_occurrence);
            Assert.Equal(new DateTime(2024, 3, 31, 8, 0, 0), a.CalculateNextOccurrence());
        }
    }
}
