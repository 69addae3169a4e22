/*
 * Base for USB devices that are probed for firmware versions and then upgraded with one MCU image
 * and two DSP images. The constructor creates the communication object, falling back to a void one
 * if the USB driver cannot be loaded. It then builds the upgrade objects and registers the handler
 * for event 0x9202. Init must then run to connect, read and combine the version numbers, and
 * disconnect, and Send later reconnects to push all three images. The static SendData overloads
 * carry the flash protocol: a 0x0405 start command, 0x8000 data blocks and a closing 0x0406, which
 * is also sent after a failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Resources;
using ZenveNo.StandardCommunication;
using ZenveNo.StandardCommunication.Tools;
using ZenveNo.HardwareTools;

namespace ZenveNo.CodeDownloader.Landetor
{
    internal abstract class LandetorHardware:IHardware, IFirmwareUpgrade, ICommunicationControl
    {
        private static TraceLogger logger = new TraceLogger(new ushort[0]);
        protected Version hardwareFirmwareVersion;
        protected IStandardCommunication comm;
        protected IStandardCommunication realComm;
        /// <summary>
        /// Also returned by HardwareInformation, so the reported identity comes from the MCU
        /// upgrade object.
        /// </summary>
        protected McuHexUpgrade mcuUpgrade;
        /// <summary>
        /// Built lazily by the FileFirmwareVersion getter and kept after the first read.
        /// </summary>
        protected Version fileFirmwareVersion;
        protected long serial;
        protected HardwareInformation originalHardwareInformation;
        protected readonly ushort productId;
        /// <summary>
        /// Index 0 and 1 hold the DSP upgrade objects with ids 1 and 2.
        /// </summary>
        protected DspUpgrade[] dspUpgrades = new DspUpgrade[2];
        protected bool detected;

        private static LoggerManager loggerManager;
        /// <summary>
        /// Filled by OnEventDspVersionStructure, which then sets gotDspVersionStucture so Init can
        /// stop waiting.
        /// </summary>
        private byte[] versionStructure;
        private ManualResetEvent gotDspVersionStucture = new ManualResetEvent(false);

        private static ResourceManager resourceManager = null;
        public static System.Resources.ResourceManager ResourceManager
        {
            set { resourceManager = value; }
        }

        private static bool enableLogging = false;

        /// <summary>
        /// Does not talk to the device; connecting happens in Init, which a derived constructor
        /// calls after this one finishes.
        /// </summary>
        protected LandetorHardware(long serial, ushort productId, uint bufferSize)
        {
            this.serial = serial;
            this.productId = productId;

            // Both fields start as the same object; the Communication setter later replaces only
            // comm, so realComm keeps the USB object and its timeout handler.
            this.comm = this.realComm = CreateComm(productId);

            // Installs AdditionalTimeHandler, which waits up to 5000 ms more on the response
            // handle passed to it.
            realComm.TimeoutHandler = this.AdditionalTimeHandler;
            if (enableLogging)
            {
                loggerManager = new LoggerManager(resourceManager, this);
                loggerManager.Loggers += logger.Logger;
                loggerManager.EnableLogging = true;
            }

            this.mcuUpgrade = new McuHexUpgrade(bufferSize);
            // The DSP objects receive this.comm now, while Send hands the MCU object whatever comm
            // holds at that call.
            this.dspUpgrades[0] = new DspUpgrade(1, this.comm);
            this.dspUpgrades[1] = new DspUpgrade(2, this.comm);

            this.mcuUpgrade.PID = productId;
            this.mcuUpgrade.Serial = serial;
            // The version structure that Init requests with 0x0631 comes back through this event,
            // so the handler must be in place before Init runs.
            this.comm.SetEventReceiver(0x9202, this.OnEventDspVersionStructure);
        }

        /// <summary>
        /// If Connect fails, detected stays false and the method returns before any version or
        /// original information is set.
        /// </summary>
        protected virtual void Init()
        {
            this.detected = this.comm.Connect(this.serial);
            if (!this.detected)
                return;

            string manufacturer = this.comm.ProductInformation.Manufacturer;
            string product = this.comm.ProductInformation.Product;

            Parameters parameters = new Parameters();
            this.comm.SendCommand(0x0802, ref parameters);

            // The 0x0802 reply is read in order: hardware, MCU, DSP version and DSP date, each an
            // Int32 converted by VersionFromInt32.
            Version hardwareVersion = HardwareHelper.VersionFromInt32(parameters.ReadInt32());
            Version mcuVersion = HardwareHelper.VersionFromInt32(parameters.ReadInt32());
            this.mcuUpgrade.HardwareFirmwareVersion = mcuVersion;
            Version dspVersion = HardwareHelper.VersionFromInt32(parameters.ReadInt32());
            Version dspDate = HardwareHelper.VersionFromInt32(parameters.ReadInt32());
            // Only DSP builds of 21 or more are asked for the detailed version structure; older
            // ones keep the version from 0x0802.
            if (dspVersion.Build >= 21)
            {
                try
                {
                    // Reset before sending, so an event from an earlier call cannot satisfy this
                    // wait.
                    gotDspVersionStucture.Reset();
                    parameters.Clear();
                    parameters.Write((short)0);
                    this.comm.SendCommand(0x0631, ref parameters);
                    // If the event does not arrive within 2000 ms, or any step throws, dspVersion
                    // stays as read from 0x0802.
                    if (gotDspVersionStucture.WaitOne(2000, false))
                        dspVersion = this.dspUpgrades[0].FindDspVersion(versionStructure);
                }
                catch { }
            }
            this.dspUpgrades[0].HardwareFirmwareVersion = dspVersion;
            this.dspUpgrades[1].HardwareFirmwareVersion = dspVersion;
            if (dspVersion.Build > 2000)
                hardwareFirmwareVersion = new Version(hardwareVersion.Major, hardwareVersion.Minor, mcuVersion.Build, dspVersion.Minor);
            else
                hardwareFirmwareVersion = new Version(hardwareVersion.Major, hardwareVersion.Minor, mcuVersion.Build, dspVersion.Build);

            // Runs while the connection is still open; the disconnect follows.
            mcuUpgrade.ReadHardwareValues(comm, productId, hardwareVersion);
            comm.Disconnect();

            this.originalHardwareInformation = new HardwareInformation(manufacturer, product, this.serial, this.productId, hardwareVersion);
        }

        /// <summary>
        /// Any exception while creating the USB object is traced and replaced by a
        /// VoidCommunication, so construction goes on when the driver cannot be loaded.
        /// </summary>
        protected static IStandardCommunication CreateComm(int productId)
        {
            try
            {
                return HardwareLogic.CreateNewUsbHardware(productId);
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Error loading USB (version 2.xx) driver (" + e.GetType().Name + "): " + e.Message);
                return new VoidCommunication();
            }
        }

        #region IHardware Members

        public bool Detected
        {
            get { return this.detected; }
        }

        /// <summary>
        /// Reports the MCU upgrade object, not originalHardwareInformation.
        /// </summary>
        public IHardwareInformation HardwareInformation
        {
            get { return this.mcuUpgrade; }
        }

        public IHardwareInformation OriginalHardwareInformation
        {
            get { return this.originalHardwareInformation; }
        }

        public IFirmwareUpgrade McuUpgrade
        {
            get { return this.mcuUpgrade; }
        }

        public IFirmwareUpgrade[] DspUpgrade
        {
            get { return this.dspUpgrades; }
        }

        /// <summary>
        /// Yields the MCU object, then DSP 0, then DSP 1, the same order Send uses.
        /// </summary>
        public IEnumerable<IFirmwareUpgrade> FirmwareUpgrade
        {
            get
            {
                yield return this.mcuUpgrade;
                yield return this.dspUpgrades[0];
                yield return this.dspUpgrades[1];
            }
        }

        /// <summary>
        /// Combines MCU major, minor and build with the Minor of the first DSP file version; MCU
        /// 2.3.110 and DSP 1.5 give 2.3.110.5. The result reflects the file versions present at the
        /// first read.
        /// </summary>
        public System.Version FileFirmwareVersion
        {
            get
            {
                if (this.fileFirmwareVersion == null)
                {
                    int major = this.mcuUpgrade.FileFirmwareVersion.Major;
                    int minor = this.mcuUpgrade.FileFirmwareVersion.Minor;
                    int build = this.mcuUpgrade.FileFirmwareVersion.Build;
                    int revision = this.dspUpgrades[0].FileFirmwareVersion.Minor;
                    this.fileFirmwareVersion = new Version(major, minor, build, revision);
                }
                return this.fileFirmwareVersion;
            }
        }

        public System.Version HardwareFirmwareVersion
        {
            get { return this.hardwareFirmwareVersion; }
        }

        public string FileExtention
        {
            get { return "upg"; }
        }

        public string Name
        {
            get { return "MCU+DSP"; }
        }

        public string VersionFormat
        {
            get { return "{0}.{1:00}.{2:0000}.{3:0000}"; }
        }

        public void Load(Stream data, Version version)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The MCU object receives the current comm, while the DSP objects use the one they were
        /// given in the constructor.
        /// </summary>
        public void Send()
        {
            this.comm.Connect(this.serial);
            this.mcuUpgrade.Send(this.comm);
            this.dspUpgrades[0].Send();
            this.dspUpgrades[1].Send();
            this.comm.Disconnect();
        }

        /// <summary>
        /// Announces a write of flashType with start 0 and the stream length via 0x0405, streams
        /// the data with 0x8000 and closes with 0x0406 carrying start 0 and the length. It returns
        /// false after tracing if anything throws.
        /// </summary>
        internal static bool SendData(IStandardCommunication comm, MemoryStream data, short flashType)
        {
            try
            {
                data.Position = 0;
                Parameters parameters = new Parameters();
                parameters.Write(flashType);
                parameters.Write(0);
                parameters.Write((int)data.Length);
                comm.SendCommand(0x0405, ref parameters);
                // The block size is taken after the start command, from the communication object's
                // DataOutSize.
                int length = comm.DataOutSize;
                data.Position = 0;
                bool lastPart = false;
                while (!lastPart)
                {
                    // Full blocks are sent until the remainder fits, which relies on SendCommand
                    // advancing data.Position. 150 bytes with 64-byte blocks send 64, 64 and 22,
                    // and the last block sets lastPart. An empty stream still sends one zero-byte
                    // block.
                    int diff = (int)(data.Length - data.Position);
                    if (diff > length)
                        diff = length;
                    else
                        lastPart = true;
                    parameters.Clear();
                    comm.SendCommand(0x8000, ref parameters, data, diff);
                }
                parameters.Clear();
                parameters.Write(0);
                parameters.Write((int)data.Length);
                comm.SendCommand(0x0406, ref parameters);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Error :" + e.Message);
                System.Diagnostics.Trace.WriteLine("Error :" + e.StackTrace);
                // A bare 0x0406 still closes the transfer after a failure; if this send throws
                // too, the exception leaves the method.
                Parameters parameters = new Parameters();
                comm.SendCommand(0x0406, ref parameters);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same protocol, but the start and end commands carry the given address range, and each
        /// chunk is rewound and sent whole as one 0x8000 block.
        /// </summary>
        internal static bool SendData(IStandardCommunication comm, short flashType, IEnumerable<Stream> dataChunks, uint lowestAddress, uint highestAddress)
        {
            try
            {
                Parameters parameters = new Parameters();
                parameters.Write(flashType);
                parameters.Write(lowestAddress);
                parameters.Write(highestAddress);
                comm.SendCommand(0x0405, ref parameters);
                foreach (Stream data in dataChunks)
                {
                    data.Position = 0;
                    parameters.Clear();
                    comm.SendCommand(0x8000, ref parameters, data, (int)data.Length);
                }
                parameters.Clear();
                parameters.Write(lowestAddress);
                parameters.Write(highestAddress);
                comm.SendCommand(0x0406, ref parameters);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Error :" + e.Message);
                System.Diagnostics.Trace.WriteLine("Error :" + e.StackTrace);
                Parameters parameters = new Parameters();
                comm.SendCommand(0x0406, ref parameters);
                return false;
            }
            return true;
        }
        #endregion

        public override string ToString()
        {
            // Shows the product name from the connect-time information followed by the serial.
            return string.Format("{0} {1}", this.originalHardwareInformation.Product, this.serial.ToString());
        }

        #region ICommunicationControl Members

        public IStandardCommunication Communication
        {
            get { return comm; }
            // Replaces comm and raises CommunicationChangedDelegate with the new object; realComm
            // and the DSP objects keep theirs.
            set
            {
                this.comm = value;
                if (this.CommunicationChangedDelegate != null)
                    this.CommunicationChangedDelegate(value);
            }
        }

        public event CommunicationChangedDelegate CommunicationChangedDelegate;

        public event ConnectionEstablishedDelegate ConnectionEstablished;

        private bool AdditionalTimeHandler(WaitHandle waitResponse)
        {
            // Returns whether the response handle is signaled within 5000 ms.
            return waitResponse.WaitOne(5000, false);
        }

        #endregion

        void OnEventDspVersionStructure(ushort command, Parameters parameters, Stream data, int dataLength)
        {
            // Copies the payload into a new buffer, then signals the waiting Init.
            versionStructure = new byte[dataLength];
            data.Read(versionStructure, 0, dataLength);
            gotDspVersionStucture.Set();
        }
    }
}
