/*
 * Loads a TestSetupIntermodulationDistortion into a settings panel, tracks the user's edits and
 * writes them back to the setup on request. The constructor maps fourteen fixed frequencies to
 * check boxes and fills the controls from the setup. It then disables controls according to the
 * protocol type or the read-only flag. Every edit goes through SettingsChanged, which sets a dirty
 * flag and raises SettingsChangedEvent. Save or SaveSettings copies the control values and a
 * working list of per-frequency limits back into the setup. Per-frequency THD limits are edited in
 * a separate graph dialog, which can show a curve supplied through SetLimitData before the panel
 * loads.
 */
namespace ZALNERO.HIT.SettingsUI
{
    using ZenveNo.UI;
    using ZALNERO.HIT.HITCommon;
    using ZALNERO.HIT.HITCommon.Properties;
    using ZALNERO.HIT.SettingsData;
    using ZALNERO.HIT.SettingsUI.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using Label = ZenveNo.UI.Label;
    using TextBox = ZenveNo.UI.TextBox;
    using GroupBox = ZenveNo.UI.GroupBox;
    using CheckBox = ZenveNo.UI.CheckBox;
    using Button = ZenveNo.UI.Button;
    using MessageBox = ZenveNo.UI.MessageBox;
    using Resource = ZALNERO.HIT.SettingsUI.Properties.Resource;

    public class SettingsIntermodulationDistortionDialog : UserControl
    {
        private Dictionary<int, double> prevPercent;
        /// <summary>
        /// Maps each selectable frequency in hertz to its check box. SetActualValue, SaveSettings
        /// and the limits handler all look frequencies up here, so a stored frequency that is not
        /// one of these keys makes SetActualValue throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, CheckBox> frequencies;
        private IContainer components;
        private Label labelName;
        private TextBox textBox1;
        private GroupBox frequencySelectionGroupBox;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Label labelFrequencyDifference;
        private Label labelInputLevel;
        private SetupScrollBar scrollBarFrequencyDifference;
        private SetupScrollBar scrollBarInputLevel;
        private Label label1;
        private ColorDialog colorDialog;
        private BatterySimulatorList battery;
        private TestButton buttonInputLeft;
        private TestButton buttonInputRight;
        private Button buttonSetLimits;
        private CheckBox checkCheckBox5;
        private MenuGroupBox groupBox1;
        /// <summary>
        /// Working copy of the per-frequency limits. It is filled from the setup, replaced by the
        /// limits graph, and written back to the setup only by SaveSettings; it can hold entries
        /// for frequencies that are currently unchecked.
        /// </summary>
        private List<FrequencyLimit> frequency;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private CheckBox checkBox6;
        private CheckBox checkBox12;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox13;
        private CheckBox checkBox14;
        public event TestSetupChangedDelegate SettingsChangedEvent;
        private TestSetupIntermodulationDistortion settings;
        /// <summary>
        /// Curve handed to the limits graph; it is used only while isCurveData is true.
        /// </summary>
        private IList<XYPoint> limitData;
        private bool isCurveData;
        private bool showAdvancedSetting;
        /// <summary>
        /// Dirty flag set by SettingsChanged and cleared by SetActualValue or by answering No in
        /// Save; Save does nothing while it is false.
        /// </summary>
        private bool isChanged;
        /// <summary>
        /// The cast below requires the passed setup to be a TestSetupIntermodulationDistortion; any
        /// other TestSetup throws InvalidCastException.
        /// </summary>
        public SettingsIntermodulationDistortionDialog(TestSetup testSetupIntermodulationDistortion, bool showAdvancedSettings)
        {
            this.prevPercent = new Dictionary<int, double>();
            this.frequencies = new Dictionary<int, CheckBox>();
            this.frequency = new List<FrequencyLimit>();
            this.limitData = new List<XYPoint>();
            this.showAdvancedSetting = true;
            this.showAdvancedSetting = showAdvancedSettings;

            this.InitializeComponent();

            // The map must be filled before SetActualValue runs, because that method indexes it by
            // each stored frequency.
            this.frequencies.Add(500, this.checkBox2);
            this.frequencies.Add(630, this.checkBox3);
            this.frequencies.Add(800, this.checkBox4);
            this.frequencies.Add(1000, this.checkBox5);
            this.frequencies.Add(1250, this.checkBox6);
            this.frequencies.Add(1600, this.checkBox7);
            this.frequencies.Add(2000, this.checkBox8);
            this.frequencies.Add(2500, this.checkBox9);
            this.frequencies.Add(3150, this.checkBox10);
            this.frequencies.Add(4000, this.checkBox11);
            this.frequencies.Add(5000, this.checkBox12);
            this.frequencies.Add(6300, this.checkBox13);
            this.frequencies.Add(8000, this.checkBox14);
            this.frequencies.Add(10000, this.checkBox1);
                            
            this.settings = (TestSetupIntermodulationDistortion)testSetupIntermodulationDistortion;

            this.battery.InitializeList();

            this.SetActualValue();

            // Temporary mode locks only the test name; the other controls stay editable unless the
            // protocol or read-only checks below disable them.
            if (this.settings.TemporaryMode == true)
            { 
                this.textBox1.Enabled = false; 
            }

          
            // Protocol values not listed here leave every control enabled.
            switch (this.settings.ProtocolType)
            { 
                case ProtocolType.CEPTNT: 
                    CEPTNT(); 
                    break;
                case ProtocolType.JPNNTT: 
                    JPNNTT(); 
                    break;
                case ProtocolType.TELUSWless: 
                    TELUSWireless(); 
                    break;
                case ProtocolType.FCCSAT: 
                    FCCSAT(); 
                    break;
            }


            // This runs after the protocol switch, so a read-only setup is fully locked even under
            // a protocol that only partly locks the panel.
            if (this.settings.Readonly == true)
            {
                this.ReadOnlyProtocol();
            }
        }


