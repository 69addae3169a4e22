/*
 * Runs a multi-channel FFT measurement on the device and turns its streamed spectra into dB
 * levels, both per frame and as a running average. SetupMeasurement sends the channel mask, point
 * count, frequency range, window and buffer layout, then registers OnMeasurementPacket for
 * incoming packets; MeasurementEnded removes that handler. Each packet is either one channel (mask
 * 1, 2, 4 or 8) or all four at once (mask 15). Results are published through NewMeasurement and
 * NewRawMeasurement once every active channel has been received. RestartAverage and the packet
 * handler share the power arrays under a lock on averagedPower.
 */
using System;
using System.IO;
using System.Linq;

using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;

using App.InputControl;
using CalrodorHardwareControl;
using HitRemMeasurement;
using Inputs;
using StandardCommunication;

namespace App.FftMeasurement
{
    using CommandCode;

    using CommandCode;

    class FftMultiInputMeasurement : MeasurementBase, IFftMultiInputsMeasurement, IMeasurement
    {
        /// <summary>
        /// Size of every per-slot result array; FrequencyStep and PointCount are derived from it.
        /// </summary>
        const int PointsPerChannel = 512;
        int averageCount;
        /// <summary>
        /// Bits of the single-channel packets received since the last publish; compared with
        /// activeChannelMask to decide when a full set is ready.
        /// </summary>
        int receivedChannelMask;
        int activeChannelMask;
        /// <summary>
        /// Frame counter for the averaging weight 1/(1+averageIndex); negative values mark frames
        /// still to be discarded.
        /// </summary>
        int averageIndex;
        FftWindow fftWindow;
        IMeasureInputControl[] measureInputControls;
        
        double[][] averagedLevels;
        double[][] rawLevels;
        /// <summary>
        /// Running average of squared amplitudes, one row per slot; also the lock object for
        /// averaging state.
        /// </summary>
        double[][] averagedPower;
        FftMultiInputsMeasurementDelegate newMeasurement;
        FftMultiInputsMeasurementDelegate newRawMeasurement;

        /// <summary>
        /// Allocates four slots, each with three arrays of PointsPerChannel values and a
        /// MeasureInputControl on the shared connection.
        /// </summary>
        public FftMultiInputMeasurement(CalrodorDevice device)
            : base(device, MeasuringType.Fft)
        {
            measureInputControls = new IMeasureInputControl[4];
            averagedLevels = new double[4][];
            rawLevels = new double[4][];
            averagedPower = new double[4][];
            measureInputControls = new MeasureInputControl[4];
            for (int i = 0; i < 4; i++)
            {
                averagedLevels[i] = new double[PointsPerChannel];
                rawLevels[i] = new double[PointsPerChannel];
                averagedPower[i] = new double[PointsPerChannel];
                measureInputControls[i] = new MeasureInputControl(connection);
            }
            MeasureInput = null;
        }

        public double FrequencyStep
        {
            get
            {
                // 22050 / 512 gives about 43.07 Hz per point.
                return 22050.0 / PointsPerChannel;
            }
        }

        public virtual int PointCount
        {
            get
            {
                return PointsPerChannel;
            }
        }

        public int AverageCount
        {
            get
            {
                return averageCount;
            }
            set
            {
                averageCount = value;
            }
        }

        public int SingleMeasurementTime
        {
            get
            {
                // Throws DeviceNotFoundException when the channel is not connected; otherwise
                // picks 43, 45 or 91 from driver build and buffer size.
                if (!Channel.Connected) throw new DeviceNotFoundException();
                else return Channel.GetDriverVersion().Build < 17 ? 43 : Channel.bufferSize == 2 ? 45 : 91;
            }
        }
        public FftWindow FftWindow
        {
            get
            {
                return fftWindow;
            }
            set
            {
                fftWindow = value;
            }
        }

        public IMeasureInputControl[] MeasureInputControls
        {
            get { return measureInputControls; }
        }

