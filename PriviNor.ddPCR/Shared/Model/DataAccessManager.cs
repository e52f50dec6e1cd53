using System.IO;

namespace PriviNor.ddPCR.Shared.Model
{
    /// <summary>
    /// Gives access to the application's data files; the settings source is kept for the
    /// properties the files need.
    /// </summary>
    public class DataAccessManager : IApplicationFiles
    {
        private DataAccessManager(IGetReadOnlyProperty properties)
        {
            Properties = properties;
        }

        public IGetReadOnlyProperty Properties { get; }

        public static DataAccessManager GetInstance(IGetReadOnlyProperty properties)
        {
            return new DataAccessManager(properties);
        }

        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
