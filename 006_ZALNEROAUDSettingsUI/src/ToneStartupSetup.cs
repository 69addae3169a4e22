using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZenveNo.Logic.Tools;
using ZenveNo.UI;

using BasicPlatformModuleAPI;

namespace ZALNERO.AUD.SettingsUI
{
  /// <summary>
  /// This custom UI Control is a tab page to setup TALKBACK and tone delivery settings.
  /// </summary>
  public class ToneStartupSetup : ParentControl
  {
    #region Private Fields

    private ToneSetup ToneData;
    private bool DataHasChanged;
    private bool enablePage;

    private System.ComponentModel.IContainer components = null;
    private ZenveNo.UI.GroupBox grpAcRight;
    private ZenveNo.UI.Label lblAcRight;
    private ZenveNo.UI.ComboBox cmbAcRight;
    private ZenveNo.UI.GroupBox grpAcLeft;
    private ZenveNo.UI.Label lblAcLeft;
    private ZenveNo.UI.ComboBox cmbAcLeft;
    private ZenveNo.UI.GroupBox grpTalkBack;
    private ZenveNo.UI.CheckBox chkTalkBack;
    private ZenveNo.UI.Label LevelText;
    private ZenveNo.UI.Label lblLevel;
    private ZenveNo.UI.Slider LevelSlider;

    #endregion

    #region Public Constructors

    /// <summary>
    /// Empty Constructor for preview
    /// </summary>
    private ToneStartupSetup()
    {
      InitializeComponent();

      enablePage = true;

      DataHasChanged = false;
    }

    /// <summary>
    /// Constructor which accepts the data for the pure tone stimulus delivery parameters
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="tonesetupdata"></param>
    public ToneStartupSetup(ICustomizable owner, ToneSetup tonesetupdata)
    {
      // The private preview constructor also starts the page enabled, so both constructors begin
      // in the same state.
      enablePage = true;

      // Make sure to inform Logic of the owner before anything is done
      interfaceCustomizable = owner;
      // ToneData has to be assigned before InterfaceInitialize, because SetToneStimulusChannels
      // reads the output channels, talkback flag and level from it.
      ToneData = tonesetupdata;

      // This creates the controls and wires their change handlers, so it has to run before
      // InterfaceInitialize touches any control.
      InitializeComponent();

      InterfaceInitialize();

      // Filling the combo boxes and setting the checkbox and slider can fire the change handlers,
      // which set DataHasChanged. Clearing it here makes the page start out as unchanged. No
      // handler is attached to SettingsChangedEvent yet at this point, so those early changes
      // reach no one.
      DataHasChanged = false;
    }

    #endregion

    /// <summary>
    /// Event raised when a setting on this page has changed
    /// </summary>
    public event TestSettingsChangedDelegate SettingsChangedEvent;

    /// <summary>
    /// Property to enable or disable the page
    /// </summary>
    public bool EnablePage
    {
      get
      {
        return enablePage;
      }

      set
      {
        enablePage = value;

        // Only direct children are toggled. Controls inside a group box follow the Enabled state
        // of that box.
        foreach (Control tempCtrl in this.Controls)
        {
          tempCtrl.Enabled = value;
        }
      }
    }

    /// <summary>
    /// Method to Send the data change event because something changed
    /// </summary>
    private void NotifyDataChange()
    {
      // The flag is set before the event is raised, so a handler that reads DataChanged already
      // sees true.
      DataHasChanged = true;

      // This check covers the case of nothing being subscribed, for example during construction.
      if (SettingsChangedEvent != null)
      {
        SettingsChangedEvent();
      }
    }

    /// <summary>
    /// Method to setup the User Interface to the values
    /// </summary>
    private void InterfaceInitialize()
    {
      // The range from Customizable replaces the designer's maximum of 120. It is set here, before
      // SetToneStimulusChannels assigns the stored level.
      LevelSlider.Maximum = Customizable.TalkBackMax;
      LevelSlider.Minimum = Customizable.TalkBackMin;

      CreateACComboLists();
      SetToneStimulusChannels();
    }

    /// <summary>
    /// Method to initialize to preset combo boxes
    /// </summary>
    private void CreateACComboLists()
    {
      // Each OutputChannel is wrapped so the list shows the wrapper's text. The OutputChannel1 and
      // OutputChannel2 getters cast back through EnumWrapper.
      foreach (OutputChannel tempOut in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Tone, Channel.Right))
      {
        cmbAcRight.Items.Add(new EnumWrapper<OutputChannel>(tempOut));
      }

