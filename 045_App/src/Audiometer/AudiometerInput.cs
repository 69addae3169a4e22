/*
 * Holds one audiometer input's damping value and pushes it to the hardware through the shared
 * command sender. The channel number is stored as a single-bit mask, and every SetInputDamping
 * command sends that mask with the damping scaled by 100. A change is sent only when the new value
 * differs from the cached one. Connect resets damping to zero and always sends it, so the device
 * and the cache start out matching.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.HardwareControl.Audiometer;
using StandardCommunication;
using Communication;
using ZenveNo.GeneralHardware.Audiometer;
namespace Audiometer;

internal class AudiometerInput : HardwareConnection, IAudiometerInput
{
	private double inputDamping;

	private readonly int channelMask;

	public double InputDamping
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return inputDamping;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			// Negative values are rejected before anything is sent, so the cached value never goes
			// below zero after construction.
			if (value < 0.0)
			{
				throw new ArgumentException(ErrorMessages.Get(0));
			}
			if (inputDamping != value)
			{
				connection.SendValues(CommandCode.CommandCode.SetInputDamping, new object[] { channelMask, value * 100.0 });
			}
			// The cache is updated only after SendValues returns, so a send that throws leaves the
			// old value in place.
			inputDamping = value;
		}
	}

	public event InputDampningChangedDelegate InputDampningChanged;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public AudiometerInput(CommandSender sender, int channel)
		: base(sender)
	{
		// No accepted value can equal -1, so the first assignment after construction always sends
		// a command.
		inputDamping = -1.0;
		// Channel 3 gives a mask of 8 (binary 1000).
		channelMask = 1 << channel;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Connect()
	{
		inputDamping = 0.0;
		connection.SendValues(CommandCode.CommandCode.SetInputDamping, new object[] { channelMask, inputDamping * 100.0 });
	}
}
