using REMCommon;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The combined test: a response/gain part and an input/output part, each with its own setup
    /// (of the curve kind the combined screen draws it as).
    /// </summary>
    public class TestSetupResponseGainInputOutput : TestSetup
    {
        public TestSetupResponseGainInputOutput(REMTestType testType)
            : base(testType)
        {
            ResponseSetup = new TestSetupCommon(REMTestType.ResponseGainContinuous);
            InputOutputSetup = new TestSetupInputOutput(REMTestType.InputOutputIndependentTest);
            CurvePrintState = ResponseGainInputOutputCurveState.Response | ResponseGainInputOutputCurveState.InputOutput;
        }

        public TestSetupCommon ResponseSetup { get; set; }

        public TestSetupInputOutput InputOutputSetup { get; set; }

        public ResponseGainInputOutputCurveState CurvePrintState { get; set; }
    }
}
