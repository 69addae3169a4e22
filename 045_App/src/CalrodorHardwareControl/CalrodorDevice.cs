/*
 * Acts as the central object for one hardware device. It connects and disconnects every device
 * listed on the connection, and it hands out its sub-controllers by interface type. It keeps a
 * local copy of the device control flags and resends the whole set on each change. Incoming RMS
 * level events are converted to decibels and passed to subscribers. It also counts measurements
 * per registered calibration type and checks whether the firmware is new enough for a measurement
 * type.
 */
namespace CalrodorHardwareControl
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Communication;
    using App.MonitorControl;
    using App.Hardware.Outputs;
    using LedControl;
    using RmsMeterControls;
    using AudiometerDriver;
    using Licensing;
    using App.Hardware.Inputs;
    using Transducers;
    using Keyboards;
    using WH2KDimhHpEPTBdypnS;
    using VersionInformation;
    using MeasurementControls;
    using DnVQlcK9it9XLkOsZL;
    using ZenveNo.StandardCommunication;
    using ZenveNo.StandardCommunication.Tools;
    using ZenveNo.HardwareControl;
    using ZenveNo.HardwareControl.HitRem;
    using ZenveNo.HardwareControl.Audiometer;
    using ZenveNo.HardwareControl.Hardware;
    using ZenveNo.GeneralHardware.Auxiliary;
    using ZenveNo.GeneralHardware;
    using ZenveNo.License;
    using ZALNERO.Landetor.Common.HardwareControl;
    using CommandCode;
    using StandardCommunication;
    internal sealed partial class CalrodorDevice : HardwareConnection, IHardwareControl, ICalrodorControl, ICommunicationControl
    {
        /// <summary>
        /// Set of bits kept by UpdateConnectionMask. While any bit is set, RfExternalDetection is
        /// on. The mask is cleared on connect, and on disconnect if the link was up.
        /// </summary>
        private int connectionMask;
        private InputControl2 inputControl;
        private OutputControl outputControl;
        private AudiometerDevice audiometer;
        private IWaveFileControl waveFileControl;
        private MeasurementControl measurementControl;
        private IDataStorage dataStorage;
        private TransducerController transducerController;
        /// <summary>
        /// Local copy of the flags last sent with SetControlFlags. SetFlag and ReplaceFlags change
        /// this copy first and then send the full value, not just the changed bit.
        /// </summary>
        private ControlFlags controlFlags;
        private RmsMeterControl rmsMeterControl;
        private ILoggerManager loggerManager;
        private VersionInfo versionInfo;
        private ChannelCommand license;
        /// <summary>
        /// Changed only by SetStatusBit. This class never sends it to the device.
        /// </summary>
        private int statusBits;
        private IStandardCommunication communication;
        private object activeMeasurement;
        /// <summary>
        /// Measurement counts keyed by type full name. AddCalibrationsTypes creates the keys and
        /// TryRecordMeasurement increments them.
        /// </summary>
        private SortedList<string, int> calibrationCounts;
        private AudiometerKeyboard keyboard;
        private LedController ledController;
        /// <summary>
        /// One buffer reused for every RMS event. Its length sets how many values are read, and
        /// each handler receives this same array.
        /// </summary>
        private double[] rmsLevels;
        private IDockedControl dockedControl;
        internal static readonly string appDirectory;
        private HitRemMonitor hitRemMonitor;
        internal readonly int channelCount;
        internal readonly int bufferSize;

        /// <summary>
        /// Returns true only when the connection's GetIndex returns zero.
        /// </summary>
        internal bool HasNoErrors()
        {
            return connection.GetIndex() == 0;
        }

        internal TransducerController GetSignalControl()
        {
            return transducerController;
        }

        internal OutputControl GetOutputControl()
        {
            return outputControl;
        }

        internal ChannelCommand GetLicense()
        {
            return license;
        }

        public IStandardCommunication GetCommunication()
        {
            return connection.GetCommunication();
        }

        public void SetCommunication(IStandardCommunication newCommunication)
        {
            connection.SetCommunication(newCommunication);
        }

        public Version GetHardwareVersion()
        {
            return versionInfo.HardwareVersion;
        }

        public Version GetFirmwareVersion()
        {
            return versionInfo.GetBaseFirmwareVersion();
        }

        public Version GetDriverVersion()
        {
            return versionInfo.GetExpectedVersion();
        }

        /// <summary>
        /// Clears the connection mask and connects each device in list order. It then sends dummy
        /// event responses for a fixed set of codes and gives the license this object's
        /// communication field. The RMS handler is registered last.
        /// </summary>
        void IHardwareControl.Connect()
        {
            connectionMask = 0;
            foreach (HardwareConnection device in connection.devices)
            {
                device.Connect();
            }
            connection.GetCommunication().SendDummyEventResponses(0x5200);
            connection.GetCommunication().SendDummyEventResponses(0x1000);
            connection.GetCommunication().SendDummyEventResponses(0x1001);
            connection.GetCommunication().SendDummyEventResponses(0x1002);
            connection.GetCommunication().SendDummyEventResponses(0x1200);
            connection.GetCommunication().SendDummyEventResponses(0x1201);
            connection.GetCommunication().SendDummyEventResponses(0x1202);
            connection.GetCommunication().SendDummyEventResponses(0x1203);
            connection.GetCommunication().SendDummyEventResponses(0x1204);
            connection.GetCommunication().SendDummyEventResponses(0x1205);
            license.SetCommunication(communication);
            connection.RegisterEventReceiver(CommandCode.RmsLevels, new NewEventDelegate(OnRmsLevelsReceived));
        }

        /// <summary>
        /// Reads the link state before resetting anything, so the zero-flags command is only sent
        /// while the link is up. Each device gets that same state so it can choose its own
        /// teardown.
        /// </summary>
        public void Disconnect()
        {
            bool wasConnected = connection.IsConnected();
            if (wasConnected)
            {
                controlFlags = 0;
                connection.SendValues(CommandCode.SetControlFlags, new object[] { 0 });
                connectionMask = 0;
            }
            foreach (HardwareConnection device in connection.devices)
            {
                device.Disconnect(wasConnected);
            }
        }

        public bool Connected
        {
            get
            {
                return connection.GetCommunication().Connected;
            }
        }

        /// <summary>
        /// GetControlInterface also answers many more types than the three listed here.
        /// </summary>
        public IEnumerable<Type> GetSupportedInterfaces()
        {
            return new Type[]
            {
                typeof(IMeasurementControl),
                typeof(IAudiometerControl),
                typeof(IDataStorage),
            };
        }

        /// <summary>
        /// Compares typeof(T) exactly against each interface in turn and returns the first match,
        /// so a base or derived interface does not match. For example,
        /// GetControlInterface&lt;ITalkBackControl&gt;() returns audiometer.TalkBack. A type with
        /// no match returns default(T), which is null for interfaces.
        /// </summary>
        public T GetControlInterface<T>()
        {
            Type type = typeof(T);
            if (type == typeof(IMeasurementControl))
            {
                return (T)(object)measurementControl;
            }
            if (type == typeof(IAudiometerControl))
            {
                return (T)(object)audiometer;
            }
            if (type == typeof(IDataStorage))
            {
                return (T)(object)dataStorage;
            }
            if (type == typeof(IInputControl))
            {
                return (T)(object)inputControl;
            }
            if (type == typeof(IOutputControl))
            {
                return (T)(object)outputControl;
            }
            if (type == typeof(IWaveFileControl))
            {
                return (T)(object)waveFileControl;
            }
            if (type == typeof(IRmsMeterControl))
            {
                return (T)(object)rmsMeterControl;
            }
            if (type == typeof(ITalkBackControl))
            {
                return (T)(object)audiometer.TalkBack;
            }
            if (type == typeof(ICalrodorControl))
            {
                return (T)(object)this;
            }
            if (typeof(T) == typeof(ILoggerManager))
            {
                return (T)(object)loggerManager;
            }
            if (typeof(T) == typeof(ILicense))
            {
                return (T)(object)license;
            }
            if (typeof(T) == typeof(IAudiometerKeyboard))
            {
                return (T)(object)keyboard;
            }
            if (typeof(T) == typeof(ILedControl))
            {
                return (T)(object)ledController;
            }
            if (typeof(T) == typeof(IDockedControl))
            {
                return (T)(object)dockedControl;
            }
            if (type == typeof(ILicense))
            {
                return (T)(object)license;
            }
            if (type == typeof(IVersionInfo))
            {
                return (T)(object)versionInfo;
            }
            if (type == typeof(IHitRemMonitor))
            {
                return (T)(object)hitRemMonitor;
            }
            return default(T);
        }

        public object ActiveMeasurement
        {
            get
            {
                return activeMeasurement;
            }
            set
            {
                activeMeasurement = value;
            }
        }

        /// <summary>
        /// SortedList.Add throws if a full name is already a key, so registering the same type
        /// twice fails. Registration stops at that type.
        /// </summary>
        public void AddCalibrationsTypes(IEnumerable<Type> types)
        {
            foreach (Type type in types)
            {
                calibrationCounts.Add(type.FullName, 0);
            }
        }

        event Action<IHardwareControl> IHardwareControl.ConnectionEstablished
        {
            add
            {
                hardwareConnected += value;
            }
            remove
            {
                hardwareConnected -= value;
            }
        }

        private event Action<IHardwareControl> hardwareConnected;

        /// <summary>
        /// Write-only: each assignment is sent to the device immediately, and nothing is stored
        /// locally.
        /// </summary>
        public short CalrodorOffset
        {
            set
            {
                connection.SendValues(CommandCode.SetCalrodorOffset, new object[] { value });
            }
        }

        IStandardCommunication ICommunicationControl.Communication
        {
            get
            {
                return connection.GetCommunication();
            }
            set
            {
                // The new communication is set before subscribers run, so handlers see it already
                // in place.
                connection.SetCommunication(value);
                if (CommunicationChangedDelegate != null)
                {
                    CommunicationChangedDelegate.Invoke(value);
                }
            }
        }

        public event CommunicationChangedDelegate CommunicationChangedDelegate;

        /// <summary>
        /// Version info is rebuilt and the keyboard listens again on every connect, before the
        /// control flags are zeroed and the subscribers are notified.
        /// </summary>
        public override void Connect()
        {
            versionInfo = new VersionInfo(connection, keyboard);
            keyboard.Connect();
            controlFlags = 0;
            // Sending zero makes the device's flags match the local copy that was just cleared.
            connection.SendValues(CommandCode.SetControlFlags, new object[] { 0 });
            // Subscribers, if any, are notified that the connection is established.
            if (hardwareConnected != null)
            {
                hardwareConnected.Invoke(this);
            }
        }

        /// <summary>
        /// Runs once per device from Disconnect. The flags are only reset on the device when the
        /// link was up.
        /// </summary>
        public override void Disconnect(bool wasConnected)
        {
            if (wasConnected)
            {
                controlFlags = 0;
                connection.SendValues(CommandCode.SetControlFlags, new object[] { 0 });
            }
        }

        /// <summary>
        /// Changes one flag and always sends the whole set, whatever the connection state. Example:
        /// flags A|B, SetFlag(B, false) gives A, and A is sent.
        /// </summary>
        internal void SetFlag(ControlFlags flag, bool enabled)
        {
            if (enabled)
            {
                controlFlags |= flag;
            }
            else
            {
                controlFlags &= (ControlFlags)~(int)flag;
            }
            connection.SendValues(CommandCode.SetControlFlags, new object[] { controlFlags });
        }

        /// <summary>
        /// Removal happens before addition, so a flag named in both ends up set. Example: flags
        /// A|B, ReplaceFlags(B|C, C) gives A|C. The new value is only sent while connected, but the
        /// local copy is always updated.
        /// </summary>
        internal void ReplaceFlags(ControlFlags removed, ControlFlags added)
        {
            controlFlags &= (ControlFlags)~(int)removed;
            controlFlags |= added;
            if (connection.IsConnected())
            {
                connection.SendValues(CommandCode.SetControlFlags, new object[] { controlFlags });
            }
        }

        private DataDelegate rmsLevelsUpdated;

        internal event DataDelegate RmsLevelsUpdated
        {
            add
            {
                rmsLevelsUpdated += value;
            }
            remove
            {
                rmsLevelsUpdated -= value;
            }
        }

        /// <summary>
        /// The bit argument may hold several bits at once. The method returns the updated value and
        /// sends nothing.
        /// </summary>
        internal int SetStatusBit(int bit, bool enabled)
        {
            if (enabled)
            {
                statusBits |= bit;
            }
            else
            {
                statusBits &= ~bit;
            }
            return statusBits;
        }

        /// <summary>
        /// Example: mask 0, enabling bit 1 gives 1 and turns RfExternalDetection on; disabling bit
        /// 1 gives 0 and turns it off. SetFlag runs on every call, so the flags are resent even
        /// when nothing changed.
        /// </summary>
        internal void UpdateConnectionMask(int bit, bool enabled)
        {
            if (enabled)
            {
                connectionMask |= bit;
            }
            else
            {
                connectionMask &= ~bit;
            }
            if (connectionMask == 0)
            {
                SetFlag(ControlFlags.RfExternalDetection, false);
            }
            else
            {
                SetFlag(ControlFlags.RfExternalDetection, true);
            }
        }

        /// <summary>
        /// Returns true when there is no active measurement, or when its type was registered and
        /// its count was incremented. It returns false for an unregistered type or when anything
        /// throws.
        /// </summary>
        internal bool TryRecordMeasurement()
        {
            try
            {
                if (activeMeasurement == null)
                {
                    return true;
                }
                string text = activeMeasurement.GetType().FullName;
                if (text != null && calibrationCounts.ContainsKey(text))
                {
                    calibrationCounts[text] = calibrationCounts[text] + 1;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Parses only when there is a subscriber. A leading Int16 is skipped, then one float is
        /// read per array entry.
        /// </summary>
        private void OnRmsLevelsReceived(ushort command, Parameters parameters, Stream stream, int length)
        {
            if (rmsLevelsUpdated != null)
            {
                parameters.ReadInt16();
                for (int index = 0; index < rmsLevels.Length; index++)
                {
                    float num = parameters.ReadSingle();
                    // Decibels relative to 0.22: 0.22 gives 0 dB and 2.2 gives 20 dB. Zero gives
                    // negative infinity, which the clamp below raises to -150.
                    rmsLevels[index] = 20.0 * Math.Log10(num / 0.22);
                    if (rmsLevels[index] < -150.0)
                    {
                        rmsLevels[index] = -150.0;
                    }
                }
                rmsLevelsUpdated.Invoke(rmsLevels);
            }
        }

        /// <summary>
        /// Returns true without checking when not connected. Otherwise it compares the firmware
        /// version with the minimum for the measurement type. On failure it sets the exception and
        /// returns false, and it never clears an exception passed in.
        /// </summary>
        internal bool CheckFirmwareSupport(MeasuringType measuringType, ref Exception exception)
        {
            if (!Connected)
            {
                return true;
            }
            string text;
            Version version = GetRequiredVersion(measuringType, out text);
            if (versionInfo.FirmwareVersion < version)
            {
                // Appends the minimum version as underscore-separated parts. A null prefix is
                // treated as empty by string concatenation, so other types get only this part.
                text += string.Format("Min_version_{0}_{1}_{2}_{3}|", new object[]
                {
                    version.Major,
                    version.Minor,
                    version.Build,
                    version.Revision
                });
                exception = new NotSupportedByFirmwareException(text, version);
                return false;
            }
            return true;
        }

        private static Version GetRequiredVersion(MeasuringType measuringType, out string message)
        {
            if (measuringType == MeasuringType.RawSample)
            {
                message = "|Minimum_version_required_for_Continuous_Measurements:";
                return new Version(1, 0, 5, 21);
            }
            message = null;
            return new Version(1, 0, 0, 0);
        }

        private ConnectionEstablishedDelegate connectionEstablished;

        public event ConnectionEstablishedDelegate ConnectionEstablished
        {
            add
            {
                connectionEstablished += value;
            }
            remove
            {
                connectionEstablished -= value;
            }
        }

        /// <summary>
        /// Keeps the assembly path up to and including its last backslash. Example: "C:\app\x.dll"
        /// gives "C:\app\". A path with no backslash gives an empty string, because LastIndexOf
        /// returns -1.
        /// </summary>
        static CalrodorDevice()
        {
            string text = typeof(CalrodorDevice).Assembly.Location;
            int num = text.LastIndexOf('\\');
            appDirectory = text.Substring(0, num + 1);
        }
    }
}
