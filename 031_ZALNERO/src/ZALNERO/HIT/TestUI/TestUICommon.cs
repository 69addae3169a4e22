/*
 * Draws one test as a plain line curve bound to the curveCommon list. Unlike the smoothed
 * variants, UpdateCurve only refreshes color and visibility and never recomputes points. The text
 * marker is driven through CurveTextMarkerVisible, whose setter resets the label to the handle
 * string, styles it with the curve color and calls UpdateCurve again. Because of this, the
 * print-order constructor must set visibility before it writes its number. ShowCurve and
 * RemoveCurve go through graph and do nothing while it is null.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace ZALNERO.HIT.TestUI
{
	/// <summary>
	/// TestUI for the Common report
	/// </summary>
	public class TestUICommon : TestUI
	{
		#region Private data
        /// <summary>
        /// Bound to the curve as DataList in the constructor; ClearCurve empties it, and the marker
        /// setter checks its count.
        /// </summary>
        private List<XYPoint> curveCommon;
        #endregion

        /// <summary>
        /// The marker is switched on, which sets the label to the handle string, and the label then
        /// shows the print order number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TestUICommon(TestData.TestData testdata, CoordinateSystem coord, HITChart graph, int printOrder)
            : this(testdata, coord, graph)
        {
            // Comes first because the setter overwrites the label with the handle string; the next
            // line then replaces it with the print order, so 4 shows as "4".
            CurveTextMarkerVisible=true;

            curve.CurveTextMarker.Text = printOrder.ToString();
            UpdateCurve();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TestUICommon(TestData.TestData testdata, CoordinateSystem coord, HITChart graph)
			: base(testdata, null)
		{
            curveCommon = new List<XYPoint>();
            curve = graph.NewCurve<LineCurve>();
			curve.CoordinateSystem = coord;
			curve.DataList = curveCommon;

			// Without measurements, the label is left unset here.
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
            curve.CurveTextMarker.Font = new System.Drawing.Font(Static.Settings.Settings.Default.LabelsFontFamily, 8, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            
            // Line style is set only here; UpdateCurve does not touch it.
            curve.LineStyle = LineStyle.World;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ClearCurve()
		{
			curve.DataList.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateCurve()
		{
            lock (this)
            {
                try
                {
					if (testData.ColorAsOverlay)
					{
						curve.Color = Color.Gray;
					}
					else
					{
						curve.Color = Color.FromArgb(testData.CurveColor);
					}

                    // Only color and the hide flag are refreshed; the points in curveCommon stay
                    // as they are when DataChanged is raised.
                    curve.Hidden = testData.HideCurve;

					curve.DataChanged();
				}
				catch
				{
                }
			}
		}

		/// <summary>
		/// When called, this test will highlight its curve
		/// </summary>
		public override bool HighlightCurve
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Unlike the smoothed variants, the highlight does not wait for a finished test
				// and leaves the marker fill and text style alone.
				if (value)
				{
					curve.LineWidth = 3;
					curve.CurveTextMarker.Marked = true;
				}
				else
				{
					curve.LineWidth = 1;
					curve.CurveTextMarker.Marked = false;
				}
			}
		}

		/// <summary>
		/// Returns any additional curves that might be drawn by the test (apart from the main curve).
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Curve[] GetAdditionalCurves()
		{
			return new Curve[0];
		}


		/// <summary>
		/// Gets or sets the visibility of the text marker for this curve
		/// </summary>
		public override bool CurveTextMarkerVisible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return curve.TextMarkerVisible;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
                curve.CurveTextMarker.Text = testData.CurveHandleString;
				curve.CurveTextMarker.Color = curve.Color;
				curve.CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledWithBorder;
				// A curve with no points never shows its marker, whatever value is requested.
				if (curve.DataList.Count > 0)
				{
					curve.TextMarkerVisible = value;
				}
				else
				{
					curve.TextMarkerVisible = false;
				}
				// Ends with UpdateCurve, which reapplies color and the hide flag and raises
				// DataChanged.
				UpdateCurve();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ShowCurve()
		{
			if (graph != null)
			{   
				graph.AddCurve(curve);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RemoveCurve()
		{
			if (graph != null)
			{
				graph.RemoveCurve(curve);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateFinallyCurve(Curve lowerCurve, Curve uppercurve)
		{
		}

	}
}