        #region ReadOnlyProtocol
            private void CEPTNT()
            {
                this.ReadOnlyProtocol();
            }
            private void JPNNTT()
            {
                this.ReadOnlyProtocol();
            }
            /// <summary>
            /// Locks the frequencies, both scroll bars, the battery list and the name. The colour
            /// buttons, the tolerance display check box and the Set Limits button stay usable, so
            /// colours, tolerance display and THD limits can still be changed.
            /// </summary>
            private void TELUSWireless()
            {
                this.checkBox1.Enabled = false;
                this.checkBox5.Enabled = false;
                this.checkBox6.Enabled = false;
                this.checkBox7.Enabled = false;
                this.checkBox8.Enabled = false;
                this.checkBox9.Enabled = false;
                this.checkBox10.Enabled = false;
                this.checkBox11.Enabled = false;
                this.checkBox12.Enabled = false;
                this.checkBox2.Enabled = false;
                this.checkBox13.Enabled = false;
                this.checkBox14.Enabled = false;
                this.checkBox4.Enabled = false;
                this.checkBox3.Enabled = false;
                this.checkBox9.Enabled = false;
                this.scrollBarFrequencyDifference.Enabled = false;
                this.scrollBarInputLevel.Enabled = false;
                this.battery.Enabled = false;
                this.textBox1.Enabled = false;
            }
            private void FCCSAT()
            {
                this.ReadOnlyProtocol();
            }       
            /// <summary>
            /// Disables every input control, including both colour buttons and the Set Limits
            /// button, so no change handler can be reached from user input.
            /// </summary>
            private void ReadOnlyProtocol()
            {
                this.buttonInputLeft.Enabled = false;
                this.buttonInputRight.Enabled = false;
                this.checkBox1.Enabled = false;
                this.checkBox5.Enabled = false;
                this.checkBox6.Enabled = false;
                this.checkBox7.Enabled = false;
                this.checkBox8.Enabled = false;
                this.checkBox9.Enabled = false;
                this.checkBox10.Enabled = false;
                this.checkBox11.Enabled = false;
                this.checkBox12.Enabled = false;
                this.checkBox2.Enabled = false;
                this.checkBox13.Enabled = false;
                this.checkBox14.Enabled = false;
                this.checkBox4.Enabled = false;
                this.checkBox3.Enabled = false;
                this.checkBox9.Enabled = false;
                this.checkCheckBox5.Enabled = false;
                this.buttonSetLimits.Enabled = false;
                this.scrollBarFrequencyDifference.Enabled = false;
                this.scrollBarInputLevel.Enabled = false;
                this.battery.Enabled = false;
                this.textBox1.Enabled = false;
            }
        #endregion


