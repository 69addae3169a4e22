/*
 * Builds a settings panel for HLS test defaults: it loads an HLSSetup object into WinForms
 * controls and exposes the edited values through read-only getters for a caller to save. The full
 * constructor fills the input combos from AvailabilityInfo and loads the stored values into the
 * controls. It then subscribes the controls of several group boxes so that an edit calls
 * OnDataChanged, which sets the DataChanged flag and raises SettingsChangedEvent. Loading fires
 * the same designer-wired change handlers, so SetSelectedInput clears the flag at its end. The
 * message list keeps a cropped caption as item text and the full message in the item's Tag. The
 * Add/Save and Delete/Cancel buttons use their own captions as the edit-mode state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Logic = ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using Data = ZALNERO.AUD.SettingsData;
using ZenveNo.UI;
using ZenveNo.Logic.Tools;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;


using Common = ZALNERO.AUD.AUDCommon;
using CT = ZenveNo.CommonTools;
using Resources= ZALNERO.AUD.SettingsUI.Properties.Resources;
using Enums = ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The stored HLSSetup object is only read here; edited values leave the panel through the
    /// getters below.
    /// </summary>
    public class HLSCommonSetup : ParentControl
    {
        /// <summary>
        /// Raised from OnDataChanged. During construction nothing can have subscribed yet, so the
        /// change events caused by loading reach no listener.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;
        /// <summary>
        /// Left null by the parameterless constructor alone. SetSelectedInput and the WaveFile
        /// fallback both read it.
        /// </summary>
        private readonly Data.HLSSetup m_koHLSSetupData;
        /// <summary>
        /// Set by every edit and reset only at the end of SetSelectedInput.
        /// </summary>
        private bool m_bDataChanged;

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.GroupBox gb_HLS;
        private ZenveNo.UI.GroupBox gb_WaveFileDataSetup;
        private ZenveNo.UI.ComboBox cb_Channel1;
        private ZenveNo.UI.Label lbl_Channel1;
        private ZenveNo.UI.ComboBox cb_Channel2;
        private ZenveNo.UI.Label lbl_Channel2;
        private ZenveNo.UI.GroupBox gb_HLSHeadset;
        private ZenveNo.UI.GroupBox gb_ExaminerDefaults;
        private ZenveNo.UI.CheckBox chk_LHLSEnabledSetting;
        private ZenveNo.UI.CheckBox chk_RHLSEnabledSetting;
        private ZenveNo.UI.RadioButton rb_11HPButton;
        private ZenveNo.UI.RadioButton rb_DefaultButton;
        private ZenveNo.UI.GroupBox gb_Monitor;
        private ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl monitorChannelUserControl;
        private ZenveNo.UI.GroupBox gb_WaveFileOutput;
        private ZenveNo.UI.Label lbl_WaveFile;
        private ZenveNo.UI.TextBox WaveFileLocationTexbox;
        private ZenveNo.UI.Button btn_BrowseWaveFile;
        private ZenveNo.UI.Slider WaveFileInputLevelTrackbar;
        private ZenveNo.UI.RadioButton rb_HDA200Button;
        private ZenveNo.UI.Button btn_ClearWaveFile;
        private ZenveNo.UI.GroupBox gb_DisplayMessages;
        private ZenveNo.UI.Button btn_Delete;
        private ZenveNo.UI.Button btn_MessageConfiguration;
        private ZenveNo.UI.RichTextBox rtb_HLSMessageText;
        private ZenveNo.UI.ListView lv_ListView;
        private System.Windows.Forms.ColumnHeader col_Message;
        private ZenveNo.UI.CheckBox chk_Testing;
        private ZenveNo.UI.Label WaveFileInputLevelLabel;

        #region Constructors

        /// <summary>
        /// Builds the controls and hides the 11HP option when the hardware lacks it, but loads no
        /// stored data.
        /// </summary>
        public HLSCommonSetup()
        {
            InitializeComponent();
            m_bDataChanged = false;
            PopulateAvailabilityCombos();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="hlsSetupData"></param>
        public HLSCommonSetup(Data.HLSSetup hlsSetupData, Logic.FeatureStrategies.IAvailability availability)
            : this()
        {
            // Must be assigned before GatherAvailabilityInformation, because SetSelectedInput
            // reads it.
            m_koHLSSetupData = hlsSetupData;
            this.BackColor = Color.Transparent;
            GatherAvailabilityInformation();
            // Only the direct children of each collection are hooked. The message list and
            // wave-file output groups are not passed, so they rely on their own designer-wired
            // handlers.
            HandleDataChanges(this.gb_HLS.Controls);
            HandleDataChanges(this.gb_WaveFileDataSetup.Controls);
            HandleDataChanges(this.gb_HLSHeadset.Controls);
            HandleDataChanges(this.gb_ExaminerDefaults.Controls);
            // Several controls already have a designer handler that calls OnDataChanged, so one
            // edit on them can raise SettingsChangedEvent more than once.
            HandleDataChanges(monitorChannelUserControl.Controls);
            
            this.lv_ListView.HeaderStyle = ColumnHeaderStyle.None;           
            // Assigning the notice text raises TextChanged, which runs after loading has reset the
            // flag, so DataChanged reads true afterwards. Because the notice is not an existing
            // folder, the WaveFile getter returns the stored location.
            if (availability.HardwareType == HardwareType.EMBEDDED)            
            {
                gb_WaveFileOutput.Enabled = false;
                WaveFileLocationTexbox.Text = Resources.Wave_Setup_Only_availebel_when_connected_to_device;
            }

        }

        /// <summary>
        /// Every edit goes through here. The flag is reset only once loading is done, and the event
        /// is raised only when someone has subscribed.
        /// </summary>
        private void OnDataChanged()
        {
            m_bDataChanged = true;

            // The null check keeps the call from failing when no handler is attached.
            if (SettingsChangedEvent != null)
                SettingsChangedEvent();
        }

        #endregion Constructors

        private void PopulateAvailabilityCombos()
        {
            //Check for headset availability
            IEnumerable<OutputChannel> enumerable =AvailabilityInfo.BaseOutputs(TestType.HLS, Channel.Left);
            // Only the left-side outputs are checked. Because this runs before data loading,
            // SetSelectedInput sees the hidden button and substitutes the default headset.
            if (!enumerable.Any(outputChannel => outputChannel == OutputChannel.EightElevenEarInsert))
            {
                rb_11HPButton.Visible = false;// Hide 11HP if its not availabel
                // Moves the HDA200 button into the slot freed by the hidden button.
                rb_HDA200Button.Location = rb_11HPButton.Location;
            }
        }

        /// <summary>
        /// Method to gather all the availability info. for the HLS ComboBoxes
        /// </summary>
        private void GatherAvailabilityInformation()
        {
            // The items must exist before SetSelectedInput looks up the stored channels in them.
            PopulateInputChannels();
            SetSelectedInput();
        }

        /// <summary>
        /// Subscribes the data controls of a collection to mark the settings as changed
        /// </summary>
        private void HandleDataChanges(System.Windows.Forms.Control.ControlCollection controls)
        {
            // Controls nested inside these children are not walked.
            foreach (System.Windows.Forms.Control control in controls)
            {
                // Radio buttons are hooked on MouseClick, so the Checked changes made in code
                // while loading do not come through this path.
                if (control is ZenveNo.UI.RadioButton)
                {
                    ((ZenveNo.UI.RadioButton)control).MouseClick += DataControl_MouseClick;
                }
                else if (control is ZenveNo.UI.CheckBox)
                {
                    ((ZenveNo.UI.CheckBox)control).CheckedChanged += DataControl_Changed;
                }
                else if (control is ZenveNo.UI.ComboBox)
                {
                    ((ZenveNo.UI.ComboBox)control).SelectedIndexChanged += DataControl_Changed;
                }
                else if (control is ZenveNo.UI.Slider)
                {
                    ((ZenveNo.UI.Slider)control).ValueChanged += DataControl_Changed;
                }
                else if (control is ZenveNo.UI.Button)
                {
                    ((ZenveNo.UI.Button)control).Click += DataControl_Changed;
                }
                else if (control is ZenveNo.UI.TextBox)
                {
                    ((ZenveNo.UI.TextBox)control).TextChanged += DataControl_Changed;
                }
            }
        }

        private void DataControl_MouseClick(object sender, MouseEventArgs e)
        {
            OnDataChanged();
        }

        private void DataControl_Changed(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        /// <summary>
        /// Method to fill the HLS input channel ComboBoxes with the available inputs
        /// </summary>
        private void PopulateInputChannels()
        {
            // Initialize the available inputs
            foreach (InputChannel channel in AvailabilityInfo.BaseInputs(TestType.HLS, Channel.Left))
            {
                // SetSelectedInput later finds these items by the exact string that
                // EnumWrapperString gives for the stored channel.
                cb_Channel1.Items.Add(channel.GetEnumWrapper());
            }

            foreach (InputChannel channel in AvailabilityInfo.BaseInputs(TestType.HLS, Channel.Right))
            {
                cb_Channel2.Items.Add(channel.GetEnumWrapper());
            }
        }

        /// <summary>
        /// Method to set input selection based in persisted settings
        /// </summary>
        private void SetSelectedInput()
        {
            int index;
            bool headsetReplaced = false;

            // Set the first channel combo box to the selected item
            index = cb_Channel1.FindStringExact(m_koHLSSetupData.InputChannel1.EnumWrapperString());

            // FindStringExact returns -1 when the stored channel is not offered. For example, a
            // channel this hardware lacks falls back to the first item. Index 0 is only valid if
            // the combo holds at least one item.
            if (index < 0)
            {
                index = 0;
            }

            // Assigning the index raises SelectedIndexChanged, which marks the data as changed
            // through the designer handler. The flag is cleared again at the end of this method.
            cb_Channel1.SelectedIndex = index;

            // Set the second channel combo box to the selected item
            index = cb_Channel2.FindStringExact(m_koHLSSetupData.InputChannel2.EnumWrapperString());

            if (index < 0)
            {
                index = 0;
            }

            cb_Channel2.SelectedIndex = index;

            //Set the HLS enabled settings
            chk_RHLSEnabledSetting.Checked = m_koHLSSetupData.RightHLSEnabled;
            chk_LHLSEnabledSetting.Checked = m_koHLSSetupData.LeftHLSEnabled;

            //Set HLS headset
            switch (m_koHLSSetupData.HlsDefaultHeadset)
            {
                // Any headset value not listed here leaves every radio button unchecked, and the
                // HlsDefaultHeadset getter then returns HDA200OrEar.
                case OutputChannel.HelvarInsert:
                    rb_DefaultButton.Checked = true;
                    break;
                case OutputChannel.HDA200OrEar:
                    rb_HDA200Button.Checked = true;
                    break;
                case OutputChannel.EightElevenEarInsert:
                    // Show the 11hp headset button if its visible, otherwise use the default headset
                    if (rb_11HPButton.Visible)
                    {
                        rb_11HPButton.Checked = true;
                    }
                    else
                    {
                        // The stored 11HP choice cannot be shown, so the default headset replaces
                        // it. That replacement is a real change, so it is reported and the flag is
                        // kept at the end.
                        rb_DefaultButton.Checked = true;
                        headsetReplaced = true;
                        OnDataChanged();
                    }
                    break;
            }

            monitorChannelUserControl.Channel1Selected = m_koHLSSetupData.MonitorChannel1;
            monitorChannelUserControl.Channel2Selected = m_koHLSSetupData.MonitorChannel2;
            monitorChannelUserControl.MonitorLevel = m_koHLSSetupData.MonitorIndexLevel;


            WaveFileInputLevelTrackbar.Value = m_koHLSSetupData.WaveFileInputLevel;
            // The label is set directly as well as through the slider handler, so it is right even
            // if this assignment raises no ValueChanged.
            WaveFileInputLevelLabel.Text = m_koHLSSetupData.WaveFileInputLevel.ToString();
            WaveFileInputLevelLabel.Refresh();

            WaveFileLocationTexbox.Text = m_koHLSSetupData.WaveFileLocation;

            // The setter rebuilds the message list from the stored elements.
            DisplayText = m_koHLSSetupData.DisplayText;

            // Values set while loading are not edits. Only the replaced headset stays reported.
            m_bDataChanged = headsetReplaced;
        }


        /// <summary>
        /// Disabling the whole panel also disables every child control.
        /// </summary>
        public override void ReadOnly(bool readOnly)
        {
            this.Enabled = !readOnly;
        }

        /// <summary>
        /// Returns a resource caption, so wherever this panel is shown as text it appears under
        /// that caption.
        /// </summary>
        public override string ToString()
        {
            return ZALNERO.AUD.AUDCommon.Resource.textCommonSettings;
        }

        #region TestSetting Getters

        public string WaveFile
        {
            get
            {
                // An empty (cleared) box gives no location. Falls back to the stored location
                // when the box holds the embedded-hardware notice or names a folder that no
                // longer exists.
                if (WaveFileLocationTexbox.Text == "" || Directory.Exists(WaveFileLocationTexbox.Text))
                    return WaveFileLocationTexbox.Text;
                else
                    return m_koHLSSetupData.WaveFileLocation;
            }
        }

        /// <summary>
        /// Getter and Setter for the display text property
        /// </summary>
        public List<Data.TextElement> DisplayText
        {
            // Returns the full messages from each item's Tag, not the cropped captions, together
            // with each item's ForeColor.
            get
            {
                List<Data.TextElement> output = new List<Data.TextElement>();
                Data.TextElement tmpElement;

                foreach (ListViewItem lvItem in lv_ListView.Items)
                {
                    tmpElement = new Data.TextElement { Color = lvItem.ForeColor, Text = lvItem.Tag.ToString() };
                    output.Add(tmpElement);
                }

                return output;
            }
            set //Load data
            {
                // Clearing first makes a second assignment replace the list rather than add to it.
                lv_ListView.Items.Clear();
                ListViewItem item;

                foreach (Data.TextElement itemText in value)
                {
                    // The caption is cropped for display, while the Tag keeps the full text for
                    // the getter and for editing.
                    item = lv_ListView.Items.Add(GetTextSubString(itemText.Text));
                    item.Tag = itemText.Text;
                    item.ForeColor = itemText.Color;
                }
            }
        }



        public int WaveFileInputLevel
        {
            get { return WaveFileInputLevelTrackbar.Value; }
        }

        public bool MonitorChannel1
        {
            get { return monitorChannelUserControl.Channel1Selected; }
        }

        public bool MonitorChannel2
        {
            get { return monitorChannelUserControl.Channel2Selected; }
        }

        public int MonitorIndexLevel
        {
            get { return monitorChannelUserControl.MonitorLevel; }
        }

        /// <summary>
        /// True after any edit since loading ended, or when loading replaced an unavailable
        /// headset.
        /// </summary>
        public bool DataChanged
        {
            get { return m_bDataChanged; }
        }

        /// <summary>
        /// Property to get the selected HLS input channel 1
        /// </summary>
        public InputChannel DefaultInputChannel1
        {
            get
            {
                // The selected item is first cast to its wrapper type, then converted to the
                // channel value.
                return (InputChannel)(EnumWrapper<InputChannel>)cb_Channel1.SelectedItem;
            }
        }

        /// <summary>
        /// Property to get the selected HLS input channel 2
        /// </summary>
        public InputChannel DefaultInputChannel2
        {
            get
            {
                return (InputChannel)(EnumWrapper<InputChannel>)cb_Channel2.SelectedItem;
            }
        }

        /// <summary>
        /// Property to check if right HLS is checked/enabled or not
        /// </summary>
        public bool RightHLSEnabled
        {
            get { return chk_RHLSEnabledSetting.Checked; }
        }

        /// <summary>
        /// Property to check if left HLS is checked/enabled or not
        /// </summary>
        public bool LeftHLSEnabled
        {
            get { return chk_LHLSEnabledSetting.Checked; }
        }

        /// <summary>
        /// Getter for the selected hls default headset.
        /// </summary>
        public OutputChannel HlsDefaultHeadset
        {
            get
            {
                OutputChannel headsetSelected;

                // The checks run in order, and any state without the default or 11HP button
                // checked yields HDA200OrEar.
                if (rb_DefaultButton.Checked)
                {
                    headsetSelected = OutputChannel.HelvarInsert;
                }
                else if (rb_11HPButton.Checked)
                {
                    headsetSelected = OutputChannel.EightElevenEarInsert;
                }
                else
                {
                    headsetSelected = OutputChannel.HDA200OrEar;
                }

                return headsetSelected;
            }
        }

        #endregion

        /// <summary>
        /// Method used to crop the display Text to a maximum of 25 characters
        /// </summary>
        /// <param name="needsCrop"></param>
        /// <returns></returns>
        private string GetTextSubString(string needsCrop)
        {
            // For example, a 30-character text gives its first 25 characters plus "...", 28
            // characters in all. A text of 25 characters or fewer is returned unchanged.
            return needsCrop.Substring(0, needsCrop.Length > 25 ? 25 : needsCrop.Length) + (needsCrop.Length > 25 ? "..." : "");
        }

        #region DisplayMessagesControls

        private void btn_MessageConfiguration_Click(object sender, EventArgs e)
        {
            // The button caption is the mode flag: Add starts a new message, and Save stores the
            // text being edited.
            if (btn_MessageConfiguration.Text == Resources.textAdd)
            {
                btn_Delete.Enabled = false;
                btn_MessageConfiguration.Text = Resources.textSave;
                chk_Testing.Enabled = true;
                rtb_HLSMessageText.Enabled = true;
                // While a new message is being written, the Delete button acts as Cancel.
                btn_Delete.Text = Resources.textCancel;
                btn_Delete.Enabled = true;
                rtb_HLSMessageText.Focus();
                rtb_HLSMessageText.ForeColor = Color.Black;
                // The change is reported as soon as editing starts, even before anything is saved.
                OnDataChanged();
            }
            else if (btn_MessageConfiguration.Text == Resources.textSave && rtb_HLSMessageText.Text != "")
            {
                if (lv_ListView.SelectedItems.Count > 0)
                {
                    lv_ListView.SelectedItems[0].Text = GetTextSubString(rtb_HLSMessageText.Text);
                    // The Tag is set before deselecting, because deselecting fires
                    // lv_ListView_SelectedIndexChanged, which empties the text box. The colour of
                    // an edited item is not set here; btn_MessageColor_Click applies it directly.
                    lv_ListView.SelectedItems[0].Tag = rtb_HLSMessageText.Text;
                    lv_ListView.SelectedItems[0].Selected = false;
                }
                else
                {
                    var t = lv_ListView.Items.Add(GetTextSubString(rtb_HLSMessageText.Text));
                    t.Tag = rtb_HLSMessageText.Text;
                    // A new item takes the colour chosen in the editor.
                    t.ForeColor = rtb_HLSMessageText.ForeColor;
                }

                btn_Delete.Enabled = false;
                btn_MessageConfiguration.Text = Resources.textAdd;
                rtb_HLSMessageText.Enabled = false;
                btn_Delete.Text = Resources.textDelete;
                chk_Testing.Enabled = false;
                rtb_HLSMessageText.Text = "";
                OnDataChanged();
            }
        }

        private void lv_ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_ListView.SelectedItems.Count > 0)
            {
                // Selecting an item loads its full text from the Tag. The Delete caption is left
                // unchanged, so Delete still removes the selected item.
                rtb_HLSMessageText.Text = lv_ListView.SelectedItems[0].Tag.ToString();
                rtb_HLSMessageText.Enabled = true;
                btn_MessageConfiguration.Text = Resources.textSave;
                btn_Delete.Enabled = true;
                chk_Testing.Enabled = true;
                rtb_HLSMessageText.ForeColor = lv_ListView.SelectedItems[0].ForeColor;
            }
            else
            {
                // Losing the selection returns the editor to Add mode with an empty, disabled text
                // box.
                rtb_HLSMessageText.Text = "";
                rtb_HLSMessageText.Enabled = false;
                btn_MessageConfiguration.Text = Resources.textAdd;
                btn_Delete.Enabled = false;
                chk_Testing.Enabled = false;
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Cancel is only shown after Add. It discards the draft without deselecting anything
            // and without marking a change.
            if (btn_Delete.Text == Resources.textCancel)
            {
                btn_Delete.Enabled = false;
                btn_MessageConfiguration.Text = Resources.textAdd;
                rtb_HLSMessageText.Enabled = false;
                btn_Delete.Text = Resources.textDelete;
                rtb_HLSMessageText.Text = "";
            }
            else if (btn_Delete.Text == Resources.textDelete && lv_ListView.SelectedItems.Count > 0)
            {
                lv_ListView.Items.Remove(lv_ListView.SelectedItems[0]);
                btn_Delete.Enabled = false;
                btn_MessageConfiguration.Text = Resources.textAdd;
                rtb_HLSMessageText.Enabled = false;
                btn_Delete.Text = Resources.textDelete;
                rtb_HLSMessageText.Text = "";
                OnDataChanged();
            }
            // Runs for every click, including a Delete click with nothing selected.
            chk_Testing.Enabled = false;
        }

        #endregion DisplayMessagesControls

        #region HLSDefaults

        /// <summary>
        /// These designer-wired handlers also fire while loading, which is why SetSelectedInput
        /// resets the flag at its end.
        /// </summary>
        private void c_HLSDefaultChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void c_HLSChannel2Changed(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void RightHLSCheckChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void LeftHLSCheckChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void DefaultHeadsetChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void ElevenHPHeadsetChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void HDA200HeadsetChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        #endregion HLSDefaults

        #region WaveFileControls

        /// <summary>
        /// Keeps the number label in step with the slider, whose range is -10 to 50.
        /// </summary>
        private void WaveFileInputLevelTrackbar_ValueChanged(object sender, EventArgs e)
        {
            OnDataChanged();
            WaveFileInputLevelLabel.Text = WaveFileInputLevelTrackbar.Value.ToString();
            WaveFileInputLevelLabel.Refresh();
        }

        private void WaveFileLocation_TextChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }

        private void btn_BrowseWaveFile_Click(object sender, EventArgs e)
        {
            // The location text box is read-only, and its Click is routed here so that clicking it
            // also opens the folder browser.
            BrowseTextbox_Click(null, null);
        }

        private void BrowseTextbox_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browse = new FolderBrowserDialog();
            // The dialog starts at the current folder only if that folder still exists.
            if (WaveFileLocationTexbox.Text != "" && Directory.Exists(WaveFileLocationTexbox.Text))
            {
                browse.SelectedPath = WaveFileLocationTexbox.Text;
            }
            // The dialog result is ignored. On cancel, SelectedPath keeps the preset folder, so
            // the text is unchanged, but the change is still reported.
            browse.ShowDialog();
            if (Directory.Exists(browse.SelectedPath))
            {
                WaveFileLocationTexbox.Text = browse.SelectedPath;
            }
            OnDataChanged();
        }

        private void ClearEntryTextBox_Click(object sender, EventArgs e)
        {
            // Clearing an already empty box reports nothing. After a clear, the WaveFile getter
            // returns an empty string.
            if (WaveFileLocationTexbox.Text != "")
            {
                WaveFileLocationTexbox.Clear();
                OnDataChanged();
            }
        }
        #endregion

        private void btn_MessageColor_Click(object sender, EventArgs e)
        {
            // chk_Testing is a check box with a colour-wheel image used as a colour button.
            // Clicking it toggles Checked, so it is unchecked again here.
            this.chk_Testing.Checked = false;
            ColorDialog col = new ColorDialog();
            col.Color = rtb_HLSMessageText.ForeColor;
            // The dialog result is ignored. Because the dialog starts with the current colour,
            // cancelling leaves the colour as it was.
            col.ShowDialog();
            rtb_HLSMessageText.ForeColor = col.Color;
            if (lv_ListView.SelectedItems.Count > 0)
            {
                // The selected item is recoloured at once. No OnDataChanged is called and this
                // check box is not hooked by HandleDataChanges, so a colour-only edit does not set
                // DataChanged.
                lv_ListView.SelectedItems[0].ForeColor = col.Color;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then lets the base class dispose the
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out the controls and wires their handlers. The location text box is
        /// read-only, so only browse and clear change it, and the slider range is -10 to 50.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HLSCommonSetup));
            this.gb_HLS = new ZenveNo.UI.GroupBox();
            this.cb_Channel1 = new ZenveNo.UI.ComboBox();
            this.lbl_Channel1 = new ZenveNo.UI.Label();
            this.gb_WaveFileDataSetup = new ZenveNo.UI.GroupBox();
            this.cb_Channel2 = new ZenveNo.UI.ComboBox();
            this.lbl_Channel2 = new ZenveNo.UI.Label();
            this.gb_HLSHeadset = new ZenveNo.UI.GroupBox();
            this.chk_LHLSEnabledSetting = new ZenveNo.UI.CheckBox();
            this.chk_RHLSEnabledSetting = new ZenveNo.UI.CheckBox();
            this.gb_ExaminerDefaults = new ZenveNo.UI.GroupBox();
            this.rb_HDA200Button = new ZenveNo.UI.RadioButton();
            this.rb_11HPButton = new ZenveNo.UI.RadioButton();
            this.rb_DefaultButton = new ZenveNo.UI.RadioButton();
            this.gb_Monitor = new ZenveNo.UI.GroupBox();
            this.monitorChannelUserControl = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.gb_WaveFileOutput = new ZenveNo.UI.GroupBox();
            this.WaveFileInputLevelLabel = new ZenveNo.UI.Label();
            this.btn_ClearWaveFile = new ZenveNo.UI.Button();
            this.lbl_WaveFile = new ZenveNo.UI.Label();
            this.WaveFileLocationTexbox = new ZenveNo.UI.TextBox();
            this.btn_BrowseWaveFile = new ZenveNo.UI.Button();
            this.WaveFileInputLevelTrackbar = new ZenveNo.UI.Slider();
            this.gb_DisplayMessages = new ZenveNo.UI.GroupBox();
            this.chk_Testing = new ZenveNo.UI.CheckBox();
            this.lv_ListView = new ZenveNo.UI.ListView();
            this.col_Message = new System.Windows.Forms.ColumnHeader();
            this.btn_Delete = new ZenveNo.UI.Button();
            this.btn_MessageConfiguration = new ZenveNo.UI.Button();
            this.rtb_HLSMessageText = new ZenveNo.UI.RichTextBox();
            this.gb_HLS.SuspendLayout();
            this.gb_WaveFileDataSetup.SuspendLayout();
            this.gb_HLSHeadset.SuspendLayout();
            this.gb_ExaminerDefaults.SuspendLayout();
            this.gb_Monitor.SuspendLayout();
            this.gb_WaveFileOutput.SuspendLayout();
            this.gb_DisplayMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_HLS
            // 
            this.gb_HLS.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_HLS.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_HLS.Controls.Add(this.cb_Channel1);
            this.gb_HLS.Controls.Add(this.lbl_Channel1);
            resources.ApplyResources(this.gb_HLS, "gb_HLS");
            this.gb_HLS.Name = "gb_HLS";
            this.gb_HLS.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_HLS.TabStop = false;
            // 
            // cb_Channel1
            // 
            this.cb_Channel1.BackColor = System.Drawing.SystemColors.Control;
            this.cb_Channel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cb_Channel1, "cb_Channel1");
            this.cb_Channel1.FormattingEnabled = true;
            this.cb_Channel1.Name = "cb_Channel1";
            this.cb_Channel1.SelectedIndexChanged += new System.EventHandler(this.c_HLSDefaultChanged);
            // 
            // lbl_Channel1
            // 
            resources.ApplyResources(this.lbl_Channel1, "lbl_Channel1");
            this.lbl_Channel1.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.lbl_Channel1.BorderWidth = 1F;
            this.lbl_Channel1.Name = "lbl_Channel1";
            this.lbl_Channel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gb_WaveFileDataSetup
            // 
            this.gb_WaveFileDataSetup.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_WaveFileDataSetup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_WaveFileDataSetup.Controls.Add(this.cb_Channel2);
            this.gb_WaveFileDataSetup.Controls.Add(this.lbl_Channel2);
            resources.ApplyResources(this.gb_WaveFileDataSetup, "gb_WaveFileDataSetup");
            this.gb_WaveFileDataSetup.Name = "gb_WaveFileDataSetup";
            this.gb_WaveFileDataSetup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_WaveFileDataSetup.TabStop = false;
            // 
            // cb_Channel2
            // 
            this.cb_Channel2.BackColor = System.Drawing.SystemColors.Control;
            this.cb_Channel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cb_Channel2, "cb_Channel2");
            this.cb_Channel2.FormattingEnabled = true;
            this.cb_Channel2.Name = "cb_Channel2";
            this.cb_Channel2.SelectedIndexChanged += new System.EventHandler(this.c_HLSChannel2Changed);
            // 
            // lbl_Channel2
            // 
            resources.ApplyResources(this.lbl_Channel2, "lbl_Channel2");
            this.lbl_Channel2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.lbl_Channel2.BorderWidth = 1F;
            this.lbl_Channel2.Name = "lbl_Channel2";
            this.lbl_Channel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gb_HLSHeadset
            // 
            this.gb_HLSHeadset.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_HLSHeadset.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_HLSHeadset.Controls.Add(this.chk_LHLSEnabledSetting);
            this.gb_HLSHeadset.Controls.Add(this.chk_RHLSEnabledSetting);
            resources.ApplyResources(this.gb_HLSHeadset, "gb_HLSHeadset");
            this.gb_HLSHeadset.Name = "gb_HLSHeadset";
            this.gb_HLSHeadset.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_HLSHeadset.TabStop = false;
            // 
            // chk_LHLSEnabledSetting
            // 
            resources.ApplyResources(this.chk_LHLSEnabledSetting, "chk_LHLSEnabledSetting");
            this.chk_LHLSEnabledSetting.ForeColor = System.Drawing.Color.White;
            this.chk_LHLSEnabledSetting.Name = "chk_LHLSEnabledSetting";
            this.chk_LHLSEnabledSetting.UseVisualStyleBackColor = true;
            this.chk_LHLSEnabledSetting.CheckedChanged += new System.EventHandler(this.LeftHLSCheckChanged);
            // 
            // chk_RHLSEnabledSetting
            // 
            resources.ApplyResources(this.chk_RHLSEnabledSetting, "chk_RHLSEnabledSetting");
            this.chk_RHLSEnabledSetting.ForeColor = System.Drawing.Color.White;
            this.chk_RHLSEnabledSetting.Name = "chk_RHLSEnabledSetting";
            this.chk_RHLSEnabledSetting.UseVisualStyleBackColor = true;
            this.chk_RHLSEnabledSetting.CheckedChanged += new System.EventHandler(this.RightHLSCheckChanged);
            // 
            // gb_ExaminerDefaults
            // 
            this.gb_ExaminerDefaults.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_ExaminerDefaults.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_ExaminerDefaults.Controls.Add(this.rb_HDA200Button);
            this.gb_ExaminerDefaults.Controls.Add(this.rb_11HPButton);
            this.gb_ExaminerDefaults.Controls.Add(this.rb_DefaultButton);
            resources.ApplyResources(this.gb_ExaminerDefaults, "gb_ExaminerDefaults");
            this.gb_ExaminerDefaults.Name = "gb_ExaminerDefaults";
            this.gb_ExaminerDefaults.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_ExaminerDefaults.TabStop = false;
            // 
            // rb_HDA200Button
            // 
            resources.ApplyResources(this.rb_HDA200Button, "rb_HDA200Button");
            this.rb_HDA200Button.ForeColor = System.Drawing.Color.White;
            this.rb_HDA200Button.Name = "rb_HDA200Button";
            this.rb_HDA200Button.TabStop = true;
            this.rb_HDA200Button.UseVisualStyleBackColor = true;
            this.rb_HDA200Button.CheckedChanged += new System.EventHandler(this.HDA200HeadsetChanged);
            // 
            // rb_11HPButton
            // 
            resources.ApplyResources(this.rb_11HPButton, "rb_11HPButton");
            this.rb_11HPButton.ForeColor = System.Drawing.Color.White;
            this.rb_11HPButton.Name = "rb_11HPButton";
            this.rb_11HPButton.TabStop = true;
            this.rb_11HPButton.UseVisualStyleBackColor = true;
            this.rb_11HPButton.CheckedChanged += new System.EventHandler(this.ElevenHPHeadsetChanged);
            // 
            // rb_DefaultButton
            // 
            resources.ApplyResources(this.rb_DefaultButton, "rb_DefaultButton");
            this.rb_DefaultButton.ForeColor = System.Drawing.Color.White;
            this.rb_DefaultButton.Name = "rb_DefaultButton";
            this.rb_DefaultButton.TabStop = true;
            this.rb_DefaultButton.UseVisualStyleBackColor = true;
            this.rb_DefaultButton.CheckedChanged += new System.EventHandler(this.DefaultHeadsetChanged);
            // 
            // gb_Monitor
            // 
            this.gb_Monitor.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_Monitor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_Monitor.Controls.Add(this.monitorChannelUserControl);
            resources.ApplyResources(this.gb_Monitor, "gb_Monitor");
            this.gb_Monitor.Name = "gb_Monitor";
            this.gb_Monitor.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_Monitor.TabStop = false;
            // 
            // monitorChannelUserControl
            // 
            resources.ApplyResources(this.monitorChannelUserControl, "monitorChannelUserControl");
            this.monitorChannelUserControl.Channel1Selected = false;
            this.monitorChannelUserControl.Channel2Selected = false;
            this.monitorChannelUserControl.MonitorLevel = 0;
            this.monitorChannelUserControl.Name = "monitorChannelUserControl";
            // 
            // gb_WaveFileOutput
            // 
            this.gb_WaveFileOutput.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_WaveFileOutput.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_WaveFileOutput.Controls.Add(this.WaveFileInputLevelLabel);
            this.gb_WaveFileOutput.Controls.Add(this.btn_ClearWaveFile);
            this.gb_WaveFileOutput.Controls.Add(this.lbl_WaveFile);
            this.gb_WaveFileOutput.Controls.Add(this.WaveFileLocationTexbox);
            this.gb_WaveFileOutput.Controls.Add(this.btn_BrowseWaveFile);
            this.gb_WaveFileOutput.Controls.Add(this.WaveFileInputLevelTrackbar);
            resources.ApplyResources(this.gb_WaveFileOutput, "gb_WaveFileOutput");
            this.gb_WaveFileOutput.Name = "gb_WaveFileOutput";
            this.gb_WaveFileOutput.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_WaveFileOutput.TabStop = false;
            // 
            // WaveFileInputLevelLabel
            // 
            this.WaveFileInputLevelLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.WaveFileInputLevelLabel.BorderWidth = 1F;
            resources.ApplyResources(this.WaveFileInputLevelLabel, "WaveFileInputLevelLabel");
            this.WaveFileInputLevelLabel.Name = "WaveFileInputLevelLabel";
            this.WaveFileInputLevelLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btn_ClearWaveFile
            // 
            this.btn_ClearWaveFile.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btn_ClearWaveFile, "btn_ClearWaveFile");
            this.btn_ClearWaveFile.Name = "btn_ClearWaveFile";
            this.btn_ClearWaveFile.Click += new System.EventHandler(this.ClearEntryTextBox_Click);
            // 
            // lbl_WaveFile
            // 
            resources.ApplyResources(this.lbl_WaveFile, "lbl_WaveFile");
            this.lbl_WaveFile.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.lbl_WaveFile.BorderWidth = 1F;
            this.lbl_WaveFile.Name = "lbl_WaveFile";
            this.lbl_WaveFile.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // WaveFileLocationTexbox
            // 
            this.WaveFileLocationTexbox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.WaveFileLocationTexbox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.WaveFileLocationTexbox, "WaveFileLocationTexbox");
            this.WaveFileLocationTexbox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.WaveFileLocationTexbox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.WaveFileLocationTexbox.Name = "WaveFileLocationTexbox";
            this.WaveFileLocationTexbox.ReadOnly = true;
            this.WaveFileLocationTexbox.TextBackColor = System.Drawing.SystemColors.Control;
            this.WaveFileLocationTexbox.Click += new System.EventHandler(this.btn_BrowseWaveFile_Click);
            this.WaveFileLocationTexbox.TextChanged += new System.EventHandler(this.WaveFileLocation_TextChanged);
            // 
            // btn_BrowseWaveFile
            // 
            this.btn_BrowseWaveFile.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btn_BrowseWaveFile, "btn_BrowseWaveFile");
            this.btn_BrowseWaveFile.Name = "btn_BrowseWaveFile";
            this.btn_BrowseWaveFile.Click += new System.EventHandler(this.BrowseTextbox_Click);
            // 
            // WaveFileInputLevelTrackbar
            // 
            this.WaveFileInputLevelTrackbar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.WaveFileInputLevelTrackbar, "WaveFileInputLevelTrackbar");
            this.WaveFileInputLevelTrackbar.ForeColor = System.Drawing.Color.White;
            this.WaveFileInputLevelTrackbar.Maximum = 50;
            this.WaveFileInputLevelTrackbar.Minimum = -10;
            this.WaveFileInputLevelTrackbar.Name = "WaveFileInputLevelTrackbar";
            this.WaveFileInputLevelTrackbar.PaintType = ZenveNo.UI.Slider.PaintTypes.Gradient;
            this.WaveFileInputLevelTrackbar.TabStop = true;
            this.WaveFileInputLevelTrackbar.ValueChanged += new System.EventHandler(this.WaveFileInputLevelTrackbar_ValueChanged);
            // 
            // gb_DisplayMessages
            // 
            this.gb_DisplayMessages.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gb_DisplayMessages.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gb_DisplayMessages.Controls.Add(this.chk_Testing);
            this.gb_DisplayMessages.Controls.Add(this.lv_ListView);
            this.gb_DisplayMessages.Controls.Add(this.btn_Delete);
            this.gb_DisplayMessages.Controls.Add(this.btn_MessageConfiguration);
            this.gb_DisplayMessages.Controls.Add(this.rtb_HLSMessageText);
            resources.ApplyResources(this.gb_DisplayMessages, "gb_DisplayMessages");
            this.gb_DisplayMessages.Name = "gb_DisplayMessages";
            this.gb_DisplayMessages.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.gb_DisplayMessages.TabStop = false;
            // 
            // chk_Testing
            // 
            resources.ApplyResources(this.chk_Testing, "chk_Testing");
            this.chk_Testing.ForeColor = System.Drawing.Color.White;
            this.chk_Testing.Image = Resources.colorwheel_16x16;
            this.chk_Testing.Name = "chk_Testing";
            this.chk_Testing.UseVisualStyleBackColor = false;
            this.chk_Testing.Click += new System.EventHandler(this.btn_MessageColor_Click);
            // 
            // lv_ListView
            // 
            this.lv_ListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lv_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Message});
            this.lv_ListView.FullRowSelect = true;
            resources.ApplyResources(this.lv_ListView, "lv_ListView");
            this.lv_ListView.MultiSelect = false;
            this.lv_ListView.Name = "lv_ListView";
            this.lv_ListView.UseCompatibleStateImageBehavior = false;
            this.lv_ListView.SelectedIndexChanged += new System.EventHandler(this.lv_ListView_SelectedIndexChanged);
            // 
            // col_Message
            // 
            resources.ApplyResources(this.col_Message, "col_Message");
            // 
            // btn_Delete
            // 
            resources.ApplyResources(this.btn_Delete, "btn_Delete");
            this.btn_Delete.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_MessageConfiguration
            // 
            resources.ApplyResources(this.btn_MessageConfiguration, "btn_MessageConfiguration");
            this.btn_MessageConfiguration.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btn_MessageConfiguration.Name = "btn_MessageConfiguration";
            this.btn_MessageConfiguration.Click += new System.EventHandler(this.btn_MessageConfiguration_Click);
            // 
            // rtb_HLSMessageText
            // 
            this.rtb_HLSMessageText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.rtb_HLSMessageText, "rtb_HLSMessageText");
            this.rtb_HLSMessageText.Name = "rtb_HLSMessageText";
            // 
            // HLSCommonSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.gb_DisplayMessages);
            this.Controls.Add(this.gb_WaveFileOutput);
            this.Controls.Add(this.gb_Monitor);
            this.Controls.Add(this.gb_ExaminerDefaults);
            this.Controls.Add(this.gb_HLSHeadset);
            this.Controls.Add(this.gb_WaveFileDataSetup);
            this.Controls.Add(this.gb_HLS);
            this.Name = "HLSCommonSetup";
            resources.ApplyResources(this, "$this");
            this.gb_HLS.ResumeLayout(false);
            this.gb_HLS.PerformLayout();
            this.gb_WaveFileDataSetup.ResumeLayout(false);
            this.gb_WaveFileDataSetup.PerformLayout();
            this.gb_HLSHeadset.ResumeLayout(false);
            this.gb_HLSHeadset.PerformLayout();
            this.gb_ExaminerDefaults.ResumeLayout(false);
            this.gb_ExaminerDefaults.PerformLayout();
            this.gb_Monitor.ResumeLayout(false);
            this.gb_Monitor.PerformLayout();
            this.gb_WaveFileOutput.ResumeLayout(false);
            this.gb_WaveFileOutput.PerformLayout();
            this.gb_DisplayMessages.ResumeLayout(false);
            this.gb_DisplayMessages.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
