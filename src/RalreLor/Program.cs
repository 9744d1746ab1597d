/*
 * Starts the WinForms application with MainForm and allows only one running copy, using a named
 * mutex.
 */
using System;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace RalreLor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();

            Application.EnableVisualStyles();
            WindowsPrincipal principal = new WindowsPrincipal(identity);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            bool createdNew;

            // The mutex is requested already owned. createdNew is false when another process holds
            // a mutex of this name, and then the error box and exit replace a second window.
            Mutex mutex = new Mutex(true, "MutexName", out createdNew);

            if (createdNew)

            {
                Application.Run(new MainForm());

                // This runs only after the main form closes, because Application.Run blocks until
                // then.
                mutex.ReleaseMutex();

            }

            else

            {
                MessageBox.Show("已经启动了一个程序，请先退出！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Application.Exit();

            }

        }
    }
}
