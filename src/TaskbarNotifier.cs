/*
 * Shows a skinned popup that slides up from the bottom right corner of the primary screen's
 * working area, waits, slides back down and closes, all driven by one WinForms timer. Show places
 * the window just below the working area and starts the rise. Timer_Tick then moves the window
 * _step pixels per tick, switches to a waiting tick when it is fully up, and on the next tick
 * starts the fall. SetBackgroundBitmap sets the Size that Show places and steps by, so it belongs
 * before Show.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarNotepad
{
    /// <summary>
    /// 任务栏提示窗口: a borderless, top-most skinned window that rises from the bottom right of the
    /// working area, stays a while, sinks away and closes; a click on its close bitmap closes it.
    /// </summary>
    public class TaskbarNotifier : Form
    {
        /// <summary>
        /// Timer period in milliseconds for each movement tick.
        /// </summary>
        private const int StepInterval = 10;

        private Bitmap _closeBitmap;
        private Point _closeLocation;
        private string _title;
        private string _content;
        private int _timeToStay;
        private int _timeToHide;
        /// <summary>
        /// Pixels moved per tick; StartMoving recomputes it for each slide.
        /// </summary>
        private int _step;
        private bool _rising;
        /// <summary>
        /// Set on the tick where the rise ends and cleared on the next tick, which comes after the
        /// stay time and starts the fall.
        /// </summary>
        private bool _staying;
        private Timer _timer = new Timer();
        private Font _titleFont;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            _titleFont = new Font(Font, FontStyle.Bold);
            StartPosition = FormStartPosition.Manual;
            _timer.Tick += new EventHandler(Timer_Tick);
        }

        public Rectangle TitleRectangle { get; set; }

        public Rectangle ContentRectangle { get; set; }

        /// <summary>
        /// 内容是否可点击
        /// </summary>
        public bool ContentClickable { get; set; }

        /// <summary>
        /// 设置背景图片, transparencyColor 为透明色
        /// </summary>
        public void SetBackgroundBitmap(Bitmap bitmap, Color transparencyColor)
        {
            BackgroundImage = bitmap;
            Size = bitmap.Size;
            TransparencyKey = transparencyColor;
        }

        /// <summary>
        /// 设置关闭按钮图片及其位置
        /// </summary>
        public void SetCloseBitmap(Bitmap bitmap, Color transparencyColor, Point location)
        {
            bitmap.MakeTransparent(transparencyColor);
            _closeBitmap = bitmap;
            _closeLocation = location;
        }

        /// <summary>
        /// 显示提示窗口, 时间单位为毫秒
        /// </summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            _title = title;
            _content = content;
            Text = title;
            _timeToStay = timeToStay;
            _timeToHide = timeToHide;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Top starts at the working area's bottom edge, so the window begins fully hidden
            // below it.
            Location = new Point(area.Right - Width, area.Bottom);
            StartMoving(true, timeToShow);
            Show();
        }

        private void StartMoving(bool rising, int time)
        {
            _rising = rising;
            // Integer steps: with Height 120 and time 600 this gives 120*10/600 = 2 px every 10
            // ms, about 600 ms in total. A time of zero or less counts as 1, which moves the whole
            // height in one tick. A result of 0 becomes 1, so a long time on a short window
            // finishes sooner than asked.
            _step = Math.Max(1, Height * StepInterval / Math.Max(time, 1));
            _timer.Interval = StepInterval;
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
            if (_staying)
            {
                _staying = false;
                StartMoving(false, _timeToHide);
            }
            else if (_rising)
            {
                // Clamps at the fully shown position, bottom - Height, so the last step of the
                // rise may be shorter than _step.
                Top = Math.Max(Top - _step, bottom - Height);
                _staying = Top == bottom - Height;
                // The next tick comes after the stay time instead of StepInterval; StartMoving
                // sets the interval back for the fall.
                if (_staying)
                    _timer.Interval = Math.Max(_timeToStay, 1);
            }
            else
            {
                Top += _step;
                // The window is fully hidden once its top edge reaches the working area's bottom.
                // Close on this non-modal form disposes it, which also disposes the timer.
                if (Top >= bottom)
                    Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_closeBitmap != null)
                e.Graphics.DrawImage(_closeBitmap, _closeLocation);
            // The title is drawn in the bold copy of Font and the content wraps with an ellipsis.
            // Both rectangles are empty until they are set.
            TextRenderer.DrawText(e.Graphics, _title, _titleFont, TitleRectangle, Color.Black, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(e.Graphics, _content, Font, ContentRectangle, Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Hit-tests the release point against the close bitmap's bounds at _closeLocation.
            if (_closeBitmap != null && new Rectangle(_closeLocation, _closeBitmap.Size).Contains(e.Location))
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer and the bold font are created by this form, so it disposes them.
            if (disposing)
            {
                _timer.Dispose();
                _titleFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
