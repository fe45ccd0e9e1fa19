/*
 * Starts the Windows Forms app and runs WebSettingForm as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace WebExeService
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
            // Must be called before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WebSettingForm());
        }
    }
}
