using System.IO;
using System.IO.Compression;

namespace ZenveNo.Compress
{
    /// <summary>
    /// Deflate (RFC 1951) through the framework's DeflateStream; the output stream stays open.
    /// </summary>
    class DeflateCompressor : ICompressor
    {
        public CompressionMethod CompressionMethod { get { return CompressionMethod.Deflate; } }

        public void Compress(Stream input, Stream output)
        {
            // leaveOpen is true, so the caller's output stays open. The final block is written
            // only when this stream is disposed, so output is complete only after the using block
            // ends.
            using (DeflateStream stream = new DeflateStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(stream);
            }
        }

        public void Decompress(Stream input, Stream output)
        {
            // leaveOpen is true, so the caller's input stays open after decompressing.
            using (DeflateStream stream = new DeflateStream(input, CompressionMode.Decompress, true))
            {
                stream.CopyTo(output);
            }
        }
    }
}
