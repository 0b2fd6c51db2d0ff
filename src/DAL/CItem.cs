using System;

namespace CalendarNotepad.DAL
{
    /// <summary>
    /// 记事
    /// </summary>
    public class CItem
    {
        public int Id { get; set; }

        public DateTime PostDate { get; set; }

        /// <summary>
        /// RTF 格式的记事内容
        /// </summary>
        public string Content { get; set; }
    }
}
