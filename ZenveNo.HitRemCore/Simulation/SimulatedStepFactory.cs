using System.Collections.Generic;
using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HitRemCore.Simulation
{
	/// <summary>
	/// One simulated settling step before every simulated measurement, whatever the options.
	/// </summary>
	internal class SimulatedStepFactory : StepFactory
	{
		public SimulatedStepFactory(ZenveNo.HitRemCore.MainHitRemLogic logic)
			: base(logic)
		{
		}

		public override IList<MeasurementStep> CreateSteps(MeasurementRunner runner, MeasurementOptions options, CorrectionCurve correction)
		{
			return new List<MeasurementStep> { new SimulatedStep(runner, logic) };
		}
	}
}
