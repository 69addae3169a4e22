using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The settings panel of the frequency-response tests (response, gain, battery, directionality
    /// and the like): test name, input level, smoothing, continuous measurement and the tolerance
    /// limits shown with the curve, edited in the limit editor (around a measured curve when the
    /// protocol manager hands one over).
    /// </summary>
    public class SettingsCommonDialog : UserControl
    {
        internal ZenveNo.UI.Label labelName;
        internal ZenveNo.UI.TextBox textBoxName;
        private readonly NumericUpDown inputLevel;
        private readonly NumericUpDown smoothing;
        private readonly ZenveNo.UI.CheckBox continuous;
        private readonly ZenveNo.UI.CheckBox toleranceLimits;
        private readonly ZenveNo.UI.Button setLimits;
        private readonly TestSetupCommon testSetup;
        private Dictionary<int, double> lowerLimits;
        private Dictionary<int, double> upperLimits;
        private bool showLowerLimitLine;
        private bool showUpperLimitLine;
        private int negativeFrequencyOffset;
        private int positiveFrequencyOffset;
        private int stepFrequencyOffset;
        private IList<XYPoint> limitCurve;
        private bool dataChanged;

        public event TestSetupChangedDelegate SettingsChangedEvent;

        public SettingsCommonDialog(TestSetup test, bool showAdvancedSettings)
        {
            testSetup = (TestSetupCommon)test;
            Size = new Size(420, 170);
            labelName = NewLabel(Properties.Resource.textTestName, 10);
            textBoxName = new ZenveNo.UI.TextBox();
            textBoxName.Location = new Point(180, 10);
            textBoxName.Size = new Size(220, 20);
            textBoxName.Text = testSetup.TestName;
            textBoxName.Enabled = !testSetup.TemporaryMode;
            inputLevel = NewNumber(Properties.Resource.textInputLevel, 40, 0, 120, testSetup.InputLevel.Count > 0 ? testSetup.InputLevel[0] : 60d);
            smoothing = NewNumber(Properties.Resource.textSmoothingIndex, 70, 0, 10, testSetup.SmoothingIndex);
            continuous = NewCheck(Properties.Resource.textContinuousMeasurement, 100, testSetup.Continuous);
            toleranceLimits = NewCheck(Properties.Resource.textDisplayToleranceLimits, 130, testSetup.DisplayToleranceLimits);
            smoothing.Visible = showAdvancedSettings;
            lowerLimits = testSetup.LowerLimits;
            upperLimits = testSetup.UpperLimits;
            showLowerLimitLine = testSetup.ShowLowerLimitLine;
            showUpperLimitLine = testSetup.ShowUpperLimitLine;
            negativeFrequencyOffset = testSetup.FrequencyOffsetNegative;
            positiveFrequencyOffset = testSetup.FrequencyOffsetPositive;
            stepFrequencyOffset = testSetup.FrequencyOffsetStep;
            setLimits = new ZenveNo.UI.Button();
            setLimits.Text = Properties.Resource.textSetLimits;
            setLimits.Location = new Point(260, 128);
            setLimits.Size = new Size(140, 24);
            setLimits.Click += OnSetLimitsClick;
            Controls.Add(setLimits);
            Controls.AddRange(new Control[] { labelName, textBoxName });
            textBoxName.TextChanged += OnDataChanged;
            Enabled = !testSetup.Readonly;
        }

        public bool ValidateData()
        {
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
            if (!dataChanged)
            {
                return true;
            }
            DialogResult result = askUser
                ? ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, Properties.Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                : DialogResult.Yes;
            if (result == DialogResult.No)
            {
                dataChanged = false;
                return true;
            }
            if (result == DialogResult.Cancel || !ValidateData())
            {
                return false;
            }
            testSetup.TestName = textBoxName.Text;
            testSetup.InputLevel.Clear();
            testSetup.InputLevel.Add((double)inputLevel.Value);
            testSetup.SmoothingIndex = (int)smoothing.Value;
            testSetup.Continuous = continuous.Checked;
            testSetup.DisplayToleranceLimits = toleranceLimits.Checked;
            testSetup.LowerLimits = lowerLimits;
            testSetup.UpperLimits = upperLimits;
            testSetup.ShowLowerLimitLine = showLowerLimitLine;
            testSetup.ShowUpperLimitLine = showUpperLimitLine;
            testSetup.FrequencyOffsetNegative = negativeFrequencyOffset;
            testSetup.FrequencyOffsetPositive = positiveFrequencyOffset;
            testSetup.FrequencyOffsetStep = stepFrequencyOffset;
            return true;
        }

        /// <summary>
        /// The measured curve the limit editor draws the limits around.
        /// </summary>
        public void SetLimitData(IList<XYPoint> curve)
        {
            limitCurve = curve;
        }

        /// <summary>
        /// The limit editor gets the working limits (and the handed-over curve); its values are
        /// taken only when it closes with OK.
        /// </summary>
        private void OnSetLimitsClick(object sender, EventArgs e)
        {
            SettingsLimitsGraph limitsGraph = new SettingsLimitsGraph(lowerLimits, upperLimits, showLowerLimitLine, showUpperLimitLine,
                negativeFrequencyOffset, positiveFrequencyOffset, stepFrequencyOffset, testSetup.TestType);
            if (limitCurve != null)
            {
                limitsGraph.SetMeasurementLimit(limitCurve);
            }
            if (limitsGraph.ShowDialog() == DialogResult.OK)
            {
                lowerLimits = limitsGraph.LowerFrequencyLimits;
                upperLimits = limitsGraph.UpperFrequencyLimits;
                showLowerLimitLine = limitsGraph.ShowLowerLimitLine;
                showUpperLimitLine = limitsGraph.ShowHighLimitLine;
                negativeFrequencyOffset = limitsGraph.NegativeFrequencyOffset;
                positiveFrequencyOffset = limitsGraph.PositiveFrequencyOffset;
                stepFrequencyOffset = limitsGraph.StepFrequencyOffset;
                OnDataChanged(sender, e);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            dataChanged = true;
            TestSetupChangedDelegate handler = SettingsChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private ZenveNo.UI.Label NewLabel(string text, int y)
        {
            ZenveNo.UI.Label label = new ZenveNo.UI.Label();
            label.Text = text;
            label.Location = new Point(10, y);
            label.Size = new Size(165, 20);
            return label;
        }

        private NumericUpDown NewNumber(string text, int y, int minimum, int maximum, double value)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = minimum;
            number.Maximum = maximum;
            number.Value = (decimal)Math.Max(minimum, Math.Min(maximum, value));
            number.Location = new Point(180, y);
            number.Size = new Size(70, 20);
            number.ValueChanged += OnDataChanged;
            Controls.Add(NewLabel(text, y));
            Controls.Add(number);
            return number;
        }

        private ZenveNo.UI.CheckBox NewCheck(string text, int y, bool value)
        {
            ZenveNo.UI.CheckBox check = new ZenveNo.UI.CheckBox();
            check.Text = text;
            check.Checked = value;
            check.Location = new Point(10, y);
            check.Size = new Size(390, 22);
            check.CheckedChanged += OnDataChanged;
            Controls.Add(check);
            return check;
        }
    }
}
