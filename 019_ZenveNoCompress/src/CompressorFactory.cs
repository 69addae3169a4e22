/*
 * Wraps compressor output in a 12-byte header, unwraps it again, and hands out one cached
 * compressor per method. CompressWithHeader compresses into memory first, so the total length is
 * known before the header is written. DecompressWithHeader checks that header against the stream
 * and the given compressor before passing the remaining bytes on.
 */
using System.IO;
using System.Collections.Generic;

namespace ZenveNo.Compress
{
    public static class CompressorFactory
    {
        public static void CompressWithHeader(Stream uncompressedData, Stream outputStream, ICompressor compressor)
        {
            // Buffered in memory because the header's first field needs the compressed size before
            // any payload byte is written.
            MemoryStream output = new MemoryStream();
            // Compression starts from the beginning of the input, whatever its current position.
            uncompressedData.Position = 0;
            compressor.Compress(uncompressedData, output);
            output.Position = 0;
            BinaryWriter writer = new BinaryWriter(outputStream);
            // The total length counts the three 4-byte header fields, so a 100-byte payload gives
            // 112.
            writer.Write((int)output.Length + 12);
            writer.Write((int)compressor.CompressionMethod);
            writer.Write((int)uncompressedData.Length);
            // GetBuffer can be longer than the data, so only output.Length bytes are copied.
            writer.Write(output.GetBuffer(), 0, (int)output.Length);
        }

        public static void DecompressWithHeader(Stream compressedData, Stream outputStream, ICompressor compressor)
        {
            BinaryReader reader = new BinaryReader(compressedData);
            reader.BaseStream.Position = 0;
            int length = reader.ReadInt32();
            // A value below 12 cannot even cover the header, and one beyond the stream's length
            // claims more bytes than exist.
            if (length < 12 || length > compressedData.Length)
            {
                throw new InvalidDataException("Compressed length is invalid."); 
            }
            // Truncates the input stream itself to the declared length, dropping any trailing
            // bytes.
            compressedData.SetLength(length);

            CompressionMethod method = (CompressionMethod)reader.ReadInt32();
            if (method != compressor.CompressionMethod)
            {
                throw new InvalidDataException("Decompression method is invalid.");
            }

            int originalLength = reader.ReadInt32();

            // The reader has already consumed the 12 header bytes, so decompression starts at the
            // payload.
            compressor.Decompress(compressedData, outputStream);
        }

        static Dictionary<CompressionMethod, ICompressor> compressors = new Dictionary<CompressionMethod, ICompressor>();

        public static ICompressor GetCompressor(CompressionMethod method)
        {
            ICompressor compressor;
            if (compressors.TryGetValue(method, out compressor))
            {
                return compressor;
            }
            // Instances are created on first request and stored, so later calls for the same
            // method return that same object.
            switch (method)
            {
                case CompressionMethod.ppmd:
                    compressor = new Ppmd.PpmdCompressor();
                    break;
                case CompressionMethod.GZip:
                    compressor = new GZipCompressor();
                    break;
                case CompressionMethod.Deflate:
                    compressor = new DeflateCompressor();
                    break;
                default:
                    throw new System.ArgumentException("Unknown compression type.");
            }
            compressors[method] = compressor;
            return compressor;
        }
    }

}
