/*
 * Keeps a channel's hearing-loss filter settings (filter flags, per-frequency attenuations,
 * transducer type and coupler) in memory and pushes them to the audiometer only when Apply is
 * called. SetHearingLossLevel and the property setters just record values. Apply sends the coupler
 * and transducer type, then the attenuation table when a HearingLosses flag is set, and the filter
 * selection last. Connect clears the filter, transducer and coupler and sends the matching neutral
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware.Audiometer.Calibration;
using ZenveNo.HardwareControl.Audiometer;
using ZenveNo.StandardCommunication;
using ZenveNo.CommonTools.ConvertTools;
using ZALNERO.Landetor.Common.HardwareControl.Audiometer;
using Communication;
using CalrodorHardwareControl;
using Outputs;

namespace HearingLossFilters
{
	using CommandCode;

	internal partial class HearingLossFilter : HardwareConnection, IFilter
	{
		private readonly CalrodorDevice calrodorDevice;
		private readonly int channelBit;

		private readonly OutputChannel xducerControl;

		private FilterType _filter;
		/// <summary>
		/// Maps each supported frequency in Hz to its slot in hearingLossAttenuation. A frequency
		/// not listed here makes SetHearingLossLevel throw KeyNotFoundException.
		/// </summary>
		private static readonly Dictionary<int, int> hearingLossFrequencies;
		private readonly short[] hearingLossAttenuation;
		private TransducerType _transducerType;
		private Coupler _coupler;

		static HearingLossFilter()
		{
			hearingLossFrequencies = new Dictionary<int, int>();
			hearingLossFrequencies[125] = 0;
			hearingLossFrequencies[250] = 1;
			hearingLossFrequencies[500] = 2;
			hearingLossFrequencies[1000] = 3;
			hearingLossFrequencies[2000] = 4;
			hearingLossFrequencies[4000] = 5;
			hearingLossFrequencies[8000] = 6;
		}

		#region IFilter Members

		FilterType IFilter.Filter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _filter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { _filter = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHearingLossLevel(int frequency, double attenuationDB)
		{
			// Stores hundredths of a dB truncated to short, so 12.5 dB becomes 1250. Nothing is
			// sent until Apply.
			hearingLossAttenuation[hearingLossFrequencies[frequency]] = (short)(100d * attenuationDB);
		}

		public TransducerType TransducerType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _transducerType; }
			set { _transducerType = value; }
		}

		public Coupler Coupler
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _coupler; }
			set { _coupler = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Apply()
		{
			// Driver builds up to 16 reject any filter whose numeric value is 128 or above, and
			// this check runs before any command is sent.
			if (calrodorDevice.GetDriverVersion().Build <= 16 && (int)_filter >= 128) throw new NotSupportedException(":I:Feature.UART2.Filter.IncompleteDriverSupport.Msg!wTMJ4k3oU2Zd5oQiDc" + _filter);

			connection.SendValues(CommandCode.CommonHardwareTransducerSetSelectedTransduction, new object[] { Coupler });
			xducerControl.SetTransducerType(EnumHelper.TryParse<HwTransducerType>(TransducerType, HwTransducerType.Unspecified));

			// The attenuation table goes out only when at least one HearingLosses bit is set, and
			// always before PTAEditSetFilter.
			if ((_filter & FilterType.HearingLosses) != 0)
			{
				Parameters p = new Parameters();
				// The payload is channelBit first, then the seven attenuations in frequency
				// order from 125 Hz to 8000 Hz.
				p.Write<short>(channelBit);
				foreach (short i in hearingLossAttenuation) p.Write<short>(i);
				connection.SendParameters(CommandCode.PTAEditSetValues, ref p);
			}

			connection.SendValues(CommandCode.PTAEditSetFilter, new object[] { channelBit, _filter });
		}
		#endregion

		#region Connection
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Connect()
		{
			// reset values before sending to device
			_filter = FilterType.None;
			// Only the filter, transducer and coupler are reset. hearingLossAttenuation keeps its
			// earlier values.
			TransducerType = TransducerType.Undefined;
			Coupler = Coupler.None;
			xducerControl.SetTransducerType(HwTransducerType.Unspecified);
			connection.SendValues(CommandCode.CommonHardwareTransducerSetSelectedTransduction, new object[] { Coupler.None });
			connection.SendValues(CommandCode.PTAEditSetFilter, new object[] { channelBit, FilterType.None });
		}
		#endregion
	}

}
