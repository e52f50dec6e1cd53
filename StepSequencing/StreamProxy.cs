/*
 * Forwards every overridden Stream member to a wrapped stream unchanged: capability flags, length,
 * position, read, write, seek, set-length and flush.
 */
using System.IO;

namespace StepSequencing
{
    class StreamProxy : Stream
    {
        public StreamProxy(Stream receiver)
        {
            _receiver = receiver;
        }

        public override bool CanRead
        {
            get { return _receiver.CanRead; }
        }
        public override bool CanSeek
        {
            get { return _receiver.CanSeek; }
        }
        public override bool CanWrite
        {
            get { return _receiver.CanWrite; }
        }
        public override void Flush()
        {
            _receiver.Flush();
        }
        public override long Length
        {
            get { return _receiver.Length; }
        }
        public override long Position
        {
            get
            {
                return _receiver.Position;
            }
            set
            {
                _receiver.Position = value;
            }
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _receiver.Read(buffer, offset, count);
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            return _receiver.Seek(offset, origin);
        }
        public override void SetLength(long value)
        {
            _receiver.SetLength(value);
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            _receiver.Write(buffer, offset, count);
        }

        /// <summary>
        /// Dispose is not overridden, so disposing the proxy runs only the base Stream logic and
        /// leaves the receiver open and usable.
        /// </summary>
        private Stream _receiver;
    }
}
