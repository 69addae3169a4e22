/*
 * Shows the curves of the current measurement session as a checkable list, where each row's Tag
 * holds the TestData it stands for. Checking a row shows or hides that curve, selecting a row
 * makes its test current, and a right click builds a context menu for that curve. UpdateList
 * rebuilds every row. It runs on events from the MainLogic singleton and from the ICurveUpdates
 * curve view, and on visibility changes. During a rebuild it unsubscribes from OnUpdateCurveList
 * and sets _UpdateAllowed to false, so the check and selection handlers do not write back to test
 * data or the curve view while rows are being added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestData;
using REMCommon.Properties;
using System.ComponentModel;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;
using ZALNERO.REM.SettingsData;
using REMCommon;
using ZenveNo.HitRemCommon.PercentileAnalysis;
using ZenveNo.HitRemCommon.PercentileAnalysis.UI;


namespace ZALNERO.REM.TestUI {
  public class ListCurveInformation : ZenveNo.UI.ListView {
    /// <summary>
    /// Bold marks the focused or selected row; every other row gets the regular font from the next
    /// field.
    /// </summary>
    private Font selectedFont;
    private Font notSelectedFont;
    /// <summary>
    /// Curve view that UpdateList and the handlers notify with UpdateCurve or SetCurrentTestData;
    /// its OnUpdateCurveList event triggers a rebuild.
    /// </summary>
    private ICurveUpdates curveUpdateInterface;
    /// <summary>
    /// Extra test logic whose curves are added next to the session's own curves; null means none
    /// are added.
    /// </summary>
    private TestLogic subOrAdditionalLogic;
    /// <summary>
    /// Row of the current curve. It is kept because SelectedIndexChanged clears the real selection,
    /// and the menu, delete and transfer actions act on this row; each AddCurveInformation run
    /// resets it to null.
    /// </summary>
    private ListViewItem focusedItem;
    /// <summary>
    /// False only while UpdateList is rebuilding; ItemChecked then returns early and
    /// SelectedIndexChanged does not push focus changes to the curve view.
    /// </summary>
    private bool _UpdateAllowed = true;
    private MainLogic.MainLogic customLogic;
    private IContainer components;
    private ColumnHeader columnHeader1;
    /// <summary>
    /// Without a curve view, logic events are not registered until CurveUpdateInterface is set.
    /// </summary>
    public ListCurveInformation() {
      selectedFont = new Font("Microsoft Sans Serif", 9.50f, FontStyle.Bold);
      notSelectedFont = new Font("Microsoft Sans Serif", 9.50f, FontStyle.Regular);
      _UpdateAllowed = true;
      customLogic = MainLogic.MainLogic.Instance;
      InitializeComponent();
    }

    /// <summary>
    /// Logic events are registered only when a curve view is given; a null argument leaves the
    /// control passive like the parameterless constructor.
    /// </summary>
    public ListCurveInformation(ICurveUpdates curveupdateinterface) {
      selectedFont = new Font("Microsoft Sans Serif", 9.50f, FontStyle.Bold);
      notSelectedFont = new Font("Microsoft Sans Serif", 9.50f, FontStyle.Regular);
      _UpdateAllowed = true;
      customLogic = MainLogic.MainLogic.Instance;
      InitializeComponent();
      if (curveupdateinterface != null) {
        curveUpdateInterface = curveupdateinterface;
        curveupdateinterface.OnUpdateCurveList += UpdateCurveList;
        RegisterLogicEvents();
      }
    }

    /// <summary>
    /// Moves the OnUpdateCurveList subscription from the old view to the new one. It registers
    /// logic events even for a null value and then rebuilds the list.
    /// </summary>
    public ICurveUpdates CurveUpdateInterface {
      set {
        if (curveUpdateInterface != null) {
          curveUpdateInterface.OnUpdateCurveList -= UpdateCurveList;
        }
        curveUpdateInterface = value;
        if (curveUpdateInterface != null) {
          curveUpdateInterface.OnUpdateCurveList += UpdateCurveList;
        }
        RegisterLogicEvents();
        UpdateList();
      }
    }

    /// <summary>
    /// Setting the extra logic rebuilds at once so its curves appear or disappear.
    /// </summary>
    public TestLogic AdditionalLogic {
      set {
        subOrAdditionalLogic = value;
        UpdateList();
      }
    }

    /// <summary>
    /// Counts every checked row, so an RECD corrected-response test with both its measured and
    /// predicted rows checked counts as 2.
    /// </summary>
    public int NbVisibleCurves {
      get {
        int numberCurves = 0;
        foreach(ListViewItem item in this.Items) {
          if (item.Checked) {
            ++numberCurves;
          }
        }
        return (numberCurves);
      }
    }

    /// <summary>
    /// The curve view may raise its event off the UI thread, so the call is re-posted with
    /// BeginInvoke before the list is touched.
    /// </summary>
    private void UpdateCurveList() {
      if (this.InvokeRequired) {
        BeginInvoke(new UpdateCurveListDelegate(UpdateCurveList), new object[] { });
      }
      else {
        UpdateList();
      }
    }


    /// <summary>
    /// Adds no rows when the logic is null or the session is in combined-screen mode. A row is
    /// checked exactly when HideCurve is false; ShowCurveAsGain does not change the result, so
    /// ShowCurveAsGain=true with HideCurve=true gives an unchecked row.
    /// </summary>
    private void AddSubOrAdditionalCurves(TestLogic logic) {
      if ((logic != null) && (customLogic.SessionLogic.CombinedScreen == false)) {
        IEnumerable<TestData.TestData> testsToShow =
                  customLogic.SessionLogic.GetTestDataToShow(new TestLogic[] { logic });
          foreach (TestData.TestData data in testsToShow) {
            ListViewItem item = this.Items.Add(data.GetCurveHandleString());
            item.Font = notSelectedFont;
            item.ForeColor = Color.FromArgb(data.CurveColor);
            item.Tag = data;
            if (data.ShowCurveAsGain == true && data.HideCurve == false) {
              item.Checked = true;
            }
            else if (data.ShowCurveAsGain == false && data.HideCurve == false) {
              item.Checked = true;
            }
            else {
              item.Checked = false;
            }
          }

      }
    }

    /// <summary>
    /// Adds a row for each curve of the session's current data and remembers the current test's row
    /// as focusedItem.
    /// </summary>
    private void AddCurveInformation() {
      IEnumerable<TestData.TestData> testsToShow =
        customLogic.SessionLogic.GetTestDataToShow();
      focusedItem = null;
      foreach (TestData.TestData data in testsToShow) {
        // In dual-screen mode REURNoise curves are left out, unless extra logic is set.
        if(GeneralSettings.Instance.RunAsDualScreen == false || this.subOrAdditionalLogic != null || data.Settings.TestType != REMTestType.REURNoise) { 
          // Only tests with measurement data get a main row; an REUR test also qualifies through
          // its gain data alone.
          if(data.MeasurementData.Count>0 || (data.Settings.TestType == REMTestType.REUR && (data as REURTest).GainData.Count > 0)) { 
          ListViewItem item = this.Items.Add(data.GetCurveHandleString());
          item.Font = notSelectedFont;
          item.ForeColor = Color.FromArgb(data.CurveColor);
          item.Tag = data;
          if (data.ShowCurveAsGain == true && data.HideCurve == false) {
            item.Checked = true;
          }
          else if (data.ShowCurveAsGain == false && data.HideCurve == false) {
            item.Checked = true;
          }
          else {
            item.Checked = false;
          }
          // Selecting here can raise SelectedIndexChanged while _UpdateAllowed is false, so that
          // handler updates fonts and focusedItem but does not call SetCurrentTestData.
          if (customLogic.SessionLogic.CurrentTestLogic != null) {
            if (customLogic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest == data) {
              item.Selected = true;
              focusedItem = item;
            }
          }
        }
            // An RECD corrected-response test with predicted points gets a second "-- Predicted"
            // row tagged with the same TestData. This row is added even when the main row was
            // skipped for lack of measurement data.
            if (data.Settings.TestType == REMTestType.RECDCorrectedResponse) { 
              if((data as RECDTest).PredictedCurve.Count > 0) {
              ListViewItem item = this.Items.Add("-- " + Resource.textPredicted);
              item.Font = notSelectedFont;
              item.ForeColor = Color.FromArgb(data.CurveColor);
              item.Tag = data;
              if ((data as RECDTest).ShowPredictedCurve == true) {
                item.Checked = true;
              }
              else {
                item.Checked = false;
              }
              if (customLogic.SessionLogic.CurrentTestLogic != null) {
                if (customLogic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest == data) {
                  // The predicted row is selected only when the current RECD test has its
                  // predicted curve in focus; focusedItem is not changed here.
                  if (((RECDTest)data).CurveInFocus == CurveTypeFocused.Predicted) {
                    item.Selected = true;
                  }
                }
              
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Does nothing while hidden; VisibleChanged triggers the rebuild once the control is shown. It
    /// also does nothing while SessionLogic or the current test logic is null.
    /// </summary>
    private void UpdateList() {
      if (this.Visible == false)
        return;
      if (customLogic != null) {
        // Sessionlogic could be null in the designer -> no exception !
        if ((customLogic.SessionLogic != null) && (customLogic.SessionLogic.CurrentTestLogic != null)) {

          // Detached for the rebuild, so any OnUpdateCurveList raised meanwhile does not re-enter
          // UpdateList; it is re-attached at the end.
          if (curveUpdateInterface != null)
            curveUpdateInterface.OnUpdateCurveList -= UpdateCurveList;
          _UpdateAllowed = false;
          Items.Clear();
          // For REURNoise the extra logic's curves come first in the list; for every other test
          // type they follow the session's curves.
          if (customLogic.SessionLogic.CurrentTestLogic.TestType == REMTestType.REURNoise) {
            AddSubOrAdditionalCurves(this.subOrAdditionalLogic);
            AddCurveInformation();
          }
          else {
            AddCurveInformation();
            AddSubOrAdditionalCurves(this.subOrAdditionalLogic);
          }
          _UpdateAllowed = true;
          // After rebuilding, the curve view is refreshed with the curve of the current test, if
          // that test produced a row.
          if ((curveUpdateInterface != null) && (focusedItem != null)) {
            curveUpdateInterface.UpdateCurve((TestData.TestData)focusedItem.Tag);
          }
          if (curveUpdateInterface != null)
            curveUpdateInterface.OnUpdateCurveList += UpdateCurveList;
        }
      }
    }

    /// <summary>
    /// Each handler is removed before it is added, so repeated calls do not stack duplicates.
    /// Removal works because delegates with the same target and method compare equal; it is skipped
    /// while no curve view is set.
    /// </summary>
    private void RegisterLogicEvents() {
      if (curveUpdateInterface != null) {
        customLogic.EarSideChangedEvent -= new EarSideChanged(customLogic_EarSideChangedEvent);
        customLogic.SessionLogic.CurrentTestLogicEvent -= new CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicEvent);
        customLogic.SessionLogic.CombinedScreenStateEvent -= new CombinedScreenChangedDelagate(SessionLogic_CombinedScreenStateEvent);
        customLogic.SessionLogic.TestRunningStateEvent -= new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent);
      }
      customLogic.EarSideChangedEvent += new EarSideChanged(customLogic_EarSideChangedEvent);
      customLogic.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicEvent);
      customLogic.SessionLogic.CombinedScreenStateEvent += new CombinedScreenChangedDelagate(SessionLogic_CombinedScreenStateEvent);
      customLogic.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent);
    }

    /// <summary>
    /// Re-posts to the UI thread. NotRunning rebuilds and re-enables the list; Running disables it
    /// so curves cannot be toggled or selected during a measurement; other states change nothing.
    /// </summary>
    void SessionLogic_TestRunningStateEvent(TestRunningState state) {
      if (this.InvokeRequired) {
        BeginInvoke(new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent), new object[] { state });
      }
      else {
        if (state == TestRunningState.NotRunning) {
          UpdateList();
          this.Enabled = true;
        }
        if (state == TestRunningState.Running) {
          this.Enabled = false;
        }

      }
    }

    /// <summary>
    /// Combined-screen mode decides whether the extra logic's curves are listed, so the list is
    /// rebuilt.
    /// </summary>
    void SessionLogic_CombinedScreenStateEvent(bool combinedState) {
      UpdateList();
    }

    void SessionLogic_CurrentTestLogicEvent(TestLogic current) {
      if (this.InvokeRequired) {
        BeginInvoke(new REM.MainLogic.CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicEvent), new object[] { current });
      }
      else {
        UpdateList();
      }
    }

    /// <summary>
    /// A hidden list skips the rebuild; it happens on becoming visible instead.
    /// </summary>
    void customLogic_EarSideChangedEvent(EarSide earSide) {
      if (this.Visible == false)
        return;
      UpdateList();
    }

    /// <summary>
    /// Copies the focused read-only curve into the actual session on its own ear side.
    /// </summary>
    void contextMenuItem_activeCurve_Click(object sender, EventArgs e) {
      if (focusedItem != null) {
        TestData.TestData data = (TestData.TestData)focusedItem.Tag;
        customLogic.SessionLogic.TransferToActualSession(data, data.EarSide, true);
      }
    }

    /// <summary>
    /// Copies the focused curve to the other ear.
    /// </summary>
    void contextMenuItem_oppositeActiveCurve_Click(object sender, EventArgs e) {
      if (focusedItem != null) {
        TestData.TestData data = (TestData.TestData)focusedItem.Tag;
        customLogic.SessionLogic.TransferToOppositeEar(data);
      }
    }

    /// <summary>
    /// Stores the chosen color as an ARGB int on the focused test and tells the curve view. It then
    /// rebuilds so the row's ForeColor follows the new color.
    /// </summary>
    private void ChangeColor_Click(object sender, EventArgs e) {
      ColorDialog dialog = new ColorDialog();
      DialogResult res = dialog.ShowDialog();
      if (res == DialogResult.OK) {
        TestData.TestData test = (TestData.TestData)focusedItem.Tag;
        test.CurveColor = dialog.Color.ToArgb();
        if (curveUpdateInterface != null) {
          curveUpdateInterface.UpdateCurve(test);
        }
        UpdateList();
      }
    }

    /// <summary>
    /// After a Yes answer, deletes the current logic's curves for the ear side currently chosen in
    /// MainLogic.
    /// </summary>
    private void DeleteAllCurves_Click(object sender, EventArgs e) {
      if (ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textDeleteAllCurves, ResourceMessageBoxText.textCaptionREM440,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
        customLogic.SessionLogic.DeleteAllTestDataForCurrentLogic(customLogic.CurrentEarSide);
        UpdateList();
      }
    }

    /// <summary>
    /// Deletes the current test data, which selecting a row has made the clicked curve.
    /// </summary>
    private void DeleteCurve_Click(object sender, EventArgs e) {
      if (ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textDeleteCurve, ResourceMessageBoxText.textCaptionREM440,
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
        customLogic.SessionLogic.DeleteCurrentTestData();
        UpdateList();
      }
    }

    /// <summary>
    /// Takes the selected row, or focusedItem when nothing is selected, and then clears the real
    /// selection at once. From then on the bold font on focusedItem is what marks the current
    /// curve.
    /// </summary>
    private void ListCurveInformation_SelectedIndexChanged(object sender, EventArgs e) {
      ListViewItem itemToChange = null;
      if (this.SelectedItems.Count == 0 && this.focusedItem != null)
        itemToChange = this.focusedItem;
      if (this.SelectedItems.Count > 0)
        itemToChange = this.SelectedItems[0];
      if (this.SelectedItems.Count > 0)
        this.SelectedItems[0].Selected = false;
      if (itemToChange != null) {
        // Makes the logic that owns the clicked curve current, but only if it differs, so clicking
        // within the same logic does not reassign it.
        TestLogic testLogic = customLogic.SessionLogic.GetLogicForTestData((TestData.TestData)itemToChange.Tag);
        if (customLogic.SessionLogic.CurrentTestLogic != testLogic) {
          customLogic.SessionLogic.CurrentTestLogic = testLogic;
        }
        if (curveUpdateInterface != null) {
          // The curve view is told only when the row changes. For RECD rows, whether the text
          // contains the predicted label decides if the predicted or real-ear curve gets focus.
          if (itemToChange != focusedItem) {
            // predicted .. realear
            if (((TestData.TestData)itemToChange.Tag).Settings.TestType == REMTestType.RECDCorrectedResponse) {
              if(_UpdateAllowed) { 
                 RECDTest recdTest = (RECDTest)itemToChange.Tag;
              if (itemToChange.Text.Contains(Resource.textPredicted)) {
                recdTest.CurveInFocus = CurveTypeFocused.Predicted;
              }
              else {
                recdTest.CurveInFocus = CurveTypeFocused.RealEar;
              }
            }
            }
            if(_UpdateAllowed)  
            curveUpdateInterface.SetCurrentTestData((TestData.TestData)itemToChange.Tag);
          }

        }
        focusedItem = itemToChange;
      }
      // Bold goes to the focused row and any still-selected row; all others are reset to regular.
      foreach (ListViewItem item in this.Items) {
        if (item.Selected == false && item != focusedItem)
          item.Font = notSelectedFont;
        else
          item.Font = selectedFont;
      }
      if (this.curveUpdateInterface != null) {
        ((UserControl)this.curveUpdateInterface).Focus(); // workaround to send key messages to curve ...
      }
    }

    /// <summary>
    /// Ignored during rebuilds and for untagged rows. A predicted row toggles ShowPredictedCurve;
    /// any other row sets HideCurve to the opposite of its check state in both gain and non-gain
    /// mode, so unchecking gives HideCurve=true.
    /// </summary>
    private void ListCurveInformation_ItemChecked(object sender, ItemCheckedEventArgs e) {
      if (_UpdateAllowed == false)
        return;
      if (e.Item.Tag == null)
        return;
      TestData.TestData data = (TestData.TestData)e.Item.Tag;
      if (data.Settings.TestType == REMTestType.RECDCorrectedResponse && e.Item.Text.Contains(Resource.textPredicted)) {
        ((RECDTest)data).ShowPredictedCurve = e.Item.Checked;
      }
      else {
        if (data.ShowCurveAsGain) {
          data.HideCurve = !e.Item.Checked;
        }
        else {
          data.HideCurve = !e.Item.Checked;
        }
      }
      if (curveUpdateInterface != null) {
        curveUpdateInterface.UpdateCurve(data);
      }
      // to fix the problem with relative cursors..
      if (this.curveUpdateInterface != null) {
        ((UserControl)this.curveUpdateInterface).Focus(); // workaround to send key messages to curve ...
      }
    }

    /// <summary>
    /// Only SpeechMap and REAR tests can return true: REIG passes the outer test but has no branch
    /// of its own. Any exception, such as from a null member in the chain, also gives false.
    /// </summary>
    private bool IsPercentileAnalysisAvailable(TestData.TestData data) {
      if (data == null)
        return false;
      bool available = false;
      try {
        if (data.Settings.TestType == REMTestType.SpeechMap || data.Settings.TestType == REMTestType.REAR || data.Settings.TestType == REMTestType.REIG) {
          if (data.Settings.TestType == REMTestType.SpeechMap) {
            SpeechMapTest speechMapTest = (SpeechMapTest)data;
            if (speechMapTest.PercentileAnalysisData != null && speechMapTest.PercentileAnalysisData.PercentileAnalysisSettings != null) {
              available = speechMapTest.PercentileAnalysisData.PercentileAnalysisSettings.AnalysisEnabled && speechMapTest.PercentileAnalysisData.DataMeasurement.RawData.Count > 0;
            }
          }
          if (data.Settings.TestType == REMTestType.REAR) {
            REARTest rearTest = (REARTest)data;
            if (rearTest.PercentileAnalysisData != null && rearTest.PercentileAnalysisData.PercentileAnalysisSettings != null) {
              available = rearTest.PercentileAnalysisData.PercentileAnalysisSettings.AnalysisEnabled && rearTest.PercentileAnalysisData.DataMeasurement.RawData.Count > 0;
            }
          }
        }
      }
      catch (Exception) {
        available = false;
      }
      return available;
    }

    /// <summary>
    /// Acts on the selected row, else on focusedItem, and returns if neither exists. A left click
    /// refreshes that curve in the view; a right click builds the context menu.
    /// </summary>
    private void ListCurveInformation_MouseClick(object sender, MouseEventArgs e) {
      bool readOnly = false;
      ContextMenu menu = new ContextMenu();
      ListViewItem item = null;
      if (this.SelectedItems.Count > 0)
        item = this.SelectedItems[0];
      else if (this.SelectedItems.Count == 0 && focusedItem != null)
        item = focusedItem;
      if (item == null)
        return;
      TestData.TestData data = (TestData.TestData)item.Tag;
      if (e.Button == MouseButtons.Left) {
        // Update curveInformation 
        if (curveUpdateInterface != null) {
          curveUpdateInterface.UpdateCurve(data);
        }
      }
      if (e.Button == MouseButtons.Right) {
        // Read-only curves get no delete, percentile or opposite-ear entries; instead they may be
        // offered a transfer to the actual session.
        if (data != null && data.ReadOnly) {
          readOnly = true;
        }
        if (readOnly == false) {
          // Delete Curve
          MenuItem deleteMenuItem = new MenuItem(Resource.textDelete);
          deleteMenuItem.Click += new System.EventHandler(DeleteCurve_Click);
          menu.MenuItems.Add(deleteMenuItem);
          if (data != null) {
            if (data.Settings.TestType == REMTestType.SpeechMap || (data.Settings.TestType == REMTestType.REAR) || data.Settings.TestType == REMTestType.REIG) {

              bool percentileAnalyisEnabled = IsPercentileAnalysisAvailable(data);
              if (percentileAnalyisEnabled == true) {
                MenuItem percentileDetails = new MenuItem(Resource.textPercentileAnalysisShowDetails);
                percentileDetails.Click += new System.EventHandler(percentileDetails_Click);
                menu.MenuItems.Add(percentileDetails);
              }
            }
          }
        }
        // "Delete all" needs more than one test in the current data set. For RECD corrected
        // response it also needs predicted, coupler and ear data all non-empty.
        if (readOnly == false && customLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1) {
          if (data.Settings.TestType == REMTestType.RECDCorrectedResponse) {
            if (data is RECDTest) {
              RECDTest recd = (RECDTest)data;
              if (0 < recd.PredictedCurve.Count && 0 < recd.CouplerMeasurementData.Count && 0 < recd.EarMeasurementData.Count) {
                // Delete all curves
                MenuItem deleteAllMenuItem = new MenuItem(Resource.textDeleteAll);
                deleteAllMenuItem.Click += new System.EventHandler(DeleteAllCurves_Click);
                menu.MenuItems.Add(deleteAllMenuItem);
              }
            }
          }
          else {
            // Delete all curves
            MenuItem deleteAllMenuItem = new MenuItem(Resource.textDeleteAll);
            deleteAllMenuItem.Click += new System.EventHandler(DeleteAllCurves_Click);
            menu.MenuItems.Add(deleteAllMenuItem);
          }
        }
        MenuItem seperatLine = new MenuItem("-");
        menu.MenuItems.Add(seperatLine);
        MenuItem changeColor = new MenuItem(Resource.textChangeCurveColor);
        changeColor.Click += new EventHandler(ChangeColor_Click);
        menu.MenuItems.Add(changeColor);
        string transferText = "";
        // Only REUR and RECD corrected-response curves can be moved to the other ear; the text
        // names the side opposite the curve's own, e.g. a left-ear curve offers the right ear.
        if (data.Settings.TestType == REMTestType.REUR || data.Settings.TestType == REMTestType.RECDCorrectedResponse) {
          menu.MenuItems.Add(seperatLine);
          if (readOnly == false) {
            if (data.EarSide == EarSide.Left) {
              transferText = Resource.textTransferToRightEar;
            }
            else {
              transferText = Resource.textTransferToLeftEar;
            }
            MenuItem transferToOppositeEar = new MenuItem(transferText);
            transferToOppositeEar.Click += new EventHandler(contextMenuItem_oppositeActiveCurve_Click);
            menu.MenuItems.Add(transferToOppositeEar);
          }
        }
        // A read-only REUR or RECD curve may be moved into the actual session only when that test
        // type already has data on the current ear side.
        if (readOnly == true) {
          if ((data is REURTest && customLogic.SessionLogic.TestHasData(customLogic.CurrentEarSide, REMTestType.REUR)) ||
            (data is RECDTest && customLogic.SessionLogic.TestHasData(customLogic.CurrentEarSide, REMTestType.RECDCorrectedResponse))) {
            // Transfer To Active ..
            MenuItem transferToActualMenuItem = new MenuItem(Resource.textTransferToActual);
            transferToActualMenuItem.Click += new EventHandler(contextMenuItem_activeCurve_Click);
            menu.MenuItems.Add(transferToActualMenuItem);
          }
        }
        // The menu opens at the click point, in this control's coordinates.
        Point p = e.Location;
        menu.Show(this, p);
      }
    }

    /// <summary>
    /// Reads the curve from focusedItem; only SpeechMap and REAR tests yield analysis data. The
    /// dialog is sized 100 pixels below the primary monitor in each direction, so 1920x1080 gives
    /// 1820x980.
    /// </summary>
    private void percentileDetails_Click(object sender, EventArgs e) {
      TestData.TestData data = (TestData.TestData)focusedItem.Tag;
      PercentileAnalysisData analysisData = null;
      if (data.Settings.TestType == REMTestType.SpeechMap) {
        analysisData = ((SpeechMapTest)data).PercentileAnalysisData;
      }
      if (data.Settings.TestType == REMTestType.REAR) {
        analysisData = ((REARTest)data).PercentileAnalysisData;
      }

      if (analysisData == null)
        return;
      PercentileAnalysisRawDataForm form = new PercentileAnalysisRawDataForm(analysisData);
      Size screenSize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
      form.Size = new Size(screenSize.Width - 100, screenSize.Height - 100);
      form.ShowDialog();
    }

    private void ListCurveInformation_MouseDown(object sender, MouseEventArgs e) {
    }

    private void ListCurveInformation_MouseUp(object sender, MouseEventArgs e) {
    }

    /// <summary>
    /// Catches up on rebuilds skipped while hidden.
    /// </summary>
    private void TestListControl_VisibleChanged(object sender, EventArgs e) {
      if (this.Visible) {
        UpdateList();
      }
    }

    /// <summary>
    /// Up and Down are marked handled so the list does not move the selection with them; KeyUp
    /// below does the same.
    /// </summary>
    private void TestListControl_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
        e.Handled = true;
    }

    private void TestListControl_KeyUp(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
        e.Handled = true;
    }

    /// <summary>
    /// Disposes the designer container before the base ListView.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets up a single-column list with check boxes, full-row and single selection, no groups, and
    /// SmallIcon view, and wires the event handlers. Because MultiSelect is false, SelectedItems[0]
    /// is the only possible selection.
    /// </summary>
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ListCurveInformation));
      this.columnHeader1 = new ColumnHeader();
      this.SuspendLayout();
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      this.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.CheckBoxes = true;
      this.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
      this.FullRowSelect = true;
      resources.ApplyResources(this, "$this");
      this.MultiSelect = false;
      this.Name = "ListCurveInformation";
      this.OwnerDraw = false;
      this.ShowGroups = false;
      this.View = System.Windows.Forms.View.SmallIcon;
      this.VisibleChanged += new System.EventHandler(this.TestListControl_VisibleChanged);
      this.ItemChecked += new ItemCheckedEventHandler(this.ListCurveInformation_ItemChecked);
      this.MouseClick += new MouseEventHandler(this.ListCurveInformation_MouseClick);
      this.SelectedIndexChanged += new System.EventHandler(this.ListCurveInformation_SelectedIndexChanged);
      this.MouseUp += new MouseEventHandler(this.ListCurveInformation_MouseUp);
      this.MouseDown += new MouseEventHandler(this.ListCurveInformation_MouseDown);
      this.KeyUp += new KeyEventHandler(this.TestListControl_KeyUp);
      this.KeyDown += new KeyEventHandler(this.TestListControl_KeyDown);
      this.ResumeLayout(false);
    }

  }
}
