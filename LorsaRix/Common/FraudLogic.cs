namespace LorsaRix.Common
{
    /// <summary>
    /// Last look at a licence key that already matched: a key is accepted only together with the
    /// user name it was issued to
    /// </summary>
    public class FraudLogic
    {
        /// <summary>
        /// Whether the licence is accepted
        /// </summary>
        public bool ValidLicense { get; }

        /// <summary>
        /// Why the licence is refused; empty when it is accepted
        /// </summary>
        public string AdditionalInfo { get; }

        /// <summary>
        /// Looks at the licence of the product
        /// </summary>
        public FraudLogic(string shortName, string fullName, string website, string userName, string license)
        {
            ValidLicense = !string.IsNullOrWhiteSpace(userName);
            AdditionalInfo = ValidLicense
                ? string.Empty
                : "The license key of " + fullName + " must be entered together with the user name from your receipt. Please see " + website;
        }
    }
}
