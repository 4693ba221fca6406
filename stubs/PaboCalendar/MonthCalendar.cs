// Stand-in for the MonthCalendar control of the Pabo.Calendar month calendar library
// (Pabo.Calendar.dll), which no package registry serves: a month grid with the members TalveRel
// uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    /// <summary>
    /// Shows one month as six weeks of day cells holding the text of their day items, under a
    /// header that moves between months (and years) and a row of weekday names, with optional
    /// week numbers and a footer that names today. A click selects a day; the day under the
    /// mouse has the focus.
    /// </summary>
    public class MonthCalendar : Control
    {
        private readonly List<DateTime> selectedDates = new List<DateTime>();

        /// <summary>The day under the mouse; MinValue when there is none.</summary>
        private DateTime focusDate;

        public MonthCalendar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            ActiveMonth = new ActiveMonth(this);
            BackColor = Color.White;
        }

        public event MonthChangedEventHandler MonthChanged;

        public event DayClickEventHandler DayDoubleClick;

        public event DayEventHandler DayGotFocus;

        public event ClickEventHandler FooterDoubleClick;

        /// <summary>The month shown.</summary>
        public ActiveMonth ActiveMonth { get; }

        public DateItemCollection Dates { get; } = new DateItemCollection();

        public IReadOnlyList<DateTime> SelectedDates => selectedDates;

        public mcSelectionMode SelectionMode { get; set; }

        /// <summary>The first day of the week: 1 = Sunday, 2 = Monday, ... 7 = Saturday.</summary>
        public int FirstDayOfWeek { get; set; } = 1;

        /// <summary>The culture of the month and weekday names, dates and week numbers.</summary>
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        public DateTime MinDate { get; set; } = new DateTime(1900, 1, 1);

        public DateTime MaxDate { get; set; } = new DateTime(2099, 12, 31);

        public bool ShowWeeknumbers { get; set; }

        /// <summary>Whether a click on a day of a neighbouring month selects it.</summary>
        public bool SelectTrailingDates { get; set; } = true;

        public Color BorderColor { get; set; } = Color.Black;

        public ButtonBorderStyle BorderStyle { get; set; } = ButtonBorderStyle.Solid;

        public ImageList ImageList { get; set; }

        public CalendarHeader Header { get; } = new CalendarHeader();

        public CalendarFooter Footer { get; } = new CalendarFooter();

        public CalendarWeekdays Weekdays { get; } = new CalendarWeekdays();

        public CalendarWeeknumbers Weeknumbers { get; } = new CalendarWeeknumbers();

        public CalendarMonth Month { get; } = new CalendarMonth();

        /// <summary>Returns the day items on the date of <paramref name="date"/>.</summary>
        public DateItem[] GetDateInfo(DateTime date)
        {
            return Dates.Where(i => i.Date == date.Date).ToArray();
        }

        /// <summary>Selects <paramref name="date"/> alone and shows its month.</summary>
        public void SelectDate(DateTime date)
        {
            selectedDates.Clear();
            selectedDates.Add(date.Date);
            ActiveMonth.Set(date.Year, date.Month);
            Invalidate();
        }

        /// <summary>Prints the month shown, through a print preview when <paramref name="preview"/> is true.</summary>
        public void Print(bool preview)
        {
            using (var doc = new PrintDocument { DocumentName = Culture.DateTimeFormat.GetMonthName(ActiveMonth.Month) + " " + ActiveMonth.Year })
            {
                doc.PrintPage += (s, e) => Draw(e.Graphics, e.MarginBounds);
                if (preview)
                {
                    using (var dlg = new PrintPreviewDialog { Document = doc })
                    {
                        dlg.ShowDialog();
                    }
                }
                else
                {
                    doc.Print();
                }
            }
        }

        internal void OnMonthChanged()
        {
            MonthChanged?.Invoke(this, new MonthChangedEventArgs(ActiveMonth.Year, ActiveMonth.Month));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            var layout = new GridLayout(this, ClientRectangle);
            foreach (var (rect, months) in layout.Buttons)
            {
                if (rect.Contains(e.Location))
                {
                    var first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).AddMonths(months);
                    if (first >= new DateTime(MinDate.Year, MinDate.Month, 1) && first <= MaxDate)
                    {
                        ActiveMonth.Set(first.Year, first.Month);
                    }
                    return;
                }
            }
            DateTime? day = layout.DayAt(e.Location);
            if (day != null && (SelectTrailingDates || day.Value.Month == ActiveMonth.Month))
            {
                SelectDate(day.Value);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var layout = new GridLayout(this, ClientRectangle);
            DateTime? day = layout.DayAt(e.Location);
            if (day != null)
            {
                DayDoubleClick?.Invoke(this, new DayClickEventArgs(day.Value.ToShortDateString()));
            }
            else if (layout.Footer.Contains(e.Location))
            {
                FooterDoubleClick?.Invoke(this, new ClickEventArgs());
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DateTime day = new GridLayout(this, ClientRectangle).DayAt(e.Location) ?? DateTime.MinValue;
            if (day != focusDate)
            {
                focusDate = day;
                Invalidate();
                if (day != DateTime.MinValue)
                {
                    DayGotFocus?.Invoke(this, new DayEventArgs(day.ToShortDateString()));
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            focusDate = DateTime.MinValue;
            Invalidate();
        }

        /// <summary>Draws the whole calendar into <paramref name="bounds"/>, on screen or on a printed page.</summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            var layout = new GridLayout(this, bounds);
            DateTimeFormatInfo dtf = Culture.DateTimeFormat;
            var center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            using (var back = new SolidBrush(BackColor))
            using (var headerBack = new SolidBrush(Header.BackColor1))
            using (var headerText = new SolidBrush(Header.TextColor))
            using (var weekdayText = new SolidBrush(Weekdays.TextColor))
            using (var weekText = new SolidBrush(Weeknumbers.TextColor))
            using (var footerText = new SolidBrush(ForeColor))
            {
                g.FillRectangle(back, bounds);
                g.FillRectangle(headerBack, layout.Header);
                g.DrawString(dtf.GetMonthName(ActiveMonth.Month) + " " + ActiveMonth.Year, Header.Font, headerText, layout.Header, center);
                foreach (var (rect, months) in layout.Buttons)
                {
                    g.DrawString(months < 0 ? (months == -1 ? "<" : "<<") : (months == 1 ? ">" : ">>"), Header.Font, headerText, rect, center);
                }

                for (int c = 0; c < 7; c++)
                {
                    string name = dtf.AbbreviatedDayNames[(FirstDayOfWeek - 1 + c) % 7];
                    g.DrawString(name, Weekdays.Font, weekdayText, layout.Cell(c, layout.Weekdays.Top, layout.Weekdays.Height), center);
                }

                if (Month.BackgroundImage != null)
                {
                    g.DrawImage(Month.BackgroundImage, layout.Days);
                }
                for (int i = 0; i < 42; i++)
                {
                    DrawDay(g, layout, i);
                }

                if (ShowWeeknumbers)
                {
                    for (int r = 0; r < 6; r++)
                    {
                        int week = dtf.Calendar.GetWeekOfYear(layout.Start.AddDays(r * 7), dtf.CalendarWeekRule, (DayOfWeek)(FirstDayOfWeek - 1));
                        var rect = new RectangleF(bounds.X, layout.Days.Y + r * layout.CellHeight, layout.Days.X - bounds.X, layout.CellHeight);
                        g.DrawString(week.ToString(Culture), Weeknumbers.Font, weekText, rect, center);
                    }
                }

                g.DrawString("Today: " + DateTime.Today.ToString("D", Culture), Footer.Font, footerText, layout.Footer, center);
            }
            ControlPaint.DrawBorder(g, bounds, BorderColor, BorderStyle);
        }

        /// <summary>Draws the day cell <paramref name="index"/> (0-41) of the grid.</summary>
        private void DrawDay(Graphics g, GridLayout layout, int index)
        {
            DateTime day = layout.Start.AddDays(index);
            RectangleF cell = layout.Cell(index % 7, layout.Days.Y + index / 7 * layout.CellHeight, layout.CellHeight);
            bool selected = selectedDates.Contains(day);
            bool focus = day == focusDate;
            DayColors colors = day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday ? Month.Colors.Weekend : Month.Colors.Days;
            DayColors state = selected ? Month.Colors.Selected : focus ? Month.Colors.Focus : colors;

            using (var back = new SolidBrush(Color.FromArgb(Month.Transparency.Background, state.BackColor)))
            {
                g.FillRectangle(back, cell);
            }
            ControlPaint.DrawBorder(g, Rectangle.Round(cell), state.Border,
                selected ? Month.BorderStyles.Selected : focus ? Month.BorderStyles.Focus : Month.BorderStyles.Normal);

            RectangleF inner = RectangleF.Inflate(cell, -2 - Month.Padding.Horizontal, -2 - Month.Padding.Vertical);
            string number = day.Day.ToString(Culture);
            SizeF size = g.MeasureString(number, Month.DateFont);
            var numberRect = new RectangleF(inner.X + (inner.Width - size.Width) / 2, inner.Y, size.Width, size.Height);
            Color dateColor = day.Month == ActiveMonth.Month ? colors.Date : SystemColors.GrayText;
            using (var brush = new SolidBrush(dateColor))
            {
                g.DrawString(number, Month.DateFont, brush, numberRect);
            }
            if (day == DateTime.Today)
            {
                using (var pen = new Pen(Month.Colors.Selected.Border, 2))
                {
                    g.DrawRectangle(pen, numberRect.X - 1, numberRect.Y, numberRect.Width + 2, numberRect.Height);
                }
            }

            var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter };
            float y = numberRect.Bottom;
            foreach (DateItem item in Dates.Where(i => i.Date == day))
            {
                if (y >= inner.Bottom)
                {
                    break;
                }
                var rect = new RectangleF(inner.X, y, inner.Width, inner.Bottom - y);
                Color textColor = item.TextColor.IsEmpty ? colors.Text : item.TextColor;
                using (var brush = new SolidBrush(Color.FromArgb(Month.Transparency.Text, textColor)))
                {
                    g.DrawString(item.Text, Month.TextFont, brush, rect, format);
                }
                y += g.MeasureString(item.Text, Month.TextFont, (int)inner.Width, format).Height;
            }
        }

        /// <summary>
        /// Where the parts of the calendar lie within given bounds.
        /// </summary>
        private class GridLayout
        {
            public GridLayout(MonthCalendar calendar, Rectangle b)
            {
                int headerHeight = calendar.Header.Font.Height + 8;
                int weekWidth = calendar.ShowWeeknumbers ? calendar.Weeknumbers.Font.Height * 2 : 0;
                int footerHeight = calendar.Footer.Font.Height + 6;
                Header = new Rectangle(b.X, b.Y, b.Width, headerHeight);
                Weekdays = new Rectangle(b.X + weekWidth, Header.Bottom, b.Width - weekWidth, calendar.Weekdays.Font.Height + 4);
                Footer = new Rectangle(b.X, b.Bottom - footerHeight, b.Width, footerHeight);
                Days = Rectangle.FromLTRB(Weekdays.X, Weekdays.Bottom, b.Right, Footer.Top);
                CellHeight = Days.Height / 6f;

                int[] moves = calendar.Header.YearSelectors ? new[] { -12, -1, 1, 12 } : new[] { -1, 1 };
                for (int i = 0; i < moves.Length; i++)
                {
                    int x = i < moves.Length / 2 ? b.X + i * headerHeight : b.Right - (moves.Length - i) * headerHeight;
                    Buttons.Add((new Rectangle(x, b.Y, headerHeight, headerHeight), moves[i]));
                }

                var first = new DateTime(calendar.ActiveMonth.Year, calendar.ActiveMonth.Month, 1);
                Start = first.AddDays(-(((int)first.DayOfWeek - (calendar.FirstDayOfWeek - 1) + 7) % 7));
            }

            public Rectangle Header { get; }

            public Rectangle Weekdays { get; }

            public Rectangle Days { get; }

            public Rectangle Footer { get; }

            public float CellHeight { get; }

            /// <summary>The first day of the grid.</summary>
            public DateTime Start { get; }

            /// <summary>The header's navigation buttons with the months each one moves.</summary>
            public List<(Rectangle, int)> Buttons { get; } = new List<(Rectangle, int)>();

            /// <summary>Returns the cell in column <paramref name="column"/> of a row at <paramref name="top"/>.</summary>
            public RectangleF Cell(int column, float top, float height)
            {
                return new RectangleF(Days.X + column * Days.Width / 7f, top, Days.Width / 7f, height);
            }

            /// <summary>Returns the day under <paramref name="p"/>, or null when it is outside the grid.</summary>
            public DateTime? DayAt(Point p)
            {
                if (!Days.Contains(p))
                {
                    return null;
                }
                int column = Math.Min(6, (p.X - Days.X) * 7 / Days.Width);
                int row = Math.Min(5, (int)((p.Y - Days.Y) / CellHeight));
                return Start.AddDays(row * 7 + column);
            }
        }
    }

    /// <summary>
    /// The month a calendar shows; a change of it raises the calendar's MonthChanged.
    /// </summary>
    public class ActiveMonth
    {
        private readonly MonthCalendar calendar;
        private int month = DateTime.Today.Month;
        private int year = DateTime.Today.Year;

        internal ActiveMonth(MonthCalendar calendar)
        {
            this.calendar = calendar;
        }

        public int Month
        {
            get => month;
            set => Set(year, value);
        }

        public int Year
        {
            get => year;
            set => Set(value, month);
        }

        /// <summary>Shows the month <paramref name="newMonth"/> of <paramref name="newYear"/>, raising MonthChanged once if it differs.</summary>
        internal void Set(int newYear, int newMonth)
        {
            if (newYear != year || newMonth != month)
            {
                year = newYear;
                month = newMonth;
                calendar.OnMonthChanged();
            }
        }
    }
}
