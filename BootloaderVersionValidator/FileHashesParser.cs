/*
 * Reads FileHashes.txt from a given directory into memory once, at construction, and extracts the
 * bootloader version from the first line that contains "BootloaderVersion". A missing file throws
 * FileNotFoundException carrying the full path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BootloaderVersionValidator
{
    public class FileHashesParser
    {
        #region private members

        private List<string> _lines;
        private const string FILE_NAME = "FileHashes.txt";
        private const string TAG = "BootloaderVersion";
        private const char DELIMITER = '=';

        #endregion

        #region public constructors

        public FileHashesParser(string path)
        {
            // The path is the directory holding the file.
            string fullPath = Path.Combine(path, FILE_NAME);
            if (!File.Exists(fullPath))
                throw new FileNotFoundException(fullPath);
 
            try
            {
                // Later changes to the file are not seen, because GetBlVersion searches only this
                // copy.
                _lines = File.ReadAllLines(fullPath).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        #endregion

        #region public methods

        public string GetBlVersion()
        {
            string line = FindTagInLines(TAG);
            if(line != null)
            {
                // For example, "BootloaderVersion = 1.05" splits into "BootloaderVersion " and "
                // 1.05"; the first does not parse, the second does (whitespace is allowed), and
                // "1.05" is returned.
                string[] blVersions = line.Split(DELIMITER);
                float f;
                foreach(string blVersion in blVersions)
                {
                    if (float.TryParse(blVersion, out f))
                    {
                        return blVersion.Trim(' ');
                    }
                }
            }

            // Reached both when no line has the tag and when no '=' part of that line is numeric.
            throw new Exception("Bootloader Version string not found");

        }

        #endregion

        #region private methods

        private string FindTagInLines(string tag)
        {
            // The first matching line is returned, or null if none matches. Contains is a
            // case-sensitive substring test, so any line merely containing the tag also matches.
            return _lines.Find(x => x.Contains(tag));
        }

        #endregion
    }
}
