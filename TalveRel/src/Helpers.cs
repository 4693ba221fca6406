/*
 * Two small helpers: a list of year-and-month pairs already handled, and a log entry view that
 * keeps the full text next to a short one-line preview and a date formatted in the program's
 * culture.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace TalveRel
{
    public class LoadedYM
    {
        /// <summary>
        /// Lookups scan this list one pair at a time, so Contains costs more as more months are
        /// added.
        /// </summary>
        private readonly List<YM> list = new List<YM>();

        public bool Contains(int y, int m) => list.Any(ym => ym.year == y && ym.month == m); // sprawdzenie czy właśnie przeglądany miesiąc został już doładowany

        /// <summary>
        /// A pair that is already present is skipped, so each year-and-month is stored at most
        /// once.
        /// </summary>
        public void Add(int y, int m)
        {
            if (!Contains(y, m))
                list.Add(new YM { year = y, month = m }); // pamiętam, że ten rok i miesiąc był już przetwarzany
        }

        public void Clear() => list.Clear();

        private struct YM
        {
            public int year;
            public int month;
        }
    }


    public class LogFields
    {
        private const int ShortTxtMaxLength = 80;
        private string txt;
        private string shortTxt;

        public DateTime Date { get; set; }
        public string DateStr => Date.ToString("g", Program.CrtCulture);

        public string Txt
        {
            get => txt;
            set
            {
                txt = value ?? "";
                // The preview is cut before newlines become spaces, so it never holds more than 80
                // characters of the original text; for example, 100 characters give the first 80,
                // trimmed, plus " ...".
                shortTxt = txt.Substring(0, Math.Min(ShortTxtMaxLength, txt.Length)).Replace(Environment.NewLine, " ").Trim();
                // The test uses the full length, so a text of exactly 80 characters gets no
                // suffix.
                if (txt.Length > ShortTxtMaxLength)
                    shortTxt += " ...";
            }
        }

        public string ShortTxt => shortTxt;

        public long Id { get; set; }
    }
}
