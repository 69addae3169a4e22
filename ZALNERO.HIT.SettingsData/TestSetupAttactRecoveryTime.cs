using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the attack and recovery time test: time scale (ms) and the stimulus lead-in.
    /// </summary>
    public class TestSetupAttactRecoveryTime : TestSetup
    {
        public TestSetupAttactRecoveryTime(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            TimeScale = 1000d;
            PreStimulus = 100d;
        }

        public double TimeScale { get; set; }

        public double PreStimulus { get; set; }

        public bool ShowGainCurve { get; set; }

        public bool ShowReferenceCurve { get; set; }

        public bool ShowOnOffTimes { get; set; }
    }
}
