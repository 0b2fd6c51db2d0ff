using System.Collections.Generic;
using CalendarNotepad.DAL;

namespace CalendarNotepad
{
    /// <summary>
    /// 程序运行时共享的状态
    /// </summary>
    public static class StateMaintance
    {
        private static List<Alarm> _alarmList;

        /// <summary>
        /// 未到期的提醒, loaded from the store when first read; the note dialog keeps it in step.
        /// </summary>
        public static List<Alarm> AlarmList
        {
            get
            {
                if (_alarmList == null)
                    _alarmList = new SQLiteDBProvider().GetAlarmList();
                return _alarmList;
            }
        }
    }
}
