namespace ZALNERO.AUD.SettingsUI.Common
{
    partial class CommonSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonSetup));
            this.groupBoxStartScreen = new ZenveNo.UI.GroupBox();
            this.radioButtonQuickSIN = new ZenveNo.UI.RadioButton();
            this.radioButtonMHA = new ZenveNo.UI.RadioButton();
            this.radioButtonHLS = new ZenveNo.UI.RadioButton();
            this.radioButtonSISI = new ZenveNo.UI.RadioButton();
            this.radioButtonWeber = new ZenveNo.UI.RadioButton();
            this.radioButtonMLD = new ZenveNo.UI.RadioButton();
            this.radioButtonSpeech = new ZenveNo.UI.RadioButton();
            this.radioButtonTone = new ZenveNo.UI.RadioButton();
            this.comboBoxIntensityStep = new ZenveNo.UI.ComboBox();
            this.groupBoxChannel2 = new ZenveNo.UI.GroupBox();
            this.labelBoneMaskOutputCh2 = new ZenveNo.UI.Label();
            this.checkBoxIncludeMasking = new ZenveNo.UI.CheckBox();
            this.mirrowOutputCh2Checkbox = new ZenveNo.UI.CheckBox();
            this.comboboxBoneMaskOutput = new ZenveNo.UI.ComboBox();
            this.groupBoxIntensity = new ZenveNo.UI.GroupBox();
            this.checkBoxActivateExtendedRengeAutomatic = new ZenveNo.UI.CheckBox();
            this.comboBoxStrt = new ZenveNo.UI.ComboBox();
            this.comboBoxTalkForwardDefaultIntensityCh2 = new ZenveNo.UI.ComboBox();
            this.comboBoxDefSt = new ZenveNo.UI.ComboBox();
            this.labelIntensity1 = new ZenveNo.UI.Label();
            this.labelIntensity2 = new ZenveNo.UI.Label();
            this.labelIntensity3 = new ZenveNo.UI.Label();
            this.labelIntensity4 = new ZenveNo.UI.Label();
            this.talkForwardVUMeter = new ZALNERO.AUD.AUDHUD.VUmeter();
            this.groupBoxTalkForward = new ZenveNo.UI.GroupBox();
            this.scrollBarTalkForwardInputLevel = new ZenveNo.UI.Slider();
            this.buttonTalkForwardActive = new ZenveNo.UI.CheckBox();
            this.checkBoxTalkFwdInFF = new ZenveNo.UI.CheckBox();
            this.talkForwardLevelValue = new ZenveNo.UI.Label();
            this.scrollBarTalkForwardLevel = new ZenveNo.UI.Slider();
            this.labelTalkForwardLevel = new ZenveNo.UI.Label();
            this.groupBoxScreen = new ZenveNo.UI.GroupBox();
            this.checkBoxOnlyShowInputOutputOnMouseover = new ZenveNo.UI.CheckBox();
            this.checkBoxUseBSASymbols = new ZenveNo.UI.CheckBox();
            this.checkBoxShowMaximumOutputsonScreen = new ZenveNo.UI.CheckBox();
            this.checkBoxOffsetBCSymbols = new ZenveNo.UI.CheckBox();
            this.groupBoxPulseLength = new ZenveNo.UI.GroupBox();
            this.scrollBarMUs = new ZenveNo.UI.Slider();
            this.labelPulse1 = new ZenveNo.UI.Label();
            this.labelPulse2 = new ZenveNo.UI.Label();
            this.labelMUsValue = new ZenveNo.UI.Label();
            this.labelMSValue = new ZenveNo.UI.Label();
            this.scrollBarMS = new ZenveNo.UI.Slider();
            this.groupBoxSpeech = new ZenveNo.UI.GroupBox();
            this.checkBoxAllowMonitorOnLiveVoiceSpeech = new ZenveNo.UI.CheckBox();
            this.groupBoxDirectAccessButtons = new ZenveNo.UI.GroupBox();
            this.directAccessButtonsSelector = new DirectAccessButtonsSelector();
            this.groupBoxStartScreen.SuspendLayout();
            this.groupBoxChannel2.SuspendLayout();
            this.groupBoxIntensity.SuspendLayout();
            this.groupBoxTalkForward.SuspendLayout();
            this.groupBoxScreen.SuspendLayout();
            this.groupBoxPulseLength.SuspendLayout();
            this.groupBoxSpeech.SuspendLayout();
            this.groupBoxDirectAccessButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStartScreen
            // 
            this.groupBoxStartScreen.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxStartScreen.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxStartScreen.Controls.Add(this.radioButtonQuickSIN);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonMHA);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonHLS);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonSISI);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonWeber);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonMLD);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonSpeech);
            this.groupBoxStartScreen.Controls.Add(this.radioButtonTone);
            resources.ApplyResources(this.groupBoxStartScreen, "groupBoxStartScreen");
            this.groupBoxStartScreen.MakeRoomForImage = false;
            this.groupBoxStartScreen.Name = "groupBoxStartScreen";
            this.groupBoxStartScreen.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxStartScreen.TabStop = false;
            // 
            // radioButtonQuickSIN
            // 
            resources.ApplyResources(this.radioButtonQuickSIN, "radioButtonQuickSIN");
            this.radioButtonQuickSIN.ForeColor = System.Drawing.Color.White;
            this.radioButtonQuickSIN.Name = "radioButtonQuickSIN";
            this.radioButtonQuickSIN.TabStop = true;
            this.radioButtonQuickSIN.UseVisualStyleBackColor = true;
            this.radioButtonQuickSIN.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonMHA
            // 
            resources.ApplyResources(this.radioButtonMHA, "radioButtonMHA");
            this.radioButtonMHA.ForeColor = System.Drawing.Color.White;
            this.radioButtonMHA.Name = "radioButtonMHA";
            this.radioButtonMHA.TabStop = true;
            this.radioButtonMHA.UseVisualStyleBackColor = true;
            this.radioButtonMHA.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonHLS
            // 
            resources.ApplyResources(this.radioButtonHLS, "radioButtonHLS");
            this.radioButtonHLS.ForeColor = System.Drawing.Color.White;
            this.radioButtonHLS.Name = "radioButtonHLS";
            this.radioButtonHLS.TabStop = true;
            this.radioButtonHLS.UseVisualStyleBackColor = true;
            this.radioButtonHLS.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonSISI
            // 
            resources.ApplyResources(this.radioButtonSISI, "radioButtonSISI");
            this.radioButtonSISI.ForeColor = System.Drawing.Color.White;
            this.radioButtonSISI.Name = "radioButtonSISI";
            this.radioButtonSISI.TabStop = true;
            this.radioButtonSISI.UseVisualStyleBackColor = true;
            this.radioButtonSISI.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonWeber
            // 
            resources.ApplyResources(this.radioButtonWeber, "radioButtonWeber");
            this.radioButtonWeber.ForeColor = System.Drawing.Color.White;
            this.radioButtonWeber.Name = "radioButtonWeber";
            this.radioButtonWeber.TabStop = true;
            this.radioButtonWeber.UseVisualStyleBackColor = true;
            this.radioButtonWeber.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonMLD
            // 
            resources.ApplyResources(this.radioButtonMLD, "radioButtonMLD");
            this.radioButtonMLD.ForeColor = System.Drawing.Color.White;
            this.radioButtonMLD.Name = "radioButtonMLD";
            this.radioButtonMLD.TabStop = true;
            this.radioButtonMLD.UseVisualStyleBackColor = true;
            this.radioButtonMLD.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonSpeech
            // 
            resources.ApplyResources(this.radioButtonSpeech, "radioButtonSpeech");
            this.radioButtonSpeech.ForeColor = System.Drawing.Color.White;
            this.radioButtonSpeech.Name = "radioButtonSpeech";
            this.radioButtonSpeech.TabStop = true;
            this.radioButtonSpeech.UseVisualStyleBackColor = true;
            this.radioButtonSpeech.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // radioButtonTone
            // 
            resources.ApplyResources(this.radioButtonTone, "radioButtonTone");
            this.radioButtonTone.ForeColor = System.Drawing.Color.White;
            this.radioButtonTone.Name = "radioButtonTone";
            this.radioButtonTone.TabStop = true;
            this.radioButtonTone.UseVisualStyleBackColor = true;
            this.radioButtonTone.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // comboBoxIntensityStep
            // 
            this.comboBoxIntensityStep.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxIntensityStep.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxIntensityStep, "comboBoxIntensityStep");
            this.comboBoxIntensityStep.FormattingEnabled = true;
            this.comboBoxIntensityStep.Name = "comboBoxIntensityStep";
            this.comboBoxIntensityStep.SelectedIndexChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // groupBoxChannel2
            // 
            this.groupBoxChannel2.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxChannel2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannel2.Controls.Add(this.labelBoneMaskOutputCh2);
            this.groupBoxChannel2.Controls.Add(this.checkBoxIncludeMasking);
            this.groupBoxChannel2.Controls.Add(this.mirrowOutputCh2Checkbox);
            this.groupBoxChannel2.Controls.Add(this.comboboxBoneMaskOutput);
            resources.ApplyResources(this.groupBoxChannel2, "groupBoxChannel2");
            this.groupBoxChannel2.MakeRoomForImage = false;
            this.groupBoxChannel2.Name = "groupBoxChannel2";
            this.groupBoxChannel2.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxChannel2.TabStop = false;
            // 
            // labelBoneMaskOutputCh2
            // 
            resources.ApplyResources(this.labelBoneMaskOutputCh2, "labelBoneMaskOutputCh2");
            this.labelBoneMaskOutputCh2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelBoneMaskOutputCh2.BorderWidth = 1F;
            this.labelBoneMaskOutputCh2.Name = "labelBoneMaskOutputCh2";
            this.labelBoneMaskOutputCh2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxIncludeMasking
            // 
            resources.ApplyResources(this.checkBoxIncludeMasking, "checkBoxIncludeMasking");
            this.checkBoxIncludeMasking.ForeColor = System.Drawing.Color.White;
            this.checkBoxIncludeMasking.Name = "checkBoxIncludeMasking";
            this.checkBoxIncludeMasking.UseVisualStyleBackColor = true;
            this.checkBoxIncludeMasking.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // mirrowOutputCh2Checkbox
            // 
            resources.ApplyResources(this.mirrowOutputCh2Checkbox, "mirrowOutputCh2Checkbox");
            this.mirrowOutputCh2Checkbox.ForeColor = System.Drawing.Color.White;
            this.mirrowOutputCh2Checkbox.Name = "mirrowOutputCh2Checkbox";
            this.mirrowOutputCh2Checkbox.UseVisualStyleBackColor = true;
            this.mirrowOutputCh2Checkbox.CheckedChanged += new System.EventHandler(this.OuputCh2CheckboxCheckedChanged);
            // 
            // comboboxBoneMaskOutput
            // 
            this.comboboxBoneMaskOutput.BackColor = System.Drawing.SystemColors.Control;
            this.comboboxBoneMaskOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboboxBoneMaskOutput, "comboboxBoneMaskOutput");
            this.comboboxBoneMaskOutput.FormattingEnabled = true;
            this.comboboxBoneMaskOutput.Items.AddRange(new object[] {
            resources.GetString("comboboxBoneMaskOutput.Items"),
            resources.GetString("comboboxBoneMaskOutput.Items1"),
            resources.GetString("comboboxBoneMaskOutput.Items2"),
            resources.GetString("comboboxBoneMaskOutput.Items3")});
            this.comboboxBoneMaskOutput.Name = "comboboxBoneMaskOutput";
            this.comboboxBoneMaskOutput.SelectedIndexChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // groupBoxIntensity
            // 
            this.groupBoxIntensity.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxIntensity.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxIntensity.Controls.Add(this.checkBoxActivateExtendedRengeAutomatic);
            this.groupBoxIntensity.Controls.Add(this.comboBoxIntensityStep);
            this.groupBoxIntensity.Controls.Add(this.comboBoxStrt);
            this.groupBoxIntensity.Controls.Add(this.comboBoxTalkForwardDefaultIntensityCh2);
            this.groupBoxIntensity.Controls.Add(this.comboBoxDefSt);
            this.groupBoxIntensity.Controls.Add(this.labelIntensity1);
            this.groupBoxIntensity.Controls.Add(this.labelIntensity2);
            this.groupBoxIntensity.Controls.Add(this.labelIntensity3);
            this.groupBoxIntensity.Controls.Add(this.labelIntensity4);
            resources.ApplyResources(this.groupBoxIntensity, "groupBoxIntensity");
            this.groupBoxIntensity.MakeRoomForImage = false;
            this.groupBoxIntensity.Name = "groupBoxIntensity";
            this.groupBoxIntensity.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxIntensity.TabStop = false;
            // 
            // checkBoxActivateExtendedRengeAutomatic
            // 
            resources.ApplyResources(this.checkBoxActivateExtendedRengeAutomatic, "checkBoxActivateExtendedRengeAutomatic");
            this.checkBoxActivateExtendedRengeAutomatic.ForeColor = System.Drawing.Color.White;
            this.checkBoxActivateExtendedRengeAutomatic.Name = "checkBoxActivateExtendedRengeAutomatic";
            this.checkBoxActivateExtendedRengeAutomatic.UseVisualStyleBackColor = true;
            this.checkBoxActivateExtendedRengeAutomatic.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // comboBoxStrt
            // 
            this.comboBoxStrt.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxStrt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxStrt, "comboBoxStrt");
            this.comboBoxStrt.FormattingEnabled = true;
            this.comboBoxStrt.Name = "comboBoxStrt";
            this.comboBoxStrt.SelectedIndexChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // comboBoxTalkForwardDefaultIntensityCh2
            // 
            this.comboBoxTalkForwardDefaultIntensityCh2.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxTalkForwardDefaultIntensityCh2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxTalkForwardDefaultIntensityCh2, "comboBoxTalkForwardDefaultIntensityCh2");
            this.comboBoxTalkForwardDefaultIntensityCh2.FormattingEnabled = true;
            this.comboBoxTalkForwardDefaultIntensityCh2.Name = "comboBoxTalkForwardDefaultIntensityCh2";
            this.comboBoxTalkForwardDefaultIntensityCh2.SelectedIndexChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // comboBoxDefSt
            // 
            this.comboBoxDefSt.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxDefSt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxDefSt, "comboBoxDefSt");
            this.comboBoxDefSt.FormattingEnabled = true;
            this.comboBoxDefSt.Name = "comboBoxDefSt";
            this.comboBoxDefSt.SelectedIndexChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // labelIntensity1
            // 
            resources.ApplyResources(this.labelIntensity1, "labelIntensity1");
            this.labelIntensity1.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelIntensity1.BorderWidth = 1F;
            this.labelIntensity1.Name = "labelIntensity1";
            this.labelIntensity1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntensity2
            // 
            resources.ApplyResources(this.labelIntensity2, "labelIntensity2");
            this.labelIntensity2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelIntensity2.BorderWidth = 1F;
            this.labelIntensity2.Name = "labelIntensity2";
            this.labelIntensity2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntensity3
            // 
            resources.ApplyResources(this.labelIntensity3, "labelIntensity3");
            this.labelIntensity3.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelIntensity3.BorderWidth = 1F;
            this.labelIntensity3.Name = "labelIntensity3";
            this.labelIntensity3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelIntensity4
            // 
            resources.ApplyResources(this.labelIntensity4, "labelIntensity4");
            this.labelIntensity4.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelIntensity4.BorderWidth = 1F;
            this.labelIntensity4.Name = "labelIntensity4";
            this.labelIntensity4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // talkForwardVUMeter
            // 
            resources.ApplyResources(this.talkForwardVUMeter, "talkForwardVUMeter");
            this.talkForwardVUMeter.Max = 3D;
            this.talkForwardVUMeter.Min = -20D;
            this.talkForwardVUMeter.Name = "talkForwardVUMeter";
            this.talkForwardVUMeter.ReferenceValue = 0D;
            this.talkForwardVUMeter.Value = -20D;
            // 
            // groupBoxTalkForward
            // 
            this.groupBoxTalkForward.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxTalkForward.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTalkForward.Controls.Add(this.talkForwardVUMeter);
            this.groupBoxTalkForward.Controls.Add(this.scrollBarTalkForwardInputLevel);
            this.groupBoxTalkForward.Controls.Add(this.buttonTalkForwardActive);
            this.groupBoxTalkForward.Controls.Add(this.checkBoxTalkFwdInFF);
            this.groupBoxTalkForward.Controls.Add(this.talkForwardLevelValue);
            this.groupBoxTalkForward.Controls.Add(this.scrollBarTalkForwardLevel);
            this.groupBoxTalkForward.Controls.Add(this.labelTalkForwardLevel);
            resources.ApplyResources(this.groupBoxTalkForward, "groupBoxTalkForward");
            this.groupBoxTalkForward.MakeRoomForImage = false;
            this.groupBoxTalkForward.Name = "groupBoxTalkForward";
            this.groupBoxTalkForward.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxTalkForward.TabStop = false;
            // 
            // scrollBarTalkForwardInputLevel
            // 
            this.scrollBarTalkForwardInputLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarTalkForwardInputLevel, "scrollBarTalkForwardInputLevel");
            this.scrollBarTalkForwardInputLevel.ForeColor = System.Drawing.Color.White;
            this.scrollBarTalkForwardInputLevel.Maximum = 30;
            this.scrollBarTalkForwardInputLevel.Minimum = -30;
            this.scrollBarTalkForwardInputLevel.Name = "scrollBarTalkForwardInputLevel";
            this.scrollBarTalkForwardInputLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Flat;
            this.scrollBarTalkForwardInputLevel.TabStop = true;
            this.scrollBarTalkForwardInputLevel.ValueChanged += new System.EventHandler(this.TalkForwardInputLevelScrollBarOnValueChanged);
            // 
            // buttonTalkForwardActive
            // 
            resources.ApplyResources(this.buttonTalkForwardActive, "buttonTalkForwardActive");
            this.buttonTalkForwardActive.ForeColor = System.Drawing.Color.White;
            this.buttonTalkForwardActive.Name = "buttonTalkForwardActive";
            this.buttonTalkForwardActive.UseVisualStyleBackColor = true;
            this.buttonTalkForwardActive.CheckedChanged += new System.EventHandler(this.buttonTalkForwardActive_CheckedChanged);
            // 
            // checkBoxTalkFwdInFF
            // 
            resources.ApplyResources(this.checkBoxTalkFwdInFF, "checkBoxTalkFwdInFF");
            this.checkBoxTalkFwdInFF.ForeColor = System.Drawing.Color.White;
            this.checkBoxTalkFwdInFF.Name = "checkBoxTalkFwdInFF";
            this.checkBoxTalkFwdInFF.UseVisualStyleBackColor = true;
            this.checkBoxTalkFwdInFF.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // talkForwardLevelValue
            // 
            resources.ApplyResources(this.talkForwardLevelValue, "talkForwardLevelValue");
            this.talkForwardLevelValue.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.talkForwardLevelValue.BorderWidth = 1F;
            this.talkForwardLevelValue.Name = "talkForwardLevelValue";
            this.talkForwardLevelValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarTalkForwardLevel
            // 
            this.scrollBarTalkForwardLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarTalkForwardLevel, "scrollBarTalkForwardLevel");
            this.scrollBarTalkForwardLevel.ForeColor = System.Drawing.Color.White;
            this.scrollBarTalkForwardLevel.Maximum = 110;
            this.scrollBarTalkForwardLevel.Minimum = 50;
            this.scrollBarTalkForwardLevel.Name = "scrollBarTalkForwardLevel";
            this.scrollBarTalkForwardLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Flat;
            this.scrollBarTalkForwardLevel.TabStop = true;
            this.scrollBarTalkForwardLevel.Value = 50;
            this.scrollBarTalkForwardLevel.ValueChanged += new System.EventHandler(this.talkForwardDefaultLevelValueChanged);
            // 
            // labelTalkForwardLevel
            // 
            resources.ApplyResources(this.labelTalkForwardLevel, "labelTalkForwardLevel");
            this.labelTalkForwardLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelTalkForwardLevel.BorderWidth = 1F;
            this.labelTalkForwardLevel.Name = "labelTalkForwardLevel";
            this.labelTalkForwardLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxScreen
            // 
            this.groupBoxScreen.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxScreen.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxScreen.Controls.Add(this.checkBoxOnlyShowInputOutputOnMouseover);
            this.groupBoxScreen.Controls.Add(this.checkBoxUseBSASymbols);
            this.groupBoxScreen.Controls.Add(this.checkBoxShowMaximumOutputsonScreen);
            this.groupBoxScreen.Controls.Add(this.checkBoxOffsetBCSymbols);
            resources.ApplyResources(this.groupBoxScreen, "groupBoxScreen");
            this.groupBoxScreen.MakeRoomForImage = false;
            this.groupBoxScreen.Name = "groupBoxScreen";
            this.groupBoxScreen.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxScreen.TabStop = false;
            // 
            // checkBoxOnlyShowInputOutputOnMouseover
            // 
            resources.ApplyResources(this.checkBoxOnlyShowInputOutputOnMouseover, "checkBoxOnlyShowInputOutputOnMouseover");
            this.checkBoxOnlyShowInputOutputOnMouseover.ForeColor = System.Drawing.Color.White;
            this.checkBoxOnlyShowInputOutputOnMouseover.Name = "checkBoxOnlyShowInputOutputOnMouseover";
            this.checkBoxOnlyShowInputOutputOnMouseover.UseVisualStyleBackColor = true;
            this.checkBoxOnlyShowInputOutputOnMouseover.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // checkBoxUseBSASymbols
            // 
            resources.ApplyResources(this.checkBoxUseBSASymbols, "checkBoxUseBSASymbols");
            this.checkBoxUseBSASymbols.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseBSASymbols.Name = "checkBoxUseBSASymbols";
            this.checkBoxUseBSASymbols.UseVisualStyleBackColor = true;
            this.checkBoxUseBSASymbols.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // checkBoxShowMaximumOutputsonScreen
            // 
            resources.ApplyResources(this.checkBoxShowMaximumOutputsonScreen, "checkBoxShowMaximumOutputsonScreen");
            this.checkBoxShowMaximumOutputsonScreen.ForeColor = System.Drawing.Color.White;
            this.checkBoxShowMaximumOutputsonScreen.Name = "checkBoxShowMaximumOutputsonScreen";
            this.checkBoxShowMaximumOutputsonScreen.UseVisualStyleBackColor = true;
            this.checkBoxShowMaximumOutputsonScreen.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // checkBoxOffsetBCSymbols
            // 
            resources.ApplyResources(this.checkBoxOffsetBCSymbols, "checkBoxOffsetBCSymbols");
            this.checkBoxOffsetBCSymbols.ForeColor = System.Drawing.Color.White;
            this.checkBoxOffsetBCSymbols.Name = "checkBoxOffsetBCSymbols";
            this.checkBoxOffsetBCSymbols.UseVisualStyleBackColor = true;
            this.checkBoxOffsetBCSymbols.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // groupBoxPulseLength
            // 
            this.groupBoxPulseLength.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxPulseLength.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxPulseLength.Controls.Add(this.scrollBarMUs);
            this.groupBoxPulseLength.Controls.Add(this.labelPulse1);
            this.groupBoxPulseLength.Controls.Add(this.labelPulse2);
            this.groupBoxPulseLength.Controls.Add(this.labelMUsValue);
            this.groupBoxPulseLength.Controls.Add(this.labelMSValue);
            this.groupBoxPulseLength.Controls.Add(this.scrollBarMS);
            resources.ApplyResources(this.groupBoxPulseLength, "groupBoxPulseLength");
            this.groupBoxPulseLength.MakeRoomForImage = false;
            this.groupBoxPulseLength.Name = "groupBoxPulseLength";
            this.groupBoxPulseLength.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxPulseLength.TabStop = false;
            // 
            // scrollBarMUs
            // 
            this.scrollBarMUs.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarMUs, "scrollBarMUs");
            this.scrollBarMUs.ForeColor = System.Drawing.Color.White;
            this.scrollBarMUs.LargeChange = 100;
            this.scrollBarMUs.Maximum = 5000;
            this.scrollBarMUs.Minimum = 200;
            this.scrollBarMUs.Name = "scrollBarMUs";
            this.scrollBarMUs.PaintType = ZenveNo.UI.Slider.PaintTypes.Flat;
            this.scrollBarMUs.SmallChange = 10;
            this.scrollBarMUs.Snap = true;
            this.scrollBarMUs.TabStop = true;
            this.scrollBarMUs.Value = 200;
            this.scrollBarMUs.ValueChanged += new System.EventHandler(this.scrollBarMUsValueChanged);
            // 
            // labelPulse1
            // 
            resources.ApplyResources(this.labelPulse1, "labelPulse1");
            this.labelPulse1.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelPulse1.BorderWidth = 1F;
            this.labelPulse1.Name = "labelPulse1";
            this.labelPulse1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPulse2
            // 
            resources.ApplyResources(this.labelPulse2, "labelPulse2");
            this.labelPulse2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelPulse2.BorderWidth = 1F;
            this.labelPulse2.Name = "labelPulse2";
            this.labelPulse2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMUsValue
            // 
            resources.ApplyResources(this.labelMUsValue, "labelMUsValue");
            this.labelMUsValue.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelMUsValue.BorderWidth = 1F;
            this.labelMUsValue.Name = "labelMUsValue";
            this.labelMUsValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMSValue
            // 
            resources.ApplyResources(this.labelMSValue, "labelMSValue");
            this.labelMSValue.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelMSValue.BorderWidth = 1F;
            this.labelMSValue.Name = "labelMSValue";
            this.labelMSValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarMS
            // 
            this.scrollBarMS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarMS, "scrollBarMS");
            this.scrollBarMS.ForeColor = System.Drawing.Color.White;
            this.scrollBarMS.LargeChange = 500;
            this.scrollBarMS.Maximum = 5000;
            this.scrollBarMS.Minimum = 200;
            this.scrollBarMS.Name = "scrollBarMS";
            this.scrollBarMS.PaintType = ZenveNo.UI.Slider.PaintTypes.Flat;
            this.scrollBarMS.SmallChange = 10;
            this.scrollBarMS.Snap = true;
            this.scrollBarMS.TabStop = true;
            this.scrollBarMS.Value = 200;
            this.scrollBarMS.ValueChanged += new System.EventHandler(this.scrollBarMSValueChanged);
            // 
            // groupBoxSpeech
            // 
            this.groupBoxSpeech.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxSpeech.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxSpeech.Controls.Add(this.checkBoxAllowMonitorOnLiveVoiceSpeech);
            resources.ApplyResources(this.groupBoxSpeech, "groupBoxSpeech");
            this.groupBoxSpeech.MakeRoomForImage = false;
            this.groupBoxSpeech.Name = "groupBoxSpeech";
            this.groupBoxSpeech.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxSpeech.TabStop = false;
            // 
            // checkBoxAllowMonitorOnLiveVoiceSpeech
            // 
            resources.ApplyResources(this.checkBoxAllowMonitorOnLiveVoiceSpeech, "checkBoxAllowMonitorOnLiveVoiceSpeech");
            this.checkBoxAllowMonitorOnLiveVoiceSpeech.ForeColor = System.Drawing.Color.White;
            this.checkBoxAllowMonitorOnLiveVoiceSpeech.Name = "checkBoxAllowMonitorOnLiveVoiceSpeech";
            this.checkBoxAllowMonitorOnLiveVoiceSpeech.UseVisualStyleBackColor = true;
            this.checkBoxAllowMonitorOnLiveVoiceSpeech.CheckedChanged += new System.EventHandler(this.checkBoxTalkFwdInFF_CheckedChanged);
            // 
            // groupBoxDirectAccessButtons
            // 
            this.groupBoxDirectAccessButtons.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxDirectAccessButtons.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxDirectAccessButtons.Controls.Add(this.directAccessButtonsSelector);
            resources.ApplyResources(this.groupBoxDirectAccessButtons, "groupBoxDirectAccessButtons");
            this.groupBoxDirectAccessButtons.MakeRoomForImage = false;
            this.groupBoxDirectAccessButtons.Name = "groupBoxDirectAccessButtons";
            this.groupBoxDirectAccessButtons.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxDirectAccessButtons.TabStop = false;
            // 
            // directAccessButtonsSelector
            // 
            this.directAccessButtonsSelector.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.directAccessButtonsSelector, "directAccessButtonsSelector");
            this.directAccessButtonsSelector.Name = "directAccessButtonsSelector";
            // 
            // CommonSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBoxDirectAccessButtons);
            this.Controls.Add(this.groupBoxSpeech);
            this.Controls.Add(this.groupBoxStartScreen);
            this.Controls.Add(this.groupBoxTalkForward);
            this.Controls.Add(this.groupBoxScreen);
            this.Controls.Add(this.groupBoxIntensity);
            this.Controls.Add(this.groupBoxChannel2);
            this.Controls.Add(this.groupBoxPulseLength);
            this.Name = "CommonSetup";
            resources.ApplyResources(this, "$this");
            this.groupBoxStartScreen.ResumeLayout(false);
            this.groupBoxStartScreen.PerformLayout();
            this.groupBoxChannel2.ResumeLayout(false);
            this.groupBoxChannel2.PerformLayout();
            this.groupBoxIntensity.ResumeLayout(false);
            this.groupBoxIntensity.PerformLayout();
            this.groupBoxTalkForward.ResumeLayout(false);
            this.groupBoxTalkForward.PerformLayout();
            this.groupBoxScreen.ResumeLayout(false);
            this.groupBoxScreen.PerformLayout();
            this.groupBoxPulseLength.ResumeLayout(false);
            this.groupBoxPulseLength.PerformLayout();
            this.groupBoxSpeech.ResumeLayout(false);
            this.groupBoxSpeech.PerformLayout();
            this.groupBoxDirectAccessButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ZenveNo.UI.GroupBox groupBoxStartScreen;
        public ZenveNo.UI.RadioButton radioButtonMHA;
        public ZenveNo.UI.RadioButton radioButtonHLS;
        public ZenveNo.UI.RadioButton radioButtonSISI;
        public ZenveNo.UI.RadioButton radioButtonWeber;
        public ZenveNo.UI.RadioButton radioButtonMLD;
        public ZenveNo.UI.RadioButton radioButtonSpeech;
        public ZenveNo.UI.RadioButton radioButtonTone;
        public ZenveNo.UI.RadioButton radioButtonQuickSIN;
        private ZenveNo.UI.GroupBox groupBoxChannel2;
        private ZenveNo.UI.GroupBox groupBoxIntensity;
        private ZenveNo.UI.GroupBox groupBoxTalkForward;
        private ZenveNo.UI.GroupBox groupBoxScreen;
        private ZenveNo.UI.GroupBox groupBoxPulseLength;
        private ZenveNo.UI.ComboBox comboBoxIntensityStep;
        private ZenveNo.UI.CheckBox checkBoxIncludeMasking;
        private ZenveNo.UI.Label labelIntensity2;
        private ZenveNo.UI.Label labelIntensity4;
        private ZenveNo.UI.ComboBox comboBoxStrt;
        private ZenveNo.UI.ComboBox comboBoxDefSt;
        private ZenveNo.UI.Label labelTalkForwardLevel;
        private ZenveNo.UI.Slider scrollBarTalkForwardLevel;
        private ZenveNo.UI.CheckBox checkBoxTalkFwdInFF;
        private ZenveNo.UI.CheckBox checkBoxShowMaximumOutputsonScreen;
        private ZenveNo.UI.CheckBox checkBoxOffsetBCSymbols;
        private ZenveNo.UI.Slider scrollBarMS;
        private ZenveNo.UI.Label labelMUsValue;
        private ZenveNo.UI.Label labelMSValue;
        private ZenveNo.UI.Slider scrollBarMUs;
        private ZenveNo.UI.Label labelPulse1;
        private ZenveNo.UI.Label labelPulse2;
        private ZenveNo.UI.CheckBox mirrowOutputCh2Checkbox;
        private ZenveNo.UI.GroupBox groupBoxSpeech;
        private ZenveNo.UI.CheckBox checkBoxAllowMonitorOnLiveVoiceSpeech;
        private ZenveNo.UI.Label labelIntensity1;
        private ZenveNo.UI.Label labelIntensity3;
        private ZenveNo.UI.Slider scrollBarTalkForwardInputLevel;
        private ZenveNo.UI.Label talkForwardLevelValue;
        private ZenveNo.UI.CheckBox buttonTalkForwardActive;
        private ZALNERO.AUD.AUDHUD.VUmeter talkForwardVUMeter;
        private ZenveNo.UI.ComboBox comboboxBoneMaskOutput;
        private ZenveNo.UI.ComboBox comboBoxTalkForwardDefaultIntensityCh2;
        private ZenveNo.UI.Label labelBoneMaskOutputCh2;
        private ZenveNo.UI.CheckBox checkBoxUseBSASymbols;
        private ZenveNo.UI.CheckBox checkBoxActivateExtendedRengeAutomatic;
        private ZenveNo.UI.CheckBox checkBoxOnlyShowInputOutputOnMouseover;
        private ZenveNo.UI.GroupBox groupBoxDirectAccessButtons;
        private DirectAccessButtonsSelector directAccessButtonsSelector;
    }
}
