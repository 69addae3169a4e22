using ZenveNo.UI;
namespace ZALNERO.HIT.TestUI
{
    public partial class ContentArea
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentArea));
            this.layoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.chartPanel = new ZenveNo.UI.Panel();
            this.chart = new ZALNERO.HIT.TestUI.HITChart(this);
            this.lowerPanel = new ZenveNo.UI.Panel();
            this.frequencyLabel = new ZenveNo.UI.Label();
            this.voiceslider = new ZenveNo.UI.Slider();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.layoutPanel.SuspendLayout();
            this.chartPanel.SuspendLayout();
            this.lowerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tableLayoutPanel
            // 
            resources.ApplyResources(this.layoutPanel, "m_tableLayoutPanel");
            this.layoutPanel.Controls.Add(this.chartPanel, 0, 0);
            this.layoutPanel.Controls.Add(this.lowerPanel, 0, 1);
            this.layoutPanel.Name = "m_tableLayoutPanel";
            // 
            // m_chartShadow
            // 
            this.chartPanel.BackColor = System.Drawing.Color.White;
            this.chartPanel.Controls.Add(this.chart);
            resources.ApplyResources(this.chartPanel, "m_chartShadow");
            this.chartPanel.DropShadow = true;
            this.chartPanel.Name = "m_chartShadow";
            this.chartPanel.RoundCorners = ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft;
            // 
            // m_chart
            // 
            this.chart.BackColor = System.Drawing.Color.Transparent;
            this.chart.CurvesInFront = false;
            this.chart.CustomMargin = new System.Windows.Forms.Padding(-1);
            resources.ApplyResources(this.chart, "m_chart");
            this.chart.ForceGdiDrawing = false;
            this.chart.InputlevelValue = 70;
            this.chart.LockedAxis = null;
            this.chart.LockMarkerToMouse = null;
            this.chart.Name = "m_chart";
            this.chart.ScrollBarInputLevelEnabled = true;
            this.chart.ScrollBarInputLevelVisible = true;
            this.chart.ShowCoordinateSystems = true;
            this.chart.TitleText = "";
            this.chart.TitleTextColor = System.Drawing.Color.Black;
            this.chart.TitleTextFont = new System.Drawing.Font("Verdana", 14F);
            this.chart.UpDownButtonVisible = true;
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnChartMouseMove);
            this.chart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PressMouseHold);
            this.chart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReleaseMouseHold);
            // 
            // m_controlsShadow
            // 
            this.lowerPanel.BackColor = System.Drawing.Color.White;
            this.lowerPanel.Controls.Add(this.frequencyLabel);
            this.lowerPanel.Controls.Add(this.voiceslider);
            resources.ApplyResources(this.lowerPanel, "m_controlsShadow");
            this.lowerPanel.DropShadow = true;
            this.lowerPanel.Name = "m_controlsShadow";
            this.lowerPanel.RoundCorners = ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft;
            // 
            // label1
            // 
            resources.ApplyResources(this.frequencyLabel, "label1");
            this.frequencyLabel.ForeColor = System.Drawing.Color.Black;
            this.frequencyLabel.Name = "label1";
            this.frequencyLabel.PaintType = ZenveNo.UI.Label.PaintTypes.NoGradient;
            this.frequencyLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_slider
            // 
            resources.ApplyResources(this.voiceslider, "m_slider");
            this.voiceslider.BackColor = System.Drawing.Color.Transparent;
            this.voiceslider.ForeColor = System.Drawing.Color.White;
            this.voiceslider.Maximum = 176;
            this.voiceslider.MaximumSize = new System.Drawing.Size(160, 18);
            this.voiceslider.Minimum = 16;
            this.voiceslider.MinimumSize = new System.Drawing.Size(160, 18);
            this.voiceslider.Name = "m_slider";
            this.voiceslider.PaintType = ZenveNo.UI.Slider.PaintTypes.NoGradient;
            this.voiceslider.TabStop = true;
            this.voiceslider.Value = 16;
            this.voiceslider.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnFrequencyPreviewKeyDown);
            this.voiceslider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnFrequencyScroll);
            // 
            // m_toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // ContentArea
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.layoutPanel);
            this.DoubleBuffered = true;
            this.Name = "ContentArea";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RaiseCoordinateSystemChanged);
            this.layoutPanel.ResumeLayout(false);
            this.chartPanel.ResumeLayout(false);
            this.lowerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
