using System;
using System.Globalization;
using System.Windows.Forms;

namespace MonthCalendar.BbCsMonthCalendar
{
    /// <summary>
    /// A window that shows the month calendar at today.
    /// </summary>
    public partial class ShowCalendar : Form
    {
        public ShowCalendar()
        {
            InitializeComponent();
            // The calendar numbers weekdays from 1 = Sunday.
            calendar.FirstDayOfWeek = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 1;
            calendar.SelectDate(DateTime.Today);
        }
    }
}
