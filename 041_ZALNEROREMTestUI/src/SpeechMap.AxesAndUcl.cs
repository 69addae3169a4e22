/*
 * Sets up the two side-by-side charts of the speech map and draws the UCL bands, healthy-range
 * bands and LDL threshold points on them. ConfigureAxes gives both plots the same frequency and
 * level axes, and the ShowAdvancedGridlines setting picks their grid and label sets.
 * UpdateUclContours takes its curves off both charts and then, for the UCL speech test types only,
 * rebuilds them from the running test or from a stored session. The new curves are attached to
 * primaryCoordinates and secondaryCoordinates, which ConfigureAxes creates, so it must have run
 * first. Whether the left chart's Y axis is reversed decides both the unit text and whether curve
 * data is converted from SPL to HL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZALNERO.REM.MainLogic;
using ZenveNo.GeneralSuiteAndModuleInterface;
using REMCommon;
using REMCommon.Properties;
using System.Runtime.CompilerServices;


namespace ZALNERO.REM.TestUI
{
	public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
	{ 
		/// <summary>
		/// Can be called again and again: the coordinate systems are created only once, and every
		/// axis has its grid lines and labels cleared before new ones are added, so nothing piles
		/// up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void ConfigureAxes()
		{
			// The same ShowAdvancedGridlines flag later chooses the label and grid sets on every
			// axis, so both charts always show one grid mode.
			this.leftChart.SetSecondaryGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);
			this.rightChart.SetSecondaryGridEnabled(mainLogic.GeneralSettings.ShowAdvancedGridlines);
			
			// The steps 15 and 75 match the Y auto-grid steps set further down.
			this.rightChart.SetPrimaryGridStep(15);
			this.leftChart.SetPrimaryGridStep(15);
			this.rightChart.SetSecondaryGridStep(75);
			this.leftChart.SetSecondaryGridStep(75);

			// Setup left plot
			if(primaryCoordinates == null)
			{
				// Kept in a field and reused on later calls, so curves already bound to this
				// coordinate system stay valid.
				primaryCoordinates = leftChart.NewCoordinateSystem();	// Create new coordinateSystem for left plot
			}

			// Both coordinate systems get the same lock values, so the two plots are set up alike.
			primaryCoordinates.LockAxesAspectRatio(100, 5000);

			// Setup right plot
			if(secondaryCoordinates == null)
			{
				secondaryCoordinates = rightChart.NewCoordinateSystem();	// Create new coordinateSystem for right plot
			}

			secondaryCoordinates.LockAxesAspectRatio(100, 5000);

			Axis XAxis, rightXAxis, YAxis, rightYAxis;

			////// Frequency axis for left plot
			XAxis = primaryCoordinates.XAxis;     // Get reference to X-Axis of left plot
			// The axis spans 100 to 12000 on a log scale, with the unit text in kHz. The custom
			// labels below turn Hz values into kHz text, for example 1000 is shown as "1".
			XAxis.Min = 100;
			XAxis.Max = 12000;
			XAxis.SetUnits(Resource.textkHz, 1);
			XAxis.Logarithmic = true;
			XAxis.LabelFormat = "#0.0";
			XAxis.OrderIndex = -1;

			// Clearing first stops repeated calls from stacking duplicate grid lines and labels.
			XAxis.ClearGridLines();
			XAxis.ClearLabels();
			XAxis.UnitTextPosition = UnitTextPlacement.Left;

			if(mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				// Advanced mode: labels at 0.2 to 10 kHz, explicit grid lines at 100, 1000, 1600,
				// 2500 and 10000 (called with the extra argument 2), and an automatic grid on top.
				XAxis.AddCustomLabel(200, "0.2");
				XAxis.AddCustomLabel(500, "0.5");
				XAxis.AddCustomLabel(1000, "1");
				XAxis.AddCustomLabel(1600, "1.6");
				XAxis.AddCustomLabel(2500, "2.5");
				XAxis.AddCustomLabel(4000, "4");
				XAxis.AddCustomLabel(8000, "8");
				XAxis.AddCustomLabel(10000, "10");
				XAxis.AddGridLines(2, LineStyle.DashDot, new double[] { 100, 1000, 1600, 2500, 10000 });
				XAxis.SetAutoGrid(10, LineStyle.DashDot);
			}
			else
			{
				// Standard mode: octave labels from 0.125 to 8 kHz plus 10 kHz, with a grid line
				// at each labelled value. The entry 1 lies below Min (100).
				XAxis.AddCustomLabel(125, "0.125");
				XAxis.AddCustomLabel(250, "0.25");
				XAxis.AddCustomLabel(500, "0.5");
				XAxis.AddCustomLabel(1000, "1");
				XAxis.AddCustomLabel(2000, "2");
				XAxis.AddCustomLabel(4000, "4");
				XAxis.AddCustomLabel(8000, "8");
				XAxis.AddCustomLabel(10000, "10");
				XAxis.AddGridLines(LineStyle.DashDot, new double[] { 1, 125, 250, 500, 1000, 2000, 4000, 8000, 10000 });
			}

			////// Dual axis on left plot
			YAxis = primaryCoordinates.YAxis;     // Get reference to Y-Axis of left plot
			YAxis.LabelFormat = "0";

			// dB HL is chosen only when the left chart's Y axis is reversed and the selected
			// session has an SPL-to-HL mapping. In every other case the unit is dB SPL.
			if(leftChart.GetReverseYAxis() && mainLogic.SessionManager.SelectedSession.SPLtoHLExists)
				YAxis.SetUnits(Resource.textDBHL, 1);
			else
				YAxis.SetUnits(Resource.textDBSPL, 1);

			// The level range comes from the defaults of the UCL_SpeechLarge group. The labels
			// added below cover exactly this Min to Max range.
			YAxis.Min = YaxisDefines.DefaultMinValue(MeasurementGroup.UCL_SpeechLarge);
			YAxis.Max = YaxisDefines.DefaultMaxValue(MeasurementGroup.UCL_SpeechLarge);
			YAxis.UnitTextPosition = UnitTextPlacement.Left;
			YAxis.Logarithmic = false;
			YAxis.ClearGridLines();
			YAxis.ClearLabels();

			if(mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				// Advanced mode draws two automatic grids, every 15 and every 75, with different
				// third arguments. Standard mode draws only the 15 grid.
				YAxis.SetAutoGrid(15, LineStyle.DashDot, 2);	// Draw major gridlines
				YAxis.SetAutoGrid(75, LineStyle.DashDot, 1);	// Draw minor gridlines
			}
			else
			{
				YAxis.SetAutoGrid(15, LineStyle.DashDot, 1);	// Draw major gridlines
			}

			YAxis.ClearLabels();
			// GetRange is fed the Min and Max that were just set, so the labels follow the default
			// range.
			YAxis.AddMultipleLabels(1, YaxisDefines.GetRange(YAxis.Min, YAxis.Max));

			////// Frequency axis for right plot
			rightXAxis = secondaryCoordinates.XAxis;     // Get reference to X-Axis of right plot
			// The right frequency axis repeats the left one setting for setting, so the two plots
			// line up.
			rightXAxis.Min = 100;
			rightXAxis.Max = 12000;
			rightXAxis.SetUnits(Resource.textkHz, 1);
			rightXAxis.UnitTextPosition = UnitTextPlacement.Left;
			rightXAxis.Logarithmic = true;
			rightXAxis.LabelFormat = "#0.0";
			rightXAxis.OrderIndex = -1;

			rightXAxis.ClearGridLines();
			rightXAxis.ClearLabels();
			rightXAxis.UnitTextPosition = UnitTextPlacement.Left;

			if(mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				rightXAxis.AddCustomLabel(200, "0.2");
				rightXAxis.AddCustomLabel(500, "0.5");
				rightXAxis.AddCustomLabel(1000, "1");
				rightXAxis.AddCustomLabel(1600, "1.6");
				rightXAxis.AddCustomLabel(2500, "2.5");
				rightXAxis.AddCustomLabel(4000, "4");
				rightXAxis.AddCustomLabel(8000, "8");
				rightXAxis.AddCustomLabel(10000, "10");
				rightXAxis.AddGridLines(2, LineStyle.DashDot, new double[] { 100, 1000, 1600, 2500, 10000 });
				rightXAxis.SetAutoGrid(10, LineStyle.DashDot);
			}
			else
			{
				rightXAxis.AddCustomLabel(125, "0.125");
				rightXAxis.AddCustomLabel(250, "0.25");
				rightXAxis.AddCustomLabel(500, "0.5");
				rightXAxis.AddCustomLabel(1000, "1");
				rightXAxis.AddCustomLabel(2000, "2");
				rightXAxis.AddCustomLabel(4000, "4");
				rightXAxis.AddCustomLabel(8000, "8");
				rightXAxis.AddCustomLabel(10000, "10");
				rightXAxis.AddGridLines(LineStyle.DashDot, new double[] { 1, 125, 250, 500, 1000, 2000, 4000, 8000, 10000 });
			}

			////// Dual axis on right plot
			rightYAxis = secondaryCoordinates.YAxis;     // Get reference to Y-Axis of right plot
			rightYAxis.LabelFormat = "0";

			// This tests the left chart's reversal, not the right chart's, so the right plot's
			// unit always follows the left chart.
			if(leftChart.GetReverseYAxis() && mainLogic.SessionManager.SelectedSession.SPLtoHLExists)
				rightYAxis.SetUnits(Resource.textDBHL, 1);
			else
				rightYAxis.SetUnits(Resource.textDBSPL, 1);

			rightYAxis.Min = YaxisDefines.DefaultMinValue(MeasurementGroup.UCL_SpeechLarge);
			rightYAxis.Max = YaxisDefines.DefaultMaxValue(MeasurementGroup.UCL_SpeechLarge);
			rightYAxis.UnitTextPosition = UnitTextPlacement.Left;
			rightYAxis.Logarithmic = false;
			rightYAxis.ClearGridLines();
			rightYAxis.ClearLabels();

			if(mainLogic.GeneralSettings.ShowAdvancedGridlines)
			{
				rightYAxis.SetAutoGrid(15, LineStyle.DashDot, 2);	// Draw major gridlines
				rightYAxis.SetAutoGrid(75, LineStyle.DashDot, 1);	// Draw minor gridlines
			}
			else
			{
				rightYAxis.SetAutoGrid(15, LineStyle.DashDot, 1);	// Draw major gridlines
			}

			rightYAxis.ClearLabels();
			// These labels are built from the left YAxis's Min and Max. Those are the same
			// defaults just set on rightYAxis, so both plots get the same labels.
			rightYAxis.AddMultipleLabels(1, YaxisDefines.GetRange(YAxis.Min, YAxis.Max));
		
			// Both coordinate systems are left unmarked after setup.
			this.primaryCoordinates.Marked = this.secondaryCoordinates.Marked = false;

		}

		/// <summary>
		/// Rebuilds all UCL-related curves from scratch. Each filled-curve field is removed from
		/// both charts even though it was added to only one, while each points curve is removed
		/// only from its own chart. The fields keep their old references after removal; an early
		/// return leaves the charts without these curves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] 
		private void UpdateUclContours()
		{
			#region [REMOVE OLD CURVES]
			// Remove Curves
			if(this.filledCurveFour != null)		// Remove existing unaided UCL contours
			{
				this.leftChart.RemoveCurve(this.filledCurveFour);
				this.rightChart.RemoveCurve(this.filledCurveFour);
			}

			if(this.filledCurveThree != null)		// Remove existing unaided UCL contours
			{
				this.rightChart.RemoveCurve(this.filledCurveThree);
				this.leftChart.RemoveCurve(this.filledCurveThree);
			}

			if(this.filledCurveFive != null)	// Remove existing healthy range contours
			{
				this.leftChart.RemoveCurve(this.filledCurveFive);
				this.rightChart.RemoveCurve(this.filledCurveFive);
				
			}

			if(this.filledCurveSix != null)	// Remove existing healthy range contours
			{
				this.rightChart.RemoveCurve(this.filledCurveSix);
				this.leftChart.RemoveCurve(this.filledCurveSix);
				
			}

			if(this.pointsCurveOne != null)		// Remove existing LDL threshold points
			{
				this.leftChart.RemoveCurve(this.pointsCurveOne);
				
			}

			if(this.pointsCurveTwo != null)		// Remove existing LDL threshold points
			{
				this.rightChart.RemoveCurve(this.pointsCurveTwo);
			}

			// With no test logic there is nothing to draw, so the charts stay cleared.
			if(this.testLogic == null)
				return;

			// If not test type, UCL+LDL, just return
			if((this.testLogic.TestSetup.TestType != REMTestType.Speech_UCL_All &&	this.testLogic.TestSetup.TestType != REMTestType.Speech_UCL_Bilateral) || gainRadioButton.Checked)
				return;

			#endregion [REMOVE OLD CURVES]

			
            #region [Unaided UCL]
			// First calculate contour for selected ear side (the represented filled curve should appear on top of other curve)
			TestLogic test = testLogic;
			// For EarSide.Both, the left ear's data goes on the left chart and the right ear's on
			// the right chart. For a single ear, both charts show the same curve.
			EarSide current_ear_side = mainLogic.CurrentEarSide;
			bool bilateral_binaural = false;

			if (mainLogic.CurrentEarSide == EarSide.Both)
			{
				current_ear_side = EarSide.Left;
				bilateral_binaural = true;
			}

			IList<XYPoint> boxLeft;

			// The current session reads its curve from the running test; a historic session reads
			// the curve stored with it.
			if (mainLogic.SessionManager.SelectedSession.IsCurrentSession)	// Current session
			{
				boxLeft = test.UCLCurveInSPL(current_ear_side);
			}
			else	// Historic session
			{
				boxLeft = mainLogic.SessionManager.SelectedSession.UCLCurveInSPL(current_ear_side);
			}

			// Uncaided Right/Left
			IList<XYPoint> boxRight;

			if (boxLeft != null && boxLeft.Count > 0)		// Not empty
			{
				// When the Y axis is reversed, points are converted to HL before plotting, so they
				// match the dB HL scale.
				if (leftChart.GetReverseYAxis())
				{
					boxLeft = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(boxLeft);
				}

				// The band lies between the curve (DataList) and a copy raised 10 dB (DataList2).
				// For example, the point (1000, 95) gets the partner (1000, 105). Alpha 100
				// colours the curve edge and alpha 1 the raised edge.
				this.filledCurveFour = this.leftChart.NewCurve<FilledCurve>();		// Draw new uncaided UCL
				this.filledCurveFour.DataList = boxLeft;

				if (this.filledCurveFour.DataList.Count > 0)
				{
					this.filledCurveFour.CoordinateSystem = this.primaryCoordinates;
					foreach (XYPoint point in this.filledCurveFour.DataList)
					{
						filledCurveFour.DataList2.Add(new XYPoint(point.X, point.Y + 10));
					}

					if (current_ear_side == EarSide.Right)		// Right = Red
					{
						this.filledCurveFour.Color = Color.FromArgb(100, Colors.Red);
						this.filledCurveFour.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
					}
					else	// Left = Blue
					{
						this.filledCurveFour.Color = Color.FromArgb(100, Colors.Blue);
						this.filledCurveFour.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
					}

					// The first argument is an ordering value: -1 here, -2.2 for the healthy range
					// and -2.3 for the points.
					this.leftChart.AddCurve(-1, this.filledCurveFour);
				}
			}

			if (bilateral_binaural)
			{
				// In bilateral mode the right ear's curve is fetched on its own, so the right
				// chart is coloured red.
				current_ear_side = EarSide.Right;

				if (mainLogic.SessionManager.SelectedSession.IsCurrentSession)	// Current session
				{
					boxRight = test.UCLCurveInSPL(current_ear_side);
				}
				else	// Historic session
				{
					boxRight = mainLogic.SessionManager.SelectedSession.UCLCurveInSPL(current_ear_side);
				}

				if (leftChart.GetReverseYAxis())
				{
					boxRight = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(boxRight);
				}
			}
			else
				boxRight = boxLeft;

			if (boxRight != null && boxRight.Count > 0)		// Not empty
			{
				this.filledCurveThree = this.rightChart.NewCurve<FilledCurve>();		// Draw new uncaided UCL
				this.filledCurveThree.DataList = boxRight;
				if (this.filledCurveThree.DataList.Count > 0)
				{
					this.filledCurveThree.CoordinateSystem = this.secondaryCoordinates;
					foreach (XYPoint point in this.filledCurveThree.DataList)
					{
						filledCurveThree.DataList2.Add(new XYPoint(point.X, point.Y + 10));
					}

					if (current_ear_side == EarSide.Right)		// Right = Red
					{
						this.filledCurveThree.Color = Color.FromArgb(100, Colors.Red);
						this.filledCurveThree.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
					}
					else	// Left = Blue
					{
						this.filledCurveThree.Color = Color.FromArgb(100, Colors.Blue);
						this.filledCurveThree.Color2 = Color.FromArgb(1, Colors.ContentBackgroundDark);
					}

					this.rightChart.AddCurve(-1, this.filledCurveThree);
				}
			}
			#endregion [Unaided UCL]

            #region [Healthy Range]
			// First calculate contour for selected ear side (the represented filled curve should appear on top of other curve)
			current_ear_side = mainLogic.CurrentEarSide;
			// Ear side and bilateral flag are reset, because the UCL section changed them.
			bilateral_binaural = false;

			if (mainLogic.CurrentEarSide == EarSide.Both)
			{
				current_ear_side = EarSide.Left;
				bilateral_binaural = true;
			}

			IList<XYPoint> healthyLeft;
			IList<XYPoint> healthyRight;

			if(mainLogic.SessionManager.SelectedSession.IsCurrentSession)	// Current session
			{
				healthyLeft = test.HLCurveInSPL(current_ear_side);
			}
			else	// Historic session
			{
				healthyLeft = mainLogic.SessionManager.SelectedSession.HLCurveInSPL(current_ear_side);
			}


			if (healthyLeft != null && healthyLeft.Count > 0)		// Not empty
			{
				if (leftChart.GetReverseYAxis())
				{
					healthyLeft = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(healthyLeft);
				}

				this.filledCurveFive = this.leftChart.NewCurve<FilledCurve>();		// Draw new healthy range
				
				this.filledCurveFive.CoordinateSystem = this.primaryCoordinates;

				// Here the roles are swapped: the given curve is the upper edge (DataList2) and
				// the lower edge lies 20 dB below it. For example, (2000, 110) gets (2000, 90).
				// The colours are swapped to match, so the strong tint stays on the given curve.
				this.filledCurveFive.DataList2 = healthyLeft;

				foreach (XYPoint point in this.filledCurveFive.DataList2)
				{
					filledCurveFive.DataList.Add(new XYPoint(point.X, point.Y - 20));
				}

				if (current_ear_side == EarSide.Right)		// Right = Red
				{
					this.filledCurveFive.Color2 = Color.FromArgb(100, Colors.Red);
					this.filledCurveFive.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
				}
				else	// Left = Blue
				{
					this.filledCurveFive.Color2 = Color.FromArgb(100, Colors.Blue);
					this.filledCurveFive.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
				}

				// -2.2 sets these bands apart in order from the UCL bands (-1) and the points
				// (-2.3).
				this.leftChart.AddCurve(-2.2, this.filledCurveFive);
			}

			if (bilateral_binaural)
			{
				current_ear_side = EarSide.Right;

				if(mainLogic.SessionManager.SelectedSession.IsCurrentSession)	// Current session
				{
					healthyRight = test.HLCurveInSPL(current_ear_side);
				}
				else	// Historic session
				{
					healthyRight = mainLogic.SessionManager.SelectedSession.HLCurveInSPL(current_ear_side);
				}

				if (leftChart.GetReverseYAxis())
				{
					healthyRight = mainLogic.SessionManager.SelectedSession.ConvertSPLtoHL(healthyRight);
				}

			}
			else
				healthyRight = healthyLeft;

			if (healthyRight != null && healthyRight.Count > 0)		// Not empty
			{
				this.filledCurveSix = this.rightChart.NewCurve<FilledCurve>();		// Draw new healthy range
				
				this.filledCurveSix.CoordinateSystem = this.secondaryCoordinates;

				this.filledCurveSix.DataList2 = healthyRight;

				foreach (XYPoint point in this.filledCurveSix.DataList2)
					this.filledCurveSix.DataList.Add(new XYPoint(point.X, point.Y - 20));

				if (current_ear_side == EarSide.Right)		// Right = Red
				{
					this.filledCurveSix.Color2 = Color.FromArgb(100, Colors.Red);
					this.filledCurveSix.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
				}
				else	// Left = Blue
				{
					this.filledCurveSix.Color2 = Color.FromArgb(100, Colors.Blue);
					this.filledCurveSix.Color = Color.FromArgb(1, Colors.ContentBackgroundDark);
				}

				this.rightChart.AddCurve(-2.2, this.filledCurveSix);
			}
			#endregion [Healthy Range]

            #region [LDL points]
            // LDL-points
			if(this.pointsCurveOne == null)
			{
				this.pointsCurveOne = leftChart.NewCurve<PointsCurve>();		// Create new threshold point curve for left plot
				this.pointsCurveOne.CoordinateSystem = primaryCoordinates;
				this.pointsCurveOne.PointType = PointType.Triangle_Down;
				this.pointsCurveOne.PointSize = 3;
			}

			if (this.pointsCurveTwo == null)
			{
				this.pointsCurveTwo = this.rightChart.NewCurve<PointsCurve>();		// Create new threshold point curve for right plot
				this.pointsCurveTwo.CoordinateSystem = this.secondaryCoordinates;
				this.pointsCurveTwo.PointType = PointType.Triangle_Down;
				this.pointsCurveTwo.PointSize = 3;
			}

			this.pointsCurveTwo.DataList.Clear();
			this.pointsCurveOne.DataList.Clear();

			if (leftChart.GetReverseYAxis())	// SLUContour
			{
				// Threshold points use CurrentEarSide as it is, which may be Both, unlike the
				// bands, which split it by ear.
				this.pointsCurveOne.DataList = mainLogic.SessionManager.SelectedSession
											.ConvertSPLtoHL(test.CalculateThresholdPoints(
											mainLogic.CurrentEarSide, null, true));
			}
			else
			{
				this.pointsCurveOne.DataList = test.CalculateThresholdPoints(
										mainLogic.CurrentEarSide, null, true);
			}

			// Both charts share one list object and the same red colour, so each shows the same
			// points.
			this.pointsCurveTwo.DataList = this.pointsCurveOne.DataList;
			this.pointsCurveOne.Color = this.pointsCurveTwo.Color = Color.Red;

		    // On a reversed axis the points are shown only if every value in ConversionSPLtoHL is
		    // zero. For example, {0, 0, 0} shows them and {0, 5, 0} hides them. An empty table
		    // shows them, and with no reversal they are always shown.
		    bool showThresholdPoints = true;
            if (leftChart.GetReverseYAxis())
            {
                foreach (double val in mainLogic.SessionManager.SelectedSession.ConversionSPLtoHL)
                {
                    if (val != 0)
                        showThresholdPoints = false;
                }
            }
            if (showThresholdPoints)
            {
                this.leftChart.AddCurve(-2.3, this.pointsCurveOne);
                this.rightChart.AddCurve(-2.3, this.pointsCurveTwo);
            }

            #endregion [LDL points]
        }

	}
}
