namespace CalendarNotepad.DAL
{
    /// <summary>
    /// 日历类型
    /// </summary>
    public enum CalendarType
    {
        /// <summary>
        /// 记事本
        /// </summary>
        Note
    }
}
