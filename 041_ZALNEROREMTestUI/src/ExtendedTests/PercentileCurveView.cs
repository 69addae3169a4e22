/*
 * Draws one test's smoothed measurement curve, a second line curve for its gain data on the same
 * plot and coordinate system, and a percentile analysis overlay attached to that plot. The
 * constructors create the gain curve, bind both curves to lists that UpdateCurve refills by
 * smoothing, and set colors. UpdateCurve chooses main or gain data from ShowCurveAsGain, applies
 * the HL conversion, switches the overlay view and tells both curves to redraw. ShowAsHL swaps the
 * main curve's data list between the smoothed SPL list and a converted copy, and keeps the overlay
 * in the same mode.
 */
using System.Collections.Generic;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace ExtendedTests
{
	internal class PercentileCurveView : ZALNERO.REM.TestUI.TestUI
	{
		private readonly ZenveNo.MelleFen.Curve gainCurve;

		/// <summary>
		/// Passed by ref to SmoothData in UpdateCurve; the main curve's DataList is set to this
		/// list in both constructors and whenever HL view is turned off, while HL view replaces it
		/// with a converted copy.
		/// </summary>
		private List<XYPoint> smoothedData = new List<XYPoint>();

		private List<XYPoint> smoothedGainData = new List<XYPoint>();

		/// <summary>
		/// Only the second constructor changes these flags; both default to showing the curve.
		/// </summary>
		private readonly bool showMainCurve = true;

		private readonly bool showGainCurve = true;

		private readonly ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay percentileOverlay;

		/// <summary>
		/// The test must be a REARTest or the cast throws; here the gain curve is always added to
		/// the plot, and smoothing only runs if measurement data already exists.
		/// </summary>
		public PercentileCurveView(ZALNERO.REM.TestData.TestData test, ZenveNo.MelleFen.Curve testCurve, ZenveNo.MelleFen.FilledCurveExtendedManager overlayManager) : base(test, testCurve)
		{
			percentileOverlay = new ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay(((ZALNERO.REM.TestData.REARTest)test).PercentileAnalysisData, ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay.ViewType.StandardView);
			percentileOverlay.Attach(curve.Parent, curve.CoordinateSystem, overlayManager);
			// Copies the inherited HL state so the overlay starts in the same SPL or HL mode as
			// the curve.
			percentileOverlay.ConversionSPLtoHL = conversionValuesSPLtoHL;
			percentileOverlay.ShowAsHL = showAsHL;
			curve.DataList = smoothedData;
			gainCurve = curve.Parent.NewCurve<ZenveNo.MelleFen.LineCurve>();
			gainCurve.CoordinateSystem = curve.CoordinateSystem;
			gainCurve.DataList = smoothedGainData;
			curve.Parent.AddCurve(1.0, gainCurve);
			if (testData.MeasurementData.Count > 0)
			{
				((LineCurve)curve).CurveTextMarker.Text = testData.GetCurveHandleString();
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
			// The gain curve always takes the main curve's color.
			gainCurve.Color = curve.Color;
		}

		/// <summary>
		/// The gain curve is created even when it is not added to the plot, so UpdateCurve and
		/// GainCurve still have an object to work on.
		/// </summary>
		public PercentileCurveView(ZALNERO.REM.TestData.TestData test, ZenveNo.MelleFen.Curve testCurve, int index, bool showMain, bool showGain, ZenveNo.MelleFen.FilledCurveExtendedManager overlayManager) : base(test, testCurve, index)
		{
			percentileOverlay = new ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay(((ZALNERO.REM.TestData.REARTest)test).PercentileAnalysisData, ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay.ViewType.StandardView);
			percentileOverlay.Attach(curve.Parent, curve.CoordinateSystem, overlayManager);
			showMainCurve = showMain;
			showGainCurve = showGain;
			curve.DataList = smoothedData;
			gainCurve = curve.Parent.NewCurve<ZenveNo.MelleFen.LineCurve>();
			gainCurve.CoordinateSystem = curve.CoordinateSystem;
			gainCurve.DataList = smoothedGainData;
			if (showGainCurve)
			{
				curve.Parent.AddCurve(1.0, gainCurve);
			}
			if (!showMainCurve)
			{
				curve.Parent.RemoveCurve(curve);
			}
			if (testData.ColorAsOverlay)
			{
				curve.Color = Color.Gray;
			}
			else
			{
				curve.Color = Color.FromArgb(testData.CurveColor);
			}
			gainCurve.Color = curve.Color;
			// Runs before the text markers are hidden, and runs even with no measurement data.
			UpdateCurve();
			if (!showMainCurve)
			{
				((LineCurve)curve).TextMarkerVisible = false;
			}
			if (!showGainCurve)
			{
				((LineCurve)gainCurve).TextMarkerVisible = false;
			}
		}

		public void SetCurveVisibility(bool showMain, bool showGain)
		{
		}

		public override void ShowAsHL(bool show, double[] conversionValues)
		{
			// If already in HL mode and asked for HL again, the data list is not swapped here;
			// UpdateCurve below still reconverts it.
			if (!(showAsHL && show))
			{
				if (show)
				{
					base.ShowAsHL(true, conversionValues);
					if (curve != null)
					{
						curve.DataList = ConvertSPLtoHL(smoothedData);
					}
				}
				else
				{
					if (curve != null)
					{
						curve.DataList = smoothedData;
					}
				}
			}
			showAsHL = show;
			// Called after showAsHL is set so ApplyHLConversion sees the new mode.
			UpdateCurve();
			percentileOverlay.ConversionSPLtoHL = conversionValues;
			percentileOverlay.ShowAsHL = show;
		}

		/// <summary>
		/// Builds a fresh converted list on each call; smoothedData itself stays in SPL.
		/// </summary>
		private void ApplyHLConversion()
		{
			if (showAsHL && curve != null)
			{
				curve.DataList = ConvertSPLtoHL(smoothedData);
			}
		}

		/// <summary>
		/// Detaching the main curve also detaches the percentile overlay; any other curve is only
		/// removed from its own plot.
		/// </summary>
		public void DetachCurve(ZenveNo.MelleFen.Curve curveToDetach)
		{
			if (curve == curveToDetach)
			{
				curve.Parent.RemoveCurve(curve);
				percentileOverlay.Dettach(curve.Parent);
			}
			else
			{
				curveToDetach.Parent.RemoveCurve(curveToDetach);
			}
		}

		public override void ClearCurve()
		{
			// Clears whichever list the main curve currently holds, the smoothed list or its HL
			// copy.
			curve.DataList.Clear();
			percentileOverlay.ClearCurve();
		}

		public sealed override void UpdateCurve()
		{
			// The lock serializes updates on this view; any exception inside is caught and
			// discarded.
			lock (this)
			{
				try
				{
					// Both curves share the single HideCurve setting.
					curve.Hidden = (gainCurve.Hidden = testData.HideCurve);
					bool colorAsOverlay = testData.ColorAsOverlay;
					if (colorAsOverlay)
					{
						curve.Color = Color.Gray;
					}
					else
					{
						curve.Color = Color.FromArgb(testData.CurveColor);
					}
					// At most one list is refreshed per call. Example: with ShowCurveAsGain true
					// and the gain curve visible, only smoothedGainData is recomputed and
					// smoothedData keeps its old values.
					if (!curve.Hidden && !testData.ShowCurveAsGain)
					{
						ZenveNo.HitRemCommon.HITREMTools.SmoothData(testData.Settings.SmoothingIndex, testData.MeasurementData, ref smoothedData);
					}
					else
					{
						if (!gainCurve.Hidden && testData.ShowCurveAsGain)
						{
							ZenveNo.HitRemCommon.HITREMTools.SmoothData(testData.Settings.SmoothingIndex, ((ZALNERO.REM.TestData.REARTest)testData).GainData, ref smoothedGainData);
						}
					}
					// This runs after smoothing, so when showing as HL the curve gets a
					// conversion of the new smoothed data.
					ApplyHLConversion();
					bool showCurveAsGain = testData.ShowCurveAsGain;
					if (showCurveAsGain)
					{
						percentileOverlay.View = ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay.ViewType.StandardViewGain;
					}
					else
					{
						percentileOverlay.View = ZenveNo.HitRemCommon.PercentileAnalysis.UI.PercentileAnalysisOverlay.ViewType.StandardView;
					}
					// Both curves are notified so the plot redraws whichever one changed.
					curve.DataChanged();
					gainCurve.DataChanged();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Removes one curve: the main curve when removeMain is true, otherwise the gain curve.
		/// </summary>
		public override void AddRemoveCurves(bool removeMain)
		{
			if (removeMain)
			{
				curve.Parent.RemoveCurve(curve);
			}
			else
			{
				curve.Parent.RemoveCurve(gainCurve);
			}
		}

		/// <summary>
		/// Highlighting sets width 3 and a translucent orange marker fill with alpha 50;
		/// unhighlighting sets width 1 and a transparent box but leaves the fill color as it was.
		/// </summary>
		public override void HighlightAdditionalCurve(ZenveNo.MelleFen.Curve additionalCurve, bool highlight)
		{
			LineCurve lineCurve = additionalCurve as LineCurve;
			if (lineCurve != null)
			{
				if (highlight)
				{
					lineCurve.LineWidth = 3f;
					lineCurve.CurveTextMarker.Marked = true;
					lineCurve.CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
					lineCurve.CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.SquaredCurved;
				}
				else
				{
					lineCurve.LineWidth = 1f;
					lineCurve.CurveTextMarker.Marked = false;
					lineCurve.CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.TransparentRectangle;
				}
				lineCurve.CurveTextMarker.TextColor = lineCurve.Color;
			}
		}

		public override bool HighlightCurve
		{
			set
			{
				bool value2 = value;
				if (value2)
				{
					((LineCurve)curve).LineWidth = 3f;
					((LineCurve)curve).CurveTextMarker.Marked = true;
					((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.SquaredCurved;
					((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
				}
				else
				{
					((LineCurve)curve).LineWidth = 1f;
					((LineCurve)curve).CurveTextMarker.Marked = false;
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = ZenveNo.MelleFen.TextBoxStyle.TransparentRectangle;
					((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
				}
				// The gain curve is highlighted or unhighlighted together with the main curve.
				HighlightAdditionalCurve(gainCurve, value);
			}
		}

		public override ZenveNo.MelleFen.Curve GainCurve
		{
			get
			{
				return gainCurve;
			}
		}

		/// <summary>
		/// The gain curve is the only additional curve this view reports.
		/// </summary>
		public override ZenveNo.MelleFen.Curve[] GetAdditionalCurves()
		{
			return new ZenveNo.MelleFen.Curve[]
			{
				gainCurve
			};
		}

		public override void DettachPercentiles()
		{
			percentileOverlay.Dettach(curve.Parent);
		}

		public override bool CurveTextMarkerVisible
		{
			get
			{
				return ((LineCurve)curve).TextMarkerVisible;
			}
		}

		public override ZenveNo.MelleFen.Curve HighlightedCurve
		{
			get
			{
				// The main curve wins if it is visible, still on the plot and marked; otherwise
				// the gain curve is checked the same way, and null means neither is highlighted.
				bool flag = curve != null && !curve.Hidden && curve.Parent.CurveExist(curve) && ((LineCurve)curve).CurveTextMarker.Marked;
				ZenveNo.MelleFen.Curve result;
				if (flag)
				{
					result = curve;
				}
				else
				{
					if (gainCurve != null && !gainCurve.Hidden && gainCurve.Parent.CurveExist(gainCurve) && ((LineCurve)gainCurve).CurveTextMarker.Marked)
					{
						result = gainCurve;
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
		}
	}
}
