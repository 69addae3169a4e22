/*
 * Dialog in which the user edits the name, voltage and impedance of a battery-simulator entry,
 * kept in the voltage, impedance and name fields. Two scroll bars drive those fields through their
 * ValueChanged handlers: voltage in whole units from 1100 to 1600, impedance in tenths from 0 to
 * 25.0, each also refreshing its label. The text box handler copies the name and enables OK only
 * while it is non-empty. One constructor preloads the fields from an existing
 * BatterySimulatorType; the caller reads the results back through the properties.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.UI;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI.Properties;
using ZALNERO.HIT.HITCommon;

#endregion

namespace ZALNERO.HIT.SettingsUI
{
/// <summary>
/// Окно ввода данных о новом источнике калибровочного сигнала.
/// </summary>
public class AddBattery : ZenveNo.UI.GradientForm
{
  //====================================== Public members

  /// <summary>
  /// Конструктор.
  /// </summary>
  public
  AddBattery(BatterySimulatorType battery)
  {
    InitializeComponent();
    impedance = battery.Impedance;
    voltage = battery.Voltage;
    name = battery.Text;
    // Impedance is stored on the bar in tenths and truncated by the cast: 2.57 becomes 25, which
    // reads back as 2.5.
    softwareScrollBarR.Value = (int)(impedance * 10.0);
    softwareScrollBarV.Value = (int)(voltage);
    labelName.Text = Resource.textBatteryName;
    softwareTextBoxBatteryName.Text = name;
  }

  public
  AddBattery() 
  {
    InitializeComponent();
    // With the field defaults, voltage 1100 and impedance 0 put both bars at their minimum.
    softwareScrollBarR.Value = (int)(impedance * 10.0);
    softwareScrollBarV.Value = (int)(voltage);
    labelName.Text = Resource.textBatteryName;

  }

  public String BatteryName
  {
    set { name = value; }
    get { return name; }
  }

  public double Impedance
  {
    set { impedance = value; }
    get { return impedance; }
  }

  public double Voltage
  {
    set { voltage = value; }
    get { return voltage; }
  }

  //====================================== Private members

  private System.ComponentModel.IContainer components;

  /// <summary>
  /// The default equals the voltage bar's Minimum, so the initial value is within range.
  /// </summary>
  private double voltage = 1100;

  private double impedance = 0;

  private string name;

  private ZenveNo.UI.Button softwareButtonOK;

  private ZenveNo.UI.Button softwareButtonCancel;

  private ZenveNo.UI.SetupScrollBar softwareScrollBarV;

  private ZenveNo.UI.SetupScrollBar softwareScrollBarR;

  private ZenveNo.UI.Label labelName;

  private ZenveNo.UI.TextBox softwareTextBoxBatteryName;

  private ZenveNo.UI.Label labelV;

  private ZenveNo.UI.Label labelR;

  private void
  softwareScrollBarV_ValueChanged
  (
    object sender,
    EventArgs e
  )
  {
    voltage = softwareScrollBarV.Value;
    labelV.Text = String.Format(Resource.textVoltage, softwareScrollBarV.Value);
    labelV.Update();
  }

  private void
  softwareScrollBarR_ValueChanged
  (
    object sender,
    EventArgs e
  )
  {
    // Dividing by 10.0 keeps one decimal place: a bar value of 37 gives 3.7.
    impedance = softwareScrollBarR.Value / 10.0;
    labelR.Text = String.Format(Resource.textImpedance, impedance);
    labelR.Update();
  }
  
  private void
  okButton_TextChanged(object sender, EventArgs e)
  {
    // Any non-empty text, including spaces only, enables OK.
    if (softwareTextBoxBatteryName.Text.Length > 0)                  
       softwareButtonOK.Enabled = true;
        else softwareButtonOK.Enabled = false;
    // The name is stored even when empty, so BatteryName can return an empty string.
    name = softwareTextBoxBatteryName.Text;
   
  }

  /// <summary>
  /// Освобождение ресурсов.
  /// </summary>
  protected override void
  Dispose(bool disposing)
  {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Component Designer generated code
  /// <summary>
  /// Метод для поддержки конструктора - не изменяйте 
  /// содержимое данного метода при помощи редактора кода.
  /// </summary>
  private void
  InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALNERO.HIT.SettingsUI.AddBattery));
    this.softwareButtonOK = new ZenveNo.UI.Button();
    this.softwareButtonCancel = new ZenveNo.UI.Button();
    this.softwareScrollBarV = new ZenveNo.UI.SetupScrollBar();
    this.softwareScrollBarR = new ZenveNo.UI.SetupScrollBar();
    this.labelName = new ZenveNo.UI.Label();
    this.softwareTextBoxBatteryName = new ZenveNo.UI.TextBox();
    this.labelV = new ZenveNo.UI.Label();
    this.labelR = new ZenveNo.UI.Label();
    this.SuspendLayout();
    // 
    // softwareButtonOK
    // 
    this.softwareButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    resources.ApplyResources(this.softwareButtonOK, "softwareButtonOK");
    this.softwareButtonOK.ImageTransparentColor = System.Drawing.Color.Empty;
    this.softwareButtonOK.Name = "softwareButtonOK";
    // 
    // softwareButtonCancel
    // 
    this.softwareButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.softwareButtonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
    resources.ApplyResources(this.softwareButtonCancel, "softwareButtonCancel");
    this.softwareButtonCancel.Name = "softwareButtonCancel";
    // 
    // softwareScrollBarV
    // 
    this.softwareScrollBarV.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.softwareScrollBarV, "softwareScrollBarV");
    this.softwareScrollBarV.ForeColor = System.Drawing.Color.White;
    this.softwareScrollBarV.Maximum = 1600;
    this.softwareScrollBarV.Minimum = 1100;
    this.softwareScrollBarV.Name = "softwareScrollBarV";
    this.softwareScrollBarV.TabStop = true;
    this.softwareScrollBarV.ValueChanged += new System.EventHandler(this.softwareScrollBarV_ValueChanged);
    // 
    // softwareScrollBarR
    // 
    this.softwareScrollBarR.BackColor = System.Drawing.Color.Transparent;
    resources.ApplyResources(this.softwareScrollBarR, "softwareScrollBarR");
    this.softwareScrollBarR.ForeColor = System.Drawing.Color.White;
    this.softwareScrollBarR.Maximum = 250;
    this.softwareScrollBarR.Name = "softwareScrollBarR";
    this.softwareScrollBarR.TabStop = true;
    this.softwareScrollBarR.ValueChanged += new System.EventHandler(this.softwareScrollBarR_ValueChanged);
    // 
    // labelName
    // 
    resources.ApplyResources(this.labelName, "labelName");
    this.labelName.Name = "labelName";
    this.labelName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // softwareTextBoxBatteryName
    // 
    this.softwareTextBoxBatteryName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
    this.softwareTextBoxBatteryName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
    resources.ApplyResources(this.softwareTextBoxBatteryName, "softwareTextBoxBatteryName");
    this.softwareTextBoxBatteryName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
    this.softwareTextBoxBatteryName.ForeColor = System.Drawing.SystemColors.WindowText;
    this.softwareTextBoxBatteryName.Name = "softwareTextBoxBatteryName";
    this.softwareTextBoxBatteryName.TextBackColor = System.Drawing.SystemColors.Window;
    this.softwareTextBoxBatteryName.TextChanged += new System.EventHandler(this.okButton_TextChanged);
    // 
    // labelV
    // 
    resources.ApplyResources(this.labelV, "labelV");
    this.labelV.Name = "labelV";
    this.labelV.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelR
    // 
    resources.ApplyResources(this.labelR, "labelR");
    this.labelR.Name = "labelR";
    this.labelR.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // AddBattery
    // 
    resources.ApplyResources(this, "$this");
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.Controls.Add(this.labelR);
    this.Controls.Add(this.labelV);
    this.Controls.Add(this.softwareTextBoxBatteryName);
    this.Controls.Add(this.labelName);
    this.Controls.Add(this.softwareScrollBarR);
    this.Controls.Add(this.softwareScrollBarV);
    this.Controls.Add(this.softwareButtonCancel);
    this.Controls.Add(this.softwareButtonOK);
    this.Name = "AddBattery";
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  #endregion Component Designer generated code
}

} // namespace ZALNERO.HIT.SettingsUI
