using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A single-frequency result: the output at one frequency as the level or frequency is stepped.
    /// </summary>
    public class SingleFrequencyTest : TestData
    {
        public SingleFrequencyTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
        }

        public int Frequency { get; set; }

        public XYPoint CurveMarkerPosition { get; set; }

        public string CurveHandleStringForCurve
        {
            get { return CurveHandleString + " " + Frequency + " Hz"; }
        }
    }
}
