/*
 * A Windows Forms user control that edits a combined response and input/output test setup. It
 * shows a test-name text box above a tab control whose two pages each host a child settings dialog
 * bound to one part of the setup. The constructor that takes a setup builds both dialogs and then
 * fills the name field; the parameterless one only lays out the controls. An edit in the name box
 * or in either child dialog sets a shared changed flag and raises SettingsChangedEvent. Save
 * writes the name back and asks each child dialog to save without prompting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZenveNo.UI;

using ZALNERO.HIT.HITCommon;

using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI.Properties;

namespace ZALNERO.HIT.SettingsUI
{
	/// <summary>
	/// Summary description for SettingsResponseGainInputOutput.
	/// </summary>
	public class SettingsResponseGainInputOutput : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised from SetChanged after each edit made in this control or in either child dialog.
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// The setup being edited; its ResponseSetup and InputOutputSetup feed the two child
        /// dialogs. It stays null when the parameterless constructor is used.
        /// </summary>
        private ZALNERO.HIT.SettingsData.TestSetupResponseGainInputOutput m_TestSetup;

        /// <summary>
        /// Set by SetChanged and cleared only when the user declines to save; the Yes branch of
        /// Save leaves it set.
        /// </summary>
        private bool m_Changed;
        /// <summary>
        /// Passed unchanged to both child dialog constructors.
        /// </summary>
        private bool m_ShowAdvancedSettings;

        private SettingsCommonDialog m_SettingsResponseDialog;
        private SettingsInputOutputDialog m_SettingsInput_OutputDialog;

        private ZenveNo.UI.TabControl tabControlMain;
        private ZenveNo.UI.TabPage tabPageSettingsResponse;
        private ZenveNo.UI.TabPage tabPageSettingsInput_Output;
        private ZenveNo.UI.TextBox textBoxTestName;
        private ZenveNo.UI.Label labelTestName;

        /// <summary>
        /// Builds only the designed layout; with no setup, no child dialogs are created and the tab
        /// pages stay empty.
        /// </summary>
        public SettingsResponseGainInputOutput()
        {
			m_ShowAdvancedSettings = true;

			InitializeComponent();

            // Replaces the ControlDarkDark background that InitializeComponent assigns.
            BackColor = Color.Transparent;
        }

        public SettingsResponseGainInputOutput(TestSetup testSetupCommon, bool showAdvancedSettings)
        {
			m_ShowAdvancedSettings = showAdvancedSettings;

            // The cast throws InvalidCastException if the setup is of another type.
            m_TestSetup = (ZALNERO.HIT.SettingsData.TestSetupResponseGainInputOutput)testSetupCommon;

            // The order matters: InitializeDialogs adds the dialogs to tab pages created here, and
            // InitializeValues hides fields on those dialogs.
            InitializeComponent();

            InitializeDialogs();

            InitializeValues();
        }

        private void InitializeDialogs()
        {
            // Replaces any stored sub-setup names with fixed resource text before the dialogs are
            // built on them.
            m_TestSetup.ResponseSetup.TestName = Resource.textResponse;
            m_TestSetup.InputOutputSetup.TestName = Resource.textInput_Output;
            
            m_SettingsResponseDialog = new SettingsCommonDialog(m_TestSetup.ResponseSetup, m_ShowAdvancedSettings);
            m_SettingsInput_OutputDialog = new SettingsInputOutputDialog(m_TestSetup.InputOutputSetup, m_ShowAdvancedSettings);

            // Both child dialogs report edits through the same handler, so any change marks this
            // control as changed.
            m_SettingsResponseDialog.SettingsChangedEvent += new TestSetupChangedDelegate(SettingsChanged);
            m_SettingsInput_OutputDialog.SettingsChangedEvent += new TestSetupChangedDelegate(SettingsChanged);

            //
            // SettingsInput_OutputDialog
            //
            m_SettingsInput_OutputDialog.BackColor = System.Drawing.Color.Transparent;
            m_SettingsInput_OutputDialog.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            m_SettingsInput_OutputDialog.Location = new System.Drawing.Point(0, 0);
            m_SettingsInput_OutputDialog.Margin = new System.Windows.Forms.Padding(6);
            m_SettingsInput_OutputDialog.Name = "SettingsInput_OutputDialog";
            m_SettingsInput_OutputDialog.Size = new System.Drawing.Size(469, 483);
            m_SettingsInput_OutputDialog.TabIndex = 0;
            m_SettingsInput_OutputDialog.Dock = System.Windows.Forms.DockStyle.Fill;

            //
            // SettingsResponseDialog
            //
            m_SettingsResponseDialog.BackColor = System.Drawing.Color.Transparent;
            m_SettingsResponseDialog.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            m_SettingsResponseDialog.Location = new System.Drawing.Point(0, 0);
            m_SettingsResponseDialog.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            m_SettingsResponseDialog.Name = "SettingsResponseDialog";
            m_SettingsResponseDialog.Size = new System.Drawing.Size(580, 900);
            m_SettingsResponseDialog.TabIndex = 0;
            // The response dialog keeps a fixed 580x900 size, while the input/output dialog fills
            // its page.
            m_SettingsResponseDialog.Dock = System.Windows.Forms.DockStyle.None;
            
            tabPageSettingsResponse.Controls.Add(m_SettingsResponseDialog);
            tabPageSettingsInput_Output.Controls.Add(m_SettingsInput_OutputDialog);
        }

        private void SettingsChanged()
        {
            SetChanged();
        }

        private void InitializeValues()
        {
            // A null or empty stored name falls back to the input/output resource text, and that
            // text is written to both the setup and the box.
            if (m_TestSetup.TestName == null || m_TestSetup.TestName.Length == 0)
            {
                // Setting Text fires TextChanged, which calls SetChanged, so the control can
                // already be marked changed when it opens.
                m_TestSetup.TestName = textBoxTestName.Text = Resource.textInput_Output;
            }
            else
            {
                textBoxTestName.Text = m_TestSetup.TestName;
            }

            // Hides the child dialogs' own name fields so that the single name box here names the
            // whole test.
            m_SettingsResponseDialog.textBoxName.Visible = false;
            m_SettingsResponseDialog.labelName.Visible = false;

            m_SettingsInput_OutputDialog.textBoxName.Visible = false;
            m_SettingsInput_OutputDialog.labelName.Visible = false;
        }

        private void GetValues()
        {
            // Copies only the name; the child dialogs store their own values in their Save calls.
            m_TestSetup.TestName = textBoxTestName.Text;
        }

        /// <summary>
        /// Returns true when nothing changed, when the data was saved, or when the user declined to
        /// save. Returns false on Cancel or on an empty name. When askUser is false, the code
        /// behaves as if the user answered Yes.
        /// </summary>
        public bool Save(bool askUser)
        {
            if (m_Changed)
            {
                DialogResult dialogResult = DialogResult.Yes;
                if (askUser)
                {
                    dialogResult = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                if (dialogResult == DialogResult.Yes)
                {
                    // Checked before anything is written, so an empty name leaves the setup
                    // untouched.
                    if (textBoxTestName.Text.Length <= 0)
                    {
                        ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
                                        Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        textBoxTestName.Focus();
                        return false;
                    }

                    GetValues();
                    // Passing false keeps each child dialog from showing its own save prompt.
                    m_SettingsResponseDialog.Save(false);
                    m_SettingsInput_OutputDialog.Save(false);

                    return (true);
                }
                else if (dialogResult == DialogResult.No)
                {
                    m_Changed = false;
                    return true;
                }
                else if (dialogResult == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        public bool ValidateData()
        {
            return true;
        }

        #region MyEvents
        private void SetChanged()
        {
            m_Changed = true;
			// The null check covers the case where no handler is subscribed, as during
			// construction.
			if (SettingsChangedEvent != null)
				SettingsChangedEvent();
		}

		private void textBoxTestName_TextChanged(object sender, System.EventArgs e)
		{
			SetChanged();
		}

		private void SettingsResponseGainInputOutput_Load(object sender, System.EventArgs e)
		{
			// Applies the dark green color at alpha 120 (out of 255), so the tab control is partly
			// transparent.
			this.tabControlMain.BackColor = Color.FromArgb(120, Colors.GreenDark);
		}
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the child controls go with the base disposal of
            // the Controls collection.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Designer
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsResponseGainInputOutput));
            this.tabControlMain = new ZenveNo.UI.TabControl();
            this.tabPageSettingsResponse = new ZenveNo.UI.TabPage();
            this.tabPageSettingsInput_Output = new ZenveNo.UI.TabPage();
            this.textBoxTestName = new ZenveNo.UI.TextBox();
            this.labelTestName = new ZenveNo.UI.Label();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            resources.ApplyResources(this.tabControlMain, "tabControlMain");
            this.tabControlMain.Controls.Add(this.tabPageSettingsResponse);
            this.tabControlMain.Controls.Add(this.tabPageSettingsInput_Output);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.PaintType = ZenveNo.UI.TabControl.PaintTypes.Standard1;
            this.tabControlMain.SelectedIndex = 0;
            // 
            // tabPageSettingsResponse
            // 
            this.tabPageSettingsResponse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.tabPageSettingsResponse, "tabPageSettingsResponse");
            this.tabPageSettingsResponse.Name = "tabPageSettingsResponse";
            // 
            // tabPageSettingsInput_Output
            // 
            this.tabPageSettingsInput_Output.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.tabPageSettingsInput_Output, "tabPageSettingsInput_Output");
            this.tabPageSettingsInput_Output.Name = "tabPageSettingsInput_Output";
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
            // SettingsResponseGainInputOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.textBoxTestName);
            this.Controls.Add(this.labelTestName);
            this.Controls.Add(this.tabControlMain);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SettingsResponseGainInputOutput";
            this.Load += new System.EventHandler(this.SettingsResponseGainInputOutput_Load);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
