/*
 * Draws an input/output test as two linked curves: the smoothed measured intensity on the test's
 * own curve and the smoothed gain on a second line curve made on the same parent. Either
 * constructor creates the point lists and attaches them to the curves. It then interpolates a
 * reference value at the test frequency from the supplied points, writes that value back to the
 * test and calls UpdateCurve. UpdateCurve smooths the test's measurement and gain data again,
 * shifts both series down by the reference value when one was found, and reapplies the shared
 * colour and hidden state. The highlight members keep the thick-line, marked-label look and the
 * coordinate-system marks of both curves in step, and sep decides whether each curve marks its own
 * axis system.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.MelleFen;
using ZALNERO.REM.TestData;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestUI;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MathTools;
using REMCommon;


namespace App.Measurement
{
    /// <summary>
    /// Curves for input output test
    /// </summary>
    internal class GainTestView : TestUI
    {
        /// <summary>
        /// Created on the main curve's parent in either constructor, drawn from gaindata, and
        /// always given the main curve's colour.
        /// </summary>
        protected ZenveNo.MelleFen.Curve GainLineCurve;

        private List<XYPoint> data;     //data of measured intensity
        private List<XYPoint> gaindata; //data of gain calculated 
        private List<XYPoint> tfdata;   // data of transfer function

        CoordinateSystem freqSys;  //freqSys is the coordinate system of gain
        
        /// <summary>
        /// Set only in the constructors; when true, highlighting marks the main and gain coordinate
        /// systems separately instead of styling the gain curve along with the main one.
        /// </summary>
        private readonly bool sep; 

        private bool FlagshowCurve = true; //flag to display curve
        private bool FlagShowGainCurve = true; //flag to display gain curve

        /// <summary>
        /// Both flags start true in each constructor and are changed only through
        /// SetMainAndGainVisibility.
        /// </summary>
        private bool gLCF;
        private bool gHCF;


        /// <summary>
        /// double.MaxValue is the sentinel for no reference value; any other value is subtracted
        /// from every gain and intensity point in UpdateCurve.
        /// </summary>
        private double ReugValue = double.MaxValue;

        /// <summary>
        /// Read through GainCurvesHidden and changed only by SetExternallyHidden; it hides both
        /// curves, not only the gain curve.
        /// </summary>
        private bool gain_curves_hidden = false;


        /// <summary>
        /// Method that takes test data, curve, and coordinate system, assigns it to internal variable
        /// and initializes internal variable
        /// </summary>
        /// <param name="e">Argument contains the test data</param>
        /// <param name="o">Argument contains the curve</param>
        /// <param name="i">Argument contains the coordinate system</param>
        public GainTestView(TestData e, Curve o, CoordinateSystem i, bool disp, List<XYPoint> reug) : base(e,o)
        {
            // Takes a separate coordinate system for the gain curve, always adds the gain curve to
            // the plot, and lets disp decide whether highlighting marks the two systems
            // separately.
            data = new List<XYPoint>();
            gaindata = new List<XYPoint>();
            tfdata = new List<XYPoint>();
   
            FlagshowCurve = true;
            FlagShowGainCurve = true;
            gLCF = true;
            gHCF = true;

            sep = disp;

            curve.DataList = data;

            freqSys = i;

            // draws gain curve
            GainLineCurve = curve.Parent.NewCurve<LineCurve>();
            GainLineCurve.CoordinateSystem = freqSys;
            GainLineCurve.DataList = gaindata;
            curve.Parent.AddCurve(GainLineCurve);

            //draws curve
            if (testData.ColorAsOverlay)
                curve.Color = Color.Gray;  //if overlayed gray curve will be drawn
            else
                curve.Color = Color.FromArgb(testData.CurveColor);
            GainLineCurve.Color = curve.Color;


            // With a null or empty point list ReugValue keeps its sentinel, the test's REUGValue
            // receives double.MaxValue, and UpdateCurve applies no offset.
            if(reug != null && reug.Count>0)
                ComputeTargetCurveForReugCoordinates(reug);

            ((InputOutputTest)e).REUGValue = this.ReugValue;

            UpdateCurve();
        }

        /// <summary>
        /// Puts the gain curve on the main curve's coordinate system, so sep is false. The gain
        /// curve is added only when the settings ask for gain values, and the main curve is removed
        /// again when showCurve is false.
        /// </summary>
        public GainTestView(TestData e, Curve o, int i, bool showCurve, bool showGain, List<XYPoint> reug) : base(e, o, i)
        {
            data = new List<XYPoint>();
            gaindata = new List<XYPoint>();
            tfdata = new List<XYPoint>();

            gLCF = true;
            gHCF = true;

            sep = false;
            FlagshowCurve = showCurve;
            FlagShowGainCurve = showGain;

            curve.DataList = data;

            freqSys = o.CoordinateSystem;

            // draws gain curve
            GainLineCurve = curve.Parent.NewCurve<LineCurve>();
            GainLineCurve.CoordinateSystem = freqSys;
            GainLineCurve.DataList = gaindata;
            if (((TestSetupInputOutput)testData.Settings).ShowGainValues)
                curve.Parent.AddCurve(GainLineCurve);

            if (!FlagshowCurve)
                curve.Parent.RemoveCurve(curve);

            //draws curve
            if (testData.ColorAsOverlay)
                curve.Color = Color.Gray;  //if overlayed gray curve will be drawn
            else
                curve.Color = Color.FromArgb(testData.CurveColor);
            GainLineCurve.Color = curve.Color;

            if(reug != null && reug.Count>0)
                ComputeTargetCurveForReugCoordinates(reug);

            ((InputOutputTest)e).REUGValue = this.ReugValue;

            UpdateCurve();
        }

        /// <summary>
        /// (Not valid for thisd class override)
        /// </summary>
        /// <param name="e"></param>
        public void OnCurveAttached(Curve e)
        {
        }

        /// <summary>
        /// Stores the two flags only; nothing here redraws or changes which curves are shown.
        /// </summary>
        public void SetMainAndGainVisibility(bool flag1, bool flag2)
        {
            this.gLCF = flag1;
            this.gHCF = flag2;
        }

        /// <summary>
        /// Copies the reference points into x and y arrays, interpolates them at the test frequency
        /// and stores the result in ReugValue. The third Interpolation argument is passed as given.
        /// A frequency of zero leaves ReugValue at its sentinel.
        /// </summary>
        private void ComputeTargetCurveForReugCoordinates(List<XYPoint> reug)
        {
            double[] xArrayR = new double[reug.Count];
            double[] yArrayR = new double[reug.Count];

            for (int i = 0; i < reug.Count; i++)
            {
                xArrayR[i] = reug[i].X;
                yArrayR[i] = reug[i].Y;
            }

            if (reug.Count > 0 && ((InputOutputTest)testData).Frequency != 0) //if data.count == 0, that will cause exception
            {
                Interpolation interpolationCurveR = new Interpolation(xArrayR, yArrayR, 3);
                this.ReugValue = interpolationCurveR[((InputOutputTest)testData).Frequency];
            }
        }

        /// <summary>
        /// Clears curve data
        /// </summary>
        public override void ClearCurve() 
        {
            // Empties the point lists attached to both curves; DataChanged is not called here.
            curve.DataList.Clear();      //delete the points from curve
            GainLineCurve.DataList.Clear();
        }

        private bool GainCurvesHidden 
        {
            get { return gain_curves_hidden; }
        }

        /// <summary>
        /// Redraws only when the value actually changes, so repeating the same value does nothing.
        /// </summary>
        public void SetExternallyHidden(bool value)
        {
            if (gain_curves_hidden != value)
            {
                gain_curves_hidden = value;
                UpdateCurve(); 
            }
        }

        /// <summary>
        /// Draws test curve
        /// Just smooth data and put it to the data curve
        /// </summary>
        public override void UpdateCurve() 
        {

            // Locking this instance stops two UpdateCurve calls, or other code locking this
            // object, from writing the same lists at once.
            lock (this)
            {

              try
                {
                    // The same hidden state is applied to both curves: either the test data hides
                    // them or SetExternallyHidden has set gain_curves_hidden to true.
                    curve.Hidden = GainLineCurve.Hidden = (testData.HideCurve || this.GainCurvesHidden);
                    //draws curve
                    if (testData.ColorAsOverlay)
                        curve.Color = Color.Gray;  //if overlayed gray curve will be drawn
                    else
                        curve.Color = Color.FromArgb(testData.CurveColor);
                    GainLineCurve.Color = curve.Color;



                    // Both series are smoothed on every call with the same smoothing index, one
                    // from the test's measurement data and one from its gain data.
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, testData.MeasurementData, ref data);
                    SmoothDataIntensity(testData.Settings.SmoothingIndex, ((InputOutputTest)testData).GainData, ref gaindata);

                    // When a reference value exists, both curves are shifted down by it. Example:
                    // with ReugValue 20, a gain point (1000, 35) becomes (1000, 15), and the
                    // intensity point at the same index also loses 20.
                    if (this.ReugValue != double.MaxValue)
                    {
                        // The loop uses the gain list's count to index data as well, so data must
                        // hold at least as many points. Any exception aborts the rest of the
                        // update in the empty catch below, skipping the DataChanged calls.
                        for (int w = 0; w < gaindata.Count; w++)
                        {
                            XYPoint gnewPt = new XYPoint(gaindata[w].X, gaindata[w].Y - this.ReugValue);
                            gaindata[w] = gnewPt;

                            XYPoint mnewPt = new XYPoint(data[w].X, data[w].Y - this.ReugValue);
                            data[w] = mnewPt;
                        }
                    }

                    // Only the main curve becomes dotted for an unknown recording method; the gain
                    // curve keeps its style, and other methods don't reset it here.
                    if (testData.CurveRecordedMethod == RecordedMethod.Unknown)
                        ((LineCurve)(curve)).LineStyle = LineStyle.Dotted;

                    // Both curves are notified only after smoothing and offsetting have finished.
                    curve.DataChanged();
                    GainLineCurve.DataChanged();
                }
                catch
                {
                    //do nothing 
                }
            }
        }

        /// <summary>
        /// true removes the main intensity curve and leaves the gain curve; false removes the gain
        /// curve. Neither branch adds a curve back.
        /// </summary>
        public override void AddRemoveCurves(bool show_intensity)
        {
            if (show_intensity)
            {
                curve.Parent.RemoveCurve(curve);
            }
            else
            {
                curve.Parent.RemoveCurve(GainLineCurve);
            }

        }

        public override bool HighlightCurve
        {
            set
            {
                // Turning highlighting on styles only the main curve: width 3, a marked label with
                // orange fill at alpha 50, and a fixed text box. Turning it off resets both curves
                // to width 1 with unmarked, floating labels.
                if (value)
                {
                    ((LineCurve)curve).LineWidth = 3.0f;
                    ((LineCurve)curve).CurveTextMarker.Marked = true;
                    ((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Fixed;
                }
                else
                {
                    ((LineCurve)curve).LineWidth = 1.0f;
                    ((LineCurve)curve).CurveTextMarker.Marked = false;
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Floating;

                    ((LineCurve)GainLineCurve).LineWidth = 1.0f;
                    ((LineCurve)GainLineCurve).CurveTextMarker.Marked = false;
                    ((LineCurve)GainLineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Floating;

                }

                // With separate systems, the main curve's coordinate system follows the highlight
                // and freqSys is unmarked; otherwise the gain curve is highlighted the same way as
                // the main curve.
                if (sep)
                {
                    curve.CoordinateSystem.Marked = value;
                    freqSys.Marked = false;
                }
                else
                    HighlightAdditionalCurve(GainLineCurve, value);


            }
        }

        public override Curve HighlightedCurve
        {
            get
            {
                // The main curve wins when both qualify; a curve counts only if it is visible,
                // still on its parent and its label is marked.
                if ((curve != null) && !((LineCurve)(curve)).Hidden && curve.Parent.CurveExist(curve) && ((LineCurve)(curve)).CurveTextMarker.Marked) 
                    return curve;
                if ((GainLineCurve != null) && !((LineCurve)(GainLineCurve)).Hidden && GainLineCurve.Parent.CurveExist(GainLineCurve) && ((LineCurve)(GainLineCurve)).CurveTextMarker.Marked) 
                    return GainLineCurve;

                return null;
            }
        }

        /// <summary>
        /// Acts only when given the gain curve itself, by reference comparison; the parameter hides
        /// the curve field inside this method.
        /// </summary>
        public override void HighlightAdditionalCurve(Curve curve, bool value)
        {
            if (curve == GainLineCurve)
            {
                if (value)
                {
                    // The gain's coordinate system is unmarked first. With sep set it is freqSys,
                    // the same system in the first constructor, and the block below then marks it
                    // again.
                    curve.CoordinateSystem.Marked = false;
                    ((LineCurve)GainLineCurve).LineWidth = 3.0f;
                    ((LineCurve)GainLineCurve).CurveTextMarker.Marked = true;
                    ((LineCurve)GainLineCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)GainLineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Fixed;
                }
                else
                {
                    ((LineCurve)GainLineCurve).LineWidth = 1.0f;
                    ((LineCurve)GainLineCurve).CurveTextMarker.Marked = false;
                    ((LineCurve)GainLineCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Floating;
                }

                if (sep)
                {
                    freqSys.Marked = value;
                }
            }
        }


        public override Curve GainCurve
        {
            get 
            {
                return GainLineCurve;
            }
        }

        /// <summary>
        /// Returns an empty array when there is no gain curve, otherwise one element holding it.
        /// </summary>
        public override Curve[] GetAdditionalCurves()
        {
            Curve[] additionalCurves = new Curve[0];
            if (GainLineCurve != null)
            {
                additionalCurves = new Curve[1];
                additionalCurves[0] = GainLineCurve;
            }
            return additionalCurves;
        }

        public override bool CurveTextMarkerVisible
        {
            get { return((LineCurve)curve).TextMarkerVisible;}
            // Assignments have no effect; the getter reports the main curve's marker visibility.
            set 
            {
            }
        }

        /// <summary>
        /// Runs the base handling for the main curve first, then sets up the gain curve's label.
        /// </summary>
        public override void MakeCurveLabelsMovable(bool flag)
        {
            base.MakeCurveLabelsMovable(flag);

            InputOutputTest tdio = (InputOutputTest)this.TestData;

            if (GainLineCurve == null)
                return;

            // A stored gain label position is used only when a coordinate is above zero; the
            // marker is then placed there, and automatic placement is off while labels are
            // movable. Example: (0, 0) goes to the else branch, which only toggles movability.
            if (tdio.LabelGainCoordinates.X > 0 || tdio.LabelGainCoordinates.Y > 0)
            {
                // The type checks use exact GetType() equality, so a subclass of LineCurve or
                // BarCurve matches no branch and the label is left as it was.
                if (GainLineCurve.GetType() == typeof(LineCurve))
                {
                    ((LineCurve)GainLineCurve).CurveTextMarker.AutoMarkerPosition = (!flag);
                    ((LineCurve)GainLineCurve).CurveTextMarker.AutoMarkerStartPosition = (!flag);
                    ((LineCurve)GainLineCurve).CurveTextMarker.Position = new XYPoint(tdio.LabelGainCoordinates.X, tdio.LabelGainCoordinates.Y);
                    ((LineCurve)GainLineCurve).CurveTextMarker.XPositionMoveable = flag;
                    ((LineCurve)GainLineCurve).CurveTextMarker.YPositionMoveable = flag;
                    return;
                }
                else if (curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)GainLineCurve).CurveTextMarker.AutoMarkerPosition = (!flag);
                    ((BarCurve)GainLineCurve).CurveTextMarker.AutoMarkerStartPosition = (!flag);
                    ((BarCurve)GainLineCurve).CurveTextMarker.Position = new XYPoint(tdio.LabelGainCoordinates.X, tdio.LabelGainCoordinates.Y);
                    ((BarCurve)GainLineCurve).CurveTextMarker.XPositionMoveable = flag;
                    ((BarCurve)GainLineCurve).CurveTextMarker.YPositionMoveable = flag;
                    return;
                }
            }
            else
            {
                // Here the cast is chosen by the main curve's type and then applied to the gain
                // curve.
                if (curve.GetType() == typeof(LineCurve))
                {
                    ((LineCurve)GainLineCurve).CurveTextMarker.XPositionMoveable = flag;
                    ((LineCurve)GainLineCurve).CurveTextMarker.YPositionMoveable = flag;
                    return;
                }
                else if (curve.GetType() == typeof(BarCurve))
                {
                    ((BarCurve)GainLineCurve).CurveTextMarker.XPositionMoveable = flag;
                    ((BarCurve)GainLineCurve).CurveTextMarker.YPositionMoveable = flag;
                    return;
                }
            }
        }

    }
}
