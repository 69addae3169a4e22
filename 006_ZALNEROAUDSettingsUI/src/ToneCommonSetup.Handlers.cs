using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The members of the tone common settings page that no other piece holds: the designer's
    /// handlers, a few fields and the part-specific load step.
    /// </summary>
    public partial class ToneCommonSetup : ParentControl
    {
        private ZenveNo.UI.TabPage tabPageSub;
        private ZenveNo.UI.ComboBox comboBoxPhase;
        private ZenveNo.UI.ComboBox comboBoxInputChannel2 = new ZenveNo.UI.ComboBox();
        private bool outputChannelAvailable = true;
        private Dictionary<Int32, Int32> channelBalanceMap = new Dictionary<Int32, Int32>();

        /// <summary>
        /// Fills in the part-specific enabled state: noise and tone can be switched on only with
        /// an aided output channel.
        /// </summary>
        private void LoadSettings2()
        {
            checkBoxEnableNoise.Enabled = checkBoxEnableTone.Enabled = outputChannelAvailable;
        }

        /// <summary>
        /// Shows the second channel's group only while its level is switched on; accepts null
        /// arguments.
        /// </summary>
        private void UpdateGuiPairIfCentreAndRear(object sender, EventArgs e)
        {
            groupBoxChannelB.Enabled = checkBoxLevelB.Checked;
        }

        /// <summary>
        /// Keeps the edited band's lower and upper values in order.
        /// </summary>
        private void OnBlnValueValidate(object sender, EventArgs e)
        {
            ZenveNo.UI.TextBox textBox = sender as ZenveNo.UI.TextBox;
            if (textBox != null)
                EnforceBandOrdering(textBox);
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            RestoreSavedValues(sender, e);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            ApplyTempProtocolData();
            OnControlValueChanged(sender, e);
        }

        private void buttonLimiterOk_Click(object sender, EventArgs e)
        {
            CollapseAdvancedPanel();
            OnControlValueChanged(sender, e);
        }

        private void buttonLimiterCancel_Click(object sender, EventArgs e)
        {
            CollapseAdvancedPanel();
        }

        private void checkBoxLevelB_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGuiPairIfCentreAndRear(sender, e);
            OnControlValueChanged(sender, e);
        }

        private void checkBoxBypass_CheckedChanged(object sender, EventArgs e)
        {
            OnControlValueChanged(sender, e);
        }

        private void checkBoxSoftClip_CheckedChanged(object sender, EventArgs e)
        {
            OnControlValueChanged(sender, e);
        }

        private void sldrWCRepetition_ValueChanged(object sender, EventArgs e)
        {
            OnControlValueChanged(sender, e);
        }

        private void rbStimulusDelayingStartListeningBlock_MouseClick(object sender, MouseEventArgs e)
        {
            OnRadioButtonMouseClick(sender, e);
        }

        private void rbStimulusDelayingStartTesting_MouseClick(object sender, MouseEventArgs e)
        {
            OnRadioButtonMouseClick(sender, e);
        }

        private void cbbxEarphoneChannelAssignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnControlValueChanged(sender, e);
        }

        private void comboBoxPhaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnControlValueChanged(sender, e);
        }

        private void cSelector_Expanded(object sender, bool expanded)
        {
            InterauralSelectorStateChange((InterauralAttenuationSelector)sender, expanded);
        }
    }
}
