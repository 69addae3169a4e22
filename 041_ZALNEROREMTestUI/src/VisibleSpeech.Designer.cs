namespace ZALNERO.REM.TestUI
{
    partial class VisibleSpeech
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisibleSpeech));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.panel_Left = new ZenveNo.UI.Panel();
            this.Chart_Left = new ZenveNo.MelleFen.Chart();
            this.panel_Right = new ZenveNo.UI.Panel();
            this.Chart_Right = new ZenveNo.MelleFen.Chart();
            this.panel_Controls = new ZenveNo.UI.Panel();
            this.label_dBValue = new ZenveNo.UI.Label();
            this.label_RMS = new ZenveNo.UI.Label();
            this.cb_RightEar = new ZenveNo.UI.CheckBox();
            this.cb_ShowShowActiveSide = new ZenveNo.UI.CheckBox();
            this.cb_ShowExsamples = new ZenveNo.UI.CheckBox();
            this.cb_normalHearing = new ZenveNo.UI.CheckBox();
            this.RMS_Bar = new ZenveNo.UI.Slider();
            this.VU_indicator = new ZenveNo.UI.VolumeIndicator();
            this.tableLayoutPanel.SuspendLayout();
            this.panel_Left.SuspendLayout();
            this.panel_Right.SuspendLayout();
            this.panel_Controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            // The chart columns and the meter's, charts' and controls' rows the designer's layout
            // settings held (a resource Mono cannot apply).
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 4F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.panel_Left, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.panel_Right, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panel_Controls, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.VU_indicator, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel_Left
            // 
            this.panel_Left.BackColor = System.Drawing.Color.White;
            this.panel_Left.Controls.Add(this.Chart_Left);
            resources.ApplyResources(this.panel_Left, "panel_Left");
            this.panel_Left.DropShadow = true;
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // Chart_Left
            // 
            this.Chart_Left.BackColor = System.Drawing.Color.White;
            this.Chart_Left.CurvesInFront = false;
            resources.ApplyResources(this.Chart_Left, "Chart_Left");
            this.Chart_Left.LockMarkerToMouse = null;
            this.Chart_Left.Name = "Chart_Left";
            this.Chart_Left.ShowCoordinateSystems = true;
            this.Chart_Left.TitleText = "";
            this.Chart_Left.TitleTextColor = System.Drawing.Color.Black;
            // 
            // panel_Right
            // 
            this.panel_Right.BackColor = System.Drawing.Color.White;
            this.panel_Right.Controls.Add(this.Chart_Right);
            resources.ApplyResources(this.panel_Right, "panel_Right");
            this.panel_Right.DropShadow = true;
            this.panel_Right.Name = "panel_Right";
            this.panel_Right.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // Chart_Right
            // 
            this.Chart_Right.BackColor = System.Drawing.Color.White;
            this.Chart_Right.CurvesInFront = false;
            resources.ApplyResources(this.Chart_Right, "Chart_Right");
            this.Chart_Right.LockMarkerToMouse = null;
            this.Chart_Right.Name = "Chart_Right";
            this.Chart_Right.ShowCoordinateSystems = true;
            this.Chart_Right.TitleText = "";
            this.Chart_Right.TitleTextColor = System.Drawing.Color.Black;
            // 
            // panel_Controls
            // 
            resources.ApplyResources(this.panel_Controls, "panel_Controls");
            this.panel_Controls.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.SetColumnSpan(this.panel_Controls, 3);
            this.panel_Controls.Controls.Add(this.label_dBValue);
            this.panel_Controls.Controls.Add(this.label_RMS);
            this.panel_Controls.Controls.Add(this.cb_RightEar);
            this.panel_Controls.Controls.Add(this.cb_ShowShowActiveSide);
            this.panel_Controls.Controls.Add(this.cb_ShowExsamples);
            this.panel_Controls.Controls.Add(this.cb_normalHearing);
            this.panel_Controls.Controls.Add(this.RMS_Bar);
            this.panel_Controls.DropShadow = true;
            this.panel_Controls.Name = "panel_Controls";
            this.panel_Controls.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // label_dBValue
            // 
            resources.ApplyResources(this.label_dBValue, "label_dBValue");
            this.label_dBValue.ForeColor = System.Drawing.Color.Black;
            this.label_dBValue.Name = "label_dBValue";
            this.label_dBValue.PaintType = ZenveNo.UI.Label.PaintTypes.Custom;
            this.label_dBValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_RMS
            // 
            resources.ApplyResources(this.label_RMS, "label_RMS");
            this.label_RMS.ForeColor = System.Drawing.Color.Black;
            this.label_RMS.Name = "label_RMS";
            this.label_RMS.PaintType = ZenveNo.UI.Label.PaintTypes.Custom;
            this.label_RMS.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cb_RightEar
            // 
            resources.ApplyResources(this.cb_RightEar, "cb_RightEar");
            this.cb_RightEar.ForeColor = System.Drawing.Color.Black;
            this.cb_RightEar.Image = null;
            this.cb_RightEar.MinimumSize = new System.Drawing.Size(0, 0);
            this.cb_RightEar.Name = "cb_RightEar";
            this.cb_RightEar.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
            this.cb_RightEar.UseVisualStyleBackColor = true;
            this.cb_RightEar.Click += new System.EventHandler(this.cb_RightEar_CheckedChanged);
            // 
            // cb_ShowShowActiveSide
            // 
            resources.ApplyResources(this.cb_ShowShowActiveSide, "cb_ShowShowActiveSide");
            this.cb_ShowShowActiveSide.ForeColor = System.Drawing.Color.Black;
            this.cb_ShowShowActiveSide.Image = null;
            this.cb_ShowShowActiveSide.MinimumSize = new System.Drawing.Size(0, 0);
            this.cb_ShowShowActiveSide.Name = "cb_ShowShowActiveSide";
            this.cb_ShowShowActiveSide.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
            this.cb_ShowShowActiveSide.UseVisualStyleBackColor = true;
            this.cb_ShowShowActiveSide.CheckedChanged += new System.EventHandler(this.cb_ShowShowActiveSide_CheckedChanged);
            // 
            // cb_ShowExsamples
            // 
            resources.ApplyResources(this.cb_ShowExsamples, "cb_ShowExsamples");
            this.cb_ShowExsamples.ForeColor = System.Drawing.Color.Black;
            this.cb_ShowExsamples.Image = null;
            this.cb_ShowExsamples.MinimumSize = new System.Drawing.Size(0, 0);
            this.cb_ShowExsamples.Name = "cb_ShowExsamples";
            this.cb_ShowExsamples.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
            this.cb_ShowExsamples.UseVisualStyleBackColor = true;
            this.cb_ShowExsamples.CheckedChanged += new System.EventHandler(this.cb_ShowExsamples_CheckedChanged);
            // 
            // cb_normalHearing
            // 
            resources.ApplyResources(this.cb_normalHearing, "cb_normalHearing");
            this.cb_normalHearing.ForeColor = System.Drawing.Color.Black;
            this.cb_normalHearing.Image = null;
            this.cb_normalHearing.MinimumSize = new System.Drawing.Size(0, 0);
            this.cb_normalHearing.Name = "cb_normalHearing";
            this.cb_normalHearing.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Custom;
            this.cb_normalHearing.UseVisualStyleBackColor = true;
            this.cb_normalHearing.CheckedChanged += new System.EventHandler(this.cb_NormalHearing_CheckedChanged);
            // 
            // RMS_Bar
            // 
            this.RMS_Bar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.RMS_Bar, "RMS_Bar");
            this.RMS_Bar.ForeColor = System.Drawing.Color.FromArgb(0, 98, 109);
            this.RMS_Bar.Name = "RMS_Bar";
            this.RMS_Bar.PaintType = ZenveNo.UI.Slider.PaintTypes.Custom;
            this.RMS_Bar.TabStop = true;
            this.RMS_Bar.ValueChanged += new System.EventHandler(this.RMS_Bar_ValueChange);
            // 
            // VU_indicator
            // 
            resources.ApplyResources(this.VU_indicator, "VU_indicator");
            this.tableLayoutPanel.SetColumnSpan(this.VU_indicator, 3);
            this.VU_indicator.Max = 100;
            this.VU_indicator.Min = 40;
            this.VU_indicator.Name = "VU_indicator";
            this.VU_indicator.ReferenceValue = 65;
            this.VU_indicator.ShowChannels = ZenveNo.UI.VolumeIndicator.Channels.Left | ZenveNo.UI.VolumeIndicator.Channels.Right;
            this.VU_indicator.Value = 40;
            this.VU_indicator.ValueLeft = 40;
            this.VU_indicator.ValueRight = 40;
            // 
            // VisibleSpeech
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.DoubleBuffered = true;
            this.Name = "VisibleSpeech";
            this.tableLayoutPanel.ResumeLayout(false);
            this.panel_Left.ResumeLayout(false);
            this.panel_Right.ResumeLayout(false);
            this.panel_Controls.ResumeLayout(false);
            this.panel_Controls.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private ZenveNo.MelleFen.Chart Chart_Right;
        private ZenveNo.UI.Slider RMS_Bar;
        private ZenveNo.UI.CheckBox cb_RightEar;
        private ZenveNo.UI.CheckBox cb_ShowShowActiveSide;
        private ZenveNo.UI.CheckBox cb_ShowExsamples;
        private ZenveNo.UI.CheckBox cb_normalHearing;
        private ZenveNo.UI.Panel panel_Left;
        private ZenveNo.UI.Panel panel_Controls;
        private ZenveNo.MelleFen.Chart Chart_Left;
        private ZenveNo.UI.Panel panel_Right;
        private ZenveNo.UI.VolumeIndicator VU_indicator;
        private ZenveNo.UI.Label label_RMS;
        private ZenveNo.UI.Label label_dBValue;
    }
}
