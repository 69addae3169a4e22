// Stand-in for the measuring unit on its USB link (the real unit and its driver can't be had).
// It answers, at the IStandardCommunication level, what the unit's control (part 045) asks:
// identity and serial, firmware versions, the licence block (licence id 0: no licence), the
// stored data block, the docking state, and measurements, whose results are computed from what
// was sent (the level the reference asked for comes back as the measured level; a spectrum is flat
// at that level on the reference and the measure input). Every command is
// kept, so a test can read back what reached the unit. Events come from a worker thread after the
// command that started them has returned, as from a real unit. The firmware updater (part 023)
// reaches the unit's flash (UnitFlash): its version reads and firmware uploads. A test presses the
// patient's response buttons and the keypad's keys (SetPatientResponse, SetKey).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ZALNERO.Landetor.Common.HardwareControl;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.StandardCommunication;
using Code = CommandCode.CommandCode;

namespace MeasuringUnit
{
    public class MeasuringUnitLink : IStandardCommunication
    {
        /// <summary>
        /// Codes the control casts from numbers: licence block read, stored block read, bulk data
        /// chunk, microphone curve, measuring type, measurement status/done and reference events,
        /// sound request.
        /// </summary>
        private const ushort ReadLicenseCommand = 0x4002;
        private const ushort ReadDataCommand = 0x4001;
        private const ushort DataChunkCommand = 0x8000;
        private const ushort SetMeasuringTypeCommand = 1566;
        private const ushort SetMeasureInputCommand = 1569;
        private const ushort MeasurementStatusEvent = 4612;
        private const ushort MeasurementDoneEvent = 4098;
        private const ushort ReferenceDataEvent = 37377;
        private const ushort SoundRequestEvent = 20992;

        /// <summary>
        /// Bits of the control flag word: run a measurement, run it continuously (alone, without
        /// Measure: stream sound from the PC).
        /// </summary>
        private const int MeasureFlag = 1;
        private const int ContinuousFlag = 4;

        private const int BlockSize = 65536;

        /// <summary>
        /// Values of one spectrum frame (the control's FFT channel count).
        /// </summary>
        private const int SpectrumPoints = 512;

        private readonly long serial;
        private readonly List<SentCommand> commands = new List<SentCommand>();
        private readonly Dictionary<ushort, NewEventDelegate> receivers = new Dictionary<ushort, NewEventDelegate>();
        private readonly Dictionary<ushort, NewRealtimeEventDelegate> realtimeReceivers = new Dictionary<ushort, NewRealtimeEventDelegate>();
        private readonly object sync = new object();
        private byte[] storedBlock = new byte[0];
        private MemoryStream incomingBlock;
        private bool connected;
        private int controlFlags;
        private int measuringType;
        private int referenceMethod;
        private int referenceInput;
        private int measureInput;
        private double referenceLevel;
        private float frequency;
        private int runId;
        private byte[] receivedSound;

        [ThreadStatic]
        private static MeasuringUnitLink lastCreated;

        public MeasuringUnitLink()
            : this(1)
        {
        }

        public MeasuringUnitLink(long serial)
        {
            this.serial = serial;
            lastCreated = this;
            HardwareVersion = new Version(1, 0, 1);
            FirmwareVersion = new Version(1, 0, 5);
            DriverVersion = new Version(1, 0, 21);
            Docked = true;
        }

        /// <summary>
        /// The link last created on the calling thread: the unit a device's top level, created
        /// there from the program's settings, talks to.
        /// </summary>
        public static MeasuringUnitLink LastCreated
        {
            get { return lastCreated; }
        }

        /// <summary>
        /// Versions the unit reports (major.minor.build); the driver version is reported twice,
        /// as expected and as found.
        /// </summary>
        public Version HardwareVersion { get; set; }
        public Version FirmwareVersion { get; set; }
        public Version DriverVersion { get; set; }

        public bool Docked { get; set; }

