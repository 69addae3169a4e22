/*
 * Loads a common-settings data object into the panel's controls when the panel is built, then
 * reports the user's current choices through read-only properties that read the controls directly
 * rather than the stored data. Nearly every control change goes through DataChangedEventHandler,
 * which sets the DataChanged flag and raises SettingsChangedEvent so the owner knows the settings
 * are dirty. The talk-forward checkbox and input slider also act on the test logic's
 * TalkForwardLogic as they change: enabling it subscribes the VU meter to level data, and
 * disabling it or hiding the panel unsubscribes. Setup runs in a fixed order: the private
 * constructor builds the controls, the public one stores the data and logic, and InitDataInGUI
 * fills the combo boxes before InitControls selects values in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.AUDLogic.CommonLogic;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.Logic;
using ZenveNo.UI;

namespace ZALNERO.AUD.SettingsUI.Common
{
    #region public CommonSetup
    public partial class CommonSetup : ParentControl
    {
        #region public event TestSettingsChangedDelegate SettingsChangedEvent
        /// <summary>
        /// Raised with no arguments each time any setting control changes. The owner reads the new
        /// values back through the properties below.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;
        #endregion

        #region private variables
        /// <summary>
        /// Source of the initial values only. This class reads it during setup, and
        /// DefaultIntensityWhenChangingFrequencyCh2 falls back to it, but nothing here writes to
        /// it.
        /// </summary>
        private readonly ZALNERO.AUD.SettingsData.CommonSetup _commonsetupData;
        /// <summary>
        /// Becomes true on the first change routed through DataChangedEventHandler and is never
        /// reset here. DataChanged exposes it.
        /// </summary>
        private bool dataChanged = false;
        /// <summary>
        /// The talk-forward level label's text as set by the designer resources, kept as a
        /// composite format string that receives the slider value in
        /// talkForwardDefaultLevelValueChanged.
        /// </summary>
        private string _talkForwardLevelFormat;
        /// <summary>
        /// Supplies TalkForwardLogic, which may be null. Every use except the VU meter callback
        /// checks for null first.
        /// </summary>
        private readonly TestLogicBase _testLogic;
        #endregion

        #region private CommonSetup()
        private CommonSetup()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it overrides any Visible value the resources
            // applied to this checkbox.
            checkBoxOffsetBCSymbols.Visible = true;
        }
        #endregion

        #region public CommonSetup(...)
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonSetup"/> class.
        /// </summary>
        /// <param name="commonsetupdata">The commonsetupdata.</param>
        /// <param name="testLogic"></param>
        public CommonSetup(ZALNERO.AUD.SettingsData.CommonSetup commonsetupdata, TestLogicBase testLogic)
            : this()
        {
            // Both fields must be set before InitDataInGUI, which reads _commonsetupData
            // throughout.
            this._testLogic = testLogic;
            this._commonsetupData = commonsetupdata;

            // Called before InitDataInGUI, because InitControls creates the
            // EnumWrapper<BoneMasking> items that fill the bone-masking combo.
            ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>.SetResourceManager(AUD.AUDCommon.Resource.ResourceManager);

            InitDataInGUI();
        }
        #endregion

        #region private static object EnumParse(Type t, int index)
        /// <summary>
        /// Enums the parse.
        /// </summary>
        /// <param name="t">The t.</param>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        private static object EnumParse(Type t, int index)
        {
            // Maps a combo index to the enum member whose name sits at that position in
            // Enum.GetNames. That is the same order Enum.GetValues gives when the combo is filled,
            // so index 2 gives the third member. An index of -1 (no selection) gives the first
            // member.
            return Enum.Parse(t, index > -1 ? Enum.GetNames(t)[index] : Enum.GetNames(t)[0]);
        }
        #endregion

        #region private void DataChangedEventHandler()
        /// <summary>
        /// Datas the changed event handler.
        /// </summary>
        private void DataChangedEventHandler()
        {
            // The flag is set even when nobody has subscribed to the event.
            this.dataChanged = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }
        #endregion

        #region private void InitDataInGUI()
        /// <summary>
        /// Inits the data in GUI.
        /// </summary>
        private void InitDataInGUI()
        {
            // The intensity-step items must exist before InitControls picks an index in that
            // combo.
            InitComboboxes();
            InitControls();
        }
        #endregion

        #region private void InitComboboxes()
        private void InitComboboxes()
        {
            foreach (IntensitySteps step in Enum.GetValues(typeof(IntensitySteps)))
            {
                this.comboBoxIntensityStep.Items.Add(step.AsString());
            }
        }
        #endregion
        
        #region private void InitControls()
        /// <summary>
        /// Inits the controls.
        /// </summary>
        private void InitControls()
        {
            // Must be captured before the talk-forward slider is assigned further down. The
            // designer already wired that slider's ValueChanged handler, and the handler formats
            // its label with this string.
            _talkForwardLevelFormat = talkForwardLevelValue.Text;
            // Talk-forward starts unchecked, so the meter and input slider start disabled until
            // EnableTalkForward runs.
            talkForwardVUMeter.Enabled = buttonTalkForwardActive.Checked;
            scrollBarTalkForwardInputLevel.Enabled = buttonTalkForwardActive.Checked;

            #region TalkForwardDefaultChannelTwoIntensity
            // Item 0 is the localized "same" text. It stands for the stored sentinel int.MinValue,
            // and the getter turns it back into that sentinel.
            comboBoxTalkForwardDefaultIntensityCh2.Items.Add(AUD.AUDCommon.Resource.textSame);
            // Adds -10, -5, 0 … 50 as boxed ints, which is 13 numeric items after the text item.
            for (int i = -10; i <= 50; i += 5)
            {
                comboBoxTalkForwardDefaultIntensityCh2.Items.Add(i);
            }
            if (_commonsetupData.DefaultIntensityWhenChangingFrequencyCh2 == int.MinValue)
            {
                comboBoxTalkForwardDefaultIntensityCh2.SelectedIndex = 0;
            }
            else
            {
                // The item is found through equality with the boxed int. A stored value that is
                // not a multiple of 5 in range, such as 7, matches nothing and leaves the combo
                // with no selection. In that case the getter returns the stored 7 unchanged.
                comboBoxTalkForwardDefaultIntensityCh2.SelectedItem = _commonsetupData.DefaultIntensityWhenChangingFrequencyCh2;
            }
            #endregion

            // Setting Checked raises the CheckedChanged handlers the designer already wired, so
            // this initialisation runs DataChangedEventHandler too.
            switch (_commonsetupData.StartScreen)
            {
                case TestType.Tone:
                    radioButtonTone.Checked = true;
                    break;
                case TestType.Speech:
                    radioButtonSpeech.Checked = true;
                    break;
                case TestType.MLD:
                    radioButtonMLD.Checked = true;
                    break;
                case TestType.Weber:
                    radioButtonWeber.Checked = true;
                    break;
                case TestType.SISI:
                    radioButtonSISI.Checked = true;
                    break;
                case TestType.HLS:
                    radioButtonHLS.Checked = true;
                    break;
                case TestType.MHA:
                    radioButtonMHA.Checked = true;
                    break;
                case TestType.QuickSIN:
                    radioButtonQuickSIN.Checked = true;
                break;
                // Any other start-screen value shows Tone, which matches the getter's fallback.
                default:
                    radioButtonTone.Checked = true;
                    break;
            }

            // Only bone-masking modes that isOutputAvailable confirms for the current hardware are
            // offered, always in the order Both, Left, Right, Off. If none qualify the combo stays
            // empty and BoneMaskingOutput reports Off.
            comboboxBoneMaskOutput.Items.Clear();
            if (isOutputAvailable(BoneMasking.Both))
            {
                comboboxBoneMaskOutput.Items.Add(new ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>(BoneMasking.Both));
            }
            if (isOutputAvailable(BoneMasking.Left))
            {
                comboboxBoneMaskOutput.Items.Add(new ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>(BoneMasking.Left));
            }
            if (isOutputAvailable(BoneMasking.Right))
            {
                comboboxBoneMaskOutput.Items.Add(new ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>(BoneMasking.Right));
            }
            if (isOutputAvailable(BoneMasking.Off))
            {
                comboboxBoneMaskOutput.Items.Add(new ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>(BoneMasking.Off));
            }
            // The enum value is assigned directly while the items are EnumWrapper objects, so
            // whether an item gets selected depends on how the wrapper compares equal.
            comboboxBoneMaskOutput.SelectedItem = (this._commonsetupData.BoneMaskingOutput);
            // The item index is the step's position in declaration order, as the combo was filled.
            comboBoxIntensityStep.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(IntensitySteps)), _commonsetupData.IntensitySteps);
            
            // Get intensitylevels for dropdowns for outputs
            SetupStartResponseLevelDropDownBox();
            // Both level combos are rebuilt from scratch, so calling these helpers again does not
            // duplicate items.
            SetupDefaultLevelDropDownBox();

            // Assigning the slider triggers talkForwardDefaultLevelValueChanged when the value
            // differs from the designer's 50, which updates the level label.
            scrollBarTalkForwardLevel.Value = _commonsetupData.DefaultTalkForwardLevel;
            // The input-level handler returns early while talk-forward is off, and it is off here.
            // So this assignment does not reach TalkForwardLogic.
            scrollBarTalkForwardInputLevel.Value = _commonsetupData.TalkForwardInputLevel;
            checkBoxTalkFwdInFF.Checked = _commonsetupData.AllowTalkFwdInFF;
            mirrowOutputCh2Checkbox.Checked = _commonsetupData.Ch2OppositeCh1Output;
            checkBoxIncludeMasking.Checked = _commonsetupData.BoneMaskingInsertMasking;
            checkBoxOffsetBCSymbols.Checked = _commonsetupData.OffsetBCSymbolsOnScreen;
            checkBoxShowMaximumOutputsonScreen.Checked = _commonsetupData.ShowMaximumIntensities;
            checkBoxUseBSASymbols.Checked = _commonsetupData.UseBSASymbols;
            // Both pulse sliders have a designer range of 200 to 5000. Their ValueChanged handlers
            // refresh the millisecond labels when the value differs from 200.
            scrollBarMS.Value = _commonsetupData.MultiPulseLength;
            scrollBarMUs.Value = _commonsetupData.SinglePulseLength;
            checkBoxAllowMonitorOnLiveVoiceSpeech.Checked = _commonsetupData.AllowMonitorOnLiveVoiceSpeech;
            checkBoxActivateExtendedRengeAutomatic.Checked = _commonsetupData.ActivteExtendedRangeAutomatic;
            checkBoxOnlyShowInputOutputOnMouseover.Checked = _commonsetupData.OnlyShowInputOutputOnMouseOver;

            // Removing before adding keeps exactly one subscription if InitControls ever runs
            // again.
            directAccessButtonsSelector.dataChangedEvent -= DataChangedEventHandler;
            directAccessButtonsSelector.dataChangedEvent += DataChangedEventHandler;
            directAccessButtonsSelector.SetData(_commonsetupData.DirectAccessButton);
        }
        #endregion

        /// <summary>
        /// Items are shown as integer strings, with NotSpecified shown by its enum name.
        /// DefaultIntendityWhenChangingOutput parses the selected string back, so the two formats
        /// must stay in step. Index 0 is selected when no entry equals the stored tone default.
        /// </summary>
        private void SetupDefaultLevelDropDownBox()
        {
            this.comboBoxDefSt.Items.Clear();
            List<IntensityLevels> levels = IntensityExtensions.GetList(IntensityLevels.NotSpecified);

            // Stays 0 unless a matching level is found, so an unmatched stored value selects the
            // first list entry.
            int currentDefIntensity = 0;
            int index = 0;
            foreach (IntensityLevels i in levels)
            {
                if (i != IntensityLevels.NotSpecified)
                {
                    this.comboBoxDefSt.Items.Add((IntensityExtensions.AsInt(i)).ToString());
                }
                else
                {
                    this.comboBoxDefSt.Items.Add(i.ToString());
                }

                // Set default value from settings data
                if (i == this._commonsetupData.DefaultIntensityWhenChangingOutputTONE)
                {
                    currentDefIntensity = index;
                }
                index++;
            }
            this.comboBoxDefSt.SelectedIndex = currentDefIntensity;
        }

        /// <summary>
        /// Same layout as SetupDefaultLevelDropDownBox, but the list comes from
        /// GetStartIntensityList and the selection follows the stored channel 2 start intensity.
        /// </summary>
        private void SetupStartResponseLevelDropDownBox()
        {
            this.comboBoxStrt.Items.Clear();
            List<IntensityLevels> levels = IntensityExtensions.GetStartIntensityList(IntensityLevels.NotSpecified);

            int currentStartIntensity = 0;
            int index = 0;
            foreach (IntensityLevels i in levels)
            {
                if (i != IntensityLevels.NotSpecified)
                {
                    this.comboBoxStrt.Items.Add((IntensityExtensions.AsInt(i)).ToString());
                }
                else
                {
                    this.comboBoxStrt.Items.Add(i.ToString());
                }

                // Set default value from settings data
                if (i == this._commonsetupData.Ch2StartIntensity)
                {
                    currentStartIntensity = index;
                }
                index++;
            }
            this.comboBoxStrt.SelectedIndex = currentStartIntensity;
        }
        
        #region private bool isOutputAvailable(BoneMasking bm)
        /// <summary>
        /// Reports a bone-masking mode as offered when the Tone base outputs (Channel.None) contain
        /// the output channel tied to it. Left needs HPM1, Right needs HPM2L or MPM2SL, Both needs
        /// HPM2AR or MPM2SR, and Off needs MPNR. Any other value returns false.
        /// </summary>
        private bool isOutputAvailable(BoneMasking bm)
        {
            switch (bm)
            {
                case BoneMasking.Left:
                    if (AvailabilityInfo.BaseOutputs(TestType.Tone, Channel.None).Any(m => m == OutputChannel.HPM1))
                    {
                        return true;
                    }
                    break;
                case BoneMasking.Right:
                    if (AvailabilityInfo.BaseOutputs(TestType.Tone, Channel.None).Any(m => (m == OutputChannel.HPM2L ||
                                                                                             m == OutputChannel.MPM2SL)))
                    {
                        return true;
                    }
                    break;
                case BoneMasking.Both:
                    if (AvailabilityInfo.BaseOutputs(TestType.Tone, Channel.None).Any(m => (m == OutputChannel.HPM2AR ||
                                                                                              m == OutputChannel.MPM2SR)))
                    {
                        return true;
                    }
                    break;
                case BoneMasking.Off:
                    if (AvailabilityInfo.BaseOutputs(TestType.Tone, Channel.None).Any(m => (m == OutputChannel.MPNR)))
                    {
                        return true;
                    }
                    break;
                default:
                    break;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Gets a value indicating whether [data changed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [data changed]; otherwise, <c>false</c>.
        /// </value>
        public bool DataChanged
        {
            get { return dataChanged; }
        }
        
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return AUD.AUDCommon.Resource.textCommonSettings;
        }

        #region public TestType StartScreen { get; }
        /// <summary>
        /// Gets the start screen.
        /// </summary>
        /// <value>
        /// The start screen.
        /// </value>
        public TestType StartScreen
        {
            // Returns the first checked radio button in a fixed order. If none is checked it
            // returns Tone, which matches the default branch used during setup.
            get
            {
                if (radioButtonTone.Checked) return TestType.Tone;
                if (radioButtonSpeech.Checked) return TestType.Speech;
                if (radioButtonMLD.Checked) return TestType.MLD;
                if (radioButtonWeber.Checked) return TestType.Weber;
                if (radioButtonSISI.Checked) return TestType.SISI;
                if (radioButtonHLS.Checked) return TestType.HLS;
                if (radioButtonMHA.Checked) return TestType.MHA;
                if (radioButtonQuickSIN.Checked) return TestType.QuickSIN;
                return TestType.Tone;
            }
        }
        #endregion

        #region public IntensityStep IntensitySteps { get; }
        /// <summary>
        /// Gets the intensity steps.
        /// </summary>
        /// <value>
        /// The intensity steps.
        /// </value>
        public IntensitySteps IntensitySteps
        {
            // With no selection the index is -1, which EnumParse turns into the first enum member.
            get { return (IntensitySteps)EnumParse(typeof(IntensitySteps), comboBoxIntensityStep.SelectedIndex); }
        }
        #endregion

        #region public int DefaultIntendityWhenChangingOutput {get;}
        /// <summary>
        /// Returns the chosen default intensity when changing output
        /// </summary>
        public IntensityLevels DefaultIntendityWhenChangingOutput
        {
            get 
            {
                // Converts the displayed string back into a level, so a "NotSpecified" entry and a
                // number such as "40" both round-trip through GetNewIntensityLevelFromValueString.
                return IntensityExtensions.GetNewIntensityLevelFromValueString(IntensityLevels.NotSpecified, this.comboBoxDefSt.SelectedItem.ToString());
            }
        }
        #endregion

        #region public int Ch2Intendity {get;}
        /// <summary>
        /// Returns the chosen channel 2 start intensity
        /// </summary>
        public IntensityLevels Ch2StartIntensity
        {
            get 
            {
                return IntensityExtensions.GetNewIntensityLevelFromValueString(IntensityLevels.NotSpecified, this.comboBoxStrt.SelectedItem.ToString());
            }
        }
        #endregion
        
        #region public BoneMasking BoneMaskingOutput { get; }
        /// <summary>
        /// Gets the bone masking output.
        /// </summary>
        /// <value>
        /// The bone masking output.
        /// </value>
        public BoneMasking BoneMaskingOutput
        {
            get
            {
                // Off is returned when nothing is selected, including when the combo has no items
                // at all.
                var bm = BoneMasking.Off;
                if (comboboxBoneMaskOutput.SelectedIndex != -1)
                {
                    // The unboxing cast to the wrapper comes first, then the wrapper's conversion
                    // operator yields the enum value.
                    bm = (BoneMasking)(ZenveNo.Logic.Tools.EnumWrapper<BoneMasking>)comboboxBoneMaskOutput.SelectedItem;
                }
                return bm;
            }
        }
        #endregion

        #region public int DefaultTalkForwardLevel { get; }
        /// <summary>
        /// Gets the default talk forward level.
        /// </summary>
        /// <value>
        /// The default talk forward level.
        /// </value>
        public int DefaultTalkForwardLevel
        {
            get { return scrollBarTalkForwardLevel.Value; }
        }
        #endregion

        #region public int TalkForwardInputLevel { get; }
        public int TalkForwardInputLevel
        {
            // The slider range is -30 to 30. This reads the control, whether or not the value
            // reached TalkForwardLogic.
            get { return scrollBarTalkForwardInputLevel.Value; }
        }
        #endregion

        #region public bool AllowTalkFwdInFF { get; }
        /// <summary>
        /// Gets a value indicating whether [allow talk FWD in FF].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [allow talk FWD in FF]; otherwise, <c>false</c>.
        /// </value>
        public bool AllowTalkFwdInFF
        {
            get { return checkBoxTalkFwdInFF.Checked; }
        }
        #endregion

        #region public bool Ch2OppositeCh1Output { get; }
        /// <summary>
        /// Gets a value indicating output channel 2 is opposit of output channel 1.
        /// </summary>
        /// <value>
        ///   <c>true</c> if output channel 2 is opposit of output channel 1; otherwise, <c>false</c>.
        /// </value>
        public bool Ch2OppositeCh1Output
        {
            get { return mirrowOutputCh2Checkbox.Checked; }
        }
        #endregion

        #region public bool BoneMaskingInsertMasking { get; }
        /// <summary>
        /// Gets a value indicating whether [bone masking insert masking].
        /// </summary>
        /// <value>
        /// <c>true</c> if [bone masking insert masking]; otherwise, <c>false</c>.
        /// </value>
        public bool BoneMaskingInsertMasking
        {
            get { return checkBoxIncludeMasking.Checked; }
        }
        #endregion

        #region public bool OffsetBCSymbolsOnScreen { get; }
        /// <summary>
        /// Gets the offset BC symbols on screen.
        /// </summary>
        /// <value>
        /// The offset BC symbols on screen.
        /// </value>
        public bool OffsetBCSymbolsOnScreen
        {
            get { return checkBoxOffsetBCSymbols.Checked; }
        }
        #endregion

        #region public bool UseBSASymbols { get; }
        /// <summary>
        /// Gets a value indicating whether [use BSA symbols].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use BSA symbols]; otherwise, <c>false</c>.
        /// </value>
        public bool UseBSASymbols
        {
            get { return checkBoxUseBSASymbols.Checked; }
        }
        #endregion

        #region public bool ShowMaximumIntensities { get; }
        /// <summary>
        /// Gets a value indicating whether [show maximum intensities].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show maximum intensities]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowMaximumIntensities
        {
            get { return checkBoxShowMaximumOutputsonScreen.Checked; }
        }
        #endregion

        #region public int SinglePulseLength { get; }
        /// <summary>
        /// Gets the length of the single pulse.
        /// </summary>
        /// <value>
        /// The length of the single pulse.
        /// </value>
        public int SinglePulseLength
        {
            // Returns the slider value directly, within the designer range of 200 to 5000.
            get { return scrollBarMUs.Value; }
        }
        #endregion

        #region public int MultiPulseLength { get; }
        /// <summary>
        /// Gets the length of the multi pulse.
        /// </summary>
        /// <value>
        /// The length of the multi pulse.
        /// </value>
        public int MultiPulseLength
        {
            get { return scrollBarMS.Value; }
        }
        #endregion

        #region public TestTypesForSettings[] DirectAccessButtons { get; }
        public TestTypesForSettings[] DirectAccessButtons
        {
            // The selector builds the array itself, so the result reflects the selector's current
            // state rather than the stored DirectAccessButton data.
            get { return directAccessButtonsSelector.GetData(); }
        }
        #endregion

        #region public bool OnlyShowInputOutputOnMouseover { get; }
        public bool OnlyShowInputOutputOnMouseover
        {
            get { return this.checkBoxOnlyShowInputOutputOnMouseover.Checked; }
        }
        #endregion

        #region public int DefaultIntensityWhenChangingFrequencyCh2 { get; }
        /// <summary>
        /// Returns the default channel 2 intensity when changing frequency
        /// </summary>
        public int DefaultIntensityWhenChangingFrequencyCh2
        {
            get
            {
                // No selection happens when the stored value was absent from the list, as in the 7
                // example during setup. That stored value is then passed through unchanged.
                if (comboBoxTalkForwardDefaultIntensityCh2.SelectedItem == null)
                {
                    return _commonsetupData.DefaultIntensityWhenChangingFrequencyCh2;
                }
                // The "same" entry is compared by its localized text and maps back to
                // int.MinValue, the same sentinel InitControls checks for.
                if (comboBoxTalkForwardDefaultIntensityCh2.SelectedItem.ToString() == AUD.AUDCommon.Resource.textSame)
                {
                    return int.MinValue;
                }
                // Numeric items are boxed ints, so for example 15 becomes "15" and converts back
                // to 15.
                return Convert.ToInt32(comboBoxTalkForwardDefaultIntensityCh2.SelectedItem.ToString());
            }
        }
        #endregion

        #region public bool AllowMonitorOnLiveVoiceSpeech { get; }
        public bool AllowMonitorOnLiveVoiceSpeech
        {
            get { return checkBoxAllowMonitorOnLiveVoiceSpeech.Checked; }
        }
        #endregion

        #region public bool ActivateExtendedRangeAuctomatic { get; }
        public bool ActivateExtendedRangeAuctomatic
        {
            get { return checkBoxActivateExtendedRengeAutomatic.Checked; }
        }
        #endregion

        #region public void EnableTalkForward(bool enable)
        /// <summary>
        /// Enables the talk forward.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void EnableTalkForward(bool enable)
        {
            // The checkbox's CheckedChanged handler calls this method, so a user click and a
            // programmatic call both come through here.
            buttonTalkForwardActive.Checked = enable;
            if (enable)
            {
                if (_testLogic.TalkForwardLogic != null)
                {
                    _testLogic.TalkForwardLogic.Enabled = true;
                    // The meter now receives levels from TalkForwardLogic through
                    // updateTalkForwardVUMeter. Disabling removes the same handler.
                    _testLogic.TalkForwardLogic.TalkForwardVumeterData += updateTalkForwardVUMeter;
                }
            }
            else
            {
                if (_testLogic.TalkForwardLogic != null)
                {
                    _testLogic.TalkForwardLogic.Enabled = false;
                    _testLogic.TalkForwardLogic.TalkForwardVumeterData -= updateTalkForwardVUMeter;
                }
                // Resets the meter to its designer minimum of -20 so it does not keep showing the
                // last level.
                talkForwardVUMeter.Value = -20;
            }
            talkForwardVUMeter.Enabled = enable;
            scrollBarTalkForwardInputLevel.Enabled = enable;
        }

        /// <summary>
        /// Updates the talk forward V uMeter.
        /// </summary>
        /// <param name="level">The level.</param>
        private void updateTalkForwardVUMeter(double level)
        {
            // Drops callbacks that arrive after talk-forward was switched off. It also runs before
            // the thread check, so a disabled logic does no marshalling.
            if (!_testLogic.TalkForwardLogic.Enabled)
            {
                return;
            }
            if (InvokeRequired)
            {
                // Level callbacks may come from a thread other than the UI thread. Invoke re-runs
                // this method on the UI thread and waits for it to finish.
                Invoke(new MethodInvoker(() => updateTalkForwardVUMeter(level)));
                return;
            }
            this.talkForwardVUMeter.Value = level;
            // Update repaints at once instead of waiting for the message loop, so the meter keeps
            // up with frequent level callbacks.
            this.talkForwardVUMeter.Update();
        }

        #endregion

        #region Events
        #region private void OuputCh2CheckboxCheckedChanged(object sender, EventArgs e)
        private void OuputCh2CheckboxCheckedChanged(object sender, EventArgs e)
        {
            // Channel 2 options for bone masking only apply while mirroring is on, so turning it
            // off disables them.
            DataChangedEventHandler();
            if (mirrowOutputCh2Checkbox.Checked)
            {
                checkBoxIncludeMasking.Enabled = true;
                labelBoneMaskOutputCh2.Enabled = true;
                comboboxBoneMaskOutput.Enabled = true;
            }
            else
            {
                // Clearing the checkbox before disabling it keeps BoneMaskingInsertMasking false
                // while mirroring is off. This also raises that checkbox's own change handler.
                checkBoxIncludeMasking.Checked = false;
                checkBoxIncludeMasking.Enabled = false;
                labelBoneMaskOutputCh2.Enabled = false;
                comboboxBoneMaskOutput.Enabled = false;
            }
        }
        #endregion

        #region private void talkForwardDefaultLevelValueChanged(object sender, EventArgs e)
        private void talkForwardDefaultLevelValueChanged(object sender, EventArgs e)
        {
            // For example, if the resource text is "{0} dB" (illustration only) and the slider is
            // at 70, the label shows "70 dB".
            talkForwardLevelValue.Text = string.Format(_talkForwardLevelFormat, scrollBarTalkForwardLevel.Value);
            talkForwardLevelValue.Update();
            DataChangedEventHandler(); 
        }
        #endregion

        #region private void scrollBarMSValueChanged(object sender, EventArgs e)
        private void scrollBarMSValueChanged(object sender, EventArgs e)
        {
            // The label text is the slider value followed by the localized unit, for example 500
            // plus the unit text.
            labelMSValue.Text = scrollBarMS.Value + AUD.AUDCommon.Resource.textMS;
            labelMSValue.Update();
            DataChangedEventHandler();
        }
        #endregion

        #region private void scrollBarMUsValueChanged(object sender, EventArgs e)
        private void scrollBarMUsValueChanged(object sender, EventArgs e)
        {
            // Uses the same unit text and label update as the multi-pulse slider.
            labelMUsValue.Text = scrollBarMUs.Value + AUD.AUDCommon.Resource.textMS;
            labelMUsValue.Update();
            DataChangedEventHandler();
        }
        #endregion

        #region private void TalkForwardInputLevelScrollBarOnValueChanged(object sender, EventArgs e)
        private void TalkForwardInputLevelScrollBarOnValueChanged(object sender, EventArgs e)
        {
            // Changes made while talk-forward is off neither reach the logic nor mark the settings
            // as changed.
            if (!buttonTalkForwardActive.Checked)
            {
                return;
            }
            if (_testLogic.TalkForwardLogic != null)
            {
                // The slider value from -30 to 30 is pushed live as the input calibration while
                // talk-forward is active.
                _testLogic.TalkForwardLogic.InputCalibration = scrollBarTalkForwardInputLevel.Value;
            }
            DataChangedEventHandler();
        }

        #endregion

        #region private void buttonTalkForwardActive_CheckedChanged(object sender, EventArgs e)
        private void buttonTalkForwardActive_CheckedChanged(object sender, EventArgs e)
        {
            EnableTalkForward(buttonTalkForwardActive.Checked);
        }
        #endregion

        #region private void checkBoxTalkFwdInFF_CheckedChanged(object sender, EventArgs e)
        private void checkBoxTalkFwdInFF_CheckedChanged(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }
        #endregion

        #region protected override void OnVisibleChanged(EventArgs e)
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Hiding the panel always switches talk-forward off. That stops the logic and
            // unsubscribes the VU meter, so a hidden panel receives no level callbacks.
            if (!Visible)
            {
                EnableTalkForward(false);
            }
            base.OnVisibleChanged(e);
        }
        #endregion
        #endregion

        #region public override void ReadOnly(bool readOnly)
        /// <summary>
        /// Sets the read only.
        /// </summary>
        /// <param name="readOnly">if set to <c>true</c> [read only].</param>
        public override void ReadOnly(bool readOnly)
        {
            // Disabling the whole user control also disables every child control, including the
            // direct-access selector.
            this.Enabled = !readOnly;
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container components, so the check
            // avoids disposing a missing container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    #endregion
}
