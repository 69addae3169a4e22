/*
 * Packs a Version into one int, with major in the top 8 bits, minor in the next 8 and build in the
 * low 16, and unpacks it again; 1.2.3 is 16908291.
 */
using System;

namespace VersionConversion
{
	internal static class VersionConverter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Version IntToVersion(int versionInt)
		{
			return new Version(versionInt >> 24, versionInt >> 16 & 255, versionInt & 65535);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int VersionToInt(Version version)
		{
			return version.Major << 24 | version.Minor << 16 | (version.Build & 65535);
		}
	}
}
