using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the intermodulation distortion test: the two-tone spacing, the input level and
    /// the limit at each test frequency.
    /// </summary>
    public class TestSetupIntermodulationDistortion : TestSetup
    {
        public TestSetupIntermodulationDistortion(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            FrequencyLimits = new List<FrequencyLimit>();
            FrequencyDifference = 125;
            InputLevel = 70;
        }

        public List<FrequencyLimit> FrequencyLimits { get; set; }

        public bool DisplayToleranceLimits { get; set; }

        public int FrequencyDifference { get; set; }

        public int InputLevel { get; set; }
    }
}
