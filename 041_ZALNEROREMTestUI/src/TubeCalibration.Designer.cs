namespace ZALNERO.REM.TestUI
{
    partial class TubeCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private ZenveNo.MelleFen.Chart Graph;
        private ZenveNo.UI.Panel graphContainer;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TubeCalibration));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.graphContainer = new ZenveNo.UI.Panel();
            this.Graph = new ZenveNo.MelleFen.Chart();
            this.tableLayoutPanel.SuspendLayout();
            this.graphContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            // The graph's and the information panel's columns the designer's layout settings held (a
            // resource Mono cannot apply).
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.Controls.Add(this.graphContainer, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // graphContainer
            // 
            this.graphContainer.BackColor = System.Drawing.Color.White;
            this.graphContainer.Controls.Add(this.Graph);
            resources.ApplyResources(this.graphContainer, "graphContainer");
            this.graphContainer.DropShadow = true;
            this.graphContainer.Name = "graphContainer";
            this.graphContainer.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // Graph
            // 
            this.Graph.BackColor = System.Drawing.Color.Transparent;
            this.Graph.CurvesInFront = false;
            resources.ApplyResources(this.Graph, "Graph");
            this.Graph.LockMarkerToMouse = null;
            this.Graph.Name = "Graph";
            this.Graph.ShowCoordinateSystems = true;
            this.Graph.TitleText = "";
            this.Graph.TitleTextColor = System.Drawing.Color.Black;
            // 
            // TubeCalibration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "TubeCalibration";
            this.tableLayoutPanel.ResumeLayout(false);
            this.graphContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
