using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// An intermodulation distortion result at one frequency: total, 2nd and 3rd order (%).
    /// </summary>
    public class IntermodulationDistortionTest : TestData
    {
        public IntermodulationDistortionTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        public int Frequency { get; set; }

        public double DistortionTotal { get; set; }

        public double Distortion2 { get; set; }

        public double Distortion3 { get; set; }
    }
}
