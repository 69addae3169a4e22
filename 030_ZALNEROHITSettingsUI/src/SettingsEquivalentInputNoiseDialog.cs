/*
 * Shows an equivalent-input-noise test setup in a panel of controls, lets the user edit it, and
 * writes the edits back into the same setup object when Save is called. The constructor fills the
 * stimulus, battery-simulator and recording-method lists. InitializeSettings then copies the setup
 * into the controls and into the fields that hold tolerance-limit state, and after that the
 * protocol-specific and read-only restrictions disable or re-range controls. The change handlers
 * report through FireSettingChangedEvent, which sets hasDataChanged and raises
 * SettingsChangedEvent. Save checks that flag, optionally asks the user, and calls
 * SaveToTestSetupEquivalentInputNoise. The frequency sliders work in OctaveFrequencyList indices,
 * which are converted to and from frequencies only when loading, saving and building label text.
 */
using ZenveNo.UI;
using System;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI.Properties;
using System.Collections.Generic;
using System.Drawing;
namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// Edits live in the controls and in the limit fields until Save copies them into
    /// mTestSetupEquivalentInputNoise. Because that object is the one passed to the constructor,
    /// saving changes the caller's setup in place.
    /// </summary>
    public class SettingsEquivalentInputNoiseDialog : System.Windows.Forms.UserControl
    {
        #region Events

        /// <summary>
        /// This event is fired, when the user has changed a setting.
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;

        #endregion

        #region Fields

        /// <summary>
        /// The constructor's cast assigns the caller's object, not a copy. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private TestSetupEquivalentInputNoise mTestSetupEquivalentInputNoise;
        /// <summary>
        /// Set by every FireSettingChangedEvent call and cleared at the end of the constructor and
        /// when the user declines to save. Save does nothing while it is false.
        /// </summary>
        private bool hasDataChanged;
        /// <summary>
        /// These two flags, the three frequency offsets and the two limit dictionaries hold
        /// tolerance-limit state that no control on this panel shows. It is loaded from the setup,
        /// changed only through SettingsLimitsGraph and written back on save.
        /// </summary>
        private bool mShowLowerLimitLine;
        private bool mShowHighLimitLine;
        /// <summary>
        /// The three offsets pass through this class unchanged: from the setup to
        /// SettingsLimitsGraph and, on OK, back again.
        /// </summary>
        private int mNegativeFrequencyOffset;
        private int mPositiveFrequencyOffset;
        private int mStepFrequencyOffset;
        /// <summary>
        /// Keys are the captions shown in comboBox_OctaveStep, so a selected caption string is
        /// turned back into its RecordingMethod by lookup. Two equal captions would make the Add
        /// calls in PopulateRecordingMethodComboBox throw.
        /// </summary>
        private Dictionary<string, RecordingMethod> mRecordingMethodIndex;
        /// <summary>
        /// InitializeSettings replaces the instance made in the constructor with the setup's own
        /// dictionary. From then on the dialog and the setup share one dictionary object until a
        /// SettingsLimitsGraph result is assigned.
        /// </summary>
        private Dictionary<int, double> mUpperFrequencyLimits;
        private Dictionary<int, double> mLowerFrequencyLimits;
        /// <summary>
        /// Per-control enable flags, rebuilt at the end of InitializeSettings. The
        /// reference-frequency radio handlers write the reference slider's entry through the
        /// indexer, which adds the key when it is missing instead of throwing.
        /// </summary>
        private Dictionary<Control, bool> mEnableDisableControlsList;
        /// <summary>
        /// When false, the Load handler collapses the advanced-settings group as soon as the panel
        /// loads.
        /// </summary>
        private bool mShowAdvancedSettings;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the controls only. No setup is attached, no lists are filled and
        /// InitializeSettings is not run, so mTestSetupEquivalentInputNoise stays null.
        /// </summary>
        public SettingsEquivalentInputNoiseDialog()
        {
            mShowHighLimitLine = true;
            mShowLowerLimitLine = true;
            mRecordingMethodIndex = new Dictionary<string, RecordingMethod>();
            mUpperFrequencyLimits = new Dictionary<int, double>();
            mLowerFrequencyLimits = new Dictionary<int, double>();
            mEnableDisableControlsList = new Dictionary<Control, bool>();
            mShowAdvancedSettings = true;
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the lists must exist before InitializeSettings can select stored
        /// values in them, and the protocol and read-only steps come after loading so their ranges
        /// and disabled states override those that loading and its handlers set.
        /// </summary>
        public SettingsEquivalentInputNoiseDialog(TestSetup testSetupCommon, bool showAdvancedSettings)
        {
            mShowHighLimitLine = true;
            mShowLowerLimitLine = true;
            mRecordingMethodIndex = new Dictionary<string, RecordingMethod>();
            mUpperFrequencyLimits = new Dictionary<int, double>();
            mLowerFrequencyLimits = new Dictionary<int, double>();
            mEnableDisableControlsList = new Dictionary<Control, bool>();
            mShowAdvancedSettings = true;

            mShowAdvancedSettings = showAdvancedSettings;
            // Throws InvalidCastException when the setup is not a TestSetupEquivalentInputNoise.
            mTestSetupEquivalentInputNoise = (TestSetupEquivalentInputNoise)testSetupCommon;

            InitializeComponent();

            // The list is given the test type before it is populated. The stored stimulus is
            // selected later, in InitializeSettings, once the items exist.
            this.stimulusList.Initialize();
            this.stimulusList.TestType = testSetupCommon.TestType;
            this.stimulusList.PopulateStimulusList();

            // Must run before InitializeSettings, which looks captions up in
            // mRecordingMethodIndex. Its initial selection also runs RecordingMethod_Changed.
            this.PopulateRecordingMethodComboBox();

            this.batterySimulatorList.InitializeList();

            // Assigning values and Checked states here runs several change handlers, which is why
            // hasDataChanged is reset at the end of the constructor.
            this.InitializeSettings();

            //If the IAV is collected without the application, the setup file name should be readonly
            if (mTestSetupEquivalentInputNoise.TemporaryMode)
            {
                this.textBox_TestName.Enabled = false;
            }

            // Protocols not listed keep every control as loaded. The GOST protocol gets exactly
            // the CE 2006 restrictions.
            switch (this.mTestSetupEquivalentInputNoise.ProtocolType)
            {
                case ProtocolType.AU_aNoise:
                    this.CustomizeForAUaNoise();
                    break;

                case ProtocolType.CE_ISO389_7_2006_8:
                    this.CustomizeForCE_ISO389_7_2006_8();
                    break;

                case ProtocolType.CE_ISO389_7_1989_8:
                    this.CustomizeForCE_ISO389_7_1989_8();
                    break;

                case ProtocolType.RU_GOST_12090_90_8:
                    this.CustomizeForRU_GOST_12090_90_8();
                    break;

                default:
                    break;
            }

            // Comes after the protocol step, so read-only also disables the reference slider that
            // the 1989 and AU variants re-enable.
            if (this.mTestSetupEquivalentInputNoise.Readonly)
            {
                this.SetupDialogForReadonlyTestSetup();
            }

            // The loading handlers set hasDataChanged, but the values shown so far come from the
            // setup, not from the user.
            this.hasDataChanged = false;
        }

        #endregion

        #region Destructor
        #endregion

        #region Methods

        #region Public methods

        /// <summary>
        /// Starts from the CE 2006 restrictions, then re-enables the reference slider over 112 to
        /// 128 with Eighth8 steps moved 16 indices at a time; the 1989 variant differs only in
        /// using Sixteenth16.
        /// </summary>
        private void CustomizeForAUaNoise()
        {
            this.CustomizeForCE_ISO389_7_2006_8();
            //reference frequency
            this.minFrequencyUpDownControl_ReferenceFrequency.Enabled = true;
            this.minFrequencyUpDownControl_ReferenceFrequency.Minimum = 112;
            this.minFrequencyUpDownControl_ReferenceFrequency.Maximum = 128;

            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Eighth8;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 16;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 16;
        }

        /// <summary>
        /// Locks the name, input level, measurement time, battery simulator, stimulus, both
        /// reference radios and both display radios. The user can no longer switch reference mode
        /// or display type, but the frequency sliders stay enabled within the allowed values set
        /// here.
        /// </summary>
        private void CustomizeForCE_ISO389_7_2006_8()
        {
            this.textBox_TestName.Enabled = false;
            this.scrollbar_InputLevel.Enabled = false;
            this.scrollbar_MeasurementTime.Enabled = false;
            this.batterySimulatorList.Enabled = false;
            this.stimulusList.Enabled = false;
            this.radioButton_CheckedChanged_HfaSpa.Enabled = false;
            this.radioButton_CheckedChanged_RefFrequency.Enabled = false;

            //test settings
            this.minFrequencyUpDownControl_StartFrequency.MaxAllowedValue = 40;
            this.minFrequencyUpDownControl_StopFrequency.MinAllowedValue = 152;

            //reference frequency
            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Eighth8;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 8;
            //Display
            this.radioButton_CheckedChanged_Curve.Enabled = false;
            this.radioButton_CheckedChanged_Figure.Enabled = false;
        }

        /// <summary>
        /// Same as the AU variant except that the reference slider's OctaveStep is Sixteenth16
        /// rather than Eighth8; both keep range 112 to 128 and a step of 16.
        /// </summary>
        private void CustomizeForCE_ISO389_7_1989_8()
        {
            this.CustomizeForCE_ISO389_7_2006_8();
            //reference frequency
            this.minFrequencyUpDownControl_ReferenceFrequency.Enabled = true;
            this.minFrequencyUpDownControl_ReferenceFrequency.Minimum = 112;
            this.minFrequencyUpDownControl_ReferenceFrequency.Maximum = 128;

            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Sixteenth16;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 16;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 16;
        }

        private void CustomizeForRU_GOST_12090_90_8()
        {
            this.CustomizeForCE_ISO389_7_2006_8();
        }

        /// <summary>
        /// Disables every editing control except the recording-method group's collapse state. The
        /// advanced menu itself stays usable, so values can still be viewed.
        /// </summary>
        private void SetupDialogForReadonlyTestSetup()
        {
            this.textBox_TestName.Enabled = false;
            this.scrollbar_InputLevel.Enabled = false;
            this.scrollbar_MeasurementTime.Enabled = false;
            this.minFrequencyUpDownControl_ReferenceFrequency.Enabled = false;
            this.scrollbar_Smoothing.Enabled = false;

            this.minFrequencyUpDownControl_StartFrequency.Enabled = false;
            this.minFrequencyUpDownControl_StopFrequency.Enabled = false;

            this.batterySimulatorList.Enabled = false;
            this.stimulusList.Enabled = false;
            this.comboBox_OctaveStep.Enabled = false;

            this.colorButton_Right.Enabled = false;
            this.ButtonSetLimits.Enabled = false;
            this.colorButton_Left.Enabled = false;
            this.checkBox_DisplayToleranceLimits.Enabled = false;

            this.radioButton_CheckedChanged_Curve.Enabled = false;
            this.radioButton_CheckedChanged_Figure.Enabled = false;
            this.radioButton_CheckedChanged_HfaSpa.Enabled = false;
            this.radioButton_CheckedChanged_RefFrequency.Enabled = false;

            this.radioButton_CheckedChanged_Curve.Enabled = false;
            this.radioButton_CheckedChanged_Figure.Enabled = false;
        }

        /// <summary>
        /// May run only once per instance, because a second call would Add duplicate keys and throw
        /// ArgumentException. Combo items are added in the dictionary's enumeration order.
        /// </summary>
        private void PopulateRecordingMethodComboBox()
        {
            this.mRecordingMethodIndex.Add(Resource.textOctave3, RecordingMethod.OctaveFrom1000Hz);
            this.mRecordingMethodIndex.Add(Resource.textOctave6, RecordingMethod.OctaveFrom2000Hz);
            this.mRecordingMethodIndex.Add(Resource.textOctave12, RecordingMethod.OctaveFrom4000Hz);
            this.mRecordingMethodIndex.Add(Resource.textOctave24, RecordingMethod.OctaveFrom8000Hz);
            foreach (KeyValuePair<string, RecordingMethod> item in this.mRecordingMethodIndex)
            {
                this.comboBox_OctaveStep.Items.Add(item.Key);
            }
            // Selects the third caption, textOctave12, which maps to OctaveFrom4000Hz. This raises
            // SelectedIndexChanged and so sets the Half2 octave step on the start and stop
            // sliders.
            this.comboBox_OctaveStep.SelectedIndex = 2;
        }

        #region ValidateData

        public bool ValidateData()
        {
            return true;
        }

        #endregion

        #region Save

        /// <summary>
        /// Returns true when the caller may go on: nothing changed, the changes were written, or
        /// the user chose No, which discards them by clearing the flag. Returns false on Cancel or
        /// an empty test name, leaving hasDataChanged set.
        /// </summary>
        public bool Save(bool askUser)
        {
            if (this.hasDataChanged)
            {
                // Defaults to Yes so that with askUser false the changes are written without a
                // prompt.
                DialogResult save = DialogResult.Yes;
                if (askUser)
                {
                    save = ZenveNo.UI.MessageBox.Show(
                        Resource.textSaveChanges,
                        Resource.textCaption,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }

                if (save == DialogResult.Yes)
                {
                    // Rejects the save before anything is written, so a failed save leaves the
                    // setup untouched.
                    if (this.textBox_TestName.Text.Length <= 0)
                    {
                        ZenveNo.UI.MessageBox.Show(
                            ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                            Resource.textCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        this.textBox_TestName.Focus();
                        return false;
                    }

                    // hasDataChanged stays true after writing, so a later Save with changes still
                    // pending will write again.
                    this.SaveToTestSetupEquivalentInputNoise();
                    return true;
                }

                if (save == DialogResult.No)
                {
                    // The controls still show the discarded edits; only the flag is reset, so a
                    // following Save returns true at once.
                    this.hasDataChanged = false;
                    return true;
                }

                if (save == DialogResult.Cancel)
                {
                    return false;
                }

            }

            return true;
        }

        #endregion

        #endregion

        #region Private methods

        #region Properties

        /// <summary>
        /// Returns the slider's index, not a frequency in Hz. OctaveFrequencyList.GetFrequency
        /// converts it, as SaveToTestSetupEquivalentInputNoise does.
        /// </summary>
        public int StartFrequency
        {
            get
            {
                return this.minFrequencyUpDownControl_StartFrequency.Value;
            }
        }

        public int StopFrequency
        {
            get
            {
                return this.minFrequencyUpDownControl_StopFrequency.Value;
            }
        }

        public StimulusType StimulusType
        {
            get
            {
                return StimulusType.Ics;
            }
        }

        public RecordingMethod RecordingMethod
        {
            get
            {
                return RecordingMethod.None;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the setup into the controls and fields and sets all caption texts. It expects
        /// BatterySimulator and InputLevel to have at least one entry, and
        /// ReferenceFrequencies.Frequency to have one for the RefF, HfaSpa and SpaOnly types.
        /// </summary>
        private void InitializeSettings()
        {
            this.textBox_TestName.Text = this.mTestSetupEquivalentInputNoise.TestName;

            //test settings scrollbars
            this.minFrequencyUpDownControl_StartFrequency.StartIndex = 16;
            this.minFrequencyUpDownControl_StartFrequency.StopIndex = 176;
            this.minFrequencyUpDownControl_StopFrequency.StartIndex = 16;
            this.minFrequencyUpDownControl_StopFrequency.StopIndex = 176;

            this.batterySimulatorList.BatterySimulator = this.mTestSetupEquivalentInputNoise.BatterySimulator[0];

            //test settings controls
            this.minFrequencyUpDownControl_StartFrequency.Value = OctaveFrequencyList.GetIndexForFrequency(this.mTestSetupEquivalentInputNoise.StartFreq);
            this.minFrequencyUpDownControl_StopFrequency.Value = OctaveFrequencyList.GetIndexForFrequency(this.mTestSetupEquivalentInputNoise.StopFreq);
            this.scrollbar_Smoothing.Value = this.mTestSetupEquivalentInputNoise.SmoothingIndex;
            this.scrollbar_MeasurementTime.Value = this.mTestSetupEquivalentInputNoise.MeasurementTime;

            //signal generator controls
            this.scrollbar_InputLevel.Value = (int)this.mTestSetupEquivalentInputNoise.InputLevel[0];
            // This works only because the stimulus list was populated in the constructor before
            // this call.
            this.stimulusList.SelectedStimulus = this.mTestSetupEquivalentInputNoise.StimulusType;

            this.checkBox_DisplayToleranceLimits.Checked = this.mTestSetupEquivalentInputNoise.DisplayToleranceLimits;
            this.colorButton_Left.BackColor = System.Drawing.Color.FromArgb(this.mTestSetupEquivalentInputNoise.ColorLeft);
            this.colorButton_Right.BackColor = System.Drawing.Color.FromArgb(this.mTestSetupEquivalentInputNoise.ColorRight);
            // The stored method is not one of the caption strings. The matching caption is chosen
            // by the loop further down.
            this.comboBox_OctaveStep.SelectedItem = this.mTestSetupEquivalentInputNoise.RecordingMethod;

            this.groupBox_RecondingMethod.Text = Resource.textRecondingMethod;
            this.groupBox_ReferenceFrequency.Text = Resource.textReferenceFrequency;
            this.groupBox_StimulusSelection.Text = Resource.textStimulusSelection;
            this.groupBox_TestSettings.Text = Resource.textTestSettings;
            this.groupBox_ToleranceLimits.Text = Resource.textToleranceLimits;
            this.groupBox_EquivalentInputNoiseDisplay.Text = Resource.textEqInputNoiseDisplay;
            this.Label_BatterySimulatorList.Text = Resource.textBatterySimulator;
            // The label takes the slider's value after the assignment above, so it shows the
            // loaded input level.
            this.label_InputLevel.Text = String.Format(Resource.textInputLevel, this.scrollbar_InputLevel.Value);
            this.label_NumberOfFFTs.Text = String.Format(Resource.textNumberOfFFTs, this.scrollbar_MeasurementTime.Value);
            this.label_Resolution.Text = Resource.textResolution;
            this.labelTestName.Text = Resource.textTestName;
            this.labelStartFrequency.Text = String.Format(Resource.textStartFrequency, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StartFrequency.Value));
            this.labelStopFrequency.Text = String.Format(Resource.textStopFrequency, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StopFrequency.Value));
            this.labelChoosenStimulus.Text = Resource.textStimulusType;
            // Calls the scroll handler with made-up arguments only to build the smoothing label. A
            // value of 0 shows the off text.
            this.OnSmoothingIndexChanged(new object(), new ScrollEventArgs(ScrollEventType.SmallIncrement, this.scrollbar_Smoothing.Value));
            this.radioButton_CheckedChanged_Curve.Text = Resource.textCurve;
            this.radioButton_CheckedChanged_Figure.Text = Resource.textFigure;
            this.radioButton_CheckedChanged_HfaSpa.Text = Resource.textHfaSpa;
            this.radioButton_CheckedChanged_RefFrequency.Text = Resource.textRefF;
            this.checkBox_DisplayToleranceLimits.Text = Resource.textDisplayToleranceLimits;
            this.colorButton_Right.Text = Resource.textRight;
            this.ButtonSetLimits.Text = Resource.textSetLimits;
            this.colorButton_Left.Text = Resource.textLeft;
            switch (this.mTestSetupEquivalentInputNoise.ReferenceFrequencies.RefType)
            {
                case ReferenceFrequencyType.RefF:
                    // Checked is set before Value because the radio's CheckedChanged handler
                    // resets the slider to index 96 and to its own range; setting the stored index
                    // afterwards keeps it from being overwritten.
                    this.radioButton_CheckedChanged_RefFrequency.Checked = true;
                    this.minFrequencyUpDownControl_ReferenceFrequency.Value =
                        OctaveFrequencyList.GetIndexForFrequency(
                        this.mTestSetupEquivalentInputNoise.ReferenceFrequencies.Frequency[0]);
                    break;

                case ReferenceFrequencyType.HfaSpa:
                // HfaSpa and SpaOnly share one radio button. On save the choice is derived again
                // from whether the slider sits at index 96.
                case ReferenceFrequencyType.SpaOnly:
                    this.radioButton_CheckedChanged_HfaSpa.Checked = true;
                    this.minFrequencyUpDownControl_ReferenceFrequency.Value =
                        OctaveFrequencyList.GetIndexForFrequency(
                        this.mTestSetupEquivalentInputNoise.ReferenceFrequencies.Frequency[0]);
                    break;

                // Any other type leaves both radios unchecked and the slider at its designer value
                // of 72, and the label is then left unchanged.
                default:

                    break;
            }

            // Builds label1 from the loaded reference index so the label matches it even when no
            // radio handler ran.
            this.minFrequencyUpDownControl_ReferenceFrequency_ValueChanged(
                new object(),
                new ScrollEventArgs(ScrollEventType.First, this.minFrequencyUpDownControl_ReferenceFrequency.Value));

            // Every display type other than Curve is shown as Figure.
            if (this.mTestSetupEquivalentInputNoise.DisplayType == EquivalentInputNoiseDisplay.Curve)
            {
                this.radioButton_CheckedChanged_Curve.Checked = true;
            }
            else
            {
                this.radioButton_CheckedChanged_Figure.Checked = true;
            }

            // Selects the caption whose method equals the stored one. If none matches, the combo
            // keeps the earlier selection, textOctave12 by default.
            foreach (KeyValuePair<string, RecordingMethod> item in this.mRecordingMethodIndex)
            {
                if (item.Value == this.mTestSetupEquivalentInputNoise.RecordingMethod)
                {
                    this.comboBox_OctaveStep.SelectedItem = item.Key;
                }
            }

            // Assigns the setup's dictionary references rather than copies, so the dialog and the
            // setup share these instances.
            this.mUpperFrequencyLimits = this.mTestSetupEquivalentInputNoise.UpperLimits;
            this.mLowerFrequencyLimits = this.mTestSetupEquivalentInputNoise.LowerLimits;
            this.mShowLowerLimitLine = this.mTestSetupEquivalentInputNoise.ShowLowerLimitLine;
            this.mShowHighLimitLine = this.mTestSetupEquivalentInputNoise.ShowUpperLimitLine;
            this.mNegativeFrequencyOffset = this.mTestSetupEquivalentInputNoise.FrequencyOffsetNegative;
            this.mPositiveFrequencyOffset = this.mTestSetupEquivalentInputNoise.FrequencyOffsetPositive;
            this.mStepFrequencyOffset = this.mTestSetupEquivalentInputNoise.FrequencyOffsetStep;

            //Disable/Enable controls
            this.mEnableDisableControlsList.Clear();
            // The reference slider starts at false while the other listed controls start at true.
            this.mEnableDisableControlsList.Add(this.minFrequencyUpDownControl_ReferenceFrequency, false);
            this.mEnableDisableControlsList.Add(this.scrollbar_Smoothing, true);
            this.mEnableDisableControlsList.Add(this.minFrequencyUpDownControl_StartFrequency, true);
            this.mEnableDisableControlsList.Add(this.minFrequencyUpDownControl_StopFrequency, true);
            this.mEnableDisableControlsList.Add(this.scrollbar_MeasurementTime, true);
            this.mEnableDisableControlsList.Add(this.colorButton_Left, true);
            this.mEnableDisableControlsList.Add(this.colorButton_Right, true);
            this.mEnableDisableControlsList.Add(this.stimulusList, true);
            this.mEnableDisableControlsList.Add(this.radioButton_CheckedChanged_HfaSpa, true);
            this.mEnableDisableControlsList.Add(this.radioButton_CheckedChanged_RefFrequency, true);
            this.mEnableDisableControlsList.Add(this.checkBox_DisplayToleranceLimits, true);
            this.mEnableDisableControlsList.Add(this.ButtonSetLimits, true);
        }

        /// <summary>
        /// Writes every control and limit field into the setup. BatterySimulator and InputLevel are
        /// cleared and refilled with exactly one entry each, and ReferenceFrequencies is replaced
        /// by a new object.
        /// </summary>
        private void SaveToTestSetupEquivalentInputNoise()
        {
            this.mTestSetupEquivalentInputNoise.TestName = textBox_TestName.Text;

            this.mTestSetupEquivalentInputNoise.BatterySimulator.Clear();
            this.mTestSetupEquivalentInputNoise.InputLevel.Clear();

            // The stored level is the integer slider value; loading reads it back through an int
            // cast.
            this.mTestSetupEquivalentInputNoise.InputLevel.Add(this.scrollbar_InputLevel.Value);

            this.mTestSetupEquivalentInputNoise.BatterySimulator.Add(this.batterySimulatorList.BatterySimulator);

            this.mTestSetupEquivalentInputNoise.StartFreq = OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StartFrequency.Value);
            this.mTestSetupEquivalentInputNoise.StopFreq = OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StopFrequency.Value);

            this.mTestSetupEquivalentInputNoise.SmoothingIndex = this.scrollbar_Smoothing.Value;
            this.mTestSetupEquivalentInputNoise.MeasurementTime = this.scrollbar_MeasurementTime.Value;
            this.mTestSetupEquivalentInputNoise.StimulusType = this.stimulusList.SelectedStimulus;
            this.mTestSetupEquivalentInputNoise.DisplayToleranceLimits = this.checkBox_DisplayToleranceLimits.Checked;
            // Colors are kept as ARGB integers, which Color.FromArgb in InitializeSettings turns
            // back into the same color.
            this.mTestSetupEquivalentInputNoise.ColorLeft = this.colorButton_Left.BackColor.ToArgb();
            this.mTestSetupEquivalentInputNoise.ColorRight = this.colorButton_Right.BackColor.ToArgb();

            ReferenceFrequency testSetupReferenceFrequency = new ReferenceFrequency();
            testSetupReferenceFrequency.Frequency = new List<int>();
            // Empties the setup's current list in place before the new object replaces it, so
            // anything else holding that list sees it empty.
            this.mTestSetupEquivalentInputNoise.ReferenceFrequencies.Frequency.Clear();
            // If neither radio is checked, the new object keeps its default RefType and an empty
            // frequency list.
            if (this.radioButton_CheckedChanged_RefFrequency.Checked)
            {
                testSetupReferenceFrequency.RefType = ReferenceFrequencyType.RefF;
                testSetupReferenceFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value));
            }
            else if (this.radioButton_CheckedChanged_HfaSpa.Checked)
            {
                // Index 96 is the HFA position, matching the label text shown by the reference
                // slider handler; any other index is saved as SpaOnly.
                if (this.minFrequencyUpDownControl_ReferenceFrequency.Value == 96)
                {
                    testSetupReferenceFrequency.RefType = ReferenceFrequencyType.HfaSpa;
                }
                else
                {
                    testSetupReferenceFrequency.RefType = ReferenceFrequencyType.SpaOnly;
                }

                // Stores three frequencies 16 indices apart; for example index 96 stores the
                // frequencies at 96, 112 and 128. Loading uses only the first entry to restore the
                // slider.
                testSetupReferenceFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value));
                testSetupReferenceFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 16));
                testSetupReferenceFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 32));
            }

            this.mTestSetupEquivalentInputNoise.ReferenceFrequencies = testSetupReferenceFrequency;

            // Needs a caption to be selected; a null SelectedItem or an unknown caption would
            // throw here.
            this.mTestSetupEquivalentInputNoise.RecordingMethod = this.mRecordingMethodIndex[(string)this.comboBox_OctaveStep.SelectedItem];
            this.mTestSetupEquivalentInputNoise.UpperLimits = this.mUpperFrequencyLimits;
            this.mTestSetupEquivalentInputNoise.LowerLimits = this.mLowerFrequencyLimits;
            this.mTestSetupEquivalentInputNoise.ShowLowerLimitLine = this.mShowLowerLimitLine;
            this.mTestSetupEquivalentInputNoise.ShowUpperLimitLine = this.mShowHighLimitLine;
            this.mTestSetupEquivalentInputNoise.FrequencyOffsetNegative = this.mNegativeFrequencyOffset;
            this.mTestSetupEquivalentInputNoise.FrequencyOffsetPositive = this.mPositiveFrequencyOffset;
            this.mTestSetupEquivalentInputNoise.FrequencyOffsetStep = this.mStepFrequencyOffset;

            // Any state other than Curve checked is saved as Figure.
            if (this.radioButton_CheckedChanged_Curve.Checked)
            {
                this.mTestSetupEquivalentInputNoise.DisplayType = EquivalentInputNoiseDisplay.Curve;
            }
            else
            {
                this.mTestSetupEquivalentInputNoise.DisplayType = EquivalentInputNoiseDisplay.Figure;
            }
        }

        /// <summary>
        /// Sets the flag before raising the event so subscribers already see unsaved changes. The
        /// null check covers the case where nobody has subscribed.
        /// </summary>
        private void FireSettingChangedEvent()
        {
            this.hasDataChanged = true;
            if (this.SettingsChangedEvent != null)
            {
                this.SettingsChangedEvent();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The label uses e.NewValue, the position being scrolled to, instead of reading the
        /// scrollbar.
        /// </summary>
        private void ChannelInputLevelScrollbar_ValueChanged(object sender, ScrollEventArgs e)
        {
            this.label_InputLevel.Text = String.Format(Resource.textInputLevel, e.NewValue.ToString());
            this.FireSettingChangedEvent();
            this.label_InputLevel.Update();
        }

        /// <summary>
        /// Keeps the start index at least one step below the stop frequency. The bound is the index
        /// of the frequency one step of the stop slider's current size before the stop frequency.
        /// </summary>
        private void ToleranceLimits_StartFrequencyCursor_PositionChanged(object sender, ScrollEventArgs e)
        {
            int tmpValue = 0;
            tmpValue = OctaveFrequencyList.GetIndexForFrequency(
                OctaveFrequencyList.GetPreviousFrequency(
                OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StopFrequency.Value),
                this.minFrequencyUpDownControl_StopFrequency.GetStepSizeForCurrentIndex()));
            // Example: if that bound is index 88 and the user moves start to 92, NewValue becomes
            // 88 and the slider is set to 88.
            if (e.NewValue > tmpValue)
            {
                e.NewValue = tmpValue;
                this.minFrequencyUpDownControl_StartFrequency.Value = e.NewValue;
                // The recursive call sees NewValue equal to the bound and takes the else branch,
                // so recursion goes one level deep and the label and event are handled there.
                this.ToleranceLimits_StartFrequencyCursor_PositionChanged(sender, e);
            }
            else
            {
                this.labelStartFrequency.Text = String.Format(Resource.textStartFrequency, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StartFrequency.Value));
                this.FireSettingChangedEvent();
                this.labelStartFrequency.Update();
            }
        }

        /// <summary>
        /// The mirror of the start handler: keeps the stop index at least one start-slider step
        /// above the start frequency. A NewValue below the bound is raised to it, the slider is
        /// set, and the recursive call updates the label.
        /// </summary>
        private void ToleranceLimits_StopFrequencyCursor_PositionChanged(object sender, ScrollEventArgs e)
        {
            int tmpValue = 0;
            tmpValue = OctaveFrequencyList.GetIndexForFrequency(
                OctaveFrequencyList.GetNextFrequency(
                OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StartFrequency.Value),
                this.minFrequencyUpDownControl_StartFrequency.GetStepSizeForCurrentIndex()));
            if (e.NewValue < tmpValue)
            {
                e.NewValue = tmpValue;
                this.minFrequencyUpDownControl_StopFrequency.Value = e.NewValue;
                this.ToleranceLimits_StopFrequencyCursor_PositionChanged(sender, e);
            }
            else
            {
                this.labelStopFrequency.Text = String.Format(Resource.textStopFrequency, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StopFrequency.Value));
                this.FireSettingChangedEvent();
                this.labelStopFrequency.Update();
            }
        }

        /// <summary>
        /// Index 0 is shown as off rather than as a number.
        /// </summary>
        private void OnSmoothingIndexChanged(object sender, ScrollEventArgs e)
        {
            if (e.NewValue == 0)
            {
                this.label_Smoothing.Text = String.Format(Resource.textSmoothingIndex, Resource.textOff);
            }
            else
            {
                this.label_Smoothing.Text = String.Format(Resource.textSmoothingIndex, e.NewValue);
            }

            this.label_Smoothing.Update();
            this.FireSettingChangedEvent();
        }


        /// <summary>
        /// Wired to both CheckStateChanged and CheckedChanged of the tolerance check box.
        /// </summary>
        private void OnToleranceDisplayChanged(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        private void tb_TestName_TextChangedEvent(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        private void BatterySimulatorList_SelectedIndexChangedEvent(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Runs on SelectionChangeCommitted, which the user's own choice raises. It snaps both
        /// frequency sliders onto the grid of the newly chosen octave step.
        /// </summary>
        private void FilterID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is turned into a RecordingMethod by adding 1, so the item order must
            // match that enum's numbering; for example index 2 becomes (RecordingMethod)3.
            this.minFrequencyUpDownControl_StartFrequency.Value = OctaveFrequencyList.GetNearestFrequencyIndex(
                OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StartFrequency.Value),
                OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1)));

            this.minFrequencyUpDownControl_StopFrequency.Value = OctaveFrequencyList.GetNearestFrequencyIndex(
                OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_StopFrequency.Value),
                OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1)));

            // The int value of the octave step is used as the slider's step in index units, for
            // both small and large changes.
            this.minFrequencyUpDownControl_StartFrequency.LargeChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));
            this.minFrequencyUpDownControl_StartFrequency.SmallChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));

            this.minFrequencyUpDownControl_StopFrequency.LargeChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));
            this.minFrequencyUpDownControl_StopFrequency.SmallChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));

            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Wired to colorButton_Right. It edits that button's color, seeding the dialog with its
        /// current color, and marks a change only when the dialog returns OK.
        /// </summary>
        private void FilterColor_Click_Left(object sender, EventArgs e)
        {
            this.ColorDialog.Color = this.colorButton_Right.BackColor;
            if (this.ColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.colorButton_Right.BackColor = this.ColorDialog.Color;
                this.FireSettingChangedEvent();
            }
        }

        /// <summary>
        /// This event function is called, when the user changes the recording method.
        /// So it calculates the new index values for the minimum control.
        /// </summary>
        /// <param name="sender">The sender-object that causes the event.</param>
        /// <param name="e">The event just occured.</param>
        private void RecordingMethod_Changed(object sender, EventArgs e)
        {
            // Loading assigns the stored method itself, which is no caption; Mono's combo box then
            // selects nothing and raises this handler. The caption is selected just after.
            if (this.comboBox_OctaveStep.SelectedItem == null)
            {
                return;
            }

            // Octave1 also remains when the selected caption maps to a method not tested below.
            OctaveFrequencyList.OctaveStep tmpOctaveStep = OctaveFrequencyList.OctaveStep.Octave1;

            // Each branch translates a caption back through mRecordingMethodIndex and maps the
            // four methods to Octave1, Half2, Quarter4 and Eighth8 respectively.
            if (this.mRecordingMethodIndex[this.comboBox_OctaveStep.SelectedItem.ToString()] == RecordingMethod.OctaveFrom8000Hz)
            {
                tmpOctaveStep = OctaveFrequencyList.OctaveStep.Octave1;
            }
            else if (this.mRecordingMethodIndex[this.comboBox_OctaveStep.SelectedItem.ToString()] == RecordingMethod.OctaveFrom4000Hz)
            {
                tmpOctaveStep = OctaveFrequencyList.OctaveStep.Half2;
            }
            else if (this.mRecordingMethodIndex[this.comboBox_OctaveStep.SelectedItem.ToString()] == RecordingMethod.OctaveFrom2000Hz)
            {
                tmpOctaveStep = OctaveFrequencyList.OctaveStep.Quarter4;
            }
            else if (this.mRecordingMethodIndex[this.comboBox_OctaveStep.SelectedItem.ToString()] == RecordingMethod.OctaveFrom1000Hz)
            {
                tmpOctaveStep = OctaveFrequencyList.OctaveStep.Eighth8;
            }

            this.minFrequencyUpDownControl_StartFrequency.OctaveStep = tmpOctaveStep;
            this.minFrequencyUpDownControl_StopFrequency.OctaveStep = tmpOctaveStep;

            // As in FilterID_SelectedIndexChanged, this relies on the combo index plus 1 matching
            // the RecordingMethod numbering.
            this.minFrequencyUpDownControl_StartFrequency.LargeChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));
            this.minFrequencyUpDownControl_StartFrequency.SmallChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));

            this.minFrequencyUpDownControl_StopFrequency.LargeChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));
            this.minFrequencyUpDownControl_StopFrequency.SmallChange =
                (int)OctaveFrequencyList.GetOctaveStep((RecordingMethod)(this.comboBox_OctaveStep.SelectedIndex + 1));

            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// This event function is called, when the user changes the number of ffts.
        /// So it displays the new value of the ffts in the label.
        /// </summary>
        /// <param name="sender">The sender-object that causes the event.</param>
        /// <param name="e">The event just occured.</param>
        private void FftValue_Changed(object sender, ScrollEventArgs e)
        {
            // Reads the scrollbar's Value rather than e.NewValue, unlike the input-level handler.
            this.label_NumberOfFFTs.Text = String.Format(Resource.textNumberOfFFTs, this.scrollbar_MeasurementTime.Value);
            this.label_NumberOfFFTs.Update();
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Wired to colorButton_Left and edits that button's color. It marks a change only when the
        /// dialog returns OK.
        /// </summary>
        private void FilterColor_Click_Right(object sender, EventArgs e)
        {
            this.ColorDialog.Color = this.colorButton_Left.BackColor;
            if (this.ColorDialog.ShowDialog() == DialogResult.OK)
            {
                this.colorButton_Left.BackColor = this.ColorDialog.Color;
                this.FireSettingChangedEvent();
            }
        }

        /// <summary>
        /// Runs whenever the RefF radio's Checked state flips, since it does not test Checked. It
        /// puts the slider at index 96 and limits it to 96 to 128 in steps of 8.
        /// </summary>
        private void RadioButton_CheckedChanged_ReferenceFrequency(object sender, EventArgs e)
        {
            this.minFrequencyUpDownControl_ReferenceFrequency.Enabled = true;
            this.mEnableDisableControlsList[this.minFrequencyUpDownControl_ReferenceFrequency] = true;
            this.minFrequencyUpDownControl_ReferenceFrequency.Value = 96;
            this.minFrequencyUpDownControl_ReferenceFrequency.Minimum = 96;
            this.minFrequencyUpDownControl_ReferenceFrequency.Maximum = 128;
            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Eighth8;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 8;
            // The synthetic NewValue is ignored by the handler, which reads the slider itself to
            // rebuild label1.
            this.minFrequencyUpDownControl_ReferenceFrequency_ValueChanged(
                sender,
                new ScrollEventArgs(ScrollEventType.SmallIncrement, 96));
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Runs whenever the HFA/SPA radio's Checked state flips. It puts the slider at 96 with the
        /// wider range 72 to 136 in steps of 8, so the SPA start points on either side of 96 can be
        /// chosen.
        /// </summary>
        private void RadioButton_CheckedChanged_ReferenceFrequencies(object sender, EventArgs e)
        {
            this.minFrequencyUpDownControl_ReferenceFrequency.Enabled = true;
            this.mEnableDisableControlsList[this.minFrequencyUpDownControl_ReferenceFrequency] = true;
            this.minFrequencyUpDownControl_ReferenceFrequency.Value = 96;
            this.minFrequencyUpDownControl_ReferenceFrequency.Minimum = 72;
            this.minFrequencyUpDownControl_ReferenceFrequency.Maximum = 136;
            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Eighth8;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency_ValueChanged(
                sender,
                new ScrollEventArgs(ScrollEventType.SmallIncrement, 96));
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Event is fired when the user changes the reference frequencies (HFA, SPA, Ref-F).
        /// </summary>
        /// <param name="sender">sender-object</param>
        /// <param name="e">this event isn't used</param>
        private void minFrequencyUpDownControl_ReferenceFrequency_ValueChanged(object sender, ScrollEventArgs e)
        {
            // Builds label1 from the current slider index for whichever radio is checked. With
            // neither checked the text stays as it was, but a change is still reported.
            if (this.radioButton_CheckedChanged_HfaSpa.Checked)
            {
                // Uses the same index-96 test as SaveToTestSetupEquivalentInputNoise, so the label
                // names the same type that will be saved, listing the frequencies at the index,
                // +16 and +32.
                if (this.minFrequencyUpDownControl_ReferenceFrequency.Value == 96)
                {
                    // The value is set to use the HFA constant.
                    this.label1.Text =
                        String.Format(Resource.textHfaFrequencies, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value), OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 16), OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 32));
                }
                else
                {
                    // The value is set to use the Spa constant.
                    this.label1.Text =
                        String.Format(Resource.textSpaFrequencies, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value), OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 16), OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value + 32));
                }
            }
            else if (this.radioButton_CheckedChanged_RefFrequency.Checked)
            {
                this.label1.Text = String.Format(Resource.textRefFrequency, OctaveFrequencyList.GetFrequency(this.minFrequencyUpDownControl_ReferenceFrequency.Value));
            }

            this.label1.Update();
            this.FireSettingChangedEvent();
        }

        private void FilterColor_CheckedChanged_Figure(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        private void FilterColor_Checkedchanged_Curve(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Passes the current limit state into SettingsLimitsGraph and takes its results back only
        /// on OK. Cancelling keeps the old state and does not mark a change.
        /// </summary>
        private void ToleranceLimits_DisplayLimits_Clicked(object sender, EventArgs e)
        {
            SettingsLimitsGraph limitsGraph = new SettingsLimitsGraph(
                this.mLowerFrequencyLimits,
                this.mUpperFrequencyLimits,
                this.mShowLowerLimitLine,
                this.mShowHighLimitLine,
                this.mNegativeFrequencyOffset,
                this.mPositiveFrequencyOffset,
                this.mStepFrequencyOffset,
                this.mTestSetupEquivalentInputNoise.TestType);

            if (limitsGraph.ShowDialog() == DialogResult.OK)
            {
                this.mLowerFrequencyLimits = limitsGraph.LowerFrequencyLimits;
                this.mUpperFrequencyLimits = limitsGraph.UpperFrequencyLimits;
                this.mShowHighLimitLine = limitsGraph.ShowHighLimitLine;
                this.mShowLowerLimitLine = limitsGraph.ShowLowerLimitLine;
                this.mNegativeFrequencyOffset = limitsGraph.NegativeFrequencyOffset;
                this.mPositiveFrequencyOffset = limitsGraph.PositiveFrequencyOffset;
                this.mStepFrequencyOffset = limitsGraph.StepFrequencyOffset;
                this.FireSettingChangedEvent();
            }
        }

        private void stimulusType_haveChanged(object sender, EventArgs e)
        {
            this.FireSettingChangedEvent();
        }

        /// <summary>
        /// Wired to Load. When advanced settings are hidden it collapses the menu and skips the
        /// tint; otherwise it gives the menu the same tint that the Expanded handler uses.
        /// </summary>
        private void advancedSetup_HasChanged(object sender, EventArgs e)
        {
            if (!mShowAdvancedSettings)
            {
                groupBox_AdvancedSettingsMenu.Collapse();
                return;
            }
            // Color.FromArgb with an alpha of 120 makes the base color partly transparent over the
            // panel.
            this.groupBox_AdvancedSettingsMenu.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }

        /// <summary>
        /// Collapsing clears the tint; expanding restores it, so the color always follows the
        /// menu's open state.
        /// </summary>
        private void groupBox_AdvancedSettingsMenu_Collapsed(MenuGroupBox sender)
        {
            this.groupBox_AdvancedSettingsMenu.BackColor = Color.Transparent;
        }

        private void groupBox_AdvancedSettingsMenu_Expanded(MenuGroupBox sender)
        {
            this.groupBox_AdvancedSettingsMenu.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }
        #endregion
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container for components created with it; Dispose releases it together with the panel.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.Label labelTestName;
        private ZenveNo.UI.GroupBox groupBox_StimulusSelection;
        private ZenveNo.UI.Label label_InputLevel;
        private ZenveNo.UI.SetupScrollBar scrollbar_InputLevel;
        private ZenveNo.UI.Label labelChoosenStimulus;
        private OctaveScrollBar minFrequencyUpDownControl_StartFrequency;
        private ZenveNo.UI.Label labelStartFrequency;
        private OctaveScrollBar minFrequencyUpDownControl_StopFrequency;
        private ZenveNo.UI.Label labelStopFrequency;
        private ZenveNo.UI.GroupBox groupBox_RecondingMethod;
        private ZenveNo.UI.Label label_Resolution;
        private ZenveNo.UI.ComboBox comboBox_OctaveStep;
        private ZenveNo.UI.GroupBox groupBox_EquivalentInputNoiseDisplay;
        private ZenveNo.UI.GroupBox groupBox_TestSettings;
        private ZenveNo.UI.TestButton testButton_Blue;
        private ZenveNo.UI.TestButton testButton_Red;
        private ZenveNo.UI.TestButton colorButton_Right;
        private System.Windows.Forms.ColorDialog ColorDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.SetupScrollBar scrollbar_MeasurementTime;
        private ZenveNo.UI.Label label_NumberOfFFTs;
        private ZenveNo.UI.SetupScrollBar scrollbar_Smoothing;
        private ZenveNo.UI.Label label_Smoothing;
        private StimulusList stimulusList;
        private ZenveNo.UI.Label Label_BatterySimulatorList;
        private BatterySimulatorList batterySimulatorList;
        private ZenveNo.UI.TestButton colorButton_Left;
        private ZenveNo.UI.GroupBox groupBox_ReferenceFrequency;
        private ZenveNo.UI.RadioButton radioButton_CheckedChanged_HfaSpa;
        private ZenveNo.UI.RadioButton radioButton_CheckedChanged_RefFrequency;
        private ZenveNo.UI.Label label1;
        private OctaveScrollBar minFrequencyUpDownControl_ReferenceFrequency;
        private ZenveNo.UI.GroupBox groupBox_ToleranceLimits;
        private ZenveNo.UI.Button ButtonSetLimits;
        private ZenveNo.UI.CheckBox checkBox_DisplayToleranceLimits;
        private ZenveNo.UI.RadioButton radioButton_CheckedChanged_Curve;
        private ZenveNo.UI.RadioButton radioButton_CheckedChanged_Figure;
        private ZenveNo.UI.TextBox textBox_TestName;
        private ZenveNo.UI.MenuGroupBox groupBox_AdvancedSettingsMenu;
        private ZenveNo.UI.Panel panel_Stimulus;

        /// <summary>
        /// Disposes the component container only for an explicit dispose; base.Dispose handles the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and nests the controls and wires the handlers. The start, stop and reference
        /// sliders raise PositionChanged, and the recording-method combo drives two handlers. The
        /// left and right color buttons are crossed over by name with FilterColor_Click_Right and
        /// FilterColor_Click_Left, and Load runs advancedSetup_HasChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsEquivalentInputNoiseDialog));
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox_TestSettings = new ZenveNo.UI.GroupBox();
            this.colorButton_Left = new ZenveNo.UI.TestButton();
            this.batterySimulatorList = new BatterySimulatorList(this.components);
            this.colorButton_Right = new ZenveNo.UI.TestButton();
            this.Label_BatterySimulatorList = new ZenveNo.UI.Label();
            this.groupBox_EquivalentInputNoiseDisplay = new ZenveNo.UI.GroupBox();
            this.radioButton_CheckedChanged_Curve = new ZenveNo.UI.RadioButton();
            this.radioButton_CheckedChanged_Figure = new ZenveNo.UI.RadioButton();
            this.groupBox_RecondingMethod = new ZenveNo.UI.GroupBox();
            this.comboBox_OctaveStep = new ZenveNo.UI.ComboBox();
            this.scrollbar_Smoothing = new ZenveNo.UI.SetupScrollBar();
            this.label_Resolution = new ZenveNo.UI.Label();
            this.label_Smoothing = new ZenveNo.UI.Label();
            this.groupBox_StimulusSelection = new ZenveNo.UI.GroupBox();
            this.scrollbar_MeasurementTime = new ZenveNo.UI.SetupScrollBar();
            this.minFrequencyUpDownControl_StartFrequency = new OctaveScrollBar();
            this.minFrequencyUpDownControl_StopFrequency = new OctaveScrollBar();
            this.label_NumberOfFFTs = new ZenveNo.UI.Label();
            this.labelStartFrequency = new ZenveNo.UI.Label();
            this.labelStopFrequency = new ZenveNo.UI.Label();
            this.scrollbar_InputLevel = new ZenveNo.UI.SetupScrollBar();
            this.labelChoosenStimulus = new ZenveNo.UI.Label();
            this.label_InputLevel = new ZenveNo.UI.Label();
            this.labelTestName = new ZenveNo.UI.Label();
            this.testButton_Blue = new ZenveNo.UI.TestButton();
            this.testButton_Red = new ZenveNo.UI.TestButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.groupBox_ReferenceFrequency = new ZenveNo.UI.GroupBox();
            this.minFrequencyUpDownControl_ReferenceFrequency = new OctaveScrollBar();
            this.radioButton_CheckedChanged_HfaSpa = new ZenveNo.UI.RadioButton();
            this.radioButton_CheckedChanged_RefFrequency = new ZenveNo.UI.RadioButton();
            this.label1 = new ZenveNo.UI.Label();
            this.groupBox_ToleranceLimits = new ZenveNo.UI.GroupBox();
            this.ButtonSetLimits = new ZenveNo.UI.Button();
            this.checkBox_DisplayToleranceLimits = new ZenveNo.UI.CheckBox();
            this.textBox_TestName = new ZenveNo.UI.TextBox();
            this.groupBox_AdvancedSettingsMenu = new ZenveNo.UI.MenuGroupBox();
            this.panel_Stimulus = new ZenveNo.UI.Panel();
            this.stimulusList = new StimulusList();
            this.groupBox_TestSettings.SuspendLayout();
            this.groupBox_EquivalentInputNoiseDisplay.SuspendLayout();
            this.groupBox_RecondingMethod.SuspendLayout();
            this.groupBox_StimulusSelection.SuspendLayout();
            this.groupBox_ReferenceFrequency.SuspendLayout();
            this.groupBox_ToleranceLimits.SuspendLayout();
            this.groupBox_AdvancedSettingsMenu.SuspendLayout();
            this.panel_Stimulus.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_TestSettings
            // 
            this.groupBox_TestSettings.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_TestSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_TestSettings.Controls.Add(this.colorButton_Left);
            this.groupBox_TestSettings.Controls.Add(this.batterySimulatorList);
            this.groupBox_TestSettings.Controls.Add(this.colorButton_Right);
            this.groupBox_TestSettings.Controls.Add(this.Label_BatterySimulatorList);
            resources.ApplyResources(this.groupBox_TestSettings, LocalizedStrings.StringLookup.GetString(9988));
            this.groupBox_TestSettings.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_TestSettings.Name = LocalizedStrings.StringLookup.GetString(10032);
            this.groupBox_TestSettings.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_TestSettings.TabStop = false;
            // 
            // colorButton_Left
            // 
            this.colorButton_Left.BackColor = System.Drawing.Color.Red;
            this.colorButton_Left.Checkable = false;
            this.colorButton_Left.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.colorButton_Left, LocalizedStrings.StringLookup.GetString(10076));
            this.colorButton_Left.Name = LocalizedStrings.StringLookup.GetString(10118);
            this.colorButton_Left.UseVisualStyleBackColor = false;
            this.colorButton_Left.Click += new System.EventHandler(this.FilterColor_Click_Right);
            // 
            // batterySimulatorList
            // 
            this.batterySimulatorList.BackColor = System.Drawing.SystemColors.Control;
            this.batterySimulatorList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.batterySimulatorList, LocalizedStrings.StringLookup.GetString(10160));
            this.batterySimulatorList.FormattingEnabled = true;
            this.batterySimulatorList.Name = LocalizedStrings.StringLookup.GetString(10206);
            this.batterySimulatorList.SelectedIndexChanged += new System.EventHandler(this.BatterySimulatorList_SelectedIndexChangedEvent);
            // 
            // colorButton_Right
            // 
            this.colorButton_Right.BackColor = System.Drawing.Color.Red;
            this.colorButton_Right.Checkable = false;
            this.colorButton_Right.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.colorButton_Right, LocalizedStrings.StringLookup.GetString(10252));
            this.colorButton_Right.Name = LocalizedStrings.StringLookup.GetString(10288);
            this.colorButton_Right.UseVisualStyleBackColor = false;
            this.colorButton_Right.Click += new System.EventHandler(this.FilterColor_Click_Left);
            // 
            // Label_BatterySimulatorList
            // 
            resources.ApplyResources(this.Label_BatterySimulatorList, LocalizedStrings.StringLookup.GetString(10324));
            this.Label_BatterySimulatorList.Name = LocalizedStrings.StringLookup.GetString(10370);
            this.Label_BatterySimulatorList.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox_EquivalentInputNoiseDisplay
            // 
            this.groupBox_EquivalentInputNoiseDisplay.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_EquivalentInputNoiseDisplay.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_EquivalentInputNoiseDisplay.Controls.Add(this.radioButton_CheckedChanged_Curve);
            this.groupBox_EquivalentInputNoiseDisplay.Controls.Add(this.radioButton_CheckedChanged_Figure);
            resources.ApplyResources(this.groupBox_EquivalentInputNoiseDisplay, LocalizedStrings.StringLookup.GetString(10416));
            this.groupBox_EquivalentInputNoiseDisplay.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_EquivalentInputNoiseDisplay.Name = LocalizedStrings.StringLookup.GetString(10458);
            this.groupBox_EquivalentInputNoiseDisplay.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_EquivalentInputNoiseDisplay.TabStop = false;
            // 
            // radioButton_CheckedChanged_Curve
            // 
            resources.ApplyResources(this.radioButton_CheckedChanged_Curve, LocalizedStrings.StringLookup.GetString(10500));
            this.radioButton_CheckedChanged_Curve.ForeColor = System.Drawing.Color.White;
            this.radioButton_CheckedChanged_Curve.Image = null;
            this.radioButton_CheckedChanged_Curve.Name = LocalizedStrings.StringLookup.GetString(10550);
            this.radioButton_CheckedChanged_Curve.TabStop = true;
            this.radioButton_CheckedChanged_Curve.UseVisualStyleBackColor = true;
            this.radioButton_CheckedChanged_Curve.CheckedChanged += new System.EventHandler(this.FilterColor_Checkedchanged_Curve);
            // 
            // radioButton_CheckedChanged_Figure
            // 
            resources.ApplyResources(this.radioButton_CheckedChanged_Figure, LocalizedStrings.StringLookup.GetString(10600));
            this.radioButton_CheckedChanged_Figure.ForeColor = System.Drawing.Color.White;
            this.radioButton_CheckedChanged_Figure.Image = null;
            this.radioButton_CheckedChanged_Figure.Name = LocalizedStrings.StringLookup.GetString(10652);
            this.radioButton_CheckedChanged_Figure.TabStop = true;
            this.radioButton_CheckedChanged_Figure.UseVisualStyleBackColor = true;
            this.radioButton_CheckedChanged_Figure.CheckedChanged += new System.EventHandler(this.FilterColor_CheckedChanged_Figure);
            // 
            // groupBox_RecondingMethod
            // 
            this.groupBox_RecondingMethod.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_RecondingMethod.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_RecondingMethod.Controls.Add(this.comboBox_OctaveStep);
            this.groupBox_RecondingMethod.Controls.Add(this.scrollbar_Smoothing);
            this.groupBox_RecondingMethod.Controls.Add(this.label_Resolution);
            this.groupBox_RecondingMethod.Controls.Add(this.label_Smoothing);
            resources.ApplyResources(this.groupBox_RecondingMethod, LocalizedStrings.StringLookup.GetString(10704));
            this.groupBox_RecondingMethod.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_RecondingMethod.Name = LocalizedStrings.StringLookup.GetString(10754);
            this.groupBox_RecondingMethod.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_RecondingMethod.TabStop = false;
            // 
            // comboBox_OctaveStep
            // 
            this.comboBox_OctaveStep.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox_OctaveStep.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBox_OctaveStep, LocalizedStrings.StringLookup.GetString(10804));
            this.comboBox_OctaveStep.FormattingEnabled = true;
            this.comboBox_OctaveStep.Name = LocalizedStrings.StringLookup.GetString(10844);
            this.comboBox_OctaveStep.SelectionChangeCommitted += new System.EventHandler(this.FilterID_SelectedIndexChanged);
            this.comboBox_OctaveStep.SelectedIndexChanged += new System.EventHandler(this.RecordingMethod_Changed);
            // 
            // scrollbar_Smoothing
            // 
            this.scrollbar_Smoothing.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollbar_Smoothing, LocalizedStrings.StringLookup.GetString(10884));
            this.scrollbar_Smoothing.ForeColor = System.Drawing.Color.White;
            this.scrollbar_Smoothing.LargeChange = 1;
            this.scrollbar_Smoothing.Maximum = 10;
            this.scrollbar_Smoothing.Name = LocalizedStrings.StringLookup.GetString(10944);
            this.scrollbar_Smoothing.TabStop = true;
            this.scrollbar_Smoothing.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnSmoothingIndexChanged);
            // 
            // label_Resolution
            // 
            resources.ApplyResources(this.label_Resolution, LocalizedStrings.StringLookup.GetString(11004));
            this.label_Resolution.Name = LocalizedStrings.StringLookup.GetString(11038);
            this.label_Resolution.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_Smoothing
            // 
            resources.ApplyResources(this.label_Smoothing, LocalizedStrings.StringLookup.GetString(11072));
            this.label_Smoothing.Name = LocalizedStrings.StringLookup.GetString(11114);
            this.label_Smoothing.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox_StimulusSelection
            // 
            this.groupBox_StimulusSelection.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_StimulusSelection.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_StimulusSelection.Controls.Add(this.scrollbar_MeasurementTime);
            this.groupBox_StimulusSelection.Controls.Add(this.minFrequencyUpDownControl_StartFrequency);
            this.groupBox_StimulusSelection.Controls.Add(this.minFrequencyUpDownControl_StopFrequency);
            this.groupBox_StimulusSelection.Controls.Add(this.label_NumberOfFFTs);
            this.groupBox_StimulusSelection.Controls.Add(this.labelStartFrequency);
            this.groupBox_StimulusSelection.Controls.Add(this.labelStopFrequency);
            resources.ApplyResources(this.groupBox_StimulusSelection, LocalizedStrings.StringLookup.GetString(11156));
            this.groupBox_StimulusSelection.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_StimulusSelection.Name = LocalizedStrings.StringLookup.GetString(11192);
            this.groupBox_StimulusSelection.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_StimulusSelection.TabStop = false;
            // 
            // scrollbar_MeasurementTime
            // 
            this.scrollbar_MeasurementTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollbar_MeasurementTime, LocalizedStrings.StringLookup.GetString(11228));
            this.scrollbar_MeasurementTime.ForeColor = System.Drawing.Color.White;
            this.scrollbar_MeasurementTime.LargeChange = 5;
            this.scrollbar_MeasurementTime.Maximum = 1200;
            this.scrollbar_MeasurementTime.Minimum = 1;
            this.scrollbar_MeasurementTime.Name = LocalizedStrings.StringLookup.GetString(11270);
            this.scrollbar_MeasurementTime.TabStop = true;
            this.scrollbar_MeasurementTime.Value = 10;
            this.scrollbar_MeasurementTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FftValue_Changed);
            // 
            // minFrequencyUpDownControl_StartFrequency
            // 
            this.minFrequencyUpDownControl_StartFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.minFrequencyUpDownControl_StartFrequency, LocalizedStrings.StringLookup.GetString(11312));
            this.minFrequencyUpDownControl_StartFrequency.ForeColor = System.Drawing.Color.White;
            this.minFrequencyUpDownControl_StartFrequency.Label = null;
            this.minFrequencyUpDownControl_StartFrequency.LargeChange = 1;
            this.minFrequencyUpDownControl_StartFrequency.MaxAllowedValue = 10000000;
            this.minFrequencyUpDownControl_StartFrequency.Maximum = 176;
            this.minFrequencyUpDownControl_StartFrequency.MinAllowedValue = -10000000;
            this.minFrequencyUpDownControl_StartFrequency.Minimum = 16;
            this.minFrequencyUpDownControl_StartFrequency.Name = LocalizedStrings.StringLookup.GetString(11372);
            this.minFrequencyUpDownControl_StartFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Octave1;
            this.minFrequencyUpDownControl_StartFrequency.StartFrequency = 100;
            this.minFrequencyUpDownControl_StartFrequency.StartIndex = 16;
            this.minFrequencyUpDownControl_StartFrequency.StopFrequency = 10000;
            this.minFrequencyUpDownControl_StartFrequency.StopIndex = 176;
            this.minFrequencyUpDownControl_StartFrequency.TabStop = true;
            this.minFrequencyUpDownControl_StartFrequency.TextVisible = false;
            this.minFrequencyUpDownControl_StartFrequency.Value = 16;
            this.minFrequencyUpDownControl_StartFrequency.PositionChanged += new System.Windows.Forms.ScrollEventHandler(this.ToleranceLimits_StartFrequencyCursor_PositionChanged);
            // 
            // minFrequencyUpDownControl_StopFrequency
            // 
            this.minFrequencyUpDownControl_StopFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.minFrequencyUpDownControl_StopFrequency, LocalizedStrings.StringLookup.GetString(11432));
            this.minFrequencyUpDownControl_StopFrequency.ForeColor = System.Drawing.Color.White;
            this.minFrequencyUpDownControl_StopFrequency.Label = null;
            this.minFrequencyUpDownControl_StopFrequency.LargeChange = 1;
            this.minFrequencyUpDownControl_StopFrequency.MaxAllowedValue = 10000000;
            this.minFrequencyUpDownControl_StopFrequency.Maximum = 176;
            this.minFrequencyUpDownControl_StopFrequency.MinAllowedValue = -10000000;
            this.minFrequencyUpDownControl_StopFrequency.Minimum = 16;
            this.minFrequencyUpDownControl_StopFrequency.Name = LocalizedStrings.StringLookup.GetString(11490);
            this.minFrequencyUpDownControl_StopFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Octave1;
            this.minFrequencyUpDownControl_StopFrequency.StartFrequency = 100;
            this.minFrequencyUpDownControl_StopFrequency.StartIndex = 16;
            this.minFrequencyUpDownControl_StopFrequency.StopFrequency = 10000;
            this.minFrequencyUpDownControl_StopFrequency.StopIndex = 176;
            this.minFrequencyUpDownControl_StopFrequency.TabStop = true;
            this.minFrequencyUpDownControl_StopFrequency.TextVisible = false;
            this.minFrequencyUpDownControl_StopFrequency.Value = 176;
            this.minFrequencyUpDownControl_StopFrequency.PositionChanged += new System.Windows.Forms.ScrollEventHandler(this.ToleranceLimits_StopFrequencyCursor_PositionChanged);
            // 
            // label_NumberOfFFTs
            // 
            resources.ApplyResources(this.label_NumberOfFFTs, LocalizedStrings.StringLookup.GetString(11548));
            this.label_NumberOfFFTs.Name = LocalizedStrings.StringLookup.GetString(11586);
            this.label_NumberOfFFTs.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStartFrequency
            // 
            resources.ApplyResources(this.labelStartFrequency, LocalizedStrings.StringLookup.GetString(11624));
            this.labelStartFrequency.Name = LocalizedStrings.StringLookup.GetString(11666);
            this.labelStartFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStopFrequency
            // 
            resources.ApplyResources(this.labelStopFrequency, LocalizedStrings.StringLookup.GetString(11708));
            this.labelStopFrequency.Name = LocalizedStrings.StringLookup.GetString(11748);
            this.labelStopFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollbar_InputLevel
            // 
            this.scrollbar_InputLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollbar_InputLevel, LocalizedStrings.StringLookup.GetString(11788));
            this.scrollbar_InputLevel.ForeColor = System.Drawing.Color.White;
            this.scrollbar_InputLevel.LargeChange = 5;
            this.scrollbar_InputLevel.Maximum = 94;
            this.scrollbar_InputLevel.Minimum = 40;
            this.scrollbar_InputLevel.Name = LocalizedStrings.StringLookup.GetString(11840);
            this.scrollbar_InputLevel.TabStop = true;
            this.scrollbar_InputLevel.Value = 70;
            this.scrollbar_InputLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ChannelInputLevelScrollbar_ValueChanged);
            // 
            // labelChoosenStimulus
            // 
            resources.ApplyResources(this.labelChoosenStimulus, LocalizedStrings.StringLookup.GetString(11892));
            this.labelChoosenStimulus.Name = LocalizedStrings.StringLookup.GetString(11930);
            this.labelChoosenStimulus.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_InputLevel
            // 
            resources.ApplyResources(this.label_InputLevel, LocalizedStrings.StringLookup.GetString(11968));
            this.label_InputLevel.Name = LocalizedStrings.StringLookup.GetString(12002);
            this.label_InputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, LocalizedStrings.StringLookup.GetString(12036));
            this.labelTestName.Name = LocalizedStrings.StringLookup.GetString(12074);
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // testButton_Blue
            // 
            this.testButton_Blue.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.testButton_Blue, LocalizedStrings.StringLookup.GetString(12112));
            this.testButton_Blue.ForeColor = System.Drawing.Color.Black;
            this.testButton_Blue.Name = LocalizedStrings.StringLookup.GetString(12138);
            this.testButton_Blue.UseVisualStyleBackColor = false;
            // 
            // testButton_Red
            // 
            this.testButton_Red.BackColor = System.Drawing.Color.Red;
            this.testButton_Red.Checkable = false;
            resources.ApplyResources(this.testButton_Red, LocalizedStrings.StringLookup.GetString(12164));
            this.testButton_Red.ForeColor = System.Drawing.Color.Black;
            this.testButton_Red.Name = LocalizedStrings.StringLookup.GetString(12190);
            this.testButton_Red.UseVisualStyleBackColor = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = LocalizedStrings.StringLookup.GetString(12216);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // groupBox_ReferenceFrequency
            // 
            this.groupBox_ReferenceFrequency.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_ReferenceFrequency.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_ReferenceFrequency.Controls.Add(this.minFrequencyUpDownControl_ReferenceFrequency);
            this.groupBox_ReferenceFrequency.Controls.Add(this.radioButton_CheckedChanged_HfaSpa);
            this.groupBox_ReferenceFrequency.Controls.Add(this.radioButton_CheckedChanged_RefFrequency);
            this.groupBox_ReferenceFrequency.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox_ReferenceFrequency, LocalizedStrings.StringLookup.GetString(12250));
            this.groupBox_ReferenceFrequency.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_ReferenceFrequency.Name = LocalizedStrings.StringLookup.GetString(12306);
            this.groupBox_ReferenceFrequency.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_ReferenceFrequency.TabStop = false;
            // 
            // minFrequencyUpDownControl_ReferenceFrequency
            // 
            this.minFrequencyUpDownControl_ReferenceFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.minFrequencyUpDownControl_ReferenceFrequency, LocalizedStrings.StringLookup.GetString(12362));
            this.minFrequencyUpDownControl_ReferenceFrequency.ForeColor = System.Drawing.Color.White;
            this.minFrequencyUpDownControl_ReferenceFrequency.Label = null;
            this.minFrequencyUpDownControl_ReferenceFrequency.LargeChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency.MaxAllowedValue = 10000000;
            this.minFrequencyUpDownControl_ReferenceFrequency.Maximum = 176;
            this.minFrequencyUpDownControl_ReferenceFrequency.MinAllowedValue = -10000000;
            this.minFrequencyUpDownControl_ReferenceFrequency.Minimum = 16;
            this.minFrequencyUpDownControl_ReferenceFrequency.Name = LocalizedStrings.StringLookup.GetString(12430);
            this.minFrequencyUpDownControl_ReferenceFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.Octave1;
            this.minFrequencyUpDownControl_ReferenceFrequency.SmallChange = 8;
            this.minFrequencyUpDownControl_ReferenceFrequency.StartFrequency = 100;
            this.minFrequencyUpDownControl_ReferenceFrequency.StartIndex = 16;
            this.minFrequencyUpDownControl_ReferenceFrequency.StopFrequency = 10000;
            this.minFrequencyUpDownControl_ReferenceFrequency.StopIndex = 176;
            this.minFrequencyUpDownControl_ReferenceFrequency.TabStop = true;
            this.minFrequencyUpDownControl_ReferenceFrequency.TextVisible = false;
            this.minFrequencyUpDownControl_ReferenceFrequency.Value = 72;
            this.minFrequencyUpDownControl_ReferenceFrequency.PositionChanged += new System.Windows.Forms.ScrollEventHandler(this.minFrequencyUpDownControl_ReferenceFrequency_ValueChanged);
            // 
            // radioButton_CheckedChanged_HfaSpa
            // 
            resources.ApplyResources(this.radioButton_CheckedChanged_HfaSpa, LocalizedStrings.StringLookup.GetString(12498));
            this.radioButton_CheckedChanged_HfaSpa.ForeColor = System.Drawing.Color.White;
            this.radioButton_CheckedChanged_HfaSpa.Image = null;
            this.radioButton_CheckedChanged_HfaSpa.Name = LocalizedStrings.StringLookup.GetString(12536);
            this.radioButton_CheckedChanged_HfaSpa.UseVisualStyleBackColor = true;
            this.radioButton_CheckedChanged_HfaSpa.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged_ReferenceFrequencies);
            // 
            // radioButton_CheckedChanged_RefFrequency
            // 
            resources.ApplyResources(this.radioButton_CheckedChanged_RefFrequency, LocalizedStrings.StringLookup.GetString(12574));
            this.radioButton_CheckedChanged_RefFrequency.ForeColor = System.Drawing.Color.White;
            this.radioButton_CheckedChanged_RefFrequency.Image = null;
            this.radioButton_CheckedChanged_RefFrequency.Name = LocalizedStrings.StringLookup.GetString(12636);
            this.radioButton_CheckedChanged_RefFrequency.UseVisualStyleBackColor = true;
            this.radioButton_CheckedChanged_RefFrequency.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged_ReferenceFrequency);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, LocalizedStrings.StringLookup.GetString(12698));
            this.label1.Name = LocalizedStrings.StringLookup.GetString(12748);
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox_ToleranceLimits
            // 
            this.groupBox_ToleranceLimits.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox_ToleranceLimits.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_ToleranceLimits.Controls.Add(this.ButtonSetLimits);
            this.groupBox_ToleranceLimits.Controls.Add(this.checkBox_DisplayToleranceLimits);
            resources.ApplyResources(this.groupBox_ToleranceLimits, LocalizedStrings.StringLookup.GetString(12798));
            this.groupBox_ToleranceLimits.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox_ToleranceLimits.Name = LocalizedStrings.StringLookup.GetString(12836);
            this.groupBox_ToleranceLimits.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBox_ToleranceLimits.TabStop = false;
            // 
            // ButtonSetLimits
            // 
            this.ButtonSetLimits.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ButtonSetLimits, LocalizedStrings.StringLookup.GetString(12874));
            this.ButtonSetLimits.Name = LocalizedStrings.StringLookup.GetString(12908);
            this.ButtonSetLimits.Click += new System.EventHandler(this.ToleranceLimits_DisplayLimits_Clicked);
            // 
            // checkBox_DisplayToleranceLimits
            // 
            resources.ApplyResources(this.checkBox_DisplayToleranceLimits, LocalizedStrings.StringLookup.GetString(12942));
            this.checkBox_DisplayToleranceLimits.ForeColor = System.Drawing.Color.White;
            this.checkBox_DisplayToleranceLimits.Image = null;
            this.checkBox_DisplayToleranceLimits.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBox_DisplayToleranceLimits.Name = LocalizedStrings.StringLookup.GetString(12996);
            this.checkBox_DisplayToleranceLimits.UseVisualStyleBackColor = true;
            this.checkBox_DisplayToleranceLimits.CheckStateChanged += new System.EventHandler(this.OnToleranceDisplayChanged);
            this.checkBox_DisplayToleranceLimits.CheckedChanged += new System.EventHandler(this.OnToleranceDisplayChanged);
            // 
            // textBox_TestName
            // 
            this.textBox_TestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox_TestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox_TestName, LocalizedStrings.StringLookup.GetString(13050));
            this.textBox_TestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox_TestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox_TestName.Name = LocalizedStrings.StringLookup.GetString(13084);
            this.textBox_TestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBox_TestName.TextChanged += new System.EventHandler(this.tb_TestName_TextChangedEvent);
            // 
            // groupBox_AdvancedSettingsMenu
            // 
            this.groupBox_AdvancedSettingsMenu.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.groupBox_AdvancedSettingsMenu.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
            this.groupBox_AdvancedSettingsMenu.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_StimulusSelection);
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_RecondingMethod);
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_EquivalentInputNoiseDisplay);
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_ToleranceLimits);
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_TestSettings);
            this.groupBox_AdvancedSettingsMenu.Controls.Add(this.groupBox_ReferenceFrequency);
            this.groupBox_AdvancedSettingsMenu.ForeColor = System.Drawing.Color.White;
            this.groupBox_AdvancedSettingsMenu.HideControlsInCaption = false;
            resources.ApplyResources(this.groupBox_AdvancedSettingsMenu, LocalizedStrings.StringLookup.GetString(13118));
            this.groupBox_AdvancedSettingsMenu.Name = LocalizedStrings.StringLookup.GetString(13162);
            this.groupBox_AdvancedSettingsMenu.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.groupBox_AdvancedSettingsMenu_Expanded);
            this.groupBox_AdvancedSettingsMenu.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.groupBox_AdvancedSettingsMenu_Collapsed);
            // 
            // panel_Stimulus
            // 
            this.panel_Stimulus.Controls.Add(this.stimulusList);
            this.panel_Stimulus.Controls.Add(this.label_InputLevel);
            this.panel_Stimulus.Controls.Add(this.scrollbar_InputLevel);
            this.panel_Stimulus.Controls.Add(this.labelChoosenStimulus);
            resources.ApplyResources(this.panel_Stimulus, LocalizedStrings.StringLookup.GetString(13206));
            this.panel_Stimulus.Name = LocalizedStrings.StringLookup.GetString(13222);
            // 
            // stimulusList
            // 
            this.stimulusList.BackColor = System.Drawing.SystemColors.Control;
            this.stimulusList.CustomSoundFile = "";
            this.stimulusList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.stimulusList.EnableCustomSoundFile = false;
            resources.ApplyResources(this.stimulusList, LocalizedStrings.StringLookup.GetString(13238));
            this.stimulusList.FormattingEnabled = true;
            this.stimulusList.Name = LocalizedStrings.StringLookup.GetString(13268);
            this.stimulusList.SelectedStimulus = StimulusType.Undefined;
            this.stimulusList.TestType = HITTestTypes.None;
            this.stimulusList.SelectedIndexChanged += new System.EventHandler(this.stimulusType_haveChanged);
            // 
            // SettingsEquivalentInputNoiseDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panel_Stimulus);
            this.Controls.Add(this.groupBox_AdvancedSettingsMenu);
            this.Controls.Add(this.textBox_TestName);
            this.Controls.Add(this.labelTestName);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, LocalizedStrings.StringLookup.GetString(13298));
            this.Name = LocalizedStrings.StringLookup.GetString(13312);
            this.Load += new System.EventHandler(this.advancedSetup_HasChanged);
            this.groupBox_TestSettings.ResumeLayout(false);
            this.groupBox_TestSettings.PerformLayout();
            this.groupBox_EquivalentInputNoiseDisplay.ResumeLayout(false);
            this.groupBox_EquivalentInputNoiseDisplay.PerformLayout();
            this.groupBox_RecondingMethod.ResumeLayout(false);
            this.groupBox_RecondingMethod.PerformLayout();
            this.groupBox_StimulusSelection.ResumeLayout(false);
            this.groupBox_StimulusSelection.PerformLayout();
            this.groupBox_ReferenceFrequency.ResumeLayout(false);
            this.groupBox_ReferenceFrequency.PerformLayout();
            this.groupBox_ToleranceLimits.ResumeLayout(false);
            this.groupBox_ToleranceLimits.PerformLayout();
            this.groupBox_AdvancedSettingsMenu.ResumeLayout(false);
            this.panel_Stimulus.ResumeLayout(false);
            this.panel_Stimulus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
