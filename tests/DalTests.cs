/*
 * Tests SQLiteDBProvider against a store that Helpers.Reset empties before each test. It keeps one
 * note per day, found and deleted by any time on that day, and skips an alarm that repeats both
 * the Cid and the time of an existing one.
 */
using System;
using CalendarNotepad.DAL;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class DalTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the constructor's Reset runs before every
        /// test.
        /// </summary>
        SQLiteDBProvider _db = new SQLiteDBProvider();

        public DalTests()
        {
            Helpers.Reset();
        }

        [Fact]
        public void InsertUpdateKeepsOneNoteADayThatGetAndDeleteFindByDay()
        {
            DateTime day = new DateTime(2026, 3, 7, 15, 30, 0);
            _db.InsertUpdate(new CItem { PostDate = day, Content = "first" });
            // Three saves on one day, at 15:30 and at midnight, end as a single row with the last
            // content, dated at midnight.
            _db.InsertUpdate(new CItem { PostDate = day, Content = "" });
            _db.InsertUpdate(new CItem { PostDate = day.Date, Content = "second" });

            CItem item = Assert.Single(_db.GetList());
            Assert.Equal("second", item.Content);
            Assert.Equal(day.Date, item.PostDate);
            Assert.Equal(item.Id, _db.Get(day).Id);
            Assert.Equal("second", _db.GetById(item.Id).Content);
            Assert.Null(_db.Get(day.AddDays(1)));
            _db.Delete(day);
            Assert.Null(_db.Get(day));
        }

        [Fact]
        public void AlarmsSkipDuplicatesAlsoAfterUpdateAndDelete()
        {
            DateTime at = new DateTime(2026, 3, 7, 9, 0, 0);
            _db.InsertAlarm(new Alarm { Cid = 1, AlarmDate = at });
            // The exact repeat is skipped, but Cid 2 at the same time is kept.
            _db.InsertAlarm(new Alarm { Cid = 1, AlarmDate = at });
            _db.InsertAlarm(new Alarm { Cid = 2, AlarmDate = at });
            Alarm a = Assert.Single(_db.GetAlarmListByEventId(1));

            a.AlarmDate = at.AddHours(1);
            _db.UpdateAlarm(a);
            // After the update moves the alarm to 10:00, inserting Cid 1 at 10:00 is also a repeat
            // and is skipped.
            _db.InsertAlarm(new Alarm { Cid = 1, AlarmDate = at.AddHours(1) });
            Assert.Equal(at.AddHours(1), Assert.Single(_db.GetAlarmListByEventId(1)).AlarmDate);

            _db.DeleteAlarm(a.Id);
            Assert.Empty(_db.GetAlarmListByEventId(1));
            _db.DeleteAlarmByEventId(2);
            Assert.Empty(_db.GetAlarmList());
        }
    }
}
