using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The settings panel of the input/output test: test name, stimulus frequency, smoothing,
    /// continuous measurement and whether the gain values are shown.
    /// </summary>
    public class SettingsInputOutputDialog : TestSettingsPanel
    {
        private readonly NumericUpDown stimulusFrequency;
        private readonly NumericUpDown smoothing;
        private readonly ZenveNo.UI.CheckBox continuous;
        private readonly ZenveNo.UI.CheckBox showGainValues;
        private readonly TestSetupInputOutput testSetup;

        public SettingsInputOutputDialog(TestSetup test, bool showAdvancedSettings)
            : base(test, 170)
        {
            testSetup = (TestSetupInputOutput)test;
            // The stimulus frequency is held to 100–10000 Hz. A stored value outside that range is
            // shown clamped.
            stimulusFrequency = NewNumber(Properties.Resource.textStimulusFrequency, 40, 100, 10000, testSetup.StimulusFrequency);
            smoothing = NewNumber(Properties.Resource.textSmoothingIndex, 70, 0, 10, testSetup.SmoothingIndex);
            continuous = NewCheck(Properties.Resource.textContinuousMeasurement, 100, testSetup.Continuous);
            showGainValues = NewCheck(Properties.Resource.textShowGainValues, 130, testSetup.ShowGainValues);
            // When hidden, smoothing is still written on Save with its loaded value.
            smoothing.Visible = showAdvancedSettings;
        }

        protected override void WriteValues()
        {
            testSetup.StimulusFrequency = (int)stimulusFrequency.Value;
            testSetup.SmoothingIndex = (int)smoothing.Value;
            testSetup.Continuous = continuous.Checked;
            testSetup.ShowGainValues = showGainValues.Checked;
        }
    }
}
