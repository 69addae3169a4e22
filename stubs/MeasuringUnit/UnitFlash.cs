// Stand-in for the measuring unit (see MeasuringUnitLink): its firmware flash as the firmware
// updater (part 023) reaches it. One flash per process, as every link opened to the unit reaches the
// same unit: the controller (MCU) image and the two signal processor (DSP) images, each replaced by
// what an upload (0x0405, 0x8000 chunks, 0x0406) sends, and the versions the unit reports read
// from them (0x0802, and the DSP's version block sent as event 0x9202 on 0x0631).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ZenveNo.StandardCommunication;

namespace MeasuringUnit
{
    public static class UnitFlash
    {
        public const ushort ReadVersionNumbersCommand = 0x0802;
        public const ushort ReadDspVersionCommand = 0x0631;
        public const ushort DspVersionEvent = 0x9202;
        public const ushort WriteInitCommand = 0x0405;
        public const ushort WriteEndCommand = 0x0406;

        /// <summary>
        /// Where the controller image keeps its firmware version (4 bytes, little-endian, packed as
        /// major, minor, 16-bit build), and where the DSP's version block lies in its memory
        /// (128 32-bit words, one text byte each).
        /// </summary>
        private const uint McuVersionAddress = 0x6184;
        private const uint DspVersionBlockAddress = 0x140080;
        private const int DspVersionBlockSize = 512;

        private static readonly object sync = new object();
        private static readonly Dictionary<short, byte[]> images = new Dictionary<short, byte[]>();
        private static MemoryStream incoming;
        private static short incomingType;
        private static byte[] mcuVersion = BitConverter.GetBytes(1 << 24 | 0 << 16 | 5);
        private static byte[] dspVersionBlock = VersionBlock("DSP1", 1, 10, "2013-01-15", "12:00:00");

        /// <summary>
        /// The upload open, or the last one stored, is of this type (1 MCU, 2 DSP1, 3 DSP2); 0 before
        /// any.
        /// </summary>
        public static short LastType
        {
            get { lock (sync) return incomingType; }
        }

        /// <summary>
        /// The image last stored for a flash type, or null.
        /// </summary>
        public static byte[] Image(short flashType)
        {
            lock (sync)
            {
                byte[] image;
                images.TryGetValue(flashType, out image);
                return image;
            }
        }

