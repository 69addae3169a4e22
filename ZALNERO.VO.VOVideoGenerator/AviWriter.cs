using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ZALNERO.VO.VOVideoGenerator
{
    /// <summary>
    /// Writes an uncompressed 24-bit AVI video. Open gives the frame bitmap; each AddFrame appends its
    /// content as one frame, its rows stored in the bitmap's order (camera frames arrive as bottom-up
    /// DIB rows, the order AVI keeps them in); Close writes the index and the frame count.
    /// </summary>
    public class AviWriter
    {
        private FileStream stream;
        private BinaryWriter writer;
        private Bitmap frame;
        private int rowSize;
        private long moviListSize;
        private long avihFrames;
        private long strhLength;
        private long moviFourCC;
        private readonly List<long> frameOffsets = new List<long>();

        public Bitmap Open(string path, uint framesPerSecond, int width, int height)
        {
            // Rows are padded to a multiple of 4 bytes, as DIB rows are: width 101 gives 303
            // bytes, padded to 304.
            rowSize = (width * 3 + 3) & ~3;
            stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            writer = new BinaryWriter(stream);
            frameOffsets.Clear();

            FourCC("RIFF"); writer.Write(0); FourCC("AVI ");
            // The hdrl size counts everything after its own size field: "hdrl" 4, avih 8+56, the
            // strl LIST header 12, strh 8+56, strf 8+40, 192 in all. It must change with any of
            // those chunks.
            FourCC("LIST"); writer.Write(4 + 8 + 56 + 12 + 8 + 56 + 8 + 40); FourCC("hdrl");
            FourCC("avih"); writer.Write(56);
            // Microseconds per frame: 25 fps gives 40000. A framesPerSecond of 0 divides by zero.
            writer.Write((int)(1000000 / framesPerSecond));
            writer.Write(rowSize * height * (int)framesPerSecond);
            writer.Write(0);
            writer.Write(0x10);
            // The frame count is written as 0 here and patched in Close, so its position is kept.
            avihFrames = stream.Position; writer.Write(0);
            writer.Write(0);
            writer.Write(1);
            writer.Write(rowSize * height);
            writer.Write(width);
            writer.Write(height);
            writer.Write(new byte[16]);
            FourCC("LIST"); writer.Write(4 + 8 + 56 + 8 + 40); FourCC("strl");
            FourCC("strh"); writer.Write(56);
            FourCC("vids"); FourCC("DIB ");
            writer.Write(0); writer.Write(0); writer.Write(0);
            writer.Write(1); writer.Write((int)framesPerSecond); writer.Write(0);
            strhLength = stream.Position; writer.Write(0);
            writer.Write(rowSize * height); writer.Write(-1); writer.Write(0);
            writer.Write((short)0); writer.Write((short)0); writer.Write((short)width); writer.Write((short)height);
            FourCC("strf"); writer.Write(40);
            writer.Write(40); writer.Write(width); writer.Write(height); writer.Write((short)1); writer.Write((short)24);
            writer.Write(0); writer.Write(rowSize * height); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
            // The movi size is patched in Close. The position of "movi" is the base of every idx1
            // offset.
            FourCC("LIST"); moviListSize = stream.Position; writer.Write(0);
            moviFourCC = stream.Position; FourCC("movi");

            frame = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            return frame;
        }

        public void AddFrame()
        {
            BitmapData data = frame.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte[] row = new byte[rowSize];
                frameOffsets.Add(stream.Position);
                // The size is rowSize*height, always a multiple of 4, so no pad byte follows the
                // chunk.
                FourCC("00db"); writer.Write(rowSize * frame.Height);
                for (int y = 0; y < frame.Height; y++)
                {
                    // Only width*3 bytes are copied per row, so the padding bytes of the row
                    // buffer stay zero.
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, frame.Width * 3);
                    writer.Write(row);
                }
            }
            finally
            {
                frame.UnlockBits(data);
            }
        }

        public void Close()
        {
            long moviEnd = stream.Position;
            FourCC("idx1"); writer.Write(frameOffsets.Count * 16);
            foreach (long offset in frameOffsets)
            {
                // Offsets are relative to the "movi" FourCC. 0x10 marks every frame as a key
                // frame.
                FourCC("00db"); writer.Write(0x10); writer.Write((int)(offset - moviFourCC)); writer.Write(rowSize * frame.Height);
            }
            long end = stream.Position;
            // The RIFF size excludes the 8 bytes of "RIFF" and the size field itself.
            Patch(4, (int)(end - 8));
            // The movi size runs from "movi" to the last frame, so it leaves out idx1.
            Patch(moviListSize, (int)(moviEnd - moviListSize - 4));
            Patch(avihFrames, frameOffsets.Count);
            Patch(strhLength, frameOffsets.Count);
            writer.Close();
            // The bitmap returned by Open is disposed here, so it must not be used after Close.
            frame.Dispose();
        }

        private void Patch(long position, int value)
        {
            stream.Position = position;
            writer.Write(value);
            // Each patch goes back to the end, so any later write appends.
            stream.Position = stream.Length;
        }

        private void FourCC(string code)
        {
            writer.Write(Encoding.ASCII.GetBytes(code));
        }
    }
}
