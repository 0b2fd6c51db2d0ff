// Stand-in for the Pabo.Calendar month-calendar control, which no package registry serves. It holds
// the members CalendarNotepad uses: it draws the active month, draws the ImageList image of each day
// that has a DateItem, raises DayDoubleClick for the day under the mouse and, when
// Header.MonthSelectors is true, moves between months with the arrows at the header's ends.
// MinDate and MaxDate are kept but limit nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcTextAlign { LeftTop, Center }

    public enum mcGradientMode { None, Horizontal, Vertical, Diagonal }

    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayClickEventArgs : EventArgs
    {
        public DayClickEventArgs(string date) { Date = date; }

        /// <summary>The day, as the current culture's short date.</summary>
        public string Date { get; private set; }
    }

    public class DateItem
    {
        public DateTime Date { get; set; }
        public int ImageListIndex { get; set; } = -1;
    }

    public class ActiveMonth
    {
        private readonly Control _owner;
        private int _month = DateTime.Today.Month, _year = DateTime.Today.Year;

        internal ActiveMonth(Control owner) { _owner = owner; }

        public int Month { get { return _month; } set { _month = value; _owner.Invalidate(); } }
        public int Year { get { return _year; } set { _year = value; _owner.Invalidate(); } }
    }

    /// <summary>Header, footer, weekday and week number bands.</summary>
    public class BandProperties
    {
        public mcTextAlign Align { get; set; } = mcTextAlign.Center;
        public Color BackColor1 { get; set; } = Color.Transparent;
        public Color BackColor2 { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Transparent;
        public Font Font { get; set; } = Control.DefaultFont;
        public mcGradientMode GradientMode { get; set; }
        public bool MonthSelectors { get; set; } = true;
        public Color TextColor { get; set; } = Color.Black;
    }

    public class ColorSet
    {
        public Color BackColor1 { get; set; } = Color.Transparent;
        public Color BackColor2 { get; set; } = Color.Transparent;
        public Color Border { get; set; } = Color.Transparent;
        public Color Date { get; set; } = Color.Black;
        public Color Text { get; set; } = Color.Black;
    }

    public class MonthColors : ColorSet
    {
        public ColorSet Days { get; } = new ColorSet();
        public ColorSet Disabled { get; } = new ColorSet();
        public ColorSet Trailing { get; } = new ColorSet();
        public ColorSet Weekend { get; } = new ColorSet();
    }

    public class MonthProperties
    {
        /// <summary>
        /// This image is kept but never drawn here, unlike the library control, which paints its
        /// month background image.
        /// </summary>
        public Image BackgroundImage { get; set; }
        public MonthColors Colors { get; } = new MonthColors();
        public Font DateFont { get; set; } = Control.DefaultFont;
        public Font TextFont { get; set; } = Control.DefaultFont;
    }

    public class MonthCalendar : Control
    {
        private readonly List<DateItem> _dateItems = new List<DateItem>();

        public MonthCalendar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Transparent;
            ActiveMonth = new ActiveMonth(this);
        }

        public event DayClickEventHandler DayDoubleClick;

        public ActiveMonth ActiveMonth { get; private set; }
        public BandProperties Header { get; } = new BandProperties();
        public BandProperties Footer { get; } = new BandProperties();
        public MonthProperties Month { get; } = new MonthProperties();
        public BandProperties Weekdays { get; } = new BandProperties();
        public BandProperties Weeknumbers { get; } = new BandProperties();
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public ImageList ImageList { get; set; }
        public DateTime MinDate { get; set; } = DateTime.MinValue;
        public DateTime MaxDate { get; set; } = DateTime.MaxValue;
        public bool ShowFooter { get; set; } = true;
        public bool ShowTrailingDates { get; set; } = true;
        public bool SelectTrailingDates { get; set; } = true;
        /// <summary>
        /// The style is stored but no border is drawn here, unlike the library control, which draws
        /// its border in this style.
        /// </summary>
        public ButtonBorderStyle BorderStyle { get; set; }

        public void AddDateInfo(DateItem item) { _dateItems.Add(item); Invalidate(); }

        public DateItem[] GetDateInfo() { return _dateItems.ToArray(); }

        public void RemoveDateInfo(DateItem item) { _dateItems.Remove(item); Invalidate(); }

        private int HeaderHeight { get { return Header.Font.Height + 8; } }
        private int WeekdaysHeight { get { return Weekdays.Font.Height + 4; } }
        private int FooterHeight { get { return ShowFooter ? Footer.Font.Height + 6 : 0; } }
        private int CellWidth { get { return Width / 7; } }
        private int CellHeight { get { return (Height - HeaderHeight - WeekdaysHeight - FooterHeight) / 6; } }

        /// <summary>The first day drawn: the start of the week that holds the 1st of the month.</summary>
        private DateTime GridStart
        {
            get
            {
                DateTime first = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1);
                return first.AddDays(-(((int)first.DayOfWeek - (int)Culture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
            }
        }

        private Rectangle CellBounds(int i)
        {
            return new Rectangle(i % 7 * CellWidth, HeaderHeight + WeekdaysHeight + i / 7 * CellHeight, CellWidth, CellHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int h = HeaderHeight;
            Rectangle header = new Rectangle(0, 0, Width, h);
            FillBand(g, Header, header);
            string title = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).ToString(Culture.DateTimeFormat.YearMonthPattern, Culture);
            DrawText(g, title, Header.Font, Header.TextColor, Rectangle.Inflate(header, -h, 0), Header.Align == mcTextAlign.LeftTop ? StringAlignment.Near : StringAlignment.Center);
            if (Header.MonthSelectors)
            {
                DrawText(g, "<", Header.Font, Header.TextColor, new Rectangle(0, 0, h, h), StringAlignment.Center);
                DrawText(g, ">", Header.Font, Header.TextColor, new Rectangle(Width - h, 0, h, h), StringAlignment.Center);
            }
            FillBand(g, Weekdays, new Rectangle(0, h, Width, WeekdaysHeight));
            string[] names = Culture.DateTimeFormat.ShortestDayNames;
            for (int i = 0; i < 7; i++)
                DrawText(g, names[((int)Culture.DateTimeFormat.FirstDayOfWeek + i) % 7], Weekdays.Font, Weekdays.TextColor, new Rectangle(i * CellWidth, h, CellWidth, WeekdaysHeight), StringAlignment.Center);

            DateTime start = GridStart;
            for (int i = 0; i < 42; i++)
            {
                DateTime day = start.AddDays(i);
                bool trailing = day.Month != ActiveMonth.Month;
                if (trailing && !ShowTrailingDates)
                    continue;
                ColorSet colors = trailing ? Month.Colors.Trailing
                    : day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday ? Month.Colors.Weekend : Month.Colors.Days;
                Rectangle cell = CellBounds(i);
                using (Brush back = new SolidBrush(colors.BackColor1))
                    g.FillRectangle(back, cell);
                using (Pen border = new Pen(colors.Border))
                    g.DrawRectangle(border, cell);
                DateItem item = _dateItems.Find(d => d.Date.Date == day);
                if (item != null && ImageList != null && item.ImageListIndex >= 0 && item.ImageListIndex < ImageList.Images.Count)
                    ImageList.Draw(g, cell.X + (cell.Width - ImageList.ImageSize.Width) / 2, cell.Y + (cell.Height - ImageList.ImageSize.Height) / 2, item.ImageListIndex);
                if (day == DateTime.Today)
                    using (Pen frame = new Pen(colors.Date))
                        g.DrawRectangle(frame, Rectangle.Inflate(cell, -2, -2));
                DrawText(g, day.Day.ToString(), Month.DateFont, colors.Date, cell, StringAlignment.Center);
            }
            if (ShowFooter)
            {
                Rectangle footer = new Rectangle(0, Height - FooterHeight, Width, FooterHeight);
                FillBand(g, Footer, footer);
                DrawText(g, DateTime.Today.ToString(Culture.DateTimeFormat.LongDatePattern, Culture), Footer.Font, Footer.TextColor, footer, StringAlignment.Center);
            }
        }

        private static void FillBand(Graphics g, BandProperties band, Rectangle bounds)
        {
            LinearGradientMode mode = band.GradientMode == mcGradientMode.Horizontal ? LinearGradientMode.Horizontal
                : band.GradientMode == mcGradientMode.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.ForwardDiagonal;
            if (band.GradientMode == mcGradientMode.None)
                using (Brush brush = new SolidBrush(band.BackColor1))
                    g.FillRectangle(brush, bounds);
            else
                using (Brush brush = new LinearGradientBrush(bounds, band.BackColor1, band.BackColor2, mode))
                    g.FillRectangle(brush, bounds);
        }

        private static void DrawText(Graphics g, string text, Font font, Color color, Rectangle bounds, StringAlignment align)
        {
            using (Brush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, brush, bounds, format);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Header.MonthSelectors || e.Y >= HeaderHeight || e.X >= HeaderHeight && e.X < Width - HeaderHeight)
                return;
            DateTime month = new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1).AddMonths(e.X < HeaderHeight ? -1 : 1);
            ActiveMonth.Year = month.Year;
            ActiveMonth.Month = month.Month;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int top = HeaderHeight + WeekdaysHeight;
            if (e.Y < top || e.X >= CellWidth * 7 || e.Y >= top + CellHeight * 6)
                return;
            DateTime day = GridStart.AddDays((e.Y - top) / CellHeight * 7 + e.X / CellWidth);
            bool trailing = day.Month != ActiveMonth.Month;
            if ((!trailing || ShowTrailingDates && SelectTrailingDates) && DayDoubleClick != null)
                DayDoubleClick(this, new DayClickEventArgs(day.ToShortDateString()));
        }
    }
}