        /// <summary>
        /// Answers the updater's commands; false when the code is not one of them. The reply of
        /// 0x0802: hardware version, MCU firmware, DSP version (hardware, firmware, packed build
        /// date), DSP build time.
        /// </summary>
        public static bool Answer(ushort command, ref Parameters parameters, Version hardwareVersion, Action<ushort, byte[]> raise)
        {
            Parameters sent = parameters;
            sent.ResetPosition();
            lock (sync)
            {
                switch (command)
                {
                    case ReadVersionNumbersCommand:
                        int date, time;
                        int dsp = DspVersion(out date, out time);
                        parameters.Clear();
                        parameters.Write(hardwareVersion.Major << 24 | hardwareVersion.Minor << 16 | (hardwareVersion.Build & 65535));
                        parameters.Write(BitConverter.ToInt32(mcuVersion, 0));
                        parameters.Write(dsp | date);
                        parameters.Write(time);
                        parameters.ResetPosition();
                        return true;
                    case ReadDspVersionCommand:
                        byte[] block = (byte[])dspVersionBlock.Clone();
                        new System.Threading.Thread(() => raise(DspVersionEvent, block)) { IsBackground = true }.Start();
                        return true;
                    case WriteInitCommand:
                        incomingType = sent.ReadInt16();
                        incoming = new MemoryStream();
                        return true;
                    case WriteEndCommand:
                        // Without a range (after a failed transfer) nothing is stored.
                        if (incoming != null && sent.ReadInt32() + sent.ReadInt32() != 0)
                            Store(incomingType, incoming.ToArray());
                        incoming = null;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A 0x8000 chunk; false when no upload is open.
        /// </summary>
        public static bool Append(byte[] data)
        {
            lock (sync)
            {
                if (incoming == null)
                    return false;
                incoming.Write(data, 0, data.Length);
                return true;
            }
        }

        private static void Store(short flashType, byte[] image)
        {
            images[flashType] = image;
            if (flashType == 1)
            {
                // Controller image: records of length byte, 32-bit address, data.
                for (int i = 0; i + 5 <= image.Length; )
                {
                    int length = image[i];
                    uint address = BitConverter.ToUInt32(image, i + 1);
                    for (int j = 0; j < length; j++)
                        if (address + j >= McuVersionAddress && address + j < McuVersionAddress + 4)
                            mcuVersion[address + j - McuVersionAddress] = image[i + 5 + j];
                    i += 5 + length;
                }
            }
            else if (flashType == 2)
            {
                byte[] block = DspMemory(image, DspVersionBlockAddress, DspVersionBlockSize);
                if (block != null)
                    dspVersionBlock = block;
            }
        }

        /// <summary>
        /// The block of DSP memory a loader image fills from its 32-bit data records (type 5: two
        /// padding bytes, then the word), read after the 1536-byte header; null when none fills it.
        /// </summary>
        private static byte[] DspMemory(byte[] image, uint start, int size)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(image));
            reader.BaseStream.Position = 1536;
            while (reader.BaseStream.Position + 12 <= image.Length)
            {
                int type = reader.ReadUInt16();
                reader.ReadUInt32();
                int count = reader.ReadUInt16();
                uint address = reader.ReadUInt32();
                if (type == 0)
                    break;
                int bytesPerWord = type == 5 || type == 11 || type == 12 || type == 14 ? 6 : type == 16 || type == 18 ? 12 : 0;
                byte[] payload = reader.ReadBytes(bytesPerWord * count);
                if (type == 5 && address * 4 == start && count * 4 >= size)
                {
                    byte[] block = new byte[size];
                    for (int w = 0; w < size / 4; w++)
                        Array.Copy(payload, w * 6 + 2, block, w * 4, 4);
                    return block;
                }
            }
            return null;
        }

        /// <summary>
        /// Hardware and firmware numbers of the DSP version block, packed as the top two bytes, and
        /// its build date and time packed as the updater reads them.
        /// </summary>
        private static int DspVersion(out int date, out int time)
        {
            string text = Text(dspVersionBlock);
            DateTime built;
            DateTime.TryParse(Field(text, 48, 16) + " " + Field(text, 64, 16), CultureInfo.InvariantCulture, DateTimeStyles.None, out built);
            date = (built.Year - 1980) << 9 | built.Month << 5 | built.Day;
            time = built.Hour << 11 | built.Minute << 5 | built.Second / 2;
            return int.Parse(Field(text, 80, 3)) << 24 | int.Parse(Field(text, 83, 3)) << 16;
        }

        private static string Text(byte[] block)
        {
            byte[] text = new byte[block.Length / 4];
            for (int i = 0; i < text.Length; i++)
                text[i] = block[i * 4];
            return Encoding.ASCII.GetString(text);
        }

        private static string Field(string text, int offset, int length)
        {
            return text.Substring(offset, length).Trim('\0');
        }

        /// <summary>
        /// The version block of a DSP: marker, type, host, date and time (16 characters each), then
        /// hardware and firmware numbers (3 digits each).
        /// </summary>
        private static byte[] VersionBlock(string dsp, int hardware, int firmware, string date, string time)
        {
            string text = ("LANDETOR " + dsp).PadRight(16, '\0') + "Release".PadRight(16, '\0') +
                          "unit".PadRight(16, '\0') + date.PadRight(16, '\0') + time.PadRight(16, '\0') +
                          hardware.ToString("000") + firmware.ToString("000");
            byte[] block = new byte[DspVersionBlockSize];
            for (int i = 0; i < text.Length; i++)
                block[i * 4] = (byte)text[i];
            return block;
        }
    }
}
