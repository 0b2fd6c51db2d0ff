/*
 * Drives the note dialog through MainForm's day double-click handler. It saves a note and an alarm
 * for two days, then checks the calendar marks, the main text box and the store. It then updates,
 * deletes and re-adds an alarm and deletes today's note, and checks that the store and
 * StateMaintance.AlarmList agree afterwards.
 */
using System;
using System.Windows.Forms;
using CalendarNotepad.DAL;
using Pabo.Calendar;
using MonthCalendar = Pabo.Calendar.MonthCalendar;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class AddEventTests
    {
        [Fact]
        public void DialogSavesNotesAndAlarmsAndDeletesThem()
        {
            Helpers.Reset();
            SQLiteDBProvider db = new SQLiteDBProvider();
            DateTime today = DateTime.Today;
            // A second day in today's month: yesterday, or the 2nd when today is the 1st.
            DateTime other = today.AddDays(today.Day > 1 ? -1 : 1);
            using (MainForm form = Helpers.StartMainForm())
            {
                MonthCalendar calendar = Helpers.Field<MonthCalendar>(form, "monthCalendar1");
                // Calls the handler directly, which blocks while AddEvent is modal. WithModal runs
                // the action on the open dialog, and the action then closes it.
                Action<DateTime, Action<AddEvent>> edit = (day, act) => Helpers.WithModal<AddEvent>(
                    () => Helpers.Call(form, "monthCalendar1_DayDoubleClick", calendar, new DayClickEventArgs(day.ToShortDateString())),
                    dialog => { act(dialog); dialog.Close(); });
                foreach (DateTime day in new[] { today, other })
                    edit(day, dialog =>
                    {
                        Helpers.Field<RichTextBox>(dialog, "rtbContent").Text = "note " + day.Day;
                        Helpers.Click(dialog, "btnSave");
                        Helpers.Field<DateTimePicker>(dialog, "dtpAlarm").Value = day.AddHours(9);
                        Helpers.Click(dialog, "btnAddAlarm");
                    });
                Assert.Equal(2, calendar.GetDateInfo().Length);
                // The main text box shows only the note of the selected day, today.
                Assert.Equal("note " + today.Day, Helpers.Field<ExRichTextBox>(form, "tRichTextBox1").Text.Trim());
                Assert.Equal(2, db.GetAlarmList().Count);

                // The dialog lists only today's alarm. The update moves it to 10:00 and the delete
                // empties the list. btnAddAlarm then adds again at the picker's 10:00, so the
                // shared list holds two alarms before btnDelete removes the note.
                edit(today, dialog =>
                {
                    ListBox alarms = Helpers.Field<ListBox>(dialog, "lstAlarms");
                    alarms.SelectedIndex = 0;
                    Helpers.Field<DateTimePicker>(dialog, "dtpAlarm").Value = today.AddHours(10);
                    Helpers.Click(dialog, "btnUpdateAlarm");
                    Assert.Equal(today.AddHours(10), ((Alarm)Assert.Single(alarms.Items)).AlarmDate);
                    alarms.SelectedIndex = 0;
                    Helpers.Click(dialog, "btnDeleteAlarm");
                    Assert.Empty(alarms.Items);
                    Helpers.Click(dialog, "btnAddAlarm");
                    Assert.Equal(2, StateMaintance.AlarmList.Count);
                    Helpers.Click(dialog, "btnDelete");
                });
                // After the delete, only the other day's note and alarm are left, in the calendar,
                // the store and the shared list alike.
                Assert.Null(db.Get(today));
                Assert.Equal(other, Assert.Single(calendar.GetDateInfo()).Date);
                Assert.Equal("", Helpers.Field<ExRichTextBox>(form, "tRichTextBox1").Text.Trim());
                Alarm left = Assert.Single(db.GetAlarmList());
                Assert.Equal(left.Id, Assert.Single(StateMaintance.AlarmList).Id);
            }
        }
    }
}
