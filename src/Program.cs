/*
 * Starts the main window only if this process can take a named system mutex within two seconds;
 * otherwise it shows a message and exits.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace WG_Agent
{
    static class Program
    {
        private static Mutex mutex = new Mutex(false, "FENRIREL-Client");

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //UseMutex
            if (!mutex.WaitOne(TimeSpan.FromSeconds(2), false))
            {
                MessageBox.Show("Application already started!", "", MessageBoxButtons.OK);
                return;
            }

            //UseMutex
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            finally
            {
                // The finally block releases the mutex after the message loop ends, even if it
                // throws.
                mutex.ReleaseMutex();
            }

        }
    }
}
