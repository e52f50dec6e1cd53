/*
 * Write-side counterpart of FileLoading: the archive is opened in create mode, and each Node maps
 * identifiers to entry paths under its folder. The serializer writes records through
 * CreateSequenceFile, and factories write resources through ISerializeFileService under the
 * resource prefix. Each returned stream reaches the archive only when it, or the archive, is
 * disposed.
 */
using System;
using System.IO;
using System.IO.Compression;
using StepInterfaces;

namespace StepSequencing
{
    class FileSaving : ZipFileBase
    {
        public FileSaving(Stream stream)
            : base(stream, ZipArchiveMode.Create)
        {
        }

        public class Node : BaseNode, ISerializeFileService
        {
            FileSaving _fileSaving;

            private Node(FileSaving fileSaving, String basePath)
                : base(fileSaving, basePath)
            {
                _fileSaving = fileSaving;
            }

            public static Node MakeRootNode(FileSaving fileSaving)
            {
                return new Node(fileSaving, "");
            }

            public Node SubNode(string subPath)
            {
                return new Node(_fileSaving, SubNodePath(subPath));
            }

            void StepInterfaces.ISerializeFileService.CopyFileIn(string sourcePath, string identifier)
            {
                // Copies the file straight into a new entry, with no in-memory buffering.
                CopyFileIn(sourcePath, identifier, ResourcePrefix);
            }

            Stream StepInterfaces.ISerializeFileService.CreateFileStream(string identifier)
            {
                return CreateFile(identifier, ResourcePrefix);
            }

            public Stream CreateSequenceFile(string identifier)
            {
                return CreateFile(identifier, SequencePrefix);
            }
        }
    }
}
