using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// The settings panel of the attack and recovery time test: test name, time scale and
    /// pre-stimulus (ms), and the gain curve, reference curve and on/off times shown with it.
    /// </summary>
    public class SettingsAttackRecoveryTimeDialog : TestSettingsPanel
    {
        private readonly NumericUpDown timeScale;
        private readonly NumericUpDown preStimulus;
        private readonly ZenveNo.UI.CheckBox showGainCurve;
        private readonly ZenveNo.UI.CheckBox showReferenceCurve;
        private readonly ZenveNo.UI.CheckBox showOnOffTimes;
        private readonly TestSetupAttactRecoveryTime testSetup;

        /// <summary>
        /// A height of 200 fits the name row at y 10 and the rows at 40 to 160, spaced 30 px apart.
        /// </summary>
        public SettingsAttackRecoveryTimeDialog(TestSetup test, bool showAdvancedSettings)
            : base(test, 200)
        {
            testSetup = (TestSetupAttactRecoveryTime)test;
            // Time scale is held to 10–10000 and pre-stimulus to 0–10000. A stored value outside
            // that range is shown clamped, and the clamped value is saved once anything changes.
            timeScale = NewNumber(Properties.Resource.textTimeScale, 40, 10, 10000, testSetup.TimeScale);
            preStimulus = NewNumber(Properties.Resource.textPreStimulus, 70, 0, 10000, testSetup.PreStimulus);
            showGainCurve = NewCheck(Properties.Resource.textShowGainCurve, 100, testSetup.ShowGainCurve);
            showReferenceCurve = NewCheck(Properties.Resource.textRefF, 130, testSetup.ShowReferenceCurve);
            showOnOffTimes = NewCheck(Properties.Resource.textShowOnOffTimes, 160, testSetup.ShowOnOffTimes);
            // When hidden, pre-stimulus is still written on Save with the value it loaded.
            preStimulus.Visible = showAdvancedSettings;
        }

        protected override void WriteValues()
        {
            testSetup.TimeScale = (double)timeScale.Value;
            testSetup.PreStimulus = (double)preStimulus.Value;
            testSetup.ShowGainCurve = showGainCurve.Checked;
            testSetup.ShowReferenceCurve = showReferenceCurve.Checked;
            testSetup.ShowOnOffTimes = showOnOffTimes.Checked;
        }
    }
}
