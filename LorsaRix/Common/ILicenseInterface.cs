namespace LorsaRix.Common
{
    /// <summary>
    /// Public face of the program's licence check, taken by the licence dialogs
    /// </summary>
    public interface ILicenseInterface
    {
        /// <summary>
        /// Text telling the outcome of the last check
        /// </summary>
        string AdditionalInfo { get; }

        /// <summary>
        /// Whether the last check found a full licence
        /// </summary>
        bool LicensedUser { get; }

        /// <summary>
        /// User name of the licence
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Licence key
        /// </summary>
        string License { get; set; }

        /// <summary>
        /// Text telling the trial days left
        /// </summary>
        string TrialMessage();

        /// <summary>
        /// Days left of the trial
        /// </summary>
        int TrialDaysLeft();

        /// <summary>
        /// Extends the trial when the extension code is right
        /// </summary>
        bool ExtendTrial(string trialExtension);

        /// <summary>
        /// Checks the licence, or the trial when there is none
        /// </summary>
        bool CheckLicense();
    }
}
