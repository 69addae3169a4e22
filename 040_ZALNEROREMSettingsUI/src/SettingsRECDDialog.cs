/*
 * Hosts an editor for one RECD test setup as a user control. The constructor accepts only an exact
 * TestSetupRECD, and InitializeComponent builds the controls and wires their events. On Load,
 * LoadSettings copies the setup into the controls while the initialized flag is false, so handlers
 * mark changes without raising SettingsChangedEvent. After loading, every edit goes through
 * OnSettingsChanged, which sets the dirty flag and notifies listeners. Save confirms with the user
 * if asked, checks the test name and writes the controls back through SaveSettings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using ZenveNo.UI;
using ZenveNo.Logic.Tools;

namespace ZALNERO.REM.SettingsUI
{
  public class SettingsRECDDialog : UserControl
  {
    #region Fields (14) 

    private bool showAdvancedSettings = true;
    /// <summary>
    /// Stays false while LoadSettings fills the controls, so the change handlers fired by that
    /// filling do not raise SettingsChangedEvent.
    /// </summary>
    private bool initialized;
    /// <summary>
    /// When true, LoadSettings makes the test name read-only and disables the predicted-curve
    /// checkbox, but only for an existing setup that already has a name.
    /// </summary>
    private bool isTemporary;
    /// <summary>
    /// Dirty flag. It is set by OnSettingsChanged, cleared at the end of LoadSettings, and cleared
    /// by Save when the user answers No.
    /// </summary>
    private bool settingsChanged;
    /// <summary>
    /// The setup object being edited. LoadSettings and stimulusList_SelectionChangeCommitted write
    /// into it directly, and SaveSettings writes into it on save.
    /// </summary>
    private ZALNERO.REM.SettingsData.TestSetupRECD testSetup;
    private IContainer components;

    #endregion Fields 

    #region Constructors (1) 

    
      public SettingsRECDDialog(ZALNERO.REM.SettingsData.TestSetup testSetupRECD, bool temp, bool showAdvancedSettings)
    {
      this.showAdvancedSettings = showAdvancedSettings;

      isTemporary = temp;            

      // This is an exact type comparison, so a subclass of TestSetupRECD is rejected too. A null
      // argument throws NullReferenceException here.
      if (testSetupRECD.GetType() != typeof(SettingsData.TestSetupRECD))
        throw new ArgumentException("SettingsRECD: Wrong TestSetup " + testSetupRECD.TestType.ToString());

      testSetup = (SettingsData.TestSetupRECD)testSetupRECD;

      InitializeComponent();
        
      // The input level slider and its label are hidden, but LoadSettings and SaveSettings still
      // read and write InputLevel through the hidden slider.
      scrollBarInputLevel.Visible = false;
      labelInputLevel.Visible = false;
    }

    #endregion Constructors 

    #region Events and Delegates (1) 

    #region Events (1) 

    /// <summary>
    /// Raised only after loading has finished; see OnSettingsChanged.
    /// </summary>
    public event TestSetupChangeddelegate SettingsChangedEvent;

    #endregion Events 

    #endregion Events and Delegates 

    #region Methods (30) 

    #region Public-Methods (3) 

    /// <summary>
    /// Checks only that the test name is non-empty. On failure it shows a message, moves focus to
    /// the name box and returns false.
    /// </summary>
    public bool ValidateData()
    {
      if (textBoxTestName.Text.Length <= 0)
      {
        ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        textBoxTestName.Focus();

        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns true when nothing changed, when the changes were saved, or when the user chose No.
    /// Returns false on Cancel or on an empty name, and the dirty flag then stays set. With askUser
    /// false the answer defaults to Yes, so it saves without a prompt.
    /// </summary>
    public bool Save(bool askUser)
    {
      if (settingsChanged)
      {
        DialogResult dr = DialogResult.Yes;
        
        if(askUser)
           dr = ZenveNo.UI.MessageBox.Show(
                     ZALNERO.REM.SettingsUI.Properties.Resource.textSaveChanges, 
                     ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, 
                     MessageBoxButtons.YesNoCancel, 
                     MessageBoxIcon.Question);

        if (dr == DialogResult.Yes)
        {
          if (textBoxTestName.Text.Length <= 0)
          {
            ZenveNo.UI.MessageBox.Show(
                    REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, 
                    ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);

            textBoxTestName.Focus();
            return false;
          }
          this.SaveSettings();          
        }
        else if (dr == DialogResult.No)
        {
          // Declining discards nothing in the controls; it only clears the flag, so a later Save
          // call returns true without asking.
          settingsChanged = false;
        }
        else if (dr == DialogResult.Cancel)
        {
          return false;
        }
      }

      return true;
    }

    #endregion Public-Methods 

    #region Private-Methods (27) 

    /// <summary>
    /// Runs from the Load handler. Setting control values here fires their change handlers, which
    /// is why initialized is cleared first and settingsChanged is reset at the end.
    /// </summary>
    private void LoadSettings()
    {
      initialized = false;

      panelStimulus.BackColor = Color.FromArgb(60, Colors.GreenDark);

      if (testSetup.Readonly)
      {
        menuGroupBoxAdvanced.BackColor = Color.FromArgb(120, Colors.GreenDark);
      }

      EnumWrapper<REMCommon.CouplerType>.SetResourceManager(REMCommon.Properties.Resource.ResourceManager);

      comboBoxCoupler.Items.Add(new EnumWrapper<REMCommon.CouplerType>(REMCommon.CouplerType.HD_Flat));
      comboBoxCoupler.Items.Add(new EnumWrapper<REMCommon.CouplerType>(REMCommon.CouplerType.HD_Tubephone));
      comboBoxCoupler.SelectedIndex = 0;

      // Appends the display text of the HD_Flat coupler to the checkbox caption.
      checkBoxShowPredicted.Text += " " + new EnumWrapper<REMCommon.CouplerType>(REMCommon.CouplerType.HD_Flat);

      stimulusList.Initialize();
      stimulusList.TestType = testSetup.TestType;

      // A setup without a name gets the default resource name, written straight into testSetup.
      // The other controls keep their designer defaults.
      if (testSetup.TestName == null || testSetup.TestName.Length <= 0)
      {
        testSetup.TestName = textBoxTestName.Text = ZALNERO.REM.SettingsUI.Properties.Resource.textRECD;
        stimulusList.SelectedIndex = 0;
        comboBoxCoupler.SelectedIndex = 0;
      }      
      else
      {
        textBoxTestName.Text = testSetup.TestName;
        checkBoxUseSPLProbe.Checked = testSetup.UseSPLProbe;
        checkBoxUsePrerecordedCoupler.Checked = testSetup.UsePrerecordedCouplerCurve;
        checkBoxUseForBothEars.Checked = testSetup.UseRECDForBothEars;
        checkBoxContinuous.Checked = testSetup.Continuous;
        checkBoxUseLatestRecd.Checked = testSetup.UseLatestRecd;

        scrollBarInputLevel.Value = testSetup.InputLevel;
        if (isTemporary)
          textBoxTestName.ReadOnly = true;

        // Selects the coupler by matching the wrapper's display text against the combo box items.
        comboBoxCoupler.SelectedIndex = comboBoxCoupler.FindString(new EnumWrapper<REMCommon.CouplerType>(testSetup.CouplerUsed).ToString());

        stimulusList.SelectedStimulus = testSetup.StimulusType;
        // For a custom sound, the stored file name is also looked up in the stimulus list so the
        // matching entry is selected.
        if (testSetup.StimulusType == REMCommon.StimulusType.CustomSound && testSetup.SoundFileName != null)
        {
          stimulusList.SelectedIndex = stimulusList.FindString(testSetup.SoundFileName);
        }

        checkBoxShowPredicted.Checked = testSetup.ShowPredictedCurve;
        checkBoxUseDefaultPredicted.Checked = testSetup.UseDefaultPredictedCurveAndHideTest;
        
        if (isTemporary)
          checkBoxShowPredicted.Enabled = false;
      }

      labelInputLevel.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textInputLevel, scrollBarInputLevel.Value.ToString());         

      scrollBarMeasurementTime.Value = testSetup.MeasurementTime;
            
      labelMeasurementTime.Text = FormatMeasurementTime(scrollBarMeasurementTime.Value);
      scrollBarSmoothing.Value = testSetup.SmoothingIndex;

      if (scrollBarSmoothing.Value == 0)
      {
        //Off
        labelSmoothing.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textSmoothingIndex, ZALNERO.REM.SettingsUI.Properties.Resource.textOff);
      }
      else
      {
        labelSmoothing.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textSmoothingIndex, scrollBarSmoothing.Value.ToString());
      }

      buttonColorRight.BackColor = Color.FromArgb(testSetup.ColorRight);
      buttonColorLeft.BackColor = Color.FromArgb(testSetup.ColorLeft);

      settingsChanged = false;
      initialized = true;
    }

    /// <summary>
    /// Turns seconds into a label. Below 60 s it shows seconds. From 60 to 299 s it rounds to half
    /// minutes. From 300 s up it rounds to whole minutes.
    /// </summary>
    private string FormatMeasurementTime(int time)
    {
      String timeText;
      if (time < 60)
        timeText = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textMeasurementTimeInSec, time.ToString());
      else if (time < 300)
      {
        int nMins = time / 60;
        int nSecs = time - (nMins * 60);
        int dMins = 0;

        // Seconds below 15 round down, 15 to 44 show as half a minute, and 45 or more round up.
        // For example, 100 s gives 1 min 40 s and shows as 1 min 30, while 170 s gives 2 min 50 s
        // and shows as 3 min.
        if (nSecs < 15)
          dMins = 0;
        else if (nSecs < 45)
          dMins = 30;
        else
          nMins++;

        if (dMins != 0)
          timeText = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textMeasurementTimeMinSec, nMins.ToString(), dMins.ToString());
        else
          timeText = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textMeasurementTimeInMin, nMins.ToString());

      }
      else
      {
        int nMins = time / 60;
        int nSecs = time - (nMins * 60);

        // Rounds to the nearest minute, with half a minute rounding up: 329 s shows 5 min and 330
        // s shows 6 min.
        if (nSecs >= 30)
          nMins++;

        timeText = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textMeasurementTimeInMin, nMins.ToString());

      }

      return timeText;
    }

    /// <summary>
    /// Copies every control value back into testSetup. RecordingMethod is not copied here because
    /// the stimulus handler sets it directly.
    /// </summary>
    private void SaveSettings()
    {
      testSetup.TestName = textBoxTestName.Text;
      testSetup.UseSPLProbe = checkBoxUseSPLProbe.Checked;
      testSetup.UsePrerecordedCouplerCurve = checkBoxUsePrerecordedCoupler.Checked;
      testSetup.UseRECDForBothEars = checkBoxUseForBothEars.Checked;
      testSetup.Continuous = checkBoxContinuous.Checked;
      testSetup.InputLevel = scrollBarInputLevel.Value;
      // Relies on a conversion from the EnumWrapper item to CouplerType, since the combo box holds
      // wrappers added in LoadSettings.
      testSetup.CouplerUsed = (REMCommon.CouplerType)(ZenveNo.Logic.Tools.EnumWrapper<REMCommon.CouplerType>)comboBoxCoupler.SelectedItem;
      testSetup.StimulusType = stimulusList.SelectedStimulus;
      testSetup.SoundFileName = stimulusList.CustomSoundFile;
      // Colours are stored as ARGB integers, matching Color.FromArgb(int) in LoadSettings.
      testSetup.ColorLeft = buttonColorLeft.BackColor.ToArgb();
      testSetup.ColorRight = buttonColorRight.BackColor.ToArgb();
      testSetup.ShowPredictedCurve = checkBoxShowPredicted.Checked;
      testSetup.UseDefaultPredictedCurveAndHideTest = checkBoxUseDefaultPredicted.Checked;
      testSetup.SmoothingIndex = scrollBarSmoothing.Value;
      testSetup.MeasurementTime = scrollBarMeasurementTime.Value;
      testSetup.UseLatestRecd = checkBoxUseLatestRecd.Checked;
    }
    /// <summary>
    /// Always marks the setup as changed, but notifies listeners only once loading has finished and
    /// someone has subscribed.
    /// </summary>
    private void OnSettingsChanged()
    {
      settingsChanged = true;

      if (initialized && this.SettingsChangedEvent != null)
        this.SettingsChangedEvent();
    }
    
    /// <summary>
    /// Toggles only the top-level controls: the name label and box, the stimulus panel and the
    /// advanced group box. Controls whose Name matches either string are skipped, and G7ItYtSr7t is
    /// the Name given to menuGroupBoxAdvanced, so the advanced section keeps its state.
    /// </summary>
    public void ReadOnly(bool readOnly)
    {
      foreach (Control c in Controls)
      {
        if(c.Name != "G7ItYtSr7t" && c.Name != "newFirstFitting") 
          c.Enabled = !readOnly;
      }
    }

    private void scrollBarInputLevel_Scroll(object sender, ScrollEventArgs e)
    {
      // Uses e.NewValue, the value the scroll is moving to. Update then repaints the label right
      // away while dragging.
      labelInputLevel.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textInputLevel, e.NewValue.ToString());
      OnSettingsChanged();
      Update();
    }

    private void comboBoxCoupler_SelectionChangeCommitted(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void checkBoxUseForBothEars_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }


    private void checkBoxUsePrerecordedCoupler_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void checkBoxUseSPLProbe_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void textBoxTestName_TextChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void buttonColorLeft_Click(object sender, EventArgs e)
    {
      colorDialog.Color = buttonColorLeft.BackColor;
      DialogResult dlgRes = colorDialog.ShowDialog();
      if (dlgRes == DialogResult.OK)
      {
        buttonColorLeft.BackColor = colorDialog.Color;
        OnSettingsChanged();
      }
    }


    private void buttonColorRight_Click(object sender, EventArgs e)
    {
      colorDialog.Color = buttonColorRight.BackColor;
      DialogResult dlgRes = colorDialog.ShowDialog();
      if (dlgRes == DialogResult.OK)
      {
        buttonColorRight.BackColor = colorDialog.Color;
        OnSettingsChanged();
      }
    }

    
    private void stimulusList_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // Indices 0 and 1 select CHIRP and any higher index selects MLS; for example, index 2 gives
      // MLS. The value is written into testSetup at once, so answering No to the save prompt does
      // not undo it.
      if (stimulusList.SelectedIndex > 1)
        testSetup.RecordingMethod = REMCommon.RecordingMethod.MLS;
      else
        testSetup.RecordingMethod = REMCommon.RecordingMethod.CHIRP;    
      
      OnSettingsChanged();
    }

    /// <summary>
    /// Loads the settings first. A read-only setup keeps the advanced section as LoadSettings left
    /// it. Otherwise the section is collapsed when advanced settings are off, or tinted when they
    /// are on.
    /// </summary>
    private void SettingsRECDDialog_Load(object sender, EventArgs e)
    {
      LoadSettings();

      if (testSetup.Readonly)
        return;

      if(!this.showAdvancedSettings)
        menuGroupBoxAdvanced.Collapse();
      else
        menuGroupBoxAdvanced.BackColor = Color.FromArgb(120, Colors.GreenDark);
      
    }

    private void checkBoxShowPredicted_CheckedChanged(object sender, EventArgs e)
    {
      // The default-predicted option can only be used while the predicted curve is shown.
      checkBoxUseDefaultPredicted.Enabled = checkBoxShowPredicted.Checked;
      OnSettingsChanged();
    }

    private void checkBoxContinuous_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void scrollBarMeasurementTime_Scroll(object sender, ScrollEventArgs e)
    {
      labelMeasurementTime.Text = FormatMeasurementTime(e.NewValue);
      OnSettingsChanged();
    }

    private void scrollBarSmoothing_Scroll(object sender, ScrollEventArgs e)
    {
      int level = e.NewValue;
      String indexText = level.ToString();

      // Level 0 shows the Off text instead of a number, the same as in LoadSettings.
      if (level == 0)
      {
        //Off
        indexText = ZALNERO.REM.SettingsUI.Properties.Resource.textOff;
      }

      labelSmoothing.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textSmoothingIndex, indexText);
      OnSettingsChanged();
    }

    /// <summary>
    /// A collapsed advanced section is transparent, and an expanded one gets the same green tint
    /// with alpha 120 used on load.
    /// </summary>
    private void menuGroupBoxAdvanced_Collapsed(MenuGroupBox obj)
    {
      menuGroupBoxAdvanced.BackColor = Color.Transparent;
    }

    private void menuGroupBoxAdvanced_Expanded(MenuGroupBox obj)
    {
      menuGroupBoxAdvanced.BackColor = Color.FromArgb(120, Colors.GreenDark);
    }

    private void checkBoxUseLatestRecd_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();
    }

    private void checkBoxUseDefaultPredicted_CheckedChanged(object sender, EventArgs e)
    {
      OnSettingsChanged();

    }

    #endregion Private-Methods 

    #region Overrided-Methods (1) 

    /// <summary>
    /// Disposes the component container when disposing, then lets the base class release the
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion Overrided-Methods 

    #region Windows-Designer-generated (1)

    /// <summary>
    /// Designer-built layout. The advanced group box holds the measurement, options, predicted and
    /// colour groups, and the stimulus panel holds the stimulus and coupler lists. Each editable
    /// control's change or click event is wired to a handler that ends in OnSettingsChanged, and
    /// Load is wired to SettingsRECDDialog_Load. Slider ranges are set here: input level 40 to 90
    /// with default 70, measurement time 1 to 1200 with default 10, and smoothing up to 10.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsRECDDialog));
      this.labelTestName = new ZenveNo.UI.Label();
      this.textBoxTestName = new ZenveNo.UI.TextBox();
      this.groupBoxMeasurement = new ZenveNo.UI.GroupBox();
      this.checkBoxContinuous = new ZenveNo.UI.CheckBox();
      this.scrollBarSmoothing = new ZenveNo.UI.SetupScrollBar();
      this.labelSmoothing = new ZenveNo.UI.Label();
      this.scrollBarMeasurementTime = new ZenveNo.UI.SetupScrollBar();
      this.labelMeasurementTime = new ZenveNo.UI.Label();
      this.labelInputLevel = new ZenveNo.UI.Label();
      this.scrollBarInputLevel = new ZenveNo.UI.SetupScrollBar();
      this.groupBoxOptions = new ZenveNo.UI.GroupBox();
      this.checkBoxUseForBothEars = new ZenveNo.UI.CheckBox();
      this.checkBoxUseSPLProbe = new ZenveNo.UI.CheckBox();
      this.checkBoxUsePrerecordedCoupler = new ZenveNo.UI.CheckBox();
      this.labelCoupler = new ZenveNo.UI.Label();
      this.comboBoxCoupler = new ZenveNo.UI.ComboBox();
      this.stimulusList = new StimulusList();
      this.labelStimulus = new ZenveNo.UI.Label();
      this.groupBoxColors = new ZenveNo.UI.GroupBox();
      this.buttonColorRight = new ZenveNo.UI.TestButton();
      this.buttonColorLeft = new ZenveNo.UI.TestButton();
      this.colorDialog = new System.Windows.Forms.ColorDialog();
      this.groupBoxPredicted = new ZenveNo.UI.GroupBox();
      this.checkBoxShowPredicted = new ZenveNo.UI.CheckBox();
      this.panelStimulus = new ZenveNo.UI.Panel();
      this.checkBoxUseLatestRecd = new ZenveNo.UI.CheckBox();
      this.menuGroupBoxAdvanced = new ZenveNo.UI.MenuGroupBox();
      this.checkBoxUseDefaultPredicted = new ZenveNo.UI.CheckBox();
      this.groupBoxMeasurement.SuspendLayout();
      this.groupBoxOptions.SuspendLayout();
      this.groupBoxColors.SuspendLayout();
      this.groupBoxPredicted.SuspendLayout();
      this.panelStimulus.SuspendLayout();
      this.menuGroupBoxAdvanced.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelTestName
      // 
      resources.ApplyResources(this.labelTestName, "JxHtAEAqjI");
      this.labelTestName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelTestName.BorderWidth = 1F;
      this.labelTestName.Name = "JxHtAEAqjI";
      this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // textBoxTestName
      // 
      this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
      this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
      resources.ApplyResources(this.textBoxTestName, "MFdtdELHjV");
      this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
      this.textBoxTestName.Name = "MFdtdELHjV";
      this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
      this.textBoxTestName.TextChanged += new System.EventHandler(this.textBoxTestName_TextChanged);
      // 
      // groupBoxMeasurement
      // 
      this.groupBoxMeasurement.CaptionFormat = ZenveNo.UI.Wrap.Normal;
      this.groupBoxMeasurement.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.groupBoxMeasurement.Controls.Add(this.checkBoxUseLatestRecd);
      this.groupBoxMeasurement.Controls.Add(this.checkBoxContinuous);
      this.groupBoxMeasurement.Controls.Add(this.scrollBarSmoothing);
      this.groupBoxMeasurement.Controls.Add(this.labelSmoothing);
      this.groupBoxMeasurement.Controls.Add(this.scrollBarMeasurementTime);
      this.groupBoxMeasurement.Controls.Add(this.labelMeasurementTime);
      this.groupBoxMeasurement.Controls.Add(this.labelInputLevel);
      this.groupBoxMeasurement.Controls.Add(this.scrollBarInputLevel);
      resources.ApplyResources(this.groupBoxMeasurement, "d5ft6QSHlK");
      this.groupBoxMeasurement.ForeColor = System.Drawing.Color.White;
      this.groupBoxMeasurement.Name = "d5ft6QSHlK";
      this.groupBoxMeasurement.PaintType = ZenveNo.UI.GroupBox.PaintTypes.LeftRight;
      this.groupBoxMeasurement.TabStop = false;
      // 
      // checkBoxContinuous
      // 
      resources.ApplyResources(this.checkBoxContinuous, "M4jtXRYuyJ");
      this.checkBoxContinuous.ForeColor = System.Drawing.Color.White;
      this.checkBoxContinuous.Name = "M4jtXRYuyJ";
      this.checkBoxContinuous.UseVisualStyleBackColor = true;
      this.checkBoxContinuous.CheckedChanged += new System.EventHandler(this.checkBoxContinuous_CheckedChanged);
      // 
      // scrollBarSmoothing
      // 
      this.scrollBarSmoothing.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.scrollBarSmoothing, "uyCtLXaFdG");
      this.scrollBarSmoothing.ForeColor = System.Drawing.Color.White;
      this.scrollBarSmoothing.LargeChange = 1;
      this.scrollBarSmoothing.Maximum = 10;
      this.scrollBarSmoothing.Name = "uyCtLXaFdG";
      this.scrollBarSmoothing.TabStop = true;
      this.scrollBarSmoothing.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarSmoothing_Scroll);
      // 
      // labelSmoothing
      // 
      resources.ApplyResources(this.labelSmoothing, "TvutGea4Jg");
      this.labelSmoothing.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelSmoothing.BorderWidth = 1F;
      this.labelSmoothing.Name = "TvutGea4Jg";
      this.labelSmoothing.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // scrollBarMeasurementTime
      // 
      this.scrollBarMeasurementTime.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.scrollBarMeasurementTime, "arTtBP1Gx7");
      this.scrollBarMeasurementTime.ForeColor = System.Drawing.Color.White;
      this.scrollBarMeasurementTime.LargeChange = 5;
      this.scrollBarMeasurementTime.Maximum = 1200;
      this.scrollBarMeasurementTime.Minimum = 1;
      this.scrollBarMeasurementTime.Name = "arTtBP1Gx7";
      this.scrollBarMeasurementTime.TabStop = true;
      this.scrollBarMeasurementTime.Value = 10;
      this.scrollBarMeasurementTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarMeasurementTime_Scroll);
      // 
      // labelMeasurementTime
      // 
      resources.ApplyResources(this.labelMeasurementTime, "hb4tTwlG4I");
      this.labelMeasurementTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelMeasurementTime.BorderWidth = 1F;
      this.labelMeasurementTime.Name = "hb4tTwlG4I";
      this.labelMeasurementTime.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // labelInputLevel
      // 
      resources.ApplyResources(this.labelInputLevel, "mDatcG1A6P");
      this.labelInputLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelInputLevel.BorderWidth = 1F;
      this.labelInputLevel.Name = "mDatcG1A6P";
      this.labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // scrollBarInputLevel
      // 
      this.scrollBarInputLevel.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.scrollBarInputLevel, "j0wtZgo6Yi");
      this.scrollBarInputLevel.ForeColor = System.Drawing.Color.White;
      this.scrollBarInputLevel.LargeChange = 5;
      this.scrollBarInputLevel.Maximum = 90;
      this.scrollBarInputLevel.Minimum = 40;
      this.scrollBarInputLevel.Name = "j0wtZgo6Yi";
      this.scrollBarInputLevel.TabStop = true;
      this.scrollBarInputLevel.Value = 70;
      this.scrollBarInputLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarInputLevel_Scroll);
      // 
      // groupBoxOptions
      // 
      this.groupBoxOptions.CaptionFormat = ZenveNo.UI.Wrap.Normal;
      this.groupBoxOptions.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.groupBoxOptions.Controls.Add(this.checkBoxUseForBothEars);
      this.groupBoxOptions.Controls.Add(this.checkBoxUseSPLProbe);
      this.groupBoxOptions.Controls.Add(this.checkBoxUsePrerecordedCoupler);
      resources.ApplyResources(this.groupBoxOptions, "oc5t26yd3F");
      this.groupBoxOptions.ForeColor = System.Drawing.Color.White;
      this.groupBoxOptions.Name = "oc5t26yd3F";
      this.groupBoxOptions.PaintType = ZenveNo.UI.GroupBox.PaintTypes.LeftRight;
      this.groupBoxOptions.TabStop = false;
      // 
      // checkBoxUseForBothEars
      // 
      resources.ApplyResources(this.checkBoxUseForBothEars, "Eu9tgMFfsy");
      this.checkBoxUseForBothEars.ForeColor = System.Drawing.Color.White;
      this.checkBoxUseForBothEars.Name = "Eu9tgMFfsy";
      this.checkBoxUseForBothEars.UseVisualStyleBackColor = true;
      this.checkBoxUseForBothEars.CheckedChanged += new System.EventHandler(this.checkBoxUseForBothEars_CheckedChanged);
      // 
      // checkBoxUseSPLProbe
      // 
      resources.ApplyResources(this.checkBoxUseSPLProbe, "vpMtalTefY");
      this.checkBoxUseSPLProbe.ForeColor = System.Drawing.Color.White;
      this.checkBoxUseSPLProbe.Name = "vpMtalTefY";
      this.checkBoxUseSPLProbe.UseVisualStyleBackColor = true;
      this.checkBoxUseSPLProbe.CheckedChanged += new System.EventHandler(this.checkBoxUseSPLProbe_CheckedChanged);
      // 
      // checkBoxUsePrerecordedCoupler
      // 
      resources.ApplyResources(this.checkBoxUsePrerecordedCoupler, "QHmty6bbxB");
      this.checkBoxUsePrerecordedCoupler.ForeColor = System.Drawing.Color.White;
      this.checkBoxUsePrerecordedCoupler.Name = "QHmty6bbxB";
      this.checkBoxUsePrerecordedCoupler.UseVisualStyleBackColor = true;
      this.checkBoxUsePrerecordedCoupler.CheckedChanged += new System.EventHandler(this.checkBoxUsePrerecordedCoupler_CheckedChanged);
      // 
      // labelCoupler
      // 
      resources.ApplyResources(this.labelCoupler, "ykrtuvAwI7");
      this.labelCoupler.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelCoupler.BorderWidth = 1F;
      this.labelCoupler.Name = "ykrtuvAwI7";
      this.labelCoupler.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboBoxCoupler
      // 
      this.comboBoxCoupler.BackColor = System.Drawing.SystemColors.Control;
      this.comboBoxCoupler.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      resources.ApplyResources(this.comboBoxCoupler, "Jo0trq7qOi");
      this.comboBoxCoupler.FormattingEnabled = true;
      this.comboBoxCoupler.Name = "Jo0trq7qOi";
      this.comboBoxCoupler.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCoupler_SelectionChangeCommitted);
      // 
      // stimulusList
      // 
      this.stimulusList.BackColor = System.Drawing.SystemColors.Control;
      this.stimulusList.CustomSoundFile = "";
      this.stimulusList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      resources.ApplyResources(this.stimulusList, "tdItS9ltgm");
      this.stimulusList.FormattingEnabled = true;
      this.stimulusList.Name = "tdItS9ltgm";
      this.stimulusList.SelectedStimulus = REMCommon.StimulusType.CustomSound;
      this.stimulusList.SelectionChangeCommitted += new System.EventHandler(this.stimulusList_SelectionChangeCommitted);
      // 
      // labelStimulus
      // 
      resources.ApplyResources(this.labelStimulus, "jwctM7Hqgv");
      this.labelStimulus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.labelStimulus.BorderWidth = 1F;
      this.labelStimulus.Name = "jwctM7Hqgv";
      this.labelStimulus.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // groupBoxColors
      // 
      this.groupBoxColors.CaptionFormat = ZenveNo.UI.Wrap.Normal;
      this.groupBoxColors.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.groupBoxColors.Controls.Add(this.buttonColorRight);
      this.groupBoxColors.Controls.Add(this.buttonColorLeft);
      resources.ApplyResources(this.groupBoxColors, "Uhrt7pUPlt");
      this.groupBoxColors.Name = "Uhrt7pUPlt";
      this.groupBoxColors.PaintType = ZenveNo.UI.GroupBox.PaintTypes.LeftRight;
      this.groupBoxColors.TabStop = false;
      // 
      // buttonColorRight
      // 
      this.buttonColorRight.BackColor = System.Drawing.Color.Red;
      this.buttonColorRight.Checkable = false;
      resources.ApplyResources(this.buttonColorRight, "TpYtqXLsdW");
      this.buttonColorRight.ForeColor = System.Drawing.Color.Black;
      this.buttonColorRight.Name = "TpYtqXLsdW";
      this.buttonColorRight.UseVisualStyleBackColor = false;
      this.buttonColorRight.Click += new System.EventHandler(this.buttonColorRight_Click);
      // 
      // buttonColorLeft
      // 
      this.buttonColorLeft.BackColor = System.Drawing.Color.Blue;
      this.buttonColorLeft.Checkable = false;
      resources.ApplyResources(this.buttonColorLeft, "n8at8tGYhI");
      this.buttonColorLeft.ForeColor = System.Drawing.Color.Black;
      this.buttonColorLeft.Name = "n8at8tGYhI";
      this.buttonColorLeft.UseVisualStyleBackColor = false;
      this.buttonColorLeft.Click += new System.EventHandler(this.buttonColorLeft_Click);
      // 
      // groupBoxPredicted
      // 
      this.groupBoxPredicted.CaptionFormat = ZenveNo.UI.Wrap.Normal;
      this.groupBoxPredicted.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.groupBoxPredicted.Controls.Add(this.checkBoxUseDefaultPredicted);
      this.groupBoxPredicted.Controls.Add(this.checkBoxShowPredicted);
      resources.ApplyResources(this.groupBoxPredicted, "qBGt9Rytfq");
      this.groupBoxPredicted.Name = "qBGt9Rytfq";
      this.groupBoxPredicted.PaintType = ZenveNo.UI.GroupBox.PaintTypes.LeftRight;
      this.groupBoxPredicted.TabStop = false;
      // 
      // checkBoxShowPredicted
      // 
      resources.ApplyResources(this.checkBoxShowPredicted, "iWotDlYJHv");
      this.checkBoxShowPredicted.ForeColor = System.Drawing.Color.White;
      this.checkBoxShowPredicted.Name = "iWotDlYJHv";
      this.checkBoxShowPredicted.UseVisualStyleBackColor = true;
      this.checkBoxShowPredicted.CheckedChanged += new System.EventHandler(this.checkBoxShowPredicted_CheckedChanged);
      // 
      // panelStimulus
      // 
      this.panelStimulus.Controls.Add(this.labelStimulus);
      this.panelStimulus.Controls.Add(this.stimulusList);
      this.panelStimulus.Controls.Add(this.comboBoxCoupler);
      this.panelStimulus.Controls.Add(this.labelCoupler);
      resources.ApplyResources(this.panelStimulus, "EegtmouKpx");
      this.panelStimulus.Name = "EegtmouKpx";
      this.panelStimulus.RoundCorners = ((ZenveNo.UI.Corners)((ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomRight)));
      // 
      // checkBoxUseLatestRecd
      // 
      resources.ApplyResources(this.checkBoxUseLatestRecd, "UTLt0ny32V");
      this.checkBoxUseLatestRecd.ForeColor = System.Drawing.Color.White;
      this.checkBoxUseLatestRecd.Name = "UTLt0ny32V";
      this.checkBoxUseLatestRecd.UseVisualStyleBackColor = true;
      this.checkBoxUseLatestRecd.CheckedChanged += new System.EventHandler(this.checkBoxUseLatestRecd_CheckedChanged);
      // 
      // menuGroupBoxAdvanced
      // 
      this.menuGroupBoxAdvanced.CaptionAlignment = System.Drawing.StringAlignment.Center;
      this.menuGroupBoxAdvanced.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.Default;
      this.menuGroupBoxAdvanced.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Default;
      this.menuGroupBoxAdvanced.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.menuGroupBoxAdvanced.Controls.Add(this.groupBoxMeasurement);
      this.menuGroupBoxAdvanced.Controls.Add(this.groupBoxOptions);
      this.menuGroupBoxAdvanced.Controls.Add(this.groupBoxPredicted);
      this.menuGroupBoxAdvanced.Controls.Add(this.groupBoxColors);
      resources.ApplyResources(this.menuGroupBoxAdvanced, "G7ItYtSr7t");
      this.menuGroupBoxAdvanced.ForeColor = System.Drawing.Color.White;
      this.menuGroupBoxAdvanced.HideControlsInCaption = false;
      this.menuGroupBoxAdvanced.Name = "G7ItYtSr7t";
      this.menuGroupBoxAdvanced.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.menuGroupBoxAdvanced_Collapsed);
      this.menuGroupBoxAdvanced.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.menuGroupBoxAdvanced_Expanded);
      // 
      // checkBoxUseDefaultPredicted
      // 
      resources.ApplyResources(this.checkBoxUseDefaultPredicted, "cKmtR1oaDk");
      this.checkBoxUseDefaultPredicted.ForeColor = System.Drawing.Color.White;
      this.checkBoxUseDefaultPredicted.Name = "cKmtR1oaDk";
      this.checkBoxUseDefaultPredicted.UseVisualStyleBackColor = false;
      this.checkBoxUseDefaultPredicted.CheckedChanged += new System.EventHandler(this.checkBoxUseDefaultPredicted_CheckedChanged);
      // 
      // SettingsRECDDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Maroon;
      this.Controls.Add(this.menuGroupBoxAdvanced);
      this.Controls.Add(this.panelStimulus);
      this.Controls.Add(this.textBoxTestName);
      this.Controls.Add(this.labelTestName);
      this.DoubleBuffered = true;
      this.Name = "SettingsRECDDialog";
      resources.ApplyResources(this, "$this");
      this.Load += new System.EventHandler(this.SettingsRECDDialog_Load);
      this.groupBoxMeasurement.ResumeLayout(false);
      this.groupBoxMeasurement.PerformLayout();
      this.groupBoxOptions.ResumeLayout(false);
      this.groupBoxOptions.PerformLayout();
      this.groupBoxColors.ResumeLayout(false);
      this.groupBoxPredicted.ResumeLayout(false);
      this.groupBoxPredicted.PerformLayout();
      this.panelStimulus.ResumeLayout(false);
      this.panelStimulus.PerformLayout();
      this.menuGroupBoxAdvanced.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region UI-Controls (20) 
    /// <summary>
    /// Controls created in InitializeComponent and read or written by LoadSettings, SaveSettings
    /// and the event handlers.
    /// </summary>
    private ZenveNo.UI.Label labelTestName;
    private ZenveNo.UI.TextBox textBoxTestName;
    private ZenveNo.UI.GroupBox groupBoxMeasurement;
    private SetupScrollBar scrollBarInputLevel;
    private ZenveNo.UI.Label labelStimulus;
    private ZenveNo.UI.Label labelInputLevel;
    private ZenveNo.UI.GroupBox groupBoxOptions;
    private ZenveNo.UI.CheckBox checkBoxUsePrerecordedCoupler;
    private ZenveNo.UI.CheckBox checkBoxUseSPLProbe;
    private ZenveNo.UI.Label labelCoupler;
    private ZenveNo.UI.ComboBox comboBoxCoupler;
    private ZenveNo.UI.CheckBox checkBoxUseForBothEars;
    private ZenveNo.UI.GroupBox groupBoxColors;
    private TestButton buttonColorRight;
    private TestButton buttonColorLeft;
    private ColorDialog colorDialog;
    private StimulusList stimulusList;
    private ZenveNo.UI.GroupBox groupBoxPredicted;
    private ZenveNo.UI.CheckBox checkBoxShowPredicted;
    private SetupScrollBar scrollBarSmoothing;
    private ZenveNo.UI.Label labelSmoothing;
    private SetupScrollBar scrollBarMeasurementTime;
    private ZenveNo.UI.Label labelMeasurementTime;
    private ZenveNo.UI.CheckBox checkBoxContinuous;
    private ZenveNo.UI.Panel panelStimulus;
    private MenuGroupBox menuGroupBoxAdvanced;
    private ZenveNo.UI.CheckBox checkBoxUseLatestRecd;
    private ZenveNo.UI.CheckBox checkBoxUseDefaultPredicted;
    #endregion UI-Controls 

    #endregion Methods 
  }
}
