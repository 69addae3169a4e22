namespace ZALNERO.AUD.SettingsUI
{
    partial class GeneralSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALNERO.AUD.SettingsUI.GeneralSettings));
            this.grp_symSchemes = new ZenveNo.UI.GroupBox();
            this.btnImportSymbols = new ZenveNo.UI.Button();
            this.btnExportSymbols = new ZenveNo.UI.Button();
            this.btnNewScheme = new ZenveNo.UI.Button();
            this.btnDeleteSymScheme = new ZenveNo.UI.Button();
            this.btnEditScheme = new ZenveNo.UI.Button();
            this.cbo_symSch = new ZenveNo.UI.ComboBox();
            this.btnOk = new ZenveNo.UI.Button();
            this.btnCancel = new ZenveNo.UI.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.grp_akuWinCompatibility = new ZenveNo.UI.GroupBox();
            this.checkBoxSaveIPasAC = new ZenveNo.UI.CheckBox();
            this.checkBoxAkuWin = new ZenveNo.UI.CheckBox();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.btnTransfPrintLogo = new ZenveNo.UI.Button();
            this.btnTransferSymbols = new ZenveNo.UI.Button();
            this.grpCopyPanle = new ZenveNo.UI.GroupBox();
            this.btnDiscredCopy = new ZenveNo.UI.Button();
            this.txt_copyName = new ZenveNo.UI.TextBox();
            this.lbl_source = new ZenveNo.UI.Label();
            this.lbl_write = new ZenveNo.UI.Label();
            this.btnCopy = new ZenveNo.UI.Button();
            this.cbo_editSource = new ZenveNo.UI.ComboBox();
            this.grp_toneStandard = new ZenveNo.UI.GroupBox();
            this.cbo_toneStandard = new ZenveNo.UI.ComboBox();
            this.lbl_toneStandard = new ZenveNo.UI.Label();
            this.cbo_speechStandard = new ZenveNo.UI.ComboBox();
            this.grp_speechStandard = new ZenveNo.UI.GroupBox();
            this.lbl_stdSpeech = new ZenveNo.UI.Label();
            this.cboFilterMode = new ZenveNo.UI.ComboBox();
            this.lbl_filterMode = new ZenveNo.UI.Label();
            this.grpPrintSettings = new ZenveNo.UI.GroupBox();
            this.flowPanel1 = new ZenveNo.UI.FlowPanel();
            this.grp_symSchemes.SuspendLayout();
            this.grp_akuWinCompatibility.SuspendLayout();
            this.grpCopyPanle.SuspendLayout();
            this.grp_toneStandard.SuspendLayout();
            this.grp_speechStandard.SuspendLayout();
            this.grpPrintSettings.SuspendLayout();
            this.flowPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_symSchemes
            // 
            this.grp_symSchemes.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grp_symSchemes.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grp_symSchemes.Controls.Add(this.btnImportSymbols);
            this.grp_symSchemes.Controls.Add(this.btnExportSymbols);
            this.grp_symSchemes.Controls.Add(this.btnNewScheme);
            this.grp_symSchemes.Controls.Add(this.btnDeleteSymScheme);
            this.grp_symSchemes.Controls.Add(this.btnEditScheme);
            this.grp_symSchemes.Controls.Add(this.cbo_symSch);
            resources.ApplyResources(this.grp_symSchemes, "grp_symSchemes");
            this.grp_symSchemes.MakeRoomForImage = false;
            this.grp_symSchemes.Name = "grp_symSchemes";
            this.grp_symSchemes.TabStop = false;
            this.grp_symSchemes.UseCompatibleTextRendering = true;
            // 
            // btnImportSymbols
            // 
            this.btnImportSymbols.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnImportSymbols, "btnImportSymbols");
            this.btnImportSymbols.Name = "btnImportSymbols";
            this.btnImportSymbols.Click += new System.EventHandler(this.btn_importSymbols_Click);
            // 
            // btnExportSymbols
            // 
            this.btnExportSymbols.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnExportSymbols, "btnExportSymbols");
            this.btnExportSymbols.Name = "btnExportSymbols";
            this.btnExportSymbols.Click += new System.EventHandler(this.btn_exportSymbols_Click);
            // 
            // btnNewScheme
            // 
            this.btnNewScheme.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnNewScheme, "btnNewScheme");
            this.btnNewScheme.Name = "btnNewScheme";
            this.btnNewScheme.Click += new System.EventHandler(this.btnNewScheme_Click);
            // 
            // btnDeleteSymScheme
            // 
            this.btnDeleteSymScheme.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnDeleteSymScheme, "btnDeleteSymScheme");
            this.btnDeleteSymScheme.Name = "btnDeleteSymScheme";
            this.btnDeleteSymScheme.Click += new System.EventHandler(this.btn_delSelectedSch_Click);
            // 
            // btnEditScheme
            // 
            this.btnEditScheme.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnEditScheme, "btnEditScheme");
            this.btnEditScheme.Name = "btnEditScheme";
            this.btnEditScheme.Click += new System.EventHandler(this.btnEditSelectedSch_Click);
            // 
            // cbo_symSch
            // 
            this.cbo_symSch.BackColor = System.Drawing.SystemColors.Control;
            this.cbo_symSch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cbo_symSch, "cbo_symSch");
            this.cbo_symSch.FormattingEnabled = true;
            this.cbo_symSch.Name = "cbo_symSch";
            this.cbo_symSch.SelectedIndexChanged += new System.EventHandler(this.cbo_editSource_SelectedIndexChanged);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            // 
            // grp_akuWinCompatibility
            // 
            this.grp_akuWinCompatibility.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grp_akuWinCompatibility.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grp_akuWinCompatibility.Controls.Add(this.checkBoxSaveIPasAC);
            this.grp_akuWinCompatibility.Controls.Add(this.checkBoxAkuWin);
            resources.ApplyResources(this.grp_akuWinCompatibility, "grp_akuWinCompatibility");
            this.grp_akuWinCompatibility.MakeRoomForImage = false;
            this.grp_akuWinCompatibility.Name = "grp_akuWinCompatibility";
            this.grp_akuWinCompatibility.TabStop = false;
            // 
            // checkBoxSaveIPasAC
            // 
            resources.ApplyResources(this.checkBoxSaveIPasAC, "checkBoxSaveIPasAC");
            this.checkBoxSaveIPasAC.ForeColor = System.Drawing.Color.White;
            this.checkBoxSaveIPasAC.Name = "checkBoxSaveIPasAC";
            this.checkBoxSaveIPasAC.UseVisualStyleBackColor = false;
            this.checkBoxSaveIPasAC.CheckedChanged += new System.EventHandler(this.checkBoxSaveIPasAC_CheckedChanged);
            // 
            // checkBoxAkuWin
            // 
            resources.ApplyResources(this.checkBoxAkuWin, "checkBoxAkuWin");
            this.checkBoxAkuWin.ForeColor = System.Drawing.Color.White;
            this.checkBoxAkuWin.Name = "checkBoxAkuWin";
            this.checkBoxAkuWin.UseVisualStyleBackColor = true;
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // btnTransfPrintLogo
            // 
            resources.ApplyResources(this.btnTransfPrintLogo, "btnTransfPrintLogo");
            this.btnTransfPrintLogo.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnTransfPrintLogo.Name = "btnTransfPrintLogo";
            this.toolTip.SetToolTip(this.btnTransfPrintLogo, resources.GetString("btnTransfPrintLogo.ToolTip"));
            this.btnTransfPrintLogo.Click += new System.EventHandler(this.btnTransfImgLogo_Click);
            // 
            // btnTransferSymbols
            // 
            resources.ApplyResources(this.btnTransferSymbols, "btnTransferSymbols");
            this.btnTransferSymbols.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnTransferSymbols.Name = "btnTransferSymbols";
            this.toolTip.SetToolTip(this.btnTransferSymbols, resources.GetString("btnTransferSymbols.ToolTip"));
            this.btnTransferSymbols.Click += new System.EventHandler(this.btnTransSymbols_Click);
            // 
            // grpCopyPanle
            // 
            this.grpCopyPanle.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grpCopyPanle.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grpCopyPanle.Controls.Add(this.btnDiscredCopy);
            this.grpCopyPanle.Controls.Add(this.txt_copyName);
            this.grpCopyPanle.Controls.Add(this.lbl_source);
            this.grpCopyPanle.Controls.Add(this.lbl_write);
            this.grpCopyPanle.Controls.Add(this.btnCopy);
            this.grpCopyPanle.Controls.Add(this.cbo_editSource);
            resources.ApplyResources(this.grpCopyPanle, "grpCopyPanle");
            this.grpCopyPanle.MakeRoomForImage = false;
            this.grpCopyPanle.Name = "grpCopyPanle";
            this.grpCopyPanle.TabStop = false;
            this.grpCopyPanle.UseCompatibleTextRendering = true;
            // 
            // btnDiscredCopy
            // 
            this.btnDiscredCopy.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnDiscredCopy, "btnDiscredCopy");
            this.btnDiscredCopy.Name = "btnDiscredCopy";
            this.btnDiscredCopy.Click += new System.EventHandler(this.btnDiscredScheme_Click);
            // 
            // txt_copyName
            // 
            this.txt_copyName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txt_copyName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.txt_copyName, "txt_copyName");
            this.txt_copyName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.txt_copyName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_copyName.Name = "txt_copyName";
            this.txt_copyName.TextBackColor = System.Drawing.SystemColors.Window;
            this.txt_copyName.TextChanged += new System.EventHandler(this.txt_copyName_TextChanged);
            // 
            // lbl_source
            // 
            resources.ApplyResources(this.lbl_source, "lbl_source");
            this.lbl_source.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_source.BorderWidth = 1F;
            this.lbl_source.Name = "lbl_source";
            this.lbl_source.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_write
            // 
            resources.ApplyResources(this.lbl_write, "lbl_write");
            this.lbl_write.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_write.BorderWidth = 1F;
            this.lbl_write.Name = "lbl_write";
            this.lbl_write.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCopy
            // 
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // cbo_editSource
            // 
            this.cbo_editSource.BackColor = System.Drawing.SystemColors.Control;
            this.cbo_editSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cbo_editSource, "cbo_editSource");
            this.cbo_editSource.FormattingEnabled = true;
            this.cbo_editSource.Name = "cbo_editSource";
            // 
            // grp_toneStandard
            // 
            this.grp_toneStandard.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grp_toneStandard.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grp_toneStandard.Controls.Add(this.cbo_toneStandard);
            this.grp_toneStandard.Controls.Add(this.lbl_toneStandard);
            resources.ApplyResources(this.grp_toneStandard, "grp_toneStandard");
            this.grp_toneStandard.MakeRoomForImage = false;
            this.grp_toneStandard.Name = "grp_toneStandard";
            this.grp_toneStandard.TabStop = false;
            // 
            // cbo_toneStandard
            // 
            this.cbo_toneStandard.BackColor = System.Drawing.SystemColors.Control;
            this.cbo_toneStandard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cbo_toneStandard, "cbo_toneStandard");
            this.cbo_toneStandard.FormattingEnabled = true;
            this.cbo_toneStandard.Name = "cbo_toneStandard";
            // 
            // lbl_toneStandard
            // 
            resources.ApplyResources(this.lbl_toneStandard, "lbl_toneStandard");
            this.lbl_toneStandard.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_toneStandard.BorderWidth = 1F;
            this.lbl_toneStandard.Name = "lbl_toneStandard";
            this.lbl_toneStandard.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbo_speechStandard
            // 
            this.cbo_speechStandard.BackColor = System.Drawing.SystemColors.Control;
            this.cbo_speechStandard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cbo_speechStandard, "cbo_speechStandard");
            this.cbo_speechStandard.FormattingEnabled = true;
            this.cbo_speechStandard.Name = "cbo_speechStandard";
            // 
            // grp_speechStandard
            // 
            this.grp_speechStandard.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grp_speechStandard.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grp_speechStandard.Controls.Add(this.cbo_speechStandard);
            this.grp_speechStandard.Controls.Add(this.lbl_stdSpeech);
            this.grp_speechStandard.Controls.Add(this.cboFilterMode);
            this.grp_speechStandard.Controls.Add(this.lbl_filterMode);
            resources.ApplyResources(this.grp_speechStandard, "grp_speechStandard");
            this.grp_speechStandard.MakeRoomForImage = false;
            this.grp_speechStandard.Name = "grp_speechStandard";
            this.grp_speechStandard.TabStop = false;
            // 
            // lbl_stdSpeech
            // 
            resources.ApplyResources(this.lbl_stdSpeech, "lbl_stdSpeech");
            this.lbl_stdSpeech.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_stdSpeech.BorderWidth = 1F;
            this.lbl_stdSpeech.Name = "lbl_stdSpeech";
            this.lbl_stdSpeech.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboFilterMode
            // 
            this.cboFilterMode.BackColor = System.Drawing.SystemColors.Control;
            this.cboFilterMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cboFilterMode, "cboFilterMode");
            this.cboFilterMode.FormattingEnabled = true;
            this.cboFilterMode.Name = "cboFilterMode";
            // 
            // lbl_filterMode
            // 
            resources.ApplyResources(this.lbl_filterMode, "lbl_filterMode");
            this.lbl_filterMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbl_filterMode.BorderWidth = 1F;
            this.lbl_filterMode.Name = "lbl_filterMode";
            this.lbl_filterMode.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpPrintSettings
            // 
            this.grpPrintSettings.CaptionFormat = ZenveNo.UI.Wrap.Avoid;
            this.grpPrintSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grpPrintSettings.Controls.Add(this.flowPanel1);
            resources.ApplyResources(this.grpPrintSettings, "grpPrintSettings");
            this.grpPrintSettings.MakeRoomForImage = false;
            this.grpPrintSettings.Name = "grpPrintSettings";
            this.grpPrintSettings.TabStop = false;
            // 
            // flowPanel1
            // 
            this.flowPanel1.Controls.Add(this.btnTransfPrintLogo);
            this.flowPanel1.Controls.Add(this.btnTransferSymbols);
            resources.ApplyResources(this.flowPanel1, "flowPanel1");
            this.flowPanel1.Name = "flowPanel1";
            // 
            // GeneralSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpPrintSettings);
            this.Controls.Add(this.grpCopyPanle);
            this.Controls.Add(this.grp_toneStandard);
            this.Controls.Add(this.grp_speechStandard);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grp_akuWinCompatibility);
            this.Controls.Add(this.grp_symSchemes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneralSettings";
            this.grp_symSchemes.ResumeLayout(false);
            this.grp_akuWinCompatibility.ResumeLayout(false);
            this.grp_akuWinCompatibility.PerformLayout();
            this.grpCopyPanle.ResumeLayout(false);
            this.grpCopyPanle.PerformLayout();
            this.grp_toneStandard.ResumeLayout(false);
            this.grp_toneStandard.PerformLayout();
            this.grp_speechStandard.ResumeLayout(false);
            this.grp_speechStandard.PerformLayout();
            this.grpPrintSettings.ResumeLayout(false);
            this.flowPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenveNo.UI.GroupBox grp_symSchemes;
        private ZenveNo.UI.Button btnDeleteSymScheme;
        private ZenveNo.UI.Button btnImportSymbols;
        private ZenveNo.UI.Button btnExportSymbols;
        private ZenveNo.UI.Button btnEditScheme;
        private ZenveNo.UI.Button btnNewScheme;
        private ZenveNo.UI.ComboBox cbo_symSch;
        private ZenveNo.UI.Button btnOk;
        private ZenveNo.UI.Button btnCancel;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ZenveNo.UI.GroupBox grp_akuWinCompatibility;
        private ZenveNo.UI.CheckBox checkBoxAkuWin;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.Button btnTransfPrintLogo;
        private ZenveNo.UI.Button btnTransferSymbols;
        private ZenveNo.UI.GroupBox grpCopyPanle;
        private ZenveNo.UI.Button btnDiscredCopy;
        private ZenveNo.UI.TextBox txt_copyName;
        private ZenveNo.UI.Label lbl_source;
        private ZenveNo.UI.Label lbl_write;
        private ZenveNo.UI.Button btnCopy;
        private ZenveNo.UI.ComboBox cbo_editSource;
        private ZenveNo.UI.GroupBox grp_speechStandard;
        private ZenveNo.UI.ComboBox cbo_speechStandard;
        private ZenveNo.UI.Label lbl_stdSpeech;
        private ZenveNo.UI.ComboBox cbo_toneStandard;
        private ZenveNo.UI.GroupBox grp_toneStandard;
        private ZenveNo.UI.Label lbl_toneStandard;
        private ZenveNo.UI.ComboBox cboFilterMode;
        private ZenveNo.UI.Label lbl_filterMode;
        private ZenveNo.UI.CheckBox checkBoxSaveIPasAC;
        private ZenveNo.UI.GroupBox grpPrintSettings;
        private ZenveNo.UI.FlowPanel flowPanel1;
    }
}
