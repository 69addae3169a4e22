/*
 * Prepares a .ldr firmware image for DSP 1 or 2 and sends it to the hardware. Load copies the
 * whole stream into memory. It then rebuilds a 512-byte window of target memory by walking the
 * file's load records (ReadPartialMemoryBlock, ReadMemory and the three per-type size lookups),
 * and FindDspVersion parses a fixed-layout text block from that window to get the file's version.
 * When no such block is found, the version comes from a hex number in a DSPVersionNr.h header
 * beside the file, or else from an empty Version. Send later pushes the stored copy through
 * LandetorHardware.SendData with retries, so Load must run first.
 */
using System;
using System.Text;
using System.IO;
using ZenveNo.StandardCommunication;
using System.Threading;
using System.Globalization;

namespace ZenveNo.CodeDownloader.Landetor
{
    /// <summary>
    /// Keeps one loaded image in data and its version between Load and Send; each Load replaces
    /// both.
    /// </summary>
    class DspUpgrade : IFirmwareUpgrade
    {
        /// <summary>
        /// Record type codes of the load records. Each code selects how many input bytes a word
        /// takes, how many memory bytes it fills and how many padding bytes come before them.
        /// Values not declared here, such as 6 or 13, reach the default branch of the lookups and
        /// throw InvalidDataException; a type of 0 ends the record walk.
        /// </summary>
        enum DataType : ushort
        {
            FinalInit = 0,				/*!< Final init		*/
            ZeroDm16 = 1,				/*!< Zero 16 bit DM */
            ZeroDm32 = 2,				/*!< Zero 32 bit DM */ // (Processors equal to or greater than TS201)
            ZeroDm40 = 3,				/*!< Zero 40 bit DM */ // (Processors equal to or greater than TS201)
            InitDm16 = 4,              /*!< Init DM block  */
            InitDm32 = 5,				/*!< Init 32 bit DM */ // (Processors equal to or greater than TS201)
            ZeroPm16 = 7,				/*!< Zero 16 bit PM */ // (This data type actually zeros a 48 bit PM space)
            ZeroPm32 = 8,				/*!< Zero 32 bit PM */ // (Processors equal to or greater than TS201)
            ZeroPm40 = 9,				/*!< Zero 40 bit PM */ // (Processors equal to or greater than TS201)
            ZeroPm48 = 10,				/*!< Zero 48 bit PM */ // (This data type actually zeros a 48 bit PM space)
            InitPm16 = 11,				/*!< Init PM block (initialise 16 bit DSP program data) */
            InitPm32 = 12,				/*!< Init 32 bit PM */ // (Processors equal to or greater than TS201)
            ZeroPm64 = 17,				/*!< Zero 64 bit PM */
            InitPm48 = 14,				/*!< Init 48 bit PM */
            ZeroDm64 = 15,				/*!< Zero 64 bit DM */
            InitDm64 = 16,             /*!< Init DM block  */
            InitPm64 = 18,				/* Init 64 bit PM */
            InitPm8e = 19,				/* Error correction type to be added into ADSP21160 loaders */
            InitPm16e = 20,				/* Error correction type to be added into ADSP21161 loaders */
            InitPm32e = 21,				/* Error correction type to be added into ADSP21161 loaders */
            InitPm48e = 22,				/* Error correction type to be added into ADSP21161 loaders */
            ZeroPm8e = 23,				/* Error correction type to be added into ADSP21160 loaders */
            ZeroPm16e = 24,				/* Error correction type to be added into ADSP21160 loaders */
            ZeroPm32e = 25,				/* Error correction type to be added into ADSP21160 loaders */
            ZeroPm48e = 26,				/* Error correction type to be added into ADSP21160 loaders */
        };

        /// <summary>
        /// Picks the request code in Send (1 gives 0x02, 2 gives 0x03) and the DspCodeType a file's
        /// marker must name; it also forms Name, e.g. DSP2.
        /// </summary>
        private int dspNumber;

        private Version hardwareFirmwareVersion;
        private Version fileFirmwareVersion;

        /// <summary>
        /// In-memory copy of the whole loaded file, or null after Load was given no stream, in
        /// which case Send does nothing.
        /// </summary>
        private MemoryStream data;

