using System.Collections.Generic;
using App.Measurement.Fft;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.HitRem;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Builds the steps a sequence runs before the measurement itself: a reference step when the
	/// options ask for reference correction.
	/// </summary>
	internal class StepFactory
	{
		protected readonly MainHitRemLogic logic;

		public StepFactory(MainHitRemLogic logic)
		{
			this.logic = logic;
		}

		public virtual IList<MeasurementStep> CreateSteps(MeasurementRunner runner, MeasurementOptions options, CorrectionCurve correction)
		{
			List<MeasurementStep> steps = new List<MeasurementStep>();
			if ((options & MeasurementOptions.ReferenceCorrection) != 0)
			{
				IMeasurementControl measurementControl = logic.GetHardware().GetControlInterface<IMeasurementControl>();
				steps.Add(new FftReferenceStep(runner, logic, measurementControl, null));
			}
			return steps;
		}
	}
}
