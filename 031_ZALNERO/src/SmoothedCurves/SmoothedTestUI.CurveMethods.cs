/*
 * Keeps a single smoothed line curve in step with the test data. UpdateCurve recolors it, applies
 * the hide flag, re-smooths the measurements into curveMain and signals the change. HighlightCurve
 * draws the emphasized style only after UpdateFinallyCurve has set the finished flag, which needs
 * at least one measurement. No extra curves are reported to callers.
 */
using System.Drawing;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZALNERO.HIT.TestUI;

namespace SmoothedCurves
{
	internal partial class SmoothedTestUI
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ClearCurve()
		{
			// Empties the bound list in place and then takes the curve off the chart; ShowCurve
			// adds it back.
			curve.DataList.Clear();
            graph.RemoveCurve(curve);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void UpdateCurve()
		{
            // The instance lock serializes updates, so color, visibility and smoothing are applied
            // together.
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

                    curve.Hidden = testData.HideCurve;

                    // curveMain is passed by reference and is the list the constructor bound to
                    // the curve as DataList.
                    SmoothData(testData.Settings.SmoothingIndex, testData.MeasurementData, ref curveMain);

					curve.DataChanged();
				}
				catch
				{
				}
			}
		}

		#region ITestUI
        
        public override bool HighlightCurve
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
                // Both conditions are needed: a highlight request before the test finishes falls
                // through to the plain width-1 style.
                if (value && testData.TestIsFinished)
				{
					curve.LineWidth = 3;
					curve.CurveTextMarker.Marked = true;
					// Alpha 50 of 255 makes the orange fill behind the label faint.
					curve.CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
					curve.CurveTextMarker.TextBoxStyle = TextBoxStyle.FilledWithoutBorder;
					curve.CurveTextMarker.TextColor = curve.Color;
				}
				else
				{
					curve.LineWidth = 1;
					curve.CurveTextMarker.Marked = false;
					curve.CurveTextMarker.TextBoxStyle = TextBoxStyle.Invisible;
					curve.CurveTextMarker.TextColor = curve.Color;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Curve[] GetAdditionalCurves()
		{
			// Returns an empty array rather than null, so callers can loop over the result without
			// a check.
			return new Curve[0];
		}
        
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
            }
        }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void RemoveCurve()
		{
			RemoveFrequencyLines();
			graph.RemoveCurve(curve);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ShowCurve()
		{
			graph.AddCurve(curve);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void UpdateFinallyCurve(Curve e, Curve o)
        {
            // The curve arguments are ignored; only a non-empty measurement list marks the test
            // finished.
            if (testData.MeasurementData.Count > 0)
            {
                testData.TestIsFinished = true;
            }
        }
        #endregion
    }
}
