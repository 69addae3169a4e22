namespace ZenveNo.License.Enumerators
{
	/// <summary>
	/// General licence types, checked through ILicense.IsLicensedGeneral; only the empty type is
	/// named by the code.
	/// </summary>
	public enum GeneralTypes
	{
		None = 0
	}
}
