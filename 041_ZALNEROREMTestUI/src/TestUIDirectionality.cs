/*
 * Draws a directionality test as three line curves on one chart: the main measurement plus its
 * front and back parts, each fed from its own smoothed copy of the test's data. The interactive
 * constructor creates the front and back curves on the main curve's parent and binds every curve
 * to a list field. UpdateCurve then refills those lists by smoothing the test's three measurement
 * lists with the test's smoothing index, and tells each curve its data changed. Hiding, colouring
 * and highlighting are applied to all three curves together, while removal and the
 * highlighted-curve query are keyed to the main curve.
 */
using System;
using System.Collections.Generic;
using ZenveNo.MelleFen;
using ZALNERO.REM.TestData;
using System.Drawing;
using ZenveNo.HitRemCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// The test UI class for the directionality test
    /// </summary>
    public class TestUIDirectionality : TestUI
    {
        /// <summary>
        /// The three curves hold these list objects as their DataList, so UpdateCurve refills them
        /// and ClearCurve empties them without touching the test's own measurement data.
        /// </summary>
        List<XYPoint> smoothedMeasurementData = new List<XYPoint>();
        List<XYPoint> smoothedMeasurementDataFront = new List<XYPoint>();
        List<XYPoint> smoothedMeasurementDataBack = new List<XYPoint>();

        /// <summary>
        /// Only the interactive constructor creates these curves; the print constructor leaves both
        /// null, which is why removal, clearing and label code check them for null.
        /// </summary>
        LineCurve CurveFront;
        LineCurve CurveBack;


        public TestUIDirectionality(TestData.TestData testdata, Curve Curve)
          : base(testdata, Curve)
        {

            // The cast throws InvalidCastException unless the test data is a DirectionalityTest,
            // so other test types are rejected before any curve is created.
            DirectionalityTest test = (DirectionalityTest)testdata;

            ((LineCurve)curve).CurveTextMarker.Font = new Font("Arial", 8.0f, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);


            
            // Front and back curves are created on the main curve's parent and share its
            // coordinate system and label font. They are added at 1.0 before UpdateCurve can run,
            // since UpdateCurve dereferences both.
            CurveFront = curve.Parent.NewCurve<LineCurve>();
            CurveFront.CoordinateSystem = curve.CoordinateSystem;
            CurveFront.DataList = smoothedMeasurementDataFront;
            CurveFront.Parent.AddCurve(1.0, CurveFront);
            CurveFront.CurveTextMarker.Font = ((LineCurve)curve).CurveTextMarker.Font;
            CurveBack = curve.Parent.NewCurve<LineCurve>();
            CurveBack.CoordinateSystem = curve.CoordinateSystem;
            CurveBack.DataList = smoothedMeasurementDataBack;
            CurveBack.Parent.AddCurve(1.0, CurveBack);
            CurveBack.CurveTextMarker.Font = ((LineCurve)curve).CurveTextMarker.Font;

            // The main curve shows the smoothed copy, not testData.MeasurementData directly.
            curve.DataList = smoothedMeasurementData;

            // With no measurement points, the label text stays unset and no smoothing runs, so the
            // lists stay empty until UpdateCurve is called.
            if (testData.MeasurementData.Count > 0)
            {
                ((LineCurve)curve).CurveTextMarker.Text = testData.GetCurveHandleString();
                UpdateCurve();
            }

            // Only the main curve is coloured here; UpdateCurve later colours all three curves the
            // same way.
            if (testData.ColorAsOverlay)
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb(testData.CurveColor);
            }
            // The dotted style tells the back curve apart from the front curve, which keeps the
            // default style.
            CurveBack.LineStyle = LineStyle.Dotted;
        }

        /// <summary>
        /// The test UI class for the directionality test in print mode
        /// </summary>
        /// <param name="testdata"></param>
        /// <param name="Curve"></param>
        /// <param name="printnumber"></param>
        public TestUIDirectionality(TestData.TestData testdata, Curve Curve, int printnumber)
          : base(testdata, Curve, printnumber)
        {
            // Print mode binds only the main curve; no front or back curve is created.
            curve.DataList = smoothedMeasurementData;
            if (testData.ColorAsOverlay)
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb(testData.CurveColor);
            }
            ((LineCurve)curve).LineStyle = LineStyle.Solid;
            UpdateCurve();
            // Setting this property labels the main curve with the print number and calls
            // UpdateCurve again.
            if (testdata.MeasurementData.Count > 0)
                CurveTextMarkerVisible = true;
        }

        /// <summary>Where desired highlights and desights a dditional curves</summary>
        /// <param name="curve"></param>
        /// <param name="highlight"></param>
        public override void HighlightAdditionalCurve(Curve curve, bool highlight)
        {
        }


        /// <summary>
        /// Entfernt die angegebene Curve
        /// </summary>
        /// <param name="Curve"> The Curve to remove</param>
        public void RemoveCurve(Curve Curve)
        {
            // Acts only when the given curve is this instance's main curve; passing a front or
            // back curve removes nothing.
            if (curve == Curve)
            {
                curve.Parent.RemoveCurve(curve);
                if (CurveFront != null)
                    curve.Parent.RemoveCurve(CurveFront);
                if (CurveBack != null)
                    curve.Parent.RemoveCurve(CurveBack);
            }
        }


        /// <summary>
        /// Clears the Curve
        /// </summary>
        public override void ClearCurve()
        {
            // Empties the smoothed lists the curves display; the next UpdateCurve refills them
            // from the test data.
            curve.DataList.Clear();
            if (CurveFront != null)
                CurveFront.DataList.Clear();
            if (CurveBack != null)
                CurveBack.DataList.Clear();
        }

        /// <summary>
        /// Highlights the curve as specified
        /// </summary>
        public override bool HighlightCurve
        {
            set
            {
                // Both branches set width, mark flag, text box style and text colour on all three
                // curves. The orange fill is written only when highlighting, and unhighlighting
                // switches to the transparent text box style instead.
                if (value)
                {
                    ((LineCurve)curve).LineWidth = 3.0f;
                    ((LineCurve)curve).CurveTextMarker.Marked = true;
                    //Mark
                    ((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.MarkedBanner;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
                    //FrontCurve
                    CurveFront.LineWidth = 3.0f;
                    CurveFront.CurveTextMarker.Marked = true;
                    //Mark
                    CurveFront.CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    CurveFront.CurveTextMarker.TextBoxStyle = TextBoxStyle.MarkedBanner;
                    // Front and back labels take the main curve's colour, which UpdateCurve keeps
                    // equal to their own.
                    CurveFront.CurveTextMarker.TextColor = this.curve.Color;
                    //BackCurve
                    CurveBack.LineWidth = 3.0f;
                    CurveBack.CurveTextMarker.Marked = true;
                    //Mark
                    CurveBack.CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
                    CurveBack.CurveTextMarker.TextBoxStyle = TextBoxStyle.MarkedBanner;
                    CurveBack.CurveTextMarker.TextColor = this.curve.Color;
                }
                else
                {
                    ((LineCurve)curve).LineWidth = 1.0f;
                    ((LineCurve)curve).CurveTextMarker.Marked = false;
                    ((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.TransparentBackground;
                    ((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
                    CurveFront.LineWidth = 1.0f;
                    CurveFront.CurveTextMarker.Marked = false;
                    CurveFront.CurveTextMarker.TextBoxStyle = TextBoxStyle.TransparentBackground;
                    CurveFront.CurveTextMarker.TextColor = this.curve.Color;
                    CurveBack.LineWidth = 1.0f;
                    CurveBack.CurveTextMarker.Marked = false;
                    CurveBack.CurveTextMarker.TextBoxStyle = TextBoxStyle.TransparentBackground;
                    CurveBack.CurveTextMarker.TextColor = this.curve.Color;

                }
            }
        }

        /// <summary>Returns any additional curves which should be heightlighted</summary>
        /// <returns>A list of curves which should be hightlighted</returns>
        public override Curve[] GetAdditionalCurves()
        {
            // Always two entries, front then back; in print mode both are null.
            Curve[] additionalCurves = new Curve[2];

            additionalCurves[0] = CurveFront;
            additionalCurves[1] = CurveBack;
            return additionalCurves;
        }

        /// <summary>
        /// Gets or sets whether the curves' name label should be visible on the curve
        /// </summary>
        public override bool CurveTextMarkerVisible
        {
            get
            {
                return ((LineCurve)this.curve).TextMarkerVisible;

            }
            set
            {
               // A print number other than Int32.MinValue, the base default when none was given,
               // replaces the label text. Example: printNumber 3 sets the main label to "3", and
               // sets the front and back labels too when those curves exist and have points.
               if (printNumber != System.Int32.MinValue)
               {
                ((LineCurve)this.curve).CurveTextMarker.Text = printNumber.ToString();
                if(CurveFront != null && CurveFront.DataList.Count > 0)
                CurveFront.CurveTextMarker.Text = printNumber.ToString();
               }

               if (printNumber != System.Int32.MinValue)
               {
                   ((LineCurve)this.curve).CurveTextMarker.Text = printNumber.ToString();
                   if(CurveBack != null && CurveBack.DataList.Count > 0)
                   CurveBack.CurveTextMarker.Text = printNumber.ToString();
               }
               ((LineCurve)this.curve).TextMarkerVisible = value;
               // Re-smooths and redraws after the visibility change.
               this.UpdateCurve();
            }
        }

        /// <summary>
        /// Returns the highlighted curve or null if no curve is highlighted or the test is not visible
        /// </summary>
        public override Curve HighlightedCurve
        {
            // The conditions run left to right, so a null curve stops before the cast. To be
            // returned, the curve must be shown, still registered with its parent, and marked by
            // HighlightCurve.
            get
            {
                // return the curve only if it is visible and marked
                if (curve != null && !((LineCurve)curve).Hidden && curve.Parent.CurveExist(curve) &&
                    ((LineCurve)curve).CurveTextMarker.Marked)
                {
                    return curve;
                }
                return null;
            }
        }

        /// <summary>
        /// Sets the Coordinates from the CurveMarker
        /// </summary>
        public override void MakeCurveLabelsMovable(bool action)
        {
            // The base positions only the main curve's label; the front and back labels are left
            // as they are.
            base.MakeCurveLabelsMovable(action);
            DirectionalityTest test = (DirectionalityTest)this.TestData;
        }

        /// <summary>
        /// Update alle Kurven TestUIDirectionality
        /// </summary>
        public override void UpdateCurve()
        {
            // Locking on the instance keeps two UpdateCurve calls from smoothing into the same
            // lists at once.
            lock (this)
            {
                // Any exception ends the update silently and skips the remaining steps.
                try
                {
                    // The test's hide flag applies to all three curves together.
                    this.curve.Hidden = testData.HideCurve;
                    this.CurveFront.Hidden = testData.HideCurve;
                    this.CurveBack.Hidden = testData.HideCurve;

                    if (testData.ColorAsOverlay)
                    {
                        curve.Color = Color.Gray;
                        CurveFront.Color = Color.Gray;
                        CurveBack.Color = Color.Gray;
                    }
                    else
                    {
                        curve.Color = Color.FromArgb(testData.CurveColor);
                        CurveFront.Color = Color.FromArgb(testData.CurveColor);
                        CurveBack.Color = Color.FromArgb(testData.CurveColor);
                    }

                    DirectionalityTest diresd = (DirectionalityTest)this.testData;

                    
                  // Each list is smoothed with the same SmoothingIndex from the test settings and
                  // written through ref into the field its matching curve was bound to.
                  HITREMTools.SmoothData(testData.Settings.SmoothingIndex, diresd.MeasurementData, ref smoothedMeasurementData);
                  HITREMTools.SmoothData(testData.Settings.SmoothingIndex, diresd.MeasurementDataFront, ref smoothedMeasurementDataFront);
                    HITREMTools.SmoothData(testData.Settings.SmoothingIndex, diresd.MeasurementDataBack, ref smoothedMeasurementDataBack);
                    ((LineCurve)this.curve).DataChanged();
                    this.CurveFront.DataChanged();
                    this.CurveBack.DataChanged();

                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Remove or add Gain Curves from charts
        /// </summary>
        public override void AddRemoveCurves(bool showAsGain)
        {
           
        }
    }
}
