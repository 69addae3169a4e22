/*
 * Builds the chart view for a test as a single line curve bound to curveMain, using the stored
 * color or gray when the test is shown as an overlay. The three-argument constructor creates and
 * registers the curve. The four-argument constructor chains to it, then overwrites the marker
 * label with a number and recomputes the points.
 */
using System.Collections.Generic;
using System.Drawing;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.HIT.TestUI;

namespace SmoothedCurves
{
    internal partial class SmoothedTestUI : TestUI
    {
        private List<XYPoint> curveMain;
        private List<XYPoint> curveAssist;
        private List<XYPoint> curvePlus;

        #region Constructors
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SmoothedTestUI(ZALNERO.HIT.TestData.TestData e, CoordinateSystem o, HITChart aa, int ab)
            : this(e, o, aa)
        {
            // Runs after the chained constructor, so the number replaces the handle string; an
            // argument of 12 shows as "12".
            curve.CurveTextMarker.Text = ab.ToString();
            UpdateCurve();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SmoothedTestUI(ZALNERO.HIT.TestData.TestData e, CoordinateSystem o, HITChart aa)
            : base(e, null)
        {
            curveMain   = new List<XYPoint>();
            curveAssist = new List<XYPoint>();
            curvePlus   = new List<XYPoint>();

            graph = aa;

            curve = aa.NewCurve<LineCurve>();
            curve.CoordinateSystem = o;
            curve.DataList = curveMain;

            // With no measurements yet, the label stays unset and no smoothing runs.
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
            // Size 8 is measured in pixels, not points, because of GraphicsUnit.Pixel.
            curve.CurveTextMarker.Font = new System.Drawing.Font(Static.Settings.Settings.Default.LabelsFontFamily, 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            aa.AddCurve(curve);
        }
        #endregion
    }
}
