using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// Switches the dynamic compression ratio of the percentile analysis on and picks the two
    /// percentiles it is taken between (a lower and a higher one of the percentiles shown). The
    /// levels are kept as indices into the percentile list the combo boxes were last filled with.
    /// </summary>
    public class DynamicCompressionRatioControl : UserControl
    {
        private readonly ZenveNo.UI.CheckBox checkBoxShow;

        private readonly ZenveNo.UI.ComboBox comboBoxLow;

        private readonly ZenveNo.UI.ComboBox comboBoxHigh;

        public DynamicCompressionRatioControl()
        {
            checkBoxShow = new ZenveNo.UI.CheckBox();
            comboBoxLow = new ZenveNo.UI.ComboBox();
            comboBoxHigh = new ZenveNo.UI.ComboBox();
            checkBoxShow.Text = Properties.Resource.textDynamicCompressionRatio;
            checkBoxShow.SetBounds(0, 0, 200, 20);
            comboBoxLow.SetBounds(0, 24, 80, 20);
            comboBoxHigh.SetBounds(90, 24, 80, 20);
            comboBoxLow.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxHigh.DropDownStyle = ComboBoxStyle.DropDownList;
            checkBoxShow.CheckedChanged += OnShowChanged;
            comboBoxLow.SelectionChangeCommitted += OnChanged;
            comboBoxHigh.SelectionChangeCommitted += OnChanged;
            Controls.Add(checkBoxShow);
            Controls.Add(comboBoxLow);
            Controls.Add(comboBoxHigh);
            Size = new System.Drawing.Size(200, 48);
            UpdateEnabled();
        }

        public event TestSetupChangeddelegate SettingsChangedEvent;

        public bool GetShowDynamicCompressionRatio()
        {
            return checkBoxShow.Checked;
        }

        public void SetShowDynamicCompressionRatio(bool show)
        {
            checkBoxShow.Checked = show;
            UpdateEnabled();
        }

        /// <summary>
        /// Refills both lists with the percentiles; the selections keep their positions where the
        /// new lists are long enough, else the lowest and the highest percentile are taken.
        /// </summary>
        public void UpdateComboBoxes(List<int> percentiles)
        {
            int low = comboBoxLow.SelectedIndex;
            int high = comboBoxHigh.SelectedIndex;
            comboBoxLow.Items.Clear();
            comboBoxHigh.Items.Clear();
            foreach (int percentile in percentiles)
            {
                comboBoxLow.Items.Add(percentile.ToString(CultureInfo.CurrentCulture));
                comboBoxHigh.Items.Add(percentile.ToString(CultureInfo.CurrentCulture));
            }
            if (percentiles.Count == 0)
            {
                return;
            }
            comboBoxLow.SelectedIndex = low >= 0 && low < percentiles.Count ? low : 0;
            comboBoxHigh.SelectedIndex = high >= 0 && high < percentiles.Count ? high : percentiles.Count - 1;
        }

        public int GetLowRatioLevelAsIndexInList()
        {
            return comboBoxLow.SelectedIndex;
        }

        public int GetHighRatioLevelAsIndexInList()
        {
            return comboBoxHigh.SelectedIndex;
        }

        public void SetLowRatioLevelAsIndex(int index)
        {
            if (index >= 0 && index < comboBoxLow.Items.Count)
            {
                comboBoxLow.SelectedIndex = index;
            }
        }

        public void SetHighRatioLevelAsIndex(int index)
        {
            if (index >= 0 && index < comboBoxHigh.Items.Count)
            {
                comboBoxHigh.SelectedIndex = index;
            }
        }

        private void UpdateEnabled()
        {
            comboBoxLow.Enabled = comboBoxHigh.Enabled = checkBoxShow.Checked;
        }

        private void OnShowChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
            OnChanged(sender, e);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            TestSetupChangeddelegate handler = SettingsChangedEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
