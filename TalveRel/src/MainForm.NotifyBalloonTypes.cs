namespace TalveRel
{
    public sealed partial class MainForm
    {
        /// <summary>
        /// What the tray balloon currently shows: nothing, a data update notice or the status.
        /// </summary>
        private enum NotifyBalloonTypes
        {
            NONE,
            DATA_UPDATE,
            STATUS
        }
    }
}
