using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the reference test gain test: input level and reference frequencies.
    /// </summary>
    public class TestSetupTestGain : TestSetup
    {
        public TestSetupTestGain(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            InputLevel = 60;
            ReferenceFrequencies = new ReferenceFrequency();
        }

        public int InputLevel { get; set; }

        public ReferenceFrequency ReferenceFrequencies { get; set; }
    }
}
