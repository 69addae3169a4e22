/*
 * Lets the user edit one test setup: the test name, the stimulus, a left and a right colour, and a
 * start and stop frequency. The constructor builds the controls and loads the setup's values into
 * them. Each user edit marks the control as changed and raises SettingsChangedEvent. Edited values
 * reach the setup object only through Save, which may ask the user, rejects an empty name and then
 * copies every control value back. Frequencies are held on the scroll bars as indices into an
 * OctaveFrequencyList and converted to frequencies for the labels and on saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using REMCommon;
using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// User control which contains the input fields for test settings.
    /// </summary>
    public class SettingsOpenFit : UserControl
    {
        #region Private variables

        /// <summary>
        /// Backing delegate for the custom event accessors. It is null until someone subscribes,
        /// which cannot happen before the constructor returns, so edits made during construction
        /// notify no one.
        /// </summary>
        private TestSetupChangeddelegate mSettingsChangedEvent;

        /// <summary>
        /// Holds the same object the caller passed in (a reference cast), so SaveSettings writes
        /// straight into the caller's setup.
        /// </summary>
        private readonly TestSetupCommon mTestSetup;

        /// <summary>
        /// Dirty flag: Modified sets it, and it is cleared at the end of InitSettings and when the
        /// user answers No in Save.
        /// </summary>
        private bool mIsChanged = false;

        // true, if the settings shall not be modified by user.
        private readonly bool mIsTemp;

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.TextBox txtTestName;
        private ZenveNo.UI.Label lblTestName;
        private ZenveNo.UI.GroupBox gbxTestHeadline;
        /// <summary>
        /// The BackColor of the two colour buttons is the stored colour value itself; the defaults
        /// before loading are red for the right button and blue for the left.
        /// </summary>
        private ZenveNo.UI.TestButton tbrColorRight;
        private ZenveNo.UI.TestButton tbrColorLeft;
        private System.Windows.Forms.ColorDialog dlgColors;
        private ZenveNo.UI.GroupBox gbxStimulus;
        private StimulusList cmbStimulus;
        private ZenveNo.UI.GroupBox gbxFrequencyRange;
        /// <summary>
        /// Both scroll bars range over indices 16 to 176 with LargeChange 1; before loading, start
        /// defaults to 16 and stop to 176.
        /// </summary>
        private ZenveNo.UI.SetupScrollBar sbrStart;
        private ZenveNo.UI.Label lblStart;
        private ZenveNo.UI.SetupScrollBar sbrStop;
        private ZenveNo.UI.Label lblStop;

        #endregion Private variables

        #region Properties

        /// <summary>
        /// Delegate for the SettingsChanged event.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent
        {
            // Add and remove only forward to the private delegate, and Modified invokes it.
            add
            {
                this.mSettingsChangedEvent += value;
            }
            remove
            {
                this.mSettingsChangedEvent -= value;
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="testSetupCommon">Setting data object.</param>
        /// <param name="temp">True if the settings are not saved for this session.</param>
        public SettingsOpenFit(TestSetup testSetupCommon, bool temp)
        {
            // Must run first, because InitSettings uses the controls created here; mIsTemp is also
            // set before InitSettings reads it.
            this.InitializeComponent();
            this.mIsTemp = temp;
            // Throws InvalidCastException if the passed setup is not a TestSetupCommon.
            this.mTestSetup = (TestSetupCommon)testSetupCommon;
            this.InitSettings();
        }

        #endregion Constructor

        #region Public functions

        /// <summary>
        /// Validates the settings.
        /// </summary>
        /// <returns>True if test settings are valid.</returns>
        public bool ValidateData()
        {
            // The only rule checked is a non-empty name; on failure an error box is shown and
            // focus moves to the name box.
            if (this.txtTestName.Text.Length <= 0)
            {
                MessageBox.Show(
                    REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                    ZALNERO.REM.SettingsUI.Properties.Resource.textCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                this.txtTestName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the user for permission and saves the test setting
        /// if it has been changed and user wants to save it.
        /// </summary>
        /// <param name="askUser">Asks the user if true, just saves if false.</param>
        /// <returns>False if user cancels, true otherwise.</returns>
        public bool Save(bool askUser)
        {
            // If nothing has changed, it returns true without prompting or writing anything.
            if (this.mIsChanged)
            {
                // Defaults to Yes, so with askUser false a changed setup is saved without a
                // prompt.
                DialogResult result = DialogResult.Yes;
                if (askUser)
                {
                    result = MessageBox.Show(
                        ZALNERO.REM.SettingsUI.Properties.Resource.textSaveChanges,
                        ZALNERO.REM.SettingsUI.Properties.Resource.textCaption,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }
                if (result == DialogResult.Yes)
                {
                    // Repeats the ValidateData check; returning false leaves the dirty flag set
                    // and the setup unwritten.
                    if (this.txtTestName.Text.Length <= 0)
                    {
                        MessageBox.Show(
                            REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                            ZALNERO.REM.SettingsUI.Properties.Resource.textCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txtTestName.Focus();
                        return false;
                    }
                    this.SaveSettings();
                    return true;
                }
                else if (result == DialogResult.No)
                {
                    // No discards the edits only by clearing the flag: the controls keep the
                    // edited values but the setup object is left as it was.
                    mIsChanged = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Public functions

        #region Functions to fill the user interface

        /// <summary>
        /// Initializes the input fields.
        /// </summary>
        private void InitSettings()
        {
            // Initialize runs before TestType and SelectedStimulus are assigned.
            this.cmbStimulus.Initialize();
            this.cmbStimulus.TestType = this.mTestSetup.TestType;
            this.cmbStimulus.SelectedStimulus = this.mTestSetup.StimulusType;
            this.tbrColorRight.BackColor = Color.FromArgb(this.mTestSetup.ColorRight);
            this.tbrColorLeft.BackColor = Color.FromArgb(this.mTestSetup.ColorLeft);
            REMCommon.OctaveFrequencyList frequencyList = new REMCommon.OctaveFrequencyList();

            // The stored frequencies become scroll-bar indices, and the labels show the list's
            // frequency at that index, which can differ from the stored value if it is not in the
            // list.
            this.sbrStart.Value = frequencyList.GetIndexForFrequency(this.mTestSetup.StartFreq);
            this.sbrStop.Value = frequencyList.GetIndexForFrequency(this.mTestSetup.StopFreq);
            this.lblStart.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textStartFrequency, frequencyList.GetFrequency(this.sbrStart.Value));
            this.lblStop.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textStopFrequency, frequencyList.GetFrequency(this.sbrStop.Value));
            // A null or empty name is replaced by a default resource text, written into both the
            // setup object and the text box.
            if ((this.mTestSetup.TestName == null) || (this.mTestSetup.TestName.Length <= 0))
            {
                this.mTestSetup.TestName = this.txtTestName.Text = ZALNERO.REM.SettingsUI.Properties.Resource.textInput_Output;
            }
            else
            {
                this.txtTestName.Text = this.mTestSetup.TestName;
            }
            // Setting txtTestName.Text above fires TextChanged, so Modified has already set the
            // flag; clearing it here stops a freshly loaded setup from counting as changed.
            this.mIsChanged = false;
            if (this.mIsTemp)
            {
                // Temp mode locks only the name box; the stimulus, colours and frequencies stay
                // editable.
                this.txtTestName.ReadOnly = true;
            }
        }

        /// <summary>
        /// Saves the edited settings.
        /// </summary>
        private void SaveSettings()
        {
            this.mTestSetup.TestName = this.txtTestName.Text;
            this.mTestSetup.StimulusType = this.cmbStimulus.SelectedStimulus;

            // Ramp and chirp stimuli take the recording method from the global GeneralSettings
            // sweep resolution; every other stimulus uses CwwHighRate.
            if ((this.mTestSetup.StimulusType == StimulusType.ramp) ||
                (this.mTestSetup.StimulusType == StimulusType.chirp))
            {
                this.mTestSetup.RecordingMethod = SettingsData.GeneralSettings.Instance.MaximumSweepResolution;
            }
            else
            {
                this.mTestSetup.RecordingMethod = RecordingMethod.CwwHighRate;
            }

            // Colors
            this.mTestSetup.ColorLeft = this.tbrColorLeft.BackColor.ToArgb();
            // Colours are stored as ARGB integers, the inverse of Color.FromArgb in InitSettings.
            this.mTestSetup.ColorRight = this.tbrColorRight.BackColor.ToArgb();

            // Test Frequencies
            REMCommon.OctaveFrequencyList frequencyList = new REMCommon.OctaveFrequencyList();
            // Converts the scroll-bar indices back to frequencies using the same list used when
            // loading.
            mTestSetup.StartFreq = frequencyList.GetFrequency(this.sbrStart.Value);
            mTestSetup.StopFreq = frequencyList.GetFrequency(this.sbrStop.Value);
        }
        #endregion Functions to fill the user interface

        #region UI event handlers

        /// <summary>
        /// Test name has been changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void txtTestName_TextChanged(object sender, EventArgs e)
        {
            this.Modified();
        }

        /// <summary>
        /// Red color button has been clicked. Color selection dialog will be shown.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void tbrColorRight_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour; if it is cancelled, the colour and the dirty
            // flag stay unchanged.
            this.dlgColors.Color = this.tbrColorRight.BackColor;
            DialogResult res = this.dlgColors.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.tbrColorRight.BackColor = this.dlgColors.Color;
                this.Modified();
            }
        }

        /// <summary>
        /// Blue color button has been clicked. Color selection dialog will be shown.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void tbrColorLeft_Click(object sender, EventArgs e)
        {
            this.dlgColors.Color = this.tbrColorLeft.BackColor;
            DialogResult res = this.dlgColors.ShowDialog();
            if (res == DialogResult.OK)
            {
                this.tbrColorLeft.BackColor = this.dlgColors.Color;
                this.Modified();
            }
        }

        /// <summary>
        /// Stimulus has been changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbStimulus_StimulusSelected(object sender, EventArgs e)
        {
            // Wired to SelectionChangeCommitted, so it runs on a committed user choice and not
            // when InitSettings sets SelectedStimulus.
            this.Modified();
        }

        /// <summary>
        /// Start frequency scroll bar has been scrolled.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void sbrStart_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps start strictly below stop: with stop at index 100, dragging start to 120 gives
            // 99 before snapping.
            if (e.NewValue >= this.sbrStop.Value)
            {
                e.NewValue = this.sbrStop.Value - 1;
            }

            // The octave step comes from the recording method stored in the setup, which
            // SaveSettings updates, so it does not follow a stimulus change that has not yet been
            // saved.
            RecordingMethod currentRecordingMethod = mTestSetup.RecordingMethod;
            REMCommon.OctaveFrequencyList frequencyList = new REMCommon.OctaveFrequencyList();

            int nearestFreq = frequencyList.GetNearestFrequencyIndex(frequencyList.GetFrequency(e.NewValue), frequencyList.GetOctavestep(currentRecordingMethod));
            // Snaps to the nearest index allowed by that octave step, and writes the result back
            // into e.NewValue so the scroll bar keeps the snapped position when the event
            // completes.
            this.sbrStart.Value = e.NewValue = nearestFreq;
            this.lblStart.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textStartFrequency, frequencyList.GetFrequency(this.sbrStart.Value));
            this.Modified();
            // Repaints at once so the label follows the drag.
            this.Update();
        }

        /// <summary>
        /// Stop frequency scroll bar has been scrolled.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void sbrStop_Scroll(object sender, ScrollEventArgs e)
        {
            // Mirrors the start handler: with start at 50, moving stop to 40 gives 51 before
            // snapping.
            if (e.NewValue <= this.sbrStart.Value)
            {
                e.NewValue = this.sbrStart.Value + 1;
            }

            RecordingMethod currentRecordingMethod = mTestSetup.RecordingMethod;
            OctaveFrequencyList frequencyList = new REMCommon.OctaveFrequencyList();

            int nearestFreq = frequencyList.GetNearestFrequencyIndex(frequencyList.GetFrequency(e.NewValue), frequencyList.GetOctavestep(currentRecordingMethod));
            this.sbrStop.Value = e.NewValue = nearestFreq;
            this.lblStop.Text = String.Format(ZALNERO.REM.SettingsUI.Properties.Resource.textStopFrequency, frequencyList.GetFrequency(this.sbrStop.Value));
            this.Modified();
            this.Update();
        }
        #endregion UI event handlers

        #region Private functions

        /// <summary>
        /// Changes the 'mIsChanged' flag to true.
        /// </summary>
        private void Modified()
        {
            // Every user edit goes through here; the event carries no arguments, so subscribers
            // must read the control's state themselves.
            this.mIsChanged = true;
            if (this.mSettingsChangedEvent != null)
            {
                this.mSettingsChangedEvent();
            }
        }

        /// <summary>
        /// Frees any used resources.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsOpenFit));
            this.txtTestName = new ZenveNo.UI.TextBox();
            this.lblTestName = new ZenveNo.UI.Label();
            this.gbxTestHeadline = new ZenveNo.UI.GroupBox();
            this.tbrColorRight = new ZenveNo.UI.TestButton();
            this.tbrColorLeft = new ZenveNo.UI.TestButton();
            this.dlgColors = new System.Windows.Forms.ColorDialog();
            this.gbxStimulus = new ZenveNo.UI.GroupBox();
            this.gbxFrequencyRange = new ZenveNo.UI.GroupBox();
            this.sbrStart = new ZenveNo.UI.SetupScrollBar();
            this.lblStart = new ZenveNo.UI.Label();
            this.sbrStop = new ZenveNo.UI.SetupScrollBar();
            this.lblStop = new ZenveNo.UI.Label();
            this.cmbStimulus = new StimulusList();
            this.gbxTestHeadline.SuspendLayout();
            this.gbxStimulus.SuspendLayout();
            this.gbxFrequencyRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTestName
            // 
            this.txtTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.txtTestName, "txtTestName");
            this.txtTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.txtTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.txtTestName.TextChanged += new System.EventHandler(this.txtTestName_TextChanged);
            // 
            // lblTestName
            // 
            resources.ApplyResources(this.lblTestName, "lblTestName");
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbxTestHeadline
            // 
            this.gbxTestHeadline.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbxTestHeadline.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbxTestHeadline.Controls.Add(this.tbrColorRight);
            this.gbxTestHeadline.Controls.Add(this.tbrColorLeft);
            resources.ApplyResources(this.gbxTestHeadline, "gbxTestHeadline");
            this.gbxTestHeadline.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbxTestHeadline.Name = "gbxTestHeadline";
            this.gbxTestHeadline.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Envision;
            this.gbxTestHeadline.TabStop = false;
            // 
            // tbrColorRight
            // 
            this.tbrColorRight.BackColor = System.Drawing.Color.Red;
            this.tbrColorRight.Checkable = false;
            resources.ApplyResources(this.tbrColorRight, "tbrColorRight");
            this.tbrColorRight.ForeColor = System.Drawing.Color.Black;
            this.tbrColorRight.Name = "tbrColorRight";
            this.tbrColorRight.UseVisualStyleBackColor = false;
            this.tbrColorRight.Click += new System.EventHandler(this.tbrColorRight_Click);
            // 
            // tbrColorLeft
            // 
            this.tbrColorLeft.BackColor = System.Drawing.Color.Blue;
            this.tbrColorLeft.Checkable = false;
            resources.ApplyResources(this.tbrColorLeft, "tbrColorLeft");
            this.tbrColorLeft.ForeColor = System.Drawing.Color.Black;
            this.tbrColorLeft.Name = "tbrColorLeft";
            this.tbrColorLeft.UseVisualStyleBackColor = false;
            this.tbrColorLeft.Click += new System.EventHandler(this.tbrColorLeft_Click);
            // 
            // gbxStimulus
            // 
            this.gbxStimulus.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbxStimulus.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbxStimulus.Controls.Add(this.cmbStimulus);
            resources.ApplyResources(this.gbxStimulus, "gbxStimulus");
            this.gbxStimulus.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbxStimulus.Name = "gbxStimulus";
            this.gbxStimulus.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Envision;
            this.gbxStimulus.TabStop = false;
            // 
            // gbxFrequencyRange
            // 
            this.gbxFrequencyRange.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.gbxFrequencyRange.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbxFrequencyRange.Controls.Add(this.sbrStart);
            this.gbxFrequencyRange.Controls.Add(this.lblStart);
            this.gbxFrequencyRange.Controls.Add(this.sbrStop);
            this.gbxFrequencyRange.Controls.Add(this.lblStop);
            resources.ApplyResources(this.gbxFrequencyRange, "gbxFrequencyRange");
            this.gbxFrequencyRange.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbxFrequencyRange.Name = "gbxFrequencyRange";
            this.gbxFrequencyRange.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Envision;
            this.gbxFrequencyRange.TabStop = false;
            // 
            // sbrStart
            // 
            this.sbrStart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sbrStart, "sbrStart");
            this.sbrStart.ForeColor = System.Drawing.Color.White;
            this.sbrStart.LargeChange = 1;
            this.sbrStart.Maximum = 176;
            this.sbrStart.Minimum = 16;
            this.sbrStart.Name = "sbrStart";
            this.sbrStart.TabStop = true;
            this.sbrStart.Value = 16;
            this.sbrStart.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbrStart_Scroll);
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            this.lblStart.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // sbrStop
            // 
            this.sbrStop.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sbrStop, "sbrStop");
            this.sbrStop.ForeColor = System.Drawing.Color.White;
            this.sbrStop.LargeChange = 1;
            this.sbrStop.Maximum = 176;
            this.sbrStop.Minimum = 16;
            this.sbrStop.Name = "sbrStop";
            this.sbrStop.TabStop = true;
            this.sbrStop.Value = 176;
            this.sbrStop.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbrStop_Scroll);
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.Name = "lblStop";
            this.lblStop.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbStimulus
            // 
            this.cmbStimulus.BackColor = System.Drawing.SystemColors.Control;
            this.cmbStimulus.CustomSoundFile = "";
            this.cmbStimulus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.cmbStimulus, "cmbStimulus");
            this.cmbStimulus.FormattingEnabled = true;
            this.cmbStimulus.Name = "cmbStimulus";
            this.cmbStimulus.SelectedStimulus = unchecked((REMCommon.StimulusType)(-1));
            this.cmbStimulus.SelectionChangeCommitted += new System.EventHandler(this.cmbStimulus_StimulusSelected);
            // 
            // SettingsOpenFit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Red;
            this.Controls.Add(this.gbxFrequencyRange);
            this.Controls.Add(this.gbxStimulus);
            this.Controls.Add(this.gbxTestHeadline);
            this.Controls.Add(this.txtTestName);
            this.Controls.Add(this.lblTestName);
            this.DoubleBuffered = true;
            this.Name = "SettingsOpenFit";
            this.gbxTestHeadline.ResumeLayout(false);
            this.gbxStimulus.ResumeLayout(false);
            this.gbxFrequencyRange.ResumeLayout(false);
            this.gbxFrequencyRange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code
        #endregion Private functions
    }
}