        /// <summary>
        /// Set by FindDspVersion from the second 16-byte text field before any check, so it changes
        /// even when the block is then rejected.
        /// </summary>
        private string firmwareType;

        IStandardCommunication comm;

        public DspUpgrade(int dspNumber, IStandardCommunication comm)
        {
            this.dspNumber = dspNumber;
            this.comm = comm;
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
            get { return "ldr"; }
        }
        public string Name
        {
            get { return string.Format("DSP{0}", dspNumber); }
        }
        public string VersionFormat
        {
            // Composite format with three placeholders; arguments 1, 2 and 3 give 1.02.0003.
            get { return "{0}.{1:00}.{2:0000}"; }
        }
        /// <summary>
        /// The caller's version is used only when data is null; otherwise it is replaced by what
        /// the file itself yields. The stream is copied into data and then rewound to 0 for
        /// parsing.
        /// </summary>
        public void Load(Stream data, Version version)
        {
            if (data == null)
            {
                this.data = null;
                fileFirmwareVersion = version;
                return;
            }

            this.data = new MemoryStream();
            IoTools.StreamTools.Copy(data, this.data);

            data.Position = 0;

            // The window is built from the load records. FindDspVersion can throw
            // InvalidDataException for a file marked for the other DSP, and that exception aborts
            // Load.
            byte[] loaderInfoRegion = ReadPartialMemoryBlock(data, 0x140080, 512);
            version = FindDspVersion(loaderInfoRegion);

            if (version == null)
            {
                // The header fallback needs a file path, so it is tried only for FileStream input.
                // The header path is the file's path with everything after the last backslash
                // replaced.
                if (data is FileStream)
                {
                    FileStream fs = (FileStream)data;
                    string headerFile = fs.Name;
                    int i = headerFile.LastIndexOf('\\');
                    headerFile = headerFile.Substring(0, i + 1) + "DSPVersionNr.h";
                    string line = null;
                    // Only the first line of the header is read.
                    if (File.Exists(headerFile))
                    {
                        StreamReader sr = new StreamReader(headerFile, ASCIIEncoding.ASCII);
                        line = sr.ReadLine();
                        sr.Close();
                    }

                    // The eight hex digits after the first "0x" on that line are parsed as an
                    // Int32. For example, 0x01020003 gives intVersion 0x01020003, which
                    // HardwareHelper.VersionFromInt32 converts.
                    i = line == null ? -1 : line.IndexOf("0x");
                    if (i != -1)
                    {
                        line = line.Substring(i + 2, 8);
                        int intVersion;
                        if (int.TryParse(line, NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo, out intVersion ))
                        {
                            fileFirmwareVersion = ZenveNo.HardwareTools.HardwareHelper.VersionFromInt32(intVersion);
                        }
                    }
                }
                // If neither source gave a version, fileFirmwareVersion becomes new Version(),
                // i.e. 0.0, so it is not null once a stream was loaded.
                if (fileFirmwareVersion == null)
                {
                    fileFirmwareVersion = new Version();
                }
            }
            else
            {
                fileFirmwareVersion = version;
            }
        }

