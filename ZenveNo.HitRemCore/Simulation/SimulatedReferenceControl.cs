using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;

namespace ZenveNo.HitRemCore.Simulation
{
	/// <summary>
	/// Reference and input settings of a simulated measurement; they are kept and not sent
	/// anywhere.
	/// </summary>
	internal class SimulatedReferenceControl : IReferenceControl
	{
		public IInput Input { get; set; }

		public double ReferenceLevel { get; set; }

		public double ReferenceTolerance { get; set; }

		public ReferenceMethod ReferenceMethod { get; set; }

		public int ManualReferenceValue { get; set; }

		public IOutput Output { get; set; }

		public IOutput SecondaryOutput { get; set; }

		public double[] OutputLinearization { get; set; }

		public byte[] SubstitutionData { get; set; }

		/// <summary>
		/// Always 0, whatever the settings.
		/// </summary>
		public double ExtraLevel
		{
			get { return 0d; }
		}

		/// <summary>
		/// Does nothing: the settings stay only in the properties.
		/// </summary>
		public void Apply()
		{
		}

		/// <summary>
		/// The curve is ignored and nothing is stored.
		/// </summary>
		public void SendCalibration(CorrectionCurve curve)
		{
		}

		public void SetMaxLevel(MaxLevels maxLevels)
		{
		}
	}
}