        /// <summary>
        /// The licence id of the unit's licence block: none (0).
        /// </summary>
        public long LicenseId
        {
            get { return 0; }
        }

        public IList<SentCommand> Commands
        {
            get { lock (sync) return commands.ToArray(); }
        }

        /// <summary>
        /// The last command with this code, or null.
        /// </summary>
        public SentCommand LastCommand(ushort code)
        {
            lock (sync)
            {
                for (int i = commands.Count - 1; i >= 0; i--)
                    if (commands[i].Code == code)
                        return commands[i];
            }
            return null;
        }

        /// <summary>
        /// The stored data block (what a read of the block returns).
        /// </summary>
        public byte[] StoredBlock
        {
            get { return storedBlock; }
        }

        /// <summary>
        /// Sound bytes the PC gave on the last sound request.
        /// </summary>
        public byte[] ReceivedSound
        {
            get { return receivedSound; }
        }

        public string HardwareTypeId
        {
            get { return "MeasuringUnitStandIn"; }
        }

        public IList<long> FindDevices()
        {
            return new long[] { serial };
        }

        public bool Connect(long deviceSerial)
        {
            // 0 and -1 take any unit (the unit's top level reads 0 so).
            connected = deviceSerial == serial || deviceSerial == -1 || deviceSerial == 0;
            return connected;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public bool Connected
        {
            get { return connected; }
        }

        public long Serial
        {
            get
            {
                if (!connected)
                    throw new DeviceNotFoundException();
                return serial;
            }
        }

        public void SendCommand(ushort command, ref Parameters parameters)
        {
            Record(command, parameters, null);
            // The firmware updater's commands reach the unit's flash.
            if (!UnitFlash.Answer(command, ref parameters, HardwareVersion, (code, data) => Raise(code, new Parameters(), data)))
                Answer(command, ref parameters);
        }

        /// <summary>
        /// A command with bulk data to the unit.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            byte[] data = new byte[dataLength];
            int read = 0;
            while (read < dataLength)
            {
                int n = sendData.Read(data, read, dataLength - read);
                if (n <= 0)
                    break;
                read += n;
            }
            Record(command, parameters, data);
            if (command == DataChunkCommand && incomingBlock != null)
                incomingBlock.Write(data, 0, read);
            else if (command == DataChunkCommand)
                UnitFlash.Append(data);
        }

        /// <summary>
        /// A command whose answer is bulk data from the unit.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
        {
            Record(command, parameters, null);
            if (command == ReadLicenseCommand)
            {
                receiveData.Write(BitConverter.GetBytes(LicenseId), 0, 8);
            }
            else if (command == ReadDataCommand)
            {
                receiveData.Write(storedBlock, 0, Math.Min(storedBlock.Length, BlockSize));
            }
        }

        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {
            lock (sync)
            {
                if (eventReciever == null)
                    receivers.Remove(command);
                else
                    receivers[command] = eventReciever;
            }
        }

        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {
            lock (sync)
            {
                if (eventReciever == null)
                    realtimeReceivers.Remove(command);
                else
                    realtimeReceivers[command] = eventReciever;
            }
        }

        public void RemoveEventReceiver(ushort command)
        {
            lock (sync)
            {
                receivers.Remove(command);
                realtimeReceivers.Remove(command);
            }
        }

        public NewEventDelegate GetEventReicever(ushort command)
        {
            lock (sync)
            {
                NewEventDelegate receiver;
                receivers.TryGetValue(command, out receiver);
                return receiver;
            }
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            lock (sync)
            {
                NewRealtimeEventDelegate receiver;
                realtimeReceivers.TryGetValue(command, out receiver);
                return receiver;
            }
        }

        public UnknownEventDelegate UnknownEvent { get; set; }

        /// <summary>
        /// The unit has no pending events to answer.
        /// </summary>
        public void SendDummyEventResponses(ushort command)
        {
        }

