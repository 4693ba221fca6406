/*
 * Reads an iCalendar file into EventData records, then turns them into Event and Alarm entities in
 * Program.TrEnt. The constructor runs Load at once, so EventList is already filled when
 * ImportAction is called. Load works as a line state machine: BEGIN:VEVENT opens a record,
 * property lines fill it, and END:VEVENT keeps it only if IsValid passes. ImportAction then
 * filters by the chosen ImportTypes, resolves the event type and frequency, and writes everything
 * with a single SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Text.RegularExpressions;

using LorsaRix.BbCsStandardLib;

namespace TalveRel
{
    /// <summary>
    /// Importer of iCalendar files.
    /// </summary>
    //<remarks>
    // Using the iCalendar specifications (http://www.ietf.org/rfc/rfc2445.txt).
    //</remarks>
    internal sealed class ICsImporter: Importer
    {
        /// <summary>
        /// This class contains the data of to be imported designed in a way to suite the iCalendar.
        /// </summary>
        public class EventData
        {
            public string Name { get; set; }         //SUMMARY
            public DateTime Start { get; set; }      //DTSTART
            public string EventType { get; set; }    //CATEGORIES
            public bool CalcAge { get; set; }        //X-WD-CALC-AGE
            public DateTime NextOcc { get; set; }    //X-WD-NEXT-ALARM
            /// <summary>
            /// Which VALUE suffix the X-WD-NEXT-ALARM line carries sets this: DATE gives true,
            /// DATE-TIME gives false.
            /// </summary>
            public bool AllDay { get; set; }         //X-WD-NEXT-ALARM
            public DateTime Created { get; set; }    //CREATED
            public DateTime Changed { get; set; }    //LAST-MODIFIED
            /// <summary>
            /// RRULE fills this with the lowercased FREQ part, so "FREQ=WEEKLY;INTERVAL=2" gives
            /// "weekly" with Step 2.
            /// </summary>
            public string Frequency { get; set; }    //RRULE
            public int Step { get; set; }            //RRULE
            public string Obs { get; set; }          //DESCRIPTION

            /// <summary>
            /// Unset DateTime properties are DateTime.MinValue (year 1), which is below this
            /// threshold, so IsValid can tell missing dates from parsed ones.
            /// </summary>
            public readonly DateTime MinDate = new DateTime(1900, 1, 1);

            public EventData()
            {
                CalcAge = false;
                AllDay = true;
                Step = 1;
                Frequency = "Yearly";
            }

            /// <summary>
            /// This has a side effect: a missing LAST-MODIFIED is replaced by Created. Name,
            /// EventType, Start, NextOcc and Created are required, while CalcAge, Frequency, Step
            /// and Obs may stay at their defaults.
            /// </summary>
            public bool IsValid()
            {
                if (Changed < MinDate)
                {
                    Changed = Created;
                }
                return (!string.IsNullOrEmpty(Name) && (Start > MinDate) && !string.IsNullOrEmpty(EventType) && (NextOcc > MinDate) && (Created > MinDate));
            }
        }
        /// <summary>
        /// Contains the data for recurrent events.
        /// </summary>
        public List<EventData> EventList { get; } = new List<EventData>();

        #region CONSTRUCTORS
        /// <summary>
        /// Passes -1 as the codepage to the other constructor.
        /// </summary>
        public ICsImporter(string path) : this(path, -1)
        {
        }

        /// <summary>
        /// Load runs inside the constructor, so a malformed file throws from here.
        /// </summary>
        public ICsImporter(string path, int codepage) : base(path, codepage)
        {
            Load();
        }
        #endregion CONSTRUCTORS
        protected override void Load()
        {
            using (StreamReader sr = new StreamReader(filePath, encoding))
            {
                // The split is at the first colon, so parameters stay in the name:
                // "DTSTART;VALUE=DATE:20200101" gives name "DTSTART;VALUE=DATE" and value
                // "20200101". This is why the case labels include the parameter text.
                RegexCaptures rxLine = new RegexCaptures("^([^:]+):(.*)$", RegexOptions.IgnoreCase);
                // The rule must start with "FREQ=" and end with ";INTERVAL=n". Other RRULE shapes
                // do not match and leave the constructor defaults.
                RegexCaptures rxRule = new RegexCaptures("^FREQ=(.+);INTERVAL=(\\d+)$", RegexOptions.IgnoreCase);

                // These are a plain date, a local date-time, and a UTC form whose Z is a literal.
                // The Z is matched but no time zone conversion is applied.
                string[] dtFormats = new string[] { "yyyyMMdd", "yyyyMMdd\\THHmmss", "yyyyMMdd\\THHmmss\\Z" };

                // open is true only between BEGIN:VEVENT and END:VEVENT, and eventData is the
                // record being filled during that span.
                bool open = false;
                EventData eventData = null;

                while (!sr.EndOfStream)
                {
                    string s = sr.ReadLine();
                    // A line starting with a space or tab continues the one before (RFC 2445 folding).
                    while (sr.Peek() == ' ' || sr.Peek() == '\t') s += sr.ReadLine().Substring(1);

                    // Blank lines are skipped both inside and outside an event.
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    if (open)
                    {
                        if (s.ToUpper() == "END:VEVENT")
                        {
                            // An event that fails IsValid is dropped silently, and open is reset
                            // in either case.
                            if (eventData.IsValid())
                            {
                                EventList.Add(eventData);
                            }
                            open = false;
                            continue;
                        }

                        rxLine.Match(s);
                        // Inside an event, a non-blank line that does not split into name and
                        // value throws and ends the whole load.
                        if (rxLine.IsMatched && rxLine.NrOfCaptures == 2)
                        {
                            // Upper-casing makes property names case-insensitive. Unknown
                            // properties such as UID fall to default and are ignored.
                            switch (rxLine[0].ToUpper())
                            {
                                case "SUMMARY": //The event name.
                                    eventData.Name = rxLine[1];
                                    break;

                                case "DTSTART":
                                case "DTSTART;VALUE=DATE": //The start date for the event.
                                    // ParseExact throws FormatException for a value that fits none
                                    // of dtFormats, which aborts the load.
                                    eventData.Start = DateTime.ParseExact(rxLine[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "CATEGORIES":  //The event type.
                                    eventData.EventType = rxLine[1];
                                    break;

                                case "X-WD-CALC-AGE":   //Program specific boolean field for enabling calculation of age of person an event is associated with.
                                    // Any value other than "true", in any letter case, gives
                                    // false.
                                    eventData.CalcAge = (rxLine[1].ToUpper() == "TRUE");
                                    break;

                                case "X-WD-NEXT-ALARM;VALUE=DATE":  //The date of the occurrence of the next alarm.
                                    eventData.NextOcc = DateTime.ParseExact(rxLine[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    eventData.AllDay = true;
                                    break;

                                case "X-WD-NEXT-ALARM;VALUE=DATE-TIME":  //The date and time of the occurrence of the next alarm.
                                    eventData.NextOcc = DateTime.ParseExact(rxLine[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    eventData.AllDay = false;
                                    break;

                                case "CREATED": //The date with time to indicate when this event record was created.
                                    eventData.Created = DateTime.ParseExact(rxLine[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "LAST-MODIFIED":   //The date with time to indicate when this event record was modified.
                                    eventData.Changed = DateTime.ParseExact(rxLine[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "RRULE":   //The recurrent rule to specify how often this event is supposed to reoccur.
                                    rxRule.Match(rxLine[1]);
                                    int interval;
                                    if (rxRule.IsMatched && int.TryParse(rxRule[1], out interval))
                                    {
                                        // The value is lowercased to match the ToLower comparison
                                        // against frequency names in ImportAction.
                                        eventData.Frequency = rxRule[0].ToLower();
                                        eventData.Step = interval;
                                    }
                                    break;

                                case "DESCRIPTION": //The descriptive comment.
                                    eventData.Obs = rxLine[1];
                                    break;

                                default:
                                    break;
                            }
                            continue;
                        }
                        else
                        {
                            throw new NullReferenceException("Invalid file format");
                        }
                    }
                    // Outside an event, every line except BEGIN:VEVENT is ignored, calendar
                    // headers included. Inside an open event, a second BEGIN:VEVENT parses as an
                    // ordinary property and hits default.
                    if (s.ToUpper() == "BEGIN:VEVENT")
                    {
                        eventData = new EventData();
                        open = true;
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// Returns how many events were added to the context. The count is taken before saving, so
        /// it reflects the loop and not the save result.
        /// </summary>
        protected override int ImportAction(ImportTypes impType, string dataFilterName)
        {
            int importCount = 0;
            // An empty list returns before the Yearly lookup and before SaveChanges.
            if (EventList.Count == 0) return 0;

            // Single throws unless exactly one frequency row is named "Yearly". This row is the
            // fallback for unknown frequencies.
            var yearly = Program.TrEnt.Frequencies.Where(f => f.Name == "Yearly").Single();

            // No TransactionScope: with System.Data.SQLite every query in it opens another
            // enlisted connection, which waits on the first one's lock. SaveChanges alone writes
            // all the new events in one transaction.
            {
                foreach (var eventData in EventList)
                {
                    bool import = true;

                    switch (impType)
                    {
                        // The event is skipped when any stored event has both the same name and
                        // the same next occurrence.
                        case ImportTypes.SKIP_EXISTING_NAMEDATA:   //Based on name and next date of occurrence.
                            import = Program.TrEnt.Events.Where(e => e.Name == eventData.Name && e.Alarm.Next_occurrence == eventData.NextOcc).Count()==0;
                            break;
                        case ImportTypes.SKIP_EXISTING_NAMES:   //Based on name only.
                            import = Program.TrEnt.Events.Where(e => e.Name == eventData.Name).Count()==0;
                            break;
                        // Any other ImportTypes value imports every valid event, duplicates
                        // included.
                        default:    //Always import.
                            break;
                    }
                    if (import)
                    {
                        // The database query does not see event types added earlier in this loop
                        // but not yet saved. The Local lookup lets two imported events with the
                        // same new category share one new Event_types row.
                        var ets = Program.TrEnt.Event_types.Where(et => et.Name == eventData.EventType);

                        var evType = (ets.Count() == 1) ? ets.Single() : Program.TrEnt.Event_types.Local.FirstOrDefault(et => et.Name == eventData.EventType) ?? new Event_types() { Name = eventData.EventType };
                        var fs = Program.TrEnt.Frequencies.Where(f => f.Name.ToLower() == eventData.Frequency);

                        Frequency fr;
                        // An event without a matching RRULE keeps "Yearly", which cannot equal a
                        // lowercased name, so it takes the fallback. Any unknown frequency becomes
                        // Yearly with its step reset to 1.
                        if (fs.Count() == 1)
                        {
                            fr = fs.Single();
                        }
                        else
                        {
                            fr = yearly;
                            eventData.Step = 1;
                        }

                        // Alarm_date is NextOcc moved back by the frequency's default lead time in
                        // minutes. For example, a lead time of 60 and NextOcc at 09:00 gives 08:00
                        // on the same day.
                        var newEvent = new Event
                        {
                            Name = eventData.Name,
                            Event_types = evType,
                            Calc_age = eventData.CalcAge,
                            All_day = eventData.AllDay,

                            Alarm = new Alarm
                            {
                                Start_date = eventData.Start,
                                Next_occurrence = eventData.NextOcc,
                                Alarm_date = eventData.NextOcc.AddMinutes(-fr.Default_alarm_lead_time),
                                Creation_date = eventData.Created,
                                Change_date = eventData.Changed,
                                Obs = eventData.Obs,
                                Frequency = fr,
                                Step = eventData.Step,
                                Active = true,
                                Alarm_lead_time = fr.Default_alarm_lead_time
                            }
                        };
                        Program.TrEnt.Events.Add(newEvent);
                        importCount++;
                    }
                }
                // One call writes all events added in the loop. If it throws, the exception
                // propagates and no count is returned.
                Program.TrEnt.SaveChanges(true);
                return importCount;
            }
        }
    }
}