        public FftMultiInputsMeasurementDelegate NewMeasurement
        {
            get
            {
                return newMeasurement;
            }
            set
            {
                newMeasurement = value;
            }
        }

        public FftMultiInputsMeasurementDelegate NewRawMeasurement
        {
            get
            {
                return newRawMeasurement;
            }
            set
            {
                newRawMeasurement = value;
            }
        }
        /// <summary>
        /// Clears the averaged power of all four slots and sets averageIndex to -5, so the next
        /// five frames are dropped before averaging restarts at weight 1.
        /// </summary>
        public void RestartAverage()
        {
            lock (averagedPower)
            {
                for (int i = 0; i < PointsPerChannel; i++)
                    for (int j = 0; j < 4; j++)
                        averagedPower[j][i] = 0;
                receivedChannelMask = 0;
                averageIndex = -5;
            }
        }

        protected override void SetupMeasurement()
        {
            MicrophoneInput setupInput = Setup.Input.Input;
            // Rejects a setup input that is set and differs from the input selected on the first
            // control.
            if (setupInput != MicrophoneInput.None && setupInput != measureInputControls[0].Input.Input)
                throw new ArgumentException("La medição de sobrecarga só funcona qdo a saída está programada para a entrada atual");

            receivedChannelMask = 0;
            averageIndex = 0;
            activeChannelMask = 0;
            // A slot joins activeChannelMask when it has an input and that input is not None, or
            // calibration mode is on; every slot with an input has its average cleared either way.
            for (int i = 0; i < measureInputControls.Length; i++)
            {
                if (measureInputControls[i].Input != null)
                {
                    if (measureInputControls[i].Input.Input != MicrophoneInput.None || CalibrationModeValue)
                        activeChannelMask |= ((MicrophoneInputChannel)measureInputControls[i].Input).GetChannelMask();
                    for (int j = 0; j < PointsPerChannel; j++)
                        averagedPower[i][j] = 0;
                }
            }
            connection.SendValues((CommandCode)1569, activeChannelMask); //mask canal
            connection.SendValues((CommandCode)1571, 1024); //pointcount
            Parameters parameters = new Parameters();
            parameters.Write<float>(100); //fft start freq
            parameters.Write<float>(10000); //fft end freq
            // The start and end frequencies go as two floats in one parameter block.
            connection.SendParameters((CommandCode)1573, ref parameters); //fft start and end freq

            connection.SendValues((CommandCode)1576, fftWindow); //fft window type
            
            Setup.Output.Signal.SignalType = Setup.Output.Signal.SignalType; //eliminates REFERENCE signal
            var firmwareVersion = Channel.GetControlInterface<IVersionInfo>().FirmwareVersion;
            // The first value is 2 for firmware build 29 or later and 0 otherwise; channel count
            // and buffer size follow.
            connection.SendValues((CommandCode)1577, (ParameterValue.ParameterValue)(firmwareVersion.Build >= 29 ? 2 : 0), Channel.channelCount, Channel.bufferSize, (ParameterValue.ParameterValue)0);
            
            // Registered after all configuration commands, so packets arrive only once the device
            // is set up.
            connection.RegisterEventReceiver((CommandCode)37376, OnMeasurementPacket); //Pacote de medição
        }

        protected override void MeasurementEnded()
        {
            base.MeasurementEnded();
            // Runs after the base cleanup so no further packets reach OnMeasurementPacket.
            connection.UnregisterEventReceiver((CommandCode)37376); //Removes measurement packet
        }

