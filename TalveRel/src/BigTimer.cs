using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Shows the timer's or the countdown's value in large text; the timer tool sets Contents on
    /// each tick.
    /// </summary>
    public partial class BigTimer : Form
    {
        public BigTimer()
        {
            InitializeComponent();
        }

        public string Contents
        {
            get { return display.Text; }
            set { display.Text = value; }
        }
    }
}
