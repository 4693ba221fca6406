using System;

namespace TalveRel
{
    /// <summary>
    /// Password entity, for internal use (use PasswordFields for display)
    /// </summary>
    public class Password
    {
        /// <summary>
        /// Password ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Password Guid
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// Password name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// Username
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// Secure encrypted password
        /// </summary>
        public string Password1 { get; set; }
/// <summary>
        /// Miscellaneous infos
        /// </summary>
        public string Obs { get; set; }
        /// <summary>
        /// If true do not sync this password with mobile version or TotalPasswords
        /// </summary>
        public bool Do_not_sync { get; set; }
        /// <summary>
        /// Creation date
        /// </summary>
        public DateTime? Creation_date { get; set; }
        /// <summary>
        /// Date of last change
        /// </summary>
        public DateTime? Change_date { get; set; }
    }

    /// <summary>
    /// Password display properties
    /// </summary>
    /// <remarks>The Guid internally is a Guid, but it is useful to have it
    /// in a simple string format for binding in the grid</remarks>
    public class PasswordFields
    {
        /// <summary>
        /// Password name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// Username
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// Password (clear text)
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Password ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Guid of the password
        /// </summary>
        public string StrGuid { get; set; }
        /// <summary>
        /// Guid of the password (as Guid type)
        /// </summary>
        public Guid Guid => Guid.Parse(StrGuid);
    }
}
