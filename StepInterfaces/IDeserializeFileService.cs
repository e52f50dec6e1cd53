using System.IO;

namespace StepInterfaces
{
    /// <summary>
    /// Proxy class that allows the copying of possibly previously serialized files to a new destination, such as a directory on the local
    /// computer.
    /// </summary>
    public interface IDeserializeFileService
    {
        /// <summary>
        /// Copy a possibly previously serialized file from to a specific absolute path, such as for a temporary location on the local computer
        /// with the the identifier specified
        /// </summary>
        /// <param name="destinationPath">
        /// The absolute path to copy the file to
        /// </param>
        /// <param name="identifier">
        /// The identifier that can be used to retrieve the original file
        /// </param>
        /// <returns>
        /// True if it is successful, false otherwise.
        /// </returns>
        bool CopyFileOut(string destinationPath, string identifier);

        /// <summary>
        /// Retrieves a readable file stream for a previously deserialized file.
        /// </summary>
        /// <param name="identifier">
        /// The identifier of the file to retrieve.</param>
        /// <returns>
        /// The corresponding file stream or
        /// <c>null</c> if no file with the path exists
        /// </returns>
        Stream RetrieveFileStream(string identifier);
    }
}