        /// <summary>
        /// Copies the setup into the controls. Checking boxes and setting the name text fire
        /// handlers that set isChanged, which is why the flag is cleared as the last step. The
        /// method only ever checks boxes and never unchecks them.
        /// </summary>
        private void SetActualValue()
        {
            this.frequency.Clear();
            foreach (FrequencyLimit frequencyLimit in this.settings.FrequencyLimits)
            {
                this.frequency.Add(frequencyLimit);
                this.frequencies[frequencyLimit.Frequency].Checked = true;
            }

            this.checkCheckBox5.Checked = this.settings.DisplayToleranceLimits;
            this.scrollBarFrequencyDifference.Value = this.settings.FrequencyDifference;                      
            this.scrollBarInputLevel.Value = this.settings.InputLevel;
            this.UpdateTextBoxes();
            // Only the first battery simulator entry of the setup is shown here and written back
            // in SaveSettings.
            this.battery.BatterySimulator = this.settings.BatterySimulator[0];
            // Colours are stored as ARGB integers, converted with Color.FromArgb here and with
            // ToArgb in SaveSettings.
            this.buttonInputLeft.BackColor = Color.FromArgb(this.settings.ColorLeft);
            this.buttonInputRight.BackColor = Color.FromArgb(this.settings.ColorRight);
            this.textBox1.Text = this.settings.TestName;
            this.isChanged = false;
        }


        /// <summary>
        /// Sets the localized text of all labels, group boxes and check boxes. The two value labels
        /// embed the current scroll bar positions, so this must run after those values are set. The
        /// check box captions use the same hertz values as the keys of the frequencies map.
        /// </summary>
        private void UpdateTextBoxes()
        {
            this.labelInputLevel.Text = String.Format(Resource.textInputLevel, this.scrollBarInputLevel.Value);
            this.labelFrequencyDifference.Text = String.Format(Resource.textFrequencyDifference, scrollBarFrequencyDifference.Value);
            this.labelName.Text = Resource.textTestName;
            this.label1.Text = Resource.textBatterySimulator;
            this.buttonSetLimits.Text = Resource.textSetLimits;
            this.buttonInputLeft.Text = Resource.textLeft;
            this.buttonInputRight.Text = Resource.textRight;
            this.frequencySelectionGroupBox.Text = Resource.textFrequencySelection;
            this.groupBox2.Text = Resource.textSettings;
            this.groupBox3.Text = Resource.textToleranceLimits;
            this.groupBox4.Text = Resource.textTestSettings;
            this.checkCheckBox5.Text = Resource.textDisplayToleranceLimits;
            this.checkBox2.Text = String.Format(Resource.textHertz, 500);
            this.checkBox3.Text = String.Format(Resource.textHertz, 630);
            this.checkBox4.Text = String.Format(Resource.textHertz, 800);
            this.checkBox5.Text = String.Format(Resource.textHertz, 1000);
            this.checkBox6.Text = String.Format(Resource.textHertz, 1250);
            this.checkBox7.Text = String.Format(Resource.textHertz, 1600);
            this.checkBox8.Text = String.Format(Resource.textHertz, 2000);
            this.checkBox9.Text = String.Format(Resource.textHertz, 2500);
            this.checkBox10.Text = String.Format(Resource.textHertz, 3150);
            this.checkBox11.Text = String.Format(Resource.textHertz, 4000);
            this.checkBox12.Text = String.Format(Resource.textHertz, 5000);
            this.checkBox13.Text = String.Format(Resource.textHertz, 6300);
            this.checkBox14.Text = String.Format(Resource.textHertz, 8000);
            this.checkBox1.Text = String.Format(Resource.textHertz, 10000);
        }


