/*
 * The main window of a reminder program whose tabs show events, schedules, contacts, passwords,
 * logs, info entries and notes. The constructor loads each data set and restores saved settings.
 * It then subscribes to change notifications from the shared Program.TrEnt store so every grid
 * reloads and re-filters when data changes elsewhere. It starts the notes file watcher and may
 * fast-forward schedules whose time has passed. Load runs the licence check, the tray balloon
 * handlers manage the update-check countdown, and FormClosing turns a user close into hiding the
 * window, with an optional database cleanup and restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Xml.Linq;
using System.Reflection;
using TalveRel.Properties;
using LorsaRix.Licensing;
using LorsaRix.BbCsWinFormLib;
using LorsaRix.BbCsStandardLib;
using LorsaRix.BbCsWinLib;
using System.Drawing;
using System.Threading;
using System.Security.Cryptography;

namespace TalveRel {
   public sealed partial class MainForm : Form {

      /// <summary>
      /// Holds only the assembly's major version as text, so the product code stays the same across
      /// minor releases.
      /// </summary>
      private readonly string _version;
      private readonly string _productCode;
      private readonly string _productName;
      private readonly string _webSite;
      private readonly string _formCaption;
      private readonly string _companyName;
      private readonly int _trialDays;

      /// <summary>
      /// Starts as true and is cleared only in MainForm_Load, when the licence check reports a
      /// licensed user; any exception during that check leaves it true.
      /// </summary>
      private bool _trialMode = true;

      /// <summary>
      /// Each IQueryable field is filled by the matching Load method; the keyword handler in the
      /// constructor counts infoFields to report the total number of info entries.
      /// </summary>
      private IQueryable<EventFields> eventFields;
      private IQueryable<ScheduleFields> scheduleFields;
      private IQueryable<ContactFields> contactFields;
      private IQueryable<PasswordFields> passwordFields;
      private IQueryable<LogFields> logFields;
      private IQueryable<InfoFields> infoFields;
      private readonly LoadedYM loadedYM = new LoadedYM();

      private DateTime crtDay;

      private TabPage lastNotPasswordPage;

      /// <summary>
      /// Countdown set by SetUpdateCheck; its factors read as milliseconds, 20,000 after startup or
      /// hours times 3,600,000 for the periodic check.
      /// </summary>
      private long timeToUpdateCheck = 0;
      /// <summary>
      /// Becomes true in SetUpdateCheck whenever a startup or periodic check is configured; nothing
      /// in this class sets it back to false.
      /// </summary>
      private bool updateCheckEnabled = false;

      /// <summary>
      /// Snapshot of Program.TrEnt.LastChangeDate, taken at the end of construction after all data
      /// has been loaded.
      /// </summary>
      private DateTime initialLastChanged;

      /// <summary>
      /// Replaced in the constructor only when idle processing is enabled, so 600 remains the value
      /// otherwise.
      /// </summary>
      private uint idleStart = 600; // initially 600 seconds (= 10 minutes)
      private bool noSleepEnabled;

      /// <summary>
      /// Status text keyed by tab page Name, e.g. infoPage.Name, so each tab keeps its own
      /// record-count message.
      /// </summary>
      private readonly Dictionary<string, string> statusLabelTxt = new Dictionary<string, string>();
      /// <summary>
      /// Watches only the notes file for LastWrite changes, and only once the constructor has
      /// enabled raising events.
      /// </summary>
      private readonly FileSystemWatcher notesWatcher = new FileSystemWatcher();
      /// <summary>
      /// Set to true only after all data has been loaded and every change handler has been
      /// subscribed, just before each filter runs for the first time.
      /// </summary>
      private bool filtersEnabled;
      private bool notesDirty = false;
      private bool noteSavingErrorReported;

      private bool isEventAlarmOpen = false;
      private bool isScheduleAlarmOpen = false;

      private bool isIdleProcEnabled;
      private bool isIdleNow;
      private bool doDbCleanup;

      private DataGridViewColumn lastContactGridSortColumn;
      private SortOrder lastContactGridSortOrder;

      private DataGridViewColumn lastEventGridSortColumn;
      private SortOrder lastEventGridSortOrder;

      private DataGridViewColumn lastScheduleGridSortColumn;
      private SortOrder lastScheduleGridSortOrder;

      private DataGridViewColumn lastPasswordGridSortColumn;
      private SortOrder lastPasswordGridSortOrder;

      /// <summary>
      /// Tells the balloon-closed handler which balloon was on screen; it is reset to NONE each
      /// time a balloon closes.
      /// </summary>
      private MainForm.NotifyBalloonTypes notifyBalloonType = MainForm.NotifyBalloonTypes.NONE;

      /// <summary>
      /// Shared separator used to join keywords into a single string.
      /// </summary>
      public const string KwJoinSeparator = "; ";

      private System.ComponentModel.IContainer components;
      private MenuStrip menuStrip;
      private ToolStripMenuItem fileToolStripMenuItem;
      private ToolStripMenuItem importToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator1;
      private ToolStripMenuItem printToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator2;
      private ToolStripMenuItem exitToolStripMenuItem;
      private ToolStripMenuItem toolsToolStripMenuItem;
      private ToolStripMenuItem optionsToolStripMenuItem;
      private ToolStripMenuItem helpToolStripMenuItem;
      private ToolStripMenuItem contentsToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator5;
      private ToolStripMenuItem aboutToolStripMenuItem;
      private StatusStrip statusStrip;
      private TabControl mainTabControl;
      private TabPage eventPage;
      private TabPage calendarPage;
      private DataGridView eventDataGrid;
      private Button eventAdd;
      private Button eventEdit;
      private Pabo.Calendar.MonthCalendar monthCalendar;
      private ToolTip toolTip;
      private TabPage contactPage;
      private TabPage schedulePage;
      private System.Windows.Forms.Timer timer;
      private BindingSource eventBindingSource;
      private DataGridView contactDataGrid;
      private DataGridView scheduleDataGrid;
      private BindingSource scheduleBindingSource;
      private BindingSource contactBindingSource;
      private ToolStripMenuItem iCalendarToolStripMenuItem;
      private ToolStripMenuItem contactsToolStripMenuItem;
      private GroupBox groupBox1;
      private CheckBox eventAllTypesCheckBox;
      private ComboBox eventTypeFilter;
      private TextBox eventName;
      private DblClickLabel label2;
      private DblClickLabel eventNameLabel;
      private Button eventDelete;
      private BindingSource eventtypeBindingSource;
      private ComboBox eventActive;
      private Button contactDelete;
      private GroupBox groupBox2;
      private TextBox contactPhone;
      private ComboBox contactActive;
      private TextBox contactName;
      private DblClickLabel phoneFilterLabel;
      private DblClickLabel nameFilterLabel;
      private Button contactEdit;
      private Button contactAdd;
      private DataGridViewTextBoxColumn ctName;
      private DataGridViewTextBoxColumn ctNick;
      private DataGridViewTextBoxColumn ctEmail;
      private DataGridViewTextBoxColumn ctMobile;
      private DataGridViewTextBoxColumn ctPhone;
      private DataGridViewTextBoxColumn ctId;
      private DataGridViewCheckBoxColumn Active;
      private Button scheduleDelete;
      private GroupBox groupBox3;
      private ComboBox scheduleActive;
      private TextBox scheduleDescription;
      private DblClickLabel schedDescrLabel;
      private Button scheduleEdit;
      private Button scheduleAdd;
      private Button calendarEditDay;
      private Button calendarAck;
      private Button calendarDelete;
      private Button calendarAddSchedule;
      private Button calendarAddEvent;
      private ToolStripStatusLabel recNrToolStripStatusLabel;
      private ToolStripStatusLabel datetimeToolStripStatusLabel;
      private TabPage notesPage;
      private TextBox notesTextBox;
      private CheckBox notesWrapTextCheck;
      private FolderBrowserDialog backupFolderBrowser;
      private ToolStripMenuItem backupToolStripMenuItem;
      private ToolStripMenuItem windowToolStripMenuItem;
      private ToolStripMenuItem contactsToolStripMenuItem1;
      private ToolStripMenuItem calendarToolStripMenuItem;
      private ToolStripMenuItem eventsToolStripMenuItem;
      private ToolStripMenuItem schedulesToolStripMenuItem;
      private ToolStripMenuItem notesToolStripMenuItem;
      private OpenFileDialog importDataFileDialog;
      private ToolStripSeparator toolStripSeparator3;
      private ToolStripMenuItem dateCalculatorToolStripMenuItem;
      private ToolStripMenuItem timerToolStripMenuItem;
      private TabPage passwordPage;
      private Button passwordDelete;
      private GroupBox groupBox4;
      private TextBox passwordUsername;
      private TextBox passwordName;
      private DblClickLabel passUsernameLabel;
      private DblClickLabel passNameFilterLabel;
      private Button passwordEdit;
      private Button passwordAdd;
      private DataGridView passwordDataGrid;
      private BindingSource passwordBindingSource;
      private ToolTip passwordToolTip;
      private ToolStripMenuItem passwordsToolStripMenuItem;
      private ToolStripMenuItem sunriseSunsetToolStripMenuItem;
      private Button lockPassPage;
      private DataGridViewTextBoxColumn pwName;
      private DataGridViewLinkColumn pwUrl;
      private DataGridViewTextBoxColumn pwUsername;
      private DataGridViewButtonColumn copyPasswordBtn;
      private DataGridViewButtonColumn showPasswordBtn;
      private DataGridViewTextBoxColumn pwPassword;
      private DataGridViewTextBoxColumn Guid;
      private DataGridViewTextBoxColumn pwId;
      private TabPage logPage;
      private Button logDelete;
      private GroupBox groupBox5;
      private TextBox logText;
      private DblClickLabel logTextLabel;
      private Button logEdit;
      private Button logAdd;
      private DataGridView logDataGrid;
      private ToolStripMenuItem logsToolStripMenuItem;
      private BindingSource logBindingSource;
      private ToolStripMenuItem licenseToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator6;
      private ToolStripSeparator toolStripSeparator7;
      private ToolStripMenuItem nameDaysToolStripMenuItem;
      private ContextMenuStrip contactsContextMenu;
      private ToolStripMenuItem sendemailToSelectedContactsToolStripMenuItem;
      private ContextMenuStrip alarmsContextMenu;
      private ToolStripMenuItem acknowledgeToolStripMenuItem;
      private DblClickLabel label1;
      private DateTimePicker logDateTo;
      private DateTimePicker logDateFrom;
      private ToolStripMenuItem passwordGeneratorToolStripMenuItem;
      private NotifyIcon notifyIcon;
      private ContextMenuStrip iconContextMenu;
      private ToolStripMenuItem openStripMenuItem;
      private ToolStripMenuItem viewstatusToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator9;
      private ToolStripMenuItem disableAlarmsWhenFullscreenApplicationRunningToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator10;
      private ToolStripMenuItem exittoolStripContextMenuItem;
      private ToolStripMenuItem showcalendarToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator4;
      private ToolStripMenuItem importWindowsContactsToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator11;
      private ToolStripMenuItem exportToolStripMenuItem1;
      private ToolStripMenuItem exportWindowsContactsToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator12;
      private ToolStripMenuItem checkForupdatesToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator13;
      private ToolStripMenuItem startCommunicatorToolStripMenuItem;
      private OpenFileDialog backupOpenFileDialog;
      private ToolStripMenuItem onlinestorageToolStripMenuItem;
      private ToolStripMenuItem idleProcessingToolStripMenuItem;
      private ToolStripStatusLabel idleToolStripStatusLabel;
      private TabPage infoPage;
      private Button infoDelete;
      private GroupBox groupBox6;
      private TextBox infoTitleFilter;
      private DblClickLabel infoSubjectLabel;
      private Button infoEdit;
      private Button infoAdd;
      private DataGridView infoDataGrid;
      private ToolStripMenuItem infoCenterToolStripMenuItem;
      private Button editKeywords;
      private GroupBox groupBox7;
      private Button clearKwList;
      private Button delKwFromList;
      private Button addKwToList;
      private RadioButton kwOrRadioButton;
      private RadioButton kwAndRadioButton;
      private ListBox selectedKwList;
      private ListBox kwList;
      private BindingSource infoBindingSource;
      private DataGridViewTextBoxColumn title;
      private DataGridViewTextBoxColumn keywords;
      private DataGridViewTextBoxColumn id;
      private ToolStripMenuItem enablenosleepModeToolStripMenuItem;
      private Button reloadNotes;
      private DataGridViewTextBoxColumn scDescr;
      private DataGridViewTextBoxColumn scCommand;
      private DataGridViewTextBoxColumn scNextOcc;
      private DataGridViewTextBoxColumn scObs;
      private DataGridViewTextBoxColumn scId;
      private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
      private DataGridViewTextBoxColumn logDateColumn;
      private DataGridViewTextBoxColumn logShortTxtColumn;
      private DataGridViewTextBoxColumn logIdColumn;
      private DataGridViewTextBoxColumn logTxtColumn;
      private DataGridViewTextBoxColumn evName;
      private DataGridViewTextBoxColumn evEventType;
      private DataGridViewTextBoxColumn evNextOcc;
      private DataGridViewTextBoxColumn evDaysLeft;
      private DataGridViewTextBoxColumn evAge;
      private DataGridViewTextBoxColumn evObs;
      private DataGridViewTextBoxColumn evId;
      private DataGridViewCheckBoxColumn evActive;
      private ToolStripMenuItem synchronizeToolStripMenuItem;
      private ToolStripMenuItem betweenTalveRelInstallationsToolStripMenuItem;
      private ToolStripMenuItem outlookContactsToolStripMenuItem;
      private ToolStripMenuItem googleContactsToolStripMenuItem;
      private ToolStripMenuItem googleCalendarToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator14;
      private OpenFileDialog dbSyncOpenFileDialog;
      private ToolStripMenuItem backupCompleteworkingDirectoryToolStripMenuItem;
      private ToolStripMenuItem backupXMLDatadumpToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator8;
      private ToolStripMenuItem restoreWorkingDirectoryToolStripMenuItem;
      private ToolStripMenuItem restoreFromXMLDataDumpToolStripMenuItem;
      private ToolStripMenuItem fileEncryptionToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator15;
      private ToolStripMenuItem compactDatabaseToolStripMenuItem;
      private ToolStripSeparator toolStripSeparator16;

      public MainForm() {
         InitializeComponent();
         // With an assembly version of 3.2, _version is "3", _productCode is "Reminder-V3", and
         // the caption ends in " 3.2".
         _version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
         _productCode = "Reminder-V" + _version;
         _productName = "lorsaRix Reminder";
         _webSite = "http://reminder-vendor.example/";
         _formCaption = _productName + " " + _version + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
         _companyName = "Dorlania Software";
         _trialDays = 30;

         // Gives the shared exception handler the product name before any load step below can
         // fail.
         LorsaRix.Common.Gui.GuiException.ProgramName = _productName;

         crtDay = DateTime.Now;
         // SetIcon is given the current time here and again whenever sleep mode is toggled.
         SetIcon(crtDay);

         // With AutoloadLogMonthCnt = 3 and today = 15 May, the log range starts at 15 Feb 00:00
         // and ends at 15 May 23:59:59.
         logDateFrom.Value = crtDay.Date.AddMonths(-Properties.Settings.Default.AutoloadLogMonthCnt);
         logDateTo.Value = new DateTime(crtDay.Year, crtDay.Month, crtDay.Day, 23, 59, 59);

         // The Load calls have to run before the month view, the change handlers and the filters,
         // since all of these work on the loaded data.
         LoadEvents();
         LoadSchedules();
         LoadContacts();
         LoadPasswords();
         LoadLogs();
         LoadKeywords();
         LoadInfo();

         // Event type names are sorted and copied into a list, so the combo box binds to a fixed
         // list and does not re-run the query.
         eventtypeBindingSource.DataSource = Program.TrEnt.Event_types.OrderBy(x => x.Name).Select(x => x.Name).ToList();

         // Each active-state combo box starts at its first entry; this is set before
         // filtersEnabled becomes true.
         contactActive.SelectedIndex = 0;
         eventActive.SelectedIndex = 0;
         scheduleActive.SelectedIndex = 0;

         // The month has to be loaded before the calendar selects today's date inside it.
         LoadMonth(this.crtDay.Year, this.crtDay.Month);
         monthCalendar.SelectDate(this.crtDay);
         // A culture whose week starts on Monday gives the calendar 2; every other culture gives
         // 1.
         monthCalendar.FirstDayOfWeek = Program.CrtCulture.DateTimeFormat.FirstDayOfWeek == DayOfWeek.Monday ? 2 : 1;
         bool notesLoaded = this.LoadNotes();

         notesWatcher.NotifyFilter = NotifyFilters.LastWrite;
         notesWatcher.IncludeSubdirectories = false;
         // If the notes have no unsaved edits, the file reloads without asking; otherwise the user
         // chooses. The watcher raises events off the UI thread, so LoadNotes is marshalled back
         // with Invoke.
         notesWatcher.Changed += delegate {
            if (!this.notesDirty || Alerts.Ask("Notes file was changed, reload it?")) {
               this.Invoke(new Action(()=> {
                  this.LoadNotes();
               }));
            }
         };
         // The watcher is pointed at the notes file only if it loaded and autodetection is on;
         // otherwise it never raises events.
         if (notesLoaded && TalveRel.Properties.Settings.Default.AutodetectNotesChanges) {
            notesWatcher.Path = Path.GetDirectoryName(Program.NotesFile);
            notesWatcher.Filter = Path.GetFileName(Program.NotesFile);
            notesWatcher.EnableRaisingEvents = true;
         }
         // Restores the last active tab and records it as the starting value of
         // lastNotPasswordPage.
         mainTabControl.SelectedIndex = Properties.Settings.Default.ActiveTab;
         this.lastNotPasswordPage = mainTabControl.SelectedTab;

         // register for being notified for entity changes (when they are not occurring via this form)
         Program.TrEnt.ContactChanged += 
            delegate() {
               // The contact grid is reloaded and its current filter reapplied.
               LoadContacts();
               ContactFilter();
            };
         Program.TrEnt.EventChanged += 
            delegate() {
               // An event change also reloads the visible calendar month and recomputes the first
               // alarms.
               LoadEvents();
               EventFilter();
               ReloadMonth(monthCalendar.ActiveMonth.Year, monthCalendar.ActiveMonth.Month);
               Program.TrEnt.FindFirstAlarms();
            };
         Program.TrEnt.ScheduleChanged += 
            delegate() {
               // Schedules appear in the calendar only when ShowSchedulesInCalendar is set, so
               // only then is the month reloaded; the first alarms are recomputed either way.
               LoadSchedules();
               ScheduleFilter();
               if (TalveRel.Properties.Settings.Default.ShowSchedulesInCalendar) {
                  ReloadMonth(monthCalendar.ActiveMonth.Year, monthCalendar.ActiveMonth.Month);
               }
               Program.TrEnt.FindFirstAlarms();
            };
         Program.TrEnt.LogChanged += 
            delegate() {
               LoadLogs();
               LogFilter();
            };
         Program.TrEnt.PasswordChanged += 
            delegate() {
               LoadPasswords();
               PasswordFilter();
            };
         Program.TrEnt.KeywordChanged +=
            delegate() {
               // A keyword change only rewrites the info tab's status text, e.g. "12 info entry
               // shown from a total of 40, there are 7 keywords", and refreshes the label.
               this.LoadKeywords();
               this.statusLabelTxt[infoPage.Name] = string.Format("{0} info entry shown from a total of {1}, there are {2} keywords", infoDataGrid.Rows.Count, this.infoFields.Count(), kwList.Items.Count);
               this.SetRecCntStatusLabel();
            };
         Program.TrEnt.InfoChanged += 
            delegate() {
               LoadInfo();
               InfoFilter();
            };

         // The filters are enabled and applied last, after every data set and combo box is in
         // place.
         this.filtersEnabled = true;
         EventFilter();
         ContactFilter();
         ScheduleFilter();
         LogFilter();
         PasswordFilter();
         InfoFilter();

         // The wheel handler is attached to the form and only acts when the pointer is over the
         // tab header strip.
         this.MouseWheel += new MouseEventHandler(mainTabControl_MouseWheel);

         // Runs the name-day check at most once per calendar day, whenever the stored last alarm
         // date differs from today.
         if (TalveRel.Properties.Settings.Default.LastNamedayAlarm.Date != this.crtDay.Date)
            this.NamedayCheck();

         // Passing true lets a configured startup check fire after the short 20,000 delay rather
         // than after the full hourly interval.
         this.SetUpdateCheck(true);
         this.initialLastChanged = Program.TrEnt.LastChangeDate;

         //start idle processing
         this.isIdleProcEnabled = TalveRel.Properties.Settings.Default.IdleProcessingEnabled;
         // Any unit other than exactly "seconds" counts as minutes: 5 minutes gives 300, while 5
         // "seconds" gives 5.
         if (this.isIdleProcEnabled)
            this.idleStart = (uint)(TalveRel.Properties.Settings.Default.IdleStartTime * (TalveRel.Properties.Settings.Default.IdleStartUnit != "seconds" ? 60 : 1));
         this.idleToolStripStatusLabel.Visible = this.isIdleProcEnabled;

         // When missed schedules are not to be run, each active schedule whose next occurrence is
         // before now is moved forward instead.
         if (!TalveRel.Properties.Settings.Default.RunMissedSchedulesOnStartup) {
            //advance schedules appearing to be in the past
            List<Schedule> passedSchedules = Program.TrEnt.Schedules.Where(x => x.Alarm.Active && x.Alarm.Next_occurrence < crtDay).ToList();
            if (passedSchedules.Count > 0) {
               foreach (Schedule sch in passedSchedules) {
                  // The loop advances at least once and repeats until the alarm is inactive or
                  // lies in the future; an auto-delete alarm that became inactive is removed, and
                  // the loop then stops.
                  do {
                     sch.Alarm.SetNextOccurrence();
                     if (sch.Alarm.Autodelete && !sch.Alarm.Active) {
                        Program.TrEnt.Alarms.Remove(sch.Alarm);
                        break;
                     }
                  }
                  while (sch.Alarm.Active && sch.Alarm.Next_occurrence < crtDay);
               }
               // All advanced schedules are saved with a single SaveChanges call, and only if at
               // least one was found.
               Program.TrEnt.SaveChanges(enableAutogenerateFieldsOnAdd: true);
            }
         }
      }

      private void MainForm_Load(object sender, EventArgs e) {
         // The timer starts before the optional minimise and the licence dialog, so it runs even
         // while the nag dialog is open.
         timer.Start();

         if (TalveRel.Properties.Settings.Default.StartMinimized) {
            HideMainWindow();
            // Memory is flushed only after the window has been hidden at startup.
            WindowOps.FlushMemory();
         }

         try {
            // The two empty strings are passed to the licensing library as given.
            LicensingLibrary lic = new LicensingLibrary(_productCode, _productName, _webSite, string.Empty, string.Empty);
            lic.TrialDays = _trialDays;
            lic.CheckLicense();

            // An unlicensed user sees the modal nag dialog, and the licence is checked again
            // afterwards. If that second check fails the application exits, and trial mode ends
            // only when the user is now licensed.
            if (!lic.LicensedUser) {
               new LorsaRix.Common.Gui.frmNag(lic, "http://reminder-vendor.example").ShowDialog(this);

               if (!lic.CheckLicense()) {
                  Application.Exit();
               }

               if (lic.LicensedUser) {
                  this._trialMode = false;
               }
            }
            else {
               this._trialMode = false;
            }
         }
         catch (Exception ex) {
            // A licensing failure is shown through the shared handler, and the form stays in trial
            // mode.
            LorsaRix.Common.Gui.GuiException.HandleException(ex);
         }
      }

      protected override void DefWndProc(ref Message m) {
         // see http://msdn.microsoft.com/en-us/library/system.windows.forms.form.defwndproc.aspx
         // to override windows message handler procedure
         // The WndProc method corresponds exactly to the WndProc function in Win32. Messages are passed to the WndProc method after being filtered through the PreProcessMessage method. The DefWndProc method calls the original WndProc of the window.

         // call restore method on message received by the other app instance
         if (m.Msg == Program.MessageId) {
            // switch on already running instance
            if (this.WindowState == FormWindowState.Minimized) {
               // When another instance sends Program.MessageId, a minimised window is restored;
               // otherwise the window is brought to the front and focused.
               this.RestoreMainWindow();
            }
            else {
               this.Activate();
               this.Focus();
            }
         }
         else {
            // Every other message goes to the default handling.
            base.DefWndProc(ref m);
         }
      }

      private void notifyIcon_BalloonTipClicked(object sender, EventArgs e) {
         // The comparison ignores case. Unless uploads are set to automatic, a balloon click
         // restores the window and opens online storage.
         if (TalveRel.Properties.Settings.Default.TrosUpload.ToUpper() != "AUTO") {
            this.RestoreMainWindow();
            OnlineStorage();
         }
      }

      private void notifyIcon_BalloonTipClosed(object sender, EventArgs e) {
         // Closing a data-update balloon restarts the periodic check countdown (onStartup = false)
         // and records when the user acknowledged it.
         if (this.notifyBalloonType == NotifyBalloonTypes.DATA_UPDATE) {
            SetUpdateCheck(false);
            TalveRel.Properties.Settings.Default.LastAckedUpdateCheck = DateTime.Now;
         }
         this.notifyBalloonType = NotifyBalloonTypes.NONE;
      }

      private void enablenosleepModeToolStripMenuItem_Click(object sender, EventArgs e) {
         // Flips the current state, so each click toggles no-sleep mode.
         this.SleepModeChanger(!this.noSleepEnabled);
      }

      private void SleepModeChanger(bool enabled) {
         // Keeps the flag, the menu check mark and the tray icon in step with each other.
         this.noSleepEnabled = enabled;
         enablenosleepModeToolStripMenuItem.Checked = this.noSleepEnabled;
         SetIcon(DateTime.Now);
      }

      private void SetUpdateCheck(bool onStartup) {
         // Does nothing when there is neither a startup check nor a periodic one. Then
         // updateCheckEnabled and timeToUpdateCheck keep their earlier values.
         if ((onStartup && TalveRel.Properties.Settings.Default.TrosCheckOnStart) || TalveRel.Properties.Settings.Default.TrosCheckEvery > 0) {
            this.updateCheckEnabled = true;
            if (onStartup && TalveRel.Properties.Settings.Default.TrosCheckOnStart) {
               // The startup case takes priority: 20 * 1000 = 20,000, even if a periodic interval
               // is also set.
               this.timeToUpdateCheck = 20 * 1000;
            }
            else {
               // TrosCheckEvery = 6 gives 6 * 3600 * 1000 = 21,600,000.
               this.timeToUpdateCheck = (TalveRel.Properties.Settings.Default.TrosCheckEvery) * 3600 * 1000;
            }
         }
      }

      private void MainForm_Resize(object sender, EventArgs e) {
         // change all elements of tabcontrol
         if (mainTabControl.Size.Width != 0 && mainTabControl.TabCount != 0) {
            // Splits the width, minus an 80-pixel margin, evenly over the tabs. Width 880 with 6
            // tabs gives 133 per tab; a width below 90 falls back to 10 / TabCount.
            mainTabControl.ItemSize = new Size(Math.Max(mainTabControl.Size.Width - 80, 10) / mainTabControl.TabCount, mainTabControl.ItemSize.Height);
         }
      }

      private void mainTabControl_MouseWheel(object sender, MouseEventArgs e) {
         // The hit test covers the tab control's full width but only its top 20 pixels, which is
         // where the tab headers are.
         if (e.X >= mainTabControl.Location.X && 
            e.X < mainTabControl.Location.X + mainTabControl.Width && 
            e.Y >= mainTabControl.Location.Y && 
            e.Y < mainTabControl.Location.Y + 20) {
            // One notch (Delta 120 with a scroll delta of 120) moves one tab. Scrolling up from
            // tab 0 of 7 gives (7 + 0 - 1) % 7 = 6, so the selection wraps to the last tab;
            // scrolling down gives 1.
            mainTabControl.SelectedIndex = (mainTabControl.TabCount + mainTabControl.SelectedIndex - e.Delta / (SystemInformation.MouseWheelScrollDelta)) % mainTabControl.TabCount;
            mainTabControl.Focus();
         }
      }

      private void HideMainWindow() {
         // The window is minimised and dropped from the taskbar before it is hidden, so it leaves
         // nothing on screen and stays reachable through the tray icon.
         this.WindowState = FormWindowState.Minimized;
         this.ShowInTaskbar = false;
         this.Hide();
      }

      private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
         // A user close is cancelled and the window goes to the tray, locking the password page
         // first when AutoLockPassPage is set.
         if (e.CloseReason == CloseReason.UserClosing) {
            // don't exit, just minimize the window
            e.Cancel = true;
            if (TalveRel.Properties.Settings.Default.AutoLockPassPage) {
               this.lockPassPage_Click(sender,e);
            }
            HideMainWindow();
         }
         // ExitAction runs for every close reason; it gets true only for a user close with no
         // pending database cleanup.
         this.ExitAction(!this.doDbCleanup && e.CloseReason == CloseReason.UserClosing);
         // With a pending cleanup the main database is cleaned and the application restarts.
         if (this.doDbCleanup) {
            CreateDB.Cleanup(Program.MainDbPath);
            Application.Restart();
         }
      }

      /// <summary>
      /// Builds the tray status text: the current time, a blank line, the first event, a blank
      /// line, then the first schedule, with "NONE" shown when either is missing.
      /// </summary>
      private string StatusMsg {
         get {
            StringBuilder s = new StringBuilder();
            // {1}{1} inserts two line breaks, which leaves a blank line before "First event: ".
            s.AppendFormat("Now: {0} {1}{1}First event: ", DateTime.Now.ToString("F", Program.CrtCulture), Environment.NewLine);
            if (Program.TrEnt.FirstEvent != null) {
               // All-day events show only the long date; other events also show the short time
               // before their name.
               s.AppendFormat("{0} {1} - {2}", Program.TrEnt.FirstEvent.Alarm.Next_occurrence.ToString("D", Program.CrtCulture), Program.TrEnt.FirstEvent.All_day?"":Program.TrEnt.FirstEvent.Alarm.Next_occurrence.ToString("t", Program.CrtCulture), Program.TrEnt.FirstEvent.Name);
            }
            else {
               s.Append("NONE");
            }

            s.AppendFormat("{0}{0}First schedule: ", Environment.NewLine);
            if (Program.TrEnt.FirstSchedule != null) {
               // The schedule line shows the date, the time, the quoted command and then its
               // arguments.
               s.AppendFormat("{0} {1} - \"{2}\" {3}", Program.TrEnt.FirstSchedule.Alarm.Next_occurrence.ToString("D", Program.CrtCulture), Program.TrEnt.FirstSchedule.Alarm.Next_occurrence.ToString("t", Program.CrtCulture), Program.TrEnt.FirstSchedule.Command, Program.TrEnt.FirstSchedule.Arguments);
            }
            else {
               s.Append("NONE");
            }

            return s.ToString();
         }
      } //StatusMsg

      private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
         // Application.Exit raises FormClosing with a reason other than UserClosing, so the window
         // is not hidden again and ExitAction gets false.
         Application.Exit();
      }
   }
}
