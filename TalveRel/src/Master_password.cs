namespace TalveRel
{
    /// <summary>
    /// The single row holding the hash of the master password (see TrCrypto).
    /// </summary>
    public class Master_password
    {
        public long Id { get; set; }
        /// <summary>
        /// Base64 MD5 hash of the master password
        /// </summary>
        public string Password { get; set; }
    }
}
