using ZenveNo.HardwareControl.Hardware;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;

namespace CalibrationSources
{
	/// <summary>
	/// A sound played for calibration or reference: its level, the gain that brings it to full
	/// scale, its spectrum and the callback that streams it. Each source answers through the
	/// members it names itself (the hooks below).
	/// </summary>
	internal abstract class CalibrationSource
	{
		public double GetLevel(SignalType signal)
		{
			return Level(signal);
		}

		public double GetGain(SignalType signal)
		{
			return Gain(signal);
		}

		public double[] GetSpectrum(SignalType signal)
		{
			return Spectrum(signal);
		}

		public RequestSoundDelegate GetSound()
		{
			return Sound();
		}

		protected abstract double Level(SignalType signal);

		protected abstract double Gain(SignalType signal);

		protected abstract double[] Spectrum(SignalType signal);

		protected abstract RequestSoundDelegate Sound();
	}
}
