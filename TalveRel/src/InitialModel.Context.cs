/*
 * Database-first Entity Framework context that exposes the tables as sets and wraps saving. New
 * rows that have a Guid property get a fresh Guid and matching creation and change dates, and
 * after the save each subscribed listener hears whether its kinds of rows changed. Notifications
 * can be switched off during bulk work; switching them back on rereads tracked rows from the store
 * and fires every listener. Disconnect closes the connection and releases SQLite pool handles so
 * database files can be replaced. FindFirstAlarms caches the earliest active schedule alarm and
 * event alarm.
 */
namespace TalveRel
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;

    public class TalveRelEntities : DbContext
    {
        public TalveRelEntities()
            : base("name=TalveRelEntities")
        {
        }

        /// <summary>
        /// Throwing here stops the model from being built from these classes; the mapping must come
        /// from the model named in the "TalveRelEntities" connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Alarm> Alarms { get; set; }
        public virtual DbSet<Contact> Contacts { get; set; }
        public virtual DbSet<Event_types> Event_types { get; set; }
        public virtual DbSet<Event> Events { get; set; }
        public virtual DbSet<Frequency> Frequencies { get; set; }
        public virtual DbSet<Info> Infoes { get; set; }
        public virtual DbSet<Keyword> Keywords { get; set; }
        public virtual DbSet<Log> Logs { get; set; }
        public virtual DbSet<Master_password> Master_password { get; set; }
        public virtual DbSet<Password> Passwords { get; set; }
        public virtual DbSet<Schedule> Schedules { get; set; }
        public virtual DbSet<DeletedObject> DeletedObjects { get; set; }

        public Schedule FirstSchedule { get; private set; }
        public Event FirstEvent { get; private set; }

        public DateTime FirstAlarmsDate { get; private set; }

        /// <summary>
        /// Each Max is run as a query; a table with no rows or only null dates gives
        /// DateTime.MinValue, so the result is MinValue when all five tables have none. Keywords,
        /// events and schedules are not part of this date.
        /// </summary>
        public DateTime LastChangeDate
        {
            get
            {
                List<DateTime> lastChangeDates = new List<DateTime>
                {
                    Alarms.Max(x => x.Change_date) ?? DateTime.MinValue,
                    Contacts.Max(x => x.Change_date) ?? DateTime.MinValue,
                    Logs.Max(x => x.Change_date) ?? DateTime.MinValue,
                    Passwords.Max(x => x.Change_date) ?? DateTime.MinValue,
                    Infoes.Max(x => x.Change_date) ?? DateTime.MinValue
                };
                return lastChangeDates.Max();
            }
        }


        /// <summary>
        /// Listeners get no details of what changed and must reload what they show.
        /// </summary>
        public delegate void ChangeNotificationDelegate();
        public event ChangeNotificationDelegate ContactChanged;
        public event ChangeNotificationDelegate EventTypeChanged;
        public event ChangeNotificationDelegate EventChanged;
        public event ChangeNotificationDelegate ScheduleChanged;
        public event ChangeNotificationDelegate PasswordChanged;
        public event ChangeNotificationDelegate LogChanged;
        public event ChangeNotificationDelegate KeywordChanged;
        public event ChangeNotificationDelegate InfoChanged;

        private bool enableNotifications = true;

        /// <summary>
        /// The collection lets finalizers of unreferenced connections run before the pools are
        /// cleared, so no pooled handle keeps the database file open.
        /// </summary>
        public void Disconnect()
        {
            Database.Connection.Close();
            GC.Collect();
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            // Mono's Application.Exit (also inside Restart) holds the open-form list while forms
            // close, and an undisposed form's finalizer waits for that list: the wait would never
            // end there. Those closes need none: the process ends, and restore paths disconnected
            // before replacing files.
            if (!System.Threading.Monitor.IsEntered(System.Windows.Forms.Application.OpenForms))
            {
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Every subscribed listener is fired, whether or not its data changed, in a fixed order.
        /// </summary>
        public void ReloadData()
        {
            ContactChanged?.Invoke();
            EventTypeChanged?.Invoke();
            EventChanged?.Invoke();
            ScheduleChanged?.Invoke();
            PasswordChanged?.Invoke();
            LogChanged?.Invoke();
            KeywordChanged?.Invoke();
            InfoChanged?.Invoke();
        }

        public void EnableNotifications()
        {
            enableNotifications = true;
            // Syncs write behind this context, so the rows it holds are read again first.
            var context = ((IObjectContextAdapter)this).ObjectContext;
            // Only Unchanged, non-relationship entries are overwritten from the store; Added,
            // Modified and Deleted entries keep their values.
            context.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, context.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged).Where(x => !x.IsRelationship).Select(x => x.Entity));
            ReloadData();
        }

        /// <summary>
        /// While this is off, SaveChanges neither checks for changes nor fires events, and nothing
        /// is queued; EnableNotifications makes up for that with a full reload.
        /// </summary>
        public void DisableNotifications() => enableNotifications = false;


        /// <summary>
        /// With false, added rows keep whatever Guid and dates the caller set.
        /// </summary>
        public int SaveChanges(bool enableAutogenerateFieldsOnAdd = true)
        {
            DateTime now = DateTime.Now;
            if (enableAutogenerateFieldsOnAdd)
            {
                var added = ChangeTracker.Entries().Where(x => x.State == EntityState.Added);
                foreach (var entry in added)
                {
                    // Any Guid or dates already on an added entity are overwritten, and all three
                    // values come from one timestamp.
                    if (entry.CurrentValues.PropertyNames.Contains("Guid"))
                    {
                        entry.CurrentValues.SetValues(new
                        {
                            Guid = System.Guid.NewGuid().ToString(),
                            Creation_date = now,
                            Change_date = now
                        });
                    }
                }
            }

            bool contactChanged;
            bool eventTypeChanged;
            bool eventChanged;
            bool scheduleChanged;
            bool logChanged;
            bool passwordChanged;
            bool keywordChanged;
            bool infoChanged;

            // Flags must be read before base.SaveChanges, which turns every entry Unchanged. A
            // flag is checked only when a listener is subscribed, which avoids needless
            // change-tracker work.
            if (enableNotifications)
            {
                contactChanged = ContactChanged != null && ChangeTracker.Entries<Contact>().Any(x => x.State != EntityState.Unchanged);
                eventTypeChanged = EventTypeChanged != null && ChangeTracker.Entries<Event_types>().Any(x => x.State != EntityState.Unchanged);
                // A changed Alarm counts as a change for both events and schedules.
                eventChanged = EventChanged != null && (ChangeTracker.Entries<Event>().Any(x => x.State != EntityState.Unchanged) || ChangeTracker.Entries<Alarm>().Any(x => x.State != EntityState.Unchanged));
                scheduleChanged = ScheduleChanged != null && (ChangeTracker.Entries<Schedule>().Any(x => x.State != EntityState.Unchanged) || ChangeTracker.Entries<Alarm>().Any(x => x.State != EntityState.Unchanged));
                passwordChanged = PasswordChanged != null && ChangeTracker.Entries<Password>().Any(x => x.State != EntityState.Unchanged);
                logChanged = LogChanged != null && ChangeTracker.Entries<Log>().Any(x => x.State != EntityState.Unchanged);
                keywordChanged = KeywordChanged != null && ChangeTracker.Entries<Keyword>().Any(x => x.State != EntityState.Unchanged);
                infoChanged = InfoChanged != null && ChangeTracker.Entries<Info>().Any(x => x.State != EntityState.Unchanged);
            }
            else // optymalizacja - wyeliminowanie generowania zbędnych zapytań
            {
                logChanged = passwordChanged = scheduleChanged = eventChanged = eventTypeChanged = contactChanged = keywordChanged = infoChanged = false;
            }

            // If the save throws, no event fires.
            int count = base.SaveChanges();

            // Events fire only after the save, so listeners reloading from the database see the
            // saved rows.
            if (contactChanged)
                ContactChanged.Invoke();
            if (eventTypeChanged)
                EventTypeChanged.Invoke();
            if (eventChanged)
                EventChanged.Invoke();
            if (scheduleChanged)
                ScheduleChanged.Invoke();
            if (passwordChanged)
                PasswordChanged.Invoke();
            if (logChanged)
                LogChanged.Invoke();
            if (keywordChanged)
                KeywordChanged.Invoke();
            if (infoChanged)
                InfoChanged.Invoke();

            return count;
        }

        /// <summary>
        /// The queries run on Program.TrEnt rather than on this instance. If neither an active
        /// schedule alarm nor an active event alarm exists, the date stays DateTime.MaxValue. For
        /// example, a schedule alarm at 10:00 and an event alarm at 09:00 give 09:00. On a tie, the
        /// schedule's date is kept.
        /// </summary>
        public void FindFirstAlarms()
        {
            FirstSchedule = Program.TrEnt.Schedules.Where(s => s.Alarm.Active).OrderBy(s => s.Alarm.Alarm_date).FirstOrDefault();
            FirstEvent = Program.TrEnt.Events.Where(e => e.Alarm.Active).OrderBy(e => e.Alarm.Alarm_date).FirstOrDefault();

            FirstAlarmsDate = DateTime.MaxValue;
            if (FirstSchedule != null)
                FirstAlarmsDate = FirstSchedule.Alarm.Alarm_date;
            if (FirstEvent != null && FirstEvent.Alarm.Alarm_date < FirstAlarmsDate)
                FirstAlarmsDate = FirstEvent.Alarm.Alarm_date;
        }
    }
}
