using System;
using System.Collections.Generic;
using StandardCommunication;
using TBFa4u9OvB0Yq6Bw0l9;
using VersionConversion;
namespace VersionInformation
{
	using CommandCode;

	/// <summary>
	/// Represents the implementation of the version information for the hardware part.
	/// </summary>
	class VersionInfo : ZenveNo.GeneralHardware.Auxiliary.IVersionInfo
	{
		private Version hardwareVersion;
		private Version baseFirmwareVersion;
		private Version expectedVersion;
		private Keyboards.AudiometerKeyboard keyboard;
		public VersionInfo(CommandSender sender, Keyboards.AudiometerKeyboard audiometerKeyboard)
		{
			keyboard = audiometerKeyboard;
			ZenveNo.StandardCommunication.Parameters parameters;
			parameters = default(ZenveNo.StandardCommunication.Parameters);
			sender.SendParameters(CommandCode.ReadVersions, ref parameters);
			hardwareVersion = VersionConverter.IntToVersion(parameters.ReadInt32());
			baseFirmwareVersion = VersionConverter.IntToVersion(parameters.ReadInt32());
			expectedVersion = VersionConverter.IntToVersion(parameters.ReadInt32());
			Version reportedVersion = VersionConverter.IntToVersion(parameters.ReadInt32());
			if (expectedVersion != reportedVersion)
			{
				throw new ZenveNo.GeneralHardware.HardwareErrorException(string.Format(ErrorMessages.zYXpao1lF6(2556), expectedVersion, reportedVersion),
					-1);
			}
		}

		public Version GetBaseFirmwareVersion()
		{
			return baseFirmwareVersion;
		}

		public void SetBaseFirmwareVersion(Version version)
		{
			baseFirmwareVersion = version;
		}

		public Version GetExpectedVersion()
		{
			return expectedVersion;
		}

		public void SetExpectedVersion(Version version)
		{
			expectedVersion = version;
		}

		/// <summary>
		/// Gets the version of hardware.
		/// </summary>

		public Version HardwareVersion
		{
			get
			{
				return hardwareVersion;
			}
		}

		/// <summary>
		/// Gets the software version of unit.
		/// </summary>

		public Version FirmwareVersion
		{
			get
			{
				return new Version(baseFirmwareVersion.Major, baseFirmwareVersion.Minor, baseFirmwareVersion.Build,
					expectedVersion.Build);
			}
		}

		/// <summary>
		/// Gets all additional versions available to read.
		/// </summary>

		public IEnumerable<string> AdditionalVersions
		{
			get
			{
				yield break;
			}
		}

		/// <summary>
		/// Reads additional version from the unit.
		/// </summary>
		/// <param name="name"> Name of the additional version. </param>
		/// <returns> Value of the additional version, or null if the version is not available. </returns>

		public Version ReadAdditionalVersion(string name)
		{
			string s = name;
			if (s != null && s == ErrorMessages.zYXpao1lF6(2674))
			{
				return keyboard.ReadVersion();
			}
			return null;
		}
	}
}
