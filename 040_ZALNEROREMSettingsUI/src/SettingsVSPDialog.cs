/*
 * Edits a TestSetupVisibleSpeech object through a WinForms user control. The constructor builds
 * the controls, and InitSettings then copies the setup's values into them. Every control handler
 * goes through OnSettingsChanged, which sets a dirty flag and raises SettingsChangedEvent. Save
 * checks that flag, may ask the user, and on Yes calls SaveSettings to write the control values
 * back into the setup object held in testSetupVSP_. Some values change form between storage and
 * display: UCL correction goes through the ucl lookup table, rolling average is doubled on the
 * slider, and colours are stored as ARGB integers.
 */
using System;
using System.Windows.Forms;
using ZALNERO.REM.SettingsData;
using REMCommon;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// Implements the setup dialog for the VSP test.
    /// </summary>
    public class SettingsVSPDialog : UserControl
    {

        #region Events
        
        /// <summary>
        /// Raised by OnSettingsChanged after each user edit. No handler can be attached while the
        /// constructor's InitSettings runs, so loading the setup raises it to nobody.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;

        #endregion


        #region Constructors

        #region SettingsVSPDialogDialog (1)

        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingsVSPDialog(TestSetup testSetupVSP, bool temp)
        {
            // Single-row lookup table from a UCL correction combo index to its stored value.
            ucl = new int[1, 6];
            readOnly = temp;

            // check if type is TestSetupVSP
            if (testSetupVSP.GetType() != typeof(TestSetupVisibleSpeech))
            {
                MessageBox.Show(Strings.GeneralError);
            }

            // Must run before InitSettings, which reads and writes these controls; testSetupVSP_
            // is likewise assigned before InitSettings is called.
            InitializeComponent();

            // Index i maps to 5 * i, giving 0 through 25 for the six combo entries; for example,
            // index 3 stands for a stored value of 15.
            ucl[0, 0] = 0;
            ucl[0, 1] = 5;
            ucl[0, 2] = 10;
            ucl[0, 3] = 15;
            ucl[0, 4] = 20;
            ucl[0, 5] = 25;

            testSetupVSP_ = (TestSetupVisibleSpeech)testSetupVSP;
            InitSettings();
        }

        #endregion
        
        #endregion


        #region Properties

        #region StimulusType (1)

        /// <summary>
        /// Reads the live combo selection, not the value saved in the setup object, so it reflects
        /// unsaved edits.
        /// </summary>
        public StimulusType StimulusType
        {
            get { return comboBoxSoundFile.SelectedStimulus; }
        }
        #endregion

        #endregion


        #region Methods

        #region ValidateData (1)

        /// <summary>
        /// Performs the same empty-name check as Save's Yes branch. On failure it shows an error,
        /// moves focus to the name box and returns false.
        /// </summary>
        public bool ValidateData()
        {
            if (textBoxTestName.Text.Length <= 0)
            {
                MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxTestName.Focus();
                return false;
            }

            return true;
        }
        #endregion
        #region Save (1)
        
        /// <summary>
        /// Returns true when the caller may go on (nothing changed, saved, or changes discarded)
        /// and false when it should stay (empty name or Cancel). If askUser is false, the prompt is
        /// skipped and the changes are saved as if the user had chosen Yes.
        /// </summary>
        public bool Save(bool askUser)
        {
            if (settingsChanged_)
            {
                DialogResult promptResult = DialogResult.Yes;

                if (askUser)
                {
                    promptResult = MessageBox.Show( Properties.Resource.textSaveChanges, Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }

                if (promptResult == DialogResult.Yes)
                {
                    // On this failure settingsChanged_ stays true, so a later call still sees the
                    // pending edits.
                    if (textBoxTestName.Text.Length <= 0)
                    {
                        MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textBoxTestName.Focus();
                        return false;
                    }

                    SaveSettings();
                    return true;
                }
                else if (promptResult == DialogResult.No)
                {
                    // Discards only the dirty flag. The setup object was never touched, so it
                    // keeps its old values while the controls still show the edits.
                    settingsChanged_ = false;
                    return true;
                }
                else if (promptResult == DialogResult.Cancel)
                {
                    return false;
                }
            }
            // Reached when nothing changed, and also for any prompt result other than Yes, No or
            // Cancel.
            return true;
        }
        #endregion

        #region InitSettings


        /// <summary>
        /// Loading values into the controls fires their change handlers, which set
        /// settingsChanged_. The flag is therefore cleared at the end, so a freshly loaded dialog
        /// does not count as edited.
        /// </summary>
        private void InitSettings()
        {
            comboBoxSoundFile.Initialize();
            comboBoxSoundFile.TestType = testSetupVSP_.TestType;
            comboBoxSoundFile.CustomSoundFile = testSetupVSP_.SoundFileName;
            // Selects the first entry up front, so a new test with no name keeps it as its
            // stimulus.
            comboBoxSoundFile.SelectedIndex = 0;

            if ((testSetupVSP_.TestName == null) || (testSetupVSP_.TestName.Length <= 0))
            {
                // Chained assignment that writes the default name into both the setup object and
                // the text box. In this branch no other stored value is loaded, so the remaining
                // controls keep their designer defaults and the read-only lock is not applied.
                testSetupVSP_.TestName = textBoxTestName.Text = Properties.Resource.textVisible_Speech;
            }
            else
            {
                comboBoxSoundFile.SelectedStimulus = testSetupVSP_.StimulusType;
                if ((testSetupVSP_.StimulusType == StimulusType.Off) && (testSetupVSP_.SoundFileName != null))
                {
                    // FindString returns -1 when no item matches, and setting SelectedIndex to -1
                    // leaves the combo with no selection.
                    comboBoxSoundFile.SelectedIndex = comboBoxSoundFile.FindString(testSetupVSP_.SoundFileName);
                }

                textBoxTestName.Text = testSetupVSP_.TestName;

                // The display style radios are set before the display-range checkbox below,
                // because that checkbox's handler reacts to which radio is checked.
                if (testSetupVSP_.DisplayStyle == DisplayStyle.DisplayCount)				radioButtonCount.Checked = true;
                if (testSetupVSP_.DisplayStyle == DisplayStyle.DisplayPercentage)			radioButtonPercentage.Checked = true;
                if (testSetupVSP_.DisplayStyle == DisplayStyle.DisplayCountAndPercentage)	radioButtonCountAndPercentage.Checked = true;

                if (testSetupVSP_.DisplayRange == DisplayRange.DoNotCare)
                {
                    // DoNotCare hides the range combo and leaves the adjust checkbox unchecked,
                    // matching what SaveSettings writes when the box is unchecked.
                    comboBoxDisplayRange.Text = "";
                    comboBoxDisplayRange.Visible = false;
                }
                else
                {
                    // Checking this box runs its handler, which shows the range combo, selects
                    // index 0, moves a checked Count or Count-and-Percentage choice to Percentage,
                    // and disables those two radios. The next line then replaces index 0 with the
                    // stored range.
                    checkBoxAdjustDisplayRange.Checked = true;
                    // Relies on the DisplayRange values other than DoNotCare matching the two
                    // combo items by position; SaveSettings casts the index back the same way.
                    comboBoxDisplayRange.SelectedIndex = (int) testSetupVSP_.DisplayRange;

                    if (testSetupVSP_.DisplayStyle != DisplayStyle.DisplayCountAndPercentage)
                    {
                        radioButtonCount.Enabled = false;
                    }
                }

                checkBoxStandardSpeech.Checked = testSetupVSP_.StandardSpeech;
                checkBoxShowExamples.Checked = testSetupVSP_.ShowExsamples;
                trackBarMeasurementTime.Value = testSetupVSP_.MeasurementTime;
                checkBoxContinuous.Checked = testSetupVSP_.Continuous;
                // Defaults to the first entry so that a stored value missing from ucl falls back
                // to index 0, which saves as 0.
                comboBoxUclCorrection.SelectedIndex = 0;
                for (int i = 0; i < ucl.GetLength(1); i++)
                {
                    if (testSetupVSP_.UCLCorrection == ucl[0, i])
                    {
                        comboBoxUclCorrection.SelectedIndex = i;
                    }
                }
                // The slider holds twice the rolling average: 2.5 becomes 5. The cast truncates,
                // so 2.3 becomes 4.6, then 4, and saves back as 2.0.
                trackBarRollingAverage.Value = (int) (testSetupVSP_.RollingAverage * 2);
                testButtonLeft.BackColor = System.Drawing.Color.FromArgb(testSetupVSP_.ColorLeft);
                testButtonRight.BackColor = System.Drawing.Color.FromArgb(testSetupVSP_.ColorRight);
                
                if (readOnly)
                {
                    textBoxTestName.ReadOnly = true;
                    comboBoxSoundFile.Enabled = false;
                }
            }

            // Runs in both branches so the labels always match the sliders. With the designer
            // defaults of 1 and 2, the labels show 0.5 and 2.
            labelRollingAverage.Text = string.Format(Properties.Resource.textRollingAverage, trackBarRollingAverage.Value / 2.0);
            labelDuration.Text = string.Format(Properties.Resource.textDuration, trackBarMeasurementTime.Value);

            // Smoothing is loaded in both branches, including for a new test with no name. A value
            // of 0 is labelled with the "off" text instead of a number.
            scrollBarSmoothing.Value = testSetupVSP_.SmoothingIndex;

            if (scrollBarSmoothing.Value == 0)
            {
                labelSmoothing .Text =  string.Format(Properties.Resource.textSmoothingIndex  ,   Properties.Resource.textOff);
            }
            else
            {
                labelSmoothing.Text =  string.Format(Properties.Resource.textSmoothingIndex  ,  scrollBarSmoothing.Value.ToString  ());
            }
            settingsChanged_ = false;
        }
        #endregion

        #region SaveSettings


        /// <summary>
        /// Writes every control value back into testSetupVSP_. It does not clear settingsChanged_.
        /// </summary>
        private void SaveSettings()
        {
            testSetupVSP_.TestName = textBoxTestName.Text;

            // If no radio is checked, DisplayStyle keeps its previous value.
            if (radioButtonCount.Checked)				testSetupVSP_.DisplayStyle = DisplayStyle.DisplayCount;
            if (radioButtonPercentage.Checked)			testSetupVSP_.DisplayStyle = DisplayStyle.DisplayPercentage;
            if (radioButtonCountAndPercentage.Checked)	testSetupVSP_.DisplayStyle = DisplayStyle.DisplayCountAndPercentage;

            if (checkBoxAdjustDisplayRange.Checked)
            {
                // Reverse of the index cast in InitSettings; the combo position becomes the
                // DisplayRange value.
                testSetupVSP_.DisplayRange = (DisplayRange)comboBoxDisplayRange.SelectedIndex;
            }
            else
            {
                testSetupVSP_.DisplayRange = DisplayRange.DoNotCare;
            }

            testSetupVSP_.StandardSpeech = checkBoxStandardSpeech.Checked;
            testSetupVSP_.ShowExsamples = checkBoxShowExamples.Checked;
            testSetupVSP_.StimulusType = comboBoxSoundFile.SelectedStimulus;
            // The custom sound file name is taken from the combo, so a custom file chosen there is
            // what gets stored.
            testSetupVSP_.SoundFileName = comboBoxSoundFile.CustomSoundFile;
            testSetupVSP_.MeasurementTime = trackBarMeasurementTime.Value;
            testSetupVSP_.Continuous = checkBoxContinuous.Checked;
            // Math.Max turns an empty selection (-1) into index 0, so the table lookup stays in
            // range and stores 0.
            testSetupVSP_.UCLCorrection = ucl[0, Math.Max(comboBoxUclCorrection.SelectedIndex, 0)];
            // Halves the slider value; for example, 7 becomes 3.5.
            testSetupVSP_.RollingAverage = (trackBarRollingAverage.Value / 2.0f);
            // Colours are stored as ARGB integers, and InitSettings rebuilds them with
            // Color.FromArgb.
            testSetupVSP_.ColorLeft = testButtonLeft.BackColor.ToArgb();
            testSetupVSP_.ColorRight = testButtonRight.BackColor.ToArgb();
            testSetupVSP_.SmoothingIndex = scrollBarSmoothing.Value;
        }
        #endregion

        #region EnsureCustomSoundIsLoaded

        /// <summary>
        /// Make sure things are ok if a custom stimulus is selected
        /// </summary>
        private void EnsureCustomSoundIsLoaded()
        {
            StimulusType vStimulusType = comboBoxSoundFile.SelectedStimulus;

            try
            {
                // None and Off clear the file name. CustomSound keeps the name chosen by the user.
                // Any other stimulus turns PlaySound off and sets an empty file name.
                switch (vStimulusType)
                {
                    case StimulusType.None:
                    case StimulusType.Off:
                        testSetupVSP_.SoundFileName = null;
                        break;
                    case StimulusType.CustomSound:
                        // don't do anything, sound filename should have been set when user selected filename
                        break;
                    default:
                        testSetupVSP_.PlaySound = false;
                        testSetupVSP_.SoundFileName = "";
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any exception thrown while setting these properties is shown to the user with
                // the file-loading error text as a prefix.
                MessageBox.Show(Properties.Resource.textErrorLoadingFile + exception.Message);
            }
        }

        #endregion

        #region ReadOnly

        #region ReadOnly (1)
        /// <summary>
        /// Walks only the top-level Controls, so each group box is switched as a whole, and
        /// WinForms disables the controls inside a disabled container. The exclusions compare the
        /// Name strings set in InitializeComponent, so renaming a control changes which ones are
        /// skipped.
        /// </summary>
        public void ReadOnly(bool readOnly)
        {
            foreach (Control guiControl in Controls)
            {
                if ((guiControl.Name != "textBoxTestName") && (guiControl.Name != "comboBoxSoundFile"))
                {
                    guiControl.Enabled = !readOnly;
                }
            }
        }

        #endregion

        #endregion


        #region OnSettingsChanged

        /// <summary>
        /// Sets the flag before raising the event, so handlers already see the dialog as changed.
        /// </summary>
        private void OnSettingsChanged()
        {
            settingsChanged_ = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Creates the controls, applies localized layout and text from the resource manager, and
        /// wires the change handlers. It also sets the slider ranges that InitSettings and
        /// SaveSettings rely on: rolling average 1 to 60, measurement time 2 to 30, and smoothing
        /// up to 10.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsVSPDialog));
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.textBoxTestName = new ZenveNo.UI.TextBox();
            this.labelTestName = new ZenveNo.UI.Label();
            this.groupBoxColors = new ZenveNo.UI.GroupBox();
            this.testButtonRight = new ZenveNo.UI.TestButton();
            this.testButtonLeft = new ZenveNo.UI.TestButton();
            this.groupBoxMeasurement = new ZenveNo.UI.GroupBox();
            this.scrollBarSmoothing = new ZenveNo.UI.SetupScrollBar();
            this.labelSmoothing = new ZenveNo.UI.Label();
            this.comboBoxUclCorrection = new ZenveNo.UI.ComboBox();
            this.trackBarRollingAverage = new ZenveNo.UI.SetupScrollBar();
            this.labelRollingAverage = new ZenveNo.UI.Label();
            this.labelUclCorrection = new ZenveNo.UI.Label();
            this.checkBoxContinuous = new ZenveNo.UI.CheckBox();
            this.labelDuration = new ZenveNo.UI.Label();
            this.trackBarMeasurementTime = new ZenveNo.UI.SetupScrollBar();
            this.groupBoxStimulus = new ZenveNo.UI.GroupBox();
            this.comboBoxSoundFile = new StimulusList();
            this.labelSoundFile = new ZenveNo.UI.Label();
            this.groupBoxDisplay = new ZenveNo.UI.GroupBox();
            this.comboBoxDisplayRange = new ZenveNo.UI.ComboBox();
            this.checkBoxShowExamples = new ZenveNo.UI.CheckBox();
            this.checkBoxStandardSpeech = new ZenveNo.UI.CheckBox();
            this.checkBoxAdjustDisplayRange = new ZenveNo.UI.CheckBox();
            this.radioButtonPercentage = new ZenveNo.UI.RadioButton();
            this.radioButtonCount = new ZenveNo.UI.RadioButton();
            this.radioButtonCountAndPercentage = new ZenveNo.UI.RadioButton();
            this.comboBoxStandard = new ZenveNo.UI.ComboBox();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.groupBoxColors.SuspendLayout();
            this.groupBoxMeasurement.SuspendLayout();
            this.groupBoxStimulus.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // textBoxTestName
            // 
            this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxTestName, "textBoxTestName");
            this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTestName.Name = "textBoxTestName";
            this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxTestName.TextChanged += new System.EventHandler(this.textBoxTestName_TextChanged);
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, "labelTestName");
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxColors
            // 
            this.groupBoxColors.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxColors.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxColors.Controls.Add(this.testButtonRight);
            this.groupBoxColors.Controls.Add(this.testButtonLeft);
            resources.ApplyResources(this.groupBoxColors, "groupBoxColors");
            this.groupBoxColors.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxColors.Name = "groupBoxColors";
            this.groupBoxColors.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Border;
            this.groupBoxColors.TabStop = false;
            // 
            // testButtonRight
            // 
            this.testButtonRight.BackColor = System.Drawing.Color.Red;
            this.testButtonRight.Checkable = false;
            this.testButtonRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.testButtonRight, "testButtonRight");
            this.testButtonRight.Name = "testButtonRight";
            this.testButtonRight.UseVisualStyleBackColor = false;
            this.testButtonRight.Click += new System.EventHandler(this.testButtonRight_Click);
            // 
            // testButtonLeft
            // 
            this.testButtonLeft.BackColor = System.Drawing.Color.Blue;
            this.testButtonLeft.Checkable = false;
            this.testButtonLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.testButtonLeft, "testButtonLeft");
            this.testButtonLeft.Name = "testButtonLeft";
            this.testButtonLeft.UseVisualStyleBackColor = false;
            this.testButtonLeft.Click += new System.EventHandler(this.testButtonLeft_Click);
            // 
            // groupBoxMeasurement
            // 
            this.groupBoxMeasurement.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxMeasurement.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMeasurement.Controls.Add(this.scrollBarSmoothing);
            this.groupBoxMeasurement.Controls.Add(this.labelSmoothing);
            this.groupBoxMeasurement.Controls.Add(this.comboBoxUclCorrection);
            this.groupBoxMeasurement.Controls.Add(this.trackBarRollingAverage);
            this.groupBoxMeasurement.Controls.Add(this.labelRollingAverage);
            this.groupBoxMeasurement.Controls.Add(this.labelUclCorrection);
            this.groupBoxMeasurement.Controls.Add(this.checkBoxContinuous);
            this.groupBoxMeasurement.Controls.Add(this.labelDuration);
            this.groupBoxMeasurement.Controls.Add(this.trackBarMeasurementTime);
            resources.ApplyResources(this.groupBoxMeasurement, "groupBoxMeasurement");
            this.groupBoxMeasurement.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxMeasurement.Name = "groupBoxMeasurement";
            this.groupBoxMeasurement.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Border;
            this.groupBoxMeasurement.TabStop = false;
            // 
            // scrollBarSmoothing
            // 
            this.scrollBarSmoothing.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarSmoothing, "scrollBarSmoothing");
            this.scrollBarSmoothing.ForeColor = System.Drawing.Color.White;
            this.scrollBarSmoothing.LargeChange = 1;
            this.scrollBarSmoothing.Maximum = 10;
            this.scrollBarSmoothing.Name = "scrollBarSmoothing";
            this.scrollBarSmoothing.TabStop = true;
            this.scrollBarSmoothing.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarSmoothing_ValueChanged);
            // 
            // labelSmoothing
            // 
            resources.ApplyResources(this.labelSmoothing, "labelSmoothing");
            this.labelSmoothing.Name = "labelSmoothing";
            this.labelSmoothing.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxUclCorrection
            // 
            this.comboBoxUclCorrection.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxUclCorrection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxUclCorrection, "comboBoxUclCorrection");
            this.comboBoxUclCorrection.FormattingEnabled = true;
            this.comboBoxUclCorrection.Items.AddRange(new object[] {
            resources.GetString("comboBoxUclCorrection.Items"),
            resources.GetString("comboBoxUclCorrection.Items1"),
            resources.GetString("comboBoxUclCorrection.Items2"),
            resources.GetString("comboBoxUclCorrection.Items3"),
            resources.GetString("comboBoxUclCorrection.Items4"),
            resources.GetString("comboBoxUclCorrection.Items5")});
            this.comboBoxUclCorrection.Name = "comboBoxUclCorrection";
            this.comboBoxUclCorrection.SelectionChangeCommitted += new System.EventHandler(this.comboBoxUclCorrection_SelectionChangeCommitted);
            // 
            // trackBarRollingAverage
            // 
            this.trackBarRollingAverage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.trackBarRollingAverage, "trackBarRollingAverage");
            this.trackBarRollingAverage.ForeColor = System.Drawing.Color.White;
            this.trackBarRollingAverage.LargeChange = 2;
            this.trackBarRollingAverage.Maximum = 60;
            this.trackBarRollingAverage.Minimum = 1;
            this.trackBarRollingAverage.Name = "trackBarRollingAverage";
            this.trackBarRollingAverage.TabStop = true;
            this.trackBarRollingAverage.Value = 1;
            this.trackBarRollingAverage.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackbarRollingAverage_ValueChanged);
            // 
            // labelRollingAverage
            // 
            resources.ApplyResources(this.labelRollingAverage, "labelRollingAverage");
            this.labelRollingAverage.Name = "labelRollingAverage";
            this.labelRollingAverage.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelUclCorrection
            // 
            resources.ApplyResources(this.labelUclCorrection, "labelUclCorrection");
            this.labelUclCorrection.Name = "labelUclCorrection";
            this.labelUclCorrection.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxContinuous
            // 
            resources.ApplyResources(this.checkBoxContinuous, "checkBoxContinuous");
            this.checkBoxContinuous.ForeColor = System.Drawing.Color.White;
            this.checkBoxContinuous.Image = null;
            this.checkBoxContinuous.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxContinuous.Name = "checkBoxContinuous";
            this.checkBoxContinuous.UseVisualStyleBackColor = true;
            this.checkBoxContinuous.CheckedChanged += new System.EventHandler(this.checkBoxContinuous_CheckedChanged);
            // 
            // labelDuration
            // 
            resources.ApplyResources(this.labelDuration, "labelDuration");
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // trackBarMeasurementTime
            // 
            this.trackBarMeasurementTime.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.trackBarMeasurementTime, "trackBarMeasurementTime");
            this.trackBarMeasurementTime.ForeColor = System.Drawing.Color.White;
            this.trackBarMeasurementTime.LargeChange = 2;
            this.trackBarMeasurementTime.Maximum = 30;
            this.trackBarMeasurementTime.Minimum = 2;
            this.trackBarMeasurementTime.Name = "trackBarMeasurementTime";
            this.trackBarMeasurementTime.TabStop = true;
            this.trackBarMeasurementTime.Value = 2;
            this.trackBarMeasurementTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackbarMeasurementTime_ValueChanged);
            // 
            // groupBoxStimulus
            // 
            this.groupBoxStimulus.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxStimulus.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxStimulus.Controls.Add(this.comboBoxSoundFile);
            this.groupBoxStimulus.Controls.Add(this.labelSoundFile);
            resources.ApplyResources(this.groupBoxStimulus, "groupBoxStimulus");
            this.groupBoxStimulus.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxStimulus.Name = "groupBoxStimulus";
            this.groupBoxStimulus.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Border;
            this.groupBoxStimulus.TabStop = false;
            // 
            // comboBoxSoundFile
            // 
            this.comboBoxSoundFile.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxSoundFile.CustomSoundFile = "";
            this.comboBoxSoundFile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxSoundFile, "comboBoxSoundFile");
            this.comboBoxSoundFile.FormattingEnabled = true;
            this.comboBoxSoundFile.Name = "comboBoxSoundFile";
            this.comboBoxSoundFile.SelectedStimulus = StimulusType.Off;
            this.comboBoxSoundFile.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSoundFile_SelectionChangeCommitted);
            // 
            // labelSoundFile
            // 
            resources.ApplyResources(this.labelSoundFile, "labelSoundFile");
            this.labelSoundFile.Name = "labelSoundFile";
            this.labelSoundFile.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxDisplay.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxDisplay.Controls.Add(this.comboBoxDisplayRange);
            this.groupBoxDisplay.Controls.Add(this.checkBoxShowExamples);
            this.groupBoxDisplay.Controls.Add(this.checkBoxStandardSpeech);
            this.groupBoxDisplay.Controls.Add(this.checkBoxAdjustDisplayRange);
            this.groupBoxDisplay.Controls.Add(this.radioButtonPercentage);
            this.groupBoxDisplay.Controls.Add(this.radioButtonCount);
            this.groupBoxDisplay.Controls.Add(this.radioButtonCountAndPercentage);
            resources.ApplyResources(this.groupBoxDisplay, "groupBoxDisplay");
            this.groupBoxDisplay.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Border;
            this.groupBoxDisplay.TabStop = false;
            // 
            // comboBoxDisplayRange
            // 
            this.comboBoxDisplayRange.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxDisplayRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxDisplayRange, "comboBoxDisplayRange");
            this.comboBoxDisplayRange.FormattingEnabled = true;
            this.comboBoxDisplayRange.Items.AddRange(new object[] {
            resources.GetString("comboBoxDisplayRange.Items"),
            resources.GetString("comboBoxDisplayRange.Items1")});
            this.comboBoxDisplayRange.Name = "comboBoxDisplayRange";
            this.comboBoxDisplayRange.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDisplayRange_SelectionChangeCommitted);
            // 
            // checkBoxShowExamples
            // 
            resources.ApplyResources(this.checkBoxShowExamples, "checkBoxShowExamples");
            this.checkBoxShowExamples.ForeColor = System.Drawing.Color.White;
            this.checkBoxShowExamples.Image = null;
            this.checkBoxShowExamples.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxShowExamples.Name = "checkBoxShowExamples";
            this.checkBoxShowExamples.UseVisualStyleBackColor = true;
            this.checkBoxShowExamples.CheckedChanged += new System.EventHandler(this.checkBoxShowExamples_CheckedChanged);
            // 
            // checkBoxStandardSpeech
            // 
            resources.ApplyResources(this.checkBoxStandardSpeech, "checkBoxStandardSpeech");
            this.checkBoxStandardSpeech.ForeColor = System.Drawing.Color.White;
            this.checkBoxStandardSpeech.Image = null;
            this.checkBoxStandardSpeech.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxStandardSpeech.Name = "checkBoxStandardSpeech";
            this.checkBoxStandardSpeech.UseVisualStyleBackColor = true;
            this.checkBoxStandardSpeech.CheckedChanged += new System.EventHandler(this.checkBoxStandardSpeech_CheckedChanged);
            // 
            // checkBoxAdjustDisplayRange
            // 
            resources.ApplyResources(this.checkBoxAdjustDisplayRange, "checkBoxAdjustDisplayRange");
            this.checkBoxAdjustDisplayRange.ForeColor = System.Drawing.Color.White;
            this.checkBoxAdjustDisplayRange.Image = null;
            this.checkBoxAdjustDisplayRange.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxAdjustDisplayRange.Name = "checkBoxAdjustDisplayRange";
            this.checkBoxAdjustDisplayRange.UseVisualStyleBackColor = true;
            this.checkBoxAdjustDisplayRange.CheckedChanged += new System.EventHandler(this.checkBoxAdjustDisplayRange_CheckedChanged);
            // 
            // radioButtonPercentage
            // 
            resources.ApplyResources(this.radioButtonPercentage, "radioButtonPercentage");
            this.radioButtonPercentage.ForeColor = System.Drawing.Color.White;
            this.radioButtonPercentage.Image = null;
            this.radioButtonPercentage.Name = "radioButtonPercentage";
            this.radioButtonPercentage.TabStop = true;
            this.radioButtonPercentage.UseVisualStyleBackColor = true;
            this.radioButtonPercentage.CheckedChanged += new System.EventHandler(this.radioButtonPercentage_CheckedChanged);
            // 
            // radioButtonCount
            // 
            resources.ApplyResources(this.radioButtonCount, "radioButtonCount");
            this.radioButtonCount.ForeColor = System.Drawing.Color.White;
            this.radioButtonCount.Image = null;
            this.radioButtonCount.Name = "radioButtonCount";
            this.radioButtonCount.TabStop = true;
            this.radioButtonCount.UseVisualStyleBackColor = true;
            this.radioButtonCount.CheckedChanged += new System.EventHandler(this.radioButtonCount_CheckedChanged);
            // 
            // radioButtonCountAndPercentage
            // 
            resources.ApplyResources(this.radioButtonCountAndPercentage, "radioButtonCountAndPercentage");
            this.radioButtonCountAndPercentage.ForeColor = System.Drawing.Color.White;
            this.radioButtonCountAndPercentage.Image = null;
            this.radioButtonCountAndPercentage.Name = "radioButtonCountAndPercentage";
            this.radioButtonCountAndPercentage.TabStop = true;
            this.radioButtonCountAndPercentage.UseVisualStyleBackColor = true;
            this.radioButtonCountAndPercentage.CheckedChanged += new System.EventHandler(this.radioButtonCountAndPercentage_CheckedChanged);
            // 
            // comboBoxStandard
            // 
            this.comboBoxStandard.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxStandard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxStandard, "comboBoxStandard");
            this.comboBoxStandard.Name = "comboBoxStandard";
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // SettingsVSPDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.textBoxTestName);
            this.Controls.Add(this.labelTestName);
            this.Controls.Add(this.groupBoxColors);
            this.Controls.Add(this.groupBoxMeasurement);
            this.Controls.Add(this.groupBoxStimulus);
            this.Controls.Add(this.groupBoxDisplay);
            this.DoubleBuffered = true;
            this.Name = "SettingsVSPDialog";
            this.groupBoxColors.ResumeLayout(false);
            this.groupBoxMeasurement.ResumeLayout(false);
            this.groupBoxMeasurement.PerformLayout();
            this.groupBoxStimulus.ResumeLayout(false);
            this.groupBoxStimulus.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        #region Control Event Handling

        #region trackbarRollingAverage_ValueChanged (1)
        /// <summary>
        /// Formats the label from e.NewValue halved; for example, 9 shows as 4.5. Update repaints
        /// the control at once while dragging.
        /// </summary>
        private void trackbarRollingAverage_ValueChanged(object sender, ScrollEventArgs e)
        {
            labelRollingAverage.Text = string.Format(Properties.Resource.textRollingAverage, e.NewValue / 2.0);
            OnSettingsChanged();
            Update();
        }
        #endregion
        #region testButtonLeft_Click (1)
        private void testButtonLeft_Click(object sender, EventArgs e)
        {
            // Starts the picker at the current colour. Only OK replaces the colour and marks the
            // dialog as changed, so Cancel leaves both alone.
            colorDialog.Color = testButtonLeft.BackColor;
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                testButtonLeft.BackColor = colorDialog.Color;
                OnSettingsChanged();
            }
        }
        #endregion
        #region testButtonRight_Click (1)
        private void testButtonRight_Click(object sender, EventArgs e)
        {
            colorDialog.Color = testButtonRight.BackColor;
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                testButtonRight.BackColor = colorDialog.Color;
                OnSettingsChanged();
            }
        }
        #endregion
        #region textBoxTestName_TextChanged (1)
        private void textBoxTestName_TextChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region trackbarMeasurementTime_ValueChanged (1)
        /// <summary>
        /// Shows the slider value directly, with no scaling, in the duration label.
        /// </summary>
        private void trackbarMeasurementTime_ValueChanged(object sender, ScrollEventArgs e)
        {
            labelDuration.Text = string.Format(Properties.Resource.textDuration, e.NewValue);
            OnSettingsChanged();
            Update();
        }
        #endregion
        #region checkBoxAdjustDisplayRange_CheckedChanged (1)
        /// <summary>
        /// Turning the range on forces the Percentage display and locks out the two count options.
        /// Turning it off only re-enables those options and does not restore the earlier choice.
        /// </summary>
        private void checkBoxAdjustDisplayRange_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAdjustDisplayRange.Checked)
            {
                comboBoxDisplayRange.Visible = true;
                comboBoxDisplayRange.SelectedIndex = 0;

                if (radioButtonCount.Checked || radioButtonCountAndPercentage.Checked)
                {
                    radioButtonPercentage.Checked = true;
                }

                radioButtonCount.Enabled = false;
                radioButtonCountAndPercentage.Enabled = false;
            }
            else
            {
                comboBoxDisplayRange.Visible = false;
                radioButtonCount.Enabled = true;
                radioButtonCountAndPercentage.Enabled = true;
            }
            OnSettingsChanged();
        }
        #endregion
        #region radioButtonCount_CheckedChanged (1)
        private void radioButtonCount_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region radioButtonPercentage_CheckedChanged (1)
        private void radioButtonPercentage_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region radioButtonCountAndPercentage_CheckedChanged (1)
        private void radioButtonCountAndPercentage_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region checkBoxStandardSpeech_CheckedChanged (1)
        private void checkBoxStandardSpeech_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region checkBoxShowExamples_CheckedChanged (1)
        private void checkBoxShowExamples_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region comboBoxDisplayRange_SelectionChangeCommitted (1)
        private void comboBoxDisplayRange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region comboBoxSoundFile_SelectionChangeCommitted (1)
        private void comboBoxSoundFile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region comboBoxSoundFile_SelectedIndexChanged (1)
        private void comboBoxSoundFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Adjusts the setup's sound fields to the newly selected stimulus before marking the
            // dialog as changed.
            EnsureCustomSoundIsLoaded();
            OnSettingsChanged();
        }
        #endregion
        #region comboBoxUclCorrection_SelectionChangeCommitted (1)
        private void comboBoxUclCorrection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion
        #region checkBoxContinuous_CheckedChanged (1)
        private void checkBoxContinuous_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingsChanged();
        }
        #endregion

        #region scrollBarSmoothing_ValueChanged (1)

        /// <summary>
        /// A value of 0 is labelled with the "off" text and any other value with its number, for
        /// example 3 shows as 3.
        /// </summary>
        private void scrollBarSmoothing_ValueChanged(object sender, ScrollEventArgs e)
        {
            int smoothingIndex = e.NewValue;

            string indexText = smoothingIndex.ToString();

            if (smoothingIndex == 0)
            {
                indexText = Properties.Resource.textOff;
            }

            labelSmoothing.Text = string.Format(Properties.Resource.textSmoothingIndex, indexText);

            OnSettingsChanged();

            Update();
        }

        #endregion
        #region DisposeTestSetupControl (1)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, then lets the base
            // class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion


        #region Fields

        #region settingsChanged_ (1)

        /// <summary>
        /// True if the settings were changed.
        /// </summary>
        bool settingsChanged_;
        #endregion
        #region testSetupVSP_ (1)

        /// <summary>
        /// TestSetupVisibleSpeech.
        /// </summary>
        TestSetupVisibleSpeech testSetupVSP_;
        #endregion
        #region ucl (1)

        /// <summary>
        /// One row of six values, indexed by the UCL correction combo position; filled in the
        /// constructor.
        /// </summary>
        int[,] ucl;
        #endregion
        #region readOnly (1)

        /// <summary>
        /// Taken from the constructor argument and used only by InitSettings to lock the name box
        /// and stimulus combo. It is separate from the ReadOnly method.
        /// </summary>
        bool readOnly;
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.GroupBox groupBoxDisplay;
        private ZenveNo.UI.CheckBox checkBoxShowExamples;
        private ZenveNo.UI.CheckBox checkBoxStandardSpeech;
        private ZenveNo.UI.CheckBox checkBoxAdjustDisplayRange;
        private ZenveNo.UI.RadioButton radioButtonPercentage;
        private ZenveNo.UI.RadioButton radioButtonCount;
        private ZenveNo.UI.RadioButton radioButtonCountAndPercentage;
        private ZenveNo.UI.GroupBox groupBoxStimulus;
        private ZenveNo.UI.GroupBox groupBoxMeasurement;
        private ZenveNo.UI.SetupScrollBar trackBarMeasurementTime;
        private ZenveNo.UI.Label labelDuration;
        private ZenveNo.UI.Label labelUclCorrection;
        private ZenveNo.UI.CheckBox checkBoxContinuous;
        private ZenveNo.UI.SetupScrollBar trackBarRollingAverage;
        private ZenveNo.UI.Label labelRollingAverage;
        private ZenveNo.UI.TestButton testButtonLeft;
        private ZenveNo.UI.TestButton testButtonRight;
        private ZenveNo.UI.GroupBox groupBoxColors;
        private ZenveNo.UI.TextBox textBoxTestName;
        private ZenveNo.UI.Label labelTestName;
        private ZenveNo.UI.ComboBox comboBoxDisplayRange;
        private ZenveNo.UI.ComboBox comboBoxStandard;
        private ZenveNo.UI.ComboBox comboBoxUclCorrection;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.Label labelSoundFile;
        private StimulusList comboBoxSoundFile;
        private ZenveNo.UI.SetupScrollBar scrollBarSmoothing;
        private ZenveNo.UI.Label labelSmoothing;

        #endregion

        #endregion


    }
}
