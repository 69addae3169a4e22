/*
 * Configures a noise-based reference measurement that corrects the level of an FFT measurement by
 * substitution, and drives the wave-file sound output from the logic's multi-frequency calibration
 * source. The constructor collects the measurement, the wave-file control, the substitution
 * reference manager and an optional linearization step. ConfigureMeasurement ends the step at once
 * with result 0 when automatic linearization is on and stored substitution references already
 * cover the transducer pair. Otherwise it sets timing, the reference parameters and the sound.
 * When a linearization step with a curve is present, that curve also reshapes the output and the
 * expected level.
 */
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using Measurement;
using SubstitutionReferences;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;
using ZenveNo.HitRemCore;
using CalibrationSources;
using IMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;
using OutputTransducer = ZenveNo.GeneralHardware.HitRem.OutputTransducer;
namespace App.Measurement.Fft
{
	internal class FftReferenceStep : MeasurementStep
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FftReferenceStep()
		{
			// A single signal index of 0 is the only one checked when looking for stored
			// substitution references.
			signalIndices = (new int[1]);
		}
		
		private const SignalType MeasuredSignalType = SignalType.Noise;
		
		private CalibrationSource sound;
		
		private IFftMeasurement measurement;
		
		private IWaveFileControl waveFileControl;
		
		private MeasurementStep linearizationStep;
		
		private SubstitutionReferenceManager substitutionReferences;
		
		private static readonly IEnumerable<int> signalIndices;
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FftReferenceStep(MeasurementRunner runner, ZenveNo.HitRemCore.MainHitRemLogic logic, IMeasurementControl measurementControl, MeasurementStep linearizationStep) : base(runner, logic)
		{
			this.measurement = measurementControl.CreateMeasurement<IFftMeasurement>();
			this.waveFileControl = logic.GetHardware().GetControlInterface<IWaveFileControl>();
			this.linearizationStep = linearizationStep;
			this.substitutionReferences = logic.GetSubstitutionReferenceManager();
			this.sound = logic.MultiFrequencySound;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override MeasurementOptions GetSignalFlags()
		{
			return MeasurementOptions.ReferenceCorrection;
		}
		
		public override IMeasurement ControlMeasurement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.measurement;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ConfigureMeasurement()
		{
			if (SettingsProvider.GetSettings().AutomaticLinearization)
			{
				InputTransducer input = TransducerConfig.RefenceTransducer;
				OutputTransducer output = TransducerConfig.OutputTransducer;
				// Invoking EndMeasurement with 0 reports the step as successfully finished without
				// starting the hardware, so a sequence that wired this delegate moves straight on
				// to its next step.
				if (this.substitutionReferences.HasAllSignals(input, output, SignalType.Noise, signalIndices, TransducerConfig.FileNameId))
				{
					if (this.measurement.EndMeasurement != null)
					{
						this.measurement.EndMeasurement.Invoke(0);
					}
					return;
				}
			}
			this.measurement.SettleTime = 50;
			this.measurement.SettleCycles = 10;
			this.measurement.AverageTime = 50;
			this.measurement.AverageCycles = 10;
			this.measurement.Continuous = false;
			this.measurement.PreconditionTime = 50;
			// Enough single measurements to cover 250 time units, plus one, so
			// SingleMeasurementTime must already hold a usable value when this runs.
			this.measurement.MeasurementCount = 250 / this.measurement.SingleMeasurementTime + 1;
			this.measurement.ReferenceControl.ReferenceTolerance = 5d;
			this.measurement.ReadOutTime = 40;
			IReferenceControl reference = this.measurement.ReferenceControl;
			reference.ReferenceMethod = ReferenceMethod.WithSubstitution;
			reference.ReferenceLevel = this.ReferenceLevel;
			reference.Input.Input = MeasurementRunner.GetInputChannel(TransducerConfig.RefenceTransducer);
			reference.Output.Output = MeasurementRunner.GetOutputChannel(TransducerConfig.OutputTransducer);
			reference.Output.Signal.SignalType = ZenveNo.HardwareControl.Hardware.SignalType.Noise;
			if (this.linearizationStep != null)
			{
				reference.OutputLinearization = this.linearizationStep.GetOutputCorrection().ScaleValues;
			}
			// Gain and sound both come from the same calibration source, so they stay consistent
			// with the level returned by GetExpectedLevel.
			this.waveFileControl.Gain = this.sound.GetGain(SignalType.Noise);
			this.waveFileControl.RequestSound = this.sound.GetSound();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override double GetExpectedLevel()
		{
			// Without a linearization curve the expected level is the source's plain noise level.
			// With a curve, the noise spectrum weighted by the curve's scale values is reduced to
			// one level by SpectrumAverager.ProductNorm.
			double level = this.sound.GetLevel(SignalType.Noise);
			if (this.linearizationStep != null)
			{
				LinearizationCurve curve = this.linearizationStep.GetLinearization();
				if (curve != null)
				{
					double[] spectrum = this.sound.GetSpectrum(SignalType.Noise);
					level = SpectrumAverager.ProductNorm(curve.ScaleValues, spectrum);
					return level;
				}
			}
			return this.sound.GetLevel(SignalType.Noise);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override LinearizationCurve GetLinearization()
		{
			// Null means no linearization, and callers such as the sequence's correction
			// calculation then fall back to the unweighted source level.
			if (this.linearizationStep == null)
			{
				return null;
			}
			return this.linearizationStep.GetLinearization();
		}
	}
}
