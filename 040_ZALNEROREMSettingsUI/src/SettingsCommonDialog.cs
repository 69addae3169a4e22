/*
 * Edits one TestSetupCommon in a WinForms user control: it loads the setup into sliders, check
 * boxes and lists, and writes them back when the user saves. The parameterized constructor stores
 * the setup, fills the recording-method combo, and then calls initializeFaceData, which converts
 * stored values into scrollbar indices through the OctaveFrequencyList, PreconditioningList and
 * SweepDelayList helpers. Each control event updates its label and calls DataChangedEventHandler,
 * which sets dataChanged and raises SettingsChangedEvent. Save reads dataChanged, can ask the user
 * to confirm, and then runs SaveData, which turns the indices back into values on the same setup
 * object. The static recording-method dictionary and the general settings are shared by every
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZALNERO.REM.SettingsData;
using REMCommon;
using ZALNERO.REM.MainLogic.FeatureAvailability;
using System.Diagnostics;
using ZenveNo.UI;
using Button = ZenveNo.UI.Button;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
    public partial class SettingsCommonDialog : UserControl
    {
        // This version of the panel has no separate results and display panels; the combined
        // test's panel hides these, which changes nothing shown.
        internal readonly System.Windows.Forms.Panel panelResults = new System.Windows.Forms.Panel();
        internal readonly System.Windows.Forms.Panel panelDisplay = new System.Windows.Forms.Panel();
        // Variables
        private static readonly Dictionary<string, RecordingMethod> RecordingMethodDictionary = new Dictionary<string, RecordingMethod>();
        /// <summary>
        /// Current TestSetupCommon.
        /// </summary>
        private TestSetupCommon testSetupCommon;
        /// <summary>
        /// DataChanged indicates that the data changed.
        /// </summary>
        private bool dataChanged;
        /// <summary>
        /// Combo index the user last committed, or -1 if there is none yet. prog_clickj passes it
        /// to ShowRecordingScanningList when the stimulus changes, so a narrowband list can get
        /// back the user's earlier choice.
        /// </summary>
        private int savedResolution = -1;
        /// <summary>
        /// Taken from the constructor's temp argument. It makes the test name read-only and, for
        /// immittance tests, disables the predicted-curve check box.
        /// </summary>
        private readonly bool isReadonly;
        /// <summary>
        /// Taken from the constructor's showAdvancedSettings argument. The Load handler collapses
        /// the settings menu box when this is false.
        /// </summary>
        private readonly bool showFitting = true;
        /// <summary>
        /// Assigned once in the static constructor. It supplies the default and the maximum sweep
        /// resolution for the narrowband resolution list.
        /// </summary>
        private static readonly SettingsData.GeneralSettings GeneralSettings;
        /// <summary>
        /// Set from FeatureAvailability.FMAvailable, not from the constructor argument of the same
        /// name. When false, UpdateFMAvailable hides the three intensity booster check boxes.
        /// </summary>
        private readonly bool showAdvancedSettings;
        
        #region Events

        /// <summary>
        /// Settings Changed Event.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;

        #endregion Events

        #region Constructor and generic Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        static SettingsCommonDialog()
        {
            // Maps each display text to its RecordingMethod. GetRecordingMethodString and
            // GetRecordingMethod search it in both directions. Dictionary.Add throws if two of
            // these resource texts are equal, and that would make the type initializer fail.
            RecordingMethodDictionary.Add(Properties.Resource.textOff, RecordingMethod.None);
            RecordingMethodDictionary.Add(Properties.Resource.textOctave3, RecordingMethod.OneThird);
            RecordingMethodDictionary.Add(Properties.Resource.textOctave6, RecordingMethod.SixthOctave);
            RecordingMethodDictionary.Add(Properties.Resource.textOctave12, RecordingMethod.TwelfthOctave);
            RecordingMethodDictionary.Add(Properties.Resource.textOctave24, RecordingMethod.TwentyFourthOctave);

            // Read once for the whole lifetime of the type, so every dialog instance shares the
            // same settings object.
            GeneralSettings = SettingsData.GeneralSettings.Instance;
        }

        /// <summary>
        /// Sets the two fields to their initial values again and builds the child controls. It does
        /// not set testSetupCommon, so on this path nothing loads data into the controls.
        /// </summary>
        public SettingsCommonDialog()
        {
            savedResolution = -1;
            showFitting = true;
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingsCommonDialog(TestSetup testSetupCommon, bool temp, bool showAdvancedSettings
                 , FeatureAvailability featureAvailability) : this()
        {
            // Two different sources: the fitting/menu flag comes from the argument, while the FM
            // booster flag comes from feature availability.
            showFitting = showAdvancedSettings;
            this.showAdvancedSettings = featureAvailability.FMAvailable;
            this.isReadonly = temp;
            // The cast throws InvalidCastException if the setup passed in is not a
            // TestSetupCommon.
            this.testSetupCommon = (TestSetupCommon)testSetupCommon;
            // Must run before initializeFaceData. That method selects a combo item by text and
            // takes the scrollbar step sizes from the combo's SelectedIndex.
            InitializeRecordingMethodList();

            initializeFaceData();
            // Subscribed only after the data is loaded, so change notices that these child
            // controls raise during loading do not reach these handlers.
            percentileButtons.SettingsChangedEvent += new TestSetupChangeddelegate(percentileButtons1_SettingsChangedEvent);
            dynamicCompressionRatioControl1.SettingsChangedEvent += new TestSetupChangeddelegate(dcrControl_SettingsChangedEvent);
            // One feature flag sets the visibility of all four dynamic-compression and
            // one-third-octave controls together.
            labelDCR.Visible = buttonDCR.Visible = checkBoxUseOneThird.Visible = dynamicCompressionRatioControl1.Visible = featureAvailability.OneThirdOctaveAndOverlappingWindowsSupported;
        }

        /// <summary>
        /// Validate Data.
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            // Leere Testnamen sind nicht erlaubt. Wenn TestName leer, dann return.
            if (textBoxTestName.Text.Length <= 0)
            {
                // Only a length of zero is rejected; a name made only of spaces passes. Focus is
                // moved back to the name box so the user can correct it.
                MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                    Properties.Resource.textCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                textBoxTestName.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Save the data and return true if successfull.
        /// </summary>
        /// <param name="askUser"></param>

        public bool Save(bool askUser)
        {
            // Wir haben Änderungen, daher speichern anbieten.
            if (dataChanged)
            {
                // Defaults to Yes so that, when askUser is false, changed data is saved without a
                // prompt.
                DialogResult result = DialogResult.Yes;
                if (askUser)
                {
                    // Yes saves, No discards the change flag, and Cancel keeps the user in the
                    // dialog. Any other result falls through to the final return of true.
                    result = MessageBox.Show(Properties.Resource.textSaveChanges,
                        Properties.Resource.textCaption,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }

                // Stupste auf "Ja", daher zu verarbeitende Daten einlesen, verarbeiten und speichern, weiter im Programm.
                if (result == DialogResult.Yes)
                {
                    // The same empty-name check as ValidateData. It returns false before SaveData,
                    // so nothing is written to the setup.
                    if (textBoxTestName.Text.Length <= 0)
                    {
                        MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                            Properties.Resource.textCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);

                        textBoxTestName.Focus();
                        return false;
                    }
                    // Copies every control value into testSetupCommon. dataChanged is not cleared
                    // here.
                    SaveData();
                    return true;
                }
                // Stupste auf "Nein", daher Änderungen verwerfen, weiter im Programm.
                else if (result == DialogResult.No)
                {
                    // Only the flag is cleared. The controls keep the edited values and
                    // testSetupCommon stays as it was.
                    dataChanged = false;
                    // Rücksprung nach Verwerfung.
                    return true;
                }
                // Stupste auf "Abbruch", daher wieder zurück zum Hauptmenu.
                else if (result == DialogResult.Cancel)
                {
                    // Returning false tells the caller not to go on. The flag stays set, so the
                    // next Save asks again.
                    return false;
                }
            }
            // Nothing changed, or the prompt returned something other than Yes, No or Cancel.
            return true;
        }

        #endregion Constructor and generic Methods

        #region get and set Methods

        /// <summary>
        /// Gets or Sets the start frequency.
        /// </summary>
        public int StartFrequency
        {
            // Returns the scrollbar index (16 to 176), not a frequency in Hz. SaveData turns it
            // into Hz with OctaveFrequencyList.GetFrequency.
            get { return scrollBarStartFreq.Value; }
        }

        /// <summary>
        /// Gets or Sets the stop frequency.
        /// </summary>
        public int StopFrequency
        {
            get { return scrollBarStopFreq.Value; }
        }

        /// <summary>
        /// Gets or Sets the sweep delay.
        /// </summary>
        public int SweepDelay
        {
            // An index into SweepDelayList (0 to 108), not the delay itself.
            get { return scrollBarDelay.Value; }
        }

        /// <summary>
        /// Gets or Sets the stimulus type.
        /// </summary>
        public StimulusType StimulusType
        {
            // Reads the live selection of the stimulus list, which can differ from the stored
            // setup until SaveData runs.
            get { return stimulusList.SelectedStimulus; }
        }

        /// <summary>
        /// Gets or Sets the preconditioning time.
        /// </summary>
        public int Preconditioning
        {
            // An index into PreconditioningList (0 to 120), not a time value.
            get { return scrollBarPreconditioning.Value; }
        }

        /// <summary>
        /// Gets or Sets the recording method.
        /// </summary>
        public RecordingMethod RecordingMethod
        {
            // This getter also writes the result into testSetupCommon.RecordingMethod as a side
            // effect.
            get
            {
                // The narrowband list has no Off entry, so its index 0 is the third-octave text.
                // Adding 1 moves it to the broadband numbering, where index 1 is the third-octave
                // text. For example, narrowband index 2 gives the same value as broadband index 3.
                if (REMUtility.RecordingType(stimulusList.SelectedStimulus) == RecordingType.Narrowband)
                {
                    return testSetupCommon.RecordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1);
                }
                else
                {
                    return testSetupCommon.RecordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Gets or Sets the Sound File Name.
        /// </summary>
        public string SoundFileName
        {
            // Goes straight to the setup object and bypasses stimulusList.CustomSoundFile, which
            // SaveData later copies over it.
            get { return testSetupCommon.SoundFileName; }
            set { testSetupCommon.SoundFileName = value; }
        }

        /// <summary>
        /// Hides the display group box containing the colours and the graphs.
        /// </summary>
        public bool HideDisplayGroupBox
        {
            // Setter only. It shows or hides both display group boxes together.
            set
            {
                if (value == true)
                {
                    groupBoxDisplayOptions.Visible = false;
                    groupBoxDisplayOptionsLeft.Visible = false;
                }
                else
                {
                    groupBoxDisplayOptions.Visible = true;
                    groupBoxDisplayOptionsLeft.Visible = true;
                }
            }
        }

        /// <summary>
        /// Linear search by value. It returns an empty string when no entry has that method, which
        /// then matches no combo item.
        /// </summary>
        internal static string GetRecordingMethodString(RecordingMethod method)
        {
            foreach (KeyValuePair<string, RecordingMethod> keyValue in RecordingMethodDictionary)
            {
                if (keyValue.Value == method)
                    return keyValue.Key;
            }
            return "";
        }

        /// <summary>
        /// Exact, case-sensitive text match. Any unknown text falls back to TwelfthOctave.
        /// </summary>
        internal static RecordingMethod GetRecordingMethod(string methodString)
        {
            foreach (KeyValuePair<string, RecordingMethod> keyValue in RecordingMethodDictionary)
            {
                if (keyValue.Key == methodString)
                    return keyValue.Value;
            }            
            return RecordingMethod.TwelfthOctave;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Refills the given combo with the resolutions allowed by
        /// GeneralSettings.MaximumSweepResolution.
        /// </summary>
        internal static void ShowRecordingScanningList(Common.UI.ComboBox resolutionList, int oldIndex)
        {
            resolutionList.Items.Clear();
            foreach (String item in GetRecordingScanningList())
            {
                resolutionList.Items.Add(item);
            }
            // Keeps the earlier selection only if it is still inside the new, possibly shorter,
            // list. For example, oldIndex 3 is dropped when the maximum is twelfth octave, because
            // that list has 3 entries.
            if (oldIndex != -1 && oldIndex < resolutionList.Items.Count)
            {
                resolutionList.SelectedIndex = oldIndex;
            }
            else
            {
                // Minus one because this list starts at the third-octave entry, matching the +1
                // offset used by the RecordingMethod getter.
                resolutionList.SelectedIndex = (int)GeneralSettings.DefaultSweepResolution - 1;
            }
            resolutionList.Enabled = true;
        }

        /// <summary>
        /// This Sub loads the data from database and fills in the controls.
        /// </summary>
        private void initializeFaceData()
        {
            // Gives the input panel a translucent green (alpha 60).
            panelInput.BackColor = Color.FromArgb(60, Colors.GreenDark);

            // Read-only setups get a stronger tint (alpha 120) on the settings menu box.
            if (testSetupCommon.Readonly)
            {
                menuGroupBoxMicrophoneSettings.BackColor = Color.FromArgb(120, Common.UI.Colors.GreenDark);
            }

            // These helper lists convert between scrollbar indices and real values, in both
            // directions.
            OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
            PreconditioningList preconditioningList = new PreconditioningList();
            SweepDelayList sweepDelayList = new SweepDelayList();

            // Control visibility depends on the test type. Audiometric tests show display options
            // and boosters. Immittance tests hide display options and disable the microphone
            // group. Every other type hides both display boxes, and distortion-product audiograms
            // also hide the instruction and continuous check boxes.
            if (testSetupCommon.TestType != REMTestType.ImmittanceTest)
            {
                if (testSetupCommon.TestType == REMTestType.AudiometricMeasurements)
                {
                    groupBoxDisplayOptions.Visible = true;
                    // UpdateFMAvailable can still hide these three boosters again when the FM
                    // feature is not available.
                    checkBoxUseIntensityBooster.Visible = true;
                    checkBoxUseIntensityBooster2.Visible = true;
                    checkBoxUseIntensityBooster3.Visible = true;

                }
                else
                {
                    // The sweep options box is then widened to the width of groupBox1, because the
                    // display boxes beside it are hidden.
                    groupBoxDisplayOptions.Visible = false;
                    groupBoxDisplayOptionsLeft.Visible = false;

                    //centering
                    groupBoxSweepOptions1.Width = groupBox1.Width;

                    if (testSetupCommon.TestType == REMTestType.DistortionProductAudiogram)
                    {
                        groupBoxMicrophoneSettings.Enabled = false;
                        checkBoxInformationBeforeTest.Visible = false;
                        checkBoxContinuous.Visible = false;
                    }
                }
            }
            else
            {
                this.groupBoxDisplayOptions.Visible = false;
                this.groupBoxMicrophoneSettings.Enabled = false;
                // Read-only immittance setups also lock the predicted-curve check box, since it is
                // the only display option left visible.
                if (isReadonly)
                {
                    this.checkBoxShowPredictedCurve.Enabled = false;
                }
            }

            // Cleared before refilling, so the list does not keep rows from earlier content.
            listViewInputs.Items.Clear();

            stimulusList.Initialize();
            stimulusList.TestType = testSetupCommon.TestType;
            stimulusList.CustomSoundFile = testSetupCommon.SoundFileName;

            // Wenn noch kein TestName gesetzt, dann wird der aktuelle SessionName genommen,
            // denn es wird ein neuer Test angelegt, für ein schon existierendes Subject.
            if (testSetupCommon.TestName == null || testSetupCommon.TestName.Length <= 0)
            {
                // A new setup gets the default name in both the setup and the text box. The
                // TextChanged event this raises sets dataChanged, which the reset near the end of
                // this method clears. The other controls keep their designer defaults, such as
                // input 70, start index 16 and stop index 176.
                testSetupCommon.TestName = textBoxTestName.Text = Properties.Resource.textInput_Output;
            }
            // Wenn TestName gesetzt, dann die vorhandenen Daten einlesen.
            else
            {
                // Existing setup: every stored value is read back into the controls below.
                textBoxTestName.Text = testSetupCommon.TestName;

                if (isReadonly)
                {
                    textBoxTestName.ReadOnly = true;
                }

                stimulusList.SelectedStimulus = testSetupCommon.StimulusType;
                // FindString matches the first item that starts with the file name, ignoring case.
                // If no item matches, the list falls back to its first entry.
                if (testSetupCommon.StimulusType == StimulusType.CustomSound && testSetupCommon.SoundFileName != null)
                {
                    if (stimulusList.FindString(testSetupCommon.SoundFileName) != -1)
                    {
                        stimulusList.SelectedIndex = stimulusList.FindString(testSetupCommon.SoundFileName);
                    }
                    else
                        stimulusList.SelectedIndex = 0;
                }

                // Following line added because infrequently the control object hadn't had its
                // range properties set before it was being loaded with data.
                this.scrollBarInput.Value = testSetupCommon.InputLevel[0];
                // The list is filled only for two or more levels. With one level it stays empty,
                // and SaveData then takes the level from the scrollbar.
                if (testSetupCommon.InputLevel.Count > 1)
                {
                    // For levels [65, 75, 80] the rows read primary : 65 dB, then 2 : 75 dB, then
                    // 3 : 80 dB. Each Tag holds the plain number as text, and SaveData parses it
                    // back.
                    for (int i = 0; i < testSetupCommon.InputLevel.Count; i++)
                    {
                        if (listViewInputs.Items.Count == 0)
                        {
                            listViewInputs.Items.Add(Properties.Resource.textPrimary + "\t:\t" +
                                testSetupCommon.InputLevel[i].ToString() + "\t" + Properties.Resource.textdB);
                        }
                        else
                        {
                            listViewInputs.Items.Add(
                              (listViewInputs.Items.Count + 1).ToString() + "\t:\t" +
                              testSetupCommon.InputLevel[i].ToString() + "\t" + Properties.Resource.textdB);
                        }
                        listViewInputs.Items[i].Tag = testSetupCommon.InputLevel[i].ToString();
                    }
                }
                // Setting Checked from code does not raise the Click handlers that make the boxes
                // exclusive, so exactly one box is checked per mode. Normal checks none, and any
                // unlisted mode throws.
                switch (testSetupCommon.FMMode)
                {
                    case FMMode.Fitting:
                        checkBoxUseIntensityBooster.Checked =  true;
                        break;
                    case FMMode.FittingClinical:
                        checkBoxUseIntensityBooster2.Checked = true;
                        break;
                    case FMMode.FittingNearClinical:
                        checkBoxUseIntensityBooster3.Checked = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                    case FMMode.Normal:
                        break;
                }
                // If booster one or two is now checked, this locks the input scrollbar and
                // overwrites it with that mode's level.
                UpdateFMAvailable();
                // Stored frequencies are turned into scrollbar indices.
                scrollBarStartFreq.Value = octaveFrequencyList.GetIndexForFrequency(testSetupCommon.StartFreq);
                scrollBarStopFreq.Value = octaveFrequencyList.GetIndexForFrequency(testSetupCommon.StopFreq);

                // Step sizes from the stored method. Lines further down overwrite them once the
                // combo selection is known.
                scrollBarStartFreq.LargeChange = octaveFrequencyList.GetOctavestep(testSetupCommon.RecordingMethod);
                scrollBarStartFreq.SmallChange = octaveFrequencyList.GetOctavestep(testSetupCommon.RecordingMethod);
                scrollBarStopFreq.LargeChange = octaveFrequencyList.GetOctavestep(testSetupCommon.RecordingMethod);
                scrollBarStopFreq.SmallChange = octaveFrequencyList.GetOctavestep(testSetupCommon.RecordingMethod);
                scrollBarPreconditioning.Value = preconditioningList.GetIndexForPreconditioning(testSetupCommon.Preconditioning);
                checkBoxContinuous.Checked = testSetupCommon.Continuous;
                checkBoxShowPredictedCurve.Checked = testSetupCommon.ShowPredictedCurve;
                checkBoxHideTarget.Checked = testSetupCommon.HideTarget;
                checkBoxHideMPO.Checked = testSetupCommon.HideMPO;

                scrollBarDelay.Value = sweepDelayList.GetIndexForSweepDelay(testSetupCommon.SweepDelay);
                // Selects the stored method's text. This works only if that text is in the list
                // that InitializeRecordingMethodList built.
                comboBoxRecordingMethod.SelectedItem = GetRecordingMethodString(testSetupCommon.RecordingMethod);
                // Recomputes the steps from the combo selection, with the same +1 offset that the
                // frequency scroll handlers use.
                scrollBarStartFreq.LargeChange = octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
                scrollBarStartFreq.SmallChange = octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
                scrollBarStopFreq.LargeChange = octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
                scrollBarStopFreq.SmallChange = octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));


                // Load new display options
                scrollBarSmoothingLevel.Value = testSetupCommon.SmoothingIndex;
                // Colours are stored as ARGB integers. button2 holds the right colour and button3
                // the left, and SaveData writes them back in the same pairing.
                checkBoxInformationBeforeTest.Checked = testSetupCommon.ShowInstructions;
                button2.BackColor = Color.FromArgb(testSetupCommon.ColorRight);
                button3.BackColor = Color.FromArgb(testSetupCommon.ColorLeft);


                // Percentile Analysis
                var showPeaksAndValleys = testSetupCommon.PercentileAnalysisSettings.ShowPeaksAndValleys;
                // If this changes the check state, CheckedChanged runs
                // checkBoxShowPeaks1_CheckedChanged, which enables or disables the percentile
                // controls.
                checkBoxShowPeaks.Checked = showPeaksAndValleys;
                // With peaks and valleys on, the stored percentiles are not loaded and the buttons
                // keep their resource default.
                if (!showPeaksAndValleys)
                    percentileButtons.Percentiles = testSetupCommon.PercentileAnalysisSettings.Percentiles;
                // The compression-ratio combos are rebuilt from the current percentiles before
                // their indices are set, so the indices refer to this list.
                dynamicCompressionRatioControl1.UpdateComboBoxes(percentileButtons.Percentiles);
                dynamicCompressionRatioControl1.SetShowDynamicCompressionRatio(testSetupCommon.PercentileAnalysisSettings.ShowDynamicCompressionRatio);
                // The lower and upper percentile indices are restored only when the ratio is
                // shown. Otherwise the control keeps its own defaults.
                if (testSetupCommon.PercentileAnalysisSettings.ShowDynamicCompressionRatio)
                {
                    dynamicCompressionRatioControl1.SetLowRatioLevelAsIndex(testSetupCommon.PercentileAnalysisSettings.DynamicCompressionRatioLowerPercentileIndex);
                    dynamicCompressionRatioControl1.SetHighRatioLevelAsIndex(testSetupCommon.PercentileAnalysisSettings.DynamicCompressionRatioUpperPercentileIndex);
                }
                checkBoxUseOneThird.Checked = testSetupCommon.PercentileAnalysisSettings.UseOnThirdOctaveAndOtherTimeWindow;
                // The ratio control is usable only when peaks are off and one-third octave is
                // checked. The same rule appears in checkBoxShowPeaks1_CheckedChanged and
                // checkBoxUseOneThird_CheckedChanged.
                if (!showPeaksAndValleys)
                    dynamicCompressionRatioControl1.Enabled = checkBoxUseOneThird.Checked;
                else
                    dynamicCompressionRatioControl1.Enabled = false;
                checkBoxAnalyseAllWindow.Checked =
                    testSetupCommon.PercentileAnalysisSettings.AnalyseFullMeasurement;

            }

            // The labels are built from the scrollbar values in both branches, so a new setup
            // shows labels for the designer defaults.
            labelInputLevel.Text = string.Format(Properties.Resource.textInputLevel, scrollBarInput.Value.ToString());
            labelStartFreq.Text = string.Format(Properties.Resource.textStartFrequency, octaveFrequencyList.GetFrequency(scrollBarStartFreq.Value));
            labelStopFreq.Text = string.Format(Properties.Resource.textStopFrequency, octaveFrequencyList.GetFrequency(scrollBarStopFreq.Value));
            // Indices below 37 are shown with the plain preconditioning format. From 37 on, the
            // seconds format is used with the value divided by 1000.
            if (scrollBarPreconditioning.Value < 37)
            {
                labelPreconditioning.Text = string.Format(Properties.Resource.textPreconditioning,
                  preconditioningList.GetPreconditioning(scrollBarPreconditioning.Value));
            }
            else
            {
                labelPreconditioning.Text = string.Format(Properties.Resource.textPreconditioningSeconds,
                  preconditioningList.GetPreconditioning(scrollBarPreconditioning.Value) / 1000);
            }
            // From index 100 on, the delay is shown in seconds with the invariant culture, so 1500
            // shows as 1.5 with a point in every locale.
            if (scrollBarDelay.Value < 100)
            {
                labelDelay.Text = string.Format(Properties.Resource.textSweepDelay, sweepDelayList.GetSweepDelay(scrollBarDelay.Value));
            }
            else
            {
                double value = sweepDelayList.GetSweepDelay(scrollBarDelay.Value) / 1000.0;
                labelDelay.Text = string.Format(Properties.Resource.textSweepDelaySeconds,
                  value.ToString(NumberFormatInfo.InvariantInfo));
            }
            // Runs for new setups too. The scrollbar accepts 1 to 1200. From 60 seconds up the
            // steps become 60 and 30, which GetTimeString uses to tell the coarse mode from the
            // fine one.
            scrollBarMeasurementTime.Value = testSetupCommon.MeasurementTime;
            if (testSetupCommon.MeasurementTime >= 60)
            {
                scrollBarMeasurementTime.LargeChange = 60;
                scrollBarMeasurementTime.SmallChange = 30;
            }
            // An old time of 0 means that, if GetTimeString moves up from the fine mode, it lands
            // on 60 rather than 90.
            labelMeasurementTime.Text = GetTimeString(scrollBarMeasurementTime.Value, 0);
            scrollBarSmoothingLevel.Value = testSetupCommon.SmoothingIndex;
            // Level 0 is shown as the off text instead of the number 0.
            if (scrollBarSmoothingLevel.Value == 0)
            {
                labelSmoothingLevel.Text = string.Format(Properties.Resource.textSmoothingIndex,
                  Properties.Resource.textOff);
            }
            else
            {
                labelSmoothingLevel.Text = string.Format(Properties.Resource.textSmoothingIndex,
                  scrollBarSmoothingLevel.Value.ToString());
            }
            checkBoxViewAsGain.Checked = testSetupCommon.ViewAsGain;

            // An value may have been updated during this routine - we don't want this noted
            dataChanged = false;
            // Applied again here because new setups skip the else branch above, where the same
            // lock is set.
            if (isReadonly)
            {
                textBoxTestName.ReadOnly = true;
            }
            // Runs after the dataChanged reset. If a booster locks the input level, the call into
            // scrollBarInput_Scroll leaves dataChanged true and raises SettingsChangedEvent for
            // any handler attached.
            UpdateFMAvailable();
        }

        /// <summary>
        /// Fills the recording method list according to the stimulus of the test setup.
        /// </summary>
        private void InitializeRecordingMethodList()
        {
            // Narrowband stimuli get the resolution list limited by the maximum sweep resolution.
            // Other stimuli get all five weighting entries, including Off, with third octave
            // (index 1) preselected.
            if (REMUtility.RecordingType(testSetupCommon.StimulusType) == RecordingType.Narrowband)
            {
                ShowRecordingScanningList(comboBoxRecordingMethod, -1);
                labelWeightedRes.Text = REMCommon.Properties.Resource.textResolution;
            }
            else
            {
                comboBoxRecordingMethod.Items.Clear();
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOff);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave3);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave6);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave12);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave24);
                comboBoxRecordingMethod.SelectedIndex = 1;
                comboBoxRecordingMethod.Enabled = true;
                labelWeightedRes.Text = Properties.Resource.textWeighted;
            }
            // Then tries to select the stored method's text. If that text is not in the list, the
            // preselected index stays.
            comboBoxRecordingMethod.SelectedItem = GetRecordingMethodString(testSetupCommon.RecordingMethod);
        }

        private void UpdateFMAvailable()
        {
            // Without the FM feature the boxes are hidden, and the input scrollbar's enabled state
            // is left as it is.
            if (!showAdvancedSettings)
            {
                checkBoxUseIntensityBooster3.Visible = checkBoxUseIntensityBooster2.Visible = checkBoxUseIntensityBooster.Visible = false;
            }
            else
            {

                // Only booster one and booster two lock the input level. Booster three leaves the
                // scrollbar free.
                scrollBarInput.Enabled = !(checkBoxUseIntensityBooster2.Checked || checkBoxUseIntensityBooster.Checked);
                if (!scrollBarInput.Enabled)
                {
                    FMMode fmMode;
                    if (checkBoxUseIntensityBooster2.Checked)
                        fmMode = FMMode.FittingClinical;
                    else
                        fmMode = FMMode.Fitting;

                    // The scrollbar takes the fixed level of the locking mode. The scroll handler
                    // is then called directly, with a null sender, so the label updates and the
                    // change is recorded.
                    scrollBarInput.Value = fmMode.InputLevel();
                    ScrollEventArgs scrollEventArgs = new ScrollEventArgs(ScrollEventType.First, fmMode.InputLevel());
                    scrollBarInput_Scroll(null, scrollEventArgs);
                }
            }
        }

        /// <summary>
        /// Stores the values of the controls in the test setup.
        /// </summary>
        private void SaveData()
        {
            // New helper lists do the reverse mapping, from scrollbar index to real value.
            OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
            PreconditioningList preconditioningList = new PreconditioningList();
            SweepDelayList sweepDelayList = new SweepDelayList();

            testSetupCommon.TestName = textBoxTestName.Text;
            List<int> inputLevel = new List<int>();
            // Every list row's Tag is parsed back into an int. If the list is empty, the single
            // scrollbar level is used.
            if (listViewInputs.Items.Count > 0)
            {
                for (int i = 0; i < listViewInputs.Items.Count; i++)
                {
                    inputLevel.Add(int.Parse(listViewInputs.Items[i].Tag.ToString()));
                }
            }
            else
            {
                inputLevel.Add(scrollBarInput.Value);
            }
            testSetupCommon.InputLevel = inputLevel;

            // The later checks override the earlier ones, so if several boxes were checked the
            // order of precedence is booster3, then booster, then booster2. For example, booster2
            // and booster3 both checked store FittingNearClinical.
            FMMode fMMode = FMMode.Normal;
            if (checkBoxUseIntensityBooster2.Checked)
                fMMode = FMMode.FittingClinical;
            if (checkBoxUseIntensityBooster.Checked)
                fMMode = FMMode.Fitting;
            if (checkBoxUseIntensityBooster3.Checked)
            {
                fMMode = FMMode.FittingNearClinical;
            }

            testSetupCommon.FMMode = fMMode;
            testSetupCommon.StimulusType = stimulusList.SelectedStimulus;
            // The list's custom file replaces anything set earlier through the SoundFileName
            // property.
            testSetupCommon.SoundFileName = stimulusList.CustomSoundFile;
            // Scrollbar indices are turned back into frequencies, so index 16 stores
            // OctaveFrequencyList.GetFrequency(16).
            testSetupCommon.StartFreq = octaveFrequencyList.GetFrequency(scrollBarStartFreq.Value);
            testSetupCommon.StopFreq = octaveFrequencyList.GetFrequency(scrollBarStopFreq.Value);
            testSetupCommon.Preconditioning = preconditioningList.GetPreconditioning(scrollBarPreconditioning.Value);
            testSetupCommon.Continuous = checkBoxContinuous.Checked;
            testSetupCommon.SweepDelay = sweepDelayList.GetSweepDelay(scrollBarDelay.Value);
            // Same index mapping as the RecordingMethod getter: +1 for the narrowband list, none
            // for the broadband list.
            if (REMUtility.RecordingType(stimulusList.SelectedStimulus) == RecordingType.Narrowband)
            {
                testSetupCommon.RecordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1);
            }
            else
            {
                testSetupCommon.RecordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex);
            }
            testSetupCommon.SmoothingIndex = scrollBarSmoothingLevel.Value;
            testSetupCommon.MeasurementTime = scrollBarMeasurementTime.Value;
            testSetupCommon.ShowInstructions = checkBoxInformationBeforeTest.Checked;

            //Display Settings
            testSetupCommon.ColorLeft = button3.BackColor.ToArgb();
            testSetupCommon.ColorRight = button2.BackColor.ToArgb();

            testSetupCommon.ShowPredictedCurve = checkBoxShowPredictedCurve.Checked;
            testSetupCommon.HideTarget = checkBoxHideTarget.Checked;
            testSetupCommon.HideMPO = checkBoxHideMPO.Checked;


            testSetupCommon.ViewAsGain = checkBoxViewAsGain.Checked;

            var showPeaksAndValleys = checkBoxShowPeaks.Checked;
            testSetupCommon.PercentileAnalysisSettings.ShowPeaksAndValleys = showPeaksAndValleys;
            // With peaks and valleys on, the percentile list stored in the setup is kept
            // unchanged.
            if (!showPeaksAndValleys)
                testSetupCommon.PercentileAnalysisSettings.Percentiles = percentileButtons.Percentiles;
            testSetupCommon.PercentileAnalysisSettings.ShowDynamicCompressionRatio = dynamicCompressionRatioControl1.GetShowDynamicCompressionRatio();
            // The lower and upper indices are written only while the ratio is shown, so the
            // earlier values are kept otherwise.
            if (dynamicCompressionRatioControl1.GetShowDynamicCompressionRatio())
            {
                testSetupCommon.PercentileAnalysisSettings.DynamicCompressionRatioLowerPercentileIndex = dynamicCompressionRatioControl1.GetLowRatioLevelAsIndexInList();
                testSetupCommon.PercentileAnalysisSettings.DynamicCompressionRatioUpperPercentileIndex = dynamicCompressionRatioControl1.GetHighRatioLevelAsIndexInList();
            }
            testSetupCommon.PercentileAnalysisSettings.UseOnThirdOctaveAndOtherTimeWindow =
                checkBoxUseOneThird.Checked;
            testSetupCommon.PercentileAnalysisSettings.AnalyseFullMeasurement = checkBoxAnalyseAllWindow.Checked;
        }


        /// <summary>
        /// DataChangedEventHandler
        /// </summary>
        private void DataChangedEventHandler()
        {
            // Every user edit ends here. The flag drives Save's prompt, and the event tells the
            // owner at once.
            dataChanged = true;
            if (this.SettingsChangedEvent != null)
            {
                this.SettingsChangedEvent();
            }
        }
        /// <summary>
        /// Time in sec if time &lt; 60 sec, otherwise in minutes.
        /// </summary>
        private string GetTimeString(int time, int oldTime)
        {
            String timeString;
            // Leaving the coarse mode: a value below 60 while the steps are still 60 and 30 snaps
            // to 55 and goes back to steps of 5 and 1. For example, 60 minus a small step of 30
            // gives 30, which becomes 55.
            if (time < 60 && scrollBarMeasurementTime.LargeChange >= 60)
            {
                time = 55;
                scrollBarMeasurementTime.LargeChange = 5;
                scrollBarMeasurementTime.SmallChange = 1;
                scrollBarMeasurementTime.Value = 55;
            }
            else if (time > 60 && scrollBarMeasurementTime.SmallChange == 1)
            {
                // Entering the coarse mode from the fine one: coming from below 60 lands on 60,
                // otherwise on 90. For example, 58 plus 5 gives 63 and then 60, while 60 plus 1
                // gives 61 and then 90.
                if (oldTime < 60)
                {
                    time = 60;
                }
                else
                {
                    time = 90;
                }
                scrollBarMeasurementTime.Value = time;
                scrollBarMeasurementTime.LargeChange = 60;
                scrollBarMeasurementTime.SmallChange = 30;
            }

            // Below 60 the time is shown in seconds.
            if (time < 60)
            {
                timeString = string.Format(Properties.Resource.textMeasurementTimeInSec, time.ToString());
            }
            else if (time < 300)
            {
                // From 60 up to 299 seconds the time is rounded to the nearest half minute. For
                // 135, min 2 and sec 15 show 2 min 30. For 170, sec 50 rounds up to 3 min. For
                // 130, sec 10 shows 2 min.
                int min = time / 60;
                int sec = time - min * 60;
                int modSec = 0;
                if (sec < 15)
                {
                    modSec = 0;
                }
                else if (sec < 45)
                {
                    modSec = 30;
                }
                else
                {
                    min++;
                }
                if (modSec != 0)
                {
                    timeString = string.Format(Properties.Resource.textMeasurementTimeMinSec,
                      min.ToString(), modSec.ToString());
                }
                else
                {
                    timeString = string.Format(Properties.Resource.textMeasurementTimeInMin,
                      min.ToString());
                }
            }
            else
            {
                // From 300 seconds on the time is rounded to the nearest minute, so 330 (sec 30)
                // shows 6 min and 329 shows 5 min.
                int min = time / 60;
                int sec = time - min * 60;
                if (sec >= 30)
                {
                    min++;
                }
                timeString = string.Format(Properties.Resource.textMeasurementTimeInMin,
                  min.ToString());
            }
            return timeString;
        }

        /// <summary>
        /// Data to display in the listbox.
        /// </summary>
        private static IEnumerable<String> GetRecordingScanningList()
        {
            // Entries are yielded from third octave up to the configured maximum, in order from
            // coarse to fine. Any maximum not listed yields no entries at all.
            switch (GeneralSettings.MaximumSweepResolution)
            {
                case RecordingMethod.SixthOctave:
                    yield return Properties.Resource.textOctave3;
                    yield return Properties.Resource.textOctave6;
                    break;
                case RecordingMethod.TwelfthOctave:
                    yield return Properties.Resource.textOctave3;
                    yield return Properties.Resource.textOctave6;
                    yield return Properties.Resource.textOctave12;
                    break;
                case RecordingMethod.TwentyFourthOctave:
                    yield return Properties.Resource.textOctave3;
                    yield return Properties.Resource.textOctave6;
                    yield return Properties.Resource.textOctave12;
                    yield return Properties.Resource.textOctave24;
                    break;
                case RecordingMethod.OneThird:
                    yield return Properties.Resource.textOctave3;
                    break;
                default:
                    break;
            }
        }

        #endregion Methods


        #region Control Events


        /// <summary>
        /// scrollBarInput_Scroll.
        /// </summary>
        private void scrollBarInput_Scroll(object sender, ScrollEventArgs e)
        {
            // Uses e.NewValue, the position the scroll is moving to, and Update repaints the label
            // at once while dragging.
            labelInputLevel.Text = string.Format(Properties.Resource.textInputLevel, e.NewValue.ToString());
            DataChangedEventHandler();
            this.Update();
        }

        /// <summary>
        /// scrollBarStartFreq_Scroll.
        /// </summary>
        private void scrollBarStartFreq_Scroll(object sender, ScrollEventArgs e)
        {

            // Keeps the start index at least one below the stop index.
            if (e.NewValue >= scrollBarStopFreq.Value)
            {
                e.NewValue = scrollBarStopFreq.Value - 1;
            }
            // Takes the step size from the combo selection and snaps the start index to the
            // nearest grid frequency. Writing the result into e.NewValue makes the scrollbar take
            // the snapped position.
            RecordingMethod recordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1);
            OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
            int newIndex = octaveFrequencyList.GetNearestFrequencyIndex(octaveFrequencyList.GetFrequency(e.NewValue),
              octaveFrequencyList.GetOctavestep(recordingMethod));
            scrollBarStartFreq.Value = e.NewValue = newIndex;
            labelStartFreq.Text = string.Format(Properties.Resource.textStartFrequency,
              octaveFrequencyList.GetFrequency(scrollBarStartFreq.Value));
            DataChangedEventHandler();
            this.Update();

        }

        /// <summary>
        /// scrollBarStopFreq_Scroll.
        /// </summary>
        private void scrollBarStopFreq_Scroll(object sender, ScrollEventArgs e)
        {
            // The mirror of the start handler: the stop index stays at least one above the start,
            // and is then snapped onto the same grid.
            if (e.NewValue <= scrollBarStartFreq.Value)
            {
                e.NewValue = scrollBarStartFreq.Value + 1;
            }
            RecordingMethod recordingMethod = (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1);
            OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
            int newIndex = octaveFrequencyList.GetNearestFrequencyIndex(octaveFrequencyList.GetFrequency(e.NewValue),
              octaveFrequencyList.GetOctavestep(recordingMethod));
            scrollBarStopFreq.Value = e.NewValue = newIndex;
            labelStopFreq.Text = string.Format(Properties.Resource.textStopFrequency,
              octaveFrequencyList.GetFrequency(scrollBarStopFreq.Value));
            DataChangedEventHandler();
            this.Update();
        }

        /// <summary>
        /// scrollBarPreconditioning_Scroll.
        /// </summary>
        private void scrollBarPreconditioning_Scroll(object sender, ScrollEventArgs e)
        {
            PreconditioningList preconditioningList = new PreconditioningList();
            // The same threshold of 37 as in initializeFaceData: below it the plain format, from
            // it on whole seconds.
            if (e.NewValue < 37)
            {
                labelPreconditioning.Text = string.Format(Properties.Resource.textPreconditioning,
                  preconditioningList.GetPreconditioning(e.NewValue));
            }
            else
            {
                labelPreconditioning.Text = string.Format(Properties.Resource.textPreconditioningSeconds,
                  preconditioningList.GetPreconditioning(e.NewValue) / 1000);
            }
            DataChangedEventHandler();
            this.Update();
        }

        /// <summary>
        /// scrollBarDelay_Scroll.
        /// </summary>
        private void scrollBarDelay_Scroll(object sender, ScrollEventArgs e)
        {
            SweepDelayList sweepDelayList = new SweepDelayList();

            // The same threshold of 100 as in initializeFaceData, with the seconds shown in
            // invariant format.
            if (e.NewValue < 100)
            {
                labelDelay.Text = string.Format(Properties.Resource.textSweepDelay, sweepDelayList.GetSweepDelay(e.NewValue));
            }
            else
            {
                double value = sweepDelayList.GetSweepDelay(e.NewValue) / 1000.0;
                labelDelay.Text = string.Format(Properties.Resource.textSweepDelaySeconds,
                  value.ToString(NumberFormatInfo.InvariantInfo));
            }
            DataChangedEventHandler();
            this.Update();
        }

        /// <summary>
        /// checkBoxContinuous_Click.
        /// </summary>
        private void checkBoxContinuous_Click(object sender, EventArgs e)
        {
            // Only marks a change. The CheckedChanged handler of this box is empty.
            DataChangedEventHandler();
        }

        /// <summary>
        /// buttonAddSignalLevel_Click.
        /// </summary>
        private void buttonAddInput_Click(object sender, EventArgs e)
        {
            // The first row is labelled with the primary text. Each later row is numbered by its
            // new position, so adding to two rows gives 3 : 70 dB when the scrollbar is at 70. Tag
            // keeps the plain level for SaveData.
            if (listViewInputs.Items.Count == 0)
            {
                listViewInputs.Items.Add(Properties.Resource.textPrimary + "\t:\t" +
                  this.scrollBarInput.Value.ToString() + "\t" + Properties.Resource.textdB);
                listViewInputs.Items[listViewInputs.Items.Count - 1].Tag = this.scrollBarInput.Value.ToString();
            }
            else
            {
                listViewInputs.Items.Add(
                  (listViewInputs.Items.Count + 1).ToString() + "\t:\t" +
                  this.scrollBarInput.Value.ToString() + "\t" + Properties.Resource.textdB);
                listViewInputs.Items[listViewInputs.Items.Count - 1].Tag = this.scrollBarInput.Value.ToString();
            }
            DataChangedEventHandler();
        }

        /// <summary>
        /// buttonDeleteSignalLevel_Click.
        /// </summary>
        private void buttonDeleteInput_Click(object sender, EventArgs e)
        {
            // Only the last row is removed. On an empty list the data is still marked as changed.
            if (listViewInputs.Items.Count > 0)
            {
                listViewInputs.Items.RemoveAt(listViewInputs.Items.Count - 1);
            }
            DataChangedEventHandler();
        }

        /// <summary>
        /// textBoxTestName_TextChanged.
        /// </summary>
        private void textBoxTestName_TextChanged(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }

        /// <summary>
        /// checkBoxInformationBeforeTest_Click.
        /// </summary>
        private void checkBoxInformationBeforeTest_Click(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }

        /// <summary>
        /// comboBoxRecordingMethod_SelectionChangeCommitted.
        /// </summary>
        private void comboBoxRecordingMethod_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OctaveFrequencyList octaveFrequencyList = new OctaveFrequencyList();
            // Remembered so that a later stimulus change can restore this resolution in the
            // narrowband list.
            savedResolution = comboBoxRecordingMethod.SelectedIndex;

            // Both frequency indices are snapped onto the new resolution's grid, and then both
            // scrollbars get that grid step as their small and large change.
            int currentIndex = octaveFrequencyList.GetNearestFrequencyIndex(
                                              octaveFrequencyList.GetFrequency(scrollBarStartFreq.Value),
                octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1)));
            scrollBarStartFreq.Value = currentIndex;
            currentIndex = octaveFrequencyList.GetNearestFrequencyIndex(
              octaveFrequencyList.GetFrequency(scrollBarStopFreq.Value),
              octaveFrequencyList.GetOctavestep((RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1)));
            scrollBarStopFreq.Value = currentIndex;

            scrollBarStartFreq.LargeChange = octaveFrequencyList.GetOctavestep(
              (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
            scrollBarStartFreq.SmallChange = octaveFrequencyList.GetOctavestep(
              (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
            scrollBarStopFreq.LargeChange = octaveFrequencyList.GetOctavestep(
              (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));
            scrollBarStopFreq.SmallChange = octaveFrequencyList.GetOctavestep(
              (RecordingMethod)(comboBoxRecordingMethod.SelectedIndex + 1));

            DataChangedEventHandler();
        }

        /// <summary>
        /// buttonColor_Click.
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            // button3 holds the left colour. If the dialog is cancelled, the colour and the change
            // flag stay as they were.
            colorDialog.Color = button3.BackColor;

            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                button3.BackColor = colorDialog.Color;
                DataChangedEventHandler();
            }
        }

        /// <summary>
        /// buttonColor2_Click.
        /// </summary>
        private void buttonColor2_Click(object sender, EventArgs e)
        {
            // button2 holds the right colour and uses the same shared colour dialog.
            colorDialog.Color = button2.BackColor;

            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                button2.BackColor = colorDialog.Color;
                DataChangedEventHandler();
            }
        }

        /// <summary>
        /// labelStartFreq_Click.
        /// </summary>
        private void labelStartFreq_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// labelModificationValue_Click.
        /// </summary>
        private void labelModificationValue_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// labelSweepResolution_Click.
        /// </summary>
        private void labelSweepResolution_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// prog_click.
        /// </summary>
        private void prog_clickj(object sender, EventArgs e)
        {
            // Runs when the user commits a stimulus, and rebuilds the method list for the new
            // recording type. Narrowband gets back savedResolution if it is still in range.
            // Broadband resets to index 1, so the earlier choice is lost. The setup itself changes
            // only in SaveData.
            if (REMUtility.RecordingType(stimulusList.SelectedStimulus) == RecordingType.Narrowband)
            {
                ShowRecordingScanningList(comboBoxRecordingMethod, savedResolution);
                labelWeightedRes.Text = REMCommon.Properties.Resource.textResolution;
            }
            else
            {
                comboBoxRecordingMethod.Items.Clear();
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOff);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave3);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave6);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave12);
                comboBoxRecordingMethod.Items.Add(Properties.Resource.textOctave24);
                comboBoxRecordingMethod.SelectedIndex = 1;
                comboBoxRecordingMethod.Enabled = true;
                labelWeightedRes.Text = Properties.Resource.textWeighted;
            }
            DataChangedEventHandler();
        }

        /// <summary>
        /// comboBoxStimuli_SelectedIndexChanged.
        /// </summary>
        private void comboBoxStimuli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to the predicted-curve check box's CheckedChanged. It only marks the data as
            // changed.
            DataChangedEventHandler();
        }

        private void checkBoxShowPeaks1_CheckedChanged(object sender, EventArgs e)
        {
            // Peaks and valleys replace percentile analysis, so the percentile buttons, analysis
            // window, one-third option and compression ratio are all switched off.
            if (checkBoxShowPeaks.Checked)
            {
                percentileButtons.Enabled = false;
                dynamicCompressionRatioControl1.SetShowDynamicCompressionRatio(false);
                dynamicCompressionRatioControl1.Enabled = false;
                checkBoxAnalyseAllWindow.Enabled = false;
                checkBoxUseOneThird.Enabled = false;
            }
            else
            {
                // When these are re-enabled, the ratio control follows the one-third box, as
                // initializeFaceData also does.
                percentileButtons.Enabled = true;
                checkBoxAnalyseAllWindow.Enabled = true;
                checkBoxUseOneThird.Enabled = true;
                dynamicCompressionRatioControl1.Enabled =
                    checkBoxUseOneThird.Checked;
            }
            DataChangedEventHandler();
        }


        private void scrollBarMeasurementTime_Scroll(object sender, ScrollEventArgs e)
        {
            // GetTimeString can reset the scrollbar value and steps itself, so the label can
            // differ from e.NewValue. The final text is also written to the trace listeners.
            labelMeasurementTime.Text = GetTimeString(e.NewValue, e.OldValue);
            DataChangedEventHandler();
            this.Update();
            Trace.WriteLine(labelMeasurementTime.Text);
        }



        private void scrollBarSmoothingLevel_Scroll(object sender, ScrollEventArgs e)
        {
            // Convert the slider value into something human readable

            int level = e.NewValue;
            string levelString = level.ToString();
            // The range is 0 to 10, and 0 shows the off text.
            if (level == 0)
            {
                levelString = Properties.Resource.textOff;
            }

            this.labelSmoothingLevel.Text = String.Format(Properties.Resource.textSmoothingIndex,
                                                           levelString);
            DataChangedEventHandler();

            this.Update();

        }

        private void checkBoxViewAsGain_Click(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }

        /// <summary>
        /// Wired to the hide-target check box's CheckedChanged. It only marks the data as changed.
        /// </summary>
        private void checkBoxSweptTest_Click(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }

        private void checkBoxHideMPO_CheckedChanged(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }


        private void menuGroupBoxMicrophoneSettings_Collapsed(MenuGroupBox sender)
        {
            // A collapsed box is drawn without a tint, and expanding it gets back the alpha-120
            // green.
            menuGroupBoxMicrophoneSettings.BackColor = Color.Transparent;
        }

        private void menuGroupBoxMicrophoneSettings_Expanded(MenuGroupBox sender)
        {
            menuGroupBoxMicrophoneSettings.BackColor = Color.FromArgb(120, Common.UI.Colors.GreenDark);
        }


        private void menuGroupBoxMicrophoneSettings_Load(object sender, EventArgs e)
        {
            // Read-only setups keep the tint set in initializeFaceData and are never collapsed
            // here.
            if (testSetupCommon.Readonly)
                return;
            if (!showFitting)
            {
                menuGroupBoxMicrophoneSettings.Collapse();
            }

            else
            {
                menuGroupBoxMicrophoneSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
            }
        }

        private void percentileButtons1_SettingsChangedEvent()
        {
            // Percentile changes rebuild the compression-ratio combos so that their indices point
            // into the new list.
            if (dynamicCompressionRatioControl1 != null)
            {
                dynamicCompressionRatioControl1.UpdateComboBoxes(percentileButtons.Percentiles);
            }
            DataChangedEventHandler();
        }

        void dcrControl_SettingsChangedEvent()
        {
            DataChangedEventHandler();
        }

        private void checkBoxAnalyseAtWindow_Click(object sender, EventArgs e)
        {
            DataChangedEventHandler();
        }

        private void fittingButton_Click(object sender, EventArgs e)
        {
            // Wired to buttonDCR. It loads a fixed preset into the controls.
            SetFittingMode();

        }

        private void SetFittingMode()
        {
            scrollBarInput.Value = 65; // This line will trigger other methods
            labelInputLevel.Text = String.Format(Properties.Resource.textInputLevel, scrollBarInput.Value.ToString());
            // Select intermodulation distortion audiogram
            stimulusList.SelectedStimulus = StimulusType.IntermodulationDistortionAudiogram;
            // Set tone duration = 15000
            PreconditioningList preconditioningList = new PreconditioningList();
            // 15000 is turned into the nearest preconditioning index. The label then uses the same
            // threshold of 37 as the scroll handler.
            scrollBarPreconditioning.Value = preconditioningList.GetIndexForPreconditioning(15000);
            if (scrollBarPreconditioning.Value < 37)
            {
                labelPreconditioning.Text = String.Format(Properties.Resource.textPreconditioning,
                  preconditioningList.GetPreconditioning(scrollBarPreconditioning.Value));
            }
            else
            {
                labelPreconditioning.Text = String.Format(Properties.Resource.textPreconditioningSeconds,
                  preconditioningList.GetPreconditioning(scrollBarPreconditioning.Value) / 1000);
            }
            //Set measurement time = 45s
            labelMeasurementTime.Text = GetTimeString(45, scrollBarMeasurementTime.Value);
            // The earlier GetTimeString call puts the scrollbar into the fine mode; in coarse mode
            // that call also sets the value to 55. Setting 45 afterwards and formatting again with
            // an old time of 0 leaves the label at 45 seconds.
            scrollBarMeasurementTime.Value = 45;
            labelMeasurementTime.Text = GetTimeString(45, 0);
            // Preset percentiles of 30, 65 and 99. All buttons are unchecked first, before the new
            // list is assigned.
            List<int> percentiles = new List<int>(3);
            percentiles.Add(30);
            percentiles.Add(65);
            percentiles.Add(99);
            percentileButtons.UncheckAllPercentilesDueToFOS();
            percentileButtons.Percentiles = percentiles;
            //Set variability smoothing to zero
            scrollBarSmoothingLevel.Value = 0;
            this.labelSmoothingLevel.Text = String.Format(Properties.Resource.textSmoothingIndex,
                                                          Properties.Resource.textOff);
            // Set analyze to "averaged"
            this.checkBoxAnalyseAllWindow.Enabled = true;
            // Setting Checked from code raises CheckedChanged where the state changes. Unchecking
            // peaks re-enables the percentile controls, and checking one-third enables the ratio
            // control.
            this.checkBoxAnalyseAllWindow.Checked = true;
            this.checkBoxShowPeaks.Checked = false;
            this.checkBoxContinuous.Checked = false;
            this.checkBoxUseOneThird.Checked = true;
            // Marks the preset as a change, so Save offers to store it.
            DataChangedEventHandler();
        }


        private void checkBoxContinuous_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void checkBoxUseOneThird_CheckedChanged(object sender, EventArgs e)
        {
            // The one-third box affects the ratio control only while peaks are off. Unchecking it
            // also turns the ratio display off.
            if (checkBoxShowPeaks.Checked == false)
            {
                if (checkBoxUseOneThird.Checked == false)
                {
                    dynamicCompressionRatioControl1.SetShowDynamicCompressionRatio(false);
                    dynamicCompressionRatioControl1.Enabled = false;
                }
                else
                {
                    dynamicCompressionRatioControl1.Enabled = true;
                }
            }
            DataChangedEventHandler();
        }

        private void ClearIntensityBooster(object sender, EventArgs e)
        {
            // The three boosters act as radio buttons: clicking one clears the other two.
            // Unclicking the last checked one leaves none checked, which SaveData stores as
            // Normal.
            checkBoxUseIntensityBooster2.Checked = checkBoxUseIntensityBooster3.Checked = false;
            UpdateFMAvailable();
            DataChangedEventHandler();
        }
        private void checkBoxUseIntensityBooster2_CheckedChanged_1(object sender, EventArgs e)
        {
            // Clicking booster2 clears the other two. UpdateFMAvailable then locks the input to
            // the FittingClinical level.
            checkBoxUseIntensityBooster.Checked = checkBoxUseIntensityBooster3.Checked = false;
            UpdateFMAvailable();
            DataChangedEventHandler();
        }

        private void checkBoxUseIntensityBooster3_CheckedChanged(object sender, EventArgs e)
        {
            // Clicking booster3 clears the other two. Since booster3 does not lock the input, the
            // input scrollbar is enabled again.
            checkBoxUseIntensityBooster2.Checked = checkBoxUseIntensityBooster.Checked = false;
            UpdateFMAvailable();
            DataChangedEventHandler();
        }

        #endregion Control Events
    }
}
