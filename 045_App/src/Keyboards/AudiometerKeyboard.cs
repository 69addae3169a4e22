using System;
using System.IO;
using StandardCommunication;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.StandardCommunication;

namespace Keyboards
{
	/// <summary>
	/// The unit's audiometer keyboard: from connect on, the unit's key event (the key's code and
	/// whether it went down) is raised as KeyDown or KeyUp. The keyboard has no version of its own
	/// to read (null).
	/// </summary>
	internal class AudiometerKeyboard : IAudiometerKeyboard
	{
		private readonly CommandSender connection;

		public AudiometerKeyboard(CommandSender connection)
		{
			this.connection = connection;
		}

		public event KeyChangeEvent KeyDown;

		public event KeyChangeEvent KeyUp;

		public bool IsDialesLose { get; set; }

		public void Calibrate()
		{
		}

		internal void Connect()
		{
			connection.RegisterEventReceiver(CommandCode.CommandCode.KeyStateChanged, new NewEventDelegate(OnKeyEvent));
		}

		internal Version ReadVersion()
		{
			return null;
		}

		private void OnKeyEvent(ushort code, Parameters parameters, Stream stream, int length)
		{
			Key key = (Key)parameters.ReadInt32();
			KeyChangeEvent handler = parameters.ReadByte() != 0 ? KeyDown : KeyUp;
			if (handler != null)
			{
				handler(key);
			}
		}
	}
}
