/*
 * Starts the Windows Forms application on a single-threaded apartment thread, enabling visual
 * styles before opening the main form.
 */
using System;
using System.Windows.Forms;

namespace Ralnoza.ReplaceContract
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
            Application.Run(new frmMain());
        }
    }
}
