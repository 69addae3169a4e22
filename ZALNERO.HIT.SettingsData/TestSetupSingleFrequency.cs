using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the single-frequency test: level and start frequency.
    /// </summary>
    public class TestSetupSingleFrequency : TestSetup
    {
        public TestSetupSingleFrequency(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            InputLevel = 60;
            StartFrequency = 1000;
        }

        public int InputLevel { get; set; }

        public int StartFrequency { get; set; }
    }
}