        /// <summary>
        /// Returns at once when Load got no stream. Any DSP number other than 1 or 2 throws
        /// ArgumentException before anything is sent.
        /// </summary>
        public void Send()
        {
            if (data == null)
                return;
            
            ushort request;

            switch (dspNumber)
            {
                case 1:
                    request = 0x02;
                    break;
                case 2:
                    request = 0x03;
                    break;
                default:
                    throw new ArgumentException();
            }
            // Up to 10 attempts with 100 ms between them. The first success returns, and the tenth
            // failure leads to GeneralErrorException.
            for (int i = 0; i < 10; ++i)
            {
                if (LandetorHardware.SendData(comm, data, (short)request))
                    return;

                Thread.Sleep(100);
            }
            throw new GeneralErrorException("Failed to write firmware to hardware.");
        }
        /// <summary>
        /// Returns null when the block is not a version block: the numbers don't parse or the
        /// marker lacks "LANDETOR ". It throws when the block is valid but names a different DSP, so a
        /// wrong file is rejected rather than silently ignored.
        /// </summary>
        internal Version FindDspVersion(byte[] memoryBlock)
        {
            // The window holds one meaningful byte per 4-byte group, so it is compacted first. The
            // 512 bytes become 128, enough for the 89 bytes read below: five 16-byte text fields
            // and three 3-byte ones.
            memoryBlock = ToByteArray(memoryBlock);
            int i = 0;

            // The fields are NUL-padded ASCII at fixed offsets: marker at 0, firmware type at 16,
            // host name at 32, then fields at 48 and 64, hardware version at 80, firmware version
            // at 83, key at 86.
            string Mkr1 = Encoding.ASCII.GetString(memoryBlock, i, 16).Trim('\0');
            i += 16;
            firmwareType = Encoding.ASCII.GetString(memoryBlock, i, 16).Trim('\0');
            i += 16;
            string hostname = Encoding.ASCII.GetString(memoryBlock, i, 16).Trim('\0');
            i += 16;
            string date = Encoding.ASCII.GetString(memoryBlock, i, 16).Trim('\0');
            i += 16;
            // The fields at 48 and 64 are joined with a space into one string for
            // ReadVersionFromString to parse.
            date += " ";
            date += Encoding.ASCII.GetString(memoryBlock, i, 16).Trim('\0');
            i += 16;
            string hardwareVersion = Encoding.ASCII.GetString(memoryBlock, i, 3).Trim('\0');
            i += 3;
            string firmwareVersion = Encoding.ASCII.GetString(memoryBlock, i, 3).Trim('\0');
            i += 3;
            string key = Encoding.ASCII.GetString(memoryBlock, i, 3).Trim('\0');            

            UInt16 hwv;
            UInt16 fwv;

            // Both 3-character version fields must parse as UInt16, e.g. "2" and "15"; any other
            // text means this is not a version block.
            if (!UInt16.TryParse(hardwareVersion, out hwv))
                return null;
            if (!UInt16.TryParse(firmwareVersion, out fwv))
                return null;

            if (!Mkr1.StartsWith("LANDETOR "))
                return null;

            // After the prefix is removed, the rest must be a DspCodeType name. IsDefined is
            // case-sensitive, so the ignore-case Parse below only ever sees an exact name.
            Mkr1 = Mkr1.Replace("LANDETOR ", "");

            if (!Enum.IsDefined(typeof(DspCodeType), Mkr1))
                return null;

            DspCodeType codeType = (DspCodeType)Enum.Parse(typeof(DspCodeType), Mkr1, true);
            // The enum's integer value is compared with dspNumber, so a file marked for the other
            // DSP throws instead of returning null.
            if ((int)codeType != dspNumber)
            {
                throw new InvalidDataException("Incorrect DSP file, not intended for this DSP");
            }
            return ReadVersionFromString(hwv, fwv, date);
        }

