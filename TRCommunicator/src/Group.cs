namespace TalveRel
{
    /// <summary>
    /// A named group of contacts; its members are the Contact_group_map rows.
    /// </summary>
    public class Group
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Obs { get; set; }
    }
}
