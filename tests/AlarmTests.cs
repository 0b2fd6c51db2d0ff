/*
 * Checks that MainForm's timer tick pops exactly one TaskbarNotifier for a due alarm, showing the
 * note's RTF as plain text. It also checks that only that alarm leaves the store and the shared
 * list, while an alarm one hour ahead stays.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalendarNotepad.DAL;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class AlarmTests
    {
        [Fact]
        public void TickShowsTheDueNoteAsPlainTextOnceAndDropsItsAlarm()
        {
            Helpers.Reset();
            // Waits out the last five seconds of a minute, so the due alarm set below and both
            // ticks fall in the same minute.
            while (DateTime.Now.Second > 55)
                Thread.Sleep(500);
            SQLiteDBProvider db = new SQLiteDBProvider();
            db.InsertUpdate(new CItem { PostDate = DateTime.Today, Content = @"{\rtf1\ansi {\b meeting} at 3}" });
            int id = db.Get(DateTime.Today).Id;
            db.InsertAlarm(new Alarm { Cid = id, AlarmDate = DateTime.Now });
            db.InsertAlarm(new Alarm { Cid = id, AlarmDate = DateTime.Now.AddHours(1) });
            using (MainForm form = Helpers.StartMainForm())
            {
                // A second tick in the same minute must not raise a second popup; Assert.Single
                // below checks this.
                Helpers.Call(form, "timer1_Tick", null, EventArgs.Empty);
                Helpers.Call(form, "timer1_Tick", null, EventArgs.Empty);

                TaskbarNotifier notifier = Assert.Single(Application.OpenForms.OfType<TaskbarNotifier>());
                Assert.Equal("事件提醒", notifier.Text);
                Assert.Equal("meeting at 3", Helpers.Field<string>(notifier, "_content").Trim());
                // The popup stays 5000 ms.
                Assert.Equal(5000, Helpers.Field<int>(notifier, "_timeToStay"));
                Assert.True(Assert.Single(db.GetAlarmList()).AlarmDate > DateTime.Now);
                Assert.Single(StateMaintance.AlarmList);
                notifier.Close();
            }
        }
    }
}
