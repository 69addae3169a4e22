/*
 * Draws one test's measurements on a shared chart as four curves: the main line, optional gain and
 * reference lines in the same color, and a bar curve that marks two times taken from the test
 * setup. The constructor creates the curves and binds each line to its own point list. It puts on
 * the chart only those curves whose setup flag and data allow it. UpdateCurve refreshes colors,
 * visibility and points, and it builds the bars once. UpdateFinallyCurve marks the test finished,
 * which lets HighlightCurve take effect, and label positions and tooltips are read from and
 * written back to the test data.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ZALNERO.HIT.TestData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Windows.Forms;
using System.Drawing;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.TestUI {
    /// <summary>
    /// Every cast to AttackRecoveryTest and TestSetupAttactRecoveryTime assumes the test data and
    /// its settings are of those types. A test data object of another type makes the constructor
    /// throw at its first cast.
    /// </summary>
    public class TestUIAttackRecoveryTime : TestUI {

        #region Member

        /// <summary>
        /// Refers to the same object as the inherited testData, kept already cast so the gain and
        /// reference measurement lists can be read directly.
        /// </summary>
        private AttackRecoveryTest testArt;
        private CoordinateSystem csUI = null;
        /// <summary>
        /// Filled once by UpdateCurve with two points at the same two x positions: y -100 in
        /// DataList and y 200 in DataList2.
        /// </summary>
        private ZenveNo.MelleFen.BarCurve onoffcurve = null;
        private ZenveNo.MelleFen.LineCurve gain = null;
        private ZenveNo.MelleFen.LineCurve reference = null;

        /// <summary>
        /// The three line curves read directly from these lists. UpdateCurve refills them in place,
        /// so the list objects bound to the curves never change.
        /// </summary>
        List<XYPoint> data = new List<XYPoint>();
        List<XYPoint> gaindata = new List<XYPoint>();
        List<XYPoint> referencedata = new List<XYPoint>();
        /// <summary>
        /// Lets UpdateFinallyCurve do its work only once, on the first call that finds measurement
        /// data.
        /// </summary>
        private bool releaseOnOffMeasurements = true;
        List<Curve> curvesToDraw;

        #endregion

        #region Init

        /// <summary>
        /// Runs the other constructor first and then replaces whatever label text it set with the
        /// print order number. It then refreshes the curves again.
        /// </summary>
        public TestUIAttackRecoveryTime (TestData.TestData testdata, CoordinateSystem coord, HITChart graph, int printOrder) :
            this(testdata, coord, graph) {
            ((LineCurve) curve).CurveTextMarker.Text = printOrder.ToString();
            UpdateCurve();
        }
        /// <summary>
        /// The base receives null as its second argument, so the chart and coordinate system are
        /// stored here instead.
        /// </summary>
        public TestUIAttackRecoveryTime (TestData.TestData testdata, CoordinateSystem coord, HITChart graph) : base (testdata, null) {
            data = new List<XYPoint>();
            gaindata = new List<XYPoint> ();
            referencedata = new List<XYPoint>();
            curvesToDraw = new List<Curve>();
            testArt = (AttackRecoveryTest) testdata;
            csUI = coord;
            
            this.graph = graph;
            // The inherited curve is always a LineCurve here, which the LineCurve casts in the
            // other members rely on.
            curve = graph.NewCurve<LineCurve> ();
            curve.CoordinateSystem = csUI;
            curve.DataList = data;
                    
            // In overlay mode the test is drawn gray; otherwise the stored ARGB integer gives the
            // color. UpdateCurve repeats this choice so a later change to either setting takes
            // effect.
            if (testData.ColorAsOverlay) {
                curve.Color = Color.Gray;
            }
            else {
                curve.Color = Color.FromArgb (testData.CurveColor);
            }

            ((LineCurve) curve).CurveTextMarker.Font = new System.Drawing.Font ("Arial", 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            
            // Created before the first UpdateCurve call below, which fills it with bars. Gain and
            // reference do not exist yet at that point, which is why UpdateCurve checks them for
            // null.
            onoffcurve = graph.NewCurve<ZenveNo.MelleFen.BarCurve> ();
            onoffcurve.CoordinateSystem = csUI;
            onoffcurve.BarWidth = 1;
            

            // Without measurements the label text stays unset and the refresh is skipped. The last
            // UpdateCurve call of the constructor still runs.
            if (testData.MeasurementData.Count > 0) {
                ((LineCurve) curve).CurveTextMarker.Text = testData.CurveHandleString;
                UpdateCurve();
            }
                
            // The main curve goes on the chart even without data. Gain and reference go on only
            // when their flag is set and they already hold points.
            graph.AddCurve (curve);            

            gain = graph.NewCurve<ZenveNo.MelleFen.LineCurve> ();
            gain.CoordinateSystem = csUI;
            gain.DataList = gaindata;
            gain.Color = curve.Color;

            reference = graph.NewCurve<ZenveNo.MelleFen.LineCurve> ();
            reference.CoordinateSystem = csUI;
            reference.DataList = referencedata;
            reference.Color = curve.Color;

            // Example: ShowGainCurve is true but no gain measurements exist yet, so the gain curve
            // stays off the chart. ShowCurve would later add it on the flag alone.
            if (((TestSetupAttactRecoveryTime)testData.Settings).ShowGainCurve && testArt.GainMeasurements.Count > 0) {
                graph.AddCurve (gain);
            }

            if (((TestSetupAttactRecoveryTime)testData.Settings).ShowReferenceCurve && testArt.ReferenceMeasurements.Count > 0) {
                graph.AddCurve (reference);
            }
            // A second refresh, now that gain and reference exist, so their color, hidden state
            // and point lists get set too.
            UpdateCurve();
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Empties every curve's point list and takes all four curves off the chart. Because the
        /// bar lists are emptied, the next UpdateCurve rebuilds the bars from the current setup
        /// values.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        override public void ClearCurve () {

            curve.DataList.Clear ();
            graph.RemoveCurve (curve);
            gain.DataList.Clear ();
            graph.RemoveCurve (gain);
            reference.DataList.Clear ();
            graph.RemoveCurve (reference);
            onoffcurve.DataList.Clear ();
            onoffcurve.DataList2.Clear ();
            graph.RemoveCurve (onoffcurve);
        }
        [Obfuscation(Feature = "renaming", Exclude = true)]
        override public void UpdateCurve () {
            // Serializes calls on this instance, so two refreshes cannot interleave while clearing
            // and refilling the shared point lists.
            lock (this) {
                try {
                    if (testData.ColorAsOverlay) {
                        curve.Color = Color.Gray;
                    }
                    else {
                        curve.Color = Color.FromArgb (testData.CurveColor);
                    }
                    if (gain != null) {
                        gain.Color = curve.Color;
                    }
                    if (reference != null) {
                        reference.Color = curve.Color;
                    }

                    curve.Hidden = testData.HideCurve;
                    if (gain != null) {
                        gain.Hidden = testData.HideCurve;
                    }
                    if (reference != null) {
                        reference.Hidden = testData.HideCurve;
                    }

                    // Each call copies the current source measurements into the bound list, so the
                    // curves reflect the test data as it is now.
                    SmoothData (testData.Settings.SmoothingIndex, testData.MeasurementData, ref data);
                    SmoothData (testData.Settings.SmoothingIndex, ((AttackRecoveryTest) testData).GainMeasurements, ref gaindata);
                    SmoothData (testData.Settings.SmoothingIndex, ((AttackRecoveryTest) testData).ReferenceMeasurements, ref referencedata);

                    // The bars are built only while the list is empty, so later setup changes are
                    // not shown until ClearCurve empties it. Example: PreStimulus 50 and TimeScale
                    // 400 put bars at x 50 and 250.
                    if ((onoffcurve).DataList.Count == 0) {
                        TestSetupAttactRecoveryTime setup = (TestSetupAttactRecoveryTime) testArt.Settings;
                        (onoffcurve).DataList.Add (new XYPoint (setup.PreStimulus, -100));
                        (onoffcurve).DataList.Add (new XYPoint (setup.TimeScale / 2 + setup.PreStimulus, -100));
                        onoffcurve.DataList2.Add (new XYPoint (setup.PreStimulus, 200));
                        onoffcurve.DataList2.Add (new XYPoint (setup.TimeScale / 2 + setup.PreStimulus, 200));
                        // Added only when the flag is set and main data exists. Otherwise
                        // UpdateFinallyCurve can add the bars once data has arrived.
                        if (((TestSetupAttactRecoveryTime)testData.Settings).ShowOnOffTimes && testData.MeasurementData.Count > 0) {
                            graph.AddCurve (onoffcurve);
                        }
                    }

                    curve.DataChanged ();
                    if (gain != null) {
                        gain.DataChanged ();
                    }

                } catch (Exception) {
                }
            }
        }
        override public bool HighlightCurve {
            [Obfuscation(Feature = "renaming", Exclude = true)]
            set {
                // Highlighting needs a finished test. A true value before that falls through to
                // the normal styling below.
                if (value && testData.TestIsFinished) {
                    ((LineCurve) curve).LineWidth = 3;
                    ((LineCurve) curve).CurveTextMarker.Marked = true;
                    ((LineCurve) curve).CurveTextMarker.FillColor = Color.FromArgb (50, Color.Orange);
                    ((LineCurve) curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRoundangle;
                    ((LineCurve) curve).CurveTextMarker.TextColor = curve.Color;

                    // Gain and reference get width 2 against 3 for the main line. Their text uses
                    // shades of the main color at factors 0.6 and 0.4, the same in both states, so
                    // the three labels stay distinguishable.
                    gain.LineWidth = 2;
                    gain.CurveTextMarker.Marked = true;
                    gain.CurveTextMarker.FillColor = Color.FromArgb (50, Color.Orange);
                    gain.CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRoundangle;
                    gain.CurveTextMarker.TextColor = curve.Color.SetBrightness (0.6);

                    reference.LineWidth = 2;
                    reference.CurveTextMarker.Marked = true;
                    reference.CurveTextMarker.FillColor = Color.FromArgb (50, Color.Orange);
                    reference.CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledRoundangle;
                    reference.CurveTextMarker.TextColor = curve.Color.SetBrightness (0.4);
                }
                else {
                    ((LineCurve) curve).LineWidth = 1;
                    ((LineCurve) curve).CurveTextMarker.Marked = false;
                    ((LineCurve) curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Off;
                    ((LineCurve) curve).CurveTextMarker.TextColor = curve.Color;

                    gain.LineWidth = 1;
                    gain.CurveTextMarker.Marked = false;
                    gain.CurveTextMarker.TextBoxStyle = TextBoxStyle.Off;
                    gain.CurveTextMarker.TextColor = curve.Color.SetBrightness (0.6);

                    reference.LineWidth = 1;
                    reference.CurveTextMarker.Marked = false;
                    reference.CurveTextMarker.TextBoxStyle = TextBoxStyle.Off;
                    reference.CurveTextMarker.TextColor = curve.Color.SetBrightness (0.4);
                }
            }
        }
        [Obfuscation(Feature = "renaming", Exclude = true)]
        override public Curve[] GetAdditionalCurves () {
            // Order: bars, gain, reference.
            return new Curve[] {onoffcurve, gain,reference};
        }

        override public bool CurveTextMarkerVisible {
            [Obfuscation(Feature = "renaming", Exclude = true)]
            get {return ((LineCurve) curve).TextMarkerVisible;}
            [Obfuscation(Feature = "renaming", Exclude = true)]
            set {

            }
        }
        /// <summary>
        /// Takes all four curves off the chart but keeps their point lists, unlike ClearCurve, so
        /// ShowCurve can put them back unchanged.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        override public void RemoveCurve () {
            graph.RemoveCurve (curve);
            graph.RemoveCurve (onoffcurve);
            graph.RemoveCurve (gain);
            graph.RemoveCurve (reference);
        }
        /// <summary>
        /// Adds by setup flags alone, not by whether data exists, unlike the constructor.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        override public void ShowCurve () {
            graph.AddCurve (curve);
            if (((TestSetupAttactRecoveryTime)testData.Settings).ShowOnOffTimes) {                
                graph.AddCurve (onoffcurve);
            }
            if (((TestSetupAttactRecoveryTime)testData.Settings).ShowGainCurve) {
                graph.AddCurve (gain);
            }
            if (((TestSetupAttactRecoveryTime)testData.Settings).ShowReferenceCurve) {
                graph.AddCurve (reference);
            }
        }

        /// <summary>
        /// Its body runs once, on the first call that finds measurement data. Removing the bars
        /// before adding them keeps them from being on the chart twice if UpdateCurve already added
        /// them.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        public override void UpdateFinallyCurve (ZenveNo.MelleFen.Curve lowerCurve, ZenveNo.MelleFen.Curve uppercurve) {
            if (testData.MeasurementData.Count > 0 && releaseOnOffMeasurements) {
                releaseOnOffMeasurements = false;
                testData.TestIsFinished = true;

                graph.RemoveCurve (onoffcurve);
                if (((TestSetupAttactRecoveryTime)testData.Settings).ShowOnOffTimes) {
                    graph.AddCurve (onoffcurve);
                }
                  
            }
        }
        /// <summary>
        /// For each of the three labels, a stored position with a positive coordinate places the
        /// marker there. Automatic placement is turned off while action is true. A label without a
        /// stored position only gets its movable flags changed.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        public override void MakeCurveLabelsMovable (bool action) {
            AttackRecoveryTest art = (AttackRecoveryTest) testData;
            //DEFAULT for curve labels
            if (testData.LabelCoordinates.X > 0.0d || testData.LabelCoordinates.Y > 0.0d) {
                ((LineCurve) curve).CurveTextMarker.AutoMarkerPosition = !action;
                ((LineCurve) curve).CurveTextMarker.AutoMarkerStartPosition = !action;
                ((LineCurve) curve).CurveTextMarker.Position = new XYPoint (testData.LabelCoordinates.X, testData.LabelCoordinates.Y);
                ((LineCurve) curve).CurveTextMarker.XPositionMoveable = action;
                ((LineCurve) curve).CurveTextMarker.YPositionMoveable = action;
            }
            else {
                ((LineCurve) curve).CurveTextMarker.XPositionMoveable = action;
                ((LineCurve) curve).CurveTextMarker.YPositionMoveable = action;
            }
            
            if (art.LabelCoordinatesGain.X > 0.0d || art.LabelCoordinatesGain.Y > 0.0d) {
                    gain.CurveTextMarker.AutoMarkerPosition = !action;
                    gain.CurveTextMarker.AutoMarkerStartPosition = !action;
                    gain.CurveTextMarker.Position = new XYPoint (art.LabelCoordinatesGain.X, art.LabelCoordinatesGain.Y);
                    gain.CurveTextMarker.XPositionMoveable = action;
                    gain.CurveTextMarker.YPositionMoveable = action;
            }
            else {
                    gain.CurveTextMarker.XPositionMoveable = action;
                    gain.CurveTextMarker.YPositionMoveable = action;
            }
            if (art.LabelCoordinatesReference.X > 0.0d || art.LabelCoordinatesReference.Y > 0.0d) {
                    reference.CurveTextMarker.AutoMarkerPosition = !action;
                    reference.CurveTextMarker.AutoMarkerStartPosition = !action;
                    reference.CurveTextMarker.Position = new XYPoint (art.LabelCoordinatesReference.X, art.LabelCoordinatesReference.Y);
                    reference.CurveTextMarker.XPositionMoveable = action;
                    reference.CurveTextMarker.YPositionMoveable = action;
                    return;
            }
            else {
                    reference.CurveTextMarker.XPositionMoveable = action;
                    reference.CurveTextMarker.YPositionMoveable = action;
            }

            // This is a failsafe for older data, that dosent have coordinates for the label text
            if (action && testData.LabelCoordinates.X == 0.0d && testData.LabelCoordinates.Y == 0.0d && testData.MeasurementData.Count > 30) {                     
                // Default for data saved without a label position: x 30 and 4 below the y of point
                // index 30. A point with Y 62, for example, gives (30, 58). A count above 30
                // guarantees that index exists. Since x is 30, the recursive call takes the
                // positioned branch and does not recurse again.
                testData.LabelCoordinates = new XYPoint (30, testData.MeasurementData [30].Y - 4);
                MakeCurveLabelsMovable(action);
            }

            if (action && art.LabelCoordinatesReference.X == 0.0d && art.LabelCoordinatesReference.Y == 0.0d && art.ReferenceMeasurements.Count > 30) {
                // Same default for the reference label, based on the reference measurements.
                art.LabelCoordinatesReference = new XYPoint (30, art.ReferenceMeasurements [30].Y - 4);
                MakeCurveLabelsMovable (action);
            }
            if (action && art.LabelCoordinatesGain.X == 0.0d && art.LabelCoordinatesGain.Y == 0.0d && art.GainMeasurements.Count > 30) {
                // Same default for the gain label, based on the gain measurements.
                art.LabelCoordinatesGain = new XYPoint (30, art.GainMeasurements [30].Y - 4);
                MakeCurveLabelsMovable (action);
            }
        }

        /// <summary>
        /// Stores a moved label's position in whichever test data field belongs to the marker. A
        /// point equal to the main label's stored position, or with a coordinate at
        /// double.MinValue, is not stored.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        public override void SetCurveLabelValueToTestData (CurveTextMarker marker, XYPoint point) {
            AttackRecoveryTest art = (AttackRecoveryTest) testData;
            if (gain.CurveTextMarker == marker) {
                if ((point.X != testData.LabelCoordinates.X ||
                    point.Y != testData.LabelCoordinates.Y) &&
                    (point.X > double.MinValue && point.Y > double.MinValue)) {
                    art.LabelCoordinatesGain = point;
                }
            }

            else if (reference.CurveTextMarker == marker) {
                if ((point.X != testData.LabelCoordinates.X ||
                    point.Y != testData.LabelCoordinates.Y) &&
                    (point.X > double.MinValue && point.Y > double.MinValue)) {
                    art.LabelCoordinatesReference = point;
                }
            }

            else if (((LineCurve) curve).CurveTextMarker == marker) {
                if (point.X != testData.LabelCoordinates.X ||
                    point.Y != testData.LabelCoordinates.Y) {
                    if (point.X > double.MinValue && point.Y > double.MinValue) {
                        testData.LabelCoordinates = point;
                    }
                }
            }

        }
        /// <summary>
        /// Clears newdata and appends the points in order, so the list object bound to the curve
        /// stays the same. If either list is null, newdata is left untouched.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        protected override void SmoothData (int smoothingfactor, List<XYPoint> data, ref List<XYPoint> newdata) {
            if (newdata == null || data == null) { return; }
            newdata.Clear ();
            foreach (var item in data) {
                newdata.Add (item);
            }
        }

        /// <summary>
        /// Returns the same test description for any of the three labels, and null for markers of
        /// other curves.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true)]
        public override string GetToolTipForCurve (CurveTextMarker marker) {
            AttackRecoveryTest art = (AttackRecoveryTest) testData;
            if (gain.CurveTextMarker == marker || reference.CurveTextMarker == marker || ((LineCurve) curve).CurveTextMarker == marker) {
                return art.CurveDescription;
            }
            return null;
        }
        #endregion
    }
}
