namespace ZALNERO.AUD.SettingsUI
{
	partial class SISICommonSetup
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{ components.Dispose( ); }
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de componentes

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SISICommonSetup));
            this.gbInputSoundFieldHeadphonesCommon = new ZenveNo.UI.GroupBox();
            this.channelInput2 = new ZenveNo.UI.ComboBox();
            this.lblGenerationInputInSoundFieldHeadphonesCommon = new ZenveNo.UI.Label();
            this.channelOutput2 = new ZenveNo.UI.ComboBox();
            this.lblSIChannelInput1HeadPhonesSISICommon = new ZenveNo.UI.Label();
            this.gbOutputSounFieldHeadphonesCommon = new ZenveNo.UI.GroupBox();
            this.channelOutput1 = new ZenveNo.UI.ComboBox();
            this.lblGenerationInputInOutputGeneratorSISICommon = new ZenveNo.UI.Label();
            this.channelInput1 = new ZenveNo.UI.ComboBox();
            this.lblSIOutputChannel1HeadphonesSISICommon = new ZenveNo.UI.Label();
            this.gbMonitorChannelCommon = new ZenveNo.UI.GroupBox();
            this.untObbevanChannelSelection = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.gbInputSoundFieldHeadphonesCommon.SuspendLayout();
            this.gbOutputSounFieldHeadphonesCommon.SuspendLayout();
            this.gbMonitorChannelCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInputSoundFieldHeadphonesCommon
            // 
            this.gbInputSoundFieldHeadphonesCommon.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbInputSoundFieldHeadphonesCommon.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbInputSoundFieldHeadphonesCommon.Controls.Add(this.channelInput2);
            this.gbInputSoundFieldHeadphonesCommon.Controls.Add(this.lblGenerationInputInSoundFieldHeadphonesCommon);
            this.gbInputSoundFieldHeadphonesCommon.Controls.Add(this.channelOutput2);
            this.gbInputSoundFieldHeadphonesCommon.Controls.Add(this.lblSIChannelInput1HeadPhonesSISICommon);
            resources.ApplyResources(this.gbInputSoundFieldHeadphonesCommon, "gbInputSoundFieldHeadphonesCommon");
            this.gbInputSoundFieldHeadphonesCommon.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbInputSoundFieldHeadphonesCommon.Name = "gbInputSoundFieldHeadphonesCommon";
            this.gbInputSoundFieldHeadphonesCommon.PaintType = ZenveNo.UI.GroupBox.PaintTypes.YellowBackground;
            this.gbInputSoundFieldHeadphonesCommon.TabStop = false;
            // 
            // channelInput2
            // 
            this.channelInput2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.channelInput2, "channelInput2");
            this.channelInput2.FormattingEnabled = true;
            this.channelInput2.Name = "channelInput2";
            this.channelInput2.SelectedIndexChanged += new System.EventHandler(this.OnFrequencyHeadPhoneSIGenerationInput2);
            // 
            // lblGenerationInputInSoundFieldHeadphonesCommon
            // 
            resources.ApplyResources(this.lblGenerationInputInSoundFieldHeadphonesCommon, "lblGenerationInputInSoundFieldHeadphonesCommon");
            this.lblGenerationInputInSoundFieldHeadphonesCommon.Name = "lblGenerationInputInSoundFieldHeadphonesCommon";
            this.lblGenerationInputInSoundFieldHeadphonesCommon.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // channelOutput2
            // 
            this.channelOutput2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.channelOutput2, "channelOutput2");
            this.channelOutput2.FormattingEnabled = true;
            this.channelOutput2.Name = "channelOutput2";
            this.channelOutput2.SelectedIndexChanged += new System.EventHandler(this.OnFrequencyInputOutputGeneratorObbevanSpeakers2);
            // 
            // lblSIChannelInput1HeadPhonesSISICommon
            // 
            resources.ApplyResources(this.lblSIChannelInput1HeadPhonesSISICommon, "lblSIChannelInput1HeadPhonesSISICommon");
            this.lblSIChannelInput1HeadPhonesSISICommon.Name = "lblSIChannelInput1HeadPhonesSISICommon";
            this.lblSIChannelInput1HeadPhonesSISICommon.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbOutputSounFieldHeadphonesCommon
            // 
            this.gbOutputSounFieldHeadphonesCommon.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbOutputSounFieldHeadphonesCommon.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbOutputSounFieldHeadphonesCommon.Controls.Add(this.channelOutput1);
            this.gbOutputSounFieldHeadphonesCommon.Controls.Add(this.lblGenerationInputInOutputGeneratorSISICommon);
            this.gbOutputSounFieldHeadphonesCommon.Controls.Add(this.channelInput1);
            this.gbOutputSounFieldHeadphonesCommon.Controls.Add(this.lblSIOutputChannel1HeadphonesSISICommon);
            resources.ApplyResources(this.gbOutputSounFieldHeadphonesCommon, "gbOutputSounFieldHeadphonesCommon");
            this.gbOutputSounFieldHeadphonesCommon.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbOutputSounFieldHeadphonesCommon.Name = "gbOutputSounFieldHeadphonesCommon";
            this.gbOutputSounFieldHeadphonesCommon.PaintType = ZenveNo.UI.GroupBox.PaintTypes.YellowBackground;
            this.gbOutputSounFieldHeadphonesCommon.TabStop = false;
            // 
            // channelOutput1
            // 
            this.channelOutput1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.channelOutput1, "channelOutput1");
            this.channelOutput1.FormattingEnabled = true;
            this.channelOutput1.Name = "channelOutput1";
            this.channelOutput1.SelectedIndexChanged += new System.EventHandler(this.OnInputChannel1OutputChannel1SoundFieldHeadphonesSI);
            // 
            // lblGenerationInputInOutputGeneratorSISICommon
            // 
            resources.ApplyResources(this.lblGenerationInputInOutputGeneratorSISICommon, "lblGenerationInputInOutputGeneratorSISICommon");
            this.lblGenerationInputInOutputGeneratorSISICommon.Name = "lblGenerationInputInOutputGeneratorSISICommon";
            this.lblGenerationInputInOutputGeneratorSISICommon.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // channelInput1
            // 
            this.channelInput1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resources.ApplyResources(this.channelInput1, "channelInput1");
            this.channelInput1.FormattingEnabled = true;
            this.channelInput1.Name = "channelInput1";
            this.channelInput1.SelectedIndexChanged += new System.EventHandler(this.OnInputChannel1Changed);
            // 
            // lblSIOutputChannel1HeadphonesSISICommon
            // 
            resources.ApplyResources(this.lblSIOutputChannel1HeadphonesSISICommon, "lblSIOutputChannel1HeadphonesSISICommon");
            this.lblSIOutputChannel1HeadphonesSISICommon.Name = "lblSIOutputChannel1HeadphonesSISICommon";
            this.lblSIOutputChannel1HeadphonesSISICommon.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbMonitorChannelCommon
            // 
            this.gbMonitorChannelCommon.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbMonitorChannelCommon.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbMonitorChannelCommon.Controls.Add(this.untObbevanChannelSelection);
            resources.ApplyResources(this.gbMonitorChannelCommon, "gbMonitorChannelCommon");
            this.gbMonitorChannelCommon.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbMonitorChannelCommon.Name = "gbMonitorChannelCommon";
            this.gbMonitorChannelCommon.PaintType = ZenveNo.UI.GroupBox.PaintTypes.YellowBackground;
            this.gbMonitorChannelCommon.TabStop = false;
            // 
            // untObbevanChannelSelection
            // 
            resources.ApplyResources(this.untObbevanChannelSelection, "untObbevanChannelSelection");
            this.untObbevanChannelSelection.Channel1Selected = false;
            this.untObbevanChannelSelection.Channel2Selected = false;
            this.untObbevanChannelSelection.MonitorLevel = 0;
            this.untObbevanChannelSelection.Name = "untObbevanChannelSelection";
            // 
            // SISICommonSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.gbMonitorChannelCommon);
            this.Controls.Add(this.gbInputSoundFieldHeadphonesCommon);
            this.Controls.Add(this.gbOutputSounFieldHeadphonesCommon);
            this.DoubleBuffered = true;
            this.Name = "SISICommonSetup";
            this.gbInputSoundFieldHeadphonesCommon.ResumeLayout(false);
            this.gbInputSoundFieldHeadphonesCommon.PerformLayout();
            this.gbOutputSounFieldHeadphonesCommon.ResumeLayout(false);
            this.gbOutputSounFieldHeadphonesCommon.PerformLayout();
            this.gbMonitorChannelCommon.ResumeLayout(false);
            this.gbMonitorChannelCommon.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		private ZenveNo.UI.GroupBox gbInputSoundFieldHeadphonesCommon;
		private ZenveNo.UI.GroupBox gbOutputSounFieldHeadphonesCommon;
		private ZenveNo.UI.ComboBox channelInput2;
		private ZenveNo.UI.Label lblGenerationInputInSoundFieldHeadphonesCommon;
		private ZenveNo.UI.ComboBox channelInput1;
		private ZenveNo.UI.Label lblSIChannelInput1HeadPhonesSISICommon;
		private ZenveNo.UI.ComboBox channelOutput2;
		private ZenveNo.UI.Label lblGenerationInputInOutputGeneratorSISICommon;
		private ZenveNo.UI.ComboBox channelOutput1;
		private ZenveNo.UI.Label lblSIOutputChannel1HeadphonesSISICommon;
		private ZenveNo.UI.GroupBox gbMonitorChannelCommon;
		private ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl untObbevanChannelSelection;
	}
}
