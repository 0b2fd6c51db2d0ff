/*
 * Declares the storage operations: opening and closing a connection, adding, changing, removing
 * and finding CItem records by date or id, and the same for Alarm records, including lookup by
 * event id.
 */
using System;
using System.Collections.Generic;

namespace CalendarNotepad.DAL
{
    interface IDataProvider
    {
        void OpenConn();

        void CloseConn();

        void Insert(CItem item);
        
        void Update(CItem item);

        void InsertUpdate(CItem item);

        void Delete(int id);

        void Delete(DateTime dt);

        CItem Get(DateTime dt);

        CItem GetById(int id);

        List<CItem> GetList();

        void InsertAlarm(Alarm a);

        void UpdateAlarm(Alarm a);

        void DeleteAlarm(int id);

        List<Alarm> GetAlarmList();

        List<Alarm> GetAlarmListByEventId(int id);
    }
}
