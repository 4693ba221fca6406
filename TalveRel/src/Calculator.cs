using System;
using System.Windows.Forms;

namespace TalveRel
{
    /// <summary>
    /// Date calculator: the days between two dates, and a date plus or minus a number of days.
    /// </summary>
    public partial class Calculator : Form
    {
        public Calculator()
        {
            InitializeComponent();
            fromDate.Value = toDate.Value = baseDate.Value = DateTime.Today;
        }

        /// <summary>
        /// Whole days from one date to the other, negative when "to" is earlier; times of day are
        /// ignored.
        /// </summary>
        internal static int DaysBetween(DateTime from, DateTime to) => (to.Date - from.Date).Days;

        private void interval_ValueChanged(object sender, EventArgs e)
        {
            daysBetween.Text = DaysBetween(fromDate.Value, toDate.Value) + " day(s)";
        }

        private void addDays_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                resultDate.Text = baseDate.Value.Date.AddDays((double)days.Value).ToString("D", Program.CrtCulture);
            }
            catch (ArgumentOutOfRangeException)
            {
                resultDate.Text = "out of range";
            }
        }

        private void close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
