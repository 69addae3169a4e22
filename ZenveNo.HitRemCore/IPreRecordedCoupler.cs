using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Pre-recorded coupler levels per level, signal and transducer pair; null when none is stored.
	/// </summary>
	public interface IPreRecordedCoupler
	{
		double[] ReadPreRecordedData(int level, SignalType signal, InputTransducer input, OutputTransducer output);
	}
}
