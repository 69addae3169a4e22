/*
 * Draws a response test on a chart as a response curve, an optional gain curve built from the
 * test's gain values, a percentile overlay, and dotted X grid lines at the reference frequencies.
 * Every public constructor chains into the four-argument one, which builds the response curve and
 * overlay; the other two then rebuild the gain curve and remove whichever curves should not be
 * shown. UpdateCurve smooths the measurement and gain data into the point lists that the curves
 * use as their data, then tells both curves to redraw. The highlight members switch line width,
 * marker style and axis marking between the response and gain curves.
 * TestUIResponseGainInputOutput holds no state.
 */
using System.Collections.Generic;
using System.Drawing;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;
using ZALNERO.HIT.SettingsData;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.HitRemCommon.PercentileAnalysis.UI;







namespace App.ResponseGain
{
	class ResponseGainCurveView : TestUI
	{
		#region Attributes

		/// <summary>
		/// Data list of the response curve; UpdateCurve refills it with smoothed measurement data.
		/// </summary>
		private List<XYPoint> responsePoints;
		/// <summary>
		/// Data list of the gain curve; UpdateCurve refills it with smoothed gain values.
		/// </summary>
		private List<XYPoint> gainPoints;
		private Curve gainCurve;
		private CoordinateSystem gainCoordinateSystem;
		/// <summary>
		/// Records whether the gain curve was put on the chart; set by the constructors.
		/// </summary>
		private bool gainCurveAdded;
		private bool responseCurveAdded;
		/// <summary>
		/// Retention wishes, set by the first and last constructors and by SetCurveRetention; the
		/// four-argument constructor defaults both to true.
		/// </summary>
		private bool keepResponseCurve;
		private bool keepGainCurve;
		private readonly PercentileAnalysisOverlay percentileOverlay;

		#endregion



		#region Constructors

		/// <summary>
		/// Builds the view with a numbered label, e.g. curveNumber 2 gives "2" on the response
		/// curve and "2 " plus the gain text on the gain curve. Any gain curve made by the chained
		/// constructor is replaced by one on the same axes. After UpdateCurve fills the data,
		/// curves that should not be shown are taken off the chart.
		/// </summary>
		public ResponseGainCurveView(ZALNERO.HIT.TestData.TestData data, CoordinateSystem coordinateSystem, HITChart chart, int curveNumber, bool showResponse, bool showGain, FilledCurveExtendedManager filledCurveManager)
				: this(data, coordinateSystem, chart, filledCurveManager)
		{
			keepResponseCurve = showResponse;
			keepGainCurve = showGain;
			((LineCurve)curve).CurveTextMarker.Text = curveNumber.ToString();
			if (((ResponseCurveTest)data).GainValues != null && ((ResponseCurveTest)data).GainValues.Count > 0
			) {
				gainCoordinateSystem = coordinateSystem;
				if (gainCurve != null)
					chart.RemoveCurve(gainCurve);
				gainCurve = chart.NewCurve<LineCurve>();
				gainCurve.DataList = gainPoints;
				gainCurve.CoordinateSystem = gainCoordinateSystem;
				gainCurve.Color = curve.Color;
				((LineCurve)gainCurve).CurveTextMarker.Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel);
				((LineCurve)gainCurve).CurveTextMarker.Text = curveNumber.ToString() + " " + ZALNERO.HIT.HITCommon.Properties.Resource.textGain;
				chart.AddCurve(gainCurve);
				responseCurveAdded = true;
				gainCurveAdded = true;
			}
			UpdateCurve();
			if (!showGain) {
				chart.RemoveCurve(gainCurve);
			}
			if (!keepResponseCurve) {
				chart.RemoveCurve(curve);
			}
		}