        /// <summary>
        /// Never raised: the stand-in is not unplugged.
        /// </summary>
        public event SurpriseRemovedDelegate SurpriseRemoved;

        public TimeoutHandlerDelegate TimeoutHandler { get; set; }

        public ProductInformation ProductInformation
        {
            get { return new ProductInformation("Stand-in", "Measuring unit"); }
        }

        public int DataInSize
        {
            get { return BlockSize; }
        }

        public int DataOutSize
        {
            get { return 1024; }
        }

        public T GetInterface<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// The patient pressed or released the response buttons.
        /// </summary>
        public void SetPatientResponse(bool primary, bool secondary)
        {
            Parameters p = new Parameters();
            p.Write((byte)(primary ? 1 : 0));
            p.Write((byte)(secondary ? 1 : 0));
            p.ResetPosition();
            Raise((ushort)Code.PatientResponseChanged, p, null);
        }

        /// <summary>
        /// A key of the unit's keypad went down or up.
        /// </summary>
        public void SetKey(Key key, bool down)
        {
            Parameters p = new Parameters();
            p.Write((int)key);
            p.Write((byte)(down ? 1 : 0));
            p.ResetPosition();
            Raise((ushort)Code.KeyStateChanged, p, null);
        }

        private void Record(ushort command, Parameters parameters, byte[] data)
        {
            Parameters copy = parameters;
            copy.ResetPosition();
            lock (sync)
                commands.Add(new SentCommand(command, copy, data));
        }

        private void Answer(ushort command, ref Parameters parameters)
        {
            Parameters sent = parameters;
            sent.ResetPosition();
            switch (command)
            {
                case (ushort)Code.ReadVersions:
                    parameters.Clear();
                    parameters.Write(ToInt(HardwareVersion));
                    parameters.Write(ToInt(FirmwareVersion));
                    parameters.Write(ToInt(DriverVersion));
                    parameters.Write(ToInt(DriverVersion));
                    parameters.ResetPosition();
                    break;
                case (ushort)Code.GetDockingState:
                    parameters.Clear();
                    parameters.Write((byte)(Docked ? 1 : 0));
                    parameters.ResetPosition();
                    break;
                case (ushort)Code.StartDataWrite:
                    incomingBlock = new MemoryStream();
                    break;
                case (ushort)Code.WriteFlash:
                    if (incomingBlock != null)
                    {
                        storedBlock = incomingBlock.ToArray();
                        incomingBlock = null;
                    }
                    break;
                case SetMeasuringTypeCommand:
                    measuringType = sent.ReadInt16();
                    break;
                case (ushort)Code.ReferenceLevelControl:
                    referenceLevel = sent.ReadInt16() / 100.0;
                    break;
                case SetMeasureInputCommand:
                    measureInput = sent.ReadInt16();
                    break;
                case (ushort)Code.ReferenceMethodControl:
                    referenceInput = sent.ReadInt16();
                    sent.ReadInt16();
                    referenceMethod = sent.ReadInt16();
                    break;
                case (ushort)Code.MasterChannel:
                    sent.ReadInt16();
                    frequency = sent.ReadSingle();
                    break;
                case (ushort)Code.SetControlFlags:
                    SetControlFlags(sent.ReadInt16());
                    break;
            }
        }

        private static int ToInt(Version version)
        {
            return version.Major << 24 | version.Minor << 16 | (version.Build & 65535);
        }

