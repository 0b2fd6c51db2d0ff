/*
 * Starts the application: enables visual styles and GDI-based text rendering, then runs MainForm
 * as the main window.
 */
using System;
using System.Windows.Forms;

namespace CalendarNotepad
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
