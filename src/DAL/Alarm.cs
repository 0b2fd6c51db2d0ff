using System;

namespace CalendarNotepad.DAL
{
    /// <summary>
    /// 提醒
    /// </summary>
    public class Alarm
    {
        public int Id { get; set; }

        /// <summary>
        /// 所属记事的 id
        /// </summary>
        public int Cid { get; set; }

        public DateTime AlarmDate { get; set; }
    }
}
