/*
 * Manages the background fill bands, the crosshair cursor, curve highlighting and test-event
 * subscriptions of the dual-chart content area. The fill curves span the full axis ranges of both
 * charts and are rebuilt whenever the axes change, and the crosshair is re-placed afterwards if it
 * is shown. ShowCursors creates the crosshair as three line curves plus a text marker on the chart
 * chosen by test type. UpdateCursorAtPoint then moves them either with the pointer or snapped to
 * the highlighted curve. The selection methods set activeTestUI, which UpdateCursorAtPoint reads,
 * and widen the matching target curves. RefreshCombinedScreen moves the test event handlers onto
 * the other test logics that share the combined screen index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using HDT.REMDataBaseIO;
using ZenveNo.CommonTools;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.Start;
using ZenveNo.Start.MenuBar;
using ZALNERO.REM.FittingPrescriptionInterface;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI;
using ZALNERO.REM.TestData;
using ZALNERO.REM.TestUI.TestModulesContextMenu;
using REMCommon;

namespace ZALNERO.REM.TestUI
{
	/// <summary>
	/// Use this class for showing the curves on a dual chart screen
	/// </summary>
	public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates
	{
		#region methods

		/// <summary>
		///		Resizes and updates the filled background curves, in order to adapt to the changes of the axes
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void UpdateFillCurves()
		{
			// Both fill curves are created together in ResetFillCurves, so a null first curve
			// means nothing has been built yet.
			if( filledCurve == null )
			{
				return;
			}

			double max;
			double min;
			double maxX;
			double minX;
			// Each fill curve is two horizontal two-point lines spanning the full X range:
			// DataList along the Y minimum and DataList2 along the Y maximum, so the band between
			// them covers the whole plot. Example: X 0..100 and Y -10..130 give a lower line
			// (0,-10)-(100,-10) and an upper line (0,130)-(100,130).
			max = filledCurve.CoordinateSystem.YAxis.Max;
			min = filledCurve.CoordinateSystem.YAxis.Min;

			maxX = filledCurve.CoordinateSystem.XAxis.Max;
			minX = filledCurve.CoordinateSystem.XAxis.Min;
			// On the first call the lists are empty and four points are appended. Later calls
			// overwrite indices 0 and 1 in place, so each list keeps exactly two points.
			if( filledCurve.DataList == null || filledCurve.DataList.Count <= 0 )
			{
				filledCurve.DataList.Add( new XYPoint( minX, min ) );
				filledCurve.DataList.Add( new XYPoint( maxX, min ) );
				filledCurve.DataList2.Add( new XYPoint( minX, max ) );
				filledCurve.DataList2.Add( new XYPoint( maxX, max ) );
			}
			else
			{
				filledCurve.DataList[0] = new XYPoint( minX, min );
				filledCurve.DataList[1] = new XYPoint( maxX, min );

				filledCurve.DataList2[0] = new XYPoint( minX, max );
				filledCurve.DataList2[1] = new XYPoint( maxX, max );
			}

			// Same rebuild for the second fill curve, using the axes of its own coordinate system.
			max = secondFilledCurve.CoordinateSystem.YAxis.Max;
			min = secondFilledCurve.CoordinateSystem.YAxis.Min;

			maxX = secondFilledCurve.CoordinateSystem.XAxis.Max;
			minX = secondFilledCurve.CoordinateSystem.XAxis.Min;

			if( secondFilledCurve.DataList == null || secondFilledCurve.DataList.Count <= 0 )
			{
				secondFilledCurve.DataList.Add( new XYPoint( minX, min ) );
				secondFilledCurve.DataList.Add( new XYPoint( maxX, min ) );
				secondFilledCurve.DataList2.Add( new XYPoint( minX, max ) );
				secondFilledCurve.DataList2.Add( new XYPoint( maxX, max ) );
			}
			else
			{
				secondFilledCurve.DataList[0] = new XYPoint( minX, min );
				secondFilledCurve.DataList[1] = new XYPoint( maxX, min );

				secondFilledCurve.DataList2[0] = new XYPoint( minX, max );
				secondFilledCurve.DataList2[1] = new XYPoint( maxX, max );
			}
			// A change of axes changes the screen-to-data mapping, so the crosshair is recomputed
			// at lastCursorPosition to stay aligned with the data.
			if( cursorVisible )
			{
				UpdateCursorAtPoint( lastCursorPosition );
			}
		}

		/// <summary>
		/// Recreates the filled background curves of both charts and colors them depending on the ear side and the test type
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void ResetFillCurves( MeasurementGroup chartAreaMode )
		{
			// The old fill curves are removed before new ones are made, so each chart keeps a
			// single background fill.
			if( filledCurve != null )
			{
				leftChart.RemoveCurve( filledCurve );
			}

			if( secondFilledCurve != null )
			{
				primaryChart.RemoveCurve( secondFilledCurve );
			}

			filledCurve = leftChart.NewCurve<FilledCurve>();
			secondFilledCurve = primaryChart.NewCurve<FilledCurve>();

			// The left chart's fill uses the Gain coordinate system and the primary chart's fill
			// uses Spl2. UpdateFillCurves must run after these are assigned because it reads their
			// axis ranges.
			filledCurve.CoordinateSystem = GetCoordinateSystem( MeasurementGroup.Gain );
			secondFilledCurve.CoordinateSystem = GetCoordinateSystem( MeasurementGroup.Spl2 );
			UpdateFillCurves();
			filledCurve.Color2 = Color.Transparent;
			secondFilledCurve.Color2 = Color.Transparent;

			// Left ear gives red, Unknown gives white, and any other side gives blue. Alpha 30 out
			// of 255 makes the tint faint.
			Color c = mainLogic.CurrentEarSide == EarSide.Left ? Color.Red : Color.Blue;
			if( mainLogic.CurrentEarSide == EarSide.Unknown )
			{
				c = Color.White;
			}
			// For Transmission tests the primary chart's band carries the ear color and the left
			// chart's band is white; for all other test types this is reversed.
			if( testLogic != null && testLogic.TestSetup.TestType == REMTestType.Transmission )
			{
				secondFilledCurve.Color = Color.FromArgb( 30, c );
				filledCurve.Color = Color.FromArgb( 30, Color.White );
			}
			else
			{
				secondFilledCurve.Color = Color.FromArgb( 30, Color.White );
				filledCurve.Color = Color.FromArgb( 30, c );
			}
			leftChart.AddCurve( -5.0, filledCurve );
			primaryChart.AddCurve( -5.0, secondFilledCurve );
			// Only Stimulus tests refresh the hearing curves after the fills are rebuilt.
			if( testLogic != null && testLogic.TestSetup.TestType == REMTestType.Stimulus )
			{
				UpdateHearingCurves();
			}
		}

		/// <summary>
		/// Removes the crosshair Linecurves from the charts 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void RemoveCursorCurves()
		{
			// ShowCursors creates the three crosshair curves and the marker together, so a null
			// guideCurve means none of them exist. Each one is removed through its own Parent
			// because they can sit on either chart.
			if( guideCurve == null )
			{
				return;
			}
			guideCurve.Parent.RemoveCurve( guideCurve );
			crosshairCurve.Parent.RemoveCurve( crosshairCurve );
			referenceCurve.Parent.RemoveCurve( referenceCurve );
			cursorValueMarker.Parent.RemoveMarker( cursorValueMarker );

		}

		/// <summary>
		/// Removes the current crosshair and updates the charts.
		///		- If showCrosshair is set to true, a new crosshair will be created and moved to the current mouse position
		/// </summary>
		/// <param name="showCrosshair"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void ShowCursors( Boolean showCrosshair ) // Linecurve
		{
			// The existing crosshair is cleared first so that repeated calls do not stack curves.
			// UpdateUi redraws both charts without it.
			RemoveCursorCurves();

			primaryChart.UpdateUi();
			leftChart.UpdateUi();

			if( !showCrosshair )
			{
				return;
			}
			Chart levelGlosshairChartVar;
			Chart measurementSplChartVar;
			CoordinateSystem level;
			CoordinateSystem measurement;
			// Transmission puts the crosshair on primaryChart and the reference line on leftChart;
			// other test types swap the two. The mouse handler is attached to the crosshair chart
			// and removed from the other chart, and removing a handler that is not subscribed does
			// nothing in .NET.
			if( currentTestType == REMTestType.Transmission )
			{
				levelGlosshairChartVar = primaryChart;
				level = primaryCoordinates;

				measurementSplChartVar = leftChart;
				measurement = leftCoordinateSystem;

				primaryChart.MouseMove += OnPrimaryChartMouseMove;
				leftChart.MouseMove -= OnSecondaryChartMouseMove;
			}
			else
			{
				levelGlosshairChartVar = leftChart;
				level = leftCoordinateSystem;

				measurementSplChartVar = primaryChart;
				measurement = primaryCoordinates;
				leftChart.MouseMove += OnSecondaryChartMouseMove;
				primaryChart.MouseMove -= OnPrimaryChartMouseMove;
			}
			
			// Each line gets a two-element array. UpdateCursorAtPoint overwrites indices 0 and 1
			// in place and then calls DataChanged.
			guideCurve = levelGlosshairChartVar.NewCurve<LineCurve>();
			guideCurve.CoordinateSystem = level;
			guideCurve.DataList = new XYPoint[2];

			crosshairCurve = levelGlosshairChartVar.NewCurve<LineCurve>();
			crosshairCurve.CoordinateSystem = level;
			crosshairCurve.DataList = new XYPoint[2];

			referenceCurve = measurementSplChartVar.NewCurve<LineCurve>();
			referenceCurve.CoordinateSystem = measurement;
			referenceCurve.DataList = new XYPoint[2];

			// The value marker shares the crosshair chart's coordinate system, which
			// FormatCurveLabel later uses to format the label text.
			cursorValueMarker = levelGlosshairChartVar.NewTextMarker( false, false, ContentAlignment.BottomLeft );
			cursorValueMarker.TextBoxStyle = TextBoxStyle.RoundedCorners;
			cursorValueMarker.FillColor = Color.Orange;
			cursorValueMarker.Color = Color.Black;
			cursorValueMarker.Position = new XYPoint( 0.0, 0.0 );
			cursorValueMarker.CoordinateSystem = level;

			guideCurve.TextMarkerVisible = false;
			crosshairCurve.TextMarkerVisible = false;
			referenceCurve.TextMarkerVisible = false;

			// The guide and the vertical crosshair go on the crosshair chart, while the reference
			// line repeats the horizontal level on the other chart.
			levelGlosshairChartVar.AddCurve( 5, guideCurve );
			levelGlosshairChartVar.AddCurve( 5.1, crosshairCurve );
			measurementSplChartVar.AddCurve( 5.2, referenceCurve );
			levelGlosshairChartVar.AddMarker( cursorValueMarker );
			// The screen mouse position is converted to client coordinates of the crosshair chart
			// so the cursor appears at once, without waiting for a mouse move.
			Point mousePos = levelGlosshairChartVar.PointToClient( Control.MousePosition );

			UpdateCursorAtPoint( mousePos );
		}


		/// <summary>
		/// Detach the testUi percentile curves and removes all curves from the manager
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void ClearTestCurves()
		{
			// For each TestUI, percentiles are detached and every curve is removed from both
			// charts, since it may sit on either. Marker handlers are unhooked before the manager
			// and the list are cleared.
			foreach( TestUI i in testUIs )
			{
				i.DettachPercentiles();

				for( int num = 0; num < i.GetAdditionalCurves().Length; num++ )
				{
					leftChart.RemoveCurve( i.GetAdditionalCurves()[num] );
					primaryChart.RemoveCurve( i.GetAdditionalCurves()[num] );
				}

				leftChart.RemoveCurve( i.TestCurve );
				primaryChart.RemoveCurve( i.TestCurve );

				DetachMarkerEvents( i.TestCurve );
				foreach( Curve tc in i.GetAdditionalCurves() )
				{
					DetachMarkerEvents( tc );
				}

			}
			extendedCurveManager.ClearCurves();

			testUIs.Clear();

		}

		/// <summary>
		/// Attach Event Handlers for hovering the test curves in the chart
		/// </summary>
		/// <param name="t"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void AttachMarkerEvents( Curve t )
		{
			// Only a LineCurve has a CurveTextMarker, so other curve types get no handlers.
			// DetachMarkerEvents must remove exactly this same set of handlers.
			var curve = t as LineCurve;
			if( curve != null )
			{
				curve.CurveTextMarker.MarkerMoved += SetPendingLabelPoint;
				curve.CurveTextMarker.MouseClicked += ShowCurveContextMenu;
				curve.CurveTextMarker.MouseEnter += OnShowToolTip;
				curve.CurveTextMarker.MouseLeave += OnHideToolTip;
			}
		}

		/// <summary>
		/// Detach Event Handlers for hovering the test curves in the chart
		/// </summary>
		/// <param name="t"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void DetachMarkerEvents( Curve t )
		{
			var curve = t as LineCurve;
			if( curve != null )
			{
				curve.CurveTextMarker.MarkerMoved -= SetPendingLabelPoint;
				curve.CurveTextMarker.MouseClicked -= ShowCurveContextMenu;
				curve.CurveTextMarker.MouseEnter -= OnShowToolTip;
				curve.CurveTextMarker.MouseLeave -= OnHideToolTip;
			}
		}


		/// <summary>
		/// Removes all the currently shown target curves from the charts 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void ClearTargetCurves()
		{
			// Each target curve loses its context-menu handler and is removed from both charts
			// before the list is emptied.
			foreach( LineCurve lineCurve in lineCurves )
			{
				lineCurve.CurveTextMarker.MouseClicked -= ShowTargetContextMenu;
				leftChart.RemoveCurve( lineCurve );
				primaryChart.RemoveCurve( lineCurve );
			}
			lineCurves.Clear();
		}

		/// <summary>
		/// Change highlight status of the given testData and all others which have the same inputLevel and testMode
		/// </summary>
		/// <param name="selectedData"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void HighlightTestData( TestData.TestData selectedData )
		{
			// The match is by reference to selectedData only. The first pass unhighlights every
			// other TestUI, and any matching ones are set in the second pass.
			foreach( TestUI t in testUIs )
			{
				if( t.TestData != selectedData )
				{
					t.HighlightCurve = false;
				}
			}

			// With null selection, every curve is left unhighlighted and the method returns before
			// ActualizeVisibleTestInformations, unlike SelectTestUi.
			if( selectedData == null )
			{
				activeTestUI = null;
				return;
			}
			foreach( TestUI t in testUIs )
			{
				if( t.TestData != selectedData )
				{
					continue;
				}

				// If several TestUIs share the same TestData, each one is highlighted and the last
				// one becomes activeTestUI.
				t.HighlightCurve = true;

				EmphasizeTargetCurves( t.TestData );

				activeTestUI = t;

				var informationList1 = new List<string>();

				var informationList2 = new List<string>();

				selectedData.GetCurveInformation( informationList1, informationList2 );

				ShowTestInformationsInCharts( informationList1, informationList2 );

				// Measurement uncertainty is shown only when the selected session is the current
				// session.
				if( mainLogic.SessionManager.SelectedSession.IsCurrentSession )
				{
					testInformationPanel.HideMeasurementUncertainty( false );
				}
				else
				{
					testInformationPanel.HideMeasurementUncertainty( true );
				}
			}
			ActualizeVisibleTestInformations();
		}

		/// <summary>
		/// Change highlight status of the given additional testData of the given ui and all others which have the same inputLevel and testMode
		/// </summary>
		/// <param name="testUiWithAdditionalCurve"></param>
		/// <param name="curve"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void SelectAdditionalCurve( TestUI testUiWithAdditionalCurve, Curve curve )
		{
			// The owning TestUI's main highlight is not reset here, and target curves and chart
			// information are not updated, unlike SelectTestUi.
			foreach( TestUI t in testUIs )
			{
				if( t != testUiWithAdditionalCurve )
				{
					t.HighlightCurve = false;
				}
			}
			testUiWithAdditionalCurve.HighlightAdditionalCurve( curve, true );

			activeTestUI = testUiWithAdditionalCurve;
			ActualizeVisibleTestInformations();
		}

		/// <summary>
		/// Change highlight status of all curves and set the highlighted test ui to the given testUi
		/// </summary>
		/// <param name="testDataUi"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void SelectTestUi( TestUI testDataUi )
		{
			// A null argument clears every highlight and activeTestUI but still refreshes the
			// visible test information.
			foreach( TestUI t in testUIs )
			{
				t.HighlightCurve = false;
			}
			if( testDataUi != null )
			{
				testDataUi.HighlightCurve = true;
				EmphasizeTargetCurves( testDataUi.TestData );

				var informationList1 = new List<string>();

				var informationList2 = new List<string>();

				testDataUi.TestData.GetCurveInformation( informationList1, informationList2 );

				ShowTestInformationsInCharts( informationList1, informationList2 );
				if( mainLogic.SessionManager.SelectedSession.IsCurrentSession )
				{
					testInformationPanel.HideMeasurementUncertainty( false );
				}
				else
				{
					testInformationPanel.HideMeasurementUncertainty( true );
				}
			}
			activeTestUI = testDataUi;
			ActualizeVisibleTestInformations();
		}


		/// <summary>
		/// Highlights all target curves which belong to the given testData.
		/// Testdata could match several target curves
		/// </summary>
		/// <param name="testData"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void EmphasizeTargetCurves( TestData.TestData testData )
		{
			// All target curves are reset to width 1, and then matching ones are widened to 3.
			// testData is dereferenced below, so it must not be null.
			foreach( LineCurve lineCurve in lineCurves )
			{
				lineCurve.LineWidth = 1;
			}

			// we got a testdata sample, we have to find its partner within the displayed target curves
			foreach( TargetData dataToShow in mainLogic.SessionLogic.GetTargetDataToShow() )
			{
				// A target matches only when ear side, input level and test type all agree with
				// the test data.
				if( dataToShow.EarSide != testData.EarSide || dataToShow.InputLevel != testData.InputLevel || dataToShow.TestType != testData.Settings.TestType )
				{
					continue;
				}

				foreach( LineCurve lineCurve in lineCurves )
				{
					// The comparison is by list reference, so a target is widened only if the
					// curve was built on the very same TargetDataList instance.
					if( lineCurve.DataList == dataToShow.TargetDataList )
					{
						lineCurve.LineWidth = 3;
					}
				}
			}
		}


		/// <summary>
		///		Sets the crosshair to the given position, or onto the highlighted curve at the given x position
		/// </summary>
		/// <param name="lastMouseOrTouchPos"></param> 
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void UpdateCursorAtPoint( Point lastMouseOrTouchPos )
		{
			// This requires ShowCursors to have created guideCurve. Its coordinate system decides
			// which chart's axes bound the cursor.
			CoordinateSystem dataCoordinateSystem = guideCurve.CoordinateSystem;

			// no highlighted curve or test data; answer follows blindly the mouse position.
			Boolean followMouse = false;

			// The cursor follows the pointer when there is no active test, the active test has no
			// measurement data, nothing is highlighted, or the highlighted curve uses a different
			// coordinate system than the crosshair chart.
			if( activeTestUI == null )
			{
				followMouse = true;
			}
			else if( activeTestUI.TestData.MeasurementData.Count <= 0 )
			{
				followMouse = true;
			}
			else if( activeTestUI.HighlightedCurve == null )
			{
				followMouse = true;
			}
			else if( dataCoordinateSystem != activeTestUI.HighlightedCurve.CoordinateSystem )
			{
				followMouse = true;
			}

			if( followMouse )
			{
				// Follow mouse
				XYPoint gc = guideCurve.CoordinateSystem.FromScreen( lastMouseOrTouchPos );
				// move crosshair only if mouse in graph range
				if( gc.X < dataCoordinateSystem.XAxis.Min )
				{
					return;
				}

				if( gc.X > dataCoordinateSystem.XAxis.Max )
				{
					return;
				}

				// The reverse setting is read from leftChart even when the crosshair is on
				// primaryChart. When it is reversed, a point is accepted only if YAxis.Max <= Y <=
				// YAxis.Min; otherwise it must be Min <= Y <= Max. Out-of-range points leave the
				// crosshair where it was.
				if( leftChart.GetReverseYAxis() )
				{
					if( gc.Y > dataCoordinateSystem.YAxis.Min )
					{
						return;
					}

					if( gc.Y < dataCoordinateSystem.YAxis.Max )
					{
						return;
					}
				}
				else
				{
					if( gc.Y < dataCoordinateSystem.YAxis.Min )
					{
						return;
					}

					if( gc.Y > dataCoordinateSystem.YAxis.Max )
					{
						return;
					}
				} 

				// The vertical line spans the fixed YaxisDefines range, the guide spans the full X
				// range at gc.Y, and the reference line repeats the same Y across the other
				// chart's X range.
				crosshairCurve.DataList[0] = new XYPoint( gc.X, REMCommon.YaxisDefines.MinValue() );
				crosshairCurve.DataList[1] = new XYPoint( gc.X, REMCommon.YaxisDefines.MaxValue() );
				guideCurve.DataList[0] = new XYPoint( guideCurve.CoordinateSystem.XAxis.Min, gc.Y );
				guideCurve.DataList[1] = new XYPoint( guideCurve.CoordinateSystem.XAxis.Max, gc.Y );
				referenceCurve.DataList[0] = new XYPoint( referenceCurve.CoordinateSystem.XAxis.Min, gc.Y );
				referenceCurve.DataList[1] = new XYPoint( referenceCurve.CoordinateSystem.XAxis.Max, gc.Y );

				// The label is placed 20 pixels right of and 20 above the pointer. If its width
				// would cross the X maximum edge, it flips to the left. Example: pointer x 700,
				// width 80, edge 760 gives 720+80 > 760, so the left edge becomes 700-20-80 = 600.
				Point l = new Point( lastMouseOrTouchPos.X + 20, lastMouseOrTouchPos.Y - 20 );
				XYPoint m = dataCoordinateSystem.FromScreen( l );
				int x = lastMouseOrTouchPos.X + 20;
				int y = lastMouseOrTouchPos.Y - 20;
				Size tbs = cursorValueMarker.TextBoxSize;
				if( tbs.Width + dataCoordinateSystem.ToScreen( m ).X > dataCoordinateSystem.ToScreen( new XYPoint( dataCoordinateSystem.XAxis.Max, 0 ) ).X )
				{
					m = dataCoordinateSystem.FromScreen( new Point( lastMouseOrTouchPos.X - 20 - tbs.Width, y ) );
				}
				Point tbp = dataCoordinateSystem.ToScreen( m );
				// If the label's top would rise above the Y maximum edge, it moves below the
				// pointer by its height plus 20, and the right-edge check is repeated at the new
				// height.
				if( tbp.Y - tbs.Height < dataCoordinateSystem.ToScreen( new XYPoint( 0.0, dataCoordinateSystem.YAxis.Max ) ).Y )
				{
					m = dataCoordinateSystem.FromScreen( new Point( x, lastMouseOrTouchPos.Y + tbs.Height + 20 ) );
					y = lastMouseOrTouchPos.Y + tbs.Height + 20;
					if( tbs.Width + dataCoordinateSystem.ToScreen( m ).X > dataCoordinateSystem.ToScreen( new XYPoint( dataCoordinateSystem.XAxis.Max, 0.0 ) ).X )
					{
						m = dataCoordinateSystem.FromScreen( new Point( lastMouseOrTouchPos.X - 20 - tbs.Width, y ) );
					}
				}

				cursorValueMarker.Position = m;
				cursorValueMarker.Text = FormatCurveLabel( cursorValueMarker.CoordinateSystem, gc );
				// The arrays were modified in place, so DataChanged is needed for the charts to
				// redraw them.
				guideCurve.DataChanged();
				crosshairCurve.DataChanged();
				referenceCurve.DataChanged();
			}
			else
			{
				// Stick to data
				XYPoint gc = guideCurve.Parent.GetCurvePosition( activeTestUI.HighlightedCurve, lastMouseOrTouchPos.X );
				guideCurve.CoordinateSystem = dataCoordinateSystem;
				crosshairCurve.CoordinateSystem = dataCoordinateSystem;

				if( leftChart.GetReverseYAxis() )
				{
					if( gc.Y > dataCoordinateSystem.YAxis.Min )
					{
						return;
					}

					if( gc.Y < dataCoordinateSystem.YAxis.Max )
					{
						return;
					}
				}
				else
				{
					if( gc.Y < dataCoordinateSystem.YAxis.Min )
					{
						return;
					}

					if( gc.Y > dataCoordinateSystem.YAxis.Max )
					{
						return;
					}

				}

				crosshairCurve.DataList[0] = new XYPoint( gc.X, REMCommon.YaxisDefines.MinValue() );
				crosshairCurve.DataList[1] = new XYPoint( gc.X, REMCommon.YaxisDefines.MaxValue() );
				guideCurve.DataList[0] = new XYPoint( dataCoordinateSystem.XAxis.Min, gc.Y );
				guideCurve.DataList[1] = new XYPoint( dataCoordinateSystem.XAxis.Max, gc.Y );
				referenceCurve.DataList[0] = new XYPoint( referenceCurve.CoordinateSystem.XAxis.Min, gc.Y );
				referenceCurve.DataList[1] = new XYPoint( referenceCurve.CoordinateSystem.XAxis.Max, gc.Y );

				// The label is anchored on the pointer rather than the snapped point, so it
				// follows the hand while the crosshair sits on the curve.
				Point l = new Point( lastMouseOrTouchPos.X + 20, lastMouseOrTouchPos.Y - 20 );
				XYPoint m = dataCoordinateSystem.FromScreen( l );
				int x = lastMouseOrTouchPos.X + 20;
				int y = lastMouseOrTouchPos.Y - 20;
				Size tbs = cursorValueMarker.TextBoxSize;

				if( tbs.Width + dataCoordinateSystem.ToScreen( m ).X > dataCoordinateSystem.ToScreen( new XYPoint( dataCoordinateSystem.XAxis.Max, 0 ) ).X )
				{
					m = dataCoordinateSystem.FromScreen( new Point( lastMouseOrTouchPos.X - 20 - tbs.Width, y ) );
				}

				Point tbp = dataCoordinateSystem.ToScreen( m );
				if( tbp.Y - tbs.Height < dataCoordinateSystem.ToScreen( new XYPoint( 0.0, dataCoordinateSystem.YAxis.Max ) ).Y )
				{
					m = dataCoordinateSystem.FromScreen( new Point( x, lastMouseOrTouchPos.Y + tbs.Height + 20 ) );
					y = lastMouseOrTouchPos.Y + tbs.Height + 20;
					if( tbs.Width + dataCoordinateSystem.ToScreen( m ).X > dataCoordinateSystem.ToScreen( new XYPoint( dataCoordinateSystem.XAxis.Max, 0 ) ).X )
					{
						m = dataCoordinateSystem.FromScreen( new Point( lastMouseOrTouchPos.X - 20 - tbs.Width, y ) );
					}
				}

				cursorValueMarker.Position = m;
				cursorValueMarker.Text = FormatCurveLabel( cursorValueMarker.CoordinateSystem, gc );
				guideCurve.DataChanged();
				crosshairCurve.DataChanged();
				referenceCurve.DataChanged();
			}
		}

		/// <summary>
		/// Sets the single frequency level of all test logics of the session
		/// </summary>
		/// <param name="visibleMode"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void SetSingleFrequencyLevel( int visibleMode )
		{
			// The same value is written to every test logic of the session, not only those of the
			// combined screen.
			IList<TestLogic> testLogics = mainLogic.SessionLogic.TestLogics;

			foreach( TestLogic t in testLogics )
			{
				t.SingleFrequencyFrequencyLevel = visibleMode;
			}
		}

		/// <summary>
		/// Detaches the test data event handlers from the other test logics of the combined screen
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void UnsubscribeCombinedEvents()
		{
			// Null entries and the current testLogic are skipped, so the current testLogic stays
			// subscribed.
			foreach( TestLogic t in combinedScreenLogics )
			{
				if( t == null || testLogic == t )
				{
					continue;
				}
				t.TestCreatedEvent -= OnTestCreated;
				t.UpdateTestCurveEvent -= UpdateTestCurve;
				t.TestDeletedEvent -= OnTestDeleted;
			}
		}

		/// <summary>
		/// Actualizes the graph depending on the shown testdata 
		///		- Adds/Removes testlogic testdata/update events if the screenmode is changed
		///		- Shows the input level scrollbar unless gain values are shown in combined screen mode
		/// </summary>
		/// <param name="useCombinedScreenMode"></param>
		[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
		private void RefreshCombinedScreen( Boolean useCombinedScreenMode )
		{
			// Without a test logic nothing changes, not even the scrollbar visibility.
			if( testLogic == null )
			{
				return;
			}
			bool combined = false;

			// Handlers from the previous combined group are removed and the list is emptied first,
			// so leaving combined mode detaches every other logic.
			foreach( TestLogic t in combinedScreenLogics )
			{
				if( t == testLogic )
				{
					continue;
				}
				t.TestCreatedEvent -= OnTestCreated;
				t.UpdateTestCurveEvent -= UpdateTestCurve;
				t.TestDeletedEvent -= OnTestDeleted;
			}
			combinedScreenLogics.Clear();

			// Combined mode needs both the request and AllowCombinedScreenMode. Transmission
			// setups are cast to TestSetupInputOutput, and any of them showing gain values hides
			// the input level scrollbar.
			if( useCombinedScreenMode && testLogic.TestSetup.AllowCombinedScreenMode )
			{
				combinedScreenLogics = mainLogic.SessionLogic.GetTestLogicsForCombinedScreenIndex( testLogic.TestSetup.CombinedScreenIndex );

				foreach( TestLogic t in combinedScreenLogics )
				{
					if( t.TestSetup.TestType == REMTestType.Transmission )
					{
						if( ((TestSetupInputOutput)t.TestSetup).ShowGainValues )
						{
							combined = true;
						}
					}

					if( t == testLogic )
					{
						continue;
					}
					t.TestCreatedEvent += OnTestCreated;
					t.UpdateTestCurveEvent += UpdateTestCurve;
					t.TestDeletedEvent += OnTestDeleted;
				}
			}
			leftChart.ScrollBarInputLevelVisible = !combined;
			// Hearing curves are refreshed last, after the subscriptions and the scrollbar have
			// been updated.
			UpdateHearingCurves();
		}
        #endregion
	}
}
