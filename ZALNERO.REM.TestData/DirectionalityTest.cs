using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// The curve of a directionality curve.
    /// </summary>
    public class DirectionalityTest : TestData
    {
        public DirectionalityTest(TestSetup settings, EarSide earSide)
            : base(settings, earSide)
        {
            MeasurementDataFront = new List<XYPoint>();
            MeasurementDataBack = new List<XYPoint>();
        }

        /// <summary>
        /// The response with the sound from the front.
        /// </summary>
        public List<XYPoint> MeasurementDataFront { get; set; }

        /// <summary>
        /// The response with the sound from behind.
        /// </summary>
        public List<XYPoint> MeasurementDataBack { get; set; }
    }
}
