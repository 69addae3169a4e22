/*
 * Measures magnitude FFT spectra of two microphone channels and delivers averaged and latest
 * levels in dB per bin. SetupMeasurement resets state, sends FFT size, frequency range, window and
 * channel settings, and registers OnFftDataReceived for FFT data events; MeasurementEnded
 * unregisters it. Each event carries one channel's magnitudes, which are squared, averaged in
 * linear power and converted to dB. When frames of both channels have arrived, NewMeasurement and
 * NewRawMeasurement are called and the averaging count grows up to AverageTarget. The protected
 * fields are shared with subclasses that install their own handler.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using CalrodorHardwareControl;
using HitRemMeasurement;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using Inputs;

namespace Spectrum.Fft
{
    class FftMeasurement2 : MeasurementBase, IFftMeasurement, IMeasurement, ISubstitutionReferenceControl
    {
        internal const int FftPointCount = 512;

        /// <summary>
        /// Cap for the averaging count; once it is reached, the weight stays at
        /// 1/(AverageTarget+1).
        /// </summary>
        protected int AverageTarget;
        /// <summary>
        /// Channel masks of the setup input and the measure input, OR-ed into ReceivedChannelMask
        /// to detect a full pair.
        /// </summary>
        protected int PrimaryChannelId, SecondaryChannelId;
        protected int ReceivedChannelMask;
        protected FftWindow WindowFunction;
        /// <summary>
        /// Frames folded into the averages so far; zero makes the next frame replace them.
        /// </summary>
        private int averaged;

        /// <summary>
        /// Running averages in linear power (squared magnitude) for primary and reference, cleared
        /// in SetupMeasurement.
        /// </summary>
        private double[] avgMeasurement;
        
        private double[] avgRefMeasurement;
        /// <summary>
        /// dB forms of the power averages, rewritten from them on every frame.
        /// </summary>
        private double[] avgRefSubMeasurement;
        
        private double[] avgSubMeasurement;

        
        /// <summary>
        /// dB levels of the latest frame only, without averaging.
        /// </summary>
        private double[] input;
        private double[] ref1;

        private FftMeasurementDelegate newMeasurement;
        private FftMeasurementDelegate newRawMeasurement;

        [MethodImpl( MethodImplOptions.NoInlining )]
        public FftMeasurement2(CalrodorDevice control)
            : base(control, MeasuringType.Fft)
        {
            avgMeasurement = new double[FftPointCount];
            avgRefMeasurement = new double[FftPointCount];
            avgSubMeasurement = new double[FftPointCount];
            avgRefSubMeasurement = new double[FftPointCount];
            ref1 = new double[FftPointCount];
            input = new double[FftPointCount];
        }


        public double FrequencyStep
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                // Fixed value, independent of the frequency range or FFT size sent in
                // SetupMeasurement.
                return 43.06640625;
            }
        }

        public virtual int PointCount
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return FftPointCount;
            }
        }

        public int SingleMeasurementTime
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                // Throws DeviceNotFoundException when disconnected; driver build 17 or later
                // returns 45 with bufferSize 2 and 91 otherwise, and older builds return 43.
                if( Channel.Connected == false )
                    throw new DeviceNotFoundException();
                if( Channel.GetDriverVersion().Build >= 17 )
                {
                    if( Channel.bufferSize == 2 )
                        return 45;
                    return 91;
                }
                return 43;
            }
        }

        public int AverageCount
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return AverageTarget;
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                // Resetting averaged restarts the running mean with the next frame; the complex
                // subclass keeps its own count, which this does not reset.
                AverageTarget = value;
                averaged = 0;
            }
        }

        public FftWindow FftWindow
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return WindowFunction;
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                WindowFunction = value;
            }
        }

        public FftMeasurementDelegate NewMeasurement
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return newMeasurement;
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                newMeasurement = value;
            }
        }

        public FftMeasurementDelegate NewRawMeasurement
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return newRawMeasurement;
            }
            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                newRawMeasurement = value;
            }
        }

        public bool SendsReferenceData
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                // True for driver build 9 or later; throws when disconnected.
                if( Channel.Connected == false )
                    throw new DeviceNotFoundException();
                return ( Channel.GetDriverVersion().Build >= 9 );
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetupMeasurement()
        {
            ReceivedChannelMask = 0;
            PrimaryChannelId = ((MicrophoneInputChannel)Setup.Input).GetChannelMask();
            SecondaryChannelId = ((MicrophoneInputChannel)MeasureInput.Input).GetChannelMask();
            averaged = 0;
            // Only the power averages are cleared; the dB arrays are rewritten on the next frame.
            for ( int z = 0; z < FftPointCount; z++ )
            {
                avgMeasurement[z] = 0;
                avgRefMeasurement[z] = 0;
            }
            // FFT size 1024, then a range of 100 to 10000 written as two floats.
            connection.SendValues( CommandCode.CommandCode.SetFftSize, new object[] { 1024 } );
            Parameters p = new Parameters();
            p.Write( (float)100.0 );
            p.Write( (float)10000.0 );
            connection.SendParameters( CommandCode.CommandCode.SetFftFrequencyRange, ref p );
            connection.SendValues( CommandCode.CommandCode.SetFftWindow, new object[] { WindowFunction } );
            Setup.Output.Signal.SignalType = Setup.Output.Signal.SignalType;
            // Channel count and buffer size come from the device, and OnFftDataReceived reads
            // channelCount values per packet.
            connection.SendValues( CommandCode.CommandCode.SetFftChannels, new object[] { ParameterValue.ParameterValue.Off, Channel.channelCount, Channel.bufferSize, ParameterValue.ParameterValue.Off } );
            connection.RegisterEventReceiver( CommandCode.CommandCode.FftData, new NewEventDelegate( OnFftDataReceived ) );
            // A second output selects IntermodulatedDistortion as the measuring type.
            if( Setup.SecondaryOutput == null )
                MeasuringTypeValue = MeasuringType.Fft;
            else
                MeasuringTypeValue = MeasuringType.IntermodulatedDistortion;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void MeasurementEnded()
        {
            base.MeasurementEnded();
            // Removes the FFT data handler after the base end handling.
            connection.UnregisterEventReceiver( CommandCode.CommandCode.FftData );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFftDataReceived( ushort ID, Parameters P, Stream S, int ChID )
        {
            // Skips two header values; the third names the channel by its mask, followed by a
            // float passed to ReportLevel.
            P.ReadInt16();
            P.ReadInt16();
            int ChIn = P.ReadInt16();
            float TriggeredAt = P.Read<float>();

            // 1 for the first frame, then 1/2, 1/3 and so on, down to 1/(AverageTarget+1).
            double weight = 1 / (averaged + 1.0);

            BinaryReader r = new BinaryReader( S );
            // The arrays hold FftPointCount (512) entries, so the device's channelCount must not
            // exceed that or indexing throws.
            int cnt = Channel.channelCount;
            if( ChIn == PrimaryChannelId )
            {
                S.Position = 0;
                for( int z = 0; z < cnt; z++ )
                {
                    double x = r.ReadSingle();
                    // Squares the magnitude to power before averaging; e.g. 0.01 gives 1e-4, which
                    // is -40+124 = 84 dB. A zero value gives negative infinity.
                    x *= x;
                    // With weight 0.5, old power 1e-4 and new 3e-4 average to 2e-4.
                    double avg = ( avgMeasurement[z] * ( 1.0 - weight ) ) + ( x * weight );
                    avgMeasurement[z] = avg;
                    avgSubMeasurement[z] = 10.0 * Math.Log10( avg ) + 124.0;
                    input[z] = 10.0 * Math.Log10( x ) + 124.0;
                }
            }
            if( ChIn == SecondaryChannelId )
            {
                // Rewinds so the reference branch also reads from the start of the stream.
                S.Position = 0;
                for( int z = 0; z < cnt; z++ )
                {
                    double x = r.ReadSingle();
                    x *= x;
                    double avg = ( avgRefMeasurement[z] * ( 1.0 - weight ) ) + ( x * weight );
                    avgRefMeasurement[z] = avg;
                    avgRefSubMeasurement[z] = 10.0 * Math.Log10( avg ) + 124.0;
                    ref1[z] = 10.0 * Math.Log10( x ) + 124.0;
                }
            }

            // A pair completes only when both masks' bits are set, in either arrival order.
            ReceivedChannelMask |= ChIn;
            if( ReceivedChannelMask == ( PrimaryChannelId | SecondaryChannelId ) )
            {
                ReceivedChannelMask = 0;
                if( newMeasurement != null )
                    newMeasurement( avgSubMeasurement, avgRefSubMeasurement );
                if( newRawMeasurement != null )
                    newRawMeasurement( input, ref1 );
                // averaged grows once per full pair, so both channels of a pair use the same
                // weight.
                if( averaged < AverageTarget )
                    averaged++;
            }

            // Level is reported for every packet, not only when a pair completes.
            ReportLevel(TriggeredAt);
        }
    }
}