        /// <summary>
        /// Read a memory block from a .ldr file
        /// </summary>
        static byte[] ReadPartialMemoryBlock(Stream ldrData, uint startAddress, uint blockLength)
        {
            // Records are read from byte 1536 onward, whatever the stream's position was; the
            // bytes before that point are not parsed here.
            ldrData.Position = 1536;
            BinaryReader br = new BinaryReader(ldrData);
            byte[] bytes = new byte[blockLength];

            uint remainingBytes = blockLength;
            int blockCount = 0;
            // Walks the records until the window's byte count is covered, the stream ends or a
            // type-0 record is met. Bytes of the window that no record reaches stay 0.
            while (remainingBytes > 0)
            {
                if (ldrData.Position == ldrData.Length)
                    break;
                // Each record header is 12 bytes: a 2-byte type, a 4-byte field that is read and
                // discarded, a 2-byte word count and a 4-byte word address.
                DataType dataType = (DataType)br.ReadUInt16();
                if ((UInt16)dataType == 0)
                    break;
                br.ReadUInt32();
                uint loadSize = br.ReadUInt16();
                uint baseAddress = br.ReadUInt32();
                // Word counts and addresses are scaled to bytes. Example: an InitDm16 record with
                // 3 words at 0x100 carries 6 × 3 = 18 input bytes and maps to byte address 0x200
                // with 6 memory bytes.
                uint inputByteCount = GetReadByteCount(dataType) * loadSize;
                uint memoryByteCount = GetMemoryByteCount(dataType);
                baseAddress *= memoryByteCount;
                loadSize *= memoryByteCount;

                byte[] dataBytes;
                // Zero-type records carry no payload; a null dataBytes tells ReadMemory to write
                // zeros.
                if (inputByteCount == 0)
                {
                    dataBytes = null;
                }
                else
                {
                    // The payload is read even when the record misses the window, so the reader
                    // stays aligned on the next record header.
                    dataBytes = br.ReadBytes((int)inputByteCount);
                }

                // Only records whose start byte lies inside the window are copied; a record that
                // starts before startAddress is skipped even if it reaches into the window. Copies
                // are clipped at the window's end, e.g. offset 500 with 20 bytes copies 12.
                if (baseAddress >= startAddress && baseAddress < startAddress + blockLength)
                {
                    uint offset = baseAddress - startAddress;
                    uint copyLength;
                    if (offset + loadSize > blockLength)
                    {
                        copyLength = blockLength - offset;
                    }
                    else
                    {
                        copyLength = loadSize;
                    }
                    ReadMemory(dataBytes, dataType, bytes, offset, copyLength);
                    remainingBytes -= copyLength;
                }
                blockCount++;
            }
            // The stream is rewound to 0 so the caller finds it at its start again.
            ldrData.Position = 0;
            return bytes;
        }

        /// <summary>
        /// Copies one record's payload into memoryBlock at offset, word by word. For each word it
        /// skips byteSkipCount padding bytes, then copies memoryByteCount bytes. With no payload it
        /// writes dataLength zeros instead.
        /// </summary>
        static void ReadMemory(byte[] inputData, DataType dataType, byte[] memoryBlock, uint offset, uint dataLength)
        {
            if (inputData == null)
            {
                for (uint i = offset; i < offset + dataLength; i++)
                {
                    memoryBlock[i] = 0x00;
                }
                return;
            }

            uint byteSkipCount = GetByteSkipCount(dataType);
            uint memoryByteCount = GetMemoryByteCount(dataType);
            // 64-bit types are handled as two halves: 8 becomes 4, so each word is two rounds of
            // skip 2 and copy 4, turning 12 input bytes into 8 memory bytes. By contrast, an
            // InitDm16 word of 6 input bytes yields its last 2 after 4 are skipped.
            if (memoryByteCount > 6) memoryByteCount /= 2;
            uint inputOffset = 0;

            for (uint i = offset; i < offset + dataLength; )
            {
                inputOffset += byteSkipCount;
                for (int j = 0; j < memoryByteCount; j++)
                {
                    memoryBlock[i++] = inputData[inputOffset++];
                }
            }
        }

        /// <summary>
        /// Gives the input bytes per word in a record's payload. FinalInit and every zero-fill type
        /// carry no payload and get 0, and unknown types throw InvalidDataException.
        /// </summary>
        static uint GetReadByteCount(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.FinalInit:
                    return 0;	// Final init, no data
                case DataType.ZeroDm16:
                case DataType.ZeroDm32:
                case DataType.ZeroDm40:	
                case DataType.ZeroPm16:	
                case DataType.ZeroPm32:	
                case DataType.ZeroPm40:	
                case DataType.ZeroPm48:
                case DataType.ZeroDm64:
                case DataType.ZeroPm64:
                case DataType.ZeroPm8e:
                case DataType.ZeroPm16e:
                case DataType.ZeroPm32e:
                case DataType.ZeroPm48e:
                    return 0;	// Zero initialise memory block, not data
                case DataType.InitDm16:	
                case DataType.InitDm32:	
                case DataType.InitPm16:	
                case DataType.InitPm32:	
                case DataType.InitPm48:
                case DataType.InitPm8e:
                case DataType.InitPm16e:
                case DataType.InitPm32e:
                case DataType.InitPm48e:
                    return 6;	// Only 2 in the 48 are non zero
                case DataType.InitDm64:
                case DataType.InitPm64:
                    return 12;
                default:
                    throw new InvalidDataException();
            }
        }

