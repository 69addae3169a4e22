using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A reference test gain result: the level reached while the gain is set to the reference level.
    /// </summary>
    public class ReferenceTestGainTest : TestData
    {
        public ReferenceTestGainTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        public double ReferenceLevel { get; set; }

        public double ActualLevel { get; set; }
    }
}
