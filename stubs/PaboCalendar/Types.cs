// Stand-in for the day items, enums, event arguments and delegates of the Pabo.Calendar month
// calendar library (Pabo.Calendar.dll), which no package registry serves.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Pabo.Calendar
{
    /// <summary>How many days can be selected.</summary>
    public enum mcSelectionMode { One }

    /// <summary>How a day item repeats; None shows it on its own date only.</summary>
    public enum mcDayInfoRecurrence { None }

    /// <summary>The date format of the footer's today line.</summary>
    public enum mcTodayFormat { Long }

    /// <summary>Where the date number sits in a day cell.</summary>
    public enum mcItemAlign { TopCenter }

    /// <summary>The format of the weekday names.</summary>
    public enum mcDayFormat { Short }

    /// <summary>Where the week number sits in its cell.</summary>
    public enum mcWeeknumberAlign { Center }

    /// <summary>
    /// Text shown on one day of the calendar, with the objects it stands for.
    /// </summary>
    public class DateItem
    {
        public DateItem(int year, int month, int day)
        {
            Date = new DateTime(year, month, day);
        }

        public DateTime Date { get; }

        public string Text { get; set; } = "";

        /// <summary>The colour of <see cref="Text"/>; Empty uses the month's text colour.</summary>
        public Color TextColor { get; set; }

        public mcDayInfoRecurrence Pattern { get; set; }

        public List<object> AttachedObjList { get; } = new List<object>();
    }

    /// <summary>
    /// The day items of a calendar.
    /// </summary>
    public class DateItemCollection : List<DateItem>
    {
        /// <summary>Returns the index of the first item on the date of <paramref name="date"/>, or -1.</summary>
        public int IndexOf(DateTime date)
        {
            return FindIndex(i => i.Date == date.Date);
        }
    }

    public class MonthChangedEventArgs : EventArgs
    {
        public MonthChangedEventArgs(int year, int month)
        {
            Year = year;
            Month = month;
        }

        public int Year { get; }

        public int Month { get; }
    }

    /// <summary>Names a day by its short date string in the current culture.</summary>
    public class DayEventArgs : EventArgs
    {
        public DayEventArgs(string date)
        {
            Date = date;
        }

        public string Date { get; }
    }

    public class DayClickEventArgs : DayEventArgs
    {
        public DayClickEventArgs(string date) : base(date)
        {
        }
    }

    public class ClickEventArgs : EventArgs
    {
    }

    public delegate void MonthChangedEventHandler(object sender, MonthChangedEventArgs e);

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public delegate void DayEventHandler(object sender, DayEventArgs e);

    public delegate void ClickEventHandler(object sender, ClickEventArgs e);
}