        /// <summary>
        /// Gives the bytes of target memory per word, used to turn a record's word address and
        /// count into bytes. 40-bit types use 5 and 64-bit types use 8.
        /// </summary>
        static uint GetMemoryByteCount(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.FinalInit:
                    return 0;	// Final init, no data
                case DataType.InitPm8e:
                case DataType.ZeroPm8e:
                    return 1;
                case DataType.ZeroDm16:
                case DataType.InitDm16:
                case DataType.ZeroPm16:
                case DataType.InitPm16:
                case DataType.InitPm16e:
                case DataType.ZeroPm16e:			
                    return 2;
                case DataType.ZeroDm32:
                case DataType.InitDm32:
                case DataType.ZeroPm32:
                case DataType.InitPm32:
                case DataType.InitPm32e:
                case DataType.ZeroPm32e:
                    return 4;
                case DataType.ZeroDm40:
                case DataType.ZeroPm40:
                    return 5;
                case DataType.ZeroPm48:
                case DataType.InitPm48:	
                case DataType.InitPm48e:
                case DataType.ZeroPm48e:
                    return 6;
                case DataType.ZeroDm64:
                case DataType.InitDm64:
                case DataType.ZeroPm64:
                case DataType.InitPm64:
                    return 8;
                default:
                    throw new InvalidDataException();
            }
        }

        /// <summary>
        /// Gives the padding bytes skipped before each word's memory bytes. Together with
        /// GetMemoryByteCount they make up the input size per word, e.g. 4 + 2 = 6 for 16-bit
        /// types, 2 + 4 = 6 for 32-bit types and 0 + 6 = 6 for 48-bit ones.
        /// </summary>
        static uint GetByteSkipCount(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.FinalInit:
                    return 0;	// Final init, no data
                case DataType.InitPm8e:
                case DataType.ZeroPm8e:
                    return 5;	// just one non-zero byte
                case DataType.ZeroDm16:	
                case DataType.InitDm16:	
                case DataType.ZeroPm16:	
                case DataType.InitPm16:	
                case DataType.InitPm16e:
                case DataType.ZeroPm16e:			
                    return 4;
                case DataType.InitDm32:
                case DataType.ZeroDm32:	
                case DataType.InitPm32:
                case DataType.ZeroPm32:	
                case DataType.InitPm32e:
                case DataType.ZeroPm32e:
                    return 2;
                case DataType.ZeroDm40:	
                case DataType.ZeroPm40:	
                    return 1;
                case DataType.ZeroPm48:
                case DataType.InitPm48:	
                case DataType.InitPm48e:
                case DataType.ZeroPm48e:			
                    return 0;
                case DataType.ZeroDm64:	
                case DataType.InitDm64:	
                case DataType.ZeroPm64:	
                case DataType.InitPm64:
                    return 2;
                default:
                    throw new InvalidDataException();
            }
        }
        /// <summary>
        /// Keeps every fourth byte, starting with the first: indices 0, 4, 8 and so on. A 512-byte
        /// input gives 128 bytes, and a trailing remainder shorter than 4 bytes is dropped.
        /// </summary>
        private static byte[] ToByteArray(byte[] sourceArray)
        {
            const int size = sizeof(int);
            int newLength = sourceArray.Length / size;
            byte[] results = new byte[newLength];

            int x = 0;
            for (int i = 0; i < newLength; ++i)
            {
                results[i] = sourceArray[x];
                x += size;
            }
            return results;
        }

        /// <summary>
        /// Builds a version from the hardware and firmware numbers and the build date of a .ldr file.
        /// If the date cannot be parsed, the date and time parts of the version are 0.
        /// </summary>
        private static Version ReadVersionFromString(ushort hwv, ushort fwv, string dateString)
        {            
            DateTime dt;
            // The string is parsed with invariant culture and taken as local time. The packed date
            // and time become the Build and Revision parts of the Version.
            if (DateTime.TryParse(dateString, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AssumeLocal, out dt))
            {
                int rawDate = VersionFormatter.ToRawDate(dt);
                int rawTime = VersionFormatter.ToRawTime(dt);

                return new Version(hwv, fwv, rawDate, rawTime);
            }
            else
            {
                return new Version(hwv, fwv, 0, 0);
            }
        }
    }
}
