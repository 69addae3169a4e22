/*
 * Settings dialog for audiogram software. It lists symbol schemes from the shared SymbolManager
 * and lets the user edit, delete, import, export and copy them through the SymbolEditor. It holds
 * the tone and speech standards, the filter mode and two compatibility checkboxes, and can send a
 * print logo or symbol list to attached hardware. Each property setter records its starting value
 * in the control's Tag, and SettingsHasChanged compares the current values against those Tags.
 * SymbolsChanged reports whether a scheme editor was opened.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using ZenveNo.UI;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDSettingsData;
using ZALNERO.AUD.AUDSettingsData.Forms;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZALNERO.AUD.SettingsUI.Properties;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using PcControl;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZALNERO.AUD.SettingsUI
{
    public partial class GeneralSettings : ZenveNo.UI.GradientForm
    {
        private const string symbolDir = "Symbols";
        private const string symbolEtx = "iasymbin";
        /// <summary>
        /// Static, so it is shared by every instance; each construction with MainLogic overwrites
        /// it, and the export and import handlers build their paths from it.
        /// </summary>
        private static string symbolsDirectory;
        private MainLogic mainLogic;
        private bool symbolsChanged = false;
        private bool useBSASymbols = true;

        /// <summary>
        /// Creates no controls because InitializeComponent is not called, so every member that
        /// touches a control needs the MainLogic constructor.
        /// </summary>
        public GeneralSettings()
        {
        }

        public GeneralSettings(MainLogic mainLogic)
        {
            InitializeComponent();
            this.mainLogic = mainLogic;

            this.Icon = mainLogic.Suite.SuiteIcon;

            symbolsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + @AUDSettingsData.Messages.S008;

            // Runs before any property setter, so the scheme combos are filled before a caller
            // sets SelectedSymbolScheme.
            RefreshSymbols();

            this.toolTip.ReshowDelay = 300;
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.SetToolTip(this.checkBoxAkuWin, Resources.textGermanSRTandWRxSystem);
            this.toolTip.SetToolTip(this.checkBoxSaveIPasAC, Resources.textIPasAC);

            // The two standard combos are filled only when a session manager exists; otherwise
            // they stay empty and their selection stays at -1.
            SessionManager sessionManager = mainLogic.SessionManager;
            if (sessionManager != null)
            {
                this.cbo_toneStandard.Items.Clear();

                foreach (string standard in mainLogic.GetStandards(TestType.Tone))
                {
                    this.cbo_toneStandard.Items.Add(standard);
                }
                // The setter stores the found index in both SelectedIndex and Tag, giving
                // SettingsHasChanged its baseline.
                StandardTone = mainLogic.GetStandard(TestType.Tone);

                this.cbo_speechStandard.Items.Clear();

                foreach ( string standard in mainLogic.GetStandards(TestType.Speech) )
                {
                    this.cbo_speechStandard.Items.Add(standard);
                }
                StandardSpeech = mainLogic.GetStandard(TestType.Speech);

            }

            // Item order matters: the FilterMode setter uses the enum's numeric value as the item
            // index.
            this.cboFilterMode.Items.Add(AUDCommon.Resource.textLinear);
            this.cboFilterMode.Items.Add(AUDCommon.Resource.textFF_Equiv);
            this.cboFilterMode.Items.Add(AUDCommon.Resource.textNon_Linear);
            RefreshHardware();
        }

        public bool SettingsHasChanged
        {
            get
            {
                // Every comparison is made on ToString output. For example, if StandardTone set
                // Tag to 2 and the user then picks index 0, "2" differs from "0", so the result is
                // true.
                bool changed = false;
                // Each Tag holds the value the dialog was opened with: a value that differs from
                // it is a change (the comparisons were ==, reporting the unchanged ones).
                if (cbo_symSch.Text != cbo_symSch.Tag.ToString())
                    changed = true;
                if (cbo_toneStandard.Tag.ToString() != cbo_toneStandard.SelectedIndex.ToString())
                    changed = true;
                if (cbo_speechStandard.Tag.ToString() != cbo_speechStandard.SelectedIndex.ToString())
                    changed = true;
                if (cboFilterMode.Tag.ToString() != cboFilterMode.SelectedIndex.ToString())
                    changed = true;
                if (this.grp_akuWinCompatibility.Tag.ToString() != this.grp_akuWinCompatibility.Enabled.ToString())
                    changed = true;
                if (this.checkBoxAkuWin.Tag.ToString() != this.checkBoxAkuWin.Checked.ToString())
                    changed = true;
                if (this.checkBoxSaveIPasAC.Tag.ToString() != this.checkBoxSaveIPasAC.Checked.ToString())
                    changed = true;
                return changed;
            }
        }

        public bool UseBSASymbols
        {
            set { useBSASymbols = value; }
        }

        public string SelectedSymbolScheme
        {
            set
            {
                // Chained assignment: the same string becomes both the displayed text and the
                // baseline Tag.
                this.cbo_symSch.Tag = this.cbo_symSch.Text = value;
            }
            get
            {
                return this.cbo_symSch.Text;
            }
        }

        public string StandardTone
        {
            get { return cbo_toneStandard.Items[cbo_toneStandard.SelectedIndex].ToString(); }
            set
            {
                // FindString returns -1 when no item starts with the value, which leaves no
                // selection and stores -1 as the baseline.
                this.cbo_toneStandard.Tag = this.cbo_toneStandard.SelectedIndex = this.cbo_toneStandard.FindString(value);
            }
        }

        public string StandardSpeech
        {
            get 
            {
                try
                {
                    // With no selection the index is -1, the indexer throws, and the catch returns
                    // null instead.
                    return cbo_speechStandard.Items[cbo_speechStandard.SelectedIndex].ToString();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                this.cbo_speechStandard.Tag = this.cbo_speechStandard.SelectedIndex = this.cbo_speechStandard.FindString(value);
            }
        }

        public FilterMode FilterMode
        {
            // Maps the combo position to the name at that position in Enum.GetNames, which lists
            // names in value order. Index -1 falls back to the first name. The result round-trips
            // with the setter when the enum values are 0, 1 and 2 in the order the items were
            // added.
            get { return (FilterMode)ParseEnumByIndex(typeof(FilterMode), cboFilterMode.SelectedIndex); }
            set
            {
                this.cboFilterMode.Tag = this.cboFilterMode.SelectedIndex = (int)value;
            }
        }

        public bool EnableAkuWinCompatibility
        {
            set
            {
                this.grp_akuWinCompatibility.Tag = this.grp_akuWinCompatibility.Enabled = value;
            }
        }

        public bool AkuWinCompatibility
        {
            set
            {
                this.checkBoxAkuWin.Tag = this.checkBoxAkuWin.Checked = value;
            }
            get
            {
                return checkBoxAkuWin.Checked;
            }
        }

        public bool SaveIPasAC
        {
            set
            {
                // The handler is detached while the value is set so that setting it from code does
                // not raise the confirmation box. It is reattached afterwards so that user clicks
                // still prompt.
                this.checkBoxSaveIPasAC.CheckedChanged -= new System.EventHandler(this.checkBoxSaveIPasAC_CheckedChanged);
                this.checkBoxSaveIPasAC.Tag = this.checkBoxSaveIPasAC.Checked = value;
                this.checkBoxSaveIPasAC.CheckedChanged += new System.EventHandler(this.checkBoxSaveIPasAC_CheckedChanged);
            }
            get
            {
                return checkBoxSaveIPasAC.Checked;
            }
        }

        private void RefreshHardware()
        {
            // Everything starts hidden and only recognised hardware reveals it, so with no
            // hardware or an unlisted id the print group stays hidden.
            this.grpPrintSettings.Visible = this.btnTransfPrintLogo.Visible = this.btnTransferSymbols.Visible = false;
            if (mainLogic.Hardware != null)
            {
                HardwareId id = mainLogic.Hardware.GetInterface<HardwareId>();
                switch (id)
                {
                    // This device shows only the logo button; the ids below also show the symbol
                    // transfer button.
                    case HardwareId.PS_MA_3:
                        this.btnTransfPrintLogo.Visible = true;
                        this.grpPrintSettings.Visible = true;
                        break;
                    case HardwareId.MA_PRO:
                    case HardwareId.AMP_1:
                    case HardwareId.Ares3301:
                    case HardwareId.Apollo:
                        this.btnTransfPrintLogo.Visible = true;
                        this.btnTransferSymbols.Visible = true;
                        this.grpPrintSettings.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void RefreshSymbols()
        {
            // Both combos get the same list in the same order, which lets
            // cbo_editSource_SelectedIndexChanged mirror selections by index.
            this.cbo_symSch.Items.Clear();

            this.cbo_editSource.Items.Clear();

            foreach (string AVsymbols in ZenveNo.SymbolEditor.Data.SymbolManager.Instance.AvailebelSymbolLists)
            {
                this.cbo_symSch.Items.Add(AVsymbols);
                this.cbo_editSource.Items.Add(AVsymbols);
            }

            if (this.cbo_symSch.Items.Count > 0)
            {
                // This raises cbo_symSch's SelectedIndexChanged, which already copies index 0 into
                // cbo_editSource; the next line sets the same value. With an empty list both
                // combos keep no selection.
                this.cbo_symSch.SelectedIndex = 0;
                this.cbo_editSource.SelectedIndex = 0;
            }
        }

        private void editSelectedSymbolScheme()
        {
            if ( MessageBox.Show(AUDCommon.Resource.textAreYouSure_EditSymbolScheme,
                AUDCommon.Resource.textWarning, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Edit
            ZenveNo.SymbolEditor.SymbolEditorForm symbolEditor = new ZenveNo.SymbolEditor.SymbolEditorForm(cbo_symSch.Text);
            symbolEditor.Icon = mainLogic.Suite.SuiteIcon;

            // The call blocks until the editor closes. symbolsChanged is then set whether or not
            // anything in the editor was altered.
            symbolEditor.ShowDialog();
            symbolEditor.Focus();

            symbolsChanged = true;
        }

        private void btn_delSelectedSch_Click(object sender, EventArgs e)
        {
            if ( MessageBox.Show(AUDCommon.Resource.textConfirmDeleteOriginalSymbolScheme,
                            AUDCommon.Resource.textWarning, MessageBoxButtons.YesNo) == DialogResult.Yes )
            {
                // Deletes the scheme named by the combo text, then reloads both combos, so the
                // selection falls back to the first remaining scheme.
                ZenveNo.SymbolEditor.Data.SymbolManager.Instance.DeleteSymbolSet(cbo_symSch.Text);

                RefreshSymbols();
            }
        }

        private void btnEditSelectedSch_Click(object sender, EventArgs e)
        {
            editSelectedSymbolScheme();
        }

        void btn_exportSymbols_Click(object sender, EventArgs e)
        {
            SaveFileDialog exportSymbolsDialog = new SaveFileDialog();

            exportSymbolsDialog.Title = Resources.textExportSymbolsdialog;
            exportSymbolsDialog.AddExtension = true;
            exportSymbolsDialog.DefaultExt = symbolEtx;
            exportSymbolsDialog.Filter = AUDSettingsData.Messages.S010;
            exportSymbolsDialog.OverwritePrompt = true;
            exportSymbolsDialog.AddExtension = true;
            if (exportSymbolsDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Source path is the lists subfolder of symbolsDirectory plus the selected
                    // scheme name and the iasymbin extension. The final true overwrites the
                    // target, which OverwritePrompt has already confirmed with the user.
                    File.Copy(symbolsDirectory + @"\lists\" + cbo_symSch.Text + @".iasymbin", exportSymbolsDialog.FileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        void btn_importSymbols_Click(object sender, EventArgs e)
        {
            OpenFileDialog importSymbolsDialog = new OpenFileDialog();

            importSymbolsDialog.Title = Resources.textImportSymbolsDialog;
            importSymbolsDialog.AddExtension = true;
            importSymbolsDialog.DefaultExt = symbolEtx;
            importSymbolsDialog.Filter = AUDSettingsData.Messages.S011;

            if (importSymbolsDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (File.Exists(importSymbolsDialog.FileName))
                    {
                        // No overwrite flag, so a file of the same name already in lists makes
                        // File.Copy throw. The catch shows the message, and the reload and refresh
                        // are skipped.
                        File.Copy(importSymbolsDialog.FileName, symbolsDirectory + @"\lists\" + Path.GetFileName(importSymbolsDialog.FileName));
                    }

                    // The manager re-reads its lists before RefreshSymbols, so the imported file
                    // shows up in the combos.
                    ZenveNo.SymbolEditor.Data.SymbolManager.Instance.ReLoadeSymbolLists();

                    RefreshSymbols();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }

        private void btnNewScheme_Click(object sender, EventArgs e)
        {
            // Moves the copy panel to (12,12) and pre-fills the new name with the source scheme.
            // That name is already in the list, so txt_copyName_TextChanged keeps Copy disabled
            // until the name is changed.
            this.grpCopyPanle.Location = new System.Drawing.Point(12, 12);
			this.txt_copyName.Text = this.cbo_editSource.Text;
            this.txt_copyName.Focus();
        }

        private static object ParseEnumByIndex(Type enumType, int index)
        {
            // Out-of-range positive indexes throw from the array index; only -1 and below are
            // mapped to the first name.
            return Enum.Parse(enumType, index > -1 ? Enum.GetNames(enumType)[index] : Enum.GetNames(enumType)[0]);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the source list under the new name, then opens the editor on the copy modally
            // before refreshing the combos.
            ZenveNo.SymbolEditor.Data.SymbolManager.Instance.CopySymbolList(this.cbo_editSource.Text, this.txt_copyName.Text);

            ZenveNo.SymbolEditor.SymbolEditorForm symbolEditor = new ZenveNo.SymbolEditor.SymbolEditorForm(this.txt_copyName.Text);
            symbolEditor.Icon = mainLogic.Suite.SuiteIcon;

            symbolEditor.ShowDialog();
            symbolEditor.Focus();

			// RefreshSymbols resets both combos to index 0, so the new scheme has to be selected
			// again below.
			this.RefreshSymbols();

			// (518,22) is the same position the discard button uses, returning the panel to where
			// it rests outside copy mode.
			this.grpCopyPanle.Location = new System.Drawing.Point(518, 22);

			// Selecting by name raises SelectedIndexChanged, which moves cbo_editSource to the
			// same index. If the name is not found, IndexOf gives -1 and nothing is selected.
			this.cbo_symSch.SelectedIndex = this.cbo_symSch.Items.IndexOf(this.txt_copyName.Text);
		}

        private void cbo_editSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Wired to cbo_symSch's event in the designer; it keeps the copy source equal to the
            // scheme selected above.
            this.cbo_editSource.SelectedIndex = this.cbo_symSch.SelectedIndex;
        }

        private void btnDiscredScheme_Click(object sender, EventArgs e)
        {
            this.grpCopyPanle.Location = new System.Drawing.Point(518, 22);
        }

        private void txt_copyName_TextChanged(object sender, EventArgs e)
        {
            // Copy is allowed only for a non-empty name not already among the schemes. For
            // example, with schemes "A" and "B", typing "B" disables Copy and "C" enables it.
            if (this.txt_copyName.Text != "" && !this.cbo_editSource.Items.Contains(this.txt_copyName.Text))
            {
                this.btnCopy.Enabled = true;
            }
            else
            {
                this.btnCopy.Enabled = false;
            }
        }

        /// <summary>
        /// Representing that the current symbol list or value has been changed.
        /// </summary>
        public bool SymbolsChanged
        {
            private set { symbolsChanged = value; }
            get { return symbolsChanged; }
        }

        private void checkBoxSaveIPasAC_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning the box on asks for confirmation. Cancel unchecks it again, which
            // re-enters this handler with Checked false and so shows no second prompt.
            if (checkBoxSaveIPasAC.Checked)
            {
                if (MessageBox.Show(Resources.textIPasACMessage, Resources.textWarning, 
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    checkBoxSaveIPasAC.Checked = false;
            }
        }

        private void btnTransfImgLogo_Click(object sender, EventArgs e)
        {
            IImageFilesTransfer imageInterface = mainLogic.Hardware.GetInterface<IImageFilesTransfer>();
            // Without a capable transfer interface the button is disabled for the rest of the
            // dialog's life, and nothing is sent.
            if (imageInterface == null || !imageInterface.CanTransferPrintLogo)
            {
                btnTransfPrintLogo.Enabled = false;
                return;
            }

            // The device must switch to Display PC control mode before the transfer; if the switch
            // fails, nothing is sent and there is no mode to restore.
            PcControlModeSwitcher pcControlLogic = new PcControlModeSwitcher(mainLogic.Hardware, PcControlMode.Display);
            if(!pcControlLogic.TryApplyMode())
                return;

            OpenFileDialog dialog = new OpenFileDialog()
            {
                Filter = AUDSettingsData.Messages.S006,
                CheckFileExists = true,
                DefaultExt = ".gif",
                Multiselect = false
            };

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The splash and the file stream are both disposed when the transfer call returns.
                using (Splash.Show(this, AUDCommon.Resource.Transfering))
                using (Stream displayStream = dialog.OpenFile())
                {
                    imageInterface.TransferPrintLogo(displayStream);
                }
            }
            // Reached also when the file dialog is cancelled, so the saved mode is restored either
            // way.
            pcControlLogic.RestoreSavedMode();
        }

        private void btnTransSymbols_Click(object sender, EventArgs e)
        {
            IImageFilesTransfer imageInterface = mainLogic.Hardware.GetInterface<IImageFilesTransfer>();
            if (imageInterface == null || !imageInterface.CanTransferSymbols)
            {
                this.btnTransferSymbols.Enabled = false;
                return;
            }

            PcControlModeSwitcher pcControl = new PcControlModeSwitcher(mainLogic.Hardware, PcControlMode.Display);
            if (!pcControl.TryApplyMode())
                return;

            using (Splash.Show(this, AUDCommon.Resource.Transfering))
            using (Stream displayStream = ZenveNo.SymbolEditor.Data.SymbolManager.Instance.GetSymbolList(ZenveNo.SymbolEditor.Data.SymbolManager.Instance.SelectedSymbolList).GetAsStream())
            {
                imageInterface.TransferSymbols(displayStream);
            }

            pcControl.RestoreSavedMode();
        }
    }
}
