using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs a gain (full-on gain, coil full-on gain) curve.
    /// </summary>
    public class GainLogic : TestLogic
    {
        public GainLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new ResponseCurveTest(TestSetup, earSide);
        }

        /// <summary>
        /// A gain curve shows output over input.
        /// </summary>
        protected override XYPoint GetCurvePoint(int frequency, double inputLevel, double outputLevel)
        {
            return new XYPoint(frequency, outputLevel - inputLevel);
        }
    }
}
