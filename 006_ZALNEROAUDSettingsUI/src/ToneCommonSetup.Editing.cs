/*
 * Editing logic for the common tone setup control. It keeps paired numeric text boxes in order,
 * rejects frequencies outside 125 to 20000, fills a two-set grid with default values, restores
 * stored channel maps and enables or disables panels for read-only mode. Most methods are event
 * handlers that react to one edit or selection and adjust a dependent control. They share state
 * only through the designer-created controls and the stored map fields, which RestoreSavedValues
 * copies back into the properties before raising the value-changed notification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsUI.Properties;
using ZALNERO.AUD.SettingsUI.UITools;
using Font = System.Drawing.Font;
using ZenveNo.UI;
using CheckBox = ZenveNo.UI.CheckBox;
using TextBox = ZenveNo.UI.TextBox;

namespace ZALNERO.AUD.SettingsUI
{
    public partial class ToneCommonSetup : ParentControl
    {
        /// <summary>
        /// Keeps the lower and upper value of each band in order.
        /// </summary>
        private void EnforceBandOrdering(ZenveNo.UI.TextBox a_textBoxLastStartTime)
        {
            // Fourteen pairs are checked, each as (upper, lower): 14/41, 13/39, 12/37 and so on
            // down to 01/15. Boxes are matched by Name, and only the box whose Name equals the
            // argument's is ever rewritten; its partner is left untouched. Here the upper box was
            // edited: if Row41 holds 500 and Row14 is set to 300, Row14 is pulled back up to
            // "500".
            if (textBoxRow14.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow41.Text) > ParseIntOrDefault(textBoxRow14.Text))
            {
                textBoxRow14.Text = textBoxRow41.Text;
            }

            // When the lower box was edited, it is clamped down to the upper box's text, so Row41
            // = 700 against Row14 = 500 becomes "500". The empty-text guard leaves the lower box
            // free while its partner is blank. Without it, the blank would parse as 0, and every
            // positive entry would be overwritten with "".
            if (textBoxRow41.Name == a_textBoxLastStartTime.Name && textBoxRow14.Text != "" && ParseIntOrDefault(textBoxRow41.Text) > ParseIntOrDefault(textBoxRow14.Text))
            {
                textBoxRow41.Text = textBoxRow14.Text;
            }

            // Same two-step rule for the next pair: Row13 is the upper bound and Row39 the lower.
            if (textBoxRow13.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow39.Text) > ParseIntOrDefault(textBoxRow13.Text))
            {
                textBoxRow13.Text = textBoxRow39.Text;
            }

            if (textBoxRow39.Name == a_textBoxLastStartTime.Name && textBoxRow13.Text != "" && ParseIntOrDefault(textBoxRow39.Text) > ParseIntOrDefault(textBoxRow13.Text))
            {
                textBoxRow39.Text = textBoxRow13.Text;
            }

            if (textBoxRow12.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow37.Text) > ParseIntOrDefault(textBoxRow12.Text))
            {
                textBoxRow12.Text = textBoxRow37.Text;
            }

            if (textBoxRow37.Name == a_textBoxLastStartTime.Name && textBoxRow12.Text != "" && ParseIntOrDefault(textBoxRow37.Text) > ParseIntOrDefault(textBoxRow12.Text))
            {
                textBoxRow37.Text = textBoxRow12.Text;
            }

            // The pattern repeats unchanged for every remaining pair. Only the upper check lacks
            // the empty-text guard: an emptied upper box parses as 0, so any positive lower value
            // is copied into it.
            if (textBoxRow11.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow35.Text) > ParseIntOrDefault(textBoxRow11.Text))
            {
                textBoxRow11.Text = textBoxRow35.Text;
            }

            if (textBoxRow35.Name == a_textBoxLastStartTime.Name && textBoxRow11.Text != "" && ParseIntOrDefault(textBoxRow35.Text) > ParseIntOrDefault(textBoxRow11.Text))
            {
                textBoxRow35.Text = textBoxRow11.Text;
            }

            if (textBoxRow10.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow33.Text) > ParseIntOrDefault(textBoxRow10.Text))
            {
                textBoxRow10.Text = textBoxRow33.Text;
            }

            if (textBoxRow33.Name == a_textBoxLastStartTime.Name && textBoxRow10.Text != "" && ParseIntOrDefault(textBoxRow33.Text) > ParseIntOrDefault(textBoxRow10.Text))
            {
                textBoxRow33.Text = textBoxRow10.Text;
            }

            if (textBoxRow09.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow31.Text) > ParseIntOrDefault(textBoxRow09.Text))
            {
                textBoxRow09.Text = textBoxRow31.Text;
            }

            if (textBoxRow31.Name == a_textBoxLastStartTime.Name && textBoxRow09.Text != "" && ParseIntOrDefault(textBoxRow31.Text) > ParseIntOrDefault(textBoxRow09.Text))
            {
                textBoxRow31.Text = textBoxRow09.Text;
            }

            if (textBoxRow08.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow29.Text) > ParseIntOrDefault(textBoxRow08.Text))
            {
                textBoxRow08.Text = textBoxRow29.Text;
            }

            if (textBoxRow29.Name == a_textBoxLastStartTime.Name && textBoxRow08.Text != "" && ParseIntOrDefault(textBoxRow29.Text) > ParseIntOrDefault(textBoxRow08.Text))
            {
                textBoxRow29.Text = textBoxRow08.Text;
            }

            if (textBoxRow07.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow27.Text) > ParseIntOrDefault(textBoxRow07.Text))
            {
                textBoxRow07.Text = textBoxRow27.Text;
            }

            if (textBoxRow27.Name == a_textBoxLastStartTime.Name && textBoxRow07.Text != "" && ParseIntOrDefault(textBoxRow27.Text) > ParseIntOrDefault(textBoxRow07.Text))
            {
                textBoxRow27.Text = textBoxRow07.Text;
            }

            if (textBoxRow06.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow25.Text) > ParseIntOrDefault(textBoxRow06.Text))
            {
                textBoxRow06.Text = textBoxRow25.Text;
            }

            if (textBoxRow25.Name == a_textBoxLastStartTime.Name && textBoxRow06.Text != "" && ParseIntOrDefault(textBoxRow25.Text) > ParseIntOrDefault(textBoxRow06.Text))
            {
                textBoxRow25.Text = textBoxRow06.Text;
            }

            if (textBoxRow05.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow23.Text) > ParseIntOrDefault(textBoxRow05.Text))
            {
                textBoxRow05.Text = textBoxRow23.Text;
            }

            if (textBoxRow23.Name == a_textBoxLastStartTime.Name && textBoxRow05.Text != "" && ParseIntOrDefault(textBoxRow23.Text) > ParseIntOrDefault(textBoxRow05.Text))
            {
                textBoxRow23.Text = textBoxRow05.Text;
            }

            if (textBoxRow04.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow21.Text) > ParseIntOrDefault(textBoxRow04.Text))
            {
                textBoxRow04.Text = textBoxRow21.Text;
            }

            if (textBoxRow21.Name == a_textBoxLastStartTime.Name && textBoxRow04.Text != "" && ParseIntOrDefault(textBoxRow21.Text) > ParseIntOrDefault(textBoxRow04.Text))
            {
                textBoxRow21.Text = textBoxRow04.Text;
            }

            if (textBoxRow03.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow19.Text) > ParseIntOrDefault(textBoxRow03.Text))
            {
                textBoxRow03.Text = textBoxRow19.Text;
            }

            if (textBoxRow19.Name == a_textBoxLastStartTime.Name && textBoxRow03.Text != "" && ParseIntOrDefault(textBoxRow19.Text) > ParseIntOrDefault(textBoxRow03.Text))
            {
                textBoxRow19.Text = textBoxRow03.Text;
            }

            if (textBoxRow02.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow17.Text) > ParseIntOrDefault(textBoxRow02.Text))
            {
                textBoxRow02.Text = textBoxRow17.Text;
            }

            if (textBoxRow17.Name == a_textBoxLastStartTime.Name && textBoxRow02.Text != "" && ParseIntOrDefault(textBoxRow17.Text) > ParseIntOrDefault(textBoxRow02.Text))
            {
                textBoxRow17.Text = textBoxRow02.Text;
            }

            // Last pair: Row01 is the upper bound and Row15 the lower, with the same guard on the
            // lower-box branch.
            if (textBoxRow01.Name == a_textBoxLastStartTime.Name && ParseIntOrDefault(textBoxRow15.Text) > ParseIntOrDefault(textBoxRow01.Text))
            {
                textBoxRow01.Text = textBoxRow15.Text;
            }

            if (textBoxRow15.Name == a_textBoxLastStartTime.Name && textBoxRow01.Text != "" && ParseIntOrDefault(textBoxRow15.Text) > ParseIntOrDefault(textBoxRow01.Text))
            {
                textBoxRow15.Text = textBoxRow01.Text;
            }
        }

        /// <summary>
        /// Parses a box's text as an integer for the ordering comparisons. Blank or non-integer
        /// text, including decimals such as "38.5", compares as 0.
        /// </summary>
        private int ParseIntOrDefault(string a_data)
        {
            int retVal = -10;
            // int.TryParse always writes its out parameter and sets it to 0 on failure. The -10
            // initial value is therefore replaced in every case, and the return value does not
            // reveal whether parsing succeeded.
            int.TryParse(a_data, out retVal);
            return retVal;
        }

        /// <summary>
        /// Validates the frequency entered in a text box.
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event arguments</param>
        private void ValidateFrequencyText(object sender, EventArgs e)
        {
            // The value is only read after TryParse has assigned it, so the MinValue start never
            // reaches the range check.
            double value = double.MinValue;
            // A null sender is treated as empty text, which skips validation entirely.
            string frequencyText = sender != null ? ((TextBox) sender).Text : "";
            // double.TryParse uses the current culture, so the accepted decimal separator follows
            // the user's regional settings.
            bool res = double.TryParse(frequencyText, out value);
            // An empty box is allowed and means no frequency was entered; only non-empty text is
            // checked.
            if (frequencyText != string.Empty)
            {
                // Bounds are inclusive: "125" and "20000" pass, while "100", "20001" or "abc" show
                // the message. In those cases the box is cleared and focus is returned to it so
                // the user can re-enter the value.
                if (!res || value < 125d || value > 20000d)
                {
                    ZenveNo.UI.MessageBox.Show(Resources.textIlligalFrequency);
                    ((TextBox) sender).Text = "";
                    ((TextBox) sender).Focus();
                }
            }
        }
    
        /// <summary>
        /// Sets the readonly state.
        /// </summary>
        /// <param name="readOnly">Value to set readnly to.</param>
        public override void ReadOnly(bool readOnly)
        {
            // Read-only mode works by disabling whole panels, so every control inside them becomes
            // inert without being touched one by one.
            if (readOnly)
            {
                panelInternalB.Enabled = false;
                panelInternalA.Enabled = false;
                panelSocket.Enabled = false;
                panelSocketB.Enabled = false;
                panelThird.Enabled = false;
                panelFourth.Enabled = false;
                panelAttenuation.Enabled = false;
            }
            else
            {
                panelInternalB.Enabled = true;
                panelInternalA.Enabled = true;
                panelSocket.Enabled = true;
                panelSocketB.Enabled = true;
                panelThird.Enabled = true;
                panelFourth.Enabled = true;
                // The attenuation panel is re-enabled only when the availability object reports
                // the interaural attenuation feature. The other six panels are enabled
                // unconditionally.
                panelAttenuation.Enabled = availability.FeatureSupported(FeatureType.InterauralAttenuation);
            }
        }

        /// <summary>
        /// Converts the control to text.
        /// </summary>
        /// <returns>
        /// Control as text.
        /// </returns>
        public override string ToString()
        {
            // The text comes from the localized Resource class rather than the type name.
            return Resource.textCommonSettings;
        }

        /// <summary>
        /// Fills the label grid with its default texts.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void LoadLabelTexts(object sender, EventArgs e)
        {
            // The grid is indexed as [set][column][row]. Column 0 holds the frequency and column 1
            // the paired value, and rows 0 to 10 are filled for each of the two sets. Values are
            // written as literal strings, some of which are decimals, such as "38.5".
            textBoxGrid[0][0][0].Text = "0";
            textBoxGrid[0][1][0].Text = "68";
            textBoxGrid[0][0][1].Text = "125";
            textBoxGrid[0][1][1].Text = "58";
            textBoxGrid[0][0][2].Text = "250";
            textBoxGrid[0][1][2].Text = "54";
            textBoxGrid[0][0][3].Text = "500";
            textBoxGrid[0][1][3].Text = "38.5";
            textBoxGrid[0][0][4].Text = "1000";
            textBoxGrid[0][1][4].Text = "30";
            textBoxGrid[0][0][5].Text = "1500";
            textBoxGrid[0][1][5].Text = "30.5";
            textBoxGrid[0][0][6].Text = "2000";
            textBoxGrid[0][1][6].Text = "35.5";
            textBoxGrid[0][0][7].Text = "3000";
            textBoxGrid[0][1][7].Text = "40.5";
            textBoxGrid[0][0][8].Text = "4000";
            textBoxGrid[0][1][8].Text = "45.5";
            textBoxGrid[0][0][9].Text = "5000";
            textBoxGrid[0][1][9].Text = "55";
            textBoxGrid[0][0][10].Text = "6000";
            textBoxGrid[0][1][10].Text = "68";
            // Rows 11 to 13 are cleared so that no earlier entries remain past the eleven default
            // rows.
            textBoxGrid[0][0][11].Text = "";
            textBoxGrid[0][1][11].Text = "";
            textBoxGrid[0][0][12].Text = "";
            textBoxGrid[0][1][12].Text = "";
            textBoxGrid[0][0][13].Text = "";
            textBoxGrid[0][1][13].Text = "";
            // The second set uses the same frequencies as the first, from 0 to 6000, but different
            // values in column 1.
            textBoxGrid[1][0][0].Text = "0";
            textBoxGrid[1][1][0].Text = "0";
            textBoxGrid[1][0][1].Text = "125";
            textBoxGrid[1][1][1].Text = "11.5";
            textBoxGrid[1][0][2].Text = "250";
            textBoxGrid[1][1][2].Text = "18";
            textBoxGrid[1][0][3].Text = "500";
            textBoxGrid[1][1][3].Text = "26";
            textBoxGrid[1][0][4].Text = "1000";
            textBoxGrid[1][1][4].Text = "31";
            textBoxGrid[1][0][5].Text = "1500";
            textBoxGrid[1][1][5].Text = "34";
            textBoxGrid[1][0][6].Text = "2000";
            textBoxGrid[1][1][6].Text = "39";
            textBoxGrid[1][0][7].Text = "3000";
            textBoxGrid[1][1][7].Text = "37";
            textBoxGrid[1][0][8].Text = "4000";
            textBoxGrid[1][1][8].Text = "31";
            textBoxGrid[1][0][9].Text = "5000";
            textBoxGrid[1][1][9].Text = "24";
            textBoxGrid[1][0][10].Text = "6000";
            textBoxGrid[1][1][10].Text = "21";
            textBoxGrid[1][0][11].Text = "";
            textBoxGrid[1][1][11].Text = "";
            textBoxGrid[1][0][12].Text = "";
            textBoxGrid[1][1][12].Text = "";
            textBoxGrid[1][0][13].Text = "";
            textBoxGrid[1][1][13].Text = "";
        }

        /// <summary>
        /// Makes both protocol sources use their data for the temporary protocol.
        /// </summary>
        internal void ApplyTempProtocolData()
        {
            // Both overlays are switched, so the A and B sides stay consistent for the temporary
            // protocol.
            phonemesOverlay.UseDataForTempProtocol();
            phonemesOverlayB.UseDataForTempProtocol();
        }

        /// <summary>
        /// Restores the stored values.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void RestoreSavedValues(object sender, EventArgs e)
        {
            // Each of the eight stored map fields is written back through its property. The
            // property names and the field names do not line up one-to-one by meaning, so the
            // pairing shown here is the only source of truth for which map goes where.
            BoneValue = channelOffsetMap;
            FreeFieldValue = channelLevelMap;
            FreeFieldValueBack = channelMuteMap;
            HeadPhonesValue = channelGainMap;
            HeadPhonesValueBack = channelBalanceMap;
            InsertPhonesValue = channelFilterMap;
            InsertPhonesValueBack = channelPanMap;
            InsertMaskingValueBack = channelTrimMap;
            // The attenuation control is reset to the stored default level together with the maps.
            numericAttenuation.Value = defaultLevel;
            // The change notification is raised last, so listeners see all restored values at once
            // rather than a partly restored state.
            OnControlValueChanged(sender, e);
        }

        /// <summary>
        /// Update the delta contact prefered value when the delta value
        /// has changed.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void UpdateDeltaLabel(object sender, EventArgs e)
        {
            // The placeholder token inside the localized text is replaced with the current
            // attenuation value. For example, a value of 10 puts "10" where the token was. Decimal
            // formatting follows the current culture.
            labelAttenUnit.Text = Resources.textDeltaPrefered.Replace(IAEnums.STRING_DELTA_STIMULUS_BAND_WIDTHS, numericAttenuation.Value.ToString());
        }

        /// <summary>
        /// Selection changed, closes the other containers when the selector is opened
        /// </summary>
        /// <param name="sender">The selector</param>
        /// <param name="expanded">Whether the selector is expanded</param>
        private void InterauralSelectorStateChange(InterauralAttenuationSelector sender, bool expanded)
        {
            // Only opening the selector has an effect: it closes everything in both attenuation
            // containers. Collapsing leaves the containers as they are.
            if (expanded)
            {
                attenuationContainerB.CloseAll();
                attenuationContainerA.CloseAll();
            }
        }

        /// <summary>
        /// PageCollapse
        /// </summary>
        private void CollapseAdvancedPanel()
        {
            // Collapses the selector by setting its Expanded state to false; the containers are
            // not closed here.
            attenuationSelector.Expanded = false;
        }

        /// <summary>
        /// Checks the check box unless the first entry of the combo box is selected.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SyncCheckBoxWithSelector(object sender, EventArgs e)
        {
            // Any index other than 0 checks the box. This includes -1, so the box is also checked
            // when the combo box has no selection.
            checkBoxAttenB.Checked = !comboBoxMonitorSource.SelectedIndex.Equals(0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are only released on an explicit dispose, not from a finalizer, and only
            // if the designer created a container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call always runs, so the control's own handle and children are released
            // even when there are no components.
            base.Dispose(disposing);
        }
    }
}
