/*
 * Reads a firmware version from a text file in a given directory: the third space-separated token
 * of its second line, or "" if the file is absent.
 */
using System.IO;

namespace FirmwareUpgrade.FirmwareLoader
{
  public class FileHashesAccess
  {
    private static readonly string HashFile = "FileHashes.txt";
    private static readonly int FwVerLineNo = 1;
    private static readonly int FwVerItemNo = 2;

    public FileHashesAccess() { }

    public string GetFwVersion(string path)
    {
      // The file is looked for directly inside the given directory.
      string pathname = Path.Combine(path, HashFile);
      if (!File.Exists(pathname)) return "";
      string[] lines = System.IO.File.ReadAllLines(pathname);
      // Indexes are zero-based, so a second line "a b c" yields "c"; repeated spaces create empty
      // tokens, and a short file or line throws IndexOutOfRangeException.
      string[] fwVersion = lines[FwVerLineNo].Split(' ');
      return fwVersion[FwVerItemNo];
    }
  }
}
