using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the harmonic distortion test: the limit at each test frequency.
    /// </summary>
    public class TestSetupHarmonicDistortion : TestSetupCommon
    {
        public TestSetupHarmonicDistortion(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            FrequencyLimits = new List<FrequencyLimit>();
        }

        public List<FrequencyLimit> FrequencyLimits { get; set; }
    }
}
