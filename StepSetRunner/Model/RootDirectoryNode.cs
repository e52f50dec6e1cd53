/*
 * A distinct type for top-level directories that adds no behavior to DirectoryNode.
 */
using StepSequencing;

namespace StepSetRunner.Model
{
    /// <summary>
    /// おおもとのディレクトリ
    /// </summary>
    public class RootDirectoryNode : DirectoryNode
    {
        public RootDirectoryNode(string directoryPath, StepSetPermission permission) : base(directoryPath, permission)
        {
        }
    }
}
