/*
 * Starts the main window after attaching two global exception handlers, one for exceptions on
 * Windows Forms UI threads and one for those on other threads; both log the exception text and
 * show it in an ErrorScreen dialog.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace midaZa
{
    static class midaZa
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are attached before Application.Run, so exceptions raised while the
            // window runs reach them.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.Run(new mainWindow());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ErrorScreen newError = new ErrorScreen(e.Exception);
            newError.ShowDialog();

            FileHandling.WriteToLogFile("FATAL Unhandled Exception. Error : (" + e.Exception + ")");
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exceptionData = (Exception)e.ExceptionObject;

            // Unlike the UI-thread handler, this logs before the modal dialog, so the log entry
            // does not wait for the user to close it.
            FileHandling.WriteToLogFile("FATAL Unhandled Exception. Error : (" + exceptionData + ")");

            ErrorScreen newError = new ErrorScreen(exceptionData);
            newError.ShowDialog();
        }
    }
}