		/// <summary>
		/// Core setup, run first by every other constructor. The response curve is created and
		/// given its data list, but it is added to the chart only at the end, after the gain curve
		/// and the frequency grid lines. A gain curve is made here only when PrintOrder is above
		/// zero and gain values exist.
		/// </summary>
		public ResponseGainCurveView(ZALNERO.HIT.TestData.TestData data, CoordinateSystem coordinateSystem, HITChart chart, FilledCurveExtendedManager filledCurveManager)
				: base(data, null)
		{
			responsePoints = new List<XYPoint>();
			gainPoints = new List<XYPoint>();
			responseCurveAdded = true;
			keepResponseCurve = true;
			keepGainCurve = true;
			graph = chart;
			curve = chart.NewCurve<LineCurve>();
			curve.CoordinateSystem = coordinateSystem;
			curve.DataList = responsePoints;
			percentileOverlay = new PercentileAnalysisOverlay(((ResponseCurveTest)data).PercentileAnalysisData, PercentileAnalysisOverlay.ViewType.Normal);
			percentileOverlay.Attach(chart, coordinateSystem, filledCurveManager);
			((ResponseCurveTest)data).PercentileAnalysisData.CurveColor = testData.CurveColor;
			// With no measurement data yet, the marker text is left unset and no smoothing runs.
			if (testData.MeasurementData.Count > 0)
				{
					((LineCurve)curve).CurveTextMarker.Text = testData.CurveHandleString;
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
			((LineCurve)curve).CurveTextMarker.Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Pixel);
			if (data.PrintOrder > 0 && ((ResponseCurveTest)data).GainValues != null && ((ResponseCurveTest)data).GainValues.Count > 0
			) {
				gainCoordinateSystem = coordinateSystem;
				gainCurve = chart.NewCurve<LineCurve>();
				gainCurve.DataList = gainPoints;
				gainCurve.CoordinateSystem = gainCoordinateSystem;
				gainCurve.Color = curve.Color;
				((LineCurve)gainCurve).CurveTextMarker.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Pixel);
				((LineCurve)gainCurve).CurveTextMarker.Text = testData.CurveHandleString + " " + ZALNERO.HIT.HITCommon.Properties.Resource.textGain;
				chart.AddCurve(gainCurve);
				responseCurveAdded = true;
				gainCurveAdded = true;
				((LineCurve)gainCurve).TextMarkerVisible = true;
			}
			// Each reference frequency becomes one dotted vertical grid line on the response axes.
			foreach (int frequency in ((TestSetupCommon)data.Settings).ReferenceFrequencies.Frequency)
				coordinateSystem.XAxis.AddGridLines(LineStyle.Dot, new double[] { frequency });
			chart.AddCurve(curve);
		}

		/// <summary>
		/// Variant that draws the gain curve on its own axes (gainAxes). A gain curve is created
		/// here even when there are no gain values, and it is added to the chart only when showGain
		/// is true.
		/// </summary>
		public ResponseGainCurveView(ZALNERO.HIT.TestData.TestData data, CoordinateSystem coordinateSystem, HITChart chart, CoordinateSystem gainAxes, bool showResponse, bool showGain, FilledCurveExtendedManager filledCurveManager)
				: this(data, coordinateSystem, chart, filledCurveManager)
		{
			gainCoordinateSystem = gainAxes;
			if (gainCurve != null)
				chart.RemoveCurve(gainCurve);
			gainCurve = chart.NewCurve<LineCurve>();
			gainCurve.DataList = gainPoints;
			gainCurve.CoordinateSystem = gainAxes;
			gainCurve.Color = curve.Color;
			((LineCurve)gainCurve).CurveTextMarker.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Regular, GraphicsUnit.Pixel);
			if (showGain)
				chart.AddCurve(gainCurve);
			if (!showResponse)
				chart.RemoveCurve(curve);
			responseCurveAdded = showResponse;
			gainCurveAdded = showGain;
			UpdateCurve();
		}

		#endregion



		#region Public methods

		/// <summary>
		/// Only removes curves from the chart; passing true does not add a removed curve back.
		/// </summary>
		public void SetCurveRetention(bool showResponse, bool showGain)
		{
			keepResponseCurve = showResponse;
			keepGainCurve = showGain;
			if (!showGain)
				graph.RemoveCurve(gainCurve);
			if (!keepResponseCurve)
				graph.RemoveCurve(curve);
		}

		#endregion



		#region Overridden

		/// <summary>
		/// Clears the data of the response curve.
		/// </summary>
		public override void ClearCurve()
		{
			// Empties the response points and the overlay's data; the gain points are left as they
			// are.
			curve.DataList.Clear();
			percentileOverlay.ClearCurve();
		}

		/// <summary>
		/// Updates the response curve.
		/// </summary>
		public override void UpdateCurve()
		{
			// Locks on the view so that two updates cannot refill the shared point lists at the
			// same time.
			lock(this)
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
					if (gainCurve != null)
					{
						gainCurve.Color = curve.Color;
						gainCurve.Hidden = testData.HideCurve;
					}
					// Smoothing uses the test's SmoothingIndex for both series, so the response
					// and gain lines always use the same smoothing.
					SmoothData(testData.Settings.SmoothingIndex, testData.MeasurementData, ref responsePoints);
					SmoothData(testData.Settings.SmoothingIndex, ((ResponseCurveTest)testData).GainValues, ref gainPoints);
					// DataChanged is called only after both lists are filled, so each curve
					// redraws from complete data.
					curve.DataChanged();
					if (gainCurve != null)
					{
						gainCurve.DataChanged();
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Returns the highlighted curve.
		/// </summary>
		/// <returns> Returns the highlighted curve. </returns>
		public override Curve HighlightedCurve
		{
			// Checks the response marker first, so if both markers are marked the response curve
			// is returned.
			get
			{
				if (((LineCurve)curve).CurveTextMarker.Marked)
				{
					return curve;
				}
				else if (gainCurve != null && ((LineCurve)gainCurve).CurveTextMarker.Marked)
				{
					return gainCurve;
				}
				return null;
			}
		}

		/// <summary>
		/// Highlights the additional curve used to show ResponseGain and InputOutput.
		/// </summary>
		/// <param name="curve"> The curve to be highlighted. Must be ResponseGain or InputOutput curve. </param>
		/// <param name="finalHighlights">
		/// true if the finally highlight should be done, false otherwise (true allows calling
		/// HighlightCurve; false works only for highlighting the selected curve in detail).
		/// </param>
		public override void HighlightAdditionalCurve(Curve curve, bool finalHighlights)
		{
			// Any curve other than the gain curve is ignored.
			if (curve == gainCurve)
			{
				if (finalHighlights)
				{
					// Clearing the response highlight first also resets the gain curve's style, so
					// it must come before the gain styling below, or that styling would be undone.
					HighlightCurve = false;
					((LineCurve)gainCurve).LineWidth = 3.0F;
					((LineCurve)gainCurve).CurveTextMarker.Marked = true;
					((LineCurve)gainCurve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
					((LineCurve)gainCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Standard;
					gainCoordinateSystem.Marked = true;
				}
				else
				{
					((LineCurve)gainCurve).LineWidth = 1.0F;
					((LineCurve)gainCurve).CurveTextMarker.Marked = false;
					((LineCurve)gainCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.None;
					gainCoordinateSystem.Marked = false;
				}
			}
		}

		/// <summary>
		/// Sets whether the response curve is highlighted.
		/// </summary>
		public override bool HighlightCurve
		{
			set
			{
				// Highlighting only takes effect once the test is finished (see
				// UpdateFinallyCurve); otherwise every request, true or false, resets both curves
				// to plain style.
				if (value && testData.TestIsFinished)
				{
					((LineCurve)curve).LineWidth = 3.0F;
					((LineCurve)curve).CurveTextMarker.Marked = true;
					((LineCurve)curve).CurveTextMarker.FillColor = Color.FromArgb(50, Color.Orange);
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.Standard;
					((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
					// When the gain curve shares the response axes, as in the first two
					// constructors, it is unmarked first and marked again on the next line, so the
					// shared axes end up marked.
					if (gainCoordinateSystem != null)
						gainCoordinateSystem.Marked = false;
					curve.CoordinateSystem.Marked = true;
				}
				else
				{
					curve.CoordinateSystem.Marked = false;
					((LineCurve)curve).LineWidth = 1.0F;
					((LineCurve)curve).CurveTextMarker.Marked = false;
					((LineCurve)curve).CurveTextMarker.TextBoxStyle = TextBoxStyle.None;
					((LineCurve)curve).CurveTextMarker.TextColor = curve.Color;
					if (gainCurve != null)
					{
						((LineCurve)gainCurve).LineWidth = 1.0F;
						((LineCurve)gainCurve).CurveTextMarker.Marked = false;
						((LineCurve)gainCurve).CurveTextMarker.TextBoxStyle = TextBoxStyle.None;
					}
				}
			}
		}

		public override Curve[] GetAdditionalCurves()
		{
			// Always returns one slot; the slot is null when there is no gain curve.
			Curve[] curves = new Curve[1];
			if (gainCurve != null)
			{
				curves[0] = gainCurve;
			}
			return curves;
		}

		/// <summary>
		/// Takes the percentile overlay off the chart that holds the response curve.
		/// </summary>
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
			// Setting has no effect; visibility is read from the response curve's marker.
			set
			{
			}
		}

		/// <summary>
		///     Removes the curve from the view and deletes its data.
		/// </summary>
		public override void RemoveCurve()
		{
			// Removes the frequency grid lines and the overlay before the curves. The gain curve
			// is removed through the stored chart, while the response curve is removed through the
			// chart read from its Parent before ClearCurve empties its data.
			RemoveFrequencyLines();
			percentileOverlay.Dettach(curve.Parent);
			if (gainCurve != null)
				graph.RemoveCurve(gainCurve);
			HITChart gr = (HITChart)curve.Parent;
			ClearCurve();
			gr.RemoveCurve(curve);
		}

		/// <summary>
		/// Displays the curve.
		/// </summary>
		public override void ShowCurve()
		{
			// Re-adds only the response curve; the gain curve is not shown again.
			graph.AddCurve(curve);
		}

		/// <summary>
		/// Sets the property TestIsFinished to true if measurement data are present.
		/// </summary>
		/// <param name="parCurveGain">Response Gain curve</param>
		/// <param name="parCurveInpOut">Input output curve</param>
		public override void UpdateFinallyCurve(Curve parCurveGain, Curve parCurveInpOut)
		{
			// Both curve parameters are ignored; the test counts as finished once any measurement
			// point exists, which then allows HighlightCurve to highlight.
			if (testData.MeasurementData.Count > 0)
			{
				testData.TestIsFinished = true;
			}
		}

		/// <summary>
		/// Method to allow making the curve 'marker' movable through user interface.
		/// </summary>
		/// <param name="value">true if movable, false otherwise</param>
		public override void MakeCurveLabelsMovable(bool value)
		{
			// The base call handles the response label; this method then handles only the gain
			// label.
			base.MakeCurveLabelsMovable(value);
			ResponseCurveTest responseCurveTest = (ResponseCurveTest)TestData;

			if (gainCurve != null)
			{
				// if ResponseGain marker coordinates are stored, use them as Start marker position
				if (responseCurveTest.LabelGainCoordinates.X > 0 ||
					responseCurveTest.LabelGainCoordinates.Y > 0)
				{
					// Stored coordinates count as present when either value is positive, e.g. (0,
					// 12) is used but (0, 0) is not. When labels are made movable, automatic
					// placement is turned off so the marker starts at the stored spot.
					if (gainCurve.GetType() == typeof(LineCurve))
					{
						((LineCurve)gainCurve).CurveTextMarker.AutoMarkerPosition = !value;
						((LineCurve)gainCurve).CurveTextMarker.AutoMarkerStartPosition = !value;
						((LineCurve)gainCurve).CurveTextMarker.Position = new XYPoint(responseCurveTest.LabelGainCoordinates.X, responseCurveTest.LabelGainCoordinates.Y);
						((LineCurve)gainCurve).CurveTextMarker.XPositionMoveable = value; 
						((LineCurve)gainCurve).CurveTextMarker.YPositionMoveable = value; 
					}
					else if (curve.GetType() == typeof(BarCurve))
					{
						((BarCurve)gainCurve).CurveTextMarker.AutoMarkerPosition = !value;
						((BarCurve)gainCurve).CurveTextMarker.AutoMarkerStartPosition = !value;
						((BarCurve)gainCurve).CurveTextMarker.Position = new XYPoint(responseCurveTest.LabelGainCoordinates.X, responseCurveTest.LabelGainCoordinates.Y);
						((BarCurve)gainCurve).CurveTextMarker.XPositionMoveable = value; 
						((BarCurve)gainCurve).CurveTextMarker.YPositionMoveable = value; 
					}
				}
				else
				{
					// With no stored position, only the movable flags change, and the branch is
					// chosen by the response curve's type.
					if (curve.GetType() == typeof(LineCurve))
					{
						((LineCurve)gainCurve).CurveTextMarker.XPositionMoveable = value; 
						((LineCurve)gainCurve).CurveTextMarker.YPositionMoveable = value; 
					}
					else if (curve.GetType() == typeof(BarCurve))
					{
						((BarCurve)gainCurve).CurveTextMarker.XPositionMoveable = value; 
						((BarCurve)gainCurve).CurveTextMarker.YPositionMoveable = value; 
					}
				}
			}
		}
		#endregion
	}
}

namespace ZALNERO.HIT.TestUI
{
	/// <summary>
	/// Holds no fields or members besides an empty parameterless constructor.
	/// </summary>
	public class TestUIResponseGainInputOutput
	{
		public TestUIResponseGainInputOutput()
		{
		}
	}
}
