using System.IO;
using System.Reflection;

namespace DotNet.Utils.SystemExt
{
    /// <summary>
    /// Name and version texts of an assembly, e.g. for window titles.
    /// </summary>
    public static class AssemblyInfoApi
    {
        /// <summary>
        /// "Name Major.Minor.Build (yyyy-MM-dd)" with the date the assembly file was built; null
        /// stands for the program's entry assembly.
        /// </summary>
        public static string GetNameShortVersionTextWithDate(Assembly assembly)
        {
            assembly = assembly ?? Assembly.GetEntryAssembly();
            AssemblyName name = assembly.GetName();
            return $"{name.Name} {name.Version.ToString(3)} ({File.GetLastWriteTime(assembly.Location):yyyy-MM-dd})";
        }
    }
}
