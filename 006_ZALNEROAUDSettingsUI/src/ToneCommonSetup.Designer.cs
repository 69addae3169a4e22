using AudUIControls = ZALNERO.AUD.AUDUIControls.Controls;

namespace ZALNERO.AUD.SettingsUI {
    partial class ToneCommonSetup {

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALNERO.AUD.SettingsUI.ToneCommonSetup));
            this.tabControlMain = new ZenveNo.UI.TabControl();
            this.tabPageMain = new ZenveNo.UI.TabPage();
            this.panelInternalA = new ZenveNo.UI.Panel();
            this.groupBoxMonitorChannel = new ZenveNo.UI.GroupBox();
            this.monitorChannel = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.groupBoxChannelB = new ZenveNo.UI.GroupBox();
            this.checkBoxPhonemeD = new ZenveNo.UI.CheckBox();
            this.sliderLevel = new ZenveNo.UI.Slider();
            this.labelLevel = new ZenveNo.UI.Label();
            this.labelLevelValue = new ZenveNo.UI.Label();
            this.panelTabBody = new ZenveNo.UI.Panel();
            this.radioTabA = new ZenveNo.UI.RadioButton();
            this.radioTabB = new ZenveNo.UI.RadioButton();
            this.panelTabSecond = new ZenveNo.UI.Panel();
            this.radioSideCenter = new ZenveNo.UI.RadioButton();
            this.radioSideRight = new ZenveNo.UI.RadioButton();
            this.radioSideLeft = new ZenveNo.UI.RadioButton();
            this.labelTabTitle = new ZenveNo.UI.Label();
            this.checkBoxInvert = new ZenveNo.UI.CheckBox();
            this.comboBoxPreset = new ZenveNo.UI.ComboBox();
            this.labelPreset = new ZenveNo.UI.Label();
            this.labelTitle = new ZenveNo.UI.Label();
            this.checkBoxAutoGain = new ZenveNo.UI.CheckBox();
            this.groupBoxOutput = new ZenveNo.UI.GroupBox();
            this.panelRight = new ZenveNo.UI.Panel();
            this.labelPhaseType = new ZenveNo.UI.Label();
            this.labelPhaseValue = new ZenveNo.UI.Label();
            this.radioAuto = new ZenveNo.UI.RadioButton();
            this.radioOutputSurround = new ZenveNo.UI.RadioButton();
            this.panelLeft = new ZenveNo.UI.Panel();
            this.radioOutputMono = new ZenveNo.UI.RadioButton();
            this.radioOutputStereo = new ZenveNo.UI.RadioButton();
            this.groupBoxChannelA = new ZenveNo.UI.GroupBox();
            this.checkBoxEnableTone = new ZenveNo.UI.CheckBox();
            this.checkBoxGainEnable = new ZenveNo.UI.CheckBox();
            this.checkBoxEnableNoise = new ZenveNo.UI.CheckBox();
            this.radioModeD = new ZenveNo.UI.RadioButton();
            this.radioModeB = new ZenveNo.UI.RadioButton();
            this.radioModeC = new ZenveNo.UI.RadioButton();
            this.groupBoxFilter = new ZenveNo.UI.GroupBox();
            this.checkBoxPhonemeC = new ZenveNo.UI.CheckBox();
            this.checkBoxHighPass = new ZenveNo.UI.CheckBox();
            this.checkBoxLowPass = new ZenveNo.UI.CheckBox();
            this.checkBoxNotch = new ZenveNo.UI.CheckBox();
            this.groupBoxGain = new ZenveNo.UI.GroupBox();
            this.checkBoxMonitorA = new ZenveNo.UI.CheckBox();
            this.checkBoxMonitorB = new ZenveNo.UI.CheckBox();
            this.checkBoxMonitorC = new ZenveNo.UI.CheckBox();
            this.checkBoxMonitorD = new ZenveNo.UI.CheckBox();
            this.checkBoxTabEnable = new ZenveNo.UI.CheckBox();
            this.checkBoxBypass = new ZenveNo.UI.CheckBox();
            this.groupBoxMonitor = new ZenveNo.UI.GroupBox();
            this.radioModeA = new ZenveNo.UI.RadioButton();
            this.radioFilterOff = new ZenveNo.UI.RadioButton();
            this.radioFilterHigh = new ZenveNo.UI.RadioButton();
            this.radioFilterLow = new ZenveNo.UI.RadioButton();
            this.groupBoxPhase = new ZenveNo.UI.GroupBox();
            this.comboBoxPhase = new ZenveNo.UI.ComboBox();
            this.labelPhaseMode = new ZenveNo.UI.Label();
            this.groupBoxDelay = new ZenveNo.UI.GroupBox();
            this.labelPhase = new ZenveNo.UI.Label();
            this.comboBoxPhaseMode = new ZenveNo.UI.ComboBox();
            this.tabPageGain = new ZenveNo.UI.TabPage();
            this.panelInternalB = new ZenveNo.UI.Panel();
            this.groupBoxLimiter = new ZenveNo.UI.GroupBox();
            this.buttonLimiterOk = new ZenveNo.UI.Button();
            this.buttonLimiterCancel = new ZenveNo.UI.Button();
            this.checkBoxLimitA = new ZenveNo.UI.CheckBox();
            this.checkBoxAdvancedC = new ZenveNo.UI.CheckBox();
            this.checkBoxAdvancedD = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitB = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitC = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitD = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitE = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitF = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitG = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitH = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitI = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitJ = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitK = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitL = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitM = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitN = new ZenveNo.UI.CheckBox();
            this.checkBoxLimitO = new ZenveNo.UI.CheckBox();
            this.checkBoxSoftClip = new ZenveNo.UI.CheckBox();
            this.groupBoxTone = new ZenveNo.UI.GroupBox();
            this.buttonReset = new ZenveNo.UI.Button();
            this.buttonApply = new ZenveNo.UI.Button();
            this.checkBoxNoiseGate = new ZenveNo.UI.CheckBox();
            this.checkBoxAdvancedA = new ZenveNo.UI.CheckBox();
            this.checkBoxAdvancedB = new ZenveNo.UI.CheckBox();
            this.checkBoxBandA = new ZenveNo.UI.CheckBox();
            this.checkBoxBandB = new ZenveNo.UI.CheckBox();
            this.checkBoxBandC = new ZenveNo.UI.CheckBox();
            this.checkBoxBandD = new ZenveNo.UI.CheckBox();
            this.checkBoxBandE = new ZenveNo.UI.CheckBox();
            this.checkBoxBandF = new ZenveNo.UI.CheckBox();
            this.checkBoxBandG = new ZenveNo.UI.CheckBox();
            this.checkBoxBandH = new ZenveNo.UI.CheckBox();
            this.checkBoxBandI = new ZenveNo.UI.CheckBox();
            this.checkBoxBandJ = new ZenveNo.UI.CheckBox();
            this.checkBoxBandK = new ZenveNo.UI.CheckBox();
            this.checkBoxBandL = new ZenveNo.UI.CheckBox();
            this.checkBoxBandM = new ZenveNo.UI.CheckBox();
            this.checkBoxBandN = new ZenveNo.UI.CheckBox();
            this.groupBoxLevel = new ZenveNo.UI.GroupBox();
            this.checkBoxAttenB = new ZenveNo.UI.CheckBox();
            this.comboBoxMonitorSource = new ZenveNo.UI.ComboBox();
            this.labelMonitorSource = new ZenveNo.UI.Label();
            this.labelMonitorLevel = new ZenveNo.UI.Label();
            this.checkBoxDelayB = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayC = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayD = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayE = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayF = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayG = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayH = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayI = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayJ = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayK = new ZenveNo.UI.CheckBox();
            this.checkBoxDelayA = new ZenveNo.UI.CheckBox();
            this.checkBoxLevelA = new ZenveNo.UI.CheckBox();
            this.checkBoxLevelB = new ZenveNo.UI.CheckBox();
            this.tabPageSub = new ZenveNo.UI.TabPage();
            this.tabControlSub = new ZenveNo.UI.TabControl();
            this.tabPageText = new ZenveNo.UI.TabPage();
            this.panelSocket = new ZenveNo.UI.Panel();
            this.groupBoxAttenDetails = new ZenveNo.UI.GroupBox();
            this.labelAttenA = new ZenveNo.UI.Label();
            this.labelAttenB = new ZenveNo.UI.Label();
            this.textBoxRow01 = new ZenveNo.UI.TextBox();
            this.textBoxRow15 = new ZenveNo.UI.TextBox();
            this.labelAttenC = new ZenveNo.UI.Label();
            this.textBoxRow16 = new ZenveNo.UI.TextBox();
            this.textBoxRow42 = new ZenveNo.UI.TextBox();
            this.textBoxRow02 = new ZenveNo.UI.TextBox();
            this.textBoxRow17 = new ZenveNo.UI.TextBox();
            this.textBoxRow41 = new ZenveNo.UI.TextBox();
            this.textBoxRow18 = new ZenveNo.UI.TextBox();
            this.textBoxRow14 = new ZenveNo.UI.TextBox();
            this.textBoxRow03 = new ZenveNo.UI.TextBox();
            this.textBoxRow19 = new ZenveNo.UI.TextBox();
            this.textBoxRow40 = new ZenveNo.UI.TextBox();
            this.textBoxRow20 = new ZenveNo.UI.TextBox();
            this.textBoxRow39 = new ZenveNo.UI.TextBox();
            this.textBoxRow04 = new ZenveNo.UI.TextBox();
            this.textBoxRow21 = new ZenveNo.UI.TextBox();
            this.textBoxRow13 = new ZenveNo.UI.TextBox();
            this.textBoxRow22 = new ZenveNo.UI.TextBox();
            this.textBoxRow38 = new ZenveNo.UI.TextBox();
            this.textBoxRow05 = new ZenveNo.UI.TextBox();
            this.textBoxRow23 = new ZenveNo.UI.TextBox();
            this.textBoxRow37 = new ZenveNo.UI.TextBox();
            this.textBoxRow24 = new ZenveNo.UI.TextBox();
            this.textBoxRow12 = new ZenveNo.UI.TextBox();
            this.textBoxRow06 = new ZenveNo.UI.TextBox();
            this.textBoxRow25 = new ZenveNo.UI.TextBox();
            this.textBoxRow36 = new ZenveNo.UI.TextBox();
            this.textBoxRow26 = new ZenveNo.UI.TextBox();
            this.textBoxRow35 = new ZenveNo.UI.TextBox();
            this.textBoxRow07 = new ZenveNo.UI.TextBox();
            this.textBoxRow27 = new ZenveNo.UI.TextBox();
            this.textBoxRow11 = new ZenveNo.UI.TextBox();
            this.textBoxRow28 = new ZenveNo.UI.TextBox();
            this.textBoxRow34 = new ZenveNo.UI.TextBox();
            this.textBoxRow08 = new ZenveNo.UI.TextBox();
            this.textBoxRow29 = new ZenveNo.UI.TextBox();
            this.textBoxRow33 = new ZenveNo.UI.TextBox();
            this.textBoxRow30 = new ZenveNo.UI.TextBox();
            this.textBoxRow10 = new ZenveNo.UI.TextBox();
            this.textBoxRow09 = new ZenveNo.UI.TextBox();
            this.textBoxRow31 = new ZenveNo.UI.TextBox();
            this.textBoxRow32 = new ZenveNo.UI.TextBox();
            this.checkBoxTextEnable = new ZenveNo.UI.CheckBox();
            this.buttonTextReset = new ZenveNo.UI.Button();
            this.tabPageSocket = new ZenveNo.UI.TabPage();
            this.panelSocketB = new ZenveNo.UI.Panel();
            this.classificationContainer = new AudUIControls.ClassificationContainer();
            this.tabPageThird = new ZenveNo.UI.TabPage();
            this.panelThird = new ZenveNo.UI.Panel();
            this.checkBoxPhonemeA = new ZenveNo.UI.CheckBox();
            this.phonemesOverlay = new AudUIControls.PhonemesSoundOverlay();
            this.tabPageFourth = new ZenveNo.UI.TabPage();
            this.panelFourth = new ZenveNo.UI.Panel();
            this.checkBoxPhonemeB = new ZenveNo.UI.CheckBox();
            this.phonemesOverlayB = new AudUIControls.PhonemesSoundOverlay();
            this.tabPageFifth = new ZenveNo.UI.TabPage();
            this.panelAttenuation = new ZenveNo.UI.Panel();
            this.groupBoxAttenuation = new ZenveNo.UI.GroupBox();
            this.checkBoxAttenA = new ZenveNo.UI.CheckBox();
            this.labelAttenSelector = new ZenveNo.UI.Label();
            this.attenuationSelector = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.checkBoxAttenEnable = new ZenveNo.UI.CheckBox();
            this.checkBoxAttenuation = new ZenveNo.UI.CheckBox();
            this.radioAttenA = new ZenveNo.UI.RadioButton();
            this.radioAttenB = new ZenveNo.UI.RadioButton();
            this.radioAttenC = new ZenveNo.UI.RadioButton();
            this.buttonAttenuation = new ZenveNo.UI.Button();
            this.attenuationContainerB = new ZALNERO.AUD.SettingsUI.InteraualAttenuationContainer();
            this.attenuationContainerA = new ZALNERO.AUD.SettingsUI.InteraualAttenuationContainer();
            this.numericAttenuation = new ZenveNo.UI.NumericUpDown();
            this.labelAttenUnit = new ZenveNo.UI.Label();
            this.labelAttenValue = new ZenveNo.UI.Label();
            this.labelAttenuation = new ZenveNo.UI.Label();
            this.tabControlMain.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.panelInternalA.SuspendLayout();
            this.groupBoxMonitorChannel.SuspendLayout();
            this.groupBoxChannelB.SuspendLayout();
            this.panelTabBody.SuspendLayout();
            this.panelTabSecond.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.groupBoxChannelA.SuspendLayout();
            this.groupBoxFilter.SuspendLayout();
            this.groupBoxGain.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxPhase.SuspendLayout();
            this.groupBoxDelay.SuspendLayout();
            this.tabPageGain.SuspendLayout();
            this.panelInternalB.SuspendLayout();
            this.groupBoxLimiter.SuspendLayout();
            this.groupBoxTone.SuspendLayout();
            this.groupBoxLevel.SuspendLayout();
            this.tabPageSub.SuspendLayout();
            this.tabControlSub.SuspendLayout();
            this.tabPageText.SuspendLayout();
            this.panelSocket.SuspendLayout();
            this.groupBoxAttenDetails.SuspendLayout();
            this.tabPageSocket.SuspendLayout();
            this.panelSocketB.SuspendLayout();
            this.tabPageThird.SuspendLayout();
            this.panelThird.SuspendLayout();
            this.tabPageFourth.SuspendLayout();
            this.panelFourth.SuspendLayout();
            this.tabPageFifth.SuspendLayout();
            this.panelAttenuation.SuspendLayout();
            this.groupBoxAttenuation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageMain);
            this.tabControlMain.Controls.Add(this.tabPageGain);
            this.tabControlMain.Controls.Add(this.tabPageSub);
            this.tabControlMain.Controls.Add(this.tabPageFifth);
            resources.ApplyResources(this.tabControlMain, "ctcMain");
            this.tabControlMain.Name = "ctcMain";
            this.tabControlMain.PaintType = ZenveNo.UI.TabControl.PaintTypes.SolidRect;
            this.tabControlMain.SelectedIndex = 0;
            // 
            // tabPageMain
            // 
            this.tabPageMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageMain.Controls.Add(this.panelInternalA);
            resources.ApplyResources(this.tabPageMain, "pgGeneral");
            this.tabPageMain.Name = "pgGeneral";
            // 
            // panelInternalA
            // 
            this.panelInternalA.Controls.Add(this.groupBoxMonitorChannel);
            this.panelInternalA.Controls.Add(this.groupBoxChannelB);
            this.panelInternalA.Controls.Add(this.groupBoxOutput);
            this.panelInternalA.Controls.Add(this.groupBoxChannelA);
            this.panelInternalA.Controls.Add(this.groupBoxFilter);
            this.panelInternalA.Controls.Add(this.groupBoxMonitor);
            this.panelInternalA.Controls.Add(this.groupBoxPhase);
            this.panelInternalA.Controls.Add(this.groupBoxDelay);
            resources.ApplyResources(this.panelInternalA, "pnlMainWnd");
            this.panelInternalA.Name = "pnlMainWnd";
            // 
            // groupBoxMonitorChannel
            // 
            this.groupBoxMonitorChannel.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxMonitorChannel.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMonitorChannel.Controls.Add(this.monitorChannel);
            resources.ApplyResources(this.groupBoxMonitorChannel, "grpMonitor");
            this.groupBoxMonitorChannel.MakeRoomForImage = false;
            this.groupBoxMonitorChannel.Name = "grpMonitor";
            this.groupBoxMonitorChannel.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxMonitorChannel.TabStop = false;
            // 
            // monitorChannel
            // 
            resources.ApplyResources(this.monitorChannel, "mcucMonitor");
            this.monitorChannel.Channel1Selected = false;
            this.monitorChannel.Channel2Selected = false;
            this.monitorChannel.MonitorLevel = 0;
            this.monitorChannel.Name = "mcucMonitor";
            // 
            // groupBoxChannelB
            // 
            this.groupBoxChannelB.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxChannelB.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannelB.Controls.Add(this.checkBoxPhonemeD);
            this.groupBoxChannelB.Controls.Add(this.sliderLevel);
            this.groupBoxChannelB.Controls.Add(this.labelLevel);
            this.groupBoxChannelB.Controls.Add(this.labelLevelValue);
            this.groupBoxChannelB.Controls.Add(this.panelTabBody);
            this.groupBoxChannelB.Controls.Add(this.panelTabSecond);
            this.groupBoxChannelB.Controls.Add(this.labelTabTitle);
            this.groupBoxChannelB.Controls.Add(this.checkBoxInvert);
            this.groupBoxChannelB.Controls.Add(this.comboBoxPreset);
            this.groupBoxChannelB.Controls.Add(this.labelPreset);
            this.groupBoxChannelB.Controls.Add(this.labelTitle);
            this.groupBoxChannelB.Controls.Add(this.checkBoxAutoGain);
            resources.ApplyResources(this.groupBoxChannelB, "grpCal");
            this.groupBoxChannelB.MakeRoomForImage = false;
            this.groupBoxChannelB.Name = "grpCal";
            this.groupBoxChannelB.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxChannelB.TabStop = false;
            // 
            // checkBoxPhonemeD
            // 
            resources.ApplyResources(this.checkBoxPhonemeD, "chbxWC3DB");
            this.checkBoxPhonemeD.ForeColor = System.Drawing.Color.White;
            this.checkBoxPhonemeD.Name = "chbxWC3DB";
            this.checkBoxPhonemeD.UseVisualStyleBackColor = true;
            // 
            // sliderLevel
            // 
            this.sliderLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sliderLevel, "sldrWCRepetition");
            this.sliderLevel.ForeColor = System.Drawing.Color.White;
            this.sliderLevel.LargeChange = 1;
            this.sliderLevel.Maximum = 10;
            this.sliderLevel.Minimum = 1;
            this.sliderLevel.Name = "sldrWCRepetition";
            this.sliderLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.TickGTLLine;
            this.sliderLevel.TabStop = true;
            this.sliderLevel.Value = 1;
            this.sliderLevel.ValueChanged += new System.EventHandler(this.sldrWCRepetition_ValueChanged);
            // 
            // labelLevel
            // 
            resources.ApplyResources(this.labelLevel, "lblWCCountValue");
            this.labelLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelLevel.BorderWidth = 1F;
            this.labelLevel.Name = "lblWCCountValue";
            this.labelLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLevelValue
            // 
            resources.ApplyResources(this.labelLevelValue, "lblWCCount");
            this.labelLevelValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelLevelValue.BorderWidth = 1F;
            this.labelLevelValue.Name = "lblWCCount";
            this.labelLevelValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelTabBody
            // 
            this.panelTabBody.Controls.Add(this.radioTabA);
            this.panelTabBody.Controls.Add(this.radioTabB);
            resources.ApplyResources(this.panelTabBody, "pnlCalStart");
            this.panelTabBody.Name = "pnlCalStart";
            // 
            // radioTabA
            // 
            resources.ApplyResources(this.radioTabA, "rbAutomaticCal");
            this.radioTabA.ForeColor = System.Drawing.Color.White;
            this.radioTabA.Name = "rbAutomaticCal";
            this.radioTabA.TabStop = true;
            this.radioTabA.UseVisualStyleBackColor = true;
            // 
            // radioTabB
            // 
            resources.ApplyResources(this.radioTabB, "rbManualCal");
            this.radioTabB.ForeColor = System.Drawing.Color.White;
            this.radioTabB.Name = "rbManualCal";
            this.radioTabB.TabStop = true;
            this.radioTabB.UseVisualStyleBackColor = true;
            // 
            // panelTabSecond
            // 
            this.panelTabSecond.Controls.Add(this.radioSideCenter);
            this.panelTabSecond.Controls.Add(this.radioSideRight);
            this.panelTabSecond.Controls.Add(this.radioSideLeft);
            resources.ApplyResources(this.panelTabSecond, "pnlCalAO");
            this.panelTabSecond.Name = "pnlCalAO";
            // 
            // radioSideCenter
            // 
            resources.ApplyResources(this.radioSideCenter, "rbCalAO1");
            this.radioSideCenter.ForeColor = System.Drawing.Color.White;
            this.radioSideCenter.Name = "rbCalAO1";
            this.radioSideCenter.TabStop = true;
            this.radioSideCenter.UseVisualStyleBackColor = true;
            // 
            // radioSideRight
            // 
            resources.ApplyResources(this.radioSideRight, "rbCalAO2");
            this.radioSideRight.ForeColor = System.Drawing.Color.White;
            this.radioSideRight.Name = "rbCalAO2";
            this.radioSideRight.TabStop = true;
            this.radioSideRight.UseVisualStyleBackColor = true;
            // 
            // radioSideLeft
            // 
            resources.ApplyResources(this.radioSideLeft, "rbCalAOBoth");
            this.radioSideLeft.ForeColor = System.Drawing.Color.White;
            this.radioSideLeft.Name = "rbCalAOBoth";
            this.radioSideLeft.TabStop = true;
            this.radioSideLeft.UseVisualStyleBackColor = true;
            // 
            // labelTabTitle
            // 
            resources.ApplyResources(this.labelTabTitle, "lblCalibrationAO");
            this.labelTabTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelTabTitle.BorderWidth = 1F;
            this.labelTabTitle.Name = "lblCalibrationAO";
            this.labelTabTitle.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxInvert
            // 
            resources.ApplyResources(this.checkBoxInvert, "chbxCalDeviceAttenuation");
            this.checkBoxInvert.ForeColor = System.Drawing.Color.White;
            this.checkBoxInvert.Name = "chbxCalDeviceAttenuation";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // comboBoxPreset
            // 
            this.comboBoxPreset.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxPreset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPreset.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPreset, "cbbxCal");
            this.comboBoxPreset.Name = "cbbxCal";
            // 
            // labelPreset
            // 
            resources.ApplyResources(this.labelPreset, "lblCalibrationData");
            this.labelPreset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPreset.BorderWidth = 1F;
            this.labelPreset.Name = "lblCalibrationData";
            this.labelPreset.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "lblCalibration");
            this.labelTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelTitle.BorderWidth = 1F;
            this.labelTitle.Name = "lblCalibration";
            this.labelTitle.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxAutoGain
            // 
            resources.ApplyResources(this.checkBoxAutoGain, "chbxStim");
            this.checkBoxAutoGain.ForeColor = System.Drawing.Color.White;
            this.checkBoxAutoGain.Name = "chbxStim";
            this.checkBoxAutoGain.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxOutput.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxOutput.Controls.Add(this.panelRight);
            this.groupBoxOutput.Controls.Add(this.panelLeft);
            resources.ApplyResources(this.groupBoxOutput, "gpbxDelays");
            this.groupBoxOutput.MakeRoomForImage = false;
            this.groupBoxOutput.Name = "gpbxDelays";
            this.groupBoxOutput.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxOutput.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.labelPhaseType);
            this.panelRight.Controls.Add(this.labelPhaseValue);
            this.panelRight.Controls.Add(this.radioAuto);
            this.panelRight.Controls.Add(this.radioOutputSurround);
            resources.ApplyResources(this.panelRight, "pnlStimulusDelaying");
            this.panelRight.Name = "pnlStimulusDelaying";
            // 
            // labelPhaseType
            // 
            this.labelPhaseType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPhaseType.BorderWidth = 1F;
            resources.ApplyResources(this.labelPhaseType, "lblStimulusDelaying");
            this.labelPhaseType.Name = "lblStimulusDelaying";
            this.labelPhaseType.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPhaseValue
            // 
            this.labelPhaseValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPhaseValue.BorderWidth = 1F;
            resources.ApplyResources(this.labelPhaseValue, "lblResponseDelaying");
            this.labelPhaseValue.Image = global::ZALNERO.AUD.SettingsUI.Properties.Resources.Singlepulse;
            this.labelPhaseValue.Name = "lblResponseDelaying";
            this.labelPhaseValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioAuto
            // 
            resources.ApplyResources(this.radioAuto, "rbStimulusDelayingStartListeningBlock");
            this.radioAuto.ForeColor = System.Drawing.Color.White;
            this.radioAuto.Name = "rbStimulusDelayingStartListeningBlock";
            this.radioAuto.UseVisualStyleBackColor = true;
            this.radioAuto.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbStimulusDelayingStartListeningBlock_MouseClick);
            // 
            // radioOutputSurround
            // 
            resources.ApplyResources(this.radioOutputSurround, "rbStimulusDelayingStartTesting");
            this.radioOutputSurround.ForeColor = System.Drawing.Color.White;
            this.radioOutputSurround.Name = "rbStimulusDelayingStartTesting";
            this.radioOutputSurround.UseVisualStyleBackColor = true;
            this.radioOutputSurround.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbStimulusDelayingStartTesting_MouseClick);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.radioOutputMono);
            this.panelLeft.Controls.Add(this.radioOutputStereo);
            resources.ApplyResources(this.panelLeft, "pnlAbortStimulus");
            this.panelLeft.Name = "pnlAbortStimulus";
            // 
            // radioOutputMono
            // 
            resources.ApplyResources(this.radioOutputMono, "rbAbortStimulusOnBeginningOfNewPresentation");
            this.radioOutputMono.ForeColor = System.Drawing.Color.White;
            this.radioOutputMono.Name = "rbAbortStimulusOnBeginningOfNewPresentation";
            this.radioOutputMono.UseVisualStyleBackColor = true;
            // 
            // radioOutputStereo
            // 
            resources.ApplyResources(this.radioOutputStereo, "rbAbortStimulusOnEndOfCapture");
            this.radioOutputStereo.ForeColor = System.Drawing.Color.White;
            this.radioOutputStereo.Name = "rbAbortStimulusOnEndOfCapture";
            this.radioOutputStereo.UseVisualStyleBackColor = true;
            // 
            // groupBoxChannelA
            // 
            this.groupBoxChannelA.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxChannelA.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannelA.Controls.Add(this.checkBoxEnableTone);
            this.groupBoxChannelA.Controls.Add(this.checkBoxGainEnable);
            this.groupBoxChannelA.Controls.Add(this.checkBoxEnableNoise);
            this.groupBoxChannelA.Controls.Add(this.radioModeD);
            this.groupBoxChannelA.Controls.Add(this.radioModeB);
            this.groupBoxChannelA.Controls.Add(this.radioModeC);
            resources.ApplyResources(this.groupBoxChannelA, "grbxRandomization");
            this.groupBoxChannelA.MakeRoomForImage = false;
            this.groupBoxChannelA.Name = "grbxRandomization";
            this.groupBoxChannelA.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxChannelA.TabStop = false;
            // 
            // checkBoxEnableTone
            // 
            resources.ApplyResources(this.checkBoxEnableTone, "chbxWhiteNoiseAftetSignalRandomization");
            this.checkBoxEnableTone.ForeColor = System.Drawing.Color.White;
            this.checkBoxEnableTone.Name = "chbxWhiteNoiseAftetSignalRandomization";
            this.checkBoxEnableTone.UseVisualStyleBackColor = true;
            // 
            // checkBoxGainEnable
            // 
            resources.ApplyResources(this.checkBoxGainEnable, "chbxStimulusLevelsRandomization");
            this.checkBoxGainEnable.ForeColor = System.Drawing.Color.White;
            this.checkBoxGainEnable.Name = "chbxStimulusLevelsRandomization";
            this.checkBoxGainEnable.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableNoise
            // 
            resources.ApplyResources(this.checkBoxEnableNoise, "chbxStimulusPersentationRateRandomization");
            this.checkBoxEnableNoise.ForeColor = System.Drawing.Color.White;
            this.checkBoxEnableNoise.Name = "chbxStimulusPersentationRateRandomization";
            this.checkBoxEnableNoise.UseVisualStyleBackColor = true;
            // 
            // radioModeD
            // 
            resources.ApplyResources(this.radioModeD, "rbPlus2MDB");
            this.radioModeD.ForeColor = System.Drawing.Color.White;
            this.radioModeD.Name = "rbPlus2MDB";
            this.radioModeD.TabStop = true;
            this.radioModeD.UseVisualStyleBackColor = true;
            // 
            // radioModeB
            // 
            resources.ApplyResources(this.radioModeB, "rbPlus1MDB");
            this.radioModeB.ForeColor = System.Drawing.Color.White;
            this.radioModeB.Name = "rbPlus1MDB";
            this.radioModeB.TabStop = true;
            this.radioModeB.UseVisualStyleBackColor = true;
            // 
            // radioModeC
            // 
            resources.ApplyResources(this.radioModeC, "rbNoRandomization");
            this.radioModeC.ForeColor = System.Drawing.Color.White;
            this.radioModeC.Name = "rbNoRandomization";
            this.radioModeC.TabStop = true;
            this.radioModeC.UseVisualStyleBackColor = true;
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxFilter.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxFilter.Controls.Add(this.checkBoxPhonemeC);
            this.groupBoxFilter.Controls.Add(this.checkBoxHighPass);
            this.groupBoxFilter.Controls.Add(this.checkBoxLowPass);
            this.groupBoxFilter.Controls.Add(this.checkBoxNotch);
            this.groupBoxFilter.Controls.Add(this.groupBoxGain);
            resources.ApplyResources(this.groupBoxFilter, "grbxArtefactRejection");
            this.groupBoxFilter.MakeRoomForImage = false;
            this.groupBoxFilter.Name = "grbxArtefactRejection";
            this.groupBoxFilter.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxFilter.TabStop = false;
            // 
            // checkBoxPhonemeC
            // 
            resources.ApplyResources(this.checkBoxPhonemeC, "chbxEnableSelfArtifactRejection");
            this.checkBoxPhonemeC.ForeColor = System.Drawing.Color.White;
            this.checkBoxPhonemeC.Name = "chbxEnableSelfArtifactRejection";
            this.checkBoxPhonemeC.UseVisualStyleBackColor = true;
            // 
            // checkBoxHighPass
            // 
            resources.ApplyResources(this.checkBoxHighPass, "chbxRejectOnAbsoluteValue");
            this.checkBoxHighPass.ForeColor = System.Drawing.Color.White;
            this.checkBoxHighPass.Name = "chbxRejectOnAbsoluteValue";
            this.checkBoxHighPass.UseVisualStyleBackColor = true;
            // 
            // checkBoxLowPass
            // 
            resources.ApplyResources(this.checkBoxLowPass, "chbxExpandArtifactRejectionWhileTesting");
            this.checkBoxLowPass.ForeColor = System.Drawing.Color.White;
            this.checkBoxLowPass.Name = "chbxExpandArtifactRejectionWhileTesting";
            this.checkBoxLowPass.UseVisualStyleBackColor = true;
            // 
            // checkBoxNotch
            // 
            resources.ApplyResources(this.checkBoxNotch, "chbxStimulationArtifactRejection");
            this.checkBoxNotch.ForeColor = System.Drawing.Color.White;
            this.checkBoxNotch.Name = "chbxStimulationArtifactRejection";
            this.checkBoxNotch.UseVisualStyleBackColor = true;
            // 
            // groupBoxGain
            // 
            this.groupBoxGain.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxGain.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxGain.Controls.Add(this.checkBoxMonitorA);
            this.groupBoxGain.Controls.Add(this.checkBoxMonitorB);
            this.groupBoxGain.Controls.Add(this.checkBoxMonitorC);
            this.groupBoxGain.Controls.Add(this.checkBoxMonitorD);
            this.groupBoxGain.Controls.Add(this.checkBoxTabEnable);
            this.groupBoxGain.Controls.Add(this.checkBoxBypass);
            resources.ApplyResources(this.groupBoxGain, "groupBoxGain");
            this.groupBoxGain.MakeRoomForImage = false;
            this.groupBoxGain.Name = "groupBoxGain";
            this.groupBoxGain.TabStop = false;
            // 
            // checkBoxMonitorA
            // 
            resources.ApplyResources(this.checkBoxMonitorA, "checkBoxMonitorA");
            this.checkBoxMonitorA.ForeColor = System.Drawing.Color.White;
            this.checkBoxMonitorA.Name = "checkBoxMonitorA";
            this.checkBoxMonitorA.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonitorB
            // 
            resources.ApplyResources(this.checkBoxMonitorB, "checkBoxMonitorB");
            this.checkBoxMonitorB.ForeColor = System.Drawing.Color.White;
            this.checkBoxMonitorB.Name = "checkBoxMonitorB";
            this.checkBoxMonitorB.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonitorC
            // 
            resources.ApplyResources(this.checkBoxMonitorC, "checkBoxMonitorC");
            this.checkBoxMonitorC.ForeColor = System.Drawing.Color.White;
            this.checkBoxMonitorC.Name = "checkBoxMonitorC";
            this.checkBoxMonitorC.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonitorD
            // 
            resources.ApplyResources(this.checkBoxMonitorD, "checkBoxMonitorD");
            this.checkBoxMonitorD.ForeColor = System.Drawing.Color.White;
            this.checkBoxMonitorD.Name = "checkBoxMonitorD";
            this.checkBoxMonitorD.UseVisualStyleBackColor = true;
            // 
            // checkBoxTabEnable
            // 
            resources.ApplyResources(this.checkBoxTabEnable, "checkBoxTabEnable");
            this.checkBoxTabEnable.ForeColor = System.Drawing.Color.White;
            this.checkBoxTabEnable.Name = "checkBoxTabEnable";
            this.checkBoxTabEnable.UseVisualStyleBackColor = true;
            // 
            // checkBoxBypass
            // 
            resources.ApplyResources(this.checkBoxBypass, "checkBoxBypass");
            this.checkBoxBypass.ForeColor = System.Drawing.Color.White;
            this.checkBoxBypass.Name = "checkBoxBypass";
            this.checkBoxBypass.UseVisualStyleBackColor = true;
            this.checkBoxBypass.CheckedChanged += new System.EventHandler(this.checkBoxBypass_CheckedChanged);
            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxMonitor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMonitor.Controls.Add(this.radioModeA);
            this.groupBoxMonitor.Controls.Add(this.radioFilterOff);
            this.groupBoxMonitor.Controls.Add(this.radioFilterHigh);
            this.groupBoxMonitor.Controls.Add(this.radioFilterLow);
            resources.ApplyResources(this.groupBoxMonitor, "grbxArtefactPersistanceTime");
            this.groupBoxMonitor.MakeRoomForImage = false;
            this.groupBoxMonitor.Name = "grbxArtefactPersistanceTime";
            this.groupBoxMonitor.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxMonitor.TabStop = false;
            // 
            // radioModeA
            // 
            resources.ApplyResources(this.radioModeA, "rb1point2SArtefactPersistenceTime");
            this.radioModeA.ForeColor = System.Drawing.Color.White;
            this.radioModeA.Name = "rb1point2SArtefactPersistenceTime";
            this.radioModeA.TabStop = true;
            this.radioModeA.UseVisualStyleBackColor = true;
            // 
            // radioFilterOff
            // 
            resources.ApplyResources(this.radioFilterOff, "rb25MSArtefactPersistenceTime");
            this.radioFilterOff.ForeColor = System.Drawing.Color.White;
            this.radioFilterOff.Name = "rb25MSArtefactPersistenceTime";
            this.radioFilterOff.TabStop = true;
            this.radioFilterOff.UseVisualStyleBackColor = true;
            // 
            // radioFilterHigh
            // 
            resources.ApplyResources(this.radioFilterHigh, "rb200MSArtefactPersistenceTime");
            this.radioFilterHigh.ForeColor = System.Drawing.Color.White;
            this.radioFilterHigh.Name = "rb200MSArtefactPersistenceTime";
            this.radioFilterHigh.TabStop = true;
            this.radioFilterHigh.UseVisualStyleBackColor = true;
            // 
            // radioFilterLow
            // 
            resources.ApplyResources(this.radioFilterLow, "rb10MSArtefactPersistence");
            this.radioFilterLow.ForeColor = System.Drawing.Color.White;
            this.radioFilterLow.Name = "rb10MSArtefactPersistence";
            this.radioFilterLow.TabStop = true;
            this.radioFilterLow.UseVisualStyleBackColor = true;
            // 
            // groupBoxPhase
            // 
            this.groupBoxPhase.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxPhase.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxPhase.Controls.Add(this.comboBoxPhase);
            this.groupBoxPhase.Controls.Add(this.labelPhaseMode);
            resources.ApplyResources(this.groupBoxPhase, "gpboxEarphoneChannelAssignments");
            this.groupBoxPhase.MakeRoomForImage = false;
            this.groupBoxPhase.Name = "gpboxEarphoneChannelAssignments";
            this.groupBoxPhase.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxPhase.TabStop = false;
            // 
            // comboBoxPhase
            // 
            this.comboBoxPhase.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxPhase.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPhase.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPhase, "cbbxEarphoneChannelAssignment");
            this.comboBoxPhase.Name = "cbbxEarphoneChannelAssignment";
            this.comboBoxPhase.SelectedIndexChanged += new System.EventHandler(this.cbbxEarphoneChannelAssignment_SelectedIndexChanged);
            // 
            // labelPhaseMode
            // 
            resources.ApplyResources(this.labelPhaseMode, "lblEarphoneAssignmentActual");
            this.labelPhaseMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPhaseMode.BorderWidth = 1F;
            this.labelPhaseMode.Name = "lblEarphoneAssignmentActual";
            this.labelPhaseMode.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxDelay
            // 
            this.groupBoxDelay.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxDelay.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxDelay.Controls.Add(this.labelPhase);
            this.groupBoxDelay.Controls.Add(this.comboBoxPhaseMode);
            resources.ApplyResources(this.groupBoxDelay, "groupBoxDelay");
            this.groupBoxDelay.MakeRoomForImage = false;
            this.groupBoxDelay.Name = "groupBoxDelay";
            this.groupBoxDelay.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxDelay.TabStop = false;
            // 
            // labelPhase
            // 
            resources.ApplyResources(this.labelPhase, "labelPhase");
            this.labelPhase.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPhase.BorderWidth = 1F;
            this.labelPhase.Name = "labelPhase";
            this.labelPhase.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxPhaseMode
            // 
            this.comboBoxPhaseMode.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxPhaseMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxPhaseMode, "comboBoxPhaseMode");
            this.comboBoxPhaseMode.FormattingEnabled = true;
            this.comboBoxPhaseMode.Name = "comboBoxPhaseMode";
            this.comboBoxPhaseMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxPhaseMode_SelectedIndexChanged);
            // 
            // tabPageGain
            // 
            this.tabPageGain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageGain.Controls.Add(this.panelInternalB);
            resources.ApplyResources(this.tabPageGain, "tabArtifacts");
            this.tabPageGain.Name = "tabArtifacts";
            // 
            // panelInternalB
            // 
            this.panelInternalB.Controls.Add(this.groupBoxLimiter);
            this.panelInternalB.Controls.Add(this.checkBoxSoftClip);
            this.panelInternalB.Controls.Add(this.groupBoxTone);
            this.panelInternalB.Controls.Add(this.groupBoxLevel);
            resources.ApplyResources(this.panelInternalB, "pnlArtifacts");
            this.panelInternalB.Name = "pnlArtifacts";
            // 
            // groupBoxLimiter
            // 
            this.groupBoxLimiter.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxLimiter.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxLimiter.Controls.Add(this.buttonLimiterOk);
            this.groupBoxLimiter.Controls.Add(this.buttonLimiterCancel);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitA);
            this.groupBoxLimiter.Controls.Add(this.checkBoxAdvancedC);
            this.groupBoxLimiter.Controls.Add(this.checkBoxAdvancedD);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitB);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitC);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitD);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitE);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitF);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitG);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitH);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitI);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitJ);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitK);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitL);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitM);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitN);
            this.groupBoxLimiter.Controls.Add(this.checkBoxLimitO);
            resources.ApplyResources(this.groupBoxLimiter, "groupBoxLimiter");
            this.groupBoxLimiter.MakeRoomForImage = false;
            this.groupBoxLimiter.Name = "groupBoxLimiter";
            this.groupBoxLimiter.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxLimiter.TabStop = false;
            // 
            // buttonLimiterOk
            // 
            resources.ApplyResources(this.buttonLimiterOk, "buttonLimiterOk");
            this.buttonLimiterOk.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonLimiterOk.Name = "buttonLimiterOk";
            this.buttonLimiterOk.Click += new System.EventHandler(this.buttonLimiterOk_Click);
            // 
            // buttonLimiterCancel
            // 
            resources.ApplyResources(this.buttonLimiterCancel, "buttonLimiterCancel");
            this.buttonLimiterCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonLimiterCancel.Name = "buttonLimiterCancel";
            this.buttonLimiterCancel.Click += new System.EventHandler(this.buttonLimiterCancel_Click);
            // 
            // checkBoxLimitA
            // 
            resources.ApplyResources(this.checkBoxLimitA, "checkBoxLimitA");
            this.checkBoxLimitA.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitA.Name = "checkBoxLimitA";
            this.checkBoxLimitA.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedC
            // 
            resources.ApplyResources(this.checkBoxAdvancedC, "checkBoxAdvancedC");
            this.checkBoxAdvancedC.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdvancedC.Name = "checkBoxAdvancedC";
            this.checkBoxAdvancedC.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedD
            // 
            resources.ApplyResources(this.checkBoxAdvancedD, "checkBoxAdvancedD");
            this.checkBoxAdvancedD.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdvancedD.Name = "checkBoxAdvancedD";
            this.checkBoxAdvancedD.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitB
            // 
            resources.ApplyResources(this.checkBoxLimitB, "checkBoxLimitB");
            this.checkBoxLimitB.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitB.Name = "checkBoxLimitB";
            this.checkBoxLimitB.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitC
            // 
            resources.ApplyResources(this.checkBoxLimitC, "checkBoxLimitC");
            this.checkBoxLimitC.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitC.Name = "checkBoxLimitC";
            this.checkBoxLimitC.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitD
            // 
            resources.ApplyResources(this.checkBoxLimitD, "checkBoxLimitD");
            this.checkBoxLimitD.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitD.Name = "checkBoxLimitD";
            this.checkBoxLimitD.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitE
            // 
            resources.ApplyResources(this.checkBoxLimitE, "checkBoxLimitE");
            this.checkBoxLimitE.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitE.Name = "checkBoxLimitE";
            this.checkBoxLimitE.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitF
            // 
            resources.ApplyResources(this.checkBoxLimitF, "checkBoxLimitF");
            this.checkBoxLimitF.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitF.Name = "checkBoxLimitF";
            this.checkBoxLimitF.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitG
            // 
            resources.ApplyResources(this.checkBoxLimitG, "checkBoxLimitG");
            this.checkBoxLimitG.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitG.Name = "checkBoxLimitG";
            this.checkBoxLimitG.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitH
            // 
            resources.ApplyResources(this.checkBoxLimitH, "checkBoxLimitH");
            this.checkBoxLimitH.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitH.Name = "checkBoxLimitH";
            this.checkBoxLimitH.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitI
            // 
            resources.ApplyResources(this.checkBoxLimitI, "checkBoxLimitI");
            this.checkBoxLimitI.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitI.Name = "checkBoxLimitI";
            this.checkBoxLimitI.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitJ
            // 
            resources.ApplyResources(this.checkBoxLimitJ, "checkBoxLimitJ");
            this.checkBoxLimitJ.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitJ.Name = "checkBoxLimitJ";
            this.checkBoxLimitJ.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitK
            // 
            resources.ApplyResources(this.checkBoxLimitK, "checkBoxLimitK");
            this.checkBoxLimitK.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitK.Name = "checkBoxLimitK";
            this.checkBoxLimitK.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitL
            // 
            resources.ApplyResources(this.checkBoxLimitL, "checkBoxLimitL");
            this.checkBoxLimitL.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitL.Name = "checkBoxLimitL";
            this.checkBoxLimitL.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitM
            // 
            resources.ApplyResources(this.checkBoxLimitM, "checkBoxLimitM");
            this.checkBoxLimitM.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitM.Name = "checkBoxLimitM";
            this.checkBoxLimitM.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitN
            // 
            resources.ApplyResources(this.checkBoxLimitN, "checkBoxLimitN");
            this.checkBoxLimitN.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitN.Name = "checkBoxLimitN";
            this.checkBoxLimitN.UseVisualStyleBackColor = true;
            // 
            // checkBoxLimitO
            // 
            resources.ApplyResources(this.checkBoxLimitO, "checkBoxLimitO");
            this.checkBoxLimitO.ForeColor = System.Drawing.Color.White;
            this.checkBoxLimitO.Name = "checkBoxLimitO";
            this.checkBoxLimitO.UseVisualStyleBackColor = true;
            // 
            // checkBoxSoftClip
            // 
            resources.ApplyResources(this.checkBoxSoftClip, "checkBoxSoftClip");
            this.checkBoxSoftClip.ForeColor = System.Drawing.Color.White;
            this.checkBoxSoftClip.Name = "checkBoxSoftClip";
            this.checkBoxSoftClip.UseVisualStyleBackColor = true;
            this.checkBoxSoftClip.CheckedChanged += new System.EventHandler(this.checkBoxSoftClip_CheckedChanged);
            // 
            // groupBoxTone
            // 
            this.groupBoxTone.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxTone.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTone.Controls.Add(this.buttonReset);
            this.groupBoxTone.Controls.Add(this.buttonApply);
            this.groupBoxTone.Controls.Add(this.checkBoxNoiseGate);
            this.groupBoxTone.Controls.Add(this.checkBoxAdvancedA);
            this.groupBoxTone.Controls.Add(this.checkBoxAdvancedB);
            this.groupBoxTone.Controls.Add(this.checkBoxBandA);
            this.groupBoxTone.Controls.Add(this.checkBoxBandB);
            this.groupBoxTone.Controls.Add(this.checkBoxBandC);
            this.groupBoxTone.Controls.Add(this.checkBoxBandD);
            this.groupBoxTone.Controls.Add(this.checkBoxBandE);
            this.groupBoxTone.Controls.Add(this.checkBoxBandF);
            this.groupBoxTone.Controls.Add(this.checkBoxBandG);
            this.groupBoxTone.Controls.Add(this.checkBoxBandH);
            this.groupBoxTone.Controls.Add(this.checkBoxBandI);
            this.groupBoxTone.Controls.Add(this.checkBoxBandJ);
            this.groupBoxTone.Controls.Add(this.checkBoxBandK);
            this.groupBoxTone.Controls.Add(this.checkBoxBandL);
            this.groupBoxTone.Controls.Add(this.checkBoxBandM);
            this.groupBoxTone.Controls.Add(this.checkBoxBandN);
            resources.ApplyResources(this.groupBoxTone, "groupBoxTone");
            this.groupBoxTone.MakeRoomForImage = false;
            this.groupBoxTone.Name = "groupBoxTone";
            this.groupBoxTone.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxTone.TabStop = false;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // checkBoxNoiseGate
            // 
            resources.ApplyResources(this.checkBoxNoiseGate, "checkBoxNoiseGate");
            this.checkBoxNoiseGate.ForeColor = System.Drawing.Color.White;
            this.checkBoxNoiseGate.Name = "checkBoxNoiseGate";
            this.checkBoxNoiseGate.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedA
            // 
            resources.ApplyResources(this.checkBoxAdvancedA, "checkBoxAdvancedA");
            this.checkBoxAdvancedA.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdvancedA.Name = "checkBoxAdvancedA";
            this.checkBoxAdvancedA.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdvancedB
            // 
            resources.ApplyResources(this.checkBoxAdvancedB, "checkBoxAdvancedB");
            this.checkBoxAdvancedB.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdvancedB.Name = "checkBoxAdvancedB";
            this.checkBoxAdvancedB.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandA
            // 
            resources.ApplyResources(this.checkBoxBandA, "checkBoxBandA");
            this.checkBoxBandA.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandA.Name = "checkBoxBandA";
            this.checkBoxBandA.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandB
            // 
            resources.ApplyResources(this.checkBoxBandB, "checkBoxBandB");
            this.checkBoxBandB.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandB.Name = "checkBoxBandB";
            this.checkBoxBandB.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandC
            // 
            resources.ApplyResources(this.checkBoxBandC, "checkBoxBandC");
            this.checkBoxBandC.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandC.Name = "checkBoxBandC";
            this.checkBoxBandC.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandD
            // 
            resources.ApplyResources(this.checkBoxBandD, "checkBoxBandD");
            this.checkBoxBandD.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandD.Name = "checkBoxBandD";
            this.checkBoxBandD.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandE
            // 
            resources.ApplyResources(this.checkBoxBandE, "checkBoxBandE");
            this.checkBoxBandE.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandE.Name = "checkBoxBandE";
            this.checkBoxBandE.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandF
            // 
            resources.ApplyResources(this.checkBoxBandF, "checkBoxBandF");
            this.checkBoxBandF.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandF.Name = "checkBoxBandF";
            this.checkBoxBandF.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandG
            // 
            resources.ApplyResources(this.checkBoxBandG, "checkBoxBandG");
            this.checkBoxBandG.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandG.Name = "checkBoxBandG";
            this.checkBoxBandG.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandH
            // 
            resources.ApplyResources(this.checkBoxBandH, "checkBoxBandH");
            this.checkBoxBandH.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandH.Name = "checkBoxBandH";
            this.checkBoxBandH.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandI
            // 
            resources.ApplyResources(this.checkBoxBandI, "checkBoxBandI");
            this.checkBoxBandI.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandI.Name = "checkBoxBandI";
            this.checkBoxBandI.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandJ
            // 
            resources.ApplyResources(this.checkBoxBandJ, "checkBoxBandJ");
            this.checkBoxBandJ.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandJ.Name = "checkBoxBandJ";
            this.checkBoxBandJ.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandK
            // 
            resources.ApplyResources(this.checkBoxBandK, "checkBoxBandK");
            this.checkBoxBandK.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandK.Name = "checkBoxBandK";
            this.checkBoxBandK.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandL
            // 
            resources.ApplyResources(this.checkBoxBandL, "checkBoxBandL");
            this.checkBoxBandL.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandL.Name = "checkBoxBandL";
            this.checkBoxBandL.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandM
            // 
            resources.ApplyResources(this.checkBoxBandM, "checkBoxBandM");
            this.checkBoxBandM.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandM.Name = "checkBoxBandM";
            this.checkBoxBandM.UseVisualStyleBackColor = true;
            // 
            // checkBoxBandN
            // 
            resources.ApplyResources(this.checkBoxBandN, "checkBoxBandN");
            this.checkBoxBandN.ForeColor = System.Drawing.Color.White;
            this.checkBoxBandN.Name = "checkBoxBandN";
            this.checkBoxBandN.UseVisualStyleBackColor = true;
            // 
            // groupBoxLevel
            // 
            this.groupBoxLevel.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxLevel.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxLevel.Controls.Add(this.checkBoxAttenB);
            this.groupBoxLevel.Controls.Add(this.comboBoxMonitorSource);
            this.groupBoxLevel.Controls.Add(this.labelMonitorSource);
            this.groupBoxLevel.Controls.Add(this.labelMonitorLevel);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayB);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayC);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayD);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayE);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayF);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayG);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayH);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayI);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayJ);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayK);
            this.groupBoxLevel.Controls.Add(this.checkBoxDelayA);
            this.groupBoxLevel.Controls.Add(this.checkBoxLevelA);
            this.groupBoxLevel.Controls.Add(this.checkBoxLevelB);
            resources.ApplyResources(this.groupBoxLevel, "groupBoxLevel");
            this.groupBoxLevel.MakeRoomForImage = false;
            this.groupBoxLevel.Name = "groupBoxLevel";
            this.groupBoxLevel.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxLevel.TabStop = false;
            // 
            // checkBoxAttenB
            // 
            resources.ApplyResources(this.checkBoxAttenB, "checkBoxAttenB");
            this.checkBoxAttenB.ForeColor = System.Drawing.Color.White;
            this.checkBoxAttenB.Name = "checkBoxAttenB";
            this.checkBoxAttenB.UseVisualStyleBackColor = true;
            // 
            // comboBoxMonitorSource
            // 
            this.comboBoxMonitorSource.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxMonitorSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxMonitorSource, "comboBoxMonitorSource");
            this.comboBoxMonitorSource.FormattingEnabled = true;
            this.comboBoxMonitorSource.Items.AddRange(new object[] {
            resources.GetString("comboBoxMonitorSource.Items"),
            resources.GetString("comboBoxMonitorSource.Items1"),
            resources.GetString("comboBoxMonitorSource.Items2"),
            resources.GetString("comboBoxMonitorSource.Items3"),
            resources.GetString("comboBoxMonitorSource.Items4"),
            resources.GetString("comboBoxMonitorSource.Items5"),
            resources.GetString("comboBoxMonitorSource.Items6"),
            resources.GetString("comboBoxMonitorSource.Items7"),
            resources.GetString("comboBoxMonitorSource.Items8"),
            resources.GetString("comboBoxMonitorSource.Items9"),
            resources.GetString("comboBoxMonitorSource.Items10")});
            this.comboBoxMonitorSource.Name = "comboBoxMonitorSource";
            this.comboBoxMonitorSource.SelectedIndexChanged += new System.EventHandler(this.SyncCheckBoxWithSelector);
            // 
            // labelMonitorSource
            // 
            resources.ApplyResources(this.labelMonitorSource, "labelMonitorSource");
            this.labelMonitorSource.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelMonitorSource.BorderWidth = 1F;
            this.labelMonitorSource.Name = "labelMonitorSource";
            this.labelMonitorSource.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMonitorLevel
            // 
            resources.ApplyResources(this.labelMonitorLevel, "labelMonitorLevel");
            this.labelMonitorLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelMonitorLevel.BorderWidth = 1F;
            this.labelMonitorLevel.Name = "labelMonitorLevel";
            this.labelMonitorLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxDelayB
            // 
            resources.ApplyResources(this.checkBoxDelayB, "checkBoxDelayB");
            this.checkBoxDelayB.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayB.Name = "checkBoxDelayB";
            this.checkBoxDelayB.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayC
            // 
            resources.ApplyResources(this.checkBoxDelayC, "checkBoxDelayC");
            this.checkBoxDelayC.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayC.Name = "checkBoxDelayC";
            this.checkBoxDelayC.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayD
            // 
            resources.ApplyResources(this.checkBoxDelayD, "checkBoxDelayD");
            this.checkBoxDelayD.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayD.Name = "checkBoxDelayD";
            this.checkBoxDelayD.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayE
            // 
            resources.ApplyResources(this.checkBoxDelayE, "checkBoxDelayE");
            this.checkBoxDelayE.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayE.Name = "checkBoxDelayE";
            this.checkBoxDelayE.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayF
            // 
            resources.ApplyResources(this.checkBoxDelayF, "checkBoxDelayF");
            this.checkBoxDelayF.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayF.Name = "checkBoxDelayF";
            this.checkBoxDelayF.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayG
            // 
            resources.ApplyResources(this.checkBoxDelayG, "checkBoxDelayG");
            this.checkBoxDelayG.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayG.Name = "checkBoxDelayG";
            this.checkBoxDelayG.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayH
            // 
            resources.ApplyResources(this.checkBoxDelayH, "checkBoxDelayH");
            this.checkBoxDelayH.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayH.Name = "checkBoxDelayH";
            this.checkBoxDelayH.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayI
            // 
            resources.ApplyResources(this.checkBoxDelayI, "checkBoxDelayI");
            this.checkBoxDelayI.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayI.Name = "checkBoxDelayI";
            this.checkBoxDelayI.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayJ
            // 
            resources.ApplyResources(this.checkBoxDelayJ, "checkBoxDelayJ");
            this.checkBoxDelayJ.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayJ.Name = "checkBoxDelayJ";
            this.checkBoxDelayJ.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayK
            // 
            resources.ApplyResources(this.checkBoxDelayK, "checkBoxDelayK");
            this.checkBoxDelayK.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayK.Name = "checkBoxDelayK";
            this.checkBoxDelayK.UseVisualStyleBackColor = true;
            // 
            // checkBoxDelayA
            // 
            resources.ApplyResources(this.checkBoxDelayA, "checkBoxDelayA");
            this.checkBoxDelayA.ForeColor = System.Drawing.Color.White;
            this.checkBoxDelayA.Name = "checkBoxDelayA";
            this.checkBoxDelayA.UseVisualStyleBackColor = true;
            // 
            // checkBoxLevelA
            // 
            resources.ApplyResources(this.checkBoxLevelA, "checkBoxLevelA");
            this.checkBoxLevelA.ForeColor = System.Drawing.Color.White;
            this.checkBoxLevelA.Name = "checkBoxLevelA";
            this.checkBoxLevelA.UseVisualStyleBackColor = true;
            // 
            // checkBoxLevelB
            // 
            resources.ApplyResources(this.checkBoxLevelB, "checkBoxLevelB");
            this.checkBoxLevelB.ForeColor = System.Drawing.Color.White;
            this.checkBoxLevelB.Name = "checkBoxLevelB";
            this.checkBoxLevelB.UseVisualStyleBackColor = true;
            this.checkBoxLevelB.CheckedChanged += new System.EventHandler(this.checkBoxLevelB_CheckedChanged);
            // 
            // tabPageSub
            // 
            this.tabPageSub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageSub.Controls.Add(this.tabControlSub);
            resources.ApplyResources(this.tabPageSub, "tabPage1");
            this.tabPageSub.Name = "tabPage1";
            // 
            // tabControlSub
            // 
            this.tabControlSub.Controls.Add(this.tabPageText);
            this.tabControlSub.Controls.Add(this.tabPageSocket);
            this.tabControlSub.Controls.Add(this.tabPageThird);
            this.tabControlSub.Controls.Add(this.tabPageFourth);
            resources.ApplyResources(this.tabControlSub, "ctcStimulusParameters");
            this.tabControlSub.Name = "ctcStimulusParameters";
            this.tabControlSub.PaintType = ZenveNo.UI.TabControl.PaintTypes.SolidRect;
            this.tabControlSub.SelectedIndex = 0;
            // 
            // tabPageText
            // 
            this.tabPageText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageText.Controls.Add(this.panelSocket);
            resources.ApplyResources(this.tabPageText, "calibratedTone1");
            this.tabPageText.Name = "calibratedTone1";
            // 
            // panelSocket
            // 
            this.panelSocket.Controls.Add(this.groupBoxAttenDetails);
            this.panelSocket.Controls.Add(this.checkBoxTextEnable);
            this.panelSocket.Controls.Add(this.buttonTextReset);
            resources.ApplyResources(this.panelSocket, "calibratedtonepanel");
            this.panelSocket.Name = "calibratedtonepanel";
            // 
            // groupBoxAttenDetails
            // 
            this.groupBoxAttenDetails.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxAttenDetails.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxAttenDetails.Controls.Add(this.labelAttenA);
            this.groupBoxAttenDetails.Controls.Add(this.labelAttenB);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow01);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow15);
            this.groupBoxAttenDetails.Controls.Add(this.labelAttenC);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow16);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow42);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow02);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow17);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow41);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow18);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow14);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow03);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow19);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow40);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow20);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow39);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow04);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow21);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow13);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow22);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow38);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow05);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow23);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow37);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow24);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow12);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow06);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow25);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow36);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow26);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow35);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow07);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow27);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow11);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow28);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow34);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow08);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow29);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow33);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow30);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow10);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow09);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow31);
            this.groupBoxAttenDetails.Controls.Add(this.textBoxRow32);
            resources.ApplyResources(this.groupBoxAttenDetails, "groupBoxAttenDetails");
            this.groupBoxAttenDetails.MakeRoomForImage = false;
            this.groupBoxAttenDetails.Name = "groupBoxAttenDetails";
            this.groupBoxAttenDetails.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxAttenDetails.TabStop = false;
            // 
            // labelAttenA
            // 
            resources.ApplyResources(this.labelAttenA, "labelAttenA");
            this.labelAttenA.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenA.BorderWidth = 1F;
            this.labelAttenA.Name = "labelAttenA";
            this.labelAttenA.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAttenB
            // 
            resources.ApplyResources(this.labelAttenB, "labelAttenB");
            this.labelAttenB.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenB.BorderWidth = 1F;
            this.labelAttenB.Name = "labelAttenB";
            this.labelAttenB.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRow01
            // 
            this.textBoxRow01.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow01.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow01, "textBoxRow01");
            this.textBoxRow01.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow01.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow01.Name = "textBoxRow01";
            this.textBoxRow01.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow15
            // 
            this.textBoxRow15.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow15.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow15, "textBoxRow15");
            this.textBoxRow15.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow15.Name = "textBoxRow15";
            this.textBoxRow15.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // labelAttenC
            // 
            resources.ApplyResources(this.labelAttenC, "labelAttenC");
            this.labelAttenC.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenC.BorderWidth = 1F;
            this.labelAttenC.Name = "labelAttenC";
            this.labelAttenC.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxRow16
            // 
            this.textBoxRow16.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow16.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow16, "textBoxRow16");
            this.textBoxRow16.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow16.Name = "textBoxRow16";
            this.textBoxRow16.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow42
            // 
            this.textBoxRow42.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow42.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow42, "textBoxRow42");
            this.textBoxRow42.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow42.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow42.Name = "textBoxRow42";
            this.textBoxRow42.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow02
            // 
            this.textBoxRow02.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow02.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow02, "textBoxRow02");
            this.textBoxRow02.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow02.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow02.Name = "textBoxRow02";
            this.textBoxRow02.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow17
            // 
            this.textBoxRow17.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow17.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow17, "textBoxRow17");
            this.textBoxRow17.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow17.Name = "textBoxRow17";
            this.textBoxRow17.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow41
            // 
            this.textBoxRow41.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow41.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow41, "textBoxRow41");
            this.textBoxRow41.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow41.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow41.Name = "textBoxRow41";
            this.textBoxRow41.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow18
            // 
            this.textBoxRow18.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow18.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow18, "textBoxRow18");
            this.textBoxRow18.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow18.Name = "textBoxRow18";
            this.textBoxRow18.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow14
            // 
            this.textBoxRow14.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow14.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow14, "textBoxRow14");
            this.textBoxRow14.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow14.Name = "textBoxRow14";
            this.textBoxRow14.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow03
            // 
            this.textBoxRow03.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow03.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow03, "textBoxRow03");
            this.textBoxRow03.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow03.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow03.Name = "textBoxRow03";
            this.textBoxRow03.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow19
            // 
            this.textBoxRow19.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow19.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow19, "textBoxRow19");
            this.textBoxRow19.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow19.Name = "textBoxRow19";
            this.textBoxRow19.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow40
            // 
            this.textBoxRow40.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow40.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow40, "textBoxRow40");
            this.textBoxRow40.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow40.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow40.Name = "textBoxRow40";
            this.textBoxRow40.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow20
            // 
            this.textBoxRow20.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow20.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow20, "textBoxRow20");
            this.textBoxRow20.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow20.Name = "textBoxRow20";
            this.textBoxRow20.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow39
            // 
            this.textBoxRow39.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow39.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow39, "textBoxRow39");
            this.textBoxRow39.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow39.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow39.Name = "textBoxRow39";
            this.textBoxRow39.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow04
            // 
            this.textBoxRow04.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow04.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow04, "textBoxRow04");
            this.textBoxRow04.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow04.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow04.Name = "textBoxRow04";
            this.textBoxRow04.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow21
            // 
            this.textBoxRow21.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow21.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow21, "textBoxRow21");
            this.textBoxRow21.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow21.Name = "textBoxRow21";
            this.textBoxRow21.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow13
            // 
            this.textBoxRow13.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow13.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow13, "textBoxRow13");
            this.textBoxRow13.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow13.Name = "textBoxRow13";
            this.textBoxRow13.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow22
            // 
            this.textBoxRow22.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow22.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow22, "textBoxRow22");
            this.textBoxRow22.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow22.Name = "textBoxRow22";
            this.textBoxRow22.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow38
            // 
            this.textBoxRow38.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow38.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow38, "textBoxRow38");
            this.textBoxRow38.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow38.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow38.Name = "textBoxRow38";
            this.textBoxRow38.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow05
            // 
            this.textBoxRow05.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow05.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow05, "textBoxRow05");
            this.textBoxRow05.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow05.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow05.Name = "textBoxRow05";
            this.textBoxRow05.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow23
            // 
            this.textBoxRow23.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow23.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow23, "textBoxRow23");
            this.textBoxRow23.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow23.Name = "textBoxRow23";
            this.textBoxRow23.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow37
            // 
            this.textBoxRow37.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow37.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow37, "textBoxRow37");
            this.textBoxRow37.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow37.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow37.Name = "textBoxRow37";
            this.textBoxRow37.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow24
            // 
            this.textBoxRow24.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow24.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow24, "textBoxRow24");
            this.textBoxRow24.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow24.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow24.Name = "textBoxRow24";
            this.textBoxRow24.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow12
            // 
            this.textBoxRow12.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow12.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow12, "textBoxRow12");
            this.textBoxRow12.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow12.Name = "textBoxRow12";
            this.textBoxRow12.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow06
            // 
            this.textBoxRow06.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow06.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow06, "textBoxRow06");
            this.textBoxRow06.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow06.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow06.Name = "textBoxRow06";
            this.textBoxRow06.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow25
            // 
            this.textBoxRow25.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow25.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow25, "textBoxRow25");
            this.textBoxRow25.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow25.Name = "textBoxRow25";
            this.textBoxRow25.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow36
            // 
            this.textBoxRow36.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow36.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow36, "textBoxRow36");
            this.textBoxRow36.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow36.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow36.Name = "textBoxRow36";
            this.textBoxRow36.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow26
            // 
            this.textBoxRow26.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow26.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow26, "textBoxRow26");
            this.textBoxRow26.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow26.Name = "textBoxRow26";
            this.textBoxRow26.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow35
            // 
            this.textBoxRow35.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow35.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow35, "textBoxRow35");
            this.textBoxRow35.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow35.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow35.Name = "textBoxRow35";
            this.textBoxRow35.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow07
            // 
            this.textBoxRow07.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow07.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow07, "textBoxRow07");
            this.textBoxRow07.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow07.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow07.Name = "textBoxRow07";
            this.textBoxRow07.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow27
            // 
            this.textBoxRow27.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow27.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow27, "textBoxRow27");
            this.textBoxRow27.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow27.Name = "textBoxRow27";
            this.textBoxRow27.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow11
            // 
            this.textBoxRow11.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow11.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow11, "textBoxRow11");
            this.textBoxRow11.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow11.Name = "textBoxRow11";
            this.textBoxRow11.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow28
            // 
            this.textBoxRow28.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow28.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow28, "textBoxRow28");
            this.textBoxRow28.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow28.Name = "textBoxRow28";
            this.textBoxRow28.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow34
            // 
            this.textBoxRow34.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow34.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow34, "textBoxRow34");
            this.textBoxRow34.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow34.Name = "textBoxRow34";
            this.textBoxRow34.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow08
            // 
            this.textBoxRow08.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow08.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow08, "textBoxRow08");
            this.textBoxRow08.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow08.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow08.Name = "textBoxRow08";
            this.textBoxRow08.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow29
            // 
            this.textBoxRow29.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow29.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow29, "textBoxRow29");
            this.textBoxRow29.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow29.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow29.Name = "textBoxRow29";
            this.textBoxRow29.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow33
            // 
            this.textBoxRow33.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow33.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow33, "textBoxRow33");
            this.textBoxRow33.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow33.Name = "textBoxRow33";
            this.textBoxRow33.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow30
            // 
            this.textBoxRow30.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow30.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow30, "textBoxRow30");
            this.textBoxRow30.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow30.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow30.Name = "textBoxRow30";
            this.textBoxRow30.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow10
            // 
            this.textBoxRow10.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow10.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow10, "textBoxRow10");
            this.textBoxRow10.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow10.Name = "textBoxRow10";
            this.textBoxRow10.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow09
            // 
            this.textBoxRow09.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow09.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow09, "textBoxRow09");
            this.textBoxRow09.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow09.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow09.Name = "textBoxRow09";
            this.textBoxRow09.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow31
            // 
            this.textBoxRow31.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow31.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow31, "textBoxRow31");
            this.textBoxRow31.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow31.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow31.Name = "textBoxRow31";
            this.textBoxRow31.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxRow32
            // 
            this.textBoxRow32.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxRow32.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxRow32, "textBoxRow32");
            this.textBoxRow32.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxRow32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxRow32.Name = "textBoxRow32";
            this.textBoxRow32.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // checkBoxTextEnable
            // 
            resources.ApplyResources(this.checkBoxTextEnable, "checkBoxTextEnable");
            this.checkBoxTextEnable.ForeColor = System.Drawing.Color.White;
            this.checkBoxTextEnable.Name = "checkBoxTextEnable";
            this.checkBoxTextEnable.UseVisualStyleBackColor = true;
            // 
            // buttonTextReset
            // 
            resources.ApplyResources(this.buttonTextReset, "btSoundOverlay");
            this.buttonTextReset.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonTextReset.Name = "btSoundOverlay";
            this.buttonTextReset.Click += new System.EventHandler(this.LoadLabelTexts);
            // 
            // tabPageSocket
            // 
            this.tabPageSocket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageSocket.Controls.Add(this.panelSocketB);
            resources.ApplyResources(this.tabPageSocket, "tabPageSocket");
            this.tabPageSocket.Name = "tabPageSocket";
            // 
            // panelSocketB
            // 
            this.panelSocketB.Controls.Add(this.classificationContainer);
            resources.ApplyResources(this.panelSocketB, "panelSocketB");
            this.panelSocketB.Name = "panelSocketB";
            // 
            // classificationContainer
            // 
            this.classificationContainer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.classificationContainer, "classificationContainer");
            this.classificationContainer.Name = "classificationContainer";
            // 
            // tabPageThird
            // 
            this.tabPageThird.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageThird.Controls.Add(this.panelThird);
            resources.ApplyResources(this.tabPageThird, "phonemestab");
            this.tabPageThird.Name = "phonemestab";
            // 
            // panelThird
            // 
            this.panelThird.Controls.Add(this.checkBoxPhonemeA);
            this.panelThird.Controls.Add(this.phonemesOverlay);
            resources.ApplyResources(this.panelThird, "phonemePanel");
            this.panelThird.Name = "phonemePanel";
            // 
            // checkBoxPhonemeA
            // 
            resources.ApplyResources(this.checkBoxPhonemeA, "pbTestSound");
            this.checkBoxPhonemeA.ForeColor = System.Drawing.Color.White;
            this.checkBoxPhonemeA.Name = "pbTestSound";
            this.checkBoxPhonemeA.UseVisualStyleBackColor = true;
            // 
            // phonemesOverlay
            // 
            this.phonemesOverlay.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.phonemesOverlay, "poSoundOverlay");
            this.phonemesOverlay.Name = "poSoundOverlay";
            // 
            // tabPageFourth
            // 
            this.tabPageFourth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageFourth.Controls.Add(this.panelFourth);
            resources.ApplyResources(this.tabPageFourth, "phonemetab");
            this.tabPageFourth.Name = "phonemetab";
            // 
            // panelFourth
            // 
            this.panelFourth.Controls.Add(this.checkBoxPhonemeB);
            this.panelFourth.Controls.Add(this.phonemesOverlayB);
            resources.ApplyResources(this.panelFourth, "pgTone");
            this.panelFourth.Name = "pgTone";
            // 
            // checkBoxPhonemeB
            // 
            resources.ApplyResources(this.checkBoxPhonemeB, "cbxMasking");
            this.checkBoxPhonemeB.ForeColor = System.Drawing.Color.White;
            this.checkBoxPhonemeB.Name = "cbxMasking";
            this.checkBoxPhonemeB.UseVisualStyleBackColor = true;
            // 
            // phonemesOverlayB
            // 
            this.phonemesOverlayB.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.phonemesOverlayB, "poMindSoundOverlay");
            this.phonemesOverlayB.Name = "poMindSoundOverlay";
            // 
            // tabPageFifth
            // 
            this.tabPageFifth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPageFifth.Controls.Add(this.panelAttenuation);
            resources.ApplyResources(this.tabPageFifth, "tabPage6");
            this.tabPageFifth.Name = "tabPage6";
            // 
            // panelAttenuation
            // 
            this.panelAttenuation.Controls.Add(this.groupBoxAttenuation);
            resources.ApplyResources(this.panelAttenuation, "panel2");
            this.panelAttenuation.Name = "panel2";
            // 
            // groupBoxAttenuation
            // 
            this.groupBoxAttenuation.CaptionFormat = ZenveNo.UI.Wrap.Generic;
            this.groupBoxAttenuation.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxAttenuation.Controls.Add(this.checkBoxAttenA);
            this.groupBoxAttenuation.Controls.Add(this.labelAttenSelector);
            this.groupBoxAttenuation.Controls.Add(this.attenuationSelector);
            this.groupBoxAttenuation.Controls.Add(this.checkBoxAttenEnable);
            this.groupBoxAttenuation.Controls.Add(this.checkBoxAttenuation);
            this.groupBoxAttenuation.Controls.Add(this.radioAttenA);
            this.groupBoxAttenuation.Controls.Add(this.radioAttenB);
            this.groupBoxAttenuation.Controls.Add(this.radioAttenC);
            this.groupBoxAttenuation.Controls.Add(this.buttonAttenuation);
            this.groupBoxAttenuation.Controls.Add(this.attenuationContainerB);
            this.groupBoxAttenuation.Controls.Add(this.attenuationContainerA);
            this.groupBoxAttenuation.Controls.Add(this.numericAttenuation);
            this.groupBoxAttenuation.Controls.Add(this.labelAttenUnit);
            this.groupBoxAttenuation.Controls.Add(this.labelAttenValue);
            this.groupBoxAttenuation.Controls.Add(this.labelAttenuation);
            resources.ApplyResources(this.groupBoxAttenuation, "grbxAttenuation");
            this.groupBoxAttenuation.MakeRoomForImage = false;
            this.groupBoxAttenuation.Name = "grbxAttenuation";
            this.groupBoxAttenuation.PaintType = ZenveNo.UI.GroupBox.PaintTypes.SolidRect;
            this.groupBoxAttenuation.TabStop = false;
            // 
            // checkBoxAttenA
            // 
            resources.ApplyResources(this.checkBoxAttenA, "cbDisplayAttPhysical");
            this.checkBoxAttenA.ForeColor = System.Drawing.Color.White;
            this.checkBoxAttenA.Name = "cbDisplayAttPhysical";
            this.checkBoxAttenA.UseVisualStyleBackColor = true;
            // 
            // labelAttenSelector
            // 
            this.labelAttenSelector.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenSelector.BorderWidth = 1F;
            resources.ApplyResources(this.labelAttenSelector, "lblAttenuation");
            this.labelAttenSelector.Name = "lblAttenuation";
            this.labelAttenSelector.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // attenuationSelector
            // 
            this.attenuationSelector.BackColor = System.Drawing.Color.Transparent;
            this.attenuationSelector.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSelector.Data")));
            this.attenuationSelector.Expanded = false;
            resources.ApplyResources(this.attenuationSelector, "cSelector");
            this.attenuationSelector.Name = "cSelector";
            this.attenuationSelector.NotifyExpand += new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector.expandDelegate(this.cSelector_Expanded);
            // 
            // checkBoxAttenEnable
            // 
            resources.ApplyResources(this.checkBoxAttenEnable, "cbMasking");
            this.checkBoxAttenEnable.ForeColor = System.Drawing.Color.White;
            this.checkBoxAttenEnable.Name = "cbMasking";
            this.checkBoxAttenEnable.UseVisualStyleBackColor = true;
            // 
            // checkBoxAttenuation
            // 
            resources.ApplyResources(this.checkBoxAttenuation, "checkBoxAttenuation");
            this.checkBoxAttenuation.ForeColor = System.Drawing.Color.White;
            this.checkBoxAttenuation.Name = "checkBoxAttenuation";
            this.checkBoxAttenuation.UseVisualStyleBackColor = true;
            // 
            // radioAttenA
            // 
            resources.ApplyResources(this.radioAttenA, "rbBCT");
            this.radioAttenA.ForeColor = System.Drawing.Color.White;
            this.radioAttenA.Name = "rbBCT";
            this.radioAttenA.TabStop = true;
            this.radioAttenA.UseVisualStyleBackColor = true;
            // 
            // radioAttenB
            // 
            resources.ApplyResources(this.radioAttenB, "rbHAT");
            this.radioAttenB.ForeColor = System.Drawing.Color.White;
            this.radioAttenB.Name = "rbHAT";
            this.radioAttenB.TabStop = true;
            this.radioAttenB.UseVisualStyleBackColor = true;
            // 
            // radioAttenC
            // 
            resources.ApplyResources(this.radioAttenC, "rbBAT");
            this.radioAttenC.ForeColor = System.Drawing.Color.White;
            this.radioAttenC.Name = "rbBAT";
            this.radioAttenC.TabStop = true;
            this.radioAttenC.UseVisualStyleBackColor = true;
            // 
            // buttonAttenuation
            // 
            resources.ApplyResources(this.buttonAttenuation, "btnGetInterauralAttenuations");
            this.buttonAttenuation.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonAttenuation.Name = "btnGetInterauralAttenuations";
            this.buttonAttenuation.Click += new System.EventHandler(this.RestoreSavedValues);
            // 
            // attenuationContainerB
            // 
            this.attenuationContainerB.BackColor = System.Drawing.Color.Transparent;
            this.attenuationContainerB.BoneValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails.BoneValue")));
            this.attenuationContainerB.FreeField = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails.FreeField")));
            this.attenuationContainerB.HeadPhonesValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails.HeadPhonesValue")));
            this.attenuationContainerB.InsertMasking = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails.InsertMasking")));
            this.attenuationContainerB.InsertPhonesValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails.InsertPhonesValue")));
            resources.ApplyResources(this.attenuationContainerB, "cSADetails");
            this.attenuationContainerB.Name = "cSADetails";
            this.attenuationContainerB.ShowBone = false;
            this.attenuationContainerB.ShowFreeField = false;
            this.attenuationContainerB.ShowInsertMasking = false;
            // 
            // attenuationContainerA
            // 
            this.attenuationContainerA.BackColor = System.Drawing.Color.Transparent;
            this.attenuationContainerA.BoneValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails1.BoneValue")));
            this.attenuationContainerA.FreeField = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails1.FreeField")));
            this.attenuationContainerA.HeadPhonesValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails1.HeadPhonesValue")));
            this.attenuationContainerA.InsertMasking = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails1.InsertMasking")));
            this.attenuationContainerA.InsertPhonesValue = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("cSADetails1.InsertPhonesValue")));
            resources.ApplyResources(this.attenuationContainerA, "cSADetails1");
            this.attenuationContainerA.Name = "cSADetails1";
            this.attenuationContainerA.ShowBone = false;
            this.attenuationContainerA.ShowFreeField = false;
            this.attenuationContainerA.ShowInsertMasking = false;
            this.attenuationContainerA.NotifyInternalExpanded += new ZALNERO.AUD.SettingsUI.InteraualAttenuationContainer.ValueChangedDelegate(this.CollapseAdvancedPanel);
            // 
            // numericAttenuation
            // 
            this.numericAttenuation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.numericAttenuation, "ntbxGlobalInterauralAttenuation");
            this.numericAttenuation.ForeColor = System.Drawing.Color.White;
            this.numericAttenuation.IsOff = false;
            this.numericAttenuation.Name = "ntbxGlobalInterauralAttenuation";
            this.numericAttenuation.ValueChanged += new System.EventHandler(this.UpdateDeltaLabel);
            // 
            // labelAttenUnit
            // 
            resources.ApplyResources(this.labelAttenUnit, "lblMonitorSettings");
            this.labelAttenUnit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenUnit.BorderWidth = 1F;
            this.labelAttenUnit.Name = "lblMonitorSettings";
            this.labelAttenUnit.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAttenValue
            // 
            resources.ApplyResources(this.labelAttenValue, "lblResponseSettings");
            this.labelAttenValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenValue.BorderWidth = 1F;
            this.labelAttenValue.Name = "lblResponseSettings";
            this.labelAttenValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAttenuation
            // 
            resources.ApplyResources(this.labelAttenuation, "lblInterauralAttenuation");
            this.labelAttenuation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelAttenuation.BorderWidth = 1F;
            this.labelAttenuation.Name = "lblInterauralAttenuation";
            this.labelAttenuation.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ToneCommonSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Teal;
            this.Controls.Add(this.tabControlMain);
            this.Name = "ToneCommonSetup";
            resources.ApplyResources(this, "$this");
            this.tabControlMain.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.panelInternalA.ResumeLayout(false);
            this.groupBoxMonitorChannel.ResumeLayout(false);
            this.groupBoxMonitorChannel.PerformLayout();
            this.groupBoxChannelB.ResumeLayout(false);
            this.groupBoxChannelB.PerformLayout();
            this.panelTabBody.ResumeLayout(false);
            this.panelTabBody.PerformLayout();
            this.panelTabSecond.ResumeLayout(false);
            this.panelTabSecond.PerformLayout();
            this.groupBoxOutput.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.groupBoxChannelA.ResumeLayout(false);
            this.groupBoxChannelA.PerformLayout();
            this.groupBoxFilter.ResumeLayout(false);
            this.groupBoxFilter.PerformLayout();
            this.groupBoxGain.ResumeLayout(false);
            this.groupBoxGain.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxMonitor.PerformLayout();
            this.groupBoxPhase.ResumeLayout(false);
            this.groupBoxPhase.PerformLayout();
            this.groupBoxDelay.ResumeLayout(false);
            this.groupBoxDelay.PerformLayout();
            this.tabPageGain.ResumeLayout(false);
            this.panelInternalB.ResumeLayout(false);
            this.panelInternalB.PerformLayout();
            this.groupBoxLimiter.ResumeLayout(false);
            this.groupBoxLimiter.PerformLayout();
            this.groupBoxTone.ResumeLayout(false);
            this.groupBoxTone.PerformLayout();
            this.groupBoxLevel.ResumeLayout(false);
            this.groupBoxLevel.PerformLayout();
            this.tabPageSub.ResumeLayout(false);
            this.tabControlSub.ResumeLayout(false);
            this.tabPageText.ResumeLayout(false);
            this.panelSocket.ResumeLayout(false);
            this.panelSocket.PerformLayout();
            this.groupBoxAttenDetails.ResumeLayout(false);
            this.groupBoxAttenDetails.PerformLayout();
            this.tabPageSocket.ResumeLayout(false);
            this.panelSocketB.ResumeLayout(false);
            this.tabPageThird.ResumeLayout(false);
            this.panelThird.ResumeLayout(false);
            this.panelThird.PerformLayout();
            this.tabPageFourth.ResumeLayout(false);
            this.panelFourth.ResumeLayout(false);
            this.panelFourth.PerformLayout();
            this.tabPageFifth.ResumeLayout(false);
            this.panelAttenuation.ResumeLayout(false);
            this.groupBoxAttenuation.ResumeLayout(false);
            this.groupBoxAttenuation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
