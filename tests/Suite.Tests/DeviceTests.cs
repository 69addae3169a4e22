using System;
using System.Reflection;
using System.Threading;
using Inputs;
using MeasuringUnit;
using Xunit;
using ZALNERO.Landetor.Common.HardwareControl;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.Audiometer;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.License;
using ZenveNo.License.Enumerators;
using Code = CommandCode.CommandCode;
using PatientResponse = ZenveNo.GeneralHardware.Audiometer.PatientResponse;

// LandetorControlCreator names the control after the calling assembly's product.
[assembly: AssemblyProduct("Suite.Tests")]

namespace Suite.Tests
{
    /// <summary>
    /// The unit's control (part 045) on the measuring unit's stand-in: commands reach the unit with
    /// the parameters the code gives them, and what the unit answers comes back through the code.
    /// </summary>
    public class DeviceTests
    {
        private static IHardwareControl Connect(MeasuringUnitLink unit)
        {
            IHardwareControl control = LandetorControlCreator.CreateLandetorControl(unit, 0);
            control.ConnectionEstablished += c => { };
            Assert.True(unit.Connect(unit.FindDevices()[0]));
            control.Connect();
            return control;
        }

        [Fact]
        public void ConnectReadsTheUnitsVersions()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);

            IVersionInfo versions = control.GetControlInterface<IVersionInfo>();
            Assert.Equal(new Version(1, 0, 1), versions.HardwareVersion);
            Assert.Equal(new Version(1, 0, 5, 21), versions.FirmwareVersion);
            Assert.Equal(10, control.GetControlInterface<IInputControl>().GetHardwareInputCalibrationVoltage());
        }

        [Fact]
        public void AControlWithoutAConnectionListenerConnects()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = LandetorControlCreator.CreateLandetorControl(unit, 0);
            Assert.True(unit.Connect(unit.FindDevices()[0]));

            control.Connect();

            Assert.Equal(new Version(1, 0, 5, 21), control.GetControlInterface<IVersionInfo>().FirmwareVersion);
        }

        [Fact]
        public void LedStateReachesTheUnit()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);

            control.GetControlInterface<ILedControl>().SetSingleDiode(3, LedState.LedFlash);

            SentCommand led = unit.LastCommand(1025);
            Parameters(led, out byte first, out byte operation, out byte index);
            Assert.Equal(1, first);
            Assert.Equal(112, operation);
            Assert.Equal(3, index);
        }

        private static void Parameters(SentCommand command, out byte a, out byte b, out byte c)
        {
            ZenveNo.StandardCommunication.Parameters p = command.Parameters;
            a = p.ReadByte();
            b = p.ReadByte();
            c = p.ReadByte();
        }

        [Fact]
        public void AttenuatorLevelGoesOutInTheLevelFrame()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);

            control.GetControlInterface<IOutputControl>()[1].AttenuatorLevel = 65.5;

            short[] frame = unit.LastCommand((ushort)Code.SetOutputLevels).Values16(7);
            Assert.Equal(new short[] { 2, 0, 12000, 6550, 12000, 12000, 12000 }, frame);
        }

        [Fact]
        public void StoredBlockIsWrittenAndReadBack()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);
            IDataStorage storage = control.GetControlInterface<IDataStorage>();
            byte[] block = new byte[] { 5, 0, 0, 0, 1, 0, 0, 0, 9, 0, 0, 0, 42, 43, 44 };

            storage[0] = block;

            byte[] read = storage[0];
            Assert.Equal(storage.BlockSize, read.Length);
            Assert.Equal(new byte[] { 5, 0, 0, 0, 1, 0, 0, 0, 9, 0, 0, 0, 42, 43, 44, 0xFF }, unit.StoredBlock);
            Assert.Equal(44, read[14]);
        }

        [Fact]
        public void RmsMeasurementReturnsTheReferenceLevel()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);
            IInput input = control.GetControlInterface<IInputControl>()[0];
            IRmsMeasurement measurement = control.GetControlInterface<IMeasurementControl>().CreateMeasurement<IRmsMeasurement>();
            measurement.ReferenceControl.Output = control.GetControlInterface<IOutputControl>()[0];
            measurement.ReferenceControl.Input = input;
            measurement.ReferenceControl.ReferenceLevel = 70;
            measurement.MeasureInputControl.Input = input;
            double measured = 0;
            int result = -1;
            ManualResetEvent ended = new ManualResetEvent(false);
            measurement.NewMeasurement = (inLevel, outLevel) => measured = inLevel;
            measurement.EndMeasurement = status => { result = status; ended.Set(); };

            measurement.Start();

            Assert.True(ended.WaitOne(5000));
            Assert.Equal(0, result);
            Assert.Equal(70.0, measured, 3);
            Assert.Equal((short)MeasuringType.None, unit.LastCommand(1566).Values16(1)[0]);
        }

        [Fact]
        public void RawSamplesNeedFirmware1_0_5_21()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            unit.DriverVersion = new Version(1, 0, 20);
            IHardwareControl control = Connect(unit);

            Assert.Throws<NotSupportedByFirmwareException>(() =>
                control.GetControlInterface<IMeasurementControl>().CreateMeasurement<IRawSampleMeasurement>());
        }

        [Fact]
        public void WaveFileStreamsTheRequestedSound()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);
            IWaveFileControl waveFile = control.GetControlInterface<IWaveFileControl>();
            waveFile.RequestSound = buffer => { for (int i = 0; i < buffer.Length; i++) buffer[i] = 0x55; };

            waveFile.Start();

            for (int i = 0; i < 100 && unit.ReceivedSound == null; i++)
                Thread.Sleep(20);
            Assert.Equal(1024, unit.ReceivedSound.Length);
            Assert.All(unit.ReceivedSound, b => Assert.Equal(0x55, b));
        }

        [Fact]
        public void PatientResponseButtonIsReported()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);
            IAudiometerControl audiometer = control.GetControlInterface<IAudiometerControl>();
            PatientResponse reported = PatientResponse.NoPrimary;
            audiometer.OnPatientResponse += response => reported = response;

            unit.SetPatientResponse(true, false);

            Assert.Equal(PatientResponse.Primary, reported);
        }

        [Fact]
        public void UnitWithoutLicenceIsNotLicensed()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);

            ILicense license = control.GetControlInterface<ILicense>();

            Assert.False(license.IsLicensed(Types.ApplicationAudiometer, Types.None));
        }

        [Fact]
        public void ToneSwitchDuringAnUnregisteredMeasurementNeedsTheLicence()
        {
            MeasuringUnitLink unit = new MeasuringUnitLink();
            IHardwareControl control = Connect(unit);
            IToneSwitch toneSwitch = control.GetControlInterface<IAudiometerControl>()[0].ToneSwitch;
            control.ActiveMeasurement = new object();

            Assert.Throws<NotLicensedException>(() => toneSwitch.ToneSwitch = true);
            Assert.Null(FindSwitchOn(unit));
        }

        [Fact]
        public void FreeFieldTransducersCountTheirSpeakerChannels()
        {
            IAudiometerControl audiometer = Connect(new MeasuringUnitLink()).GetControlInterface<IAudiometerControl>();

            Assert.Equal(1, audiometer.CountSupportedFreeField(TransducerType.FreefieldOneSpeaker));
            Assert.Equal(2, audiometer.CountSupportedFreeField(TransducerType.FreefieldTwoSpeaker));
            Assert.Equal(2, audiometer.CountSupportedFreeField(TransducerType.FreefieldMultiSpeaker));
        }

        [Fact]
        public void BoneConductorIsNoMicrophoneInputAndLeavesTheInputAsItWas()
        {
            MicrophoneInputChannel input = (MicrophoneInputChannel)Connect(new MeasuringUnitLink()).GetControlInterface<IInputControl>()[0];

            Assert.False(input.IsSupportedInput(MicrophoneInput.BoneConductor));
            Assert.Throws<NotSupportedException>(() => input.Input = MicrophoneInput.BoneConductor);
            Assert.Equal(MicrophoneInput.None, input.Input);
        }

        private static SentCommand FindSwitchOn(MeasuringUnitLink unit)
        {
            foreach (SentCommand command in unit.Commands)
                if (command.Code == (ushort)Code.SetToneSwitch && command.Values16(2)[0] == 1 && command.Values16(2)[1] == 1)
                    return command;
            return null;
        }
    }
}
