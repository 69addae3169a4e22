using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZenveNo.UI;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDCommon;

namespace ZALNERO.AUD.SettingsUI
{
    public class MainSetupTransferMode : MainSetup
    {
        private MixedSettingsPage transferMixed;
        private IContainer components;
        
        /// <summary>
        /// Passes no availability object to the base, and the base builds the protocol from
        /// mainLogic.
        /// </summary>
        public MainSetupTransferMode(bool temporary, MainLogic mainLogic)
            : base(temporary, null, mainLogic)
        {
        }

        /// <summary>
        /// <para lang="en">Initializes a new instance of the <see cref="MainSetup" /> class...</para>
        /// <para lang="de">Initialisiert eine neue instanz der <see cref="MainSetup" /> klasse.</para>
        /// </summary>
        /// <param name="temporary">
        /// <para lang="en">if set to <c>true</c> [temporary]...</para>
        /// <para lang="de">if set to <c>true</c> [temporary]...</para>
        /// </param>
        /// <param name="defaultProtocol">
        /// <para lang="en">The default protocol...</para>
        /// <para lang="de">The default protocol...</para>
        /// </param>
        public MainSetupTransferMode(bool temporary, Protocol defaultProtocol)
            : base(temporary, defaultProtocol, null)
        {
        }

        /// <summary>
        /// <para lang="en">Initializes the settings list control...</para>
        /// <para lang="de">Initialisiert die Kontroll-Liste von Einstellungen...</para>
        /// </summary>
        protected override void InitializeSettingsList(Protocol setup)
        {
            // Transfer mode shows exactly one page, so any nodes the base added are cleared first.
            treeViewSettingsList.Nodes.Clear();
            transferMixed = new MixedSettingsPage(setup);
            transferMixed.SettingsChangedEvent += new TestSettingsChangedDelegate(OnSettingsChangedEvent);
            transferMixed.BackColor = Color.Transparent;
            // AddChild returns false and adds nothing when the tree has no header node, and after
            // the Clear above it has none, so the page is only shown through OnSettingSelected
            // below.
            treeViewSettingsList.AddChild(transferMixed);            
            // Selects the single page directly, since no tree node exists to raise AfterSelect.
            OnSettingSelected(transferMixed);
            // Protocol switching, import, export, new and delete are all disabled, so only the
            // current protocol's tone and speech options can change.
            comboBoxSelectedProtocol.Enabled = false; 
            buttonImport.Enabled = false;
            buttonExport.Enabled = false;
            buttonNew.Enabled = false;
            buttonDelete.Enabled = false;
        }
        #region Event Methods
        /// <summary>
        /// <para lang="en">Handles the SettingsChangedEvent event of the settings control....</para>
        /// <para lang="de">Tritt das EinstellungGeändert Ereignis der Einstellung Kontrolle...</para>
        /// </summary>
        protected override void OnSettingsChangedEvent()
        {
            // The override only marks the data dirty and enables Apply; it does no other handling.
            settingsChanged = true;
            buttonApply.Enabled = true;
        }                
        #endregion
        #region Data Methods
        /// <summary>
        /// <para lang="en">Saves the data...</para>
        /// <para lang="de">Daten speichern..</para>
        /// </summary>
        protected override bool SaveData()
        {
            // save Mixed...
            SaveMixedData();
            // Both save steps are skipped when the page reports no change, so an unchanged page
            // never overwrites the stored tone or speech settings.
            SaveSpeechData();
            // The Tag cast throws InvalidCastException if Tag holds anything other than a string;
            // a null Tag stores null.
            protocol.PrintTemplateID = (String)buttonPrintSelect.Tag;
            // The protocol is always registered with the manager, but it is only written to disk
            // below when the settings are not temporary.
            mainLogic.ProtocolManager.InsertProtocolSetup(protocol);

            // only save if we are not in temporary set up mode...                        
            if (!isTemporarySettings)
            {
                mainLogic.ProtocolManager.SaveSettings(protocol);
            }

            // Cleared only after the save steps; this method always returns true.
            settingsChanged = false;
            return true;
        }

        private void SaveMixedData()
        {
            MixedSettingsPage uc = transferMixed;
            if (uc.DataChanged)
            {
                protocol.ToneSettings.StoreMaskedThresholdsInSeperateCurve = uc.StoreMaskedThresholdsInSeperateCurve;
                protocol.ToneSettings.StoreMaskingInformationOnScreen = uc.StoreMaskingInformationOnScreen;
                protocol.ToneSettings.MaskingTypes = uc.MaskingTypes;
                protocol.ToneSettings.ShowCh1andCh2InSingleAudiogram = uc.ShowCh1andCh2InSingleAudiogram;
                // The property names differ between page and settings, so this pairing has to be
                // kept by hand.
                protocol.ToneSettings.ShowCPTAMAindexOnAudiogram = uc.ShowHearingLossndexOnAudiogram;
                protocol.ToneSettings.ShowFletcherIndexOnAudiogram = uc.ShowFletcherIndex;
                protocol.ToneSettings.ToneAudiometriHLMCL = uc.ToneAudiometriHLMCL;
                protocol.ToneSettings.ToneAudiometriUCL = uc.ToneAudiometriUCL;
                protocol.ToneSettings.FletcherFrequencies = uc.FletcherFrequencies;
                protocol.ToneSettings.HideUnselectedFrequencies = uc.HideUnselectedFrequencies;
            }
        }

        private void SaveSpeechData()
        {
            MixedSettingsPage uc = transferMixed;
            if (uc.DataChanged)
            {
                protocol.SpeechSettings.ShowSRTonSpeechAudiogram = uc.ShowSRTonSpeechAudiogram;
                protocol.SpeechSettings.SpeechTableMode = uc.SpeechTableMode;
                // Copies the four norm tables, Oeinm and User, each monosyllabic and polysyllabic;
                // a norm type or syllable type added later is not saved here unless it is added to
                // this list.
                protocol.SpeechSettings.SetNormValues(NormType.Oeinm, WaveSpeechSyllabicTypes.Monosyllabic, uc.GetNormValues(NormType.Oeinm, WaveSpeechSyllabicTypes.Monosyllabic));
                protocol.SpeechSettings.SetNormValues(NormType.Oeinm, WaveSpeechSyllabicTypes.Polysyllabic, uc.GetNormValues(NormType.Oeinm, WaveSpeechSyllabicTypes.Polysyllabic));
                protocol.SpeechSettings.SetNormValues(NormType.User, WaveSpeechSyllabicTypes.Monosyllabic, uc.GetNormValues(NormType.User, WaveSpeechSyllabicTypes.Monosyllabic));
                protocol.SpeechSettings.SetNormValues(NormType.User, WaveSpeechSyllabicTypes.Polysyllabic, uc.GetNormValues(NormType.User, WaveSpeechSyllabicTypes.Polysyllabic));
            }
        }
        #endregion

        /// <summary>
        /// <para lang="en">Clean up any resources being used.</para>
        /// <para lang="de">Verwendete Ressourcen bereinigen.</para>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// <para lang="en">Required method for Designer support - do not modify
        /// the contents of this method with the code editor..</para>
        /// <para lang="de">Erforderliche Methode für Designer-Unterstützung -
        /// den Inhalt dieser Methode nicht mit dem Code-Editor ändern.</para>
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Text = Resource.TEXT_SettingsForCreatingAndChanging;
        }
        #endregion        
    }
}
