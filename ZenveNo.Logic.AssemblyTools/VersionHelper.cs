using System;

namespace ZenveNo.Logic.AssemblyTools
{
    /// <summary> Texts and dates taken from assembly and device versions. </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// Build time of an automatically numbered version ("1.0.*"): Build counts days since
        /// 2000-01-01 and Revision half the seconds since midnight, local time.
        /// </summary>
        public static DateTime GetDatetimeFromVersion(Version version)
        {
            return new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
        }

        /// <summary> The label followed by the version, e.g. "FW 1.2.3"; "FW ?" when no version was read. </summary>
        public static string FormatVersion(Version version, string label)
        {
            return label + " " + (version == null ? "?" : version.ToString());
        }
    }
}
