/*
 * Runs an octave frequency sweep from StartFrequency to StopFrequency and passes each point's
 * rounded frequency and its input and output levels to NewMeasurement. SetupMeasurement sends the
 * resolution and the frequency range, registers OnNewOctaveSample and decides whether the run
 * stops itself after the stop frequency. In that mode, m_hitCriticalPoint is set when the stop
 * frequency arrives, and the next sample ends the measurement instead of being reported. Battery
 * values are raised per frequency through RaiseBatteryMeasurement.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using CalrodorHardwareControl;
using HitRemMeasurement;


//Class that represents the Hit & Rem measurement
namespace SweepOctave
{
        internal class SweepOctaveMeasurement : MeasurementBase, ISweepOctaveMeasurement, ISubstitutionReferenceControl
		{

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SweepOctaveMeasurement(CalrodorDevice creator)
                : base(creator, MeasuringType.SweepOctave)
            {
               
            }

            #region IH&RHitRemMeasurementControl Members

            #region IOctaveMeasurement Members

            public SweepResolution Resolution
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public int StartFrequency
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public int StopFrequency
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }

            public FrequencyMeasurementDelegate NewMeasurement
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get;
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                set;
            }
            #endregion

            #region ISubstitutionReferenceControl Members

            public bool SendsReferenceData
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get
                {
                    // Reading this property needs a connected channel, or DeviceNotFoundException
                    // is thrown. It is true only for a driver build of 9 or higher.
                    if (!Channel.Connected)
                        throw new ZenveNo.StandardCommunication.DeviceNotFoundException();

                    return Channel.GetDriverVersion().Build >= 9;
                }

            }

            #endregion

            /// <summary>
            /// True only for a single, non-continuous run; it is set in SetupMeasurement.
            /// </summary>
            private bool m_redBlueSubstitution;
            /// <summary>
            /// Set once a sample at exactly StopFrequency has been handled, and reset on every
            /// setup.
            /// </summary>
            private bool m_hitCriticalPoint;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            protected override void SetupMeasurement()
            {
                connection.SendValues(CommandCode.CommandCode.SetResolution, new object[] { this.Resolution });

                Parameters p = new Parameters();
                // The integer frequencies are written as floats, start before stop.
                p.Write<float>(StartFrequency);
                p.Write<float>(StopFrequency);
                connection.SendParameters(CommandCode.CommandCode.SetOctaveFrequencies, ref p);
                connection.RegisterEventReceiver(CommandCode.CommandCode.MeasurementResult, OnNewOctaveSample);
                m_hitCriticalPoint = false;
                // Only when ContinuousValue is false and MeasurementCountValue is 1 does the
                // handler end the run itself. Any other combination leaves the handler reporting
                // every sample.
                m_redBlueSubstitution = (!ContinuousValue && MeasurementCountValue == 1);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            protected override void MeasurementEnded()
            {
                base.MeasurementEnded();

                connection.UnregisterEventReceiver(CommandCode.CommandCode.MeasurementResult);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            private void OnNewOctaveSample(ushort resultType, Parameters p, Stream data, int dataCount)
            {
                short numSweep = p.ReadInt16();
                Int32 frequency = (Int32)(p.Read<float>() + 0.5);
                if(m_redBlueSubstitution)
                {
                    // The sample after the stop-frequency sample is dropped. If the measurement is
                    // still running, MeasurementEnded removes the receiver and EndMeasurement is
                    // raised with 0; otherwise the sample is just ignored.
                    if(m_hitCriticalPoint)
                    {
                        if(IsMeasuring)
                        {
                            Trace.WriteLine("Stop Measurement on last RMS Measurement");
                            this.MeasurementEnded();
                            if (this.EndMeasurement != null)
                                this.EndMeasurement(0);
                        }
                        return;
                    }


                    // The comparison uses the rounded value, so the device must report a frequency
                    // that rounds to exactly StopFrequency. The matching sample itself is still
                    // reported below.
                    if (frequency == StopFrequency)
                        m_hitCriticalPoint = true;
                }

                // Uses 20·log10(x) + 124; for example, 0.5 gives about 118.0.
                double inLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                double outLevel = 20 * Math.Log10(p.Read<float>()) + 124;
                p.Read<float>();
                p.Read<float>();

                if (NewMeasurement != null)
                {
                    NewMeasurement(frequency, inLevel, outLevel);
                }

                // Unlike the other measurements here, the final float goes to
                // RaiseBatteryMeasurement together with the frequency, not to ReportLevel.
                RaiseBatteryMeasurement(frequency, p.Read<float>());
            }

            #endregion
        }
}
