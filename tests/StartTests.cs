/*
 * Seeds the database with two notes before the main form starts. It then checks the month shown,
 * the dates marked and the note loaded for today.
 */
using System;
using System.Linq;
using CalendarNotepad.DAL;
using Pabo.Calendar;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsThisMonthWithNotedDaysMarkedAndTodaysNote()
        {
            Helpers.Reset();
            SQLiteDBProvider db = new SQLiteDBProvider();
            db.InsertUpdate(new CItem { PostDate = DateTime.Today, Content = @"{\rtf1\ansi today's note}" });
            // A day forty days back lies outside the current month, yet it is still expected among
            // the marked dates.
            db.InsertUpdate(new CItem { PostDate = DateTime.Today.AddDays(-40), Content = @"{\rtf1\ansi older}" });

            using (MainForm form = Helpers.StartMainForm())
            {
                MonthCalendar calendar = Helpers.Field<MonthCalendar>(form, "monthCalendar1");
                Assert.Equal(DateTime.Today.Month, calendar.ActiveMonth.Month);
                Assert.Equal(DateTime.Today.Year, calendar.ActiveMonth.Year);
                // Sorting keeps the comparison independent of the order in which the calendar
                // returns its dates.
                Assert.Equal(new[] { DateTime.Today.AddDays(-40), DateTime.Today }, calendar.GetDateInfo().Select(d => d.Date).OrderBy(d => d));
                Assert.Equal("today's note", Helpers.Field<ExRichTextBox>(form, "tRichTextBox1").Text.Trim());
            }
        }
    }
}
