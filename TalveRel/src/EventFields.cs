/*
 * Display model for one event, deriving days left, age, weekday name and formatted date from
 * NextOcc and StartDate.
 */
using System;
using System.Linq;

namespace TalveRel
{
    public class EventFields
    {
        public string Name { get; set; }
        public string EventType { get; set; }
        public DateTime NextOcc { get; set; }
        private string obs;
        public string Obs { get {
                return obs;
            } 
            set {
                // Cuts the text to 100 characters before replacing newlines with spaces; null
                // becomes an empty string.
                obs = value?.Substring(0, Math.Min(100, value.Length)).Replace(System.Environment.NewLine, " ") ?? "";
            } }
        public long Id { get; set; }
        public int DaysLeft {
            get {
                // Whole days, truncated toward zero; past occurrences give negative counts.
                return (NextOcc - DateTime.Now).Days;
            }
        }
        public bool CalculateAge { get; set; }
        public string Age
        {
            get
            {
                if(!CalculateAge)
                {
                    return "";
                }
                // Calendar-year difference only: NextOcc in 2030 and StartDate in 1990 gives 40.
                return (NextOcc.Year - StartDate.Year).ToString();
            }
        }
        public DateTime StartDate { get; set; }
        public bool Active { get; set; }
        public string DayName {
            get
            {
                return NextOcc.DayOfWeek.ToString();
            }
        }
        public string NextOccStr
        {
            get {
                // General date-time pattern when a time of day is set, otherwise the short date
                // pattern.
                return NextOcc.ToString(
                    (NextOcc.Hour != 0 || NextOcc.Minute != 0) ? "g" : "d",
                    Program.CrtCulture);
            }
        }
    }
}
