/*
 * Packs versions into integers and back: major in the top byte, minor in the next byte and build
 * in the low 16 bits.
 */
using System;

namespace ZenveNo.HardwareTools
{
    /// <summary>
    /// Helper methods for hardware
    /// </summary>
    internal static class HardwareHelper
    {
        internal static Version VersionFromInt32(int version)
        {
            // For example, 0x01020003 gives 1.2.3, and VersionToInt32 reverses this but drops
            // Revision.
            return new Version(version >> 24, version >> 16 & 0xff, version & 0xffff);
        }

        internal static Version VersionFromInt16(short version)
        {
            return new Version(version >> 8, version & 0xff);
        }

        internal static int VersionToInt32(Version version)
        {
            return (version.Major << 24) | (version.Minor << 16) | (version.Build & 0xffff);
        }
    }

}
