using ZenveNo.HardwareControl.Hardware;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;

namespace HrirPlayback
{
	partial class HrirSoundSource
	{
		/// <summary>
		/// Each override passes straight on to this source's matching helper for the same signal
		/// type.
		/// </summary>
		protected override double Level(SignalType signal)
		{
			return GetPeakLevel(signal);
		}

		protected override double Gain(SignalType signal)
		{
			return GetScaleFactor(signal);
		}

		protected override double[] Spectrum(SignalType signal)
		{
			return GetImpulseResponse(signal);
		}

		protected override RequestSoundDelegate Sound()
		{
			return CreateSoundRequestDelegate();
		}
	}
}
