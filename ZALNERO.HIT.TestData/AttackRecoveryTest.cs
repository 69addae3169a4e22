using System;
using System.Collections.Generic;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.TestData
{
    /// <summary>
    /// An attack and recovery time result: the output over time, with the gain and reference curves.
    /// </summary>
    public class AttackRecoveryTest : TestData
    {
        public AttackRecoveryTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            GainMeasurements = new List<XYPoint>();
            ReferenceMeasurements = new List<XYPoint>();
        }

        public List<XYPoint> GainMeasurements { get; set; }

        public List<XYPoint> ReferenceMeasurements { get; set; }

        public XYPoint LabelCoordinatesGain { get; set; }

        public XYPoint LabelCoordinatesReference { get; set; }
    }
}
