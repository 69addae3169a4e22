using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// A directionality result: the response from the front and from the left and right.
    /// </summary>
    public class DirectionalityTest : TestData
    {
        public DirectionalityTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            LeftMeasurements = new List<XYPoint>();
            RightMeasurements = new List<XYPoint>();
        }

        public List<XYPoint> LeftMeasurements { get; set; }

        public List<XYPoint> RightMeasurements { get; set; }
    }
}
