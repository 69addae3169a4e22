/*
 * Copies bytes between streams through a 256-byte buffer, either until the input returns no more
 * data or until a given count is copied, and flushes the output afterwards.
 */
using System.IO;

namespace ZenveNo.IoTools
{
    /// <summary>
    /// Helper methods for streams
    /// </summary>
    internal static class StreamTools
    {
        public static void Copy(Stream input, Stream output)
        {
            byte[] buffer = new byte[256];
            while (true)
            {
                int length = input.Read(buffer, 0, 256);
                if (length <= 0)
                    break;
                output.Write(buffer, 0, length);
            }
            output.Flush();
        }

        /// <summary>
        /// Each read asks for at most the bytes still owed, so input past the count is left unread.
        /// If the input ends early, fewer than length bytes are copied and no error is raised.
        /// </summary>
        public static void Copy(Stream input, Stream output, int length)
        {
            byte[] buffer = new byte[256];
            while (length > 0)
            {
                int len;
                if (length < 256)
                    len = input.Read(buffer, 0, length);
                else
                    len = input.Read(buffer, 0, 256);

                if (len <= 0)
                    break;
                length -= len;
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }
    }
}
