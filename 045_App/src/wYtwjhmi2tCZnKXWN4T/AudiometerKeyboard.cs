using System;
using ZenveNo.GeneralHardware.Auxiliary;

namespace wYtwjhmi2tCZnKXWN4T
{
	/// <summary>
	/// The unit's audiometer keyboard. No key event or keyboard command of the unit is in the part,
	/// so no key is reported, and the keyboard has no version of its own to read (null).
	/// </summary>
	internal class AudiometerKeyboard : IAudiometerKeyboard
	{
		public event KeyChangeEvent KeyDown;

		public event KeyChangeEvent KeyUp;

		public bool IsDialesLose { get; set; }

		public void Calibrate()
		{
		}

		internal Version MFtTwmYxB4()
		{
			return null;
		}
	}
}
