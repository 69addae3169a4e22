/*
 * Exposes a read-only window of an inner stream that starts at startOffset and spans length bytes.
 * It keeps no position of its own: Position, Read and Seek translate to and from the inner
 * stream's position. Anything else that moves the inner stream therefore moves the window too.
 */
using System;
using System.IO;

namespace SegmentStreams
{
	internal class WindowedStream : Stream
	{
		private System.IO.Stream innerStream;

		private long startOffset;

		private long length;

		public System.IO.Stream GetInnerStream()
		{
			return innerStream;
		}

		public void SetInnerStream(System.IO.Stream stream)
		{
			innerStream = stream;
		}

		public long GetStartOffset()
		{
			return startOffset;
		}

		public void SetStartOffset(long offset)
		{
			startOffset = offset;
		}

		public WindowedStream(System.IO.Stream stream, long offset, long windowLength)
		{
			innerStream = stream;
			startOffset = offset;
			length = windowLength;
		}

		public override bool CanRead
		{
			get
			{
				return innerStream.CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return innerStream.CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return false;
			}
		}

		public override void Flush()
		{
			innerStream.Flush();
		}

		public override long Length
		{
			get
			{
				return length;
			}
		}

		public override long Position
		{
			get
			{
				// A startOffset of 100 with an inner position of 130 gives a window position of
				// 30.
				return innerStream.Position - startOffset;
			}
			set
			{
				innerStream.Position = value + startOffset;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (innerStream.Position + count > startOffset + length)
			{
				// Clamps reads at the window end: startOffset 100, length 50, inner position 140
				// and count 20 give a count of 10.
				count = (int)(startOffset + length - innerStream.Position);
			}
			if (innerStream.Position < startOffset)
			{
				// Before the window start, nothing is read.
				return 0;
			}
			return innerStream.Read(buffer, offset, count);
		}

		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			System.IO.SeekOrigin seekOrigin = origin;
			switch (seekOrigin)
			{
				case System.IO.SeekOrigin.Begin:
				innerStream.Seek(offset + startOffset, origin);
				break;
				case System.IO.SeekOrigin.Current:
				innerStream.Seek(offset, origin);
				break;
				case System.IO.SeekOrigin.End:
				// This value makes the inner stream land at startOffset + length + offset, so
				// offset is measured from the window end.
				innerStream.Seek(startOffset + length - innerStream.Length + offset, origin);
				break;
				default: break;
			}
			// Returns the position relative to the window, not the inner stream's position.
			return this.Position;
		}

		public override void SetLength(long value)
		{
			throw new System.NotSupportedException(StringLookup.ResourceStrings.SOpaRjQJFp(3814));
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new System.NotSupportedException(StringLookup.ResourceStrings.SOpaRjQJFp(3874));
		}
	}
}
