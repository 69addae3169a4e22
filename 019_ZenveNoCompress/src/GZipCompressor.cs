using System.IO;
using System.IO.Compression;

namespace ZenveNo.Compress
{
    /// <summary>
    /// GZip (RFC 1952) through the framework's GZipStream; the output stream stays open.
    /// </summary>
    class GZipCompressor : ICompressor
    {
        public CompressionMethod CompressionMethod { get { return CompressionMethod.GZip; } }

        public void Compress(Stream input, Stream output)
        {
            // leaveOpen is true, so the caller still owns output. Disposing the GZipStream writes
            // the GZip trailer, so output is complete only after this block ends.
            using (GZipStream stream = new GZipStream(output, CompressionMode.Compress, true))
            {
                input.CopyTo(stream);
            }
        }

        public void Decompress(Stream input, Stream output)
        {
            // leaveOpen is true, so input stays open for the caller.
            using (GZipStream stream = new GZipStream(input, CompressionMode.Decompress, true))
            {
                stream.CopyTo(output);
            }
        }
    }
}
