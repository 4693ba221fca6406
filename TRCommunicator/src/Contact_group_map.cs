namespace TalveRel
{
    /// <summary>
    /// Many-to-many relationship between contacts and groups
    /// </summary>
    public class Contact_group_map
    {
        /// <summary>
        /// Contact_guid matches Contact.Guid, not Contact.Id, and no foreign key enforces it.
        /// </summary>
        public string Contact_guid { get; set; }    //The map is done with guid because these database objects are linked among different databases and using Guid instead of ID is much secure
        public long Group_id { get; set; }
        public virtual Group Group { get; set; }
    }
}
