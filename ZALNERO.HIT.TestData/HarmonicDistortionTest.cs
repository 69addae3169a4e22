using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A harmonic distortion result at one frequency: total, 2nd and 3rd harmonic (%).
    /// </summary>
    public class HarmonicDistortionTest : TestData
    {
        public HarmonicDistortionTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        public int Frequency { get; set; }

        public double HarmonicDistortion { get; set; }

        public double HarmonicDistortion_2 { get; set; }

        public double HarmonicDistortion_3 { get; set; }
    }
}
