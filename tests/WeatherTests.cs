/*
 * Feeds the main form a canned forecast reply and checks how the weather box lays it out. It also
 * checks that an unknown city leaves the box empty, and tests the lunar date text directly on
 * fixed days.
 */
using System;
using System.Text;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class WeatherTests
    {
        const string Reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><xml_api_reply version=\"1\"><weather>{0}</weather></xml_api_reply>";
        /// <summary>
        /// The Day block takes the weekday, low, high, icon file and condition in that order, and
        /// the Reply block's {0} takes the concatenated Day blocks.
        /// </summary>
        const string Day = "<forecast_conditions><day_of_week data=\"{0}\"/><low data=\"{1}\"/><high data=\"{2}\"/><icon data=\"/ig/images/weather/{3}\"/><condition data=\"{4}\"/></forecast_conditions>";

        [Fact]
        public void BoxShowsCityLunarDateAndAForecastColumnADay()
        {
            Helpers.Reset("北京");
            StringBuilder requests = Helpers.Serve(string.Format(Reply, string.Format(Day, "周日", "-6", "3", "sunny.gif", "晴") + string.Format(Day, "周一", "-5", "4", "cloudy.gif", "阴")));
            using (MainForm form = Helpers.StartMainForm())
            {
                string[] lines = Helpers.Field<ExRichTextBox>(form, "rtbWeather").Text.Split('\n');
                CNDate cnDate = new CNDate(DateTime.Now);
                // The first line joins the city, the lunar year and the lunar day, then the
                // condition of the first forecast day only.
                Assert.Equal("北京 " + cnDate.FormatLunarYear() + cnDate.GetLunarHolDay() + " 晴", lines[0]);
                // Each weekday is wrapped in one space on each side, so two days give the doubled
                // space in the middle.
                Assert.Equal(" 周日  周一 ", lines[2]);
                // Each day shows its low and then its high with no separator, followed by one
                // space.
                Assert.Equal("-6-3 -5-4 ", lines[4]);
                Assert.Contains("weather=" + Uri.EscapeDataString("北京"), requests.ToString());
            }
        }

        [Fact]
        public void BoxStaysEmptyForACityTheServiceDoesNotKnow()
        {
            Helpers.Reset("Atlantis");
            Helpers.Serve(string.Format(Reply, "<problem_cause data=\"\"/>"));
            using (MainForm form = Helpers.StartMainForm())
                Assert.Equal("", Helpers.Field<ExRichTextBox>(form, "rtbWeather").Text);
        }

        [Fact]
        public void LunarDateFollowsYearMonthLeapMonthAndFestivalRules()
        {
            // The lunar year turns only on 春节, so the day before still belongs to the old year and
            // is named 除夕. Festival names replace the plain day name, 廿 marks days in the twenties
            // and 闰 prefixes a leap month.
            Assert.Equal("乙巳(蛇)年", new CNDate(new DateTime(2026, 2, 16)).FormatLunarYear());
            Assert.Equal("除夕", new CNDate(new DateTime(2026, 2, 16)).GetLunarHolDay());
            Assert.Equal("丙午(马)年", new CNDate(new DateTime(2026, 2, 17)).FormatLunarYear());
            Assert.Equal("春节", new CNDate(new DateTime(2026, 2, 17)).GetLunarHolDay());
            Assert.Equal("正月初十", new CNDate(new DateTime(2026, 2, 26)).GetLunarHolDay());
            Assert.Equal("正月廿一", new CNDate(new DateTime(2026, 3, 9)).GetLunarHolDay());
            Assert.Equal("闰六月初一", new CNDate(new DateTime(2025, 7, 25)).GetLunarHolDay());
            Assert.Equal("七月初一", new CNDate(new DateTime(2025, 8, 23)).GetLunarHolDay());
            Assert.Equal("中秋节", new CNDate(new DateTime(2025, 10, 6)).GetLunarHolDay());
        }
    }
}
