using System;
using System.Threading;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Created once at program start, before the first form. Exceptions no handler caught, on the
    /// UI thread or any other, are written to the error log and shown through ErrorHandler.
    /// </summary>
    public class UnhandledExceptionManager
    {
        public UnhandledExceptionManager()
        {
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Report(e.Exception);
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Report(e.ExceptionObject as Exception);
        }

        private static void Report(Exception ex)
        {
            ErrorHandler.WriteError("Unhandled exception: " + ex);
            ErrorHandler.Show("An unexpected error occurred.", ex == null ? null : ex.Message, ex);
        }
    }
}
