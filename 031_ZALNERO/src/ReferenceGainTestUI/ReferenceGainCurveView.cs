/*
 * Draws a reference gain result as a flat line at ReferenceLevel across one-third-octave
 * frequencies from 100 up to 12000. While the test runs, a bar curve shows the live ActualLevel at
 * the first measurement frequency. The constructor creates the main line, an auxiliary line and
 * the progress bar, adds the frequency lines, and places the progress bar on the chart only for
 * editable data. UpdateCurve does nothing until MeasurementData holds a point. UpdateFinallyCurve
 * then removes the progress bar and sets TestIsFinished, after which UpdateCurve no longer
 * refreshes the bar.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.MelleFen;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.TestUI;

namespace ReferenceGainTestUI
{
    /// <summary>
    /// The inherited curve is created as a LineCurve in the constructor, and every cast to
    /// LineCurve in this class depends on that.
    /// </summary>
    class ReferenceGainCurveView : TestUI
    {
        #region Private fields

        List<XYPoint> measurementPoints;

        /// <summary>
        /// This field holds the same object as the inherited testData, cast once so gain-specific
        /// members can be read directly.
        /// </summary>
        private ReferenceTestGainTest gainTest;

        private CoordinateSystem coordinateSystem;

        /// <summary>
        /// This is the curve that will be shown while the measurement is still in progress.
        /// </summary>
        private BarCurve progressBarCurve;

        /// <summary>
        /// The auxiliary line is cleared, hidden and widened together with the main line, so the
        /// two always share visibility and line width.
        /// </summary>
        private LineCurve auxiliaryLineCurve;

        #endregion Private fields

        #region Constructor

        /// <summary>
        /// Create a ReferenceGainCurveView instance.
        /// </summary>
        /// <param name="data"> test data associated with this test UI. </param>
        /// <param name="cs">Coordinate system for plot.</param>
        /// <param name="chart"></param>
        /// <param name="number"> the test number </param>
        public ReferenceGainCurveView(TestData data, CoordinateSystem cs, HITChart chart, int number)
            : this(data, cs, chart)
        {
            ((LineCurve)curve).CurveTextMarker.Text = number.ToString();
            // The number replaces whatever label the chained constructor set, and the curve is
            // refreshed afterwards.
            UpdateCurve();
        }

        /// <summary>
        /// Create a ReferenceGainCurveView instance.
        /// </summary>
        /// <param name="data"> test data associated with this test UI. </param>
        /// <param name="cs">Coordinate system for plot.</param>
        /// <param name="chart"></param>
        public ReferenceGainCurveView(TestData data, CoordinateSystem cs, HITChart chart)
            : base(data, null)
        {
            measurementPoints = new List<XYPoint>();

            gainTest = (ReferenceTestGainTest)data;
            coordinateSystem = cs;
            graph = chart;

            // Only the main line gets a text marker and a colour; the auxiliary line and the
            // progress bar keep their defaults apart from the bar width.
            curve = chart.NewCurve<LineCurve>();
            curve.CoordinateSystem = coordinateSystem;

            auxiliaryLineCurve = chart.NewCurve<LineCurve>();
            auxiliaryLineCurve.CoordinateSystem = coordinateSystem;
            progressBarCurve = chart.NewCurve<BarCurve>();
            progressBarCurve.CoordinateSystem = coordinateSystem;
            progressBarCurve.BarWidth = 2;

            // The frequency lines added here are taken away again by RemoveFrequencyLines in
            // RemoveCurve.
            AddFrequencyLines();

            // For read-only data the progress bar is still created, but it is never put on the
            // chart.
            if (!data.ReadOnly)
            {
                chart.AddCurve(progressBarCurve);
            }
            
            ((LineCurve)curve).CurveTextMarker.Font = new Font(FontResources.StringTable.GetText(5374), 8.0f, FontStyle.Regular, GraphicsUnit.Pixel);

            chart.AddCurve(curve);
            chart.AddCurve(auxiliaryLineCurve);
            // A stored reference level labels the line with the test's handle string.
            if (gainTest.ReferenceLevel > 0)
            {
                ((LineCurve)curve).CurveTextMarker.Text = testData.CurveHandleString;
                UpdateCurve();
            }

            ((LineCurve)curve).CurveTextMarker.Font = new Font(FontResources.StringTable.GetText(5390), 8.0f, FontStyle.Regular, GraphicsUnit.Pixel);

            // This call runs whether or not the branch above ran, so UpdateCurve executes twice
            // when a reference level exists.
            UpdateCurve();
        }

        #endregion Constructor

        #region Public methods

        /// <summary>
        /// Clears the curve data. 
        /// </summary>
        public override void ClearCurve()
        {
            // Only the two lines are emptied; the progress bar keeps its last bar until
            // UpdateCurve or UpdateFinallyCurve changes it.
            curve.DataList.Clear();
            auxiliaryLineCurve.DataList.Clear();
        }

        /// <summary>
        /// Unlike a direct graph refresh, this method signals the change through curve.DataChanged
        /// on the main line only.
        /// </summary>
        public override void UpdateCurve()
        {
            // to avoid transient update state for graph during checking the jump status
            lock (this)
            {
                // Exceptions are swallowed here, so a failure partway through leaves the lines
                // partly rebuilt.
                try
                {
                    // Nothing is redrawn unless at least one measurement point exists. Without
                    // one the curves keep whatever they held before, and colour and
                    // visibility changes are not applied either.
                    if (gainTest.MeasurementData.Count > 0)
                    {
                        progressBarCurve.Hidden = testData.HideCurve;
                        if (testData.ColorAsOverlay)
                        {
                            curve.Color = Color.Gray;
                        }
                        else
                        {
                            curve.Color = Color.FromArgb(testData.CurveColor);
                        }
                        curve.Hidden = testData.HideCurve;
                        auxiliaryLineCurve.Hidden = testData.HideCurve;
                        curve.DataList.Clear();
                        auxiliaryLineCurve.DataList.Clear();
                        // The loop starts at 100 and steps by one third of an octave through
                        // OctaveFrequencyList until the value exceeds 12000. Each point gets the
                        // same ReferenceLevel, which produces a horizontal line.
                        int currentFrequency = 100;
                        OctaveFrequencyList.OctaveStep step = OctaveFrequencyList.OctaveStep.OneThird;
                        while (currentFrequency <= 12000)
                        {
                            curve.DataList.Add(new XYPoint(currentFrequency, gainTest.ReferenceLevel));
                            currentFrequency = OctaveFrequencyList.GetNextFrequency(currentFrequency, step);
                        }
                        // The bar is refreshed only while the test runs. For example, with an
                        // ActualLevel of -20 it spans from -60 up to -20 at the frequency of the
                        // first measurement point.
                        if (!gainTest.TestIsFinished)
                        {
                            progressBarCurve.DataList.Clear();
                            progressBarCurve.DataList2.Clear();
                            progressBarCurve.DataList.Add(new XYPoint(gainTest.MeasurementData[0].X, -60));
                            progressBarCurve.DataList2.Add(new XYPoint(gainTest.MeasurementData[0].X, gainTest.ActualLevel));
                        }

                        // The progress bar and auxiliary line are not signalled here.
                        curve.DataChanged();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Highlight the reference gain curve.
        /// </summary>
        public override bool HighlightCurve
        {
            // Highlighting applies only to a finished test. Any other case, including a true value
            // while the test runs, sets the normal width and a plain marker.
            set
            {
                if (value == true && testData.TestIsFinished == true)
                {
                    ((LineCurve)curve).LineWidth = 3;
                    ((LineCurve)curve).CurveTextMarker.Marked = true;
                    ((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FrameArrow;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
                    auxiliaryLineCurve.LineWidth = 3;
                }
                else
                {
                    ((LineCurve)curve).LineWidth = 1;
                    ((LineCurve)curve).CurveTextMarker.Marked = false;
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Simple;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
                    auxiliaryLineCurve.LineWidth = 1;
                }
            }
        }

        public override Curve[] GetAdditionalCurves()
        {
            // The main line is not in this array; only the progress bar and auxiliary line are
            // returned.
            return new Curve[] { progressBarCurve, auxiliaryLineCurve };
        }

        /// <summary>
        /// The getter reads the line curve's TextMarkerVisible, and the setter discards any value
        /// assigned.
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ((LineCurve)curve).TextMarkerVisible;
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
            // The frequency lines are removed before the three curves.
            RemoveFrequencyLines();
            graph.RemoveCurve(curve);
            graph.RemoveCurve(progressBarCurve);
            graph.RemoveCurve(auxiliaryLineCurve);
        }

        /// <summary>
        /// Visibility is handled through testData.HideCurve inside UpdateCurve rather than here.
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
            // Without a measurement point, the test stays unfinished and the progress bar stays on
            // the chart. Once this branch runs, TestIsFinished stops UpdateCurve from touching the
            // bar.
            if (gainTest.MeasurementData.Count > 0)
            {
                graph.RemoveCurve(progressBarCurve);
                gainTest.TestIsFinished = true;
            }
        }
        #endregion Public methods
    }
}
