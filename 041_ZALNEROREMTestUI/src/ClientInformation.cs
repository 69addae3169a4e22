/*
 * A WinForms user control shows a client's name in a read-only text box and lets the user pick an
 * age from a combo box. Property setters and the SetClientAge overloads push values into these
 * controls from outside. When the user commits an age choice, the handler writes that age and a
 * client type derived from it into the current protocol's temporary prescription settings, copies
 * the age into MainLogic, then raises FittingPrescriptionChangedEvent with true. Only the NAL_NL1
 * and DSL_mi_o prescription types are handled; for any other type a new selection changes nothing
 * beyond the combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ZenveNo.UI;
using ZenveNo.FittingPrescription;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsUI;
using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.TestUI
{
  /// <summary>
  /// User Control für die Anzeige von Kundeninformationen
  /// </summary>
  public class ClientInformation : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private ZALNERO.REM.SettingsUI.AgeComboBox ageComboBox;
    private ZenveNo.UI.Label label1;
    private ZenveNo.UI.Label label2;
    private ZenveNo.UI.Label label3;
    private ZenveNo.UI.TextBox clientNameTextBox;

    public ClientInformation()
    {
      // InitializeComponent must run first, because it creates the combo box and text box that the
      // next two lines configure.
      InitializeComponent();
      this.ageComboBox.AgeNoneVisible = false;
      this.clientNameTextBox.BackColor = Color.White;
    }

    /// <summary>
    /// den Namen des Kunden zu schreiben
    /// </summary>
    public string ClientName
    {
      set
      {
        this.clientNameTextBox.Text = value;
      }
    }

    /// <summary>
    /// Write-only: the combo box works out and selects the age for the given birth date.
    /// </summary>
    public DateTime ClientAge
    {
      set
      {
        this.ageComboBox.SetAgeForBirthDate( value );
      }
    }

    #region public Methods
    /// <summary>
    /// Returns the age the combo box selected for the birth date, so callers learn which age the
    /// date was mapped to.
    /// </summary>
    public ZenveNo.FittingPrescription.Age SetClientAge( DateTime birthDate )
    {
      this.ageComboBox.SetAgeForBirthDate( birthDate );
      return this.ageComboBox.SelectedAge;
    }

    public void SetClientAge( ZenveNo.FittingPrescription.Age age )
    {
      this.ageComboBox.SelectedAge = age;
    }

    /// <summary>
    /// The settings chain is read afresh on every access, so the handler always acts on whichever
    /// protocol is current when the selection is committed.
    /// </summary>
    private void ageComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      if (MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
      {
        ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_NAL_NL1 ).Age = ageComboBox.SelectedAge;

        // Only Age.Child maps to ClientType.Pediatric; every other age, including Age.None, becomes
        // ClientType.Adult.
        if( ZenveNo.FittingPrescription.Age.Child == ageComboBox.SelectedAge )
        {
          ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_NAL_NL1 ).ClientType = ClientType.Pediatric;
        }
        else
        {
          ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_NAL_NL1 ).ClientType = ClientType.Adult;
        }

        // MainLogic gets the age only after the prescription settings are updated, so both are in
        // place before listeners are notified.
        MainLogic.MainLogic.Instance.ClientAge = ageComboBox.SelectedAge;

        // A null check is needed because the event has no subscriber until one attaches; the
        // argument passed is always true.
        if( FittingPrescriptionChangedEvent != null )
        {
          FittingPrescriptionChangedEvent.Invoke( true );
        }
      }
      else if (MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings.FittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
      {
        ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_DSL_MIO ).Age = ageComboBox.SelectedAge;

        // Same rule as the NAL branch: only Age.Child gives ClientType.Pediatric.
        if( ZenveNo.FittingPrescription.Age.Child == ageComboBox.SelectedAge )
        {
          ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_DSL_MIO ).ClientType = ClientType.Pediatric;
        }
        else
        {
          ( MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings as Settings_DSL_MIO ).ClientType = ClientType.Adult;
        }

        MainLogic.MainLogic.Instance.ClientAge = ageComboBox.SelectedAge;

        if( FittingPrescriptionChangedEvent != null )
        {
          FittingPrescriptionChangedEvent.Invoke( true );
        }
      }
    }
    #endregion

    /// <summary>
    /// ereignisausgelöst, wenn sich das Alter geändert hat
    /// </summary>
    public event FittingPrescriptionChangedDelegate FittingPrescriptionChangedEvent;

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Each entry is passed to StringLookup2.ResourceStrings.I8ugfGSjRn to get a resource key for
    /// one combo box item. The items are added in array order, so the combo box holds exactly as
    /// many entries as this array.
    /// </summary>
    private static readonly int[] AgeItemKeyOffsets = new int[]
    {
      26, 64, 104, 144, 184, 224, 264, 304, 344, 384, 424,
      466, 508, 550, 592, 634, 676, 718, 760, 802, 844,
      886, 928, 970, 1012, 1054, 1096, 1138, 1180, 1222, 1264,
      1306, 1348, 1390, 1432, 1474, 1516, 1558, 1600, 1642, 1684,
      1726, 1768, 1810, 1852, 1894, 1936, 1978, 2020, 2062, 2104,
      2146, 2188, 2230, 2272, 2314, 2356, 2398, 2440, 2482, 2524,
      2566, 2608, 2650, 2692, 2734, 2776, 2818, 2860, 2902, 2944,
      2986, 3028, 3070, 3112, 3154, 3196, 3238, 3280, 3322, 3364,
      3406, 3448, 3490, 3532, 3574, 3616, 3658, 3700, 3742, 3784,
      3826, 3868, 3910, 3952, 3994, 4036, 4078, 4120, 4162, 4204,
      4248, 4292, 4336, 4380, 4424, 4468, 4512, 4556, 4600, 4644,
      4688, 4732, 4776, 4820, 4864, 4908, 4952, 4996, 5040, 5084,
      5128, 5172, 5216, 5260, 5304, 5348, 5392, 5436, 5480, 5524,
      5568, 5612, 5656, 5700, 5744, 5788, 5832, 5876, 5920, 5964,
      6008, 6052, 6096, 6140, 6184, 6228, 6272, 6316, 6360, 6404,
      6448, 6492, 6536, 6580, 6624, 6668, 6712, 6756, 6800, 6844,
      6888, 6932, 6976, 7020, 7064, 7108, 7152, 7196, 7240, 7284,
      7328, 7372, 7416, 7460, 7504, 7548, 7592, 7636, 7680, 7724,
      7768, 7812, 7856, 7900, 7944, 7988, 8032, 8076, 8120, 8164,
      8208, 8252, 8296, 8340, 8384, 8428, 8472, 8516, 8560, 8604,
      8648, 8692, 8736
    };

    /// <summary>
    /// Every control's resource name comes from the same lookup method. Layout is suspended while
    /// properties are set, then resumed and performed once at the end. The combo box starts at
    /// Age.None, although the constructor then sets AgeNoneVisible to false.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ClientInformation ) );
      this.ageComboBox = new ZALNERO.REM.SettingsUI.AgeComboBox();
      this.label1 = new ZenveNo.UI.Label();
      this.label2 = new ZenveNo.UI.Label();
      this.label3 = new ZenveNo.UI.Label();
      this.clientNameTextBox = new ZenveNo.UI.TextBox();
      this.SuspendLayout();
      // 
      // ageComboBox
      // 
      this.ageComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      resources.ApplyResources( this.ageComboBox, StringLookup2.ResourceStrings.I8ugfGSjRn( 0 ) );
      this.ageComboBox.FormattingEnabled = true;
      object[] ageItems = new object[ AgeItemKeyOffsets.Length ];
      for( int i = 0; i < AgeItemKeyOffsets.Length; i++ )
      {
        ageItems[ i ] = resources.GetString( StringLookup2.ResourceStrings.I8ugfGSjRn( AgeItemKeyOffsets[ i ] ) );
      }
      this.ageComboBox.Items.AddRange( ageItems );
      this.ageComboBox.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8780 );
      this.ageComboBox.SelectedAge = ZenveNo.FittingPrescription.Age.None;
      this.ageComboBox.SelectionChangeCommitted += new System.EventHandler( this.ageComboBox_SelectionChangeCommitted );
      // 
      // label1
      // 
      resources.ApplyResources( this.label1, StringLookup2.ResourceStrings.I8ugfGSjRn( 8806 ) );
      this.label1.ForeColor = System.Drawing.Color.FromArgb( 64, 0, 0 );
      this.label1.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8822 );
      this.label1.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
      this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label2
      // 
      resources.ApplyResources( this.label2, StringLookup2.ResourceStrings.I8ugfGSjRn( 8838 ) );
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8854 );
      this.label2.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
      this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label3
      // 
      resources.ApplyResources( this.label3, StringLookup2.ResourceStrings.I8ugfGSjRn( 8870 ) );
      this.label3.ForeColor = System.Drawing.Color.FromArgb( 64, 0, 0 );
      this.label3.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8886 );
      this.label3.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
      this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // clientNameTextBox
      // 
      this.clientNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
      this.clientNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
      resources.ApplyResources( this.clientNameTextBox, StringLookup2.ResourceStrings.I8ugfGSjRn( 8902 ) );
      this.clientNameTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.clientNameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.clientNameTextBox.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8940 );
      this.clientNameTextBox.ReadOnly = true;
      this.clientNameTextBox.TextBackColor = System.Drawing.SystemColors.Control;
      // 
      // ClientInformation
      // 
      resources.ApplyResources( this, StringLookup2.ResourceStrings.I8ugfGSjRn( 8978 ) );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add( this.clientNameTextBox );
      this.Controls.Add( this.ageComboBox );
      this.Controls.Add( this.label1 );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.label3 );
      this.Name = StringLookup2.ResourceStrings.I8ugfGSjRn( 8992 );
      this.ResumeLayout( false );
      this.PerformLayout();
    }
  }
}
