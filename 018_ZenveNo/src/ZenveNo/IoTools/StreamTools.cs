/*
 * Copies between streams in 256-byte blocks, either until the source's Read returns 0 or until a
 * given byte count has moved.
 */
using System.IO;

namespace ZenveNo.IoTools
{
    static class StreamTools
    {
        static public void Copy(Stream input, Stream output)
        {
            byte[] buffer = new byte[256];
            while (true)
            {
                int count = input.Read(buffer, 0, 256);
                if (count <= 0)
                {
                    break;
                }
                output.Write(buffer, 0, count);
            }

        }

        /// <summary>
        /// Asks for no more than the bytes still owed, so a length of 600 reads 256, 256, then 88.
        /// A Read returning 0 ends the copy early with fewer bytes written.
        /// </summary>
        static public void Copy(Stream input, Stream output, int length)
        {
            byte[] buffer = new byte[256];
            while (length > 0)
            {
                int count;
                if (length < 256)
                {
                    count = input.Read(buffer, 0, length);
                }
                else
                {
                    count = input.Read(buffer, 0, 256);
                }
                if (count <= 0)
                {
                    break;
                }
                length -= count;
                output.Write(buffer, 0, count);
            }

        }

    }
}
