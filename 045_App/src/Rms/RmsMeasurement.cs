/*
 * Passes input and output RMS levels in decibels to the NewMeasurement callback for each
 * MeasurementResult event while the measurement runs. SetupMeasurement only registers
 * OnNewRmsSample and sends no settings. MeasurementEnded unregisters the handler after the base
 * teardown.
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
namespace Rms
{
		internal class RmsMeasurement : MeasurementBase, IRmsMeasurement
		{

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public RmsMeasurement(CalrodorDevice creator)
                : base(creator, MeasuringType.Rms)
            {
               
            }


            #region IH&RHitRemMeasurementControl Members

            #region IRmsMeasurement Members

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
 				connection.RegisterEventReceiver(CommandCode.CommandCode.MeasurementResult, OnNewRmsSample);
			}

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			protected override void MeasurementEnded()
			{
				base.MeasurementEnded();

				//We're no longer interested in measurements
				connection.UnregisterEventReceiver(CommandCode.CommandCode.MeasurementResult);
			}


			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			private void OnNewRmsSample(ushort resultType, Parameters p, Stream data, int dataCount)
			{
                short numSweep = p.ReadInt16();
				// Each raw float becomes 20·log10(x) + 124; for example, 1.0 gives 124 and 0.5
				// gives about 118.0.
				double inRms = 20 * Math.Log10(p.Read<float>()) + 124;
                double outRms = 20 * Math.Log10(p.Read<float>()) + 124;
                // Two floats are skipped so that the last float read is the level passed to
                // ReportLevel.
                p.Read<float>();
				p.Read<float>();

				if (NewMeasurement != null)
				{
                    NewMeasurement(inRms, outRms);
				}

				ReportLevel(p.Read<float>());
            }

            #endregion
        }
} 
