using System;
using System.IO;

namespace PriviNor.Shared
{
    public static class Utils
    {
        /// <summary>
        /// Creates the folder and its parents when missing. Returns false, after logging to the
        /// temp log file, when the folder cannot be created.
        /// </summary>
        public static bool EnsurePathExists(string path)
        {
            try
            {
                Directory.CreateDirectory(path);
                return true;
            }
            catch (Exception ex)
            {
                StdTraceAndError.WriteToTempLogFile(string.Format("Error: cannot create folder {0}: {1}", path, ex.Message));
                return false;
            }
        }
    }
}
