namespace ZALNERO.AUD.SettingsUI
{
    partial class WeberStartupSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeberStartupSetup));
            this.groupBox_Startup = new ZenveNo.UI.GroupBox();
            this.checkBox_DefaultTalk = new ZenveNo.UI.CheckBox();
            this.label_TalkBackValue = new ZenveNo.UI.Label();
            this.label_TalkBackLevel = new ZenveNo.UI.Label();
            this.slider_DefaultTalkBackLevel = new ZenveNo.UI.Slider();
            this.groupBox_Startup.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Startup
            // 
            this.groupBox_Startup.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_Startup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_Startup.Controls.Add(this.checkBox_DefaultTalk);
            this.groupBox_Startup.Controls.Add(this.label_TalkBackValue);
            this.groupBox_Startup.Controls.Add(this.label_TalkBackLevel);
            this.groupBox_Startup.Controls.Add(this.slider_DefaultTalkBackLevel);
            resources.ApplyResources(this.groupBox_Startup, "groupBox_Startup");
            this.groupBox_Startup.MakeRoomForImage = false;
            this.groupBox_Startup.Name = "groupBox_Startup";
            this.groupBox_Startup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Panel;
            this.groupBox_Startup.TabStop = false;
            // 
            // checkBox_DefaultTalk
            // 
            resources.ApplyResources(this.checkBox_DefaultTalk, "checkBox_DefaultTalk");
            this.checkBox_DefaultTalk.ForeColor = System.Drawing.Color.White;
            this.checkBox_DefaultTalk.Name = "checkBox_DefaultTalk";
            this.checkBox_DefaultTalk.UseVisualStyleBackColor = true;
            this.checkBox_DefaultTalk.CheckedChanged += new System.EventHandler(this.checkBox_DefaultTalk_CheckedChanged);
            // 
            // label_TalkBackValue
            // 
            this.label_TalkBackValue.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.label_TalkBackValue.BorderWidth = 1F;
            resources.ApplyResources(this.label_TalkBackValue, "label_TalkBackValue");
            this.label_TalkBackValue.Name = "label_TalkBackValue";
            this.label_TalkBackValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_TalkBackLevel
            // 
            resources.ApplyResources(this.label_TalkBackLevel, "label_TalkBackLevel");
            this.label_TalkBackLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.label_TalkBackLevel.BorderWidth = 1F;
            this.label_TalkBackLevel.Name = "label_TalkBackLevel";
            this.label_TalkBackLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // slider_DefaultTalkBackLevel
            // 
            this.slider_DefaultTalkBackLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.slider_DefaultTalkBackLevel, "slider_DefaultTalkBackLevel");
            this.slider_DefaultTalkBackLevel.ForeColor = System.Drawing.Color.White;
            this.slider_DefaultTalkBackLevel.Maximum = 120;
            this.slider_DefaultTalkBackLevel.Name = "slider_DefaultTalkBackLevel";
            this.slider_DefaultTalkBackLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Dark;
            this.slider_DefaultTalkBackLevel.TabStop = true;
            this.slider_DefaultTalkBackLevel.ValueChanged += new System.EventHandler(this.slider_DefaultTalkBackLevel_ValueChanged);
            // 
            // WeberStartupSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBox_Startup);
            this.Name = "WeberStartupSetup";
            resources.ApplyResources(this, "$this");
            this.groupBox_Startup.ResumeLayout(false);
            this.groupBox_Startup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private ZenveNo.UI.GroupBox groupBox_Startup;
        private ZenveNo.UI.Label label_TalkBackValue;
        private ZenveNo.UI.Label label_TalkBackLevel;
        private ZenveNo.UI.Slider slider_DefaultTalkBackLevel;
        private ZenveNo.UI.CheckBox checkBox_DefaultTalk;
    }
}
