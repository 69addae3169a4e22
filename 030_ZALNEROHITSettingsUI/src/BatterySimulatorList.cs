using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZenveNo.UI;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
/// <summary>
/// Combo box listing the standard and custom calibration signal sources and returning the selected
/// one.
/// </summary>
public class BatterySimulatorList : ZenveNo.UI.ComboBox
{ 
  /// <summary>
  /// Конструктор.
  /// </summary>
  public
  BatterySimulatorList()
  {
    mTypes = new List<BatterySimulatorType>();
    InitializeComponent();
  }
  /// <summary>
  /// Инициализация списка доступных типов источников СК. 
  /// </summary>
  public void
  InitializeList()
  {
    
    // Both collections are cleared together so item positions and mTypes stay in step on repeated
    // calls.
    this.Items.Clear();
    this.mTypes.Clear();
    ZALNERO.HIT.SettingsData.GeneralSettings settings = ZALNERO.HIT.SettingsData.GeneralSettings.Instance;
    foreach (BatterySimulatorType battery in settings.StandardBatteries)
    {
      this.Items.Add(battery.Text);
      mTypes.Add(battery);
      // The last standard source of type Reflection becomes the fallback returned when nothing
      // matches.
      if (battery.Type == BatterySimulatorTypes.Reflection)
         mReferenceBattery = battery;
    }
    
    foreach (BatterySimulatorType battery in settings.CustomBatteries)
    {
      this.Items.Add(battery.Text);
      mTypes.Add(battery);
    }
    // Throws if both lists are empty, since index 0 then does not exist.
    this.SelectedIndex = 0;
  }

  /// <summary>
  /// Конструктор.
  /// </summary>
  public
  BatterySimulatorList(System.ComponentModel.IContainer container)
  {
    mTypes = new List<BatterySimulatorType>();
    //
    // Required for Windows.Forms Class Composition Designer support
    //
    container.Add(this);
    InitializeComponent();
  }
 
  /// <summary>
  /// Источник калибровочного сигнала.
  /// </summary>
  public BatterySimulatorType
  BatterySimulator
  {
    get {
      BatterySimulatorType battery = null;
      foreach (BatterySimulatorType item in mTypes)
      {
        // Lookup is by display text, so two sources with the same Text resolve to the first one
        // added.
        if ((string)SelectedItem == item.Text) 
        {
          battery = item;
          break;
        }
      }
      // With no match, or no selection, the reference source is returned; it is null if none was
      // found.
      if (battery == null)
        battery = mReferenceBattery;
      return battery;
    }
    set {
      // Values not in the list are ignored and the selection is left unchanged.
      if (this.mTypes.Contains(value))
        this.SelectedItem = this.mTypes[this.mTypes.IndexOf(value)].ToString();
    }
  }

  /// <summary>
  /// Empty override so items cannot be added in bulk through AddRange.
  /// </summary>
  [Obsolete()]
  protected override void
  AddItemsCore
  (
    object[] value
  )
  {

  }
  //============================================ Private members

  /// <summary>
  /// Список доступных источников калибровочного сигнала.
  /// </summary>
  private List<BatterySimulatorType> mTypes;
  /// <summary>
  /// Эталонный источник СК.
  /// </summary>
  private BatterySimulatorType mReferenceBattery;
  /// <summary>
  /// Required designer container for proper disposal of sub components.
  /// </summary>
  private System.ComponentModel.IContainer
  components;

  /// <summary>
  /// Обработчик события Dispose.
  /// </summary>
  protected override void
  Dispose
  (
    bool disposing
  )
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
    this.SuspendLayout();
    this.ResumeLayout(false);

  }
  #endregion Component Designer generated code
}

  //=============================================================================
  // End of file.
  //=============================================================================
} // HIT.SettingsUI
