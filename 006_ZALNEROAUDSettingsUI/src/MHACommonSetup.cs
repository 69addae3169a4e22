/*
 * Shows and edits the common MHA settings: input channels for two channels, one output channel, a
 * level per channel, monitor options, and a wave-file folder with an input level slider. The
 * second constructor first fills the combo boxes from AvailabilityInfo, then copies an MHASetup
 * object's values into the controls, then hooks change events. Edits are never written back into
 * that MHASetup. Callers read the current choices through the public properties instead. Edits
 * reach setDataChanged, which latches DataChanged and raises SettingsChangedEvent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsUI.Common;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.Logic;
using ZenveNo.Logic.Tools;
using ZenveNo.UI;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The control that is displayed when the 'Common Setttings' tab is chosen
    /// </summary>
    public class MHACommonSetup : ParentControl
    {
        #region Events

        /// <summary>
        /// Raised when a setting is changed in the Settings area
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;

        #endregion

        #region Fields
        /// <summary>
        /// True if a setting has been changed.
        /// </summary>
        private bool dataChanged;

        /// <summary>
        /// An object that defines MHA settings. No validation is done here. 
        /// </summary>
        private MHASetup dataToSetup;

        /// <summary>
        /// IActual File existence methods.
        /// </summary>
        private readonly IFileSystem dataFileSystem;
        #endregion

        #region Contructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public MHACommonSetup()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Set this to false, so that it doesn't raise and event when it loads
            dataChanged = false;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MHACommonSetup(MHASetup mhaSetupData, IFileSystem fileSystem, IAvailability availability)
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // import data
            dataToSetup = mhaSetupData;
            dataFileSystem = fileSystem;
            // Overrides the ControlDarkDark background that InitializeComponent sets; the
            // parameterless constructor keeps the dark one.
            this.BackColor = Color.Transparent;
            // Needs dataToSetup assigned first, because fillContents reads it.
            initializeContents();
            // Hooked after the contents are filled, so loading the values does not go through
            // these extra handlers. Channel 1, channel 2 and the monitor control are hooked; the
            // wave-file group relies only on the handlers wired in InitializeComponent.
            AttachToControlEvents(groupBoxChannel1.Controls);
            AttachToControlEvents(groupBoxChannel2.Controls);
            AttachToControlEvents(monitorChannelUserControl.Controls);
            // Set this to false, so that it doesn't raise and event when it loads
            dataChanged = false;
        }
        #endregion

        #region privish methods

        private void setDataChanged()
        {
            // The flag is only ever set to true here, and nothing clears it after the constructor.
            // DataChanged therefore means "changed at least once since loading". The event is
            // raised on every call, even when the flag was already true.
            dataChanged = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        private void initializeContents()
        {
            fillCBox();
            fillContents();
        }

        /// <summary>
        /// Only direct children of the given collection are scanned, so controls inside nested
        /// containers are not reached. Radio buttons are hooked on MouseClick rather than
        /// CheckedChanged, so setting Checked from code, as fillContents does, does not reach this
        /// handler. Controls of other types, such as labels, are skipped.
        /// </summary>
        private void AttachToControlEvents(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is ZenveNo.UI.RadioButton)
                {
                    ((ZenveNo.UI.RadioButton)control).MouseClick += new MouseEventHandler(
                        delegate(object sender, MouseEventArgs e) { setDataChanged(); });
                }
                else if (control is ZenveNo.UI.CheckBox)
                {
                    ((ZenveNo.UI.CheckBox)control).CheckedChanged += new EventHandler(
                        delegate(object sender, EventArgs e) { setDataChanged(); });
                }
                else if (control is ZenveNo.UI.ComboBox)
                {
                    ((ZenveNo.UI.ComboBox)control).SelectedIndexChanged += new EventHandler(
                        delegate(object sender, EventArgs e) { setDataChanged(); });
                }
                else if (control is Slider)
                {
                    ((Slider)control).ValueChanged += new EventHandler(
                        delegate(object sender, EventArgs e) { setDataChanged(); });
                }
                else if (control is ZenveNo.UI.Button)
                {
                    ((ZenveNo.UI.Button)control).Click += new EventHandler(
                        delegate(object sender, EventArgs e) { setDataChanged(); });
                }
                else if (control is ZenveNo.UI.TextBox)
                {
                    ((ZenveNo.UI.TextBox)control).TextChanged += new EventHandler(
                        delegate(object sender, EventArgs e) { setDataChanged();});
                }
            }
        }

        /// <summary>
        /// Fills in the combo box
        /// </summary>
        private void fillCBox()
        {
            // Without availability info the combo boxes get no items.
            if(AvailabilityInfo == null)
            {
                return;
            }

            // Add InputChannel Types
            foreach (InputChannel type in AvailabilityInfo.BaseInputs(TestType.MHA, Channel.Left))
            {
                // Items are enum wrappers. The MhaInputChannel and MhaOutputChannel getters cast
                // SelectedItem back to EnumWrapper, and fillContents finds items by their text.
                comboBoxInputChannel1.Items.Add(type.GetEnumWrapper());
            }
            foreach (InputChannel type in AvailabilityInfo.BaseInputs(TestType.MHA, Channel.Right))
            {
                comboBoxInputChannel2.Items.Add(type.GetEnumWrapper());
            }

            // Add OutputChannel Types
            foreach (OutputChannel type in
                AvailabilityInfo.BaseOutputs(TestType.MHA, Channel.Left))
            {
                // Only the left channel's outputs are listed, feeding the single output combo box.
                comboBoxOutputChannel1.Items.Add(type.GetEnumWrapper());
            }
        }

        /// <summary>
        /// Must run after fillCBox, because FindStringExact can only match items that are already
        /// in the lists.
        /// </summary>
        private void fillContents()
        {
            // A stored folder that no longer exists is shown as empty rather than kept.
            textBoxWaveFile.Text = Directory.Exists(dataToSetup.MhaWaveFileLocation) ? dataToSetup.MhaWaveFileLocation : "";
            int index;
            // This match works only if EnumWrapperString gives the same text the wrapper item
            // displays.
            index = comboBoxInputChannel1.FindStringExact(dataToSetup.InputChannel1.EnumWrapperString());
            // Example: if the stored channel is not among the listed items, FindStringExact
            // returns -1, and the first item, index 0, is selected instead.
            if (index < 0) { index = 0; }
            comboBoxInputChannel1.SelectedIndex = index;

            index = comboBoxInputChannel2.FindStringExact(dataToSetup.InputChannel2.EnumWrapperString());
            if (index < 0) { index = 0; }
            comboBoxInputChannel2.SelectedIndex = index;

            index = comboBoxOutputChannel1.FindStringExact(dataToSetup.OutputChannel1.EnumWrapperString());
            if (index < 0) { index = 0; }
            comboBoxOutputChannel1.SelectedIndex = index;

            // Setting Checked raises the CheckedChanged handlers wired in InitializeComponent,
            // which call setDataChanged. That is why the constructor resets dataChanged after
            // loading.
            switch (dataToSetup.MhaLevelChannel1) 
            {
                case MHALevels.MHALevel2_5:
                    radioButtonChannel1Level2_5.Checked = true;
                    break;
                case MHALevels.MHALevel2_6:
                    radioButtonChannel1Level2_6.Checked = true;
                    break;
                case MHALevels.MHALevel2_7:
                    radioButtonChannel1Level2_7.Checked = true;
                    break;
                case MHALevels.MHALevel2_8:
                    radioButtonChannel1Level2_8.Checked = true;
                    break;
                case MHALevels.MHALevel2_9:
                    radioButtonChannel1Level2_9.Checked = true;
                    break;
                // should never happen, but ok if it does
                default:
                    radioButtonChannel1Level2_5.Checked = true;
                    break;
            }
            switch (dataToSetup.MhaLevelChannel2) 
            {
                case MHALevels.MHALevel2_5:
                    radioButtonChannel2Level2_5.Checked = true;
                    break;
                case MHALevels.MHALevel2_6:
                    radioButtonChannel2Level2_6.Checked = true;
                    break;
                case MHALevels.MHALevel2_7:
                    radioButtonChannel2Level2_7.Checked = true;
                    break;
                case MHALevels.MHALevel2_8:
                    radioButtonChannel2Level2_8.Checked = true;
                    break;
                case MHALevels.MHALevel2_9:
                    radioButtonChannel2Level2_9.Checked = true;
                    break;
                // should never happen, but ok if it does
                default:
                    radioButtonChannel2Level2_5.Checked = true;
                    break;
            }
            
            // Monitor values go straight into the monitor user control. The Monitor properties
            // below read them back from that control.
            monitorChannelUserControl.Channel1Selected = dataToSetup.MonitorChannel1;
            monitorChannelUserControl.Channel2Selected = dataToSetup.MonitorChannel2;
            monitorChannelUserControl.MonitorLevel = dataToSetup.MonitorIndexLevel;
            sliderWaveFileInputLevel.Value = dataToSetup.MhaWaveFileInputLevel;
            // The label is written here as well as in OnSliderValueChanged, so it shows the loaded
            // value.
            labelWaveFileInputLevel.Text = dataToSetup.MhaWaveFileInputLevel.ToString();
            labelWaveFileInputLevel.Refresh();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Read live from the monitor user control, not from the stored MHASetup.
        /// </summary>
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
        /// Returns true if any settings have been changed by the user.
        /// </summary>
        public bool DataChanged
        {
            get { return dataChanged; }
        }

        public InputChannel MhaInputChannel1
        {
            // Converts the selected wrapper item back into its enum value.
            get { return (InputChannel)((EnumWrapper<InputChannel>)comboBoxInputChannel1.SelectedItem); }
        }

        public InputChannel MhaInputChannel2
        {
            get { return (InputChannel)((EnumWrapper<InputChannel>)comboBoxInputChannel2.SelectedItem); }
        }

        public OutputChannel MhaOutputChannel1
        {
            get { return (OutputChannel)((EnumWrapper<OutputChannel>)comboBoxOutputChannel1.SelectedItem); }
        }

        public MHALevels MhaLevelChannel1
        {
            get
            {
                // The buttons are checked in order, 2_5 to 2_9. If none is checked, 2_5 is
                // returned, the same fallback fillContents uses.
                if (radioButtonChannel1Level2_5.Checked)
                    return MHALevels.MHALevel2_5;
                else if (radioButtonChannel1Level2_6.Checked)
                    return MHALevels.MHALevel2_6;
                else if (radioButtonChannel1Level2_7.Checked)
                    return MHALevels.MHALevel2_7;
                else if (radioButtonChannel1Level2_8.Checked)
                    return MHALevels.MHALevel2_8;
                else if (radioButtonChannel1Level2_9.Checked)
                    return MHALevels.MHALevel2_9;
                else
                    return MHALevels.MHALevel2_5;
            }
        }

        public MHALevels MhaLevelChannel2
        {
            get
            {
                // Same order and the same 2_5 fallback as MhaLevelChannel1, for the channel 2
                // buttons.
                if (radioButtonChannel2Level2_5.Checked)
                    return MHALevels.MHALevel2_5;
                else if (radioButtonChannel2Level2_6.Checked)
                    return MHALevels.MHALevel2_6;
                else if (radioButtonChannel2Level2_7.Checked)
                    return MHALevels.MHALevel2_7;
                else if (radioButtonChannel2Level2_8.Checked)
                    return MHALevels.MHALevel2_8;
                else if (radioButtonChannel2Level2_9.Checked)
                    return MHALevels.MHALevel2_9;
                else
                    return MHALevels.MHALevel2_5;
            }
        }

        public string MhaWaveFile
        {
            get 
            { 
                // The folder's existence is checked when the property is read. A folder removed
                // after it was chosen gives an empty string.
                return Directory.Exists(textBoxWaveFile.Text) ? textBoxWaveFile.Text : ""; 
            }
        }

        public int MhaWaveFileInputLevel
        {
            // Ranges from -10 to 50, the Minimum and Maximum set in InitializeComponent.
            get { return sliderWaveFileInputLevel.Value; }
        }

        #endregion

        #region Overrides of ParentControl
        /// <summary>
        /// Converts the object to a string.
        /// </summary>
        /// <returns>"Common Settings"</returns>
        public override string ToString()
        {
            // The tab caption comes from the resource strings, not from a literal.
            return Resource.textCommonSettings;
        }

        /// <summary>
        /// Puts user controls in read only mode.
        /// </summary>
        public override void ReadOnly(bool readOnly)
        {
            // Disabling the control also disables every child control inside it.
            if (readOnly)
                this.Enabled = false;
            else
                this.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Event; fires when the combo box changes its index.
        /// </summary>
        private void OnInputChannel1IndexChanged(object sender, EventArgs e)
        {
            // Index 4 may be chosen only once a wave folder is set. Otherwise a message is shown
            // and the selection goes back to 0. That reset raises this handler again, and at index
            // 0 the else branch marks the data as changed.
            if (comboBoxInputChannel1.SelectedIndex == 4 && textBoxWaveFile.Text == "") 
            {
                MessageBox.Show(Resource.textChoseWavefileMsg);
                comboBoxInputChannel1.SelectedIndex = 0;
            }
            else
            {
                setDataChanged();
            }
        }

        /// <summary>
        /// Event; fires when the combo box changes its index.
        /// </summary>
        private void OnInputChannel2IndexChanged(object sender, EventArgs e)
        {
            // Channel 2 has no wave-folder check, unlike channel 1.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton2CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel1Level2_5. Within a radio group, changing the selection
            // fires CheckedChanged on both the old and the new button.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton3CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel1Level2_6.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton4CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel1Level2_7.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton5CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel1Level2_8.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton6CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel1Level2_9.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton9CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel2Level2_6.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton10CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel2Level2_7.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton11CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel2Level2_8.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton12CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel2Level2_9.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the radio button changes its checked state.
        /// </summary>
        private void OnRadioButton13CheckedChanged(object sender, EventArgs e)
        {
            // Wired to radioButtonChannel2Level2_5.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the wave file folder text changes.
        /// </summary>
        private void OnWaveFileTextChanged(object sender, EventArgs e)
        {
            // The text box is read-only, so the text changes only through the browse and clear
            // buttons or through fillContents.
            setDataChanged();
        }

        /// <summary>
        /// Event; fires when the slider changes its value.
        /// </summary>
        private void OnSliderValueChanged(object sender, EventArgs e)
        {
            setDataChanged();
            // Keeps the numeric label in step with the slider. Refresh repaints it at once.
            labelWaveFileInputLevel.Text = sliderWaveFileInputLevel.Value.ToString();
            labelWaveFileInputLevel.Refresh();
        }


        /// <summary>
        /// event; fires when the browse button is pressed
        /// </summary>
        private void OnButtonWaveFileClicked(object sender, EventArgs e)
        {
            // The dialog starts at the current folder only when that folder still exists.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (Directory.Exists(textBoxWaveFile.Text))
            {
                dialog.SelectedPath = textBoxWaveFile.Text;
            }

            // The dialog result is not checked. If the user cancels, SelectedPath keeps its preset
            // value, so the text stays as it was, or becomes empty when nothing was preset.
            dialog.ShowDialog();

            // if the directory is null or doesn't exist, just clear the textbox
            textBoxWaveFile.Text = Directory.Exists(dialog.SelectedPath) ? dialog.SelectedPath : "";
            // Called whether or not the user picked a new folder.
            setDataChanged();
        }

        /// <summary>
        /// event; fires when the clear button is clicked
        /// </summary>
        private void OnButtonWaveFileClearClicked(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, whose handler calls setDataChanged.
            textBoxWaveFile.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the named handlers. It also makes 2_5 the checked level on
        /// both channels and sets the slider range to -10 to 50. Layout is suspended while children
        /// are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MHACommonSetup));
            this.groupBoxChannel1 = new ZenveNo.UI.GroupBox();
            this.comboBoxOutputChannel1 = new ZenveNo.UI.ComboBox();
            this.labelOutputChannel1 = new ZenveNo.UI.Label();
            this.radioButtonChannel1Level2_6 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel1Level2_7 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel1Level2_8 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel1Level2_9 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel1Level2_5 = new ZenveNo.UI.RadioButton();
            this.comboBoxInputChannel1 = new ZenveNo.UI.ComboBox();
            this.labelInputChannel1 = new ZenveNo.UI.Label();
            this.groupBoxChannel2 = new ZenveNo.UI.GroupBox();
            this.radioButtonChannel2Level2_6 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel2Level2_7 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel2Level2_8 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel2Level2_9 = new ZenveNo.UI.RadioButton();
            this.radioButtonChannel2Level2_5 = new ZenveNo.UI.RadioButton();
            this.comboBoxInputChannel2 = new ZenveNo.UI.ComboBox();
            this.labelInputChannel2 = new ZenveNo.UI.Label();
            this.groupBoxMonitor = new ZenveNo.UI.GroupBox();
            this.monitorChannelUserControl = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.groupBoxWaveFile = new ZenveNo.UI.GroupBox();
            this.buttonWaveFileClear = new ZenveNo.UI.Button();
            this.labelWaveFile = new ZenveNo.UI.Label();
            this.textBoxWaveFile = new ZenveNo.UI.TextBox();
            this.buttonWaveFileBrowse = new ZenveNo.UI.Button();
            this.sliderWaveFileInputLevel = new ZenveNo.UI.Slider();
            this.labelWaveFileInputLevel = new ZenveNo.UI.Label();
            this.groupBoxChannel1.SuspendLayout();
            this.groupBoxChannel2.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxWaveFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChannel1
            // 
            this.groupBoxChannel1.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxChannel1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannel1.Controls.Add(this.comboBoxOutputChannel1);
            this.groupBoxChannel1.Controls.Add(this.labelOutputChannel1);
            this.groupBoxChannel1.Controls.Add(this.radioButtonChannel1Level2_6);
            this.groupBoxChannel1.Controls.Add(this.radioButtonChannel1Level2_7);
            this.groupBoxChannel1.Controls.Add(this.radioButtonChannel1Level2_8);
            this.groupBoxChannel1.Controls.Add(this.radioButtonChannel1Level2_9);
            this.groupBoxChannel1.Controls.Add(this.radioButtonChannel1Level2_5);
            this.groupBoxChannel1.Controls.Add(this.comboBoxInputChannel1);
            this.groupBoxChannel1.Controls.Add(this.labelInputChannel1);
            resources.ApplyResources(this.groupBoxChannel1, "W2fGNVaOX");
            this.groupBoxChannel1.Name = "FhNGQjEuX";
            this.groupBoxChannel1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.groupBoxChannel1.TabStop = false;
            // 
            // comboBoxOutputChannel1
            // 
            this.comboBoxOutputChannel1.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxOutputChannel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxOutputChannel1, "PkVfuQ0qjZ");
            this.comboBoxOutputChannel1.FormattingEnabled = true;
            this.comboBoxOutputChannel1.Name = "ForbIhqZ7AJ";
            // 
            // labelOutputChannel1
            // 
            resources.ApplyResources(this.labelOutputChannel1, "LrFfkFho4q");
            this.labelOutputChannel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelOutputChannel1.BorderWidth = 1F;
            this.labelOutputChannel1.Name = "JBCNtjxB2";
            this.labelOutputChannel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioButtonChannel1Level2_6
            // 
            resources.ApplyResources(this.radioButtonChannel1Level2_6, "zaVfm07qYO");
            this.radioButtonChannel1Level2_6.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel1Level2_6.Name = "C12eakwbA";
            this.radioButtonChannel1Level2_6.UseVisualStyleBackColor = true;
            this.radioButtonChannel1Level2_6.CheckedChanged += new System.EventHandler(this.OnRadioButton3CheckedChanged);
            // 
            // radioButtonChannel1Level2_7
            // 
            resources.ApplyResources(this.radioButtonChannel1Level2_7, "HhcfrvyndB");
            this.radioButtonChannel1Level2_7.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel1Level2_7.Name = "iQUNOT2PS";
            this.radioButtonChannel1Level2_7.UseVisualStyleBackColor = true;
            this.radioButtonChannel1Level2_7.CheckedChanged += new System.EventHandler(this.OnRadioButton4CheckedChanged);
            // 
            // radioButtonChannel1Level2_8
            // 
            resources.ApplyResources(this.radioButtonChannel1Level2_8, "eLyfN9gUf1");
            this.radioButtonChannel1Level2_8.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel1Level2_8.Name = "apqNIqi7d";
            this.radioButtonChannel1Level2_8.UseVisualStyleBackColor = true;
            this.radioButtonChannel1Level2_8.CheckedChanged += new System.EventHandler(this.OnRadioButton5CheckedChanged);
            // 
            // radioButtonChannel1Level2_9
            // 
            resources.ApplyResources(this.radioButtonChannel1Level2_9, "ucNfF3Zyiq");
            this.radioButtonChannel1Level2_9.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel1Level2_9.Name = "U95NI5vSP";
            this.radioButtonChannel1Level2_9.UseVisualStyleBackColor = true;
            this.radioButtonChannel1Level2_9.CheckedChanged += new System.EventHandler(this.OnRadioButton6CheckedChanged);
            // 
            // radioButtonChannel1Level2_5
            // 
            resources.ApplyResources(this.radioButtonChannel1Level2_5, "S15f71J39e");
            this.radioButtonChannel1Level2_5.Checked = true;
            this.radioButtonChannel1Level2_5.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel1Level2_5.Name = "caVNbik6q";
            this.radioButtonChannel1Level2_5.TabStop = true;
            this.radioButtonChannel1Level2_5.UseVisualStyleBackColor = true;
            this.radioButtonChannel1Level2_5.CheckedChanged += new System.EventHandler(this.OnRadioButton2CheckedChanged);
            // 
            // comboBoxInputChannel1
            // 
            this.comboBoxInputChannel1.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxInputChannel1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxInputChannel1, "xiYfbAtcO1");
            this.comboBoxInputChannel1.FormattingEnabled = true;
            this.comboBoxInputChannel1.Name = "rD9QZbmbb";
            this.comboBoxInputChannel1.SelectedIndexChanged += new System.EventHandler(this.OnInputChannel1IndexChanged);
            // 
            // labelInputChannel1
            // 
            resources.ApplyResources(this.labelInputChannel1, "hjLfQQVA2O");
            this.labelInputChannel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelInputChannel1.BorderWidth = 1F;
            this.labelInputChannel1.Name = "SVidIfjsB";
            this.labelInputChannel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxChannel2
            // 
            this.groupBoxChannel2.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxChannel2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannel2.Controls.Add(this.radioButtonChannel2Level2_6);
            this.groupBoxChannel2.Controls.Add(this.radioButtonChannel2Level2_7);
            this.groupBoxChannel2.Controls.Add(this.radioButtonChannel2Level2_8);
            this.groupBoxChannel2.Controls.Add(this.radioButtonChannel2Level2_9);
            this.groupBoxChannel2.Controls.Add(this.radioButtonChannel2Level2_5);
            this.groupBoxChannel2.Controls.Add(this.comboBoxInputChannel2);
            this.groupBoxChannel2.Controls.Add(this.labelInputChannel2);
            resources.ApplyResources(this.groupBoxChannel2, "W9yfnmL3dE");
            this.groupBoxChannel2.Name = "IPaCH9LIl";
            this.groupBoxChannel2.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.groupBoxChannel2.TabStop = false;
            // 
            // radioButtonChannel2Level2_6
            // 
            resources.ApplyResources(this.radioButtonChannel2Level2_6, "Ckif9nWYAx");
            this.radioButtonChannel2Level2_6.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel2Level2_6.Name = "Tnt9k8yc0";
            this.radioButtonChannel2Level2_6.UseVisualStyleBackColor = true;
            this.radioButtonChannel2Level2_6.CheckedChanged += new System.EventHandler(this.OnRadioButton9CheckedChanged);
            // 
            // radioButtonChannel2Level2_7
            // 
            resources.ApplyResources(this.radioButtonChannel2Level2_7, "wZ3fHucq3m");
            this.radioButtonChannel2Level2_7.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel2Level2_7.Name = "bDeaXjzG1";
            this.radioButtonChannel2Level2_7.UseVisualStyleBackColor = true;
            this.radioButtonChannel2Level2_7.CheckedChanged += new System.EventHandler(this.OnRadioButton10CheckedChanged);
            // 
            // radioButtonChannel2Level2_8
            // 
            resources.ApplyResources(this.radioButtonChannel2Level2_8, "IZNf86XFfD");
            this.radioButtonChannel2Level2_8.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel2Level2_8.Name = "bl7pv2Si6";
            this.radioButtonChannel2Level2_8.UseVisualStyleBackColor = true;
            this.radioButtonChannel2Level2_8.CheckedChanged += new System.EventHandler(this.OnRadioButton11CheckedChanged);
            // 
            // radioButtonChannel2Level2_9
            // 
            resources.ApplyResources(this.radioButtonChannel2Level2_9, "OJ8f5GoP5M");
            this.radioButtonChannel2Level2_9.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel2Level2_9.Name = "Mnsfql8ue";
            this.radioButtonChannel2Level2_9.UseVisualStyleBackColor = true;
            this.radioButtonChannel2Level2_9.CheckedChanged += new System.EventHandler(this.OnRadioButton12CheckedChanged);
            // 
            // radioButtonChannel2Level2_5
            // 
            resources.ApplyResources(this.radioButtonChannel2Level2_5, "JdDfIWV9Yr");
            this.radioButtonChannel2Level2_5.Checked = true;
            this.radioButtonChannel2Level2_5.ForeColor = System.Drawing.Color.White;
            this.radioButtonChannel2Level2_5.Name = "tB2SYJDbz";
            this.radioButtonChannel2Level2_5.TabStop = true;
            this.radioButtonChannel2Level2_5.UseVisualStyleBackColor = true;
            this.radioButtonChannel2Level2_5.CheckedChanged += new System.EventHandler(this.OnRadioButton13CheckedChanged);
            // 
            // comboBoxInputChannel2
            // 
            this.comboBoxInputChannel2.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxInputChannel2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxInputChannel2, "znSfRQqRIK");
            this.comboBoxInputChannel2.FormattingEnabled = true;
            this.comboBoxInputChannel2.Name = "zR8BVTZe0";
            this.comboBoxInputChannel2.SelectedIndexChanged += new System.EventHandler(this.OnInputChannel2IndexChanged);
            // 
            // labelInputChannel2
            // 
            resources.ApplyResources(this.labelInputChannel2, "GEefjAUC02");
            this.labelInputChannel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelInputChannel2.BorderWidth = 1F;
            this.labelInputChannel2.Name = "qyb6NCcg7";
            this.labelInputChannel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxMonitor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMonitor.Controls.Add(this.monitorChannelUserControl);
            resources.ApplyResources(this.groupBoxMonitor, "pk3fqWYG5r");
            this.groupBoxMonitor.Name = "Y9jJyCFCN";
            this.groupBoxMonitor.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.groupBoxMonitor.TabStop = false;
            // 
            // monitorChannelUserControl
            // 
            resources.ApplyResources(this.monitorChannelUserControl, "h1Xf4cmqvH");
            this.monitorChannelUserControl.Channel1Selected = false;
            this.monitorChannelUserControl.Channel2Selected = false;
            this.monitorChannelUserControl.MonitorLevel = 0;
            this.monitorChannelUserControl.Name = "nkLCBSIuZ";
            // 
            // groupBoxWaveFile
            // 
            this.groupBoxWaveFile.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxWaveFile.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxWaveFile.Controls.Add(this.labelWaveFileInputLevel);
            this.groupBoxWaveFile.Controls.Add(this.buttonWaveFileClear);
            this.groupBoxWaveFile.Controls.Add(this.labelWaveFile);
            this.groupBoxWaveFile.Controls.Add(this.textBoxWaveFile);
            this.groupBoxWaveFile.Controls.Add(this.buttonWaveFileBrowse);
            this.groupBoxWaveFile.Controls.Add(this.sliderWaveFileInputLevel);
            resources.ApplyResources(this.groupBoxWaveFile, "Cbyfcw5xrc");
            this.groupBoxWaveFile.Name = "Cbyfcw5xrc";
            this.groupBoxWaveFile.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.groupBoxWaveFile.TabStop = false;
            // 
            // buttonWaveFileClear
            // 
            this.buttonWaveFileClear.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonWaveFileClear, "Cprfyeu8Ah");
            this.buttonWaveFileClear.Name = "Ia7bwmQRx";
            this.buttonWaveFileClear.Click += new System.EventHandler(this.OnButtonWaveFileClearClicked);
            // 
            // labelWaveFile
            // 
            resources.ApplyResources(this.labelWaveFile, "yoxfKlqf6f");
            this.labelWaveFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelWaveFile.BorderWidth = 1F;
            this.labelWaveFile.Name = "yoxfKlqf6f";
            this.labelWaveFile.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxWaveFile
            // 
            this.textBoxWaveFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxWaveFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxWaveFile, "Ho8fesGBLK");
            this.textBoxWaveFile.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxWaveFile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxWaveFile.Name = "Ho8fesGBLK";
            this.textBoxWaveFile.ReadOnly = true;
            this.textBoxWaveFile.TextBackColor = System.Drawing.SystemColors.Control;
            this.textBoxWaveFile.TextChanged += new System.EventHandler(this.OnWaveFileTextChanged);
            // 
            // buttonWaveFileBrowse
            // 
            this.buttonWaveFileBrowse.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonWaveFileBrowse, "JVCfJONQUE");
            this.buttonWaveFileBrowse.Name = "ij8gpsclP";
            this.buttonWaveFileBrowse.Click += new System.EventHandler(this.OnButtonWaveFileClicked);
            // 
            // sliderWaveFileInputLevel
            // 
            this.sliderWaveFileInputLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sliderWaveFileInputLevel, "TZwf2nAqUL");
            this.sliderWaveFileInputLevel.ForeColor = System.Drawing.Color.White;
            this.sliderWaveFileInputLevel.Maximum = 50;
            this.sliderWaveFileInputLevel.Minimum = -10;
            this.sliderWaveFileInputLevel.Name = "TZwf2nAqUL";
            this.sliderWaveFileInputLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Custom3;
            this.sliderWaveFileInputLevel.TabStop = true;
            this.sliderWaveFileInputLevel.ValueChanged += new System.EventHandler(this.OnSliderValueChanged);
            // 
            // labelWaveFileInputLevel
            // 
            this.labelWaveFileInputLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelWaveFileInputLevel.BorderWidth = 1F;
            resources.ApplyResources(this.labelWaveFileInputLevel, "yydfYqsThs");
            this.labelWaveFileInputLevel.Name = "yydfYqsThs";
            this.labelWaveFileInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MHACommonSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBoxWaveFile);
            this.Controls.Add(this.groupBoxMonitor);
            this.Controls.Add(this.groupBoxChannel2);
            this.Controls.Add(this.groupBoxChannel1);
            this.Name = "BfuIvgXQW";
            resources.ApplyResources(this, "$this");
            this.groupBoxChannel1.ResumeLayout(false);
            this.groupBoxChannel1.PerformLayout();
            this.groupBoxChannel2.ResumeLayout(false);
            this.groupBoxChannel2.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxMonitor.PerformLayout();
            this.groupBoxWaveFile.ResumeLayout(false);
            this.groupBoxWaveFile.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.GroupBox groupBoxChannel1;
        private ZenveNo.UI.GroupBox groupBoxChannel2;
        private ZenveNo.UI.ComboBox comboBoxInputChannel1;
        private ZenveNo.UI.Label labelInputChannel1;
        private ZenveNo.UI.ComboBox comboBoxInputChannel2;
        private ZenveNo.UI.Label labelInputChannel2;
        private ZenveNo.UI.RadioButton radioButtonChannel1Level2_5;
        private ZenveNo.UI.RadioButton radioButtonChannel1Level2_6;
        private ZenveNo.UI.RadioButton radioButtonChannel1Level2_7;
        private ZenveNo.UI.RadioButton radioButtonChannel1Level2_8;
        private ZenveNo.UI.RadioButton radioButtonChannel1Level2_9;
        private ZenveNo.UI.RadioButton radioButtonChannel2Level2_6;
        private ZenveNo.UI.RadioButton radioButtonChannel2Level2_7;
        private ZenveNo.UI.RadioButton radioButtonChannel2Level2_8;
        private ZenveNo.UI.RadioButton radioButtonChannel2Level2_9;
        private ZenveNo.UI.RadioButton radioButtonChannel2Level2_5;
        private ZenveNo.UI.GroupBox groupBoxMonitor;
        private ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl monitorChannelUserControl;
        private ZenveNo.UI.ComboBox comboBoxOutputChannel1;
        private ZenveNo.UI.Label labelOutputChannel1;
        private ZenveNo.UI.GroupBox groupBoxWaveFile;
        /// <summary>
        /// Range -10 to 50; its value is mirrored in labelWaveFileInputLevel.
        /// </summary>
        private ZenveNo.UI.Slider sliderWaveFileInputLevel;
        /// <summary>
        /// Set read-only in InitializeComponent, so the browse and clear buttons are the user's
        /// only way to change it.
        /// </summary>
        private ZenveNo.UI.TextBox textBoxWaveFile;
        private ZenveNo.UI.Button buttonWaveFileBrowse;
        private ZenveNo.UI.Label labelWaveFile;
        private ZenveNo.UI.Button buttonWaveFileClear;
        private ZenveNo.UI.Label labelWaveFileInputLevel;
        
    }
}
