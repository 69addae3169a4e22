/*
 * A partial user control that shows one test as two side-by-side charts, a left chart and a
 * primary chart, next to a test information panel. Client details such as name, age, gender and
 * target pass straight through to that panel. The radio and frequency handlers switch the
 * session's current test logic, then rebuild the charts and call the subscribers of
 * OnUpdateCurveList. ComputeChartSizes splits the control's width between the two plots so that
 * they share one height. Keyboard-driven methods step the frequency slider, the input level and
 * the left chart's Y range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.FittingPrescription;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZALNERO.REM.MainLogic;

namespace ZALNERO.REM.TestUI
{
	/// <summary>
	/// Test display for a single test. This test display is used both when there is 
	/// 1 REM module (screen) and if there are 2 REM modules (screens).
	/// </summary>

	public partial class ContentAreaDualScreen : System.Windows.Forms.UserControl, IContentClient, ICurveUpdates
	{
		
		#region PUBLIC PROPERTIES

		#region ResponseGainTestLogic
        public TestLogic ResponseGainTestLogic
        {
            get
            {
                return gainTestLogic;
            }
        }
		#endregion

		#region ClientName
		public string ClientName
		{
			set
			{
				testInformationPanel.SetClientName(value);
			}
		}
		#endregion

		#region TestInformationControl
		/// <summary>
		/// The host's information panel replaces the screen's own; it shows the target and the
		/// curve comment, and the prescription and comment edits made in it come back here.
		/// </summary>
		public TestInformations TestInformationControl
		{
			set
			{
				// A null value leaves the current panel and its event subscriptions as they were.
				if (value == null)
				{
					return;
				}
				testInformationPanel = value;
				testInformationPanel.FittingPrescriptionChangedEvent += RefreshAfterFitting;
				testInformationPanel.CurveCommentChanged += SetCurveComment;
			}
		}
		#endregion

		#region CursorVisible
		public bool CursorVisible
		{
			set
			{
				// The flag is kept so that the radio handlers can show the cursors again after
				// they rebuild the charts.
				cursorVisible = value;
				ShowCursors(cursorVisible);
			}
		}
		#endregion

		#region ReversedCoordinateSystem
		/// <summary>
		/// Turns the Y axes of both charts (HL view downward); the scales are laid out anew.
		/// </summary>
		public bool ReversedCoordinateSystem
		{
			set
			{
				leftChart.SetReverseYAxis(value);
				primaryChart.SetReverseYAxis(value);
				UpdateAxisScales();
			}
		}
		#endregion

		#region Target
		public TargetSettingsCommon Target
		{
			set
			{
				testInformationPanel.Target = value;
			}
		}
		#endregion
		#endregion

		#region PRIVATE METHODS
		#region ComputeChartSizes
		/// <summary>
		/// Both sizes are read as input rectangles for the margin calculation and then overwritten.
		/// For example, take a width of 1000 and a height of 600, margins of 60x50 (FM) and 40x70
		/// (REM), and aspect ratios of 1 and 0.5. Then xMargin is 100, the divisor is 3, yMargin is
		/// 900/3+70=370 and plotSizeY is 300. The plot widths are 300 and 600, so the outer widths
		/// are 360 and 640, which add up to 1000. Both heights start at 390, and the left one drops
		/// to 370.
		/// </summary>
		private void ComputeChartSizes(ref System.Drawing.Size leftPlotSize, ref System.Drawing.Size rightPlotSize)
		{
			// Step 1: Find maximum size of plot margins, axis legends and similar in X and Y directions			
			System.Drawing.Rectangle fmSize = new Rectangle(new Point(0, 0), leftPlotSize);
			System.Drawing.Rectangle remSize = new Rectangle(new Point(0, 0), rightPlotSize);
			System.Drawing.Size marginFM = leftChart.CalculateCoordinateSpace(fmSize);
			System.Drawing.Size marginREM = primaryChart.CalculateCoordinateSpace(remSize);
			double xMargin = marginFM.Width + marginREM.Width;
			double yMarginMinimum = System.Math.Min(marginFM.Height, marginREM.Height);
			double yMarginMaximum = System.Math.Max(marginFM.Height, marginREM.Height);

			// Step 2: Calculate maximum plot height based on width -> required x/y margins
			double graphWithExcessSpace = 1 / leftCoordinateSystem.AspectRatio + 1 / primaryCoordinates.AspectRatio;
			double yMargin = (double)(this.Width - xMargin) / graphWithExcessSpace + yMarginMaximum;
			double plotSizeY;

			// Step 3: Determine if we need to exclude anything to fit the screen
			if (yMargin > this.Height)
			{
				// The height is the limit here, so the plots use the full height minus the larger
				// vertical margin and leave spare width.
				plotSizeY = this.Height - yMarginMaximum;
				yMargin = this.Height;
			}
			else
			{
				plotSizeY = (this.Width - xMargin) / graphWithExcessSpace;
				// The width is the limit here, and 20 pixels of vertical slack are added below the
				// plots.
				yMargin += 20.0;
			}

			// Step 4: We calculate the plot x sizes from the found y sizes
			double plotSizeX = 1 / leftCoordinateSystem.AspectRatio * plotSizeY;
			double plotSizeX2 = 1 / primaryCoordinates.AspectRatio * plotSizeY;

			// Step 5: Calculate the left and right plots based on previous information
			leftPlotSize.Width = (int)(marginFM.Width + plotSizeX);
			rightPlotSize.Width = (int)(marginREM.Width + plotSizeX2);
			leftPlotSize.Height = (int)(yMargin);
			rightPlotSize.Height = (int)(yMargin);

			// Step 6: Adjust the graph margins so that both graphs have equal sizes
			if (marginFM.Height > marginREM.Height)
			{
				// The chart with the smaller vertical margin gives up the difference, so the inner
				// plot areas of the two charts end up the same height.
				rightPlotSize.Height -= System.Convert.ToInt32(marginFM.Height - marginREM.Height);
			}
			else
			{
				leftPlotSize.Height -= System.Convert.ToInt32(marginREM.Height - marginFM.Height);
			}
		}
		#endregion

		#endregion

		#region EVENT HANDLERS
		#region OnTestRadioClicked
		private void OnTestRadioClicked(object sender, System.EventArgs e)
		{
			// Change the targeted response gain test logic when radio button changes state.
			if (sender == labelRadioButton)
			{
				REMCommon.REMTestType targetedTestName;
                									
				// If the base test is OutputCurve, the first logic that is not ABLevels becomes
				// current. Otherwise only gainTestLogic is made current, and only once the loop
				// reaches it.
				foreach (TestLogic l in mainLogic.SessionLogic.TestLogics)
				{

						targetedTestName = l.TestType;

                        if (targetedTestName != REMCommon.REMTestType.ABLevels &&
                            baseTestType == REMCommon.REMTestType.OutputCurve)
						{
                            if (l !=
                                mainLogic.SessionLogic.CurrentTestLogic)
                            {
                                mainLogic.SessionLogic.CurrentTestLogic = l;
                            }

							break;
						}
						else
						{
							if (gainTestLogic == l)
							{
                                if (gainTestLogic !=
                                    mainLogic.SessionLogic.CurrentTestLogic)
                                {
                                    mainLogic.SessionLogic.CurrentTestLogic = l;
                                }
                                 break;
							}
						}
					
				}

			}
			
			// The rebuild runs for any sender, even when no logic was switched.
			RebuildTestCharts();
			UpdateTargetCurves();

			if(cursorVisible == true)
			{
				ShowCursors(cursorVisible);
			}

			if(updateCurveListHandler != null)
			{
				updateCurveListHandler();
			}
		}
		#endregion

		#region OnFrequencyLogicSelected
		private void OnFrequencyLogicSelected(object sender, System.EventArgs e)
		{
            // Unlike the radio handlers, this handler does not rebuild the charts. It only makes
            // the ABLevels logic current and notifies the subscribers.
            ZALNERO.REM.MainLogic.TestLogic abLevelsTestLogic = mainLogic.SessionLogic.FindLogic(REMCommon.REMTestType.ABLevels);

            if (mainLogic.SessionLogic.CurrentTestLogic != abLevelsTestLogic) mainLogic.SessionLogic.CurrentTestLogic = abLevelsTestLogic;
			if(updateCurveListHandler != null)
			{
				updateCurveListHandler();
			}
		}
		#endregion

		#region OnGainRadioClicked
		private void OnGainRadioClicked(object sender, System.EventArgs e)
		{
			REMCommon.REMTestType targetedTestName;

			// Change the targeted curve when radio button changes state.
			if (sender == curveRadioButton)
			{
				// The selection works as in OnTestRadioClicked, but it is triggered by
				// curveRadioButton.
				foreach (TestLogic l in mainLogic.SessionLogic.TestLogics)
				{

					targetedTestName = l.TestType;

                    if (targetedTestName != REMCommon.REMTestType.ABLevels &&
                            baseTestType == REMCommon.REMTestType.OutputCurve)
					{
						if (l == mainLogic.SessionLogic.CurrentTestLogic)
						{
							break;
						}

						mainLogic.SessionLogic.CurrentTestLogic = l;
						break;
					}
					else
					{
						if		(gainTestLogic == l)
						{
                            if (l == mainLogic.SessionLogic.CurrentTestLogic)
							{
								break;
							}
							mainLogic.SessionLogic.CurrentTestLogic = l;
							break;
						}
					}
				}
			}


            RebuildTestCharts();
            // Unlike OnTestRadioClicked, this handler also refreshes the hearing curves before the
            // target curves.
            UpdateHearingCurves();
            UpdateTargetCurves();

            if (cursorVisible == true)
            {
                ShowCursors(cursorVisible);
            }

			// After the rebuild, each curve's text marker position is written back into its test
			// data. With labelRadioButton checked it goes to LabelCoordinates. Otherwise it goes
			// to the gain label, and only for data that supports gain and has a gain curve.
			foreach(TestUI tUI in testUIs) 
			{
				if (labelRadioButton.Checked )
				{
					LineCurve curve = (LineCurve)tUI.TestCurve;
                    XYPoint p = curve.CurveTextMarker.Position;
					tUI.TestData.LabelCoordinates = p;
				}
				else
				{
						ISupportsGainData ti = tUI.TestData as ISupportsGainData;

						if(ti!=null)
						{
							LineCurve curve = (LineCurve)tUI.GainCurve;
                            if ((curve != null))
                            {
                                XYPoint p = curve.CurveTextMarker.Position;
                                ti.LabelGainCoordinates = p;
                            }
						}
					
				}
			}

			if(updateCurveListHandler != null)
			{
				updateCurveListHandler();
			}
		}
		#endregion
		#endregion

		#region EXTERNAL METHODS

		#region DestroyGraph
		public void DestroyGraph() 
		{
		}
		#endregion

		#region SetClientAge
		public void SetClientAge(Age age)
		{
			testInformationPanel.InformationAge = age;
		}
		#endregion

		#region SetClientType
		public void SetClientType(ClientType clienttype)
		{
			testInformationPanel.InformationClientType = clienttype;
		}
		#endregion

		#region UpdateClientTypeFromAge
		public void UpdateClientTypeFromAge()
		{
			testInformationPanel.UpdateClientTypeFromAge();
		}
		#endregion

		#region SetClientGender
		public void SetClientGender(Gender gender)
		{
			testInformationPanel.SetClientGender(gender);
		}
		#endregion

		#region SetUserLevel
		public void SetUserLevel(HearingAidExperience hearingAidExperience)
		{
			testInformationPanel.SetUserLevel(hearingAidExperience);
		}
		#endregion

		#region UpdateCurveLabel
		/// <summary>
		/// The information panel shows the label and information of the current test's curve.
		/// </summary>
		public void UpdateCurveLabel()
		{
			// There is no label to show when there is no test logic or the data set has no current
			// test.
			if (testLogic == null || testLogic.TestDataSet.CurrentTest == null)
			{
				return;
			}
			List<string> label = new List<string>();
			List<string> info = new List<string>();
			// GetCurveInformation fills the two empty lists. The panel then receives them together
			// with the curve comment.
			testLogic.TestDataSet.CurrentTest.GetCurveInformation(label, info);
			testInformationPanel.AddLabels(label, info, testLogic.TestDataSet.CurrentTest.CurveComment);
		}
		#endregion

		#region UpdateCurves
		public void UpdateCurves()
		{
			RebuildTestCharts();
		}
		#endregion

		#region SetInputLevel
		public void SetInputLevel(bool increase)
		{
			// The level changes on the session's current test logic, which is not necessarily this
			// screen's testLogic. The display is refreshed right after.
			mainLogic.SessionLogic.CurrentTestLogic.SetTemporaryInputLevel(increase);
			UpdateInputLevelDisplay();
		}
		#endregion

		#region OffsetYaxis
        /// <summary>
        /// Steps the Y axis range of the left chart. Does nothing while the
        /// layout is suspended.
        /// </summary>
        /// <param name="increase">True if the INCREASE key is pressed.</param>
        public bool OffsetYaxis(bool increase)
        {
            // Returning false tells the caller that the key was not handled.
            if (isLayoutSuspended == true) return false;

            this.leftChart.StepYAxisRange(increase);

            return true;
        }
		#endregion

		#region ProtocolChanged
		public void ProtocolChanged()
		{
            TestSetup testSetup = mainLogic.SessionLogic.CurrentTestLogic.TestSetup;

            UpdateInputLevelDisplay();

            // The AB level slider is resynchronised to the stimulus frequency only for
            // input/output setups.
            if (testSetup is TestSetupInputOutput)
            {
                SetChartABLevelSliderForPDTestLogic(((TestSetupInputOutput)testSetup).StimulusFrequencey);
            }
		}
		#endregion

		#region ChangeViewMode
		public void ChangeViewMode(bool value)
		{
		}
		#endregion

		#region DockedCurveInfo (inherited from IContentClient interface)
		public void DockedCurveInfo(bool dock)
		{
		}
		#endregion

		#region ModuleVisible
		public bool ModuleVisible
		{
			set
			{
				if (value)
				{
					// The dialog is shown, owned by the parent, only while this control itself is
					// visible. The current test logic is then re-applied so that the screen
					// matches the session.
					if ((curveInfoDialog != null) && (!curveInfoDialog.Visible) && (this.Visible)) curveInfoDialog.Show(this.Parent);
                    OnCurrentTestLogicChanged(mainLogic.SessionLogic.CurrentTestLogic);
				}
				else
				{
					if ((curveInfoDialog != null) && (curveInfoDialog.Visible)) curveInfoDialog.Hide();
				}
			}
		}
		#endregion

		#region ChangeFrequency
		public void ChangeFrequency(System.Windows.Forms.Keys key)
		{
			// Frequency keys act only while this screen's test is ABLevels.
			if(testLogic.TestSetup.TestType != REMCommon.REMTestType.ABLevels)
			{
				return;
			}

			// Left steps 50 Hz at or below 1000 and 100 Hz above it. Right steps 50 Hz below 1000
			// and 100 Hz at or above it. So from 1000, Left gives 950 and Right gives 1100.
			if (key == System.Windows.Forms.Keys.Left)
			{
				if(frequencySlider.Value != frequencySlider.Minimum)
				{
					if(frequencySlider.Value <= 1000)
					{
						frequencySlider.Value -= 50;
					}
					else if(frequencySlider.Value > 1000)
					{
						frequencySlider.Value -= 100;
					}
				}
			} 
			else if (key == System.Windows.Forms.Keys.Right)
			{
				if(frequencySlider.Value != frequencySlider.Maximum)
				{
					if(frequencySlider.Value < 1000)
					{
						frequencySlider.Value += 50;
					}
					else if(frequencySlider.Value >= 1000)
					{
						frequencySlider.Value += 100;
					}
				}
			}
            
			// The label is updated either way, but the level is applied only when the session has
			// an ABLevels logic.
			TestLogic abmod = mainLogic.SessionLogic.FindLogic(REMCommon.REMTestType.ABLevels);
			frequencyLabel.Text = frequencySlider.Value.ToString() + " Hz";
			   // At exactly 1000 neither branch runs, so the previous step sizes stay in place.
			   if(frequencySlider.Value < 1000)
			   {
				   frequencySlider.LargeChange = frequencySlider.SmallChange = 50;
			   }
			   if(frequencySlider.Value > 1000)
			   {
				   frequencySlider.LargeChange = frequencySlider.SmallChange = 100;
			   }
           
				if(abmod !=null)
				{
					SetSingleFrequencyLevel(frequencySlider.Value);
				}
			}
		#endregion

		#region Enable
		public void Enable()
		{
			// The flag is recorded together with the visibility change. Disable clears it the same
			// way.
			isControlEnabled = true;
			this.Show();
		}
		#endregion

		#region Disable
		public void Disable()
		{
			isControlEnabled = false;
			this.Hide();
		}
		#endregion
				
		#region UpdateCurve
		public void UpdateCurve(TestData.TestData testdata)
		{
			// When the active test UI already shows this data, only its curve is redrawn.
			// Otherwise the matching UI is selected first, and it is redrawn if the selection
			// produced an active UI.
			if (activeTestUI != null && activeTestUI.TestData == testdata)
			{
				activeTestUI.UpdateCurve();
			}
			else
			{
				SetCurrentTestData(testdata);

				if (activeTestUI != null)
				{
					activeTestUI.UpdateCurve();
				}
			}
		}
		#endregion

		#region SetCurrentTestData
		public void SetCurrentTestData(TestData.TestData testcurve)
		{
			TestUI cuiToSet = null;

			// The match is by reference, and the first TestUI holding the same TestData object
			// wins.
			foreach(TestUI tui in testUIs)
			{
				if(tui.TestData == testcurve)
				{
					cuiToSet=tui;
					break;
				}
			}
			if (cuiToSet !=null)
			{
				TestDataSelected(cuiToSet);
			}
			else
			{
				// With no matching TestUI, null is passed to HighlightTestData instead of a
				// selected UI.
				ZALNERO.REM.TestData.TestData newData = null;
				HighlightTestData(newData);
			}

		}
		#endregion

		#region OnUpdateCurveList
		public event UpdateCurveListDelegate OnUpdateCurveList
		{
			add
			{
				// The handlers call the stored delegate only after a null check, since it is null
				// while nothing is subscribed.
				updateCurveListHandler += value;
			}
			remove
			{
				updateCurveListHandler -= value;
			}
		}
		#endregion
		#endregion
		
		#region OTHER
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, when disposing is
			// true. The base class is always called afterwards.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion
		
	}
}
