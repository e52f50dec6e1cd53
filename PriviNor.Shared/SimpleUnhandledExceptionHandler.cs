using System;
using System.Threading.Tasks;

namespace PriviNor.Shared
{
    /// <summary>
    /// Routes unhandled exceptions of the process (AppDomain and unobserved tasks) and exceptions
    /// passed to HandleException to the temp log file and to the OnExceptionOccurred subscribers.
    /// </summary>
    public static class SimpleUnhandledExceptionHandler
    {
        public class ExceptionEventArgs : EventArgs
        {
            public ExceptionEventArgs(Exception exception)
            {
                Exception = exception;
                Message = exception?.ToString() ?? string.Empty;
            }

            public Exception Exception { get; private set; }
            public string Message { get; private set; }
        }

        public static event EventHandler<ExceptionEventArgs> OnExceptionOccurred;

        private static readonly object s_Lock = new object();
        private static bool s_IsAdded = false;

        /// <summary>
        /// Hooks the process-wide handlers once; later calls do nothing.
        /// </summary>
        public static void AddHandler()
        {
            lock (s_Lock)
            {
                if (s_IsAdded)
                {
                    return;
                }

                AppDomain.CurrentDomain.UnhandledException += (sender, e) => HandleException(e.ExceptionObject as Exception);
                TaskScheduler.UnobservedTaskException += (sender, e) =>
                {
                    HandleException(e.Exception);
                    e.SetObserved();
                };
                s_IsAdded = true;
            }
        }

        public static void HandleException(Exception ex)
        {
            StdTraceAndError.WriteExceptionToTempLogFile(ex);
            OnExceptionOccurred?.Invoke(null, new ExceptionEventArgs(ex));
        }
    }
}
