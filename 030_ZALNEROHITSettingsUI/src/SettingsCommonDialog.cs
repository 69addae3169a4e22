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
    public class SettingsCommonDialog : TestSettingsPanel
    {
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

        public SettingsCommonDialog(TestSetup test, bool showAdvancedSettings)
            : base(test, 170)
        {
            testSetup = (TestSetupCommon)test;
            // With no stored level the box starts at 60. Only the first stored level is shown.
            inputLevel = NewNumber(Properties.Resource.textInputLevel, 40, 0, 120, testSetup.InputLevel.Count > 0 ? testSetup.InputLevel[0] : 60d);
            smoothing = NewNumber(Properties.Resource.textSmoothingIndex, 70, 0, 10, testSetup.SmoothingIndex);
            continuous = NewCheck(Properties.Resource.textContinuousMeasurement, 100, testSetup.Continuous);
            toleranceLimits = NewCheck(Properties.Resource.textDisplayToleranceLimits, 130, testSetup.DisplayToleranceLimits);
            smoothing.Visible = showAdvancedSettings;
            // The limit settings are kept in fields as working values. The editor works from
            // these, and the setup receives them only in WriteValues.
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
        }

        protected override void WriteValues()
        {
            // Saving replaces the whole level list with the one value shown, so any further stored
            // levels are dropped.
            testSetup.InputLevel.Clear();
            testSetup.InputLevel.Add((double)inputLevel.Value);
            testSetup.SmoothingIndex = (int)smoothing.Value;
            testSetup.Continuous = continuous.Checked;
            testSetup.DisplayToleranceLimits = toleranceLimits.Checked;
            // The limits are written on every save, as they stood after the editor last closed
            // with OK, or as loaded.
            testSetup.LowerLimits = lowerLimits;
            testSetup.UpperLimits = upperLimits;
            testSetup.ShowLowerLimitLine = showLowerLimitLine;
            testSetup.ShowUpperLimitLine = showUpperLimitLine;
            testSetup.FrequencyOffsetNegative = negativeFrequencyOffset;
            testSetup.FrequencyOffsetPositive = positiveFrequencyOffset;
            testSetup.FrequencyOffsetStep = stepFrequencyOffset;
        }

        /// <summary>
        /// The measured curve the limit editor draws the limits around.
        /// </summary>
        public void SetLimitData(IList<XYPoint> curve)
        {
            // This may be called after construction. While it is null, the editor opens without a
            // curve.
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
                // Only OK marks the panel changed, so that Save writes the new limits. Any other
                // result leaves the fields untouched.
                OnDataChanged(sender, e);
            }
        }
    }
}
