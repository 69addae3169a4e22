using System;
using System.Globalization;
using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// The parameter block of one device command, reply or event: 30 bytes, written and read in
    /// order from a moving position, values little-endian (the wire order, as BinaryWriter writes
    /// them). A value type: an assignment or Clone is a full copy, which is why commands pass it by
    /// ref to hand the device's reply back.
    /// </summary>
    public unsafe struct Parameters
    {
        /// <summary>
        /// Bytes in a block.
        /// </summary>
        public const int Size = 30;

        /// <summary>
        /// Room for values in a block that starts with two 32-bit ids (an event's delegate id and
        /// type id): 30 - 8 bytes.
        /// </summary>
        public const int ValuesTypeMaxSize = Size - 8;

        private fixed byte data[Size];
        private int position;

        /// <summary>
        /// Byte offset where the next Write or Read starts.
        /// </summary>
        public int Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// A copy of the 30 bytes; changes to it reach the block only through CopyFrom.
        /// </summary>
        public byte[] Parameters8
        {
            get
            {
                byte[] copy = new byte[Size];
                fixed (byte* p = data)
                {
                    for (int i = 0; i < Size; i++)
                        copy[i] = p[i];
                }
                return copy;
            }
        }

        public void ResetPosition()
        {
            position = 0;
        }

        /// <summary>
        /// Zeroes all bytes and goes back to the start.
        /// </summary>
        public void Clear()
        {
            fixed (byte* p = data)
            {
                for (int i = 0; i < Size; i++)
                    p[i] = 0;
            }
            position = 0;
        }

        public Parameters Clone()
        {
            return this;
        }

        /// <summary>
        /// Takes bytes and position of another block.
        /// </summary>
        public void CopyFrom(Parameters source)
        {
            this = source;
        }

        /// <summary>
        /// Fills the block from source, starting at source[offset]; a shorter rest leaves the last
        /// bytes as they are. The position does not move.
        /// </summary>
        public void CopyFrom(byte[] source, int offset)
        {
            int count = Math.Min(Size, source.Length - offset);
            fixed (byte* p = data)
            {
                for (int i = 0; i < count; i++)
                    p[i] = source[offset + i];
            }
        }

        /// <summary>
        /// A read-only stream over a copy of the bytes from the position to the end.
        /// </summary>
        public Stream CreateReadStream()
        {
            return new MemoryStream(Parameters8, position, Size - position, false);
        }

        public void Write(byte value)
        {
            fixed (byte* p = data)
                *(p + Reserve(1)) = value;
        }

        public void Write(short value)
        {
            fixed (byte* p = data)
                *(short*)(p + Reserve(2)) = value;
        }

        public void Write(int value)
        {
            fixed (byte* p = data)
                *(int*)(p + Reserve(4)) = value;
        }

        public void Write(uint value)
        {
            Write(unchecked((int)value));
        }

        public void Write(float value)
        {
            fixed (byte* p = data)
                *(float*)(p + Reserve(4)) = value;
        }

        /// <summary>
        /// Writes the value as a short, int or float; the cast truncates, so a caller rounds by
        /// adding 0.5 first: for example Write&lt;short&gt;(12.34 * 100 + 0.5) writes 1234.
        /// </summary>
        public void Write<T>(double value) where T : struct
        {
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Int16: Write((short)value); break;
                case TypeCode.Int32: Write((int)value); break;
                case TypeCode.Single: Write((float)value); break;
                default: throw new NotSupportedException("Parameter type not supported: " + typeof(T).Name);
            }
        }

        /// <summary>
        /// Writes every value as a 16-bit field; a value must lie between -32768 and 65535.
        /// </summary>
        public void WriteInt16Values(params object[] values)
        {
            foreach (object value in values)
            {
                long number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                if (number < short.MinValue || number > ushort.MaxValue)
                    throw new OverflowException("Value does not fit in 16 bits: " + number);
                Write(unchecked((short)number));
            }
        }

        public byte ReadByte()
        {
            fixed (byte* p = data)
                return *(p + Reserve(1));
        }

        public short ReadInt16()
        {
            fixed (byte* p = data)
                return *(short*)(p + Reserve(2));
        }

        public ushort ReadUInt16()
        {
            return unchecked((ushort)ReadInt16());
        }

        public int ReadInt32()
        {
            fixed (byte* p = data)
                return *(int*)(p + Reserve(4));
        }

        public float ReadSingle()
        {
            fixed (byte* p = data)
                return *(float*)(p + Reserve(4));
        }

        /// <summary>
        /// Reads a short, int or float.
        /// </summary>
        public T Read<T>() where T : struct
        {
            object value;
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.Int16: value = ReadInt16(); break;
                case TypeCode.Int32: value = ReadInt32(); break;
                case TypeCode.Single: value = ReadSingle(); break;
                default: throw new NotSupportedException("Parameter type not supported: " + typeof(T).Name);
            }
            return (T)value;
        }

        /// <summary>
        /// Returns the current position and moves past count bytes; a value that does not fit in
        /// the block throws EndOfStreamException and leaves the position where it was.
        /// </summary>
        private int Reserve(int count)
        {
            if (position < 0 || position + count > Size)
                throw new EndOfStreamException("The value does not fit in the 30-byte parameter block.");
            int start = position;
            position += count;
            return start;
        }
    }
}
