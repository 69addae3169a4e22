/*
 * Draws a crosshair cursor with a value label on the two charts and handles the view options of
 * the speech map control. SetupCurves creates the cursor lines and the label, and UpdateCursorAt
 * moves them to a screen point. The gain and response radio handlers store ViewAsGain first, then
 * apply a Y range from the selected session, rebuild the curves, re-create the cursor and reset
 * the axis units. The phoneme and example options are stored in the TestSetupSpeechMap, and the
 * ChartOverlay objects that show them are created lazily by EnsureOverlays. leftChart goes with
 * primaryCoordinates and rightChart with secondaryCoordinates throughout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Enhanced.SpeechMap;
using ZALNERO.REM.TestData;
using REMCommon;
using REMCommon.Overlay;
using REMCommon.Overlay.UI;
using REMCommon.Properties;

namespace ZALNERO.REM.TestUI
{
	//=============================================================================================
	/// <summary>
	///     Wrapper around the MelleFen that displays the chart.
	/// </summary>
	//=============================================================================================
	public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
	{
		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Turns a cursor in a chart on or off.
		/// </summary>
		/// <param name="e">true = on, false = off.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SetupCurves( bool e )
		{
			// Earlier cursor lines are removed and both charts redrawn before any check, so
			// turning the cursor off (e false) or an unknown ear side leaves the charts without a
			// cursor.
			RemoveCursorLines();
			rightChart.UpdateUi();
			leftChart.UpdateUi();

			if( !e )
				return;

			if( earSide == EarSide.Unknown )
				return;

			// o ends up as the coordinate system of the chart that holds lines A and B and the
			// label, and cursorLineC gets the coordinate system of the other chart.
			CoordinateSystem o = primaryCoordinates;

			if( earSide == EarSide.Left )
			{
				// For the left ear, A, B and the label go on rightChart in secondaryCoordinates
				// and C on leftChart in primaryCoordinates, and the Right branch mirrors this.
				// Each object is created only while its field is null and is reused on later
				// calls.
				if( cursorLineB == null )
					cursorLineB = rightChart.NewCurve<LineCurve>();

				if( cursorLineA == null )
					cursorLineA = rightChart.NewCurve<LineCurve>();

				if( cursorLineC == null )
					cursorLineC = leftChart.NewCurve<LineCurve>();

				if( cursorLabel == null )
					cursorLabel = rightChart.NewTextMarker( false, false, ContentAlignment.BottomLeft );

				o = secondaryCoordinates;
				cursorLineC.CoordinateSystem = primaryCoordinates;
			}
			else if( earSide == EarSide.Right )
			{
				if( cursorLineB == null )
					cursorLineB = leftChart.NewCurve<LineCurve>();

				if( cursorLineA == null )
					cursorLineA = leftChart.NewCurve<LineCurve>();

				if( cursorLineC == null )
					cursorLineC = rightChart.NewCurve<LineCurve>();

				if( cursorLabel == null )
					cursorLabel = leftChart.NewTextMarker( false, false, ContentAlignment.BottomLeft );

				o = primaryCoordinates;
				cursorLineC.CoordinateSystem = secondaryCoordinates;
			}

			// The label starts at the origin and is moved to the pointer by UpdateCursorAt.
			cursorLabel.TextBoxStyle = TextBoxStyle.Square;
			cursorLabel.FillColor = Color.Orange;
			cursorLabel.Color = Color.Black;
			cursorLabel.Position = new XYPoint( 0, 0 );

			cursorLineB.CoordinateSystem = o;
			cursorLineA.CoordinateSystem = o;
			cursorLabel.CoordinateSystem = o;

			// The three lines draw no text markers of their own; the one label carries the value.
			cursorLineB.TextMarkerVisible = false;
			cursorLineA.TextMarkerVisible = false;
			cursorLineC.TextMarkerVisible = false;

			// The ear side chooses the chart again when adding the objects. AddCurve gets -3.1,
			// -3.2 and -3.3 for B, A and C. An ear side other than Left, Right or Unknown can only
			// end in the final else, which throws.
			if( earSide == EarSide.Left )
			{
				rightChart.AddCurve( -3.1, cursorLineB );
				rightChart.AddCurve( -3.2, cursorLineA );
				leftChart.AddCurve( -3.3, cursorLineC );
				rightChart.AddMarker( cursorLabel );
			}
			else if( earSide == EarSide.Right )
			{
				leftChart.AddCurve( -3.1, cursorLineB );
				leftChart.AddCurve( -3.2, cursorLineA );
				rightChart.AddCurve( -3.3, cursorLineC );
				leftChart.AddMarker( cursorLabel );
			}
			else
				throw new InvalidOperationException();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Moves the cursor lines and the cursor label to the given screen position.
		/// </summary>
		/// <param name="e">The screen position.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UpdateCursorAt( Point e )
		{
			// Nothing happens until SetupCurves has created the cursor objects, so this is safe to
			// call from pointer moves while the cursor is off.
			if( cursorLineB == null )
				return;

			// The screen point is converted into line B's data coordinates, which line A and the
			// label share. A point outside the X or Y axis range returns early and leaves the
			// cursor where it was.
			XYPoint point = cursorLineB.CoordinateSystem.FromScreen( e );
			List<XYPoint> verticalLine = new List<XYPoint>();

			if( point.X < cursorLineB.CoordinateSystem.XAxis.Min )
				return;

			if( point.X > cursorLineB.CoordinateSystem.XAxis.Max )
				return;

			// The cast needs the line's parent to be a REMChart. With a reversed Y axis a point is
			// accepted only when YAxis.Max <= Y <= YAxis.Min; otherwise the check is YAxis.Min <=
			// Y <= YAxis.Max.
			if( ( ( REMChart )cursorLineB.Parent ).GetReverseYAxis() )
			{
				if( point.Y > cursorLineB.CoordinateSystem.YAxis.Min )
					return;

				if( point.Y < cursorLineB.CoordinateSystem.YAxis.Max )
					return;
			}
			else
			{
				if( point.Y < cursorLineB.CoordinateSystem.YAxis.Min )
					return;

				if( point.Y > cursorLineB.CoordinateSystem.YAxis.Max )
					return;
			}

			// Line A is the vertical line through the pointer's X and spans the full Y axis.
			verticalLine.Add( new XYPoint( point.X, cursorLineB.CoordinateSystem.YAxis.Min ) );
			verticalLine.Add( new XYPoint( point.X, cursorLineB.CoordinateSystem.YAxis.Max ) );
			cursorLineA.DataList = verticalLine;

			List<XYPoint> horizontalLine = new List<XYPoint>();
			// Line B is the horizontal line through the pointer's Y and spans the full X axis.
			horizontalLine.Add( new XYPoint( cursorLineB.CoordinateSystem.XAxis.Min, point.Y ) );
			horizontalLine.Add( new XYPoint( cursorLineB.CoordinateSystem.XAxis.Max, point.Y ) );
			cursorLineB.DataList = horizontalLine;

			// Line C is on the other chart and uses that chart's own X range, but takes the same Y
			// data value. This repeats the horizontal line there even though the two charts use
			// different coordinate systems.
			List<XYPoint> otherLine = new List<XYPoint>();
			otherLine.Add( new XYPoint( cursorLineC.CoordinateSystem.XAxis.Min, point.Y ) );
			otherLine.Add( new XYPoint( cursorLineC.CoordinateSystem.XAxis.Max, point.Y ) );
			cursorLineC.DataList = otherLine;

			// The new lists only appear once DataChanged is called on each line.
			cursorLineB.DataChanged();
			cursorLineA.DataChanged();
			cursorLineC.DataChanged();

			// The label is placed first 20 pixels right of and 20 pixels above the pointer. labelX
			// and labelY keep those screen values for the fallbacks below.
			XYPoint labelPosition = cursorLineB.CoordinateSystem.FromScreen( new Point( e.X + 20, e.Y - 20 ) );
			Int32 labelX = e.X + 20;
			Int32 labelY = e.Y - 20;
			// The size is read before the new text is set below, so it is the size of the box for
			// the text from the previous call.
			Size labelSize = cursorLabel.TextBoxSize;

			// If the label's right edge would pass the screen X of the X axis maximum, it flips to
			// the left of the pointer. Example: pointer X 500, width 80, axis end at 560: 520 + 80
			// = 600 > 560, so its left edge moves to 500 - 20 - 80 = 400.
			if( labelSize.Width + cursorLineB.CoordinateSystem.ToScreen( labelPosition ).X > cursorLineB.CoordinateSystem.ToScreen( new XYPoint( cursorLineB.CoordinateSystem.XAxis.Max, 0 ) ).X )
				labelPosition = cursorLineB.CoordinateSystem.FromScreen( new Point( e.X - 20 - labelSize.Width, labelY ) );

			Point screenPosition = cursorLineB.CoordinateSystem.ToScreen( labelPosition );

			// If the label's top edge (screen Y minus height) is above the screen Y of the Y axis
			// maximum, it moves below the pointer. Example: pointer Y 100, height 30 gives 100 +
			// 30 + 20 = 150, and the right-edge check is repeated starting again from e.X + 20.
			if( screenPosition.Y - labelSize.Height < cursorLineB.CoordinateSystem.ToScreen( new XYPoint( 0, cursorLineB.CoordinateSystem.YAxis.Max ) ).Y )
			{
				labelPosition = cursorLineB.CoordinateSystem.FromScreen( new Point( labelX, e.Y + labelSize.Height + 20 ) );
				labelY = e.Y + labelSize.Height + 20;

				if( labelSize.Width + cursorLineB.CoordinateSystem.ToScreen( labelPosition ).X > cursorLineB.CoordinateSystem.ToScreen( new XYPoint( cursorLineB.CoordinateSystem.XAxis.Max, 0 ) ).X )
					labelPosition = cursorLineB.CoordinateSystem.FromScreen( new Point( e.X - 20 - labelSize.Width, labelY ) );
			}

			cursorLabel.Position = labelPosition;
			// The text comes from the data point under the pointer, not from the label's adjusted
			// position.
			cursorLabel.Text = FormatPointLabel( point );
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Adds the labels and values to the test information, with the current curve comment.
		/// </summary>
		/// <param name="labels">The labels.</param>
		/// <param name="values">The values.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void AddTestLabels( List<string> labels, List<string> values )
		{
			// BeginInvoke queues the call on the UI thread and returns at once, so the labels are
			// added later and the same lists must not be changed meanwhile.
			if( InvokeRequired )
			{
				BeginInvoke( new MethodInvoker( () => AddTestLabels( labels, values ) ) );
				return;
			}

			String comment = "";

			// The curve comment is attached only when there is a current test for the ear side now
			// selected. Otherwise an empty comment is passed.
			if( testLogic.TestDataSet.CurrentTest != null && testLogic.TestDataSet.CurrentTest.EarSide == mainLogic.CurrentEarSide )
				comment = testLogic.TestDataSet.CurrentTest.CurveComment;

			testInformations.AddLabels( labels, values, comment );
			testInformations.Update();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Applies the show or hide phoneme setting to both charts (the ChartOverlay instances).
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SetShowPhonemes( Boolean doShow )
		{
			// Only speech map tests keep the setting, which is written to both the setup's
			// ShowPhonemes and percentilesEnabled. For any other test type doShow is forced to
			// false, so any existing overlays hide their phonemes.
			if( testLogic.TestType == REMTestType.SpeechMap )
				( ( TestSetupSpeechMap )testLogic.TestSetup ).ShowPhonemes = percentilesEnabled = doShow;
			else
				doShow = false;

			if( doShow )
			{
				// Both overlays are created or refreshed, but the secondary one on rightChart
				// shows phonemes only when both ears are selected.
				EnsureOverlays();

				primaryOverlay.EnablePhonemes();

				if( mainLogic.CurrentEarSide == EarSide.Both )
					secondaryOverlay.EnablePhonemes();
			}
			else
			{
				// The overlays may not exist yet when phonemes have never been shown, so disabling
				// checks each for null.
				if( primaryOverlay != null )
					primaryOverlay.DisablePhonemes();

				if( secondaryOverlay != null )
					secondaryOverlay.DisablePhonemes();
			}

			// Both charts are redrawn so the overlay change becomes visible.
			leftChart.UpdateUi();
			rightChart.UpdateUi();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		/// Applies the show or hide example setting to both charts (the ChartOverlay instances).
		/// </summary>
		/// <param name="doShow">Yes to show, no to hide examples on both charts.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void SetShowExamples( Boolean doShow )
		{
			// The same pattern as SetShowPhonemes, but the value goes to ShowExamples and
			// reapplyRightOnProtocol, and the overlays switch their images instead of phonemes.
			if( testLogic.TestType == REMTestType.SpeechMap )
				( ( TestSetupSpeechMap )testLogic.TestSetup ).ShowExamples = reapplyRightOnProtocol = doShow;
			else
				doShow = false;

			if( doShow )
			{
				EnsureOverlays();

				primaryOverlay.EnableImages();

				if( mainLogic.CurrentEarSide == EarSide.Both )
					secondaryOverlay.EnableImages();
			}
			else
			{
				if( primaryOverlay != null )
					primaryOverlay.DisableImages();

				if( secondaryOverlay != null )
					secondaryOverlay.DisableImages();
			}

			leftChart.UpdateUi();
			rightChart.UpdateUi();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Creates the chart overlays or gives them the overlays of the current test setup.
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void EnsureOverlays()
		{
			// The cast to TestSetupSpeechMap holds here because both callers reach this only for
			// speech map tests. The overlay ids stored in the setup are resolved through the
			// overlay manager.
			List<Guid> overlayIds = ( ( TestSetupSpeechMap )testLogic.TestSetup ).ListOverlays;
			List<Overlay> overlays = mainLogic.GeneralSettings.OverlayManager.GetOverlays( overlayIds );

			// Existing overlays only get the new list, so each call picks up the setup's current
			// overlays. Both overlays receive the same list object.
			if( primaryOverlay == null )
				primaryOverlay = new ChartOverlay( leftChart, primaryCoordinates, overlays );
			else
				primaryOverlay.Overlays = overlays;

			if( secondaryOverlay == null )
				secondaryOverlay = new ChartOverlay( rightChart, secondaryCoordinates, overlays );
			else
				secondaryOverlay.Overlays = overlays;
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Shows the fourth curve check box only for speech map tests with a supported
		///     fitting prescription.
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		[SuppressMessage( "Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes" )]
		private void UpdateCurveFourVisibility()
		{
			// Everything is skipped unless isEnabled is set. The call is moved to the UI thread,
			// because it changes a control's visibility.
			if( isEnabled )
			{
				if( InvokeRequired )
				{
					BeginInvoke( new MethodInvoker( () => UpdateCurveFourVisibility() ) );
					return;
				}

				// The fourth curve check box is shown only when a target logic exists, its
				// prescription is NAL_NL1, NAL_NL2 or Lybarger, and the test is a speech map.
				// Every other case falls through and hides it.
				if( mainLogic.SessionLogic.TargetLogic != null )
				{
					if( mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1 ||
						mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.NAL_NL2 ||
						mainLogic.SessionLogic.TargetLogic.FittingPrescriptionType == FittingPrescriptionType.Lybarger )
					{
						if( testLogic.TestType == REMTestType.SpeechMap )
						{
							checkBoxCurveFour.Visible = true;
							return;
						}
					}
				}

				checkBoxCurveFour.Visible = false;
			}
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Shows the controls that belong to the current test type.
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UpdateViewControls()
		{
			// This call may be queued to the UI thread, so the check box can change after the
			// controls below.
			UpdateCurveFourVisibility();

			Boolean isSpeechMap = testLogic.TestType == REMTestType.SpeechMap;

			// Speech map tests show the example and phoneme check boxes and hide the gain and
			// response radio buttons, and other test types get the opposite.
			showExamplesCheckBox.Visible = showPhonemesCheckBox.Visible = isSpeechMap;
			gainRadioButton.Visible = firstTypeRadioButton.Visible = !isSpeechMap;
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Switches the charts to the gain view.
		/// </summary>
		/// <param name="sender">This object.</param>
		/// <param name="e">Mandatory parameter that does not get used.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void GainRadioChecked( object sender, EventArgs e )
		{
			// The handler also runs when the button is cleared, and only the checked state does
			// any work.
			if( !gainRadioButton.Checked )
				return;

			// ViewAsGain must be set before ApplyChartIntensityRange, which reads it to choose the
			// gain range.
			testLogic.TestSetup.ViewAsGain = true;

			// The Y range is applied and the curves rebuilt before the test data, contours and
			// target curves are added again.
			ApplyChartIntensityRange( MeasurementGroup.RespondGain );
			AddTestDataCurves();
			UpdateUclContours();
			testLogic.GainResponseViewChanged();
			AddTargetCurves();

			// A visible cursor is rebuilt through SetupCurves(true), which removes and re-adds its
			// lines after the curves above have been redrawn.
			if( cursorShown )
				SetupCurves( cursorShown );

			// curveListUpdated is only invoked when something has subscribed to it.
			if( curveListUpdated != null )
				curveListUpdated();

			// The units are set from gainRadioButton.Checked, which is already true here.
			UpdateYAxisUnits();
			UpdateAxes();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Switches the charts to the response view.
		/// </summary>
		/// <param name="sender">This object.</param>
		/// <param name="e">Mandatory parameter that does not get used.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ResponseRadioChecked( object sender, EventArgs e )
		{
			if( !firstTypeRadioButton.Checked )
				return;

			testLogic.TestSetup.ViewAsGain = false;

			// Speech softness tests pass DiscomfortResponse and others RequestedResponse. With
			// ViewAsGain now false, both lead to the response range in ApplyChartIntensityRange.
			if( testLogic.TestType != REMTestType.SpeechSoftness )
				ApplyChartIntensityRange( MeasurementGroup.RequestedResponse );
			else
				ApplyChartIntensityRange( MeasurementGroup.DiscomfortResponse );

			AddTestDataCurves();
			UpdateUclContours();
			testLogic.GainResponseViewChanged();
			AddTargetCurves();

			// From here on the steps are the same as in GainRadioChecked.
			if( cursorShown )
				SetupCurves( cursorShown );

			if( curveListUpdated != null )
				curveListUpdated();

			UpdateYAxisUnits();
			UpdateAxes();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Sets the units of the Y-axes for the current test type and view.
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void UpdateYAxisUnits()
		{
			// Without test logic the axes keep their current units.
			if( testLogic == null )
				return;

			primaryCoordinates.YAxis.SetUnits( "", 1 );
			secondaryCoordinates.YAxis.SetUnits( "", 1 );

			// Full-on gain target tests always use the plain dB unit whatever radio button is
			// checked. Otherwise the gain radio button chooses between the gain unit and the SPL
			// unit.
			if( testLogic.TestType == REMTestType.FullOnGainTarget )
			{
				primaryCoordinates.YAxis.SetUnits( Resource.textDB, 1 );
				secondaryCoordinates.YAxis.SetUnits( Resource.textDB, 1 );
			}
			else if( gainRadioButton.Checked )
			{
				primaryCoordinates.YAxis.SetUnits( Resource.textDB_Gain, 1 );
				secondaryCoordinates.YAxis.SetUnits( Resource.textDB_Gain, 1 );
			}
			else
			{
				primaryCoordinates.YAxis.SetUnits( Resource.textDBSPL, 1 );
				secondaryCoordinates.YAxis.SetUnits( Resource.textDBSPL, 1 );
			}
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		/// Resizes the chart Y-axis, based on the gain or response view.
		/// </summary>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void ApplyChartIntensityRange( MeasurementGroup group )
		{
			// The gain range is used when either the setup is in gain view or the group is
			// RespondGain. Either range is widened by chartIntensityMargin on both ends, so a
			// session gain range of -10 to 60 with a margin of 5 gives an axis from -15 to 65.
			if( testLogic.TestSetup.ViewAsGain || group == MeasurementGroup.RespondGain )
			{
				leftChart.ApplyYAxisRange( mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity - chartIntensityMargin, mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity + chartIntensityMargin );
				rightChart.ApplyYAxisRange( mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity - chartIntensityMargin, mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity + chartIntensityMargin );
			}
			else
			{
				leftChart.ApplyYAxisRange( mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity - chartIntensityMargin, mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity + chartIntensityMargin );
				rightChart.ApplyYAxisRange( mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity - chartIntensityMargin, mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity + chartIntensityMargin );
			}

			// For OutsideTarget, UpdateUclContours is called again after the new range has been applied.
			if( testLogic != null && testLogic.TestSetup.TestType == REMTestType.OutsideTarget )
				UpdateUclContours();

			// The curves are rebuilt last so they are drawn against the new axis range.
			RebuildCurves();
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Stores the chart intensity range of the given test type in the selected session.
		/// </summary>
		/// <param name="testType">The test type.</param>
		/// <param name="maximum">The upper limit shown on the chart.</param>
		/// <param name="minimum">The lower limit shown on the chart.</param>
		//-----------------------------------------------------------------------------------------
		[MethodImpl( MethodImplOptions.NoInlining )]
		private void StoreChartIntensityRange( REMTestType testType, Int32 maximum, Int32 minimum )
		{
			// Reverses the margin that ApplyChartIntensityRange added, so an axis of -15 to 65
			// with margin 5 stores -10 and 60 again. Note that maximum comes before minimum in the
			// parameters.
			minimum += chartIntensityMargin;
			maximum -= chartIntensityMargin;
			// Test types not listed below share the default branch with FullOn and the outside
			// tests, where the gain radio button decides which pair of session values is stored.
			switch( testType )
			{
				case REMTestType.FullOn:
				case REMTestType.OutsideBasic:
				case REMTestType.OutsideTarget:
				default:
					if( gainRadioButton.Checked )
					{
						mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity = maximum;
						mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity = minimum;
					}
					else
					{
						mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity = maximum;
						mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity = minimum;
					}
					break;

				// Full-on gain target tests always store the gain range, and the three types below
				// always store the response range, whatever radio button is checked.
				case REMTestType.FullOnGainTarget:
					mainLogic.SessionManager.SelectedSession.MaximumGainChartIntensity = maximum;
					mainLogic.SessionManager.SelectedSession.MinimumGainChartIntensity = minimum;
					break;

				case REMTestType.DisabledAreaGain:
				case REMTestType.AbdTest:
				case REMTestType.NALNL1FittingFit:
					mainLogic.SessionManager.SelectedSession.MaximumResponseChartIntensity = maximum;
					mainLogic.SessionManager.SelectedSession.MinimumResponseChartIntensity = minimum;
					break;
			}
		}

		//-----------------------------------------------------------------------------------------
		/// <summary>
		///     Releases the components of this control.
		/// </summary>
		/// <param name="disposing">true to release managed resources too.</param>
		//-----------------------------------------------------------------------------------------
		[SuppressMessage( "Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "chart" )]
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit dispose, while base.Dispose
			// is always called.
			if( disposing && ( components != null ) )
				components.Dispose();

			base.Dispose( disposing );
		}
	}
}