        /// <summary>
        /// Setting Measure starts a run of the measuring type last sent; clearing it stops the run.
        /// Continuous alone makes the unit ask for sound.
        /// </summary>
        private void SetControlFlags(int flags)
        {
            int previous = controlFlags;
            controlFlags = flags;
            if ((flags & MeasureFlag) != 0 && (previous & MeasureFlag) == 0)
            {
                int run = Interlocked.Increment(ref runId);
                bool continuous = (flags & ContinuousFlag) != 0;
                int type = measuringType;
                int method = referenceMethod;
                double level = referenceLevel;
                float tone = frequency;
                int[] inputs = referenceInput == measureInput ? new[] { referenceInput } : new[] { referenceInput, measureInput };
                new Thread(() => Run(run, type, continuous, method, level, tone, inputs)) { IsBackground = true }.Start();
            }
            else if ((flags & MeasureFlag) == 0 && (previous & MeasureFlag) != 0)
            {
                Interlocked.Increment(ref runId);
            }
            else if ((flags & MeasureFlag) == 0 && (flags & ContinuousFlag) != 0 && (previous & ContinuousFlag) == 0)
            {
                new Thread(RequestSound) { IsBackground = true }.Start();
            }
        }

        private void Run(int run, int type, bool continuous, int method, double level, float tone, int[] inputs)
        {
            Thread.Sleep(20);
            if (method == 1)
            {
                byte[] reference = BitConverter.GetBytes((float)level);
                Raise(ReferenceDataEvent, new Parameters(), reference);
            }
            do
            {
                if (runId != run)
                    return;
                if (type == (int)MeasuringType.Fft)
                    SendSpectrum(level, inputs);
                else
                    SendResult(type, level, tone);
                if (continuous)
                    Thread.Sleep(50);
            }
            while (continuous);
            Parameters status = new Parameters();
            status.Write((short)0);
            status.Write((short)0);
            status.ResetPosition();
            Raise(MeasurementStatusEvent, status, null);
            Raise(MeasurementDoneEvent, new Parameters(), null);
        }

        /// <summary>
        /// One result block: input and output at the level asked for (linear, 1.0 is 124 dB), and
        /// for a single frequency the tone's frequency first.
        /// </summary>
        private void SendResult(int type, double level, float tone)
        {
            float linear = (float)Math.Pow(10.0, (level - 124.0) / 20.0);
            Parameters p = new Parameters();
            p.Write((short)1);
            if (type == (int)MeasuringType.Rms)
            {
                p.Write(linear);
                p.Write(linear);
            }
            else if (type == (int)MeasuringType.SingleFrequency)
            {
                p.Write(tone);
                p.Write(linear);
                p.Write(linear);
            }
            else
            {
                return;
            }
            p.Write(0f);
            p.Write(0f);
            p.Write(0f);
            p.ResetPosition();
            Raise((ushort)Code.MeasurementResult, p, null);
        }

        /// <summary>
        /// One spectrum frame per input (its channel mask), every bin at the level asked for
        /// (linear, 1.0 is 124 dB).
        /// </summary>
        private void SendSpectrum(double level, int[] inputs)
        {
            float linear = (float)Math.Pow(10.0, (level - 124.0) / 20.0);
            byte[] frame = new byte[SpectrumPoints * 4];
            for (int i = 0; i < SpectrumPoints; i++)
                BitConverter.GetBytes(linear).CopyTo(frame, i * 4);
            foreach (int input in inputs)
            {
                Parameters p = new Parameters();
                p.Write((short)1);
                p.Write((short)0);
                p.Write((short)input);
                p.Write(0f);
                p.ResetPosition();
                Raise((ushort)Code.FftData, p, frame);
            }
        }

        private void RequestSound()
        {
            Thread.Sleep(20);
            NewRealtimeEventDelegate receiver = GetRealtimeEventReicever(SoundRequestEvent);
            if (receiver == null)
                return;
            const short length = 1024;
            Parameters p = new Parameters();
            p.Write(length);
            p.ResetPosition();
            MemoryStream sound = new MemoryStream();
            receiver(SoundRequestEvent, ref p, sound, length);
            receivedSound = sound.ToArray();
        }

        private void Raise(ushort code, Parameters parameters, byte[] data)
        {
            NewEventDelegate receiver = GetEventReicever(code);
            if (receiver == null)
                return;
            Stream stream = data == null ? null : new MemoryStream(data, false);
            receiver(code, parameters, stream, data == null ? 0 : data.Length);
        }
    }
}
