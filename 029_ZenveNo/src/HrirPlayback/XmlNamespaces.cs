namespace HrirPlayback
{
	/// <summary>
	/// XML namespace of the sound-file cache documents HrirSoundSource writes.
	/// </summary>
	internal static class XmlNamespaces
	{
		internal const string HitRemSummary = "urn:HitRemSummary";
	}
}
