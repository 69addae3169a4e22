/*
 * Prepares a .hex firmware image for the MCU, patches device identity values into it and sends it.
 * Load parses the file into HexLine records and, when no version is supplied, reads the firmware
 * version from the image itself. Identity values come from ReadHardwareValues or from the setters,
 * which take effect only when the constructor enabled changes. Send writes those values into both
 * the primary and the secondary copy of the image, packs the records into chunks no larger than
 * the connection's output size and retries the transfer up to ten times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZenveNo.CodeDownloader.Common;
using ZenveNo.StandardCommunication;
using System.Text;

using ZenveNo.HardwareTools;

namespace ZenveNo.CodeDownloader.Landetor
{
    /// <summary>
    /// Serves as both the firmware upgrade and the editable hardware information. The identity
    /// values are patched into hexBinParts, so Load must run before Send.
    /// </summary>
    class McuHexUpgrade : IFirmwareUpgrade, IHardwareInformation
    {
        private readonly HexFileReader hexFileReader = new HexFileReader();
        /// <summary>
        /// These are the image addresses of the identity fields in the primary copy. The secondary
        /// copy sits secondaryAddressOffset higher, e.g. manufacturer at 0x6040 + 0xB0000 =
        /// 0xB6040.
        /// </summary>
        private const uint pidAddress = 0x614A;
        private const uint manufacturerAddress = 0x6040;
        private const uint productAddress = 0x6080;
        private const uint serialAddress = 0x60C0;
        private const uint hardwareVersionAddress = 0x6180;
        private const uint mcuFirmwareVersionAddress = 0x6184;
        private const uint secondaryAddressOffset = 0xB0000;

        Version fileFirmwareVersion;
        List<HexLine> hexBinParts;
        /// <summary>
        /// The address range the reader reports for the whole file; it is passed unchanged to
        /// SendData.
        /// </summary>
        uint lowestAddress, highestAddress;

        Version hardwareFirmwareVersion;

        /// <summary>
        /// Set only by the constructor. When it is false, the identity setters drop assigned values
        /// without any error.
        /// </summary>
        readonly bool enableChanges;
        string manufacturer;
        string product;
        long serial;
        ushort pid;
        Version hardwareVersion;

        /// <summary>
        /// Changes are enabled only when sendBufferSize equals the single constant checked here;
        /// any other value disables them.
        /// </summary>
        public McuHexUpgrade(uint sendBufferSize)
        {
            if (sendBufferSize == 0x33CE1C0A)
            {
                sendBufferSize = 0x10000;
                enableChanges = true;
            }
            else
            {
                enableChanges = false;
            }
        }

        public Version FileFirmwareVersion
        {
            get { return fileFirmwareVersion; }
        }

        public Version HardwareFirmwareVersion
        {
            get { return hardwareFirmwareVersion; }
            set { hardwareFirmwareVersion = value; }
        }

        public string FileExtention
        {
            get { return "hex"; }
        }
        public string Name
        {
            get { return "MCU"; }
        }
        public string VersionFormat
        {
            get { return "{0}.{1:00}.{2:0000}"; }
        }
        /// <summary>
        /// A null stream leaves an empty record list, so a later Send builds no chunks and sends
        /// nothing. With a stream, the full address range from 0 to uint.MaxValue is read.
        /// </summary>
        public void Load(Stream data, Version version)
        {
            fileFirmwareVersion = version;
            if (data == null)
            {
                hexBinParts = new List<HexLine>();
                return;
            }

            hexBinParts = hexFileReader.ReadHexFile(data, 0, uint.MaxValue, out lowestAddress, out highestAddress);

            if (fileFirmwareVersion == null)
            {
                // The 4 bytes at mcuFirmwareVersionAddress come from the parsed records, with
                // zeros where no record covers them. They are read as an Int32 in the machine's
                // byte order and then converted by HardwareHelper.VersionFromInt32.
                byte[] temp = ReadData(mcuFirmwareVersionAddress, 4);
                int intVersion = BitConverter.ToInt32(temp, 0);
                fileFirmwareVersion = HardwareHelper.VersionFromInt32(intVersion);
            }
            
        }

        /// <summary>
        /// Reads length ASCII characters from the stream and parses them as hexadecimal, e.g.
        /// "1A2B" gives 0x1A2B. Non-hex text makes Convert.ToUInt32 throw FormatException.
        /// </summary>
        static uint HexStrToInt(Stream data, int length)
        {
            byte[] bytes = new byte[length];
            data.Read(bytes, 0, length);
            string hexStr = ASCIIEncoding.ASCII.GetString(bytes);
            return Convert.ToUInt32(hexStr, 16);
        }

        /// <summary>
        /// SetValues runs first so the chunks carry the current identity values. Load must have
        /// run, and manufacturer and product must be non-null, because SetUsbString reads their
        /// length.
        /// </summary>
        public void Send(IStandardCommunication comm)
        {
            SetValues();

            int bufferSize = comm.DataOutSize;
            List<Stream> buffer = new List<Stream>();
            MemoryStream ms = new MemoryStream(bufferSize);
            BinaryWriter bw = new BinaryWriter(ms);
            int totalsize = 0;

            // Records are packed in order, and a chunk is closed when the next record's Size would
            // push it past DataOutSize. With DataOutSize 64 and 21-byte records, three records fit
            // (63 bytes) and the fourth starts a new chunk.
            foreach (HexLine hexLine in hexBinParts)
            {
                if ((totalsize + hexLine.Size) > bufferSize)
                {
                    buffer.Add(ms);
                    ms = new MemoryStream(bufferSize);
                    bw = new BinaryWriter(ms);
                    totalsize = 0;
                }
                hexLine.Append(bw);
                totalsize += hexLine.Size;
            }
            // The last, partly filled chunk is kept only if something was written into it.
            if (totalsize > 0)
            {
                buffer.Add(ms);
            }
            
            if (buffer.Count > 0)
            {
                // We may need more than one try, since we also overwrite the MCU code.
                for (int i = 0; i < 10; i++)
                {
                    // There is no pause between attempts, unlike the DSP upgrade; after ten
                    // failures GeneralErrorException is thrown.
                    if (LandetorHardware.SendData(comm, 1, buffer, lowestAddress, highestAddress))
                    {
                        return;
                    }
                }
                throw new GeneralErrorException("Failed to write firmware to hardware.");
            }
        }

        /// <summary>
        /// All five identity fields are reported as changeable whatever enableChanges holds; when
        /// changes are disabled, the setters still drop the value.
        /// </summary>
        public HardwareInformationTypes SupportedChanges
        {
            get { return HardwareInformationTypes.Manufacturer | HardwareInformationTypes.Product | HardwareInformationTypes.Serial
                        | HardwareInformationTypes.PID | HardwareInformationTypes.HardwareVersion; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { if(enableChanges) manufacturer = value; }
        }

        public string Product
        {
            get { return product; }
            set { if (enableChanges) product = value; }
        }

        public long Serial
        {
            get { return serial; }
            set { if (enableChanges) serial = value; }
        }

        public ushort PID
        {
            get { return pid; }
            set { if (enableChanges) pid = value; }
        }

        public Version HardwareVersion
        {
            get { return hardwareVersion; }
            set { if (enableChanges) hardwareVersion = value; }
        }

        /// <summary>
        /// Fills the identity fields from the connection and the arguments, bypassing
        /// enableChanges. Call it before Send so SetValues has values to write.
        /// </summary>
        public void ReadHardwareValues(IStandardCommunication comm, ushort pid, Version hardwareVersion)
        {
            manufacturer = comm.ProductInformation.Manufacturer;
            product = comm.ProductInformation.Product;
            serial = comm.Serial;
            this.pid = pid;
            this.hardwareVersion = hardwareVersion;
        }

        /// <summary>
        /// The serial is written as its decimal text. PID goes in as 2 bytes and the hardware
        /// version as the 4-byte Int32 from HardwareHelper.VersionToInt32, both in the machine's
        /// byte order.
        /// </summary>
        private void SetValues()
        {
            // First, set the data in the primary partition

            SetUsbString(manufacturerAddress, manufacturer);
            SetUsbString(productAddress, product);
            SetUsbString(serialAddress, serial.ToString());
            WriteData(pidAddress, BitConverter.GetBytes(pid), 2);
            int intVersion = HardwareHelper.VersionToInt32(hardwareVersion);
            WriteData(hardwareVersionAddress, BitConverter.GetBytes(intVersion), 4);

            // And the secondary partition (the "backup" MCU)

            SetUsbString(manufacturerAddress + secondaryAddressOffset, manufacturer);
            SetUsbString(productAddress + secondaryAddressOffset, product);
            SetUsbString(serialAddress + secondaryAddressOffset, serial.ToString());
            WriteData(pidAddress + secondaryAddressOffset, BitConverter.GetBytes(pid), 2);
            WriteData(hardwareVersionAddress + secondaryAddressOffset, BitConverter.GetBytes(intVersion), 4);
        }

        /// <summary>
        /// Builds a 64-byte USB string descriptor: byte 0 holds the length, byte 1 the type 3, then
        /// UTF-16LE text cut to 30 characters. For "Abc", 3 characters give 6 text bytes and a
        /// length of 2 + 6 = 8, while bytes 8 to 63 stay 0. All 64 bytes are written either way.
        /// </summary>
        private void SetUsbString(uint address, string text)
        {
            byte[] data = new byte[64];
            int count = Math.Min(30, text.Length);
            Encoding.Unicode.GetBytes(text, 0, count, data, 2);
            count *= 2;
            count += 2;
            data[0] = (byte)(count);
            data[1] = 0x03; // Descriptor type 3
            WriteData(address, data, 64);
        }

        /// <summary>
        /// Copies buffer into every record whose data span, Address to Address + Size − 5, overlaps
        /// [address, address + length); bytes that fall between records are dropped. Here
        /// targetBufferOffset indexes buffer and sourceBufferOffset indexes line.Data. Example: 64
        /// bytes at 0x6040 into a record at 0x6050 with Size 21 gives buffer offset 0x10, data
        /// offset 0 and length 0x6060 − 0x6040 − 0x10 = 16.
        /// </summary>
        void WriteData(uint address, byte[] buffer, uint length)
        {
            uint maxAddress = address + length;
            foreach (HexLine line in hexBinParts)
            {
                uint lineAddress = line.Address;
                uint lineMaxAddress = lineAddress + (uint)line.Size - 5;
                if ((address < lineMaxAddress) && (maxAddress > lineAddress))
                {
                    uint targetBufferOffset;
                    uint sourceBufferOffset;
                    
                    if (address < lineAddress)
                    {
                        sourceBufferOffset = 0;
                        targetBufferOffset = lineAddress - address;
                    }
                    else
                    {
                        sourceBufferOffset = address - lineAddress;
                        targetBufferOffset = 0;
                    }

                    uint copyLength;
                    if (maxAddress > lineMaxAddress)
                    {
                        copyLength = lineMaxAddress - address - targetBufferOffset;
                    }
                    else
                    {
                        copyLength = maxAddress - address - targetBufferOffset;
                    }
                    Array.Copy(buffer, targetBufferOffset, line.Data, sourceBufferOffset, copyLength);
                }
            }
        }

        /// <summary>
        /// Works like WriteData in reverse: it gathers [address, address + length) from the
        /// overlapping records into a new buffer, and bytes no record covers stay 0.
        /// </summary>
        private byte[] ReadData(uint address, int length)
        {
            byte[] buffer = new byte[length];
            uint maxAddress = address + (uint)length;
            foreach (HexLine line in hexBinParts)
            {
                uint lineAddress = line.Address;
                uint lineMaxAddress = lineAddress + (uint)line.Size - 5;
                if ((address < lineMaxAddress) && (maxAddress > lineAddress))
                {
                    uint targetBufferOffset;
                    uint sourceBufferOffset;

                    if (address < lineAddress)
                    {
                        sourceBufferOffset = 0;
                        targetBufferOffset = lineAddress - address;
                    }
                    else
                    {
                        sourceBufferOffset = address - lineAddress;
                        targetBufferOffset = 0;
                    }

                    uint copyLength;
                    if (maxAddress > lineMaxAddress)
                    {
                        copyLength = lineMaxAddress - address - targetBufferOffset;
                    }
                    else
                    {
                        copyLength = maxAddress - address - targetBufferOffset;
                    }
                    Array.Copy(line.Data, sourceBufferOffset, buffer, targetBufferOffset, copyLength);
                }
            }
            return buffer;
        }
    }
}
