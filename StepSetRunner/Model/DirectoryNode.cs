/*
 * Builds a directory tree that keeps only subfolders and .stp files matching a permission set.
 * ReloadAsync clears Children, then lists subdirectories and files on a thread-pool thread. It
 * recurses into each subdirectory and keeps it only if that reload found something. A file is kept
 * when its loaded permission contains every flag in _permission. Children is changed after each
 * await, which resumes on the caller's synchronization context when there is one.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using StepSetRunner.Extensions;
using StepSequencing;

namespace StepSetRunner.Model
{
    public class DirectoryNode : IFileSystemNode
    {
        private const string StepSetFileExtension = ".stp";

        private readonly string _directoryPath;
        private readonly StepSetPermission _permission;

        public string Name { get; }
        public ObservableCollection<IFileSystemNode> Children { get; } = new ObservableCollection<IFileSystemNode>();

        public DirectoryNode(string directoryPath, StepSetPermission permission)
        {
            _directoryPath = directoryPath;
            _permission = permission;
            Name = Path.GetFileName(directoryPath);
        }

        // child directory(子にファイルシステムを含む)も再帰的に取る
        public async Task<bool> ReloadAsync()
        {
            // 一度なくす
            Children.Clear();

            // A missing directory yields false, so its parent drops it.
            if (!Directory.Exists(_directoryPath)) return false;
            // listにしているのはloop中にcollectionを変更しないため(async awaitをきれいにかけないため)
            foreach (var directory in await GetDirectoriesAsync(_directoryPath))
            {
                var dirNode = new DirectoryNode(directory, _permission);
                if (await dirNode.ReloadAsync())
                    Children.Add(dirNode);
            }
            foreach (var filePath in await GetFilesAsync(_directoryPath))
            {
                Children.Add(new FileNode(filePath));
            }

            // Example: a folder holding only an empty subfolder returns false here and is pruned
            // by its own parent.
            return Children.Any();
        }

        private async Task<string[]> GetDirectoriesAsync(string path)
        {
            // Moves the blocking directory scan off the caller's thread.
            await ThreadPoolAwaiter.Instance;
            return Directory.GetDirectories(path);
        }

        private async Task<string[]> GetFilesAsync(string path)
        {
            await ThreadPoolAwaiter.Instance;
            // Masking with _permission keeps files whose permission is a superset. If any required
            // flag is absent, the masked value differs from _permission and the file is skipped.
            return Directory.GetFiles(path, $"*{StepSetFileExtension}").Where(filePath => (Sequence.LoadPermission(filePath) & _permission) == _permission).ToArray();
        }
    }
}
