namespace TalveRel
{
    /// <summary>
    /// Message template; {NAME} in Msg is replaced with the contact's name when sent.
    /// </summary>
    public class Message
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Msg { get; set; }
        public bool Active { get; set; }
    }
}
