namespace TalveRel
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    /// <summary>
    /// Entity Framework context over the Communicator's SQLite database. Beyond the entity sets,
    /// it tells the views when groups or sent messages must be reloaded.
    /// </summary>
    public class TrCommEntities : DbContext
    {
        public TrCommEntities()
            : base("name=TrCommEntities")
        {
        }

        /// <summary>
        /// The mapping comes from the model named in the "TrCommEntities" connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<Group> Groups { get; set; }
        public virtual DbSet<Contact_group_map> Contact_group_map { get; set; }
        public virtual DbSet<Message> Messages { get; set; }
        public virtual DbSet<Message_types> Message_types { get; set; }
        public virtual DbSet<Message_history> Message_history { get; set; }
        public virtual DbSet<Setting> Settings { get; set; }

        public delegate void ChangeNotificationDelegate();
        public event ChangeNotificationDelegate GroupsChanged;
        public event ChangeNotificationDelegate SentMessagesChanged;

        public void ReloadGroups() => GroupsChanged?.Invoke();

        public void ReloadSentMessages() => SentMessagesChanged?.Invoke();
    }
}
