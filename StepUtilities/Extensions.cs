/*
 * Bridges the file services and MemoryFile: one extension reads a service stream fully into
 * memory, the other writes a MemoryFile's entire content into a newly created service stream,
 * disposing that stream afterwards.
 */
using StepInterfaces;

namespace StepUtilities
{
    public static class Extensions
    {
        public static MemoryFile RetrieveMemoryFile(this IDeserializeFileService fileService, string identifier)
        {
            using (var fileStream = fileService.RetrieveFileStream(identifier))
            {
                return new MemoryFile(fileStream);
            }
        }

        public static void CopyMemoryFileIn(this ISerializeFileService fileService, MemoryFile file, string identifier)
        {
            using (var fileStream = fileService.CreateFileStream(identifier))
            {
                file.CopyTo(fileStream);
            }
        }
    }
}
