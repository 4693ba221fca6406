/*
 * Static calendar helpers: Western and Orthodox Easter and Pentecost for a year, the nth or last
 * weekday of a month, and hour conversion between 24-hour and 12-hour forms. The methods keep no
 * state, and the DateTime constructor throws for years outside 1 to 9999.
 */
using System;

namespace TalveRel
{
    public static class DateCalc
    {
        /// <summary>
        /// Gregorian computus. Example year 2000: a = 5, b = 20, c = 119 % 30 = 29, d = 28, e = 28
        /// - 2515 % 7 + 28 = 54, which exceeds 31, giving April 23 at 00:00.
        /// </summary>
        public static DateTime EasterSunday(int year)
        {
            // http://en.wikipedia.org/wiki/Computus
            int a = year % 19;
            int b = year / 100;
            int c = (b - b / 4 - (8 * b + 13) / 25 + 19 * a + 15) % 30;
            // Lowers c by one only when c is 29, or when c is 28 and a is above 10; otherwise d
            // equals c.
            int d = c - (c / 28) * (1 - (c / 28) * (29 / (c + 1)) * ((21 - a) / 11));
            // e is the day counted from March 1; values above 31 fall in April.
            int e = d - ((year + year / 4 + d + 2 - b + b / 4) % 7) + 28;
            int m=3;
            if (e > 31)
            {
                ++m;
                e -= 31;
            }
            return new DateTime(year, m, e);
        }

        public static DateTime Pentecost(int year)
        {
            return EasterSunday(year).AddDays(49);
        }
        
        /// <summary>
        /// Julian computus shifted by 13 days to the Gregorian calendar, a fixed offset that holds
        /// for 1900 to 2099. Example 2000: g = 20, s = 6, March 22 plus 26 days is April 17, plus
        /// 13 is April 30.
        /// </summary>
        public static DateTime OrthodoxEasterSunday(int year)
        {
            int g = (19 * (year % 19) + 15) % 30;
            int s = (2 * (year % 4) + 4 * (year % 7) + 6 * g + 6) % 7;
            DateTime theDate = new DateTime(year, 3, 22);
            theDate = theDate.AddDays(g + s);
            return theDate.AddDays(13);
        }

        public static DateTime OrthodoxPentecost(int year)
        {
            return OrthodoxEasterSunday(year).AddDays(49);
        }
        
        /// <summary>
        /// dayOfWeek runs 1 to 7 with 7 for Sunday, since 7 % 7 matches DayOfWeek.Sunday;
        /// posInMonth is 1 to 4, or -1 for the last. Invalid values return ym unchanged. The result
        /// keeps ym's hour and minute with zero seconds.
        /// </summary>
        public static DateTime SpecialDay(DateTime ym, int dayOfWeek, int posInMonth)
        {
            // && binds tighter than ||, so zero and negatives other than -1 are rejected.
            if (dayOfWeek < 1 || dayOfWeek > 7 || posInMonth <= 0 && posInMonth != -1 || posInMonth > 4)
                return ym;
            DateTime res;
            if (posInMonth == -1)
            {
                res = new DateTime(ym.Year, ym.Month, DateTime.DaysInMonth(ym.Year, ym.Month), ym.Hour, ym.Minute, 0);
                while (Convert.ToInt32(res.DayOfWeek) != dayOfWeek % 7)
                    res = res.AddDays(-1);
            }
            else
            {
                res = new DateTime(ym.Year, ym.Month, 1, ym.Hour, ym.Minute, 0);
                while (Convert.ToInt32(res.DayOfWeek) != dayOfWeek % 7)
                    res = res.AddDays(1);
                // The first match falls within the first seven days, so even the fourth, 21 days
                // later, stays within the month.
                if (posInMonth > 1)
                    res = res.AddDays(7 * (posInMonth - 1));
            }
            return res;
        }

        /// <summary>
        /// Returns the hour 1 to 12 with 1 for PM and 0 for AM: midnight gives (12, 0), noon (12,
        /// 1), 15:00 (3, 1).
        /// </summary>
        public static Tuple<int, int> Time24To12(DateTime dt)
        {
            if (dt.Hour == 0)
                return new Tuple<int, int>(12, 0);
            if (dt.Hour < 12)
                return new Tuple<int, int>(dt.Hour, 0);
            if (dt.Hour == 12)
                return new Tuple<int, int>(12, 1);
            return new Tuple<int, int>(dt.Hour - 12, 1);
        }

        /// <summary>
        /// Inverse of Time24To12: 12 AM gives 0, 12 PM gives 12, 3 PM gives 15; Item2 is 0 in every
        /// branch.
        /// </summary>
        public static Tuple<int, int> Time12To24(int h, int pm)
        {
            if (pm == 0)
            {
                if (h == 12)
                    return new Tuple<int, int>(0, 0);
                return new Tuple<int, int>(h, 0);
            }
            // PM
            if (h == 12)
                return new Tuple<int, int>(12, 0);
            return new Tuple<int, int>(h + 12, 0);
        }
    }
}
