/*
 * Measures two microphone channels as complex FFT spectra of 256 bins and reports their levels and
 * the phase difference between them. SetupMeasurement runs the base setup, then sends complex FFT
 * settings and registers OnComplexFftDataReceived for FFT data events. Each event carries one
 * channel's real and imaginary floats, and ReadFrom turns them into dB level, phase and a running
 * dB average in that channel's ChannelResult. When both channel masks have been seen, the Diff
 * methods build the phase differences and the two delegates are called. The averaging count then
 * grows up to AverageTarget.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using CalrodorHardwareControl;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using Inputs;
using Spectrum.Fft;

namespace Spectrum.ComplexFft
{
    class ComplexFftMeasurement : FftMeasurement2, IComplexFftMeasurement, IMeasurement
    {
        internal const int ComplexPointCount = 256;

        /// <summary>
        /// Per-channel buffers of ComplexPointCount bins: PowerDb holds the latest frame's level in
        /// dB, Phase its angle in radians, and AveragePower the running mean of the dB levels.
        /// </summary>
        private class ChannelResult
        {
            public double[] PowerDb;
            public double[] Phase;
            public double[] AveragePower;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResetAverage()
            {
                // Clears only the running average; PowerDb and Phase are overwritten by the next
                // frame.
                for ( int i = 0; i < ComplexPointCount; i++ )
                    AveragePower[i] = 0.0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ChannelResult()
            {
                PowerDb = new double[ComplexPointCount];
                Phase = new double[ComplexPointCount];
                AveragePower = new double[ComplexPointCount];
            }
        }

        /// <summary>
        /// Number of completed frame pairs folded into the averages, capped at AverageTarget; it
        /// sets the averaging weight 1/(avgCount+1).
        /// </summary>
        private int avgCount;

        private readonly ChannelResult InputData;

        private readonly ChannelResult ReferenceData;

        /// <summary>
        /// Smoothed, wrapped phase difference of input minus reference per bin; Diff(weight) reads
        /// its previous value as the history, and SetupMeasurement does not clear it.
        /// </summary>
        private double[] PrimaryMeasurement;

        /// <summary>
        /// Raw phase difference of the latest frame pair, recomputed in full each time.
        /// </summary>
        private double[] SecondaryMeasurement;

        private ComplexFftMeasurementDelegate newComplexMeasurement;

        private ComplexFftMeasurementDelegate newRawComplexMeasurement;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComplexFftMeasurement( CalrodorDevice control )
            : base( control )
        {
            InputData = new ChannelResult();
            ReferenceData = new ChannelResult();
            PrimaryMeasurement = new double[ComplexPointCount];
            SecondaryMeasurement = new double[ComplexPointCount];
        }

        /// <summary>
        /// Returns FftPointCount (512), the same value as the base property, not ComplexPointCount.
        /// </summary>
        public override int PointCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FftPointCount;
            }
        }

        ComplexFftMeasurementDelegate IComplexFftMeasurement.NewMeasurement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return newComplexMeasurement;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                newComplexMeasurement = value;
            }
        }

        ComplexFftMeasurementDelegate IComplexFftMeasurement.NewRawMeasurement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return newRawComplexMeasurement;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                newRawComplexMeasurement = value;
            }
        }

        private const double Pi = 3.1415926535897931;
        private const double TwoPi = 6.2831853071795862;
        
        /// <summary>
        /// Level in dB of the complex value, 10·log10(x²+y²) plus a fixed 124 dB offset; e.g.
        /// x=0.1, y=0 gives -20+124 = 104. A zero bin gives negative infinity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Magnitude( double x, double y )
        {
            double mod2 = x * x + y * y;
            return 10.0 * Math.Log10( mod2 ) + 124.0;
        }
        
        /// <summary>
        /// Angle in radians from -π to π; Atan2 takes y first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Phase( double x, double y )
        {
            return Math.Atan2( y, x );
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetupMeasurement()
        {
            // Clearing the averages and avgCount first gives the first frame pair weight 1, so it
            // replaces the old history.
            InputData.ResetAverage();
            ReferenceData.ResetAverage();
            avgCount = 0;
            // The base call also sends FFT settings and registers its own FFT data handler; the
            // commands below are sent after it, with a 20 to 10000 range and the complex channel
            // settings.
            base.SetupMeasurement();
            ReceivedChannelMask = 0;
            // The casts throw InvalidCastException if the inputs are not MicrophoneInputChannel;
            // if both masks are equal, one packet fills both channels and completes the pair.
            PrimaryChannelId = ((MicrophoneInputChannel)Setup.Input).GetChannelMask();
            SecondaryChannelId = ((MicrophoneInputChannel)MeasureInput.Input).GetChannelMask();
            connection.SendValues( CommandCode.CommandCode.SetFftSize, new object[] { 1024 } );
            Parameters p = new Parameters();
            p.Write( (float)20.0 );
            p.Write( (float)10000.0 );
            connection.SendParameters( CommandCode.CommandCode.SetFftFrequencyRange, ref p );
            connection.SendValues( CommandCode.CommandCode.SetFftWindow, new object[] { WindowFunction } );
            Setup.Output.Signal.SignalType = Setup.Output.Signal.SignalType;
            connection.SendValues( CommandCode.CommandCode.SetFftChannels, new object[] { ParameterValue.ParameterValue.On, ComplexPointCount, 4, ParameterValue.ParameterValue.On } );
            connection.RegisterEventReceiver( CommandCode.CommandCode.FftData, new NewEventDelegate( OnComplexFftDataReceived ) );
            MeasuringTypeValue = MeasuringType.Fft;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnComplexFftDataReceived( ushort ID, Parameters P, Stream S, int ChID )
        {
            // Skips two header values; the third names the channel by its mask, followed by a
            // float passed to ReportLevel.
            P.ReadInt16();
            P.ReadInt16();
            int ChIn = P.ReadInt16();
            float TriggeredAt = P.Read<float>();
            
            // Weight of the new frame: 1, 1/2, 1/3 and so on, giving a plain mean, then fixed at
            // 1/(AverageTarget+1) once avgCount stops growing.
            double weight = 1 / ( avgCount + 1.0 );
            bool inverted;
            
            BinaryReader r = new BinaryReader( S );
            if( ChIn == PrimaryChannelId )
            {
                // Rewinds the stream so each matching branch reads from the first pair.
                S.Position = 0;
                inverted = IsInverted( Setup.Input.Input );
                ReadFrom( weight, r, inverted, InputData );
            }
            if( ChIn == SecondaryChannelId )
            {
                S.Position = 0;
                inverted = IsInverted( MeasureInput.Input.Input );
                ReadFrom( weight, r, inverted, ReferenceData );
            }

            // A pair completes only when the bits of both masks are set, in either arrival order;
            // a repeat of one channel just overwrites its buffers.
            ReceivedChannelMask |= ChIn;
            if( ReceivedChannelMask == ( PrimaryChannelId | SecondaryChannelId ) )
            {
                ReceivedChannelMask = 0;
                if( newComplexMeasurement != null )
                {
                    // Uses the same weight as the frames just read, before avgCount is raised
                    // below.
                    Diff( weight );
                    newComplexMeasurement( InputData.AveragePower, ReferenceData.AveragePower, PrimaryMeasurement );
                }
                if( newRawComplexMeasurement != null )
                {
                    // SecondaryMeasurement is refreshed only when the raw delegate is set; the
                    // same array instances are passed on every call.
                    Diff( InputData.Phase, ReferenceData.Phase, SecondaryMeasurement );
                    newRawComplexMeasurement( InputData.PowerDb, ReferenceData.PowerDb, SecondaryMeasurement );
                }
                if( avgCount < AverageTarget )
                    avgCount++;
            }

            // Level is reported for every packet, not only when a pair completes.
            ReportLevel(TriggeredAt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadFrom(double weight, BinaryReader r, bool inverted, ChannelResult data )
        {
            // The local names do not match the buffers: avgMeasurement is the latest dB level,
            // avgRefMeasurement the phase, and avgCurMeas the running average.
            double[] avgMeasurement = data.PowerDb;
            double[] avgRefMeasurement = data.Phase;
            double[] avgCurMeas = data.AveragePower;

            for( int z = 0; z < ComplexPointCount; z++ )
            {
                // Each bin is a pair of 32-bit floats, real then imaginary; a stream shorter than
                // 256 pairs makes ReadSingle throw EndOfStreamException.
                double x = r.ReadSingle();
                double y = r.ReadSingle();
                // Negating both parts shifts the phase by π and leaves the level unchanged.
                if( inverted )
                {
                    x = -x;
                    y = -y;
                }
                avgMeasurement[z] = Magnitude( x, y );
                avgRefMeasurement[z] = Phase( x, y );
                double mag = Magnitude( x, y );
                // Averages the dB values, not linear power; e.g. weight 0.25, old 100 and new 104
                // give 101.
                avgCurMeas[z] = avgCurMeas[z] * ( 1.0 - weight ) + mag * weight;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsInverted( MicrophoneInput input )
        {
            // Only LeftPlus30m390 counts as inverted; every other input returns false.
            switch( input )
            {
                case MicrophoneInput.LeftPlus30m390:
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Diff( double weight )
        {
            double[] avgPhase1 = InputData.Phase;
            double[] avgPhase2 = ReferenceData.Phase;
            double[] avgRef = ReferenceData.AveragePower;
            double[] curRef = ReferenceData.PowerDb;
            for( int z = 0; z < ComplexPointCount; z++ )
            {
                // curMeas is the reference channel's current dB level; mag is the previous
                // smoothed phase difference, not a level.
                double curMeas = curRef[z];
                double deltaAng = avgPhase1[z] - avgPhase2[z];
                double mag = PrimaryMeasurement[z];
                // Shifts one angle down by 2π until the two are within π, so the blend does not
                // average across the wrap; e.g. deltaAng 3.0 and mag -3.0 give deltaAng -3.283,
                // which is 0.283 apart.
                while( Math.Abs( deltaAng - mag ) > Pi )
                {
                    if( deltaAng > mag )
                        deltaAng -= TwoPi;
                    else
                        mag -= TwoPi;
                }
                // Scales the weight by the current reference level over its average; with weight
                // 0.25, current 100 dB and average 100 dB, c1 is 0.25. An average of exactly 0
                // uses ratio 1.
                double c = avgRef[z] == 0 ? 1.0 : curMeas / avgRef[z];
                double c1 = weight * c;
                PrimaryMeasurement[z] = ( deltaAng * c1 + mag * ( 1.0 - c1 ) );
            }
            // Brings the blended values back into -π to π after the shifts above.
            Phase( PrimaryMeasurement );
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Diff( double[] avgPhase1, double[] avgPhase2, double[] outDiv )
        {
            // Raw per-bin difference avgPhase1 minus avgPhase2, written into outDiv and wrapped,
            // with no smoothing.
            for( int z = 0; z < ComplexPointCount; z++ )
            {
                outDiv[z] = avgPhase1[z] - avgPhase2[z];
            }
            Phase(outDiv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Phase( double[] result )
        {
            // Wraps each value into -π to π by whole turns; e.g. 4.0 becomes 4.0-6.283 = -2.283.
            for( int z = 0; z < ComplexPointCount; z++ )
            {
                double p = result[z];
                while( p < -Pi )
                    p += TwoPi;
                while( p > Pi )
                    p -= TwoPi;
                result[z] = p;
            }
        }
    }
}
