namespace ZALNERO.AUD.SettingsUI
{
    partial class SpeechCommonSetup
    {

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechCommonSetup));
			this.groupBoxPresentationCh1 = new ZenveNo.UI.GroupBox();
			this.panel2 = new ZenveNo.UI.Panel();
			this.label5 = new ZenveNo.UI.Label();
			this.label4 = new ZenveNo.UI.Label();
			this.radioButtonSingleToneCh1 = new ZenveNo.UI.RadioButton();
			this.radioButtonMultiToneCh1 = new ZenveNo.UI.RadioButton();
			this.panel1 = new ZenveNo.UI.Panel();
			this.radioButtonManualCh1 = new ZenveNo.UI.RadioButton();
			this.radioButtonReserveCh1 = new ZenveNo.UI.RadioButton();
			this.groupBoxPresentationCh2 = new ZenveNo.UI.GroupBox();
			this.radioButtonManualCh2 = new ZenveNo.UI.RadioButton();
			this.radioButtonReverseCh2 = new ZenveNo.UI.RadioButton();
			this.radioButtonSimultaniousCh2 = new ZenveNo.UI.RadioButton();
			this.radioButtonAlternateCh2 = new ZenveNo.UI.RadioButton();
			this.groupBoxMonitor = new ZenveNo.UI.GroupBox();
			this.monitorChannelUserControl = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
			this.groupBoxGraphMode = new ZenveNo.UI.GroupBox();
			this.radioButtonWR3 = new ZenveNo.UI.RadioButton();
			this.radioButtonWR2 = new ZenveNo.UI.RadioButton();
			this.radioButtonWR1 = new ZenveNo.UI.RadioButton();
			this.radioButtonUCL = new ZenveNo.UI.RadioButton();
			this.radioButtonMCL = new ZenveNo.UI.RadioButton();
			this.checkBoxBinaural = new ZenveNo.UI.CheckBox();
			this.checkBoxAided = new ZenveNo.UI.CheckBox();
			this.groupBoxRepresentation = new ZenveNo.UI.GroupBox();
			this.radioButtonGraphMode = new ZenveNo.UI.RadioButton();
			this.radioButtonTableMode = new ZenveNo.UI.RadioButton();
			this.checkBoxShowSRT = new ZenveNo.UI.CheckBox();
			this.groupBoxInputLevels = new ZenveNo.UI.GroupBox();
			this.labelCD2Level = new ZenveNo.UI.Label();
			this.sliderCD2 = new ZenveNo.UI.Slider();
			this.labelCD1Level = new ZenveNo.UI.Label();
			this.sliderCD1 = new ZenveNo.UI.Slider();
			this.labelMic2Level = new ZenveNo.UI.Label();
			this.sliderMic2 = new ZenveNo.UI.Slider();
			this.labelMic1Level = new ZenveNo.UI.Label();
			this.sliderMic1 = new ZenveNo.UI.Slider();
			this.labelCD2 = new ZenveNo.UI.Label();
			this.labelCD1 = new ZenveNo.UI.Label();
			this.labelMic2 = new ZenveNo.UI.Label();
			this.labelMic1 = new ZenveNo.UI.Label();
			this.tabControl = new ZenveNo.UI.TabControl();
			this.tabPageGeneral = new ZenveNo.UI.TabPage();
			this.groupBoxMeasurementType = new ZenveNo.UI.GroupBox();
			this.checkBoxSynchrone = new ZenveNo.UI.CheckBox();
			this.groupBoxChannel2 = new ZenveNo.UI.GroupBox();
			this.checkBoxMasking = new ZenveNo.UI.CheckBox();
			this.labelInputCh2 = new ZenveNo.UI.Label();
			this.comboBoxInputChannel2 = new ZenveNo.UI.ComboBox();
			this.groupBoxChannel1 = new ZenveNo.UI.GroupBox();
			this.labelInputCh1 = new ZenveNo.UI.Label();
			this.comboBoxInputChannel1 = new ZenveNo.UI.ComboBox();
			this.groupBoxTableMode = new ZenveNo.UI.GroupBox();
			this.panel4 = new ZenveNo.UI.Panel();
			this.radioButtonMCL_tablemode = new ZenveNo.UI.RadioButton();
			this.radioButtonHL_tablemode = new ZenveNo.UI.RadioButton();
			this.radioButtonUCL_tablemode = new ZenveNo.UI.RadioButton();
			this.panel3 = new ZenveNo.UI.Panel();
			this.radioButtonSRT_tablemode = new ZenveNo.UI.RadioButton();
			this.radioButtonWR1_tablemode = new ZenveNo.UI.RadioButton();
			this.radioButtonWR3_tablemode = new ZenveNo.UI.RadioButton();
			this.radioButtonWR2_tablemode = new ZenveNo.UI.RadioButton();
			this.tabPageOther = new ZenveNo.UI.TabPage();
			this.groupBoxControls = new ZenveNo.UI.GroupBox();
			this.checkBoxStopWhenNumberOfWodsIsReached = new ZenveNo.UI.CheckBox();
			this.checkBoxJumpToNextTrackOnStore = new ZenveNo.UI.CheckBox();
			this.checkBoxAllwaysShowWavefilePresentation = new ZenveNo.UI.CheckBox();
			this.comboBoxFamiliarization = new ZenveNo.UI.ComboBox();
			this.textBoxNumberOfWords = new ZenveNo.UI.TextBox();
			this.labelNumberOfWords = new ZenveNo.UI.Label();
			this.checkBoxFirstWord = new ZenveNo.UI.CheckBox();
			this.checkBoxPhoem = new ZenveNo.UI.CheckBox();
			this.checkBoxResetHLtoUCL = new ZenveNo.UI.CheckBox();
			this.checkBoxResetIntensity = new ZenveNo.UI.CheckBox();
			this.checkBoxIncorrect = new ZenveNo.UI.CheckBox();
			this.checkBoxIgnore = new ZenveNo.UI.CheckBox();
			this.tabPageLinkStimulusTypes = new ZenveNo.UI.TabPage();
			this.buttonRemoveSRT = new ZenveNo.UI.Button();
			this.buttonAddSRT = new ZenveNo.UI.Button();
			this.listBoxSRT = new ZenveNo.UI.ListBox();
			this.checkBoxPhonemeAnalysis = new ZenveNo.UI.CheckBox();
			this.textBoxPhonemePlus = new ZenveNo.UI.TextBox();
			this.label13 = new ZenveNo.UI.Label();
			this.checkBoxStimAndSDS2 = new ZenveNo.UI.CheckBox();
			this.checkBoxStimAndSDS1 = new ZenveNo.UI.CheckBox();
			this.checkBoxStimAndSDS3 = new ZenveNo.UI.CheckBox();
			this.textBoxSDS3PlusSDS2 = new ZenveNo.UI.TextBox();
			this.textBoxStimPlusSDS1 = new ZenveNo.UI.TextBox();
			this.textBoxStimPlusSDS2 = new ZenveNo.UI.TextBox();
			this.labelSDS1Links = new ZenveNo.UI.Label();
			this.labelSDS3Link = new ZenveNo.UI.Label();
			this.labelSDS2Link = new ZenveNo.UI.Label();
			this.label1 = new ZenveNo.UI.Label();
			this.buttonRemoveSDS3 = new ZenveNo.UI.Button();
			this.buttonAddSDS3 = new ZenveNo.UI.Button();
			this.listBoxStimulus = new ZenveNo.UI.ListBox();
			this.buttonRemoveSDS2 = new ZenveNo.UI.Button();
			this.listBoxSDS1 = new ZenveNo.UI.ListBox();
			this.buttonAddSDS2 = new ZenveNo.UI.Button();
			this.listBoxSDS2 = new ZenveNo.UI.ListBox();
			this.buttonRemoveSDS1 = new ZenveNo.UI.Button();
			this.listBoxSDS3 = new ZenveNo.UI.ListBox();
			this.buttonAddSDS1 = new ZenveNo.UI.Button();
			this.tabPageNormCurve = new ZenveNo.UI.TabPage();
			this.groupBox2 = new ZenveNo.UI.GroupBox();
			this.groupBoxFFSingle = new ZenveNo.UI.GroupBox();
			this.label8 = new ZenveNo.UI.Label();
			this.label9 = new ZenveNo.UI.Label();
			this.groupBoxFFMulti = new ZenveNo.UI.GroupBox();
			this.label10 = new ZenveNo.UI.Label();
			this.label11 = new ZenveNo.UI.Label();
			this.groupBox1 = new ZenveNo.UI.GroupBox();
			this.groupBoxPhoneSingle = new ZenveNo.UI.GroupBox();
			this.label7 = new ZenveNo.UI.Label();
			this.label6 = new ZenveNo.UI.Label();
			this.groupBoxPhoneMulti = new ZenveNo.UI.GroupBox();
			this.label3 = new ZenveNo.UI.Label();
			this.label2 = new ZenveNo.UI.Label();
			this.groupBoxPresentationCh1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBoxPresentationCh2.SuspendLayout();
			this.groupBoxMonitor.SuspendLayout();
			this.groupBoxGraphMode.SuspendLayout();
			this.groupBoxRepresentation.SuspendLayout();
			this.groupBoxInputLevels.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxMeasurementType.SuspendLayout();
			this.groupBoxChannel2.SuspendLayout();
			this.groupBoxChannel1.SuspendLayout();
			this.groupBoxTableMode.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tabPageOther.SuspendLayout();
			this.groupBoxControls.SuspendLayout();
			this.tabPageLinkStimulusTypes.SuspendLayout();
			this.tabPageNormCurve.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBoxFFSingle.SuspendLayout();
			this.groupBoxFFMulti.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxPhoneSingle.SuspendLayout();
			this.groupBoxPhoneMulti.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPresentationCh1
			// 
			this.groupBoxPresentationCh1.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxPresentationCh1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxPresentationCh1.Controls.Add(this.panel2);
			this.groupBoxPresentationCh1.Controls.Add(this.panel1);
			resources.ApplyResources(this.groupBoxPresentationCh1, "groupBoxPresentationCh1");
			this.groupBoxPresentationCh1.ForeColor = System.Drawing.Color.Transparent;
			this.groupBoxPresentationCh1.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxPresentationCh1.Name = "groupBoxPresentationCh1";
			this.groupBoxPresentationCh1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.LineArround;
			this.groupBoxPresentationCh1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.radioButtonSingleToneCh1);
			this.panel2.Controls.Add(this.radioButtonMultiToneCh1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Image = global::ZALNERO.AUD.SettingsUI.Properties.Resources.Singlepulse;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// radioButtonSingleToneCh1
			// 
			resources.ApplyResources(this.radioButtonSingleToneCh1, "radioButtonSingleToneCh1");
			this.radioButtonSingleToneCh1.ForeColor = System.Drawing.Color.White;
			this.radioButtonSingleToneCh1.Name = "radioButtonSingleToneCh1";
			this.radioButtonSingleToneCh1.UseVisualStyleBackColor = true;
			this.radioButtonSingleToneCh1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioButtonSingleToneCh1_MouseClick);
			// 
			// radioButtonMultiToneCh1
			// 
			resources.ApplyResources(this.radioButtonMultiToneCh1, "radioButtonMultiToneCh1");
			this.radioButtonMultiToneCh1.ForeColor = System.Drawing.Color.White;
			this.radioButtonMultiToneCh1.Name = "radioButtonMultiToneCh1";
			this.radioButtonMultiToneCh1.UseVisualStyleBackColor = true;
			this.radioButtonMultiToneCh1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.radioButtonMultiToneCh1_MouseClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonManualCh1);
			this.panel1.Controls.Add(this.radioButtonReserveCh1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// radioButtonManualCh1
			// 
			resources.ApplyResources(this.radioButtonManualCh1, "radioButtonManualCh1");
			this.radioButtonManualCh1.Checked = true;
			this.radioButtonManualCh1.ForeColor = System.Drawing.Color.White;
			this.radioButtonManualCh1.Name = "radioButtonManualCh1";
			this.radioButtonManualCh1.TabStop = true;
			this.radioButtonManualCh1.UseVisualStyleBackColor = true;
			// 
			// radioButtonReserveCh1
			// 
			resources.ApplyResources(this.radioButtonReserveCh1, "radioButtonReserveCh1");
			this.radioButtonReserveCh1.ForeColor = System.Drawing.Color.White;
			this.radioButtonReserveCh1.Name = "radioButtonReserveCh1";
			this.radioButtonReserveCh1.UseVisualStyleBackColor = true;
			// 
			// groupBoxPresentationCh2
			// 
			this.groupBoxPresentationCh2.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxPresentationCh2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxPresentationCh2.Controls.Add(this.radioButtonManualCh2);
			this.groupBoxPresentationCh2.Controls.Add(this.radioButtonReverseCh2);
			this.groupBoxPresentationCh2.Controls.Add(this.radioButtonSimultaniousCh2);
			this.groupBoxPresentationCh2.Controls.Add(this.radioButtonAlternateCh2);
			resources.ApplyResources(this.groupBoxPresentationCh2, "groupBoxPresentationCh2");
			this.groupBoxPresentationCh2.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxPresentationCh2.Name = "groupBoxPresentationCh2";
			this.groupBoxPresentationCh2.TabStop = false;
			// 
			// radioButtonManualCh2
			// 
			resources.ApplyResources(this.radioButtonManualCh2, "radioButtonManualCh2");
			this.radioButtonManualCh2.Checked = true;
			this.radioButtonManualCh2.ForeColor = System.Drawing.Color.White;
			this.radioButtonManualCh2.Name = "radioButtonManualCh2";
			this.radioButtonManualCh2.TabStop = true;
			this.radioButtonManualCh2.UseVisualStyleBackColor = true;
			// 
			// radioButtonReverseCh2
			// 
			resources.ApplyResources(this.radioButtonReverseCh2, "radioButtonReverseCh2");
			this.radioButtonReverseCh2.ForeColor = System.Drawing.Color.White;
			this.radioButtonReverseCh2.Name = "radioButtonReverseCh2";
			this.radioButtonReverseCh2.UseVisualStyleBackColor = true;
			// 
			// radioButtonSimultaniousCh2
			// 
			resources.ApplyResources(this.radioButtonSimultaniousCh2, "radioButtonSimultaniousCh2");
			this.radioButtonSimultaniousCh2.ForeColor = System.Drawing.Color.White;
			this.radioButtonSimultaniousCh2.Name = "radioButtonSimultaniousCh2";
			this.radioButtonSimultaniousCh2.UseVisualStyleBackColor = true;
			// 
			// radioButtonAlternateCh2
			// 
			resources.ApplyResources(this.radioButtonAlternateCh2, "radioButtonAlternateCh2");
			this.radioButtonAlternateCh2.ForeColor = System.Drawing.Color.White;
			this.radioButtonAlternateCh2.Name = "radioButtonAlternateCh2";
			this.radioButtonAlternateCh2.UseVisualStyleBackColor = true;
			// 
			// groupBoxMonitor
			// 
			this.groupBoxMonitor.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxMonitor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxMonitor.Controls.Add(this.monitorChannelUserControl);
			resources.ApplyResources(this.groupBoxMonitor, "groupBoxMonitor");
			this.groupBoxMonitor.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxMonitor.Name = "groupBoxMonitor";
			this.groupBoxMonitor.TabStop = false;
			// 
			// monitorChannelUserControl
			// 
			this.monitorChannelUserControl.Channel1Selected = false;
			this.monitorChannelUserControl.Channel2Selected = false;
			resources.ApplyResources(this.monitorChannelUserControl, "monitorChannelUserControl");
			this.monitorChannelUserControl.MonitorLevel = 0;
			this.monitorChannelUserControl.Name = "monitorChannelUserControl";
			// 
			// groupBoxGraphMode
			// 
			this.groupBoxGraphMode.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxGraphMode.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxGraphMode.Controls.Add(this.radioButtonWR3);
			this.groupBoxGraphMode.Controls.Add(this.radioButtonWR2);
			this.groupBoxGraphMode.Controls.Add(this.radioButtonWR1);
			this.groupBoxGraphMode.Controls.Add(this.radioButtonUCL);
			this.groupBoxGraphMode.Controls.Add(this.radioButtonMCL);
			resources.ApplyResources(this.groupBoxGraphMode, "groupBoxGraphMode");
			this.groupBoxGraphMode.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxGraphMode.Name = "groupBoxGraphMode";
			this.groupBoxGraphMode.TabStop = false;
			// 
			// radioButtonWR3
			// 
			resources.ApplyResources(this.radioButtonWR3, "radioButtonWR3");
			this.radioButtonWR3.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR3.Name = "radioButtonWR3";
			this.radioButtonWR3.UseVisualStyleBackColor = true;
			// 
			// radioButtonWR2
			// 
			resources.ApplyResources(this.radioButtonWR2, "radioButtonWR2");
			this.radioButtonWR2.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR2.Name = "radioButtonWR2";
			this.radioButtonWR2.UseVisualStyleBackColor = true;
			// 
			// radioButtonWR1
			// 
			resources.ApplyResources(this.radioButtonWR1, "radioButtonWR1");
			this.radioButtonWR1.Checked = true;
			this.radioButtonWR1.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR1.Name = "radioButtonWR1";
			this.radioButtonWR1.TabStop = true;
			this.radioButtonWR1.UseVisualStyleBackColor = true;
			// 
			// radioButtonUCL
			// 
			resources.ApplyResources(this.radioButtonUCL, "radioButtonUCL");
			this.radioButtonUCL.ForeColor = System.Drawing.Color.White;
			this.radioButtonUCL.Name = "radioButtonUCL";
			this.radioButtonUCL.UseVisualStyleBackColor = true;
			// 
			// radioButtonMCL
			// 
			resources.ApplyResources(this.radioButtonMCL, "radioButtonMCL");
			this.radioButtonMCL.ForeColor = System.Drawing.Color.White;
			this.radioButtonMCL.Name = "radioButtonMCL";
			this.radioButtonMCL.UseVisualStyleBackColor = true;
			// 
			// checkBoxBinaural
			// 
			resources.ApplyResources(this.checkBoxBinaural, "checkBoxBinaural");
			this.checkBoxBinaural.ForeColor = System.Drawing.Color.White;
			this.checkBoxBinaural.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxBinaural.Name = "checkBoxBinaural";
			this.checkBoxBinaural.UseVisualStyleBackColor = true;
			// 
			// checkBoxAided
			// 
			resources.ApplyResources(this.checkBoxAided, "checkBoxAided");
			this.checkBoxAided.ForeColor = System.Drawing.Color.White;
			this.checkBoxAided.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxAided.Name = "checkBoxAided";
			this.checkBoxAided.UseVisualStyleBackColor = true;
			// 
			// groupBoxRepresentation
			// 
			this.groupBoxRepresentation.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxRepresentation.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxRepresentation.Controls.Add(this.radioButtonGraphMode);
			this.groupBoxRepresentation.Controls.Add(this.radioButtonTableMode);
			this.groupBoxRepresentation.Controls.Add(this.checkBoxShowSRT);
			resources.ApplyResources(this.groupBoxRepresentation, "groupBoxRepresentation");
			this.groupBoxRepresentation.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxRepresentation.Name = "groupBoxRepresentation";
			this.groupBoxRepresentation.TabStop = false;
			// 
			// radioButtonGraphMode
			// 
			resources.ApplyResources(this.radioButtonGraphMode, "radioButtonGraphMode");
			this.radioButtonGraphMode.ForeColor = System.Drawing.Color.White;
			this.radioButtonGraphMode.Name = "radioButtonGraphMode";
			this.radioButtonGraphMode.TabStop = true;
			this.radioButtonGraphMode.UseVisualStyleBackColor = true;
			// 
			// radioButtonTableMode
			// 
			resources.ApplyResources(this.radioButtonTableMode, "radioButtonTableMode");
			this.radioButtonTableMode.ForeColor = System.Drawing.Color.White;
			this.radioButtonTableMode.Name = "radioButtonTableMode";
			this.radioButtonTableMode.TabStop = true;
			this.radioButtonTableMode.UseVisualStyleBackColor = true;
			this.radioButtonTableMode.CheckedChanged += new System.EventHandler(this.radioButtonTableMode_CheckedChanged);
			// 
			// checkBoxShowSRT
			// 
			resources.ApplyResources(this.checkBoxShowSRT, "checkBoxShowSRT");
			this.checkBoxShowSRT.ForeColor = System.Drawing.Color.White;
			this.checkBoxShowSRT.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxShowSRT.Name = "checkBoxShowSRT";
			this.checkBoxShowSRT.UseVisualStyleBackColor = true;
			// 
			// groupBoxInputLevels
			// 
			this.groupBoxInputLevels.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxInputLevels.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxInputLevels.Controls.Add(this.labelCD2Level);
			this.groupBoxInputLevels.Controls.Add(this.sliderCD2);
			this.groupBoxInputLevels.Controls.Add(this.labelCD1Level);
			this.groupBoxInputLevels.Controls.Add(this.sliderCD1);
			this.groupBoxInputLevels.Controls.Add(this.labelMic2Level);
			this.groupBoxInputLevels.Controls.Add(this.sliderMic2);
			this.groupBoxInputLevels.Controls.Add(this.labelMic1Level);
			this.groupBoxInputLevels.Controls.Add(this.sliderMic1);
			this.groupBoxInputLevels.Controls.Add(this.labelCD2);
			this.groupBoxInputLevels.Controls.Add(this.labelCD1);
			this.groupBoxInputLevels.Controls.Add(this.labelMic2);
			this.groupBoxInputLevels.Controls.Add(this.labelMic1);
			resources.ApplyResources(this.groupBoxInputLevels, "groupBoxInputLevels");
			this.groupBoxInputLevels.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxInputLevels.Name = "groupBoxInputLevels";
			this.groupBoxInputLevels.TabStop = false;
			// 
			// labelCD2Level
			// 
			resources.ApplyResources(this.labelCD2Level, "labelCD2Level");
			this.labelCD2Level.Name = "labelCD2Level";
			this.labelCD2Level.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderCD2
			// 
			this.sliderCD2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderCD2, "sliderCD2");
			this.sliderCD2.ForeColor = System.Drawing.Color.White;
			this.sliderCD2.Maximum = 30;
			this.sliderCD2.Minimum = -30;
			this.sliderCD2.Name = "sliderCD2";
			this.sliderCD2.PaintType = ZenveNo.UI.Slider.PaintTypes.LightRed;
			this.sliderCD2.TabStop = true;
			this.sliderCD2.ValueChanged += new System.EventHandler(this.sliderCD2_ValueChanged);
			// 
			// labelCD1Level
			// 
			resources.ApplyResources(this.labelCD1Level, "labelCD1Level");
			this.labelCD1Level.Name = "labelCD1Level";
			this.labelCD1Level.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderCD1
			// 
			this.sliderCD1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderCD1, "sliderCD1");
			this.sliderCD1.ForeColor = System.Drawing.Color.White;
			this.sliderCD1.Maximum = 30;
			this.sliderCD1.Minimum = -30;
			this.sliderCD1.Name = "sliderCD1";
			this.sliderCD1.PaintType = ZenveNo.UI.Slider.PaintTypes.LightRed;
			this.sliderCD1.TabStop = true;
			this.sliderCD1.ValueChanged += new System.EventHandler(this.sliderCD1_ValueChanged);
			// 
			// labelMic2Level
			// 
			resources.ApplyResources(this.labelMic2Level, "labelMic2Level");
			this.labelMic2Level.Name = "labelMic2Level";
			this.labelMic2Level.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderMic2
			// 
			this.sliderMic2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderMic2, "sliderMic2");
			this.sliderMic2.ForeColor = System.Drawing.Color.White;
			this.sliderMic2.Maximum = 30;
			this.sliderMic2.Minimum = -30;
			this.sliderMic2.Name = "sliderMic2";
			this.sliderMic2.PaintType = ZenveNo.UI.Slider.PaintTypes.LightRed;
			this.sliderMic2.TabStop = true;
			this.sliderMic2.ValueChanged += new System.EventHandler(this.sliderMic2_ValueChanged);
			// 
			// labelMic1Level
			// 
			resources.ApplyResources(this.labelMic1Level, "labelMic1Level");
			this.labelMic1Level.Name = "labelMic1Level";
			this.labelMic1Level.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderMic1
			// 
			this.sliderMic1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderMic1, "sliderMic1");
			this.sliderMic1.ForeColor = System.Drawing.Color.White;
			this.sliderMic1.Maximum = 30;
			this.sliderMic1.Minimum = -30;
			this.sliderMic1.Name = "sliderMic1";
			this.sliderMic1.PaintType = ZenveNo.UI.Slider.PaintTypes.LightRed;
			this.sliderMic1.TabStop = true;
			this.sliderMic1.ValueChanged += new System.EventHandler(this.sliderMic1_ValueChanged);
			// 
			// labelCD2
			// 
			resources.ApplyResources(this.labelCD2, "labelCD2");
			this.labelCD2.Name = "labelCD2";
			this.labelCD2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelCD1
			// 
			resources.ApplyResources(this.labelCD1, "labelCD1");
			this.labelCD1.Name = "labelCD1";
			this.labelCD1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMic2
			// 
			resources.ApplyResources(this.labelMic2, "labelMic2");
			this.labelMic2.Name = "labelMic2";
			this.labelMic2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelMic1
			// 
			resources.ApplyResources(this.labelMic1, "labelMic1");
			this.labelMic1.Name = "labelMic1";
			this.labelMic1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabPageOther);
			this.tabControl.Controls.Add(this.tabPageLinkStimulusTypes);
			this.tabControl.Controls.Add(this.tabPageNormCurve);
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.Name = "tabControl";
			this.tabControl.PaintType = ZenveNo.UI.TabControl.PaintTypes.Lines;
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tabPageGeneral.Controls.Add(this.groupBoxMeasurementType);
			this.tabPageGeneral.Controls.Add(this.groupBoxChannel2);
			this.tabPageGeneral.Controls.Add(this.groupBoxChannel1);
			this.tabPageGeneral.Controls.Add(this.groupBoxTableMode);
			this.tabPageGeneral.Controls.Add(this.groupBoxPresentationCh1);
			this.tabPageGeneral.Controls.Add(this.groupBoxRepresentation);
			this.tabPageGeneral.Controls.Add(this.groupBoxMonitor);
			this.tabPageGeneral.Controls.Add(this.groupBoxInputLevels);
			this.tabPageGeneral.Controls.Add(this.groupBoxPresentationCh2);
			this.tabPageGeneral.Controls.Add(this.groupBoxGraphMode);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			// 
			// groupBoxMeasurementType
			// 
			this.groupBoxMeasurementType.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxMeasurementType.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxMeasurementType.Controls.Add(this.checkBoxSynchrone);
			this.groupBoxMeasurementType.Controls.Add(this.checkBoxAided);
			this.groupBoxMeasurementType.Controls.Add(this.checkBoxBinaural);
			resources.ApplyResources(this.groupBoxMeasurementType, "groupBoxMeasurementType");
			this.groupBoxMeasurementType.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxMeasurementType.Name = "groupBoxMeasurementType";
			this.groupBoxMeasurementType.TabStop = false;
			// 
			// checkBoxSynchrone
			// 
			resources.ApplyResources(this.checkBoxSynchrone, "checkBoxSynchrone");
			this.checkBoxSynchrone.ForeColor = System.Drawing.Color.White;
			this.checkBoxSynchrone.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxSynchrone.Name = "checkBoxSynchrone";
			this.checkBoxSynchrone.UseVisualStyleBackColor = true;
			// 
			// groupBoxChannel2
			// 
			this.groupBoxChannel2.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxChannel2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxChannel2.Controls.Add(this.checkBoxMasking);
			this.groupBoxChannel2.Controls.Add(this.labelInputCh2);
			this.groupBoxChannel2.Controls.Add(this.comboBoxInputChannel2);
			resources.ApplyResources(this.groupBoxChannel2, "groupBoxChannel2");
			this.groupBoxChannel2.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxChannel2.Name = "groupBoxChannel2";
			this.groupBoxChannel2.TabStop = false;
			// 
			// checkBoxMasking
			// 
			resources.ApplyResources(this.checkBoxMasking, "checkBoxMasking");
			this.checkBoxMasking.ForeColor = System.Drawing.Color.White;
			this.checkBoxMasking.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxMasking.Name = "checkBoxMasking";
			this.checkBoxMasking.UseVisualStyleBackColor = true;
			// 
			// labelInputCh2
			// 
			resources.ApplyResources(this.labelInputCh2, "labelInputCh2");
			this.labelInputCh2.Name = "labelInputCh2";
			this.labelInputCh2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBoxInputChannel2
			// 
			this.comboBoxInputChannel2.BackColor = System.Drawing.SystemColors.Control;
			this.comboBoxInputChannel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			resources.ApplyResources(this.comboBoxInputChannel2, "comboBoxInputChannel2");
			this.comboBoxInputChannel2.FormattingEnabled = true;
			this.comboBoxInputChannel2.Name = "comboBoxInputChannel2";
			// 
			// groupBoxChannel1
			// 
			this.groupBoxChannel1.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxChannel1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxChannel1.Controls.Add(this.labelInputCh1);
			this.groupBoxChannel1.Controls.Add(this.comboBoxInputChannel1);
			resources.ApplyResources(this.groupBoxChannel1, "groupBoxChannel1");
			this.groupBoxChannel1.ForeColor = System.Drawing.Color.Transparent;
			this.groupBoxChannel1.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxChannel1.Name = "groupBoxChannel1";
			this.groupBoxChannel1.TabStop = false;
			// 
			// labelInputCh1
			// 
			resources.ApplyResources(this.labelInputCh1, "labelInputCh1");
			this.labelInputCh1.Name = "labelInputCh1";
			this.labelInputCh1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBoxInputChannel1
			// 
			this.comboBoxInputChannel1.BackColor = System.Drawing.SystemColors.Control;
			this.comboBoxInputChannel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			resources.ApplyResources(this.comboBoxInputChannel1, "comboBoxInputChannel1");
			this.comboBoxInputChannel1.FormattingEnabled = true;
			this.comboBoxInputChannel1.Name = "comboBoxInputChannel1";
			this.comboBoxInputChannel1.SelectedIndexChanged += new System.EventHandler(this.comboBoxInputChannel1_SelectedIndexChanged);
			// 
			// groupBoxTableMode
			// 
			this.groupBoxTableMode.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxTableMode.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxTableMode.Controls.Add(this.panel4);
			this.groupBoxTableMode.Controls.Add(this.panel3);
			resources.ApplyResources(this.groupBoxTableMode, "groupBoxTableMode");
			this.groupBoxTableMode.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxTableMode.Name = "groupBoxTableMode";
			this.groupBoxTableMode.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.radioButtonMCL_tablemode);
			this.panel4.Controls.Add(this.radioButtonHL_tablemode);
			this.panel4.Controls.Add(this.radioButtonUCL_tablemode);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// radioButtonMCL_tablemode
			// 
			resources.ApplyResources(this.radioButtonMCL_tablemode, "radioButtonMCL_tablemode");
			this.radioButtonMCL_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonMCL_tablemode.Name = "radioButtonMCL_tablemode";
			this.radioButtonMCL_tablemode.UseVisualStyleBackColor = true;
			// 
			// radioButtonHL_tablemode
			// 
			resources.ApplyResources(this.radioButtonHL_tablemode, "radioButtonHL_tablemode");
			this.radioButtonHL_tablemode.Checked = true;
			this.radioButtonHL_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonHL_tablemode.Name = "radioButtonHL_tablemode";
			this.radioButtonHL_tablemode.TabStop = true;
			this.radioButtonHL_tablemode.UseVisualStyleBackColor = true;
			// 
			// radioButtonUCL_tablemode
			// 
			resources.ApplyResources(this.radioButtonUCL_tablemode, "radioButtonUCL_tablemode");
			this.radioButtonUCL_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonUCL_tablemode.Name = "radioButtonUCL_tablemode";
			this.radioButtonUCL_tablemode.UseVisualStyleBackColor = true;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.radioButtonSRT_tablemode);
			this.panel3.Controls.Add(this.radioButtonWR1_tablemode);
			this.panel3.Controls.Add(this.radioButtonWR3_tablemode);
			this.panel3.Controls.Add(this.radioButtonWR2_tablemode);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// radioButtonSRT_tablemode
			// 
			resources.ApplyResources(this.radioButtonSRT_tablemode, "radioButtonSRT_tablemode");
			this.radioButtonSRT_tablemode.Checked = true;
			this.radioButtonSRT_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonSRT_tablemode.Name = "radioButtonSRT_tablemode";
			this.radioButtonSRT_tablemode.TabStop = true;
			this.radioButtonSRT_tablemode.UseVisualStyleBackColor = true;
			this.radioButtonSRT_tablemode.CheckedChanged += new System.EventHandler(this.radioButtonSRT_tablemode_CheckedChanged);
			// 
			// radioButtonWR1_tablemode
			// 
			resources.ApplyResources(this.radioButtonWR1_tablemode, "radioButtonWR1_tablemode");
			this.radioButtonWR1_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR1_tablemode.Name = "radioButtonWR1_tablemode";
			this.radioButtonWR1_tablemode.UseVisualStyleBackColor = true;
			this.radioButtonWR1_tablemode.CheckedChanged += new System.EventHandler(this.radioButtonWR1_tablemode_CheckedChanged);
			// 
			// radioButtonWR3_tablemode
			// 
			resources.ApplyResources(this.radioButtonWR3_tablemode, "radioButtonWR3_tablemode");
			this.radioButtonWR3_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR3_tablemode.Name = "radioButtonWR3_tablemode";
			this.radioButtonWR3_tablemode.UseVisualStyleBackColor = true;
			this.radioButtonWR3_tablemode.CheckedChanged += new System.EventHandler(this.radioButtonWR3_tablemode_CheckedChanged);
			// 
			// radioButtonWR2_tablemode
			// 
			resources.ApplyResources(this.radioButtonWR2_tablemode, "radioButtonWR2_tablemode");
			this.radioButtonWR2_tablemode.ForeColor = System.Drawing.Color.White;
			this.radioButtonWR2_tablemode.Name = "radioButtonWR2_tablemode";
			this.radioButtonWR2_tablemode.UseVisualStyleBackColor = true;
			this.radioButtonWR2_tablemode.CheckedChanged += new System.EventHandler(this.radioButtonWR2_tablemode_CheckedChanged);
			// 
			// tabPageOther
			// 
			this.tabPageOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tabPageOther.Controls.Add(this.groupBoxControls);
			resources.ApplyResources(this.tabPageOther, "tabPageOther");
			this.tabPageOther.Name = "tabPageOther";
			// 
			// groupBoxControls
			// 
			this.groupBoxControls.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxControls.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxControls.Controls.Add(this.checkBoxStopWhenNumberOfWodsIsReached);
			this.groupBoxControls.Controls.Add(this.checkBoxJumpToNextTrackOnStore);
			this.groupBoxControls.Controls.Add(this.checkBoxAllwaysShowWavefilePresentation);
			this.groupBoxControls.Controls.Add(this.comboBoxFamiliarization);
			this.groupBoxControls.Controls.Add(this.textBoxNumberOfWords);
			this.groupBoxControls.Controls.Add(this.labelNumberOfWords);
			this.groupBoxControls.Controls.Add(this.checkBoxFirstWord);
			this.groupBoxControls.Controls.Add(this.checkBoxPhoem);
			this.groupBoxControls.Controls.Add(this.checkBoxResetHLtoUCL);
			this.groupBoxControls.Controls.Add(this.checkBoxResetIntensity);
			this.groupBoxControls.Controls.Add(this.checkBoxIncorrect);
			this.groupBoxControls.Controls.Add(this.checkBoxIgnore);
			resources.ApplyResources(this.groupBoxControls, "groupBoxControls");
			this.groupBoxControls.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxControls.Name = "groupBoxControls";
			this.groupBoxControls.TabStop = false;
			// 
			// checkBoxStopWhenNumberOfWodsIsReached
			// 
			resources.ApplyResources(this.checkBoxStopWhenNumberOfWodsIsReached, "checkBoxStopWhenNumberOfWodsIsReached");
			this.checkBoxStopWhenNumberOfWodsIsReached.ForeColor = System.Drawing.Color.White;
			this.checkBoxStopWhenNumberOfWodsIsReached.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxStopWhenNumberOfWodsIsReached.Name = "checkBoxStopWhenNumberOfWodsIsReached";
			this.checkBoxStopWhenNumberOfWodsIsReached.UseVisualStyleBackColor = true;
			this.checkBoxStopWhenNumberOfWodsIsReached.CheckedChanged += new System.EventHandler(this.HandleSettingsChanged);
			// 
			// checkBoxJumpToNextTrackOnStore
			// 
			resources.ApplyResources(this.checkBoxJumpToNextTrackOnStore, "checkBoxJumpToNextTrackOnStore");
			this.checkBoxJumpToNextTrackOnStore.ForeColor = System.Drawing.Color.White;
			this.checkBoxJumpToNextTrackOnStore.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxJumpToNextTrackOnStore.Name = "checkBoxJumpToNextTrackOnStore";
			this.checkBoxJumpToNextTrackOnStore.UseVisualStyleBackColor = true;
			this.checkBoxJumpToNextTrackOnStore.CheckedChanged += new System.EventHandler(this.HandleSettingsChanged);
			// 
			// checkBoxAllwaysShowWavefilePresentation
			// 
			resources.ApplyResources(this.checkBoxAllwaysShowWavefilePresentation, "checkBoxAllwaysShowWavefilePresentation");
			this.checkBoxAllwaysShowWavefilePresentation.ForeColor = System.Drawing.Color.White;
			this.checkBoxAllwaysShowWavefilePresentation.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxAllwaysShowWavefilePresentation.Name = "checkBoxAllwaysShowWavefilePresentation";
			this.checkBoxAllwaysShowWavefilePresentation.UseVisualStyleBackColor = true;
			// 
			// comboBoxFamiliarization
			// 
			this.comboBoxFamiliarization.BackColor = System.Drawing.SystemColors.Control;
			this.comboBoxFamiliarization.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			resources.ApplyResources(this.comboBoxFamiliarization, "comboBoxFamiliarization");
			this.comboBoxFamiliarization.FormattingEnabled = true;
			this.comboBoxFamiliarization.Items.AddRange(new object[] {
            resources.GetString("comboBoxFamiliarization.Items"),
            resources.GetString("comboBoxFamiliarization.Items1"),
            resources.GetString("comboBoxFamiliarization.Items2"),
            resources.GetString("comboBoxFamiliarization.Items3"),
            resources.GetString("comboBoxFamiliarization.Items4"),
            resources.GetString("comboBoxFamiliarization.Items5"),
            resources.GetString("comboBoxFamiliarization.Items6"),
            resources.GetString("comboBoxFamiliarization.Items7"),
            resources.GetString("comboBoxFamiliarization.Items8"),
            resources.GetString("comboBoxFamiliarization.Items9")});
			this.comboBoxFamiliarization.Name = "comboBoxFamiliarization";
			// 
			// textBoxNumberOfWords
			// 
			this.textBoxNumberOfWords.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxNumberOfWords.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxNumberOfWords, "textBoxNumberOfWords");
			this.textBoxNumberOfWords.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxNumberOfWords.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxNumberOfWords.Name = "textBoxNumberOfWords";
			this.textBoxNumberOfWords.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxNumberOfWords.TextChanged += new System.EventHandler(this.textBoxNumberOfWords_TextChanged);
			// 
			// labelNumberOfWords
			// 
			resources.ApplyResources(this.labelNumberOfWords, "labelNumberOfWords");
			this.labelNumberOfWords.Name = "labelNumberOfWords";
			this.labelNumberOfWords.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxFirstWord
			// 
			resources.ApplyResources(this.checkBoxFirstWord, "checkBoxFirstWord");
			this.checkBoxFirstWord.ForeColor = System.Drawing.Color.White;
			this.checkBoxFirstWord.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxFirstWord.Name = "checkBoxFirstWord";
			this.checkBoxFirstWord.UseVisualStyleBackColor = true;
			this.checkBoxFirstWord.CheckedChanged += new System.EventHandler(this.checkBoxFirstWord_CheckedChanged);
			// 
			// checkBoxPhoem
			// 
			resources.ApplyResources(this.checkBoxPhoem, "checkBoxPhoem");
			this.checkBoxPhoem.ForeColor = System.Drawing.Color.White;
			this.checkBoxPhoem.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxPhoem.Name = "checkBoxPhoem";
			this.checkBoxPhoem.UseVisualStyleBackColor = true;
			this.checkBoxPhoem.CheckedChanged += new System.EventHandler(this.checkBoxPhoem_CheckedChanged);
			// 
			// checkBoxResetHLtoUCL
			// 
			resources.ApplyResources(this.checkBoxResetHLtoUCL, "checkBoxResetHLtoUCL");
			this.checkBoxResetHLtoUCL.ForeColor = System.Drawing.Color.White;
			this.checkBoxResetHLtoUCL.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxResetHLtoUCL.Name = "checkBoxResetHLtoUCL";
			this.checkBoxResetHLtoUCL.UseVisualStyleBackColor = true;
			// 
			// checkBoxResetIntensity
			// 
			resources.ApplyResources(this.checkBoxResetIntensity, "checkBoxResetIntensity");
			this.checkBoxResetIntensity.ForeColor = System.Drawing.Color.White;
			this.checkBoxResetIntensity.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxResetIntensity.Name = "checkBoxResetIntensity";
			this.checkBoxResetIntensity.UseVisualStyleBackColor = true;
			// 
			// checkBoxIncorrect
			// 
			resources.ApplyResources(this.checkBoxIncorrect, "checkBoxIncorrect");
			this.checkBoxIncorrect.ForeColor = System.Drawing.Color.White;
			this.checkBoxIncorrect.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxIncorrect.Name = "checkBoxIncorrect";
			this.checkBoxIncorrect.UseVisualStyleBackColor = true;
			this.checkBoxIncorrect.CheckedChanged += new System.EventHandler(this.checkBoxIncorrect_CheckedChanged);
			// 
			// checkBoxIgnore
			// 
			resources.ApplyResources(this.checkBoxIgnore, "checkBoxIgnore");
			this.checkBoxIgnore.ForeColor = System.Drawing.Color.White;
			this.checkBoxIgnore.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxIgnore.Name = "checkBoxIgnore";
			this.checkBoxIgnore.UseVisualStyleBackColor = true;
			// 
			// tabPageLinkStimulusTypes
			// 
			this.tabPageLinkStimulusTypes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonRemoveSRT);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonAddSRT);
			this.tabPageLinkStimulusTypes.Controls.Add(this.listBoxSRT);
			this.tabPageLinkStimulusTypes.Controls.Add(this.checkBoxPhonemeAnalysis);
			this.tabPageLinkStimulusTypes.Controls.Add(this.textBoxPhonemePlus);
			this.tabPageLinkStimulusTypes.Controls.Add(this.label13);
			this.tabPageLinkStimulusTypes.Controls.Add(this.checkBoxStimAndSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.checkBoxStimAndSDS1);
			this.tabPageLinkStimulusTypes.Controls.Add(this.checkBoxStimAndSDS3);
			this.tabPageLinkStimulusTypes.Controls.Add(this.textBoxSDS3PlusSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.textBoxStimPlusSDS1);
			this.tabPageLinkStimulusTypes.Controls.Add(this.textBoxStimPlusSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.labelSDS1Links);
			this.tabPageLinkStimulusTypes.Controls.Add(this.labelSDS3Link);
			this.tabPageLinkStimulusTypes.Controls.Add(this.labelSDS2Link);
			this.tabPageLinkStimulusTypes.Controls.Add(this.label1);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonRemoveSDS3);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonAddSDS3);
			this.tabPageLinkStimulusTypes.Controls.Add(this.listBoxStimulus);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonRemoveSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.listBoxSDS1);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonAddSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.listBoxSDS2);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonRemoveSDS1);
			this.tabPageLinkStimulusTypes.Controls.Add(this.listBoxSDS3);
			this.tabPageLinkStimulusTypes.Controls.Add(this.buttonAddSDS1);
			resources.ApplyResources(this.tabPageLinkStimulusTypes, "tabPageLinkStimulusTypes");
			this.tabPageLinkStimulusTypes.Name = "tabPageLinkStimulusTypes";
			// 
			// buttonRemoveSRT
			// 
			resources.ApplyResources(this.buttonRemoveSRT, "buttonRemoveSRT");
			this.buttonRemoveSRT.ImageTransparentColor = System.Drawing.Color.Empty;
			this.buttonRemoveSRT.Name = "buttonRemoveSRT";
			this.buttonRemoveSRT.Click += new System.EventHandler(this.buttonRemoveSRT_Click);
			// 
			// buttonAddSRT
			// 
			resources.ApplyResources(this.buttonAddSRT, "buttonAddSRT");
			this.buttonAddSRT.ImageTransparentColor = System.Drawing.Color.Empty;
			this.buttonAddSRT.Name = "buttonAddSRT";
			this.buttonAddSRT.Click += new System.EventHandler(this.buttonAddSRT_Click);
			// 
			// listBoxSRT
			// 
			this.listBoxSRT.BackColor = System.Drawing.Color.Transparent;
			this.listBoxSRT.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			resources.ApplyResources(this.listBoxSRT, "listBoxSRT");
			this.listBoxSRT.ForeColor = System.Drawing.Color.Black;
			this.listBoxSRT.FormattingEnabled = true;
			this.listBoxSRT.Name = "listBoxSRT";
			// 
			// checkBoxPhonemeAnalysis
			// 
			resources.ApplyResources(this.checkBoxPhonemeAnalysis, "checkBoxPhonemeAnalysis");
			this.checkBoxPhonemeAnalysis.ForeColor = System.Drawing.Color.White;
			this.checkBoxPhonemeAnalysis.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxPhonemeAnalysis.Name = "checkBoxPhonemeAnalysis";
			this.checkBoxPhonemeAnalysis.UseVisualStyleBackColor = true;
			// 
			// textBoxPhonemePlus
			// 
			this.textBoxPhonemePlus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxPhonemePlus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxPhonemePlus, "textBoxPhonemePlus");
			this.textBoxPhonemePlus.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxPhonemePlus.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxPhonemePlus.Name = "textBoxPhonemePlus";
			this.textBoxPhonemePlus.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.label13.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// checkBoxStimAndSDS2
			// 
			resources.ApplyResources(this.checkBoxStimAndSDS2, "checkBoxStimAndSDS2");
			this.checkBoxStimAndSDS2.ForeColor = System.Drawing.Color.White;
			this.checkBoxStimAndSDS2.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxStimAndSDS2.Name = "checkBoxStimAndSDS2";
			this.checkBoxStimAndSDS2.UseVisualStyleBackColor = true;
			// 
			// checkBoxStimAndSDS1
			// 
			resources.ApplyResources(this.checkBoxStimAndSDS1, "checkBoxStimAndSDS1");
			this.checkBoxStimAndSDS1.ForeColor = System.Drawing.Color.White;
			this.checkBoxStimAndSDS1.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxStimAndSDS1.Name = "checkBoxStimAndSDS1";
			this.checkBoxStimAndSDS1.UseVisualStyleBackColor = true;
			// 
			// checkBoxStimAndSDS3
			// 
			resources.ApplyResources(this.checkBoxStimAndSDS3, "checkBoxStimAndSDS3");
			this.checkBoxStimAndSDS3.ForeColor = System.Drawing.Color.White;
			this.checkBoxStimAndSDS3.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxStimAndSDS3.Name = "checkBoxStimAndSDS3";
			this.checkBoxStimAndSDS3.UseVisualStyleBackColor = true;
			// 
			// textBoxSDS3PlusSDS2
			// 
			this.textBoxSDS3PlusSDS2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxSDS3PlusSDS2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxSDS3PlusSDS2, "textBoxSDS3PlusSDS2");
			this.textBoxSDS3PlusSDS2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxSDS3PlusSDS2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxSDS3PlusSDS2.Name = "textBoxSDS3PlusSDS2";
			this.textBoxSDS3PlusSDS2.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// textBoxStimPlusSDS1
			// 
			this.textBoxStimPlusSDS1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxStimPlusSDS1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxStimPlusSDS1, "textBoxStimPlusSDS1");
			this.textBoxStimPlusSDS1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxStimPlusSDS1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxStimPlusSDS1.Name = "textBoxStimPlusSDS1";
			this.textBoxStimPlusSDS1.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// textBoxStimPlusSDS2
			// 
			this.textBoxStimPlusSDS2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxStimPlusSDS2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxStimPlusSDS2, "textBoxStimPlusSDS2");
			this.textBoxStimPlusSDS2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxStimPlusSDS2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxStimPlusSDS2.Name = "textBoxStimPlusSDS2";
			this.textBoxStimPlusSDS2.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// labelSDS1Links
			// 
			resources.ApplyResources(this.labelSDS1Links, "labelSDS1Links");
			this.labelSDS1Links.Name = "labelSDS1Links";
			this.labelSDS1Links.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSDS3Link
			// 
			resources.ApplyResources(this.labelSDS3Link, "labelSDS3Link");
			this.labelSDS3Link.Name = "labelSDS3Link";
			this.labelSDS3Link.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelSDS2Link
			// 
			resources.ApplyResources(this.labelSDS2Link, "labelSDS2Link");
			this.labelSDS2Link.Name = "labelSDS2Link";
			this.labelSDS2Link.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// buttonRemoveSDS3
			// 
			this.buttonRemoveSDS3.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonRemoveSDS3, "buttonRemoveSDS3");
			this.buttonRemoveSDS3.Name = "buttonRemoveSDS3";
			this.buttonRemoveSDS3.Click += new System.EventHandler(this.buttonRemoveSDS3_Click);
			// 
			// buttonAddSDS3
			// 
			this.buttonAddSDS3.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonAddSDS3, "buttonAddSDS3");
			this.buttonAddSDS3.Name = "buttonAddSDS3";
			this.buttonAddSDS3.Click += new System.EventHandler(this.buttonAddSDS3_Click);
			// 
			// listBoxStimulus
			// 
			this.listBoxStimulus.BackColor = System.Drawing.Color.Transparent;
			this.listBoxStimulus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxStimulus.ForeColor = System.Drawing.Color.Black;
			this.listBoxStimulus.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxStimulus, "listBoxStimulus");
			this.listBoxStimulus.Name = "listBoxStimulus";
			// 
			// buttonRemoveSDS2
			// 
			this.buttonRemoveSDS2.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonRemoveSDS2, "buttonRemoveSDS2");
			this.buttonRemoveSDS2.Name = "buttonRemoveSDS2";
			this.buttonRemoveSDS2.Click += new System.EventHandler(this.buttonRemoveSDS2_Click);
			// 
			// listBoxSDS1
			// 
			this.listBoxSDS1.BackColor = System.Drawing.Color.Transparent;
			this.listBoxSDS1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxSDS1.ForeColor = System.Drawing.Color.Black;
			this.listBoxSDS1.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxSDS1, "listBoxSDS1");
			this.listBoxSDS1.Name = "listBoxSDS1";
			// 
			// buttonAddSDS2
			// 
			this.buttonAddSDS2.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonAddSDS2, "buttonAddSDS2");
			this.buttonAddSDS2.Name = "buttonAddSDS2";
			this.buttonAddSDS2.Click += new System.EventHandler(this.buttonAddSDS2_Click);
			// 
			// listBoxSDS2
			// 
			this.listBoxSDS2.BackColor = System.Drawing.Color.Transparent;
			this.listBoxSDS2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxSDS2.ForeColor = System.Drawing.Color.Black;
			this.listBoxSDS2.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxSDS2, "listBoxSDS2");
			this.listBoxSDS2.Name = "listBoxSDS2";
			// 
			// buttonRemoveSDS1
			// 
			this.buttonRemoveSDS1.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonRemoveSDS1, "buttonRemoveSDS1");
			this.buttonRemoveSDS1.Name = "buttonRemoveSDS1";
			this.buttonRemoveSDS1.Click += new System.EventHandler(this.buttonRemoveSDS1_Click);
			// 
			// listBoxSDS3
			// 
			this.listBoxSDS3.BackColor = System.Drawing.Color.Transparent;
			this.listBoxSDS3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxSDS3.ForeColor = System.Drawing.Color.Black;
			this.listBoxSDS3.FormattingEnabled = true;
			resources.ApplyResources(this.listBoxSDS3, "listBoxSDS3");
			this.listBoxSDS3.Name = "listBoxSDS3";
			// 
			// buttonAddSDS1
			// 
			this.buttonAddSDS1.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonAddSDS1, "buttonAddSDS1");
			this.buttonAddSDS1.Name = "buttonAddSDS1";
			this.buttonAddSDS1.Click += new System.EventHandler(this.buttonAddSDS1_Click);
			// 
			// tabPageNormCurve
			// 
			this.tabPageNormCurve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tabPageNormCurve.Controls.Add(this.groupBox2);
			this.tabPageNormCurve.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPageNormCurve, "tabPageNormCurve");
			this.tabPageNormCurve.Name = "tabPageNormCurve";
			// 
			// groupBox2
			// 
			this.groupBox2.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBox2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBox2.Controls.Add(this.groupBoxFFSingle);
			this.groupBox2.Controls.Add(this.groupBoxFFMulti);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// groupBoxFFSingle
			// 
			this.groupBoxFFSingle.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxFFSingle.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxFFSingle.Controls.Add(this.label8);
			this.groupBoxFFSingle.Controls.Add(this.label9);
			resources.ApplyResources(this.groupBoxFFSingle, "groupBoxFFSingle");
			this.groupBoxFFSingle.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxFFSingle.Name = "groupBoxFFSingle";
			this.groupBoxFFSingle.TabStop = false;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxFFMulti
			// 
			this.groupBoxFFMulti.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxFFMulti.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxFFMulti.Controls.Add(this.label10);
			this.groupBoxFFMulti.Controls.Add(this.label11);
			resources.ApplyResources(this.groupBoxFFMulti, "groupBoxFFMulti");
			this.groupBoxFFMulti.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxFFMulti.Name = "groupBoxFFMulti";
			this.groupBoxFFMulti.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.label11.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBox1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBox1.Controls.Add(this.groupBoxPhoneSingle);
			this.groupBox1.Controls.Add(this.groupBoxPhoneMulti);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBoxPhoneSingle
			// 
			this.groupBoxPhoneSingle.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxPhoneSingle.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxPhoneSingle.Controls.Add(this.label7);
			this.groupBoxPhoneSingle.Controls.Add(this.label6);
			resources.ApplyResources(this.groupBoxPhoneSingle, "groupBoxPhoneSingle");
			this.groupBoxPhoneSingle.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxPhoneSingle.Name = "groupBoxPhoneSingle";
			this.groupBoxPhoneSingle.TabStop = false;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxPhoneMulti
			// 
			this.groupBoxPhoneMulti.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxPhoneMulti.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxPhoneMulti.Controls.Add(this.label3);
			this.groupBoxPhoneMulti.Controls.Add(this.label2);
			resources.ApplyResources(this.groupBoxPhoneMulti, "groupBoxPhoneMulti");
			this.groupBoxPhoneMulti.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxPhoneMulti.Name = "groupBoxPhoneMulti";
			this.groupBoxPhoneMulti.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// SpeechCommonSetup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Controls.Add(this.tabControl);
			this.Name = "SpeechCommonSetup";
			this.groupBoxPresentationCh1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBoxPresentationCh2.ResumeLayout(false);
			this.groupBoxPresentationCh2.PerformLayout();
			this.groupBoxMonitor.ResumeLayout(false);
			this.groupBoxGraphMode.ResumeLayout(false);
			this.groupBoxGraphMode.PerformLayout();
			this.groupBoxRepresentation.ResumeLayout(false);
			this.groupBoxRepresentation.PerformLayout();
			this.groupBoxInputLevels.ResumeLayout(false);
			this.groupBoxInputLevels.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxMeasurementType.ResumeLayout(false);
			this.groupBoxMeasurementType.PerformLayout();
			this.groupBoxChannel2.ResumeLayout(false);
			this.groupBoxChannel2.PerformLayout();
			this.groupBoxChannel1.ResumeLayout(false);
			this.groupBoxChannel1.PerformLayout();
			this.groupBoxTableMode.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.tabPageOther.ResumeLayout(false);
			this.groupBoxControls.ResumeLayout(false);
			this.groupBoxControls.PerformLayout();
			this.tabPageLinkStimulusTypes.ResumeLayout(false);
			this.tabPageLinkStimulusTypes.PerformLayout();
			this.tabPageNormCurve.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBoxFFSingle.ResumeLayout(false);
			this.groupBoxFFSingle.PerformLayout();
			this.groupBoxFFMulti.ResumeLayout(false);
			this.groupBoxFFMulti.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBoxPhoneSingle.ResumeLayout(false);
			this.groupBoxPhoneSingle.PerformLayout();
			this.groupBoxPhoneMulti.ResumeLayout(false);
			this.groupBoxPhoneMulti.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
