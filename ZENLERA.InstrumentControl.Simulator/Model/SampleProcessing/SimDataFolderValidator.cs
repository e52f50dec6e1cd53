/*
 * Reports whether the folder's top level holds at least one file whose extension is exactly
 * ".qlb", compared case-sensitively.
 */
using System.IO;
using System.Linq;

namespace ZENLERA.InstrumentControl.Simulator.Model.SampleProcessing
{
    public static class SimDataFolderValidator
    {
        public static bool ValidateSimDataFolder(DirectoryInfo simDirectory)
        {
            return simDirectory.GetFiles().Any(file => file.Extension == ".qlb");
        }
    }
}
