#region Using directives

using System;

#endregion

namespace ZALNERO.AUD.SettingsUI
{
    public partial class ToneCommonSetup : ParentControl
    {
        #region Construction

        /// <summary>
        /// Initializes controls which handle user input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterControlEvents(System.Windows.Forms.Control.ControlCollection ctrlCollection)
        {

            // Only the direct children of the given collection are visited; nested containers are
            // not searched. Control types other than these four get no handler, so edits to them
            // never raise a settings change.
            foreach (System.Windows.Forms.Control control in ctrlCollection)
            {
                // Depending on type, attach a suitable event handler
                if (control is ZenveNo.UI.RadioButton)
                {
                    // Radio buttons react to MouseClick rather than to a value change, so a change
                    // of checked state made in code does not report an edit.
                    ZenveNo.UI.RadioButton r = (control as ZenveNo.UI.RadioButton);
                    r.MouseClick += new System.Windows.Forms.MouseEventHandler(OnRadioButtonMouseClick);
                }
                else if (control is ZenveNo.UI.CheckBox)
                {
                    ZenveNo.UI.CheckBox c = (control as ZenveNo.UI.CheckBox);
                    c.CheckedChanged += new System.EventHandler(OnControlValueChanged);
                }
                else if (control is ZenveNo.UI.ComboBox)
                {
                    ZenveNo.UI.ComboBox c = (control as ZenveNo.UI.ComboBox);
                    c.SelectedIndexChanged += new System.EventHandler(OnControlValueChanged);
                }
                else if (control is ZenveNo.UI.Slider)
                {
                    ZenveNo.UI.Slider s = (control as ZenveNo.UI.Slider);
                    s.ValueChanged += new System.EventHandler(OnControlValueChanged);
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles various changes of the state of radiobuttons. Calls the appropriate event handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRadioButtonMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Call the handler
            RaiseSettingsChanged();
        }

        /// <summary>
        /// Handles various changes of the state of controls. Calls the appropriate event handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnControlValueChanged(object sender = null, System.EventArgs e = null)
        {
            // Call the handler
            RaiseSettingsChanged();
        }

        /// <summary>
        /// This is the single point where every tracked edit sets hasChanges and notifies the
        /// optional callback. The callback is skipped when none is attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaiseSettingsChanged()
        {
            // Set that the data was changed
            hasChanges = true;
            // Call a test
            if (settingsChangedHandler != null) settingsChangedHandler();
        }
        #endregion

        #region Commands
        /// <summary>
        /// Called when the tab becomes visible.
        /// The noise and tone options depend on the aided output channel and therefore they have to be updated when the tab becomes visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnVisibleChanged(object sender, System.EventArgs e)
        {
            // If this control is not visible and this is not the first time when this method
            // was called, return
            if (this.Visible == false && isInitialized == true) return;
            // Indicate that the VisibleChanged method was called at least once
            isInitialized = true;
            // Get state - if unchanged return
            bool newState = HasAidedOutputChannel();
            // Comparing against the cached state skips the enable/uncheck work when the channel
            // availability is unchanged. Setting the checked flags here raises CheckedChanged,
            // which marks the settings as changed.
            if (outputChannelAvailable == newState) return;
            outputChannelAvailable = newState;
            // Set up controls
            checkBoxEnableNoise.Enabled = checkBoxEnableTone.Enabled = outputChannelAvailable;
            // When no aided output channel exists, noise and tone are forced off. Leaving them
            // checked would keep options active that cannot be used, even though the user cannot
            // reach the disabled boxes.
            if (outputChannelAvailable == false)
                checkBoxEnableNoise.Checked = checkBoxEnableTone.Checked = false;
        }

        /// <summary>
        /// Refreshes which data is associated with this control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
            // Set up the text box groups
            BuildTextBoxGroups();
            // Fill in part-specific enabled values fields
            LoadSettings2();

            // Set up the classification areas 
            toneSetup.ClassificationsAreasList.ApplyData(false);
            // ApplyData(false) runs on the list before the container is set up, so the container
            // receives the list after that call.
            classificationContainer.SetupClassificationAreas(toneSetup.ClassificationsAreasList);

            // Fill in various controls
            phonemesOverlay.SetupObjectData(toneSetup.PhonemesSoundOverlay, true);
            // Both overlays share one PhonemesSoundOverlay object. The true/false flag is the only
            // thing that distinguishes how each one is set up.
            phonemesOverlayB.SetupObjectData(toneSetup.PhonemesSoundOverlay, false);
            // Assigning Checked here can raise CheckedChanged on boxes that are already
            // registered, which sets hasChanges during a load.
            checkBoxPhonemeA.Checked = toneSetup.PhonemesSoundOverlay.ShowPhonemesData;
            checkBoxPhonemeB.Checked = toneSetup.PhonemesSoundOverlay.ShowSoundData;

            // SwitchOffMaskingAtStore is shown through checkBoxPhonemeD.
            checkBoxPhonemeD.Checked = toneSetup.SwitchOffMaskingAtStore;
        }

        /// <summary>
        /// Fills in various controls with necessary data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildTextBoxGroups()
        {
            // If the buttons were already initialized, return
            if (textBoxGrid != null) return;
            // Otherwise initialize them
            textBoxGrid = new ZenveNo.UI.TextBox[2][][];
            // The grid is shaped [2 groups][2 rows][14 boxes]. Any code that indexes it must stay
            // within these bounds.
            textBoxGrid[0] = new ZenveNo.UI.TextBox[2][];
            textBoxGrid[1] = new ZenveNo.UI.TextBox[2][];
            textBoxGrid[0][0] = new ZenveNo.UI.TextBox[14];
            textBoxGrid[0][1] = new ZenveNo.UI.TextBox[14];
            textBoxGrid[1][0] = new ZenveNo.UI.TextBox[14];
            textBoxGrid[1][1] = new ZenveNo.UI.TextBox[14];
            // Attach the objects
            textBoxGrid[0][0][0] = textBoxRow42;
            // Row 0 takes the even-numbered boxes in descending order, so index i holds
            // textBoxRow(42 - 2*i). For example, index 13 holds textBoxRow16.
            textBoxGrid[0][0][1] = textBoxRow40;
            textBoxGrid[0][0][2] = textBoxRow38;
            textBoxGrid[0][0][3] = textBoxRow36;
            textBoxGrid[0][0][4] = textBoxRow34;
            textBoxGrid[0][0][5] = textBoxRow32;
            textBoxGrid[0][0][6] = textBoxRow30;
            textBoxGrid[0][0][7] = textBoxRow28;
            textBoxGrid[0][0][8] = textBoxRow26;
            textBoxGrid[0][0][9] = textBoxRow24;
            textBoxGrid[0][0][10] = textBoxRow22;
            textBoxGrid[0][0][11] = textBoxRow20;
            textBoxGrid[0][0][12] = textBoxRow18;
            textBoxGrid[0][0][13] = textBoxRow16;

            // Row 1 of group 0 takes the odd-numbered boxes, so index i holds textBoxRow(41 -
            // 2*i). For example, index 13 holds textBoxRow15.
            textBoxGrid[0][1][0] = textBoxRow41;
            textBoxGrid[0][1][1] = textBoxRow39;
            textBoxGrid[0][1][2] = textBoxRow37;
            textBoxGrid[0][1][3] = textBoxRow35;
            textBoxGrid[0][1][4] = textBoxRow33;
            textBoxGrid[0][1][5] = textBoxRow31;
            textBoxGrid[0][1][6] = textBoxRow29;
            textBoxGrid[0][1][7] = textBoxRow27;
            textBoxGrid[0][1][8] = textBoxRow25;
            textBoxGrid[0][1][9] = textBoxRow23;
            textBoxGrid[0][1][10] = textBoxRow21;
            textBoxGrid[0][1][11] = textBoxRow19;
            textBoxGrid[0][1][12] = textBoxRow17;
            textBoxGrid[0][1][13] = textBoxRow15;

            // Row 0 of group 1 reuses the same text boxes as row 0 of group 0 (textBoxRow42 down
            // to textBoxRow16). Writing through either group therefore affects the same controls.
            textBoxGrid[1][0][0] = textBoxRow42;
            textBoxGrid[1][0][1] = textBoxRow40;
            textBoxGrid[1][0][2] = textBoxRow38;
            textBoxGrid[1][0][3] = textBoxRow36;
            textBoxGrid[1][0][4] = textBoxRow34;
            textBoxGrid[1][0][5] = textBoxRow32;
            textBoxGrid[1][0][6] = textBoxRow30;
            textBoxGrid[1][0][7] = textBoxRow28;
            textBoxGrid[1][0][8] = textBoxRow26;
            textBoxGrid[1][0][9] = textBoxRow24;
            textBoxGrid[1][0][10] = textBoxRow22;
            textBoxGrid[1][0][11] = textBoxRow20;
            textBoxGrid[1][0][12] = textBoxRow18;
            textBoxGrid[1][0][13] = textBoxRow16;

            // Row 1 of group 1 holds the lower rows 14 to 01, whereas row 1 of group 0 holds the
            // odd rows 41 to 15. Index 0 always holds the highest-numbered box, and each row has
            // 14 entries.
            textBoxGrid[1][1][0] = textBoxRow14;
            textBoxGrid[1][1][1] = textBoxRow13;
            textBoxGrid[1][1][2] = textBoxRow12;
            textBoxGrid[1][1][3] = textBoxRow11;
            textBoxGrid[1][1][4] = textBoxRow10;
            textBoxGrid[1][1][5] = textBoxRow09;
            textBoxGrid[1][1][6] = textBoxRow08;
            textBoxGrid[1][1][7] = textBoxRow07;
            textBoxGrid[1][1][8] = textBoxRow06;
            textBoxGrid[1][1][9] = textBoxRow05;
            textBoxGrid[1][1][10] = textBoxRow04;
            textBoxGrid[1][1][11] = textBoxRow03;
            textBoxGrid[1][1][12] = textBoxRow02;
            textBoxGrid[1][1][13] = textBoxRow01;
        }
        #endregion
    }
}
