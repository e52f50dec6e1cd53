namespace PriviNor.ddPCR.Shared.Model
{
    /// <summary>
    /// Access to the application's data files, as the data access manager gives it.
    /// </summary>
    public interface IApplicationFiles
    {
        /// <summary>All text of a data file.</summary>
        string ReadAllText(string path);
    }
}
