/*
 * Builds and maintains the chart curves for an input/output test: a main line curve drawn from the
 * test's measurement data and a gain curve drawn from its gain values, both on one HITChart. The
 * four-argument constructor does the shared setup: lists, curves, axis choice, colors and label
 * fonts. The other two constructors chain to it and then decide which curves stay on the chart.
 * UpdateCurve copies color and hidden state from the test and re-smooths both data sources into
 * the lists the curves are bound to. The visibility, highlight and label methods then act on the
 * two curves through the graph's add and remove calls.
 */
using System.Collections.Generic;
using System.Drawing;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;
using ZALNERO.HIT.SettingsData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace InputOutputCurves
{
    /// <summary>
    /// Uses the inherited curve, graph and testData members for the main curve; everything
    /// gain-related is held in this class's own fields.
    /// </summary>
    internal class InputOutputTestUI : TestUI
    {
        /// <summary>
        /// Bound as DataList of the main curve in the four-argument constructor and refilled by
        /// reference in UpdateCurve from testData.MeasurementData.
        /// </summary>
        private List<XYPoint> outputMeasurementData;
        private List<XYPoint> gainMeasurementData;
        private List<XYPoint> phaseInputMeasurementData;
        /// <summary>
        /// Bound as DataList of gainValuesCurve and refilled by reference in UpdateCurve from the
        /// test's GainValues.
        /// </summary>
        private List<XYPoint> gainValuesData;
        /// <summary>
        /// Second curve next to the main curve; it is the only entry returned by
        /// GetAdditionalCurves and may be on or off the chart independently.
        /// </summary>
        private Curve gainValuesCurve;
        /// <summary>
        /// Axis system that HighlightAdditionalCurve marks and unmarks together with the gain
        /// curve.
        /// </summary>
        private CoordinateSystem gainCoordinateSystem;
        private bool inputShown = true;
        private bool outputShown;
        /// <summary>
        /// Read by the gain-label constructor after construction and overwritten by
        /// SetCurveVisibility; false there means the main curve is taken off the chart.
        /// </summary>
        private bool inputCoherenceShow = true;
        private bool outputCoherenceShow = true;
        /// <summary>
        /// Chains to the four-argument constructor, passing gainCoordinateSystem as both the input
        /// and output axes, then labels the main curve with the plain index.
        /// </summary>
        public InputOutputTestUI(ZALNERO.HIT.TestData.TestData test, CoordinateSystem gainCoordinateSystem, HITChart graph, int gainLabelIndex, bool toOutputCoordinateSystem, bool showOutputGainCurve)
            :this(test,gainCoordinateSystem,graph,gainCoordinateSystem)
        {
            (curve as LineCurve).CurveTextMarker.Text = gainLabelIndex.ToString();
            // With gain values present, the gain curve from the chained constructor is removed and
            // replaced by a new one on the same gainValuesData list and this axis system. Its
            // label is index, bullet and gain text, so index 3 gives "3•" followed by the gain
            // resource string.
            if (((InputOutputTest)test).GainValues!=null && ((InputOutputTest)test).GainValues.Count>0)
            {
                this.gainCoordinateSystem = gainCoordinateSystem;
                //Coordinates for the gain curve
                graph.RemoveCurve(gainValuesCurve);
                gainValuesCurve = graph.NewCurve<LineCurve>();
                gainValuesCurve.DataList = gainValuesData;
                gainValuesCurve.CoordinateSystem = this.gainCoordinateSystem;
                gainValuesCurve.Color = curve.Color;
                (gainValuesCurve as LineCurve).CurveTextMarker.Font = new Font(Resources.Times_New_Roman, 8f, FontStyle.Regular, GraphicsUnit.Pixel);
                (gainValuesCurve as LineCurve).CurveTextMarker.Text = gainLabelIndex.ToString() + "\u2022" + ZALNERO.HIT.HITCommon.Properties.Resource.textGain
;
                //inserting
                graph.AddCurve(gainValuesCurve);
                this.inputShown = true;
                this.outputShown = true;
            }
            // Re-smooths both lists so the curves hold current data before the visibility choices
            // below.
            UpdateCurve();
            
            
            // The gain curve stays created even when taken off the chart, so GetAdditionalCurves
            // still returns it and ShowCurve can add it back.
            if (!showOutputGainCurve)
            {
                graph.RemoveCurve(gainValuesCurve);
            }
            if (!inputCoherenceShow)
            {
                graph.RemoveCurve(curve);
            }
        }

        /// <summary>
        /// construtor for a input output measurement
        /// </summary>
        /// <param name="test"></param>
        /// <param name="CoordinateSystemInput"></param>
        /// <param name="graph"></param>
        /// <param name="CoordinateSystemOutput"></param>
        public InputOutputTestUI(ZALNERO.HIT.TestData.TestData test, CoordinateSystem CoordinateSystemInput, HITChart graph, CoordinateSystem CoordinateSystemOutput)
        :base(test,null)
        {
            // The lists are created before the curves because the curves are bound to these
            // instances as their DataList; the base is given null for its second argument.
            this.outputMeasurementData = new List<XYPoint>();
            this.gainMeasurementData = new List<XYPoint>();
            this.phaseInputMeasurementData = new List<XYPoint>();
            this.gainValuesData = new List<XYPoint>();
            this.inputShown = true;
            this.inputCoherenceShow = true;
            this.outputCoherenceShow = true;
            //Coordinates for phase curve
            this.graph = graph;
            // The output axes double as the gain axes that HighlightAdditionalCurve marks.
            this.gainCoordinateSystem = CoordinateSystemOutput;
            curve = graph.NewCurve<LineCurve>();
            curve.CoordinateSystem = CoordinateSystemInput;
            curve.DataList = outputMeasurementData;

            //Coordinates for output curve
            gainValuesCurve = graph.NewCurve<LineCurve>();
            gainValuesCurve.DataList = gainValuesData;
            // A PrintOrder above zero puts the gain curve on the input axes with the main curve;
            // zero or below puts it on the separate output axes.
            if (test.PrintOrder > 0)
                gainValuesCurve.CoordinateSystem = CoordinateSystemInput;
            else
                gainValuesCurve.CoordinateSystem = CoordinateSystemOutput;

            //inserting
            if (((TestSetupInputOutput)test.Settings).ShowGainValues)
                graph.AddCurve(gainValuesCurve);

            //update the curve
            if (testData.MeasurementData.Count > 0)
            {
                (curve as LineCurve).CurveTextMarker.Text = testData.CurveHandleString;
                // The label is set before smoothing, and both steps run only when measurement data
                // exists.
                UpdateCurve();
            }
            //inserting
            if (testData.ColorAsOverlay)
                curve.Color = Color.Gray;
            else
                curve.Color = Color.FromArgb(testData.CurveColor);
            // A CurveColor with zero alpha, for example 0, which FromArgb turns into fully
            // transparent black, would be invisible, so it is replaced by opaque black.
            if (curve.Color.A == 0)
                curve.Color = Color.Black;
            // The gain curve always takes the main curve's final color, including the gray overlay
            // or black fallback.
            gainValuesCurve.Color = curve.Color;
            (curve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRectangle;
            (curve as LineCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
            (curve as LineCurve).CurveTextMarker.TextColor = curve.Color;
            (gainValuesCurve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRectangle;
            (gainValuesCurve as LineCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
            (gainValuesCurve as LineCurve).CurveTextMarker.TextColor = curve.Color;

            (gainValuesCurve as LineCurve).CurveTextMarker.Font = (curve as LineCurve).CurveTextMarker.Font = new Font(Resources.Times_New_Roman, 8f, FontStyle.Regular, GraphicsUnit.Pixel);
            

            // For a printed test with gain values, the gain curve gets a visible label of the
            // handle string, a bullet and the gain text, and is added to the chart.
            if (test.PrintOrder > 0)
            {
                if (((InputOutputTest)test).GainValues != null && ((InputOutputTest)test).GainValues.Count > 0)
                {
                    gainValuesCurve.Color = curve.Color;
                    (gainValuesCurve as LineCurve).CurveTextMarker.Font = new Font(Resources.Times_New_Roman, 8f, FontStyle.Regular, GraphicsUnit.Pixel);
                    (gainValuesCurve as LineCurve).CurveTextMarker.Text = test.CurveHandleString + "\u2022" + ZALNERO.HIT.HITCommon.Properties.Resource.textGain
;
                    (gainValuesCurve as LineCurve).TextMarkerVisible = true;
                    graph.AddCurve(gainValuesCurve);
                }
            }
            // The main curve is added last, after all its styling is set.
            graph.AddCurve(curve);
        }

        /// <summary>
        /// constructor for a in/output comparison
        /// </summary>
        public InputOutputTestUI(ZALNERO.HIT.TestData.TestData test,CoordinateSystem gainCoordinateSystem, HITChart graph,CoordinateSystem CoordinateSystemOutput,bool showInputCurve, bool showOutputGainCurve )
            : this(test, gainCoordinateSystem, graph, CoordinateSystemOutput)
        {
            // When the settings hide gain values, the chained constructor did not add the gain
            // curve on that basis, so this caller's flag can still put it on the chart.
            if (!((TestSetupInputOutput)test.Settings).ShowGainValues)
            {
                if (showOutputGainCurve)
                {
                    graph.AddCurve(gainValuesCurve);
                }
            }
            // Removal happens after the chained constructor has already added the main curve.
            if (!showInputCurve)
            {
                graph.RemoveCurve(curve);
            }

            // The flags are recorded before the last UpdateCurve call re-smooths both lists.
            this.outputShown = showOutputGainCurve;
            this.inputShown = showInputCurve;
            UpdateCurve();
        }
        /// <summary>
        /// Only removes curves and never adds them back; ShowCurve is the path that puts them on
        /// the chart again.
        /// </summary>
        public void SetCurveVisibility(bool inputCurveShow, bool outputCoherenceShow)
        {
            this.inputCoherenceShow = inputCurveShow;
            this.outputCoherenceShow = outputCoherenceShow;
            if (!outputCoherenceShow)
                graph.RemoveCurve(gainValuesCurve);
            if (!inputCoherenceShow)
                graph.RemoveCurve(curve);

        }
        /// <summary>
        /// Clear graph curve
        /// </summary>
        public override void ClearCurve()
        {
            // The bound lists are emptied as well as removed, so a curve added back shows no
            // points until UpdateCurve refills them.
            curve.DataList.Clear();
            graph.RemoveCurve(curve);
            if (gainValuesCurve != null)
            {
                gainValuesCurve.DataList.Clear();
                graph.RemoveCurve(gainValuesCurve);
            }
        }
        /// <summary>
        /// Update graph curve
        /// </summary>
        public override void UpdateCurve()
        {
            // Locking on the instance keeps two UpdateCurve calls from refilling the same lists at
            // once.
            lock (this)
            {
                try
                {
                    if (testData.ColorAsOverlay)
                        curve.Color = Color.Gray;
                    else
                        curve.Color = Color.FromArgb(testData.CurveColor);
                    // The test's HideCurve flag drives the hidden state of both curves.
                    curve.Hidden = testData.HideCurve;

                    //update the gain curve, too
                    if (gainValuesCurve != null)
                    {
                        gainValuesCurve.Color = curve.Color;
                        gainValuesCurve.Hidden = testData.HideCurve;
                    }
                    //update measurement data
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, testData.MeasurementData, ref outputMeasurementData);
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, ((InputOutputTest)testData).GainValues, ref gainValuesData);
                    curve.DataChanged();
                }
                catch
                {
                    // If anything in the try block throws, the settings' smoothing index is set to
                    // 0 and both lists are rebuilt with it, so later updates also use index 0. An
                    // exception thrown here is not caught.
                    testData.Settings.SmoothingIndex = 0;
                    //update measurement data
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, testData.MeasurementData, ref outputMeasurementData);
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, ((InputOutputTest)testData).GainValues, ref gainValuesData);
                }
            }
        }
        /// <summary>
        /// Highlight curve in graph
        /// </summary>
        public override bool HighlightCurve
        {
            set
            {
                // Highlighting only takes effect for a finished test; a false value or an
                // unfinished test resets the main curve to width 1 with a framed label.
                if (value && testData.TestIsFinished)
                {
                    (this.curve as LineCurve).LineWidth = 3;
                    (curve as LineCurve).CurveTextMarker.Marked = true;
                    (curve as LineCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    (curve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRectangle;
                    (curve as LineCurve).CurveTextMarker.TextColor = curve.Color;
                    // Highlighting the main curve un-highlights the gain curve, so at most one of
                    // the two is marked at a time.
                    if (this.gainValuesCurve != null)
                    {
                        (this.gainValuesCurve as LineCurve).LineWidth = 1;
                        (gainValuesCurve as LineCurve).CurveTextMarker.Marked = false;
                        (gainValuesCurve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FrameOnly;
                        (gainValuesCurve as LineCurve).CurveTextMarker.TextColor = curve.Color;
                    }
                }
                else
                {
                    (this.curve as LineCurve).LineWidth = 1;
                    (curve as LineCurve).CurveTextMarker.Marked = false;
                    (curve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FrameOnly;
                    (curve as LineCurve).CurveTextMarker.TextColor = curve.Color;
                }
            }
        }
        /// <summary>
        /// returns the additional curves
        /// </summary>
        /// <returns></returns>
        public override Curve[] GetAdditionalCurves()
        {
            // Returns an empty array when there is no gain curve and a one-element array
            // otherwise.
            Curve[] result = new Curve[0];
            if (gainValuesCurve != null)
            {
                result = new Curve[1];
                result[0] = gainValuesCurve;
            }
            return result;
        }
        /// <summary>
        /// Show text marker
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            // Reports the main curve's marker visibility; assigning a value has no effect.
            get{
                    return (this.curve as LineCurve).TextMarkerVisible;}
            set{}
        }

        /// <summary>
        /// remove the curve
        /// </summary>
        public override void RemoveCurve()
        {
            // Both curves are taken off the chart, but their data lists are kept, unlike
            // ClearCurve.
            graph.RemoveCurve(curve);
            if (gainValuesCurve != null)
            {
                graph.RemoveCurve(gainValuesCurve);
            }
        }
        /// <summary>
        /// Reactivate the curve
        /// </summary>
        public override void ShowCurve()
        {
            graph.AddCurve(curve);
            // The main curve is always added back, but the gain curve only when the settings'
            // ShowGainValues is set. A gain curve that was shown only through a constructor flag
            // is therefore not restored.
            if (gainValuesCurve != null && ((TestSetupInputOutput)this.TestData.Settings).ShowGainValues)
            {
                graph.AddCurve(gainValuesCurve);
            }
        }
        /// <summary>
        /// Updates the curve when test is finally measured
        /// </summary>
        public override void UpdateFinallyCurve(Curve curve, Curve gainCurve)
        {
            // Setting TestIsFinished is what lets the HighlightCurve setter apply its highlighted
            // style; a test with no measurement data stays unfinished.
            if (testData.MeasurementData.Count > 0)
            {
                //evrything can be changed, so the test is finally measured
                this.testData.TestIsFinished = true;
            }
        }

        /// <summary>
        /// Highlight additional curve in graph
        /// </summary>
        public override void HighlightAdditionalCurve(Curve curve, bool highlight)
        {
            // Only this instance's own gain curve is handled; any other curve passed in is
            // ignored.
            if (curve == this.gainValuesCurve)
            {
                if (highlight)
                {
                    // The main curve is un-highlighted first, so only the gain curve and its axis
                    // system are shown as marked.
                    this.HighlightCurve = false;
                    (this.gainValuesCurve as LineCurve).LineWidth = 3;
                    (gainValuesCurve as LineCurve).CurveTextMarker.Marked = true;
                    (gainValuesCurve as LineCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    (gainValuesCurve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRectangle;
                    this.gainCoordinateSystem.Marked = true;
                }
                else
                {
                    (this.gainValuesCurve as LineCurve).LineWidth = 1;
                    (gainValuesCurve as LineCurve).CurveTextMarker.Marked = false;
                    (gainValuesCurve as LineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FrameOnly;
                    this.gainCoordinateSystem.Marked = false;
                }
            }
        }
        /// <summary>
        /// Returns the highlighted curve
        /// </summary>
        public override Curve HighlightedCurve
        {
            get
            {
                // The Marked flags of the label markers decide the result, checking the main curve
                // first, then the gain curve; null is returned when neither is marked.
                if ((curve as LineCurve).CurveTextMarker.Marked)
                    return curve;
                if ((gainValuesCurve as LineCurve).CurveTextMarker.Marked)
                    return gainValuesCurve;
                return null;
            }
        }
        /// <summary>
        /// Make the curve labels movable
        /// </summary>
        /// <param name="movable"></param>
        public override void MakeCurveLabelsMovable(bool movable)
        {
            // The base call handles the main curve's label; this method then handles only the gain
            // curve's label.
            base.MakeCurveLabelsMovable(movable);
            InputOutputTest it = (InputOutputTest)this.TestData;
            if (this.gainValuesCurve == null)
                return;
            // A stored gain label position counts as saved when either coordinate is above zero;
            // at (0, 0) automatic placement is left as is and only movability changes.
            if (it.LabelGainCoordinates.X > 0 || it.LabelGainCoordinates.Y > 0)
            {
                // With a saved position, automatic placement is turned off while movable and the
                // marker is set to the stored point so it can be dragged from there.
                if (this.gainValuesCurve.GetType() == typeof(LineCurve))
                {
                    (gainValuesCurve as LineCurve).CurveTextMarker.AutoMarkerPosition = !movable;
                    (gainValuesCurve as LineCurve).CurveTextMarker.AutoMarkerStartPosition = !movable;
                    (gainValuesCurve as LineCurve).CurveTextMarker.Position  = new XYPoint(it.LabelGainCoordinates.X, it.LabelGainCoordinates.Y);
                    (gainValuesCurve as LineCurve).CurveTextMarker.XPositionMoveable = movable;
                    (gainValuesCurve as LineCurve).CurveTextMarker.YPositionMoveable = movable;
                }
                //barcurve
                else if (this.curve.GetType() == typeof(BarCurve))
                {
                    (gainValuesCurve as BarCurve).CurveTextMarker.AutoMarkerPosition = !movable;
                    (gainValuesCurve as BarCurve).CurveTextMarker.AutoMarkerStartPosition = !movable;
                    (gainValuesCurve as BarCurve).CurveTextMarker.Position = new XYPoint(it.LabelGainCoordinates.X, it.LabelGainCoordinates.Y);
                    (gainValuesCurve as BarCurve).CurveTextMarker.XPositionMoveable = movable;
                    (gainValuesCurve as BarCurve).CurveTextMarker.YPositionMoveable = movable;
                }
            }
            else
            {
                // Without a saved position, only the X and Y movability flags of the gain label
                // are switched.
                if (this.curve.GetType() == typeof(LineCurve))
                {
                    (gainValuesCurve as LineCurve).CurveTextMarker.XPositionMoveable = movable;
                    (gainValuesCurve as LineCurve).CurveTextMarker.YPositionMoveable = movable;
                }
                //barcurve
                else if (this.curve.GetType() == typeof(BarCurve))
                {
                    (gainValuesCurve as BarCurve).CurveTextMarker.XPositionMoveable = movable;
                    (gainValuesCurve as BarCurve).CurveTextMarker.YPositionMoveable = movable;
                }
            }
        }

    }
}
