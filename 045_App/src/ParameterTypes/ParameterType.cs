namespace ParameterTypes
{
	/// <summary>
	/// Kind of table sent with the substitution parameters command.
	/// </summary>
	internal enum ParameterType
	{
		OutputLinearization = 0,
		SubstitutionData = 1
	}
}
