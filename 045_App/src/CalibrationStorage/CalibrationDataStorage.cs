using System;
using System.IO;
using ZALNERO.Landetor.Common.HardwareControl.Properties;
using ZenveNo.Compress;

namespace CalibrationStorage
{
    /// <summary>
    /// Serves calibration data as one block: a 12-byte header of three ints, then GZip data.
    /// </summary>
    class CalibrationDataStorage : ZenveNo.HardwareControl.Hardware.IDataStorage
    {
        const int BlockSizeBytes = 65536;
        static readonly
        ZenveNo.Compress.ICompressor compressor;
        readonly
        string fileName;
        readonly
		string tempFileName;

        public CalibrationDataStorage(string fileName)
        {
            this.fileName = fileName;
            // A saved block is kept uncompressed in this side file; when it exists it replaces the
            // built-in default.
            tempFileName = fileName + "_CMP.tmp"; 
        }
        
        public int NumberOfBlocks
        {
            get { return 1; }
        }
		
        public int BlockSize
        {
            get { return BlockSizeBytes; }
        }

        public byte[] this[int index]
        {
            get
            {
                // Only block 0 exists.
                if (index != 0)
                    throw new IndexOutOfRangeException();

                byte[] buffer = new byte[BlockSize];
                MemoryStream bufferStream = new MemoryStream(buffer);

                Stream source;
                if (File.Exists(tempFileName))
                    source = new FileStream(tempFileName, FileMode.Open);
                else
                    source = new MemoryStream(Resources.SimCalData);

                BinaryWriter writer = new BinaryWriter(bufferStream);
                // Header: 0 and 1 as fixed words, then the uncompressed length, then the
                // compressed length is patched over the first word below.
                writer.Write(0);
                writer.Write(1);
                writer.Write((int)source.Length); // 3 uncomp len

                compressor.Compress(source, bufferStream);
                source.Close();
                // Position after compressing is header plus data, e.g. 12 + 3000 = 3012, so 3000
                // is stored as the compressed length.
                int length = (int)bufferStream.Position;
                bufferStream.Position = 0;
                // Overwrites the first header int; the 1 and the uncompressed length stay.
                writer.Write(length - 12);
                bufferStream.Position = 0;
                return buffer;
            }
            set
            {
                if (index != 0)
                    throw new IndexOutOfRangeException();

                FileStream file;
                try
                {
                    // If the file cannot be opened for writing, the block is dropped and later
                    // reads keep serving the previous data.
                    file = new FileStream(tempFileName, FileMode.Create, FileAccess.Write);
                }
                catch(Exception) { return; }

                MemoryStream bufferStream = new MemoryStream(value);
                BinaryReader reader = new BinaryReader(bufferStream);

                // Skips the 12-byte header; only the compressed data is written out, uncompressed.
                reader.ReadInt32();
                reader.ReadInt32();
                reader.ReadInt32();
                compressor.Decompress(bufferStream, file);
                file.Close();
            }
        }

        static CalibrationDataStorage()
        {
            compressor = CompressorFactory.GetCompressor(CompressionMethod.GZip);
        }
    }
}
