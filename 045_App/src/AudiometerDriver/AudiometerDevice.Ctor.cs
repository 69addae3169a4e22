using App.Audiometry;
using App.Hardware.Outputs;
using AudiometerChannels;
using CalrodorHardwareControl;
using MonitorControls;
using StandardCommunication;
using TalkBackControls;

namespace AudiometerDriver
{
	using IAudiometerChannel = ZenveNo.HardwareControl.Audiometer.IAudiometerChannel;
	using IAudiometerInput = ZenveNo.HardwareControl.Audiometer.IAudiometerInput;

	internal partial class AudiometerDevice
	{
		/// <summary>
		/// Analog inputs of the audiometer, one per input channel of the unit.
		/// </summary>
		private const int AnalogInputCount = 4;

		/// <summary>
		/// The tone switch word of the switch commands; 2 and 3 switch the mute on and off.
		/// </summary>
		internal enum SwitchState
		{
			Off = 0,
			On = 1,
			Reset = 4
		}

		/// <summary>
		/// The pulse enable word of the pulse commands.
		/// </summary>
		internal enum PulseEnable
		{
			Off = 0,
			On = 1,
			Disabled = 2
		}

		/// <summary>
		/// One audiometer channel per output channel. A simulated unit gets PC-timed channels, which
		/// send nothing.
		/// </summary>
		public AudiometerDevice(CommandSender sender, CalrodorDevice device, OutputControl outputControl, bool simulated)
			: base(sender)
		{
			calrodorDevice = device;
			Outputs.OutputChannel[] outputs = outputControl.GetOutputChannels();
			channels = new IAudiometerChannel[outputs.Length];
			for (int index = 0; index < outputs.Length; index++)
			{
				if (simulated)
				{
					channels[index] = new AudiometerControl2();
				}
				else
				{
					channels[index] = new AudiometerChannel(sender, device, index, outputs[index]);
				}
			}
			analogInputs = new IAudiometerInput[AnalogInputCount];
			for (int index = 0; index < AnalogInputCount; index++)
			{
				analogInputs[index] = new Audiometer.AudiometerInput(sender, index);
			}
			monitor1 = new MonitorControl2(sender);
			talkBack = new TalkBackControl(sender);
			patientResponseState = new bool[2];
		}
	}
}
