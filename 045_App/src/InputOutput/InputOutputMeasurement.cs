/*
 * Runs a level sweep between StartLevel and StopLevel and passes each step's level and generator
 * level to the NewMeasurement callback. SetupMeasurement sends the point count and the two levels,
 * then registers OnNewInputOutputSample for MeasurementResult events, and MeasurementEnded
 * unregisters it. The firstTone flag is reset on every setup, so the handler drops results until
 * one arrives close to the start level.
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
namespace InputOutput
{
		internal class InputOutputMeasurement : MeasurementBase, IInputOutputMeasurement
		{

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public InputOutputMeasurement(CalrodorDevice creator)
                : base(creator, MeasuringType.InputOutput)
            {
                firstTone = true;
            }


            #region IH&RHitRemMeasurementControl Members

            #region IInputOutputMeasurement Members

            public double StartLevel
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public double StopLevel
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public int MeasurePoints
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

            private bool firstTone;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            protected override void SetupMeasurement()
            {
                // Reset here so that each run waits again for a sample near StartLevel, not only
                // the first run after construction.
                firstTone = true;

				// Sends one less than the point count; for example, MeasurePoints 11 sends 10.
				connection.SendValues(CommandCode.CommandCode.SetResolution, new object[] { this.MeasurePoints - 1 });

				// Levels are sent scaled by 100; for example, StartLevel -20.5 is sent as -2050.
				connection.SendValues(CommandCode.CommandCode.SetInOutLevels, new object[] { StartLevel * 100, StopLevel * 100 });

				connection.RegisterEventReceiver(CommandCode.CommandCode.MeasurementResult, OnNewInputOutputSample);
			}

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			protected override void MeasurementEnded()
			{
				// The base teardown runs before the receiver is removed.
				base.MeasurementEnded();

				//We're no longer interested in measurements
				connection.UnregisterEventReceiver(CommandCode.CommandCode.MeasurementResult);
			}


			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			private void OnNewInputOutputSample(ushort resultType, Parameters p, Stream data, int dataCount)
			{

                // The parameters are read in sequence, so the reads below must follow the device's
                // field order: sweep number, level, signal, generator value, two more floats, then
                // the level passed to ReportLevel.
                short numSweep = p.ReadInt16();
				double sg = p.Read<float>();
                // A zero level ends handling before the remaining fields are read, so neither the
                // callback nor the level report runs.
                if (sg == 0)
                {
                    return;
                }
                // Results are dropped until one lies within 0.5 of StartLevel. With StartLevel
                // -20, a sample at -19.6 is accepted and one at -19.4 is dropped; after that,
                // every nonzero sample passes.
                if (firstTone)
                {
                    // Ignore this measurement if the level differs from the start level by more than 0.5
                    if (Math.Abs(sg - StartLevel) > 0.5)
                    {
                        return;
                    }
                    firstTone = false;
                }
                float signal = p.Read<float>();

                // Converts the raw value to decibels plus 124: 0.1 gives -20 + 124 = 104, and a
                // raw 0 gives negative infinity.
                double generatorLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                float msIn = p.Read<float>();
                float msOut = p.Read<float>();

                // The callback receives the reported level sg and the converted generator level;
                // signal, msIn and msOut are read only to move past them.
                if (NewMeasurement != null)
                {
                    NewMeasurement(sg, generatorLevel);
                }

                ReportLevel(p.Read<float>());
            }


            #endregion
        }
}
