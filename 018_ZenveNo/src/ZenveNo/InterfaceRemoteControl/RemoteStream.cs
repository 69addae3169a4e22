/*
 * Carries a stream argument across the link as a length-prefixed block and reports back whether
 * the far side read it or wrote it. The static WriteObject and the constructor share one format:
 * an Int32 count followed by that many bytes. The instance WriteObject replies with a negated
 * count after reading, or with a count plus the written bytes after writing, and static ReadObject
 * applies that reply to the original stream. Each RemoteStream may be read or written, but not
 * both.
 */
using System;
using System.IO;

namespace ZenveNo.InterfaceRemoteControl
{
    class RemoteStream : Stream
    {
        public static void WriteObject(Stream masterData, BinaryWriter writer)
        {
            // The count covers the bytes from the current position to the end, and the position is
            // restored after the copy so the original stream is left where it was.
            long position = masterData.Position;

            writer.Write((int)(masterData.Length - position));
            IoTools.StreamTools.Copy(masterData, writer.BaseStream);
            masterData.Position = position;
        }

        public static void ReadObject(Stream masterData, BinaryReader reader)
        {
            int length = reader.ReadInt32();

            // A negative count means the peer only read that many bytes, so no data follows and
            // masterData is advanced instead; -300 moves it 300 bytes forward.
            if (length < 0)
            {
                length = -length;
                masterData.Seek(length, SeekOrigin.Current);
                return;
            }

            // A positive count is followed by the bytes the peer wrote, which are copied into
            // masterData.
            IoTools.StreamTools.Copy(reader.BaseStream, masterData, length);

        }

        /// <summary>
        /// Local copy of the transferred bytes, which serves both reads and writes.
        /// </summary>
        private readonly MemoryStream masterStream = new MemoryStream();

        /// <summary>
        /// These two counters record which direction the stream was used in; only one of them may
        /// grow.
        /// </summary>
        private int readBytes = 0;
        private int writtenBytes = 0;

        public RemoteStream(BinaryReader reader)
        {
            // Either sign is taken as a byte count, and the stream is rewound so reads start at
            // its first byte.
            int length = reader.ReadInt32();
            if (length < 0)
            {
                IoTools.StreamTools.Copy(reader.BaseStream, masterStream, -length);
            }
            else
            {
                IoTools.StreamTools.Copy(reader.BaseStream, masterStream, length);
            }
            masterStream.Position = 0;
        }

        /// <summary>
        /// A stream that was read reports the negated read count with no data; one that was written
        /// sends its count plus the written bytes.
        /// </summary>
        public void WriteObject(BinaryWriter writer)
        {
            // readBytes adds up the counts requested from Read, and that total is what gets
            // negated here.
            if (readBytes > 0)
            {
                writer.Write(-readBytes);
            }
            else
            {
                writer.Write(writtenBytes);

                masterStream.Position = 0;
                // Only the first writtenBytes bytes from the start are sent.
                IoTools.StreamTools.Copy(masterStream, writer.BaseStream, writtenBytes);
            }

        }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override void Flush()
        {
            masterStream.Flush();
        }

        public override long Length
        {
            get { return masterStream.Length; }
        }

        public override long Position
        {
            get
            {
                return masterStream.Position;
            }
            set
            {
                // Setting the position always throws, consistent with CanSeek being false.
                throw new NotSupportedException();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Once anything is written, Read throws, and Write throws in the same way after any
            // read.
            if (writtenBytes > 0)
            {
                throw new NotSupportedException("Only pure read or write streams are supported.");
            }

            readBytes += count;
            return masterStream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (readBytes > 0)
            {
                throw new NotSupportedException("Only pure read or write streams are supported.");
            }

            writtenBytes += count;
            masterStream.Write(buffer, offset, count);
        }
    }
}
