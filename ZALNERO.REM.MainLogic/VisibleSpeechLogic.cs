using System.Collections.Generic;

using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the visible-speech spectrum. Its map holds, per chart, the client's threshold and UCL
    /// and the speech banana (dB SPL): with both ears the left chart is the left ear's and the
    /// right chart the right ear's; with one ear both charts are that ear's, the right one
    /// (unaided) as normal hearing when NormalHearing is set.
    /// </summary>
    public class VisibleSpeechLogic : TestLogic
    {
        public VisibleSpeechLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        public bool NormalHearing { get; set; }

        public List<XYPoint> UCLLeft { get; private set; }

        public List<XYPoint> UCLRight { get; private set; }

        public List<XYPoint> HLLeft { get; private set; }

        public List<XYPoint> HLRight { get; private set; }

        public List<XYPoint> SpeechBananaMinLeft { get; private set; }

        public List<XYPoint> SpeechBananaMaxLeft { get; private set; }

        public List<XYPoint> SpeechBananaMinRight { get; private set; }

        public List<XYPoint> SpeechBananaMaxRight { get; private set; }

        /// <summary>
        /// The ear's latest test (null without one).
        /// </summary>
        public TestData.TestData GetTestData(EarSide earSide)
        {
            return TestDataSet.Tests.FindLast(t => t.EarSide == earSide);
        }

        /// <summary>
        /// Builds the map of both charts from the selected session.
        /// </summary>
        public void CalculateSpeechMap()
        {
            EarSide current = mainLogic.CurrentEarSide;
            bool both = current == EarSide.Both;
            EarSide leftEar = both ? EarSide.Left : current;
            EarSide rightEar = both ? EarSide.Right : current;
            bool rightIsNormal = !both && NormalHearing;

            HLLeft = HLCurveInSPL(leftEar);
            UCLLeft = UCLCurveInSPL(leftEar);
            HLRight = rightIsNormal ? new List<XYPoint>() : HLCurveInSPL(rightEar);
            UCLRight = rightIsNormal ? new List<XYPoint>() : UCLCurveInSPL(rightEar);

            List<XYPoint> minimum = new List<XYPoint>();
            List<XYPoint> maximum = new List<XYPoint>();
            GetSpeechBanana(leftEar, ref minimum, ref maximum, true);
            SpeechBananaMinLeft = minimum;
            SpeechBananaMaxLeft = maximum;

            minimum = new List<XYPoint>();
            maximum = new List<XYPoint>();
            GetSpeechBanana(rightEar, ref minimum, ref maximum, !rightIsNormal);
            SpeechBananaMinRight = minimum;
            SpeechBananaMaxRight = maximum;
        }

        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new VisibleSpeechTest(TestSetup, earSide);
        }
    }
}
