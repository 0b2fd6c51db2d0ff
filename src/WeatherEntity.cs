namespace CalendarNotepad
{
    /// <summary>
    /// 一天的天气预报
    /// </summary>
    public class WeatherEntity
    {
        public string DayOfWeek { get; set; }

        public string Low { get; set; }

        public string High { get; set; }

        /// <summary>
        /// 天气状况
        /// </summary>
        public string Con { get; set; }

        /// <summary>
        /// 天气图标的文件名
        /// </summary>
        public string Img { get; set; }
    }
}
