/*
 * Parses ASCII hex records from a stream into HexLine objects. It scans to each ':' marker,
 * decodes the two-digit byte count, the four-digit address and the two-digit record type, and
 * keeps only data records that fall inside the requested address window. Type 4 records set the
 * upper 16 address bits for the data records that follow, and a type 1 record ends parsing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZenveNo.CodeDownloader.Common
{
    internal class HexFileReader
    {
        #region Methods

        /// <summary>
        /// The out values report the span of the kept records, and highestAddress is one past the
        /// last byte: 16 bytes at 0x08000100 give 0x08000110. If no record is kept, lowestAddress
        /// stays uint.MaxValue and highestAddress stays 0.
        /// </summary>
        internal List<HexLine> ReadHexFile(Stream data, uint lowerAddressLimit, uint higherAddressLimit, out uint lowestAddress, out uint highestAddress)
        {
            var hexLines = new List<HexLine>();
            lowestAddress = uint.MaxValue;
            highestAddress = 0;

            uint baseAddress = 0;
            bool endofFile = false;
            while (!endofFile)
            {
                // Synchronize
                int b = 0;
                // Skipping ahead to the next ':' also passes over whatever the previous record
                // left unread, such as a checksum, a line end or the data of a rejected record.
                while ((b != ':') && (b != -1))
                    b = data.ReadByte();
                if (b == -1)
                    break;

                // Read the address and type
                uint length = HexStrToInt(data, 2);
                if (length == uint.MaxValue)
                    throw new FormatException("Invalid format of CPU HEX file.");
                uint address = HexStrToInt(data, 4);
                byte type = (byte)HexStrToInt(data, 2);

                // Process the content
                switch (type)
                {
                    case 0x00:
                        // Update address based on the base address
                        address |= (baseAddress << 16);

                        // A record is kept only if it lies wholly in the window, and its end, one
                        // past its last byte, may equal higherAddressLimit.
                        if ((address >= lowerAddressLimit) && ((address + length) <= higherAddressLimit))
                        {
                            if (highestAddress < address + length)
                                highestAddress = address + length;
                            if (lowestAddress > address)
                                lowestAddress = address;
                            var line = new HexLine((int)length, address, data);
                            hexLines.Add(line);
                        }
                        break;

                    case 0x01:
                        endofFile = true;
                        break;

                    case 0x04:
                        baseAddress = HexStrToInt(data, 4);
                        break;
                }
            }

            return hexLines;
        }

        /// <summary>
        /// Reads exactly length ASCII characters and parses them as hexadecimal, so
        /// Convert.ToUInt32 throws FormatException on text that is not hex.
        /// </summary>
        internal static uint HexStrToInt(Stream data, int length)
        {
            var tmp = new byte[length];
            data.Read(tmp, 0, length);
            var hexText = Encoding.ASCII.GetString(tmp);
            return Convert.ToUInt32(hexText, 16);
        }


        #endregion Methods
    }
}
