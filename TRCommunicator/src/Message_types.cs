namespace TalveRel
{
    /// <summary>
    /// Way a message is delivered: "email", "print" or "save_pdf".
    /// </summary>
    public class Message_types
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Obs { get; set; }
    }
}
