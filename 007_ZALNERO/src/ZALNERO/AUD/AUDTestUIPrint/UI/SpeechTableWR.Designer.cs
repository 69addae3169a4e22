using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    partial class SpeechTableWR
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechTableWR));
            this.xTableSpeech = new ZenveNo.UI.TableLayoutPanel();
            this.lblPTAValue = new ZenveNo.UI.Label();
            this.lblTransducerValue = new ZenveNo.UI.Label();
            this.lblThresholdValue = new ZenveNo.UI.Label();
            this.lblScorePresentedValue = new ZenveNo.UI.Label();
            this.lblMaskingValue = new ZenveNo.UI.Label();
            this.lblScoreValue = new ZenveNo.UI.Label();
            this.lblModeValue = new ZenveNo.UI.Label();
            this.listBoxISFValue = new ZenveNo.UI.Label();
            this.xTableSpeech.SuspendLayout();
            this.SuspendLayout();
            // 
            // xTableSpeech
            // 
            resources.ApplyResources(this.xTableSpeech, "xTableSpeech");
            this.xTableSpeech.Controls.Add(this.lblPTAValue, 0, 0);
            this.xTableSpeech.Controls.Add(this.lblTransducerValue, 0, 1);
            this.xTableSpeech.Controls.Add(this.lblThresholdValue, 1, 1);
            this.xTableSpeech.Controls.Add(this.lblScorePresentedValue, 2, 1);
            this.xTableSpeech.Controls.Add(this.lblMaskingValue, 3, 1);
            this.xTableSpeech.Controls.Add(this.lblScoreValue, 4, 1);
            this.xTableSpeech.Controls.Add(this.lblModeValue, 5, 1);
            this.xTableSpeech.Controls.Add(this.listBoxISFValue, 6, 1);
            this.xTableSpeech.Name = "xTableSpeech";
            // 
            // lblPTAValue
            // 
            resources.ApplyResources(this.lblPTAValue, "lblPTAValue");
            this.lblPTAValue.BackColor = System.Drawing.Color.LightGray;
            this.lblPTAValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPTAValue.BorderWidth = 1F;
            this.xTableSpeech.SetColumnSpan(this.lblPTAValue, 16);
            this.lblPTAValue.ForeColor = System.Drawing.Color.Black;
            this.lblPTAValue.Name = "lblPTAValue";
            this.lblPTAValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblPTAValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTransducerValue
            // 
            resources.ApplyResources(this.lblTransducerValue, "lblTransducerValue");
            this.lblTransducerValue.BackColor = System.Drawing.Color.LightGray;
            this.lblTransducerValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTransducerValue.BorderWidth = 1F;
            this.lblTransducerValue.ForeColor = System.Drawing.Color.Black;
            this.lblTransducerValue.Name = "lblTransducerValue";
            this.lblTransducerValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblTransducerValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblThresholdValue
            // 
            resources.ApplyResources(this.lblThresholdValue, "lblThresholdValue");
            this.lblThresholdValue.BackColor = System.Drawing.Color.LightGray;
            this.lblThresholdValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblThresholdValue.BorderWidth = 1F;
            this.lblThresholdValue.ForeColor = System.Drawing.Color.Black;
            this.lblThresholdValue.Name = "lblThresholdValue";
            this.lblThresholdValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblThresholdValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblScorePresentedValue
            // 
            resources.ApplyResources(this.lblScorePresentedValue, "lblScorePresentedValue");
            this.lblScorePresentedValue.BackColor = System.Drawing.Color.LightGray;
            this.lblScorePresentedValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblScorePresentedValue.BorderWidth = 1F;
            this.lblScorePresentedValue.ForeColor = System.Drawing.Color.Black;
            this.lblScorePresentedValue.Name = "lblScorePresentedValue";
            this.lblScorePresentedValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblScorePresentedValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMaskingValue
            // 
            resources.ApplyResources(this.lblMaskingValue, "lblMaskingValue");
            this.lblMaskingValue.BackColor = System.Drawing.Color.LightGray;
            this.lblMaskingValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMaskingValue.BorderWidth = 1F;
            this.lblMaskingValue.ForeColor = System.Drawing.Color.Black;
            this.lblMaskingValue.Name = "lblMaskingValue";
            this.lblMaskingValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblMaskingValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblScoreValue
            // 
            resources.ApplyResources(this.lblScoreValue, "lblScoreValue");
            this.lblScoreValue.BackColor = System.Drawing.Color.LightGray;
            this.lblScoreValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblScoreValue.BorderWidth = 1F;
            this.lblScoreValue.ForeColor = System.Drawing.Color.Black;
            this.lblScoreValue.Name = "lblScoreValue";
            this.lblScoreValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblScoreValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblModeValue
            // 
            resources.ApplyResources(this.lblModeValue, "lblModeValue");
            this.lblModeValue.BackColor = System.Drawing.Color.LightGray;
            this.lblModeValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblModeValue.BorderWidth = 1F;
            this.lblModeValue.ForeColor = System.Drawing.Color.Black;
            this.lblModeValue.Name = "lblModeValue";
            this.lblModeValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.lblModeValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listBoxISFValue
            // 
            resources.ApplyResources(this.listBoxISFValue, "listBoxISFValue");
            this.listBoxISFValue.BackColor = System.Drawing.Color.LightGray;
            this.listBoxISFValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.listBoxISFValue.BorderWidth = 1F;
            this.listBoxISFValue.ForeColor = System.Drawing.Color.Black;
            this.listBoxISFValue.Name = "listBoxISFValue";
            this.listBoxISFValue.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
            this.listBoxISFValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SpeechTableWR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.xTableSpeech);
            this.Name = "SpeechTableWR";
            resources.ApplyResources(this, "$this");
            this.xTableSpeech.ResumeLayout(false);
            this.xTableSpeech.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ZenveNo.UI.TableLayoutPanel xTableSpeech;
        ZenveNo.UI.Label lblPTAValue;
        private ZenveNo.UI.Label lblTransducerValue;
        private ZenveNo.UI.Label lblThresholdValue;
        private ZenveNo.UI.Label lblScorePresentedValue;
        private ZenveNo.UI.Label lblMaskingValue;
        private ZenveNo.UI.Label lblScoreValue;
        private ZenveNo.UI.Label lblModeValue;
        private ZenveNo.UI.Label listBoxISFValue;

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
    }
}