      foreach (OutputChannel tempOut in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Tone, Channel.Left))
      {
        cmbAcLeft.Items.Add(new EnumWrapper<OutputChannel>(tempOut));
      }
    }

    /// <summary>
    /// Method to set the the controls to match the data
    /// </summary>
    private void SetToneStimulusChannels()
    {
      int findIndex = -1;

      // Set the start up parameters
      findIndex = cmbAcRight.FindStringExact(new EnumWrapper<OutputChannel>(ToneData.OutputChannel1).ToString());
      if (findIndex < 0)
      {
        findIndex = 0;
      }
      cmbAcRight.SelectedIndex = findIndex;

      findIndex = cmbAcLeft.FindStringExact(new EnumWrapper<OutputChannel>(ToneData.OutputChannel2).ToString());
      if (findIndex < 0)
      {
        findIndex = 0;
      }
      cmbAcLeft.SelectedIndex = findIndex;

      // Assigning the checkbox and the slider here can raise their change handlers; the
      // constructor clears the resulting flag afterwards.
      chkTalkBack.Checked = ToneData.TalkBack;

      LevelSlider.Value = ToneData.DefaultTalkBackLevel;
    }

//
// Returned Helper Properties
//
    #region Public Properties

    /// <summary>
    /// Method to determine if the setup data set has been changed.
    /// </summary>
    public bool DataChanged
    {
      get
      {
        // Becomes true on the first change after construction and is never reset by this page.
        return DataHasChanged;
      }
    }

    /// <summary>
    /// Property method to retreive the TalkBack flag for enabling or disabling TalkBack
    /// </summary>
    public bool TalkBack
    {
      get
      {
        // These properties read the live control state. Edits on the page do not write back into
        // ToneData.
        return chkTalkBack.Checked;
      }
    }

    /// <summary>
    /// Property method to retreive the presentation power level for TalkBack
    /// </summary>
    public int DefaultTalkBackLevel
    {
      get
      {
        return LevelSlider.Value;
      }
    }

    /// <summary>
    /// The output at the first port
    /// </summary>
    public OutputChannel OutputChannel1
    {
      get
      {
        return (OutputChannel)(EnumWrapper<OutputChannel>)cmbAcRight.SelectedItem;
      }
    }

    /// <summary>
    /// The output at the second port
    /// </summary>
    public OutputChannel OutputChannel2
    {
      get
      {
        return (OutputChannel)(EnumWrapper<OutputChannel>)cmbAcLeft.SelectedItem;
      }
    }

    #endregion

    /// <summary>
    /// Returns the display name of this page
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return Resource.textStartupSettings;
    }

    #region Event Handlers
    /// <summary>
    /// Method to Send the event that something has changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnACSelectedIndexChanged(object sender, EventArgs e)
    {
      NotifyDataChange();
    }

    /// <summary>
    /// Method to Send the event that something has changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void OnStimChannelIndexChanged(object sender, EventArgs e)
    {
      NotifyDataChange();
    }

    /// <summary>
    /// Method to Send the event that something has changed. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnToneStimulusChannelsChanged(object sender, EventArgs e)
    {
      NotifyDataChange();
    }

    /// <summary>
    /// Method to Send the event that something has changed, and update the Power Level Text
    /// Box on the screen to match the slider value.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLevelSliderValueChanged(object sender, EventArgs e)
    {
      // Update repaints the label straight away, so the number keeps up while the slider is
      // dragged.
      LevelText.Text = LevelSlider.Value.ToString();
      LevelText.Update();

      NotifyDataChange();
    }

    /// <summary>
    /// Method to handle the visibility changed event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
    }
    #endregion Event Handlers

    #region Component Designer generated code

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

    /// <summary>
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToneStartupSetup));
      this.grpAcRight = new ZenveNo.UI.GroupBox();
      this.lblAcRight = new ZenveNo.UI.Label();
      this.cmbAcRight = new ZenveNo.UI.ComboBox();
      this.grpAcLeft = new ZenveNo.UI.GroupBox();
      this.lblAcLeft = new ZenveNo.UI.Label();
      this.cmbAcLeft = new ZenveNo.UI.ComboBox();
      this.grpTalkBack = new ZenveNo.UI.GroupBox();
      this.chkTalkBack = new ZenveNo.UI.CheckBox();
      this.LevelText = new ZenveNo.UI.Label();
      this.lblLevel = new ZenveNo.UI.Label();
      this.LevelSlider = new ZenveNo.UI.Slider();
      this.grpAcRight.SuspendLayout();
      this.grpAcLeft.SuspendLayout();
      this.grpTalkBack.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpAcRight
      // 
      this.grpAcRight.CaptionFormat = ZenveNo.UI.Wrap.None;
      this.grpAcRight.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.grpAcRight.Controls.Add(this.lblAcRight);
      this.grpAcRight.Controls.Add(this.cmbAcRight);
      resources.ApplyResources(this.grpAcRight, "grpAcRight");
      this.grpAcRight.ForeColor = System.Drawing.Color.Transparent;
      this.grpAcRight.MakeRoomForImage = false;
      this.grpAcRight.Name = "grpAcRight";
      this.grpAcRight.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Themed;
      this.grpAcRight.TabStop = false;
      // 
      // lblAcRight
      // 
      resources.ApplyResources(this.lblAcRight, "lblAcRight");
      this.lblAcRight.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
      this.lblAcRight.BorderWidth = 1F;
      this.lblAcRight.Name = "lblAcRight";
      this.lblAcRight.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cmbAcRight
      // 
      this.cmbAcRight.BackColor = System.Drawing.SystemColors.Control;
      this.cmbAcRight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      resources.ApplyResources(this.cmbAcRight, "cmbAcRight");
      this.cmbAcRight.FormattingEnabled = true;
      this.cmbAcRight.Name = "cmbAcRight";
      this.cmbAcRight.SelectedIndexChanged += new System.EventHandler(this.OnACSelectedIndexChanged);
      // 
      // grpAcLeft
      // 
      this.grpAcLeft.CaptionFormat = ZenveNo.UI.Wrap.None;
      this.grpAcLeft.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.grpAcLeft.Controls.Add(this.lblAcLeft);
      this.grpAcLeft.Controls.Add(this.cmbAcLeft);
      resources.ApplyResources(this.grpAcLeft, "grpAcLeft");
      this.grpAcLeft.MakeRoomForImage = false;
      this.grpAcLeft.Name = "grpAcLeft";
      this.grpAcLeft.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Themed;
      this.grpAcLeft.TabStop = false;
      // 
      // lblAcLeft
      // 
      resources.ApplyResources(this.lblAcLeft, "lblAcLeft");
      this.lblAcLeft.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
      this.lblAcLeft.BorderWidth = 1F;
      this.lblAcLeft.Name = "lblAcLeft";
      this.lblAcLeft.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // cmbAcLeft
      // 
      this.cmbAcLeft.BackColor = System.Drawing.SystemColors.Control;
      this.cmbAcLeft.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      resources.ApplyResources(this.cmbAcLeft, "cmbAcLeft");
      this.cmbAcLeft.FormattingEnabled = true;
      this.cmbAcLeft.Name = "cmbAcLeft";
      this.cmbAcLeft.SelectedIndexChanged += new System.EventHandler(this.OnStimChannelIndexChanged);
      // 
      // grpTalkBack
      // 
      this.grpTalkBack.CaptionFormat = ZenveNo.UI.Wrap.None;
      this.grpTalkBack.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.grpTalkBack.Controls.Add(this.chkTalkBack);
      this.grpTalkBack.Controls.Add(this.LevelText);
      this.grpTalkBack.Controls.Add(this.lblLevel);
      this.grpTalkBack.Controls.Add(this.LevelSlider);
      resources.ApplyResources(this.grpTalkBack, "grpTalkBack");
      this.grpTalkBack.MakeRoomForImage = false;
      this.grpTalkBack.Name = "grpTalkBack";
      this.grpTalkBack.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Themed;
      this.grpTalkBack.TabStop = false;
      // 
      // chkTalkBack
      // 
      resources.ApplyResources(this.chkTalkBack, "chkTalkBack");
      this.chkTalkBack.ForeColor = System.Drawing.Color.White;
      this.chkTalkBack.Name = "chkTalkBack";
      this.chkTalkBack.UseVisualStyleBackColor = true;
      this.chkTalkBack.CheckedChanged += new System.EventHandler(this.OnToneStimulusChannelsChanged);
      // 
      // LevelText
      // 
      this.LevelText.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
      this.LevelText.BorderWidth = 1F;
      resources.ApplyResources(this.LevelText, "LevelText");
      this.LevelText.Name = "LevelText";
      this.LevelText.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lblLevel
      // 
      resources.ApplyResources(this.lblLevel, "lblLevel");
      this.lblLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
      this.lblLevel.BorderWidth = 1F;
      this.lblLevel.Name = "lblLevel";
      this.lblLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // LevelSlider
      // 
      this.LevelSlider.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.LevelSlider, "LevelSlider");
      this.LevelSlider.ForeColor = System.Drawing.Color.White;
      this.LevelSlider.Maximum = 120;
      this.LevelSlider.Name = "LevelSlider";
      this.LevelSlider.PaintType = ZenveNo.UI.Slider.PaintTypes.Themed;
      this.LevelSlider.TabStop = true;
      this.LevelSlider.ValueChanged += new System.EventHandler(this.OnLevelSliderValueChanged);
      // 
      // ToneStartupSetup
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.Controls.Add(this.grpTalkBack);
      this.Controls.Add(this.grpAcLeft);
      this.Controls.Add(this.grpAcRight);
      this.Name = "ToneStartupSetup";
      resources.ApplyResources(this, "$this");
      this.grpAcRight.ResumeLayout(false);
      this.grpAcRight.PerformLayout();
      this.grpAcLeft.ResumeLayout(false);
      this.grpAcLeft.PerformLayout();
      this.grpTalkBack.ResumeLayout(false);
      this.grpTalkBack.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
