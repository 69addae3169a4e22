using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ZALNERO.VO.VOVideoGenerator
{
    /// <summary>
    /// Reads the frames of an uncompressed 24-bit AVI video as AviWriter writes them, as upright bitmaps.
    /// </summary>
    public class AviReader : IDisposable
    {
        private readonly FileStream stream;
        private readonly BinaryReader reader;
        private readonly List<long> frames = new List<long>();
        private readonly int width;
        private readonly int height;

        /// <summary>
        /// Walks the RIFF chunks once, starting after the 12-byte "RIFF", size, "AVI " header, and
        /// records the data offset of each 00db or 00dc frame chunk. Frame data is read only by
        /// GetFrame.
        /// </summary>
        public AviReader(string path)
        {
            stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new BinaryReader(stream);
            stream.Position = 12;
            while (stream.Position + 8 <= stream.Length)
            {
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                int size = reader.ReadInt32();
                // Chunks are padded to an even size. A 7-byte chunk whose data starts at 100 ends
                // at 108.
                long next = stream.Position + size + (size & 1);
                if (id == "LIST")
                {
                    // Descend into hdrl, strl and movi.
                    reader.ReadBytes(4);
                    continue;
                }
                if (id == "avih")
                {
                    int microSecondsPerFrame = reader.ReadInt32();
                    // 40000 microseconds per frame gives 25 fps. A value of zero or less falls
                    // back to 25.
                    FramesPerSecond = microSecondsPerFrame > 0 ? (int)Math.Round(1000000.0 / microSecondsPerFrame) : 25;
                    // Skips the 28 header bytes between the frame time and the width.
                    stream.Position += 28;
                    width = reader.ReadInt32();
                    height = reader.ReadInt32();
                }
                else if (id == "00db" || id == "00dc")
                {
                    frames.Add(stream.Position);
                }
                // Jumping to the next chunk skips any bytes of this one that were not read.
                stream.Position = next;
            }
        }

        public int FrameCount
        {
            get { return frames.Count; }
        }

        public int FramesPerSecond { get; private set; }

        /// <summary>
        /// index must be below FrameCount. All calls share one stream position, so they must not
        /// overlap. The caller owns the returned bitmap.
        /// </summary>
        public Bitmap GetFrame(int index)
        {
            // Rows are padded to 4 bytes. Width 101 gives 303 bytes, padded to 304.
            int rowSize = (width * 3 + 3) & ~3;
            stream.Position = frames[index];
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                // Rows are stored bottom-up, so the first row read fills the bottom line. Only
                // width*3 bytes are copied, which drops the padding.
                for (int y = height - 1; y >= 0; y--)
                {
                    byte[] row = reader.ReadBytes(rowSize);
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, width * 3);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        public void Dispose()
        {
            // Closing the reader also closes the file stream.
            reader.Close();
        }
    }
}
