/*
 * Runs a list of measurement steps one after another, and each step's hardware measurement calls
 * back into OnStepEnded when it finishes so the next step is configured and started. Prepare
 * builds the steps from the step factory and records which step supplies linearization and which
 * supplies reference correction. Start, Stop and the callback all serialize on the instance's
 * monitor while advancing currentIndex. MeasurementFinished fires with 0 once every step has ended
 * successfully. CalculateCorrection, ApplyReferenceLevel and ApplyLinearization then use the
 * recorded steps to adjust measurements.
 */
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.HitRemCore;
using Measurement;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;
using CalibrationSources;
using IMeasurement = ZenveNo.HardwareControl.HitRem.IMeasurement;
namespace App.Measurement
{	
	internal class LinearizedSequence
	{
		private readonly MainHitRemLogic mainLogic;
		
		private readonly MeasurementRunner runner;
		
		private IList<MeasurementStep> steps;
		
		/// <summary>
		/// Holds one control measurement per step in the same order as steps, and currentIndex
		/// indexes both. A value at or past the length means the sequence is done or stopped.
		/// </summary>
		private IMeasurement[] measurements;

		private MeasurementStep referenceStep;
		
		private MeasurementStep linearizationStep;
		
		private int currentIndex;
		
		private readonly IInputControl inputControl;
		
		private LinearizationCurve linearizationCurve;
		
