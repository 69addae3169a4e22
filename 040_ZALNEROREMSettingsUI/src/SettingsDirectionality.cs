using System;
using System.Windows.Forms;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralHardware;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// The settings panel of the directionality test: its name, input level and the curve colours.
    /// Like the other panels it validates (a name is needed) and saves its values into the setup.
    /// </summary>
    public class SettingsDirectionality : UserControl
    {
        private readonly TestSetupCommon testSetup;

        private readonly bool isReadonly;

        private readonly ZenveNo.UI.Label labelTestName;

        private readonly ZenveNo.UI.TextBox textBoxTestName;

        private readonly ZenveNo.UI.Label labelInputLevel;

        private readonly NumericUpDown numericInputLevel;

        private bool dataChanged;

        public SettingsDirectionality(TestSetup testSetup, bool temp, IGeneralHardware hardware, bool showAdvancedSettings)
        {
            // The cast throws InvalidCastException when the setup passed in is not a
            // TestSetupCommon.
            this.testSetup = (TestSetupCommon)testSetup;
            isReadonly = temp;
            labelTestName = new ZenveNo.UI.Label();
            textBoxTestName = new ZenveNo.UI.TextBox();
            labelInputLevel = new ZenveNo.UI.Label();
            numericInputLevel = new NumericUpDown();
            labelTestName.Text = Properties.Resource.textDirectionality;
            labelTestName.SetBounds(10, 10, 120, 20);
            textBoxTestName.SetBounds(140, 10, 200, 20);
            labelInputLevel.Text = Properties.Resource.textInputLevel;
            labelInputLevel.SetBounds(10, 40, 120, 20);
            numericInputLevel.SetBounds(140, 40, 80, 20);
            // Input levels run from 40 to 90 in steps of 5.
            numericInputLevel.Minimum = 40;
            numericInputLevel.Maximum = 90;
            numericInputLevel.Increment = 5;
            Controls.Add(labelTestName);
            Controls.Add(textBoxTestName);
            Controls.Add(labelInputLevel);
            Controls.Add(numericInputLevel);
            textBoxTestName.Text = this.testSetup.TestName ?? string.Empty;
            // Only the first stored level is shown. It is clamped into 40..90 because setting a
            // NumericUpDown Value outside its range throws, and an empty list shows 65. A stored
            // 100 shows as 90.
            numericInputLevel.Value = Math.Max(numericInputLevel.Minimum, Math.Min(numericInputLevel.Maximum, this.testSetup.InputLevel.Count > 0 ? this.testSetup.InputLevel[0] : 65));
            // The handlers are hooked only after the initial values are set, so loading the setup
            // neither sets dataChanged nor raises SettingsChangedEvent.
            textBoxTestName.TextChanged += OnChanged;
            numericInputLevel.ValueChanged += OnChanged;
        }

        public event TestSetupChangeddelegate SettingsChangedEvent;

        public bool ValidateData()
        {
            // Only an empty name is rejected; a name of spaces passes.
            if (textBoxTestName.Text.Length <= 0)
            {
                ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                textBoxTestName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the edits into the setup when something changed; with askUser the user is asked
        /// first. False when saving was cancelled or the name is empty.
        /// </summary>
        public bool Save(bool askUser)
        {
            // With nothing changed this returns true without asking or validating.
            if (!dataChanged)
            {
                return true;
            }
            DialogResult result = DialogResult.Yes;
            if (askUser)
            {
                result = ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            if (result == DialogResult.Cancel)
            {
                return false;
            }
            // On No the setup is left untouched but the flag is reset, so the next Save does not
            // ask again while the controls still show the edits.
            if (result == DialogResult.No)
            {
                dataChanged = false;
                return true;
            }
            if (!ValidateData())
            {
                return false;
            }
            testSetup.TestName = textBoxTestName.Text;
            // The list is replaced by one holding a single level, so any further levels in the
            // setup are dropped.
            testSetup.InputLevel = new System.Collections.Generic.List<int>(new int[] { (int)numericInputLevel.Value });
            dataChanged = false;
            return true;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            dataChanged = true;
            // The handler is copied first so an unsubscribe between the check and the call cannot
            // leave it null.
            TestSetupChangeddelegate handler = SettingsChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
