/*
 * A modal dialog for editing the application's general settings. The parameterless constructor
 * builds the controls, takes the settings object from the main logic singleton and copies its
 * values into the controls through init_data. The hardware-aware constructor then runs
 * updateHwData, which either disables the dialog when no hardware is given or queries feature
 * flags to hide options the device cannot use. Control edits raise the shared dataChanged flag.
 * Every way of closing goes through HandleUnsavedData, which on a save calls getData to write the
 * controls back and call SaveSettings. Child dialogs edit icons, correction points and overlay
 * settings, and the test-tone buttons disable the closing buttons until the diagnosis logic
 * reports that the measurement has ended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Properties;
using Button = ZenveNo.UI.Button;
using CheckBox = ZenveNo.UI.CheckBox;
using DialogResult = System.Windows.Forms.DialogResult;
using Label = ZenveNo.UI.Label;
using RadioButton = ZenveNo.UI.RadioButton;
using TextBox = ZenveNo.UI.TextBox;
using MessageBox = ZenveNo.UI.MessageBox;
using Loudspeaker = REMCommon.Loudspeaker;
using REMCommon;

namespace ZALNERO.REM.SettingsUI
{
	/// <summary>
	/// Dialog for editing the general settings.
	/// </summary>
	public class GeneralSettings : GradientForm
	{
		#region Data members
		/// <summary>
		/// Settings being edited, taken from the main logic's GeneralSettings in the parameterless
		/// constructor; getData writes every edited value into it and then calls SaveSettings, and
		/// updateHwData may set UseLineOutput on it directly.
		/// </summary>
		private SettingsData.GeneralSettings setting;
		/// <summary>
		/// Dirty flag set by the control change handlers and sub-dialogs; init_data and
		/// updateHwData clear it at their end because their own programmatic assignments can fire
		/// those same handlers.
		/// </summary>
		private bool dataChanged;
		/// <summary>
		/// Whether the n-HL/e-HL correction values were changed
		/// </summary>
		private bool Correction_nHLeHL_Updated;
		/// <summary>
		/// Starts as IconItems.All, is replaced by setting.IconState in init_data, then by the
		/// ShowHideIcons result, and getData writes it back.
		/// </summary>
		private REMCommon.IconItems iconState;
		/// <summary>
		/// Null when only the parameterless constructor runs or when null is passed; updateHwData
		/// treats null as "not connected".
		/// </summary>
		private ZenveNo.GeneralHardware.IGeneralHardware hw;
		/// <summary>
		/// Panel width captured once, after the controls are built and filled with data.
		/// </summary>
		private readonly int originalWidth;
		/// <summary>
		/// The three flags below are set only by updateHwData from hardware feature queries and
		/// stay false otherwise; supportsInsituLO also decides how getData stores the test-box
		/// loudspeaker.
		/// </summary>
		private bool eo;
		private bool hasLO;
		private bool supportsInsituLO;
		/// <summary>
		/// Correction points loaded from the settings, replaced by the list from EditPointsDialog
		/// on OK, and written back by getData.
		/// </summary>
		private List<XYPoint> correctionValues;
		/// <summary>
		/// Control list handed to ShowHideIcons; it is set only by the hardware-aware constructor.
		/// </summary>
		private List<Control> checkUncheckIconList;
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.GroupBox groupBoxInsituLs;
		private ZenveNo.UI.CheckBox checkBoxUseLO;
		private ZenveNo.UI.RadioButton radioButtonCenter;
		private ZenveNo.UI.RadioButton radioButtonUltraCenter;
		private ZenveNo.UI.RadioButton radioButtonRightSurround;
		private ZenveNo.UI.RadioButton radioButtonLeftSurround;
		private ZenveNo.UI.GroupBox groupBoxInsituHp;
		private ZenveNo.UI.GroupBox ModulationSettings;
		private ZenveNo.UI.RadioButton radioButtonMonoHeadphone;
		private ZenveNo.UI.RadioButton radioButtonRightHeadphone;
		private ZenveNo.UI.RadioButton radioButtonLeftHeadphone;
		private ZenveNo.UI.SetupScrollBar trackBarFreqDev;
		private ZenveNo.UI.Label labelFreqDev;
		private ZenveNo.UI.SetupScrollBar trackBarModRate;
		private ZenveNo.UI.Label labelModRate;
		private ZenveNo.UI.GroupBox groupBoxMisc;
		private ZenveNo.UI.CheckBox checkBoxHeadPhProtection;
		private ZenveNo.UI.Button cancel;
		private ZenveNo.UI.Button back;
		private ZenveNo.UI.Button buttonReset;
		private ZenveNo.UI.GroupBox groupBoxPath;
		private ZenveNo.UI.Label MarkerPath;
		private ZenveNo.UI.TextBox textBoxFolderName;
		private ZenveNo.UI.Button iaButton1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// textBoxLeft, textBoxRight and textBoxCenter are radio buttons for the line-output
		/// loudspeaker positions, shown instead of the surround set when line output is checked.
		/// </summary>
		private ZenveNo.UI.RadioButton textBoxLeft;
		private ZenveNo.UI.RadioButton textBoxRight;
		private ZenveNo.UI.RadioButton textBoxCenter;
		private ZenveNo.UI.GroupBox groupBoxTestBoxLs;
		private ZenveNo.UI.RadioButton textBoxTestBox;
		private ZenveNo.UI.RadioButton textBoxInsitu;
		private ZenveNo.UI.GroupBox groupBoxScreen;
		private ZenveNo.UI.CheckBox checkBoxShowAdvancedGridlines;
		private ZenveNo.UI.Button buttonShowHide;
		private ZenveNo.UI.CheckBox chkBoxAutoColor;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private ZenveNo.UI.Button buttonEdit;
		private ZenveNo.UI.Button buttonShowOverlaySettings;
		private ZenveNo.UI.Button testLeftEar;
		private ZenveNo.UI.Button testRightEar;
		private ZenveNo.UI.GroupBox groupBoxFitting;
		private ZenveNo.UI.CheckBox chkFMTransSetupGuide;
		#endregion
		#region Constructors
		/// <summary>
		/// Order matters: the controls must exist before init_data writes to them, and setting must
		/// be assigned before init_data reads it, so iconState's initial All is always overwritten
		/// by the stored state.
		/// </summary>
		public GeneralSettings()
		{
			iconState = IconItems.All;
			CreateInterfaceElements();
			this.setting = MainLogic.MainLogic.Instance.GeneralSettings;
			init_data();
			originalWidth = flowLayoutPanel1.Width;
			// Puts focus on the OK button (the field named back).
			back.Select();
		}
		/// <summary>
		/// Runs the parameterless constructor first, so init_data has already filled the controls;
		/// updateHwData then reapplies the settings under the hardware's limits and resets the
		/// dirty flag again.
		/// </summary>
		public GeneralSettings(IGeneralHardware hw, List<Control> list, bool FMavailable)
			: this()
		{
			// The fitting group, which holds the FM transparency guide checkbox, is shown only
			// when FM is available.
			groupBoxFitting.Visible = FMavailable;
			this.hw = hw;
			this.checkUncheckIconList = list;
			updateHwData();
			back.Select();
		}
		#endregion
		#region Data setup and fetch
		/// <summary>
		/// Copies the generalsettings object to the interface
		/// </summary>
		private void init_data()
		{
			// If this assignment raises CheckedChanged, checkBoxUseLO_CheckedChanged checks a
			// default loudspeaker button and marks data changed; the loudspeaker checks below then
			// override that choice and the flag is cleared at the end.
			checkBoxUseLO.Checked = setting.UseLineOutput;
			// Shows either the line-output trio or the surround, ultra-center and center buttons,
			// matching the checkbox, before a button is checked.
			updateRadioButtons();
			//InsituLS
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLssurroundleft)
			{
				radioButtonLeftSurround.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLssurroundright)
			{
				radioButtonRightSurround.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLsultracenter)
			{
				radioButtonUltraCenter.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLscenter)
			{
				radioButtonCenter.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutleft)
			{
				textBoxLeft.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutright)
			{
				textBoxRight.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutcenter)
			{
				textBoxCenter.Checked = true;
			}
			//TBLS
			if (setting.TestBoxLoudspeaker == Loudspeaker.dbRefLscenter)
			{
				textBoxInsitu.Checked = true;
			}
			else
			{
				textBoxTestBox.Checked = true;
			}
			// A headset value other than the three handled here leaves all headphone buttons as
			// they were.
			if (setting.InsituHeadset == EarSide.Left)
			{
				radioButtonLeftHeadphone.Checked = true;
			}
			if (setting.InsituHeadset == EarSide.Right)
			{
				radioButtonRightHeadphone.Checked = true;
			}
			if (setting.InsituHeadset == EarSide.Monaural)
			{
				radioButtonMonoHeadphone.Checked = true;
			}
			// The slider holds ten times the rate as an integer and the cast truncates: a rate of
			// 4.56 becomes 45, which shows and saves as 4.5.
			trackBarModRate.Value = (int)(setting.ModulationRate * 10);
			labelModRate.Text = string.Format(Resource.textModulationRate, setting.ModulationRate);
			// The deviation slider holds a hundred times the value: 0.257 becomes 25, read back by
			// getData as 0.25.
			trackBarFreqDev.Value = (int)(setting.FrequencyDeviation * 100);
			labelFreqDev.Text = string.Format(Resource.textFrequencyDeviation, setting.FrequencyDeviation.ToString("0.00"));
			checkBoxHeadPhProtection.Checked = setting.ShowWarning;
			textBoxFolderName.Text = setting.SoundFileFolder;
			checkBoxShowAdvancedGridlines.Checked = setting.ShowAdvancedGridlines;
			iconState = setting.IconState;
			this.correctionValues = setting.Correction_nHLeHL;
			this.chkBoxAutoColor.Checked = setting.AutoColor;
			this.chkFMTransSetupGuide.Checked = setting.ShowFMTransparencySetupGuide;
			// Programmatic Checked and Text changes above can fire the change handlers, so the
			// flag is reset only after all of them.
			dataChanged = false;
		}

		/// <summary>
		/// Copies the generalsettings object to the interface,
		/// but enables/disables controls depending on the HW configuration
		/// </summary>
		private void updateHwData()
		{
			// Controls holds only the form's direct children (group boxes, buttons, panel), so
			// disabling them disables everything inside; only cancel is re-enabled so the user can
			// still leave. The early return leaves all three feature flags false.
			if (hw == null) //Not connected -> Disable fields
			{
				foreach (Control c in this.Controls)
				{
					c.Enabled = false;
				}
				cancel.Enabled = true;
				dataChanged = false;
				return;
			}
			// Re-enables every top-level control in case the form was disabled before.
			foreach (Control c in this.Controls)
			{
				c.Enabled = true;
			}
			dataChanged = false;
			// Each feature key is the full type name of OutputTransducer with a fixed suffix
			// appended, passed to the hardware's feature query.
			String className = (typeof(ZenveNo.GeneralHardware.HitRem.OutputTransducer)).FullName;
			eo = hw.GetFeatureSupported(className + "tScxotDxbs7u7hO2WSkAKw==");
			hasLO = hw.GetFeatureSupported(className + "t41slpEI08yYSkZVtvxSXA==");
			supportsInsituLO = hw.GetFeatureSupported(className + "VfXNe1ghBiHQcuQT4OwrJw");
			// The line-output choice is offered only when both features are present. Otherwise
			// UseLineOutput is forced to hasLO in the settings object right away, and with the
			// checkbox hidden getData never overwrites that forced value.
			if ((hasLO && eo))
			{
				checkBoxUseLO.Visible = true;
				checkBoxUseLO.Checked = setting.UseLineOutput;
				groupBoxInsituHp.Visible = true;
			}
			else
			{
				setting.UseLineOutput = hasLO;
				checkBoxUseLO.Visible = false;
				groupBoxInsituHp.Visible = false;
			}
			// The center button appears only with in-situ line-output support; updateRadioButtons
			// changes only its Enabled state, never its visibility.
			radioButtonCenter.Visible = supportsInsituLO;
			// In the else branch the checkbox is hidden but keeps the Checked value init_data gave
			// it, and that value still decides which button set is shown.
			updateRadioButtons();
			//InsituLS
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLssurroundleft)
			{
				radioButtonLeftSurround.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLssurroundright)
			{
				radioButtonRightSurround.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLsultracenter)
			{
				radioButtonUltraCenter.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLscenter)
			{
				radioButtonCenter.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutleft)
			{
				textBoxLeft.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutright)
			{
				textBoxRight.Checked = true;
			}
			if (setting.InsituLoudspeaker == Loudspeaker.dbRefLslineoutcenter)
			{
				textBoxCenter.Checked = true;
			}
			// Runs after the center check above, so a stored center loudspeaker on hardware
			// without in-situ line output is shown as right surround instead.
			if (!supportsInsituLO && setting.InsituLoudspeaker == Loudspeaker.dbRefLscenter)
			{
				radioButtonRightSurround.Checked = true;
			}
			if (setting.InsituHeadset == EarSide.Left)
			{
				radioButtonLeftHeadphone.Checked = true;
			}
			if (setting.InsituHeadset == EarSide.Right)
			{
				radioButtonRightHeadphone.Checked = true;
			}
			if (setting.InsituHeadset == EarSide.Monaural)
			{
				radioButtonMonoHeadphone.Checked = true;
			}
			// A fourth feature decides whether the test-box choice is offered at all; without it
			// the in-situ option is forced and the group hidden. getData keys its test-box branch
			// on supportsInsituLO, not on this feature.
			if (hw.GetFeatureSupported(className + "F9D+SPJVYo6nnVbX5kMxbA"))
			{
				if (setting.TestBoxLoudspeaker == Loudspeaker.dbRefLscenter)
				{
					textBoxInsitu.Checked = true;
				}
				else
				{
					textBoxTestBox.Checked = true;
				}
			}
			else
			{
				textBoxInsitu.Checked = true;
				textBoxTestBox.Checked = false;
				groupBoxTestBoxLs.Hide();
			}
			// Same scaling as in init_data: the slider holds ten times the rate and a hundred
			// times the deviation.
			trackBarModRate.Value = (int)(setting.ModulationRate * 10);
			labelModRate.Text = string.Format(Resource.textModulationRate, (setting.ModulationRate));
			trackBarFreqDev.Value = (int)(setting.FrequencyDeviation * 100);
			labelFreqDev.Text = string.Format(Resource.textFrequencyDeviation, setting.FrequencyDeviation.ToString("bktRQukuwFmoZw1mYcu7Lg=="));
			checkBoxHeadPhProtection.Checked = setting.ShowWarning;
			textBoxFolderName.Text = setting.SoundFileFolder;
			checkBoxShowAdvancedGridlines.Checked = setting.ShowAdvancedGridlines;
			iconState = setting.IconState;
			chkBoxAutoColor.Checked = setting.AutoColor;
			chkFMTransSetupGuide.Checked = setting.ShowFMTransparencySetupGuide;
			this.correctionValues = setting.Correction_nHLeHL;
			// Clears the flag set by the programmatic control updates above.
			dataChanged = false;
		}
		/// <summary>
		/// Retrieves the Loudspeaker enum value from the GUI element states
		/// </summary>
		/// <returns>the default loudspeaker value in case of error</returns>
		private Loudspeaker getInsituLs()
		{
			// The checkbox decides which button set is read, even when the checkbox itself is
			// hidden.
			if (checkBoxUseLO.Checked)
			{
				if (textBoxRight.Checked)
				{
					return Loudspeaker.dbRefLslineoutright;
				}
				else if (textBoxLeft.Checked)
				{
					return Loudspeaker.dbRefLslineoutleft;
				}
				else if (textBoxCenter.Checked)
				{
					return Loudspeaker.dbRefLslineoutcenter;
				}
			}
			else
			{
				if (radioButtonLeftSurround.Checked)
				{
					return Loudspeaker.dbRefLssurroundleft;
				}
				else if (radioButtonRightSurround.Checked)
				{
					return Loudspeaker.dbRefLssurroundright;
				}
				else if (radioButtonUltraCenter.Checked)
				{
					return Loudspeaker.dbRefLsultracenter;
				}
				else if (radioButtonCenter.Checked)
				{
					return Loudspeaker.dbRefLscenter;
				}
			}
			// Reached when no button of the active set is checked, for example when line output is
			// checked but only a surround button is on; the enum's zero value is returned.
			return default(Loudspeaker);
		}
		/// <summary>
		/// Copies the data from the GUI to the generalsettings object
		/// </summary>
		private void getData()
		{
			// This write happens only when the box is shown and checked.
			if (checkBoxUseLO.Visible && checkBoxUseLO.Checked) // We don't want to change the value if it's disabled
				setting.UseLineOutput = checkBoxUseLO.Checked;
			// For the headset, a state with no button checked keeps the previous setting.
			setting.InsituLoudspeaker = this.getInsituLs();
			if (radioButtonLeftHeadphone.Checked)
			{
				setting.InsituHeadset = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left;
			}
			if (radioButtonRightHeadphone.Checked)
			{
				setting.InsituHeadset = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right;
			}
			if (radioButtonMonoHeadphone.Checked)
			{
				setting.InsituHeadset = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Monaural;
			}
			// With in-situ line-output support the radio choice is stored; without it the test-box
			// loudspeaker simply copies the in-situ loudspeaker chosen above.
			if (supportsInsituLO)
			{
				if (textBoxTestBox.Checked)
				{
					setting.TestBoxLoudspeaker = Loudspeaker.dbRefLstestbox;
				}
				else
				{
					setting.TestBoxLoudspeaker = Loudspeaker.dbRefLscenter;
				}
			}
			else
			{
				setting.TestBoxLoudspeaker = setting.InsituLoudspeaker;
			}
			// Reverses the load-time scaling: slider 45 gives 4.5 and slider 25 gives 0.25.
			setting.ModulationRate = trackBarModRate.Value / 10.0;
			setting.FrequencyDeviation = trackBarFreqDev.Value / 100.0;
			setting.ShowWarning = checkBoxHeadPhProtection.Checked;
			// When the box is visible this writes false as well as true, so the final value always
			// equals the checkbox; when hidden, the value set by updateHwData stays.
			if (checkBoxUseLO.Visible)
				setting.UseLineOutput = checkBoxUseLO.Checked;
			setting.SoundFileFolder = textBoxFolderName.Text;
			setting.ShowAdvancedGridlines = checkBoxShowAdvancedGridlines.Checked;
			setting.IconState = iconState;
			setting.AutoColor = this.chkBoxAutoColor.Checked;
			setting.ShowFMTransparencySetupGuide = this.chkFMTransSetupGuide.Checked;
			setting.Correction_nHLeHL = this.correctionValues;
			// Persists only after every field above has been assigned.
			setting.SaveSettings();
		}
		#endregion
		#region Event handlers
		/// <summary>
		/// Returns true when the caller may go on closing. With question false the response stays
		/// Yes, so changes are saved without asking. No discards the control values by clearing the
		/// flag, and Cancel returns false. Without changes it returns true at once.
		/// </summary>
		private bool HandleUnsavedData(bool question)
		{
			if (dataChanged)
			{
				DialogResult response = DialogResult.Yes;
				if (question)
					response = MessageBox.Show(Resource.textSaveChanges,
						Resource.textCaption, MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Question);
				if (response == DialogResult.Yes)
				{
					getData();
					dataChanged = false;
					return true;
				}
				else if (response == DialogResult.No)
				{
					dataChanged = false;
					return true;
				}
				else if (response == DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Setting DialogResult closes the modal form and raises FormClosing, which calls
		/// HandleUnsavedData again; after a Yes or No the flag is already cleared, so no second
		/// prompt appears.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (HandleUnsavedData(true))
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}
		/// <summary>
		/// OK saves any changes without asking; FormClosing then sees DialogResult.OK and skips its
		/// own prompt.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (HandleUnsavedData(false))
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		/// <summary>
		/// Updates only the label while dragging; the value itself is read from the slider in
		/// getData. Slider 123 shows as 12.3.
		/// </summary>
		private void trackBar1_Scroll(object sender, ScrollEventArgs e)
		{
			double val = e.NewValue / ((double)10);
			labelModRate.Text = string.Format(Resource.textModulationRate, val.ToString("r4C+Ty8cEPLxXmPoG8GWEg=="));
			dataChanged = true;
		}
		/// <summary>
		/// Same as the rate slider but divided by 100: slider 123 shows as 1.23.
		/// </summary>
		private void trackBar2_Scroll(object sender, ScrollEventArgs e)
		{
			double val = e.NewValue / ((double)100);
			labelFreqDev.Text = string.Format(Resource.textFrequencyDeviation, val.ToString("r4C+Ty8cEPLxXmPoG8GWEg=="));
			dataChanged = true;
		}
		/// <summary>
		/// Switching modes checks the first button of the newly active set, so getInsituLs finds a
		/// checked button there, then swaps which set is visible.
		/// </summary>
		private void checkBoxUseLO_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxUseLO.Checked)
			{
				textBoxLeft.Checked = true;
			}
			else
			{
				radioButtonLeftSurround.Checked = true;
			}
			dataChanged = true;
			updateRadioButtons();
		}
		/// <summary>
		/// The change handlers below only mark the dialog dirty; the values are read from the
		/// controls in getData.
		/// </summary>
		private void checkBoxHeadphoneWarning_CheckedChanged(object sender, EventArgs e)
		{
			dataChanged = true;
		}
		private void checkBoxShowAdvancedGridlines_CheckedChanged(object sender, EventArgs e)
		{
			dataChanged = true;
		}
		private void textBoxFolderName_TextChanged(object sender, EventArgs e)
		{
			dataChanged = true;
		}
		/// <summary>
		/// Any close other than OK (title-bar close, Escape, Cancel) goes through the save prompt,
		/// and answering Cancel keeps the form open.
		/// </summary>
		private void GeneralSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
			{
				if (!HandleUnsavedData(true))
				{
					e.Cancel = true;
				}
			}
		}
		private void General_Load(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Escape is handled at form level; if the user cancels the prompt the form stays open, and
		/// the key is passed on to the base handler either way.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				if (HandleUnsavedData(true))
				{
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
			}
			return base.ProcessCmdKey(ref m, keyData);
		}
		/// <summary>
		/// The process current directory is saved and restored around the dialog whatever its
		/// result, so the folder browser leaves it as it found it. Setting the text also fires
		/// textBoxFolderName_TextChanged.
		/// </summary>
		private void iaButton1_Click(object sender, EventArgs e)
		{
			string origDir = System.IO.Directory.GetCurrentDirectory();
			DialogResult result = folderBrowserDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				textBoxFolderName.Text = folderBrowserDialog1.SelectedPath;
				dataChanged = true;
			}
			System.IO.Directory.SetCurrentDirectory(origDir);
		}
		/// <summary>
		/// In line-output mode the center button stays visible, if supported, but disabled, and the
		/// surround and ultra-center buttons are hidden; otherwise the line-output trio is hidden.
		/// </summary>
		private void updateRadioButtons()
		{
			if (checkBoxUseLO.Checked)
			{
				this.radioButtonCenter.Enabled = false;
				//in this case showing ultra center is not possible
				this.textBoxCenter.Visible = true;
				this.textBoxLeft.Visible = true;
				this.textBoxRight.Visible = true;
				this.radioButtonRightSurround.Visible = false;
				this.radioButtonLeftSurround.Visible = false;
				this.radioButtonUltraCenter.Visible = false;
			}
			else
			{
				this.radioButtonCenter.Enabled = true;
				//in this case we can show the ultra center
				this.textBoxCenter.Visible = false;
				this.textBoxLeft.Visible = false;
				this.textBoxRight.Visible = false;
				this.radioButtonRightSurround.Visible = true;
				this.radioButtonLeftSurround.Visible = true;
				this.radioButtonUltraCenter.Visible = true;
			}
		}
		/// <summary>
		/// Shared by all seven loudspeaker buttons; it runs both for the button being unchecked and
		/// for the one being checked.
		/// </summary>
		private void rbLS_CheckChanged(object sender, EventArgs e)
		{
			updateRadioButtons();
			this.dataChanged = true;
		}
		/// <summary>
		/// Shared by the headphone and test-box radio buttons.
		/// </summary>
		private void cbDataChanged(object sender, EventArgs e)
		{ this.dataChanged = true; }
		#region Show/Hide Icons
		/// <summary>
		/// The icon state is taken back and the dialog marked dirty however the child dialog was
		/// closed.
		/// </summary>
		private void buttonShowHide_Click(object Sender, EventArgs e)
		{
			ShowHideIcons newForm = new ShowHideIcons(this.iconState, this.checkUncheckIconList);
			newForm.ShowDialog();
			this.iconState = newForm.IconsState;
			dataChanged = true;
		}
		#endregion
		#region AutoColor
		private void chkBoxAutoColor_CheckedChanged(object sender, EventArgs e)
		{
			this.dataChanged = true;
		}
		#endregion
		/// <summary>
		/// Runs whenever the flow panel is resized, for example when groupBoxInsituHp is hidden and
		/// the panel reflows.
		/// </summary>
		private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
		{
			Rectangle curPanelArea = flowLayoutPanel1.Bounds;
			// align the "Path" group box with the in-situ loudspeaker group box when the panel ends above it
			if (curPanelArea.Bottom < groupBoxPath.Bounds.Top)
			{
				groupBoxPath.Left = this.groupBoxInsituLs.Left;
				// Centers the path group with a margin on each side: with Left = 12 and a form
				// width of 500 the width becomes 500 - 2 * 15 = 470.
				this.groupBoxPath.Width = this.Width - 2 * (this.groupBoxPath.Left + 3);
			}
		}
		/// <summary>
		/// Any OK from the point editor marks the dialog dirty, but the correction-updated flag is
		/// raised only when the editor reports changed values. Once set, it stays true for the life
		/// of this dialog.
		/// </summary>
		private void bEdit_Click(object sender, EventArgs e)
		{
			EditPointsDialog edit = new EditPointsDialog(this.correctionValues);
			edit.ShowDialog();
			if (edit.DialogResult == DialogResult.OK)
			{
				this.correctionValues = edit.List;
				dataChanged = true;
				if (edit.ValuesChanged)
					Correction_nHLeHL_Updated = true;
			}
		}
		/// <summary>
		/// Read by the caller after the dialog closes to learn whether the correction values were
		/// edited.
		/// </summary>
		public bool Correction_nHLeHLUpdated
		{
			get
			{
				return Correction_nHLeHL_Updated;
			}
		}
		/// <summary>
		/// The overlay dialog edits the overlay manager in place, so its XML is saved first and
		/// reloaded on any result other than OK; on OK the changes are already in the manager and
		/// only the dirty flag is needed.
		/// </summary>
		private void chkBoxShowAdvancedOverlaySettings_Click_1(object sender, EventArgs e)
		{
			XmlElement oldOverlaySettings = this.setting.OverlayManager.GetAsXML();
			OverlayGeneralSettings overlayDlg = new OverlayGeneralSettings(this.setting.OverlayManager);
			overlayDlg.ShowDialog();
			if (overlayDlg.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				dataChanged = true;
			}
			else
			{
				this.setting.OverlayManager.LoadFromXML(oldOverlaySettings);
			}
		}
		#region In-Situ Diagnosis
		/// <summary>
		/// Disables the closing and test buttons, subscribes for the end event before starting the
		/// tone, then plays it on the currently selected, possibly unsaved, loudspeaker.
		/// </summary>
		private void testLeftEar_Click(object sender, EventArgs e)
		{
			endMeasurementEnabled(true);
			MainLogic.MainLogic.Instance.SessionLogic.DiagnosisLogic.MesurementEndedEvent += new
				MeasurementEndedDelagate(MesurementEnded);
			MainLogic.MainLogic.Instance.SessionLogic.DiagnosisLogic.PlayTestTone(EarSide.Left, getInsituLs());
		}

		/// <summary>
		/// Mirror of the left-ear test with the right ear.
		/// </summary>
		private void testRightEar_Click(object sender, EventArgs e)
		{
			endMeasurementEnabled(true);
			MainLogic.MainLogic.Instance.SessionLogic.DiagnosisLogic.MesurementEndedEvent += new
				MeasurementEndedDelagate(MesurementEnded);
			MainLogic.MainLogic.Instance.SessionLogic.DiagnosisLogic.PlayTestTone(EarSide.Right, getInsituLs());
		}
		/// <summary>
		/// Removing a new delegate for the same method and target removes the matching
		/// subscription; the controls are then enabled again.
		/// </summary>
		private void MesurementEnded()
		{
			MainLogic.MainLogic.Instance.SessionLogic.DiagnosisLogic.MesurementEndedEvent -= new
				MeasurementEndedDelagate(MesurementEnded);
			endMeasurementEnabled(false);
		}

		/// <summary>
		/// The end event may arrive on another thread, so the state change is posted to the UI
		/// thread with BeginInvoke; the controls are enabled when no measurement is running.
		/// </summary>
		private void endMeasurementEnabled(bool measurementRunning)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(delegate
				{
					setInsituControlsState(!measurementRunning); //enable the controls if no measurement is running
				}));
			}
			else
			{
				setInsituControlsState(!measurementRunning); //enable the controls if no measurement is running
			}
		}

		/// <summary>
		/// While a tone plays, OK and Cancel are disabled together with both test buttons, so the
		/// dialog cannot be confirmed or cancelled through them mid-measurement.
		/// </summary>
		private void setInsituControlsState(bool e)
		{
			this.testLeftEar.Enabled = this.testRightEar.Enabled = e;
			this.cancel.Enabled = this.back.Enabled = e;
		}
		#endregion

		#endregion
		#region Windows-generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void CreateInterfaceElements()
		{
			// Position, size and text of each control come from the form's resources through
			// ApplyResources; layout is suspended until every property is set and resumed at the
			// end.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettings));
			this.groupBoxInsituLs = new ZenveNo.UI.GroupBox();
			this.testRightEar = new ZenveNo.UI.Button();
			this.testLeftEar = new ZenveNo.UI.Button();
			this.textBoxLeft = new ZenveNo.UI.RadioButton();
			this.textBoxRight = new ZenveNo.UI.RadioButton();
			this.textBoxCenter = new ZenveNo.UI.RadioButton();
			this.checkBoxUseLO = new ZenveNo.UI.CheckBox();
			this.radioButtonCenter = new ZenveNo.UI.RadioButton();
			this.radioButtonUltraCenter = new ZenveNo.UI.RadioButton();
			this.radioButtonRightSurround = new ZenveNo.UI.RadioButton();
			this.radioButtonLeftSurround = new ZenveNo.UI.RadioButton();
			this.groupBoxInsituHp = new ZenveNo.UI.GroupBox();
			this.radioButtonMonoHeadphone = new ZenveNo.UI.RadioButton();
			this.radioButtonRightHeadphone = new ZenveNo.UI.RadioButton();
			this.radioButtonLeftHeadphone = new ZenveNo.UI.RadioButton();
			this.ModulationSettings = new ZenveNo.UI.GroupBox();
			this.trackBarFreqDev = new ZenveNo.UI.SetupScrollBar();
			this.labelFreqDev = new ZenveNo.UI.Label();
			this.trackBarModRate = new ZenveNo.UI.SetupScrollBar();
			this.labelModRate = new ZenveNo.UI.Label();
			this.groupBoxMisc = new ZenveNo.UI.GroupBox();
			this.checkBoxHeadPhProtection = new ZenveNo.UI.CheckBox();
			this.cancel = new ZenveNo.UI.Button();
			this.back = new ZenveNo.UI.Button();
			this.buttonReset = new ZenveNo.UI.Button();
			this.groupBoxPath = new ZenveNo.UI.GroupBox();
			this.MarkerPath = new ZenveNo.UI.Label();
			this.textBoxFolderName = new ZenveNo.UI.TextBox();
			this.iaButton1 = new ZenveNo.UI.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBoxTestBoxLs = new ZenveNo.UI.GroupBox();
			this.textBoxTestBox = new ZenveNo.UI.RadioButton();
			this.textBoxInsitu = new ZenveNo.UI.RadioButton();
			this.groupBoxScreen = new ZenveNo.UI.GroupBox();
			this.chkBoxAutoColor = new ZenveNo.UI.CheckBox();
			this.checkBoxShowAdvancedGridlines = new ZenveNo.UI.CheckBox();
			this.buttonShowHide = new ZenveNo.UI.Button();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonEdit = new ZenveNo.UI.Button();
			this.buttonShowOverlaySettings = new ZenveNo.UI.Button();
			this.groupBoxFitting = new ZenveNo.UI.GroupBox();
			this.chkFMTransSetupGuide = new ZenveNo.UI.CheckBox();
			this.groupBoxInsituLs.SuspendLayout();
			this.groupBoxInsituHp.SuspendLayout();
			this.ModulationSettings.SuspendLayout();
			this.groupBoxMisc.SuspendLayout();
			this.groupBoxPath.SuspendLayout();
			this.groupBoxTestBoxLs.SuspendLayout();
			this.groupBoxScreen.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.groupBoxFitting.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxInsituLS
			// 
			this.groupBoxInsituLs.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxInsituLs.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxInsituLs.Controls.Add(this.testRightEar);
			this.groupBoxInsituLs.Controls.Add(this.testLeftEar);
			this.groupBoxInsituLs.Controls.Add(this.textBoxLeft);
			this.groupBoxInsituLs.Controls.Add(this.textBoxRight);
			this.groupBoxInsituLs.Controls.Add(this.textBoxCenter);
			this.groupBoxInsituLs.Controls.Add(this.checkBoxUseLO);
			this.groupBoxInsituLs.Controls.Add(this.radioButtonCenter);
			this.groupBoxInsituLs.Controls.Add(this.radioButtonUltraCenter);
			this.groupBoxInsituLs.Controls.Add(this.radioButtonRightSurround);
			this.groupBoxInsituLs.Controls.Add(this.radioButtonLeftSurround);
			resources.ApplyResources(this.groupBoxInsituLs, "tnyTZoEacd+FptCY91FZMA");
			this.groupBoxInsituLs.MakeRoomForImage = false;
			this.groupBoxInsituLs.Name = "orECyuXED+hg+PsnM9MXwA";
			this.groupBoxInsituLs.TabStop = false;
			// 
			// testRightEar
			// 
			this.testRightEar.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.testRightEar, "IePQPaOENgAcRa7Wn5LkGg");
			this.testRightEar.Name = "OUzok1PiXQsOEkH3nehWSA";
			this.testRightEar.Click += new System.EventHandler(this.testRightEar_Click);
			// 
			// testLeftEar
			// 
			this.testLeftEar.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.testLeftEar, "kg9ku0Og9hneyCm6Hh048A");
			this.testLeftEar.Name = "xGVmThomC5OM1AFSd+dRCg";
			this.testLeftEar.Click += new System.EventHandler(this.testLeftEar_Click);
			// 
			// textBoxLeft
			// 
			resources.ApplyResources(this.textBoxLeft, "textBoxLeft");
			this.textBoxLeft.ForeColor = System.Drawing.Color.White;
			this.textBoxLeft.Name = "textBoxLeft";
			this.textBoxLeft.TabStop = true;
			this.textBoxLeft.UseVisualStyleBackColor = true;
			// All seven loudspeaker buttons share rbLS_CheckChanged, so each toggle also reruns
			// updateRadioButtons.
			this.textBoxLeft.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// textBoxRight
			// 
			resources.ApplyResources(this.textBoxRight, "SG+RZJqPP7r8SJKH1jQ4pzdqWPJkGh/Bcr43DdLiR1o=");
			this.textBoxRight.ForeColor = System.Drawing.Color.White;
			this.textBoxRight.Name = "j+UKax1Kx67NKBeHbnT21g";
			this.textBoxRight.TabStop = true;
			this.textBoxRight.UseVisualStyleBackColor = true;
			this.textBoxRight.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// textBoxCenter
			// 
			resources.ApplyResources(this.textBoxCenter, "IDZFCt9voimvtxRKXS5Loc9CucwWh8CL");
			this.textBoxCenter.ForeColor = System.Drawing.Color.White;
			this.textBoxCenter.Name = "JVXl6DzMC7vGisix2p+OSQ";
			this.textBoxCenter.TabStop = true;
			this.textBoxCenter.UseVisualStyleBackColor = true;
			this.textBoxCenter.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// checkBoxUseLO
			// 
			resources.ApplyResources(this.checkBoxUseLO, "Fq3DBH2+0ghlc65YzuVbuKLdcCME/EgiSPF2daZieCw=");
			this.checkBoxUseLO.ForeColor = System.Drawing.Color.White;
			this.checkBoxUseLO.Name = "3HQuCn00esZ2Q1bTcE7YpD3P8IoYTHu+w8z4HqxA9Ec=";
			this.checkBoxUseLO.UseVisualStyleBackColor = true;
			this.checkBoxUseLO.CheckedChanged += new System.EventHandler(this.checkBoxUseLO_CheckedChanged);
			// 
			// radioButtonCenter
			// 
			resources.ApplyResources(this.radioButtonCenter, "VhMDjHGAzIQLv5ObL6UeskCjxMk25aMG");
			this.radioButtonCenter.ForeColor = System.Drawing.Color.White;
			this.radioButtonCenter.Name = "wbf1EWymfaSHtHdrORjPNNYCozXjtFQ/";
			this.radioButtonCenter.TabStop = true;
			this.radioButtonCenter.UseVisualStyleBackColor = true;
			this.radioButtonCenter.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// radioButtonUltraCenter
			// 
			resources.ApplyResources(this.radioButtonUltraCenter, "HOM90wqEktt4etyfnPHthQ");
			this.radioButtonUltraCenter.ForeColor = System.Drawing.Color.White;
			this.radioButtonUltraCenter.Name = "xEJONgCldp0bJBbM4WYNrw";
			this.radioButtonUltraCenter.TabStop = true;
			this.radioButtonUltraCenter.UseVisualStyleBackColor = true;
			this.radioButtonUltraCenter.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// radioButtonRightSurround
			// 
			resources.ApplyResources(this.radioButtonRightSurround, "uIsvppMBx9X82BZ2pzXmsfZcKUMHpZFMI9N41a5Jiis=");
			this.radioButtonRightSurround.ForeColor = System.Drawing.Color.White;
			this.radioButtonRightSurround.Name = "08qMi4ldNfV71XCBLyZh1E029iLuSbFV";
			this.radioButtonRightSurround.TabStop = true;
			this.radioButtonRightSurround.UseVisualStyleBackColor = true;
			this.radioButtonRightSurround.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// radioButtonLeftSurround
			// 
			resources.ApplyResources(this.radioButtonLeftSurround, "UQd3W/QlE3JL8dKvNQhE6RuR8ST50jlH");
			this.radioButtonLeftSurround.ForeColor = System.Drawing.Color.White;
			this.radioButtonLeftSurround.Name = "iKfpC4iVOk5F60l0/OVaMA";
			this.radioButtonLeftSurround.TabStop = true;
			this.radioButtonLeftSurround.UseVisualStyleBackColor = true;
			this.radioButtonLeftSurround.CheckedChanged += new System.EventHandler(this.rbLS_CheckChanged);
			// 
			// groupBoxInsituHp
			// 
			this.groupBoxInsituHp.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxInsituHp.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxInsituHp.Controls.Add(this.radioButtonMonoHeadphone);
			this.groupBoxInsituHp.Controls.Add(this.radioButtonRightHeadphone);
			this.groupBoxInsituHp.Controls.Add(this.radioButtonLeftHeadphone);
			resources.ApplyResources(this.groupBoxInsituHp, "PoXe/6lT2mSanMK8235WGQ");
			this.groupBoxInsituHp.MakeRoomForImage = false;
			this.groupBoxInsituHp.Name = "yhqdEcylqrF4LTHDO2JHWA";
			this.groupBoxInsituHp.TabStop = false;
			// 
			// radioButtonMonoHeadphone
			// 
			resources.ApplyResources(this.radioButtonMonoHeadphone, "j5b7+L63X5Q9TlWSOSBHgQ");
			this.radioButtonMonoHeadphone.ForeColor = System.Drawing.Color.White;
			this.radioButtonMonoHeadphone.Name = "W7lrFsRvIQ23VYjLf/Ut0w";
			this.radioButtonMonoHeadphone.TabStop = true;
			this.radioButtonMonoHeadphone.UseVisualStyleBackColor = true;
			this.radioButtonMonoHeadphone.CheckedChanged += new System.EventHandler(this.cbDataChanged);
			// 
			// radioButtonRightHeadphone
			// 
			resources.ApplyResources(this.radioButtonRightHeadphone, "qmhf2SadQoB9qCCtSdYoo0Ol4CS8gTZ+");
			this.radioButtonRightHeadphone.ForeColor = System.Drawing.Color.White;
			this.radioButtonRightHeadphone.Name = "67k07IPUovFrf30xGNkraA";
			this.radioButtonRightHeadphone.TabStop = true;
			this.radioButtonRightHeadphone.UseVisualStyleBackColor = true;
			this.radioButtonRightHeadphone.CheckedChanged += new System.EventHandler(this.cbDataChanged);
			// 
			// radioButtonLeftHeadphone
			// 
			resources.ApplyResources(this.radioButtonLeftHeadphone, "CiP5Ox7YHuRaoL5rpaoWRw");
			this.radioButtonLeftHeadphone.ForeColor = System.Drawing.Color.White;
			this.radioButtonLeftHeadphone.Name = "6ym1h5++ZDSEQHCwhBtkLA";
			this.radioButtonLeftHeadphone.TabStop = true;
			this.radioButtonLeftHeadphone.UseVisualStyleBackColor = true;
			this.radioButtonLeftHeadphone.CheckedChanged += new System.EventHandler(this.cbDataChanged);
			// 
			// ModulationSettings
			// 
			resources.ApplyResources(this.ModulationSettings, "ZhwZT8WR8TEk2/Tc1A6pZw");
			this.ModulationSettings.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.ModulationSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.ModulationSettings.Controls.Add(this.trackBarFreqDev);
			this.ModulationSettings.Controls.Add(this.labelFreqDev);
			this.ModulationSettings.Controls.Add(this.trackBarModRate);
			this.ModulationSettings.Controls.Add(this.labelModRate);
			this.ModulationSettings.MakeRoomForImage = false;
			this.ModulationSettings.Name = "rofh9hshIANnDUsgf9t1HA";
			this.ModulationSettings.TabStop = false;
			// 
			// trackBarFreqDev
			// 
			this.trackBarFreqDev.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.trackBarFreqDev, "GAglKdr/w3jX9KHgAq4SEA");
			this.trackBarFreqDev.ForeColor = System.Drawing.Color.White;
			// Both sliders go up to 1000, so with the divisors used elsewhere the rate reaches
			// 100.0 and the deviation 10.00.
			this.trackBarFreqDev.LargeChange = 50;
			this.trackBarFreqDev.Maximum = 1000;
			this.trackBarFreqDev.Name = "oLk8O+QDR9m22KBCQzI5HQ";
			this.trackBarFreqDev.TabStop = true;
			this.trackBarFreqDev.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBar2_Scroll);
			// 
			// labelFreqDev
			//
			resources.ApplyResources(this.labelFreqDev, "4fA974IFvuXH8KHT9rY7NA");
			this.labelFreqDev.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelFreqDev.BorderWidth = 1F;
			this.labelFreqDev.Name = "XKGhxcpb8VGdsvRvsU9w9g";
			this.labelFreqDev.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// trackBarModRate
			// 
			this.trackBarModRate.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.trackBarModRate, "7lbFNzxMx2ylBUdcTf2pfw");
			this.trackBarModRate.ForeColor = System.Drawing.Color.White;
			this.trackBarModRate.LargeChange = 50;
			this.trackBarModRate.Maximum = 1000;
			this.trackBarModRate.Name = "onshueMUfZKQ4tYfLUYJ3g";
			this.trackBarModRate.TabStop = true;
			this.trackBarModRate.Scroll += new System.Windows.Forms.ScrollEventHandler(this.trackBar1_Scroll);
			// 
			// labelModRate
			//
			resources.ApplyResources(this.labelModRate, "ryFwiKj/qXx27UxRRCDOtg");
			this.labelModRate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelModRate.BorderWidth = 1F;
			this.labelModRate.Name = "EglVOB0vhX0s6Vw/8tLeXg";
			this.labelModRate.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBoxMisc
			// 
			this.groupBoxMisc.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxMisc.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxMisc.Controls.Add(this.checkBoxHeadPhProtection);
			resources.ApplyResources(this.groupBoxMisc, "7UdTwgLXRTFxzUAoKLc0Wg");
			this.groupBoxMisc.MakeRoomForImage = false;
			this.groupBoxMisc.Name = "KgutUayYyj5Gy1K+KchtHQ";
			this.groupBoxMisc.TabStop = false;
			// 
			// checkBoxHeadPhProtection
			// 
			resources.ApplyResources(this.checkBoxHeadPhProtection, "qsD4RXFGEJ4nP9SuqrOTMKVQIdiNGbEU7CWkskX5V9VX+4hqDvlBeg==");
			this.checkBoxHeadPhProtection.ForeColor = System.Drawing.Color.White;
			this.checkBoxHeadPhProtection.Name = "qOOqTsVVYw2Qwt4PRxA4Mg==";
			this.checkBoxHeadPhProtection.UseVisualStyleBackColor = true;
			this.checkBoxHeadPhProtection.CheckedChanged += new System.EventHandler(this.checkBoxHeadphoneWarning_CheckedChanged);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.cancel, "fmmdcIFmXVePyUXvPg9qQw");
			// The cancel button carries DialogResult.Cancel and also runs buttonCancel_Click,
			// which asks about unsaved changes.
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.ImageTransparentColor = System.Drawing.Color.Empty;
			this.cancel.Name = "K9N9XcE8oK5ekej+J7sYfg";
			this.cancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.back, "5S8v/nmHKTkrtWZ7IjiKrA");
			this.back.ImageTransparentColor = System.Drawing.Color.Empty;
			this.back.Name = "5sXY9WlazK/AVo3RHv4bYQ";
			// The button named back is the OK button: it runs buttonOk_Click, which saves without
			// asking.
			this.back.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonReset
			// 
			this.buttonReset.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonReset, "XhizjL/qYG0oOcwRxZOrsg");
			this.buttonReset.Name = "GVh6QHyw5ETv/k/4I1So6A";
			// 
			// groupBoxPath
			// 
			resources.ApplyResources(this.groupBoxPath, "yP5053TNRF8UPIEvH0ZTAA");
			this.groupBoxPath.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxPath.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxPath.Controls.Add(this.MarkerPath);
			this.groupBoxPath.Controls.Add(this.textBoxFolderName);
			this.groupBoxPath.Controls.Add(this.iaButton1);
			this.groupBoxPath.MakeRoomForImage = false;
			this.groupBoxPath.Name = "jUyzF2x5zyEBv35boEsMdg";
			this.groupBoxPath.TabStop = false;
			// 
			// MarkerPath
			//
			resources.ApplyResources(this.MarkerPath, "D+s8u56VUY4PUPkPNFkifg");
			this.MarkerPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.MarkerPath.BorderWidth = 1F;
			this.MarkerPath.Name = "sikcrHQ2Kp1XZHW+gebXeA";
			this.MarkerPath.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxFolderName
			// 
			resources.ApplyResources(this.textBoxFolderName, "xtS3zJ+SIHxywlWZ4xEy1+xAIOefc3Hae/ab7OB4repwbMZWqeBl1g==");
			this.textBoxFolderName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxFolderName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.textBoxFolderName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxFolderName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxFolderName.Name = "bfHA2przBgdZH3gTBmxTsklSOOvVwtS6lWF+99NwQV4=";
			this.textBoxFolderName.TextBackColor = System.Drawing.SystemColors.Window;
			this.textBoxFolderName.TextChanged += new System.EventHandler(this.textBoxFolderName_TextChanged);
			// 
			// iaButton1
			// 
			resources.ApplyResources(this.iaButton1, "ooUQ/am3K7e5DURfrBokHw");
			this.iaButton1.ImageTransparentColor = System.Drawing.Color.Empty;
			this.iaButton1.Name = "KDNSNK0Zc1lLg8/0Rs/TpA";
			this.iaButton1.Click += new System.EventHandler(this.iaButton1_Click);
			// 
			// groupBoxTestBoxLs
			// 
			this.groupBoxTestBoxLs.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxTestBoxLs.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxTestBoxLs.Controls.Add(this.textBoxTestBox);
			this.groupBoxTestBoxLs.Controls.Add(this.textBoxInsitu);
			resources.ApplyResources(this.groupBoxTestBoxLs, "w2Z2dLon+7cAfSpWDXMtShfvLmAw8HKW");
			this.groupBoxTestBoxLs.MakeRoomForImage = false;
			this.groupBoxTestBoxLs.Name = "DC5PK4SQeAjThD9NuEawDw";
			this.groupBoxTestBoxLs.TabStop = false;
			// 
			// textBoxTestBox
			// 
			resources.ApplyResources(this.textBoxTestBox, "iLJbS3uxyJrYFXEDsRmpxKFWqlk8FtuUZG6GP3NCuRU=");
			this.textBoxTestBox.ForeColor = System.Drawing.Color.White;
			this.textBoxTestBox.Name = "SLo9igRu9Iy6zue9VShHtw";
			this.textBoxTestBox.TabStop = true;
			this.textBoxTestBox.UseVisualStyleBackColor = true;
			this.textBoxTestBox.CheckedChanged += new System.EventHandler(this.cbDataChanged);
			// 
			// textBoxInsitu
			// 
			resources.ApplyResources(this.textBoxInsitu, "DUcoZ+5TPCeqmRZ9JxWtow");
			this.textBoxInsitu.ForeColor = System.Drawing.Color.White;
			this.textBoxInsitu.Name = "u1OhfxdpKaVLZXg2QWXLQw";
			this.textBoxInsitu.TabStop = true;
			this.textBoxInsitu.UseVisualStyleBackColor = true;
			this.textBoxInsitu.CheckedChanged += new System.EventHandler(this.cbDataChanged);
			// 
			// groupBoxScreen
			// 
			this.groupBoxScreen.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxScreen.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxScreen.Controls.Add(this.chkBoxAutoColor);
			this.groupBoxScreen.Controls.Add(this.checkBoxShowAdvancedGridlines);
			resources.ApplyResources(this.groupBoxScreen, "6D/NIXxqyQ4uCfNoSEJyzA==");
			this.groupBoxScreen.MakeRoomForImage = false;
			this.groupBoxScreen.Name = "6b54m3dBAwKSGGhvmVzhoA";
			this.groupBoxScreen.TabStop = false;
			// 
			// chkBoxAutoColor
			// 
			resources.ApplyResources(this.chkBoxAutoColor, "WOljNyvZEvUIsBoJms4r+DVMICjf5+u64IbikiKYQiDC0Ji9uZR8tw==");
			this.chkBoxAutoColor.ForeColor = System.Drawing.Color.White;
			this.chkBoxAutoColor.Name = "7kGOTf1T+fa1GkPm3OU+hiAc9atmPMyrLrMez31xbpE=";
			this.chkBoxAutoColor.UseVisualStyleBackColor = true;
			this.chkBoxAutoColor.CheckedChanged += new System.EventHandler(this.chkBoxAutoColor_CheckedChanged);
			// 
			// checkBoxShowAdvancedGridlines
			// 
			resources.ApplyResources(this.checkBoxShowAdvancedGridlines, "Fp2QAsIGzdvHk+f+2Y1H1BrWkwQx8qRnjUFchj5mWMD55CG9ZI2Luw==");
			this.checkBoxShowAdvancedGridlines.ForeColor = System.Drawing.Color.White;
			this.checkBoxShowAdvancedGridlines.Name = "yhSa1b+3vdK/VHgHTzeV+i279WagO1I/";
			this.checkBoxShowAdvancedGridlines.UseVisualStyleBackColor = true;
			this.checkBoxShowAdvancedGridlines.CheckedChanged += new System.EventHandler(this.checkBoxShowAdvancedGridlines_CheckedChanged);
			// 
			// buttonShowHide
			// 
			resources.ApplyResources(this.buttonShowHide, "9Zoc7HPlh7y3PctLEMbsMA");
			this.buttonShowHide.ImageTransparentColor = System.Drawing.Color.Empty;
			this.buttonShowHide.Name = "k2mCoZwCVDd14M52a5t8ew";
			this.buttonShowHide.Click += new System.EventHandler(this.buttonShowHide_Click);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "P8cKB/b6HTaDDPl4CWn0EA");
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			// The headphone, misc and screen groups flow inside this panel, so hiding the
			// headphone group moves the others up.
			this.flowLayoutPanel1.Controls.Add(this.groupBoxInsituHp);
			this.flowLayoutPanel1.Controls.Add(this.groupBoxMisc);
			this.flowLayoutPanel1.Controls.Add(this.groupBoxScreen);
			this.flowLayoutPanel1.Name = "GtsSOyALvhiQbdVFNN6MwA";
			this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
			// 
			// buttonEdit
			// 
			resources.ApplyResources(this.buttonEdit, "wptg4TrwO+ZgIiwNhxt6/w");
			this.buttonEdit.ImageTransparentColor = System.Drawing.Color.Empty;
			this.buttonEdit.Name = "FHZEpP4LzyR795AsoNR25A";
			this.buttonEdit.Click += new System.EventHandler(this.bEdit_Click);
			// 
			// buttonShowOverlaySettings
			// 
			this.buttonShowOverlaySettings.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonShowOverlaySettings, "zj+DrTiBGb/CnFcBQte5dQ");
			this.buttonShowOverlaySettings.Name = "uVG3pNHD3IL+pn9Y4lEZkA";
			this.buttonShowOverlaySettings.Click += new System.EventHandler(this.chkBoxShowAdvancedOverlaySettings_Click_1);
			// 
			// groupBoxFitting
			// 
			resources.ApplyResources(this.groupBoxFitting, "4MEaV4G0FcZhUmPsHhAlRA");
			this.groupBoxFitting.CaptionFormat = ZenveNo.UI.Wrap.Never;
			this.groupBoxFitting.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxFitting.Controls.Add(this.chkFMTransSetupGuide);
			this.groupBoxFitting.MakeRoomForImage = false;
			this.groupBoxFitting.Name = "YHhy5upCg9zGzeP+0v3P0Q";
			this.groupBoxFitting.TabStop = false;
			// 
			// chkFMTransSetupGuide
			// 
			resources.ApplyResources(this.chkFMTransSetupGuide, "qHOFH/OluA49cGaodemOTujd1XwXzxLNaE4vczoTjQhMuuFdPkURLbBtlUJJetEU5ifVqr27LXTXMS4ZQ3l+sg==");
			this.chkFMTransSetupGuide.ForeColor = System.Drawing.Color.White;
			this.chkFMTransSetupGuide.Name = "p+oCUVhRWlQlI2A/bP6Qdg";
			this.chkFMTransSetupGuide.UseVisualStyleBackColor = false;
			this.chkFMTransSetupGuide.CheckedChanged += new System.EventHandler(this.chkFMTransSetupGuide_CheckedChanged);
			// 
			// GeneralSettings
			// 
			resources.ApplyResources(this, "iko3Y6jomwGfLNSNMDRQ2w");
			// These direct children are the controls that updateHwData enables or disables as a
			// block.
			this.Controls.Add(this.groupBoxFitting);
			this.Controls.Add(this.buttonShowOverlaySettings);
			this.Controls.Add(this.groupBoxTestBoxLs);
			this.Controls.Add(this.groupBoxInsituLs);
			this.Controls.Add(this.buttonShowHide);
			this.Controls.Add(this.buttonEdit);
			this.Controls.Add(this.back);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.ModulationSettings);
			this.Controls.Add(this.groupBoxPath);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "6Nm7ajd4E4V18Pb+v4mKIw";
			this.ShowInTaskbar = false;
			// FormClosing is where every non-OK close is checked for unsaved data.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeneralSettings_FormClosing);
			this.Load += new System.EventHandler(this.General_Load);
			this.groupBoxInsituLs.ResumeLayout(false);
			this.groupBoxInsituLs.PerformLayout();
			this.groupBoxInsituHp.ResumeLayout(false);
			this.groupBoxInsituHp.PerformLayout();
			this.ModulationSettings.ResumeLayout(false);
			this.ModulationSettings.PerformLayout();
			this.groupBoxMisc.ResumeLayout(false);
			this.groupBoxMisc.PerformLayout();
			this.groupBoxPath.ResumeLayout(false);
			this.groupBoxPath.PerformLayout();
			this.groupBoxTestBoxLs.ResumeLayout(false);
			this.groupBoxTestBoxLs.PerformLayout();
			this.groupBoxScreen.ResumeLayout(false);
			this.groupBoxScreen.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.groupBoxFitting.ResumeLayout(false);
			this.groupBoxFitting.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Marks the dialog dirty; getData reads the checkbox into ShowFMTransparencySetupGuide.
		/// </summary>
		private void chkFMTransSetupGuide_CheckedChanged(object sender, System.EventArgs e)
		{
			this.dataChanged = true;
		}
		#endregion

		/// <summary>
		/// Disposes the component container when there is one, then lets the base form release its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