		public event ZenveNo.GeneralHardware.EndMeasurementDelegate MeasurementFinished;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LinearizedSequence(MainHitRemLogic logic, MeasurementRunner runner)
		{
			this.measurements = (new IMeasurement[0]);
			this.linearizationCurve = (new LinearizationCurve());
			this.mainLogic = logic;
			this.runner = runner;
			this.inputControl = logic.GetHardware().GetControlInterface<IInputControl>();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Prepare(CorrectionCurve correction, bool linearize, double referenceLevel)
		{
			this.currentIndex = 0;
			MeasurementOptions options = 0;
			if (linearize) 
			{
				options |= MeasurementOptions.Linearization;
			}
			SignalType signalType = this.runner.SignalType;
			// External referencing is accepted only with Noise or Sweep signals, and it adds a
			// reference-correction step to the plan.
			if ((this.runner.ReferenceMethod == ReferenceMethod.External))
			{
				if (signalType != SignalType.Noise && signalType != SignalType.Sweep) {
					throw new NotSupportedException(StringLookup.ResourceStrings.GetString(2482));
				}
				options |= MeasurementOptions.ReferenceCorrection;
			}
			this.steps = this.mainLogic.GetStepFactory().CreateSteps(this.runner, options, correction);
			this.measurements = (new IMeasurement[this.steps.Count]);
			int index = 0;
			this.referenceStep = null;
			this.linearizationStep = null;
			// If several steps carry the same flag, the last one in the list is the one kept.
			foreach (MeasurementStep step in this.steps)
			{
				this.measurements[index++] = step.ControlMeasurement;
				step.SetReferenceLevel(referenceLevel);
				if ((step.GetSignalFlags() & MeasurementOptions.Linearization) != 0)
				{
					this.linearizationStep = step;
				}
				if ((step.GetSignalFlags() & MeasurementOptions.ReferenceCorrection) != 0)
				{
					this.referenceStep = step;
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsComplete()
		{
			return this.currentIndex >= this.measurements.Length;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start()
		{
			LinearizedSequence sync;
			// Monitor is re-entrant, so an OnStepEnded raised synchronously on this thread during
			// StartCurrentStep can take the lock again without deadlocking.
			Monitor.Enter(sync = this);
			try
			{
				try
				{
					this.currentIndex = 0;
					this.StartCurrentStep();
				}
				catch (Exception)
				{
					// The runner is told the run ended with -1 before the exception is passed on
					// to the caller.
					this.runner.MeasurementEnded(-1);
					throw;
				}
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Stop()
		{
			IMeasurement running = null;
			LinearizedSequence sync;
			Monitor.Enter(sync = this);
			try
			{
				// The running measurement is only captured under the lock, and its Stop is called
				// after the lock is released.
				if (this.currentIndex < this.measurements.Length)
				{
					running = this.measurements[this.currentIndex];
				}
				// Moving the index to the end makes later OnStepEnded calls fall through every
				// branch, because the increment leaves it past the length and nothing more starts
				// or finishes.
				this.currentIndex = this.measurements.Length;
			}
			finally
			{
				Monitor.Exit(sync);
			}
			if (running != null)
			{
				running.Stop();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStepEnded(int result)
		{
			LinearizedSequence sync;
			Monitor.Enter(sync = this);
			try
			{
				this.currentIndex++;
				// A nonzero result aborts the rest of the sequence, reports that code to the
				// runner, and MeasurementFinished is not raised.
				if (result != 0)
				{
					this.runner.OnEndMeasurement(result);
					this.currentIndex = this.measurements.Length;
				}
				else if (this.currentIndex == this.measurements.Length)
				{
					if (this.MeasurementFinished != null)
					{
						this.MeasurementFinished(0);
					}
				}
				else if (this.currentIndex < this.measurements.Length)
				{
					try
					{
						this.StartCurrentStep();
					}
					catch (Exception)
					{
						// A failure to start the next step ends the run with -1, and the exception
						// is not rethrown from this callback.
						this.runner.MeasurementEnded(-1);
					}
				}
			}
			finally
			{
				Monitor.Exit(sync);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void StartCurrentStep()
		{
			if (this.IsComplete())
			{
				if (this.MeasurementFinished != null)
				{
					this.MeasurementFinished(0);
				}
			}
			else
			{
				// A step whose ConfigureMeasurement finishes it at once, such as the FFT reference
				// step when stored references exist, calls OnStepEnded, which advances
				// currentIndex. Comparing against startIndex keeps that skipped measurement from
				// being started.
				int startIndex = this.currentIndex;
				IMeasurement measurement = this.measurements[this.currentIndex];
				if (measurement != null)
				{
					measurement.EndMeasurement = new ZenveNo.GeneralHardware.EndMeasurementDelegate(this.OnStepEnded);
					this.ConfigureCurrentMeasurement();
					if (startIndex == this.currentIndex)
					{
						measurement.Start();
					}
				}
				else
				{
					// A step without a control measurement counts as succeeded immediately and the
					// sequence moves on.
					this.OnStepEnded(0);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfigureCurrentMeasurement()
		{
			IMeasurement measurement = this.measurements[this.currentIndex];
			this.runner.ApplySettings(measurement);
			measurement.BatteryMeasurement = null;
			ReferenceMethod method = this.runner.ReferenceMethod;
			if ((method == ReferenceMethod.External))
			{
				// External referencing is carried out by the individual steps as substitution.
				this.runner.ApplyReferenceMethod(measurement, ReferenceMethod.WithSubstitution);
			}
			else
			{
				this.runner.ApplyReferenceMethod(measurement, this.runner.ReferenceMethod);
			}
			measurement.MeasureInputControl.Input = this.runner.GetMeasureInput();
			measurement.MeasureInputControl.Input.Input = default(MicrophoneInput);
			measurement.EndMeasurement = new ZenveNo.GeneralHardware.EndMeasurementDelegate(this.OnStepEnded);
			// The step's own configuration runs last, so it can override the runner's settings
			// applied above.
			this.steps[this.currentIndex].ConfigureMeasurement();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double CalculateCorrection(CalibrationSource source)
		{
			// A result of 0 dB means no correction: there is no reference step, or the signal is
			// neither Noise nor Sweep.
			if (this.referenceStep == null)
			{
				return 0d;
			}
			SignalType signalType = this.runner.SignalType;
			if (signalType != SignalType.Noise && signalType != SignalType.Sweep)
			{
				return 0d;
			}
			double level = source.GetLevel(signalType);
			double gain = source.GetGain(signalType);
			LinearizationCurve curve = this.referenceStep.GetLinearization();
			
			if (curve != null)
			{
				double[] spectrum = source.GetSpectrum(signalType);
				level = SpectrumAverager.ProductNorm(curve.ScaleValues, spectrum);
			}
			// Example: an expected level of 2, a weighted level of 1 and a gain of 0.1 give
			// 20·log10(20) ≈ 26 dB. Anything above 40 dB throws.
			double correction = 20d * System.Math.Log10(this.referenceStep.GetExpectedLevel() / level / gain);
			if (correction > 40d)
			{
				throw new Exception(StringLookup.ResourceStrings.GetString(2586));
			}
			return correction;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyReferenceLevel(double offset)
		{
			if (this.referenceStep != null)
			{
				IMeasurement measurement = this.runner.ControlMeasurement;
				// Switches the runner's control measurement to an outer reference whose level is
				// the runner's input level shifted by offset.
				measurement.ReferenceControl.ReferenceMethod = ReferenceMethod.Outer;
				measurement.ReferenceControl.ReferenceLevel = this.runner.InputLevel + offset;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyLinearization(IMeasurement measurement)
		{
			// Does nothing when Prepare found no linearization step.
			if (this.linearizationStep != null)
			{
				measurement.ReferenceControl.OutputLinearization = this.linearizationStep.GetOutputCorrection().ScaleValues;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildLinearizationCurve(int maxFrequency)
		{
			// The first three bins are zero. Each later bin below maxFrequency gets -24 per octave
			// below it, so a bin at maxFrequency/2 gets -24 and one at maxFrequency/4 gets -48.
			this.linearizationCurve = new LinearizationCurve();
			double resolution = this.mainLogic.GetFrequencyResolution();
			int index = 0;
			this.linearizationCurve[index++] = 0;
			this.linearizationCurve[index++] = 0;
			this.linearizationCurve[index++] = 0;
			double frequency = resolution * index;
			while (frequency < maxFrequency)
			{
				double octaves = System.Math.Log(maxFrequency / frequency) / System.Math.Log(2d);
				this.linearizationCurve[index++] = -24 * octaves;
				frequency += resolution;
			}
		}
	}
}
