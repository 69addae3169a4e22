/*
 * Holds one data record: its decoded bytes and absolute address, plus a private copy of the bytes
 * so the public Data array can be edited and later restored by Revert.
 */
using System;
using System.IO;

namespace ZenveNo.CodeDownloader.Common
{
    internal struct HexLine
    {
        public readonly int Size;
        public readonly uint Address;
        // ReSharper disable NotAccessedField.Local
        // (Warning: this field is copied in the Revert() method)
        private readonly byte[] originalData;
        // ReSharper restore NotAccessedField.Local
        public readonly byte[] Data;        // in fact is equals to 'originalData'

        public HexLine(int size, uint address, Stream srcData)
        {
            // Size counts the form that Append writes: one length byte, a four-byte address and
            // the data, so 16 data bytes give 21.
            this.Size = size + 5;
            this.Address = address;
            originalData = new byte[size];
            Data = new byte[size];
            for (int i = 0; i < size; i++)
                originalData[i] = (byte)HexFileReader.HexStrToInt(srcData, 2);
            Revert();
        }

        public void Append(BinaryWriter writer)
        {
            int size = this.Size - 5;
            writer.Write((byte)size);
            writer.Write(Address);
            writer.Write(this.Data);
        }

        public void Revert()
        {
            // Overwrites any edits made to Data with the bytes as parsed.
            Array.Copy(originalData, Data, originalData.Length);
        }
    }
}
