/*
 * Shared node type, so directories and files fit one Children collection.
 */
namespace StepSetRunner.Model
{
    public interface IFileSystemNode
    {
        string Name { get; }
    }

}
