/*
 * Leaf node for one step-set file, holding its full path and displayed name.
 */
using System.IO;

namespace StepSetRunner.Model
{
    public class FileNode : IFileSystemNode
    {
        public FileNode(string filePath)
        {
            FilePath = filePath;
            Name = Path.GetFileName(filePath);
        }

        public string Name { get; }
        public string FilePath { get; }
    }
}
