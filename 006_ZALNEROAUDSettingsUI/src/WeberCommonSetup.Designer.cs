namespace ZALNERO.AUD.SettingsUI
{
    partial class WeberCommonSetup
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeberCommonSetup));
            this.groupBox_Common = new ZenveNo.UI.GroupBox();
            this.monitorChannelUserControl1 = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.groupBox_Common.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Common
            // 
            this.groupBox_Common.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_Common.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_Common.Controls.Add(this.monitorChannelUserControl1);
            resources.ApplyResources(this.groupBox_Common, "groupBox_Common");
            this.groupBox_Common.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_Common.Name = "groupBox_Common";
            this.groupBox_Common.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Panel;
            this.groupBox_Common.TabStop = false;
            // 
            // monitorChannelUserControl1
            // 
            resources.ApplyResources(this.monitorChannelUserControl1, "monitorChannelUserControl1");
            this.monitorChannelUserControl1.Channel1Selected = false;
            this.monitorChannelUserControl1.Channel2Selected = false;
            this.monitorChannelUserControl1.MonitorLevel = 0;
            this.monitorChannelUserControl1.Name = "monitorChannelUserControl1";
            // 
            // WeberCommonSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBox_Common);
            this.DoubleBuffered = true;
            this.Name = "WeberCommonSetup";
            this.groupBox_Common.ResumeLayout(false);
            this.groupBox_Common.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ZenveNo.UI.GroupBox groupBox_Common;
        private ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl monitorChannelUserControl1;
    }
}
