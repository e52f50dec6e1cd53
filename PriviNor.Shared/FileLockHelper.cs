using System;
using System.IO;
using System.Threading;

namespace PriviNor.Shared
{
    public static class FileLockHelper
    {
        /// <summary>
        /// Runs the action on a file that another process may still hold open: while the action
        /// fails because the file is in use, it is tried again until the timeout has passed.
        /// A missing file fails at once.
        /// </summary>
        public static void DoWhenFileGetAccess(string path, TimeSpan timeout, Action action)
        {
            var deadline = DateTime.UtcNow + timeout;
            while (true)
            {
                try
                {
                    action();
                    return;
                }
                catch (IOException ex) when (!(ex is FileNotFoundException) && !(ex is DirectoryNotFoundException) && DateTime.UtcNow < deadline)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
