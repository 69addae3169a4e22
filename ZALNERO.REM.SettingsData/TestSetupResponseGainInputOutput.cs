using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The combined test: a response/gain part and an input/output part, each with its own setup.
    /// </summary>
    public class TestSetupResponseGainInputOutput : TestSetup
    {
        public TestSetupResponseGainInputOutput(REMTestType testType)
            : base(testType)
        {
            ResponseSetup = new TestSetupCommon(testType);
            InputOutputSetup = new TestSetupInputOutput(testType);
            CurvePrintState = ResponseGainInputOutputCurveState.Response | ResponseGainInputOutputCurveState.InputOutput;
        }

        public TestSetupCommon ResponseSetup { get; set; }

        public TestSetupInputOutput InputOutputSetup { get; set; }

        public ResponseGainInputOutputCurveState CurvePrintState { get; set; }
    }
}
