/*
 * Holds a file's bytes in a MemoryStream so they can be loaded from a stream or disk path and
 * written out again in full. CopyTo and WriteToFile lock on the buffer, rewind to the start, copy
 * everything, then restore the earlier position, so code reading through Stream keeps its place.
 * Temp-file writing picks an unused random name in the system temp folder first. Instances should
 * be disposed to release the buffer.
 */
using System;
using System.IO;

namespace StepUtilities
{
    public class MemoryFile : IDisposable
    {
        private readonly MemoryStream _memoryStream;

        public MemoryFile()
        {
            _memoryStream = new MemoryStream();
        }

        internal MemoryFile(Stream stream)
            : this()
        {
            // Copying leaves the buffer positioned at its end, so readers of Stream must seek back
            // before reading.
            stream.CopyTo(_memoryStream);
        }

        internal void CopyTo(Stream stream)
        {
            lock (_memoryStream)
            {
                var pos = _memoryStream.Position;
                _memoryStream.Seek(0, SeekOrigin.Begin);
                _memoryStream.CopyTo(stream);
                _memoryStream.Position = pos;
            }
        }

        public static MemoryFile FromFile(string path)
        {
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var memoryFile = new MemoryFile();
                fileStream.CopyTo(memoryFile._memoryStream);
                return memoryFile;
            }
        }

        private bool _disposed = false;
        public void Dispose()
        {
            if (_disposed)
                return;
            // Setting the flag first makes repeated Dispose calls return without touching the
            // stream again.
            _disposed = true;
            _memoryStream.Dispose();
        }

        public Stream Stream { get { return _memoryStream; } }

        private static readonly Random _random = new Random();

        private static string MakeRandomTempPath(string extension)
        {
            if (extension.Length > 0 && !extension.StartsWith("."))
            {
                extension = "." + extension;
            }

            // Builds a nine-digit zero-padded name from the shared Random, e.g. 4217 with
            // extension "txt" gives "tmp000004217.txt" in the temp folder.
            Func<string> path = () => Path.GetTempPath() + "tmp" + _random.Next(999999999).ToString("000000000") + extension;

            string p;
            // Keeps drawing names until one does not already exist on disk.
            do
            {
                p = path();
            } while (File.Exists(p));

            return p;
        }

        public void WriteToFile(string path)
        {
            lock (_memoryStream)
            {
                var pos = _memoryStream.Position;
                _memoryStream.Seek(0, SeekOrigin.Begin);

                // FileMode.Create replaces any existing file at path.
                using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    _memoryStream.CopyTo(fileStream);
                }

                _memoryStream.Position = pos;
            }
        }

        public string WriteToTempFile(string extension = "")
        {
            var path = MakeRandomTempPath(extension);
            while (File.Exists(path))
            {
                path = MakeRandomTempPath(extension);
            }
            WriteToFile(path);
            return path;
        }
    }
}
