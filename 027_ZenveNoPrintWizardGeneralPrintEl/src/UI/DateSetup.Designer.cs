namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
  partial class DateSetup
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DateSetup ) );
      this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
      this.groupBoxOutput = new ZenveNo.UI.GroupBox();
      this.textBoxOutput = new ZenveNo.UI.TextBox();
      this.groupBoxSettings = new ZenveNo.UI.GroupBox();
      this.fontEditor = new FontEditor();
      this.comboBoxCultureInfo = new ZenveNo.UI.ComboBox();
      this.checkBoxCurrentCulture = new ZenveNo.UI.CheckBox();
      this.labelCultureInfo = new ZenveNo.UI.Label();
      this.labelFormat = new ZenveNo.UI.Label();
      this.comboBoxFormat = new ZenveNo.UI.ComboBox();
      this.buttonOk = new ZenveNo.UI.Button();
      this.buttonCancel = new ZenveNo.UI.Button();
      this.timerOutput = new System.Windows.Forms.Timer( this.components );
      this.tableLayoutPanel.SuspendLayout();
      this.groupBoxOutput.SuspendLayout();
      this.groupBoxSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel
      // 
      resources.ApplyResources( this.tableLayoutPanel, "tableLayoutPanel" );
      this.tableLayoutPanel.Controls.Add( this.groupBoxOutput, 0, 0 );
      this.tableLayoutPanel.Controls.Add( this.groupBoxSettings, 0, 1 );
      this.tableLayoutPanel.Controls.Add( this.buttonOk, 0, 2 );
      this.tableLayoutPanel.Controls.Add( this.buttonCancel, 1, 2 );
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      // 
      // groupBoxOutput
      // 
      resources.ApplyResources( this.groupBoxOutput, "groupBoxOutput" );
      this.groupBoxOutput.CaptionFormat = ZenveNo.UI.Wrap.None;
      this.groupBoxOutput.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.tableLayoutPanel.SetColumnSpan( this.groupBoxOutput, 2 );
      this.groupBoxOutput.Controls.Add( this.textBoxOutput );
      this.groupBoxOutput.MinimumSize = new System.Drawing.Size( 0, 0 );
      this.groupBoxOutput.Name = "groupBoxOutput";
      this.groupBoxOutput.TabStop = false;
      // 
      // textBoxOutput
      // 
      resources.ApplyResources( this.textBoxOutput, "textBoxOutput" );
      this.textBoxOutput.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
      this.textBoxOutput.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
      this.textBoxOutput.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxOutput.Name = "textBoxOutput";
      this.textBoxOutput.ReadOnly = true;
      // 
      // groupBoxSettings
      // 
      this.groupBoxSettings.CaptionFormat = ZenveNo.UI.Wrap.None;
      this.groupBoxSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.tableLayoutPanel.SetColumnSpan( this.groupBoxSettings, 2 );
      this.groupBoxSettings.Controls.Add( this.fontEditor );
      this.groupBoxSettings.Controls.Add( this.comboBoxCultureInfo );
      this.groupBoxSettings.Controls.Add( this.checkBoxCurrentCulture );
      this.groupBoxSettings.Controls.Add( this.labelCultureInfo );
      this.groupBoxSettings.Controls.Add( this.labelFormat );
      this.groupBoxSettings.Controls.Add( this.comboBoxFormat );
      resources.ApplyResources( this.groupBoxSettings, "groupBoxSettings" );
      this.groupBoxSettings.MinimumSize = new System.Drawing.Size( 0, 0 );
      this.groupBoxSettings.Name = "groupBoxSettings";
      this.groupBoxSettings.TabStop = false;
      // 
      // fontEditor
      // 
      this.fontEditor.EnableFitToSize = true;
      this.fontEditor.EnableWrap = true;
      this.fontEditor.FitToSize = false;
      resources.ApplyResources( this.fontEditor, "fontEditor" );
      this.fontEditor.MinimumSize = new System.Drawing.Size( 288, 85 );
      this.fontEditor.Name = "fontEditor";
      this.fontEditor.White = false;
      this.fontEditor.Wrap = false;
      // 
      // comboBoxCultureInfo
      // 
      this.comboBoxCultureInfo.BackColor = System.Drawing.SystemColors.Control;
      this.comboBoxCultureInfo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      resources.ApplyResources( this.comboBoxCultureInfo, "comboBoxCultureInfo" );
      this.comboBoxCultureInfo.FormattingEnabled = true;
      this.comboBoxCultureInfo.Name = "comboBoxCultureInfo";
      this.comboBoxCultureInfo.Sorted = true;
      this.comboBoxCultureInfo.SelectedIndexChanged += new System.EventHandler( this.comboBoxCultureInfo_SelectedIndexChanged );
      // 
      // checkBoxCurrentCulture
      // 
      resources.ApplyResources( this.checkBoxCurrentCulture, "checkBoxCurrentCulture" );
      this.checkBoxCurrentCulture.Checked = true;
      this.checkBoxCurrentCulture.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxCurrentCulture.ForeColor = System.Drawing.Color.White;
      this.checkBoxCurrentCulture.Image = null;
      this.checkBoxCurrentCulture.MinimumSize = new System.Drawing.Size( 0, 0 );
      this.checkBoxCurrentCulture.Name = "checkBoxCurrentCulture";
      this.checkBoxCurrentCulture.UseVisualStyleBackColor = true;
      this.checkBoxCurrentCulture.CheckStateChanged += new System.EventHandler( this.checkBoxCurrentCulture_CheckedChanged );
      // 
      // labelCultureInfo
      // 
      resources.ApplyResources( this.labelCultureInfo, "labelCultureInfo" );
      this.labelCultureInfo.Name = "labelCultureInfo";
      this.labelCultureInfo.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelFormat
      // 
      resources.ApplyResources( this.labelFormat, "labelFormat" );
      this.labelFormat.Name = "labelFormat";
      this.labelFormat.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboBoxFormat
      // 
      resources.ApplyResources( this.comboBoxFormat, "comboBoxFormat" );
      this.comboBoxFormat.BackColor = System.Drawing.SystemColors.Control;
      this.comboBoxFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.comboBoxFormat.FormattingEnabled = true;
      this.comboBoxFormat.Items.AddRange( new object[] {
            resources.GetString( "comboBoxFormat.Items" ),
            resources.GetString( "comboBoxFormat.Items1" ),
            resources.GetString( "comboBoxFormat.Items2" ),
            resources.GetString( "comboBoxFormat.Items3" ),
            resources.GetString( "comboBoxFormat.Items4" ),
            resources.GetString( "comboBoxFormat.Items5" ),
            resources.GetString( "comboBoxFormat.Items6" ),
            resources.GetString( "comboBoxFormat.Items7" ),
            resources.GetString( "comboBoxFormat.Items8" ),
            resources.GetString( "comboBoxFormat.Items9" )} );
      this.comboBoxFormat.Name = "comboBoxFormat";
      this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler( this.comboBoxFormat_SelectedIndexChanged );
      // 
      // buttonOk
      // 
      resources.ApplyResources( this.buttonOk, "buttonOk" );
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
      this.buttonOk.Name = "buttonOk";
      // 
      // buttonCancel
      // 
      resources.ApplyResources( this.buttonCancel, "buttonCancel" );
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
      this.buttonCancel.Name = "buttonCancel";
      // 
      // timerOutput
      // 
      this.timerOutput.Enabled = true;
      this.timerOutput.Interval = 1000;
      this.timerOutput.Tick += new System.EventHandler( this.timerOutput_Tick );
      // 
      // DateSetup
      // 
      this.AcceptButton = this.buttonOk;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.ControlBox = false;
      this.Controls.Add( this.tableLayoutPanel );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "DateSetup";
      this.tableLayoutPanel.ResumeLayout( false );
      this.tableLayoutPanel.PerformLayout();
      this.groupBoxOutput.ResumeLayout( false );
      this.groupBoxSettings.ResumeLayout( false );
      this.groupBoxSettings.PerformLayout();
      this.ResumeLayout( false );
    }

    private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
    private ZenveNo.UI.GroupBox groupBoxOutput;
    private ZenveNo.UI.GroupBox groupBoxSettings;
    private ZenveNo.UI.Button buttonOk;
    private ZenveNo.UI.Button buttonCancel;
    private ZenveNo.UI.TextBox textBoxOutput;
    private ZenveNo.UI.Label labelFormat;
    private ZenveNo.UI.ComboBox comboBoxFormat;
    private ZenveNo.UI.ComboBox comboBoxCultureInfo;
    private ZenveNo.UI.CheckBox checkBoxCurrentCulture;
    private ZenveNo.UI.Label labelCultureInfo;
    private System.Windows.Forms.Timer timerOutput;
    private FontEditor fontEditor;
  }
}
