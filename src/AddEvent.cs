/*
 * Edits one day's note and its alarms. The note text is stored as RTF, and an alarm can only be
 * added once the note is stored, because it carries the note's id. Every alarm change reloads the
 * list, and that reload also keeps the shared StateMaintance.AlarmList in step with the store for
 * this note. Save and Delete tell the owning MainForm to redraw that day, and its today view when
 * the date is today. The dialog must therefore be shown with a MainForm as Owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalendarNotepad.DAL;

namespace CalendarNotepad
{
    /// <summary>
    /// 编辑一天的记事及其提醒
    /// </summary>
    public partial class AddEvent : Form
    {
        SQLiteDBProvider _db = new SQLiteDBProvider();
        /// <summary>
        /// Parsed once in the constructor; every lookup, save and delete below is keyed by it.
        /// </summary>
        DateTime _date;

        public AddEvent(string strDate, string strContent)
        {
            InitializeComponent();
            // DateTime.Parse throws FormatException if strDate can't be read as a date.
            _date = DateTime.Parse(strDate);
            lblDate.Text = _date.ToString("yyyy年M月d日");
            if (!string.IsNullOrEmpty(strContent))
                rtbContent.Rtf = strContent;
            // The default alarm is the note's date plus the current hour and minute, so opening at
            // 14:35 proposes 14:35 on the note's day.
            dtpAlarm.Value = _date.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute);
            LoadAlarms();
        }

        /// <summary>
        /// Lists the note's alarms from the store and puts the same ones in StateMaintance.AlarmList.
        /// </summary>
        private void LoadAlarms()
        {
            lstAlarms.Items.Clear();
            CItem item = _db.Get(_date);
            if (item == null)
                return;
            List<Alarm> alarms = _db.GetAlarmListByEventId(item.Id);
            // Dropping this note's entries before adding the fresh ones keeps the shared list from
            // holding the same alarm twice after repeated reloads.
            StateMaintance.AlarmList.RemoveAll(a => a.Cid == item.Id);
            StateMaintance.AlarmList.AddRange(alarms);
            foreach (Alarm a in alarms)
                lstAlarms.Items.Add(a);
        }

        /// <summary>
        /// The chosen alarm time, to the minute.
        /// </summary>
        private DateTime AlarmTime
        {
            get
            {
                DateTime t = dtpAlarm.Value;
                // Seconds and milliseconds are dropped, so 09:30:47.5 becomes 09:30:00.
                return new DateTime(t.Year, t.Month, t.Day, t.Hour, t.Minute, 0);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new CItem with no Id; InsertUpdate receives only the date and the content.
            CItem item = new CItem();
            item.PostDate = _date;
            item.Content = rtbContent.Rtf;
            _db.InsertUpdate(item);
            MainForm owner = (MainForm)Owner;
            owner.RemoveDateInfo(_date);
            owner.AddDateInfo(_date);
            if (_date == DateTime.Today)
                owner.RefreshEvent(item.Content);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CItem item = _db.Get(_date);
            if (item != null)
            {
                _db.Delete(_date);
                _db.DeleteAlarmByEventId(item.Id);
                StateMaintance.AlarmList.RemoveAll(a => a.Cid == item.Id);
            }
            // The box is cleared even when nothing was stored, and its now empty Rtf is what the
            // today view receives.
            rtbContent.Clear();
            lstAlarms.Items.Clear();
            MainForm owner = (MainForm)Owner;
            owner.RemoveDateInfo(_date);
            if (_date == DateTime.Today)
                owner.RefreshEvent(rtbContent.Rtf);
        }

        private void lstAlarms_SelectedIndexChanged(object sender, EventArgs e)
        {
            Alarm a = lstAlarms.SelectedItem as Alarm;
            if (a != null)
                dtpAlarm.Value = a.AlarmDate;
        }

        private void btnAddAlarm_Click(object sender, EventArgs e)
        {
            // An alarm holds the note's id, so the note is saved first.
            CItem item = _db.Get(_date);
            if (item == null)
            {
                MessageBox.Show(this, "请先保存记事, 再添加提醒。", Text);
                return;
            }
            Alarm a = new Alarm();
            a.Cid = item.Id;
            a.AlarmDate = AlarmTime;
            _db.InsertAlarm(a);
            LoadAlarms();
        }

        private void btnUpdateAlarm_Click(object sender, EventArgs e)
        {
            Alarm a = lstAlarms.SelectedItem as Alarm;
            if (a == null)
                return;
            // Changes the listed object in place; LoadAlarms then replaces every list item with
            // fresh ones from the store.
            a.AlarmDate = AlarmTime;
            _db.UpdateAlarm(a);
            LoadAlarms();
        }

        private void btnDeleteAlarm_Click(object sender, EventArgs e)
        {
            Alarm a = lstAlarms.SelectedItem as Alarm;
            if (a == null)
                return;
            _db.DeleteAlarm(a.Id);
            LoadAlarms();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
