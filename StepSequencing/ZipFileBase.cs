/*
 * Wraps a ZipArchive so callers can read and write entries as ordinary streams. Write streams
 * buffer in memory and add their entry only when disposed, under a lock, so entries are created
 * one at a time. Read streams are full in-memory copies of an entry. BaseNode turns a folder path,
 * a prefix and an identifier into entry names. Disposing the archive first disposes every write
 * stream handed out, then closes the archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using StepInterfaces;

namespace StepSequencing
{
    class ZipFileBase : IDisposable
    {
        ZipArchive _zipArchive;
        /// <summary>
        /// Every write stream handed out, so Dispose can flush any the caller didn't close.
        /// </summary>
        List<IDisposable> archiveEntriesRequested = new List<IDisposable>();
        bool _disposed = false;
        /// <summary>
        /// Held while an entry is created or opened, so no two are open at once.
        /// </summary>
        object _lockObjectForOpenEntry = new object();

        /// <summary>
        /// Overriding the writing functionality of ZipArchiveEntry, the content of a stream is not written to the archive
        /// until the stream gets closed. Upon closing, this stream is opened, and all the data is written at once
        /// </summary>
        protected class WritingZipFileStreamWrapper: MemoryStream
        {
            private string _path;
            private ZipFileBase _zip;
            /// <summary>
            /// Reading is off while the caller writes, so the buffer can't be read back.
            /// </summary>
            private bool _canRead = false;
            private bool _disposed = false;

            public WritingZipFileStreamWrapper(string path, ZipFileBase zip)
                : base()
            {
                _path = path;
                _zip = zip;
            }

            public override bool CanRead
            {
                get
                {
                    return _canRead;
                }
            }

            protected override void Dispose(bool disposing)
            {
                // Data reaches the archive only when disposing is true; a stream disposed a second
                // time, as when the archive's Dispose reaches one already closed, is skipped.
                if (!_disposed && disposing)
                {
                    _disposed = true;

                    _canRead = true; // Enable reading for the copy operation
                    this.Seek(0, SeekOrigin.Begin);

                    lock (_zip._lockObjectForOpenEntry)
                    {
                        // Write all the data to the zip file
                        var entry = _zip._zipArchive.CreateEntry(_path);
                        using (var stream = entry.Open())
                        {
                            this.CopyTo(stream);
                        }
                    }
                }

                // Runs after the copy, since the buffered data is gone once the MemoryStream is
                // disposed.
                base.Dispose(disposing);                
            }
        }

        /// <summary>
        /// Same as above, the MemoryStream is created when opening. Upon closing, all the data is destroyed.
        /// </summary>
        protected class ReadingZipFileStreamWrapper : MemoryStream
        {
            bool _canWrite = true;

            public ReadingZipFileStreamWrapper(Stream streamToCopy) : base()
            {
                // Copying happens while writing is still allowed; only afterwards is CanWrite
                // turned off, making the copy read-only and independent of the archive entry.
                streamToCopy.CopyTo(this);
                this.Seek(0, SeekOrigin.Begin);
                _canWrite = false;
            }

            public override bool CanWrite
            {
                get
                {
                    return _canWrite;
                }
            }
        }

        /// <summary>
        /// A folder within the archive. The root has an empty path, and each sub-path ends with a
        /// backslash.
        /// </summary>
        public abstract class BaseNode
        {
            protected const string ResourcePrefix = "Resource ";
            protected const string SequencePrefix = "Sequence ";

            readonly string _basePath;
            readonly ZipFileBase _zipFile;

            protected BaseNode(ZipFileBase zipFile, string basePath)
            {
                _zipFile = zipFile;
                _basePath = basePath;
            }

            protected string SubNodePath(string identifier)
            {
                identifier = FileServicesUtilities.UnallowedCharacterConvertor.ConvertToAllowedString(identifier);
                // Example: the root plus "Set 1 Main" gives "Set 1 Main\", and a sub-node of that
                // adds its own segment after it.
                return _basePath + identifier + '\\';
            }

            private string CreatePath(string identifier, string prefix)
            {
                string identifierOut = prefix + FileServicesUtilities.UnallowedCharacterConvertor.ConvertToAllowedString(identifier);
                // Example: folder "Set 1 Main\", prefix "Sequence " and identifier "Step 4
                // Run.data" give "Set 1 Main\Sequence Step 4 Run.data".
                return _basePath + identifierOut;
            }

            protected Stream CreateFile(string identifier, string prefix)
            {
                string path = CreatePath(identifier, prefix);
                var entry = new ZipFileBase.WritingZipFileStreamWrapper(path, _zipFile);
                _zipFile.archiveEntriesRequested.Add(entry);
                return entry;
            }

            protected Stream OpenFile(string identifier, string prefix)
            {
                string path = CreatePath(identifier, prefix);
                var entry = _zipFile._zipArchive.GetEntry(path);
                // A missing entry gives null, not an exception.
                if (entry == null)
                    return null;

                // The lock covers opening and copying the entry; the entry stream closes before
                // the copy is returned.
                lock(_zipFile._lockObjectForOpenEntry)
                using (var archiveStream = entry.Open())
                {
                    return new ZipFileBase.ReadingZipFileStreamWrapper(archiveStream);
                }
            }

            protected void CopyFileIn(string sourcePath, string identifier, string prefix)
            {
                _zipFile._zipArchive.CreateEntryFromFile(sourcePath, CreatePath(identifier, prefix));
            }

            protected bool CopyFileOut(string destinationPath, string identifier, string prefix)
            {
                string path = CreatePath(identifier, prefix);
                var entry = _zipFile._zipArchive.GetEntry(path);
                if (entry == null)
                    return false;

                // An existing file is deleted first, because ExtractToFile without the overwrite
                // flag throws when the destination exists.
                if (File.Exists(destinationPath))
                    File.Delete(destinationPath);

                entry.ExtractToFile(destinationPath);
                return true;
            }
        }

        public ZipFileBase(Stream stream, ZipArchiveMode zipArchiveMode)
        {
            _zipArchive = new ZipArchive(stream, zipArchiveMode);
        }

        public virtual void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;

            // Process any entries left open
            foreach (var entry in archiveEntriesRequested)
            {
                entry.Dispose();
            }

            // Finish writing zip result
            _zipArchive.Dispose();
        }
    }
}
