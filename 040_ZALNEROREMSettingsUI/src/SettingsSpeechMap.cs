/*
 * Edits one speech-map test setup in a Windows Forms user control. The constructor casts the given
 * setup to TestSetupSpeechMap, fills the recording method list according to its stimulus, and
 * copies the stored values into scrollbars, check boxes and sub-controls. User actions go to the
 * control event handlers, which refresh value labels, keep related controls in step and call
 * NotifySettingsChanged. In-step rules include start frequency below stop frequency, exclusive FM
 * modes, and the compression ratio control following the percentile options. NotifySettingsChanged
 * sets a dirty flag and raises SettingsChangedEvent. Most values reach the setup only when Save
 * runs StoreData, which reads the controls back and turns scrollbar indices into frequencies,
 * delays and times. The SoundFileName setter, the RecordingMethod getter and the overlay dialog
 * write to the setup at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.MainLogic.FeatureAvailability;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Properties;
using REMCommon;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// with read and write functionality
    /// </summary>
    public class SettingsSpeechMap : UserControl
    {
        #region Fields
        /// <summary>
        /// The setup being edited. It is read by InitializeControls and written by StoreData, and
        /// it stays null when the designer constructor is used.
        /// </summary>
        private TestSetupSpeechMap m_testSetup;
        /// <summary>
        /// Dirty flag. NotifySettingsChanged and the overlay dialog set it, InitializeControls
        /// clears it once loading is done, and Save uses it to decide whether to ask or store
        /// anything.
        /// </summary>
        private bool m_dataChanged;
        /// <summary>
        /// Last index the user committed in the recording method list, or -1 before any commit. It
        /// is handed to ShowRecordingScanningList when a linear stimulus rebuilds the list, so that
        /// list can reuse that position.
        /// </summary>
        private int m_previousRecordingMethodSelectionIndex;
        /// <summary>
        /// When true, the test setup name box is made read-only during InitializeControls.
        /// </summary>
        private bool m_isTempTestSetup;
        /// <summary>
        /// When false, the Load handler collapses the settings menu group box.
        /// </summary>
        private bool m_showAdvancedSettings;
        /// <summary>
        /// Copied from FeatureAvailability in the constructor. UpdateFMPanel hides the three FM
        /// check boxes when it is false.
        /// </summary>
        private bool m_FMAvailable;

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.GroupBox m_groupBoxParameters;
        private ZenveNo.UI.Label m_labelInputLevel;
        private ZenveNo.UI.SetupScrollBar m_scrollbarInputLevel;
        private ZenveNo.UI.Label m_labelStimulus;
        /// <summary>
        /// Holds an index into OctaveFrequencyList, not a frequency. The designer range is 16 to
        /// 176, and StoreData converts the index with GetFrequency.
        /// </summary>
        private ZenveNo.UI.SetupScrollBar m_scrollbarStartFrequency;
        private ZenveNo.UI.Label m_labelStartFrequency;
        private ZenveNo.UI.SetupScrollBar m_scrollbarStopFrequency;
        private ZenveNo.UI.Label m_labelStopFrequency;
        private ZenveNo.UI.SetupScrollBar m_scrollbarPreconditioning;
        private ZenveNo.UI.Label m_labelPreconditioning;
        private ZenveNo.UI.Label m_labelSweepDelay;
        private ZenveNo.UI.SetupScrollBar m_scrollbarSweepDelay;
        private ZenveNo.UI.CheckBox m_checkboxContinuous;
        private ZenveNo.UI.GroupBox m_groupBoxRecordingMethod;
        private ZenveNo.UI.CheckBox m_checkboxShowInstructions;
        private ZenveNo.UI.Label m_labelRecordingMethod;
        /// <summary>
        /// Its items depend on the recording type of the selected stimulus. Several handlers parse
        /// SelectedItem.ToString() back into a RecordingMethod, so they need a selected item.
        /// </summary>
        private ZenveNo.UI.ComboBox m_comboBoxRecordingMethod;
        private ZenveNo.UI.GroupBox m_groupBoxDisplay;
        private ZenveNo.UI.TestButton m_testButtonLeft;
        private ZenveNo.UI.TestButton m_testButtonRight;
        private ZenveNo.UI.TestButton m_buttonColorRight;
        private ZenveNo.UI.TestButton m_buttonColorLeft;
        private System.Windows.Forms.ColorDialog m_colorDialog;
        private System.Windows.Forms.OpenFileDialog m_openFileDialog;
        private StimulusList m_stimuluslist;
        private ZenveNo.UI.ToolTip m_toolTip;
        /// <summary>
        /// Measurement time in seconds, range 1 to 1200. GetMeasurementTime switches its step sizes
        /// between 5/1 below 60 seconds and 60/30 from 60 seconds up.
        /// </summary>
        private ZenveNo.UI.SetupScrollBar m_scrollbarMeasurementTime;
        private ZenveNo.UI.Label m_labelMeasurementTime;
        private ZenveNo.UI.SetupScrollBar m_scrollBarSmoothingIndex;
        private ZenveNo.UI.Label m_labelSmoothingIndex;
        internal ZenveNo.UI.Label m_labelTestSetupName;
        internal ZenveNo.UI.TextBox m_textTestSetupName;
        private ZenveNo.UI.GroupBox m_groupBoxAnalysis;
        private ZenveNo.UI.CheckBox m_checkboxShowMPO;
        private ZenveNo.UI.CheckBox m_checkboxTarget;
        private ZenveNo.UI.CheckBox m_checkboxMaxValley;
        private ZenveNo.UI.Label m_labelPercentiles;
        private PercentileButtons m_percentileButtonsControl;
        private ZenveNo.UI.CheckBox m_checkBoxShowSII;
        private ZenveNo.UI.Panel m_panelMeasurement;
        private ZenveNo.UI.MenuGroupBox m_settingsMenuGroupBoxSettings;
        private ZenveNo.UI.RadioButton m_radiobuttonBanana;
        private ZenveNo.UI.RadioButton m_radiobuttonDots;
        private ZenveNo.UI.Label m_labelColors;
        private ZenveNo.UI.Button m_buttonCustomParams;
        private ZenveNo.UI.CheckBox m_checkboxPerformFullMeasurement;
        private ZenveNo.UI.Button m_buttonResetLevelRating;
        private ZenveNo.UI.CheckBox m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow;
        private DynamicCompressionRatioControl m_dynamicCompressionRatioControl;
        private ZenveNo.UI.Label m_labelEffectiveTime;
        /// <summary>
        /// The three FM check boxes below are kept mutually exclusive by their Click handlers.
        /// StoreData turns them into a single FMMode.
        /// </summary>
        private ZenveNo.UI.CheckBox m_checkboxFMAndAN;
        private ZenveNo.UI.CheckBox m_checkboxFMOnly;
        private ZenveNo.UI.CheckBox m_checkBoxSwitchingOnWithTimedOff;
        #endregion

        #region Events
        /// <summary>
        /// Raised when a setting has been changed.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Constructor (use for design purposes only!)
        /// </summary>
        public SettingsSpeechMap()
        {
            // Design-time path: only the designer defaults are applied, with no test setup and FM
            // support left unavailable.
            InitializeComponent();
            m_previousRecordingMethodSelectionIndex = -1;
            m_showAdvancedSettings = true;
        }

        /// <summary>
        /// SettingsSpeechMap
        /// </summary>
        public SettingsSpeechMap(TestSetup testSetupCommon, bool temp, bool showAdvancedSettings, FeatureAvailability featureAvailability)
        {
            // Order matters here. The recording method list must hold items before
            // InitializeControls reads its SelectedItem. The two child-control subscriptions come
            // after loading, so the values set during loading do not go through these two
            // handlers.
            InitializeComponent();
            m_previousRecordingMethodSelectionIndex = -1;
            m_showAdvancedSettings = showAdvancedSettings;
            m_FMAvailable = featureAvailability.FMAvailable;

            m_isTempTestSetup = temp;
            // A direct cast, so a setup of another concrete type throws InvalidCastException here.
            m_testSetup = (TestSetupSpeechMap)testSetupCommon;
            InitializeComboboxAllowedMeasurementMethods();
            InitializeControls();
            m_percentileButtonsControl.SettingsChangedEvent += PercentileButtons_SettingsChangedEvent;
            m_dynamicCompressionRatioControl.SettingsChangedEvent += DynamicCompressionRatioControlOnSettingsChangedEvent;
            // Four analysis controls (the effective-time label, the reset button, the
            // one-third-octave option and the compression ratio control) are shown only when the
            // feature flag allows one-third-octave and overlapping windows.
            m_labelEffectiveTime.Visible = m_buttonResetLevelRating.Visible = m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Visible =
                                            m_dynamicCompressionRatioControl.Visible = featureAvailability.OneThirdOctaveAndOverlappingWindowsSupported;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose pattern. Managed components are released only on an
            // explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Any change inside the dynamic compression ratio control marks this control dirty and
        /// forwards the notification.
        /// </summary>
        private void DynamicCompressionRatioControlOnSettingsChangedEvent()
        {
            NotifySettingsChanged();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// ValidateData
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Check that test setup name is not empty.
            if (m_textTestSetupName.Text.Length <= 0)
            {
                // Validation fails only on an empty name. The error is shown, focus moves to the
                // name box so the user can correct it, and the method returns false.
                ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_textTestSetupName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="askUser"></param>
        /// <returns></returns>
        public bool Save(bool askUser)
        {
            // Nothing to save: the method returns true without touching the setup or asking the
            // user.
            if (m_dataChanged)
            {
                // Without askUser the result defaults to Yes, so the changes are stored silently.
                DialogResult result = DialogResult.Yes;
                
                if (askUser)
                {
                    result = ZenveNo.UI.MessageBox.Show(ZALNERO.REM.SettingsUI.Properties.Resource.textSaveChanges, ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }

                // Yes path: the name must not be empty. If it is, the method returns false and
                // nothing is stored; otherwise StoreData copies every control into the setup.
                if (result == DialogResult.Yes)
                {
                    // Check that test setup name is not empty.
                    if (m_textTestSetupName.Text.Length <= 0)
                    {
                        ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, ZALNERO.REM.SettingsUI.Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_textTestSetupName.Focus();
                        return false;
                    }

                    // Save data.
                    StoreData();

                    return true;
                }
                else if (result == DialogResult.No)
                {
                    // No discards the edits for this session by clearing the flag. The setup
                    // object was never written, so it keeps its earlier values.
                    m_dataChanged = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    // Cancel returns false so the caller can stay on this page.
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Start Frequency
        /// </summary>
        public Int32 StartFrequency
        {
            get
            {
                // Returns the scrollbar index, not a frequency. Use
                // OctaveFrequencyList.GetFrequency to get the value StoreData stores.
                return m_scrollbarStartFrequency.Value;
            }
        }

        /// <summary>
        /// Stop Frequency
        /// </summary>
        public Int32 StopFrequency
        {
            get
            {
                // Also an index into OctaveFrequencyList, like StartFrequency.
                return m_scrollbarStopFrequency.Value;
            }
        }

        /// <summary>
        /// StimulusType
        /// </summary>
        public StimulusType StimulusType
        {
            get
            {
                return m_stimuluslist.SelectedStimulus;
            }
        }

        /// <summary>
        /// Preconditioning
        /// </summary>
        public Int32 Preconditioning
        {
            get
            {
                // Returns the scrollbar index. PreconditioningList.GetPreconditioning turns it
                // into the stored value.
                return m_scrollbarPreconditioning.Value;
            }
        }

        /// <summary>
        /// RecordingMethod
        /// </summary>
        public RecordingMethod RecordingMethod
        {
            get 
            { 
                // A getter with a side effect: it writes the parsed list selection into the setup
                // before returning it. It throws if the list has no selected item.
                m_testSetup.RecordingMethod = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());
                return m_testSetup.RecordingMethod; 
            }
        }

        /// <summary>
        /// SoundFileName
        /// </summary>
        public String SoundFileName
        {
            get
            {
                // Reads and writes the setup directly. StoreData later overwrites this value from
                // the stimulus list's CustomSoundFile.
                return m_testSetup.SoundFileName;
            }
            set
            {
                m_testSetup.SoundFileName = value;
            }
        }
        #endregion

        #region Private Methods
        private void SetSpeechMapGraph()
        {
        }

        private void InitializeComboboxAllowedMeasurementMethods()
        {
            // Linear recording types get the scanning or resolution list from
            // SettingsCommonDialog; -1 means there is no earlier user selection to restore. All
            // other types get Off plus four octave fractions and the weighted label.
            if (REMUtility.RecordingType(m_testSetup.StimulusType) == RecordingType.Linear)
            {
                SettingsCommonDialog.ShowRecordingScanningList(m_comboBoxRecordingMethod, -1);
                m_labelRecordingMethod.Text = REMCommon.Properties.Resource.textResolution;
            }
            else
            {
                m_comboBoxRecordingMethod.Items.Clear();
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOff);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave3);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave6);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave12);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave24);
                // Defaults to the second entry, right after Off, before the saved method is tried
                // below.
                m_comboBoxRecordingMethod.SelectedIndex = 1;
                m_comboBoxRecordingMethod.Enabled = true;
                m_labelRecordingMethod.Text = Properties.Resource.textWeighted;
            }

            // Tries to select the saved method by its display string. The index chosen above is
            // the fallback when that string is not in the list.
            m_comboBoxRecordingMethod.SelectedItem = SettingsCommonDialog.GetRecordingMethodString(m_testSetup.RecordingMethod);
        }

        private void InitializeControls()
        {
            // Tints the measurement panel with alpha 60. A read-only setup also tints the settings
            // group at alpha 120, which the Load handler then leaves as it is.
            m_panelMeasurement.BackColor = Color.FromArgb(60, Colors.GreenDark);
            if (m_testSetup.Readonly)
            {
                m_settingsMenuGroupBoxSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
            }

            // Create lists.
            OctaveFrequencyList octaveFreqList = new OctaveFrequencyList();
            // Shared helpers map between scrollbar indices and stored values: frequencies,
            // preconditioning and sweep delay.
            PreconditioningList preconditioningList = new PreconditioningList();
            SweepDelayList sweepDelayList = new SweepDelayList();
            // The stimulus list is initialized before its test type and custom sound file are set,
            // and before any stimulus is selected below.
            m_stimuluslist.Initialize();

            m_stimuluslist.TestType = m_testSetup.TestType;
            m_stimuluslist.CustomSoundFile = m_testSetup.SoundFileName;

            // Init control values using m_testSetup.
            if (m_testSetup.TestName == null || m_testSetup.TestName.Length <= 0)
            {
                // A setup with no name gets the default name in both the setup and the text box.
                // All other controls keep their designer values, and the labels below are built
                // from those.
                m_testSetup.TestName = m_textTestSetupName.Text = Resource.textInput_Output;
            }
            else
            {
                m_textTestSetupName.Text = m_testSetup.TestName;
                // A temporary setup keeps the name box read-only. The same rule is applied again
                // at the end of this method.
                if (m_isTempTestSetup) 
                {
                    m_textTestSetupName.ReadOnly = true;
                }

                // Custom sound is selected by file name. FindString takes the first list entry
                // starting with that text, so the entry shown follows the list's text.
                m_stimuluslist.SelectedStimulus = m_testSetup.StimulusType;
                if (m_testSetup.StimulusType == StimulusType.CustomSound && m_testSetup.SoundFileName != null)
                {
                    m_stimuluslist.SelectedIndex = m_stimuluslist.FindString(m_testSetup.SoundFileName);
                }
                // Select allowed resolutions/octave steps.
                m_comboBoxRecordingMethod.SelectedItem = SettingsCommonDialog.GetRecordingMethodString(m_testSetup.RecordingMethod);
                // Scrollbars
                m_scrollbarInputLevel.Value = m_testSetup.InputLevel;
                // Stored frequencies are converted to scrollbar indices. The step sizes are first
                // set from the saved recording method, so each click moves one octave step of that
                // method.
                m_scrollbarStartFrequency.Value = octaveFreqList.GetIndexForFrequency(m_testSetup.StartFreq);
                m_scrollbarStopFrequency.Value = octaveFreqList.GetIndexForFrequency(m_testSetup.StopFreq);
                m_scrollbarStartFrequency.LargeChange = octaveFreqList.GetOctavestep(m_testSetup.RecordingMethod);
                m_scrollbarStartFrequency.SmallChange = octaveFreqList.GetOctavestep(m_testSetup.RecordingMethod);
                m_scrollbarStopFrequency.LargeChange = octaveFreqList.GetOctavestep(m_testSetup.RecordingMethod);
                m_scrollbarStopFrequency.SmallChange = octaveFreqList.GetOctavestep(m_testSetup.RecordingMethod);
                m_scrollbarPreconditioning.Value = preconditioningList.GetIndexForPreconditioning(m_testSetup.Preconditioning);
                m_checkboxContinuous.Checked = m_testSetup.Continuous;
                m_checkboxTarget.Checked = m_testSetup.ShowTarget;
                m_checkboxShowMPO.Checked = m_testSetup.ShowMPO;
                m_checkBoxShowSII.Checked = m_testSetup.ShowSII;
                m_scrollbarSweepDelay.Value = sweepDelayList.GetIndexForSweepDelay(m_testSetup.SweepDelay);
                // Sweep delay only applies to continuous measurement, so its scrollbar starts
                // disabled otherwise.
                if (!m_checkboxContinuous.Checked)
                {
                    m_scrollbarSweepDelay.Enabled = false;
                }

                // Step sizes are set again from what the list actually shows. This can differ from
                // the saved method when the saved string was not found in the list.
                RecordingMethod menuIndex = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());
                m_scrollbarStartFrequency.LargeChange = octaveFreqList.GetOctavestep(menuIndex);
                m_scrollbarStartFrequency.SmallChange = octaveFreqList.GetOctavestep(menuIndex);
                m_scrollbarStopFrequency.LargeChange = octaveFreqList.GetOctavestep(menuIndex);
                m_scrollbarStopFrequency.SmallChange = octaveFreqList.GetOctavestep(menuIndex);
                // Smoothing is a plain index from 0 to 10, where 0 is shown as Off.
                m_scrollBarSmoothingIndex.Value = m_testSetup.SmoothingIndex;

                // Live speech test
                m_checkboxShowInstructions.Checked = m_testSetup.ShowInstructions;
                // Colors are stored as ARGB integers and rebuilt with Color.FromArgb. StoreData
                // writes them back with ToArgb.
                m_buttonColorRight.BackColor = Color.FromArgb(m_testSetup.ColorRight);
                m_buttonColorLeft.BackColor = Color.FromArgb(m_testSetup.ColorLeft);
                m_radiobuttonBanana.Checked = m_testSetup.ShowAidedSpeechBanana;
                // The two radio buttons always start in opposite states, so exactly one display
                // mode is selected.
                m_radiobuttonDots.Checked = !m_testSetup.ShowAidedSpeechBanana;

                // Peaks-and-valleys mode replaces percentile analysis. Stored percentiles are
                // loaded only when it is off; otherwise the buttons keep their designer list.
                bool showPeaksAndValleys = m_testSetup.PercentileAnalysisSettings.ShowPeaksAndValleys;
                m_checkboxMaxValley.Checked = showPeaksAndValleys;

                if(!showPeaksAndValleys)
                {
                    m_percentileButtonsControl.Percentiles = m_testSetup.PercentileAnalysisSettings.Percentiles;
                }
                // The compression ratio lists are built from whatever percentiles the buttons now
                // hold. This must happen before the saved low and high indices are applied,
                // because those indices point into these lists.
                m_dynamicCompressionRatioControl.UpdateComboBoxes(m_percentileButtonsControl.Percentiles);
                m_dynamicCompressionRatioControl.SetShowDynamicCompressionRatio(m_testSetup.PercentileAnalysisSettings.ShowDynamicCompressionRatio);
                if(m_testSetup.PercentileAnalysisSettings.ShowDynamicCompressionRatio)
                {
                    m_dynamicCompressionRatioControl.SetLowRatioLevelAsIndex(m_testSetup.PercentileAnalysisSettings.DynamicCompressionRatioLowerPercentileIndex);
                    m_dynamicCompressionRatioControl.SetHighRatioLevelAsIndex(m_testSetup.PercentileAnalysisSettings.DynamicCompressionRatioUpperPercentileIndex);
                }
                
                m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked = m_testSetup.PercentileAnalysisSettings.UseOnThirdOctaveAndOtherTimeWindow; 
                // Same rule as the check box handlers. The compression ratio control is usable
                // only when peaks-and-valleys is off and the one-third-octave option is on.
                if(!m_testSetup.PercentileAnalysisSettings.ShowPeaksAndValleys)
                {
                    m_dynamicCompressionRatioControl.Enabled = m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked;
                }
                else
                {
                    m_dynamicCompressionRatioControl.Enabled = false;
                }

                m_checkboxPerformFullMeasurement.Checked = m_testSetup.PercentileAnalysisSettings.AnalyseFullMeasurement;
            }

            // Description labels
            m_labelInputLevel.Text = String.Format(Resource.textInputLevel, m_scrollbarInputLevel.Value.ToString());

            // Setting Checked from code does not raise the Click handlers these boxes use, so the
            // exclusion logic does not run here. Off leaves all three boxes as they are, and an
            // unknown mode throws.
            switch (m_testSetup.FMMode)
            {
                case FMMode.Off:
                    break;
                case FMMode.FM1:
                    m_checkboxFMOnly.Checked = true;
                    break;
                case FMMode.FM2:
                    m_checkboxFMAndAN.Checked = true;
                    break;
                case FMMode.FM1on2:
                    m_checkBoxSwitchingOnWithTimedOff.Checked = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Applies the FM rules to the boxes just set. For FM1 or FM2 it also locks and
            // overwrites the input level.
            UpdateFMPanel();

            m_labelStartFrequency.Text = String.Format(Resource.textStartFrequency, octaveFreqList.GetFrequency(m_scrollbarStartFrequency.Value));
            m_labelStopFrequency.Text = String.Format(Resource.textStopFrequency, octaveFreqList.GetFrequency(m_scrollbarStopFrequency.Value));

            // Scrollbar indices from 37 up are labelled with the preconditioning value divided by
            // 1000 and the seconds format; lower indices use the plain format.
            if (m_scrollbarPreconditioning.Value < 37)
            {
                m_labelPreconditioning.Text = String.Format(Resource.textPreconditioning, preconditioningList.GetPreconditioning(m_scrollbarPreconditioning.Value));
            }
            else
            {
                m_labelPreconditioning.Text = String.Format(Resource.textPreconditioningSeconds, (preconditioningList.GetPreconditioning(m_scrollbarPreconditioning.Value)/1000));
            }

            // From index 100 up, the sweep delay is divided by 1000.0 and printed with the current
            // culture's decimal separator; lower indices use the plain format.
            if (m_scrollbarSweepDelay.Value < 100)
            {
                m_labelSweepDelay.Text = String.Format(Resource.textSweepDelay, sweepDelayList.GetSweepDelay(m_scrollbarSweepDelay.Value));
            }
            else
            {
                double sweepTime = sweepDelayList.GetSweepDelay(m_scrollbarSweepDelay.Value) / 1000.0;
                m_labelSweepDelay.Text = String.Format(Resource.textSweepDelaySeconds, sweepTime.ToString(CultureInfo.CurrentCulture));
            }

            m_scrollbarMeasurementTime.Value = m_testSetup.MeasurementTime;

            if (m_testSetup.MeasurementTime >= 60)
            {
                // With this large change value, measurement will be rounded to 60, 90, 120, etc.
                m_scrollbarMeasurementTime.LargeChange = 60;
                m_scrollbarMeasurementTime.SmallChange = 30;
            }

            // Passing 0 as the old value means that, for a value above 60, a switch to coarse
            // steps would snap to 60, not 90.
            m_labelMeasurementTime.Text = GetMeasurementTime(m_scrollbarMeasurementTime.Value, 0);

            m_scrollBarSmoothingIndex.Value = m_testSetup.SmoothingIndex;
            if (m_scrollBarSmoothingIndex.Value == 0)
            {
                m_labelSmoothingIndex.Text = String.Format(Resource.textSmoothingIndex, Properties.Resource.textOff);
            }
            else
            {
                m_labelSmoothingIndex.Text = String.Format(Resource.textSmoothingIndex, m_scrollBarSmoothingIndex.Value.ToString());
            }

            // Setting control values above fires CheckedChanged and TextChanged handlers that call
            // NotifySettingsChanged, so the dirty flag is cleared once loading is done.
            m_dataChanged = false;
            if (m_isTempTestSetup)
            {
                m_textTestSetupName.ReadOnly = true;
            }

            UpdateFMPanel();
        }

        /// <summary>
        /// Copies every control back into the setup, converting scrollbar indices to stored values
        /// through the same list helpers InitializeControls used. Called only from Save.
        /// </summary>
        private void StoreData()
        {
            OctaveFrequencyList octaveFreqList = new OctaveFrequencyList();
            PreconditioningList preconditioningList = new PreconditioningList();
            SweepDelayList sweepDelayList = new SweepDelayList();

            // Update m_testSetup with form data.
            m_testSetup.TestName = m_textTestSetupName.Text;
            m_testSetup.InputLevel = m_scrollbarInputLevel.Value;
            // FM Mode
            FMMode fmMode = FMMode.Off;
            // Later checks win if several boxes are checked: switching-on beats FM-only, which
            // beats FM and AN. With none checked the mode is Off.
            if (m_checkboxFMAndAN.Checked) { fmMode = FMMode.FM2; }
            if (m_checkboxFMOnly.Checked) { fmMode = FMMode.FM1; }
            if (m_checkBoxSwitchingOnWithTimedOff.Checked) { fmMode = FMMode.FM1on2; }
            m_testSetup.FMMode = fmMode;
            m_testSetup.StimulusType = m_stimuluslist.SelectedStimulus;
            m_testSetup.SoundFileName = m_stimuluslist.CustomSoundFile;
            m_testSetup.StartFreq = octaveFreqList.GetFrequency(m_scrollbarStartFrequency.Value);
            m_testSetup.StopFreq = octaveFreqList.GetFrequency(m_scrollbarStopFrequency.Value);
            m_testSetup.Preconditioning = preconditioningList.GetPreconditioning(m_scrollbarPreconditioning.Value);
            m_testSetup.Continuous = m_checkboxContinuous.Checked;
            m_testSetup.SweepDelay = sweepDelayList.GetSweepDelay(m_scrollbarSweepDelay.Value);
            // Throws if the recording method list has no selected item.
            m_testSetup.RecordingMethod = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());
            m_testSetup.SmoothingIndex = m_scrollBarSmoothingIndex.Value;
            m_testSetup.MeasurementTime = m_scrollbarMeasurementTime.Value;

            // Live Speech
            m_testSetup.ShowInstructions = m_checkboxShowInstructions.Checked;
            m_testSetup.ColorLeft = m_buttonColorLeft.BackColor.ToArgb();
            m_testSetup.ColorRight = m_buttonColorRight.BackColor.ToArgb();
            m_testSetup.ShowTarget = m_checkboxTarget.Checked;
            m_testSetup.ShowMPO = m_checkboxShowMPO.Checked;
            m_testSetup.ShowSII = m_checkBoxShowSII.Checked;

            // Analysis Settings
            m_testSetup.PercentileAnalysisSettings.ShowDynamicCompressionRatio = m_dynamicCompressionRatioControl.GetShowDynamicCompressionRatio();
            // Low and high percentile indices are written only while the ratio is shown. Otherwise
            // the setup keeps its earlier indices.
            if(m_dynamicCompressionRatioControl.GetShowDynamicCompressionRatio())
            {
                m_testSetup.PercentileAnalysisSettings.DynamicCompressionRatioLowerPercentileIndex = m_dynamicCompressionRatioControl.GetLowRatioLevelAsIndexInList();
                m_testSetup.PercentileAnalysisSettings.DynamicCompressionRatioUpperPercentileIndex = m_dynamicCompressionRatioControl.GetHighRatioLevelAsIndexInList();
            }
            m_testSetup.PercentileAnalysisSettings.UseOnThirdOctaveAndOtherTimeWindow = m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked;

            m_testSetup.ShowAidedSpeechBanana = m_radiobuttonBanana.Checked;
            bool showPeaksAndValleys = m_checkboxMaxValley.Checked;
            m_testSetup.PercentileAnalysisSettings.ShowPeaksAndValleys = showPeaksAndValleys;
            // Percentiles are stored only when peaks-and-valleys is off, matching the loading
            // rule.
            if(!showPeaksAndValleys)
            {
                m_testSetup.PercentileAnalysisSettings.Percentiles = m_percentileButtonsControl.Percentiles;
            }

            m_testSetup.PercentileAnalysisSettings.AnalyseFullMeasurement = m_checkboxPerformFullMeasurement.Checked;
        }

        /// <summary>
        /// Central change hook: it sets the dirty flag Save checks and raises SettingsChangedEvent
        /// if anyone is subscribed.
        /// </summary>
        private void NotifySettingsChanged()
        {
            m_dataChanged = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// Uses e.NewValue for the label. Update() repaints at once so the label follows the drag.
        /// </summary>
        private void OnScrollBarInputLevelScroll(Object sender, ScrollEventArgs e)
        {
            m_labelInputLevel.Text = String.Format(Resource.textInputLevel, e.NewValue.ToString());
            NotifySettingsChanged();
            Update();
        }

        /// <summary>
        /// Keeps the start frequency at least one octave step of the current recording method below
        /// the stop frequency.
        /// </summary>
        private void OnScrollBarStartFrequencyScroll(Object sender, ScrollEventArgs e)
        {
            RecordingMethod menuIndex = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());

            OctaveFrequencyList frequencyList = new OctaveFrequencyList();
            // maxFreq is the index of the frequency one step below the current stop frequency,
            // with the step taken from the selected recording method.
            Int32 maxFreq = frequencyList.GetIndexForFrequency(frequencyList.GetPreviousFrequency(frequencyList.GetFrequency(m_scrollbarStopFrequency.Value), frequencyList.GetOctavestep(menuIndex)));

            // An overshoot is clamped to maxFreq, and the handler calls itself once with the
            // clamped value. The second pass no longer exceeds the limit, so it updates the label
            // and notifies.
            if (e.NewValue > maxFreq)
            {
                e.NewValue = maxFreq;
                m_scrollbarStartFrequency.Value = e.NewValue;
                OnScrollBarStartFrequencyScroll(sender, e);

                return;
            }

            m_labelStartFrequency.Text = String.Format(Resource.textStartFrequency, frequencyList.GetFrequency(m_scrollbarStartFrequency.Value));
            NotifySettingsChanged();

            Update();
        }

        /// <summary>
        /// Mirror of the start handler: the stop frequency stays at least one octave step above the
        /// start frequency.
        /// </summary>
        private void OnScrollBarStopFrequencyScroll(Object sender, ScrollEventArgs e)
        {
            RecordingMethod menuIndex = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());

            OctaveFrequencyList frequencyList = new OctaveFrequencyList();
            // minFrel is the index of the frequency one step above the current start frequency.
            Int32 minFrel = frequencyList.GetIndexForFrequency(frequencyList.GetNextFrequency(frequencyList.GetFrequency(m_scrollbarStartFrequency.Value), frequencyList.GetOctavestep(menuIndex)));

            // Below the limit, the value is clamped and the handler runs once more to update the
            // label and notify.
            if (e.NewValue < minFrel)
            {
                e.NewValue = minFrel;
                m_scrollbarStopFrequency.Value = e.NewValue;
                OnScrollBarStopFrequencyScroll(sender, e);
                return;
            }

            m_labelStopFrequency.Text = String.Format(Resource.textStopFrequency, frequencyList.GetFrequency(m_scrollbarStopFrequency.Value));
            NotifySettingsChanged();

            Update();
        }

        /// <summary>
        /// Wired to CheckedChanged, so it also runs when Checked is set from code. The sweep delay
        /// label and scrollbar are enabled only for continuous measurement.
        /// </summary>
        private void CheckContinuous(Object sender, EventArgs e)
        {
            this.m_labelSweepDelay.Enabled = m_scrollbarSweepDelay.Enabled = m_checkboxContinuous.Checked;
        }

        /// <summary>
        /// Uses the same index threshold of 37 as InitializeControls to choose between the plain
        /// and the seconds label format.
        /// </summary>
        private void OnScrollBarPreconditioningScroll(Object sender, ScrollEventArgs e)
        {
            PreconditioningList preconditioningList = new PreconditioningList();
            if (e.NewValue < 37)
            {
                m_labelPreconditioning.Text = String.Format(Resource.textPreconditioning, preconditioningList.GetPreconditioning(e.NewValue));
            }
            else
            {
                m_labelPreconditioning.Text = String.Format(Resource.textPreconditioningSeconds, (preconditioningList.GetPreconditioning(e.NewValue) / 1000));
            }
            NotifySettingsChanged();

            Update();
        }

        /// <summary>
        /// Uses the same threshold of 100 as InitializeControls. At and above it, the delay is
        /// shown in seconds with a culture-specific decimal.
        /// </summary>
        private void OnScrollBarSweepDelayScroll(Object sender, ScrollEventArgs e)
        {
            SweepDelayList sweepDelayList = new SweepDelayList();
            if (e.NewValue < 100)
            {
                m_labelSweepDelay.Text = String.Format(Resource.textSweepDelay, sweepDelayList.GetSweepDelay(e.NewValue));
            }
            else
            {
                double sweepTime = sweepDelayList.GetSweepDelay(e.NewValue) / 1000.0;
                m_labelSweepDelay.Text = String.Format(Resource.textSweepDelaySeconds, sweepTime.ToString(CultureInfo.CurrentCulture));
            }
            NotifySettingsChanged();

            Update();
        }

        private void OnScrollBarParameterScroll(Object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnNumericUpDownParameterValueChanged(Object sender, EventArgs e)
        {
        }

        private void OnNumericUpDownLevelSetupValueChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged, so only user clicks mark the setup as
        /// changed. The enabling itself is done by CheckContinuous.
        /// </summary>
        private void OnCheckboxContinuousClick(Object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        /// <summary>
        /// Wired to TextChanged of the name box, so setting the name from code also marks the data
        /// changed.
        /// </summary>
        private void OnErrorProviderTextChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnCheckboxShowInstructionsCheckedChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        /// <summary>
        /// After the user picks a recording method, both frequencies are moved onto that method's
        /// step grid and the scroll steps are changed to match.
        /// </summary>
        private void OnComboBoxRecordingMethodSelectionCommitted(Object sender, EventArgs e)
        {
            RecordingMethod menuIndex = SettingsCommonDialog.GetRecordingMethod((m_comboBoxRecordingMethod).SelectedItem.ToString());
            OctaveFrequencyList octaveFreqList = new OctaveFrequencyList();

            // Remembered so a later rebuild for a linear stimulus can reuse this position.
            m_previousRecordingMethodSelectionIndex = m_comboBoxRecordingMethod.SelectedIndex;

            // The start moves to the previous grid frequency below its current one, and the stop
            // to the nearest grid frequency.
            Int32 startFrequency = octaveFreqList.GetIndexForFrequency(octaveFreqList.GetPreviousFrequency(octaveFreqList.GetFrequency(m_scrollbarStartFrequency.Value), octaveFreqList.GetOctavestep(menuIndex)));
            m_scrollbarStartFrequency.Value = startFrequency;
            Int32 stopFrequency = octaveFreqList.GetNearestFrequencyIndex(octaveFreqList.GetFrequency(m_scrollbarStopFrequency.Value), octaveFreqList.GetOctavestep(menuIndex));
            m_scrollbarStopFrequency.Value = stopFrequency;
            m_scrollbarStartFrequency.LargeChange = octaveFreqList.GetOctavestep(menuIndex);
            m_scrollbarStartFrequency.SmallChange = octaveFreqList.GetOctavestep(menuIndex);
            m_scrollbarStopFrequency.LargeChange = octaveFreqList.GetOctavestep(menuIndex);
            m_scrollbarStopFrequency.SmallChange = octaveFreqList.GetOctavestep(menuIndex);

            m_labelStartFrequency.Text = String.Format(Resource.textStartFrequency, octaveFreqList.GetFrequency(m_scrollbarStartFrequency.Value));
            m_labelStopFrequency.Text = String.Format(Resource.textStopFrequency, octaveFreqList.GetFrequency(m_scrollbarStopFrequency.Value));

            NotifySettingsChanged();
        }

        /// <summary>
        /// The dialog opens with the current color. Only OK applies the new color and marks the
        /// data changed.
        /// </summary>
        private void OnButtonColorLeftClick(Object sender, EventArgs e)
        {
            m_colorDialog.Color = m_buttonColorLeft.BackColor;

            DialogResult result = m_colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                m_buttonColorLeft.BackColor = m_colorDialog.Color;
                NotifySettingsChanged();
            }
        }

        /// <summary>
        /// Same flow as the left color button, for the right side.
        /// </summary>
        private void OnButtonColorRightClick(Object sender, EventArgs e)
        {
            m_colorDialog.Color = m_buttonColorRight.BackColor;

            DialogResult result = m_colorDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                m_buttonColorRight.BackColor = m_colorDialog.Color;
                NotifySettingsChanged();
            }
        }

        private void OnLabelSweepDelayClick(Object sender, EventArgs e)
        {
            
        }

        private void OnLabelPreconditioningClick(Object sender, EventArgs e)
        {

        }

        private void OnRemoteMonitoringCheckedChanged(Object sender, EventArgs e)
        {
        }

        private void OnRemoteFittingCheckedChanged(Object sender, EventArgs e)
        {
        }

        private void OnGroupBoxParametersEnter(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A user-chosen stimulus can change the recording type, so the method list is rebuilt. The
        /// octave list always resets to its second entry, while the linear list gets the last
        /// committed index.
        /// </summary>
        private void OnStimulusListSelectionCommitted(Object sender, EventArgs e)
        {
            if (REMUtility.RecordingType(m_stimuluslist.SelectedStimulus) == RecordingType.Linear)
            {
                SettingsCommonDialog.ShowRecordingScanningList(m_comboBoxRecordingMethod, m_previousRecordingMethodSelectionIndex);
                m_labelRecordingMethod.Text = REMCommon.Properties.Resource.textResolution;
            }
            else
            {
                // Octave, Speech....
                m_comboBoxRecordingMethod.Items.Clear();
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOff);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave3);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave6);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave12);
                m_comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave24);
                m_comboBoxRecordingMethod.SelectedIndex = 1;
                m_comboBoxRecordingMethod.Enabled = true;
                m_labelRecordingMethod.Text = Properties.Resource.textWeighted;
            }

            NotifySettingsChanged();
        }

        private void OnComboBoxStimulusListSelectionChanged(Object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        /// <summary>
        /// Peaks-and-valleys turns off percentile analysis. The percentile buttons, the
        /// full-measurement option and the one-third-octave option are disabled, and the
        /// compression ratio is hidden and disabled.
        /// </summary>
        private void OnCheckBoxMaxValleyCheckedChanged(Object sender, EventArgs e)
        {
            if(m_checkboxMaxValley.Checked)
            {
                m_percentileButtonsControl.Enabled = false;
                m_dynamicCompressionRatioControl.SetShowDynamicCompressionRatio(false);
                m_dynamicCompressionRatioControl.Enabled = false;
                m_checkboxPerformFullMeasurement.Enabled = false;
                m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Enabled = false;
            }
            else
            {
                m_percentileButtonsControl.Enabled = true;
                m_checkboxPerformFullMeasurement.Enabled = true;
                m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Enabled = true;
                // When the mode is turned off, the compression ratio control comes back only if
                // the one-third-octave option is checked.
                m_dynamicCompressionRatioControl.Enabled = m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked;
            }

            NotifySettingsChanged();
        }

        /// <summary>
        /// GetMeasurementTime can change the scrollbar's value and step sizes as well as building
        /// the label. The text is also written to trace listeners.
        /// </summary>
        private void OnScrollBarMeasurementTimeChanged(Object sender, ScrollEventArgs e)
        {
            m_labelMeasurementTime.Text = GetMeasurementTime(e.NewValue, e.OldValue);
            NotifySettingsChanged();
            Update();
            Trace.WriteLine(m_labelMeasurementTime.Text);
        }

        /// <summary>
        /// A smoothing value of 0 is shown with the Off text instead of the number.
        /// </summary>
        private void OnScrollBarSmoothingIndexScroll(object sender, ScrollEventArgs e)
        {
            int newVal = e.NewValue;
            string smoothingIndexValue = newVal.ToString();
            if(newVal == 0)
            {
                smoothingIndexValue = Resource.textOff;
            }
            m_labelSmoothingIndex.Text = String.Format(Resource.textSmoothingIndex, smoothingIndexValue);
            NotifySettingsChanged();
            Update();
        }

        private void OnCheckboxTargetCheckedChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnCheckboxShowMPOCheckedChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnCheckBoxShowSIICheckedChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnRadioButtonDotCheckedChanged(Object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void OnRadioButtonBananaCheckedChanged(Object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        /// <summary>
        /// A collapsed settings group is drawn transparent.
        /// </summary>
        private void Panel_SpeechMap_Collapsed(MenuGroupBox groupBox)
        {
            m_settingsMenuGroupBoxSettings.BackColor = Color.Transparent;
        }

        /// <summary>
        /// An expanded group gets the same alpha-120 tint that InitializeControls and the Load
        /// handler use.
        /// </summary>
        private void Panel_SpeechMap_Expanded(MenuGroupBox groupBox)
        {
            m_settingsMenuGroupBoxSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }

        private void SettingsSpeechMap_Load(object sender, EventArgs e)
        {
            // A read-only setup keeps the group as InitializeControls left it.
            if (m_testSetup.Readonly)
            {
                return;
            }
            // After applying theme and shifting from idle state this panel collapses.
            // Subscribing to Load event is used to solve this.
            if (!m_showAdvancedSettings)
            {
                m_settingsMenuGroupBoxSettings.Collapse();
                return;
            }

            m_settingsMenuGroupBoxSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }

        /// <summary>
        /// Opens the overlay dialog with the application's overlay manager and this setup's overlay
        /// list. On OK the new key list goes straight into the setup and only the dirty flag is
        /// set; SettingsChangedEvent is not raised.
        /// </summary>
        private void buttonCustomParamsClicked(object sender, EventArgs e)
        {
            SettingsData.GeneralSettings gsettings = MainLogic.MainLogic.Instance.GeneralSettings;
            OverlayGeneralSettings dialog = new OverlayGeneralSettings(gsettings.OverlayManager, m_testSetup.ListOverlays);

            DialogResult r = dialog.ShowDialog();
            if (r == DialogResult.OK)
            {
                m_testSetup.ListOverlays = dialog.Keylist;
                m_dataChanged = true;
            }
        }

        private void OnCheckboxPerformFullMeasurementCheckedChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        private void ResetAnalysisAndPostProcessing(object sender, EventArgs e)
        {
            ResetAnalysis();
        }

        /// <summary>
        /// Restores the analysis defaults on the controls only; the setup changes when Save runs
        /// StoreData. The defaults are input level 65, speech-weighted stimulus, preconditioning
        /// 15000, 45 s measurement time, percentiles 30/65/99, smoothing off and full measurement
        /// on.
        /// </summary>
        private void ResetAnalysis()
        {
            m_scrollbarInputLevel.Value = 65;
            m_labelInputLevel.Text = String.Format(Resource.textInputLevel, m_scrollbarInputLevel.Value.ToString());

            // Setting the stimulus from code does not raise SelectionChangeCommitted, so the
            // recording method list is left as it is.
            m_stimuluslist.SelectedStimulus = StimulusType.SpeechWeighted;

            // Preconditioning is 15 secs
            PreconditioningList preconditioningList = new PreconditioningList();
            m_scrollbarPreconditioning.Value = preconditioningList.GetIndexForPreconditioning(15000);
            if (m_scrollbarPreconditioning.Value < 37)
            {
                m_labelPreconditioning.Text = String.Format(Resource.textPreconditioning, preconditioningList.GetPreconditioning(m_scrollbarPreconditioning.Value));
            }
            else
            {
                m_labelPreconditioning.Text = String.Format(
                    Resource.textPreconditioningSeconds, (preconditioningList.GetPreconditioning(m_scrollbarPreconditioning.Value) / 1000));
            }

            // This first call is made for its side effect. If the scrollbar is in coarse mode
            // (LargeChange 60), 45 is below 60, so it snaps to 55 and switches to 5/1 steps. The
            // value is then set to 45 and the label rebuilt in fine mode.
            m_labelMeasurementTime.Text = GetMeasurementTime(45, m_scrollbarMeasurementTime.Value);
            m_scrollbarMeasurementTime.Value = 45;
            m_labelMeasurementTime.Text = GetMeasurementTime(45, 0);
            // Percentiles are 30 65 99
            List<int> percentiles = new List<int> {30, 65, 99};
            // All percentile buttons are cleared before the default list is applied.
            m_percentileButtonsControl.UncheckAllPercentilesDueToFOS();
            m_percentileButtonsControl.Percentiles = percentiles;

            // Smoothing off
            m_scrollBarSmoothingIndex.Value = 0;
            m_labelSmoothingIndex.Text = String.Format(Resource.textSmoothingIndex, Resource.textOff);

            m_checkboxPerformFullMeasurement.Enabled = true;
            m_checkboxPerformFullMeasurement.Checked = true;
            // These Checked assignments fire their CheckedChanged handlers. MaxValley re-enables
            // the percentile controls, the one-third-octave option enables the ratio control, and
            // Continuous disables the sweep delay.
            m_checkboxMaxValley.Checked = false;
            m_checkboxContinuous.Checked = false;
            m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked = true;

            NotifySettingsChanged();
        }

        private void OnMonitoringTypeSelectionChanged(object sender, EventArgs e)
        {
            NotifySettingsChanged();
        }

        /// <summary>
        /// Wired to the one-third-octave check box. While peaks-and-valleys is off, the compression
        /// ratio control follows this box, and unchecking it also hides the ratio. While
        /// peaks-and-valleys is on, the control stays disabled.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if(!m_checkboxMaxValley.Checked)
            {
                if(!m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Checked)
                {
                    m_dynamicCompressionRatioControl.SetShowDynamicCompressionRatio(false);
                    m_dynamicCompressionRatioControl.Enabled = false;
                }
                else
                {
                    m_dynamicCompressionRatioControl.Enabled = true;
                }    
            }

            NotifySettingsChanged();
        }

        /// <summary>
        /// Click handler, so only user clicks get here. The other two FM boxes are cleared so only
        /// FM and AN can stay checked.
        /// </summary>
        private void OnFMANCheckedChanged(Object sender, EventArgs e)
        {
            m_checkboxFMOnly.Checked = false;
            m_checkBoxSwitchingOnWithTimedOff.Checked = false;
            UpdateFMPanel();
            NotifySettingsChanged();
        }

        /// <summary>
        /// Same exclusion for FM-only. Clearing the other boxes from code does not raise their
        /// Click handlers.
        /// </summary>
        private void OnFMOnlyCheckedChanged(Object sender, EventArgs e)
        {
            m_checkboxFMAndAN.Checked = false;
            m_checkBoxSwitchingOnWithTimedOff.Checked = false;
            UpdateFMPanel();
            NotifySettingsChanged();
        }

        /// <summary>
        /// Only a newly checked switching-on box clears the other two; unchecking it leaves them
        /// alone.
        /// </summary>
        private void OnSwitchingOnWithTimedOffChanged(object sender, EventArgs e)
        {
            if(m_checkBoxSwitchingOnWithTimedOff.Checked)
            {
                m_checkboxFMOnly.Checked = false;
                m_checkboxFMAndAN.Checked = false;
            }
            UpdateFMPanel();
            NotifySettingsChanged();
        }

        /// <summary>
        /// FM and AN, or FM-only, lock the input level to that mode's InputLevel(). The label is
        /// refreshed through the input level scroll handler with made-up args, which also marks the
        /// data changed. Switching-on does not lock the level.
        /// </summary>
        private void UpdateFMPanel()
        {
            if(!m_FMAvailable)
            {
                // Hidden boxes keep any Checked state set from the saved mode, and StoreData still
                // reads them.
                m_checkBoxSwitchingOnWithTimedOff.Visible = m_checkboxFMAndAN.Visible =  m_checkboxFMOnly.Visible = false;
            }
            else
            {
                m_scrollbarInputLevel.Enabled = !(m_checkboxFMAndAN.Checked || m_checkboxFMOnly.Checked);
                if (!m_scrollbarInputLevel.Enabled)
                {
                    FMMode fmModeToUse = m_checkboxFMAndAN.Checked ? FMMode.FM2 : FMMode.FM1;
                    m_scrollbarInputLevel.Value = fmModeToUse.InputLevel();
                    var args = new ScrollEventArgs(ScrollEventType.First, fmModeToUse.InputLevel());
                    OnScrollBarInputLevelScroll(null, args);
                }
            }
        }

        /// <summary>
        /// Builds the label for a measurement time in seconds. The scrollbar's step mode decides
        /// whether it must first snap the value.
        /// </summary>
        private String GetMeasurementTime(Int32 newValue, Int32 oldValue)
        {
            int measurement_time = newValue;

            // Leaving coarse mode: any value below 60 while LargeChange is 60 or more snaps to 55
            // and switches to 5/1 steps. For example, 60 minus a 30 s small change gives 30, which
            // becomes 55.
            if (measurement_time < 60 && m_scrollbarMeasurementTime.LargeChange >= 60)
            {
                measurement_time = 55;
                m_scrollbarMeasurementTime.LargeChange = 5;
                m_scrollbarMeasurementTime.SmallChange = 1;
                m_scrollbarMeasurementTime.Value = 55;
            }
            else if (measurement_time > 60 && m_scrollbarMeasurementTime.SmallChange == 1)
            {
                // Entering coarse mode from fine steps: a value above 60 snaps to 60 when the old
                // value was below 60, otherwise to 90. Exactly 60 stays in fine mode.
                if (oldValue < 60)
                {
                    measurement_time = 60;
                }
                else
                {
                    measurement_time = 90;
                }
                m_scrollbarMeasurementTime.Value = measurement_time;
                m_scrollbarMeasurementTime.LargeChange = 60;
                m_scrollbarMeasurementTime.SmallChange = 30;
            }

            String time;

            // if smaller than 60, write seconds
            if (measurement_time < 60)
            {
                time = String.Format(Resource.textMeasurementTimeInSec, measurement_time.ToString());
            }
            else if (measurement_time < 300)
            {
                // Between 60 and 299 s the remainder is rounded to 0, 30 or a full minute. For
                // example 100 gives 1 min 30 s, 70 gives 1 min, and 110 gives 2 min.
                int minutes = measurement_time / 60;
                int seconds_in_val = measurement_time - minutes * 60;
                int seconds = 0;

                if (seconds_in_val < 15)
                {
                    seconds = 0;
                }
                else if (seconds_in_val < 45)
                {
                    seconds = 30;
                }
                else
                {
                    minutes++;
                }

                if (seconds != 0) // write min and sec
                {
                    time = String.Format(Resource.textMeasurementTimeMinSec, minutes.ToString(), seconds.ToString());
                }
                else // seconds are zero, write only minutes
                {
                    time = String.Format(Resource.textMeasurementTimeInMin, minutes.ToString());
                }
            }
            else // Write minutes only 
            {
                // From 300 s up, only whole minutes are shown, with 30 s or more rounding up. For
                // example 330 gives 6 min and 329 gives 5 min.
                int minutes = measurement_time / 60;
                int seconds_in_val = measurement_time - minutes * 60;

                if (seconds_in_val >= 30)
                {
                    minutes++;
                }
                time = String.Format(Resource.textMeasurementTimeInMin, minutes.ToString());
            }

            return time;
        }
        #endregion

        /// <summary>
        /// The compression ratio lists are built from the selected percentiles, so they are rebuilt
        /// whenever the percentile buttons change.
        /// </summary>
        private void PercentileButtons_SettingsChangedEvent()
        {
            // Update dynamic compression ratio lists
            if (m_dynamicCompressionRatioControl != null)
            {
                m_dynamicCompressionRatioControl.UpdateComboBoxes(m_percentileButtonsControl.Percentiles);
            }

            NotifySettingsChanged();
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer-built control tree. Note which events are wired: FM boxes, Continuous and Show
        /// Instructions use Click, which fires only for user clicks, while most other check boxes
        /// use CheckedChanged, which also fires when code sets Checked. The scrollbar ranges set
        /// here (frequency 16 to 176, sweep delay up to 108, preconditioning up to 120) are the
        /// index limits the rest of the control relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsSpeechMap));
            this.m_colorDialog = new System.Windows.Forms.ColorDialog();
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_settingsMenuGroupBoxSettings = new ZenveNo.UI.MenuGroupBox();
            this.m_groupBoxParameters = new ZenveNo.UI.GroupBox();
            this.m_scrollBarSmoothingIndex = new ZenveNo.UI.SetupScrollBar();
            this.m_labelSmoothingIndex = new ZenveNo.UI.Label();
            this.m_scrollbarMeasurementTime = new ZenveNo.UI.SetupScrollBar();
            this.m_labelMeasurementTime = new ZenveNo.UI.Label();
            this.m_labelSweepDelay = new ZenveNo.UI.Label();
            this.m_checkboxShowInstructions = new ZenveNo.UI.CheckBox();
            this.m_scrollbarSweepDelay = new ZenveNo.UI.SetupScrollBar();
            this.m_checkboxContinuous = new ZenveNo.UI.CheckBox();
            this.m_scrollbarPreconditioning = new ZenveNo.UI.SetupScrollBar();
            this.m_labelPreconditioning = new ZenveNo.UI.Label();
            this.m_scrollbarStartFrequency = new ZenveNo.UI.SetupScrollBar();
            this.m_labelStartFrequency = new ZenveNo.UI.Label();
            this.m_scrollbarStopFrequency = new ZenveNo.UI.SetupScrollBar();
            this.m_labelStopFrequency = new ZenveNo.UI.Label();
            this.m_groupBoxRecordingMethod = new ZenveNo.UI.GroupBox();
            this.m_labelRecordingMethod = new ZenveNo.UI.Label();
            this.m_comboBoxRecordingMethod = new ZenveNo.UI.ComboBox();
            this.m_groupBoxAnalysis = new ZenveNo.UI.GroupBox();
            this.m_labelEffectiveTime = new ZenveNo.UI.Label();
            this.m_dynamicCompressionRatioControl = new DynamicCompressionRatioControl();
            this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow = new ZenveNo.UI.CheckBox();
            this.m_buttonResetLevelRating = new ZenveNo.UI.Button();
            this.m_checkboxPerformFullMeasurement = new ZenveNo.UI.CheckBox();
            this.m_labelPercentiles = new ZenveNo.UI.Label();
            this.m_percentileButtonsControl = new PercentileButtons();
            this.m_checkboxMaxValley = new ZenveNo.UI.CheckBox();
            this.m_groupBoxDisplay = new ZenveNo.UI.GroupBox();
            this.m_buttonCustomParams = new ZenveNo.UI.Button();
            this.m_buttonColorRight = new ZenveNo.UI.TestButton();
            this.m_buttonColorLeft = new ZenveNo.UI.TestButton();
            this.m_radiobuttonBanana = new ZenveNo.UI.RadioButton();
            this.m_checkBoxShowSII = new ZenveNo.UI.CheckBox();
            this.m_radiobuttonDots = new ZenveNo.UI.RadioButton();
            this.m_checkboxTarget = new ZenveNo.UI.CheckBox();
            this.m_labelColors = new ZenveNo.UI.Label();
            this.m_checkboxShowMPO = new ZenveNo.UI.CheckBox();
            this.m_labelStimulus = new ZenveNo.UI.Label();
            this.m_labelInputLevel = new ZenveNo.UI.Label();
            this.m_scrollbarInputLevel = new ZenveNo.UI.SetupScrollBar();
            this.m_textTestSetupName = new ZenveNo.UI.TextBox();
            this.m_labelTestSetupName = new ZenveNo.UI.Label();
            this.m_testButtonLeft = new ZenveNo.UI.TestButton();
            this.m_testButtonRight = new ZenveNo.UI.TestButton();
            this.m_panelMeasurement = new ZenveNo.UI.Panel();
            this.m_checkboxFMAndAN = new ZenveNo.UI.CheckBox();
            this.m_checkboxFMOnly = new ZenveNo.UI.CheckBox();
            this.m_stimuluslist = new StimulusList();
            this.m_toolTip = new ZenveNo.UI.ToolTip();
            this.m_checkBoxSwitchingOnWithTimedOff = new ZenveNo.UI.CheckBox();
            this.m_settingsMenuGroupBoxSettings.SuspendLayout();
            this.m_groupBoxParameters.SuspendLayout();
            this.m_groupBoxRecordingMethod.SuspendLayout();
            this.m_groupBoxAnalysis.SuspendLayout();
            this.m_groupBoxDisplay.SuspendLayout();
            this.m_panelMeasurement.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_openFileDialog
            // 
            this.m_openFileDialog.FileName = "";
            // 
            // m_settingsMenuGroupBoxSettings
            // 
            this.m_settingsMenuGroupBoxSettings.CaptionAlignment = System.Drawing.StringAlignment.Center;
            this.m_settingsMenuGroupBoxSettings.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.m_settingsMenuGroupBoxSettings.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
            this.m_settingsMenuGroupBoxSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_settingsMenuGroupBoxSettings.Controls.Add(this.m_groupBoxParameters);
            this.m_settingsMenuGroupBoxSettings.Controls.Add(this.m_groupBoxRecordingMethod);
            this.m_settingsMenuGroupBoxSettings.Controls.Add(this.m_groupBoxAnalysis);
            this.m_settingsMenuGroupBoxSettings.Controls.Add(this.m_groupBoxDisplay);
            resources.ApplyResources(this.m_settingsMenuGroupBoxSettings, "m_settingsMenuGroupBoxSettings");
            this.m_settingsMenuGroupBoxSettings.ForeColor = System.Drawing.Color.White;
            this.m_settingsMenuGroupBoxSettings.HideControlsInCaption = false;
            this.m_settingsMenuGroupBoxSettings.Name = "m_settingsMenuGroupBoxSettings";
            this.m_settingsMenuGroupBoxSettings.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.Panel_SpeechMap_Collapsed);
            this.m_settingsMenuGroupBoxSettings.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.Panel_SpeechMap_Expanded);
            // 
            // m_groupBoxParameters
            // 
            this.m_groupBoxParameters.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.m_groupBoxParameters.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_groupBoxParameters.Controls.Add(this.m_scrollBarSmoothingIndex);
            this.m_groupBoxParameters.Controls.Add(this.m_labelSmoothingIndex);
            this.m_groupBoxParameters.Controls.Add(this.m_scrollbarMeasurementTime);
            this.m_groupBoxParameters.Controls.Add(this.m_labelMeasurementTime);
            this.m_groupBoxParameters.Controls.Add(this.m_labelSweepDelay);
            this.m_groupBoxParameters.Controls.Add(this.m_checkboxShowInstructions);
            this.m_groupBoxParameters.Controls.Add(this.m_scrollbarSweepDelay);
            this.m_groupBoxParameters.Controls.Add(this.m_checkboxContinuous);
            this.m_groupBoxParameters.Controls.Add(this.m_scrollbarPreconditioning);
            this.m_groupBoxParameters.Controls.Add(this.m_labelPreconditioning);
            this.m_groupBoxParameters.Controls.Add(this.m_scrollbarStartFrequency);
            this.m_groupBoxParameters.Controls.Add(this.m_labelStartFrequency);
            this.m_groupBoxParameters.Controls.Add(this.m_scrollbarStopFrequency);
            this.m_groupBoxParameters.Controls.Add(this.m_labelStopFrequency);
            resources.ApplyResources(this.m_groupBoxParameters, "m_groupBoxParameters");
            this.m_groupBoxParameters.Name = "m_groupBoxParameters";
            this.m_groupBoxParameters.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.m_groupBoxParameters.TabStop = false;
            this.m_groupBoxParameters.Enter += new System.EventHandler(this.OnGroupBoxParametersEnter);
            // 
            // m_scrollBarSmoothingIndex
            // 
            this.m_scrollBarSmoothingIndex.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollBarSmoothingIndex, "m_scrollBarSmoothingIndex");
            this.m_scrollBarSmoothingIndex.ForeColor = System.Drawing.Color.White;
            this.m_scrollBarSmoothingIndex.LargeChange = 1;
            this.m_scrollBarSmoothingIndex.Maximum = 10;
            this.m_scrollBarSmoothingIndex.Name = "m_scrollBarSmoothingIndex";
            this.m_scrollBarSmoothingIndex.TabStop = true;
            this.m_scrollBarSmoothingIndex.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarSmoothingIndexScroll);
            // 
            // m_labelSmoothingIndex
            // 
            resources.ApplyResources(this.m_labelSmoothingIndex, "m_labelSmoothingIndex");
            this.m_labelSmoothingIndex.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelSmoothingIndex.BorderWidth = 1F;
            this.m_labelSmoothingIndex.Name = "m_labelSmoothingIndex";
            this.m_labelSmoothingIndex.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_scrollbarMeasurementTime
            // 
            this.m_scrollbarMeasurementTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarMeasurementTime, "m_scrollbarMeasurementTime");
            this.m_scrollbarMeasurementTime.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarMeasurementTime.LargeChange = 5;
            this.m_scrollbarMeasurementTime.Maximum = 1200;
            this.m_scrollbarMeasurementTime.Minimum = 1;
            this.m_scrollbarMeasurementTime.Name = "m_scrollbarMeasurementTime";
            this.m_scrollbarMeasurementTime.TabStop = true;
            this.m_scrollbarMeasurementTime.Value = 10;
            this.m_scrollbarMeasurementTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarMeasurementTimeChanged);
            // 
            // m_labelMeasurementTime
            // 
            resources.ApplyResources(this.m_labelMeasurementTime, "m_labelMeasurementTime");
            this.m_labelMeasurementTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelMeasurementTime.BorderWidth = 1F;
            this.m_labelMeasurementTime.Name = "m_labelMeasurementTime";
            this.m_labelMeasurementTime.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_labelSweepDelay
            // 
            resources.ApplyResources(this.m_labelSweepDelay, "m_labelSweepDelay");
            this.m_labelSweepDelay.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelSweepDelay.BorderWidth = 1F;
            this.m_labelSweepDelay.Name = "m_labelSweepDelay";
            this.m_labelSweepDelay.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_labelSweepDelay.Click += new System.EventHandler(this.OnLabelSweepDelayClick);
            // 
            // m_checkboxShowInstructions
            // 
            resources.ApplyResources(this.m_checkboxShowInstructions, "m_checkboxShowInstructions");
            this.m_checkboxShowInstructions.ForeColor = System.Drawing.Color.White;
            this.m_checkboxShowInstructions.Name = "m_checkboxShowInstructions";
            this.m_checkboxShowInstructions.UseVisualStyleBackColor = true;
            this.m_checkboxShowInstructions.Click += new System.EventHandler(this.OnCheckboxShowInstructionsCheckedChanged);
            // 
            // m_scrollbarSweepDelay
            // 
            this.m_scrollbarSweepDelay.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarSweepDelay, "m_scrollbarSweepDelay");
            this.m_scrollbarSweepDelay.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarSweepDelay.Maximum = 108;
            this.m_scrollbarSweepDelay.Name = "m_scrollbarSweepDelay";
            this.m_scrollbarSweepDelay.TabStop = true;
            this.m_scrollbarSweepDelay.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarSweepDelayScroll);
            // 
            // m_checkboxContinuous
            // 
            resources.ApplyResources(this.m_checkboxContinuous, "m_checkboxContinuous");
            this.m_checkboxContinuous.ForeColor = System.Drawing.Color.White;
            this.m_checkboxContinuous.Name = "m_checkboxContinuous";
            this.m_checkboxContinuous.UseVisualStyleBackColor = true;
            this.m_checkboxContinuous.CheckedChanged += new System.EventHandler(this.CheckContinuous);
            this.m_checkboxContinuous.Click += new System.EventHandler(this.OnCheckboxContinuousClick);
            // 
            // m_scrollbarPreconditioning
            // 
            this.m_scrollbarPreconditioning.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarPreconditioning, "m_scrollbarPreconditioning");
            this.m_scrollbarPreconditioning.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarPreconditioning.Maximum = 120;
            this.m_scrollbarPreconditioning.Name = "m_scrollbarPreconditioning";
            this.m_scrollbarPreconditioning.TabStop = true;
            this.m_scrollbarPreconditioning.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarPreconditioningScroll);
            // 
            // m_labelPreconditioning
            // 
            resources.ApplyResources(this.m_labelPreconditioning, "m_labelPreconditioning");
            this.m_labelPreconditioning.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelPreconditioning.BorderWidth = 1F;
            this.m_labelPreconditioning.Name = "m_labelPreconditioning";
            this.m_labelPreconditioning.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.m_labelPreconditioning.Click += new System.EventHandler(this.OnLabelPreconditioningClick);
            // 
            // m_scrollbarStartFrequency
            // 
            this.m_scrollbarStartFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarStartFrequency, "m_scrollbarStartFrequency");
            this.m_scrollbarStartFrequency.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarStartFrequency.LargeChange = 1;
            this.m_scrollbarStartFrequency.Maximum = 176;
            this.m_scrollbarStartFrequency.Minimum = 16;
            this.m_scrollbarStartFrequency.Name = "m_scrollbarStartFrequency";
            this.m_scrollbarStartFrequency.TabStop = true;
            this.m_scrollbarStartFrequency.Value = 16;
            this.m_scrollbarStartFrequency.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarStartFrequencyScroll);
            // 
            // m_labelStartFrequency
            // 
            resources.ApplyResources(this.m_labelStartFrequency, "m_labelStartFrequency");
            this.m_labelStartFrequency.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelStartFrequency.BorderWidth = 1F;
            this.m_labelStartFrequency.Name = "m_labelStartFrequency";
            this.m_labelStartFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_scrollbarStopFrequency
            // 
            this.m_scrollbarStopFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarStopFrequency, "m_scrollbarStopFrequency");
            this.m_scrollbarStopFrequency.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarStopFrequency.LargeChange = 1;
            this.m_scrollbarStopFrequency.Maximum = 176;
            this.m_scrollbarStopFrequency.Minimum = 16;
            this.m_scrollbarStopFrequency.Name = "m_scrollbarStopFrequency";
            this.m_scrollbarStopFrequency.TabStop = true;
            this.m_scrollbarStopFrequency.Value = 176;
            this.m_scrollbarStopFrequency.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarStopFrequencyScroll);
            // 
            // m_labelStopFrequency
            // 
            resources.ApplyResources(this.m_labelStopFrequency, "m_labelStopFrequency");
            this.m_labelStopFrequency.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelStopFrequency.BorderWidth = 1F;
            this.m_labelStopFrequency.Name = "m_labelStopFrequency";
            this.m_labelStopFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_groupBoxRecordingMethod
            // 
            this.m_groupBoxRecordingMethod.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.m_groupBoxRecordingMethod.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_groupBoxRecordingMethod.Controls.Add(this.m_labelRecordingMethod);
            this.m_groupBoxRecordingMethod.Controls.Add(this.m_comboBoxRecordingMethod);
            resources.ApplyResources(this.m_groupBoxRecordingMethod, "m_groupBoxRecordingMethod");
            this.m_groupBoxRecordingMethod.Name = "m_groupBoxRecordingMethod";
            this.m_groupBoxRecordingMethod.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.m_groupBoxRecordingMethod.TabStop = false;
            // 
            // m_labelRecordingMethod
            // 
            resources.ApplyResources(this.m_labelRecordingMethod, "m_labelRecordingMethod");
            this.m_labelRecordingMethod.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelRecordingMethod.BorderWidth = 1F;
            this.m_labelRecordingMethod.Name = "m_labelRecordingMethod";
            this.m_labelRecordingMethod.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_comboBoxRecordingMethod
            // 
            this.m_comboBoxRecordingMethod.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRecordingMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.m_comboBoxRecordingMethod, "m_comboBoxRecordingMethod");
            this.m_comboBoxRecordingMethod.FormattingEnabled = true;
            this.m_comboBoxRecordingMethod.Name = "m_comboBoxRecordingMethod";
            this.m_comboBoxRecordingMethod.SelectionChangeCommitted += new System.EventHandler(this.OnComboBoxRecordingMethodSelectionCommitted);
            // 
            // m_groupBoxAnalysis
            // 
            this.m_groupBoxAnalysis.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.m_groupBoxAnalysis.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_groupBoxAnalysis.Controls.Add(this.m_labelEffectiveTime);
            this.m_groupBoxAnalysis.Controls.Add(this.m_dynamicCompressionRatioControl);
            this.m_groupBoxAnalysis.Controls.Add(this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow);
            this.m_groupBoxAnalysis.Controls.Add(this.m_buttonResetLevelRating);
            this.m_groupBoxAnalysis.Controls.Add(this.m_checkboxPerformFullMeasurement);
            this.m_groupBoxAnalysis.Controls.Add(this.m_labelPercentiles);
            this.m_groupBoxAnalysis.Controls.Add(this.m_percentileButtonsControl);
            this.m_groupBoxAnalysis.Controls.Add(this.m_checkboxMaxValley);
            resources.ApplyResources(this.m_groupBoxAnalysis, "m_groupBoxAnalysis");
            this.m_groupBoxAnalysis.Name = "m_groupBoxAnalysis";
            this.m_groupBoxAnalysis.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.m_groupBoxAnalysis.TabStop = false;
            // 
            // m_labelEffectiveTime
            // 
            this.m_labelEffectiveTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelEffectiveTime.BorderWidth = 1F;
            resources.ApplyResources(this.m_labelEffectiveTime, "m_labelEffectiveTime");
            this.m_labelEffectiveTime.Name = "m_labelEffectiveTime";
            this.m_labelEffectiveTime.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_dynamicCompressionRatioControl
            // 
            this.m_dynamicCompressionRatioControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_dynamicCompressionRatioControl, "m_dynamicCompressionRatioControl");
            this.m_dynamicCompressionRatioControl.Name = "m_dynamicCompressionRatioControl";
            // 
            // m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow
            // 
            resources.ApplyResources(this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow, "m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow");
            this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.ForeColor = System.Drawing.Color.White;
            this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.Name = "m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow";
            this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.UseVisualStyleBackColor = true;
            this.m_checkboxUseOneThirdOctaveAndOverlappingTimeWindow.CheckedChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // m_buttonResetLevelRating
            // 
            resources.ApplyResources(this.m_buttonResetLevelRating, "m_buttonResetLevelRating");
            this.m_buttonResetLevelRating.ImageTransparentColor = System.Drawing.Color.Empty;
            this.m_buttonResetLevelRating.Name = "m_buttonResetLevelRating";
            this.m_buttonResetLevelRating.Click += new System.EventHandler(this.ResetAnalysisAndPostProcessing);
            // 
            // m_checkboxPerformFullMeasurement
            // 
            resources.ApplyResources(this.m_checkboxPerformFullMeasurement, "m_checkboxPerformFullMeasurement");
            this.m_checkboxPerformFullMeasurement.ForeColor = System.Drawing.Color.White;
            this.m_checkboxPerformFullMeasurement.Name = "m_checkboxPerformFullMeasurement";
            this.m_checkboxPerformFullMeasurement.UseVisualStyleBackColor = true;
            this.m_checkboxPerformFullMeasurement.CheckedChanged += new System.EventHandler(this.OnCheckboxPerformFullMeasurementCheckedChanged);
            // 
            // m_labelPercentiles
            // 
            resources.ApplyResources(this.m_labelPercentiles, "m_labelPercentiles");
            this.m_labelPercentiles.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelPercentiles.BorderWidth = 1F;
            this.m_labelPercentiles.Name = "m_labelPercentiles";
            this.m_labelPercentiles.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_percentileButtonsControl
            // 
            this.m_percentileButtonsControl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_percentileButtonsControl, "m_percentileButtonsControl");
            this.m_percentileButtonsControl.Name = "m_percentileButtonsControl";
            this.m_percentileButtonsControl.Percentiles = ((System.Collections.Generic.List<int>)(resources.GetObject("m_percentileButtonsControl.Percentiles")));
            // 
            // m_checkboxMaxValley
            // 
            resources.ApplyResources(this.m_checkboxMaxValley, "m_checkboxMaxValley");
            this.m_checkboxMaxValley.ForeColor = System.Drawing.Color.White;
            this.m_checkboxMaxValley.Name = "m_checkboxMaxValley";
            this.m_checkboxMaxValley.UseVisualStyleBackColor = true;
            this.m_checkboxMaxValley.CheckedChanged += new System.EventHandler(this.OnCheckBoxMaxValleyCheckedChanged);
            // 
            // m_groupBoxDisplay
            // 
            this.m_groupBoxDisplay.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.m_groupBoxDisplay.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_groupBoxDisplay.Controls.Add(this.m_buttonCustomParams);
            this.m_groupBoxDisplay.Controls.Add(this.m_buttonColorRight);
            this.m_groupBoxDisplay.Controls.Add(this.m_buttonColorLeft);
            this.m_groupBoxDisplay.Controls.Add(this.m_radiobuttonBanana);
            this.m_groupBoxDisplay.Controls.Add(this.m_checkBoxShowSII);
            this.m_groupBoxDisplay.Controls.Add(this.m_radiobuttonDots);
            this.m_groupBoxDisplay.Controls.Add(this.m_checkboxTarget);
            this.m_groupBoxDisplay.Controls.Add(this.m_labelColors);
            this.m_groupBoxDisplay.Controls.Add(this.m_checkboxShowMPO);
            resources.ApplyResources(this.m_groupBoxDisplay, "m_groupBoxDisplay");
            this.m_groupBoxDisplay.Name = "m_groupBoxDisplay";
            this.m_groupBoxDisplay.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.m_groupBoxDisplay.TabStop = false;
            // 
            // m_buttonCustomParams
            // 
            resources.ApplyResources(this.m_buttonCustomParams, "m_buttonCustomParams");
            this.m_buttonCustomParams.ImageTransparentColor = System.Drawing.Color.Empty;
            this.m_buttonCustomParams.Name = "m_buttonCustomParams";
            this.m_buttonCustomParams.Click += new System.EventHandler(this.buttonCustomParamsClicked);
            // 
            // m_buttonColorRight
            // 
            this.m_buttonColorRight.BackColor = System.Drawing.Color.Red;
            this.m_buttonColorRight.Checkable = false;
            resources.ApplyResources(this.m_buttonColorRight, "m_buttonColorRight");
            this.m_buttonColorRight.ForeColor = System.Drawing.Color.Black;
            this.m_buttonColorRight.Name = "m_buttonColorRight";
            this.m_buttonColorRight.UseVisualStyleBackColor = false;
            this.m_buttonColorRight.Click += new System.EventHandler(this.OnButtonColorRightClick);
            // 
            // m_buttonColorLeft
            // 
            this.m_buttonColorLeft.BackColor = System.Drawing.Color.Blue;
            this.m_buttonColorLeft.Checkable = false;
            resources.ApplyResources(this.m_buttonColorLeft, "m_buttonColorLeft");
            this.m_buttonColorLeft.ForeColor = System.Drawing.Color.Black;
            this.m_buttonColorLeft.Name = "m_buttonColorLeft";
            this.m_buttonColorLeft.UseVisualStyleBackColor = false;
            this.m_buttonColorLeft.Click += new System.EventHandler(this.OnButtonColorLeftClick);
            // 
            // m_radiobuttonBanana
            // 
            resources.ApplyResources(this.m_radiobuttonBanana, "m_radiobuttonBanana");
            this.m_radiobuttonBanana.ForeColor = System.Drawing.Color.White;
            this.m_radiobuttonBanana.Name = "m_radiobuttonBanana";
            this.m_radiobuttonBanana.TabStop = true;
            this.m_radiobuttonBanana.UseVisualStyleBackColor = true;
            this.m_radiobuttonBanana.CheckedChanged += new System.EventHandler(this.OnRadioButtonBananaCheckedChanged);
            // 
            // m_checkBoxShowSII
            // 
            resources.ApplyResources(this.m_checkBoxShowSII, "m_checkBoxShowSII");
            this.m_checkBoxShowSII.ForeColor = System.Drawing.Color.White;
            this.m_checkBoxShowSII.Name = "m_checkBoxShowSII";
            this.m_checkBoxShowSII.UseVisualStyleBackColor = true;
            this.m_checkBoxShowSII.CheckedChanged += new System.EventHandler(this.OnCheckBoxShowSIICheckedChanged);
            // 
            // m_radiobuttonDots
            // 
            resources.ApplyResources(this.m_radiobuttonDots, "m_radiobuttonDots");
            this.m_radiobuttonDots.ForeColor = System.Drawing.Color.White;
            this.m_radiobuttonDots.Name = "m_radiobuttonDots";
            this.m_radiobuttonDots.TabStop = true;
            this.m_radiobuttonDots.UseVisualStyleBackColor = true;
            this.m_radiobuttonDots.CheckedChanged += new System.EventHandler(this.OnRadioButtonDotCheckedChanged);
            // 
            // m_checkboxTarget
            // 
            resources.ApplyResources(this.m_checkboxTarget, "m_checkboxTarget");
            this.m_checkboxTarget.ForeColor = System.Drawing.Color.White;
            this.m_checkboxTarget.Name = "m_checkboxTarget";
            this.m_checkboxTarget.UseVisualStyleBackColor = true;
            this.m_checkboxTarget.CheckedChanged += new System.EventHandler(this.OnCheckboxTargetCheckedChanged);
            // 
            // m_labelColors
            // 
            resources.ApplyResources(this.m_labelColors, "m_labelColors");
            this.m_labelColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelColors.BorderWidth = 1F;
            this.m_labelColors.Name = "m_labelColors";
            this.m_labelColors.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_checkboxShowMPO
            // 
            resources.ApplyResources(this.m_checkboxShowMPO, "m_checkboxShowMPO");
            this.m_checkboxShowMPO.ForeColor = System.Drawing.Color.White;
            this.m_checkboxShowMPO.Name = "m_checkboxShowMPO";
            this.m_checkboxShowMPO.UseVisualStyleBackColor = true;
            this.m_checkboxShowMPO.CheckedChanged += new System.EventHandler(this.OnCheckboxShowMPOCheckedChanged);
            // 
            // m_labelStimulus
            // 
            resources.ApplyResources(this.m_labelStimulus, "m_labelStimulus");
            this.m_labelStimulus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelStimulus.BorderWidth = 1F;
            this.m_labelStimulus.Name = "m_labelStimulus";
            this.m_labelStimulus.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_labelInputLevel
            // 
            resources.ApplyResources(this.m_labelInputLevel, "m_labelInputLevel");
            this.m_labelInputLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelInputLevel.BorderWidth = 1F;
            this.m_labelInputLevel.Name = "m_labelInputLevel";
            this.m_labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_scrollbarInputLevel
            // 
            this.m_scrollbarInputLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_scrollbarInputLevel, "m_scrollbarInputLevel");
            this.m_scrollbarInputLevel.ForeColor = System.Drawing.Color.White;
            this.m_scrollbarInputLevel.LargeChange = 5;
            this.m_scrollbarInputLevel.Minimum = 40;
            this.m_scrollbarInputLevel.Name = "m_scrollbarInputLevel";
            this.m_scrollbarInputLevel.TabStop = true;
            this.m_scrollbarInputLevel.Value = 70;
            this.m_scrollbarInputLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScrollBarInputLevelScroll);
            // 
            // m_textTestSetupName
            // 
            this.m_textTestSetupName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.m_textTestSetupName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.m_textTestSetupName, "m_textTestSetupName");
            this.m_textTestSetupName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.m_textTestSetupName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textTestSetupName.Name = "m_textTestSetupName";
            this.m_textTestSetupName.TextBackColor = System.Drawing.SystemColors.Window;
            this.m_textTestSetupName.TextChanged += new System.EventHandler(this.OnErrorProviderTextChanged);
            // 
            // m_labelTestSetupName
            // 
            resources.ApplyResources(this.m_labelTestSetupName, "m_labelTestSetupName");
            this.m_labelTestSetupName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.m_labelTestSetupName.BorderWidth = 1F;
            this.m_labelTestSetupName.Name = "m_labelTestSetupName";
            this.m_labelTestSetupName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_testButtonLeft
            // 
            this.m_testButtonLeft.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.m_testButtonLeft, "m_testButtonLeft");
            this.m_testButtonLeft.ForeColor = System.Drawing.Color.Black;
            this.m_testButtonLeft.Name = "m_testButtonLeft";
            this.m_testButtonLeft.UseVisualStyleBackColor = false;
            // 
            // m_testButtonRight
            // 
            this.m_testButtonRight.BackColor = System.Drawing.Color.Red;
            this.m_testButtonRight.Checkable = false;
            resources.ApplyResources(this.m_testButtonRight, "m_testButtonRight");
            this.m_testButtonRight.ForeColor = System.Drawing.Color.Black;
            this.m_testButtonRight.Name = "m_testButtonRight";
            this.m_testButtonRight.UseVisualStyleBackColor = false;
            // 
            // m_panelMeasurement
            // 
            this.m_panelMeasurement.Controls.Add(this.m_checkBoxSwitchingOnWithTimedOff);
            this.m_panelMeasurement.Controls.Add(this.m_checkboxFMAndAN);
            this.m_panelMeasurement.Controls.Add(this.m_checkboxFMOnly);
            this.m_panelMeasurement.Controls.Add(this.m_labelInputLevel);
            this.m_panelMeasurement.Controls.Add(this.m_scrollbarInputLevel);
            this.m_panelMeasurement.Controls.Add(this.m_labelStimulus);
            this.m_panelMeasurement.Controls.Add(this.m_stimuluslist);
            resources.ApplyResources(this.m_panelMeasurement, "m_panelMeasurement");
            this.m_panelMeasurement.Name = "m_panelMeasurement";
            this.m_panelMeasurement.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // m_checkboxFMAndAN
            // 
            resources.ApplyResources(this.m_checkboxFMAndAN, "m_checkboxFMAndAN");
            this.m_checkboxFMAndAN.ForeColor = System.Drawing.Color.White;
            this.m_checkboxFMAndAN.Name = "m_checkboxFMAndAN";
            this.m_checkboxFMAndAN.UseVisualStyleBackColor = false;
            this.m_checkboxFMAndAN.Click += new System.EventHandler(this.OnFMANCheckedChanged);
            // 
            // m_checkboxFMOnly
            // 
            resources.ApplyResources(this.m_checkboxFMOnly, "m_checkboxFMOnly");
            this.m_checkboxFMOnly.ForeColor = System.Drawing.Color.White;
            this.m_checkboxFMOnly.Name = "m_checkboxFMOnly";
            this.m_checkboxFMOnly.UseVisualStyleBackColor = false;
            this.m_checkboxFMOnly.Click += new System.EventHandler(this.OnFMOnlyCheckedChanged);
            // 
            // m_stimuluslist
            // 
            this.m_stimuluslist.BackColor = System.Drawing.SystemColors.Control;
            this.m_stimuluslist.CustomSoundFile = "";
            this.m_stimuluslist.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.m_stimuluslist, "m_stimuluslist");
            this.m_stimuluslist.FormattingEnabled = true;
            this.m_stimuluslist.Name = "m_stimuluslist";
            this.m_stimuluslist.SelectedStimulus = StimulusType.CustomSound;
            this.m_stimuluslist.SelectionChangeCommitted += new System.EventHandler(this.OnStimulusListSelectionCommitted);
            // 
            // m_toolTip
            // 
            this.m_toolTip.BackColor = System.Drawing.Color.Transparent;
            this.m_toolTip.OwnerDraw = true;
            // 
            // m_checkBoxSwitchingOnWithTimedOff
            // 
            resources.ApplyResources(this.m_checkBoxSwitchingOnWithTimedOff, "m_checkBoxSwitchingOnWithTimedOff");
            this.m_checkBoxSwitchingOnWithTimedOff.ForeColor = System.Drawing.Color.White;
            this.m_checkBoxSwitchingOnWithTimedOff.Name = "m_checkBoxSwitchingOnWithTimedOff";
            this.m_checkBoxSwitchingOnWithTimedOff.UseVisualStyleBackColor = false;
            this.m_checkBoxSwitchingOnWithTimedOff.Click += new System.EventHandler(this.OnSwitchingOnWithTimedOffChanged);
            // 
            // SettingsSpeechMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.m_settingsMenuGroupBoxSettings);
            this.Controls.Add(this.m_panelMeasurement);
            this.Controls.Add(this.m_textTestSetupName);
            this.Controls.Add(this.m_labelTestSetupName);
            this.DoubleBuffered = true;
            this.Name = "SettingsSpeechMap";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SettingsSpeechMap_Load);
            this.m_settingsMenuGroupBoxSettings.ResumeLayout(false);
            this.m_groupBoxParameters.ResumeLayout(false);
            this.m_groupBoxParameters.PerformLayout();
            this.m_groupBoxRecordingMethod.ResumeLayout(false);
            this.m_groupBoxRecordingMethod.PerformLayout();
            this.m_groupBoxAnalysis.ResumeLayout(false);
            this.m_groupBoxAnalysis.PerformLayout();
            this.m_groupBoxDisplay.ResumeLayout(false);
            this.m_groupBoxDisplay.PerformLayout();
            this.m_panelMeasurement.ResumeLayout(false);
            this.m_panelMeasurement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
