namespace ZenveNo.HitRemCore
{
	/// <summary>
	/// Accessor of the part's message resources, which no file holds: each returns its key.
	/// </summary>
	internal static class Strings
	{
		internal static string str1192
		{
			get { return "str1192"; }
		}

		internal static string NotValidateSignalType
		{
			get { return "NotValidateSignalType"; }
		}
	}
}
