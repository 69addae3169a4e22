/*
 * Measures at three set frequencies and passes input and output levels in decibels to
 * NewMeasurement for each MeasurementResult event. SetupMeasurement first registers
 * OnNewTriSample, then sends Frequency1 to Frequency3 as one SetTriFrequencies block.
 * MeasurementEnded removes the receiver after the base teardown, and the final float of each event
 * goes to ReportLevel.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using CalrodorHardwareControl;
using HitRemMeasurement;


//Class that represents the Hit & Rem measurement
namespace TripleFrequency
{
		internal class TripleFrequencyMeasurement : MeasurementBase, ITripleFrequencyMeasurement
		{

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public TripleFrequencyMeasurement(CalrodorDevice creator)
                : base(creator, MeasuringType.TripleFrequency)
            {
               
            }

            #region IH&RHitRemMeasurementControl Members

            #region ITripleFrequencyMeasurement Members

            public int Frequency1
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public int Frequency2
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public int Frequency3
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public SimpleMeasurementDelegate NewMeasurement
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            #endregion

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            protected override void SetupMeasurement()
            {
		        // The receiver is registered before the frequencies are sent, so it is already in
		        // place when the device receives them.
		        connection.RegisterEventReceiver(CommandCode.CommandCode.MeasurementResult, OnNewTriSample);

                Parameters p = new Parameters();
                // Written as floats in the order 1, 2, 3; that order is the layout of the block.
                p.Write<float>(Frequency1);
                p.Write<float>(Frequency2);
                p.Write<float>(Frequency3);

                connection.SendParameters(CommandCode.CommandCode.SetTriFrequencies, ref p);
            }

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			protected override void MeasurementEnded()
			{
				base.MeasurementEnded();

				//We're no longer interested in measurements
				connection.UnregisterEventReceiver(CommandCode.CommandCode.MeasurementResult);
			}


			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			private void OnNewTriSample(ushort resultType, Parameters p, Stream data, int dataCount)
			{
                short numSweep = p.ReadInt16();
				// The current frequency is read to keep the read position in step but is not
				// passed on, so the callback does not learn which of the three frequencies a
				// sample belongs to.
				float currFrequency = p.Read<float>();
                // Levels use 20·log10(x) + 124; for example, 10 gives 20 + 124 = 144.
                double inLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                double outLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                // The two skipped floats put the read position on the level passed to ReportLevel.
                p.Read<float>();
                p.Read<float>();

				if (NewMeasurement != null)
				{
                    NewMeasurement(inLevel, outLevel);
				}

				ReportLevel(p.Read<float>());
            }

            #endregion
        }
}
