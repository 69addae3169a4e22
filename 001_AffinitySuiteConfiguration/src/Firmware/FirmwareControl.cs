using System;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralHardware;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;
using ZALNERO.Landetor.FirmwareUpdateAffinityEquinox;

namespace Firmware
{
	internal class FirmwareControl : IFirmwareControl
	{
		/// <summary>
		/// Holds the minimum version reported for Affinity2 and Equinox2; it is set in the
		/// constructor and replaced by UpdateFirmware.
		/// </summary>
		private Version firmwareVersion;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Version MinmumFirmwareVersion(HardwareId o)
		{
			Version result;
			if (o == HardwareId.Affinity2 || o == HardwareId.Equinox2)
			{
				result = this.firmwareVersion;
			}
			else
			{
				result = new Version(0, 0, 0, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CanUpdateFirmware(HardwareId o)
		{
			bool result;
			if (o == HardwareId.Affinity2 || o == HardwareId.Equinox2)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool UpdateFirmware(HardwareId o)
		{
			AutoForm autoForm;
			bool result;
			if (o != HardwareId.Affinity2 && o != HardwareId.Equinox2)
			{
				result = false;
			}
			else
			{
				autoForm = new AutoForm();
				// ShowDialog blocks until the form closes, and the version reset and true result
				// follow whatever the form did.
				autoForm.ShowDialog();
				this.firmwareVersion = new Version(0, 0, 0, 0);
				result = true;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FirmwareControl()
		{
			// Reads the embedded version at construction, so it is in place before any
			// minimum-version query.
			this.firmwareVersion = FirmwareTools.ReadEmbeddedFirmwareVersion(1);
		}
	}
}
