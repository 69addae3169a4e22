using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// An equivalent input noise result: the noise spectrum and the noise figure (dB; -1 until known).
    /// </summary>
    public class EquivalentInputNoiseTest : TestData
    {
        public EquivalentInputNoiseTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            EQUNoiseInput = -1d;
        }

        public double EQUNoiseInput { get; set; }

        public EquivalentInputNoiseDisplay DisplayType
        {
            get { return ((TestSetupEquivalentInputNoise)Settings).DisplayType; }
        }
    }
}
