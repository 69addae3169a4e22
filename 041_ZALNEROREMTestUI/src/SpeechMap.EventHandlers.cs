/*
 * Connects a speech-map control's chart and test-logic events to what it shows. Events from the
 * test logic are marshalled onto the UI thread with BeginInvoke before any control is touched.
 * Incoming curve data updates the two-ear volume bars, redraws the matching TestUI and refreshes
 * the SII display. Mouse handlers record which chart the pointer is over in earSide; the
 * curve-label context menu and tooltips use that, along with activeTestUi and the pending label
 * point lastPoint. Selection goes through HighlightTestData or SelectTestUi, which rebuild the
 * per-ear slots, curve highlights and test labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using PercentileOverlays;
using REMCommon;
using REMCommon.Properties;
using REMSettingsUI;
using StringLookup2;
using CheckBox = ZenveNo.UI.CheckBox;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.REM.TestUI
{
	public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
	{
		/// <summary>
		/// Redraws the curve that belongs to the incoming test data. For speech-map data it also
		/// feeds the volume bars and the SII display.
		/// </summary>
		private void UpdateTestCurve(TestData.TestData e)
		{
			// The test logic may raise this event from a worker thread, so the call is re-posted
			// to the UI thread before any control is read or written.
			if (InvokeRequired)
			{
				BeginInvoke(new UpdateTestCurveDelegate(UpdateTestCurve), new object[] { e });
				return;
			}
			if (e == null)
			{
				return;
			}
			if (e.TestGroup() == MeasurementGroup.SpeechMap)
			{
				if (this.mainLogic.CurrentEarSide == EarSide.Both)
				{
					// Assumes activeTestUi is set and the tests hold SpeechMapTest data whenever both
					// ears are measured; until a left test is stored the left bar shows 0.
					this.volumeIndicator.ValueLeft = this.leftTest != null ? ((SpeechMapTest)this.leftTest.TestData).RMSValue : 0;
					// In two-ear mode, the right bar comes from the active test's data rather than
					// from e. Both bars are therefore refreshed, whichever ear produced this
					// update.
					this.volumeIndicator.ValueRight = ((SpeechMapTest)this.activeTestUi.TestData).RMSValue;
					this.volumeIndicator.Update();
				}
				else
				{
					// With one ear, both bars show the same RMS value, taken from the incoming
					// test.
					this.volumeIndicator.ValueLeft = ((SpeechMapTest)e).RMSValue;
					this.volumeIndicator.ValueRight = ((SpeechMapTest)e).RMSValue;
					this.volumeIndicator.Update();
				}
			}
			// The handler is detached while curves are redrawn, so an UpdateTestCurveEvent raised
			// synchronously during the redraw does not re-enter this method. It is attached again
			// at the end.
			this.testLogic.UpdateTestCurveEvent -= this.UpdateTestCurve;
			// The active test is matched by reference. In two-ear mode the stored left test is
			// redrawn with it, so both halves of the pair stay in step.
			if (this.activeTestUi != null && this.activeTestUi.TestData == e)
			{
				this.activeTestUi.UpdateCurve();
				if (this.mainLogic.CurrentEarSide == EarSide.Both && this.leftTest != null)
				{
					this.leftTest.UpdateCurve();
				}
			}
			else
			{
				foreach (TestUI testUi in this.testUis)
				{
					if (testUi.TestData == e)
					{
						// UpdateCurve runs under a lock on the TestUI object itself. Other code
						// that locks the same instance is held off until the redraw finishes.
						lock (testUi)
						{
							testUi.UpdateCurve();
						}
						// Only the first TestUI whose data is the same object as e is redrawn.
						break;
					}
				}
			}

			if( e.TestGroup() == MeasurementGroup.SpeechMap )
			{
				UpdateSiiDisplay( (SpeechMapTest)e );				
			} //of if SpeechmapMeasurement

			this.testLogic.UpdateTestCurveEvent += this.UpdateTestCurve;
		} //of endUpdateTestCurveEvent

		/// <summary>
		/// Highlights whichever test the data set now marks as current, then refreshes the
		/// input-level display.
		/// </summary>
		private void OnMeasurementEnded()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MeasurementEndedDelagate(this.OnMeasurementEnded));
				return;
			}
			this.HighlightTestData(this.testLogic.TestDataSet.CurrentTest);
			this.UpdateInputLevelDisplay();
		}

		/// <summary>
		/// 开始/结束 测量事件, 用来改变按键和鼠标的状态
		/// </summary>
		/// <param name="e"></param>
		private void OnTestRunningStateChanged(TestRunningState e)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new TestRunningStateChangedDelagate(OnTestRunningStateChanged), new object[] { e });
				return;
			}
			// Ignored until the isEnabled flag is set.
			if (!this.isEnabled)
			{
				return;
			}
			// The state is stored so that ShowCurveContextMenu2 can refuse to open a menu while a
			// measurement runs.
			this.testRunningState = e;
			if (e == TestRunningState.Running)
			{
				if (REMUtility.ApplyVocalEffort(this.testLogic.TestSetup.StimulusType))
				{
					// For stimulus types that use vocal effort, the input-level scroll bar is
					// limited to that effort level's minimum and maximum intensity.
					this.leftChart.ScrollBarInputLevelMinMax(VocalEffortLevel.GetMinIntensity(this.testLogic.VocalEffort),
																VocalEffortLevel.GetMaxIntensity(this.testLogic.VocalEffort));
				}
				// Taken together, the steps below leave the input-level scroll bar enabled only
				// for continuous measurement, with a known stimulus type, whose recording type is
				// not SpeechMap. Example: continuous mode with a SpeechMap recording type first
				// sets true, then false at the continuous check.
				if (this.testLogic.TestSetup.StimulusType == StimulusType.Unknown)
				{
					this.leftChart.ScrollBarInputLevelEnabled = false;
				}
				else
				{
					this.leftChart.ScrollBarInputLevelEnabled = true;
				}
				if (this.mainLogic.SessionLogic.ContinuousMeasurement)
				{
					if (REMUtility.RecordingType(this.testLogic.TestSetup.StimulusType) ==
						RecordingType.SpeechMap)
					{
						this.leftChart.ScrollBarInputLevelEnabled = false;
					}
				}

				if (!this.mainLogic.SessionLogic.ContinuousMeasurement)
				{
					this.leftChart.ScrollBarInputLevelEnabled = false;
				}
				// During a run, chart interaction, the test information panel and the control
				// panel are locked. The else branch re-enables them.
				this.leftChart.SetInteractionEnabled(false);
				this.testInformations.Enabled = false;
				this.controlPanel.Enabled = false;
			}
			else
			{
				// After a run the scroll bar goes back to a fixed 40 to 90 range, and both volume
				// bars drop to zero.
				this.leftChart.ScrollBarInputLevelMinMax(40, 90);
				this.Cursor = Cursors.Default;
				this.volumeIndicator.ValueLeft = 0;
				this.volumeIndicator.ValueRight = 0;
				this.leftChart.SetInteractionEnabled(true);
				this.leftChart.ScrollBarInputLevelEnabled = true;
				this.testInformations.Enabled = true;
				this.controlPanel.Enabled = true;
			}
		}

		/// <summary>
		/// Couplertype Changed
		/// </summary>
		/// <param name="e">has Coupler changed</param>
		private void OnCouplerChanged(bool e)
		{
			// The null check comes before the thread check. An event that arrives before testLogic
			// is assigned is dropped rather than posted.
			if (this.testLogic == null)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new CouplerChangedDelegate(this.OnCouplerChanged), new object[] { e });
				return;
			}
			// Tests are cleared before curves and targets are rebuilt, so the charts are redrawn
			// from an empty test view.
			this.UpdateEarTitlesAndIcons();
			this.ClearTests();
			this.RebuildCurves();
			this.AddTargetCurves();
			this.RefreshCharts();
		}

		/// <summary>
		/// Changed ShowExamples checkBox
		/// </summary>
		private void OnShowExamplesChanged(object sender, EventArgs e)
		{
			// The checkbox that raised the event supplies the value. It is stored in the
			// speech-map test setup and then applied to the display.
			bool state = ((CheckBox)sender).Checked;
			((TestSetupSpeechMap)this.testLogic.TestSetup).ShowExamples = state;
			this.SetShowExamples(state);
		}

		private void OnSecondaryChartMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.cursorShown)
			{
				return;
			}
			//if we are over the chart and in mousemode
			Point temp = this.rightChart.PointToClient(Cursor.Position);
			//now compare if the mouse really moved
			if ((temp.X == this.cursorPosition.X) && (temp.Y == this.cursorPosition.Y))
			{
				return;
			}

			this.cursorPosition = new Point(temp.X, temp.Y);
			this.UpdateCursorAt(temp);
		}

		#region moving TestUI With Mouse

		private void OnSecondaryChartEntered(object sender, EventArgs e)
		{
			// earSide records which chart the pointer is over. ShowCurveContextMenu2 uses it to
			// choose the chart that hosts the menu.
			this.earSide = EarSide.Right;
			if (this.cursorShown)
			{
				this.SetupCurves(this.cursorShown);
			}
		}

		private void OnEarSideAreaLeave(object sender, EventArgs e)
		{
			if (this.cursorShown)
			{
				// Leaving a chart while the cursor is shown turns curve tracking off and clears
				// earSide. A menu opened afterwards then falls back to the left chart.
				this.SetupCurves(false);
				this.earSide = EarSide.Unknown;
			}
		}

		private void OnPrimaryChartLeave(object sender, EventArgs e)
		{
			if (this.cursorShown)
			{
				this.SetupCurves(false);
				this.earSide = EarSide.Unknown;
			}
		}

		private void OnPrimaryChartEntered(object sender, EventArgs e)
		{
			this.earSide = EarSide.Left;
			if (this.cursorShown)
			{
				this.SetupCurves(this.cursorShown);
			}
		}

		private void OnPrimaryChartMouseMove(object sender, MouseEventArgs e)
		{
			if (!this.cursorShown)
			{
				return;
			}
			//if we are over the chart and in mousemode
			Point temp = this.leftChart.PointToClient(Cursor.Position);
			//now compare if the mouse really moved
			if ((temp.X == this.cursorPosition.X) && (temp.Y == this.cursorPosition.Y))
			{
				return;
			}

			this.cursorPosition = new Point(temp.X, temp.Y);
			this.UpdateCursorAt(temp);
		}

		private void OnLogScaleChanged(object sender, bool e)
		{
			// The flag is stored in isPointerDown as it stands, and it selects the Y-axis step on
			// the primary chart.
			this.isPointerDown = e;
			this.leftChart.StepYAxisRange(this.isPointerDown);

			double yaxeMax = this.axisCurve.CoordinateSystem.YAxis.Max;
			double yaxeMin = this.axisCurve.CoordinateSystem.YAxis.Min;

			// The new axis bounds are read back from axisCurve and truncated to int by the cast.
			// Example: a Min of -10.5 is stored as -10. They are written to both the data set and
			// the setup.
			this.testLogic.TestDataSet.MinimumChartIntensity = (int)yaxeMin;
			this.testLogic.TestDataSet.MaximumChartIntensity = (int)yaxeMax;

			this.testLogic.TestSetup.MinimumChartIntensity = (int)yaxeMin;
			this.testLogic.TestSetup.MaximumChartIntensity = (int)yaxeMax;

			this.UpdateBoundaryCurves();
			if (this.cursorShown)
			{
				this.UpdateCursorAt(this.cursorPosition);
			}
		}

		/// <summary>
		/// Handles clicks on curve text markers: it resolves which TestUI the marker belongs to,
		/// applies a pending label drag, and on a right click builds the curve context menu.
		/// </summary>
		private void ShowCurveContextMenu2(object sender, MouseEventArgs e)
		{
			if (this.testRunningState == TestRunningState.Running)
			{
				return;
			}
			bool swapPeaksAndValleys = false;
			// With no active test, the TestUIs are searched for one whose main curve marker, or
			// any additional curve's marker, is the sender. The additional curves are cast to
			// LineCurve.
			if (this.activeTestUi == null)
			{
				foreach (TestUI testUI in this.testUis)
				{
					if (testUI.TestCurve.GetType() == typeof(LineCurve))
					{
						if (((LineCurve)testUI.TestCurve).CurveTextMarker == sender)
						{
							this.activeTestUi = testUI;
							break;
						}
					}
					if (this.activeTestUi == null)
					{
						if (testUI.GetAdditionalCurves().Length > 0)
						{
							for (int i = 0; i < testUI.GetAdditionalCurves().Length; i++)
							{
								if (((LineCurve)testUI.GetAdditionalCurves()[i]).CurveTextMarker == sender)
								{
									this.activeTestUi = testUI;
									break;
								}
							}
						}
					}
				}
			}
			// A marker on a reference curve also selects its test. It sets swapPeaksAndValleys, so
			// a dragged label is stored as the reference label position.
			if (this.activeTestUi != null)
			{
				foreach (PercentileTestUI testUI in this.testUis)
				{
					if (testUI.TestCurve.GetType() == typeof(LineCurve))
					{
						if (((LineCurve)testUI.TestCurve).CurveTextMarker == sender)
						{
							this.activeTestUi = testUI;
							this.testLogic.TestDataSet.CurrentTest = this.activeTestUi.TestData;
							this.SelectTestUi(this.activeTestUi);
							break;
						}
						if (testUI.GetReferenceCurve().GetType() == typeof(LineCurve))
						{
							LineCurve lc = (LineCurve)testUI.GetReferenceCurve();
							if (lc.CurveTextMarker == sender)
							{
								this.activeTestUi = testUI;
								swapPeaksAndValleys = true;
								this.testLogic.TestDataSet.CurrentTest = this.activeTestUi.TestData;
								this.SelectTestUi(this.activeTestUi);
								break;
							}
						}
					}
				}
			}
			//update both charts
			if (this.cursorShown)
			{
				this.SetupCurves(this.cursorShown);
			}
			this.leftChart.UpdateUi();
			this.rightChart.UpdateUi();
			if (this.mainLogic.SessionLogic.CombinedScreen)
			{
				this.mainLogic.SessionLogic.CurrentTestLogic =
						   this.mainLogic.SessionLogic.GetLogicForTestData(this.activeTestUi.TestData);
			}
			//setting new coordinates
			if (this.hasPendingLabelMove)
			{
				if ((this.lastPoint.X != this.testLogic.TestDataSet.CurrentTest.LabelCoordinates.X)
					||
					(this.lastPoint.Y != this.testLogic.TestDataSet.CurrentTest.LabelCoordinates.Y)
					)
				{
					if (this.lastPoint.X > double.MinValue &&
						this.lastPoint.Y > double.MinValue)
					{
						if (swapPeaksAndValleys)
						{
							((SpeechMapTest)this.testLogic.TestDataSet.CurrentTest).LabelReferenceCoordinates =
								this.lastPoint;
						}
						else
						{
							this.testLogic.TestDataSet.CurrentTest.LabelCoordinates =
								this.lastPoint;
						}

						this.lastPoint.X = double.MinValue;
						this.lastPoint.Y = double.MinValue;
					}
				}
			}
			#region MouseMenuClick
			if (e.Button == MouseButtons.Right)
			{
				bool readOnly = false;

				ContextMenu cm = new ContextMenu();
				// For read-only test data, both delete entries are left out of the menu.
				if(this.activeTestUi != null &&  this.activeTestUi.TestData != null &&  this.activeTestUi.TestData.ReadOnly)
				{
					readOnly = true;
				}

				if(!readOnly)
				{
					MenuItem delete = new MenuItem(Resource.textDelete);
					delete.Click += OnDeleteCurveClicked;
					cm.MenuItems.Add(delete);
				}
				
				// "Delete all" appears only when the current logic holds more than one test.
				if (!readOnly && this.mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1)
				{
					MenuItem deleteAll = new MenuItem(Resource.textDeleteAll);
					deleteAll.Click += OnDeleteAllCurvesClicked;
					cm.MenuItems.Add(deleteAll);
				}

				MenuItem seperator = new MenuItem(ResourceStrings.I8ugfGSjRn(13798));
				cm.MenuItems.Add(seperator);

				MenuItem changeColor = new MenuItem(Resource.textChangeCurveColor);
				changeColor.Click += OnChangeCurveColorClicked;
				cm.MenuItems.Add(changeColor);
				// CloneMenu adds a second copy because a WinForms MenuItem can sit in only one
				// place in a menu.
				cm.MenuItems.Add(seperator.CloneMenu());

				CurveTextMarker ctm = sender as CurveTextMarker;
				Curve curve = ctm.Tag as Curve;

				// The Tag holds the clicked curve, and the check mark reflects that curve's Hidden
				// flag. OnHideCurveClicked, however, toggles the active test's HideCurve flag and
				// does not read the Tag.
				MenuItem hide = new MenuItem(Resource.textHide);
				hide.Click += OnHideCurveClicked; //toggle hide
				hide.Tag = curve;
				cm.MenuItems.Add(hide);
				hide.Checked = curve.Hidden;

				//SpeechMap
				if (this.activeTestUi.TestData.Settings.TestType == REMTestType.SpeechMap && this.activeTestUi.GetAdditionalCurves()[0].DataList.Count > 0)
				{
					MenuItem hidePeakValeys = new MenuItem(Resource.textHidePeaksValleys);
					hidePeakValeys.Click += OnHidePeaksValleysClicked;
					cm.MenuItems.Add(hidePeakValeys);
					if (((FilledCurve)this.activeTestUi.GetAdditionalCurves()[0]).HideLine)
					{
						hidePeakValeys.Checked = true;
					}
				}

				// The menu opens on the right chart only when earSide is Right. For Left or
				// Unknown it opens on the left chart.
				Chart chart = this.leftChart;
				if (this.earSide == EarSide.Right)
				{
					chart = this.rightChart;
				}
				cm.Show(chart, e.Location);
			}
			#endregion MouseMenuClick
		}

		/// <summary>
		/// Show color dialog and assign new color to testui
		/// </summary>
		/// <param name="e">sender object</param>
		/// <param name="o"></param>
		private void OnChangeCurveColorClicked(object e, EventArgs o)
		{
			// Only tests drawn as LineCurve can change colour. The colour is stored as an ARGB
			// integer, and the curve is redrawn even if the dialog is cancelled.
			if (!(this.activeTestUi.TestCurve is LineCurve))
			{
				return;
			}
			ColorDialog cd = new ColorDialog();
			var dialog = cd.ShowDialog();

			if (dialog == DialogResult.OK)
			{
				Color color = cd.Color;
				this.activeTestUi.TestData.CurveColor = color.ToArgb();
			}
			this.activeTestUi.UpdateCurve();
		}

		/// <summary>
		/// hide peaks and valleys
		/// </summary>
		/// <param name="e">sender object</param>
		/// <param name="o"></param>
		private void OnHidePeaksValleysClicked(Object e, EventArgs o)
		{
			if (!(this.activeTestUi.TestCurve is LineCurve))
			{
				return;
			}
			// The flag is toggled only for SpeechMap tests. The curve is redrawn in either case.
			if (this.activeTestUi.TestData.Settings.TestType == REMTestType.SpeechMap)
			{
				((SpeechMapTest)this.activeTestUi.TestData).HidePeaksValeys = !((SpeechMapTest)this.activeTestUi.TestData).HidePeaksValeys;
			}
			this.activeTestUi.UpdateCurve();
		}
		/// <summary>
		/// hide testcurve
		/// </summary>
		/// <param name="e">sender object</param>
		/// <param name="o"></param>
		private void OnHideCurveClicked(object e, EventArgs o)
		{
			if (this.activeTestUi.TestCurve is LineCurve)
			{
				this.activeTestUi.TestData.HideCurve = !this.activeTestUi.TestData.HideCurve;
				this.activeTestUi.UpdateCurve();
			}
		}

		/// <summary>
		/// Delete all curves
		/// </summary>
		/// <param name="e">sender object</param>
		/// <param name="o"></param>
		private void OnDeleteAllCurvesClicked(object e, EventArgs o)
		{
			if (MessageBox.Show(ResourceMessageBoxText.textDeleteAllCurves, ResourceMessageBoxText.textCaptionREM440,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Deletion is limited to the ear side currently selected in the main logic.
				this.mainLogic.SessionLogic.DeleteAllTestDataForCurrentLogic(this.mainLogic.CurrentEarSide);
				this.leftChart.UpdateUi();
				this.rightChart.UpdateUi();
			}
		}

		/// <summary>
		/// Ask user if he really wants to delete current curve
		/// </summary>
		/// <param name="e">sender object</param>
		/// <param name="o"></param>
		private void OnDeleteCurveClicked(object e, EventArgs o)
		{
			if (MessageBox.Show(ResourceMessageBoxText.textDeleteCurve, ResourceMessageBoxText.textCaptionREM440,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.mainLogic.SessionLogic.DeleteCurrentTestData();
				this.leftChart.UpdateUi();
				this.rightChart.UpdateUi();
			}
		}

		#endregion

		private void OnHideTooltip(object sender, EventArgs e)
		{
			// While the measurement cursor is shown, the tooltip is left in place.
			if (!this.cursorShown)
			{
				this.chartToolTip.Hide(this); //hide tooltip if visible
			}
		}

		private void OnShowCurveTooltip(object sender, EventArgs e)
		{
			if (this.cursorShown)
			{
				return;
			}
			// Every TestUI is checked, and the loop does not stop at a match. The test curve's
			// marker and the reference curve's marker produce the same tooltip text, shown for
			// 15000 ms.
			foreach (PercentileTestUI tui in this.testUis)
			{
				if (tui.TestCurve.GetType() == typeof(LineCurve))
				{
					if (((LineCurve)tui.TestCurve).CurveTextMarker == sender)
					{
						string infoToolTip = tui.TestData.GetCurveInformationForToolTip(true);
						Point tooltipPoint = this.PointToClient(Control.MousePosition);
						this.chartToolTip.Show(infoToolTip, this, tooltipPoint, 15000);
					} //of TestCurve.UpdateCurveTextMarker
					else if (((LineCurve)tui.GetReferenceCurve()).CurveTextMarker == sender)
					{
						string infoToolTip = tui.TestData.GetCurveInformationForToolTip(true);
						Point tooltipPoint = this.PointToClient(Control.MousePosition);
						this.chartToolTip.Show(infoToolTip, this, tooltipPoint, 15000);
					} //of ReferenceCurve.UpdateCurveTextMarker
				}
			} //end of foreach testUis
		}

		/// <summary>
		/// Stores a copy of the dragged label position. ShowCurveContextMenu2 later commits it to
		/// the current test.
		/// </summary>
		private void SetPendingLabelPosition(XYPoint o)
		{
			this.lastPoint = new XYPoint(o.X, o.Y);
		}

		private void HighlightTestData(TestData.TestData testData)
		{
			// Before the search, the per-ear slot for the test's ear is cleared. If no TestUI
			// matches, that ear is left with no selection.
			if (testData != null)
			{
				if (testData.EarSide == EarSide.Left)
				{
					this.leftEarTest = null;
				}
				if (testData.EarSide == EarSide.Right)
				{
					this.rightEarTestUi = null;
				}
			}
			this.UpdateSiiDisplay(null);
			foreach (TestUI testUi in this.testUis)
			{
				testUi.HighlightCurve = false;
			}
			// Null data clears every highlight and the active test.
			if (testData == null)
			{
				this.activeTestUi = null;
				return;
			}
			foreach (TestUI testUi in this.testUis)
			{
				if (testUi.TestData == testData)
				{
					testUi.HighlightCurve = true;
					this.HighlightTargetCurves(testUi.TestData);
					this.activeTestUi = testUi;
					if (testUi.TestData.EarSide == EarSide.Left)
					{
						this.leftEarTest = testUi;
					}
					if (testUi.TestData.EarSide == EarSide.Right)
					{
						this.rightEarTestUi = testUi;
					}
					if (testUi.TestData.TestGroup() == MeasurementGroup.SpeechMap)
					{
						this.UpdateSiiDisplay((SpeechMapTest)testUi.TestData);
					}
					List<string> labels = new List<string>();
					List<string> values = new List<string>();
					// The labels are built from the data set's current test, not from the matched
					// TestUI's data.
					this.testLogic.TestDataSet.CurrentTest.GetCurveInformation(labels, values);
					this.AddTestLabels(labels, values);
					if (this.mainLogic.SessionManager.SelectedSession.IsCurrentSession)
					{
						// In HideMeasurementUncertainty, true is passed only when the selected session is not the
						// current session.
						this.testInformations.HideMeasurementUncertainty(false);
					}
					else
					{
						this.testInformations.HideMeasurementUncertainty(true);
					}
				}
			}
		}

		/// <summary>
		/// Does the same work as HighlightTestData, but starts from a TestUI instead of searching
		/// by data. Labels come from that TestUI's own data.
		/// </summary>
		private void SelectTestUi(TestUI testUi)
		{
			if (testUi != null)
			{
				if (testUi.TestData.EarSide == EarSide.Left)
				{
					this.leftEarTest = null;
				}
				if (testUi.TestData.EarSide == EarSide.Right)
				{
					this.rightEarTestUi = null;
				}
			}
			this.UpdateSiiDisplay(null);
			foreach (TestUI other in this.testUis)
			{
				other.HighlightCurve = false;
			}
			if (testUi == null)
			{
				return;
			}
			testUi.HighlightCurve = true;
			this.HighlightTargetCurves(testUi.TestData);
			List<string> labels = new List<string>();
			List<string> values = new List<string>();
			testUi.TestData.GetCurveInformation(labels, values);
			this.AddTestLabels(labels, values);
			// This passes true when the selected session is not the current one, which is the same
			// rule as the branch in HighlightTestData.
			this.testInformations.HideMeasurementUncertainty(!this.mainLogic.SessionManager.SelectedSession.IsCurrentSession);
			this.activeTestUi = testUi;
			if (testUi.TestData.EarSide == EarSide.Left)
			{
				this.leftEarTest = testUi;
			}
			if (testUi.TestData.EarSide == EarSide.Right)
			{
				this.rightEarTestUi = testUi;
			}
			if (testUi.TestData.TestGroup() == MeasurementGroup.SpeechMap)
			{
				this.UpdateSiiDisplay((SpeechMapTest)testUi.TestData);
			}
		}

		private void HighlightTargetCurves(TestData.TestData testData)
		{
			// Every target curve is reset to width 1. Those whose target matches the test's ear
			// side, input level and test type are widened to 3.
			foreach (LineCurve curve in this.targetLineCurves)
			{
				curve.LineWidth = 1f;
			}
			foreach (TargetData target in this.mainLogic.SessionLogic.GetTargetDataToShow())
			{
				if (target.EarSide == testData.EarSide && target.InputLevel == testData.InputLevel && target.TestType == testData.Settings.TestType)
				{
					foreach (LineCurve curve in this.targetLineCurves)
					{
						// Casting both sides to object forces a reference comparison. A curve
						// matches only if it draws that exact target list instance.
						if ((object)curve.DataList == (object)target.TargetDataList)
						{
							curve.LineWidth = 3f;
						}
					}
				}
			}
		}

		private void OnTemporaryInputLevelChanged(object sender, int level)
		{
			// Ignored until the isEnabled flag is set or when there is no current logic.
			if (!this.isEnabled || this.mainLogic.SessionLogic.CurrentTestLogic == null)
			{
				return;
			}
			// The level is applied to the current test logic, and then the displayed input level
			// is refreshed.
			this.mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(level);
			this.UpdateInputLevelDisplay();
		}

		private void OnMouseButtonReleased(object sender, MouseEventArgs e)
		{
			this.isMouseDown = false;
		}

		private void OnMouseButtonPressed(object sender, MouseEventArgs e)
		{
			this.isMouseDown = true;
		}

		private void RefreshAllDisplays()
		{
			// UCL contours and targets are redrawn before the test curves are rebuilt, and ear
			// titles and curve-four visibility are updated last.
			this.UpdateUclContours();
			this.AddTargetCurves();
			this.RebuildCurves();
			this.UpdateEarTitlesAndIcons();
			this.UpdateCurveFourVisibility();
		}

		private void OnFittingPrescriptionChanged(bool changed)
		{
			if (!this.isEnabled)
			{
				return;
			}
			// When the prescription really changed, the session logic is notified and the
			// predicted curve recomputed first. RebuildCurves then draws from the updated data.
			if (changed)
			{
				this.mainLogic.SessionLogic.FittingPrescriptionChanged();
				this.mainLogic.SessionLogic.UpdatePredictedCurve();
			}
			this.RebuildCurves();
			this.AddTargetCurves();
			this.UpdateCurveFourVisibility();
		}

		private void OnCurveCommentChanged(string comment)
		{
			// A comment is stored only while this control is visible and the current test belongs
			// to the ear side selected in the main logic.
			if (this.Visible && this.testLogic.TestDataSet.CurrentTest != null && this.testLogic.TestDataSet.CurrentTest.EarSide == this.mainLogic.CurrentEarSide)
			{
				this.testLogic.TestDataSet.CurrentTest.CurveComment = comment;
			}
		}

		private void OnSessionChanged(bool e)
		{
			// The bool argument is not used. Test and target curves are re-added on every session
			// change.
			this.AddTestDataCurves();
			this.AddTargetCurves();
		}

		private void OnShowPhonemesChanged(object sender, EventArgs e)
		{
			// The value is read from the phonemes checkbox field rather than from sender, then
			// stored in the speech-map setup and applied.
			bool state = this.showPhonemesCheckBox.Checked;
			((TestSetupSpeechMap)this.testLogic.TestSetup).ShowPhonemes = state;
			this.SetShowPhonemes(state);
		}
	}
}
