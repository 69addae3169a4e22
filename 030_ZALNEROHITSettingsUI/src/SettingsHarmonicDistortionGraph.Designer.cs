using ZenveNo.UI;

namespace ZALNERO.HIT.SettingsUI
{
    partial class SettingsHarmonicDistortionGraph
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Label label1;
        private ZenveNo.UI.Label label2;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsHarmonicDistortionGraph));
            this.theGraph = new ZenveNo.MelleFen.Chart();
            this.OKButton = new ZenveNo.UI.Button();
            this.CancelButton = new ZenveNo.UI.Button();
            this.ResetAllButton = new ZenveNo.UI.Button();
            this.label1 = new ZenveNo.UI.Label();
            this.label2 = new ZenveNo.UI.Label();
            this.SuspendLayout();
            // 
            // theGraph
            // 
            this.theGraph.BackColor = System.Drawing.Color.White;
            this.theGraph.CurvesInFront = false;
            resources.ApplyResources(this.theGraph, "iflxWd156x");
            this.theGraph.LockMarkerToMouse = null;
            this.theGraph.Name = "iflxWd156x";
            this.theGraph.ShowCoordinateSystems = true;
            this.theGraph.TitleText = "";
            this.theGraph.TitleTextColor = System.Drawing.Color.Black;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.OKButton, "YKGxMOQMUr");
            this.OKButton.Name = "YKGxMOQMUr";
            this.OKButton.Click += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.CancelButton, "NkSxFMlud8");
            this.CancelButton.Name = "NkSxFMlud8";
            this.CancelButton.Click += new System.EventHandler(this.OnCancelButtonClicked);
            // 
            // ResetAllButton
            // 
            this.ResetAllButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ResetAllButton, "V0uxz3LkTJ");
            this.ResetAllButton.Name = "V0uxz3LkTJ";
            this.ResetAllButton.Click += new System.EventHandler(this.OnResetAllButtonClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "Ru5lKUY6HU");
            this.label1.Name = "Ru5lKUY6HU";
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "FGylNYEtso");
            this.label2.Name = "FGylNYEtso";
            this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SettingsHarmonicDistortionGraph
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ResetAllButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.theGraph);
            this.Name = "SettingsHarmonicDistortionGraph";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
