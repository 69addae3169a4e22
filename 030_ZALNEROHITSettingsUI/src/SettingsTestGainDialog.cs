/*
 * Edits one gain-test setup in a WinForms user control. The constructor builds the controls, fills
 * them from the TestSetupTestGain through SetData, and then locks controls according to the
 * protocol type and the read-only flag. Control handlers refresh their labels and call
 * OnSettingsChanged, which sets mHasChanges and raises SettingsChangedEvent. Save optionally asks
 * the user, rejects an empty test name, and lets GetData write the control values back into the
 * same setup object. The two reference-frequency radio buttons reconfigure the octave scroll bar's
 * range and step, and its index is turned into frequencies only for display and on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;
using ZenveNo.UI;

namespace ZALNERO.HIT.SettingsUI
{
    using Common = ZenveNo;
    /// <summary>
    /// Settings panel for one gain test. It shows the test name, reference frequencies, input level,
    /// stimulus, battery simulator and the colour for each ear. Edits stay in the controls until
    /// Save copies them back into the TestSetupTestGain.
    /// </summary>
    public class SettingsTestGainDialog : UserControl
    {
        #region ** fields
        /// <summary>
        /// current settings
        /// </summary>
        private TestSetupTestGain mTestSetupTestGain;

        /// <summary>
        /// the settings have been changed by the user
        /// </summary>
        private bool mHasChanges = false;

        /// <summary>
        /// show the advanced settings or not
        /// </summary>
        private bool mShowAdvancedSettings = true;

        #endregion

        /// <summary>
        /// raised if the settings have been changed by the user
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;

        #region *** SettingsMPOPackage

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose; the battery simulator
        /// list is created with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Common.UI.Label labelTestName;
        private Common.UI.TextBox textBoxTestName;
        private ZenveNo.UI.Label labelBatterySimulator;
        private ZenveNo.UI.GroupBox groupBoxRefFrequency;
        private ZenveNo.UI.GroupBox groupBoxTestSettings;
        private ZenveNo.UI.SetupScrollBar setupScrollBarInputLevel;
        private ZenveNo.UI.Label labelStimulusType;
        private ZenveNo.UI.Label labelInputLevel;
        private ZenveNo.UI.TestButton buttonTestLeft;
        /// <summary>
        /// Holds an index into OctaveFrequencyList rather than a frequency; GetFrequency converts
        /// it for the label and for GetData.
        /// </summary>
        private OctaveScrollBar scrollBarRefFrequency;
        private ZenveNo.UI.Label labelRefFrequency;
        private ZenveNo.UI.RadioButton radioButtonHfaSpa;
        private ZenveNo.UI.RadioButton radioButtonRefF;
        /// <summary>
        /// One dialog serves both colour buttons and is seeded with the pressed button's current
        /// colour each time.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private StimulusList comboBoxStimulus;
        private BatterySimulatorList comboBoxBatterySimulator;
        private ZenveNo.UI.TestButton buttonTestRight;
        /// <summary>
        /// Collapsible box holding both group boxes; the Load handler collapses it when advanced
        /// settings are hidden.
        /// </summary>
        private ZenveNo.UI.MenuGroupBox menuGroupBoxSettingsTestGain;
        private ZenveNo.UI.Panel panelSettings;
        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        public SettingsTestGainDialog()
            : this(null, true)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        public SettingsTestGainDialog(TestSetup testSetupTestGain, bool showAdvancedSettings)
           
        {
            // Stored before the controls exist; it is read only later, by the Load handler.
            mShowAdvancedSettings = showAdvancedSettings;
            // With no setup, only the controls are built, they keep their designer defaults, and
            // mTestSetupTestGain stays null.
            if (testSetupTestGain == null)
            {
                InitializeComponent();
            }
            else
            {
                InitializeComponent();

                // The stimulus list is initialized, given the test type and then populated, so
                // that SelectedStimulus in SetData can match an entry.
                comboBoxStimulus.Initialize();

                // ctor does not belong to the designer generated code
                mTestSetupTestGain = (TestSetupTestGain)testSetupTestGain;

                comboBoxStimulus.TestType = mTestSetupTestGain.TestType;
                comboBoxStimulus.PopulateStimulusList();

                // The battery list is filled before SetData selects an entry. SetData assigns
                // control values, and that fires the handlers wired in InitializeComponent and
                // sets mHasChanges. The flag is cleared at the end of the constructor so that a
                // freshly loaded setup is not reported as edited.
                comboBoxBatterySimulator.InitializeList();

                // set data
                SetData();

                // in temporary mode the name cannot be changed
                if (mTestSetupTestGain.TemporaryMode)
                {
                    // Only the name box is locked here; the other controls stay editable unless a
                    // guided protocol or Readonly locks them below.
                    textBoxTestName.Enabled = false;
                }

                // Runs after SetData, so the DPOAE range set here replaces whatever the radio
                // handlers set while the data was loaded. Protocol types other than these four
                // leave every control enabled.
                switch (mTestSetupTestGain.ProtocolType)
                {
                    case ProtocolType.HFA:
                        {
                            ApplyGuidedHfa();
                            break;
                        }
                    case ProtocolType.REM:
                        {
                            ApplyGuidedRem();
                            break;
                        }
                    case ProtocolType.DPOAE:
                        {
                            ApplyGuidedDpoae();
                            break;
                        }
                    case ProtocolType.TINNITUS:
                        {
                            ApplyGuidedTinnitus();
                            break;
                        }
                }

                // if the test package is readonly, disable all controls
                if (mTestSetupTestGain.Readonly)
                {
                    // Comes after the guided-mode switch, so it also disables the scroll bar that
                    // ApplyGuidedDpoae re-enabled, and the colour buttons.
                    DisableAllControls();
                }

                // the values shown so far come from the setup, not from the user
                mHasChanges = false;

            }
        }

        /// <summary>
        /// Set the Guided mode
        /// </summary>
        private void ApplyGuidedHfa()
        {
            // HFA uses the same lock as tinnitus.
            ApplyGuidedTinnitus();
        }

        /// <summary>
        /// Set the Guided mode
        /// </summary>
        private void ApplyGuidedRem()
        {
            // REM uses the same lock as tinnitus.
            ApplyGuidedTinnitus();
        }

        /// <summary>
        /// Set the Guided mode
        /// </summary>
        private void ApplyGuidedTinnitus()
        {
            // do not allow to change the name
            textBoxTestName.Enabled = false;

            // Both radio buttons are locked, so the reference type loaded by SetData cannot
            // change. The frequency scroll bar and the colour buttons stay usable.
            radioButtonHfaSpa.Enabled = false;
            radioButtonRefF.Enabled = false;

            setupScrollBarInputLevel.Enabled = false;
            comboBoxStimulus.Enabled = false;
            comboBoxBatterySimulator.Enabled = false;
        }

        /// <summary>
        /// Set the Guided mode
        /// </summary>
        private void ApplyGuidedDpoae()
        {
            // do not allow to change the name
            textBoxTestName.Enabled = false;
            // Same lock as the other guided modes, then the scroll bar gets its own restricted
            // range.
            radioButtonHfaSpa.Enabled = false;
            radioButtonRefF.Enabled = false;

            setupScrollBarInputLevel.Enabled = false;
            scrollBarRefFrequency.Enabled = false;
            comboBoxStimulus.Enabled = false;
            comboBoxBatterySimulator.Enabled = false;

            // Re-enabled right after being disabled above, so the net effect is an enabled bar
            // limited to 112..128 with steps of 16. Only index 112 or 128 can be reached, and
            // either one is stored as SpaOnly because it is not 96.
            scrollBarRefFrequency.Enabled = true;
            scrollBarRefFrequency.Minimum = 112;
            scrollBarRefFrequency.Maximum = 128;
            scrollBarRefFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.STEP_16;
            scrollBarRefFrequency.SmallChange = 16;
            scrollBarRefFrequency.LargeChange = 16;
        }

        /// <summary>
        /// disable all controls
        /// </summary>
        private void DisableAllControls()
        {
            // Unlike the guided modes, this also disables the frequency bar and both colour
            // buttons, so no handler can mark the settings changed.
            textBoxTestName.Enabled = false;
            radioButtonHfaSpa.Enabled = false;
            radioButtonRefF.Enabled = false;
            setupScrollBarInputLevel.Enabled = false;
            scrollBarRefFrequency.Enabled = false;
            comboBoxStimulus.Enabled = false;
            comboBoxBatterySimulator.Enabled = false;

            buttonTestLeft.Enabled = false;
            buttonTestRight.Enabled = false;
        }


        /// <summary>
        /// render all controls
        /// </summary>
        private void SetData()
        {
            // ref frequencies
            int i2khzIndex = 0;
            // A RefType other than the three handled here checks neither radio button and leaves
            // i2khzIndex at 0.
            if (mTestSetupTestGain.ReferenceFrequencies.RefType == ReferenceFrequencyType.RefF)

            {
                radioButtonRefF.Checked = true;
                // Frequency must hold at least one entry. For RefF it is the only frequency, and
                // for HFA/SPA it is the first of three.
                i2khzIndex = OctaveFrequencyList.GetIndexForFrequency(mTestSetupTestGain.ReferenceFrequencies.Frequency[0]);
            }
            else if (mTestSetupTestGain.ReferenceFrequencies.RefType == ReferenceFrequencyType.HfaSpa ||
                mTestSetupTestGain.ReferenceFrequencies.RefType == ReferenceFrequencyType.SpaOnly)
            {
                // If checking this button raises radioButtonHfaSpa_CheckedChanged, the handler
                // sets the 72..136 range before the loaded index is applied below.
                radioButtonHfaSpa.Checked = true;
                i2khzIndex = OctaveFrequencyList.GetIndexForFrequency(mTestSetupTestGain.ReferenceFrequencies.Frequency[0]);
            }
            // Setting the value fires scrollBarREFCentralFrequency_ValueChanged, which writes the
            // frequency label and sets mHasChanges.
            scrollBarRefFrequency.Value = i2khzIndex;
            scrollBarRefFrequency.SmallChange = 8;

            // Must lie within the designer range of 40..90.
            setupScrollBarInputLevel.Value = mTestSetupTestGain.InputLevel;

            // Only the first battery simulator entry is shown and edited.
            comboBoxBatterySimulator.BatterySimulator = mTestSetupTestGain.BatterySimulator[0];

            comboBoxStimulus.SelectedStimulus = mTestSetupTestGain.StimulusType;

            textBoxTestName.Text = mTestSetupTestGain.TestName;
            
            // Colours are stored as ARGB ints, and ToArgb in GetData turns them back into the same
            // form.
            buttonTestLeft.BackColor = Color.FromArgb(mTestSetupTestGain.ColorLeft);
            buttonTestRight.BackColor = Color.FromArgb(mTestSetupTestGain.ColorRight);

            // general texts
            // group boxes
            groupBoxRefFrequency.Text = Properties.Resource.textReferenceFrequency;
            groupBoxTestSettings.Text = Properties.Resource.textTestSettings;

            // labels
            labelBatterySimulator.Text = Properties.Resource.textBatterySimulator; 
            // The label needs the current value, because the input-level Scroll handler only
            // rewrites it when the bar moves.
            labelInputLevel.Text = string.Format(Properties.Resource.textInputLevel, setupScrollBarInputLevel.Value);
            labelTestName.Text = Properties.Resource.textTestName;
            labelStimulusType.Text = Properties.Resource.textStimulusType;
            
            // buttons
            buttonTestLeft.Text = Properties.Resource.textLeft; 
            buttonTestRight.Text = Properties.Resource.textRight; 
            

            // radio buttons
            radioButtonHfaSpa.Text = Properties.Resource.textHfaSpa;
            radioButtonRefF.Text = Properties.Resource.textRefF;
        }

        /// <summary>
        /// change input level
        /// </summary>
        private void setupScrollBarInputLevel_Scroll(object sender, ScrollEventArgs e)
        {
            // Handled on Scroll, so the label follows the thumb while dragging. Update repaints
            // the label at once instead of waiting for the next paint cycle.
            labelInputLevel.Text = string.Format(Properties.Resource.textInputLevel, setupScrollBarInputLevel.Value);
            OnSettingsChanged();
            labelInputLevel.Update();
        }

        /// <summary>
        /// change reference frequency
        /// </summary>
        private void scrollBarREFCentralFrequency_ValueChanged(object sender, EventArgs e)
        {
            // RefF shows a single frequency. HFA/SPA shows three: each later one is reached by two
            // OneThird steps through GetNextFrequency, while GetData stores index+16 and index+32
            // instead.
            if (radioButtonRefF.Checked)
            {
                labelRefFrequency.Text = string.Format(Properties.Resource.textRefFrequency, 
                    OctaveFrequencyList.GetFrequency((scrollBarRefFrequency.Value)));
            }
            else
            {
                int iMainFrequency;
                int frequencyIndex = scrollBarRefFrequency.Value;
                int frequency = OctaveFrequencyList.GetFrequency(frequencyIndex);

                // the next freq is one half octave higher
                iMainFrequency = OctaveFrequencyList.GetNextFrequency(frequency, OctaveFrequencyList.OctaveStep.OneThird);
                int ref2 = OctaveFrequencyList.GetNextFrequency(iMainFrequency, OctaveFrequencyList.OctaveStep.OneThird);

                iMainFrequency = OctaveFrequencyList.GetNextFrequency(ref2, OctaveFrequencyList.OctaveStep.OneThird);

                int ref3 = OctaveFrequencyList.GetNextFrequency(iMainFrequency, OctaveFrequencyList.OctaveStep.OneThird);

                // Index 96 is the only value labelled as HFA, matching GetData, which stores
                // HfaSpa only for 96.
                if (frequencyIndex == 96)
                {
                    labelRefFrequency.Text = string.Format(Properties.Resource.textHfaFrequencies, frequency, ref2, ref3);
                }
                else
                {
                    labelRefFrequency.Text = string.Format(Properties.Resource.textSpaFrequencies, frequency, ref2, ref3);
                }
            }
            // Programmatic value changes from the radio handlers and from SetData also mark the
            // settings as changed.
            OnSettingsChanged();
            labelRefFrequency.Update();
        }

        /// <summary>
        /// The handler runs for both checking and unchecking; only the newly checked button
        /// reconfigures the scroll bar.
        /// </summary>
        private void radioButtonRefF_CheckedChanged(object sender, EventArgs e)
        {
            // if f_ref is selected, the central ref freq can be changed

            if (radioButtonRefF.Checked)
            {
                // Range 96..128 in steps of 8. The value is set to 96 before the new minimum and
                // maximum are applied.
                scrollBarRefFrequency.Enabled = true;
                scrollBarRefFrequency.Value = 96;
                scrollBarRefFrequency.Minimum = 96;
                scrollBarRefFrequency.Maximum = 128;
                scrollBarRefFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.OneThird;

                scrollBarRefFrequency.SmallChange = 8;
                scrollBarRefFrequency.LargeChange = 8;
                // Called directly because assigning 96 raises no ValueChanged when the value is
                // already 96, and the label must still switch to the single-frequency format. The
                // ScrollEventArgs is not read by the handler.
                scrollBarREFCentralFrequency_ValueChanged(sender, new ScrollEventArgs(
                    ScrollEventType.SmallIncrement, 96));
            }
        }

        /// <summary>
        /// Returns true when there is nothing to save, after a valid Yes, or after No. It returns
        /// false on Cancel or when the name is empty. With askUser false, result stays Yes and the
        /// changes are written without a prompt.
        /// </summary>
        public bool Save(bool askUser)
        {
            DialogResult result = DialogResult.Yes;
            if (mHasChanges)
            {
                // ask user for saving changes or not
                if (askUser)
                {
                    result = ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges,
                        Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }

                if (result == DialogResult.Yes)
                {
                    // validate the input
                    if (textBoxTestName.Text.Length <= 0)
                    {
                        // Only an empty name is rejected; a name made of spaces passes. Returning
                        // before GetData leaves the setup unchanged.
                        ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty,
                            Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        textBoxTestName.Focus();
                        return false;
                    }

                    // Writes into the object passed to the constructor, so the caller's reference
                    // sees the new values.
                    GetData();

                    return true;
                }
                else if (result == DialogResult.No)
                {
                    // Discarding clears the flag only; the controls keep the edited values and the
                    // setup stays as it was.
                    mHasChanges = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies control values into mTestSetupTestGain and requires the constructor to have
        /// received a setup.
        /// </summary>
        private void GetData()
        {
            // test parameters
            mTestSetupTestGain.TestName = textBoxTestName.Text;

            // Only element 0 is overwritten; any further battery simulator entries keep their
            // values.
            mTestSetupTestGain.BatterySimulator[0] = comboBoxBatterySimulator.BatterySimulator;

            mTestSetupTestGain.InputLevel = setupScrollBarInputLevel.Value;

            mTestSetupTestGain.StimulusType = comboBoxStimulus.SelectedStimulus;

            mTestSetupTestGain.ColorLeft = buttonTestLeft.BackColor.ToArgb();
            mTestSetupTestGain.ColorRight = buttonTestRight.BackColor.ToArgb();

            // A fresh ReferenceFrequency replaces the old object rather than editing it.
            ReferenceFrequency refFrequency = new ReferenceFrequency();
            refFrequency.Frequency = new List<int>();
            if (radioButtonRefF.Checked)
            {
                refFrequency.RefType = ReferenceFrequencyType.RefF;
                refFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(scrollBarRefFrequency.Value));
                mTestSetupTestGain.ReferenceFrequencies = refFrequency;
                return;
            }

            // Example: an index of 96 stores HfaSpa with the frequencies at indices 96, 112 and
            // 128. An index of 104 stores SpaOnly with indices 104, 120 and 136.
            if (scrollBarRefFrequency.Value== 96)
            {
                refFrequency.RefType = ReferenceFrequencyType.HfaSpa;
            }
            else
            {
                refFrequency.RefType = ReferenceFrequencyType.SpaOnly;
            }

	        // test frequencies
            refFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(scrollBarRefFrequency.Value));
            refFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(scrollBarRefFrequency.Value + 16));
            refFrequency.Frequency.Add(OctaveFrequencyList.GetFrequency(scrollBarRefFrequency.Value + 32));
            mTestSetupTestGain.ReferenceFrequencies = refFrequency;
        }

        /// <summary>
        /// color left button pressed
        /// </summary>
        private void buttonTestLeft_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the colour and the change flag stay as they were.
            colorDialog1.Color = buttonTestLeft.BackColor;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttonTestLeft.BackColor = colorDialog1.Color;
                OnSettingsChanged();
            }
        }
       
        /// <summary>
        /// color right button pressed
        /// </summary>
        private void buttonTestRight_Click(object sender, EventArgs e)
        {
            // Same flow as the left button, but for the right ear's colour.
            colorDialog1.Color = buttonTestRight.BackColor;

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttonTestRight.BackColor = colorDialog1.Color;
                OnSettingsChanged();
            }
        }

        /// <summary>
        /// Always succeeds; the empty-name check only runs when Save chooses to write.
        /// </summary>
        public bool ValidateData()
        {
            // the input is validated in the save method

            return true;
        }

        /// <summary>
        /// HFA/SPA allows indices 72..136 and starts at 96, which GetData stores as HfaSpa. The
        /// direct handler call refreshes the three-frequency label even when the value does not
        /// change.
        /// </summary>
        private void radioButtonHfaSpa_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHfaSpa.Checked)
            {
                scrollBarRefFrequency.Enabled = true;
                scrollBarRefFrequency.Value = 96;
                scrollBarRefFrequency.Minimum = 72;
                scrollBarRefFrequency.Maximum = 136;
                scrollBarRefFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.OneThird;

                scrollBarRefFrequency.SmallChange = 8;
                scrollBarRefFrequency.LargeChange = 8;
                scrollBarREFCentralFrequency_ValueChanged(sender, new ScrollEventArgs(
                    ScrollEventType.SmallIncrement, 96));
            }
        }
       

        /// <summary>
        /// Also fires when SetData selects the loaded simulator; the constructor clears the flag
        /// afterwards.
        /// </summary>
        private void comboBoxBatterySimulator_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }

        /// <summary>
        /// Also fires when SetData selects the loaded stimulus; the constructor clears the flag
        /// afterwards.
        /// </summary>
        private void comboBoxStimulus_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }

        /// <summary>
        /// Any edit of the name, including the one made by SetData, marks the settings as changed.
        /// </summary>
        private void textBoxTestName_TextChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }

        /// <summary>
        /// Runs after the constructor, so mShowAdvancedSettings is already set.
        /// </summary>
        private void SettingsTestGainDialog_Load(object sender, EventArgs e)
        {
            if (!mShowAdvancedSettings)
            {
                // Returns before the tint is set, so a collapsed box only changes colour if its
                // Collapsed handler runs.
                menuGroupBoxSettingsTestGain.Collapse();
                return;
            }
            // Alpha 120 over GreenDark, the same tint the Expanded handler applies, so the colour
            // follows the box's state.
            menuGroupBoxSettingsTestGain.BackColor = Color.FromArgb(120, Colors.GreenDark);
           
        }

        private void menuGroupBoxSettingsTestGain_Collapsed(ZenveNo.UI.MenuGroupBox e)
        {
            menuGroupBoxSettingsTestGain.BackColor = Color.Transparent;
        }

        private void menuGroupBoxSettingsTestGain_Expanded(ZenveNo.UI.MenuGroupBox e)
        {
            menuGroupBoxSettingsTestGain.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }

        #region *** implementation

        /// <summary>
        /// called if settings are changed
        /// </summary>
        private void OnSettingsChanged()
        {
            // The flag is set before subscribers run. Without subscribers, only the flag changes.
            mHasChanges = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer components when disposing is true, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Event handlers are attached after the default values are set, so the default RefF check,
        /// scroll value 16 and input level 60 raise no change events. Later property assignments do
        /// fire the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsTestGainDialog));
            this.labelTestName = new ZenveNo.UI.Label();
            this.textBoxTestName = new ZenveNo.UI.TextBox();
            this.labelBatterySimulator = new ZenveNo.UI.Label();
            this.setupScrollBarInputLevel = new ZenveNo.UI.SetupScrollBar();
            this.labelStimulusType = new ZenveNo.UI.Label();
            this.labelInputLevel = new ZenveNo.UI.Label();
            this.groupBoxRefFrequency = new ZenveNo.UI.GroupBox();
            this.scrollBarRefFrequency = new OctaveScrollBar();
            this.radioButtonHfaSpa = new ZenveNo.UI.RadioButton();
            this.radioButtonRefF = new ZenveNo.UI.RadioButton();
            this.labelRefFrequency = new ZenveNo.UI.Label();
            this.groupBoxTestSettings = new ZenveNo.UI.GroupBox();
            this.buttonTestRight = new ZenveNo.UI.TestButton();
            this.comboBoxBatterySimulator = new BatterySimulatorList(this.components);
            this.buttonTestLeft = new ZenveNo.UI.TestButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuGroupBoxSettingsTestGain = new ZenveNo.UI.MenuGroupBox();
            this.panelSettings = new ZenveNo.UI.Panel();
            this.comboBoxStimulus = new StimulusList();
            this.groupBoxRefFrequency.SuspendLayout();
            this.groupBoxTestSettings.SuspendLayout();
            this.menuGroupBoxSettingsTestGain.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, LocalizedStrings.StringLookup.GetString(43666));
            this.labelTestName.Name = LocalizedStrings.StringLookup.GetString(43704);
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTestName
            // 
            this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxTestName, LocalizedStrings.StringLookup.GetString(43742));
            this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTestName.Name = LocalizedStrings.StringLookup.GetString(43784);
            this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxTestName.TextChanged += new System.EventHandler(this.textBoxTestName_TextChanged);
            // 
            // labelBatterySimulator
            // 
            resources.ApplyResources(this.labelBatterySimulator, LocalizedStrings.StringLookup.GetString(43826));
            this.labelBatterySimulator.Name = LocalizedStrings.StringLookup.GetString(43872);
            this.labelBatterySimulator.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // setupScrollBarInputLevel
            // 
            this.setupScrollBarInputLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.setupScrollBarInputLevel, LocalizedStrings.StringLookup.GetString(43918));
            this.setupScrollBarInputLevel.ForeColor = System.Drawing.Color.White;
            this.setupScrollBarInputLevel.Maximum = 90;
            this.setupScrollBarInputLevel.Minimum = 40;
            this.setupScrollBarInputLevel.Name = LocalizedStrings.StringLookup.GetString(43970);
            this.setupScrollBarInputLevel.TabStop = true;
            this.setupScrollBarInputLevel.Value = 60;
            this.setupScrollBarInputLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.setupScrollBarInputLevel_Scroll);
            // 
            // labelStimulusType
            // 
            resources.ApplyResources(this.labelStimulusType, LocalizedStrings.StringLookup.GetString(44022));
            this.labelStimulusType.Name = LocalizedStrings.StringLookup.GetString(44052);
            this.labelStimulusType.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInputLevel
            // 
            resources.ApplyResources(this.labelInputLevel, LocalizedStrings.StringLookup.GetString(44082));
            this.labelInputLevel.Name = LocalizedStrings.StringLookup.GetString(44116);
            this.labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxRefFrequency
            // 
            this.groupBoxRefFrequency.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxRefFrequency.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxRefFrequency.Controls.Add(this.scrollBarRefFrequency);
            this.groupBoxRefFrequency.Controls.Add(this.radioButtonHfaSpa);
            this.groupBoxRefFrequency.Controls.Add(this.radioButtonRefF);
            this.groupBoxRefFrequency.Controls.Add(this.labelRefFrequency);
            resources.ApplyResources(this.groupBoxRefFrequency, LocalizedStrings.StringLookup.GetString(44150));
            this.groupBoxRefFrequency.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxRefFrequency.Name = LocalizedStrings.StringLookup.GetString(44184);
            this.groupBoxRefFrequency.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxRefFrequency.TabStop = false;
            // 
            // scrollBarRefFrequency
            // 
            this.scrollBarRefFrequency.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarRefFrequency, LocalizedStrings.StringLookup.GetString(44218));
            this.scrollBarRefFrequency.ForeColor = System.Drawing.Color.White;
            this.scrollBarRefFrequency.Label = null;
            this.scrollBarRefFrequency.LargeChange = 1;
            this.scrollBarRefFrequency.MaxAllowedValue = 10000000;
            this.scrollBarRefFrequency.Maximum = 176;
            this.scrollBarRefFrequency.MinAllowedValue = -10000000;
            this.scrollBarRefFrequency.Minimum = 16;
            this.scrollBarRefFrequency.Name = LocalizedStrings.StringLookup.GetString(44276);
            this.scrollBarRefFrequency.OctaveStep = OctaveFrequencyList.OctaveStep.STEP_1;
            this.scrollBarRefFrequency.StartFrequency = 100;
            this.scrollBarRefFrequency.StartIndex = 16;
            this.scrollBarRefFrequency.StopFrequency = 10000;
            this.scrollBarRefFrequency.StopIndex = 176;
            this.scrollBarRefFrequency.TabStop = true;
            this.scrollBarRefFrequency.TextVisible = false;
            this.scrollBarRefFrequency.Value = 16;
            this.scrollBarRefFrequency.ValueChanged += new System.EventHandler(this.scrollBarREFCentralFrequency_ValueChanged);
            // 
            // radioButtonHfaSpa
            // 
            resources.ApplyResources(this.radioButtonHfaSpa, LocalizedStrings.StringLookup.GetString(44334));
            this.radioButtonHfaSpa.ForeColor = System.Drawing.Color.White;
            this.radioButtonHfaSpa.Image = null;
            this.radioButtonHfaSpa.Name = LocalizedStrings.StringLookup.GetString(44372);
            this.radioButtonHfaSpa.UseVisualStyleBackColor = true;
            this.radioButtonHfaSpa.CheckedChanged += new System.EventHandler(this.radioButtonHfaSpa_CheckedChanged);
            // 
            // radioButtonRefF
            // 
            resources.ApplyResources(this.radioButtonRefF, LocalizedStrings.StringLookup.GetString(44410));
            this.radioButtonRefF.Checked = true;
            this.radioButtonRefF.ForeColor = System.Drawing.Color.White;
            this.radioButtonRefF.Image = null;
            this.radioButtonRefF.Name = LocalizedStrings.StringLookup.GetString(44450);
            this.radioButtonRefF.TabStop = true;
            this.radioButtonRefF.UseVisualStyleBackColor = true;
            this.radioButtonRefF.CheckedChanged += new System.EventHandler(this.radioButtonRefF_CheckedChanged);
            // 
            // labelRefFrequency
            // 
            resources.ApplyResources(this.labelRefFrequency, LocalizedStrings.StringLookup.GetString(44490));
            this.labelRefFrequency.Name = LocalizedStrings.StringLookup.GetString(44518);
            this.labelRefFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxTestSettings
            // 
            this.groupBoxTestSettings.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxTestSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTestSettings.Controls.Add(this.buttonTestRight);
            this.groupBoxTestSettings.Controls.Add(this.comboBoxBatterySimulator);
            this.groupBoxTestSettings.Controls.Add(this.buttonTestLeft);
            this.groupBoxTestSettings.Controls.Add(this.labelBatterySimulator);
            resources.ApplyResources(this.groupBoxTestSettings, LocalizedStrings.StringLookup.GetString(44546));
            this.groupBoxTestSettings.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxTestSettings.Name = LocalizedStrings.StringLookup.GetString(44590);
            this.groupBoxTestSettings.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Gradient;
            this.groupBoxTestSettings.TabStop = false;
            // 
            // buttonTestRight
            // 
            this.buttonTestRight.BackColor = System.Drawing.Color.DarkOrange;
            this.buttonTestRight.Checkable = false;
            this.buttonTestRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonTestRight, LocalizedStrings.StringLookup.GetString(44634));
            this.buttonTestRight.Name = LocalizedStrings.StringLookup.GetString(44678);
            this.buttonTestRight.UseVisualStyleBackColor = true;
            this.buttonTestRight.Click += new System.EventHandler(this.buttonTestRight_Click);
            // 
            // comboBoxBatterySimulator
            // 
            this.comboBoxBatterySimulator.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxBatterySimulator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxBatterySimulator, LocalizedStrings.StringLookup.GetString(44722));
            this.comboBoxBatterySimulator.FormattingEnabled = true;
            this.comboBoxBatterySimulator.Name = LocalizedStrings.StringLookup.GetString(44768);
            this.comboBoxBatterySimulator.SelectedIndexChanged += new System.EventHandler(this.comboBoxBatterySimulator_SelectedIndexChanged);
            // 
            // buttonTestLeft
            // 
            this.buttonTestLeft.BackColor = System.Drawing.Color.DarkOrange;
            this.buttonTestLeft.Checkable = false;
            this.buttonTestLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.buttonTestLeft, LocalizedStrings.StringLookup.GetString(44814));
            this.buttonTestLeft.Name = LocalizedStrings.StringLookup.GetString(44856);
            this.buttonTestLeft.UseVisualStyleBackColor = true;
            this.buttonTestLeft.Click += new System.EventHandler(this.buttonTestLeft_Click);
            // 
            // menuGroupBoxSettingsTestGain
            // 
            this.menuGroupBoxSettingsTestGain.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.menuGroupBoxSettingsTestGain.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
            this.menuGroupBoxSettingsTestGain.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.menuGroupBoxSettingsTestGain.Controls.Add(this.groupBoxRefFrequency);
            this.menuGroupBoxSettingsTestGain.Controls.Add(this.groupBoxTestSettings);
            this.menuGroupBoxSettingsTestGain.ForeColor = System.Drawing.Color.White;
            this.menuGroupBoxSettingsTestGain.HideControlsInCaption = false;
            resources.ApplyResources(this.menuGroupBoxSettingsTestGain, LocalizedStrings.StringLookup.GetString(44898));
            this.menuGroupBoxSettingsTestGain.Name = LocalizedStrings.StringLookup.GetString(44942);
            this.menuGroupBoxSettingsTestGain.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.menuGroupBoxSettingsTestGain_Expanded);
            this.menuGroupBoxSettingsTestGain.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.menuGroupBoxSettingsTestGain_Collapsed);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.comboBoxStimulus);
            this.panelSettings.Controls.Add(this.labelInputLevel);
            this.panelSettings.Controls.Add(this.setupScrollBarInputLevel);
            this.panelSettings.Controls.Add(this.labelStimulusType);
            resources.ApplyResources(this.panelSettings, LocalizedStrings.StringLookup.GetString(44986));
            this.panelSettings.Name = LocalizedStrings.StringLookup.GetString(45002);
            // 
            // comboBoxStimulus
            // 
            this.comboBoxStimulus.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxStimulus.CustomSoundFile = "";
            this.comboBoxStimulus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxStimulus.EnableCustomSoundFile = false;
            resources.ApplyResources(this.comboBoxStimulus, LocalizedStrings.StringLookup.GetString(45018));
            this.comboBoxStimulus.FormattingEnabled = true;
            this.comboBoxStimulus.Name = LocalizedStrings.StringLookup.GetString(45048);
            this.comboBoxStimulus.SelectedStimulus = StimulusType.None;
            this.comboBoxStimulus.TestType = HITTestTypes.None;
            this.comboBoxStimulus.SelectedIndexChanged += new System.EventHandler(this.comboBoxStimulus_SelectedIndexChanged);
            // 
            // SettingsTestGainDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.menuGroupBoxSettingsTestGain);
            this.Controls.Add(this.textBoxTestName);
            this.Controls.Add(this.labelTestName);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, LocalizedStrings.StringLookup.GetString(45078));
            this.Name = LocalizedStrings.StringLookup.GetString(45092);
            this.Load += new System.EventHandler(this.SettingsTestGainDialog_Load);
            this.groupBoxRefFrequency.ResumeLayout(false);
            this.groupBoxRefFrequency.PerformLayout();
            this.groupBoxTestSettings.ResumeLayout(false);
            this.groupBoxTestSettings.PerformLayout();
            this.menuGroupBoxSettingsTestGain.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
