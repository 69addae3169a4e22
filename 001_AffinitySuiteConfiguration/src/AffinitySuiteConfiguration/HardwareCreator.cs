/*
 * Maps a HardwareId to a hardware object. Affinity2 and Equinox2 use the parameterless
 * LandetorHardwareCreator.CreateHardware, while Affinity, Equinox and Callisto use the overload
 * taking 0. Any other id throws. CreateLegacyHardware ignores its arguments and returns null.
 */
using System;
using System.Runtime.CompilerServices;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;
using ZALNERO.Landetor.Common.Hardware;
using ResourceTables;

namespace AffinitySuiteConfiguration
{
	public class HardwareCreator : IHardwareCreator
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IGeneralHardware CreateHardware(HardwareId hardwareId)
		{
			IGeneralHardware result;
			switch (hardwareId)
			{
			case HardwareId.Affinity2:
			case HardwareId.Equinox2:
				result = LandetorHardwareCreator.CreateHardware();
				break;
			case HardwareId.Affinity:
			case HardwareId.Equinox:
			case HardwareId.Callisto:
				result = LandetorHardwareCreator.CreateHardware(0);
				break;
			default:
				// Unknown ids end here with a message read from ResourceStrings, so CreateHardware
				// never returns null.
				throw new ArgumentException(ResourceStrings.GetString(0));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IGeneralHardware CreateLegacyHardware(HardwareId hardwareId, ModuleId moduleId, int comport)
		{
			return null;
		}
	}
}
