using ZenveNo.HardwareControl.HitRem;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// One step of a linearized sequence: its own device measurement, configured after the runner's
	/// settings, plus what the step contributes (flags, expected level, linearization).
	/// </summary>
	internal abstract class MeasurementStep
	{
		protected readonly MeasurementRunner runner;

		protected readonly MainHitRemLogic logic;

		private double referenceLevel;

		protected MeasurementStep(MeasurementRunner runner, MainHitRemLogic logic)
		{
			this.runner = runner;
			this.logic = logic;
		}

		public abstract IMeasurement ControlMeasurement { get; }

		public abstract MeasurementOptions GetSignalFlags();

		public abstract void ConfigureMeasurement();

		public virtual double GetExpectedLevel()
		{
			return 0d;
		}

		public virtual LinearizationCurve GetLinearization()
		{
			return null;
		}

		public virtual LinearizationCurve GetOutputCorrection()
		{
			return GetLinearization();
		}

		public void SetReferenceLevel(double level)
		{
			referenceLevel = level;
		}

		public double ReferenceLevel
		{
			get { return referenceLevel; }
		}

		protected SettingsProvider SettingsProvider
		{
			get { return runner.SettingsProvider; }
		}

		protected TransducerConfiguration TransducerConfig
		{
			get { return runner.TransducerConfig; }
		}
	}
}
