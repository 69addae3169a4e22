namespace ZALNERO.HIT.SettingsUI
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    using ZenveNo.UI;
    using ZALNERO.HIT.HITCommon;
    using ZALNERO.HIT.MainLogic;
    using ZALNERO.HIT.SettingsUI.Properties;

    using MessageBox = ZenveNo.UI.MessageBox;

    /// <summary>
    /// Class for handling general HIT settings.
    /// </summary>
    public partial class GeneralSettings : GradientForm
    {
        /// <summary>
        /// Variable for handling general HIT settings.
        /// </summary>
        private ZALNERO.HIT.SettingsData.GeneralSettings generalSettingsStorage;

        /// <summary>
        /// Variable for marking if any setting has been changed.
        /// </summary>
        private bool modified;

        /// <summary>
        /// Variable for storing the icon state
        /// </summary>
        private IconItems iconState;

        /// <summary>
        /// Default constructor for the General HIT Settings class.
        /// </summary>
        public GeneralSettings()
        {
            // The constructor fills the controls from the shared settings before any user input,
            // so a modified flag raised by CheckedChanged or TextChanged during setup is cleared
            // at the end of SetupValues.
            this.InitializeComponent();

            // Get the general settings.
            this.generalSettingsStorage = MainLogic.Instance.GeneralSettings;

            // Present the values stored in the settings.
            this.SetupValues();

            // Set the initial values/state of the controls.
            this.SetupControls();

            // The skull simulator group is shown only when the license allows it. Its checkbox
            // value is loaded and saved either way.
            this.gbSkull_Sim.Visible = LicenseHolder.Instance().HasLicenseToSkull_Simulator;
        }

        /// <summary>
        /// Function for setting the initial values/state of the controls.
        /// </summary>
        private void SetupControls()
        {
            // The modulation rate label is formatted from the raw stored value here, while the
            // scroll handler formats it with one decimal. The first text shown can therefore
            // differ in form from later updates.
            this.lModulationRate.Text = String.Format(Resource.textModulationRate, this.generalSettingsStorage.ModulationRate);
            this.lDeviation.Text = String.Format(Resource.textFrequencyDeviation, this.generalSettingsStorage.FrequencyDeviation.ToString("n2"));

            this.lBatteryName.Text = Resource.textBatteryName;
            this.gbBattery.Text = Resource.textCustomDefinedBatteries;
            this.gbNoise.Text = Resource.textNoise;
            this.gbOutsideLimits.Text = Resource.textOutsideLimits;
            this.gbReference.Text = Resource.textReferenceAndCoupler;
            this.gbSoundFileFolder.Text = Resource.textSoundFileFolder;
            this.gbTestBox.Text = Resource.textTestBox;
            this.gbUserInterFace.Text = Resource.textWarbleAdjustment;
            this.gbAutocolor.Text = Resource.textAutoColor;
            this.cbShowNoiseWarning.Text = Resource.textShowWarning;
            this.cbShowLimitsWarning.Text = Resource.textShowWarning;
            this.cbAutocolor.Text = Resource.textUseAutocolor;
            this.rbReferenceCoupler.Text = Resource.textBKType;
            this.rbTestBoxEar.Text = Resource.textExternal;
            this.rbTestBoxICT.Text = Resource.textInternal;
            this.rbReferenceMicrphone.Text = Resource.textNormal;
            this.btnAdd.Text = Resource.textNewUpdate;

            this.btnRemove.Text = Resource.textRemove;
            this.btnOk.Text = Resource.textOk;
            this.btnCancel.Text = Resource.textCancel;
        }

        /// <summary>
        /// Function for presenting the values stored in the HIT settings file.
        /// </summary>
        private void SetupValues()
        {
            // Check which reference coupler is selected.
            if (this.generalSettingsStorage.ReferenceCoupler == InputTransducer.Ear_simulator)
            {
                // Any coupler other than the ear simulator selects the coupler option. After
                // saving it is written back as SPL2cc.
                this.rbReferenceMicrphone.Checked = true;
            }
            else
            {
                this.rbReferenceCoupler.Checked = true;
            }

            // Check which output transducer is selected.
            if (this.generalSettingsStorage.OutputTransducer == OutputTransducer.ER65BB_Internal)
            {
                // Any output transducer other than the internal one shows as external and is saved
                // as external.
                this.rbTestBoxICT.Checked = true;
            }
            else
            {
                this.rbTestBoxEar.Checked = true;
            }

            // Check if the noise warning should be displayed.
            this.cbShowNoiseWarning.Checked = this.generalSettingsStorage.ShowNoiseWarning;

            // Check if the limit warning should be displayed.
            this.cbShowLimitsWarning.Checked = this.generalSettingsStorage.ShowLimitWarning;

            // Check if auto color is selected or not.
            this.cbAutocolor.Checked = this.generalSettingsStorage.Autocolor;

            this.cbShowSkullSetupDeviceInstruction.Checked = this.generalSettingsStorage.ShowSkullSetUpGuide;

            // Set the positions of the scroll bars.
            this.sbModulationRate.Value = (int)(this.generalSettingsStorage.ModulationRate * 10);
            // The scroll bars store the setting as an integer. Modulation rate is scaled by 10 and
            // deviation by 100, so a deviation of 2.35 sits at position 235. The designer caps
            // both bars at 1000, so a stored deviation above 10 or a rate above 100 cannot be
            // shown on the bar.
            this.sbDeviation.Value = (int)(this.generalSettingsStorage.FrequencyDeviation * 100);

            // Check if the noise warning should be displayed.
            this.cbShowNoiseWarning.Checked = this.generalSettingsStorage.ShowNoiseWarning;

            // Display the sound data folder location.
            this.tbLocation.Text = this.generalSettingsStorage.SoundFileFolder;

            this.cbAdvancedGridlines.Checked = this.generalSettingsStorage.ShowAdvancedGridlines;

            this.cbSetHITAsSelectedModuleInIMC.Checked = this.generalSettingsStorage.SetHITasSelectedModuleViaIMC;

            // Add all  battery simulator types.
            foreach (BatterySimulatorType batteryType in this.generalSettingsStorage.CustomBatteries)
            {
                this.cbBatteries.Items.Add(batteryType);
            }

            // Show the non standard batteries settings.
            if (this.cbBatteries.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which fills the impedance
                // and voltage labels. With an empty list the labels keep their designer text.
                this.cbBatteries.SelectedIndex = 0;
            }

            // Reset the changed indicator.
            this.modified = false;

            // Get the current icon state
            this.iconState = this.generalSettingsStorage.IconState;
        }

        /// <summary>
        /// Function for saving setup values stored in the HIT settings data storage.
        /// </summary>
        private void SaveSetup()
        {
            // Set the GenSignal setup values.
            this.generalSettingsStorage.ModulationRate = (double)this.sbModulationRate.Value / 10;
            // This is the inverse of the scaling in SetupValues. Position 235 saves as 2.35 and
            // modulation position 45 saves as 4.5, so the stored values keep only two and one
            // decimals respectively.
            this.generalSettingsStorage.FrequencyDeviation = (double)this.sbDeviation.Value / 100;

            // Set the show noise warning setting.
            this.generalSettingsStorage.ShowNoiseWarning = this.cbShowNoiseWarning.Checked;

            // Set the show limit warning setting.
            this.generalSettingsStorage.ShowLimitWarning = this.cbShowLimitsWarning.Checked;

            // Set the auto color setting.
            this.generalSettingsStorage.Autocolor = this.cbAutocolor.Checked;

            // Set the sound data file folder.
            this.generalSettingsStorage.SoundFileFolder = this.tbLocation.Text;

            this.generalSettingsStorage.ShowSkullSetUpGuide = this.cbShowSkullSetupDeviceInstruction.Checked;

            // Clear the battery setting list.
            this.generalSettingsStorage.CustomBatteries.Clear();

            // Add the non standard battery simulator types.
            foreach (BatterySimulatorType batteryType in this.cbBatteries.Items)
            {
                this.generalSettingsStorage.CustomBatteries.Add(batteryType);
            }

            // Get the selected reference coupler.
            if (this.rbReferenceMicrphone.Checked)
            {
                // One radio choice sets two settings. The microphone option pairs the ear
                // simulator coupler with the microphone, and the other option pairs SPL2cc with
                // the ER10C reference microphone.
                this.generalSettingsStorage.ReferenceCoupler = InputTransducer.Ear_simulator;
                this.generalSettingsStorage.ReferenceMicrophone = InputTransducer.Microphone;
            }
            else
            {
                this.generalSettingsStorage.ReferenceCoupler = InputTransducer.SPL2cc;
                this.generalSettingsStorage.ReferenceMicrophone = InputTransducer.ER10C_reference_microphone;
            }

            // Get the selected output transducer.
            if (this.rbTestBoxICT.Checked)
            {
                this.generalSettingsStorage.OutputTransducer = OutputTransducer.ER65BB_Internal;
            }
            else
            {
                this.generalSettingsStorage.OutputTransducer = OutputTransducer.ER65BB_External;
            }

            this.generalSettingsStorage.ShowAdvancedGridlines = this.cbAdvancedGridlines.Checked;

            this.generalSettingsStorage.IconState = this.iconState;

            this.generalSettingsStorage.SetHITasSelectedModuleViaIMC = this.cbSetHITAsSelectedModuleInIMC.Checked;
            // Save the settings.
            this.generalSettingsStorage.SaveSettings();
        }

        /// <summary>
        /// Function for checking if any settings have changed and if so, ask if the changes are to be saved.
        /// </summary>
        /// <param name="prompt">Flag used to indicate if a prompt should be given to the user or not.</param>
        /// <returns>TRUE if the window can be closed and FALSE if not.</returns>
        private bool CheckSave(bool prompt)
        {
            // With no changes the window may always close and nothing is saved.
            if (this.modified)
            {
                // Without a prompt the answer is taken as Yes, so OK saves without asking.
                var result = DialogResult.Yes;
                if (prompt)
                {
                    result = MessageBox.Show(
                        Resource.textSaveChanges,
                        Resource.textCaption,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);
                }

                if (result == DialogResult.Yes)
                {
                    // Save the changes to setup.
                    this.SaveSetup();

                    // Saved, so OnFormClosing does not ask a second time when the dialog then
                    // closes.
                    this.modified = false;
                    
                    // Close the window.
                    return true;
                }

                // Clearing the flag stops OnFormClosing from asking a second time when the dialog
                // then closes.
                if (result == DialogResult.No)
                {
                    // Reset the indicator for modified settings
                    this.modified = false;

                    // Close the window.
                    return true;
                }

                // Cancel keeps the dialog open. Any other result falls through and allows closing
                // without saving.
                if (result == DialogResult.Cancel)
                {
                    // Do not close the window.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Cancel button click event handler.
        /// </summary>
        /// <param name="sender">Cancel button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnCancelClicked(object sender, EventArgs e)
        {
            if (this.CheckSave(true))
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Ok button event handler.
        /// </summary>
        /// <param name="sender">Ok button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnOkClicked(object sender, EventArgs e)
        {
            // OK saves silently and sets DialogResult.OK. OnFormClosing skips its check for that
            // result, so the user is not prompted again.
            if (this.CheckSave(false))
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Modulation rate scroll bar event handler.
        /// </summary>
        /// <param name="sender">Modulation rate scroll bar.</param>
        /// <param name="e">Event arguments.</param>
        private void OnModulationRateScroll(object sender, ScrollEventArgs e)
        {
            var modulationRate = (double)e.NewValue / 10;
            this.lModulationRate.Text = string.Format(Resource.textModulationRate, modulationRate.ToString("n1"));

            // Indicate some settings has changed.
            this.modified = true;
        }

        /// <summary>
        /// Frequency deviation scroll bar event handler.
        /// </summary>
        /// <param name="sender">Frequency deviation scroll bar.</param>
        /// <param name="e">Event arguments.</param>
        private void OnDeviationScroll(object sender, ScrollEventArgs e)
        {
            var deviation = (double)e.NewValue / 100;
            this.lDeviation.Text = string.Format(Resource.textFrequencyDeviation, deviation.ToString("n2"));

            // Indicate some settings has changed.
            this.modified = true;
        }

        /// <summary>
        /// Form closing event handler.
        /// </summary>
        /// <param name="sender">The settings form.</param>
        /// <param name="e">Event arguments.</param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path except OK, including the window's close box, asks about unsaved
            // changes. Answering Cancel keeps the form open.
            if (this.DialogResult != DialogResult.OK)
                if (!this.CheckSave(true))
                    e.Cancel = true;
        }

        /// <summary>
        /// Function for handling key strokes for the main window.
        /// </summary>
        /// <param name="msg">Holder for reference to window messages.</param>
        /// <param name="keyData">The pressed key.</param>
        /// <returns>TRUE if the key stroke has been handled; otherwise FALSE.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Check if escape has been pressed.
            if (keyData == Keys.Escape)
            {
                // Escape goes through the same save prompt as Cancel. If the user answers Yes or
                // No here, modified is already false, so the close that follows does not prompt
                // again.
                if (this.CheckSave(true))
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }

            // The base handler still runs after Escape, so the key is not treated as consumed
            // here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Browse_button_clicked event handler.
        /// </summary>
        /// <param name="sender">Browse_button_clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void OnBrowseClicked(object sender, EventArgs e)
        {
            // The folder browser can change the process working directory. Restoring it keeps
            // relative paths elsewhere in the program resolving as before, even when the browser
            // is cancelled.
            string curDir = Directory.GetCurrentDirectory();
            DialogResult result = this.fbdPath.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.tbLocation.Text = this.fbdPath.SelectedPath;
                this.modified = true;
            }

            Directory.SetCurrentDirectory(curDir);
        }

        /// <summary>
        /// Tb_data_path text_changed event handler.
        /// </summary>
        /// <param name="sender">Tb_data_path text_changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnLocationTextChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Show noise warning checkbox event handler.
        /// </summary>
        /// <param name="sender">Show noise warning checkbox.</param>
        /// <param name="e">Event arguments.</param>
        private void OnShowNoiseWarningCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Add_button_clicked event handler.
        /// </summary>
        /// <param name="sender">Add_button_clicked.</param>
        /// <param name="e">Event arguments.</param>
        private void OnAddClicked(object sender, EventArgs e)
        {
            // The add dialog is seeded with the selected battery so it can be edited and re-added
            // under the same name, which then overwrites it.
            AddBattery addBatterySimDlg;

            // Check if a simulator type is selected (after a removal none is, though others remain).
            if (this.cbBatteries.SelectedItem != null)
            {
                //// Initiate the dialog with the selected simulator type.
                addBatterySimDlg = new AddBattery((BatterySimulatorType)this.cbBatteries.SelectedItem);
            }
            else
            {
                //// Initiate the dialog with no simulator type.
                addBatterySimDlg = new AddBattery();
            }

            //// Show the dialog.
            if (addBatterySimDlg.ShowDialog() == DialogResult.OK)
            {
                /// <summary>
                /// Variable for storing the new battery simulator type.
                /// </summary>
                var newBatteryType = new BatterySimulatorType(
                                                           BatterySimulatorTypes.USER,
                                                           addBatterySimDlg.BatteryName,
                                                           addBatterySimDlg.Voltage,
                                                           addBatterySimDlg.Impedance);

                /// <summary>
                /// Variable for tracking the index of an existing battery with the same battery name.
                /// </summary>
                var index = -1;

                //// Check if the new battery name already exists.
                foreach (BatterySimulatorType batteryType in this.cbBatteries.Items)
                {
                    //// Check if the name exists.
                    if (batteryType.Text == newBatteryType.Text)
                    {
                        //// Prompt the user to ask if the existing battery should be overwritten.
                        if (MessageBox.Show(
                            String.Format(Properties.ResourceMessageStrings.textOverwriteBatery, newBatteryType.Text),
                            Resource.textBatteryName,
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        {
                            //// Do not add the new battery.
                            return;
                        }

                        //// Keep track of any existing battery with the same name.
                        index = this.cbBatteries.Items.IndexOf(batteryType);
                    }
                }

                //// Check if the item already exists.
                if (index >= 0)
                {
                    //// Remove the old battery voltage simulator.
                    this.cbBatteries.Items.RemoveAt(index);

                    //// Add the new normal battery voltage simulator.
                    this.cbBatteries.Items.Insert(index, newBatteryType);

                    //// Show the new simulator.
                    this.cbBatteries.SelectedIndex = index;
                }
                else
                {
                    //// Add the new battery voltage simulator.
                    var newIndex = this.cbBatteries.Items.Add(newBatteryType);

                    //// Show the new simulator.
                    this.cbBatteries.SelectedIndex = newIndex;
                }

                //// Indicate that there are changes.
                this.modified = true;
            }
        }

        /// <summary>
        /// Remove button click event handler.
        /// </summary>
        /// <param name="sender">Remove button.</param>
        /// <param name="e">Event arguments.</param>
        private void OnRemoveClicked(object sender, EventArgs e)
        {
            // With nothing selected the remove call is handed a null item. The changed flag is set
            // whether or not anything was removed.
            this.cbBatteries.Items.Remove(this.cbBatteries.SelectedItem);
            this.modified = true;
        }

        /// <summary>
        /// Cb_batteries selected index changed event handler.
        /// </summary>
        /// <param name="sender">Cb_batteries selected index changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnBatteriesSelectedIndexChanged(object sender, EventArgs e)
        {
            // Removing the selected item raises this handler while nothing is selected; the labels
            // then keep their text.
            if (this.cbBatteries.SelectedItem == null)
            {
                return;
            }

            this.lImpedance.Text = String.Format(Resource.textImpedance, ((BatterySimulatorType)this.cbBatteries.SelectedItem).Impedance);
            this.lVoltage.Text = String.Format(Resource.textVoltage, ((BatterySimulatorType)this.cbBatteries.SelectedItem).Voltage);
        }

        /// <summary>
        /// Rb_external_temp_loc checked change event handler.
        /// </summary>
        /// <param name="sender">Rb_external_temp_loc checked change.</param>
        /// <param name="e">Event arguments.</param>
        private void OnEarCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Rb_internal_temp_loc checked change event handler.
        /// </summary>
        /// <param name="sender">Rb_internal_temp_loc checked change.</param>
        /// <param name="e">Event arguments.</param>
        private void OnICTCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Rb_reference_microphone checked changed event handler.
        /// </summary>
        /// <param name="sender">Rb_reference_microphone checked changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReferenceMicrophoneCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Rb_reference_coupler checked changed event handler.
        /// </summary>
        /// <param name="sender">Rb_reference_coupler checked changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnReferenceCouplerCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Show limits warning checked changed event handler.
        /// </summary>
        /// <param name="sender">Show_limits_warning_checked_changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnShowLimitsWarningCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Cb_autocolor checked changed event handler.
        /// </summary>
        /// <param name="sender">Cb_autocolor checked changed.</param>
        /// <param name="e">Event arguments.</param>
        private void OnAutocolorCheckedChanged(object sender, EventArgs e)
        {
            this.modified = true;
        }

        /// <summary>
        /// Mnu_show_hide_mat_icons click event handler.
        /// </summary>
        /// <param name="sender">Mnu_show_hide_mat_icons click.</param>
        /// <param name="e">Event arguments.</param>
        private void OnIconsClick(object sender, EventArgs e)
        {
            // The icon state is taken back and marked as changed even if the icon dialog was
            // closed without accepting.
            var dialog = new ShowHideIcons(this.iconState);
            dialog.ShowDialog();
            this.iconState = dialog.IconsState;
            this.modified = true;
        }

        private void OnAdvancedGridlinesCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void OnSetHITAsSelectedModuleInIMCCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        private void OnShowSkullSetupDeviceInstructionsCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }
    }
}
