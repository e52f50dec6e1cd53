using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Proxy class that allows the copying of previously created files to be copied to a new location to be serialized such as a
    /// temporary directory on the local computer.
    /// </summary>
    public interface ISerializeFileService
    {
        /// <summary>
        /// Copy a file from a specific absolute path with the specified identifier to be serialized, such as for a temporary location on the
        /// local computer
        /// </summary>
        /// <param name="sourcePath">
        /// The absolute path to copy the file from
        /// </param>
        /// <param name="identifier">
        /// The identifier that can be used to retrieve the original file
        /// </param>
        void CopyFileIn(string sourcePath, string identifier);

        /// <summary>
        /// Creates a writable file stream for a specified identifier.
        /// </summary>
        /// <param name="identifier">
        /// The identifier of the file to create.
        /// </param>
        /// <returns>
        /// The corresponding file stream.</returns>
        Stream CreateFileStream(string identifier);
    }
}
