using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the input/output test: the stimulus frequency and whether gain values are shown.
    /// </summary>
    public class TestSetupInputOutput : TestSetupCommon
    {
        public TestSetupInputOutput(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            StimulusFrequency = 2000;
        }

        public int StimulusFrequency { get; set; }

        public bool ShowGainValues { get; set; }
    }
}
