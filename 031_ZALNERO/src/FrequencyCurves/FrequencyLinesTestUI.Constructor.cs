/*
 * Builds the chart view for one test: a line curve fed from the smoothed measurement list, plus a
 * filled overlay curve that shares its coordinate system and draws from two background lists. The
 * three-argument constructor does all the wiring and registers only the line curve with the chart.
 * The four-argument constructor chains to it, then replaces the marker label with a number. Color
 * is chosen here and again on every UpdateCurve, so gray overlay mode and the stored ARGB color
 * stay in step.
 */
using System.Collections.Generic;
using System.Drawing;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.HIT.TestUI;

namespace FrequencyCurves
{
    internal partial class FrequencyLinesTestUI : TestUI
    {
        /// <summary>
        /// Created from the same parent as the line curve and returned by GetAdditionalCurves.
        /// </summary>
        protected Curve OverlayCurve;
        private List<XYPoint> curveMain;
        private List<XYPoint> curveBackground2;
        private List<XYPoint> curveBackground;

        #region Constructors
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrequencyLinesTestUI(ZALNERO.HIT.TestData.TestData e, CoordinateSystem o, HITChart aa, int ab)
            : this(e, o, aa)
        {
            // Runs after the chained constructor, so the number replaces the handle string; for
            // example, 7 shows as "7".
            curve.CurveTextMarker.Text = ab.ToString();
            UpdateCurve();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrequencyLinesTestUI(ZALNERO.HIT.TestData.TestData e, CoordinateSystem o, HITChart aa)
            : base(e, null)
        {
            curveMain = new List<XYPoint>();
            curveBackground2 = new List<XYPoint>();
            curveBackground = new List<XYPoint>();

            graph = aa;

            curve = aa.NewCurve<LineCurve>();
            curve.CoordinateSystem = o;
            curve.DataList = curveMain;

            AddFrequencyLines();

            // Must come after the line curve exists, because it is created from that curve's
            // parent and copies its coordinate system.
            OverlayCurve = curve.Parent.NewCurve<FilledCurve>();
            OverlayCurve.CoordinateSystem = curve.CoordinateSystem;
            OverlayCurve.DataList = curveBackground;
            ((FilledCurve)OverlayCurve).DataList2 = curveBackground2;

            if (testData.MeasurementData.Count > 0)
            {
                curve.CurveTextMarker.Text = testData.CurveHandleString;
                UpdateCurve();
            }

            if (testData.ColorAsOverlay)
            {
                curve.Color = Color.Gray;
            }
            else
            {
                curve.Color = Color.FromArgb(testData.CurveColor);
            }
            // Alpha 50 of 255 keeps the curve's RGB but makes the overlay mostly transparent, so
            // it has to follow the color choice above.
            OverlayCurve.Color = Color.FromArgb(50, curve.Color);
            curve.CurveTextMarker.Font = new System.Drawing.Font(Static.Settings.Settings.Default.LabelsFontFamily, 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            aa.AddCurve(curve);
        }
        #endregion
    }
}
