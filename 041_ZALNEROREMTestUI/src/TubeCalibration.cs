using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZenveNo.HitLib;
using ZenveNo.MelleFen;
using ZenveNo.FittingPrescription;
using ZenveNoLib;
using IA.SettingsLib;

using ZALNERO.REM;
using ZALNERO.REM.FittingInterface;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.MainUI;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestRendering;
using REMCommon.Properties;

using ZenveNo.UI;
using ZALNERO.REM.TestData;

namespace ZALNERO.REM.TestUI
{
    public partial class TubeCalibration : UserControl, IContentClient
    {
        private readonly MainLogic.MainLogic mainLogicRef;
        private CoordinateSystem m_graphCoordinateSystem;
        private readonly TubeCalibrationOverlay m_overlay;
        private TestInformations m_TestInformationControl;
        private bool m_simple;
        private bool m_bMovable;

        public TubeCalibration()
        {
            InitializeComponent();

            // get a ref
            mainLogicRef = MainLogic.MainLogic.Instance;

            // init
            InitGraphControl();
            // The overlay has to be created after InitGraphControl, because Attach below needs the
            // coordinate system that method builds.
            m_overlay = new TubeCalibrationOverlay(mainLogicRef.SessionLogic.TubeCalibration);

            // Attaching ties the overlay to this chart and coordinate system; the overlay is
            // readonly, so it stays attached for the control's whole lifetime.
            m_overlay.Attach(Graph, m_graphCoordinateSystem);
        }
        #region Public functions

        /// <summary>
        /// Set the curve information label on top of result graph
        /// </summary>
        /// <param name="dock">true if curve information is docked</param>
        public void DockedCurveInfo(bool dock)
        {
        }

        /// <summary>
        /// Change the sample frequency
        /// </summary>
        public void ChangeFrequency(Keys key)
        {
        }

        /// <summary>
        /// Set visible state of control on screen
        /// </summary>
        public bool ModuleVisible
        {
            set
            {
            }
        }

        /// <summary>
        /// Indicate labels movable state
        /// <para>
        /// When however not alighned with each other, they are not any more movable
        /// </para>
        /// </summary>
        public bool CurveLabelsMovable
        {
            get
            {
                // Only stores the flag; nothing shown in this class reads it to change the labels.
                return this.m_bMovable;
            }
            set
            {
                this.m_bMovable = value;
            }
        }

        /// <summary>
        /// Reset the graph
        /// </summary>
        public void ResetGraph()
        {
        }

        public void SetClientAge(Age age)
        {
        }

        public void SetClientGender(Gender gender)
        {
        }

        public void SetUserLevel(HearingAidExperience hearingAidExperience)
        {
        }

        public void SetClientType(ClientType clienttype)
        {
        }

        public void UpdateClientTypeFromAge()
        {
        }

        /// <summary>
        /// Manual tuning: increase or decrease given input level
        /// </summary>
        /// <param name="increase">true if increase, false if decrease</param>
        public void SetInputLevel(bool increase)
        {
        }

        /// <summary>
        /// Manual tuning: increase or decrease smothing level
        /// </summary>
        /// <param name="increase">true if increase, false if decrease</param>
        public void ChangeSmoothing(bool increase)
        {
        }

        /// <summary>
        /// Manual tuning: increase or decrease the y-axis
        /// </summary>
        /// <param name="increase">true if increase, false if decrease</param>
        /// <returns>true if shifting is still possible</returns>
        public bool OffsetYaxis(bool increase)
        {
            // Always reports that shifting is still possible; the axis itself is never moved here.
            return true;
        }

        /// <summary>
        /// Client name
        /// </summary>
        public string ClientName
        {
            set
            {
            }
        }

        /// <summary>
        /// Protocol has changed, reset curves
        /// </summary>
        public void ProtocolChanged()
        {
        }

        /// <summary>
        /// Update the curve label
        /// </summary>
        public void UpdateCurveLabel()
        {
        }

        /// <summary>
        /// Show or hide tabel information
        /// </summary>
        public bool TabelMode
        {
            set
            {
            }
        }

        /// <summary>
        /// Set the target
        /// </summary>
        public TargetSettingsCommon Target
        {
            set
            {
            }
        }

        /// <summary>
        /// Start/stop editting the target
        /// </summary>
        public void EditTarget(bool edit)
        {
        }

        /// <summary>
        /// Show reversed or unreversed coordinate system
        /// </summary>
        public bool ReversedCoordinateSystem
        {
            set
            {
            }
        }

        /// <summary>
        /// Show the vertical cursor
        /// </summary>
        public bool CursorVisible
        {
            set
            {
            }
        }

        /// <summary>
        /// Update relevant user interface
        /// </summary>
        public void UpdateUI()
        {
        }

        /// <summary>
        /// Enable user interface
        /// </summary>
        public void Enable()
        {
            Show();
        }

