using System.Collections.Generic;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Binds one visible-speech test to the chart curve that shows it: the aided spectrum, or
    /// (unaided set) the unaided one, the second chart of a single-ear screen.
    /// </summary>
    public class TestCurveBinding
    {
        private readonly Curve curve;
        private readonly bool unaided;
        private bool isPlaying;

        public TestCurveBinding(TestData.TestData testData, Curve curve, bool unaided)
        {
            this.TestData = testData;
            this.curve = curve;
            this.unaided = unaided;
        }

        public TestData.TestData TestData { get; private set; }

        /// <summary>
        /// Copies the test's current spectrum into the curve.
        /// </summary>
        public void UpdateCurve()
        {
            this.isPlaying = true;
            List<XYPoint> data = this.unaided ? ((TestData.VisibleSpeechTest)this.TestData).UnAidedData : this.TestData.MeasurementData;
            this.curve.DataList.Clear();
            if (data != null)
            {
                foreach (XYPoint point in data)
                    this.curve.DataList.Add(point);
            }
            this.curve.DataChanged();
        }

        public void ClearCurve()
        {
            this.curve.DataList.Clear();
            this.curve.DataChanged();
        }

        public IEnumerable<Curve> AllCurves()
        {
            yield return this.curve;
        }

        public void KillIsPlayingFlag()
        {
            this.isPlaying = false;
        }

        public void HidecurveMethod(bool hide)
        {
            this.curve.Hidden = hide;
        }
    }
}