        /// <summary>
        /// Reads the packet header, maps the channel mask to a slot, averages the squared float
        /// amplitudes into averagedPower and stores dB levels in rawLevels and averagedLevels. Any
        /// mask other than 1, 2, 4, 8 or 15 throws ArgumentException.
        /// </summary>
        void OnMeasurementPacket(ushort command, Parameters parameters, Stream data, int length)
        {
            parameters.ReadInt16(); //FFT start freq
            parameters.ReadInt16(); //FFT end freq
            int channelMask = parameters.ReadInt16(); //channel mask
            float overloadLevel = parameters.Read<float>(); //Overload input level
            BinaryReader reader = new BinaryReader(data);
            int channelIndex;
            switch (channelMask)
            {
                case 1: channelIndex = 0; break;
                case 2: channelIndex = 1; break;
                case 4: channelIndex = 2; break;
                case 8: channelIndex = 3; break;
                case 15: channelIndex = 15; break;
                default: throw new ArgumentException("Wrong inputs");
            }
            // Holds the lock while the arrays are updated and the delegates run, so RestartAverage
            // cannot clear them mid-frame.
            lock (averagedPower)
            {
                // Mask 15 carries all four channels in one packet, read in slot order.
                if (channelIndex == 15)
                {
                    channelMask = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        if (averageIndex < 0)
                        {
                            receivedChannelMask = 0;
                            averageIndex++;
                            return;
                        }
                        // The weight gives a cumulative mean until averageIndex reaches
                        // averageCount, then a fixed moving average. Example: with averageCount 4,
                        // frames weigh 1, 1/2, 1/3, 1/4, then 1/5 from then on.
                        double weight = 1.0 / (1 + averageIndex);
                        // Only the first half, 256 points per slot, is read; the upper half is
                        // zeroed below.
                        for (int j = 0; j < PointsPerChannel / 2; j++)
                        {
                            double power = reader.ReadSingle();
                            power *= power;
                            double average = averagedPower[i][j] * (1 - weight) + (power) * weight;
                            averagedPower[i][j] = average;
                            // Levels are 10·log10(amplitude²) + 124; an amplitude of 0.001 gives
                            // -60 + 124 = 64 dB.
                            rawLevels[i][j] = 10 * Math.Log10(power) + 124;
                            averagedLevels[i][j] = 10 * Math.Log10(average) + 124;
                        }
                        for (int j = PointsPerChannel / 2; j < averagedLevels[i].Count(); j++)
                        {
                            averagedLevels[i][j] = 0;
                            rawLevels[i][j] = 0;
                        }
                        channelMask >>= 1;
                    }
                    // The delegates receive this instance's own arrays, which the next packet
                    // overwrites.
                    if (newMeasurement != null)
                        newMeasurement(averagedLevels);
                    if (newRawMeasurement != null)
                        newRawMeasurement(rawLevels);
                    if (averageIndex < averageCount)
                        averageIndex++;
                }
                else
                {
                    // Each discarded single-channel packet counts toward the warm-up, whichever
                    // channel it came from.
                    if (averageIndex < 0)
                    {
                        receivedChannelMask = 0;
                        averageIndex++;
                        return;
                    }
                    double channelWeight = 1.0 / (1 + averageIndex);
                    // Reads Channel.channelCount values into the slot chosen by the mask.
                    for (int i = 0, j = Channel.channelCount; i < j; i++)
                    {
                        double power = reader.ReadSingle();
                        power *= power;
                        double average = averagedPower[channelIndex][i] * (1 - channelWeight) + (power) * channelWeight;
                        averagedPower[channelIndex][i] = average;
                        rawLevels[channelIndex][i] = 10 * Math.Log10(power) + 124;
                        averagedLevels[channelIndex][i] = 10 * Math.Log10(average) + 124;
                    }
                    // Example: with active mask 5, a packet with mask 1 leaves received at 1; one
                    // with mask 4 makes it 5, so results are published and received resets to 0.
                    receivedChannelMask |= channelMask;
                    if (receivedChannelMask == activeChannelMask)
                    {
                        receivedChannelMask = 0;
                        if (newMeasurement != null)
                            newMeasurement(averagedLevels);
                        if (newRawMeasurement != null)
                            newRawMeasurement(rawLevels);
                        if (averageIndex < averageCount)
                            averageIndex++;
                    }
                }
            }
            // The overload level from the header is reported after the lock is released, for every
            // packet that was not discarded.
            ReportLevel(overloadLevel);
        }
    }
}
