/*
 * Gives read access to a saved archive as nested folders: each Node holds a path prefix, and
 * SubNode adds one converted segment. The deserializer reads its own records through
 * RetrieveSequenceFile. Factories see the node only through IDeserializeFileService, whose methods
 * reach entries under the resource prefix, so the two kinds of names don't collide.
 */
using System.IO;
using System.IO.Compression;
using StepInterfaces;

namespace StepSequencing
{
    class FileLoading : ZipFileBase
    {
        public FileLoading(Stream stream)
            : base(stream, ZipArchiveMode.Read)
        {
        }

        public class Node : BaseNode, IDeserializeFileService
        {
            FileLoading _fileLoading;

            private Node(FileLoading fileLoading, string basePath)
                : base(fileLoading, basePath)
            {
                _fileLoading = fileLoading;
            }

            public static Node MakeRootNode(FileLoading fileSaving)
            {
                return new Node(fileSaving, "");
            }

            public Node SubNode(string subPath)
            {
                return new Node(_fileLoading, SubNodePath(subPath));
            }

            bool StepInterfaces.IDeserializeFileService.CopyFileOut(string destinationPath, string identifier)
            {
                return CopyFileOut(destinationPath, identifier, ResourcePrefix);
            }

            Stream StepInterfaces.IDeserializeFileService.RetrieveFileStream(string identifier)
            {
                return OpenFile(identifier, ResourcePrefix);
            }

            /// <summary>
            /// Returns null when the archive has no such entry.
            /// </summary>
            public Stream RetrieveSequenceFile(string identifier)
            {
                return OpenFile(identifier, SequencePrefix);
            }            
        }
    }
}
