using System;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The combined-screen test: a response/gain part and an input/output part measured together,
    /// and which of their curves are printed.
    /// </summary>
    public class TestSetupResponseGainInputOutput : TestSetup
    {
        public TestSetupResponseGainInputOutput()
            : base(HITTestTypes.ResponseGainInputOutput, ProtocolType.CustomSetup)
        {
            ResponseSetup = new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.CustomSetup);
            InputOutputSetup = new TestSetupInputOutput(HITTestTypes.InputOutput, ProtocolType.CustomSetup);
            AllowCombinedScreenMode = true;
        }

        public TestSetupCommon ResponseSetup { get; set; }

        public TestSetupInputOutput InputOutputSetup { get; set; }

        public ResponseGainInputOutputCurveState CurvePrintState { get; set; }
    }
}
