using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using REMCommon;
using REMCommon.Properties;

using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;

using ZenveNo.MelleFen;
using ZenveNo.GeneralSuiteAndModuleInterface;

using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates
    {

        #region Methods


        #region Event Handler Methods


        /// <summary>
        /// Shows the context menu of a curve label.
        /// </summary>
        ///        
        /// <param name="sender">The source of the event.</param>
        ///         
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> 
        ///                 instance containing the event data.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void ShowCurveContextMenu(object sender, MouseEventArgs e)
        {
            // While a measurement runs, no label click is handled, so neither a pending label
            // position is stored nor a menu shown.
            if (runningState == TestRunningState.Running)
            {
                return;
            }

            /// We need to determine if we're going to move the gain label or the curve label.
            /// If the user clicked on the label of the first curve - the actual measurement 
            /// then assume just whoever clicked on the label.
            bool movingResponseLabel = true;
            TestUI clickedControl = null;
            /// Determine which TestUI was clicked
            foreach (TestUI ui in testUIs)
            {
                // Only line curves carry a text marker, so other curve types are skipped both as
                // main and as additional curves.
                if (ui.TestCurve.GetType() == typeof(LineCurve))
                {
                    /// Check if the current selected item is the label being moved
                    if (((LineCurve)ui.TestCurve).CurveTextMarker == sender)
                    {
                        clickedControl = ui;
                        movingResponseLabel = true;

                        break;
                    }

                    /// Check if we're moving one of the additional curve labels.
                    if (ui.GetAdditionalCurves().Length > 0)
                    {
                        foreach (Curve curve in ui.GetAdditionalCurves())
                        {
                            if (curve is LineCurve)
                            {
                                if (((LineCurve)curve).CurveTextMarker == sender)
                                {
                                    clickedControl = ui;
                                    movingResponseLabel = false;

                                    break;
                                }
                            }
                        }//foreach(Curve curve in ui.GetAdditionalCurves())
                    }//if(ui.GetAdditionalCurves().Length > 0)
                }//if(ui.TestCurve.GetType() == typeof(LineCurve))
            }//foreach(TestUI ui in testUIs)

            SelectTestUi(clickedControl);

            // Read after SelectTestUI so that it reflects the test UI just selected.
            TestData.TestData currentTest = activeTestUI.TestData;

            // A drag leaves its end point in lastPoint through SetPendingLabelPoint; it is written
            // to the test data here, on the next click on a label.
            if (curveLabelsMovableEnabled)
            {
                if (lastPoint.X != testLogic.TestDataSet.CurrentTest.LabelCoordinates.X
                    || lastPoint.Y != testLogic.TestDataSet.CurrentTest.LabelCoordinates.Y)
                {
                    // double.MinValue is the marker for "no pending move"; only a real point is
                    // stored.
                    if (lastPoint.X > double.MinValue && lastPoint.Y > double.MinValue)
                    {
                        // The response label position and the gain label position are stored
                        // separately; a test without gain data keeps no gain label position.
                        if (movingResponseLabel)
                        {
                            testLogic.TestDataSet.CurrentTest.LabelCoordinates = lastPoint;
                        }
                        else
                        {
                            ISupportsGainData currentTestSupportGain = testLogic.TestDataSet.CurrentTest as ISupportsGainData;
                            if (currentTestSupportGain != null)
                            {
                                currentTestSupportGain.LabelGainCoordinates = lastPoint;
                            }
                        }
                        // Resets the marker so the same point is not stored again on the next
                        // click.
                        lastPoint.X = double.MinValue;
                        lastPoint.Y = double.MinValue;
                    }
                }
            }

            /// Check if the right mouse button is clicked to show the context menu.
            if (e.Button == MouseButtons.Right)
            {
                bool readOnly = false;

                ContextMenu menu = new ContextMenu();

                // Read-only tests get no Delete, Delete All or ear-transfer entries.
                if (activeTestUI != null && currentTest != null && currentTest.ReadOnly == true)
                {
                    readOnly = true;
                }

                if (!readOnly)
                {
                    /// Add the Delete menu item
                    MenuItem deleteMenuItem = new MenuItem(Resource.textDelete);
                    deleteMenuItem.Click += new EventHandler(OnDeleteCurveClick);
                    menu.MenuItems.Add(deleteMenuItem);
                }


                if (!readOnly)
                {
                    // Delete All is only offered when the current logic holds more than one test.
                    if (mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1)
                    {
                        /// Add the Delete All menu item - only show deleteAll if there are more than 1 curve.
                        MenuItem deleteAllMenuItem = new MenuItem(Resource.textDeleteAll);
                        deleteAllMenuItem.Click += new EventHandler(OnDeleteAllCurvesClick);
                        menu.MenuItems.Add(deleteAllMenuItem);
                    }

                }

                MenuItem helpMenuItem = new MenuItem(StringLookup2.ResourceStrings.GetString(12010));
                menu.MenuItems.Add(helpMenuItem);

                /// Add the Change curve color menu item
                MenuItem changeCurveColorMenuItem = new MenuItem(Resource.textChangeCurveColor);
                changeCurveColorMenuItem.Click += new EventHandler(OnChangeCurveColorClick);
                menu.MenuItems.Add(changeCurveColorMenuItem);
                /// Put the help menu item after the change color menu item.
                menu.MenuItems.Add(helpMenuItem);


                CurveTextMarker marker = sender as CurveTextMarker;

                // The marker's Tag holds the curve it labels; the Hide item carries that curve to
                // OnHideCurveClick.
                Curve markerCurve = marker.Tag as Curve;

                /// Check if the curve is show/hide visible.
                MenuItem hideMenuItem = new MenuItem(Resource.textHide);
                hideMenuItem.Click += new EventHandler(OnHideCurveClick);
                hideMenuItem.Tag = markerCurve;

                menu.MenuItems.Add(hideMenuItem);
                // The check mark shows the curve's current hidden state.
                hideMenuItem.Checked = markerCurve.Hidden;

                // The peaks and valleys item is only offered for REAR tests whose first additional
                // curve has data; that curve is cast to FilledCurve to read its HideLine state.
                if (currentTest.Settings.TestType == REMTestType.REAR && activeTestUI.GetAdditionalCurves()[0].DataList.Count > 0)
                {
                    MenuItem hidePeaksValleys = new MenuItem(Resource.textHidePeaksValleys);
                    hidePeaksValleys.Click += new EventHandler(OnHidePeakValeysMenuClick);
                    menu.MenuItems.Add(hidePeaksValleys);
                    if (((FilledCurve)activeTestUI.GetAdditionalCurves()[0]).HideLine == true)
                    {
                        hidePeaksValleys.Checked = true;
                    }
                }

                // Transfer to the opposite ear applies only to REUR and RECD tests, and the item's
                // text names the ear the data goes to.
                if (activeTestUI.TestData.Settings.TestType == REMTestType.REUR ||
                    activeTestUI.TestData.Settings.TestType == REMTestType.RECD)
                {
                    menu.MenuItems.Add(helpMenuItem);

                    if (readOnly == false)
                    {
                        string transfer = "";

                        if (activeTestUI.TestData.EarSide == EarSide.Left)
                        {
                            transfer = Resource.textTransferToRightEar;
                        }
                        else
                        {
                            transfer = Resource.textTransferToLeftEar;
                        }

                        MenuItem transferMenuItems = new MenuItem(transfer);
                        transferMenuItems.Click += new EventHandler(OnTransferToOppositeEarClick);
                        menu.MenuItems.Add(transferMenuItems);
                    }
                }

                if (readOnly == true)
                {
                    // For a read-only REUR or RECD test, transfer to the actual session is offered
                    // only if the actual session already has data of that test type for the
                    // current ear.
                    if ((activeTestUI.TestData is REURTest && mainLogic.SessionLogic.TestHasData(mainLogic.CurrentEarSide, REMTestType.REUR)) ||
                        (activeTestUI.TestData is RECDTest && mainLogic.SessionLogic.TestHasData(mainLogic.CurrentEarSide, REMTestType.RECD)))
                    {
                        MenuItem transferToActualMenuItem = new MenuItem(Resource.textTransferToActual);
                        transferToActualMenuItem.Click +=
                            new EventHandler(this.OnTransferToActualClick);
                        menu.MenuItems.Add(transferToActualMenuItem);
                    }
                }

                // The menu is shown relative to this control, so the click location is passed
                // through screen coordinates into this control's client coordinates.
                Point p = ((CurveTextMarker)sender).Parent.PointToScreen(e.Location);
                p = this.PointToClient(p);
                menu.Show(this, p);
            }//if(e.Button == MouseButtons.Right)
        }


        /// <summary>
        /// Shows the context menu of a target curve label.
        /// </summary>
        ///        
        /// <param name="sender">The source of the event.</param>
        ///         
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> 
        ///                 instance containing the event data.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void ShowTargetContextMenu(object sender, MouseEventArgs e)
        {
            if (runningState == TestRunningState.Running)
            {
                return;
            }

            // Only text markers are hooked to this handler, so the sender is cast without a check.
            CurveTextMarker clickedLabel = (CurveTextMarker)sender;
            LineCurve clickedCurve = null;

            /// Find out which Line Curve it belongs to.
            foreach (LineCurve curve in lineCurves)
            {
                if (curve.CurveTextMarker == clickedLabel)
                {
                    clickedCurve = curve;
                    break;
                }
            }

            TargetData targetData = null;

            // The label's curve is matched to its target by reference of the data list, not by
            // value.
            foreach (TargetData target in mainLogic.SessionLogic.GetTargetDataToShow())
            {
                if (target.TargetDataList == clickedCurve.DataList)
                {
                    targetData = target;
                    break;
                }
            }

            // A label that matches no shown target is taken to belong to the temporary target,
            // when one exists.
            if (targetData == null && testLogic.TemporaryTarget != null)
            {
                targetData = testLogic.TemporaryTarget;
            }

            /// Check if the right mouse button is clicked to show the context menu.
            if (e.Button == MouseButtons.Right)
            {
                ContextMenu menu = new ContextMenu();

                /// Always show the Delete sub-menu
                MenuItem deleteMenuItem = new MenuItem(Resource.textDelete);
                // The Tag may be null when no target was found.
                deleteMenuItem.Tag = targetData;
                deleteMenuItem.Click += new EventHandler(OnDeleteTargetClick);
                menu.MenuItems.Add(deleteMenuItem);

                // Reset is not offered for targets of type UPDATED.
                if (targetData != null && targetData.TargetType != RecordedMethod.UPDATED)
                {
                    /// Add the Reset target menu item
                    MenuItem changeCurveColorMenuItem = new MenuItem(Resource.textResetTarget);
                    changeCurveColorMenuItem.Tag = targetData;
                    changeCurveColorMenuItem.Click += new EventHandler(OnResetTargetClick);
                    menu.MenuItems.Add(changeCurveColorMenuItem);
                }
                // The location of the mouse event is used directly as the menu position in this
                // control.
                menu.Show(this, e.Location);
            }
        }

        /// <summary>
        /// Resets the target click.
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnResetTargetClick(object sender, EventArgs e)
        {
            MenuItem menuItem = (MenuItem)sender;
            // The Tag was set to the target data when the menu was built.
            TargetData targetToDelete = (TargetData)menuItem.Tag;

            mainLogic.SessionLogic.ResetTarget(targetToDelete);
            UpdateTargetCurves();
        }

        /// <summary>
        /// Deletes the target click.
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnDeleteTargetClick(object sender, EventArgs e)
        {
            MenuItem menuItem = (MenuItem)sender;
            TargetData targetToDelete = (TargetData)menuItem.Tag;

            mainLogic.SessionLogic.DeleteTarget(targetToDelete);
            // Redraws the target curves so the deleted target disappears from the chart.
            UpdateTargetCurves();
        }

        /// <summary>
        /// Transfers the selected test to the actual session.
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnTransferToActualClick(object sender, EventArgs e)
        {
            if (activeTestUI != null)
            {
                // The test keeps its own ear side when moved to the actual session.
                mainLogic.SessionLogic.TransferToActualSession(activeTestUI.TestData, activeTestUI.TestData.EarSide, true);
            }
        }


        /// <summary>
        /// Called when [transfer to opposite ear].
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnTransferToOppositeEarClick(object sender, EventArgs e)
        {
            
            if (activeTestUI != null)
            {
                mainLogic.SessionLogic.TransferToOppositeEar(activeTestUI.TestData);
            }
        }


        /// <summary>
        /// Handles the info menu item click.
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        /// 
        /// <param name="e">Event information to send to registered event handlers.</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnInfoClick(object sender, EventArgs e)
        {
            MessageBox.Show(StringLookup2.ResourceStrings.GetString(12016));
        }

        /// <summary>
        ///Called when [the change curve color] context menu item is clicked.
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        ///         
        /// <param name="e">Event information to send to registered event handlers.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnChangeCurveColorClick(object sender, EventArgs e)
        {
            // Colours can only be changed for line curves.
            if (activeTestUI.TestCurve is LineCurve)
            {
                ColorDialog colorDialog = new ColorDialog();

                DialogResult dialogResult = colorDialog.ShowDialog();
                                
                if (dialogResult == DialogResult.OK)
                {
                    Color color = colorDialog.Color;

                    // The colour is kept in the test data as an ARGB integer.
                    activeTestUI.TestData.CurveColor = color.ToArgb();
                }

                // The curve is redrawn even when the dialog was cancelled.
                activeTestUI.UpdateCurve();
            }
        }

        /// <summary>
        /// Called when [hide peak valeys menu click].
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information to send to registered event handlers.</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnHidePeakValeysMenuClick(object sender, EventArgs e)
        {
            // For REAR tests this toggles the peaks and valleys display on its own, without
            // changing the response curve's hidden state.
            if (activeTestUI.TestCurve is LineCurve)
            {
                if (activeTestUI.TestData.Settings.TestType == REMTestType.REAR)
                {
                    /// Hiding a REAR Response is different the Reflectance
                    /// Due to showing the peaks and valleys.
                    ((REARTest)activeTestUI.TestData).HidePeaksValeys =
                        !((REARTest)activeTestUI.TestData).HidePeaksValeys;
                }
                activeTestUI.UpdateCurve();
            }
        }


        /// <summary>
        /// Handles the hide Menu Item Click.
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        /// 
        /// <param name="e">Event information to send to registered event handlers.</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnHideCurveClick(object sender, EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            LineCurve curve = item.Tag as LineCurve;

            if (curve != null)
            {
                // Only the main test curve's hidden flag is stored in the test data.
                if (curve == activeTestUI.TestCurve)
                {
                    activeTestUI.TestData.HideCurve = !activeTestUI.TestData.HideCurve;
                }

                

                /// Only the REAR Test needs to hide the additional filled curve
                /// as well as the Line Curve.
                if (activeTestUI.TestData.Settings.TestType == REMTestType.REAR && activeTestUI.GetAdditionalCurves()[0].DataList.Count > 0)
                {
                    /// Hiding a REAR Response is different the Reflectance
                    /// Due to showing the peaks and valleys.
                    ((REARTest)activeTestUI.TestData).HidePeaksValeys =
                        activeTestUI.TestData.HideCurve;
                }

                activeTestUI.UpdateCurve();
            }
        }

        /// <summary>
        /// Called when [delete all curves click].
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        ///         
        /// <param name="e">Event information to send to registered event handlers.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnDeleteAllCurvesClick(object sender, EventArgs e)
        {
            // Asks for confirmation; only the current ear's data of the current logic is removed.
            if (MessageBox.Show(ResourceMessageBoxText.textDeleteAllCurves, ResourceMessageBoxText.textCaptionREM440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mainLogic.SessionLogic.DeleteAllTestDataForCurrentLogic(mainLogic.CurrentEarSide);
            }
        }

        /// <summary>
        /// Called when [delete curve click].
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        ///         
        /// <param name="e">Event information to send to registered event handlers.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnDeleteCurveClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(ResourceMessageBoxText.textDeleteCurve, ResourceMessageBoxText.textCaptionREM440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mainLogic.SessionLogic.DeleteCurrentTestData();
            }
        }

        /// <summary>
        /// Called when [delete coupler menu item click].
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        /// 
        /// <param name="e">Event information to send to registered event handlers.</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnDeleteCouplerCurveClick(object sender, EventArgs e)
        {
            // The coupler curve belongs only to RECD tests; other test types ignore the click.
            if (testLogic.TestSetup.TestType == REMTestType.RECD)
            {
                ((ZALNERO.REM.MainLogic.RECDLogic)testLogic).DeleteCouplerCurve(this.mainLogic.CurrentEarSide);

                ((RecdTestUi.RecdCurveView)activeTestUI).UpdateCurve();
            }
        }

        /// <summary>
        /// Hides the tool tip unless the cursor is visible.
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        ///         
        /// <param name="e">Event information to send to registered event handlers.</param>
        ///         
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnHideToolTip(object sender, EventArgs e)
        {
            // While the cursor is shown, its tooltip stays up and is not hidden on leave.
            if (!cursorVisible)
            {
                toolTip.Hide(leftChart);
            }
        }


        /// <summary>
        /// Shows the tool tip of the hovered test curve label.
        /// </summary>
        ///
        /// <param name="sender">The source of the event.</param>
        ///
        /// <param name="e">The <see cref="EventArgs"/> 
        /// instance containing the event data.</param>
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnShowToolTip(object sender, EventArgs e)
        {

            // No label tooltip is shown while the cursor is visible.
            if (cursorVisible)
            {
                return;
            }

            TestUI foundTestUI = null;

            /// Determine wich test UI was hovered.
            foreach (TestUI testUi in testUIs)
            {
                // Only line curves have a text marker that can be hovered.
                if(testUi.TestCurve.GetType() == typeof(LineCurve))
                {
                    if (((LineCurve)testUi.TestCurve).CurveTextMarker == sender)
                    {
                        string toolTipText = "";

                        foundTestUI = testUi;

                        toolTipText = foundTestUI.TestData.GetCurveInformationForToolTip(false);

                        // The mouse position is taken in this control's client coordinates.
                        Point location = this.PointToClient(Control.MousePosition);

                        /// Set the ToolTip mouse position.
                        toolTip.Show(toolTipText, leftChart, location, 15000);
                    }
                }
            }//foreach (TestUI testUi in testUIs)
        }

        /// <summary>
        /// Stores the point a curve label was moved to.
        /// </summary>
        ///        
        /// <param name="p">The p.</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void SetPendingLabelPoint(XYPoint p)
        {
            // Stored as a new point, so later changes to p do not move the pending position.
            lastPoint = new XYPoint(p.X, p.Y);
        }

        /// <summary>
        /// Adjusts the new value of the stimulus frequency slider to an allowable value.
        /// </summary>
        /// 
        /// <param name="value">Value of the slider.</param>
        /// 
        /// <returns>Adjusted value.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int RoundFrequency(int value)
        {
            // Between 1000 and 10000 Hz the value is cut down to a multiple of 100 by integer
            // division, e.g. 1250 gives 1200 and 1299 gives 1200.
            if (value > 1000 && value < 10000)
            {
                int valueConverted = System.Convert.ToInt32(value / 100);
                return valueConverted * 100;
            }
            else if (value > 100 && value < 1000)
            {
                double valueConverted = value / 50.0;
                int valueInt = (int)Math.Round(valueConverted, MidpointRounding.ToEven);
                return valueInt * 50;
            }
            else
            {
                // Exactly 100, 1000, 10000 and anything outside those ranges are returned
                // unchanged.
                return value;
            }
        }

        /// <summary>
        /// Called when [stimulus frequency value changed].
        /// </summary>
        ///        
        /// <param name="sender">Source of the event.</param>
        /// 
        /// <param name="e">Event information to send to registered event handlers.</param>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void OnFrequencySliderChanged(object sender, EventArgs e)
        {
            TestLogic testLogic = mainLogic.SessionLogic.FindLogic(REMTestType.InputOutput);

            // Below 1000 Hz the slider steps by 50, above it by 100; at exactly 1000 the step
            // sizes stay as they were.
            if (frequencySlider.Value < 1000)
            {
                frequencySlider.LargeChange = frequencySlider.SmallChange = 50;
            }

            if (frequencySlider.Value > 1000)
            {
                frequencySlider.LargeChange = frequencySlider.SmallChange = 100;
            }

            /// Adjust the Slider Value before text and 
            frequencySlider.Value = RoundFrequency(frequencySlider.Value);

            frequencyLabel.Text = frequencySlider.Value.ToString() + StringLookup2.ResourceStrings.GetString(12106) + Resource.textHz;

            // The stimulus frequency and single-frequency level are only updated when an
            // input/output logic exists; the label is always updated.
            if (testLogic != null)
            {
                SetSingleFrequencyLevel(frequencySlider.Value);
                ((TestSetupInputOutput)testLogic.TestSetup).StimulusFrequencey = frequencySlider.Value;
            }
        }


        /// <summary>
        /// Updates the scales of the y axes.
        /// </summary>
        ///
        ///
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private void UpdateAxisScales()
        {
            /// Get the last left and right values of the y axis before reverse the axis.
            double leftShowfrom = this.primaryCoordinates.YAxis.Min;
            double leftShowTo = this.primaryCoordinates.YAxis.Max;
            Axis leftYaxis = this.primaryCoordinates.YAxis;

            double rightShowfrom = this.leftCoordinateSystem.YAxis.Min;
            double rightShowTo = this.leftCoordinateSystem.YAxis.Max;
            Axis rightYaxis = this.leftCoordinateSystem.YAxis;

            // With a reversed axis (HL view) Min receives the larger value and Max the smaller, so
            // the scale runs downward.
            if (this.leftChart.GetReverseYAxis())
            {
                /// Setting ShowFrom to the smallest value; otherwise,
                /// the Set property will throw an exception
                leftYaxis.Min = Math.Max(leftShowfrom, leftShowTo);

                /// Setting ShowTo to the lower value
                leftYaxis.Max = Math.Min(leftShowfrom, leftShowTo);

                // Labels are built from the range running from Max to Min, which on a reversed
                // axis is from the smaller to the larger value.
                leftYaxis.AddMultipleLabels(1, YaxisDefines.GetRange(leftYaxis.Max, leftYaxis.Min));

                /// Setting ShowFrom to the smallest value; otherwise,
                /// the Set property will throw an exception
                rightYaxis.Min = Math.Max(rightShowfrom, rightShowTo);

                /// Setting ShowTo to the lower value
                rightYaxis.Max = Math.Min(rightShowfrom, rightShowTo);

                rightYaxis.AddMultipleLabels(1, YaxisDefines.GetRange(rightYaxis.Max, rightYaxis.Min));
            }
            else
            {
                /// Setting ShowFrom to the smallest value; otherwise,
                /// the Set property will throw an exception
                leftYaxis.Min = Math.Min(leftShowfrom, leftShowTo);

                ///Setting ShowTo to the lower value
                leftYaxis.Max = Math.Max(leftShowfrom, leftShowTo);

                leftYaxis.AddMultipleLabels(1, YaxisDefines.GetRange(leftYaxis.Min, leftYaxis.Max));

                /// Setting ShowFrom to the smallest value; otherwise,
                /// the Set property will throw an exception
                rightYaxis.Min = Math.Min(rightShowfrom, rightShowTo);

                /// Setting ShowTo to the lower value
                rightYaxis.Max = Math.Max(rightShowfrom, rightShowTo);

                rightYaxis.AddMultipleLabels(1, YaxisDefines.GetRange(rightYaxis.Max, rightYaxis.Min));
            }

            // Fill, hearing and test curves are redrawn after the axes change so they match the
            // new scale.
            UpdateFillCurves();

            UpdateHearingCurves();

            foreach (TestUI testUI in testUIs)
            {
                // Each test UI converts its curves to HL only when the axis is reversed, using the
                // session's SPL to HL factors.
                testUI.ShowAsHL(this.leftChart.GetReverseYAxis(), GetSplToHlConversion());
            }/// foreach (TestUI testUI in testUIs)

            Axis rightChartYaxis = leftCoordinateSystem.YAxis;


            /// Setup axis values for SPL and HL.
            if (this.leftChart.GetReverseYAxis() && mainLogic.SessionManager.CurrentSession.SPLtoHLExists
                && IsHlModeActive())
            {
                rightChartYaxis.SetUnits(Resource.textDBHL, 1);
                leftChart.ShowZeroDbLine = true;
            }
            else
            {
                rightChartYaxis.SetUnits(Resource.textDBSPL, 1);
                leftChart.ShowZeroDbLine = false;
            }

            // Target curves are redrawn last, after the units are set.
            UpdateTargetCurves();

            // A single UI update applies all of the axis and curve changes above.
            leftChart.UpdateUi();
        }

        /// <summary>
        /// Determines if the chart should be showing HL (conversion from SPL)
        /// instead of the raw SPL scale.
        /// </summary>
        /// <returns>Mode for the chart: T->HL, F->SPL</returns>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private bool IsHlModeActive()
        {
            // HL mode requires the label option to be checked, a REAR response/gain logic and a
            // reversed Y axis.
            if (labelRadioButton.Checked
                && ResponseGainTestLogic != null
                && ResponseGainTestLogic.TestType == REMTestType.REAR
                && leftChart.GetReverseYAxis())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the conversion factors for SPL to HL.
        /// </summary>
        /// 
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private double[] GetSplToHlConversion()
        {
            return mainLogic.SessionManager.CurrentSession.ConversionSPLtoHL;
        }

        /// <summary>
        /// Converts the given SPL data to HL.
        /// </summary>
        /// 
        /// <param name="list">The list.</param>
        /// 
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)] 
        private List<XYPoint> ConvertSplToHl(IList<XYPoint> list)
        {
            // The list is cast to List<XYPoint>, so callers must pass a List<XYPoint>, not another
            // IList implementation.
            return this.mainLogic.SessionManager.CurrentSession.ConvertSPLtoHL((List<XYPoint>)list);
        }


        #endregion Event Handler Methods



        #endregion Methods

    }


}
