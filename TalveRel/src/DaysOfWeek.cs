/*
 * Builds a Monday-first week of seven days named from the current culture's day names, and looks
 * days up by name, DayOfWeek or position. The static constructor fills the list once, so the names
 * are those of the culture active at first use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TalveRel
{
    static class DaysOfWeek
    {
        public struct Day { public string Name; public DayOfWeek DayOfWeek; public bool IsWeekDay; public int Index; }
        static readonly List<Day> days;

        static DaysOfWeek()
        {
            days = new List<Day>();
            // DayOfWeek values and DayNames both start with Sunday at 0, so i from 1 to 5 gives
            // Monday to Friday.
            for (int i = 1; i <= 5; i++)
                days.Add(new Day { Name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[i], DayOfWeek = (DayOfWeek)i, IsWeekDay = true, Index = i });
            days.Add(new Day { Name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[6], DayOfWeek = DayOfWeek.Saturday, IsWeekDay = false, Index = 6 });
            // Sunday takes Index 7, which puts it last when sorted by Index.
            days.Add(new Day { Name = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[0], DayOfWeek = DayOfWeek.Sunday, IsWeekDay = false, Index = 7 });
        }

        public static string[] DayNames { get { return days.OrderBy(d => d.Index).Select(d => d.Name).ToArray(); } }
        public static Day[] Days { get { return days.OrderBy(d => d.Index).ToArray(); } }

        public static Day GetDay(string name)
        {

            // Compares both sides lowercased, so "MONDAY" matches "Monday" in an English culture.
            var dayList = days.Where(d => d.Name.ToLower() == name.ToLower()).ToList();
            if (dayList.Count != 1)
                throw new InvalidDayException("Day named '" + name + "' not exists");

            return dayList.Single();
        }

        public static Day GetDay(DayOfWeek dow)
        {

            return days.Where(d => d.DayOfWeek == dow).Single();
        }
        public static Day GetDay(int index)
        {
            // Index runs from 1 to 7: for example, 7 returns Sunday and 0 throws.
            if (index < 1 || index > 7)
                throw new InvalidDayException(string.Format("Day with index '{0}' not exists", index));

            return days.Where(d => d.Index == index).Single();
        }
    }
}
