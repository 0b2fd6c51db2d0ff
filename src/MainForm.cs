/*
 * Runs a borderless, maximized window that the constructor re-parents into the desktop's window
 * tree, showing a month calendar, today's note and a weather panel. On load it reads settings from
 * config.ini, marks every date that has a stored entry, fills today's note and the weather, and
 * may compare the assembly version with one fetched over HTTP. Double-clicking a day opens a modal
 * AddEvent editor with that day's stored content. AddDateInfo, RemoveDateInfo and RefreshEvent are
 * public, so code outside the form can update the calendar marks and today's note. A one-minute
 * timer shows due alarms from StateMaintance.AlarmList, removes each from the list and the store,
 * and rebuilds the weather on whole hours.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Pabo.Calendar;
using System.Drawing;
using System.Runtime.InteropServices;
using CalendarNotepad.DAL;
using System.Net;
using System.IO;
namespace CalendarNotepad
{
    public partial class MainForm : Form
    {
        #region -Properties-

        /// <summary>
        /// GetWindow with 5 returns a window's first child; the constructor uses it twice to walk
        /// down from the Progman window.
        /// </summary>
        private const int GW_CHILD = 5;
        /// <summary>
        /// Index -20 selects the extended-style value for GetWindowLong and SetWindowLong.
        /// </summary>
        private const int GWL_EXSTYLE = (-20);
        private const int WS_EX_TRANSPARENT = 0x00000020;

        /// <summary>
        /// Both are created with the form and shared by every method: _db supplies entries and
        /// alarms, and _ini is queried for each setting at the moment it is needed rather than once
        /// at startup.
        /// </summary>
        IDataProvider _db = new SQLiteDBProvider();
        IniFile _ini=new IniFile("config.ini");
        #endregion


        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        static extern IntPtr GetWindow(IntPtr hWnd, int uCmd);
        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// InitializeComponent must run first, because reading Handle below creates the native
        /// window from the properties it sets.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            int oldWindowInfo = GetWindowLong(this.Handle, GWL_EXSTYLE);
            SetWindowLong(this.Handle, GWL_EXSTYLE, oldWindowInfo);
            // Descends from the top-level Progman window to its first child, then to that child's
            // first child, and parents the form there. With the Designer's TransparencyKey equal
            // to its BackColor, the form's background disappears and only the controls show on the
            // desktop.
            IntPtr programMan = FindWindow("Progman", null);
            IntPtr shellDllDefView = GetWindow(programMan, GW_CHILD);
            IntPtr sysListView32 = GetWindow(shellDllDefView, GW_CHILD);
            SetParent(this.Handle, sysListView32);
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Gives every ContextMenuStrip held in the components container the
            // RibbonMenuRenderer; the exact type comparison skips subclasses of ContextMenuStrip.
            foreach(System.ComponentModel.IComponent c in components.Components)
            {
                if(c.GetType()==typeof(ContextMenuStrip))
                    ((ContextMenuStrip)c).Renderer=new RibbonMenuRenderer();
            }
            notifyIcon1.Text = Application.ProductName;
            // Overrides the fixed January 2009 month set in the Designer, so the calendar opens on
            // the current month.
            monthCalendar1.ActiveMonth.Month = DateTime.Now.Month;
            monthCalendar1.ActiveMonth.Year = DateTime.Now.Year;
            // Today's stored entry, if it has non-empty content, is loaded as RTF into the note
            // box; otherwise the box keeps its empty Designer text.
            CItem cItem = _db.Get(DateTime.Now);
            if (cItem != null && !string.IsNullOrEmpty(cItem.Content ))
                tRichTextBox1.Rtf = cItem.Content;
            tRichTextBox1.Height = Convert.ToInt32(_ini.IniReadValue("Settings", "BoxHeight"));
            InitDatesInfo();
            InitWeather();
            // The INI value goes through Int16 to Boolean, so "0" gives false and any other
            // integer gives true; text that is not an integer throws FormatException.
            Boolean isShowMNav = Convert.ToBoolean(Convert.ToInt16(_ini.IniReadValue("Settings", "ShowMonthNav")));
            if (isShowMNav)
                monthCalendar1.Header.MonthSelectors = true;
            else
                monthCalendar1.Header.MonthSelectors = false;
            string isCheckSoft = _ini.IniReadValue("Settings", "IsCheckUpdate");
            // The check runs only when IsCheckUpdate is exactly "1".
            if (isCheckSoft=="1")
            {
                string currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Starting with the current version means a failed request, whose exception is
                // swallowed below, leaves both strings equal and shows no prompt.
                string newestVersion = currentVersion;
                try
                {
                    newestVersion = GetNewestVersion();
                }
                catch
                {
                }
                // The comparison is plain string inequality, so any difference in the response
                // text, including extra characters, brings up the prompt.
                if (currentVersion != newestVersion)
                {
                    if (MessageBox.Show(this, string.Format("您当前使用的软件版本是{0}, 目前软件的最新版本是{1}, 您想要去网站更新吗?", currentVersion, newestVersion), this.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                       System.Diagnostics.Process.Start("http://www.calendar-tools.example/soft"); 
                    }
                }
            }
        }
        private void monthCalendar1_DayDoubleClick(object sender, DayClickEventArgs e)
        {
            // The date arrives as a string and is parsed with the current culture; the same string
            // is handed to AddEvent.
            string strDate = e.Date;
            string strContent = string.Empty;
            CItem cItem = _db.Get(DateTime.Parse(strDate));
            if (cItem != null && !string.IsNullOrEmpty(cItem.Content))
                strContent = cItem.Content;           
            // AddEvent receives the stored content, or an empty string when the day has no entry,
            // and is shown modally with this form as Owner.
            AddEvent t = new AddEvent(strDate,strContent);
            t.Owner = this;
            t.ShowDialog();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            tRichTextBox1.Text = string.Empty;
        }
        /// <summary>
        /// Marks each stored entry's date on the calendar; a null or empty list leaves the calendar
        /// unmarked.
        /// </summary>
        private void InitDatesInfo()
        {
            List<CItem> cItems=_db.GetList();
            if (cItems == null || cItems.Count == 0)
                return;
            foreach(CItem c in cItems)
                AddDateInfo(c);
        }
        public void AddDateInfo(CItem cItem)
        {
            DateItem di = new DateItem();
            di.Date = cItem.PostDate;
            // Index 0 is the only image the Designer puts in imageList1.
            di.ImageListIndex = 0;
            this.monthCalendar1.AddDateInfo(di);
        }
        public void AddDateInfo(DateTime dt)
        {
            DateItem di = new DateItem();
            di.Date = dt;
            di.ImageListIndex = 0;
            this.monthCalendar1.AddDateInfo(di);
        }

        /// <summary>
        /// Matches by exact DateTime equality, time of day included; for example, a mark at 10:00
        /// on a day is not removed by that day's midnight value. The loop runs over the array
        /// returned by GetDateInfo.
        /// </summary>
        public void RemoveDateInfo(DateTime dt)
        {
            DateItem[] items = monthCalendar1.GetDateInfo();
            foreach (DateItem di in items)
            {
                if (di.Date == dt)
                    monthCalendar1.RemoveDateInfo(di);
            }
        }
        private void ShowAlarm(string content)
        {
            // A new notifier is built for each alarm.
            TaskbarNotifier taskbarNotifier1=new TaskbarNotifier();
            taskbarNotifier1.SetBackgroundBitmap(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CalendarNotepad.resources.skin1.bmp")), Color.FromArgb(255, 0, 255));
            taskbarNotifier1.SetCloseBitmap(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("CalendarNotepad.resources.close.bmp")), Color.FromArgb(255, 0, 255), new Point(218, 17));
            taskbarNotifier1.TitleRectangle = new Rectangle(14, 14, 70, 20);
            taskbarNotifier1.ContentRectangle = new Rectangle(20, 44, 204, 85);
            int tooltipDelay = int.Parse(_ini.IniReadValue("Settings", "TooltipDelay"));
            // TooltipDelay from the INI is multiplied by 1000, so a setting of 5 passes 5000 as
            // the second number.
            taskbarNotifier1.Show("事件提醒", content, 500, tooltipDelay * 1000, 500);
            taskbarNotifier1.ContentClickable = false;
        }
        System.Threading.Thread _alarmThread;
        private void StartAlarmThread()
        {
            // The field check keeps at most one alarm thread; StopThread clears it so a later call
            // can start another.
            if (_alarmThread == null)
            {
                System.Threading.ThreadStart ts = new System.Threading.ThreadStart(StartAlarm);
                _alarmThread = new System.Threading.Thread(ts);
                _alarmThread.Start();
            }
        }
        private void StartAlarm()
        {
            // Returns at once if the list is empty when the thread starts; otherwise it checks
            // every minute without end.
            List<Alarm> alarms = StateMaintance.AlarmList;
            if(alarms==null||alarms.Count==0)
                return;
            while (true)
            {
                int i=alarms.Count;
                // Walking indexes downward lets a matched alarm be removed without shifting the
                // entries still to be visited.
                while(--i>=0)
                {
                    Alarm a=alarms[i];
                    // Both times are compared as minute-precision strings, so an alarm at 14:30:45
                    // matches any check made from 14:30:00 to 14:30:59.
                    if (DateTime.Now.ToString("yyyy-MM-dd HH:mm") == a.AlarmDate.ToString("yyyy-MM-dd HH:mm"))
                    {
                        CItem cItem = _db.GetById(a.Cid);
                        ShowAlarm(cItem.Content);
                        alarms.Remove(a);
                        _db.DeleteAlarm(a.Id);
                    }
                }
                System.Threading.Thread.Sleep(60 * 1000);
            }
        }

        private void StopThread()
        {
            // Aborts the running thread and clears the field.
            if(_alarmThread!=null)
            {
                _alarmThread.Abort();
                _alarmThread = null;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 60000 ms, as the Designer sets it, so each minute normally gets one
            // check. Unlike StartAlarm, it converts the entry's RTF to plain text before showing
            // it.
            List<Alarm> alarms = StateMaintance.AlarmList;
            if (alarms == null || alarms.Count == 0)
                return;
            int i = alarms.Count;
            while (--i >= 0)
            {
                Alarm a = alarms[i];
                if (DateTime.Now.ToString("yyyy-MM-dd HH:mm") == a.AlarmDate.ToString("yyyy-MM-dd HH:mm"))
                {
                    CItem cItem = _db.GetById(a.Cid);
                    ShowAlarm(Rtf2Text(cItem.Content));
                    alarms.Remove(a);
                    _db.DeleteAlarm(a.Id);
                }
            }
            int freshTime= int.Parse( _ini.IniReadValue("Settings", "WRfreshTime"));
            DateTime now = DateTime.Now;
            int min = now.Minute;
            int hour = now.Hour;
            // The modulo is evaluated only at minute 0, so WRfreshTime must be nonzero then; with
            // a value of 3 the weather is rebuilt at 0:00, 3:00, 6:00 and so on.
            if (min == 0&&hour%freshTime==0)
                InitWeather();
           
        }

        /// <summary>
        /// Gets plain text by loading the RTF into a temporary RichTextBox, reading its Text and
        /// disposing it.
        /// </summary>
        private string Rtf2Text(string rtf)
        {
            RichTextBox rtbTemp;
            rtbTemp = new RichTextBox();
            rtbTemp.Rtf = rtf;
            string str=rtbTemp.Text;
            rtbTemp.Dispose();
            return str;
        }

        #region -context menu-
        private void cmsAbout_Click(object sender, EventArgs e)
        {
            About a=new About();
            a.ShowDialog();
        }

        private void cmsExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmxSetting_Click(object sender, EventArgs e)
        {
            Setting s=new Setting();
            s.Owner = this;
            s.ShowDialog();
        }

        private void cmsHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("notepad.exe", Path.Combine(Application.StartupPath, "readme.txt"));
        }
        #endregion

        //获取资源
        private Bitmap GetEmbeddedImage(string name)
        {
            System.IO.Stream imgStream = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            try
            {
                // Builds the resource name from the prefix and the given file name;
                // GetManifestResourceStream returns null when no resource has that name, and the
                // fallback image is then used.
                imgStream = assembly.GetManifestResourceStream("CalendarNotepad.resources." + name);
            }
            catch { }
            if (imgStream == null)
                imgStream = assembly.GetManifestResourceStream("CalendarNotepad.resources.weathernopic.gif");

            return new Bitmap(imgStream);
        }
        /// <summary>
        /// Clears the panel first, so an empty or null result leaves it blank. Otherwise it writes
        /// the city, the lunar date and the first entry's Con on one line, then one row each of
        /// weekday names, icons and Low-High ranges, all in the list's order.
        /// </summary>
        private void InitWeather()
        {
            rtbWeather.Clear();
            // WColor is stored as a single integer that Color.FromArgb treats as packed ARGB.
            rtbWeather.ForeColor = Color.FromArgb(Convert.ToInt32(_ini.IniReadValue("Settings", "WColor")));
            rtbWeather.Font = new Font("宋体", 9, FontStyle.Regular);
            string city = _ini.IniReadValue("Settings", "City");
            List<WeatherEntity> weathers = Weather.GetXMLFromAPI(city);
            if (weathers == null||weathers.Count==0)
                return;
            rtbWeather.AppendText(city+" ");
            CNDate cnDate = new CNDate(DateTime.Now);
            rtbWeather.AppendText(cnDate.FormatLunarYear() + cnDate.GetLunarHolDay() + " " + weathers[0].Con + "\n\n");
            foreach (WeatherEntity ent in weathers)
                rtbWeather.AppendText(" " + ent.DayOfWeek + " ");
            rtbWeather.AppendTextAsRtf("\n");
            foreach (WeatherEntity ent in weathers)
            {
                rtbWeather.InsertImage(GetEmbeddedImage(ent.Img));
                rtbWeather.AppendText(" ");
            }
            rtbWeather.AppendTextAsRtf("\n");
            foreach (WeatherEntity ent in weathers)
                rtbWeather.AppendText(ent.Low + "-" + ent.High + " ");
        }
        /// <summary>
        /// Re-reads the note height and rebuilds the weather from the current INI values.
        /// </summary>
        public void ApplySetting()
        {
            tRichTextBox1.Height=Convert.ToInt32(_ini.IniReadValue("Settings", "BoxHeight"));
            InitWeather();
        }
        /// <summary>
        /// Replaces today's note with the given RTF string.
        /// </summary>
        public void RefreshEvent(string eve)
        {
            tRichTextBox1.Clear();
            tRichTextBox1.Rtf=eve;
        }
        /// <summary>
        /// 到网站获取最新软件信息
        /// </summary>
        public string GetNewestVersion()
        {
            // The whole response body is returned as the version string. Exceptions from the
            // request propagate to the caller, which in MainForm_Load swallows them.
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create("http://www.calendar-tools.example/ds_ver.php");
            request.Method = "GET";

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream newStream = response.GetResponseStream();
            StreamReader sr = new StreamReader(newStream);
            string version = sr.ReadToEnd();
            newStream.Dispose();
            sr.Dispose();
            return version;
        }

    }
}
