// Stand-in for the maker's signal-processing library PriviNor.ddPCR.ZENLERA.SignalProcessing
// (not available): the callback delegates its host registers.
namespace PriviNor.ddPCR.ZENLERA.SignalProcessing
{
    /// <summary>Acquisition log line; wellName and ripFolder are null when the line concerns no well.</summary>
    public delegate void CallbackLog(string message, string wellName, string ripFolder);

    /// <summary>A well's QLB file has been written and is ready for processing.</summary>
    public delegate void CallbackDataReceived(string qlbFileFullPath);

    /// <summary>The last well of a plate has been written.</summary>
    public delegate void CallbackPlateDone(string ripFolderPath);

    /// <summary>Well states of the library (named by its host only as an alias).</summary>
    public enum WellStatus
    {
        Acquiring,
        Acquired,
        Failed
    }
}
