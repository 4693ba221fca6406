using System;
using System.Collections.Generic;

namespace TalveRel
{
    /// <summary>
    /// Entity class for a contact; the Guid, not the Id, identifies it across databases.
    /// </summary>
    public class Contact
    {
        public long Id { get; set; }
        /// <summary>
        /// Identifier across differents databases for Sync
        /// </summary>
        public string Guid { get; set; }
        /// <summary>
        /// Live ID for use with Live Connect
        /// </summary>
        public string Live_id { get; set; }
        /// <summary>
        /// Google contact ID for use with Google sync
        /// </summary>
        public string Google_id { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string Nick { get; set; }
        public string Web { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Additional emails, must contain just one per line
        /// </summary>
        public string Other_emails { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Additional phones, must contain just one per line
        /// </summary>
        public string Other_phones { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Other digital identifiers (web sites, user names), must contain just one per line
        /// </summary>
        public string Digital_ids { get; set; }
        public string Obs { get; set; }
        /// <summary>
        /// Important dates, must contain a description followed by an (optional) type tag and a time, one per line
        /// </summary>
        public string Important_dates { get; set; }
        public bool Active { get; set; }
        public bool Do_not_sync { get; set; }
        public DateTime? Creation_date { get; set; }
        public DateTime? Change_date { get; set; }

        /// <summary>
        /// Name in the ContactNameFormat order, as ContactListItem.Name; not mapped to a column
        /// </summary>
        public string FormattedName => ContactListItem.LFName(Lname, Fname);

        /// <summary>
        /// Navigation property
        /// </summary>
        public virtual ICollection<Alarm> Alarms { get; set; }

        /// <summary>
        /// Alarms starts empty so that navigation code never gets a null collection.
        /// </summary>
        public Contact()
        {
            this.Alarms = new HashSet<Alarm>();
        }
    }

    /// <summary>
    /// Flat row for contact lists, with display names built from the name format setting.
    /// </summary>
    public class ContactListItem
    {
        public bool Selected { get; set; }
        public string Lastname { get; set; }
        public string Firstname { get; set; }
        public string Nickname { get; set; }
        public string Name { get { return LFName(Lastname, Firstname); } }
        public string NameWithNick { get { return LFNName(Lastname, Firstname, Nickname); } }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string AddressLine
        {
            get
            {
                if (string.IsNullOrEmpty(this.Address)) return "";
                // Only Environment.NewLine is replaced, so a lone "\n" in an address is kept on
                // the line.
                return this.Address.Replace(System.Environment.NewLine, " ");
            }
        }
        public string Guid { get; set; }
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// The setting is read once and cached for the process, so later changes to
        /// ContactNameFormat are not seen until restart.
        /// </summary>
        private static bool? lastnameFirst;

        public static string LFName(string lname, string fname)
        {
            // Any value other than exactly "Lastname Firstname" gives first-name-first order.
            if (lastnameFirst == null)
                lastnameFirst = Properties.Settings.Default.ContactNameFormat == "Lastname Firstname";

            // Missing parts are not trimmed; a null first name with a last name "Doe" gives "Doe "
            // in lastname-first order.
            if (lastnameFirst.Value) return lname + " " + fname;
            else return fname + " " + lname;
        }

        public static string LFNName(string lname, string fname, string nick)
        {
            // A nick is appended only when it is set, for example "Doe John (JD)".
            if (string.IsNullOrEmpty(nick)) return LFName(lname, fname);
            return LFName(lname, fname) + " (" + nick + ")";
        }
    }
}
