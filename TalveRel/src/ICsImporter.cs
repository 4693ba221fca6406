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
    /// Importer of vCalendar files.
    /// </summary>
    //<remarks>
    // Using the vCalendar specifications (http://www.ietf.org/rfc/rfc2445.txt).
    //</remarks>
    internal sealed class ICsImporter: Importer
    {
        /// <summary>
        /// This class contains the data of to be imported designed in a way to suite the VCalendar.
        /// </summary>
        public class EventData
        {
            public string Name { get; set; }         //SUMMARY
            public DateTime Start { get; set; }      //DTSTART
            public string EventType { get; set; }    //CATEGORIES
            public bool CalcAge { get; set; }        //X-WD-CALC-AGE
            public DateTime NextOcc { get; set; }    //X-WD-NEXT-ALARM
            public bool AllDay { get; set; }         //X-WD-NEXT-ALARM
            public DateTime Created { get; set; }    //CREATED
            public DateTime Changed { get; set; }    //LAST-MODIFIED
            public string Frequency { get; set; }    //RRULE
            public int Step { get; set; }            //RRULE
            public string Obs { get; set; }          //DESCRIPTION

            public readonly DateTime MinDate = new DateTime(1900, 1, 1);

            public EventData()
            {
                CalcAge = false;
                AllDay = true;
                Step = 1;
                Frequency = "Yearly";
            }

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
        public ICsImporter(string path) : this(path, -1)
        {
        }

        public ICsImporter(string path, int codepage) : base(path, codepage)
        {
            Load();
        }
        #endregion CONSTRUCTORS
        protected override void Load()
        {
            using (StreamReader sr = new StreamReader(filePath, encoding))
            {
                RegexCaptures rxDt = new RegexCaptures("^([^:]+):(.*)$", RegexOptions.IgnoreCase);
                RegexCaptures rxRule = new RegexCaptures("^FREQ=(.+);INTERVAL=(\\d+)$", RegexOptions.IgnoreCase);

                string[] dtFormats = new string[] { "yyyyMMdd", "yyyyMMdd\\THHmmss", "yyyyMMdd\\THHmmss\\Z" };

                bool open = false;
                EventData ef = null;

                while (!sr.EndOfStream)
                {
                    string s = sr.ReadLine();
                    // A line starting with a space or tab continues the one before (RFC 2445 folding).
                    while (sr.Peek() == ' ' || sr.Peek() == '\t') s += sr.ReadLine().Substring(1);

                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    if (open)
                    {
                        if (s.ToUpper() == "END:VEVENT")
                        {
                            if (ef.IsValid())
                            {
                                EventList.Add(ef);
                            }
                            open = false;
                            continue;
                        }

                        rxDt.Match(s);
                        if (rxDt.IsMatched && rxDt.NrOfCaptures == 2)
                        {
                            string key = rxDt[0].ToUpper();
                            switch (key)
                            {
                                case "SUMMARY": //The event name.
                                    ef.Name = rxDt[1];
                                    break;

                                case "DTSTART":
                                case "DTSTART;VALUE=DATE": //The start date for the event.
                                    ef.Start = DateTime.ParseExact(rxDt[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "CATEGORIES":  //The event type.
                                    ef.EventType = rxDt[1];
                                    break;

                                case "X-WD-CALC-AGE":   //Program specific boolean field for enabling calculation of age of person an event is associated with.
                                    ef.CalcAge = (rxDt[1].ToUpper() == "TRUE");
                                    break;

                                case "X-WD-NEXT-ALARM;VALUE=DATE":  //The date of the occurrence of the next alarm.
                                    ef.NextOcc = DateTime.ParseExact(rxDt[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    ef.AllDay = true;
                                    break;

                                case "X-WD-NEXT-ALARM;VALUE=DATE-TIME":  //The date and time of the occurrence of the next alarm.
                                    ef.NextOcc = DateTime.ParseExact(rxDt[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    ef.AllDay = false;
                                    break;

                                case "CREATED": //The date with time to indicate when this event record was created.
                                    ef.Created = DateTime.ParseExact(rxDt[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "LAST-MODIFIED":   //The date with time to indicate when this event record was modified.
                                    ef.Changed = DateTime.ParseExact(rxDt[1], dtFormats, null, DateTimeStyles.AllowWhiteSpaces);
                                    break;

                                case "RRULE":   //The recurrent rule to specify how often this event is supposed to reoccur.
                                    rxRule.Match(rxDt[1]);
                                    int s2;
                                    if (rxRule.IsMatched && int.TryParse(rxRule[1], out s2))
                                    {
                                        ef.Frequency = rxRule[0].ToLower();
                                        ef.Step = s2;
                                    }
                                    break;

                                case "DESCRIPTION": //The descriptive comment.
                                    ef.Obs = rxDt[1];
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
                    if (s.ToUpper() == "BEGIN:VEVENT")
                    {
                        ef = new EventData();
                        open = true;
                        continue;
                    }
                }
            }
        }
        protected override int ImportAction(ImportTypes impType, string dataFilterName)
        {
            int importCount = 0;
            if (EventList.Count == 0) return 0;

            var yearly = Program.TrEnt.Frequencies.Where(f => f.Name == "Yearly").Single();

            // No TransactionScope: with System.Data.SQLite every query in it opens another
            // enlisted connection, which waits on the first one's lock. SaveChanges alone writes
            // all the new events in one transaction.
            {
                foreach (var ef in EventList)
                {
                    bool import = true;

                    switch (impType)
                    {
                        case ImportTypes.SKIP_EXISTING_NAMEDATA:   //Based on name and next date of occurrence.
                            import = Program.TrEnt.Events.Where(e => e.Name == ef.Name && e.Alarm.Next_occurrence == ef.NextOcc).Count()==0;
                            break;
                        case ImportTypes.SKIP_EXISTING_NAMES:   //Based on name only.
                            import = Program.TrEnt.Events.Where(e => e.Name == ef.Name).Count()==0;
                            break;
                        default:    //Always import.
                            break;
                    }
                    if (import)
                    {
                        var ets = Program.TrEnt.Event_types.Where(et => et.Name == ef.EventType);

                        var evType = (ets.Count() == 1) ? ets.Single() : Program.TrEnt.Event_types.Local.FirstOrDefault(et => et.Name == ef.EventType) ?? new Event_types() { Name = ef.EventType };
                        var fs = Program.TrEnt.Frequencies.Where(f => f.Name.ToLower() == ef.Frequency);

                        Frequency fr;
                        if (fs.Count() == 1)
                        {
                            fr = fs.Single();
                        }
                        else
                        {
                            fr = yearly;
                            ef.Step = 1;
                        }

                        var e_new = new Event
                        {
                            Name = ef.Name,
                            Event_types = evType,
                            Calc_age = ef.CalcAge,
                            All_day = ef.AllDay,

                            Alarm = new Alarm
                            {
                                Start_date = ef.Start,
                                Next_occurrence = ef.NextOcc,
                                Alarm_date = ef.NextOcc.AddMinutes(-fr.Default_alarm_lead_time),
                                Creation_date = ef.Created,
                                Change_date = ef.Changed,
                                Obs = ef.Obs,
                                Frequency = fr,
                                Step = ef.Step,
                                Active = true,
                                Alarm_lead_time = fr.Default_alarm_lead_time
                            }
                        };
                        Program.TrEnt.Events.Add(e_new);
                        importCount++;
                    }
                }
                Program.TrEnt.SaveChanges(true);
                return importCount;
            }
        }
    }
}
