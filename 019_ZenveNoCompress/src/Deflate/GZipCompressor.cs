using System.IO;
using System.IO.Compression;

namespace ZenveNo.Compress.Deflate
{
    /// <summary>
    /// GZip data through System.IO.Compression.
    /// </summary>
    class GZipCompressor : ICompressor
    {
        public CompressionMethod CompressionMethod { get { return CompressionMethod.GZip; } }

        public void Compress(Stream input, Stream output)
        {
            using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(gzip);
            }
        }

        public void Decompress(Stream input, Stream output)
        {
            using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress, true))
            {
                gzip.CopyTo(output);
            }
        }
    }
}
