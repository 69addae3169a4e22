namespace ZALNERO.HIT.SettingsUI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using ZenveNo.UI;

    using Button = ZenveNo.UI.Button;
    using CheckBox = ZenveNo.UI.CheckBox;
    using ComboBox = ZenveNo.UI.ComboBox;
    using GroupBox = ZenveNo.UI.GroupBox;
    using Label = ZenveNo.UI.Label;
    using RadioButton = ZenveNo.UI.RadioButton;
    using TextBox = ZenveNo.UI.TextBox;

    partial class GeneralSettings
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(GeneralSettings));

            this.gbUserInterFace = new GroupBox();
            this.sbDeviation = new SetupScrollBar();
            this.lDeviation = new Label();
            this.sbModulationRate = new SetupScrollBar();
            this.lModulationRate = new Label();
            this.gbNoise = new GroupBox();
            this.cbShowNoiseWarning = new CheckBox();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.btnRestore = new Button();
            this.gbSoundFileFolder = new GroupBox();
            this.lLocation = new Label();
            this.tbLocation = new TextBox();
            this.btnBrowse = new Button();
            this.fbdPath = new System.Windows.Forms.FolderBrowserDialog();
            this.gbTestBox = new GroupBox();
            this.rbTestBoxICT = new RadioButton();
            this.rbTestBoxEar = new RadioButton();
            this.gbOutsideLimits = new GroupBox();
            this.cbShowLimitsWarning = new CheckBox();
            this.gbBattery = new GroupBox();
            this.cbBatteries = new ComboBox();
            this.lImpedance = new Label();
            this.lVoltage = new Label();
            this.lBatteryName = new Label();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.gbReference = new GroupBox();
            this.rbReferenceMicrphone = new RadioButton();
            this.rbReferenceCoupler = new RadioButton();
            this.gbAutocolor = new GroupBox();
            this.cbAdvancedGridlines = new CheckBox();
            this.cbAutocolor = new CheckBox();
            this.btnIcons = new Button();
            this.gbPhoneAndIl = new GroupBox();
            this.cbSetHITAsSelectedModuleInIMC = new CheckBox();
            this.gbSkull_Sim = new GroupBox();
            this.cbShowSkullSetupDeviceInstruction = new CheckBox();
            this.gbUserInterFace.SuspendLayout();
            this.gbNoise.SuspendLayout();
            this.gbSoundFileFolder.SuspendLayout();
            this.gbTestBox.SuspendLayout();
            this.gbOutsideLimits.SuspendLayout();
            this.gbBattery.SuspendLayout();
            this.gbReference.SuspendLayout();
            this.gbAutocolor.SuspendLayout();
            this.gbPhoneAndIl.SuspendLayout();
            this.gbSkull_Sim.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbUserInterFace
            // 
            this.gbUserInterFace.CaptionFormat = Wrap.Normal;
            this.gbUserInterFace.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbUserInterFace.Controls.Add(this.sbDeviation);
            this.gbUserInterFace.Controls.Add(this.lDeviation);
            this.gbUserInterFace.Controls.Add(this.sbModulationRate);
            this.gbUserInterFace.Controls.Add(this.lModulationRate);
            resources.ApplyResources(this.gbUserInterFace, "gbUserInterFace");
            this.gbUserInterFace.MakeRoomForImage = false;
            this.gbUserInterFace.Name = "gbUserInterFace";
            this.gbUserInterFace.TabStop = false;
            // 
            // sbDeviation
            // 
            this.sbDeviation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sbDeviation, "sbDeviation");
            this.sbDeviation.ForeColor = System.Drawing.Color.White;
            this.sbDeviation.LargeChange = 50;
            this.sbDeviation.Maximum = 1000;
            this.sbDeviation.Name = "sbDeviation";
            this.sbDeviation.TabStop = true;
            this.sbDeviation.Scroll += new ScrollEventHandler(this.OnDeviationScroll);
            // 
            // lDeviation
            // 
            resources.ApplyResources(this.lDeviation, "lDeviation");
            this.lDeviation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lDeviation.BorderWidth = 1F;
            this.lDeviation.Name = "lDeviation";
            this.lDeviation.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // sbModulationRate
            // 
            this.sbModulationRate.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sbModulationRate, "sbModulationRate");
            this.sbModulationRate.ForeColor = System.Drawing.Color.White;
            this.sbModulationRate.LargeChange = 50;
            this.sbModulationRate.Maximum = 1000;
            this.sbModulationRate.Name = "sbModulationRate";
            this.sbModulationRate.TabStop = true;
            this.sbModulationRate.Scroll += new ScrollEventHandler(this.OnModulationRateScroll);
            // 
            // lModulationRate
            // 
            resources.ApplyResources(this.lModulationRate, "lModulationRate");
            this.lModulationRate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lModulationRate.BorderWidth = 1F;
            this.lModulationRate.Name = "lModulationRate";
            this.lModulationRate.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbNoise
            // 
            this.gbNoise.CaptionFormat = Wrap.Normal;
            this.gbNoise.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbNoise.Controls.Add(this.cbShowNoiseWarning);
            resources.ApplyResources(this.gbNoise, "gbNoise");
            this.gbNoise.MakeRoomForImage = false;
            this.gbNoise.Name = "gbNoise";
            this.gbNoise.TabStop = false;
            // 
            // cbShowNoiseWarning
            // 
            resources.ApplyResources(this.cbShowNoiseWarning, "cbShowNoiseWarning");
            this.cbShowNoiseWarning.ForeColor = System.Drawing.Color.White;
            this.cbShowNoiseWarning.Name = "cbShowNoiseWarning";
            this.cbShowNoiseWarning.UseVisualStyleBackColor = true;
            this.cbShowNoiseWarning.CheckedChanged += new System.EventHandler(this.OnShowNoiseWarningCheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.OnCancelClicked);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.OnOkClicked);
            // 
            // btnRestore
            // 
            this.btnRestore.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            // 
            // gbSoundFileFolder
            // 
            this.gbSoundFileFolder.CaptionFormat = Wrap.Normal;
            this.gbSoundFileFolder.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbSoundFileFolder.Controls.Add(this.lLocation);
            this.gbSoundFileFolder.Controls.Add(this.tbLocation);
            this.gbSoundFileFolder.Controls.Add(this.btnBrowse);
            resources.ApplyResources(this.gbSoundFileFolder, "gbSoundFileFolder");
            this.gbSoundFileFolder.MakeRoomForImage = false;
            this.gbSoundFileFolder.Name = "gbSoundFileFolder";
            this.gbSoundFileFolder.TabStop = false;
            // 
            // lLocation
            // 
            resources.ApplyResources(this.lLocation, "lLocation");
            this.lLocation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lLocation.BorderWidth = 1F;
            this.lLocation.Name = "lLocation";
            this.lLocation.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbLocation
            // 
            this.tbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.tbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.tbLocation, "tbLocation");
            this.tbLocation.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.tbLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.TextBackColor = System.Drawing.SystemColors.Window;
            this.tbLocation.TextChanged += new System.EventHandler(this.OnLocationTextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.OnBrowseClicked);
            // 
            // gbTestBox
            // 
            this.gbTestBox.CaptionFormat = Wrap.Normal;
            this.gbTestBox.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbTestBox.Controls.Add(this.rbTestBoxEar);
            this.gbTestBox.Controls.Add(this.rbTestBoxICT);
            resources.ApplyResources(this.gbTestBox, "gbTestBox");
            this.gbTestBox.MakeRoomForImage = false;
            this.gbTestBox.Name = "gbTestBox";
            this.gbTestBox.TabStop = false;
            // 
            // rbTestBoxICT
            // 
            resources.ApplyResources(this.rbTestBoxICT, "rbTestBoxICT");
            this.rbTestBoxICT.ForeColor = System.Drawing.Color.White;
            this.rbTestBoxICT.Name = "rbTestBoxICT";
            this.rbTestBoxICT.TabStop = true;
            this.rbTestBoxICT.UseVisualStyleBackColor = true;
            this.rbTestBoxICT.CheckedChanged += new System.EventHandler(this.OnICTCheckedChanged);
            // 
            // rbTestBoxEar
            // 
            resources.ApplyResources(this.rbTestBoxEar, "rbTestBoxEar");
            this.rbTestBoxEar.ForeColor = System.Drawing.Color.White;
            this.rbTestBoxEar.Name = "rbTestBoxEar";
            this.rbTestBoxEar.TabStop = true;
            this.rbTestBoxEar.UseVisualStyleBackColor = true;
            this.rbTestBoxEar.CheckedChanged += new System.EventHandler(this.OnEarCheckedChanged);
            // 
            // gbOutsideLimits
            // 
            this.gbOutsideLimits.CaptionFormat = Wrap.Normal;
            this.gbOutsideLimits.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbOutsideLimits.Controls.Add(this.cbShowLimitsWarning);
            resources.ApplyResources(this.gbOutsideLimits, "gbOutsideLimits");
            this.gbOutsideLimits.MakeRoomForImage = false;
            this.gbOutsideLimits.Name = "gbOutsideLimits";
            this.gbOutsideLimits.TabStop = false;
            // 
            // cbShowLimitsWarning
            // 
            resources.ApplyResources(this.cbShowLimitsWarning, "cbShowLimitsWarning");
            this.cbShowLimitsWarning.ForeColor = System.Drawing.Color.White;
            this.cbShowLimitsWarning.Name = "cbShowLimitsWarning";
            this.cbShowLimitsWarning.UseVisualStyleBackColor = true;
            this.cbShowLimitsWarning.CheckedChanged += new System.EventHandler(this.OnShowLimitsWarningCheckedChanged);
            // 
            // gbBattery
            // 
            this.gbBattery.CaptionFormat = Wrap.Normal;
            this.gbBattery.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbBattery.Controls.Add(this.cbBatteries);
            this.gbBattery.Controls.Add(this.lImpedance);
            this.gbBattery.Controls.Add(this.lVoltage);
            this.gbBattery.Controls.Add(this.lBatteryName);
            this.gbBattery.Controls.Add(this.btnRemove);
            this.gbBattery.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.gbBattery, "gbBattery");
            this.gbBattery.MakeRoomForImage = false;
            this.gbBattery.Name = "gbBattery";
            this.gbBattery.TabStop = false;
            // 
            // cbBatteries
            // 
            this.cbBatteries.BackColor = System.Drawing.SystemColors.Control;
            this.cbBatteries.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cbBatteries, "cbBatteries");
            this.cbBatteries.FormattingEnabled = true;
            this.cbBatteries.Name = "cbBatteries";
            this.cbBatteries.SelectedIndexChanged += new System.EventHandler(this.OnBatteriesSelectedIndexChanged);
            // 
            // lImpedance
            // 
            resources.ApplyResources(this.lImpedance, "lImpedance");
            this.lImpedance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lImpedance.BorderWidth = 1F;
            this.lImpedance.Name = "lImpedance";
            this.lImpedance.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lVoltage
            // 
            resources.ApplyResources(this.lVoltage, "lVoltage");
            this.lVoltage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lVoltage.BorderWidth = 1F;
            this.lVoltage.Name = "lVoltage";
            this.lVoltage.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lBatteryName
            // 
            resources.ApplyResources(this.lBatteryName, "lBatteryName");
            this.lBatteryName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lBatteryName.BorderWidth = 1F;
            this.lBatteryName.Name = "lBatteryName";
            this.lBatteryName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnRemove
            // 
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.OnRemoveClicked);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.OnAddClicked);
            // 
            // gbReference
            // 
            this.gbReference.CaptionFormat = Wrap.Normal;
            this.gbReference.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbReference.Controls.Add(this.rbReferenceCoupler);
            this.gbReference.Controls.Add(this.rbReferenceMicrphone);
            resources.ApplyResources(this.gbReference, "gbReference");
            this.gbReference.MakeRoomForImage = false;
            this.gbReference.Name = "gbReference";
            this.gbReference.TabStop = false;
            // 
            // rbReferenceMicrphone
            // 
            resources.ApplyResources(this.rbReferenceMicrphone, "rbReferenceMicrphone");
            this.rbReferenceMicrphone.ForeColor = System.Drawing.Color.White;
            this.rbReferenceMicrphone.Name = "rbReferenceMicrphone";
            this.rbReferenceMicrphone.TabStop = true;
            this.rbReferenceMicrphone.UseVisualStyleBackColor = true;
            this.rbReferenceMicrphone.CheckedChanged += new System.EventHandler(this.OnReferenceMicrophoneCheckedChanged);
            // 
            // rbReferenceCoupler
            // 
            resources.ApplyResources(this.rbReferenceCoupler, "rbReferenceCoupler");
            this.rbReferenceCoupler.ForeColor = System.Drawing.Color.White;
            this.rbReferenceCoupler.Name = "rbReferenceCoupler";
            this.rbReferenceCoupler.TabStop = true;
            this.rbReferenceCoupler.UseVisualStyleBackColor = true;
            this.rbReferenceCoupler.CheckedChanged += new System.EventHandler(this.OnReferenceCouplerCheckedChanged);
            // 
            // gbAutocolor
            // 
            this.gbAutocolor.CaptionFormat = Wrap.Normal;
            this.gbAutocolor.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbAutocolor.Controls.Add(this.cbAdvancedGridlines);
            this.gbAutocolor.Controls.Add(this.cbAutocolor);
            resources.ApplyResources(this.gbAutocolor, "gbAutocolor");
            this.gbAutocolor.MakeRoomForImage = false;
            this.gbAutocolor.Name = "gbAutocolor";
            this.gbAutocolor.TabStop = false;
            // 
            // cbAdvancedGridlines
            // 
            resources.ApplyResources(this.cbAdvancedGridlines, "cbAdvancedGridlines");
            this.cbAdvancedGridlines.ForeColor = System.Drawing.Color.White;
            this.cbAdvancedGridlines.Name = "cbAdvancedGridlines";
            this.cbAdvancedGridlines.UseVisualStyleBackColor = true;
            this.cbAdvancedGridlines.CheckedChanged += new System.EventHandler(this.OnAdvancedGridlinesCheckedChanged);
            // 
            // cbAutocolor
            // 
            resources.ApplyResources(this.cbAutocolor, "cbAutocolor");
            this.cbAutocolor.ForeColor = System.Drawing.Color.White;
            this.cbAutocolor.Name = "cbAutocolor";
            this.cbAutocolor.UseVisualStyleBackColor = true;
            this.cbAutocolor.CheckedChanged += new System.EventHandler(this.OnAutocolorCheckedChanged);
            // 
            // btnIcons
            // 
            this.btnIcons.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnIcons, "btnIcons");
            this.btnIcons.Name = "btnIcons";
            this.btnIcons.Click += new System.EventHandler(this.OnIconsClick);
            // 
            // gbPhoneAndIl
            // 
            this.gbPhoneAndIl.CaptionFormat = Wrap.Normal;
            this.gbPhoneAndIl.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbPhoneAndIl.Controls.Add(this.cbSetHITAsSelectedModuleInIMC);
            resources.ApplyResources(this.gbPhoneAndIl, "gbPhoneAndIl");
            this.gbPhoneAndIl.MakeRoomForImage = false;
            this.gbPhoneAndIl.Name = "gbPhoneAndIl";
            this.gbPhoneAndIl.TabStop = false;
            // 
            // cbSetHITAsSelectedModuleInIMC
            // 
            resources.ApplyResources(this.cbSetHITAsSelectedModuleInIMC, "cbSetHITAsSelectedModuleInIMC");
            this.cbSetHITAsSelectedModuleInIMC.ForeColor = System.Drawing.Color.White;
            this.cbSetHITAsSelectedModuleInIMC.Name = "cbSetHITAsSelectedModuleInIMC";
            this.cbSetHITAsSelectedModuleInIMC.UseVisualStyleBackColor = true;
            this.cbSetHITAsSelectedModuleInIMC.CheckedChanged += new System.EventHandler(this.OnSetHITAsSelectedModuleInIMCCheckedChanged);
            // 
            // gbSkull_Sim
            // 
            this.gbSkull_Sim.CaptionFormat = Wrap.Normal;
            this.gbSkull_Sim.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbSkull_Sim.Controls.Add(this.cbShowSkullSetupDeviceInstruction);
            resources.ApplyResources(this.gbSkull_Sim, "gbSkull_Sim");
            this.gbSkull_Sim.MakeRoomForImage = false;
            this.gbSkull_Sim.Name = "gbSkull_Sim";
            this.gbSkull_Sim.TabStop = false;
            // 
            // cbShowSkullSetupDeviceInstruction
            // 
            resources.ApplyResources(this.cbShowSkullSetupDeviceInstruction, "cbShowSkullSetupDeviceInstruction");
            this.cbShowSkullSetupDeviceInstruction.ForeColor = System.Drawing.Color.White;
            this.cbShowSkullSetupDeviceInstruction.Name = "cbShowSkullSetupDeviceInstruction";
            this.cbShowSkullSetupDeviceInstruction.UseVisualStyleBackColor = true;
            this.cbShowSkullSetupDeviceInstruction.CheckedChanged += new System.EventHandler(this.OnShowSkullSetupDeviceInstructionsCheckedChanged);
            // 
            // GeneralSettings
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbSkull_Sim);
            this.Controls.Add(this.gbPhoneAndIl);
            this.Controls.Add(this.btnIcons);
            this.Controls.Add(this.gbAutocolor);
            this.Controls.Add(this.gbReference);
            this.Controls.Add(this.gbBattery);
            this.Controls.Add(this.gbOutsideLimits);
            this.Controls.Add(this.gbTestBox);
            this.Controls.Add(this.gbSoundFileFolder);
            this.Controls.Add(this.gbUserInterFace);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbNoise);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneralSettings";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.gbUserInterFace.ResumeLayout(false);
            this.gbUserInterFace.PerformLayout();
            this.gbNoise.ResumeLayout(false);
            this.gbNoise.PerformLayout();
            this.gbSoundFileFolder.ResumeLayout(false);
            this.gbSoundFileFolder.PerformLayout();
            this.gbTestBox.ResumeLayout(false);
            this.gbTestBox.PerformLayout();
            this.gbOutsideLimits.ResumeLayout(false);
            this.gbOutsideLimits.PerformLayout();
            this.gbBattery.ResumeLayout(false);
            this.gbBattery.PerformLayout();
            this.gbReference.ResumeLayout(false);
            this.gbReference.PerformLayout();
            this.gbAutocolor.ResumeLayout(false);
            this.gbAutocolor.PerformLayout();
            this.gbPhoneAndIl.ResumeLayout(false);
            this.gbPhoneAndIl.PerformLayout();
            this.gbSkull_Sim.ResumeLayout(false);
            this.gbSkull_Sim.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private GroupBox gbUserInterFace;

        private SetupScrollBar sbDeviation;

        private Label lDeviation;

        private SetupScrollBar sbModulationRate;

        private Label lModulationRate;

        private GroupBox gbNoise;

        private CheckBox cbShowNoiseWarning;

        private Button btnCancel;

        private Button btnOk;

        private Button btnRestore;

        private GroupBox gbSoundFileFolder;

        private Label lLocation;

        private TextBox tbLocation;

        private Button btnBrowse;

        private System.Windows.Forms.FolderBrowserDialog fbdPath;

        private GroupBox gbTestBox;

        private RadioButton rbTestBoxICT;

        private RadioButton rbTestBoxEar;

        private GroupBox gbOutsideLimits;

        private CheckBox cbShowLimitsWarning;

        private GroupBox gbBattery;

        private Label lImpedance;

        private Label lVoltage;

        private Label lBatteryName;

        private Button btnRemove;

        private Button btnAdd;

        private ComboBox cbBatteries;

        private GroupBox gbReference;

        private RadioButton rbReferenceMicrphone;

        private RadioButton rbReferenceCoupler;

        private GroupBox gbAutocolor;

        private CheckBox cbAutocolor;

        private Button btnIcons;

        private CheckBox cbAdvancedGridlines;
        private GroupBox gbPhoneAndIl;
        private GroupBox gbSkull_Sim;
        private CheckBox cbSetHITAsSelectedModuleInIMC;
        private CheckBox cbShowSkullSetupDeviceInstruction;
    }
}
