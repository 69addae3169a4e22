using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the delay (group delay) curve.
    /// </summary>
    public class TestSetupDelay : TestSetup
    {
        public TestSetupDelay(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
        }


    }
}
