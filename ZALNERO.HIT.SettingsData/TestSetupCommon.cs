using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of a frequency-response test (response, gain, OSPL90, full-on gain, coil and
    /// directionality curves): input levels, reference frequencies and tolerance limits per frequency.
    /// </summary>
    public class TestSetupCommon : TestSetup
    {
        public TestSetupCommon(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            InputLevel = new List<double>();
            AllowCombinedScreenMode = true;
            InputLevel.Add(60d);
            ReferenceFrequencies = new ReferenceFrequency();
            LowerLimits = new Dictionary<int, double>();
            UpperLimits = new Dictionary<int, double>();
        }

        public List<double> InputLevel { get; set; }

        public ReferenceFrequency ReferenceFrequencies { get; set; }

        public bool DisplayToleranceLimits { get; set; }

        public Dictionary<int, double> LowerLimits { get; set; }

        public Dictionary<int, double> UpperLimits { get; set; }

        public bool ShowLowerLimitLine { get; set; }

        public bool ShowUpperLimitLine { get; set; }

        /// <summary>
        /// How far (Hz) the limit curve may be shifted down or up, and in what step.
        /// </summary>
        public int FrequencyOffsetNegative { get; set; }

        public int FrequencyOffsetPositive { get; set; }

        public int FrequencyOffsetStep { get; set; }
    }
}
