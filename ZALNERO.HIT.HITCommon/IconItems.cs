using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The toolbar icons the user can show or hide (flags).
    /// </summary>
    [Flags]
    public enum IconItems
    {
        /// <summary>
        /// Each value is its own bit, so icons combine with |.
        /// </summary>
        None = 0,
        IconStatus = 1,
        IconDescription = 2,
        IconClusterMap = 4,
        IconIpsi = 8,
        IconRearrangementData = 16,
        IconRearrangements = 32,
        IconSubjectData = 64,
        IconSubject = 128,
        IconStimData = 256,
        IconStimulusTiming = 512,
        IconStimulus = 1024,
        IconRecordingData = 2048,
        IconTrial = 4096,
        IconSession = 8192,
        IconColors = 16384,
        IconDisplayArea = 32768,
        IconMenu = 65536,
        /// <summary>
        /// A new icon needs its own next power of two and must be added to All.
        /// </summary>
        manualTestSelection = 131072,
        /// <summary>
        /// All is every bit from 1 to 131072, that is 2^18 - 1 = 262143; None is not part of it.
        /// </summary>
        All = manualTestSelection | IconStatus | IconDescription | IconClusterMap | IconIpsi | IconRearrangementData | IconRearrangements | IconSubjectData | IconSubject | IconStimData | IconStimulusTiming | IconStimulus | IconRecordingData | IconTrial | IconSession | IconColors | IconDisplayArea | IconMenu
    }
}
