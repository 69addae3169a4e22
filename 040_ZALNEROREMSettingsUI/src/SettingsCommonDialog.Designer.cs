namespace ZALNERO.REM.SettingsUI
{
    partial class SettingsCommonDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCommonDialog));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBoxColors = new ZenveNo.UI.GroupBox();
            this.button2 = new ZenveNo.UI.TestButton();
            this.button3 = new ZenveNo.UI.TestButton();
            this.groupBoxMicrophoneSettings = new ZenveNo.UI.GroupBox();
            this.listViewInputs = new ZenveNo.UI.ListView();
            this.columnHeaderInput = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteInput = new ZenveNo.UI.Button();
            this.buttonAddInput = new ZenveNo.UI.Button();
            this.groupBoxSweepOptions1 = new ZenveNo.UI.GroupBox();
            this.labelWeightedRes = new ZenveNo.UI.Label();
            this.comboBoxRecordingMethod = new ZenveNo.UI.ComboBox();
            this.checkBoxInformationBeforeTest = new ZenveNo.UI.CheckBox();
            this.groupBox1 = new ZenveNo.UI.GroupBox();
            this.checkBoxViewAsGain = new ZenveNo.UI.CheckBox();
            this.scrollBarSmoothingLevel = new ZenveNo.UI.SetupScrollBar();
            this.labelSmoothingLevel = new ZenveNo.UI.Label();
            this.scrollBarMeasurementTime = new ZenveNo.UI.SetupScrollBar();
            this.labelMeasurementTime = new ZenveNo.UI.Label();
            this.labelDelay = new ZenveNo.UI.Label();
            this.scrollBarDelay = new ZenveNo.UI.SetupScrollBar();
            this.checkBoxContinuous = new ZenveNo.UI.CheckBox();
            this.scrollBarPreconditioning = new ZenveNo.UI.SetupScrollBar();
            this.labelPreconditioning = new ZenveNo.UI.Label();
            this.scrollBarStartFreq = new ZenveNo.UI.SetupScrollBar();
            this.labelStartFreq = new ZenveNo.UI.Label();
            this.scrollBarStopFreq = new ZenveNo.UI.SetupScrollBar();
            this.labelStopFreq = new ZenveNo.UI.Label();
            this.labelStimulus = new ZenveNo.UI.Label();
            this.labelInputLevel = new ZenveNo.UI.Label();
            this.scrollBarInput = new ZenveNo.UI.SetupScrollBar();
            this.textBoxTestName = new ZenveNo.UI.TextBox();
            this.labelTestName = new ZenveNo.UI.Label();
            this.button1 = new ZenveNo.UI.TestButton();
            this.button4 = new ZenveNo.UI.TestButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.checkBoxUseOneThird = new ZenveNo.UI.CheckBox();
            this.groupBoxDisplayOptionsLeft = new ZenveNo.UI.GroupBox();
            this.checkBoxShowPredictedCurve = new ZenveNo.UI.CheckBox();
            this.groupBoxDisplayOptions = new ZenveNo.UI.GroupBox();
            this.labelDCR = new ZenveNo.UI.Label();
            this.buttonDCR = new ZenveNo.UI.Button();
            this.checkBoxAnalyseAllWindow = new ZenveNo.UI.CheckBox();
            this.labelPercentiles = new ZenveNo.UI.Label();
            this.checkBoxHideMPO = new ZenveNo.UI.CheckBox();
            this.checkBoxHideTarget = new ZenveNo.UI.CheckBox();
            this.checkBoxShowPeaks = new ZenveNo.UI.CheckBox();
            this.menuGroupBoxMicrophoneSettings = new ZenveNo.UI.MenuGroupBox();
            this.panelInput = new ZenveNo.UI.Panel();
            this.checkBoxUseIntensityBooster2 = new ZenveNo.UI.CheckBox();
            this.checkBoxUseIntensityBooster = new ZenveNo.UI.CheckBox();
            this.checkBoxUseIntensityBooster3 = new ZenveNo.UI.CheckBox();
            this.stimulusList = new StimulusList();
            this.dynamicCompressionRatioControl1 = new DynamicCompressionRatioControl();
            this.percentileButtons = new PercentileButtons();
            this.groupBoxColors.SuspendLayout();
            this.groupBoxMicrophoneSettings.SuspendLayout();
            this.groupBoxSweepOptions1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDisplayOptionsLeft.SuspendLayout();
            this.groupBoxDisplayOptions.SuspendLayout();
            this.menuGroupBoxMicrophoneSettings.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxColors
            // 
            this.groupBoxColors.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxColors.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxColors.Controls.Add(this.button2);
            this.groupBoxColors.Controls.Add(this.button3);
            resources.ApplyResources(this.groupBoxColors, "groupBoxColors");
            this.groupBoxColors.Name = "groupBoxColors";
            this.groupBoxColors.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxColors.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Red;
            this.button2.Checkable = false;
            resources.ApplyResources(this.button2, "button2");
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.buttonColor2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Blue;
            this.button3.Checkable = false;
            resources.ApplyResources(this.button3, "button3");
            this.button3.ForeColor = System.Drawing.Color.Black;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.buttonColor_Click);
            // 
            // groupBoxMicrophoneSettings
            // 
            this.groupBoxMicrophoneSettings.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxMicrophoneSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMicrophoneSettings.Controls.Add(this.listViewInputs);
            this.groupBoxMicrophoneSettings.Controls.Add(this.buttonDeleteInput);
            this.groupBoxMicrophoneSettings.Controls.Add(this.buttonAddInput);
            resources.ApplyResources(this.groupBoxMicrophoneSettings, "groupBoxMicrophoneSettings");
            this.groupBoxMicrophoneSettings.Name = "groupBoxMicrophoneSettings";
            this.groupBoxMicrophoneSettings.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxMicrophoneSettings.TabStop = false;
            // 
            // listViewInputs
            // 
            this.listViewInputs.AllowColumnReorder = true;
            this.listViewInputs.AutoArrange = false;
            this.listViewInputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderInput});
            resources.ApplyResources(this.listViewInputs, "listViewInputs");
            this.listViewInputs.FullRowSelect = true;
            this.listViewInputs.HideSelection = false;
            this.listViewInputs.MultiSelect = false;
            this.listViewInputs.Name = "listViewInputs";
            this.listViewInputs.ShowGroups = false;
            this.listViewInputs.UseCompatibleStateImageBehavior = false;
            // 
            // columnHeaderInput
            // 
            resources.ApplyResources(this.columnHeaderInput, "columnHeaderInput");
            // 
            // buttonDeleteInput
            // 
            resources.ApplyResources(this.buttonDeleteInput, "buttonDeleteInput");
            this.buttonDeleteInput.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonDeleteInput.Name = "buttonDeleteInput";
            this.toolTip.SetToolTip(this.buttonDeleteInput, resources.GetString("buttonDeleteInput.ToolTip"));
            this.buttonDeleteInput.Click += new System.EventHandler(this.buttonDeleteInput_Click);
            // 
            // buttonAddInput
            // 
            resources.ApplyResources(this.buttonAddInput, "buttonAddInput");
            this.buttonAddInput.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonAddInput.Name = "buttonAddInput";
            this.toolTip.SetToolTip(this.buttonAddInput, resources.GetString("buttonAddInput.ToolTip"));
            this.buttonAddInput.Click += new System.EventHandler(this.buttonAddInput_Click);
            // 
            // groupBoxSweepOptions1
            // 
            this.groupBoxSweepOptions1.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxSweepOptions1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxSweepOptions1.Controls.Add(this.labelWeightedRes);
            this.groupBoxSweepOptions1.Controls.Add(this.comboBoxRecordingMethod);
            resources.ApplyResources(this.groupBoxSweepOptions1, "groupBoxSweepOptions1");
            this.groupBoxSweepOptions1.Name = "groupBoxSweepOptions1";
            this.groupBoxSweepOptions1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxSweepOptions1.TabStop = false;
            // 
            // labelWeightedRes
            // 
            resources.ApplyResources(this.labelWeightedRes, "labelWeightedRes");
            this.labelWeightedRes.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelWeightedRes.BorderWidth = 1F;
            this.labelWeightedRes.Name = "labelWeightedRes";
            this.labelWeightedRes.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxRecordingMethod
            // 
            this.comboBoxRecordingMethod.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxRecordingMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxRecordingMethod, "comboBoxRecordingMethod");
            this.comboBoxRecordingMethod.FormattingEnabled = true;
            this.comboBoxRecordingMethod.Name = "comboBoxRecordingMethod";
            this.comboBoxRecordingMethod.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRecordingMethod_SelectionChangeCommitted);
            // 
            // checkBoxInformationBeforeTest
            // 
            resources.ApplyResources(this.checkBoxInformationBeforeTest, "checkBoxInformationBeforeTest");
            this.checkBoxInformationBeforeTest.ForeColor = System.Drawing.Color.White;
            this.checkBoxInformationBeforeTest.Name = "checkBoxInformationBeforeTest";
            this.checkBoxInformationBeforeTest.UseVisualStyleBackColor = true;
            this.checkBoxInformationBeforeTest.Click += new System.EventHandler(this.checkBoxInformationBeforeTest_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox1.Controls.Add(this.checkBoxViewAsGain);
            this.groupBox1.Controls.Add(this.scrollBarSmoothingLevel);
            this.groupBox1.Controls.Add(this.labelSmoothingLevel);
            this.groupBox1.Controls.Add(this.scrollBarMeasurementTime);
            this.groupBox1.Controls.Add(this.labelMeasurementTime);
            this.groupBox1.Controls.Add(this.labelDelay);
            this.groupBox1.Controls.Add(this.checkBoxInformationBeforeTest);
            this.groupBox1.Controls.Add(this.scrollBarDelay);
            this.groupBox1.Controls.Add(this.checkBoxContinuous);
            this.groupBox1.Controls.Add(this.scrollBarPreconditioning);
            this.groupBox1.Controls.Add(this.labelPreconditioning);
            this.groupBox1.Controls.Add(this.scrollBarStartFreq);
            this.groupBox1.Controls.Add(this.labelStartFreq);
            this.groupBox1.Controls.Add(this.scrollBarStopFreq);
            this.groupBox1.Controls.Add(this.labelStopFreq);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.labelSweepResolution_Click);
            // 
            // checkBoxViewAsGain
            // 
            resources.ApplyResources(this.checkBoxViewAsGain, "checkBoxViewAsGain");
            this.checkBoxViewAsGain.ForeColor = System.Drawing.Color.White;
            this.checkBoxViewAsGain.Name = "checkBoxViewAsGain";
            this.checkBoxViewAsGain.UseVisualStyleBackColor = true;
            this.checkBoxViewAsGain.Click += new System.EventHandler(this.checkBoxViewAsGain_Click);
            // 
            // scrollBarSmoothingLevel
            // 
            this.scrollBarSmoothingLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarSmoothingLevel, "scrollBarSmoothingLevel");
            this.scrollBarSmoothingLevel.ForeColor = System.Drawing.Color.White;
            this.scrollBarSmoothingLevel.LargeChange = 1;
            this.scrollBarSmoothingLevel.Maximum = 10;
            this.scrollBarSmoothingLevel.Name = "scrollBarSmoothingLevel";
            this.scrollBarSmoothingLevel.TabStop = true;
            this.scrollBarSmoothingLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarSmoothingLevel_Scroll);
            // 
            // labelSmoothingLevel
            // 
            resources.ApplyResources(this.labelSmoothingLevel, "labelSmoothingLevel");
            this.labelSmoothingLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelSmoothingLevel.BorderWidth = 1F;
            this.labelSmoothingLevel.Name = "labelSmoothingLevel";
            this.labelSmoothingLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarMeasurementTime
            // 
            this.scrollBarMeasurementTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarMeasurementTime, "scrollBarMeasurementTime");
            this.scrollBarMeasurementTime.ForeColor = System.Drawing.Color.White;
            this.scrollBarMeasurementTime.LargeChange = 5;
            this.scrollBarMeasurementTime.Maximum = 1200;
            this.scrollBarMeasurementTime.Minimum = 1;
            this.scrollBarMeasurementTime.Name = "scrollBarMeasurementTime";
            this.scrollBarMeasurementTime.TabStop = true;
            this.scrollBarMeasurementTime.Value = 10;
            this.scrollBarMeasurementTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarMeasurementTime_Scroll);
            // 
            // labelMeasurementTime
            // 
            resources.ApplyResources(this.labelMeasurementTime, "labelMeasurementTime");
            this.labelMeasurementTime.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelMeasurementTime.BorderWidth = 1F;
            this.labelMeasurementTime.Name = "labelMeasurementTime";
            this.labelMeasurementTime.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDelay
            // 
            resources.ApplyResources(this.labelDelay, "labelDelay");
            this.labelDelay.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelDelay.BorderWidth = 1F;
            this.labelDelay.Name = "labelDelay";
            this.labelDelay.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelDelay.Click += new System.EventHandler(this.labelStartFreq_Click);
            // 
            // scrollBarDelay
            // 
            this.scrollBarDelay.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarDelay, "scrollBarDelay");
            this.scrollBarDelay.ForeColor = System.Drawing.Color.White;
            this.scrollBarDelay.Maximum = 108;
            this.scrollBarDelay.Name = "scrollBarDelay";
            this.scrollBarDelay.TabStop = true;
            this.scrollBarDelay.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarDelay_Scroll);
            // 
            // checkBoxContinuous
            // 
            resources.ApplyResources(this.checkBoxContinuous, "checkBoxContinuous");
            this.checkBoxContinuous.ForeColor = System.Drawing.Color.White;
            this.checkBoxContinuous.Name = "checkBoxContinuous";
            this.checkBoxContinuous.UseVisualStyleBackColor = true;
            this.checkBoxContinuous.CheckedChanged += new System.EventHandler(this.checkBoxContinuous_CheckedChanged);
            this.checkBoxContinuous.Click += new System.EventHandler(this.checkBoxContinuous_Click);
            // 
            // scrollBarPreconditioning
            // 
            this.scrollBarPreconditioning.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarPreconditioning, "scrollBarPreconditioning");
            this.scrollBarPreconditioning.ForeColor = System.Drawing.Color.White;
            this.scrollBarPreconditioning.Maximum = 120;
            this.scrollBarPreconditioning.Name = "scrollBarPreconditioning";
            this.scrollBarPreconditioning.TabStop = true;
            this.scrollBarPreconditioning.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarPreconditioning_Scroll);
            // 
            // labelPreconditioning
            // 
            resources.ApplyResources(this.labelPreconditioning, "labelPreconditioning");
            this.labelPreconditioning.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelPreconditioning.BorderWidth = 1F;
            this.labelPreconditioning.Name = "labelPreconditioning";
            this.labelPreconditioning.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.labelPreconditioning.Click += new System.EventHandler(this.labelModificationValue_Click);
            // 
            // scrollBarStartFreq
            // 
            this.scrollBarStartFreq.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarStartFreq, "scrollBarStartFreq");
            this.scrollBarStartFreq.ForeColor = System.Drawing.Color.White;
            this.scrollBarStartFreq.LargeChange = 1;
            this.scrollBarStartFreq.Maximum = 176;
            this.scrollBarStartFreq.Minimum = 16;
            this.scrollBarStartFreq.Name = "scrollBarStartFreq";
            this.scrollBarStartFreq.TabStop = true;
            this.scrollBarStartFreq.Value = 16;
            this.scrollBarStartFreq.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarStartFreq_Scroll);
            // 
            // labelStartFreq
            // 
            resources.ApplyResources(this.labelStartFreq, "labelStartFreq");
            this.labelStartFreq.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelStartFreq.BorderWidth = 1F;
            this.labelStartFreq.Name = "labelStartFreq";
            this.labelStartFreq.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarStopFreq
            // 
            this.scrollBarStopFreq.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarStopFreq, "scrollBarStopFreq");
            this.scrollBarStopFreq.ForeColor = System.Drawing.Color.White;
            this.scrollBarStopFreq.LargeChange = 1;
            this.scrollBarStopFreq.Maximum = 176;
            this.scrollBarStopFreq.Minimum = 16;
            this.scrollBarStopFreq.Name = "scrollBarStopFreq";
            this.scrollBarStopFreq.TabStop = true;
            this.scrollBarStopFreq.Value = 176;
            this.scrollBarStopFreq.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarStopFreq_Scroll);
            // 
            // labelStopFreq
            // 
            resources.ApplyResources(this.labelStopFreq, "labelStopFreq");
            this.labelStopFreq.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelStopFreq.BorderWidth = 1F;
            this.labelStopFreq.Name = "labelStopFreq";
            this.labelStopFreq.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStimulus
            // 
            resources.ApplyResources(this.labelStimulus, "labelStimulus");
            this.labelStimulus.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelStimulus.BorderWidth = 1F;
            this.labelStimulus.Name = "labelStimulus";
            this.labelStimulus.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInputLevel
            // 
            resources.ApplyResources(this.labelInputLevel, "labelInputLevel");
            this.labelInputLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelInputLevel.BorderWidth = 1F;
            this.labelInputLevel.Name = "labelInputLevel";
            this.labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarInput
            // 
            this.scrollBarInput.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarInput, "scrollBarInput");
            this.scrollBarInput.ForeColor = System.Drawing.Color.White;
            this.scrollBarInput.LargeChange = 5;
            this.scrollBarInput.Minimum = 40;
            this.scrollBarInput.Name = "scrollBarInput";
            this.scrollBarInput.TabStop = true;
            this.scrollBarInput.Value = 70;
            this.scrollBarInput.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarInput_Scroll);
            // 
            // textBoxTestName
            // 
            this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxTestName, "textBoxTestName");
            this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTestName.Name = "textBoxTestName";
            this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxTestName.TextChanged += new System.EventHandler(this.textBoxTestName_TextChanged);
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, "labelTestName");
            this.labelTestName.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelTestName.BorderWidth = 1F;
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.button1, "button1");
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Red;
            this.button4.Checkable = false;
            resources.ApplyResources(this.button4, "button4");
            this.button4.ForeColor = System.Drawing.Color.Black;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // checkBoxUseOneThird
            // 
            resources.ApplyResources(this.checkBoxUseOneThird, "checkBoxUseOneThird");
            this.checkBoxUseOneThird.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseOneThird.Name = "checkBoxUseOneThird";
            this.checkBoxUseOneThird.UseVisualStyleBackColor = true;
            this.checkBoxUseOneThird.CheckedChanged += new System.EventHandler(this.checkBoxUseOneThird_CheckedChanged);
            // 
            // groupBoxDisplayOptionsLeft
            // 
            this.groupBoxDisplayOptionsLeft.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxDisplayOptionsLeft.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxDisplayOptionsLeft.Controls.Add(this.checkBoxShowPredictedCurve);
            resources.ApplyResources(this.groupBoxDisplayOptionsLeft, "groupBoxDisplayOptionsLeft");
            this.groupBoxDisplayOptionsLeft.Name = "groupBoxDisplayOptionsLeft";
            this.groupBoxDisplayOptionsLeft.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxDisplayOptionsLeft.TabStop = false;
            // 
            // checkBoxShowPredictedCurve
            // 
            resources.ApplyResources(this.checkBoxShowPredictedCurve, "checkBoxShowPredictedCurve");
            this.checkBoxShowPredictedCurve.ForeColor = System.Drawing.Color.White;
            this.checkBoxShowPredictedCurve.Name = "checkBoxShowPredictedCurve";
            this.checkBoxShowPredictedCurve.UseVisualStyleBackColor = true;
            this.checkBoxShowPredictedCurve.CheckedChanged += new System.EventHandler(this.comboBoxStimuli_SelectedIndexChanged);
            // 
            // groupBoxDisplayOptions
            // 
            this.groupBoxDisplayOptions.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxDisplayOptions.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxDisplayOptions.Controls.Add(this.labelDCR);
            this.groupBoxDisplayOptions.Controls.Add(this.checkBoxUseOneThird);
            this.groupBoxDisplayOptions.Controls.Add(this.dynamicCompressionRatioControl1);
            this.groupBoxDisplayOptions.Controls.Add(this.buttonDCR);
            this.groupBoxDisplayOptions.Controls.Add(this.checkBoxAnalyseAllWindow);
            this.groupBoxDisplayOptions.Controls.Add(this.labelPercentiles);
            this.groupBoxDisplayOptions.Controls.Add(this.percentileButtons);
            this.groupBoxDisplayOptions.Controls.Add(this.checkBoxHideMPO);
            this.groupBoxDisplayOptions.Controls.Add(this.checkBoxHideTarget);
            this.groupBoxDisplayOptions.Controls.Add(this.checkBoxShowPeaks);
            resources.ApplyResources(this.groupBoxDisplayOptions, "groupBoxDisplayOptions");
            this.groupBoxDisplayOptions.Name = "groupBoxDisplayOptions";
            this.groupBoxDisplayOptions.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxDisplayOptions.TabStop = false;
            // 
            // labelDCR
            // 
            this.labelDCR.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelDCR.BorderWidth = 1F;
            resources.ApplyResources(this.labelDCR, "labelDCR");
            this.labelDCR.Name = "labelDCR";
            this.labelDCR.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonDCR
            // 
            resources.ApplyResources(this.buttonDCR, "buttonDCR");
            this.buttonDCR.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonDCR.Name = "buttonDCR";
            this.buttonDCR.Click += new System.EventHandler(this.fittingButton_Click);
            // 
            // checkBoxAnalyseAllWindow
            // 
            resources.ApplyResources(this.checkBoxAnalyseAllWindow, "checkBoxAnalyseAllWindow");
            this.checkBoxAnalyseAllWindow.ForeColor = System.Drawing.Color.White;
            this.checkBoxAnalyseAllWindow.Name = "checkBoxAnalyseAllWindow";
            this.checkBoxAnalyseAllWindow.UseVisualStyleBackColor = true;
            this.checkBoxAnalyseAllWindow.CheckedChanged += new System.EventHandler(this.checkBoxAnalyseAtWindow_Click);
            // 
            // labelPercentiles
            // 
            resources.ApplyResources(this.labelPercentiles, "labelPercentiles");
            this.labelPercentiles.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelPercentiles.BorderWidth = 1F;
            this.labelPercentiles.Name = "labelPercentiles";
            this.labelPercentiles.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxHideMPO
            // 
            resources.ApplyResources(this.checkBoxHideMPO, "checkBoxHideMPO");
            this.checkBoxHideMPO.ForeColor = System.Drawing.Color.White;
            this.checkBoxHideMPO.Name = "checkBoxHideMPO";
            this.checkBoxHideMPO.UseVisualStyleBackColor = true;
            this.checkBoxHideMPO.CheckedChanged += new System.EventHandler(this.checkBoxHideMPO_CheckedChanged);
            // 
            // checkBoxHideTarget
            // 
            resources.ApplyResources(this.checkBoxHideTarget, "checkBoxHideTarget");
            this.checkBoxHideTarget.ForeColor = System.Drawing.Color.White;
            this.checkBoxHideTarget.Name = "checkBoxHideTarget";
            this.checkBoxHideTarget.UseVisualStyleBackColor = true;
            this.checkBoxHideTarget.CheckedChanged += new System.EventHandler(this.checkBoxSweptTest_Click);
            // 
            // checkBoxShowPeaks
            // 
            resources.ApplyResources(this.checkBoxShowPeaks, "checkBoxShowPeaks");
            this.checkBoxShowPeaks.ForeColor = System.Drawing.Color.White;
            this.checkBoxShowPeaks.Name = "checkBoxShowPeaks";
            this.checkBoxShowPeaks.UseVisualStyleBackColor = true;
            this.checkBoxShowPeaks.CheckedChanged += new System.EventHandler(this.checkBoxShowPeaks1_CheckedChanged);
            // 
            // menuGroupBoxMicrophoneSettings
            // 
            this.menuGroupBoxMicrophoneSettings.CaptionAlignment = System.Drawing.StringAlignment.Center;
            this.menuGroupBoxMicrophoneSettings.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.menuGroupBoxMicrophoneSettings.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
            this.menuGroupBoxMicrophoneSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBox1);
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBoxSweepOptions1);
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBoxDisplayOptions);
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBoxMicrophoneSettings);
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBoxDisplayOptionsLeft);
            this.menuGroupBoxMicrophoneSettings.Controls.Add(this.groupBoxColors);
            resources.ApplyResources(this.menuGroupBoxMicrophoneSettings, "menuGroupBoxMicrophoneSettings");
            this.menuGroupBoxMicrophoneSettings.ForeColor = System.Drawing.Color.White;
            this.menuGroupBoxMicrophoneSettings.HideControlsInCaption = false;
            this.menuGroupBoxMicrophoneSettings.Name = "menuGroupBoxMicrophoneSettings";
            this.menuGroupBoxMicrophoneSettings.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.menuGroupBoxMicrophoneSettings_Collapsed);
            this.menuGroupBoxMicrophoneSettings.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.menuGroupBoxMicrophoneSettings_Expanded);
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.checkBoxUseIntensityBooster2);
            this.panelInput.Controls.Add(this.checkBoxUseIntensityBooster);
            this.panelInput.Controls.Add(this.checkBoxUseIntensityBooster3);
            this.panelInput.Controls.Add(this.labelInputLevel);
            this.panelInput.Controls.Add(this.stimulusList);
            this.panelInput.Controls.Add(this.scrollBarInput);
            this.panelInput.Controls.Add(this.labelStimulus);
            resources.ApplyResources(this.panelInput, "panelInput");
            this.panelInput.Name = "panelInput";
            this.panelInput.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // checkBoxUseIntensityBooster2
            // 
            resources.ApplyResources(this.checkBoxUseIntensityBooster2, "checkBoxUseIntensityBooster2");
            this.checkBoxUseIntensityBooster2.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseIntensityBooster2.Name = "checkBoxUseIntensityBooster2";
            this.checkBoxUseIntensityBooster2.UseVisualStyleBackColor = false;
            this.checkBoxUseIntensityBooster2.Click += new System.EventHandler(this.checkBoxUseIntensityBooster2_CheckedChanged_1);
            // 
            // checkBoxUseIntensityBooster
            // 
            resources.ApplyResources(this.checkBoxUseIntensityBooster, "checkBoxUseIntensityBooster");
            this.checkBoxUseIntensityBooster.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseIntensityBooster.Name = "checkBoxUseIntensityBooster";
            this.checkBoxUseIntensityBooster.UseVisualStyleBackColor = false;
            this.checkBoxUseIntensityBooster.Click += new System.EventHandler(this.ClearIntensityBooster);
            // 
            // checkBoxUseIntensityBooster3
            // 
            resources.ApplyResources(this.checkBoxUseIntensityBooster3, "checkBoxUseIntensityBooster3");
            this.checkBoxUseIntensityBooster3.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseIntensityBooster3.Name = "checkBoxUseIntensityBooster3";
            this.checkBoxUseIntensityBooster3.UseVisualStyleBackColor = false;
            this.checkBoxUseIntensityBooster3.Click += new System.EventHandler(this.checkBoxUseIntensityBooster3_CheckedChanged);
            // 
            // stimulusList
            // 
            this.stimulusList.BackColor = System.Drawing.SystemColors.Control;
            this.stimulusList.CustomSoundFile = "";
            this.stimulusList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.stimulusList, "stimulusList");
            this.stimulusList.FormattingEnabled = true;
            this.stimulusList.Name = "stimulusList";
            this.stimulusList.SelectedStimulus = REMCommon.StimulusType.CustomSound;
            this.stimulusList.SelectionChangeCommitted += new System.EventHandler(this.prog_clickj);
            // 
            // dynamicCompressionRatioControl1
            // 
            this.dynamicCompressionRatioControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.dynamicCompressionRatioControl1, "dynamicCompressionRatioControl1");
            this.dynamicCompressionRatioControl1.Name = "dynamicCompressionRatioControl1";
            // 
            // percentileButtons
            // 
            this.percentileButtons.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.percentileButtons, "percentileButtons");
            this.percentileButtons.Name = "percentileButtons";
            this.percentileButtons.Percentiles = ((System.Collections.Generic.List<int>)(resources.GetObject("percentileButtons.Percentiles")));
            // 
            // SettingsCommonDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.panelInput);
            this.Controls.Add(this.menuGroupBoxMicrophoneSettings);
            this.Controls.Add(this.textBoxTestName);
            this.Controls.Add(this.labelTestName);
            this.DoubleBuffered = true;
            this.Name = "SettingsCommonDialog";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.menuGroupBoxMicrophoneSettings_Load);
            this.groupBoxColors.ResumeLayout(false);
            this.groupBoxMicrophoneSettings.ResumeLayout(false);
            this.groupBoxSweepOptions1.ResumeLayout(false);
            this.groupBoxSweepOptions1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDisplayOptionsLeft.ResumeLayout(false);
            this.groupBoxDisplayOptionsLeft.PerformLayout();
            this.groupBoxDisplayOptions.ResumeLayout(false);
            this.groupBoxDisplayOptions.PerformLayout();
            this.menuGroupBoxMicrophoneSettings.ResumeLayout(false);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZenveNo.UI.GroupBox groupBox1;
        private ZenveNo.UI.Label labelInputLevel;
        private ZenveNo.UI.SetupScrollBar scrollBarInput;
        private ZenveNo.UI.Label labelStimulus;
        private ZenveNo.UI.SetupScrollBar scrollBarStartFreq;
        private ZenveNo.UI.Label labelStartFreq;
        private ZenveNo.UI.SetupScrollBar scrollBarStopFreq;
        private ZenveNo.UI.Label labelStopFreq;
        private ZenveNo.UI.SetupScrollBar scrollBarPreconditioning;
        private ZenveNo.UI.Label labelPreconditioning;
        private ZenveNo.UI.Label labelDelay;
        private ZenveNo.UI.SetupScrollBar scrollBarDelay;
        private ZenveNo.UI.CheckBox checkBoxContinuous;
        private ZenveNo.UI.GroupBox groupBoxSweepOptions1;
        private ZenveNo.UI.CheckBox checkBoxInformationBeforeTest;
        private ZenveNo.UI.Label labelWeightedRes;
        private ZenveNo.UI.ComboBox comboBoxRecordingMethod;
        private ZenveNo.UI.GroupBox groupBoxMicrophoneSettings;
        private ZenveNo.UI.Button buttonAddInput;
        private ZenveNo.UI.Button buttonDeleteInput;
        private ZenveNo.UI.ListView listViewInputs;
        private System.Windows.Forms.ColumnHeader columnHeaderInput;
        private ZenveNo.UI.GroupBox groupBoxColors;
        private ZenveNo.UI.TestButton button1;
        private ZenveNo.UI.TestButton button4;
        private ZenveNo.UI.TestButton button2;
        private ZenveNo.UI.TestButton button3;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private StimulusList stimulusList;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.GroupBox groupBoxDisplayOptionsLeft;
        private ZenveNo.UI.CheckBox checkBoxShowPredictedCurve;
        private ZenveNo.UI.SetupScrollBar scrollBarMeasurementTime;
        private ZenveNo.UI.Label labelMeasurementTime;
        private ZenveNo.UI.SetupScrollBar scrollBarSmoothingLevel;
        private ZenveNo.UI.Label labelSmoothingLevel;
        private ZenveNo.UI.GroupBox groupBoxDisplayOptions;
        private ZenveNo.UI.CheckBox checkBoxShowPeaks;
        internal ZenveNo.UI.Label labelTestName;
        internal ZenveNo.UI.TextBox textBoxTestName;
        private ZenveNo.UI.CheckBox checkBoxHideTarget;
        private ZenveNo.UI.CheckBox checkBoxHideMPO;
        private ZenveNo.UI.CheckBox checkBoxViewAsGain;
        private ZenveNo.UI.MenuGroupBox menuGroupBoxMicrophoneSettings;
        private ZenveNo.UI.Panel panelInput;
        private ZenveNo.UI.CheckBox checkBoxAnalyseAllWindow;
        private ZenveNo.UI.Label labelPercentiles;
        private PercentileButtons percentileButtons;
        private ZenveNo.UI.Button buttonDCR;
        private DynamicCompressionRatioControl dynamicCompressionRatioControl1;
        private ZenveNo.UI.CheckBox checkBoxUseOneThird;
        private ZenveNo.UI.Label labelDCR;
        private ZenveNo.UI.CheckBox checkBoxUseIntensityBooster2;
        private ZenveNo.UI.CheckBox checkBoxUseIntensityBooster;
        private ZenveNo.UI.CheckBox checkBoxUseIntensityBooster3;
    }
}
