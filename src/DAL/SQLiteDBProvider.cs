/*
 * Stores day entries and alarms in a SQLite database file in the application's startup folder and
 * reads them back as CItem and Alarm objects. Every public operation follows the same sequence:
 * OpenConn builds a fresh connection and command into the shared fields, the body sets CommandText
 * and positional parameters, and a finally block calls CloseConn. Because those fields are
 * replaced on each call, operations must not overlap on one instance. Day entries are keyed by
 * their date as yyyy-MM-dd text, alarms by id and by cid, and rows become objects through the two
 * Populate helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace CalendarNotepad.DAL
{
    /// <summary>
    /// Implements IDataProvider and keeps no open connection between calls, since each method opens
    /// and closes its own.
    /// </summary>
    internal class SQLiteDBProvider : IDataProvider
    {
        // connectionString
        private string _strConn = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, "CEvent.dll");
        /// <summary>
        /// Replaced on every OpenConn call and closed by CloseConn when the operation ends, also when
        /// it throws.
        /// </summary>
        private SQLiteConnection _conn = null;
        /// <summary>
        /// Created on the open connection in OpenConn, so each operation starts with an empty
        /// parameter list and no bindings carry over from the previous call.
        /// </summary>
        private SQLiteCommand _cmd = null;

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        public void OpenConn()
        {
            // A new connection object is made on each call because CloseConn disposed the previous
            // one.
            _conn = new SQLiteConnection(_strConn);
            try
            {
                _conn.Open();
                _cmd = new SQLiteCommand(_conn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        public void CloseConn()
        {
            // Callers reach this only from finally blocks after a successful OpenConn, because
            // OpenConn sits before each try and a failed open never enters it.
            _conn.Close();
            _conn.Dispose();
            _cmd.Dispose();
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void Insert(CItem item)
        {
            // Adds a row without checking for an existing one on that day; InsertUpdate is the
            // variant that checks first.
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                SQLiteParameter parameter2 = new SQLiteParameter();
                _cmd.CommandText = "INSERT INTO [CEvent] ([pdate], [content]) VALUES (?, ?)";
                _cmd.Parameters.Add(parameter1);
                _cmd.Parameters.Add(parameter2);

                // The date is stored as yyyy-MM-dd text with the time of day dropped, so any two
                // DateTime values on the same calendar day match the same rows.
                _cmd.Parameters[0].Value = item.PostDate.ToString("yyyy-MM-dd");
                _cmd.Parameters[1].Value = item.Content;

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void Update(CItem item)
        {
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                SQLiteParameter parameter2 = new SQLiteParameter();
                // Changes every row whose pdate equals the day's text; when no row exists, nothing
                // is written and no error is raised.
                _cmd.CommandText = "UPDATE [CEvent] SET [content] = ? WHERE pdate = ?";
                _cmd.Parameters.Add(parameter1);
                _cmd.Parameters.Add(parameter2);

                // Parameters bind in the order they were added, so content fills the first ? and
                // the date the second, matching the SET and WHERE order.
                parameter1.Value = item.Content;
                parameter2.Value = item.PostDate.ToString("yyyy-MM-dd");

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 有则修改无则插入
        /// </summary>
        public void InsertUpdate(CItem item)
        {
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                SQLiteParameter parameter2 = new SQLiteParameter();
                _cmd.CommandText = "SELECT content FROM [CEvent] WHERE pdate = ?";
                _cmd.Parameters.Add(parameter1);
                parameter1.Value = item.PostDate.ToString("yyyy-MM-dd");
                // ExecuteScalar returns the first column of the first matching row, or null when
                // the day has no row.
                object result = _cmd.ExecuteScalar();
                // Only a day with no row gets one inserted; a row with empty content is updated.
                if (result == null)
                {
                    _cmd.CommandText = "INSERT INTO [CEvent] ([pdate], [content]) VALUES (?, ?)";
                    // Clear removes the SELECT's single binding before the same parameter objects
                    // are re-added for the two-placeholder statement.
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.Add(parameter1);
                    _cmd.Parameters.Add(parameter2);

                    parameter1.Value = item.PostDate.ToString("yyyy-MM-dd");
                    parameter2.Value = item.Content;

                    _cmd.ExecuteNonQuery();
                }
                else
                {
                    _cmd.CommandText = "UPDATE [CEvent] SET [content] = ? WHERE pdate = ?";
                    _cmd.Parameters.Clear();
                    _cmd.Parameters.Add(parameter1);
                    _cmd.Parameters.Add(parameter2);

                    // parameter1 is reassigned from the date to the content here because the
                    // UPDATE puts content before the date.
                    parameter1.Value = item.Content;
                    parameter2.Value = item.PostDate.ToString("yyyy-MM-dd");

                    _cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        public void Delete(int id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(DateTime dt)
        {
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                // Removes every row for that calendar day; a day with no row changes nothing.
                _cmd.CommandText = "DELETE FROM [CEvent] WHERE pdate = ?";
                _cmd.Parameters.Add(parameter1);
                parameter1.Value = dt.ToString("yyyy-MM-dd");

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        public CItem Get(DateTime dt)
        {
            // Stays null when no row matches, so callers get null for a day without an entry.
            CItem item = null;
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                // Only the first matching row is read; any further rows for the same day are
                // ignored.
                _cmd.CommandText = "SELECT * FROM [CEvent] WHERE pdate = ?";
                _cmd.Parameters.Add(parameter1);
                parameter1.Value = dt.ToString("yyyy-MM-dd");

                using (SQLiteDataReader reader = _cmd.ExecuteReader())
                {
                    // Read moves the reader to the first row before PopulateFromReader reads its
                    // columns.
                    if (reader != null && reader.Read())
                        item = PopulateFromReader(reader);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
            return item;
        }

        public CItem GetById(int id)
        {
            CItem item = null;
            OpenConn();
            try
            {
                SQLiteParameter parameter1 = new SQLiteParameter();
                _cmd.CommandText = "SELECT * FROM [CEvent] WHERE id = ?";
                _cmd.Parameters.Add(parameter1);
                parameter1.Value = id.ToString();

                using (SQLiteDataReader reader = _cmd.ExecuteReader())
                {
                    if (reader != null && reader.Read())
                        item = PopulateFromReader(reader);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
            return item;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<CItem> GetList()
        {
            List<CItem> lst = new List<CItem>();
            OpenConn();
            try
            {
                // Highest ids come first; an empty table yields an empty list rather than null.
                _cmd.CommandText = "SELECT * FROM CEvent ORDER BY id DESC";
                using (SQLiteDataReader reader = _cmd.ExecuteReader())
                {
                    if (reader != null && reader.HasRows)
                    {
                        while (reader.Read())
                            lst.Add(PopulateFromReader(reader));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
            return lst;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void InsertAlarm(Alarm a)
        {
            OpenConn();
            try
            {
                // An alarm counts as a duplicate only when both cid and the time text, down to the
                // second, match exactly.
                _cmd.CommandText = "SELECT id FROM Alarm WHERE cid = ? AND alarmdate = ?";
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters[0].Value = a.Cid.ToString();
                _cmd.Parameters[1].Value = a.AlarmDate.ToString("yyyy-MM-dd HH:mm:ss");
                object o = _cmd.ExecuteScalar();
                if (o == null || string.IsNullOrEmpty(o.ToString()))
                {
                    // The INSERT reuses the two parameters still bound from the SELECT, which hold
                    // cid and the time in the same order as its placeholders, so calling twice
                    // with the same pair leaves one row.
                    _cmd.CommandText = "INSERT INTO Alarm(cid, alarmdate) VALUES (?, ?)";
                    _cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void UpdateAlarm(Alarm alarm)
        {
            OpenConn();
            try
            {
                _cmd.CommandText = "UPDATE Alarm SET alarmdate = ? WHERE id = ?";
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters.Add(new SQLiteParameter());
                // The time is written as yyyy-MM-dd HH:mm:ss, as in InsertAlarm, whose duplicate
                // check compares the text exactly.
                _cmd.Parameters[0].Value = alarm.AlarmDate.ToString("yyyy-MM-dd HH:mm:ss");
                // When no alarm has this id, no row changes and no error is raised.
                _cmd.Parameters[1].Value = alarm.Id.ToString();

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        public void DeleteAlarm(int id)
        {
            OpenConn();
            try
            {
                // Removes the alarms whose id matches; an unknown id changes nothing.
                _cmd.CommandText = "DELETE FROM Alarm WHERE id = ?";
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters[0].Value = id.ToString();

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// Removes all alarms linked to one entry through cid; it is not part of IDataProvider, so
        /// callers reach it only through this class.
        /// </summary>
        public void DeleteAlarmByEventId(int cid)
        {
            OpenConn();
            try
            {
                _cmd.CommandText = "DELETE FROM Alarm WHERE cid = ?";
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters[0].Value = cid.ToString();

                _cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
        }

        public List<Alarm> GetAlarmList()
        {
            List<Alarm> lst = new List<Alarm>();
            OpenConn();
            try
            {
                // The query has no ORDER BY, so it does not fix the order of the returned list.
                _cmd.CommandText = "SELECT * FROM Alarm";
                using (SQLiteDataReader reader = _cmd.ExecuteReader())
                {
                    if (reader != null && reader.HasRows)
                    {
                        while (reader.Read())
                            lst.Add(PopulateAlarmFromReader(reader));
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                CloseConn();
            }
            return lst;
        }

        public List<Alarm> GetAlarmListByEventId(int id)
        {
            List<Alarm> lst = new List<Alarm>();
            OpenConn();
            try
            {
                // Filters on cid; the int is bound as a number here, while the other alarm methods
                // bind their ids as text.
                _cmd.CommandText = "SELECT * FROM Alarm WHERE CID  = ?";
                _cmd.Parameters.Add(new SQLiteParameter());
                _cmd.Parameters[0].Value = id;
                using (SQLiteDataReader reader = _cmd.ExecuteReader())
                {
                    if (reader != null && reader.HasRows)
                    {
                        while (reader.Read())
                            lst.Add(PopulateAlarmFromReader(reader));
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CloseConn();
            }
            return lst;
        }

        
        /// <summary>
        /// The reader must already be positioned on a row; id is parsed from its text, and pdate
        /// text in yyyy-MM-dd form parses to midnight of that day.
        /// </summary>
        private CItem PopulateFromReader(SQLiteDataReader reader)
        {
            CItem item = new CItem();
            item.Id = reader["id"] == null ? 0 : int.Parse(reader["id"].ToString());
            item.PostDate = reader["pdate"] == null ? DateTime.Now : DateTime.Parse(reader["pdate"].ToString());
            item.Content = reader["content"] == null ? string.Empty : reader["content"].ToString();
            return item;
        }

        /// <summary>
        /// Follows the same pattern for alarms; alarmdate stored as yyyy-MM-dd HH:mm:ss comes back
        /// with its time of day through Convert.ToDateTime.
        /// </summary>
        private Alarm PopulateAlarmFromReader(SQLiteDataReader reader)
        {
            Alarm a = new Alarm();
            a.Id = reader["id"] == null ? 0 : int.Parse(reader["id"].ToString());
            a.Cid = reader["cid"] == null ? 0 : int.Parse(reader["cid"].ToString());
            a.AlarmDate = reader["alarmdate"] == null ? DateTime.Now : Convert.ToDateTime(reader["alarmdate"].ToString());
            return a;
        }
    }
}
