/*
 * Hands out measurement objects for the device and sends a few fixed settings to the hardware over
 * the inherited connection. CreateMeasurement matches a requested measurement interface to a
 * concrete class, and every such class is built on the shared m_creator device. The raw-sample
 * kind is created only after a firmware check. The other members return constants, pack battery
 * calibration values into a parameter block, map microphone inputs to channel indices and send
 * fixed parameters on Connect.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl;
using App.FftMeasurement;
using Communication;
using CalrodorHardwareControl;
using AttackRelease;
using InputOutput;
using RawSample;
using Rms;
using SingleFrequency;
using Spectrum.ComplexFft;
using Spectrum.Fft;
using SweepOctave;
using TripleFrequency;


namespace MeasurementControls
{
    // Part 029's namespace RmsMeasurement would hide the class of that name otherwise.
    using RmsMeasurement = Rms.RmsMeasurement;

        internal partial class MeasurementControl : HardwareConnection, IMeasurementControl
        {
            /// <summary>
            /// Device passed to the constructor of every measurement that CreateMeasurement builds,
            /// so all of them share it.
            /// </summary>
            private CalrodorDevice m_creator;

            #region IMeasurementControl Members

            /// <summary>
            /// Creates a new Measurement
            /// </summary>
            /// <typeparam name="T">Type that represents the measurement</typeparam>
            /// <returns>Returns a class with the measurement</returns>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public T CreateMeasurement<T>()
                where T : IMeasurement
            {
                // Matching uses exact type equality, so T must be one of the listed interfaces
                // itself; a derived interface or a class that merely implements one falls through
                // to the throw.
                Type measurementType = typeof(T);

                // Built before the checks so that every unmatched type ends at the single throw
                // below. The raw-sample branch passes it by ref, so the firmware check can put its
                // own exception in its place.
                Exception e = new NotSupportedException("Measurement type " + measurementType.Name + " is not supported.");

                if (measurementType == typeof(IAttackReleaseMeasurement))
                {
                    return (T)(object)new AttackReleaseMeasurement(m_creator);
                }
                else if (measurementType == typeof(IFftMeasurement))
                {
                    return (T)(object)new FftMeasurement2(m_creator);
                }
                else if (measurementType == typeof(IFftMultiInputsMeasurement))
                {
                    return (T)(object)new FftMultiInputMeasurement(m_creator);
                }
                else if (measurementType == typeof(IInputOutputMeasurement))
                {
                    return (T)(object)new InputOutputMeasurement(m_creator);
                }
                else if (measurementType == typeof(IRmsMeasurement))
                {
                    return (T)(object)new RmsMeasurement(m_creator);
                }
                else if (measurementType == typeof(ISingleFrequencyMeasurement))
                {
                    return (T)(object)new SingleFrequencyMeasurement(m_creator);
                }
                else if (measurementType == typeof(ISweepOctaveMeasurement))
                {
                    return (T)(object)new SweepOctaveMeasurement(m_creator);
                }
                else if (measurementType == typeof(ITripleFrequencyMeasurement))
                {
                    return (T)(object)new TripleFrequencyMeasurement(m_creator);
                }
                else if (measurementType == typeof(IComplexFftMeasurement))
                {
                    return (T)(object)new ComplexFftMeasurement(m_creator);
                }
                else if (measurementType == typeof(IRawSampleMeasurement))
                {
                    // When the check returns false, control leaves the chain and throws whatever e
                    // holds after the check.
                    if (m_creator.CheckFirmwareSupport(MeasuringType.RawSample, ref e))
                        return (T)(object)new RawSampleMeasurement(m_creator);
                }

                throw e;
            }

            #region IOctaveMeasurementControl
            /// <summary>
            /// Fixed value; it is not read from the device.
            /// </summary>
            public double LinearizationFrequencyStep
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return 43.06640625; }
            }

            #endregion

            #region IBatteryCalibration Members

            /// <summary>
            /// Sends the four values as one SetBattCalParams block in this order: voltage points,
            /// voltage frequency, current points, current frequency. The write order is the layout
            /// of the block, so reordering the writes changes what the device reads. Point counts
            /// go as 16-bit integers, and frequencies are narrowed to single-precision floats.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public void SetBatteryHardwareCalibration(int voltageMeasPoints, double voltageMeasFrequency,
                int currentMeasPoints, double currentMeasFrequency)
            {
                Parameters p = new Parameters();

                p.Write<short>(voltageMeasPoints);
                p.Write<float>(voltageMeasFrequency);

                p.Write<short>(currentMeasPoints);
                p.Write<float>(currentMeasFrequency);

                connection.SendParameters(CommandCode.CommandCode.SetBattCalParams, ref p);
            }
            #endregion
            /// <summary>
            /// Returns the same 124 that the measurement classes add to 20·log10 of each raw level
            /// reading.
            /// </summary>
            public double GeneralReferenceLevel
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get { return 124; }
            }

            /// <summary>
            /// Rejects more than four inputs with OutOfHardwareResourcesException. Otherwise it
            /// returns the indices in call order: three inputs give {0, 1, 2}, and no inputs give
            /// an empty array. The inputs themselves are only counted.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public int[] AssignInputs(params ZenveNo.HardwareControl.Hardware.MicrophoneInput[] microphoneInputs)
            {
                int inputsCount = microphoneInputs.Length;
                if (inputsCount > 4)
                {
                    throw new OutOfHardwareResourcesException(
                        String.Format(ZenveNo.HardwareControl.Resources.Strings.ReadingFromTooManyInputs,
                        inputsCount));
                }

                int[] retValue = new int[inputsCount];
                for (int i = 0; i < inputsCount; ++i)
                {
                    retValue[i] = i;
                }
                return retValue;
            }
            #region IConnectable Members
            /// <summary>
            /// Sends the fixed values 1300 and 150 with SetPPUParams and does not call the base
            /// Connect.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public override void Connect()
            {
                connection.SendValues(CommandCode.CommandCode.SetPPUParams, new object[] { 1300, 150 });
            }
            #endregion
            #endregion
        }
}
