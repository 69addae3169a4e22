using System;
using System.IO;
using ZenveNo.License;
using ZenveNo.License.Enumerators;
using ZenveNo.StandardCommunication;

namespace Licensing
{
	/// <summary>
	/// The unit's licence as the control serves it (ILicense): read from the unit when the link is
	/// set, and checked by ProductLicense. The licence block starts with the licence id (Int64); a
	/// unit without a block, or with id 0, holds no licence.
	/// </summary>
	internal class ChannelCommand : ILicense
	{
		private const ushort ReadLicenseCommand = 0x4002;

		private ProductLicense license;

		public ChannelCommand()
		{
			license = new ProductLicense(0);
		}

		public void SetCommunication(IStandardCommunication communication)
		{
			long licenseId = 0;
			if (communication != null)
			{
				MemoryStream block = new MemoryStream();
				Parameters parameters = new Parameters();
				communication.SendCommand(ReadLicenseCommand, ref parameters, block);
				if (block.Length >= 8)
				{
					licenseId = BitConverter.ToInt64(block.GetBuffer(), 0);
				}
			}
			license = new ProductLicense(licenseId);
		}

		/// <summary>
		/// Throws NotLicensedException unless the licence covers one of the features.
		/// </summary>
		public void CheckFeatures(long[] features)
		{
			foreach (long feature in features)
			{
				if (license.CheckLicense((int)feature, (int)Types.None))
				{
					return;
				}
			}
			throw new NotLicensedException();
		}

		/// <summary>
		/// Throws NotLicensedException unless the licence covers the pair of types.
		/// </summary>
		public void Validate(long primaryType, long secondaryType)
		{
			if (!license.CheckLicense((int)primaryType, (int)secondaryType))
			{
				throw new NotLicensedException();
			}
		}

		public bool IsLicensed(Types primaryType, Types secondaryType)
		{
			return license.IsLicensed(primaryType, secondaryType);
		}

		public bool IsLicensedGeneral(GeneralTypes primaryType, GeneralTypes secondaryType)
		{
			return license.IsLicensedGeneral(primaryType, secondaryType);
		}

		public bool SetLicenseKey(string key)
		{
			return license.SetLicenseKey(key);
		}

		public string GetLicenseKey()
		{
			return license.GetLicenseKey();
		}
	}
}
