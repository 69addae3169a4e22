/*
 * Draws one intermodulation distortion result as three bar curves on a shared chart: the inherited
 * curve carries total distortion, a red curve carries second order and a black curve carries third
 * order. The three bars sit side by side at the same frequency, separated by bar offsets. The
 * constructor creates the three curves, adds them to the chart and then calls UpdateCurve.
 * UpdateCurve rebuilds each bar from the test's Frequency and distortion values under a lock and
 * asks the graph to redraw. HighlightCurve widens and spreads the bars, RemoveCurve takes all
 * three off the chart, and UpdateFinallyCurve marks the test finished once a second-order value is
 * present.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;

namespace IntermodulationTestUI
{
    /// <summary>
    /// Test UI look and feel for distortion test results display management.
    /// </summary>
    class IntermodulationCurveView : TestUI
    {
        #region Private fields

        /// <summary>
        /// Test data associated with this test UI.
        /// </summary>
        private IntermodulationDistortionTest distortionTest;

        private List<BarCurve> totalDistortionCurves;

        private List<BarCurve> secondOrderCurves;

        private List<BarCurve> thirdOrderCurves;

        private List<double> frequencies;

        /// <summary>
        /// Distortion 2nd Order curve. (red bar)
        /// </summary>
        private Curve distortion2Curve;

        /// <summary>
        /// Distortion 3rd Order curve. (black bar)
        /// </summary>
        private Curve distortion3Curve;

        /// <summary>
        /// All three bar curves are given this system, so the three bars plot against the same
        /// axes.
        /// </summary>
        private CoordinateSystem coordinateSystem;

        #endregion Private fields

        #region Constructor

        /// <summary>
        /// Create an IntermodulationCurveView instance.
        /// </summary>
        /// <param name="data"> test data associated with this test UI. </param>
        /// <param name="cs">Coordinate system for plot.</param>
        /// <param name="chart"></param>
        /// <param name="number"> the test number </param>
        public IntermodulationCurveView(TestData data, CoordinateSystem cs, HITChart chart, int number)
            : this(data, cs, chart)
        {
            ((BarCurve)curve).CurveTextMarker.Text = number.ToString();
            // The chained constructor has already drawn the curve, so this call redraws it after
            // the test number replaces any label set there, including CurveHandleString.
            UpdateCurve();
        }

        /// <summary>
        /// Create an IntermodulationCurveView instance.
        /// </summary>
        /// <param name="data"> test data associated with this test UI. </param>
        /// <param name="cs">Coordinate system for plot.</param>
        /// <param name="chart"></param>
        public IntermodulationCurveView(TestData data, CoordinateSystem cs, HITChart chart)
            : base(data, null)
        {
            totalDistortionCurves = new List<BarCurve>();
            secondOrderCurves = new List<BarCurve>();
            thirdOrderCurves = new List<BarCurve>();
            frequencies = new List<double>();

            // The same object is also reachable as the inherited testData. A cast failure here
            // throws InvalidCastException if data is a different test type.
            distortionTest = (IntermodulationDistortionTest)data;
            coordinateSystem = cs;
            graph = chart;

            // The inherited curve holds the total-distortion bar, and every later cast to BarCurve
            // relies on it being created as a BarCurve here.
            curve = chart.NewCurve<BarCurve>();
            curve.CoordinateSystem = coordinateSystem;

            // The colour is chosen only here, because UpdateCurve never reassigns it; later
            // changes to ColorAsOverlay or CurveColor are not picked up by this view.
            if (testData.ColorAsOverlay)
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb(testData.CurveColor);
            }

            ((BarCurve)curve).BarOffset = -3;
            ((BarCurve)curve).BarWidth = 2;
            // The second-order bar gets no offset, so it sits between the total bar (offset -3)
            // and the third-order bar (offset +3).
            distortion2Curve = chart.NewCurve<BarCurve>();
            distortion2Curve.CoordinateSystem = coordinateSystem;
            distortion2Curve.Color = Color.Red;
            ((BarCurve)distortion2Curve).BarWidth = 2;
            distortion3Curve = chart.NewCurve<BarCurve>();
            distortion3Curve.CoordinateSystem = coordinateSystem;
            distortion3Curve.Color = Color.Black;
            ((BarCurve)distortion3Curve).BarOffset = 3;
            ((BarCurve)distortion3Curve).BarWidth = 2;

            ((BarCurve)curve).CurveTextMarker.Font = new Font(FontResources.StringTable.GetText(5358), 8.0f, FontStyle.Regular, GraphicsUnit.Pixel);

            // The curves are added in the order total, second order, third order.
            chart.AddCurve(curve);
            chart.AddCurve(distortion2Curve);
            chart.AddCurve(distortion3Curve);
            // A stored total result labels the bar with the test's handle string instead of
            // leaving the label empty.
            if (distortionTest.DistortionTotal > 0)
            {
                ((BarCurve)curve).CurveTextMarker.Text = testData.CurveHandleString;
                UpdateCurve();
            }

            // This call runs whether or not the branch above ran, so placeholder bars appear even
            // before any result exists; when the branch did run, UpdateCurve executes twice.
            UpdateCurve();
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Nothing is cleared here; UpdateCurve empties all six data lists itself before refilling
        /// them.
        /// </summary>
        public override void ClearCurve()
        {
        }

        /// <summary>
        /// Updates this curve based on current status of DistortionMeasurement data.
        /// </summary>
        public override void UpdateCurve()
        {
            // to avoid transient update state for graph during checking the jump status
            lock (this)
            {
                // Any exception is swallowed, which can leave curves cleared but not refilled; the
                // graph is still refreshed afterwards.
                try
                {
                    curve.Hidden = testData.HideCurve;
                    distortion2Curve.Hidden = testData.HideCurve;
                    distortion3Curve.Hidden = testData.HideCurve;

                    // For each bar, DataList receives the point at y 0 and DataList2 the point at
                    // the measured value, both at the same x. Both lists are emptied first so that
                    // each bar holds exactly one pair of points.
                    curve.DataList.Clear();
                    ((BarCurve)curve).DataList2.Clear();
                    distortion2Curve.DataList.Clear();
                    ((BarCurve)distortion2Curve).DataList2.Clear();
                    distortion3Curve.DataList.Clear();
                    ((BarCurve)distortion3Curve).DataList2.Clear();

                    // The test sums the three values. For example, Total 0, Distortion2 0.5 and
                    // Distortion3 0 sum to 0.5, so real bars are drawn and the total bar has zero
                    // height.
                    if (distortionTest.DistortionTotal + distortionTest.Distortion2 + distortionTest.Distortion3 > 0)
                    {
                        curve.DataList.Add(new XYPoint(distortionTest.Frequency, 0));
                        ((BarCurve)curve).DataList2.Add(new XYPoint(distortionTest.Frequency, distortionTest.DistortionTotal));
                        distortion2Curve.DataList.Add(new XYPoint(distortionTest.Frequency, 0));
                        ((BarCurve)distortion2Curve).DataList2.Add(new XYPoint(distortionTest.Frequency, distortionTest.Distortion2));
                        distortion3Curve.DataList.Add(new XYPoint(distortionTest.Frequency, 0));
                        ((BarCurve)distortion3Curve).DataList2.Add(new XYPoint(distortionTest.Frequency, distortionTest.Distortion3));
                    }
                    else
                    {
                        // With no result yet, all three bars are drawn at x 10 from 0 to 0.3 as a
                        // placeholder.
                        curve.DataList.Add(new XYPoint(10, 0));
                        ((BarCurve)curve).DataList2.Add(new XYPoint(10, 0.3));
                        distortion2Curve.DataList.Add(new XYPoint(10, 0));
                        ((BarCurve)distortion2Curve).DataList2.Add(new XYPoint(10, 0.3));
                        distortion3Curve.DataList.Add(new XYPoint(10, 0));
                        ((BarCurve)distortion3Curve).DataList2.Add(new XYPoint(10, 0.3));
                    }
                }
                catch
                {
                }
                // This call sits inside the lock but after the try block, so the redraw happens
                // even if filling the lists failed.
                graph.UpdateUi();
            }
        }

        /// <summary>
        /// Highlight the Distortion curve.
        /// </summary>
        public override bool HighlightCurve
        {
            // Highlighting uses widths of 4 and offsets of ±5 in place of 2 and ±3, so the wider
            // bars stay separated. The text marker becomes a framed box with a translucent orange
            // fill.
            set
            {
                if (value)
                {
                    ((BarCurve)curve).BarWidth = 4;
                    ((BarCurve)distortion2Curve).BarWidth = 4;
                    ((BarCurve)distortion3Curve).BarWidth = 4;
                    ((BarCurve)curve).BarOffset = -5;
                    ((BarCurve)distortion3Curve).BarOffset = 5;
                    ((BarCurve)curve).CurveTextMarker.Marked = true;
                    ((BarCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((BarCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FrameArrow;
                    ((BarCurve)curve).CurveTextMarker.TextColor = curve.Color;
                }
                else
                {
                    ((BarCurve)curve).BarWidth = 2;
                    ((BarCurve)distortion2Curve).BarWidth = 2;
                    ((BarCurve)distortion3Curve).BarWidth = 2;
                    ((BarCurve)curve).BarOffset = -3;
                    ((BarCurve)distortion3Curve).BarOffset = 3;
                    ((BarCurve)curve).CurveTextMarker.Marked = false;
                    ((BarCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Simple;
                    ((BarCurve)curve).CurveTextMarker.TextColor = curve.Color;
                }
            }
        }

        /// <summary>
        /// Returns the 2nd and 3rd order distortion curve objects
        /// </summary>
        /// <returns></returns>
        public override Curve[] GetAdditionalCurves()
        {
            // Only the second- and third-order curves are returned; the inherited total curve is
            // not part of this array.
            return new Curve[] { distortion2Curve, distortion3Curve };
        }

        /// <summary>
        /// The getter reads the bar curve's TextMarkerVisible, and the setter discards any value
        /// assigned.
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ((BarCurve)curve).TextMarkerVisible;
            }
            set
            {
            }
        }

        /// <summary>
        /// Removes the test curves from the graph
        /// </summary>
        public override void RemoveCurve()
        {
            // All three curves the constructor added are removed, so none of them stays on the
            // chart.
            graph.RemoveCurve(curve);
            graph.RemoveCurve(distortion2Curve);
            graph.RemoveCurve(distortion3Curve);

        }

        /// <summary>
        /// The curves have no separate show step; visibility follows testData.HideCurve on each
        /// UpdateCurve.
        /// </summary>
        public override void ShowCurve()
        {

        }

        /// <summary>
        /// Perform action after the test has finished
        /// </summary>
        /// <param name="curve1"></param>
        /// <param name="curve2"></param>
        public override void UpdateFinallyCurve(Curve curve1, Curve curve2)
        {
            // The test counts as finished only when Distortion2 is above zero. Neither the total
            // nor the third-order value, nor the passed curves, affects this decision.
            if (((IntermodulationDistortionTest)testData).Distortion2 > 0)
            {
                testData.TestIsFinished = true;
            }
        }

        #endregion Public methods
    }
}
