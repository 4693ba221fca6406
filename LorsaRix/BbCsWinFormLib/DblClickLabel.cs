using System.Windows.Forms;

namespace LorsaRix.BbCsWinFormLib
{
    /// <summary>
    /// Label that raises the standard Click and DoubleClick events
    /// </summary>
    public class DblClickLabel : Label
    {
        /// <summary>
        /// Creates the label with the standard click and double click behaviour switched on
        /// </summary>
        public DblClickLabel()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }
    }
}
