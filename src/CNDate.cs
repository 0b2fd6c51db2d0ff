/*
 * Turns a Gregorian date into Chinese lunisolar text using ChineseLunisolarCalendar. The
 * constructor works out the year's place in the sixty-year cycle, the month as named with leap
 * months taken out of the count, the day, and whether the date is the year's last day. The two
 * format methods then build their strings from those fields and the character tables.
 */
using System;
using System.Globalization;

namespace CalendarNotepad
{
    /// <summary>
    /// 农历日期
    /// </summary>
    public class CNDate
    {
        private const string Stems = "甲乙丙丁戊己庚辛壬癸";
        private const string Branches = "子丑寅卯辰巳午未申酉戌亥";
        private const string Animals = "鼠牛虎兔龙蛇马羊猴鸡狗猪";
        private static readonly string[] MonthNames = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };
        private static readonly string[] DayTens = { "初", "十", "廿" };
        private const string Digits = "一二三四五六七八九";
        private static readonly ChineseLunisolarCalendar Calendar = new ChineseLunisolarCalendar();

        private int _cycle, _month, _day;
        private bool _isLeapMonth, _isLastDayOfYear;

        public CNDate(DateTime date)
        {
            _cycle = Calendar.GetSexagenaryYear(date) - 1;
            int year = Calendar.GetYear(date);
            int month = Calendar.GetMonth(date);
            _day = Calendar.GetDayOfMonth(date);
            // In a year with a leap month, GetMonth counts it: the leap month and every month after it
            // are one higher than their names.
            int leapMonth = Calendar.GetLeapMonth(year);
            _isLeapMonth = month == leapMonth;
            // If leap month is 7 (a leap sixth month), GetMonth 7 gives _month 6 with the leap
            // flag set, and GetMonth 8 gives 7.
            _month = leapMonth > 0 && month >= leapMonth ? month - 1 : month;
            // Compares the raw month with GetMonthsInYear, which counts 13 in a leap year.
            _isLastDayOfYear = month == Calendar.GetMonthsInYear(year) && _day == Calendar.GetDaysInMonth(year, month);
        }

        /// <summary>
        /// 农历年, 如 "丙午(马)年"
        /// </summary>
        public string FormatLunarYear()
        {
            // GetSexagenaryYear gives 1 to 60, so _cycle is 0 to 59. For example, 43 gives 42; 42
            // % 10 = 2 picks 丙, and 42 % 12 = 6 picks 午 and 马.
            return Stems[_cycle % 10].ToString() + Branches[_cycle % 12] + "(" + Animals[_cycle % 12] + ")年";
        }

        /// <summary>
        /// 农历月日, 如 "闰六月初一"; 节日当天为节日名, 如 "中秋节"
        /// </summary>
        public string GetLunarHolDay()
        {
            // Month and day form one key, such as 815 for day 15 of the eighth month. A leap month
            // gets no festival.
            string festival = _isLastDayOfYear ? "除夕" : _isLeapMonth ? null : Festival(_month * 100 + _day);
            if (festival != null)
                return festival;
            // Day 1 gives 初一, 15 gives 十五 and 23 gives 廿三. The round tens are written out because
            // (day - 1) % 10 would be 9, past Digits' nine characters.
            string day = _day == 10 ? "初十" : _day == 20 ? "二十" : _day == 30 ? "三十"
                : DayTens[_day / 10] + Digits[(_day - 1) % 10];
            return (_isLeapMonth ? "闰" : "") + MonthNames[_month - 1] + "月" + day;
        }

        private static string Festival(int monthDay)
        {
            switch (monthDay)
            {
                case 101: return "春节";
                case 115: return "元宵节";
                case 505: return "端午节";
                case 707: return "七夕";
                case 715: return "中元节";
                case 815: return "中秋节";
                case 909: return "重阳节";
                case 1208: return "腊八节";
                default: return null;
            }
        }
    }
}
