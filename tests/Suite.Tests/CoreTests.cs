using System;
using System.Threading;
using System.Xml;
using Audiometer.Device;
using Xunit;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.License;
using ZALNERO.Landetor.Common.Hardware;

namespace Suite.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The unit's top level on the stand-in, connected to the first unit it detects.
        /// </summary>
        private static IGeneralHardware ConnectedHardware()
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
            // Needs at least one detected unit; index 0 throws otherwise.
            Assert.True(hardware.Connect(((AudiometerDevice)hardware).DetectedHardware[0]));
            return hardware;
        }

        /// <summary>
        /// A measurement of the given id; Running as the test sets it.
        /// </summary>
        private sealed class Measurement : IMeasurement
        {
            public Measurement(uint id)
            {
                MeasurementId = id;
            }

            public uint MeasurementId { get; private set; }

            public bool Running { get; set; }

            public EndMeasurementDelegate EndMeasurement { get; set; }

            /// <summary>
            /// Start and Stop do nothing; the tests only hand these ids to RequestStart.
            /// </summary>
            public void Start()
            {
            }

            public void Stop()
            {
            }
        }

        /// <summary>
        /// Grants the device to every measurement (the HitRem logic's own seam to its device).
        /// </summary>
        private sealed class GrantingLogic : IMeasurementLogic
        {
            public IMeasurement ActiveMeasurement { get; private set; }

            /// <summary>
            /// Grants every request, even with one already active, and records it as the active
            /// one.
            /// </summary>
            public bool RequestStart(IMeasurement measurement)
            {
                ActiveMeasurement = measurement;
                return true;
            }

            public bool RequestStart(IMonitorActivity activity)
            {
                return true;
            }

            public void StopMeasurement(IMeasurement measurement)
            {
                ActiveMeasurement = null;
            }
        }

        [Fact]
        public void CreateHardwareConnectsOnTheStandIn()
        {
            IGeneralHardware hardware = ConnectedHardware();
            try
            {
                Assert.True(hardware.Connected);
                Assert.Equal(ConnectionType.Usb, hardware.ConnectionType);
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        [Fact]
        public void RequestStartRefusesAnUnlicensedFamily()
        {
            IGeneralHardware hardware = ConnectedHardware();
            try
            {
                IMeasurementLogic logic = (IMeasurementLogic)hardware;
                // Both ids are refused with an exception rather than a false return.
                Assert.Throws<NotLicensedException>(() => logic.RequestStart(new Measurement(0x00070001)));
                Assert.Throws<NotLicensedException>(() => logic.RequestStart(new Measurement(0x00010001)));
                // A refused request leaves no active measurement behind.
                Assert.Null(logic.ActiveMeasurement);
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        [Fact]
        public void RequestStartGrantsOneUnitMeasurementAtATime()
        {
            IGeneralHardware hardware = ConnectedHardware();
            try
            {
                IMeasurementLogic logic = (IMeasurementLogic)hardware;
                // Running is set so the unit sees the first as still going when the second asks.
                Measurement first = new Measurement(0x40000001) { Running = true };
                Assert.True(logic.RequestStart(first));
                // The second is refused with false, not an exception.
                Assert.False(logic.RequestStart(new Measurement(0x40000002)));
                logic.StopMeasurement(first);
                Assert.Null(logic.ActiveMeasurement);
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        [Fact]
        public void RequestStartNeedsAConnectedUnit()
        {
            // Never connected, so there is no Disconnect to make.
            IMeasurementLogic logic = (IMeasurementLogic)LandetorHardwareCreator.CreateHardware();
            Assert.Throws<HardwareNotConnectedException>(() => logic.RequestStart(new Measurement(0x40000001)));
        }

        [Fact]
        public void CalibrationExportIsReadBackByImport()
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateSimulatedHardware();
            ICalibrationManager manager = hardware.GetInterface<ICalibrationManager>();
            ICalibrationInformation information = hardware.GetInterface<ICalibrationInformation>();
            ICalibrationValues values = hardware.GetInterface<ICalibrationValues>();
            DateTime next = new DateTime(2027, 3, 1);
            information.NextCalibrationDate = next;
            information.CalibrationContact = "service";
            values.SetCalibrationValue(TransducerType.TDH39, 1000, 97.5);

            // Exported before the values are overwritten, so only the import can bring them back.
            XmlDocument exported = manager.Export(ImportExportOption.All);
            information.NextCalibrationDate = DateTime.MinValue;
            information.CalibrationContact = "";
            values.SetCalibrationValue(TransducerType.TDH39, 1000, 0);
            // The export is reloaded from its text, so the import reads a separate document, as
            // from a file.
            XmlDocument file = new XmlDocument();
            file.LoadXml(exported.OuterXml);
            manager.Import(file.DocumentElement, ImportExportOption.All);

            Assert.Equal(next, information.NextCalibrationDate);
            Assert.Equal("service", information.CalibrationContact);
            Assert.Equal(97.5, values.GetCalibrationValue(TransducerType.TDH39, 1000));
        }

        [Fact]
        public void HitRemMeasurementRunsThroughTheSimulation()
        {
            GrantingLogic device = new GrantingLogic();
            ZenveNo.HitRemCore.Simulation.MainHitRemLogic logic = new ZenveNo.HitRemCore.Simulation.MainHitRemLogic(device);
            // The simulation logic makes its measurement through the granting logic, which keeps
            // it as active.
            IMeasurement measurement = logic.CreateMeasurement<IMeasurement>();
            int result = int.MinValue;
            ManualResetEvent ended = new ManualResetEvent(false);
            measurement.EndMeasurement = r => { result = r; ended.Set(); };

            measurement.Start();

            // Waits up to 10 s for the run to end; the result delivered must be 0.
            Assert.True(ended.WaitOne(10000));
            Assert.Equal(0, result);
            Assert.False(measurement.Running);
            // Ending the run released the device again.
            Assert.Null(device.ActiveMeasurement);
        }
    }
}
