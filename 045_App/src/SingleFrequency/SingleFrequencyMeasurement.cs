/*
 * Passes one frequency with its input and output levels to the NewMeasurement callback for each
 * MeasurementResult event. SetupMeasurement registers OnNewInputOutputSample as the receiver and
 * sends no settings of its own. MeasurementEnded removes the receiver after the base teardown, and
 * the final float of each event goes to ReportLevel.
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
namespace SingleFrequency
{
		internal class SingleFrequencyMeasurement : MeasurementBase, ISingleFrequencyMeasurement
		{

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SingleFrequencyMeasurement(CalrodorDevice creator)
                : base(creator, MeasuringType.SingleFrequency)
            {
               
            }

            #region IH&RHitRemMeasurementControl Members

            #region ISingleFrequencyMeasurement Members

            public FrequencyMeasurementDelegate NewMeasurement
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
                connection.RegisterEventReceiver(CommandCode.CommandCode.MeasurementResult, OnNewInputOutputSample);
			}

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			protected override void MeasurementEnded()
			{
				base.MeasurementEnded();

				//We're no longer interested in measurements
				connection.UnregisterEventReceiver(CommandCode.CommandCode.MeasurementResult);
			}


			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			private void OnNewInputOutputSample(ushort resultType, Parameters p, Stream data, int dataCount)
			{
                short numSweep = p.ReadInt16();
				// Adds 0.5 before the truncating cast to round to the nearest hertz; for example,
				// 999.6 becomes 1000 and 999.4 becomes 999.
				Int32 frequency = (Int32)(p.Read<float>() + 0.5);
                // Levels use 20·log10(x) + 124, so 0.01 gives -40 + 124 = 84.
                double inLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                double outLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                // The two skipped floats keep the read position in step with the field order.
                p.Read<float>();
				p.Read<float>();

				if (NewMeasurement != null)
				{
                    NewMeasurement(frequency, inLevel, outLevel);
				}

				ReportLevel(p.Read<float>());
            }

            #endregion
        }
}
