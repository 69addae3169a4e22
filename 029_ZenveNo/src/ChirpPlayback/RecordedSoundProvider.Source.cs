using ZenveNo.HardwareControl.Hardware;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;

namespace ChirpPlayback
{
	internal partial class RecordedSoundProvider
	{
		/// <summary>
		/// Each override passes straight on to this provider's matching helper for the same signal
		/// type.
		/// </summary>
		protected override double Level(SignalType signal)
		{
			return GetRms(signal);
		}

		protected override double Gain(SignalType signal)
		{
			return GetPeakScale(signal);
		}

		protected override double[] Spectrum(SignalType signal)
		{
			return GetSpectrum(signal);
		}

		protected override RequestSoundDelegate Sound()
		{
			return CreateRequestSoundDelegate();
		}
	}
}
