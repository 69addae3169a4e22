/*
 * Hosts the settings for a combined test: one tab edits the response setup and the other the
 * input-output setup, both taken from one TestSetupResponseGainInputOutput. The full constructor
 * builds the designer layout first, then creates the two child dialogs inside the tab pages, then
 * fills the name box and hides the children's result and display panels. Edits in the name box or
 * in either child set one shared changed flag and raise SettingsChangedEvent. Save turns that flag
 * into a prompt, checks the name, copies it into the setup and tells both children to save without
 * asking again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Properties;

namespace ZALNERO.REM.SettingsUI
{
    public class SettingsResponseGainInputOutput : UserControl
    {
        /// <summary>
        /// Multicast delegate behind SettingsChangedEvent; it stays null until a handler is added.
        /// </summary>
        private TestSetupChangeddelegate SettingsChanged;
        private TestSetupResponseGainInputOutput pTestSetup;
        /// <summary>
        /// Set by every edit; only a No answer in Save clears it.
        /// </summary>
        private Boolean _settingsChanged = false;
        /// <summary>
        /// Passed unchanged to both child dialogs.
        /// </summary>
        private Boolean CompleteDialogWhenSaved;
        SettingsCommonDialog DialogResponse; 
        SettingsInputOutputDialog DialogInputOutput;
        private bool secretDude = true;
        ZALNERO.REM.MainLogic.FeatureAvailability.FeatureAvailability fAvailability;
        
        public event TestSetupChangeddelegate SettingsChangedEvent
        {
            // Delegate.Combine and Remove accept a null side, so the first add and the last remove
            // need no special case.
            add { SettingsChanged = (TestSetupChangeddelegate)System.Delegate.Combine(SettingsChanged, value); }
            remove { SettingsChanged = (TestSetupChangeddelegate)System.Delegate.Remove(SettingsChanged, value); }
        }
        /// <summary>
        /// Builds only the designer layout; no test setup is stored and no child dialogs are
        /// created.
        /// </summary>
        public SettingsResponseGainInputOutput()
        {
            
            secretDude = true;
            InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The cast throws InvalidCastException unless testSetupCommon is a
        /// TestSetupResponseGainInputOutput. InitializeComponent must run before
        /// InitializeUserControls, which adds the dialogs to tab pages created there.
        /// InitializeControls comes last because it reads panels on those dialogs.
        /// </summary>
        public SettingsResponseGainInputOutput(TestSetup testSetupCommon, bool temp, ZALNERO.REM.MainLogic.FeatureAvailability.FeatureAvailability featureAvailability)
        {
            
            secretDude = true;
            fAvailability = featureAvailability;
            pTestSetup = (TestSetupResponseGainInputOutput)testSetupCommon;
            CompleteDialogWhenSaved = temp;
            InitializeComponent();
            InitializeUserControls();
            InitializeControls();
        }

        private void InitializeUserControls()
        {
            // Overwrites both sub-setup names on each construction, whatever they held before.
            pTestSetup.ResponseSetup.TestName = "Response Gain Input Output";
            pTestSetup.InputOutputSetup.TestName = "Input Output Crossections";

            DialogResponse = new SettingsCommonDialog(pTestSetup.ResponseSetup, CompleteDialogWhenSaved, secretDude, fAvailability);
            DialogInputOutput = new SettingsInputOutputDialog(pTestSetup.InputOutputSetup, CompleteDialogWhenSaved, secretDude);

            // Changes in either tab are forwarded through OnTabSettingsChanged, so editing either tab raises
            // this panel's SettingsChangedEvent and marks it as unsaved.
            DialogResponse.SettingsChangedEvent +=new TestSetupChangeddelegate(OnTabSettingsChanged);
            DialogInputOutput.SettingsChangedEvent +=new TestSetupChangeddelegate(OnTabSettingsChanged);
            DialogInputOutput.BackColor = System.Drawing.Color.Transparent;
            DialogInputOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            DialogInputOutput.Location = new System.Drawing.Point(0, 0);
            DialogInputOutput.Margin = new System.Windows.Forms.Padding(6);
            DialogInputOutput.Name = "SettingsTemplateDialog";
            DialogInputOutput.Size = new System.Drawing.Size(469, 483);
            DialogInputOutput.TabIndex = 0;
            DialogInputOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            DialogResponse.BackColor = System.Drawing.Color.Transparent;
            DialogResponse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            DialogResponse.Location = new System.Drawing.Point(0, 0);
            DialogResponse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            DialogResponse.Name = "Dialog";
            DialogResponse.Size = new System.Drawing.Size(580, 614);
            DialogResponse.TabIndex = 0;
            // Unlike the input-output dialog, which fills its tab, this one keeps its fixed 580 by
            // 614 size.
            DialogResponse.Dock = System.Windows.Forms.DockStyle.None;
            DialogResponse.HideDisplayGroupBox = false;

            this.tabPage0.Controls.Add(this.DialogResponse);
            this.tabPage1.Controls.Add(this.DialogInputOutput);
        }

        void OnTabSettingsChanged()
        {
            SettingsHasChanged();
        }

        private void InitializeControls()
        {
            // A non-empty stored name is shown as is; a null or empty one is replaced by the
            // default resource text in both the box and the setup.
            if (pTestSetup.TestName != null && pTestSetup.TestName.Length>0)
            {
                textTestName.Text = pTestSetup.TestName;
            }
            else
            {
                pTestSetup.TestName = textTestName.Text = Resource.textInput_Output;
            }

            // Both child dialogs are used here only for editing, so their result and display
            // panels are hidden.
            DialogResponse.panelResults.Visible = false;
            DialogResponse.panelDisplay.Visible = false;
            DialogInputOutput.panelResult.Visible = false;
            DialogInputOutput.panelDisplay.Visible = false;
        }

        /// <summary>
        /// The name reaches the setup only here, and this runs only from Save.
        /// </summary>
        private void OnTestNameChange()
        {
            pTestSetup.TestName = textTestName.Text;
        }
        
        /// <summary>
        /// Checks for any unsaved changes and/or invalid values and asks the user whether to save them or not.
        /// </summary>
        /// <return>True if the process finished normally, False otherwise.</return>
        public Boolean Save(Boolean askUser)
        {            
            // With no recorded change it returns true at once: no prompt, no save.
            if (_settingsChanged)
            {
                // When askUser is false the answer defaults to Yes, so the save runs silently.
                DialogResult result = DialogResult.Yes;

                if (askUser)
                {
                    result = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel,
                                                          MessageBoxIcon.Question);
                }
                
                if (result == DialogResult.Yes)
                {
                    //empty test name. 		
                    if (textTestName.Text.Length <= 0)
                    {
                        ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        textTestName.Focus();
                        return false;
                    }

                    OnTestNameChange();
                    // Both children are told not to ask, so the user sees at most one prompt.
                    DialogResponse.Save(false);
                    DialogInputOutput.Save(false);
                    return (true);
                }
                else if (result == DialogResult.No)
                {
                    // A No answer clears the flag, so the next Save returns true without
                    // prompting.
                    _settingsChanged = false;
                    return true;
                }
                else if (result == DialogResult.Cancel)
                {
                    // A Cancel answer returns false and leaves the flag set.
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// No checks are made; the result is always true.
        /// </summary>
        public Boolean ValidateData()
        {
            return true;
        }

        private void SettingsHasChanged()
        {
            _settingsChanged = true;
            // The null check covers the case where nobody has subscribed.
            if (SettingsChanged != null) SettingsChanged();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            SettingsHasChanged();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ZenveNo.UI.TabControl tabControl;
        private ZenveNo.UI.TabPage tabPage0;
        private ZenveNo.UI.TabPage tabPage1;
        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.TextBox textTestName;
        private ZenveNo.UI.Label labelTestName;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsResponseGainInputOutput));
            this.tabControl = new ZenveNo.UI.TabControl();
            this.tabPage0 = new ZenveNo.UI.TabPage();
            this.tabPage1 = new ZenveNo.UI.TabPage();
            this.textTestName = new ZenveNo.UI.TextBox();
            this.labelTestName = new ZenveNo.UI.Label();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPage0);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Name = "tabControl";
            this.tabControl.PaintType = ZenveNo.UI.TabControl.PaintTypes.Touch;
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage0
            // 
            resources.ApplyResources(this.tabPage0, "tabPage0");
            this.tabPage0.BackColor = System.Drawing.Color.FromArgb(60, 255, 255, 255);
            this.tabPage0.Name = "tabPage0";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(60, 255, 255, 255);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // textArea
            // 
            this.textTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textTestName, "textTestName");
            this.textTestName.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textTestName.Name = "textArea";
            this.textTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textTestName.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, "labelTestName");
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SettingsResponseGainInputOutput
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.textTestName);
            this.Controls.Add(this.labelTestName);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SettingsSpeechInNoise";
            this.Load += new System.EventHandler(this.SettingsResponseGainInputOutput_Load);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void SettingsResponseGainInputOutput_Load(object sender, EventArgs e)
        {
            // Alpha 120 makes the tab strip a half-transparent tint of Colors.GreenDark.
            tabControl.BackColor = Color.FromArgb(120, Colors.GreenDark);
        }
    }
}
