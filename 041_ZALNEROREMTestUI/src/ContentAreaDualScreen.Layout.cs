/*
 * Builds the control tree for a two-chart content area and wires its events to the class's
 * handlers. A table layout holds four cells: two charts in the top row, and a radio-button panel
 * and a slider panel in the bottom row. Each container's layout is suspended while its children
 * are added and configured, and resumed at the end. Resizing the control reruns
 * UpdateColumnWidths. The IContentClient members forward Hide, Show and Focus to the control's own
 * methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REMCommon;

using ZenveNo.UI;
using ZenveNo;
using ZenveNo.MelleFen;
using ZenveNo.HitRemCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;

using ZALNERO.REM.TestData;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.TestUI.Properties;

namespace ZALNERO.REM.TestUI
{
    public partial class ContentAreaDualScreen : UserControl, IContentClient, ICurveUpdates
    {
        /// <summary>
        /// Assigns every child-control field used by the rest of the class, so it must run before
        /// any of those fields are read. Each control is created first, then configured and added
        /// to its parent, and finally the layout is released.
        /// </summary>
        private void BuildLayout()
        {
            // Reads resources keyed by this control type. Each ApplyResources call copies the
            // entries stored under the given object name onto that control, so properties set
            // after such a call override the resource values.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ContentAreaDualScreen));
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.layoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.rightControlPanel = new ZenveNo.UI.Panel();
            this.barRadioButton = new ZenveNo.UI.RadioButton();
            this.modeRadioButton = new ZenveNo.UI.RadioButton();
            this.frequencyLabel = new ZenveNo.UI.Label();
            this.frequencySlider = new ZenveNo.UI.Slider();
            this.chartHostPanel = new ZenveNo.UI.Panel();
            this.primaryChart = new REMChart();
            this.leftChartPanel = new ZenveNo.UI.Panel();
            this.leftChart = new REMChart();
            this.inputPanel = new ZenveNo.UI.Panel();
            this.curveRadioButton = new ZenveNo.UI.RadioButton();
            this.labelRadioButton = new ZenveNo.UI.RadioButton();
            // Suspends layout on every container before children are added and resized, so no
            // layout pass runs part-way through setup. The matching ResumeLayout calls come at the
            // end in the same order.
            this.layoutPanel.SuspendLayout();
            this.rightControlPanel.SuspendLayout();
            this.chartHostPanel.SuspendLayout();
            this.leftChartPanel.SuspendLayout();
            this.inputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.BackColor = Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // layoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, StringLookup2.ResourceStrings.I8ugfGSjRn(12528));
            // The two columns and rows the designer's layout settings held (a resource Mono cannot
            // apply); UpdateColumnWidths sets the column widths.
            if (this.layoutPanel.ColumnStyles.Count == 0)
            {
                // The Count check stops a second set of styles being added when ApplyResources
                // already supplied them. The rows split the height 90/10, so at 600 px high the
                // charts get 540 px and the control panels 60 px.
                this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 90F));
                this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            }
            // The arguments are column then row. The left chart sits at (0,0) and the primary
            // chart at (1,0) on top; the input panel is at (0,1) and the right control panel at
            // (1,1) below.
            this.layoutPanel.Controls.Add(this.rightControlPanel, 1, 1);
            this.layoutPanel.Controls.Add(this.chartHostPanel, 1, 0);
            this.layoutPanel.Controls.Add(this.leftChartPanel, 0, 0);
            this.layoutPanel.Controls.Add(this.inputPanel, 0, 1);
            this.layoutPanel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(12566);
            // 
            // rightControlPanel
            // 
            this.rightControlPanel.BackColor = Color.White;
            // The two radio buttons, the label and the slider all share this panel as their
            // parent.
            this.rightControlPanel.Controls.Add(this.barRadioButton);
            this.rightControlPanel.Controls.Add(this.modeRadioButton);
            this.rightControlPanel.Controls.Add(this.frequencyLabel);
            this.rightControlPanel.Controls.Add(this.frequencySlider);
            resources.ApplyResources(this.rightControlPanel, StringLookup2.ResourceStrings.I8ugfGSjRn(12604));
            this.rightControlPanel.DropShadow = true;
            this.rightControlPanel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(12634);
            this.rightControlPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // barRadioButton
            // 
            resources.ApplyResources(this.barRadioButton, StringLookup2.ResourceStrings.I8ugfGSjRn(12664));
            this.barRadioButton.ForeColor = Color.Black;
            this.barRadioButton.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(12720);
            this.barRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Themed;
            this.barRadioButton.UseVisualStyleBackColor = true;
            this.barRadioButton.CheckedChanged += new EventHandler(this.OnFrequencyLogicSelected);
            // 
            // modeRadioButton
            // 
            resources.ApplyResources(this.modeRadioButton, StringLookup2.ResourceStrings.I8ugfGSjRn(12776));
            // Checked is set before the CheckedChanged handler is attached below, so this starting
            // selection does not call OnTestRadioClicked during construction.
            this.modeRadioButton.Checked = true;
            this.modeRadioButton.ForeColor = Color.Black;
            this.modeRadioButton.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(12830);
            this.modeRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Themed;
            this.modeRadioButton.TabStop = true;
            this.modeRadioButton.UseVisualStyleBackColor = true;
            // modeRadioButton and labelRadioButton both report to OnTestRadioClicked, while
            // barRadioButton uses its own handler, OnFrequencyLogicSelected.
            this.modeRadioButton.CheckedChanged += new EventHandler(this.OnTestRadioClicked);
            // 
            // frequencyLabel
            // 
            resources.ApplyResources(this.frequencyLabel, StringLookup2.ResourceStrings.I8ugfGSjRn(12884));
            this.frequencyLabel.ForeColor = Color.Black;
            this.frequencyLabel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(12928);
            this.frequencyLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Themed;
            this.frequencyLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // frequencySlider
            // 
            resources.ApplyResources(this.frequencySlider, StringLookup2.ResourceStrings.I8ugfGSjRn(12972));
            this.frequencySlider.BackColor = Color.Transparent;
            this.frequencySlider.ForeColor = Color.White;
            // The slider spans 100 to 10000 in steps of 50, which is 9900 / 50 = 198 steps. It
            // starts at the minimum, so one SmallChange moves it from 100 to 150.
            this.frequencySlider.LargeChange = 50;
            this.frequencySlider.Maximum = 10000;
            this.frequencySlider.Minimum = 100;
            this.frequencySlider.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13018);
            this.frequencySlider.PaintType = ZenveNo.UI.Slider.PaintTypes.Themed;
            this.frequencySlider.SmallChange = 50;
            this.frequencySlider.TabStop = true;
            // The starting value is set before ValueChanged is wired, so OnFrequencySliderChanged
            // is not called for it.
            this.frequencySlider.Value = 100;
            this.frequencySlider.ValueChanged += new EventHandler(this.OnFrequencySliderChanged);
            // 
            // chartHostPanel
            // 
            this.chartHostPanel.BackColor = Color.White;
            // The chart is parented to its panel before the panel's resources are applied.
            this.chartHostPanel.Controls.Add(this.primaryChart);
            resources.ApplyResources(this.chartHostPanel, StringLookup2.ResourceStrings.I8ugfGSjRn(13064));
            this.chartHostPanel.DropShadow = true;
            this.chartHostPanel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13096);
            this.chartHostPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // primaryChart
            // 
            this.primaryChart.BackColor = Color.White;
            this.primaryChart.CurvesInFront = false;
            this.primaryChart.CustomMargin = new Padding(-1);
            resources.ApplyResources(this.primaryChart, StringLookup2.ResourceStrings.I8ugfGSjRn(13128));
            this.primaryChart.Earside = default(EarSide);
            this.primaryChart.ForceGdiDrawing = false;
            this.primaryChart.InputlevelValue = 70;
            this.primaryChart.LockMarkerToMouse = null;
            this.primaryChart.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13164);
            // On this chart the input-level scroll bar is enabled but hidden, and the up/down
            // button is off. The left chart shows both.
            this.primaryChart.ScrollBarInputLevelEnabled = true;
            this.primaryChart.ScrollBarInputLevelVisible = false;
            this.primaryChart.ShowCoordinateSystems = true;
            this.primaryChart.ShowZeroDbLine = false;
            this.primaryChart.TitleText = StringLookup2.ResourceStrings.I8ugfGSjRn(13200);
            this.primaryChart.TitleTextColor = Color.Black;
            this.primaryChart.TitleTextFont = new Font(StringLookup2.ResourceStrings.I8ugfGSjRn(13228), 14F);
            this.primaryChart.UpDownButtonVisible = false;
            // Click, enter and leave go to the alternate-named handlers. MouseDown and MouseUp go
            // to the same two handlers as the left chart, which receive the chart that raised the
            // event as sender.
            this.primaryChart.MouseClick += new MouseEventHandler(this.SelectAltTestLogicOnClick);
            this.primaryChart.MouseDown += new MouseEventHandler(this.OnWheelMouseEnter);
            this.primaryChart.MouseEnter += new EventHandler(this.OnAltTestClicked);
            this.primaryChart.MouseLeave += new EventHandler(this.OnAltTestReset);
            this.primaryChart.MouseUp += new MouseEventHandler(this.OnWheelMouseLeave);
            // 
            // leftChartPanel
            // 
            this.leftChartPanel.BackColor = Color.White;
            this.leftChartPanel.Controls.Add(this.leftChart);
            resources.ApplyResources(this.leftChartPanel, StringLookup2.ResourceStrings.I8ugfGSjRn(13272));
            this.leftChartPanel.DropShadow = true;
            this.leftChartPanel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13306);
            this.leftChartPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // leftChart
            // 
            this.leftChart.BackColor = Color.White;
            this.leftChart.CurvesInFront = false;
            this.leftChart.CustomMargin = new Padding(-1);
            resources.ApplyResources(this.leftChart, StringLookup2.ResourceStrings.I8ugfGSjRn(13340));
            this.leftChart.Earside = default(EarSide);
            this.leftChart.ForceGdiDrawing = false;
            this.leftChart.InputlevelValue = 70;
            this.leftChart.LockMarkerToMouse = null;
            this.leftChart.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13378);
            this.leftChart.ScrollBarInputLevelEnabled = true;
            this.leftChart.ScrollBarInputLevelVisible = true;
            this.leftChart.ShowCoordinateSystems = true;
            this.leftChart.ShowZeroDbLine = false;
            this.leftChart.TitleText = StringLookup2.ResourceStrings.I8ugfGSjRn(13416);
            this.leftChart.TitleTextColor = Color.Black;
            this.leftChart.TitleTextFont = new Font(StringLookup2.ResourceStrings.I8ugfGSjRn(13446), 14F);
            this.leftChart.UpDownButtonVisible = true;
            // This is the left chart's counterpart to the primary chart's mouse wiring. Click,
            // enter and leave use separate handlers, while MouseDown and MouseUp share
            // OnWheelMouseEnter and OnWheelMouseLeave with the primary chart.
            this.leftChart.MouseClick += new MouseEventHandler(this.SelectTestLogicOnRelease);
            this.leftChart.MouseDown += new MouseEventHandler(this.OnWheelMouseEnter);
            this.leftChart.MouseEnter += new EventHandler(this.OnGainTestClicked);
            this.leftChart.MouseLeave += new EventHandler(this.OnTestTypeReset);
            this.leftChart.MouseUp += new MouseEventHandler(this.OnWheelMouseLeave);
            // 
            // inputPanel
            // 
            this.inputPanel.BackColor = Color.White;
            // These two radio buttons share the input panel as their parent, apart from the pair
            // in the right control panel.
            this.inputPanel.Controls.Add(this.curveRadioButton);
            this.inputPanel.Controls.Add(this.labelRadioButton);
            resources.ApplyResources(this.inputPanel, StringLookup2.ResourceStrings.I8ugfGSjRn(13490));
            this.inputPanel.DropShadow = true;
            this.inputPanel.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13522);
            this.inputPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // curveRadioButton
            // 
            resources.ApplyResources(this.curveRadioButton, StringLookup2.ResourceStrings.I8ugfGSjRn(13554));
            this.curveRadioButton.ForeColor = Color.Black;
            this.curveRadioButton.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13588);
            this.curveRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Themed;
            this.curveRadioButton.UseVisualStyleBackColor = true;
            // curveRadioButton reports to OnGainRadioClicked, while its neighbour labelRadioButton
            // reports to the same handler as modeRadioButton.
            this.curveRadioButton.CheckedChanged += new EventHandler(this.OnGainRadioClicked);
            // 
            // labelRadioButton
            // 
            resources.ApplyResources(this.labelRadioButton, StringLookup2.ResourceStrings.I8ugfGSjRn(13622));
            // As with modeRadioButton, the check is set before the handler is attached, so
            // construction does not call OnTestRadioClicked.
            this.labelRadioButton.Checked = true;
            this.labelRadioButton.ForeColor = Color.Black;
            this.labelRadioButton.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13664);
            this.labelRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Themed;
            this.labelRadioButton.TabStop = true;
            this.labelRadioButton.UseVisualStyleBackColor = true;
            this.labelRadioButton.CheckedChanged += new EventHandler(this.OnTestRadioClicked);
            // 
            // ContentAreaDualScreen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.layoutPanel);
            // Double buffering draws each frame off-screen before showing it, so the custom paint
            // in OnContentAreaPaint over a transparent background does not flicker.
            this.DoubleBuffered = true;
            this.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(13706);
            resources.ApplyResources(this, StringLookup2.ResourceStrings.I8ugfGSjRn(13752));
            // The handler is attached after the control's own resources are applied, so any size
            // those resources set does not call UpdateColumnWidths here.
            this.SizeChanged += new EventHandler(this.UpdateColumnWidths);
            this.Paint += new PaintEventHandler(this.OnContentAreaPaint);
            // ResumeLayout(false) re-enables layout without running it now. An explicit
            // PerformLayout is made only for the two panels holding radio buttons, the label and
            // the slider. The outer control's layout is left to its next regular layout pass.
            this.layoutPanel.ResumeLayout(false);
            this.rightControlPanel.ResumeLayout(false);
            this.rightControlPanel.PerformLayout();
            this.chartHostPanel.ResumeLayout(false);
            this.leftChartPanel.ResumeLayout(false);
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These are explicit interface implementations, so inside them this.Hide, this.Show and
        /// this.Focus resolve to the Control methods rather than calling themselves again.
        /// </summary>
        void IContentClient.Hide()
        {
            this.Hide();
        }

        void IContentClient.Show()
        {
            this.Show();
        }

        /// <summary>
        /// Returns Control.Focus's result, which is false when the control cannot take input focus,
        /// for example while hidden.
        /// </summary>
        bool IContentClient.Focus()
        {
            return this.Focus();
        }
    }
}
