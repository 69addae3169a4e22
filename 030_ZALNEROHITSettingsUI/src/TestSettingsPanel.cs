using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// What the settings panels of the response, delay, input/output and attack/recovery tests share:
    /// the test name, the change flag and event, and saving (asking first when told to).
    /// </summary>
    public abstract class TestSettingsPanel : UserControl
    {
        internal ZenveNo.UI.Label labelName;
        internal ZenveNo.UI.TextBox textBoxName;
        private readonly TestSetup setup;
        private bool dataChanged;

        public event TestSetupChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// Every panel is 420 px wide; the subclass sets the height. Labels sit at x 10 and inputs
        /// at x 180.
        /// </summary>
        protected TestSettingsPanel(TestSetup test, int height)
        {
            setup = test;
            Size = new Size(420, height);
            labelName = NewLabel(Properties.Resource.textTestName, 10);
            textBoxName = new ZenveNo.UI.TextBox();
            textBoxName.Location = new Point(180, 10);
            textBoxName.Size = new Size(220, 20);
            textBoxName.Text = test.TestName;
            // The name is locked in temporary mode. A read-only test disables the whole panel.
            textBoxName.Enabled = !test.TemporaryMode;
            Controls.AddRange(new Control[] { labelName, textBoxName });
            textBoxName.TextChanged += OnDataChanged;
            Enabled = !test.Readonly;
        }

        public bool ValidateData()
        {
            // Only an empty name is refused; a name of spaces passes.
            if (textBoxName.Text.Length <= 0)
            {
                ZenveNo.UI.MessageBox.Show(ResourceMessageBoxText.textTestNameIsEmpty, Properties.Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the changed values into the test setup (asking first when askUser); false when
        /// the user cancels or the name is empty.
        /// </summary>
        public bool Save(bool askUser)
        {
            // With nothing changed, Save succeeds without asking or writing.
            if (!dataChanged)
            {
                return true;
            }
            // Without askUser, Save behaves as if the user had chosen Yes.
            DialogResult result = askUser
                ? ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                : DialogResult.Yes;
            if (result == DialogResult.No)
            {
                // No discards the changes for saving. The flag is cleared so the next Save
                // succeeds without asking, but the controls keep the edited values.
                dataChanged = false;
                return true;
            }
            // Cancel or an empty name returns false and leaves the flag set, so a later Save asks
            // again.
            if (result == DialogResult.Cancel || !ValidateData())
            {
                return false;
            }
            // dataChanged stays set after writing, so each later Save asks and writes again.
            setup.TestName = textBoxName.Text;
            WriteValues();
            return true;
        }

        /// <summary>
        /// Writes the panel's own values into the test setup.
        /// </summary>
        protected abstract void WriteValues();

        protected void OnDataChanged(object sender, EventArgs e)
        {
            // Any hooked control sets the flag, including values set from code after the handler
            // is attached.
            dataChanged = true;
            TestSetupChangedDelegate handler = SettingsChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        protected ZenveNo.UI.Label NewLabel(string text, int y)
        {
            ZenveNo.UI.Label label = new ZenveNo.UI.Label();
            label.Text = text;
            label.Location = new Point(10, y);
            label.Size = new Size(165, 20);
            return label;
        }

        protected NumericUpDown NewNumber(string text, int y, int minimum, int maximum, double value)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = minimum;
            number.Maximum = maximum;
            // The value is clamped because an out-of-range Value throws; e.g. 150 in 0–120 shows
            // 120. It is set before ValueChanged is hooked, so loading does not mark the panel
            // changed.
            number.Value = (decimal)Math.Max(minimum, Math.Min(maximum, value));
            number.Location = new Point(180, y);
            number.Size = new Size(70, 20);
            number.ValueChanged += OnDataChanged;
            Controls.Add(NewLabel(text, y));
            Controls.Add(number);
            return number;
        }

        protected ZenveNo.UI.CheckBox NewCheck(string text, int y, bool value)
        {
            ZenveNo.UI.CheckBox check = new ZenveNo.UI.CheckBox();
            check.Text = text;
            // Checked is set before CheckedChanged is hooked, so loading does not mark the panel
            // changed.
            check.Checked = value;
            check.Location = new Point(10, y);
            check.Size = new Size(390, 22);
            check.CheckedChanged += OnDataChanged;
            Controls.Add(check);
            return check;
        }
    }
}
