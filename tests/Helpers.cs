/*
 * Shared test support. It resets the SQLite store, the cached alarm list and config.ini to a known
 * start, shows MainForm, and reaches private fields and methods by reflection. It also drives
 * modal dialogs from a timer and runs a local HTTP server that receives every WebRequest through
 * the default proxy. Tests run one at a time because they share the store file, config.ini, the
 * static alarm list and the process-wide proxy.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CalendarNotepad;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CalendarNotepad.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Covers public and non-public, instance and static members of the runtime type; private
        /// members declared on a base class are not found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Empties the store and the alarm list, and writes the settings the tests start from.
        /// </summary>
        public static void Reset(string city = "北京", string isCheckUpdate = "0")
        {
            // The store is the SQLite file CEvent.dll next to the executable, with tables CEvent
            // and Alarm.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "CEvent.dll")))
            {
                conn.Open();
                new SQLiteCommand("DELETE FROM CEvent; DELETE FROM Alarm;", conn).ExecuteNonQuery();
            }
            // Clears the cache so the next AlarmList read reloads from the emptied store.
            typeof(StateMaintance).GetField("_alarmList", Any).SetValue(null, null);
            IniFile ini = new IniFile("config.ini");
            ini.IniWriteValue("Settings", "City", city);
            ini.IniWriteValue("Settings", "IsCheckUpdate", isCheckUpdate);
            // Only these three keys are written; other keys keep whatever config.ini already
            // holds.
            ini.IniWriteValue("Settings", "BoxHeight", "177");
        }

        public static MainForm StartMainForm()
        {
            MainForm form = new MainForm();
            form.Show();
            // Runs queued window messages, such as the Shown event, before the test uses the form.
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>
        /// Runs open, which shows a modal T, and act on that form once it is up; act must close it.
        /// </summary>
        public static void WithModal<T>(Action open, Action<T> act) where T : Form
        {
            // A WinForms timer ticks on the UI thread inside the modal dialog's own message loop,
            // so act runs while open is still blocked in ShowDialog; open returns once act closes
            // the dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                // Polls every 50 ms until a T is open.
                if (form == null)
                    return;
                timer.Stop();
                act(form);
            };
            timer.Start();
            open();
            timer.Dispose();
        }

        /// <summary>
        /// An HTTP server on 127.0.0.1 that all web requests go to; it answers /ds_ver.php with version
        /// and any other request with body, and appends the request lines to the returned builder.
        /// </summary>
        public static StringBuilder Serve(string body, string version = "")
        {
            // Port 0 lets the system pick a free port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Requests sent through a proxy carry the absolute URL in the request line, so the
            // check below sees the full address.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            StringBuilder requests = new StringBuilder();
            // A background thread, so it does not keep the process alive; it serves one connection
            // at a time, forever.
            new Thread(() =>
            {
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream);
                        string request = reader.ReadLine();
                        // Reads the request line and headers up to the blank line; any request
                        // body is left unread.
                        for (string line = request; !string.IsNullOrEmpty(line); line = reader.ReadLine())
                            lock (requests)
                                requests.AppendLine(line);
                        // Content-Length counts UTF-8 bytes, so a non-ASCII body gets the right
                        // length.
                        byte[] data = Encoding.UTF8.GetBytes(request.Contains("/ds_ver.php") ? version : body);
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nConnection: close\r\nContent-Length: " + data.Length + "\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(data, 0, data.Length);
                    }
            }) { IsBackground = true }.Start();
            return requests;
        }
    }
}
