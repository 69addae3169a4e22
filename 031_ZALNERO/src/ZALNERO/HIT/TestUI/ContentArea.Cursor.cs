/*
 * Draws a crosshair cursor on the chart and keeps it under the mouse: a vertical line curve, a
 * horizontal line curve and an orange text marker showing the coordinates. Setting CursorVisible
 * rebuilds these three chart objects in UpdateCursorCurves. OnChartMouseMove then passes each new
 * chart-client mouse position to UpdateCursorPosition, which reuses the same objects, so they must
 * exist before any move is handled. The cursor uses the highlighted curve's coordinate system when
 * there is one and compare mode is off; otherwise it uses filledCurve's. The rest of the code
 * keeps the InputOutput frequency slider and label in step with the test setup, routes mouse-wheel
 * smoothing and selects and refreshes test data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.MelleFen.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;

using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;

namespace ZALNERO.HIT.TestUI
{
	public partial class ContentArea : UserControl, ICurveUpdates
	{
		public bool CursorVisible
		{
			get
			{
				return cursorVisible;
			}
			set
			{
				// Every set runs UpdateCursorCurves, even when the value does not change, so
				// setting true again replaces the cursor objects with new ones.
				cursorVisible = value;
				UpdateCursorCurves ( cursorVisible );
			}
		}

		public bool CurveLabelsMovable
		{
			get
			{
				return curveLabelsMovable;
			}
			set
			{
				curveLabelsMovable = value;
			}
		}

		private void UpdateCursorCurves ( bool visible )
		{

			// Old objects are removed when any exist or when hiding; hiding with nothing present
			// still calls UpdateUi.
			if ( horizontalCurve != null || !visible )
			{
				if ( horizontalCurve != null )
				{
					chart.RemoveCurve ( horizontalCurve );
				}
				if ( lineCurve1 != null )
				{
					chart.RemoveCurve ( lineCurve1 );
				}
				if ( textMarker != null )
				{
					chart.RemoveMarker ( textMarker );
				}
				// Clearing the fields stops a later call from removing the same chart objects a
				// second time.
				horizontalCurve = null;
				lineCurve1 = null;
				textMarker = null;
				chart.UpdateUi ();
			}

			if ( !visible )
				return;

			horizontalCurve = chart.NewCurve<LineCurve> ();
			lineCurve1 = chart.NewCurve<LineCurve> ();
			textMarker = chart.NewTextMarker ( false, false, ContentAlignment.BottomLeft );
			textMarker.TextBoxStyle = TextBoxStyle.Round;
			textMarker.FillColor = Color.Orange;
			textMarker.Color = Color.Black;
			// The marker sits at the origin until the first mouse move places it.
			textMarker.Position = new XYPoint ( 0, 0 );

			CoordinateSystem cs = filledCurve.CoordinateSystem;
			if ( curveView != null && curveView.HighlightedCurve != null )
			{
				cs = curveView.HighlightedCurve.CoordinateSystem;
			}

			horizontalCurve.CoordinateSystem = cs;
			lineCurve1.CoordinateSystem = cs;
			textMarker.CoordinateSystem = cs;

			horizontalCurve.TextMarkerVisible = false;
			lineCurve1.TextMarkerVisible = false;

			chart.AddCurve ( -3.1, horizontalCurve );
			chart.AddCurve ( -3.2, lineCurve1 );
			chart.AddMarker ( textMarker );
		}

		private void UpdateCursorPosition ( System.Drawing.Point mousePoint )
		{
			// Compare mode is on when the view's test data has measurements and HideCurve is set;
			// the cursor then ignores the highlighted curve and follows the raw mouse position.
			bool isCompare = false;
			if ( curveView != null && curveView.TestData.MeasurementData.Count > 0 && curveView.TestData.HideCurve )
			{
				isCompare = true;
			}

			if ( curveView != null && curveView.HighlightedCurve != null && curveView.HighlightedCurve.DataList.Count > 0 && !isCompare )
			{
				// The point is taken from the highlighted curve at the mouse's screen X, so the
				// label reports the curve's value rather than the mouse's Y.
				XYPoint PointC = chart.GetCurvePosition ( curveView.HighlightedCurve, mousePoint.X );

				if ( curveView.HighlightedCurve != null )
				{
					PointC = chart.GetCurvePosition ( curveView.HighlightedCurve, mousePoint.X );
				}

				// Coordinate systems are reassigned on every move because the highlighted curve
				// can change after the cursor objects were created.
				horizontalCurve.CoordinateSystem = curveView.HighlightedCurve.CoordinateSystem;
				lineCurve1.CoordinateSystem = curveView.HighlightedCurve.CoordinateSystem;
				textMarker.CoordinateSystem = curveView.HighlightedCurve.CoordinateSystem;

				List<XYPoint> dlc = new List<XYPoint> ();

				// With a reversed Y axis the accepted Y band is Max..Min, the reverse of the normal
				// Min..Max check below.
				if ( chart.IsYAxisReversed () )
				{
					if ( PointC.Y > horizontalCurve.CoordinateSystem.YAxis.Min )
						return;
					if ( PointC.Y < horizontalCurve.CoordinateSystem.YAxis.Max )
						return;
				}
				else
				{
					// An out-of-range point returns early, so the lines and marker stay where the
					// last valid move put them.
					if ( PointC.Y < horizontalCurve.CoordinateSystem.YAxis.Min )
						return;
					if ( PointC.Y > horizontalCurve.CoordinateSystem.YAxis.Max )
						return;
				}

				// The vertical line runs the full Y range at the point's X; the horizontal line
				// below spans filledCurve's X range at the point's Y.
				dlc.Add ( new XYPoint ( PointC.X, horizontalCurve.CoordinateSystem.YAxis.Min ) );

				dlc.Add ( new XYPoint ( PointC.X, horizontalCurve.CoordinateSystem.YAxis.Max ) );
				lineCurve1.DataList = dlc;

				List<XYPoint> dlcO = new List<XYPoint> ();

				dlcO.Add ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Min, PointC.Y ) );
				dlcO.Add ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Max, PointC.Y ) );

				horizontalCurve.DataList = dlcO;

				// Both curves get DataChanged because their DataList was replaced.
				horizontalCurve.DataChanged ();
				lineCurve1.DataChanged ();

				// The label starts 20 px right of and 20 px above the mouse. Example: mouse
				// (300,200), box 120x30, X-axis end at screen x 400: 320+120 > 400, so it flips
				// left to x 300-20-120 = 160. If its top (y 180-30) lies above the Y axis top, it
				// drops below to y 200+30+20 = 250 and the right-edge check runs again.
				XYPoint textpos = curveView.HighlightedCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X + 20, mousePoint.Y - 20 ) );
				// These hold the screen offsets reused when the label is moved.
				int nextMarkerShiftX = mousePoint.X + 20;
				int nextMarkerShiftY = mousePoint.Y - 20;


				Size textboxsize = textMarker.TextBoxSize;
				if ( ( textboxsize.Width + curveView.HighlightedCurve.CoordinateSystem.ToScreen ( textpos ).X ) >
					 curveView.HighlightedCurve.CoordinateSystem.ToScreen ( new XYPoint ( curveView.HighlightedCurve.CoordinateSystem.XAxis.Max, 0.0 ) ).X )
				{
					textpos = curveView.HighlightedCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X - 20 - textboxsize.Width, nextMarkerShiftY ) );
				}

				System.Drawing.Point pp = curveView.HighlightedCurve.CoordinateSystem.ToScreen ( textpos );

				if ( ( pp.Y - textboxsize.Height ) < curveView.HighlightedCurve.CoordinateSystem.ToScreen ( new XYPoint ( 0.0, curveView.HighlightedCurve.CoordinateSystem.YAxis.Max ) ).Y )
				{
					textpos = curveView.HighlightedCurve.CoordinateSystem.FromScreen ( new Point ( nextMarkerShiftX, mousePoint.Y + textboxsize.Height + 20 ) );
					nextMarkerShiftY = mousePoint.Y + textboxsize.Height + 20;

					if ( ( textboxsize.Width + curveView.HighlightedCurve.CoordinateSystem.ToScreen ( textpos ).X ) >
					 curveView.HighlightedCurve.CoordinateSystem.ToScreen ( new XYPoint ( curveView.HighlightedCurve.CoordinateSystem.XAxis.Max, 0.0 ) ).X )
					{
						textpos = curveView.HighlightedCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X - 20 - textboxsize.Width, nextMarkerShiftY ) );
					}
				}

				textMarker.Position = textpos;
				// The text comes from PointC, not from the label's own position.
				textMarker.Text = GetCoordinateLabel ( textMarker.CoordinateSystem, PointC );
			}
			else
			{
				// Without a highlighted curve the mouse position is converted straight to data
				// coordinates, and X is range-checked too.
				XYPoint PointC  =filledCurve.CoordinateSystem.FromScreen ( mousePoint );
				horizontalCurve.CoordinateSystem = filledCurve.CoordinateSystem;
				lineCurve1.CoordinateSystem = filledCurve.CoordinateSystem;
				textMarker.CoordinateSystem = filledCurve.CoordinateSystem;

				List<XYPoint> dlc = new List<XYPoint> ();
				if ( PointC.X < horizontalCurve.CoordinateSystem.XAxis.Min )
					return;
				if ( PointC.X > horizontalCurve.CoordinateSystem.XAxis.Max )
					return;

				if ( chart.IsYAxisReversed () )
				{
					if ( PointC.Y > horizontalCurve.CoordinateSystem.YAxis.Min )
						return;
					if ( PointC.Y < horizontalCurve.CoordinateSystem.YAxis.Max )
						return;
				}
				else
				{
					if ( PointC.Y < horizontalCurve.CoordinateSystem.YAxis.Min )
						return;
					if ( PointC.Y > horizontalCurve.CoordinateSystem.YAxis.Max )
						return;
				}

				dlc.Add ( new XYPoint ( PointC.X, horizontalCurve.CoordinateSystem.YAxis.Min ) );

				dlc.Add ( new XYPoint ( PointC.X, horizontalCurve.CoordinateSystem.YAxis.Max ) );
				lineCurve1.DataList = dlc;

				List<XYPoint> dlcO = new List<XYPoint> ();

				dlcO.Add ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Min, PointC.Y ) );
				dlcO.Add ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Max, PointC.Y ) );

				horizontalCurve.DataList = dlcO;

				horizontalCurve.DataChanged ();
				lineCurve1.DataChanged ();

				XYPoint textpos = filledCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X + 20, mousePoint.Y - 20 ) );
				int nextMarkerShiftX = mousePoint.X + 20;
				int nextMarkerShiftY = mousePoint.Y - 20;

				Size textboxsize = textMarker.TextBoxSize;
				if ( ( textboxsize.Width + filledCurve.CoordinateSystem.ToScreen ( textpos ).X ) >
					 filledCurve.CoordinateSystem.ToScreen ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Max, 0.0 ) ).X )
				{
					textpos = filledCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X - 20 - textboxsize.Width, nextMarkerShiftY ) );
				}

				System.Drawing.Point pp = filledCurve.CoordinateSystem.ToScreen ( textpos );

				if ( ( pp.Y - textboxsize.Height ) < filledCurve.CoordinateSystem.ToScreen ( new XYPoint ( 0.0, filledCurve.CoordinateSystem.YAxis.Max ) ).Y )
				{
					textpos = filledCurve.CoordinateSystem.FromScreen ( new Point ( nextMarkerShiftX, mousePoint.Y + textboxsize.Height + 20 ) );
					nextMarkerShiftY = mousePoint.Y + textboxsize.Height + 20;

					if ( ( textboxsize.Width + filledCurve.CoordinateSystem.ToScreen ( textpos ).X ) >
					 filledCurve.CoordinateSystem.ToScreen ( new XYPoint ( filledCurve.CoordinateSystem.XAxis.Max, 0.0 ) ).X )
					{
						textpos = filledCurve.CoordinateSystem.FromScreen ( new Point ( mousePoint.X - 20 - textboxsize.Width, nextMarkerShiftY ) );
					}
				}

				textMarker.Position = textpos;
				textMarker.Text = GetCoordinateLabel ( textMarker.CoordinateSystem, PointC );
			}
		}

		void OnChartMouseMove ( object sender, MouseEventArgs e )
		{
			if ( cursorVisible )
			{
				// The position is read from Cursor.Position in chart client coordinates, not from
				// e. Unchanged positions return early, so repeated move events do not rebuild the
				// lines.
				Point po = this.chart.PointToClient ( Cursor.Position );
				if ( po.X == mouseOverPoint.X && po.Y == mouseOverPoint.Y ) return;
				mouseOverPoint = new Point ( po.X, po.Y );
				UpdateCursorPosition ( po );
			}
		}

		public void ResetGraph ()
		{
			// The axes are configured and the time axis updated before the current test logic is
			// replayed through its change handler.
			ConfigureAxes ();
			UpdateTimeAxis ();
			OnCurrentTestLogicChanged ( testLogic );
		}

		private void OnFrequencyScroll ( object sender, ScrollEventArgs e )
		{
			// Only InputOutput tests react. The label shows the frequency for the scroll event's
			// new index, while the stimulus frequency is read from the slider's Value.
			if ( testLogic.TestSetup.TestType == HITTestTypes.InputOutput )
			{
				frequencyLabel.Text = OctaveFrequencyList.GetFrequency ( e.NewValue ).ToString () + " Hz";
				( ( TestSetupInputOutput ) testLogic.TestSetup ).StimulusFrequency = OctaveFrequencyList.GetFrequency ( voiceslider.Value );
			}
		}

		public void SetInputOutputFrequency ()
		{
			if ( testLogic.TestSetup.TestType == HITTestTypes.InputOutput )
			{
				// This copies the stored stimulus frequency back to the slider index and the
				// label, the opposite direction to OnFrequencyScroll.
				voiceslider.Value = OctaveFrequencyList.GetIndexForFrequency ( ( ( TestSetupInputOutput ) testLogic.TestSetup ).StimulusFrequency );
				frequencyLabel.Text = OctaveFrequencyList.GetFrequency ( voiceslider.Value ).ToString () + " Hz";
			}
		}

		protected override void OnMouseWheel ( MouseEventArgs e )
		{
			// Wheel input changes smoothing only while isDialogOpen is set. A positive delta
			// passes true; zero or a negative delta passes false.
			base.OnMouseWheel ( e );
			if ( isDialogOpen )
			{
				if ( e.Delta > 0 )
				{
					ChangeSmoothing ( true );
				}
				else
				{
					ChangeSmoothing ( false );
				}
			}
		}

		/// <summary>
		/// Subscriptions are forwarded to the updateCurveListHandler field.
		/// </summary>
		public event UpdateCurveListDelegate OnUpdateCurveList
		{
			add
			{
				updateCurveListHandler += value;
			}
			remove
			{
				updateCurveListHandler -= value;
			}
		}

		public void UpdateCurves ()
		{
			RefreshTestData ();
		}

		public void UpdateCurve ( ZALNERO.HIT.TestData.TestData testdata )
		{
			// If the data is already in the view, only a refresh is needed. Otherwise it is
			// selected first, and the view is refreshed even when SetCurrentTestData returned
			// early.
			if ( curveView != null && curveView.TestData == testdata )
			{
				curveView.UpdateCurve ();
				return;
			}
			SetCurrentTestData ( testdata );
			if ( curveView != null )
			{
				curveView.UpdateCurve ();
			}
		}

		public void SetCurrentTestData ( ZALNERO.HIT.TestData.TestData testcurve )
		{
			// Nothing happens without test logic or with null data.
			if ( this.testLogic == null )
				return;

			if ( testcurve == null ) return;
			foreach ( TestUI ttui1 in this.testUis )
			{
				if ( ttui1.TestData == testcurve )
				{
					break;
				}
			}
			// CurrentTest is set before HighlightTestData runs.
			this.testLogic.TestDataSet.CurrentTest = testcurve;
			HighlightTestData ( testcurve );
		}

		void OnFrequencyPreviewKeyDown ( object sender, PreviewKeyDownEventArgs e )
		{
			if ( this.testLogic == null )
				return;

			if ( testLogic.TestSetup.TestType == HITTestTypes.InputOutput )
			{
				// Key values 37 to 40 are the arrow keys. Pressing one resets the slider and label
				// from the stored stimulus frequency.
				if ( e.KeyValue == 39 || e.KeyValue == 37 || e.KeyValue == 38 || e.KeyValue == 40 )
				{
					voiceslider.Value = OctaveFrequencyList.GetIndexForFrequency ( ( ( TestSetupInputOutput ) testLogic.TestSetup ).StimulusFrequency );
					frequencyLabel.Text = OctaveFrequencyList.GetFrequency ( voiceslider.Value ).ToString () + " Hz";
				}
			}
		}

		protected override void Dispose ( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, before the base
			// control is disposed.
			if ( disposing && components != null )
			{
				components.Dispose ();
			}
			base.Dispose ( disposing );
		}

	}
}
