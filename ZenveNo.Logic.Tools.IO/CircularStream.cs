using System;
using System.IO;

namespace ZenveNo.Logic.Tools.IO
{
    /// <summary>
    /// Read-only view of a seekable stream that starts again at position 0 when the end is
    /// reached, so reads always fill the buffer (looping playback). An empty inner stream reads
    /// nothing.
    /// </summary>
    public class CircularStream : Stream
    {
        private readonly Stream innerStream;

        /// <summary>
        /// The inner stream must be seekable, because Read rewinds it by setting Position.
        /// </summary>
        public CircularStream(Stream stream)
        {
            innerStream = stream;
        }

        public override bool CanRead
        {
            get { return innerStream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return innerStream.CanSeek; }
        }

        public override bool CanWrite
        {
            // Never writable, whatever the inner stream allows. Write and SetLength throw.
            get { return false; }
        }

        public override long Length
        {
            get { return innerStream.Length; }
        }

        public override long Position
        {
            get { return innerStream.Position; }
            set { innerStream.Position = value; }
        }

        public override void Flush()
        {
            innerStream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                // Asks only for what is still missing. The inner stream may return fewer bytes
                // than that.
                int read = innerStream.Read(buffer, offset + total, count - total);
                if (read <= 0)
                {
                    // Without this check an empty stream would loop for ever, rewinding and
                    // reading 0.
                    if (innerStream.Length == 0)
                    {
                        break;
                    }
                    // Rewinds and goes on filling. E.g. a 10-byte stream at position 8 with count
                    // 5 reads 2 bytes, rewinds, then reads 3 more.
                    innerStream.Position = 0;
                    continue;
                }
                total += read;
            }
            // Equals count unless the inner stream is empty. A count of 0 returns 0.
            return total;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return innerStream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
    }
}