        /// <summary>
        /// Disable user interface
        /// </summary>
        public void Disable()
        {
            // Calibration curves are hidden before the control is hidden, so they are not left on
            // the graph when the screen comes back.
            m_overlay.HideCurves();

            Hide();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {

        }

        public TestInformations TestInformationControl
        {
            set
            {
                // Null is accepted here and clears the panel; the code that reads this field later
                // must allow for null.
                m_TestInformationControl = value;
                if (value != null)
                {
                    // Filling the cell makes the panel take the whole second column when it is
                    // added to the table.
                    m_TestInformationControl.Dock = DockStyle.Fill;
                }
            }
        }
        #endregion Public functions

        #region Private GUI functions

        /// <summary>
        /// Switch between normal and simple view mode
        /// </summary>
        /// <param name="simple">true for simple mode</param>
        public void ChangeViewMode(bool simple)
        {
            // Skipped in the designer, where MainLogic and the side panel are not available.
            if (this.DesignMode)
                return;

            // The mode is stored before the visibility check, so a change made while hidden is
            // applied again when OnVisibleChanged fires.
            m_simple = simple;
            if (!this.Visible)
                return;

            if (simple)
            {
                // In simple mode the graph spans both columns and covers the side panel's column;
                // the side panel is hidden.
                tableLayoutPanel.SetColumnSpan(graphContainer, 2);
                if (m_TestInformationControl != null)
                    m_TestInformationControl.Visible = false;
            }
            else
            {
                // The detailed view gives the graph one column and shows the side panel next to
                // it.
                tableLayoutPanel.SetColumnSpan(graphContainer, 1);
                if (m_TestInformationControl != null)
                    m_TestInformationControl.Visible = true;
            }

            // The chart is refreshed after the column span changes so it is redrawn at its new
            // size.
            Graph.UpdateUi();
        }

        //Called when visibility changes
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (this.DesignMode)
                return;

            // Removing the panel before calling base means the table does not lay it out while
            // this control is hidden, and the panel can be added to another table in the meantime.
            if (!this.Visible) //When set to invisible, remove first. This will also prevent layout of this control when laying out the other then.
                tableLayoutPanel.Controls.Remove(m_TestInformationControl);
            else if (m_TestInformationControl != null)
                tableLayoutPanel.Controls.Add(m_TestInformationControl, 1, 0);
            // Base is called after the panel is added or removed, so handlers of VisibleChanged
            // see the final set of controls.
            base.OnVisibleChanged(e);
            // Reapplies the stored view mode now that Visible may have become true.
            ChangeViewMode(m_simple);
            // Each time the control becomes visible, the parameter view of the panel starts
            // switched off.
            if (m_TestInformationControl != null && this.Visible)
                m_TestInformationControl.ToggleShowParameters(false);
        }
        #endregion Private GUI functions

        #region Private functions (GRAPH MANAGEMENT)

        /// <summary>
        /// Initialize the graph control
        /// </summary>
        private void InitGraphControl()
        {
            // get coordinate
            m_graphCoordinateSystem = Graph.NewCoordinateSystem();

            // mag ratio
            m_graphCoordinateSystem.LockAxesAspectRatio(1, 50);

            // x-axis
            Axis xAxis = m_graphCoordinateSystem.XAxis;
            {
                // 100 to 10000 Hz on a log axis. The units call uses factor 1.0, so the kHz-style
                // labels below come from the custom labels, for example 125 is shown as "0.125".
                xAxis.Min = 100;
                xAxis.Max = 10000;
                xAxis.SetUnits(Resource.textkHz, 1.0);

                // log setting
                xAxis.Logarithmic = true;

                // labels
                xAxis.LabelFormat = "general";
                // A negative order index is passed to the chart to set where this axis is placed
                // among the axes.
                xAxis.OrderIndex = -1;

                // custom labels
                xAxis.AddCustomLabel(125, "0.125");
                xAxis.AddCustomLabel(250, "0.25");
                xAxis.AddCustomLabel(500, "0.5");
                xAxis.AddCustomLabel(1000, "1");
                xAxis.AddCustomLabel(2000, "2");
                xAxis.AddCustomLabel(4000, "4");
                xAxis.AddCustomLabel(8000, "8");
                xAxis.AddCustomLabel(10000, "10");

                // grids
                xAxis.AddGridLines(LineStyle.Default, new double[] { 125, 250, 500, 1000, 2000, 4000, 8000, 10000 });
            }
            // A symmetric range from -20 to 20 dB around 0; the calibration curves are drawn as
            // deviations.
            Axis yAxis = m_graphCoordinateSystem.YAxis;
            yAxis.LabelFormat = "f3";
            yAxis.SetUnits(Resource.textDB, 1.0);
            yAxis.Min = -20;
            yAxis.Max = 20;
            // Linear scale, unlike the log x-axis.
            yAxis.Logarithmic = false;
            // grid
            yAxis.SetAutoGrid(8, LineStyle.Default);
            //Labels
            yAxis.AddMultipleLabels(1, new double[] { -20, -15, -10, -5, 0, 5, 10, 15, 20 });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed here; the overlay and the side panel are not
            // disposed by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private functions (GRAPH MANAGEMENT)

        #region IContentClient Members

        /// <summary>
        /// Explicit interface members pass through to the Control methods of the same names.
        /// </summary>
        void IContentClient.Hide()
        {
            Hide();
        }

        void IContentClient.Show()
        {
            Show();
        }

        bool IContentClient.Focus()
        {
            return Focus();
        }

        bool IContentClient.Enabled
        {
            get { return Enabled; }
        }

        #endregion
    }
}
