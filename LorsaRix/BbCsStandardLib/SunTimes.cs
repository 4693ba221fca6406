using System;

namespace LorsaRix.BbCsStandardLib
{
    /// <summary>
    /// Sunrise and sunset times by the standard almanac computation (zenith 90°50', i.e. the upper
    /// limb of the sun at the horizon with refraction), accurate to a minute or two.
    /// </summary>
    public sealed class SunTimes
    {
        private const double Zenith = 90.833;
        private const double Deg = Math.PI / 180;

        public static SunTimes Instance { get; } = new SunTimes();

        private SunTimes()
        {
        }

        /// <summary>
        /// Computes the sunrise and sunset of the given date at latitude lat and longitude lon
        /// (degrees, north and east positive), in the time of a zone gmtOffset hours from GMT
        /// (fractional offsets such as 5.5 are accepted). isSunrise / isSunset are false when the
        /// sun does not rise (polar night) or does not set (polar day) that day; the matching time
        /// is then left unchanged. Returns false when the arguments are out of range.
        /// </summary>
        public bool CalculateSunRiseSetTimes(double lat, double lon, double gmtOffset, DateTime date,
            ref DateTime riseTime, ref DateTime setTime, ref bool isSunrise, ref bool isSunset)
        {
            if (Math.Abs(lat) > 90 || Math.Abs(lon) > 180 || Math.Abs(gmtOffset) > 14)
                return false;
            double? rise = EventHour(lat, lon, gmtOffset, date.DayOfYear, true);
            double? set = EventHour(lat, lon, gmtOffset, date.DayOfYear, false);
            isSunrise = rise.HasValue;
            isSunset = set.HasValue;
            if (isSunrise)
                riseTime = date.Date.AddSeconds(Math.Round(rise.Value * 3600));
            if (isSunset)
                setTime = date.Date.AddSeconds(Math.Round(set.Value * 3600));
            return true;
        }

        /// <summary>
        /// Local hour (0 to 24) of the sunrise or sunset on the given day of the year; null when
        /// the sun stays below (or above) the horizon all day.
        /// </summary>
        private static double? EventHour(double lat, double lon, double gmtOffset, int dayOfYear, bool rising)
        {
            double lonHour = lon / 15;
            // approximate time of the event, in days
            double t = dayOfYear + ((rising ? 6 : 18) - lonHour) / 24;
            // the sun's mean anomaly, true longitude and right ascension (in hours)
            double m = 0.9856 * t - 3.289;
            double l = Normalize(m + 1.916 * Math.Sin(m * Deg) + 0.020 * Math.Sin(2 * m * Deg) + 282.634, 360);
            double ra = Normalize(Math.Atan(0.91764 * Math.Tan(l * Deg)) / Deg, 360);
            // right ascension in the same quadrant as the true longitude
            ra = (ra + (Math.Floor(l / 90) - Math.Floor(ra / 90)) * 90) / 15;
            double sinDec = 0.39782 * Math.Sin(l * Deg);
            double cosDec = Math.Cos(Math.Asin(sinDec));
            // the sun's local hour angle
            double cosH = (Math.Cos(Zenith * Deg) - sinDec * Math.Sin(lat * Deg)) / (cosDec * Math.Cos(lat * Deg));
            if (cosH > 1 || cosH < -1)
                return null;
            double h = Math.Acos(cosH) / Deg;
            h = (rising ? 360 - h : h) / 15;
            double localMeanTime = h + ra - 0.06571 * t - 6.622;
            return Normalize(localMeanTime - lonHour + gmtOffset, 24);
        }

        private static double Normalize(double value, double range)
        {
            value %= range;
            return value < 0 ? value + range : value;
        }
    }
}
