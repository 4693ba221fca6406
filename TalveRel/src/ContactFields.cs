namespace TalveRel
{
    /// <summary>
    /// Row of the contacts grid.
    /// </summary>
    public class ContactFields
    {
        public long Id { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        /// <summary>
        /// First and last name in the order of the ContactNameFormat setting.
        /// </summary>
        public string Name => ContactListItem.LFName(Lname, Fname);
        public string Nick { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public bool Active { get; set; }
    }
}
