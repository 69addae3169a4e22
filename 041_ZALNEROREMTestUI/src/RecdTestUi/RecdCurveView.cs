/*
 * Shows a RECD test on a graph as four line curves: the base curve for the RECD result, plus ear,
 * coupler and predicted curves added to the same parent graph with the same coordinate system.
 * Each curve is bound to one of the private point lists, which UpdateCurve refills by smoothing
 * the test's source lists and then calls DataChanged on each curve. The derived curves take their
 * colors from the base color at lower brightness, and their text markers are shown only when a
 * handle label exists and the curve has points. The constructors must set up all four curves
 * before UpdateCurve runs, because it touches each of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using ZALNERO.REM.TestData;
using ZALNERO.REM.TestUI;
using Common_Tools.UnitConversion;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.HitRemCommon;
using ZenveNo.MelleFen.Subwindows;
using REMCommon;
namespace RecdTestUi
{
	internal class RecdCurveView : TestUI
	{
		protected Curve EarCurve;

		protected Curve CouplerCurve;

		protected Curve PredictedCurve;

		/// <summary>
		/// Bound as the base curve's DataList in both constructors, so the graph draws whatever
		/// this list holds.
		/// </summary>
		private List<XYPoint> recdData;

		private List<XYPoint> predictedData;

		private List<XYPoint> earData;

		private List<XYPoint> couplerData;
		/// <summary>
		/// Always adds the predicted curve to the graph, dashed and at half brightness, and keeps
		/// the ear and coupler markers hidden until a handle string is returned.
		/// </summary>
		public RecdCurveView(ZALNERO.REM.TestData.TestData data, Curve graphCurve)
			: base(data, graphCurve)
		{
			recdData = new List<XYPoint>();
			predictedData = new List<XYPoint>();
			earData = new List<XYPoint>();
			couplerData = new List<XYPoint>();
			curve.DataList = recdData;
			// Sharing the base curve's coordinate system keeps the extra curves on the same axes
			// as the RECD result.
			PredictedCurve = curve.Parent.NewCurve<LineCurve>();
			PredictedCurve.CoordinateSystem = curve.CoordinateSystem;
			PredictedCurve.DataList = predictedData;
			((LineCurve)PredictedCurve).LineStyle = LineStyle.Dash;
			curve.Parent.AddCurve(PredictedCurve);
			EarCurve = curve.Parent.NewCurve<LineCurve>();
			EarCurve.CoordinateSystem = curve.CoordinateSystem;
			EarCurve.DataList = earData;
			curve.Parent.AddCurve(EarCurve);
			CouplerCurve = curve.Parent.NewCurve<LineCurve>();
			CouplerCurve.CoordinateSystem = curve.CoordinateSystem;
			CouplerCurve.DataList = couplerData;
			curve.Parent.AddCurve(CouplerCurve);
			// In overlay mode the base curve is gray, so the shaded ear, coupler and predicted
			// curves also become shades of gray.
			if (testData.ColorAsOverlay)
			{
				curve.Color = Color.Gray;
			}
			else
			{
				curve.Color = Color.FromArgb(testData.CurveColor);
			}
			// The brightness factors 0.8, 0.7 and 0.5 give ear, coupler and predicted
			// progressively different shades of the same base color.
			EarCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.8);
			CouplerCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.7);
			PredictedCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.5);
			((LineCurve)EarCurve).CurveTextMarker.Font = new Font(StringLookup2.ResourceStrings.GetString(52806), 8f, FontStyle.Bold, GraphicsUnit.Pixel);
			((LineCurve)EarCurve).TextMarkerVisible = false;
			((LineCurve)CouplerCurve).CurveTextMarker.Font = new Font(StringLookup2.ResourceStrings.GetString(52822), 8f, FontStyle.Bold, GraphicsUnit.Pixel);
			((LineCurve)CouplerCurve).TextMarkerVisible = false;
			// The first refresh runs when either the RECD list or the coupler list has points, so
			// a test with only coupler data is still drawn.
			if (testData.MeasurementData.Count > 0 || ((RECDTest)data).CouplerMeasurementData.Count > 0)
			{
				string earText = "";
				string couplerText = "";
				string recdText = "";
				((RECDTest)testData).GetCurveHandleString(ref earText, ref couplerText, ref recdText);
				// An empty handle string means no label, and the marker stays hidden.
				if (earText != "")
				{
					((LineCurve)EarCurve).CurveTextMarker.Text = earText;
					((LineCurve)EarCurve).TextMarkerVisible = true;
				}
				if (couplerText != "")
				{
					((LineCurve)CouplerCurve).CurveTextMarker.Text = couplerText;
					((LineCurve)CouplerCurve).TextMarkerVisible = true;
				}
				UpdateCurve();
			}
		}

		/// <summary>
		/// Unlike the other constructor, this one adds the predicted curve to the graph only when
		/// the test has predicted points and ShowPredictedCurve is set.
		/// </summary>
		public RecdCurveView(ZALNERO.REM.TestData.TestData data, Curve graphCurve, int curveIndex)
			: base(data, graphCurve, curveIndex)
		{
			recdData = new List<XYPoint>();
			predictedData = new List<XYPoint>();
			earData = new List<XYPoint>();
			couplerData = new List<XYPoint>();
			curve.DataList = recdData;
			PredictedCurve = curve.Parent.NewCurve<LineCurve>();
			PredictedCurve.CoordinateSystem = curve.CoordinateSystem;
			PredictedCurve.DataList = predictedData;
			((LineCurve)PredictedCurve).LineStyle = LineStyle.Dash;
			if (((RECDTest)data).PredictedCurve.Count > 0 && ((RECDTest)data).ShowPredictedCurve)
			{
				curve.Parent.AddCurve(PredictedCurve);
			}
			EarCurve = curve.Parent.NewCurve<LineCurve>();
			EarCurve.CoordinateSystem = curve.CoordinateSystem;
			EarCurve.DataList = earData;
			curve.Parent.AddCurve(EarCurve);
			CouplerCurve = curve.Parent.NewCurve<LineCurve>();
			CouplerCurve.CoordinateSystem = curve.CoordinateSystem;
			CouplerCurve.DataList = couplerData;
			curve.Parent.AddCurve(CouplerCurve);
			if (testData.ColorAsOverlay)
			{
				curve.Color = Color.Gray;
			}
			else
			{
				curve.Color = Color.FromArgb(testData.CurveColor);
			}
			EarCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.8);
			CouplerCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.7);
			if (testData.MeasurementData.Count > 0 || ((RECDTest)data).CouplerMeasurementData.Count > 0)
			{
				string earText = "";
				string couplerText = "";
				string recdText = "";
				((RECDTest)testData).GetCurveHandleString(ref earText, ref couplerText, ref recdText);
				if (earText != "")
				{
					((LineCurve)EarCurve).CurveTextMarker.Text = earText;
					((LineCurve)EarCurve).TextMarkerVisible = true;
				}
				if (couplerText != "")
				{
					((LineCurve)CouplerCurve).CurveTextMarker.Text = couplerText;
					((LineCurve)CouplerCurve).TextMarkerVisible = true;
				}
				// A predicted RECD result is drawn dashed. UpdateCurve resets the line to solid
				// only for the Measured method, so this style survives later refreshes.
				if (recdText != "" && testData.CurveRecordedMethod == RecordedMethod.Predicted)
				{
					((LineCurve)curve).LineStyle = LineStyle.Dash;
				}
				UpdateCurve();
				// The setter reloads the handle strings and calls UpdateCurve a second time.
				CurveTextMarkerVisible = true;
			}
		}

		public void HandleCurveChanged(Curve oldCurve, Curve newCurve)
		{
		}

		public Curve GetCouplerCurve()
		{
			return CouplerCurve;
		}

		public Curve GetPredictedCurve()
		{
			return PredictedCurve;
		}

		/// <summary>
		/// Empties the base, ear and coupler lists. The predicted list keeps its points.
		/// </summary>
		public override void ClearCurve()
		{
			curve.DataList.Clear();
			EarCurve.DataList.Clear();
			CouplerCurve.DataList.Clear();
		}

		public override void UpdateCurve()
		{
			// Locking on the instance keeps two refreshes from filling the lists at the same time.
			// Any exception is swallowed, so the steps after the failing one are skipped without
			// notice.
			lock (this)
			{
				try
				{
					curve.Hidden = testData.HideCurve;
					EarCurve.Hidden = testData.HideCurve;
					CouplerCurve.Hidden = testData.HideCurve;
					// Predicted visibility follows ShowPredictedCurve alone, not HideCurve.
					PredictedCurve.Hidden = !((RECDTest)testData).ShowPredictedCurve;
					if (testData.ColorAsOverlay)
					{
						curve.Color = Color.Gray;
					}
					else
					{
						curve.Color = Color.FromArgb(testData.CurveColor);
					}
					EarCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.8);
					CouplerCurve.Color = ZALNERO.HIT.HITCommon.ColorExtensions.SetBrightness(curve.Color, 0.7);
					// Each source list is smoothed with the test's SmoothingIndex into the list
					// that backs the matching curve.
					HITREMTools.SmoothData(testData.Settings.SmoothingIndex, testData.MeasurementData, ref recdData);
					HITREMTools.SmoothData(testData.Settings.SmoothingIndex, ((RECDTest)testData).EarMeasurementData, ref earData);
					HITREMTools.SmoothData(testData.Settings.SmoothingIndex, ((RECDTest)testData).CouplerMeasurementData, ref couplerData);
					HITREMTools.SmoothData(testData.Settings.SmoothingIndex, ((RECDTest)testData).PredictedCurve, ref predictedData);
					// Other recorded methods keep the line style they already have, such as the
					// dash set in the constructor.
					if (testData.CurveRecordedMethod == RecordedMethod.Measured)
					{
						((LineCurve)curve).LineStyle = LineStyle.Solid;
					}
					// The graph is told about the new data only after all four lists are filled.
					curve.DataChanged();
					EarCurve.DataChanged();
					CouplerCurve.DataChanged();
					PredictedCurve.DataChanged();
					// Markers on empty curves are hidden so that a label never appears without a
					// line.
					if (EarCurve.DataList.Count <= 0)
					{
						((LineCurve)EarCurve).TextMarkerVisible = false;
					}
					if (CouplerCurve.DataList.Count <= 0)
					{
						((LineCurve)CouplerCurve).TextMarkerVisible = false;
					}
					if (PredictedCurve.DataList.Count <= 0)
					{
						((LineCurve)PredictedCurve).TextMarkerVisible = false;
					}
				}
				catch
				{
				}
			}
		}

		public override void AddRemoveCurves(bool add)
		{
		}

		/// <summary>
		/// For true, every line goes back to width 1 and then the focused one is widened. For
		/// example, CurveInFocus Predicted gives the predicted curve width 3 and the rest width 1.
		/// For false, the predicted width is left unchanged. Both branches clear Marked on the base
		/// marker.
		/// </summary>
		public override bool HighlightCurve
		{
			set
			{
				if (value)
				{
					((LineCurve)curve).LineWidth = 1f;
					((LineCurve)curve).CurveTextMarker.Marked = false;
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Normal;
					((LineCurve)EarCurve).LineWidth = 1f;
					((LineCurve)CouplerCurve).LineWidth = 1f;
					((LineCurve)PredictedCurve).LineWidth = 1f;
					if (((RECDTest)testData).CurveInFocus == CurveTypeFocused.Predicted)
					{
						((LineCurve)PredictedCurve).LineWidth = 3f;
					}
					else if (((RECDTest)testData).CurveInFocus == CurveTypeFocused.Recd)
					{
						((LineCurve)curve).LineWidth = 3f;
						((LineCurve)EarCurve).LineWidth = 1f;
						((LineCurve)CouplerCurve).LineWidth = 1f;
					}
				}
				else
				{
					((LineCurve)curve).LineWidth = 1f;
					((LineCurve)curve).CurveTextMarker.Marked = false;
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Normal;
					((LineCurve)EarCurve).LineWidth = 1f;
					((LineCurve)CouplerCurve).LineWidth = 1f;
				}
			}
		}

		public override Curve HighlightedCurve
		{
			get
			{
				// The base curve counts as highlighted only if it is visible, still on its parent
				// graph, and its marker is marked.
				if (curve != null && !curve.Hidden && curve.Parent.CurveExist(curve) && ((LineCurve)curve).CurveTextMarker.Marked)
				{
					return curve;
				}
				return null;
			}
		}

		public override void HighlightAdditionalCurve(Curve additionalCurve, bool highlight)
		{
		}

		/// <summary>
		/// Always returns the curves in the order ear, coupler, predicted.
		/// </summary>
		public override Curve[] GetAdditionalCurves()
		{
			return new Curve[3]
			{
				EarCurve,
				CouplerCurve,
				PredictedCurve
			};
		}

		/// <summary>
		/// The getter reflects only the base curve's marker. The setter always hides that marker,
		/// so the getter returns false after any set.
		/// </summary>
		public override bool CurveTextMarkerVisible
		{
			get
			{
				return ((LineCurve)curve).TextMarkerVisible;
			}
			set
			{
				string earText = "";
				string couplerText = "";
				string recdText = "";
				((RECDTest)testData).GetCurveHandleString(ref earText, ref couplerText, ref recdText);
				((LineCurve)curve).CurveTextMarker.Text = recdText;
				((LineCurve)EarCurve).CurveTextMarker.Text = earText;
				((LineCurve)CouplerCurve).CurveTextMarker.Text = couplerText;
				((LineCurve)curve).TextMarkerVisible = false;
				// Ear and coupler markers take the requested visibility only when their curve has
				// points. Otherwise they are forced hidden.
				if (EarCurve.DataList.Count > 0)
				{
					((LineCurve)EarCurve).TextMarkerVisible = value;
				}
				else
				{
					((LineCurve)EarCurve).TextMarkerVisible = false;
				}
				if (CouplerCurve.DataList.Count > 0)
				{
					((LineCurve)CouplerCurve).TextMarkerVisible = value;
				}
				else
				{
					((LineCurve)CouplerCurve).TextMarkerVisible = false;
				}
				// Refreshes the data afterwards, which hides again any marker whose curve turned
				// out empty.
				UpdateCurve();
			}
		}
	}
}
