using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// An input/output curve: output level over input level, with the gain values.
    /// </summary>
    public class InputOutputTest : TestData
    {
        public InputOutputTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            GainValues = new List<XYPoint>();
        }

        public List<XYPoint> GainValues { get; set; }

        public XYPoint LabelGainCoordinates { get; set; }
    }
}