        /// <summary>
        /// The colour dialog opens on the button's current colour; cancelling leaves both the
        /// colour and the dirty flag unchanged.
        /// </summary>
        private void buttonInputLeft_Click(object sender, EventArgs e)
        {
            this.colorDialog.Color = this.buttonInputLeft.BackColor;
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.buttonInputLeft.BackColor = this.colorDialog.Color;
                this.SettingsChanged();
            }
        }

       

        /// <summary>
        /// The flag is set whether or not a handler is attached; the event is raised only when one
        /// is.
        /// </summary>
        private void SettingsChanged()
        {
            this.isChanged = true;
            if (this.SettingsChangedEvent != null)
            {
                this.SettingsChangedEvent();
            }
        }


        /// <summary>
        /// Update repaints the label immediately, so the shown value follows the thumb while it is
        /// dragged.
        /// </summary>
        private void scrollBarInputLevel_Scroll(object sender, ScrollEventArgs e)
        {
            this.labelInputLevel.Text = String.Format(Resource.textInputLevel, this.scrollBarInputLevel.Value);
            this.SettingsChanged();
            this.labelInputLevel.Update();
        }

        private void scrollBarFrequencyDifference_Scroll(object sender, ScrollEventArgs e)
        {
            this.labelFrequencyDifference.Text = String.Format(Resource.textFrequencyDifference, scrollBarFrequencyDifference.Value);
            this.SettingsChanged();
            this.labelFrequencyDifference.Update();
        }

        private void SettingsIntermodulationDistortionDialog_Load(object sender, EventArgs e)
        {
            // The advanced group box is collapsed when advanced settings are off; otherwise it
            // gets the same translucent tint that groupBox1_Expanded applies.
            if (!this.showAdvancedSetting)
            {
                this.groupBox1.Collapse();
            }
            else
            {
                groupBox1.BackColor = Color.FromArgb(120, Colors.GreenDark);
            }
            // If SetLimitData ran before the panel loaded, the limits graph opens at once with
            // that curve. Clearing the flag afterwards makes later Set Limits clicks open the
            // graph without the curve.
            if (this.isCurveData)
            {
                this.buttonSendReport_Click(sender, e);
            }
            this.isCurveData = false;
        }
       
