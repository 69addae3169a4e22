using System.IO;
using System.IO.Compression;

namespace ZenveNo.Compress.Deflate
{
    /// <summary>
    /// Raw deflate data through System.IO.Compression.
    /// </summary>
    class DeflateCompressor : ICompressor
    {
        public CompressionMethod CompressionMethod { get { return CompressionMethod.Deflate; } }

        public void Compress(Stream input, Stream output)
        {
            using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(deflate);
            }
        }

        public void Decompress(Stream input, Stream output)
        {
            using (DeflateStream deflate = new DeflateStream(input, CompressionMode.Decompress, true))
            {
                deflate.CopyTo(output);
            }
        }
    }
}
