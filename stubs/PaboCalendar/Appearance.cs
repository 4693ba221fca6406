// Stand-in for the appearance objects (header, footer, weekdays, week numbers, month) of the
// Pabo.Calendar month calendar library (Pabo.Calendar.dll), which no package registry serves.
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    /// <summary>The month and year line with its navigation buttons.</summary>
    public class CalendarHeader
    {
        public Color BackColor1 { get; set; } = SystemColors.ActiveCaption;

        public Font Font { get; set; } = Control.DefaultFont;

        public Color TextColor { get; set; } = SystemColors.ActiveCaptionText;

        /// <summary>Adds buttons that move a year back and forward.</summary>
        public bool YearSelectors { get; set; }
    }

    /// <summary>The today line at the bottom.</summary>
    public class CalendarFooter
    {
        public Font Font { get; set; } = Control.DefaultFont;

        public mcTodayFormat Format { get; set; }
    }

    /// <summary>The row of weekday names.</summary>
    public class CalendarWeekdays
    {
        public Font Font { get; set; } = Control.DefaultFont;

        public mcDayFormat Format { get; set; }

        public Color TextColor { get; set; } = Color.Black;
    }

    /// <summary>The column of week numbers.</summary>
    public class CalendarWeeknumbers
    {
        public mcWeeknumberAlign Align { get; set; }

        public Font Font { get; set; } = Control.DefaultFont;

        public Color TextColor { get; set; } = Color.Black;
    }

    /// <summary>The grid of days.</summary>
    public class CalendarMonth
    {
        public Image BackgroundImage { get; set; }

        public MonthBorderStyles BorderStyles { get; } = new MonthBorderStyles();

        public MonthColors Colors { get; } = new MonthColors();

        public mcItemAlign DateAlign { get; set; }

        public Font DateFont { get; set; } = Control.DefaultFont;

        public MonthPadding Padding { get; } = new MonthPadding();

        public Font TextFont { get; set; } = Control.DefaultFont;

        public MonthTransparency Transparency { get; } = new MonthTransparency();
    }

    /// <summary>The borders of normal, focused (under the mouse) and selected days.</summary>
    public class MonthBorderStyles
    {
        public ButtonBorderStyle Focus { get; set; } = ButtonBorderStyle.Solid;

        public ButtonBorderStyle Normal { get; set; } = ButtonBorderStyle.Solid;

        public ButtonBorderStyle Selected { get; set; } = ButtonBorderStyle.Solid;
    }

    public class MonthColors
    {
        public DayColors Days { get; } = new DayColors();

        public DayColors Weekend { get; } = new DayColors();

        public DayColors Focus { get; } = new DayColors { BackColor = Color.LightSteelBlue };

        public DayColors Selected { get; } = new DayColors { BackColor = Color.SteelBlue };
    }

    /// <summary>The colours of one kind of day cell.</summary>
    public class DayColors
    {
        public Color BackColor { get; set; } = Color.White;

        public Color Border { get; set; } = Color.LightGray;

        /// <summary>The colour of the day items' text.</summary>
        public Color Text { get; set; } = Color.Black;

        /// <summary>The colour of the date number.</summary>
        public Color Date { get; set; } = Color.Black;
    }

    /// <summary>The space between a day cell's border and its content, in pixels.</summary>
    public class MonthPadding
    {
        public int Horizontal { get; set; } = 2;

        public int Vertical { get; set; } = 2;
    }

    /// <summary>The opacity (0-255) of the day cells' background and text.</summary>
    public class MonthTransparency
    {
        public byte Background { get; set; } = 255;

        public byte Text { get; set; } = 255;
    }
}
