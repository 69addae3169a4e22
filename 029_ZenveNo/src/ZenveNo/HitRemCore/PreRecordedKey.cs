/*
 * Holds six read-only values set once by the constructor. Because it is a struct, two instances
 * with equal fields compare equal under the default ValueType.Equals.
 */
using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HitRemCore
{
	public struct PreRecordedKey
	{
		public readonly int Level;

		public readonly int CalibrationLevel;

		public readonly ZenveNo.GeneralHardware.HitRem.SignalType Signal;

		public readonly ZenveNo.GeneralHardware.HitRem.InputTransducer Input;

		public readonly ZenveNo.GeneralHardware.HitRem.OutputTransducer Output;

		public readonly int InsituVersion;

		/// <summary>
		/// Each argument is stored unchanged, with no range or consistency checks.
		/// </summary>
		public PreRecordedKey(int level, int calibrationLevel, ZenveNo.GeneralHardware.HitRem.SignalType signal, ZenveNo.GeneralHardware.HitRem.InputTransducer input, ZenveNo.GeneralHardware.HitRem.OutputTransducer output, int insituVersion)
		{
			Level = level;
			CalibrationLevel = calibrationLevel;
			Signal = signal;
			Input = input;
			Output = output;
			InsituVersion = insituVersion;
		}
	}
}
