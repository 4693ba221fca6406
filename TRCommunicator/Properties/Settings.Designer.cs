namespace TalveRel.Properties
{
    /// <summary>
    /// User settings of the Communicator, kept in the per-user settings file.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// "Lastname Firstname" or "Firstname Lastname", as in TalveRel's options. Application
        /// scoped, as the Communicator has no options window: Save leaves it alone (Mono saves
        /// an unchanged user-scoped string as empty).
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("Lastname Firstname")]
        public string ContactNameFormat
        {
            get { return (string)this["ContactNameFormat"]; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool DoPrintMsg
        {
            get { return (bool)this["DoPrintMsg"]; }
            set { this["DoPrintMsg"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool DoEmailMsg
        {
            get { return (bool)this["DoEmailMsg"]; }
            set { this["DoEmailMsg"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool DoSavePdf
        {
            get { return (bool)this["DoSavePdf"]; }
            set { this["DoSavePdf"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string PdfFolder
        {
            get { return (string)this["PdfFolder"]; }
            set { this["PdfFolder"] = value; }
        }
    }
}
