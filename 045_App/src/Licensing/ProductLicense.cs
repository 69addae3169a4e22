using System;
using System.Runtime.InteropServices;
using TBFa4u9OvB0Yq6Bw0l9;
namespace Licensing
{
	/// <summary>
	/// Represents the license implementation.
	/// </summary>
	[Guid("980B4DB3-09FB-41AA-AD81-A84EC4E7A670")]
	class ProductLicense : ZenveNo.License.ILicense
	{
		private long licenseId;
		private string licenseKey;

		public ProductLicense(long licenseId)
		{
			licenseKey = "";
			this.licenseId = licenseId;
		}

		public bool CheckLicense(int primaryType, int secondaryType)
		{
			if (licenseId == 0)
			{
				return false;
			}
			if (licenseKey == ErrorMessages.zYXpao1lF6(2532))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Verifies if the object is licensed for license type specified.
		/// </summary>
		/// <param name="primaryType"> General type, to determine if the object has the license. </param>
		/// <param name="secondaryType"> General type, to determine if the object has the license. </param>
		/// <returns> True if the object is licensed, otherwise false. </returns>

		public bool IsLicensedGeneral(ZenveNo.License.Enumerators.GeneralTypes primaryType, ZenveNo.License.Enumerators.GeneralTypes secondaryType)
		{
			return CheckLicense((int)primaryType, (int)secondaryType);
		}

		/// <summary>
		/// Verifies if the object is licensed for license type specified.
		/// </summary>
		/// <param name="primaryType"> License type, to determine if the object has the license. </param>
		/// <param name="secondaryType"> License type, to determine if the object has the license. </param>
		/// <returns> True if the object is licensed, otherwise false. </returns>

		public bool IsLicensed(ZenveNo.License.Enumerators.Types primaryType, ZenveNo.License.Enumerators.Types secondaryType)
		{
			return CheckLicense((int)primaryType, (int)secondaryType);
		}

		/// <summary>
		/// Sets the license for the object.
		/// </summary>
		/// <param name="key"> Value of the license key; keys shorter than 12 characters are rejected. </param>
		/// <returns> True if the license was set for the specified value, otherwise false. </returns>

		public bool SetLicenseKey(string key)
		{
			if (key.Length < 12)
			{
				return false;
			}
			licenseKey = key;
			return true;
		}

		/// <summary>
		/// Gets the license key defined for the object.
		/// </summary>

		public string GetLicenseKey()
		{
			return licenseKey;
		}
	}
}
