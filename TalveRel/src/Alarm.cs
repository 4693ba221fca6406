/*
 * Works out when an alarm goes off. It can list the days of a month that an alarm falls on, find
 * its first future occurrence and step from one occurrence to the next. The Frequency.Name string
 * picks the rule in each switch, and any unknown name throws. Holidays collects weekend days plus
 * the days of day-off events and caches them per month; it gets those days by calling DayOfAlarm
 * on the events' alarms, and "workdays" alarms skip them. SetFirstOccurrence seeds Next_occurrence
 * from Start_date, and SetNextOccurrence then advances it one step at a time. Whenever
 * Next_occurrence moves, Alarm_date is set to it minus Alarm_lead_time minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalveRel
{
    public class Alarm
    {
        /// <summary>
        /// Day lists keyed by year and two-digit month, e.g. March 2024 gives "202403". Each key is
        /// built once and then reused on later calls.
        /// </summary>
        static readonly Dictionary<string, List<int>> holidays = new Dictionary<string, List<int>>();

        public long Id { get; set; }
        public string Guid { get; set; }
        public long Frequency_id { get; set; }
        /// <summary>
        /// Interval multiplier: days for daily and workdays, weeks for weekly, months for monthly,
        /// years for yearly.
        /// </summary>
        public int Step { get; set; }
        /// <summary>
        /// When both this and Pos_in_month are set, monthly and yearly alarms take their day from
        /// DateCalc.SpecialDay instead of a fixed day number.
        /// </summary>
        public int? Day_of_week { get; set; }
        public int? Pos_in_month { get; set; }
        public DateTime Creation_date { get; set; }
        public DateTime? Change_date { get; set; }
        public DateTime Start_date { get; set; }
        public DateTime? End_date { get; set; }
        /// <summary>
        /// The pending occurrence; DayOfAlarm also uses it as the anchor that aligns stepped
        /// series.
        /// </summary>
        public DateTime Next_occurrence { get; set; }
        /// <summary>
        /// Minutes added to Easter Sunday for the two Easter frequencies.
        /// </summary>
        public int Delta { get; set; }
        public DateTime Alarm_date { get; set; }
        public int Alarm_lead_time { get; set; }
        /// <summary>
        /// False makes DayOfAlarm return no days; set to false once the series runs past End_date.
        /// </summary>
        public bool Active { get; set; }
        public bool Do_not_sync { get; set; }
        public bool Autodelete { get; set; }
        public string Obs { get; set; }

        public virtual Frequency Frequency { get; set; }
        public virtual Event Event { get; set; }
        public virtual Schedule Schedule { get; set; }
        public virtual ICollection<Contact> Contacts { get; set; }

        public Alarm()
        {
            // Starts as an empty set, so callers can add contacts without a null check.
            Contacts = new HashSet<Contact>();
        }

        /// <summary>
        /// Returns the cached list instance itself, so changes a caller makes to it also change the
        /// cache.
        /// </summary>
        static public List<int> Holidays(int year, int month)
        {
            var holidayKey = string.Format("{0}{1:00}", year, month);
            if (!holidays.ContainsKey(holidayKey))
            {
                var holidayDays = new List<int>();
                var firstDay = new DateTime(year, month, 1);
                // Walks until the month rolls over; for February 2024 the loop stops at March 1.
                for (var day = firstDay; day.Month == month; day = day.AddDays(1))
                {
                    // set Saturdays and Sundays as holidays
                    if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                        holidayDays.Add(day.Day);
                }

                // Each day-off event contributes the days its own alarm falls on. A day that is
                // both a weekend and an event day appears twice, which is harmless because callers
                // only test Contains.
                foreach (var a in Program.TrEnt.Events.Where(e => e.Event_types.Is_day_off).Select(e => e.Alarm))
                {
                    // A workdays alarm here would call Holidays again for this same key before the
                    // key is stored, and the two calls would recurse without end.
                    if (a.Frequency.Name == "workdays")
                        throw new InvalidOperationException("Holiday can't have workday frequency");

                    var dayOfAlarm = a.DayOfAlarm(year, month);
                    if (dayOfAlarm.Count > 0)
                    {
                        holidayDays.AddRange(dayOfAlarm);
                    }
                }
                holidays.Add(holidayKey, holidayDays);
            }

            return holidays[holidayKey];
        }

        /// <summary>
        /// Gives the day numbers in the month when the alarm fires. These are limited by Start_date
        /// and End_date, and always clipped to the month's length.
        /// </summary>
        public List<int> DayOfAlarm(int year, int month)
        {
            var days = new List<int>();
            if (!Active) return days;

            // The series starts after the last second of the month, or it ended before its first
            // midnight.
            if (Start_date > new DateTime(year, month, DateTime.DaysInMonth(year, month), 23, 59, 59) ||
                (End_date != null && End_date < new DateTime(year, month, 1, 0, 0, 0)))
                return days;

            // The last day the series may use this month. With End_date 2024-05-10, May 2024 gives
            // 10 and April 2024 gives 30.
            var endDay = End_date != null && End_date.Value.Year == year && End_date.Value.Month == month ? End_date.Value.Day : DateTime.DaysInMonth(year, month);

            switch (Frequency.Name)
            {
                case "one time":
                    // Only the single stored occurrence counts, and only in its own month.
                    if (Next_occurrence.Year == year &&
                        Next_occurrence.Month == month)
                    {
                        days.Add(Next_occurrence.Day);
                    }
                    break;
                case "daily":
                    // Starts at the first of the month, or at Start_date if the series begins
                    // later in it.
                    var day0 = new DateTime(year, month, 1);

                    if (day0 < Start_date)
                    {
                        day0 = Start_date;
                    }

                    // Moves forward day by day until the distance to Next_occurrence, in either
                    // direction, is a multiple of Step. With Step 3 and Next_occurrence on June 5,
                    // June 1 is 4 days away and June 2 is 3, so the series runs 2, 5, 8, …, 29. If
                    // no such day falls in the month, the list comes back empty.
                    while (true)
                    {
                        // .Date drops the time of day, so a Start_date with a time still lines up
                        // on whole days.
                        var timeSpan = Next_occurrence.Date - day0.Date;
                        if (Math.Abs(timeSpan.Days) % Step == 0)
                        {
                            break;
                        }

                        day0 = day0.AddDays(1);
                        if (day0.Month != month) return days;
                    }

                    // Steps by Step from the aligned day up to endDay.
                    for (var d = day0.Day; d <= endDay; d += Step)
                    {
                        days.Add(d);
                    }

                    break;
                case "workdays":
                    var day1 = new DateTime(year, month, 1);

                    if (day1 < Start_date)
                    {
                        day1 = Start_date;
                    }

                    while (true)
                    {
                        var timeSpan = Next_occurrence.Date - day1.Date;
                        if (Math.Abs(timeSpan.Days) % Step == 0)
                        {
                            break;
                        }

                        day1 = day1.AddDays(1);
                        if (day1.Month != month) return days;
                    }

                    // Aligned exactly like daily; days that Holidays lists for this month are then
                    // dropped.
                    for (var d = day1.Day; d <= endDay; d += Step)
                    {
                        if (!Holidays(year, month).Contains(d)) days.Add(d);
                    }

                    break;
                case "weekly":
                    var day3 = new DateTime(year, month, 1);
                    if (day3 < Start_date)
                    {
                        day3 = Start_date;
                    }

                    // Step 2 gives a 14-day stride, and alignment and stepping both use it.
                    var stride = 7 * Step;
                    while (true)
                    {
                        var timeSpan = Next_occurrence.Date - day3.Date;
                        if (Math.Abs(timeSpan.Days) % stride == 0)
                        {
                            break;
                        }

                        day3 = day3.AddDays(1);
                        if (day3.Month != month) return days;
                    }
                    for (var d = day3.Day; d <= endDay; d += stride)
                    {
                        days.Add(d);
                    }
                    break;
                case "monthly":
                    // The count of months between the queried month and Next_occurrence's month
                    // must be a multiple of Step. With Next_occurrence in March 2024 and Step 2,
                    // January 2025 gives |1 − 3 + 12| = 10, so that month is included.
                    if (Step == 1 || Math.Abs(month - Next_occurrence.Month + (year - Next_occurrence.Year) * 12) % Step == 0)
                        if (Day_of_week != null && Pos_in_month != null)
                            days.Add(DateCalc.SpecialDay(new DateTime(year, month, 1), (int)Day_of_week, (int)Pos_in_month).Day);
                        else
                            days.Add(Next_occurrence.Day);
                    // The day is clipped to the month's length before it is compared with endDay,
                    // so a day 31 in April is checked as 30.
                    days.RemoveAll(d => Math.Min(d, DateTime.DaysInMonth(year, month)) > endDay);
                    break;
                case "yearly":
                    // Only Next_occurrence's month qualifies, and only in years that are a
                    // multiple of Step from its year.
                    if (Next_occurrence.Month == month && (Step == 1 || (year - Next_occurrence.Year) % Step == 0))
                        if (Day_of_week != null && Pos_in_month != null)
                            days.Add(DateCalc.SpecialDay(new DateTime(year, month, 1), (int)Day_of_week, (int)Pos_in_month).Day);
                        else
                            days.Add(Next_occurrence.Day);
                    days.RemoveAll(d => Math.Min(d, DateTime.DaysInMonth(year, month)) > endDay);
                    break;
                case "Easter-yearly":
                    // A Delta of −2880 minutes moves the date two days earlier. The day is
                    // reported only if the shifted date is still in this month.
                    var easterDate = DateCalc.EasterSunday(year);
                    if (Delta != 0)
                        easterDate = easterDate.AddMinutes(Delta);
                    if (easterDate.Month == month)
                        days.Add(easterDate.Day);
                    break;
                case "OrthodoxEaster-yearly":
                    var orthodoxEasterDate = DateCalc.OrthodoxEasterSunday(year);
                    if (Delta != 0)
                        orthodoxEasterDate = orthodoxEasterDate.AddMinutes(Delta);
                    if (orthodoxEasterDate.Month == month)
                        days.Add(orthodoxEasterDate.Day);
                    break;
                default:
                    throw new Exception("Unknown alarm frequency");
            }

            // Days past the month's end, such as a monthly day 31 queried for April, are removed
            // and the month's last day is added in their place.
            var daysInMonth = DateTime.DaysInMonth(year, month);
            if (days.Count == 0 || daysInMonth == 31 || days.Max() <= daysInMonth)
                return days;
            for (var d = daysInMonth + 1; d <= 31; d++)
                days.Remove(d);
            if (!days.Contains(daysInMonth))
                days.Add(daysInMonth);
            return days;
        }

        /// <summary>
        /// A Start_date in the future is itself the first occurrence. Otherwise Next_occurrence is
        /// advanced from Start_date until it lies after now.
        /// </summary>
        public DateTime SetFirstOccurrence()
        {
            var now = DateTime.Now;
            Next_occurrence = Start_date;

            if (Start_date > now)
            {
                Alarm_date = Next_occurrence.AddMinutes(-Alarm_lead_time);
                return Next_occurrence;
            }

            switch (Frequency.Name)
            {
                case "one time":
                    // A one-time alarm stays at Start_date even when that moment has passed.
                    break;
                case "daily":
                    while (Next_occurrence <= now)
                        Next_occurrence = Next_occurrence.AddDays(Step);
                    break;
                case "workdays":
                    // Each Step is taken from the date after any earlier holiday shift. Holidays
                    // is asked for the new date's own year and month, so a shift can cross into
                    // the next month.
                    while (Next_occurrence <= now)
                    {
                        Next_occurrence = Next_occurrence.AddDays(Step);
                        while (Holidays(Next_occurrence.Year, Next_occurrence.Month).Contains(Next_occurrence.Day))
                            Next_occurrence = Next_occurrence.AddDays(1);
                    }
                    break;
                case "weekly":
                    while (Next_occurrence <= now)
                        Next_occurrence = Next_occurrence.AddDays(7 * Step);
                    break;
                case "monthly":
                    // Each step counts from Start_date, so a day clipped in a short month is not
                    // carried on, and a weekday position is compared with now on its own day.
                    for (var n = 0; Next_occurrence <= now; n += Step)
                        Next_occurrence = Day_of_week != null && Pos_in_month != null ? DateCalc.SpecialDay(Start_date.AddMonths(n), (int)Day_of_week, (int)Pos_in_month) : Start_date.AddMonths(n);
                    if (Day_of_week != null && Pos_in_month != null)
                        Next_occurrence = DateCalc.SpecialDay(Next_occurrence, (int)Day_of_week, (int)Pos_in_month);
                    else
                    {
                        // Rebuilds the date from Start_date's day, clipped to the month's length,
                        // and its time. A series started on the 31st that lands in April gives
                        // April 30.
                        Next_occurrence = new DateTime(Next_occurrence.Year,
                            Next_occurrence.Month,
                            Start_date.Day > DateTime.DaysInMonth(Next_occurrence.Year, Next_occurrence.Month) ?
                            DateTime.DaysInMonth(Next_occurrence.Year, Next_occurrence.Month) : Start_date.Day,
                            Start_date.Hour,
                            Start_date.Minute,
                            Start_date.Second);
                    }
                    break;
                case "yearly":
                    for (var n = 0; Next_occurrence <= now; n += Step)
                        Next_occurrence = Day_of_week != null && Pos_in_month != null ? DateCalc.SpecialDay(Start_date.AddYears(n), (int)Day_of_week, (int)Pos_in_month) : Start_date.AddYears(n);
                    if (Day_of_week != null && Pos_in_month != null)
                        Next_occurrence = DateCalc.SpecialDay(Next_occurrence, (int)Day_of_week, (int)Pos_in_month);
                    else
                    {
                        // Same clipping by year: a Feb 29 start gives Feb 28 in a common year.
                        Next_occurrence = new DateTime(Next_occurrence.Year,
                            Next_occurrence.Month,
                            Start_date.Day > DateTime.DaysInMonth(Next_occurrence.Year, Next_occurrence.Month) ?
                            DateTime.DaysInMonth(Next_occurrence.Year, Next_occurrence.Month) : Start_date.Day,
                            Start_date.Hour,
                            Start_date.Minute,
                            Start_date.Second);
                    }
                    break;
                case "Easter-yearly":
                    // Ignores Start_date. If this year's Easter plus Delta has already passed,
                    // next year's is used.
                    Next_occurrence = DateCalc.EasterSunday(now.Year).AddMinutes(Delta);
                    if (Next_occurrence < now)
                        Next_occurrence = DateCalc.EasterSunday(now.Year + 1).AddMinutes(Delta);
                    break;
                case "OrthodoxEaster-yearly":
                    Next_occurrence = DateCalc.OrthodoxEasterSunday(now.Year).AddMinutes(Delta);
                    if (Next_occurrence < now)
                        Next_occurrence = DateCalc.OrthodoxEasterSunday(now.Year + 1).AddMinutes(Delta);
                    break;
                default:
                    throw new Exception("Unknown alarm frequency");
            }

            // The first occurrence falls after End_date, so Next_occurrence goes back to
            // Start_date and the alarm is switched off.
            if (End_date != null && End_date.Value < Next_occurrence)
            {
                Next_occurrence = Start_date;
                Active = false;
            }
            Alarm_date = Next_occurrence.AddMinutes(-Alarm_lead_time);
            return Next_occurrence;
        }

        /// <summary>
        /// Works out the occurrence after Next_occurrence without changing any state. It returns
        /// null for one-time alarms and for any result past End_date.
        /// </summary>
        public DateTime? CalculateNextOccurrence()
        {
            DateTime? nextOccurrence;
            switch (Frequency.Name)
            {
                case "one time":
                    return null;
                case "daily":
                    nextOccurrence = Next_occurrence.AddDays(Step);
                    break;
                case "workdays":
                    nextOccurrence = Next_occurrence.AddDays(Step);
                    // A candidate on a holiday moves forward one day at a time until it reaches a
                    // day not in Holidays.
                    while (Holidays(nextOccurrence.Value.Year, nextOccurrence.Value.Month).Contains(nextOccurrence.Value.Day))
                        nextOccurrence = nextOccurrence.Value.AddDays(1);
                    break;
                case "weekly":
                    nextOccurrence = Next_occurrence.AddDays(7 * Step);
                    break;
                case "monthly":
                    nextOccurrence = Next_occurrence.AddMonths(Step);
                    if (Day_of_week != null && Pos_in_month != null)
                        nextOccurrence = DateCalc.SpecialDay(nextOccurrence.Value, (int)Day_of_week, (int)Pos_in_month);
                    else
                    {
                        // The day comes from Start_date, not from the previous occurrence, so a
                        // series on the 31st goes Jan 31 → Feb 29 (2024) → Mar 31 instead of
                        // staying on the 29th.
                        nextOccurrence = new DateTime(nextOccurrence.Value.Year,
                            nextOccurrence.Value.Month,
                            Start_date.Day > DateTime.DaysInMonth(nextOccurrence.Value.Year, nextOccurrence.Value.Month) ?
                            DateTime.DaysInMonth(nextOccurrence.Value.Year, nextOccurrence.Value.Month) : Start_date.Day,
                            Start_date.Hour,
                            Start_date.Minute,
                            Start_date.Second);
                    }
                    break;
                case "yearly":
                    nextOccurrence = Next_occurrence.AddYears(Step);
                    if (Day_of_week != null && Pos_in_month != null)
                        nextOccurrence = DateCalc.SpecialDay(nextOccurrence.Value, (int)Day_of_week, (int)Pos_in_month);
                    else
                    {
                        nextOccurrence = new DateTime(nextOccurrence.Value.Year,
                            nextOccurrence.Value.Month,
                            Start_date.Day > DateTime.DaysInMonth(nextOccurrence.Value.Year, nextOccurrence.Value.Month) ?
                            DateTime.DaysInMonth(nextOccurrence.Value.Year, nextOccurrence.Value.Month) : Start_date.Day,
                            Start_date.Hour,
                            Start_date.Minute,
                            Start_date.Second);
                    }
                    break;
                case "Easter-yearly":
                    // Easter of the year after the current occurrence, shifted by Delta.
                    nextOccurrence = DateCalc.EasterSunday(Next_occurrence.Year + 1).AddMinutes(Delta);
                    break;
                case "OrthodoxEaster-yearly":
                    nextOccurrence = DateCalc.OrthodoxEasterSunday(Next_occurrence.Year + 1).AddMinutes(Delta);
                    break;
                default:
                    throw new Exception("Unknown alarm frequency");
            }

            return End_date != null && End_date.Value < nextOccurrence ? (DateTime?)null : nextOccurrence;
        }

        public DateTime SetNextOccurrence()
        {
            // A null result leaves Next_occurrence and Alarm_date unchanged and only deactivates
            // the alarm; the old Next_occurrence is still returned.
            var nextOccurrence = CalculateNextOccurrence();
            if (nextOccurrence != null)
            {
                Next_occurrence = nextOccurrence.Value;
                Alarm_date = nextOccurrence.Value.AddMinutes(-Alarm_lead_time);
            }
            else
            {
                Active = false;
            }
            return Next_occurrence;
        }

        /// <summary>
        /// Only Alarm_date moves, to <paramref name="minutes"/> minutes from now. Next_occurrence is untouched, so the
        /// series continues as before.
        /// </summary>
        public DateTime Snooze(decimal minutes)
        {
            // The decimal is converted to double for AddMinutes, so fractional minutes are kept.
            return Alarm_date = DateTime.Now.AddMinutes((double)minutes);
        }
    }
}
