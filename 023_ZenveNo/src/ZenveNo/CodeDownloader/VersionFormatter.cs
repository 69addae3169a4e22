/*
 * Turns Version values into display text, and converts between DateTime and a packed 16-bit date
 * and time layout. GetVersion fills a caller-supplied format string with the four version parts.
 * When Build holds a packed date, it also appends the date and time decoded from Build and
 * Revision, and the ToRaw methods produce that packing.
 */
using System;

namespace ZenveNo.CodeDownloader
{
    /// <summary>
    /// Defines the methods for formatting version
    /// </summary>
    public static class VersionFormatter
    {
        #region Public Methods

        /// <summary>
        /// Gets the version string
        /// </summary>
        /// <param name="version">The version.</param>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        public static string GetVersion(Version version, string format)
        {
            // Version equality compares all four parts, and unset parts are stored as -1, so the
            // two-, three- and four-part zero versions are different values and each needs its own
            // check.
            if ((version == null) || (version == new Version(0, 0, 0, 0)) || 
                (version == new Version(0, 0, 0)) || (version == new Version(0, 0)))
            {
                return "Version: Unknown";
            }

            var versionText = ToString(version, format);
            // A packed date exceeds 2000 only when its year field is 4 or more: year field 3 with
            // the largest month and day gives 1536 + 384 + 31 = 1951.
            if (version.Build > 2000)
            {
                var date = ReadRawDate(version.Build, version.Revision);
                return string.Format("{0}    ({1:D} {1:T})", versionText, date);
            }

            return versionText;
        }

        #endregion Public Methods

        /// <summary>
        /// Returns the current version text from the file firmware version
        /// </summary>
        /// <param name="upgrade">Instance of firmware upgrade</param>
        /// <returns>version text from the file firmware version</returns>
        internal static string GetFileVersionText(IFirmwareUpgrade upgrade)
        {
            if (upgrade != null)
            {
                var ver = upgrade.FileFirmwareVersion;
                return GetVersion(ver, upgrade.VersionFormat);
            }
            return "";
        }

        internal static string ToString(Version version, string format)
        {
            if (version == null)
                return "Unknown";
            // Placeholders {0} to {3} in format receive Major, Minor, Build and Revision, and
            // unset parts appear as -1.
            return string.Format(format, version.Major, version.Minor, version.Build, version.Revision);
        }

        internal static int GetDigitCount(Version version)
        {
            // Unset parts of a Version are -1 and can only be trailing ones, so the first -1 gives
            // the number of defined parts: 1.2 gives 2.
            if (version.Major == -1) return 0;
            if (version.Minor == -1) return 1;
            if (version.Build == -1) return 2;
            if (version.Revision == -1) return 3; 
            return 4;
        }

        internal static DateTime ReadDaysFrom2000(int days, int seconds)
        {
            DateTime time = new DateTime(2000, 1, 1, 0, 0, 0);
            return time.AddDays(days).AddSeconds(seconds);
        }

        internal static DateTime ReadRawDate(int date, int time)
        {
            // YYYY YYYM MMMD DDDD
            int year = ((date >> 9) + 1980);
            int month = ((date >> 5) & 0xf);
            int day = (date & 0x1f);

            // HHHH HMMM MMMS SSSS
            int hour = (time >> 11);
            int minutes = ((time >> 5) & 0x3f);
            // Seconds are stored halved in five bits, so the value is doubled here; time 29642
            // gives hour 14, minutes 30 and seconds 10*2 = 20.
            int seconds = (time & 0x1f)*2;
            
            // Fields that form no valid date, such as month 0 or day 31 in a 30-day month, make
            // DateTime throw, and the start of 2000 is returned instead.
            try
            {
                return new System.DateTime(year, month, day, hour, minutes, seconds);
            }
            catch (Exception)
            {
                // Some wrong date...
                return new System.DateTime(2000, 1, 1, 0, 0, 0);
            }
        }

        internal static UInt16 ToRawDate(DateTime dateTime)
        {
            UInt32 date = 0;

            // YYYY YYYM MMMD DDDD
            date += (UInt32)(dateTime.Year - 1980) << 9;
            date += (UInt32)dateTime.Month << 5;
            date += (UInt32)dateTime.Day;
            return (ushort) date;
        }

        internal static ushort ToRawTime(DateTime dateTime)
        {
            UInt32 time = 0;
            // HHHH HMMM MMMS SSSS
            time += (UInt32)dateTime.Hour << 11;
            time += (UInt32)dateTime.Minute << 5;
            // Halving drops odd seconds, so 59 seconds is stored as 29 and read back by
            // ReadRawDate as 58.
            time += (UInt32)dateTime.Second / 2;
            return (ushort) time;
        }
    }
}