        /// <summary>
        /// Returns true when nothing changed, when changes were saved or when they were discarded,
        /// and false when the user cancels or the name is empty. With askUser false the result
        /// stays Yes, so the changes are saved without a prompt.
        /// </summary>
        public bool Save(bool askUser)
        {
            if (this.isChanged)
            {
                DialogResult result = DialogResult.Yes;
                if (askUser)
                {
                    result = MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                if (result == DialogResult.Yes)
                {
                    // An empty name blocks saving and leaves isChanged set, so the next Save call
                    // checks again.
                    if (this.textBox1.Text.Length <= 0)
                    {
                        MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, Resource.textCaption, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                      
                        this.textBox1.Focus();
                        return false;
                    }

                    this.SaveSettings();
                    return true;
                }
                else if (result == DialogResult.No)
                {
                    // Discards the edits by clearing only the flag; the controls keep the unsaved
                    // values and the setup is left untouched.
                    this.isChanged = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // Also reached when isChanged is false, so an unchanged panel always counts as saved.
            return true;
        }
        private void SaveSettings()
        {
            bool found = false;

            // The setup's list is rebuilt from scratch from the checked boxes, so frequencies that
            // are unchecked are dropped from the setup but stay in the working list.
            this.settings.FrequencyLimits.Clear();

            // For each checked frequency, every working-list entry with that frequency is copied.
            // A frequency with no entry gets a new limit of 10 percent THD, which is also added to
            // the working list. Example: with working list {1000: 5} and 500 and 1000 checked, the
            // setup gets 500 at 10 and 1000 at 5.
            foreach (KeyValuePair<int, CheckBox> keyValuePair in this.frequencies)
            {
                if (keyValuePair.Value.Checked)
                {
                    foreach (FrequencyLimit frequencyLimit in this.frequency)
                    {
                        if (frequencyLimit.Frequency == keyValuePair.Key)
                        {
                            found = true;
                            this.settings.FrequencyLimits.Add(frequencyLimit);
                        }
                    }
                    if (!found)
                    {
                        FrequencyLimit frequencyLimit = new FrequencyLimit();
                        frequencyLimit.Frequency = keyValuePair.Key;
                        frequencyLimit.PercentTHD = 10;
                        frequency.Add(frequencyLimit);
                        this.settings.FrequencyLimits.Add(frequencyLimit);
                    }
                    // Reset for each checked frequency, so one match does not suppress the default
                    // for the next one.
                    found = false;
                }
            }

            this.settings.DisplayToleranceLimits = checkCheckBox5.Checked;
            this.settings.FrequencyDifference = scrollBarFrequencyDifference.Value;            
            this.settings.InputLevel = scrollBarInputLevel.Value;

            this.settings.BatterySimulator[0] = battery.BatterySimulator;
            this.settings.ColorLeft = this.buttonInputLeft.BackColor.ToArgb();
            this.settings.ColorRight = this.buttonInputRight.BackColor.ToArgb();
            this.settings.TestName = this.textBox1.Text;
        }
        private void buttonInputRight_Click(object sender, EventArgs e)
        {
            this.colorDialog.Color = this.buttonInputRight.BackColor;
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.buttonInputRight.BackColor = this.colorDialog.Color;
                this.SettingsChanged();
            }
        }
        /// <summary>
        /// Handles the Set Limits button and is also called from the Load handler. It builds
        /// parallel lists of the checked frequencies and their THD percents for the graph.
        /// </summary>
        private void buttonSendReport_Click(object sender, EventArgs e)
        {
            List<int> frequencies = new List<int>();
            List<double> percentTHDs = new List<double>();

            foreach (KeyValuePair<int, CheckBox> keyValuePair in this.frequencies)
            {
                if (keyValuePair.Value.Checked)
                {
                    frequencies.Add(keyValuePair.Key);
                    foreach (FrequencyLimit frequencyLimit in this.frequency)
                    {
                        if (frequencyLimit.Frequency == keyValuePair.Key)
                        {
                            percentTHDs.Add(frequencyLimit.PercentTHD);
                        }
                    }
                    // A percent list shorter than the frequency list means no entry matched this
                    // frequency, so 10 percent fills the gap and keeps both lists aligned by
                    // index.
                    if (frequencies.Count > percentTHDs.Count)
                    {
                        percentTHDs.Add(10);
                    }
                }
            }

            SettingsHarmonicDistortionGraph settingsHarmonicDistortionGraph = new SettingsHarmonicDistortionGraph(frequencies, percentTHDs, HITTestTypes.IMD);
            if (this.isCurveData)
            { 
                settingsHarmonicDistortionGraph.SetMeasurementLimit(this.limitData);
            }

            // On OK the working list is rebuilt with only the checked frequencies, taking each
            // level by position from DistortionLevels. Limits of unchecked frequencies are lost,
            // so re-checking one later falls back to 10 percent. The setup itself changes only
            // when SaveSettings runs.
            if (settingsHarmonicDistortionGraph.ShowDialog() == DialogResult.OK)
            {
                int i = 0;
                this.frequency.Clear();
                foreach (int freq in frequencies)
                {
                    FrequencyLimit frequencyLimit = new FrequencyLimit();
                    frequencyLimit.Frequency = freq;
                    frequencyLimit.PercentTHD = settingsHarmonicDistortionGraph.DistortionLevels[i++];
                    frequency.Add(frequencyLimit);
                }
                this.SettingsChanged();
            }
        }
        /// <summary>
        /// Applies the same empty-name check as Save, without saving and without touching the dirty
        /// flag.
        /// </summary>
        public bool ValidateData()
        {
            if (this.textBox1.Text.Length <= 0)
            {
                MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.textBox1.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared by all frequency checkboxes and the name box, so any check or name change marks
        /// the setup as changed.
        /// </summary>
        private void controlEventHandler(object sender, EventArgs e)
        {
            this.SettingsChanged();
        }

        /// <summary>
        /// Called before the Load event, the curve is shown automatically. Called later, the flag
        /// stays set and the curve is overlaid on every later Set Limits click.
        /// </summary>
        public void SetLimitData(IList<XYPoint> curve)
        {
            this.limitData = curve;
            this.isCurveData = true;
        }

        private void checkCheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            this.SettingsChanged();
        }

        /// <summary>
        /// InitializeComponent wires this to the battery list's SelectedIndexChanged, not to the
        /// input level scroll bar, so picking a battery simulator marks the setup as changed.
        /// </summary>
        private void scrollBarInputLevel_ValueChanged(object sender, EventArgs e)
        {
            this.SettingsChanged();
        }

        private void groupBox1_Collapsed(MenuGroupBox sender)
        {
            // Clears the tint while collapsed; groupBox1_Expanded restores it.
            groupBox1.BackColor = Color.Transparent;
        }

        private void groupBox1_Expanded(MenuGroupBox sender)
        {
            this.groupBox1.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }


        #region IDisposable Support
        /// <summary>
        /// Disposes the component container created in InitializeComponent (also passed to the
        /// battery list) only when disposing managed resources.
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
        /// Creates, lays out and wires the controls, with layout suspended until all of them are
        /// added. The frequency difference scroll bar ranges from 125 to 250 and starts at 125, and
        /// the input level ranges from 40 to 90 and starts at 70; SetActualValue then overwrites
        /// both. All dirty tracking depends on the event wiring here, so a new input control needs
        /// the same wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsIntermodulationDistortionDialog));
            this.labelName = new Label();
            this.textBox1 = new TextBox();
            this.frequencySelectionGroupBox = new GroupBox();
            this.checkBox1 = new CheckBox();
            this.checkBox12 = new CheckBox();
            this.checkBox6 = new CheckBox();
            this.checkBox11 = new CheckBox();
            this.checkBox10 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox9 = new CheckBox();
            this.checkBox8 = new CheckBox();
            this.checkBox7 = new CheckBox();
            this.checkBox13 = new CheckBox();
            this.checkBox14 = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.scrollBarFrequencyDifference = new SetupScrollBar();
            this.scrollBarInputLevel = new SetupScrollBar();
            this.labelFrequencyDifference = new Label();
            this.labelInputLevel = new Label();
            this.groupBox3 = new GroupBox();
            this.buttonSetLimits = new Button();
            this.checkCheckBox5 = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.buttonInputRight = new TestButton();
            this.battery = new BatterySimulatorList(this.components);
            this.buttonInputLeft = new TestButton();
            this.label1 = new Label();
            this.colorDialog = new ColorDialog();
            this.groupBox1 = new MenuGroupBox();
            this.frequencySelectionGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            this.labelName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Name = "textBox1";
            this.textBox1.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBox1.TextChanged += new EventHandler(this.controlEventHandler);
            // 
            // frequencySelectionGroupBox
            // 
            this.frequencySelectionGroupBox.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.frequencySelectionGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox1);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox14);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox13);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox12);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox11);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox10);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox9);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox8);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox7);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox6);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox5);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox4);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox3);
            this.frequencySelectionGroupBox.Controls.Add(this.checkBox2);
            resources.ApplyResources(this.frequencySelectionGroupBox, "frequencySelectionGroupBox");
            this.frequencySelectionGroupBox.MinimumSize = new Size(0, 0);
            this.frequencySelectionGroupBox.Name = "frequencySelectionGroupBox";
            this.frequencySelectionGroupBox.PaintType = GroupBox.PaintTypes.Flat;
            this.frequencySelectionGroupBox.TabStop = false;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.ForeColor = Color.White;
            this.checkBox1.Image = null;
            this.checkBox1.MinimumSize = new Size(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox12
            // 
            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.ForeColor = Color.White;
            this.checkBox12.Image = null;
            this.checkBox12.MinimumSize = new Size(0, 0);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.ForeColor = Color.White;
            this.checkBox6.Image = null;
            this.checkBox6.MinimumSize = new Size(0, 0);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.ForeColor = Color.White;
            this.checkBox11.Image = null;
            this.checkBox11.MinimumSize = new Size(0, 0);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.ForeColor = Color.White;
            this.checkBox10.Image = null;
            this.checkBox10.MinimumSize = new Size(0, 0);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.ForeColor = Color.White;
            this.checkBox3.Image = null;
            this.checkBox3.MinimumSize = new Size(0, 0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.ForeColor = Color.White;
            this.checkBox5.Image = null;
            this.checkBox5.MinimumSize = new Size(0, 0);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.ForeColor = Color.White;
            this.checkBox4.Image = null;
            this.checkBox4.MinimumSize = new Size(0, 0);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.ForeColor = Color.White;
            this.checkBox2.Image = null;
            this.checkBox2.MinimumSize = new Size(0, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.ForeColor = Color.White;
            this.checkBox9.Image = null;
            this.checkBox9.MinimumSize = new Size(0, 0);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.ForeColor = Color.White;
            this.checkBox8.Image = null;
            this.checkBox8.MinimumSize = new Size(0, 0);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.ForeColor = Color.White;
            this.checkBox7.Image = null;
            this.checkBox7.MinimumSize = new Size(0, 0);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox13
            // 
            resources.ApplyResources(this.checkBox13, "checkBox13");
            this.checkBox13.ForeColor = Color.White;
            this.checkBox13.Image = null;
            this.checkBox13.MinimumSize = new Size(0, 0);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // checkBox14
            // 
            resources.ApplyResources(this.checkBox14, "checkBox14");
            this.checkBox14.ForeColor = Color.White;
            this.checkBox14.Image = null;
            this.checkBox14.MinimumSize = new Size(0, 0);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new EventHandler(this.controlEventHandler);
            // 
            // groupBox2
            // 
            this.groupBox2.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBox2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox2.Controls.Add(this.scrollBarFrequencyDifference);
            this.groupBox2.Controls.Add(this.scrollBarInputLevel);
            this.groupBox2.Controls.Add(this.labelFrequencyDifference);
            this.groupBox2.Controls.Add(this.labelInputLevel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.MinimumSize = new Size(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.PaintType = GroupBox.PaintTypes.Flat;
            this.groupBox2.TabStop = false;
            // 
            // scrollBarFrequencyDifference
            // 
            this.scrollBarFrequencyDifference.BackColor = Color.Transparent;
            resources.ApplyResources(this.scrollBarFrequencyDifference, "scrollBarFrequencyDifference");
            this.scrollBarFrequencyDifference.ForeColor = Color.White;
            this.scrollBarFrequencyDifference.Maximum = 250;
            this.scrollBarFrequencyDifference.Minimum = 125;
            this.scrollBarFrequencyDifference.Name = "scrollBarFrequencyDifference";
            this.scrollBarFrequencyDifference.TabStop = true;
            this.scrollBarFrequencyDifference.Value = 125;
            this.scrollBarFrequencyDifference.Scroll += new ScrollEventHandler(this.scrollBarFrequencyDifference_Scroll);
            // 
            // scrollBarInputLevel
            // 
            this.scrollBarInputLevel.BackColor = Color.Transparent;
            resources.ApplyResources(this.scrollBarInputLevel, "scrollBarInputLevel");
            this.scrollBarInputLevel.ForeColor = Color.White;
            this.scrollBarInputLevel.Maximum = 90;
            this.scrollBarInputLevel.Minimum = 40;
            this.scrollBarInputLevel.Name = "scrollBarInputLevel";
            this.scrollBarInputLevel.TabStop = true;
            this.scrollBarInputLevel.Value = 70;
            this.scrollBarInputLevel.Scroll += new ScrollEventHandler(this.scrollBarInputLevel_Scroll);
            // 
            // labelFrequencyDifference
            // 
            resources.ApplyResources(this.labelFrequencyDifference, "labelFrequencyDifference");
            this.labelFrequencyDifference.Name = "labelFrequencyDifference";
            this.labelFrequencyDifference.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInputLevel
            // 
            resources.ApplyResources(this.labelInputLevel, "labelInputLevel");
            this.labelInputLevel.Name = "labelInputLevel";
            this.labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBox3.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox3.Controls.Add(this.buttonSetLimits);
            this.groupBox3.Controls.Add(this.checkCheckBox5);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.MinimumSize = new Size(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.PaintType = GroupBox.PaintTypes.Flat;
            this.groupBox3.TabStop = false;
            // 
            // buttonSetLimits
            // 
            resources.ApplyResources(this.buttonSetLimits, "buttonSetLimits");
            this.buttonSetLimits.ImageTransparentColor = Color.Empty;
            this.buttonSetLimits.Name = "buttonSetLimits";
            this.buttonSetLimits.Click += new EventHandler(this.buttonSendReport_Click);
            // 
            // checkCheckBox5
            // 
            resources.ApplyResources(this.checkCheckBox5, "checkCheckBox5");
            this.checkCheckBox5.ForeColor = Color.White;
            this.checkCheckBox5.Image = null;
            this.checkCheckBox5.MinimumSize = new Size(0, 0);
            this.checkCheckBox5.Name = "checkCheckBox5";
            this.checkCheckBox5.UseVisualStyleBackColor = true;
            this.checkCheckBox5.CheckedChanged += new EventHandler(this.checkCheckBox5_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBox4.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox4.Controls.Add(this.buttonInputRight);
            this.groupBox4.Controls.Add(this.battery);
            this.groupBox4.Controls.Add(this.buttonInputLeft);
            this.groupBox4.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.MinimumSize = new Size(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.PaintType = GroupBox.PaintTypes.Flat;
            this.groupBox4.TabStop = false;
            // 
            // buttonInputRight
            // 
            this.buttonInputRight.BackColor = Color.Red;
            this.buttonInputRight.Checkable = false;
            resources.ApplyResources(this.buttonInputRight, "buttonInputRight");
            this.buttonInputRight.ForeColor = Color.Black;
            this.buttonInputRight.Name = "buttonInputRight";
            this.buttonInputRight.UseVisualStyleBackColor = true;
            this.buttonInputRight.Click += new EventHandler(this.buttonInputRight_Click);
            // 
            // battery
            // 
            this.battery.BackColor = SystemColors.Control;
            this.battery.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.battery, "battery");
            this.battery.FormattingEnabled = true;
            this.battery.Name = "battery";
            this.battery.SelectedIndexChanged += new EventHandler(this.scrollBarInputLevel_ValueChanged);
            // 
            // buttonInputLeft
            // 
            this.buttonInputLeft.BackColor = Color.Red;
            this.buttonInputLeft.Checkable = false;
            resources.ApplyResources(this.buttonInputLeft, "buttonInputLeft");
            this.buttonInputLeft.ForeColor = Color.Black;
            this.buttonInputLeft.Name = "buttonInputLeft";
            this.buttonInputLeft.UseVisualStyleBackColor = true;
            this.buttonInputLeft.Click += new EventHandler(this.buttonInputLeft_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.CaptionFormatFlag = MenuGroupBox.FormatFlag.Normal;
            this.groupBox1.CaptionStyle = MenuGroupBox.CaptionStyleEnum.Gradient;
            this.groupBox1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = Color.White;
            this.groupBox1.HideControlsInCaption = false;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Expanded += new MenuGroupBox.ExpandedHandler(this.groupBox1_Expanded);
            this.groupBox1.Collapsed += new MenuGroupBox.CollapsedHandler(this.groupBox1_Collapsed);
            // 
            // SettingsIntermodulationDistortionDialog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.AppWorkspace;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.frequencySelectionGroupBox);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelName);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SettingsIntermodulationDistortionDialog";
            this.Load += new EventHandler(this.SettingsIntermodulationDistortionDialog_Load);
            this.frequencySelectionGroupBox.ResumeLayout(false);
            this.frequencySelectionGroupBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
 
}
