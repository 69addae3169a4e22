/*
 * Connects an audiometer unit, or a simulated one, and gives callers its measurements, interfaces
 * and feature checks. The constructor builds a fixed chain: a communication channel, a hardware
 * control on top of it, then standard, calibration and measurement factory objects that share that
 * control. Connect and Disconnect start and stop these layers in opposite orders. RequestStart
 * checks the license and lets only one measurement own the hardware at a time. A surprise removal
 * clears that owner and raises ConnectionLost.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;
using App.HitRemHardware;
using HardwareLocalSettings;
using HitRemCalibration;
using ZenveNo.AudiometerCore;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.CommonTools.InterfaceTools;
using ZenveNo.Compress;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralHardware.HardwareCalibration;
using ZenveNo.HardwareControl;
using ZenveNo.HitRemCore;
using ZenveNo.License;
using ZenveNo.License.Enumerators;
using ZenveNo.StandardCommunication;
using ZenveNo.StandardCommunication.Tools;
using ZALNERO.Landetor.Common.Hardware;
using ZALNERO.Landetor.Common.HardwareControl;

namespace Audiometer.Device {
    internal class AudiometerDevice : IGeneralHardware, IMeasurementLogic {
        /// <summary>
        /// Shared Deflate compressor, created once in the static constructor for every instance.
        /// </summary>
        internal static readonly ICompressor compressor;

        /// <summary>
        /// Standard definition document loaded once. Both the free-field correction and
        /// AudiometerStandard read it.
        /// </summary>
        private static readonly XmlDocument standardDocument;

        /// <summary>
        /// Process-wide settings instance. The static constructor sets it before any instance
        /// constructor uses it for CalibrationConditions and MainHitRemLogic.
        /// </summary>
        private static readonly LocalSettings localSettings;

        private readonly CalibrationConditions calibrationConditions;

        private readonly IAudiometerStandard audiometerStandard;

        private readonly IHardwareControl hardwareControl;

        private readonly ICommunicationControl communicationControl;

        private readonly CalibrationManager calibrationManager;

        private readonly CalibrationValues calibrationValues;

        /// <summary>
        /// The measurement that owns the hardware. RequestStart sets it; StopMeasurement,
        /// Disconnect and OnSurpriseRemoved clear it. It can still be set after that measurement
        /// stops running, which RequestStart allows for by letting a new request take over.
        /// </summary>
        internal IMeasurement currentMeasurement;

        internal readonly IMainHitRemLogic hitRemLogic;

        private readonly AudMeasurementFactory audMeasurementFactory;

        private readonly CustomStandard customStandard;

        private readonly ILicense license;

        private readonly MeasurementFactory measurementFactory;

        /// <summary>
        /// Raw hardware code passed to the constructor. Zero selects the simulated path there and
        /// in ConnectionType.
        /// </summary>
        private readonly int hardwareType;

        private readonly IFileHandler fileHandler;

        private readonly InterfaceProvider interfaceProvider;

        /// <summary>
        /// Backing delegate for ConnectionLost. It is changed only through the compare-exchange
        /// loops in the event accessors.
        /// </summary>
        private ConnectionLostDelegate connectionLost;

        /// <summary>
        /// Runs once before the first instance is built, so the settings and standard document that
        /// every constructor needs already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AudiometerDevice() {
            compressor = CompressorFactory.GetCompressor(CompressionMethod.Deflate);
            localSettings = LocalSettings.Instance;
            standardDocument = AudiometerStandard.LoadAudiometerStandard();
            TenNoiseFiles.LoadTenNoise();
        }

        /// <summary>
        /// Builds the whole object graph for one hardware code. Zero gives a simulated control and
        /// simulated logic. Any other value gives a real communication channel, with a fallback if
        /// it cannot be created. The later steps run in dependency order: the standard needs the
        /// conditions, the calibration values need the standard, and the factories need the
        /// calibration manager's calibration object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AudiometerDevice(int o)
        {
            fileHandler = new FileHandler();
            var hardware = o;
            hardwareType = hardware;
            calibrationConditions = new CalibrationConditions(localSettings);
            // Tube calibration is turned off only for the one hardware code compared here; every
            // other code, zero included, turns it on.
            var useHardwareTubeCalibration = !(hardware == 0x0000A001);
            // In the simulated branch no UnknownEvent handler is attached, because no standard
            // communication object is created.
            if (hardware == 0)
            {
                hardwareControl = LandetorControlCreator.CreateSimulatedControl();
                hitRemLogic = new ZenveNo.HitRemCore.Simulation.MainHitRemLogic(this);
            }
            else
            {
                IStandardCommunication standardCommunication;
                // If creating the communication throws, the exception is only traced and a
                // VoidCommunication takes its place, so the constructor still finishes and Connect
                // later goes through that object.
                try
                {
                    standardCommunication = UnitCommunication.CommunicationFactory.CreateCommunication(hardware);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($@"while trying to create communication {ex.GetType().Name} @ {ex.Message}");
                    standardCommunication = new VoidCommunication();
                }
                hardwareControl = LandetorControlCreator.CreateLandetorControl(standardCommunication, hardware);
                var mainHitRemLogic = new MainHitRemLogic(hardwareControl, this, localSettings);
                mainHitRemLogic.UseHardwareTubeCalibration = useHardwareTubeCalibration;
                mainHitRemLogic.HardwareSettings = new HitRemHardwareSettings();
                hitRemLogic = mainHitRemLogic;
                standardCommunication.UnknownEvent = OnUnknownEvent;
            }

            interfaceProvider = new InterfaceProvider(hardwareControl);
            // The cast assumes every control from LandetorControlCreator, simulated or real, also
            // implements ICommunicationControl; otherwise construction throws here.
            communicationControl = (ICommunicationControl)hardwareControl;
            license = hardwareControl.GetControlInterface<ILicense>();
            // customStandard is assigned inside the array initializer. The field and the second
            // correction are the same instance, which GetInterface later returns for
            // IAudiometerStandard.
            IStandardCorrection[] standardCorrections = {
                new FreeFieldConfigurationStandard(standardDocument),
                customStandard = new CustomStandard()
            };
            audiometerStandard = new AudiometerStandard(standardDocument, calibrationConditions)
            {
                StandardCorrections = standardCorrections
            };
            var calibrationFeatures = new CalibrationFeatures(hardwareControl);
            calibrationValues = new CalibrationValues(hardwareControl, audiometerStandard, calibrationFeatures);
            calibrationManager = new CalibrationManager(hardwareControl, hitRemLogic, calibrationValues, customStandard, calibrationConditions, useHardwareTubeCalibration);
            audMeasurementFactory = new AudMeasurementFactory(this, hardwareControl, interfaceProvider, calibrationValues, calibrationValues, audiometerStandard, customStandard, calibrationManager.GetHitRemCalibration(), calibrationFeatures);
            measurementFactory = new MeasurementFactory(this, hardwareControl, calibrationManager.GetHitRemCalibration());
            // Calibration types are registered last, after both factories and the logic exist.
            // GetCalibrationTypes is a lazy iterator, so its five types are produced when the
            // control enumerates it.
            hardwareControl.AddCalibrationsTypes(GetCalibrationTypes());
            hardwareControl.AddCalibrationsTypes(audMeasurementFactory.CalibrationMeasurements());
            hardwareControl.AddCalibrationsTypes(hitRemLogic.CalibrationMeasurements());
        }

        public IList<long> DetectedHardware
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return communicationControl.Communication.FindDevices();
            }
        }

        public long Serial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return communicationControl.Communication.Serial;
            }
        }

        public bool Connected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return communicationControl.Communication.Connected;
            }
        }

        /// <summary>
        /// Connects to the unit with serial o, where 0 means any unit. If already connected, it
        /// returns true when o is 0 or matches the current serial, and false otherwise, without
        /// reconnecting. For example, with serial 42 connected, Connect(42) and Connect(0) return
        /// true and Connect(7) returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Connect(long o)
        {
            if (Connected)
            {
                if (o != 0L && communicationControl.Communication.Serial != o)
                {
                    return false;
                }

                return true;
            }

            if (!communicationControl.Communication.Connect(o))
            {
                return false;
            }

            // These steps run only after the channel itself has connected: reset to an empty
            // calibration, connect the control, watch for removal, then connect the logic layer.
            calibrationManager.LoadEmptyCalibration();
            hardwareControl.Connect();
            communicationControl.Communication.SurpriseRemoved += OnSurpriseRemoved;
            // A measurement left over from an earlier session is only released through
            // StopMeasurement, which clears the field without calling its Stop method.
            if (currentMeasurement != null)
            {
                StopMeasurement(currentMeasurement);
            }

            hitRemLogic.Connect();
            return true;
        }

        /// <summary>
        /// Tears down in the reverse of Connect: the removal handler first, then the measurement,
        /// the logic, the control and finally the channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Disconnect()
        {
            // Unsubscribing first means a removal notice during the teardown below no longer runs
            // OnSurpriseRemoved or raises ConnectionLost.
            communicationControl.Communication.SurpriseRemoved -= OnSurpriseRemoved;
            if (currentMeasurement != null)
            {
                currentMeasurement.Stop();
                currentMeasurement = null;
            }

            hitRemLogic.Disconnect();
            hardwareControl.Disconnect();
            communicationControl.Communication.Disconnect();
        }

        /// <summary>
        /// Any nonzero hardware code reports Usb. The code itself does not decide the transport.
        /// </summary>
        public ConnectionType ConnectionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (hardwareType == 0)
                {
                    return ConnectionType.Simulated;
                }

                return ConnectionType.Usb;
            }
        }

        public string ProductName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return communicationControl.Communication.ProductInformation.Product;
            }
        }

        /// <summary>
        /// Picks a factory from the namespace prefix of T's full name: audiometer, hit-rem logic or
        /// general measurements. Any other T gives default(T), which is null for reference types,
        /// not an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T CreateMeasurement<T>()
        {
            var typeFromHandle = typeof(T);
            var fullName = typeFromHandle.FullName;
            if (fullName.StartsWith("Landetor.Common.Measurements.Audiometer.Hardware."))
            {
                return audMeasurementFactory.CreateMeasurement<T>();
            }

            if (fullName.StartsWith("Landetor.Common.Measurements.Hitrem.Hardware."))
            {
                return hitRemLogic.CreateMeasurement<T>();
            }

            if (fullName.StartsWith("Landetor.Common.Measurements.Landetor.Hardware."))
            {
                return measurementFactory.CreateMeasurement<T>();
            }

            return default(T);
        }

        /// <summary>
        /// Unlike ActiveMeasurement, this returns the owner only while it is still running, and
        /// reads it under the same lock as RequestStart.
        /// </summary>
        public IMeasurement RunningMeasurement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (this)
                {
                    if (currentMeasurement != null && currentMeasurement.Running)
                    {
                        return currentMeasurement;
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// Resolves an interface by name prefix first and then by exact type. Types in neither list
        /// give default(T). Several cases hand back the control's interface directly; others return
        /// objects built in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetInterface<T>()
        {
            var typeFromHandle = typeof(T);
            var fullName = typeFromHandle.FullName;
            // Namespace prefixes are checked before the exact-type cases, so an interface whose
            // name starts with one of them never reaches the cases below. The unit control's own
            // interfaces (outputs, audiometer channels, ...) stand in ZenveNo.HardwareControl.
            if (fullName.StartsWith("Landetor.Common.") || fullName.StartsWith("ZenveNo.HardwareControl."))
            {
                return interfaceProvider.GetInterface<T>();
            }

            if (fullName.StartsWith("Landetor.Hardware."))
            {
                return hitRemLogic.GetInterface<T>();
            }

            if (typeFromHandle == typeof(ICalibrationValues))
            {
                return (T)(object)calibrationValues;
            }

            if (typeFromHandle == typeof(ILoggerManager))
            {
                return (T)(object)hardwareControl.GetControlInterface<ILoggerManager>();
            }

            if (typeFromHandle == typeof(ILedControl))
            {
                return hardwareControl.GetControlInterface<T>();
            }

            if (typeFromHandle == typeof(IAudiometerKeyboard))
            {
                return hardwareControl.GetControlInterface<T>();
            }

            if (typeFromHandle == typeof(IVersionInfo))
            {
                return (T)(object)hardwareControl.GetControlInterface<IVersionInfo>();
            }

            if (typeFromHandle == typeof(ICalibrationInformation))
            {
                return (T)(object)calibrationManager.GetCalibrationInformation();
            }

            if (typeFromHandle == typeof(ICalibrationManager))
            {
                return (T)(object)calibrationManager;
            }

            if (typeFromHandle == typeof(ILocalSettings))
            {
                return (T)(object)localSettings;
            }

            // Returns customStandard, the same instance listed in audiometerStandard's
            // StandardCorrections, and not the audiometerStandard field.
            if (typeFromHandle == typeof(IAudiometerStandard))
            {
                return (T)(object)customStandard;
            }

            if (typeFromHandle == typeof(ILicense))
            {
                return (T)(object)hardwareControl.GetControlInterface<ILicense>();
            }

            if (typeFromHandle == typeof(IFileHandler))
            {
                return (T)(object)fileHandler;
            }

            if (typeFromHandle == typeof(HardwareId))
            {
                // Only this exact product string maps to LandetorMobile; any other product name,
                // including a different revision, maps to Landetor.
                if (ProductName == "IA-MobV1.2.1")
                {
                    return (T)(object)HardwareId.LandetorMobile;
                }

                return (T)(object)HardwareId.Landetor;
            }

            return default(T);
        }

        /// <summary>
        /// Reports whether a feature key is supported. Null returns false. Every dictionary value
        /// falls into the switch cases that return true, so the result is simply whether the key is
        /// in the table. The default string comparer is used, so "tmr.pt" matches and "TMR.PT" does
        /// not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetFeatureSupported(string o)
        {
            if (o == null)
            {
                return false;
            }

            // The table is built on the first call and kept in the static FeatureCache.entries.
            // Later calls, from any instance, reuse it.
            if (FeatureCache.entries == null)
            {
                var dictionary = new Dictionary<string, int>(60);
                dictionary.Add("tmr.bar", 0);
                dictionary.Add("tmr.gf", 1);
                dictionary.Add("tmr.wfm.smears", 2);
                dictionary.Add("tmr.wfm.silence", 3);
                dictionary.Add("tmr.wfm.invallvec", 4);
                dictionary.Add("tmr.speechmap.bb", 5);
                dictionary.Add("tmr.ltass", 6);
                dictionary.Add("tmr.speechmap.ssn", 7);
                dictionary.Add("tmr.ildatmisp", 8);
                dictionary.Add("tmr.hlank", 9);
                dictionary.Add("tmr.measrecording", 10);
                dictionary.Add("tmr.revphase", 11);
                dictionary.Add("tmr.simultgentest", 12);
                dictionary.Add("tmr.ds", 13);
                dictionary.Add("tmr.screening", 14);
                dictionary.Add("tmr.samut", 15);
                dictionary.Add("tmr.spl", 16);
                dictionary.Add("tmr.upa", 17);
                dictionary.Add("tmr.3k1", 18);
                dictionary.Add("tmr.bbam", 19);
                dictionary.Add("tmr.hht", 20);
                dictionary.Add("tmr.medplac2", 21);
                dictionary.Add("tmr.medprovoc", 22);
                dictionary.Add("tmr.wfm.speech", 23);
                dictionary.Add("tmr.wfm.pure", 24);
                dictionary.Add("tmr.image", 25);
                dictionary.Add("tmr.patientrecording", 26);
                dictionary.Add("tmr.wfm.free", 27);
                dictionary.Add("tmr.hsfin", 28);
                dictionary.Add("tmr.spectrumIId", 29);
                dictionary.Add("tmr.nm", 30);
                dictionary.Add("tmr.bs", 31);
                dictionary.Add("tmr.avoice", 32);
                dictionary.Add("tmr.mpm", 33);
                dictionary.Add("tmr.noisedose", 34);
                dictionary.Add("tmr.pt", 35);
                dictionary.Add("tmr.diptonegram", 36);
                dictionary.Add("tmr.ects", 37);
                dictionary.Add("tmr.spiess", 38);
                dictionary.Add("tmr.wfm.smearsIId", 39);
                dictionary.Add("tmr.wfm.mywfm", 40);
                dictionary.Add("tmr.wfm.cbf", 41);
                dictionary.Add("tmr.wfm.pumpup", 42);
                dictionary.Add("tmr.speechmap.ssnitu", 43);
                dictionary.Add("tmr.ica", 44);
                dictionary.Add("tmr.communicationdepmethod", 45);
                dictionary.Add("tmr.ild", 46);
                dictionary.Add("tmr.speechmap.equlss", 47);
                dictionary.Add("tmr.speechmap.ilssf", 48);
                dictionary.Add("tmr.speechmap.ilssm", 49);
                dictionary.Add("tmr.speechmap.ils", 50);
                dictionary.Add("tmr.speechmap.hlhf", 51);
                dictionary.Add("tmr.speechmap.hlf", 52);
                dictionary.Add("tmr.speechmap.hlm", 53);
                dictionary.Add("tmr.speechmap", 54);
                dictionary.Add("tmr.hgtuning", 55);
                dictionary.Add("tmr.landetor.itp", 56);
                dictionary.Add("tmr.landetor.mlst", 57);
                dictionary.Add("tmr.landetor.speech", 58);
                dictionary.Add("tmr.landetor.itptask", 59);
                FeatureCache.entries = dictionary;
            }

            // A key that is missing falls through both the lookup and the switch to the false
            // below.
            if (FeatureCache.entries.TryGetValue(o, out var value))
            {
                switch (value)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lock-free event accessors. Each reads the current delegate, builds a combined or reduced
        /// copy and swaps it in only if the field has not changed in the meantime.
        /// </summary>
        public event ConnectionLostDelegate ConnectionLost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                ConnectionLostDelegate connectionLostDelegate = connectionLost;
                while (true)
                {
                    var connectionLostDelegate2 = connectionLostDelegate;
                    ConnectionLostDelegate value2 = (ConnectionLostDelegate)Delegate.Combine(connectionLostDelegate2, value);
                    // CompareExchange returns the value it found. If that differs from the
                    // snapshot, another thread changed the field, so the loop retries with the
                    // newer value instead of losing that change.
                    connectionLostDelegate = Interlocked.CompareExchange(ref connectionLost, value2, connectionLostDelegate2);
                    if (connectionLostDelegate == connectionLostDelegate2)
                    {
                        break;
                    }
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                ConnectionLostDelegate connectionLostDelegate = connectionLost;
                while (true)
                {
                    var connectionLostDelegate2 = connectionLostDelegate;
                    ConnectionLostDelegate value2 = (ConnectionLostDelegate)Delegate.Remove(connectionLostDelegate2, value);
                    connectionLostDelegate = Interlocked.CompareExchange(ref connectionLost, value2, connectionLostDelegate2);
                    if (connectionLostDelegate == connectionLostDelegate2)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Grants a measurement ownership of the hardware. It throws if the unit is not connected
        /// or the license check fails. It returns true if o already owns the hardware or now takes
        /// it over, and false if another measurement is still running. The lock makes the
        /// check-and-set atomic against RunningMeasurement and concurrent requests.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RequestStart(IMeasurement o)
        {
            bool result;
            lock (this)
            {
                if (!Connected)
                {
                    throw new HardwareNotConnectedException();
                }

                var flag = false;
                // The mask 0x7FFF0000 keeps bits 16 to 30. For example, an id of 0x00010005 gives
                // 0x00010000 (65536) and uses the first license set, and 0x00070002 gives
                // 0x00070000 (458752) and uses the second. The mask includes bit 30, so an id with
                // bit 30 set never equals either value and reaches the last branch, which accepts
                // it without a license. An id that matches one of the two values but has none of
                // its licenses throws and never reaches that branch.
                var num = (int)(o.MeasurementId & 2147418112U);
                if (num == 65536)
                {
                    if (license.IsLicensed(Types.ApplicationHitremV21, Types.None))
                    {
                        flag = true;
                    }

                    if (license.IsLicensed(Types.ApplicationHitremIv, Types.None))
                    {
                        flag = true;
                    }

                    if (license.IsLicensed(Types.ApplicationNC, Types.None))
                    {
                        flag = true;
                    }
                }
                else if (num == 458752)
                {
                    if (license.IsLicensed(Types.ApplicationAudiometer, Types.None))
                    {
                        flag = true;
                    }

                    if (license.IsLicensed(Types.Application1940I, Types.None))
                    {
                        flag = true;
                    }
                }
                else if ((o.MeasurementId & 1073741824U) == 1073741824U)
                {
                    flag = true;
                }

                if (!flag)
                {
                    throw new NotLicensedException();
                }

                // Requesting again for the current owner succeeds whether or not it is running. A
                // stopped owner is replaced by the new one.
                if (currentMeasurement == o)
                {
                    result = true;
                }
                else if (currentMeasurement != null && currentMeasurement.Running)
                {
                    result = false;
                }
                else
                {
                    currentMeasurement = o;
                    hardwareControl.ActiveMeasurement = currentMeasurement;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Monitor activities are always accepted, with no connection, license or ownership check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RequestStart(IMonitorActivity o)
        {
            return true;
        }

        /// <summary>
        /// Releases ownership only if o is the current owner. A different measurement is ignored.
        /// It does not call o.Stop and does not take the lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StopMeasurement(IMeasurement o)
        {
            if (o == currentMeasurement)
            {
                currentMeasurement = null;
            }
        }

        /// <summary>
        /// Returns the owner even after it has stopped running. Use RunningMeasurement to get only
        /// a running one.
        /// </summary>
        public IMeasurement ActiveMeasurement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return currentMeasurement;
            }
        }

        /// <summary>
        /// Handler for events the standard communication does not recognise. It always clears the
        /// parameters and returns true only when bit 0x1000 of the event code is set. The stream
        /// and count arguments are not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool OnUnknownEvent(ushort o, ref Parameters @as, Stream ay, int az)
        {
            @as.Clear();
            return (o & 4096u) != 0;
        }

        /// <summary>
        /// Called when the unit disappears. It stops the measurement only if the channel still
        /// reports a connection, and ignores DeviceNotFoundException from that call. It then clears
        /// ownership whatever happened and notifies ConnectionLost subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSurpriseRemoved()
        {
            try
            {
                if (communicationControl.Communication.Connected && currentMeasurement != null)
                {
                    currentMeasurement.Stop();
                }
            }
            catch (DeviceNotFoundException)
            {
            }

            // Cleared outside the try block, so ownership is released even when Stop threw
            // DeviceNotFoundException.
            currentMeasurement = null;
            if (connectionLost != null)
            {
                connectionLost();
            }
        }

        /// <summary>
        /// Iterator yielding the five calibration node types this class registers itself; the
        /// factories and the logic add their own separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IEnumerable<Type> GetCalibrationTypes()
        {
            yield return typeof(HitRemCalibrationNode);
            yield return typeof(CalibrationNodes.CalibrationInformationNode);
            yield return typeof(CalibrationNodes.CalibrationValuesNode);
            yield return typeof(CalibrationNodes.CustomStandardNode);
            yield return typeof(CalibrationNodes.CalibrationConditionsNode);
        }
    }
}
