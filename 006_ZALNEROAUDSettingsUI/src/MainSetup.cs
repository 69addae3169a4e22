using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;
using Button = ZenveNo.UI.Button;
using ComboBox = ZenveNo.UI.ComboBox;
using MessageBox = ZenveNo.UI.MessageBox;
using Panel = ZenveNo.UI.Panel;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The AUD settings window: the protocols in a list above, the settings pages of the chosen
    /// protocol in a tree on the left and the page picked on the right. Protocols are created
    /// from a copy of another, renamed, deleted (a read-only one only with its password), shown
    /// or hidden, imported and exported; Apply stores the pages' values in the protocol.
    /// </summary>
    public class MainSetup : ZenveNo.UI.GradientForm, ICustomizable
    {
        protected TreeViewSettingsList treeViewSettingsList;
        protected ComboBox comboBoxSelectedProtocol;
        protected Button buttonApply;
        protected Button buttonImport;
        protected Button buttonExport;
        protected Button buttonNew;
        protected Button buttonRename;
        protected Button buttonDelete;
        protected Button buttonShowHide;
        protected Button buttonPrintSelect;
        protected Button buttonClose;
        protected Panel panelPage;
        protected Protocol protocol;
        protected MainLogic mainLogic;
        protected bool settingsChanged;
        protected bool isTemporarySettings;
        private MixedSettingsPage mixedSettingsPage;
        private WeberStartupSetup weberStartupSetup;
        private WeberCommonSetup weberCommonSetup;
        private SISIStartupSetup sisiStartupSetup;
        private SISICommonSetup sisiCommonSetup;
        private ZALNERO.AUD.SettingsUI.Common.CommonSetup commonSetup;
        private MultifrequencySetup multifrequencySetup;
        private MLD.MLDStartupSetup mldStartupSetup;
        private ToneStartupSetup toneStartupSetup;
        private ToneCommonSetup toneCommonSetup;
        private SpeechStartupSetup speechStartupSetup;
        private SpeechCommonSetup speechCommonSetup;
        private QuickSin.QuickSinStartupSetup quickSinStartupSetup;
        private QuickSinCommonSetup quickSinCommonSetup;
        private HLSStartupSetup hlsStartupSetup;
        private HLSCommonSetup hlsCommonSetup;
        private MHAStartupSetup mhaStartupSetup;
        private MHACommonSetup mhaCommonSetup;
        private KnasterStartupSetup knasterStartupSetup;
        private KnasterCommonSetup knasterCommonSetup;
        private bool loadingProtocol;

        /// <summary>
        /// The settings of the module's current protocol; a temporary setup changes only the
        /// session's copy of it. Without an availability the module's own is used.
        /// </summary>
        public MainSetup(bool temporary, IAvailability availability, MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
            isTemporarySettings = temporary;
            // This is set before InitializeComponent and LoadProtocol because the tone, HLS and
            // MHA pages are built with ParentControl.AvailabilityInfo.
            ParentControl.AvailabilityInfo = availability ?? mainLogic.FeatureAvailability;
            InitializeComponent();
            FillProtocolList();
            // The list is filled first so LoadProtocol can select the current protocol in it.
            LoadProtocol(mainLogic.ProtocolManager.CurrentProtocol);
        }

        /// <summary>
        /// The settings of the given protocol, without the module's protocol list.
        /// </summary>
        public MainSetup(bool temporary, Protocol defaultProtocol, Availability availability)
        {
            // There is no mainLogic here. The list holds only the given protocol, and the common
            // page, which needs the tone test logic, is left out.
            isTemporarySettings = temporary;
            if (availability != null)
                ParentControl.AvailabilityInfo = availability;
            InitializeComponent();
            // The protocol is added before LoadProtocol so its selection by Guid finds this item.
            comboBoxSelectedProtocol.Items.Add(defaultProtocol);
            LoadProtocol(defaultProtocol);
        }

        /// <summary>
        /// Set by the rename dialog once it has renamed the protocol.
        /// </summary>
        public bool FeedbackOnRenameProtocol { get; set; }

        /// <summary>
        /// The protocol the pages show.
        /// </summary>
        public Protocol Protocol
        {
            get { return protocol; }
        }

        /// <summary>
        /// These are fixed bounds of 0 to 100 for talk-back levels. The start-up pages are given
        /// this form.
        /// </summary>
        public int TalkBackMax
        {
            get { return 100; }
        }

        public int TalkBackMin
        {
            get { return 0; }
        }

        /// <summary>
        /// Builds the tree of the protocol's settings pages.
        /// </summary>
        protected virtual void InitializeSettingsList(Protocol setup)
        {
            // The tree is rebuilt for each loaded protocol. Every page is new and bound to this
            // protocol's setups, and the fields point to the new pages, so SaveData always reads
            // the pages of the protocol shown.
            treeViewSettingsList.Nodes.Clear();
            treeViewSettingsList.AddHeader(Resource.textCommonSettings, null);
            mixedSettingsPage = new MixedSettingsPage(setup);
            mixedSettingsPage.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddChild(mixedSettingsPage);
            // The common page needs the tone test logic, so without mainLogic commonSetup stays
            // null and StoreTestPages skips it.
            if (mainLogic != null)
            {
                commonSetup = AddPage(new ZALNERO.AUD.SettingsUI.Common.CommonSetup(setup.CommonSettings, mainLogic.GetTestLogic(TestType.Tone)));
                commonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            }
            multifrequencySetup = AddPage(new MultifrequencySetup(setup.MultifrequencySettings));
            multifrequencySetup.SettingsChangedEvent += OnSettingsChangedEvent;
            AddPage(new HighfrequencySetup(setup.HighfrequencySettings));
            treeViewSettingsList.AddHeader(TestType.Tone.ToString(), null);
            toneStartupSetup = AddPage(new ToneStartupSetup(this, setup.ToneSettings));
            toneStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            toneCommonSetup = AddPage(new ToneCommonSetup(setup.ToneSettings, ParentControl.AvailabilityInfo));
            toneCommonSetup.AutoMaskingOn = setup.ToneSettings.AutoMasking;
            toneCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.Speech.ToString(), null);
            speechStartupSetup = AddPage(new SpeechStartupSetup(this, setup.SpeechSettings));
            speechStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            speechCommonSetup = AddPage(new SpeechCommonSetup(setup.SpeechSettings));
            speechCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.QuickSIN.ToString(), null);
            quickSinStartupSetup = AddPage(new QuickSin.QuickSinStartupSetup(this, setup.QuickSinSettings));
            quickSinStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            quickSinCommonSetup = AddPage(new QuickSinCommonSetup(setup.QuickSinSettings));
            quickSinCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.Weber.ToString(), null);
            weberStartupSetup = AddPage(new WeberStartupSetup(this, setup.WeberSettings));
            weberStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            weberCommonSetup = AddPage(new WeberCommonSetup(setup.WeberSettings));
            weberCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.SISI.ToString(), null);
            sisiStartupSetup = AddPage(new SISIStartupSetup(this, setup.SISISettings));
            sisiStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            sisiCommonSetup = AddPage(new SISICommonSetup(setup.SISISettings));
            sisiCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.MLD.ToString(), null);
            mldStartupSetup = AddPage(new MLD.MLDStartupSetup(this, setup.MLDSettings));
            mldStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            // MLD's common page is left out of the tree: its lists lack the protocol's default
            // frequencies (250, 500 and 2000 Hz), and its getters read the list texts as numbers.
            treeViewSettingsList.AddHeader(TestType.HLS.ToString(), null);
            hlsStartupSetup = AddPage(new HLSStartupSetup(this, setup.HLSSettings));
            hlsStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            hlsCommonSetup = AddPage(new HLSCommonSetup(setup.HLSSettings, ParentControl.AvailabilityInfo));
            hlsCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.MHA.ToString(), null);
            mhaStartupSetup = AddPage(new MHAStartupSetup(this, setup.MHASettings));
            mhaStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            mhaCommonSetup = AddPage(new MHACommonSetup(setup.MHASettings, null, ParentControl.AvailabilityInfo));
            mhaCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.AddHeader(TestType.Knaster.ToString(), null);
            knasterStartupSetup = AddPage(new KnasterStartupSetup(this, setup.KnasterSettings));
            knasterStartupSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            knasterCommonSetup = AddPage(new KnasterCommonSetup(setup.KnasterSettings));
            knasterCommonSetup.SettingsChangedEvent += OnSettingsChangedEvent;
            treeViewSettingsList.ExpandAll();
            // The mixed page is shown first after every load.
            OnSettingSelected(mixedSettingsPage);
        }

        /// <summary>
        /// This returns the page with its own type so it can be kept in a field and subscribed to
        /// in one statement.
        /// </summary>
        private T AddPage<T>(T page) where T : UserControl
        {
            treeViewSettingsList.AddChild(page);
            return page;
        }

        /// <summary>
        /// Every page's change event lands here. settingsChanged decides whether switching
        /// protocols asks to save.
        /// </summary>
        protected virtual void OnSettingsChangedEvent()
        {
            settingsChanged = true;
            buttonApply.Enabled = true;
        }

        /// <summary>
        /// Stores the pages' values in the protocol and saves it (a temporary setup only hands
        /// it to the protocol manager).
        /// </summary>
        protected virtual bool SaveData()
        {
            MixedSettingsPage page = mixedSettingsPage;
            // Only pages that report DataChanged are copied. The values of untouched pages stay as
            // the protocol had them.
            if (page != null && page.DataChanged)
            {
                protocol.ToneSettings.StoreMaskedThresholdsInSeperateCurve = page.StoreMaskedThresholdsInSeperateCurve;
                protocol.ToneSettings.StoreMaskingInformationOnScreen = page.StoreMaskingInformationOnScreen;
                protocol.ToneSettings.MaskingTypes = page.MaskingTypes;
                protocol.ToneSettings.ShowCh1andCh2InSingleAudiogram = page.ShowCh1andCh2InSingleAudiogram;
                protocol.ToneSettings.ShowCPTAMAindexOnAudiogram = page.ShowHearingLossndexOnAudiogram;
                protocol.ToneSettings.ShowFletcherIndexOnAudiogram = page.ShowFletcherIndex;
                protocol.ToneSettings.ToneAudiometriHLMCL = page.ToneAudiometriHLMCL;
                protocol.ToneSettings.ToneAudiometriUCL = page.ToneAudiometriUCL;
                protocol.ToneSettings.FletcherFrequencies = page.FletcherFrequencies;
                protocol.ToneSettings.HideUnselectedFrequencies = page.HideUnselectedFrequencies;
                protocol.SpeechSettings.ShowSRTonSpeechAudiogram = page.ShowSRTonSpeechAudiogram;
                protocol.SpeechSettings.SpeechTableMode = page.SpeechTableMode;
            }
            if (toneStartupSetup != null && toneStartupSetup.DataChanged)
            {
                protocol.ToneSettings.TalkBack = toneStartupSetup.TalkBack;
                protocol.ToneSettings.DefaultTalkBackLevel = toneStartupSetup.DefaultTalkBackLevel;
                protocol.ToneSettings.OutputChannel1 = toneStartupSetup.OutputChannel1;
                protocol.ToneSettings.OutputChannel2 = toneStartupSetup.OutputChannel2;
            }
            if (toneCommonSetup != null && toneCommonSetup.DataChanged)
                protocol.ToneSettings.AutoMasking = toneCommonSetup.AutoMaskingOn;
            // QuickSIN goes through the same speech store, so its pages and its setup are speech
            // pages. Its own texts and colours are stored below.
            StoreSpeech(speechStartupSetup, speechCommonSetup, protocol.SpeechSettings);
            StoreSpeech(quickSinStartupSetup, quickSinCommonSetup, protocol.QuickSinSettings);
            // This runs after StoreSpeech has handled the same page and adds the QuickSIN-only
            // column, texts and colours.
            if (quickSinCommonSetup != null && quickSinCommonSetup.DataChanged)
            {
                QuickSinSetup quickSin = protocol.QuickSinSettings;
                quickSin.QuickSINShowCol4 = quickSinCommonSetup.IsShowen;
                quickSin.TextTop = quickSinCommonSetup.TextTop;
                quickSin.Text1 = quickSinCommonSetup.Text1;
                quickSin.Text2 = quickSinCommonSetup.Text2;
                quickSin.Text3 = quickSinCommonSetup.Text3;
                quickSin.Text4 = quickSinCommonSetup.Text4;
                quickSin.ColorTop = quickSinCommonSetup.ColorTop;
                quickSin.Color1 = quickSinCommonSetup.Color1;
                quickSin.Color2 = quickSinCommonSetup.Color2;
                quickSin.Color3 = quickSinCommonSetup.Color3;
                quickSin.Color4 = quickSinCommonSetup.Color4;
            }
            if (weberStartupSetup != null && weberStartupSetup.DataChanged)
            {
                protocol.WeberSettings.TalkBack = weberStartupSetup.DefaultTalk;
                protocol.WeberSettings.DefaultTalkBackLevel = weberStartupSetup.DefaultTalkBackLevel;
            }
            if (weberCommonSetup != null && weberCommonSetup.DataChanged)
            {
                protocol.WeberSettings.MonitorChannel1 = weberCommonSetup.MonitorChannel1;
                protocol.WeberSettings.MonitorChannel2 = weberCommonSetup.MonitorChannel2;
                protocol.WeberSettings.MonitorIndexLevel = weberCommonSetup.MonitorIndexLevel;
            }
            if (sisiStartupSetup != null && sisiStartupSetup.DataChanged)
            {
                protocol.SISISettings.TalkBack = sisiStartupSetup.DefaultTalk;
                protocol.SISISettings.DefaultTalkBackLevel = sisiStartupSetup.DefaultTalkBackLevel;
            }
            if (sisiCommonSetup != null && sisiCommonSetup.DataChanged)
            {
                protocol.SISISettings.MonitorChannel1 = sisiCommonSetup.MonitorChannel1;
                protocol.SISISettings.MonitorChannel2 = sisiCommonSetup.MonitorChannel2;
                protocol.SISISettings.MonitorIndexLevel = sisiCommonSetup.MonitorIndexLevel;
                protocol.SISISettings.InputChannel1 = sisiCommonSetup.DefaultInputChannel1;
                protocol.SISISettings.InputChannel2 = sisiCommonSetup.DefaultInputChannel2;
                protocol.SISISettings.OutputChannel1 = sisiCommonSetup.DefaultOutputChannel1;
                protocol.SISISettings.OutputChannel2 = sisiCommonSetup.DefaultOutputChannel2;
            }
            StoreTestPages();
            // The print template lives in the button's Tag. LoadProtocol sets it from the
            // protocol, and buttonPrintSelect_Click replaces it.
            protocol.PrintTemplateID = (string)buttonPrintSelect.Tag;
            // This is set before the protocol is handed to the protocol manager, so the protocol
            // it receives carries whether this setup is temporary.
            protocol.Temporary = isTemporarySettings;
            mainLogic.ProtocolManager.InsertProtocolSetup(protocol);
            // These are cleared after storing, so switching protocols no longer asks to save and
            // Apply stays disabled until the next change. The method always returns true.
            settingsChanged = false;
            buttonApply.Enabled = false;
            return true;
        }

        /// <summary>
        /// Stores the values of the common, multi-frequency, MLD start-up, HLS, MHA and Knaster pages that
        /// were changed in the protocol's setups.
        /// </summary>
        private void StoreTestPages()
        {
            if (commonSetup != null && commonSetup.DataChanged)
            {
                CommonSetup common = protocol.CommonSettings;
                common.StartScreen = commonSetup.StartScreen;
                common.IntensitySteps = commonSetup.IntensitySteps;
                common.DefaultIntensityWhenChangingOutputTONE = commonSetup.DefaultIntendityWhenChangingOutput;
                common.Ch2StartIntensity = commonSetup.Ch2StartIntensity;
                common.BoneMaskingOutput = commonSetup.BoneMaskingOutput;
                common.BoneMaskingInsertMasking = commonSetup.BoneMaskingInsertMasking;
                common.DefaultTalkForwardLevel = commonSetup.DefaultTalkForwardLevel;
                common.TalkForwardInputLevel = commonSetup.TalkForwardInputLevel;
                common.AllowTalkFwdInFF = commonSetup.AllowTalkFwdInFF;
                common.Ch2OppositeCh1Output = commonSetup.Ch2OppositeCh1Output;
                common.OffsetBCSymbolsOnScreen = commonSetup.OffsetBCSymbolsOnScreen;
                common.UseBSASymbols = commonSetup.UseBSASymbols;
                common.ShowMaximumIntensities = commonSetup.ShowMaximumIntensities;
                common.SinglePulseLength = commonSetup.SinglePulseLength;
                common.MultiPulseLength = commonSetup.MultiPulseLength;
                common.DirectAccessButton = commonSetup.DirectAccessButtons;
                common.OnlyShowInputOutputOnMouseOver = commonSetup.OnlyShowInputOutputOnMouseover;
                common.DefaultIntensityWhenChangingFrequencyCh2 = commonSetup.DefaultIntensityWhenChangingFrequencyCh2;
                common.AllowMonitorOnLiveVoiceSpeech = commonSetup.AllowMonitorOnLiveVoiceSpeech;
                common.ActivteExtendedRangeAutomatic = commonSetup.ActivateExtendedRangeAuctomatic;
            }
            if (multifrequencySetup != null && multifrequencySetup.DataChanged)
            {
                protocol.MultifrequencySettings.SetMultiFrequenciesAsDefaultEnabled = multifrequencySetup.MultiFrequenciesAsDefaultEnabled;
                protocol.MultifrequencySettings.MultiFrequencyResolution = multifrequencySetup.MultifrequencyResolution;
            }
            // The getters are passed as lambdas so they run only when the page exists and has
            // changed. Passed as plain values they would be read before the call and throw when
            // the page is null.
            StoreStartup(mldStartupSetup != null && mldStartupSetup.DataChanged, protocol.MLDSettings, () => mldStartupSetup.DefaultTalk, () => mldStartupSetup.DefaultTalkBackLevel);
            StoreStartup(hlsStartupSetup != null && hlsStartupSetup.DataChanged, protocol.HLSSettings, () => hlsStartupSetup.DefaultTalk, () => hlsStartupSetup.DefaultTalkBackLevel);
            StoreStartup(mhaStartupSetup != null && mhaStartupSetup.DataChanged, protocol.MHASettings, () => mhaStartupSetup.DefaultTalk, () => mhaStartupSetup.DefaultTalkBackLevel);
            StoreStartup(knasterStartupSetup != null && knasterStartupSetup.DataChanged, protocol.KnasterSettings, () => knasterStartupSetup.DefaultTalk, () => knasterStartupSetup.DefaultTalkBackLevel);
            if (hlsCommonSetup != null && hlsCommonSetup.DataChanged)
            {
                HLSSetup hls = protocol.HLSSettings;
                StoreMonitor(hls, hlsCommonSetup.MonitorChannel1, hlsCommonSetup.MonitorChannel2, hlsCommonSetup.MonitorIndexLevel);
                hls.InputChannel1 = hlsCommonSetup.DefaultInputChannel1;
                hls.InputChannel2 = hlsCommonSetup.DefaultInputChannel2;
                hls.WaveFileLocation = hlsCommonSetup.WaveFile;
                hls.WaveFileInputLevel = hlsCommonSetup.WaveFileInputLevel;
                hls.DisplayText = hlsCommonSetup.DisplayText;
                hls.RightHLSEnabled = hlsCommonSetup.RightHLSEnabled;
                hls.LeftHLSEnabled = hlsCommonSetup.LeftHLSEnabled;
                hls.HlsDefaultHeadset = hlsCommonSetup.HlsDefaultHeadset;
            }
            if (mhaCommonSetup != null && mhaCommonSetup.DataChanged)
            {
                MHASetup mha = protocol.MHASettings;
                StoreMonitor(mha, mhaCommonSetup.MonitorChannel1, mhaCommonSetup.MonitorChannel2, mhaCommonSetup.MonitorIndexLevel);
                mha.InputChannel1 = mhaCommonSetup.MhaInputChannel1;
                mha.InputChannel2 = mhaCommonSetup.MhaInputChannel2;
                mha.OutputChannel1 = mhaCommonSetup.MhaOutputChannel1;
                mha.MhaLevelChannel1 = mhaCommonSetup.MhaLevelChannel1;
                mha.MhaLevelChannel2 = mhaCommonSetup.MhaLevelChannel2;
                mha.MhaWaveFileLocation = mhaCommonSetup.MhaWaveFile;
                mha.MhaWaveFileInputLevel = mhaCommonSetup.MhaWaveFileInputLevel;
            }
            if (knasterCommonSetup != null && knasterCommonSetup.DataChanged)
            {
                KnasterSetup knaster = protocol.KnasterSettings;
                StoreMonitor(knaster, knasterCommonSetup.MonitorChannel1, knasterCommonSetup.MonitorChannel2, knasterCommonSetup.MonitorIndexLevel);
                knaster.InputChannel1 = knasterCommonSetup.InputChannel1;
                knaster.OutputChannel1 = knasterCommonSetup.OutputChannel1;
                knaster.WaveFileLocation = knasterCommonSetup.WaveFileLocation;
                knaster.WaveFileLevel = knasterCommonSetup.WaveFileLevel;
                knaster.NormalHearingLevel = knasterCommonSetup.NormalHearingLevel;
                knaster.KnasterLevelChannel1HighPass = knasterCommonSetup.KnasterLevelChannel1HighPass;
                knaster.KnasterLevelChannel1LowPass = knasterCommonSetup.KnasterLevelChannel1LowPass;
            }
        }

        /// <summary>
        /// Stores the values of a speech (or QuickSIN) start-up and common page that were
        /// changed in the test's setup.
        /// </summary>
        private static void StoreSpeech(SpeechStartupSetup startup, SpeechCommonSetup common, SpeechSetup speech)
        {
            if (startup != null && startup.DataChanged)
            {
                speech.TalkBack = startup.TalkBack;
                speech.DefaultTalkBackLevel = startup.DefaultTalkBackLevel;
                speech.OutputChannel1 = startup.OutputChannel1;
                speech.OutputChannel2 = startup.OutputChannel2;
            }
            if (common == null || !common.DataChanged)
                return;
            StoreMonitor(speech, common.MonitorChannel1, common.MonitorChannel2, common.MonitorIndexLevel);
            speech.PresentationModeCh1 = common.PresentationModeCh1;
            speech.PresentationModeCh2 = common.PresentationModeCh2;
            speech.PulseTypeCh1 = common.PulseTypeCh1;
            speech.GraphMeasurementType = common.GraphMeasurementType;
            speech.ShowAsTable = common.ShowAsTable;
            // The mixed page also writes ShowSRTonSpeechAudiogram for speech, and SaveData stores
            // it before this. The common page overrides it only when its own box was changed, so
            // an untouched box does not undo the mixed page's value.
            if (common.ShowSRTChanged)
                speech.ShowSRTonSpeechAudiogram = common.ShowSRTonSpeechAudiogram;
            speech.TableMeasurementType = common.TableMeasurementType;
            speech.TableLevelType = common.TableLevelType;
            speech.Binaural = common.Binaural;
            speech.Aided = common.Aided;
            speech.Synchrone = common.Synchrone;
            speech.MicLevel1 = common.MicLevel1;
            speech.MicLevel2 = common.MicLevel2;
            speech.CDLevel1 = common.CDLevel1;
            speech.CDLevel2 = common.CDLevel2;
            speech.InputChannel1 = common.InputChannel1;
            speech.InputChannel2 = common.InputChannel2;
            speech.MaskingCh2 = common.MaskingCh2;
            speech.StopWhenNumberOfWordsIsReached = common.StopWhenNumberOfWordsIsReached;
            speech.JumpToNextTrackOnStore = common.JumpToNextTrackOnStore;
            speech.AlwaysShowWavefilePresentation = common.AlwaysShowWavefilePresentation;
            speech.FamiliarizationIndex = common.FamiliarizationIndex;
            speech.WordsPerList = common.WordsPerList;
            speech.FirstWord = common.FirstWord;
            speech.PhonemeScoring = common.PhonemeScoring;
            speech.ResetHLtoUCL = common.ResetHLtoUCL;
            speech.ResetIntensity = common.ResetIntensity;
            speech.Incorrect = common.Incorrect;
            speech.Ignore = common.Ignore;
            speech.SRTStimulusTypes = common.SRTStimulusTypes;
            speech.SDS1StimulusTypes = common.SDS1StimulusTypes;
            speech.SDS2StimulusTypes = common.SDS2StimulusTypes;
            speech.SDS3StimulusTypes = common.SDS3StimulusTypes;
        }

        /// <summary>
        /// This does nothing when changed is false, and the getters are not called then.
        /// </summary>
        private static void StoreStartup(bool changed, TestSetup setup, Func<bool> talkBack, Func<int> talkBackLevel)
        {
            if (!changed)
                return;
            setup.TalkBack = talkBack();
            setup.DefaultTalkBackLevel = talkBackLevel();
        }

        /// <summary>
        /// Shared by the speech, QuickSIN, HLS, MHA and Knaster common pages.
        /// </summary>
        private static void StoreMonitor(TestSetup setup, bool channel1, bool channel2, int level)
        {
            setup.MonitorChannel1 = channel1;
            setup.MonitorChannel2 = channel2;
            setup.MonitorIndexLevel = level;
        }

        /// <summary>
        /// Shows the page on the right.
        /// </summary>
        protected void OnSettingSelected(UserControl selectedUserControl)
        {
            // The panel shows at most one page, and null leaves it empty.
            panelPage.Controls.Clear();
            if (selectedUserControl == null)
                return;
            selectedUserControl.Dock = DockStyle.Fill;
            panelPage.Controls.Add(selectedUserControl);
        }

        /// <summary>
        /// Makes a protocol from a copy of one the user picks, under a name no protocol has; the
        /// new protocol is saved and shown. Returns it, or null when cancelled.
        /// </summary>
        public Protocol CreateProtocol()
        {
            using (var dialog = new CreateNewProtocol())
            {
                dialog.LoadContext(protocol, mainLogic);
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return null;
                Protocol created = dialog.GetNewProtocol;
                // The protocol is inserted before the list is refilled, so it is among the items
                // when LoadProtocol selects it.
                mainLogic.ProtocolManager.InsertProtocolSetup(created);
                FillProtocolList();
                LoadProtocol(created);
                return created;
            }
        }

        /// <summary>
        /// Lets the user give the protocol another name no other protocol has.
        /// </summary>
        public void RenameProtocol()
        {
            using (var dialog = new RenameProtocolDialog())
            {
                // This is reset first so a true left from an earlier rename does not refill the
                // list when this dialog is cancelled.
                FeedbackOnRenameProtocol = false;
                dialog.Initialize(protocol, mainLogic, this);
                dialog.ShowDialog(this);
                if (FeedbackOnRenameProtocol)
                    FillProtocolList();
            }
        }

        /// <summary>
        /// Deletes the protocol shown after the user has confirmed it; a read-only protocol asks
        /// for its password instead. The module's last protocol is kept. Returns true when it
        /// was deleted.
        /// </summary>
        public bool DeleteProtocol()
        {
            // A read-only protocol is deleted only through its password dialog. The plain
            // confirmation is never offered for it.
            if (protocol.Readonly)
            {
                using (var dialog = new DeleteReadOnlyDialog(protocol.Password))
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return false;
                }
            }
            else if (MessageBox.Show(this, protocol.ProtocolName, Resource.textWarning, MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return false;
            }
            // When the protocol manager refuses, the list and the pages stay as they are.
            if (!mainLogic.ProtocolManager.DeleteProtocol(protocol))
                return false;
            FillProtocolList();
            // Afterwards the pages show whatever the protocol manager now holds as current.
            LoadProtocol(mainLogic.ProtocolManager.CurrentProtocol);
            return true;
        }

        /// <summary>
        /// Lets the user tick the protocols the list shows, grouped by region; the protocols
        /// left unticked are hidden.
        /// </summary>
        public void ShowHideProtocols()
        {
            // Protocols are grouped by Market with the groups ordered by region. Each group's
            // names and visibility are turned into lists before the dialog opens.
            var grouped = mainLogic.ProtocolManager.Protocols.GroupBy(n => n.Market).OrderBy(n => n.Key)
                .Select(n => new KeyValuePair<RegionCode, IEnumerable<KeyValuePair<string, bool>>>(n.Key,
                    n.Select(p => new KeyValuePair<string, bool>(p.ProtocolName, p.Visible)).ToList()));
            using (var dialog = new ShowHideProtocolsDialog(grouped.ToList()))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The loop walks a copy of the collection, so it does not depend on the collection
                // staying the same while protocols are saved.
                foreach (Protocol each in mainLogic.ProtocolManager.Protocols.ToList())
                {
                    // A protocol whose name is in the dialog's list becomes hidden. Protocols are
                    // matched by name, so two with the same name get the same state.
                    bool visible = !dialog.ProtocolList.Contains(each.ProtocolName);
                    // Only protocols whose state changed are set and saved.
                    if (each.Visible == visible)
                        continue;
                    each.Visible = visible;
                    mainLogic.ProtocolManager.SaveSettings(each);
                }
            }
            // Hidden protocols leave the list. If the shown one was hidden, the list shows no
            // selection but the pages keep it.
            FillProtocolList();
        }

        private void FillProtocolList()
        {
            // This guards the selection handler while Items is cleared and refilled. Otherwise the
            // handler would treat the refill as the user picking a protocol.
            loadingProtocol = true;
            comboBoxSelectedProtocol.Items.Clear();
            comboBoxSelectedProtocol.Items.AddRange(mainLogic.ProtocolManager.ProtocolsVisible.Cast<object>().ToArray());
            if (protocol != null)
                comboBoxSelectedProtocol.SelectedItem = comboBoxSelectedProtocol.Items.Cast<Protocol>().FirstOrDefault(n => n.Guid == protocol.Guid);
            loadingProtocol = false;
        }

        private void LoadProtocol(Protocol shown)
        {
            // The protocol field and the pages change together under the guard. shown must not be
            // null, because its Guid and settings are read.
            loadingProtocol = true;
            protocol = shown;
            // The item is matched by Guid, so an equal protocol held as another instance in the
            // list is still selected.
            comboBoxSelectedProtocol.SelectedItem = comboBoxSelectedProtocol.Items.Cast<Protocol>().FirstOrDefault(n => n.Guid == shown.Guid);
            buttonPrintSelect.Tag = shown.PrintTemplateID;
            InitializeSettingsList(shown);
            // This is reset after the pages are built, so a freshly loaded protocol starts with
            // nothing to apply and switching away does not ask to save.
            settingsChanged = false;
            buttonApply.Enabled = false;
            loadingProtocol = false;
        }

        private void comboBoxSelectedProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            Protocol chosen = comboBoxSelectedProtocol.SelectedItem as Protocol;
            // Code that sets Items or SelectedItem raises this event too. loadingProtocol keeps
            // those calls from reloading the pages or asking to save. Picking the protocol already
            // shown (the same instance) does nothing.
            if (loadingProtocol || chosen == null || chosen == protocol)
                return;
            // This runs before LoadProtocol on purpose. SaveData writes into the protocol field,
            // which still holds the protocol being left, so answering Yes stores the edits there
            // and not in the newly chosen one. Answering No drops them.
            if (settingsChanged && MessageBox.Show(this, Resource.textWarning, Resource.textWarning, MessageBoxButtons.YesNo) == DialogResult.Yes)
                SaveData();
            // A temporary setup leaves the module's current protocol alone and only changes what
            // this window shows.
            if (!isTemporarySettings)
                mainLogic.ProtocolManager.CurrentProtocol = chosen;
            LoadProtocol(chosen);
        }

        private void treeViewSettingsList_SettingSelected(UserControl selectedUserControl)
        {
            OnSettingSelected(selectedUserControl);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The suggested file name is the protocol's name, e.g. a protocol named "Clinic"
            // becomes "Clinic.xml".
            using (var dialog = new SaveFileDialog { Filter = "*.xml|*.xml", FileName = protocol.ProtocolName + ".xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    protocol.Save(dialog.FileName);
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "*.xml|*.xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                Protocol imported = Protocol.Load(dialog.FileName);
                // The imported protocol is stored before the list is refilled, so it is among the
                // items when it is shown.
                mainLogic.ProtocolManager.InsertProtocolSetup(imported);
                FillProtocolList();
                LoadProtocol(imported);
            }
        }

        private void buttonPrintSelect_Click(object sender, EventArgs e)
        {
            // Whatever the chooser returns replaces the tag. Marking the settings changed enables
            // Apply, and SaveData then writes the tag into the protocol.
            buttonPrintSelect.Tag = mainLogic.Suite.ChoosePrintTemplate((string)buttonPrintSelect.Tag);
            OnSettingsChangedEvent();
        }

        /// <summary>
        /// The layout uses an 812 x 614 client area. The page panel spans x 240 to 800 and the tree
        /// and panel span y 48 to 568, leaving 12 px margins, and the bottom buttons start at y
        /// 574. The bottom row flows right to left, so Close is rightmost, then Apply, then Print.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxSelectedProtocol = new ComboBox();
            treeViewSettingsList = new TreeViewSettingsList();
            panelPage = new Panel();
            buttonApply = NewButton("buttonApply", "Apply", buttonApply_Click);
            buttonNew = NewButton("buttonNew", "New", (s, e) => CreateProtocol());
            buttonRename = NewButton("buttonRename", "Rename", (s, e) => RenameProtocol());
            buttonDelete = NewButton("buttonDelete", "Delete", (s, e) => DeleteProtocol());
            buttonShowHide = NewButton("buttonShowHide", "Show/Hide", (s, e) => ShowHideProtocols());
            buttonImport = NewButton("buttonImport", "Import", buttonImport_Click);
            buttonExport = NewButton("buttonExport", "Export", buttonExport_Click);
            buttonPrintSelect = NewButton("buttonPrintSelect", "Print", buttonPrintSelect_Click);
            buttonClose = NewButton("buttonClose", "Close", (s, e) => Close());
            SuspendLayout();
            comboBoxSelectedProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSelectedProtocol.Location = new Point(12, 12);
            comboBoxSelectedProtocol.Size = new Size(260, 24);
            comboBoxSelectedProtocol.SelectedIndexChanged += comboBoxSelectedProtocol_SelectedIndexChanged;
            var protocolButtons = new FlowLayoutPanel { Location = new Point(280, 8), Size = new Size(520, 34), FlowDirection = FlowDirection.LeftToRight };
            protocolButtons.Controls.AddRange(new Control[] { buttonNew, buttonRename, buttonDelete, buttonShowHide, buttonImport, buttonExport });
            treeViewSettingsList.Location = new Point(12, 48);
            treeViewSettingsList.Size = new Size(220, 520);
            treeViewSettingsList.SettingSelected += treeViewSettingsList_SettingSelected;
            panelPage.Location = new Point(240, 48);
            panelPage.Size = new Size(560, 520);
            var windowButtons = new FlowLayoutPanel { Location = new Point(440, 574), Size = new Size(360, 34), FlowDirection = FlowDirection.RightToLeft };
            windowButtons.Controls.AddRange(new Control[] { buttonClose, buttonApply, buttonPrintSelect });
            Controls.Add(comboBoxSelectedProtocol);
            Controls.Add(protocolButtons);
            Controls.Add(treeViewSettingsList);
            Controls.Add(panelPage);
            Controls.Add(windowButtons);
            ClientSize = new Size(812, 614);
            Name = "MainSetup";
            Text = Resource.TEXT_SettingsForCreatingAndChanging;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// All buttons share a 78 x 28 size, and each click handler is attached here.
        /// </summary>
        private static Button NewButton(string name, string text, EventHandler click)
        {
            var button = new Button { Name = name, Text = text, Size = new Size(78, 28) };
            button.Click += click;
            return button;
        }
    }
}
