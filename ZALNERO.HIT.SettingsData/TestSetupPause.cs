using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// A pause in a protocol: a text and a picture shown until the user goes on.
    /// </summary>
    public class TestSetupPause : TestSetup
    {
        public TestSetupPause(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            Comment = string.Empty;
        }

        public string Comment { get; set; }
    }
}
