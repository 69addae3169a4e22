using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the intermodulation distortion test: the two-tone spacing, the input level and
    /// the limit at each test frequency.
    /// </summary>
    public class TestSetupIntermodulationDistortion : TestSetupCommon
    {
        public TestSetupIntermodulationDistortion(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            FrequencyLimits = new List<FrequencyLimit>();
            FrequencyDifference = 125;
            InputLevel = 70;
        }

        public List<FrequencyLimit> FrequencyLimits { get; set; }

        public int FrequencyDifference { get; set; }

        /// <summary>
        /// The one input level (dB) of both tones; it hides the common setup's list of levels.
        /// </summary>
        public new int InputLevel { get; set; }
    }
}
