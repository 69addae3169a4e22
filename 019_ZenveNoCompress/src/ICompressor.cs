/*
 * Declares the method codes and the contract each compressor implements to copy one stream into
 * another.
 */
using System.IO;

namespace ZenveNo.Compress
{
    public enum CompressionMethod
    {
        ppmd = 1,
        GZip = 2,
        Deflate = 3
    };

    public interface ICompressor
    {
        CompressionMethod CompressionMethod { get; }
        void Compress(Stream input, Stream output);
        void Decompress(Stream input, Stream output);
    }
}
