/*
 * A user control that plots live PropeMeasurement results as a red bar curve on a chart, beside an
 * optional test-information panel. The constructor builds the layout, the chart axes and a fixed
 * two-point filled curve. Initialize must then be called to subscribe to the session's state
 * changes. When the measurement reaches Prepared, the control fills the information panel and
 * subscribes to per-update data; any other state unsubscribes it. Both handlers marshal onto the
 * UI thread with BeginInvoke, and most IContentClient members here have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.MelleFen;
using ZALNERO.REM.MainLogic;
using ZenveNo.GeneralSuiteAndModuleInterface;

using ZenveNo.FittingPrescription;
using REMCommon;


namespace ZALNERO.REM.TestUI
{
  public class PropePlacement : UserControl, IContentClient
  {
    MainLogic.MainLogic mainLogic;

    FilledCurve psvtCurve;
    
    ZenveNo.MelleFen.CoordinateSystem coordinateSystemL;
    
    List<TestUI> testUIList;
    Curve curve;
    TestInformations informations;
    /// <summary>
    /// Level the text marker was last anchored to, 2 dB above the first point's Y. It starts at 0,
    /// so the first update with a positive Y places the marker.
    /// </summary>
    double lastLevelDb;
    /// <summary>
    /// Update counter for the throttle in OnPropeMeasurementChanged; it is reset to 0 on every
    /// state change.
    /// </summary>
    int cont = 0;
    /// <summary>
    /// Last requested view mode, kept so OnVisibleChanged can reapply it once the control is shown.
    /// </summary>
    bool simplified = false;

    private System.ComponentModel.IContainer components = null;
    private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
    private Chart chart;
    private ZenveNo.UI.Panel panel;
    private bool carrierMoveable;

    /// <summary>
    /// Class constructor
    /// </summary>
    public PropePlacement()
    {
      this.mainLogic = MainLogic.MainLogic.Instance;

      this.testUIList = new List<TestUI>();
      // InitializeComponent must run first because it creates the chart. InitializeChart must then
      // create coordinateSystemL before FillPTSAXCurve binds its curve to it.
      this.InitializeComponent();

      this.InitializeChart();
      this.FillPTSAXCurve(MeasurementGroup.PropePlacement); 
    }

    public void Initialize()
    {
      // The constructor does not subscribe. Until this is called, no state changes arrive and the
      // chart shows only the filled curve.
      this.mainLogic.SessionLogic.PropeMeasurementStateChangedEvent += 
        new PropeMeasurementStateChangedDelegate(this.OnPropeMeasurementStateChanged);
    }
    
    #region UI methods

    /// <summary>
    /// Sets the TestInformationControl
    /// </summary>
    public TestInformations TestInformationControl
    {
      set 
      {
        // The control is docked here but only placed in the layout on the next OnVisibleChanged,
        // at column 1, row 0.
        informations = value;
        if (value != null)
          informations.Dock = DockStyle.Fill;
      }
      
    }

    /// <summary>
    /// Deactivate controls that are within the top panel if visible == false.
    /// Optimization
    /// </summary>
    public void ChangeViewMode(bool simple)
    {
      if (this.DesignMode) return;
      // Stored before the visibility check, so a mode set while hidden is applied when the control
      // becomes visible.
      simplified = simple;
      if (!(Visible))
        return;
      if (simple)
      {
        if (informations != null)
          informations.Visible = false;
        // The chart panel spans both columns while the information control is hidden.
        tableLayoutPanel.SetColumnSpan(panel, 2);
      }
      else
      {
        tableLayoutPanel.SetColumnSpan(panel, 1);
        if (informations != null)
          informations.Visible = true;
      }

      chart.UpdateUi();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      if (DesignMode) return;
      // The information control leaves the layout while hidden and is re-added to the right-hand
      // column when shown. ChangeViewMode, called after the base handler, hides it again if
      // simplified mode is on.
      if (!Visible) 
        tableLayoutPanel.Controls.Remove(informations);
      else if (informations != null)
        tableLayoutPanel.Controls.Add(informations,1,0);

      base.OnVisibleChanged(e);
      this.ChangeViewMode(this.simplified);

      if (informations != null && this.Visible)
        informations.ToggleShowParameters(false);
    }

    public bool CurveLabelsMovable
    {
      set
      {
        this.carrierMoveable = value;
      }
      get
      { return carrierMoveable; }
    }
    #endregion
    #region IContentClient Members

    public void ResetGraph()
    {
      // Like most IContentClient members below, this body is empty, so client, target and display
      // settings have no effect on this control.
      ; 
    }

    public void SetClientAge(ZenveNo.FittingPrescription.Age age)
    {
      ;
    }

    public void UpdateClientTypeFromAge()
    {
      ;
    }

    public void SetClientGender(ZenveNo.FittingPrescription.Gender gender)
    {
      ;
    }

    public void SetUserLevel(ZenveNo.FittingPrescription.HearingAidExperience hearingAidExperience)
    {  
      ;
    }

    public void SetClientType(ZenveNo.FittingPrescription.ClientType clienttype)
    {
      ;
    }

    public void SetInputLevel(bool increase)
    {
      ;
    }

    public void ChangeSmoothing(bool increase)
    {
      ;
    }

    public bool OffsetYaxis(bool increase)
    {
      // Returns true without changing the axis.
      return true;
    }

    public string ClientName
    {
      set
      {
        ;  
      }
    }

    public void ProtocolChanged()
    {
      ;			
    }

    public void UpdateCurveLabel()
    {
      ;			
    }

    public bool TabelMode
    {
      set { ; ; }
    }

    public ZALNERO.REM.SettingsData.TargetSettingsCommon Target 
    {
      set { ; } 
    }

    public void EditTarget(bool edit)
    { 
      ; 
    }

    public bool ReversedCoordinateSystem
    {
      set { ; }
    }

    public bool CursorVisible
    {
      set { ; }
    }


    public void UpdateUI()
    {
      ;
    }

    public void Enable()
    {
      this.Show();
    }

    public void Disable()
    {
      this.Hide();
    }

    /// <summary>
    /// Either dock or undock the curve info (depends on where is used).
    /// </summary>
    public void DockedCurveInfo(bool dock)
    {
      ;
    }

    public bool ModuleVisible
    {
      set { ; }
    }

    public void ChangeFrequency(System.Windows.Forms.Keys key)
    {
      ;
    }

    void IContentClient.Hide()
    {
      this.Hide();
    }

    void IContentClient.Show()
    {
      this.Show();
    }

    bool IContentClient.Focus()
    {
      return this.Focus();
    }

    bool IContentClient.Enabled
    {
      get { return this.Enabled; }
    }
    #endregion


    #region Private Section

    private void OnNextTestStarted(TestLogic testLogic)
    {
      // The lock is cleared first, so the 1:1 ratio replaces the 1:50 ratio set in
      // InitializeChart.
      this.coordinateSystemL.UnlockAxesAspectRatio();
      this.coordinateSystemL.LockAxesAspectRatio(1, 1);
    }
    private void OnPropeMeasurementStateChanged(TestRunningState propMeasurementState)
    {
      // When called off the UI thread, the call is queued to it with BeginInvoke and this
      // invocation returns at once.
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new PropeMeasurementStateChangedDelegate(this.OnPropeMeasurementStateChanged), new object[] { propMeasurementState });
      }
      else
      {
        // Every state change restarts the throttle, so the first data update after it is drawn.
        this.cont = 0;
        // Only Prepared loads the test information and attaches the data handler. Any other state
        // detaches it, using a new delegate that compares equal to the attached one by target and
        // method.
        if (propMeasurementState == TestRunningState.Prepared)
        {
          List<string> Labels = new List<string>();
          List<string> Values = new List<string>();
          this.mainLogic.SessionLogic.PropeMeasurement.GetTestInformation(Labels, Values);
          this.FillTestInformation(Labels, Values);
          this.mainLogic.SessionLogic.PropeMeasurement.PropeMeasurementChangedEvent +=
            new PropeMeasurementChangedDelegate(this.OnPropeMeasurementChanged);
        }
        else 
          this.mainLogic.SessionLogic.PropeMeasurement.PropeMeasurementChangedEvent -= 
            new PropeMeasurementChangedDelegate(this.OnPropeMeasurementChanged);
      }
    }
      
    private void OnPropeMeasurementChanged(bool success,List<XYPoint> propCurveList)
    {
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new PropeMeasurementChangedDelegate(this.OnPropeMeasurementChanged), new object[] { success,propCurveList });
      }
      else
      {
        // A failed update removes and discards the bar curve, so the next successful update
        // creates a fresh one.
        if (!success && curve != null)
        {
          curve.DataList.Clear();
          this.chart.RemoveCurve(curve);
          this.chart.UpdateUi();
          curve = null;
          this.chart.UpdateUi();
          return;
        }

        // The curve is created before the throttle check, so a skipped update can still leave an
        // empty curve on the chart.
        if (curve == null)
        {
          curve = this.chart.NewCurve<BarCurve>();
          curve.CoordinateSystem = this.coordinateSystemL;
          curve.Color = Color.Red;
          ((BarCurve)curve).BarWidth = 6;
          this.chart.AddCurve(curve);
          ((BarCurve)curve).TextMarkerVisible = true;
          ((BarCurve)curve).CurveTextMarker.AutoMarkerPosition = false;
        }

        if (propCurveList != null)
        {
          // Only every fifth non-null list is drawn: cont values 0, 5 and 10 pass, while 1 to 4
          // return early and skip the text and the redraw below.
          if (cont % 5 == 0)
            cont++;
          else
          {
            cont++;
            return;
          }
          curve.DataList = propCurveList;
          // The marker moves only when the first point leaves the band from lastLevelDb - 5 to
          // lastLevelDb. With a first Y of 80, lastLevelDb becomes 82 and the marker goes to
          // (6500, 90). Y 78 keeps the marker, while Y 76 moves it because 82 > 81, and
          // lastLevelDb becomes 78.
          if (propCurveList.Count > 0)
            if ((lastLevelDb > (propCurveList[0].Y + 5)) || (lastLevelDb < (propCurveList[0].Y)))
            {
              lastLevelDb = (propCurveList[0].Y + 2);
              ((BarCurve)curve).CurveTextMarker.Position = new XYPoint(6500, propCurveList[0].Y + 10);
            }
        }
        // The text is only fetched when there are bars to label.
        if (curve.DataList.Count > 0) 
          ((BarCurve)curve).CurveTextMarker.Text = this.mainLogic.SessionLogic.PropeMeasurement.GetCurveText(); 
        this.chart.UpdateUi();
      }
    }


    void InitializeChart()
    {
      //
      // Coordinate system
      //
      coordinateSystemL = this.chart.NewCoordinateSystem();
      // A 1:50 ratio between the axes, replaced by OnNextTestStarted.
      this.coordinateSystemL.LockAxesAspectRatio(1, 50);

      // x axis
      Axis xAxis = this.coordinateSystemL.XAxis;
      xAxis.Min = 2000;
      xAxis.Max = 10000;
      xAxis.SetUnits(REMCommon.Properties.Resource.textkHz, 1.0f);
      // Logarithmic from 2000 to 10000. Each custom label below equals its position divided by
      // 8000; for example, 4000 shows as 0.5.
      xAxis.Logarithmic = true;
      xAxis.LabelFormat = "0.##";

      xAxis.OrderIndex = -1;

      xAxis.AddCustomLabel(2000, "0.25", 1);
      xAxis.AddCustomLabel(4000, "0.5", 1);
      xAxis.AddCustomLabel(8000, "1", 1);
      xAxis.AddCustomLabel(10000, "1.25", 1);

      xAxis.AddGridLines(LineStyle.Dot, new double[] {2000,4000,8000,10000});

      // y axis
      Axis yAxis = this.coordinateSystemL.YAxis;
      yAxis.LabelFormat = "0.#";
      yAxis.SetUnits(REMCommon.Properties.Resource.textDBSPL, 1.0f);

      // Fixed range of 40 to 150, labelled every 10 units.
      yAxis.Min = 40;
      yAxis.Max = 150;
      yAxis.Logarithmic = false;
      yAxis.SetAutoGrid(11, LineStyle.Dot);
      yAxis.AddMultipleLabels(1, new double[] { 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150 });
    }

    

    void FillPTSAXCurve(REMCommon.MeasurementGroup measurement)
    {
      // Any earlier filled curve is removed first, so repeated calls do not stack curves.
      if (psvtCurve != null)
      {
        this.chart.RemoveCurve(psvtCurve);
      }
      
      psvtCurve = this.chart.NewCurve<FilledCurve>();
      psvtCurve.CoordinateSystem = this.coordinateSystemL;

      // Two points span x 40 to 90 at y 40, drawn with a transparent main colour. The second
      // colour follows the ear side: red for the left ear, blue otherwise.
      psvtCurve.DataList.Add(new XYPoint(40,40));
      psvtCurve.DataList.Add(new XYPoint(90, 40));

      psvtCurve.Color = Color.Transparent;
      psvtCurve.Color2 = ZALNERO.REM.MainLogic.MainLogic.Instance.CurrentEarSide == EarSide.Left ? Color.Red : Color.Blue;
        
      this.chart.AddCurve(psvtCurve);
    }
    
    void FillTestInformation(List<string> Labels, List<string> Values)
    {
      // The information block gets an empty title. informations must already be set before this
      // runs.
      string Title = "";
      informations.AddLabels(Labels, Values, Title);
    }

    void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropePlacement));
      this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
      this.panel = new ZenveNo.UI.Panel();
      this.chart = new Chart();
      this.tableLayoutPanel.SuspendLayout();
      this.panel.SuspendLayout();
      this.SuspendLayout();
      //
      // tableLayoutPanel
      //
      resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
      // The graph's and the information panel's columns the designer's layout settings held (a
      // resource Mono cannot apply).
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
      this.tableLayoutPanel.Controls.Add(this.panel, 0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      //
      // panel
      //
      this.panel.BackColor = Color.White;
      this.panel.Controls.Add(this.chart);
      resources.ApplyResources(this.panel, "panel");
      this.panel.DropShadow = true;
      this.panel.Name = "panel";
      this.panel.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
      //
      // chart
      //
      this.chart.BackColor = Color.Transparent;
      this.chart.CurvesInFront = false;
      resources.ApplyResources(this.chart, "chart");
      this.chart.LockMarkerToMouse = null;
      this.chart.Name = "chart";
      this.chart.ShowCoordinateSystems = true;
      this.chart.TitleText = "";
      this.chart.TitleTextColor = Color.Black;
      //
      // PropePlacement
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "PropePlacement";
      this.tableLayoutPanel.ResumeLayout(false);
      this.panel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Calls the dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit dispose and only if it was assigned.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
  }

}
