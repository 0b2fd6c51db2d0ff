namespace CalendarNotepad
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmxSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tRichTextBox1 = new CalendarNotepad.ExRichTextBox();
            this.monthCalendar1 = new Pabo.Calendar.MonthCalendar();
            this.rtbWeather = new CalendarNotepad.ExRichTextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "nb.gif");
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmxSetting,
            this.toolStripMenuItem1,
            this.cmsHelp,
            this.cmsAbout,
            this.cmsExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 98);
            // 
            // cmxSetting
            // 
            this.cmxSetting.Name = "cmxSetting";
            this.cmxSetting.Size = new System.Drawing.Size(118, 22);
            this.cmxSetting.Text = "软件设置";
            this.cmxSetting.Click += new System.EventHandler(this.cmxSetting_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            // 
            // cmsHelp
            // 
            this.cmsHelp.Name = "cmsHelp";
            this.cmsHelp.Size = new System.Drawing.Size(118, 22);
            this.cmsHelp.Text = "帮助文本";
            this.cmsHelp.Click += new System.EventHandler(this.cmsHelp_Click);
            // 
            // cmsAbout
            // 
            this.cmsAbout.Name = "cmsAbout";
            this.cmsAbout.Size = new System.Drawing.Size(118, 22);
            this.cmsAbout.Text = "关于作者";
            this.cmsAbout.Click += new System.EventHandler(this.cmsAbout_Click);
            // 
            // cmsExit
            // 
            this.cmsExit.Name = "cmsExit";
            this.cmsExit.Size = new System.Drawing.Size(118, 22);
            this.cmsExit.Text = "退出软件";
            this.cmsExit.Click += new System.EventHandler(this.cmsExit_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tRichTextBox1
            // 
            this.tRichTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tRichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRichTextBox1.HiglightColor = CalendarNotepad.RtfColor.White;
            this.tRichTextBox1.Location = new System.Drawing.Point(713, 141);
            this.tRichTextBox1.Name = "tRichTextBox1";
            this.tRichTextBox1.ReadOnly = true;
            this.tRichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRichTextBox1.Size = new System.Drawing.Size(267, 177);
            this.tRichTextBox1.TabIndex = 6;
            this.tRichTextBox1.Text = "";
            this.tRichTextBox1.TextColor = CalendarNotepad.RtfColor.Black;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.ActiveMonth.Month = 1;
            this.monthCalendar1.ActiveMonth.Year = 2009;
            this.monthCalendar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar1.BorderStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.monthCalendar1.Culture = new System.Globalization.CultureInfo("zh-CN");
            this.monthCalendar1.Footer.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Footer.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Footer.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Header.Align = Pabo.Calendar.mcTextAlign.LeftTop;
            this.monthCalendar1.Header.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Header.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Header.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.monthCalendar1.Header.GradientMode = Pabo.Calendar.mcGradientMode.Diagonal;
            this.monthCalendar1.Header.MonthSelectors = false;
            this.monthCalendar1.Header.TextColor = System.Drawing.Color.White;
            this.monthCalendar1.ImageList = this.imageList1;
            this.monthCalendar1.Location = new System.Drawing.Point(680, 390);
            this.monthCalendar1.MaxDate = new System.DateTime(2018, 5, 4, 10, 54, 10, 796);
            this.monthCalendar1.MinDate = new System.DateTime(1998, 5, 4, 10, 54, 10, 796);
            this.monthCalendar1.Month.BackgroundImage = null;
            this.monthCalendar1.Month.Colors.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Days.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Days.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Days.Border = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Disabled.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Disabled.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Disabled.Date = System.Drawing.Color.Gray;
            this.monthCalendar1.Month.Colors.Disabled.Text = System.Drawing.Color.Gray;
            this.monthCalendar1.Month.Colors.Trailing.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Trailing.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Trailing.Date = System.Drawing.Color.Silver;
            this.monthCalendar1.Month.Colors.Trailing.Text = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Weekend.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Weekend.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Month.Colors.Weekend.Date = System.Drawing.Color.LawnGreen;
            this.monthCalendar1.Month.Colors.Weekend.Text = System.Drawing.Color.Chartreuse;
            this.monthCalendar1.Month.DateFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Month.TextFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.SelectTrailingDates = false;
            this.monthCalendar1.ShowFooter = false;
            this.monthCalendar1.ShowTrailingDates = false;
            this.monthCalendar1.Size = new System.Drawing.Size(300, 200);
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.Weekdays.BackColor1 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Weekdays.BackColor2 = System.Drawing.Color.Transparent;
            this.monthCalendar1.Weekdays.BorderColor = System.Drawing.Color.Transparent;
            this.monthCalendar1.Weekdays.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Weekdays.TextColor = System.Drawing.Color.Red;
            this.monthCalendar1.Weeknumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.monthCalendar1.Weeknumbers.TextColor = System.Drawing.Color.Blue;
            this.monthCalendar1.DayDoubleClick += new Pabo.Calendar.DayClickEventHandler(this.monthCalendar1_DayDoubleClick);
            // 
            // rtbWeather
            // 
            this.rtbWeather.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbWeather.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbWeather.HiglightColor = CalendarNotepad.RtfColor.White;
            this.rtbWeather.Location = new System.Drawing.Point(713, 12);
            this.rtbWeather.Name = "rtbWeather";
            this.rtbWeather.ReadOnly = true;
            this.rtbWeather.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rtbWeather.Size = new System.Drawing.Size(267, 108);
            this.rtbWeather.TabIndex = 5;
            this.rtbWeather.Text = "";
            this.rtbWeather.TextColor = CalendarNotepad.RtfColor.Black;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(992, 636);
            this.Controls.Add(this.tRichTextBox1);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.rtbWeather);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.TransparencyKey = System.Drawing.SystemColors.Desktop;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Pabo.Calendar.MonthCalendar monthCalendar1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmsAbout;
        private System.Windows.Forms.ToolStripMenuItem cmsExit;
        private System.Windows.Forms.ToolStripMenuItem cmxSetting;
        private ExRichTextBox rtbWeather;
        private ExRichTextBox tRichTextBox1;
        private System.Windows.Forms.ToolStripMenuItem cmsHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Timer timer1;
    }
}
