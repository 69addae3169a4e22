using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The code half of the speech test's common settings page (the QuickSIN page derives from
    /// it): the controls the designer builds, loading the protocol's speech setup into them,
    /// the designer's handlers, the change event and the values the settings window stores.
    /// </summary>
    public partial class SpeechCommonSetup : ParentControl
    {
        #region Controls

        protected ZenveNo.UI.GroupBox groupBoxPresentationCh1;
        protected ZenveNo.UI.Panel panel2;
        protected ZenveNo.UI.Label label5;
        protected ZenveNo.UI.Label label4;
        protected ZenveNo.UI.RadioButton radioButtonSingleToneCh1;
        protected ZenveNo.UI.RadioButton radioButtonMultiToneCh1;
        protected ZenveNo.UI.Panel panel1;
        protected ZenveNo.UI.RadioButton radioButtonManualCh1;
        protected ZenveNo.UI.RadioButton radioButtonReserveCh1;
        protected ZenveNo.UI.GroupBox groupBoxPresentationCh2;
        protected ZenveNo.UI.RadioButton radioButtonManualCh2;
        protected ZenveNo.UI.RadioButton radioButtonReverseCh2;
        protected ZenveNo.UI.RadioButton radioButtonSimultaniousCh2;
        protected ZenveNo.UI.RadioButton radioButtonAlternateCh2;
        protected ZenveNo.UI.GroupBox groupBoxMonitor;
        protected ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl monitorChannelUserControl;
        protected ZenveNo.UI.GroupBox groupBoxGraphMode;
        protected ZenveNo.UI.RadioButton radioButtonWR3;
        protected ZenveNo.UI.RadioButton radioButtonWR2;
        protected ZenveNo.UI.RadioButton radioButtonWR1;
        protected ZenveNo.UI.RadioButton radioButtonUCL;
        protected ZenveNo.UI.RadioButton radioButtonMCL;
        protected ZenveNo.UI.CheckBox checkBoxBinaural;
        protected ZenveNo.UI.CheckBox checkBoxAided;
        protected ZenveNo.UI.GroupBox groupBoxRepresentation;
        protected ZenveNo.UI.RadioButton radioButtonGraphMode;
        protected ZenveNo.UI.RadioButton radioButtonTableMode;
        protected ZenveNo.UI.CheckBox checkBoxShowSRT;
        protected ZenveNo.UI.GroupBox groupBoxInputLevels;
        protected ZenveNo.UI.Label labelCD2Level;
        protected ZenveNo.UI.Slider sliderCD2;
        protected ZenveNo.UI.Label labelCD1Level;
        protected ZenveNo.UI.Slider sliderCD1;
        protected ZenveNo.UI.Label labelMic2Level;
        protected ZenveNo.UI.Slider sliderMic2;
        protected ZenveNo.UI.Label labelMic1Level;
        protected ZenveNo.UI.Slider sliderMic1;
        protected ZenveNo.UI.Label labelCD2;
        protected ZenveNo.UI.Label labelCD1;
        protected ZenveNo.UI.Label labelMic2;
        protected ZenveNo.UI.Label labelMic1;
        protected ZenveNo.UI.TabControl tabControl;
        protected ZenveNo.UI.TabPage tabPageGeneral;
        protected ZenveNo.UI.GroupBox groupBoxMeasurementType;
        protected ZenveNo.UI.CheckBox checkBoxSynchrone;
        protected ZenveNo.UI.GroupBox groupBoxChannel2;
        protected ZenveNo.UI.CheckBox checkBoxMasking;
        protected ZenveNo.UI.Label labelInputCh2;
        protected ZenveNo.UI.ComboBox comboBoxInputChannel2;
        protected ZenveNo.UI.GroupBox groupBoxChannel1;
        protected ZenveNo.UI.Label labelInputCh1;
        protected ZenveNo.UI.ComboBox comboBoxInputChannel1;
        protected ZenveNo.UI.GroupBox groupBoxTableMode;
        protected ZenveNo.UI.Panel panel4;
        protected ZenveNo.UI.RadioButton radioButtonMCL_tablemode;
        protected ZenveNo.UI.RadioButton radioButtonHL_tablemode;
        protected ZenveNo.UI.RadioButton radioButtonUCL_tablemode;
        protected ZenveNo.UI.Panel panel3;
        protected ZenveNo.UI.RadioButton radioButtonSRT_tablemode;
        protected ZenveNo.UI.RadioButton radioButtonWR1_tablemode;
        protected ZenveNo.UI.RadioButton radioButtonWR3_tablemode;
        protected ZenveNo.UI.RadioButton radioButtonWR2_tablemode;
        protected ZenveNo.UI.TabPage tabPageOther;
        protected ZenveNo.UI.GroupBox groupBoxControls;
        protected ZenveNo.UI.CheckBox checkBoxStopWhenNumberOfWodsIsReached;
        protected ZenveNo.UI.CheckBox checkBoxJumpToNextTrackOnStore;
        protected ZenveNo.UI.CheckBox checkBoxAllwaysShowWavefilePresentation;
        protected ZenveNo.UI.ComboBox comboBoxFamiliarization;
        protected ZenveNo.UI.TextBox textBoxNumberOfWords;
        protected ZenveNo.UI.Label labelNumberOfWords;
        protected ZenveNo.UI.CheckBox checkBoxFirstWord;
        protected ZenveNo.UI.CheckBox checkBoxPhoem;
        protected ZenveNo.UI.CheckBox checkBoxResetHLtoUCL;
        protected ZenveNo.UI.CheckBox checkBoxResetIntensity;
        protected ZenveNo.UI.CheckBox checkBoxIncorrect;
        protected ZenveNo.UI.CheckBox checkBoxIgnore;
        protected ZenveNo.UI.TabPage tabPageLinkStimulusTypes;
        protected ZenveNo.UI.Button buttonRemoveSRT;
        protected ZenveNo.UI.Button buttonAddSRT;
        protected ZenveNo.UI.ListBox listBoxSRT;
        protected ZenveNo.UI.CheckBox checkBoxPhonemeAnalysis;
        protected ZenveNo.UI.TextBox textBoxPhonemePlus;
        protected ZenveNo.UI.Label label13;
        protected ZenveNo.UI.CheckBox checkBoxStimAndSDS2;
        protected ZenveNo.UI.CheckBox checkBoxStimAndSDS1;
        protected ZenveNo.UI.CheckBox checkBoxStimAndSDS3;
        protected ZenveNo.UI.TextBox textBoxSDS3PlusSDS2;
        protected ZenveNo.UI.TextBox textBoxStimPlusSDS1;
        protected ZenveNo.UI.TextBox textBoxStimPlusSDS2;
        protected ZenveNo.UI.Label labelSDS1Links;
        protected ZenveNo.UI.Label labelSDS3Link;
        protected ZenveNo.UI.Label labelSDS2Link;
        protected ZenveNo.UI.Label label1;
        protected ZenveNo.UI.Button buttonRemoveSDS3;
        protected ZenveNo.UI.Button buttonAddSDS3;
        protected ZenveNo.UI.ListBox listBoxStimulus;
        protected ZenveNo.UI.Button buttonRemoveSDS2;
        protected ZenveNo.UI.ListBox listBoxSDS1;
        protected ZenveNo.UI.Button buttonAddSDS2;
        protected ZenveNo.UI.ListBox listBoxSDS2;
        protected ZenveNo.UI.Button buttonRemoveSDS1;
        protected ZenveNo.UI.ListBox listBoxSDS3;
        protected ZenveNo.UI.Button buttonAddSDS1;
        protected ZenveNo.UI.TabPage tabPageNormCurve;
        protected ZenveNo.UI.GroupBox groupBox2;
        protected ZenveNo.UI.GroupBox groupBoxFFSingle;
        protected ZenveNo.UI.Label label8;
        protected ZenveNo.UI.Label label9;
        protected ZenveNo.UI.GroupBox groupBoxFFMulti;
        protected ZenveNo.UI.Label label10;
        protected ZenveNo.UI.Label label11;
        protected ZenveNo.UI.GroupBox groupBox1;
        protected ZenveNo.UI.GroupBox groupBoxPhoneSingle;
        protected ZenveNo.UI.Label label7;
        protected ZenveNo.UI.Label label6;
        protected ZenveNo.UI.GroupBox groupBoxPhoneMulti;
        protected ZenveNo.UI.Label label3;
        protected ZenveNo.UI.Label label2;

        #endregion

        // Cleared by the static constructor; nothing else in the part reads or sets it.
        private static bool? cachedSetupFlag;
        private readonly SpeechSetup speechSetup;
        /// <summary>
        /// This is set only by SettingsChanged and cleared only by the constructor, so once true it
        /// stays true for the page's lifetime.
        /// </summary>
        private bool dataChanged;
        private bool loading;
        private bool speechSetupShowSRT;

        public event TestSettingsChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// Builds the page and shows the setup's values; the QuickSIN page hands in its
        /// QuickSinSetup.
        /// </summary>
        public SpeechCommonSetup(SpeechSetup speechSetupData)
        {
            speechSetup = speechSetupData;
            // This is set before InitializeComponent so that handlers raised while the controls
            // are built and loaded neither mark the page changed nor raise SettingsChangedEvent.
            loading = true;
            InitializeComponent();
            // Only a QuickSinSetup gets the QuickSIN inputs; any other setup gets the speech
            // test's.
            FillInputChannels(speechSetupData is QuickSinSetup ? TestType.QuickSIN : TestType.Speech);
            FillStimulusTypes();
            // The input lists are filled first because LoadSettings selects the saved inputs in
            // them by text.
            LoadSettings();
            // These are hooked only after LoadSettings. Controls that have a handler of their own
            // below are left out of this list, since hooking them here too would report each of
            // their changes twice.
            AddEventHandlers(panel1, groupBoxPresentationCh2, groupBoxGraphMode, groupBoxMeasurementType, checkBoxShowSRT,
                comboBoxInputChannel2, checkBoxMasking, panel4, monitorChannelUserControl, comboBoxFamiliarization,
                checkBoxAllwaysShowWavefilePresentation, checkBoxResetHLtoUCL, checkBoxResetIntensity, checkBoxIgnore);
            loading = false;
            dataChanged = false;
        }

        /// <summary>
        /// True once any control of the page has been changed since it was built.
        /// </summary>
        public bool DataChanged
        {
            get { return dataChanged; }
        }

        public override string ToString()
        {
            return Resource.textCommonSettings;
        }

        /// <summary>
        /// Marks the page changed and tells the settings window; changes made while the page
        /// loads the setup do not count.
        /// </summary>
        protected void SettingsChanged()
        {
            // Setting a control during the load raises its handler just as a user change does, and
            // this check is what keeps those calls out.
            if (loading)
                return;
            dataChanged = true;
            if (SettingsChangedEvent != null)
                SettingsChangedEvent();
        }

        #region Loading

        private void FillInputChannels(TestType testType)
        {
            // The first channel's box lists the left side's inputs, and the second channel's box
            // lists the right side's.
            foreach (InputChannel input in ParentControl.AvailabilityInfo.BaseInputs(testType, Channel.Left))
                comboBoxInputChannel1.Items.Add(input.GetEnumWrapper());
            foreach (InputChannel input in ParentControl.AvailabilityInfo.BaseInputs(testType, Channel.Right))
                comboBoxInputChannel2.Items.Add(input.GetEnumWrapper());
        }

        private void FillStimulusTypes()
        {
            // Every stimulus type is offered, in the enum's declared order.
            foreach (WaveSpeechStimulusType type in Enum.GetValues(typeof(WaveSpeechStimulusType)))
                listBoxStimulus.Items.Add(type.GetEnumWrapper());
        }

        private void LoadSettings()
        {
            // Channel 1 has only a Manual and a Reverse button. Any other stored mode shows as
            // Manual and is saved back as Manual.
            radioButtonManualCh1.Checked = speechSetup.PresentationModeCh1 != SpeechPresentationMode.Reverse;
            radioButtonReserveCh1.Checked = speechSetup.PresentationModeCh1 == SpeechPresentationMode.Reverse;
            // Only MultiPulse checks the multi button; any other pulse type is saved back as
            // SinglePulse.
            radioButtonSingleToneCh1.Checked = speechSetup.PulseTypeCh1 != PulseType.MultiPulse;
            radioButtonMultiToneCh1.Checked = speechSetup.PulseTypeCh1 == PulseType.MultiPulse;
            // A stored mode that matches none of the four leaves all of them unchecked, and
            // PresentationModeCh2 then gives Manual.
            radioButtonManualCh2.Checked = speechSetup.PresentationModeCh2 == SpeechPresentationMode.Manual;
            radioButtonReverseCh2.Checked = speechSetup.PresentationModeCh2 == SpeechPresentationMode.Reverse;
            radioButtonSimultaniousCh2.Checked = speechSetup.PresentationModeCh2 == SpeechPresentationMode.Simultaneous;
            radioButtonAlternateCh2.Checked = speechSetup.PresentationModeCh2 == SpeechPresentationMode.Alternate;

            monitorChannelUserControl.Channel1Selected = speechSetup.MonitorChannel1;
            monitorChannelUserControl.Channel2Selected = speechSetup.MonitorChannel2;
            monitorChannelUserControl.MonitorLevel = speechSetup.MonitorIndexLevel;

            // If no button matches, GraphMeasurementType gives WRS.
            radioButtonWR1.Checked = speechSetup.GraphMeasurementType == SpeechMeasurementTypes.WRS;
            radioButtonWR2.Checked = speechSetup.GraphMeasurementType == SpeechMeasurementTypes.WR2;
            radioButtonWR3.Checked = speechSetup.GraphMeasurementType == SpeechMeasurementTypes.WR3;
            radioButtonUCL.Checked = speechSetup.GraphMeasurementType == SpeechMeasurementTypes.WRC_IC;
            radioButtonMCL.Checked = speechSetup.GraphMeasurementType == SpeechMeasurementTypes.WRC_CC;
            checkBoxBinaural.Checked = speechSetup.Binaural;
            checkBoxAided.Checked = speechSetup.Aided;
            checkBoxSynchrone.Checked = speechSetup.Synchrone;

            radioButtonTableMode.Checked = speechSetup.ShowAsTable;
            radioButtonGraphMode.Checked = !speechSetup.ShowAsTable;
            // The loaded value is kept so that ShowSRTChanged can tell whether this page changed
            // it.
            checkBoxShowSRT.Checked = speechSetupShowSRT = speechSetup.ShowSRTonSpeechAudiogram;
            // If nothing matches, TableMeasurementType gives SpeechRecognitionThreshold and
            // TableLevelType gives HL.
            radioButtonSRT_tablemode.Checked = speechSetup.TableMeasurementType == SpeechMeasurementTypes.SpeechRecognitionThreshold;
            radioButtonWR1_tablemode.Checked = speechSetup.TableMeasurementType == SpeechMeasurementTypes.WRS;
            radioButtonWR2_tablemode.Checked = speechSetup.TableMeasurementType == SpeechMeasurementTypes.WR2;
            radioButtonWR3_tablemode.Checked = speechSetup.TableMeasurementType == SpeechMeasurementTypes.WR3;
            radioButtonHL_tablemode.Checked = speechSetup.TableLevelType == SpeechMeasurementTypes.HL;
            radioButtonMCL_tablemode.Checked = speechSetup.TableLevelType == SpeechMeasurementTypes.WRC_CC;
            radioButtonUCL_tablemode.Checked = speechSetup.TableLevelType == SpeechMeasurementTypes.WRC_IC;
            // Setting Checked to the value it already has raises no event. The groups' enabled
            // state is therefore set here, once all mode buttons are loaded.
            UpdateModeGroups();

            sliderMic1.Value = speechSetup.MicLevel1;
            sliderMic2.Value = speechSetup.MicLevel2;
            sliderCD1.Value = speechSetup.CDLevel1;
            sliderCD2.Value = speechSetup.CDLevel2;
            // The same applies to the level labels: a slider given its present value raises no
            // ValueChanged.
            ShowLevels();

            SelectInput(comboBoxInputChannel1, speechSetup.InputChannel1);
            SelectInput(comboBoxInputChannel2, speechSetup.InputChannel2);
            checkBoxMasking.Checked = speechSetup.MaskingCh2;

            checkBoxStopWhenNumberOfWodsIsReached.Checked = speechSetup.StopWhenNumberOfWordsIsReached;
            checkBoxJumpToNextTrackOnStore.Checked = speechSetup.JumpToNextTrackOnStore;
            checkBoxAllwaysShowWavefilePresentation.Checked = speechSetup.AlwaysShowWavefilePresentation;
            // An index outside the list leaves the selection as it is. With nothing selected,
            // FamiliarizationIndex gives -1.
            if (speechSetup.FamiliarizationIndex >= 0 && speechSetup.FamiliarizationIndex < comboBoxFamiliarization.Items.Count)
                comboBoxFamiliarization.SelectedIndex = speechSetup.FamiliarizationIndex;
            textBoxNumberOfWords.Text = speechSetup.WordsPerList.ToString();
            checkBoxFirstWord.Checked = speechSetup.FirstWord;
            checkBoxPhoem.Checked = speechSetup.PhonemeScoring;
            checkBoxResetHLtoUCL.Checked = speechSetup.ResetHLtoUCL;
            checkBoxResetIntensity.Checked = speechSetup.ResetIntensity;
            checkBoxIncorrect.Checked = speechSetup.Incorrect;
            checkBoxIgnore.Checked = speechSetup.Ignore;

            FillLinks(listBoxSRT, speechSetup.SRTStimulusTypes);
            FillLinks(listBoxSDS1, speechSetup.SDS1StimulusTypes);
            FillLinks(listBoxSDS2, speechSetup.SDS2StimulusTypes);
            FillLinks(listBoxSDS3, speechSetup.SDS3StimulusTypes);
        }

        /// <summary>
        /// Selects the saved input by its wrapper's text; one no longer offered selects the
        /// first entry.
        /// </summary>
        private static void SelectInput(ZenveNo.UI.ComboBox comboBox, InputChannel input)
        {
            // The match is made on the wrapper's text, so the saved input and the list item must
            // give the same text.
            int index = comboBox.FindStringExact(input.GetEnumWrapper().ToString());
            // With an empty list the index stays -1 and nothing is selected. InputChannel1 and
            // InputChannel2 then fall back to the setup's value.
            if (index < 0 && comboBox.Items.Count > 0)
                index = 0;
            comboBox.SelectedIndex = index;
        }

        private static void FillLinks(ZenveNo.UI.ListBox listBox, IEnumerable<WaveSpeechStimulusType> types)
        {
            foreach (WaveSpeechStimulusType type in types)
                listBox.Items.Add(type.GetEnumWrapper());
        }

        private static List<WaveSpeechStimulusType> Links(ZenveNo.UI.ListBox listBox)
        {
            var types = new List<WaveSpeechStimulusType>();
            // Every item is an EnumWrapper of a stimulus type, because FillLinks and AddLink add
            // nothing else. Any other item type would throw at this cast.
            foreach (EnumWrapper<WaveSpeechStimulusType> item in listBox.Items)
                types.Add((WaveSpeechStimulusType)item);
            return types;
        }

        /// <summary>
        /// Hooks the controls without a designer handler (the children of a container) to the
        /// change event.
        /// </summary>
        private void AddEventHandlers(params Control[] controls)
        {
            foreach (Control control in controls)
            {
                // Only these four control types are hooked. Any other control, a text box
                // included, is searched for children instead, so a text box needs a handler of its
                // own.
                if (control is ZenveNo.UI.RadioButton)
                    ((ZenveNo.UI.RadioButton)control).CheckedChanged += HandleSettingsChanged;
                else if (control is ZenveNo.UI.CheckBox)
                    ((ZenveNo.UI.CheckBox)control).CheckedChanged += HandleSettingsChanged;
                else if (control is ZenveNo.UI.ComboBox)
                    ((ZenveNo.UI.ComboBox)control).SelectedIndexChanged += HandleSettingsChanged;
                else if (control is ZenveNo.UI.Slider)
                    ((ZenveNo.UI.Slider)control).ValueChanged += HandleSettingsChanged;
                else
                {
                    var children = new Control[control.Controls.Count];
                    control.Controls.CopyTo(children, 0);
                    // A container's children are hooked however deeply they are nested.
                    AddEventHandlers(children);
                }
            }
        }

        /// <summary>
        /// The graph's options apply in graph mode, the table's in table mode; a table of SRT
        /// has no level to choose.
        /// </summary>
        private void UpdateModeGroups()
        {
            groupBoxGraphMode.Enabled = !radioButtonTableMode.Checked;
            groupBoxTableMode.Enabled = radioButtonTableMode.Checked;
            panel4.Enabled = !radioButtonSRT_tablemode.Checked;
        }

        private void ShowLevels()
        {
            labelMic1Level.Text = sliderMic1.Value.ToString();
            labelMic2Level.Text = sliderMic2.Value.ToString();
            labelCD1Level.Text = sliderCD1.Value.ToString();
            labelCD2Level.Text = sliderCD2.Value.ToString();
        }

        #endregion

        #region Values the settings window stores

        public SpeechPresentationMode PresentationModeCh1
        {
            // Any state other than Reverse being checked gives Manual.
            get { return radioButtonReserveCh1.Checked ? SpeechPresentationMode.Reverse : SpeechPresentationMode.Manual; }
        }

        public SpeechPresentationMode PresentationModeCh2
        {
            get
            {
                if (radioButtonReverseCh2.Checked)
                    return SpeechPresentationMode.Reverse;
                if (radioButtonSimultaniousCh2.Checked)
                    return SpeechPresentationMode.Simultaneous;
                if (radioButtonAlternateCh2.Checked)
                    return SpeechPresentationMode.Alternate;
                return SpeechPresentationMode.Manual;
            }
        }

        public PulseType PulseTypeCh1
        {
            get { return radioButtonMultiToneCh1.Checked ? PulseType.MultiPulse : PulseType.SinglePulse; }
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
        /// The speech audiogram's score: WR1..WR3, or the UCL or MCL curve.
        /// </summary>
        public SpeechMeasurementTypes GraphMeasurementType
        {
            get
            {
                if (radioButtonWR2.Checked)
                    return SpeechMeasurementTypes.WR2;
                if (radioButtonWR3.Checked)
                    return SpeechMeasurementTypes.WR3;
                if (radioButtonUCL.Checked)
                    return SpeechMeasurementTypes.WRC_IC;
                if (radioButtonMCL.Checked)
                    return SpeechMeasurementTypes.WRC_CC;
                return SpeechMeasurementTypes.WRS;
            }
        }

        public bool ShowAsTable
        {
            get { return radioButtonTableMode.Checked; }
        }

        public bool ShowSRTonSpeechAudiogram
        {
            get { return checkBoxShowSRT.Checked; }
        }

        /// <summary>
        /// True when the SRT mark was switched on this page (the shared page shows it too).
        /// </summary>
        public bool ShowSRTChanged
        {
            // The box is compared with the loaded value, so turning the mark on and then off again
            // gives false.
            get { return checkBoxShowSRT.Checked != speechSetupShowSRT; }
        }

        public SpeechMeasurementTypes TableMeasurementType
        {
            get
            {
                if (radioButtonWR1_tablemode.Checked)
                    return SpeechMeasurementTypes.WRS;
                if (radioButtonWR2_tablemode.Checked)
                    return SpeechMeasurementTypes.WR2;
                if (radioButtonWR3_tablemode.Checked)
                    return SpeechMeasurementTypes.WR3;
                return SpeechMeasurementTypes.SpeechRecognitionThreshold;
            }
        }

        public SpeechMeasurementTypes TableLevelType
        {
            get
            {
                if (radioButtonMCL_tablemode.Checked)
                    return SpeechMeasurementTypes.WRC_CC;
                if (radioButtonUCL_tablemode.Checked)
                    return SpeechMeasurementTypes.WRC_IC;
                return SpeechMeasurementTypes.HL;
            }
        }

        public bool Binaural
        {
            get { return checkBoxBinaural.Checked; }
        }

        public bool Aided
        {
            get { return checkBoxAided.Checked; }
        }

        public bool Synchrone
        {
            get { return checkBoxSynchrone.Checked; }
        }

        public int MicLevel1
        {
            get { return sliderMic1.Value; }
        }

        public int MicLevel2
        {
            get { return sliderMic2.Value; }
        }

        public int CDLevel1
        {
            get { return sliderCD1.Value; }
        }

        public int CDLevel2
        {
            get { return sliderCD2.Value; }
        }

        public InputChannel InputChannel1
        {
            // With nothing selected, the setup's saved input is returned, so it is not lost.
            get { return comboBoxInputChannel1.SelectedItem == null ? speechSetup.InputChannel1 : (InputChannel)(EnumWrapper<InputChannel>)comboBoxInputChannel1.SelectedItem; }
        }

        public InputChannel InputChannel2
        {
            get { return comboBoxInputChannel2.SelectedItem == null ? speechSetup.InputChannel2 : (InputChannel)(EnumWrapper<InputChannel>)comboBoxInputChannel2.SelectedItem; }
        }

        public bool MaskingCh2
        {
            get { return checkBoxMasking.Checked; }
        }

        public bool StopWhenNumberOfWordsIsReached
        {
            get { return checkBoxStopWhenNumberOfWodsIsReached.Checked; }
        }

        public bool JumpToNextTrackOnStore
        {
            get { return checkBoxJumpToNextTrackOnStore.Checked; }
        }

        public bool AlwaysShowWavefilePresentation
        {
            get { return checkBoxAllwaysShowWavefilePresentation.Checked; }
        }

        public int FamiliarizationIndex
        {
            get { return comboBoxFamiliarization.SelectedIndex; }
        }

        /// <summary>
        /// The number of words a list has; a text that is no positive number keeps the setup's.
        /// </summary>
        public int WordsPerList
        {
            get
            {
                int words;
                // "12" gives 12, while "0", "-3", "" or "abc" keep the setup's value. The text is
                // parsed in the current culture.
                return int.TryParse(textBoxNumberOfWords.Text, out words) && words > 0 ? words : speechSetup.WordsPerList;
            }
        }

        public bool FirstWord
        {
            get { return checkBoxFirstWord.Checked; }
        }

        public bool PhonemeScoring
        {
            get { return checkBoxPhoem.Checked; }
        }

        public bool ResetHLtoUCL
        {
            get { return checkBoxResetHLtoUCL.Checked; }
        }

        public bool ResetIntensity
        {
            get { return checkBoxResetIntensity.Checked; }
        }

        public bool Incorrect
        {
            get { return checkBoxIncorrect.Checked; }
        }

        public bool Ignore
        {
            get { return checkBoxIgnore.Checked; }
        }

        public List<WaveSpeechStimulusType> SRTStimulusTypes
        {
            get { return Links(listBoxSRT); }
        }

        public List<WaveSpeechStimulusType> SDS1StimulusTypes
        {
            get { return Links(listBoxSDS1); }
        }

        public List<WaveSpeechStimulusType> SDS2StimulusTypes
        {
            get { return Links(listBoxSDS2); }
        }

        public List<WaveSpeechStimulusType> SDS3StimulusTypes
        {
            get { return Links(listBoxSDS3); }
        }

        #endregion

        #region Designer handlers

        private void HandleSettingsChanged(object sender, EventArgs e)
        {
            SettingsChanged();
        }

        private void radioButtonSingleToneCh1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a mouse click reports the pulse type change; a change made by keyboard raises
            // nothing here.
            SettingsChanged();
        }

        private void radioButtonMultiToneCh1_MouseClick(object sender, MouseEventArgs e)
        {
            SettingsChanged();
        }

        private void radioButtonTableMode_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when the button is unchecked, so switching to graph mode updates the
            // groups and reports as well.
            UpdateModeGroups();
            SettingsChanged();
        }

        private void radioButtonSRT_tablemode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button losing the check and for the one gaining
            // it. The groups are updated on both, but the change is reported once, by the button
            // that became checked.
            UpdateModeGroups();
            if (radioButtonSRT_tablemode.Checked)
                SettingsChanged();
        }

        private void radioButtonWR1_tablemode_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that became checked reports, so switching between the table's
            // measurement buttons reports once.
            if (radioButtonWR1_tablemode.Checked)
                SettingsChanged();
        }

        private void radioButtonWR2_tablemode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWR2_tablemode.Checked)
                SettingsChanged();
        }

        private void radioButtonWR3_tablemode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonWR3_tablemode.Checked)
                SettingsChanged();
        }

        private void sliderMic1_ValueChanged(object sender, EventArgs e)
        {
            // The label follows the slider even while loading; only the report is held back then.
            ShowLevels();
            SettingsChanged();
        }

        private void sliderMic2_ValueChanged(object sender, EventArgs e)
        {
            ShowLevels();
            SettingsChanged();
        }

        private void sliderCD1_ValueChanged(object sender, EventArgs e)
        {
            ShowLevels();
            SettingsChanged();
        }

        private void sliderCD2_ValueChanged(object sender, EventArgs e)
        {
            ShowLevels();
            SettingsChanged();
        }

        /// <summary>
        /// A stereo input on the first channel feeds both channels, so the second channel's
        /// input cannot be chosen then.
        /// </summary>
        private void comboBoxInputChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection leaves channel 2's box enabled. This handler runs while loading too, so
            // the loaded input already sets channel 2's state.
            var input = comboBoxInputChannel1.SelectedItem as EnumWrapper<InputChannel>;
            comboBoxInputChannel2.Enabled = input == null || !IsStereoSelected(input);
            SettingsChanged();
        }

        private void textBoxNumberOfWords_TextChanged(object sender, EventArgs e)
        {
            SettingsChanged();
        }

        private void checkBoxFirstWord_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged();
        }

        private void checkBoxPhoem_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged();
        }

        private void checkBoxIncorrect_CheckedChanged(object sender, EventArgs e)
        {
            SettingsChanged();
        }

        /// <summary>
        /// Links the stimulus type chosen in the list of types to a measurement's list, once.
        /// </summary>
        private void AddLink(ZenveNo.UI.ListBox target)
        {
            var chosen = listBoxStimulus.SelectedItem as EnumWrapper<WaveSpeechStimulusType>;
            // Nothing chosen adds nothing. Duplicates are checked by stimulus type rather than by
            // wrapper, so a type that is already linked is refused even through another wrapper.
            if (chosen == null || Links(target).Contains((WaveSpeechStimulusType)chosen))
                return;
            target.Items.Add(chosen);
            SettingsChanged();
        }

        private void RemoveLink(ZenveNo.UI.ListBox target)
        {
            // Without a selection nothing is removed and no change is reported.
            if (target.SelectedItem == null)
                return;
            target.Items.Remove(target.SelectedItem);
            SettingsChanged();
        }

        private void buttonAddSRT_Click(object sender, EventArgs e)
        {
            AddLink(listBoxSRT);
        }

        private void buttonRemoveSRT_Click(object sender, EventArgs e)
        {
            RemoveLink(listBoxSRT);
        }

        private void buttonAddSDS1_Click(object sender, EventArgs e)
        {
            AddLink(listBoxSDS1);
        }

        private void buttonRemoveSDS1_Click(object sender, EventArgs e)
        {
            RemoveLink(listBoxSDS1);
        }

        private void buttonAddSDS2_Click(object sender, EventArgs e)
        {
            AddLink(listBoxSDS2);
        }

        private void buttonRemoveSDS2_Click(object sender, EventArgs e)
        {
            RemoveLink(listBoxSDS2);
        }

        private void buttonAddSDS3_Click(object sender, EventArgs e)
        {
            AddLink(listBoxSDS3);
        }

        private void buttonRemoveSDS3_Click(object sender, EventArgs e)
        {
            RemoveLink(listBoxSDS3);
        }

        #endregion
    }
}
