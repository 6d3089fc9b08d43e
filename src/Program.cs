/*
 * Starts the application as a single instance: a named mutex is tried without waiting, a second
 * launch shows a message and exits, and unhandled exceptions are logged before the main form runs.
 */
using System;
using System.Windows.Forms;
using OpenNETCF.Threading;

namespace Gunslinger
{
    static class Program
    {
        private const string AppGuid = "57f5dec3-98e3-4f26-9cdc-2f7e8be58f04";

        [MTAThread]
        static void Main()
        {

            // The mutex is held until the using block ends after Application.Run returns, so the
            // lock lasts the app's lifetime.
            using (var nm = new NamedMutex(false, string.Format("Global\\{0}", AppGuid)))
            {
                if (!nm.WaitOne(0, false))
                {
                    MessageBox.Show("Instance already running - please close existing instance via Task Manager");
                    return;
                }

                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                Application.Run(new Holster());
            }
            
        }

        private static void CurrentDomain_UnhandledException
            (object sender, UnhandledExceptionEventArgs e)
        {
            Utilities.Logging.SaveException((Exception)e.ExceptionObject, "Unhandled Exception");
            
        }

    }
}
