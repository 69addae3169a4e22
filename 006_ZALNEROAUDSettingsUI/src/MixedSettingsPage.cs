using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDTestUIPrint;
using ZALNERO.AUD.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The settings page of the options the tone and the speech test share on screen and in
    /// print: how masked thresholds are stored and shown, the indexes on the audiogram, the
    /// frequency lists, the speech table's layout and the speech norm curves.
    /// </summary>
    public class MixedSettingsPage : ParentControl
    {
        private readonly Protocol protocol;
        private readonly CheckBox checkBoxSeparateMaskedCurve = NewCheckBox("StoreMaskedThresholdsInSeperateCurve");
        private readonly CheckBox checkBoxMaskingOnScreen = NewCheckBox("StoreMaskingInformationOnScreen");
        private readonly CheckBox checkBoxCh1AndCh2 = NewCheckBox("ShowCh1andCh2InSingleAudiogram");
        private readonly CheckBox checkBoxHearingLossIndex = NewCheckBox("ShowHearingLossIndexOnAudiogram");
        private readonly CheckBox checkBoxFletcherIndex = NewCheckBox("ShowFletcherIndex");
        private readonly CheckBox checkBoxHideUnselected = NewCheckBox("HideUnselectedFrequencies");
        private readonly CheckBox checkBoxShowSRT = NewCheckBox("ShowSRTonSpeechAudiogram");
        private readonly Dictionary<Masking, CheckBox> maskingBoxes = new Dictionary<Masking, CheckBox>();
        private readonly TextBox textBoxHLMCL = new TextBox();
        private readonly TextBox textBoxUCL = new TextBox();
        private readonly TextBox textBoxFletcher = new TextBox();
        private readonly ComboBox comboBoxSpeechTable = new ComboBox();
        private TestSettingsChangedDelegate settingsChanged;

        public MixedSettingsPage(Protocol protocol)
        {
            this.protocol = protocol;
            // InitializeComponent has to run first. It creates the masking boxes and fills the
            // speech table's items, and LoadSettings reads and selects from both. In the other
            // order the masking loop would find no boxes, and the speech table would have no items
            // to select.
            InitializeComponent();
            LoadSettings();
        }

        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            add { settingsChanged += value; }
            remove { settingsChanged -= value; }
        }

        /// <summary>
        /// True once the user has changed a value of the page.
        /// </summary>
        public bool DataChanged { get; private set; }

        public bool StoreMaskedThresholdsInSeperateCurve
        {
            get { return checkBoxSeparateMaskedCurve.Checked; }
        }

        public bool StoreMaskingInformationOnScreen
        {
            get { return checkBoxMaskingOnScreen.Checked; }
        }

        public Masking MaskingTypes
        {
            // Each checked box adds its flag to the result. With none checked the result is
            // Masking.None.
            get { return maskingBoxes.Where(n => n.Value.Checked).Aggregate(Masking.None, (all, n) => all | n.Key); }
        }

        public bool ShowCh1andCh2InSingleAudiogram
        {
            get { return checkBoxCh1AndCh2.Checked; }
        }

        public bool ShowHearingLossndexOnAudiogram
        {
            get { return checkBoxHearingLossIndex.Checked; }
        }

        public bool ShowFletcherIndex
        {
            get { return checkBoxFletcherIndex.Checked; }
        }

        public List<int> ToneAudiometriHLMCL
        {
            get { return ParseFrequencies(textBoxHLMCL.Text); }
        }

        public List<int> ToneAudiometriUCL
        {
            get { return ParseFrequencies(textBoxUCL.Text); }
        }

        public List<int> FletcherFrequencies
        {
            get { return ParseFrequencies(textBoxFletcher.Text); }
        }

        public bool HideUnselectedFrequencies
        {
            get { return checkBoxHideUnselected.Checked; }
        }

        public bool ShowSRTonSpeechAudiogram
        {
            get { return checkBoxShowSRT.Checked; }
        }

        public TableType SpeechTableMode
        {
            get { return (TableType)comboBoxSpeechTable.SelectedItem; }
        }

        /// <summary>
        /// The protocol's norm curve of the group and kind of words (the page shows no editor
        /// for them, so they are handed on as they are).
        /// </summary>
        public List<XYPoint> GetNormValues(NormType normType, WaveSpeechSyllabicTypes syllabicType)
        {
            return protocol.SpeechSettings.GetNormValues(normType, syllabicType);
        }

        public override string ToString()
        {
            return Resource.textCommonSettings;
        }

        private void LoadSettings()
        {
            ToneSetup tone = protocol.ToneSettings;
            checkBoxSeparateMaskedCurve.Checked = tone.StoreMaskedThresholdsInSeperateCurve;
            checkBoxMaskingOnScreen.Checked = tone.StoreMaskingInformationOnScreen;
            checkBoxCh1AndCh2.Checked = tone.ShowCh1andCh2InSingleAudiogram;
            // This box is loaded from the setup's ShowCPTAMAindexOnAudiogram, and
            // ShowHearingLossndexOnAudiogram hands it back.
            checkBoxHearingLossIndex.Checked = tone.ShowCPTAMAindexOnAudiogram;
            checkBoxFletcherIndex.Checked = tone.ShowFletcherIndexOnAudiogram;
            checkBoxHideUnselected.Checked = tone.HideUnselectedFrequencies;
            foreach (KeyValuePair<Masking, CheckBox> box in maskingBoxes)
                box.Value.Checked = (tone.MaskingTypes & box.Key) != 0;
            // The values are joined with ", " so that ParseFrequencies can read the text back.
            // Stored values in any order come back sorted.
            textBoxHLMCL.Text = string.Join(", ", tone.ToneAudiometriHLMCL);
            textBoxUCL.Text = string.Join(", ", tone.ToneAudiometriUCL);
            textBoxFletcher.Text = string.Join(", ", tone.FletcherFrequencies);
            checkBoxShowSRT.Checked = protocol.SpeechSettings.ShowSRTonSpeechAudiogram;
            comboBoxSpeechTable.SelectedItem = protocol.SpeechSettings.SpeechTableMode;
            // Setting the controls above raises OnValueChanged through the handlers
            // InitializeComponent hooked, so the flag can only be cleared after the last of them.
            DataChanged = false;
        }

        /// <summary>
        /// The frequencies of a list such as "500, 1000, 2000", in ascending order; what is not a
        /// number is left out.
        /// </summary>
        private static List<int> ParseFrequencies(string text)
        {
            // Parts are split at commas, semicolons and spaces, empty parts are dropped and
            // duplicates stay. "2000; 500,x 1000" gives 500, 1000, 2000. A part such as "1.000",
            // or one beyond the range of int, is dropped, and an empty text gives an empty list.
            var frequencies = new List<int>();
            foreach (string part in text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int frequency;
                // NumberStyles.Integer accepts a leading sign and surrounding white space but no
                // group separators, so "-500" is kept while "1,000" has already been split in two.
                if (int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out frequency))
                    frequencies.Add(frequency);
            }
            frequencies.Sort();
            return frequencies;
        }

        /// <summary>
        /// This is raised on every change, including each keystroke in a frequency box. DataChanged
        /// is cleared only at the end of LoadSettings.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            DataChanged = true;
            if (settingsChanged != null)
                settingsChanged();
        }

        private static CheckBox NewCheckBox(string text)
        {
            return new CheckBox { Text = text, AutoSize = true, Margin = new Padding(3, 3, 3, 3) };
        }

        private static Label NewLabel(string text)
        {
            return new Label { Text = text, AutoSize = true, Margin = new Padding(3, 8, 3, 0) };
        }

        /// <summary>
        /// Every control's change is hooked to OnValueChanged here. The masking boxes are created
        /// in the order AC, BC, FF, IP and keyed by their flag.
        /// </summary>
        private void InitializeComponent()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (CheckBox box in new[] { checkBoxSeparateMaskedCurve, checkBoxMaskingOnScreen, checkBoxCh1AndCh2, checkBoxHearingLossIndex, checkBoxFletcherIndex, checkBoxHideUnselected })
            {
                box.CheckedChanged += OnValueChanged;
                panel.Controls.Add(box);
            }
            panel.Controls.Add(NewLabel("MaskingTypes"));
            var maskingPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
            foreach (Masking masking in new[] { Masking.AC, Masking.BC, Masking.FF, Masking.IP })
            {
                CheckBox box = NewCheckBox(masking.ToString());
                box.CheckedChanged += OnValueChanged;
                maskingBoxes.Add(masking, box);
                maskingPanel.Controls.Add(box);
            }
            panel.Controls.Add(maskingPanel);
            foreach (KeyValuePair<string, TextBox> list in new Dictionary<string, TextBox> { { "ToneAudiometriHLMCL", textBoxHLMCL }, { "ToneAudiometriUCL", textBoxUCL }, { "FletcherFrequencies", textBoxFletcher } })
            {
                panel.Controls.Add(NewLabel(list.Key));
                list.Value.Width = 360;
                list.Value.TextChanged += OnValueChanged;
                panel.Controls.Add(list.Value);
            }
            checkBoxShowSRT.CheckedChanged += OnValueChanged;
            panel.Controls.Add(checkBoxShowSRT);
            panel.Controls.Add(NewLabel("SpeechTableMode"));
            comboBoxSpeechTable.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSpeechTable.Items.AddRange(new object[] { TableType.WR, TableType.SRT, TableType.WR_US, TableType.SRT_US });
            comboBoxSpeechTable.SelectedIndexChanged += OnValueChanged;
            panel.Controls.Add(comboBoxSpeechTable);
            Controls.Add(panel);
            Name = "MixedSettingsPage";
            Size = new Size(520, 520);
        }
    }
}
