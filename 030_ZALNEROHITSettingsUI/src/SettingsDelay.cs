using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The settings panel of the delay curve: test name, smoothing and continuous measurement.
    /// </summary>
    public class SettingsDelay : TestSettingsPanel
    {
        private readonly NumericUpDown smoothing;
        private readonly ZenveNo.UI.CheckBox continuous;
        private readonly TestSetupDelay testSetup;

        /// <summary>
        /// A height of 110 fits the name, smoothing and continuous rows.
        /// </summary>
        public SettingsDelay(TestSetup test, bool showAdvancedSettings)
            : base(test, 110)
        {
            testSetup = (TestSetupDelay)test;
            smoothing = NewNumber(Properties.Resource.textSmoothingIndex, 40, 0, 10, testSetup.SmoothingIndex);
            continuous = NewCheck(Properties.Resource.textContinuousMeasurement, 70, testSetup.Continuous);
            // When hidden, smoothing is still written on Save with its loaded value, clamped to
            // 0–10.
            smoothing.Visible = showAdvancedSettings;
        }

        protected override void WriteValues()
        {
            testSetup.SmoothingIndex = (int)smoothing.Value;
            testSetup.Continuous = continuous.Checked;
        }
    }
}
