/*
 * Presents the device's data memory as a single 64 KiB block. Reading sends one read command and
 * returns the buffer it fills. Writing pads the data to an even length and calls WriteData, which
 * starts a write, streams the data in chunks and asks the device to write flash. The setter then
 * reads back from the device to confirm the write, retrying up to ten times. During the transfer,
 * WriteData installs a five-second wait handler on the communication object and clears it again
 * after success, a timeout or a failed command.
 */
using System;
using System.IO;
using System.Threading;
using Communication;
using ZenveNo.Compress;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using StandardCommunication;

namespace Storage
{
    using CommandCode;

    class DeviceDataStorage : HardwareConnection, IDataStorage
    {
        /// <summary>
        /// Size of the only block and of the read buffer, and the initial capacity of the read-back
        /// stream.
        /// </summary>
        private const int MaxBlockSize = 65536;
        /// <summary>
        /// Total number of write attempts before the setter gives up with GeneralErrorException.
        /// </summary>
        private const int WriteAttempts = 10;
        private const ushort ReadDataCommand = 0x4001;
        private const ushort DataTransferCommand = 0x8000;

        private static readonly ICompressor compressor = CompressorFactory.GetCompressor(
            CompressionMethod.ppmd);

        public DeviceDataStorage(CommandSender sender)
            : base(sender)
        {
        }

        //-----------------------------------------------------------------------------------------
        public int NumberOfBlocks
        {
            get
            {
                // Only one block...
                return 1;
            }
        }

        //-----------------------------------------------------------------------------------------
        public int BlockSize
        {
            get
            {
                // Let's use 64k block...
                return MaxBlockSize;
            }
        }

        //-----------------------------------------------------------------------------------------
        public byte[] this[int index]
        {
            get
            {
                // There is only one block...
                if (index != 0)
                {
                    throw new IndexOutOfRangeException();
                }
                
                // Read data from device into a buffer...
                byte[] buffer = new byte[MaxBlockSize];
                MemoryStream s = new MemoryStream(buffer);

                Parameters p = new Parameters();
                this.connection.GetCommunication().SendCommand(ReadDataCommand, ref p, s);
                return buffer;
            }
            set
            {
                // There is only one block...
                if (index != 0)
                {
                    throw new IndexOutOfRangeException();
                }

                int length = value.Length;

                // Copy data to stream and add a ending byte if the data len is not aligned in a WORD...
                MemoryStream s = new MemoryStream(length + 1);
                s.Write(value, 0, value.Length);
                // An odd length gets one 0xFF pad byte so the stream holds whole 16-bit words; 5
                // bytes become 6.
                if ((value.Length & 1) != 0)
                {
                    length++;
                    s.WriteByte(0xFF);
                }

                StorageOperation operation = StorageOperation.WriteBlock;
                MemoryStream cs = new MemoryStream(MaxBlockSize);
                Parameters p = new Parameters();

                // Download the data...
                for (int i = 0; i < WriteAttempts; i++)
                {
                    // Each attempt resends the whole padded stream, because WriteData rewinds it
                    // to the start itself.
                    if (WriteData(s, operation))
                    {
                        cs.Position = 0;
                        p.Clear();
                        cs.Position = 0;
                        this.connection.GetCommunication().SendCommand(ReadDataCommand, ref p, cs);
        
                        // The first four bytes of the read-back are taken as an Int32; a value
                        // under 65535 counts as success, and anything else leads to another
                        // attempt.
                        length = BitConverter.ToInt32(cs.GetBuffer(), 0);
                        if (length < 65535)
                        {
                            return; // Everything is OK...
                        }
                    }
                }

                // Reached only after ten attempts that either failed or were not confirmed.
                throw new GeneralErrorException(ErrorMessages.GetString(784));
            }
        }

        //-----------------------------------------------------------------------------------------
        private bool WriteData(MemoryStream data, StorageOperation operation)
        {
            // Set new timeout handle to support long operations...
            this.connection.GetCommunication().TimeoutHandler = WaitForResponse;

            try
            {
                // Send data to the device...
                data.Position = 0;
                Parameters p = new Parameters();
                // The StartDataWrite header holds the operation as a short, a zero int and the
                // total byte count including any padding.
                p.Write<short>((short)operation);
                p.Write<int>(0);
                p.Write<int>(data.Length);
                this.connection.SendParameters(CommandCode.StartDataWrite, ref p);
                
                int size = this.connection.GetCommunication().DataOutSize;
                data.Position = 0;
                bool last = false;
                while (!last)
                {
                    // The count is recomputed from the stream position on every pass, so each
                    // chunk is at most DataOutSize bytes; with a size of 64, a 130-byte stream
                    // goes out as 64, 64 and then a last chunk of 2.
                    int count = (int)(data.Length - data.Position);
                    if (count > size)
                    {
                        count = size;
                    }
                    else
                    {
                        last = true;
                    }

                    p.Clear();

                    this.connection.GetCommunication().SendCommand(
                        DataTransferCommand, ref p, data, count);
                }

                // Done sending the data, ask the device to write flash...
                p.Clear();
                this.connection.SendParameters(CommandCode.WriteFlash, ref p);

                this.connection.GetCommunication().TimeoutHandler = null;
                return true;
            }
            catch (TimeoutException)
            {
                // After a timeout or a failed command, RequestParameters is called and the handler
                // is cleared, and returning false makes the setter try again.
                RequestParameters();
                this.connection.GetCommunication().TimeoutHandler = null;
                return false;
            }
            catch (CommandFailedException)
            {
                RequestParameters();
                this.connection.GetCommunication().TimeoutHandler = null;
                return false;
            }
        }

        //-----------------------------------------------------------------------------------------
        private bool WaitForResponse(WaitHandle handle)
        {
            // Wait up to five seconds...
            return handle.WaitOne(5000, false);
        }

        /// <summary>
        /// The storage keeps no device state of its own, so connecting sends nothing.
        /// </summary>
        public override void Connect()
        {

        }
    }
}
