using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI.Properties;
using ZALNERO.HIT.HITCommon;

using ComboBox = ZenveNo.UI.ComboBox;
using MessageBox = ZenveNo.UI.MessageBox;


namespace ZALNERO.HIT.SettingsUI
{
public class SettingsHarmonicDistortionDialog : System.Windows.Forms.UserControl
{
	#region Event

	public event TestSetupChangedDelegate SettingsChangedEvent;

	#endregion


	#region Constructor, Destructor
	public SettingsHarmonicDistortionDialog(ZALNERO.HIT.SettingsData.TestSetup testSetupHarmonic, bool showAdvancedSettings)
	{
		numOfOptions = 5;

		// Create HD levels lists.
		optionsBasic  = new List<HarmonicDistortionLevels>();
		optionsAdvSP  = new List<HarmonicDistortionLevels>();
		optionsAdvPRI = new List<HarmonicDistortionLevels>();
		optionsAdvRS  = new List<HarmonicDistortionLevels>();

		// Create frequency limit lists.
		limitsInDb    = new List<FrequencyLimit>();     // List of redefined frequency limits.
		limitPercents = new List<double>();             // HD percent (as a double) of redefined frequency limits.
		currentRockerMeasurementCurve = new List<XYPoint>();             // Points for tolerance curve.

		frequencyAndLevelControls = new Dictionary<int, ComboBox>();

		showAutomaticSettings = showAdvancedSettings;

		// Inicialize UI controls
		InitializeComponent(); 							// Wiring up Event Handlers

		// Create Options labels
		optionLevelsStandard = new String[numOfOptions];
		optionLevelsAdvSP    = new String[numOfOptions];
		optionLevelsAdvPRI   = new String[numOfOptions];
		optionLevelsAdvRS    = new String[numOfOptions];

		frequencyAndLevelControls.Add( 200, comboxHarmonicDistortion200Hz );
		frequencyAndLevelControls.Add( 250, comboxHarmonicDistortion250Hz );
		frequencyAndLevelControls.Add( 315, comboxHarmonicDistortion315Hz );
		frequencyAndLevelControls.Add( 400, comboxHarmonicDistortion400Hz );
		frequencyAndLevelControls.Add( 500, comboxHarmonicDistortion500Hz );
		frequencyAndLevelControls.Add( 630, comboxHarmonicDistortion630Hz );
		frequencyAndLevelControls.Add( 800, comboxHarmonicDistortion800Hz );
		frequencyAndLevelControls.Add( 1000, comboxHarmonicDistortion1kHz );
		frequencyAndLevelControls.Add( 1250, comboxHarmonicDistortion1250Hz );
		frequencyAndLevelControls.Add( 1600, comboxHarmonicDistortion1600Hz );
		frequencyAndLevelControls.Add( 2000, comboxHarmonicDistortion2kHz );
		frequencyAndLevelControls.Add( 2500, comboxHarmonicDistortion2500Hz );
		frequencyAndLevelControls.Add( 3150, comboxHarmonicDistortion3150Hz );

		testSetupInDb = (TestSetupHarmonicDistortion)testSetupHarmonic; // Cast testSetup to harmonic distortion setup.

		// Create local copy of frequency limits
		limitsInDb.Clear();
		foreach (FrequencyLimit freqLimit in testSetupInDb.FrequencyLimits)
		{
			limitsInDb.Add( freqLimit );
		}

		// Initialize ui.
		batterySimulator.InitializeList();
		InitializeSettings();

		if (testSetupInDb.TemporaryMode)
		{
			textBoxTestName.Enabled = false;
		}

		// Select signal input 
		if (testSetupInDb.SignalOutput == SignalOutputTypes.Speaker)
		{
			radioButtonSpeakerInput.Checked = true;
		}
		else if (testSetupInDb.SignalOutput == SignalOutputTypes.Coil)
		{
			radioButtonCoilInput.Checked = true;
		}
		else
		{
			radioButtonTmfs.Checked = true;
		}

		// Lock the settings that the selected protocol does not allow to change
		switch (testSetupInDb.ProtocolType )
		{
			case ProtocolType.AES6_2008:
				ProtocolSelectionAES6_2008();
				break;
			case ProtocolType.ANSI_S3_22_1996:
				ProtocolSelectionANSI_S3_22_1996();
				break;
			case ProtocolType.EN60118_7_ED2:
				ProtocolSelectionEN60118_7_ED2();
				break;
			case ProtocolType.EN60118_7_NOISE_MEASUREMENT:
				AllowSettingModifications();
				break;
		}

		if (testSetupInDb.Readonly)
		{
			AllowSettingModifications2();
		}
	}
	#endregion

	private void ProtocolSelectionAES6_2008()
	{
		AllowSettingModifications();
	}

	private void ProtocolSelectionANSI_S3_22_1996()
	{
		AllowSettingModifications();
	}
	private void ProtocolSelectionEN60118_7_ED2()
	{
		AllowSettingModifications();
	}

	private void AllowSettingModifications()
	{
		textBoxTestName.Enabled = false;
		comboxHarmonicDistortion200Hz.Enabled = false;
		comboxHarmonicDistortion250Hz.Enabled = false;
		comboxHarmonicDistortion315Hz.Enabled = false;
		comboxHarmonicDistortion400Hz.Enabled = false;
		comboxHarmonicDistortion500Hz.Enabled = false;
		comboxHarmonicDistortion630Hz.Enabled = false;
		comboxHarmonicDistortion800Hz.Enabled = false;
		comboxHarmonicDistortion1kHz.Enabled = false;
		comboxHarmonicDistortion1250Hz.Enabled = false;
		comboxHarmonicDistortion1600Hz.Enabled = false;
		comboxHarmonicDistortion2kHz.Enabled = false;
		comboxHarmonicDistortion2500Hz.Enabled = false;
		comboxHarmonicDistortion3150Hz.Enabled = false;
		batterySimulator.Enabled = false;
		radioButtonCoilInput.Enabled = false;
		radioButtonSpeakerInput.Enabled = false;
		radioButtonTmfs.Enabled = false;
	}

	private void AllowSettingModifications2()
	{
		textBoxTestName.Enabled = false;
		comboxHarmonicDistortion200Hz.Enabled = false;
		comboxHarmonicDistortion250Hz.Enabled = false;
		comboxHarmonicDistortion315Hz.Enabled = false;
		comboxHarmonicDistortion400Hz.Enabled = false;
		comboxHarmonicDistortion500Hz.Enabled = false;
		comboxHarmonicDistortion630Hz.Enabled = false;
		comboxHarmonicDistortion800Hz.Enabled = false;
		comboxHarmonicDistortion1kHz.Enabled = false;
		comboxHarmonicDistortion1250Hz.Enabled = false;
		comboxHarmonicDistortion1600Hz.Enabled = false;
		comboxHarmonicDistortion2kHz.Enabled = false;
		comboxHarmonicDistortion2500Hz.Enabled = false;
		comboxHarmonicDistortion3150Hz.Enabled = false;
		batterySimulator.Enabled = false;
		buttonSetMeasLimits.Enabled = false;
		testButtonColorLeft.Enabled = false;
		testButtonColorRight.Enabled = false;
		radioButtonCoilInput.Enabled = false;
		radioButtonSpeakerInput.Enabled = false;
		radioButtonTmfs.Enabled = false;
		checkBoxToleranceLimits.Enabled = false;
	}
	#region Initialize data
	private void InitializeSettings()
	{
		SetControls();

		// Levels for speaker input.
		optionsBasic.Add(HarmonicDistortionLevels.Off);
		optionsBasic.Add(HarmonicDistortionLevels.Level60dB);
		optionsBasic.Add(HarmonicDistortionLevels.Level65dB);
		optionsBasic.Add(HarmonicDistortionLevels.Level70dB);
		optionsBasic.Add(HarmonicDistortionLevels.Level75dB);

		optionLevelsStandard[0] = Resource.textHarmonicDistortionLevelOff;
		optionLevelsStandard[1] = Resource.textHarmonicDistortionLevel60dB;
		optionLevelsStandard[2] = Resource.textHarmonicDistortionLevel65dB;
		optionLevelsStandard[3] = Resource.textHarmonicDistortionLevel70dB;
		optionLevelsStandard[4] = Resource.textHarmonicDistortionLevel75dB;

		// Levels for coil input.
		optionsAdvSP.Add(HarmonicDistortionLevels.Off);
		optionsAdvSP.Add(HarmonicDistortionLevels.Level10mA);
		optionsAdvSP.Add(HarmonicDistortionLevels.Level316mA);
		optionsAdvSP.Add(HarmonicDistortionLevels.Level100mA);

		optionLevelsAdvSP[0] = Resource.textHarmonicDistortionLevelOff;
		optionLevelsAdvSP[1] = Resource.textHarmonicDistortionLevel10mA;
		optionLevelsAdvSP[2] = Resource.textHarmonicDistortionLevel316mA;
		optionLevelsAdvSP[3] = Resource.textHarmonicDistortionLevel100mA;

		// Levels for TMFS input.
		optionsAdvPRI.Add(HarmonicDistortionLevels.Off);
		optionsAdvPRI.Add(HarmonicDistortionLevels.Tmfs);

		optionLevelsAdvPRI[0] = Resource.textOff;
		optionLevelsAdvPRI[1] = Resource.textTmfs;

		testButtonColorLeft.BackColor = Color.FromArgb(testSetupInDb.ColorLeft);
		testButtonColorRight.BackColor = Color.FromArgb(testSetupInDb.ColorRight);
		textBoxTestName.Text = testSetupInDb.TestName;
		checkBoxToleranceLimits.Checked = testSetupInDb.DisplayToleranceLimits;
		batterySimulator.BatterySimulator = (BatterySimulatorType)testSetupInDb.BatterySimulator[0];
	}

	private void SelectOptionLevel(ComboBox comboBox, int level)
	{
		int index;

		switch (level)
		{
			case -10:
			case 60:
			case 100:
				index = 1;
				break;
			case 65:
			case 316:
				index = 2;
				break;
			case 70:
			case 1000:
				index = 3;
				break;
			case 75:
				index = 4;
				break;
			default:
				index = 0;
				break;
		}

		if (index >= comboBox.Items.Count)
		{
			index = comboBox.Items.Count - 1;
		}

		comboBox.SelectedIndex = index;
	}

	private double OptionLevelToDouble(ComboBox comboBox)
	{
		double level;

		switch (optionsAdvRS[comboBox.SelectedIndex])
		{
			case HarmonicDistortionLevels.Off:
				level = 0;
				break;
			case HarmonicDistortionLevels.Level60dB:
				level = 60;
				break;
			case HarmonicDistortionLevels.Level65dB:
				level = 65;
				break;
			case HarmonicDistortionLevels.Level70dB:
				level = 70;
				break;
			case HarmonicDistortionLevels.Level75dB:
				level = 75;
				break;
			case HarmonicDistortionLevels.Level10mA:
				level = 100;
				break;
			case HarmonicDistortionLevels.Level316mA:
				level = 316;
				break;
			case HarmonicDistortionLevels.Level100mA:
				level = 1000;
				break;
			case HarmonicDistortionLevels.Tmfs:
				level = -10;
				break;
			default:
				level = 0;
				break;
		}

		return level;
	}

	private void SetAdvanceSettings()
	{
		foreach (KeyValuePair<int, ComboBox> keyValue in frequencyAndLevelControls)
		{
			keyValue.Value.Items.Clear();
		}

		for (int option = 0; option < numOfOptions; option++)
		{
			foreach (KeyValuePair<int, ComboBox> keyValue in frequencyAndLevelControls)
			{
				keyValue.Value.Items.Add(optionLevelsAdvRS[option]);
			}
		}

		foreach (KeyValuePair<int, ComboBox> keyValue in frequencyAndLevelControls)
		{
			keyValue.Value.SelectedIndex = 0;
		}

		// Select the stored level of each redefined frequency.
		foreach (FrequencyLimit frequencyLimit in limitsInDb)
		{
			SelectOptionLevel(frequencyAndLevelControls[frequencyLimit.Frequency], (int)frequencyLimit.Level);
		}
	}

	private void SetControls()
	{
		groupBoxFrequecyList.Text = Resource.textFrequencyList;
		groupBoxTestSettings.Text = Resource.textTestSettings;
		groupBoxToleranceLimits.Text = Resource.textToleranceLimits;
		groupBoxInputSelection.Text = Resource.textInputSelection;

		labelBatterySimulator.Text = Resource.textBatterySimulator;
		labelTestName.Text = Resource.textTestName;
		checkBoxToleranceLimits.Text = Resource.textDisplayToleranceLimits;
		radioButtonSpeakerInput.Text = Resource.textSpeakerInput;
		radioButtonCoilInput.Text = Resource.textCoilInput;
		radioButtonTmfs.Text = Resource.textTmfs;

		buttonSetMeasLimits.Text = Resource.textSetLimits;
		testButtonColorLeft.Text = Resource.textLeft;
		testButtonColorRight.Text = Resource.textRight;

		labelFrequency200Hz.Text = String.Format(Resource.textHertz, 200);
		labelFrequency250Hz.Text = String.Format(Resource.textHertz, 250);
		labelFrequency315Hz.Text = String.Format(Resource.textHertz, 315);
		labelFrequency400Hz.Text = String.Format(Resource.textHertz, 400);
		labelFrequency500Hz.Text = String.Format(Resource.textHertz, 500);
		labelFrequency630Hz.Text = String.Format(Resource.textHertz, 630);
		labelFrequency800Hz.Text = String.Format(Resource.textHertz, 800);
		labelFrequency1000Hz.Text = String.Format(Resource.textHertz, 1000);
		labelFrequency1250Hz.Text = String.Format(Resource.textHertz, 1250);
		labelFrequency1600Hz.Text = String.Format(Resource.textHertz, 1600);
		labelFrequency2000Hz.Text = String.Format(Resource.textHertz, 2000);
		labelFrequency2500Hz.Text = String.Format(Resource.textHertz, 2500);
		labelFrequency3150Hz.Text = String.Format(Resource.textHertz, 3150);
	}
	#endregion




	#region Event'handlers
	private void OnButtonColorLeftClick(object sender, EventArgs e)
	{
      colorDialog.Color = testButtonColorLeft.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        testButtonColorLeft.BackColor = colorDialog.Color;
        OnSettingsChangedEvent();
      }
	}

	private void OnSettingsChangedEvent()
	{
		settingsDirty = true;
		if (SettingsChangedEvent != null)
			SettingsChangedEvent();
	}

	private void OnDBButtonClick(object sender, EventArgs e)
	{
		List<int> frequencies = new List<int>();
		List<double> levelsInDb = new List<double>();

		// Make sure only frequencies with a distortion level selected are sent to SettingsHarmonicDistortionGraph
		foreach (KeyValuePair<int, ComboBox> keyValue in frequencyAndLevelControls)
		{
			if (optionsAdvRS[keyValue.Value.SelectedIndex] != HarmonicDistortionLevels.Off)
			{
				frequencies.Add(keyValue.Key);
				foreach (FrequencyLimit frequencyLimit in limitsInDb)
				{
					if (frequencyLimit.Frequency == keyValue.Key)
					{
						levelsInDb.Add(frequencyLimit.PercentTHD);
					}
				}

				if (frequencies.Count > levelsInDb.Count)
				{
					// Add the default value
					levelsInDb.Add(10);
				}
			}
		}

		SettingsHarmonicDistortionGraph editor = new SettingsHarmonicDistortionGraph(frequencies, levelsInDb, HITTestTypes.ResonanceAndHarmonicDistortion);

		if (validRockerMeasurement)
			editor.SetMeasurementLimit(currentRockerMeasurementCurve);

		if (editor.ShowDialog() == DialogResult.OK)
		{
			int index = 0;
			limitsInDb.Clear();
			foreach (int frequency in frequencies)
			{
				FrequencyLimit newLimit = new FrequencyLimit();
				newLimit.Frequency = frequency;
				newLimit.PercentTHD = editor.DistortionLevels[index++];
				newLimit.Level = OptionLevelToDouble(frequencyAndLevelControls[frequency]);
				limitsInDb.Add(newLimit);
			}

			OnSettingsChangedEvent();
		}
	}

	public bool Save(bool askUser)
	{
		if (settingsDirty)
		{
			DialogResult dialogResult = DialogResult.Yes;

			if (askUser)
			{
				// Ask user if settigns should be saved
				dialogResult = MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}
			if (dialogResult == DialogResult.Yes)
			{
				// Check that the name of the test is valid.
				if (textBoxTestName.Text.Length <= 0)
				{
					MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxTestName.Focus();
					return false;
				}

				SaveSettings();
				return true;
			}
			else if (dialogResult == DialogResult.No)
			{
				settingsDirty = false;
				return true;
			}
			else if (dialogResult == DialogResult.Cancel)
			{
				return false;
			}
		}

		return true;
	}

	private void SaveSettings()
	{
		// Save name.
		testSetupInDb.TestName = textBoxTestName.Text;

		// Save Colors
		testSetupInDb.ColorLeft = testButtonColorLeft.BackColor.ToArgb();
		testSetupInDb.ColorRight = testButtonColorRight.BackColor.ToArgb();

		// Show tolerance limits flag.
		testSetupInDb.DisplayToleranceLimits = checkBoxToleranceLimits.Checked;

		// Save selected battery simylator.
		testSetupInDb.BatterySimulator[0] = batterySimulator.BatterySimulator;

		// Save signal type.
		if (radioButtonSpeakerInput.Checked == true)
		{
			testSetupInDb.SignalOutput = SignalOutputTypes.Speaker;
		}
		else if (radioButtonCoilInput.Checked == true)
		{
			testSetupInDb.SignalOutput = SignalOutputTypes.Coil;
		}
		else
		{
			testSetupInDb.SignalOutput = SignalOutputTypes.Tmfs;
		}

		bool found = false;

		// Convert the controls into percent THD
		foreach (KeyValuePair<int, ComboBox> keyValue in frequencyAndLevelControls)
		{
			if (optionsAdvRS[keyValue.Value.SelectedIndex] != HarmonicDistortionLevels.Off)
			{
				for (int i = 0; i < limitsInDb.Count; i++)
				{
					if (limitsInDb[i].Frequency == keyValue.Key)
					{
						FrequencyLimit updatedLimit = limitsInDb[i];
						updatedLimit.Level = OptionLevelToDouble(keyValue.Value);
						limitsInDb[i] = updatedLimit;
						found = true;
					}
				}

				if (found == false)
				{
					FrequencyLimit newLimit = new FrequencyLimit();
					newLimit.Frequency = keyValue.Key;
					// Set a default value, to be overwritten if the user graphicaly edit the curve afterwards 
					newLimit.PercentTHD = 10;
					newLimit.Level = OptionLevelToDouble(keyValue.Value);

					limitsInDb.Add(newLimit);
				}
				found = false;
			}
			else
			{
				limitsInDb.RemoveAll(delegate(FrequencyLimit limit) { return limit.Frequency == keyValue.Key; });
			}
		}

		testSetupInDb.FrequencyLimits.Clear();
		foreach (FrequencyLimit limitInDb in limitsInDb)
			testSetupInDb.FrequencyLimits.Add(limitInDb);
	}

	private void OnButtonColorRightClick(object sender, EventArgs e)
	{
      colorDialog.Color = testButtonColorRight.BackColor;
      if (colorDialog.ShowDialog() == DialogResult.OK)
      {
        testButtonColorRight.BackColor = colorDialog.Color;
        OnSettingsChangedEvent();
      }
	}
	#endregion

	public void SetLimitData(IList<XYPoint> curve)
	{
		currentRockerMeasurementCurve = curve;
		validRockerMeasurement = true;
	}

	public bool ValidateData()
	{
		return true;
	}

	private void OnSettingsChangedHandler(object sender, EventArgs e)
	{
		OnSettingsChangedEvent();
	}

	private void OnLoad(object sender, EventArgs e)
	{
		if (showAutomaticSettings == false)
		{
			menuGroupBoxSettings.Collapse();
		}
		else
		{
			menuGroupBoxSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
		}

		if (validRockerMeasurement)
		{
			OnDBButtonClick(sender, e);
		}
		validRockerMeasurement = false;
	}

	private void OnFrequencyAnd5LevelsSettingsSelected(object sender, EventArgs e)
	{
		numOfOptions = 5;
		optionsAdvRS = optionsBasic;
		optionLevelsAdvRS = optionLevelsStandard;
		SetAdvanceSettings();
		OnSettingsChangedEvent();
	}

	private void OnFrequencyAnd4LevelsSettingsSelected(object sender, EventArgs e)
	{
		numOfOptions = 4;
		optionsAdvRS = optionsAdvSP;
		optionLevelsAdvRS = optionLevelsAdvSP;
		SetAdvanceSettings();
		OnSettingsChangedEvent();
	}

	private void OnFrequencyAnd2LevelsSettingsSelected(object sender, EventArgs e)
	{
		numOfOptions = 2;
		optionsAdvRS = optionsAdvPRI;
		optionLevelsAdvRS = optionLevelsAdvPRI;
		SetAdvanceSettings();
		OnSettingsChangedEvent();
	}
	private void OnBatterySimulatorChanged(object sender, EventArgs e)
	{
		OnSettingsChangedEvent();
	}
	private void OnMouseClick(object sender, EventArgs e)
	{
		OnSettingsChangedEvent();
	}
	private void OnTestNameChanged(object sender, EventArgs e)
	{
		OnSettingsChangedEvent();
	}

	private void OnMenuGroupBoxCollapsed(MenuGroupBox groupBox)
	{
		menuGroupBoxSettings.BackColor = Color.Transparent;
	}

	private void OnMenuGroupBoxExpanded(MenuGroupBox groupBox)
	{
		menuGroupBoxSettings.BackColor = Color.FromArgb(120, Colors.GreenDark);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Private data
	private bool settingsDirty = false;

	private bool validRockerMeasurement = false;
	private int numOfOptions;

	private String[] optionLevelsStandard;      // Descriptions of the 5 levels.
	private String[] optionLevelsAdvSP;
	private String[] optionLevelsAdvPRI;
	private String[] optionLevelsAdvRS;

	private TestSetupHarmonicDistortion testSetupInDb;
	private IList<XYPoint> currentRockerMeasurementCurve = null;
  private List<HarmonicDistortionLevels> optionsBasic;
  private List<HarmonicDistortionLevels> optionsAdvSP;
  private List<HarmonicDistortionLevels> optionsAdvPRI;
  private List<HarmonicDistortionLevels> optionsAdvRS;

  private List<FrequencyLimit> limitsInDb;
  private List<double> limitPercents;

	private Dictionary<int, ComboBox> frequencyAndLevelControls;

	private bool showAutomaticSettings;

	private System.ComponentModel.IContainer components = null; // Required designer variable.

  private ZenveNo.UI.Label labelTestName;
  private ZenveNo.UI.Label labelBatterySimulator;
  private ZenveNo.UI.TextBox textBoxTestName;
  private ZenveNo.UI.GroupBox groupBoxFrequecyList;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion3150Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion2500Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion2kHz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion1600Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion1250Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion1kHz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion800Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion630Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion500Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion400Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion315Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion250Hz;
  private ZenveNo.UI.ComboBox comboxHarmonicDistortion200Hz;
  private ZenveNo.UI.Label labelFrequency1250Hz;
  private ZenveNo.UI.Label labelFrequency3150Hz;
  private ZenveNo.UI.Label labelFrequency2500Hz;
  private ZenveNo.UI.Label labelFrequency2000Hz;
  private ZenveNo.UI.Label labelFrequency1600Hz;
  private ZenveNo.UI.Label labelFrequency1000Hz;
  private ZenveNo.UI.Label labelFrequency800Hz;
  private ZenveNo.UI.Label labelFrequency630Hz;
  private ZenveNo.UI.Label labelFrequency500Hz;
  private ZenveNo.UI.Label labelFrequency400Hz;
  private ZenveNo.UI.Label labelFrequency315Hz;
  private ZenveNo.UI.Label labelFrequency250Hz;
  private ZenveNo.UI.Label labelFrequency200Hz;
  private ZenveNo.UI.GroupBox groupBoxToleranceLimits;
  private ZenveNo.UI.CheckBox checkBoxToleranceLimits;
  private ZenveNo.UI.Button buttonSetMeasLimits;
  private ZenveNo.UI.GroupBox groupBoxTestSettings;
  private ZenveNo.UI.TestButton testButtonColorLeft;
  private System.Windows.Forms.ColorDialog colorDialog;
  private BatterySimulatorList batterySimulator;
  private ZenveNo.UI.TestButton testButtonColorRight;
  private ZenveNo.UI.GroupBox groupBoxInputSelection;
  private ZenveNo.UI.RadioButton radioButtonCoilInput;
  private ZenveNo.UI.RadioButton radioButtonSpeakerInput;
  private ZenveNo.UI.RadioButton radioButtonTmfs;
  private ZenveNo.UI.MenuGroupBox menuGroupBoxSettings;
  #endregion

  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsHarmonicDistortionDialog));
    this.labelTestName = new ZenveNo.UI.Label();
    this.labelBatterySimulator = new ZenveNo.UI.Label();
    this.textBoxTestName = new ZenveNo.UI.TextBox();
    this.groupBoxFrequecyList = new ZenveNo.UI.GroupBox();
    this.comboxHarmonicDistortion3150Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion2500Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion2kHz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion1600Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion1250Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion1kHz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion800Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion630Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion500Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion400Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion315Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion250Hz = new ZenveNo.UI.ComboBox();
    this.comboxHarmonicDistortion200Hz = new ZenveNo.UI.ComboBox();
    this.labelFrequency1250Hz = new ZenveNo.UI.Label();
    this.labelFrequency3150Hz = new ZenveNo.UI.Label();
    this.labelFrequency2500Hz = new ZenveNo.UI.Label();
    this.labelFrequency2000Hz = new ZenveNo.UI.Label();
    this.labelFrequency1600Hz = new ZenveNo.UI.Label();
    this.labelFrequency1000Hz = new ZenveNo.UI.Label();
    this.labelFrequency800Hz = new ZenveNo.UI.Label();
    this.labelFrequency630Hz = new ZenveNo.UI.Label();
    this.labelFrequency500Hz = new ZenveNo.UI.Label();
    this.labelFrequency400Hz = new ZenveNo.UI.Label();
    this.labelFrequency315Hz = new ZenveNo.UI.Label();
    this.labelFrequency250Hz = new ZenveNo.UI.Label();
    this.labelFrequency200Hz = new ZenveNo.UI.Label();
    this.groupBoxToleranceLimits = new ZenveNo.UI.GroupBox();
    this.buttonSetMeasLimits = new ZenveNo.UI.Button();
    this.groupBoxTestSettings = new ZenveNo.UI.GroupBox();
    this.testButtonColorRight = new ZenveNo.UI.TestButton();
    this.batterySimulator = new ZALNERO.HIT.SettingsUI.BatterySimulatorList(this.components);
    this.testButtonColorLeft = new ZenveNo.UI.TestButton();
    this.checkBoxToleranceLimits = new ZenveNo.UI.CheckBox();
    this.colorDialog = new System.Windows.Forms.ColorDialog();
    this.groupBoxInputSelection = new ZenveNo.UI.GroupBox();
    this.radioButtonTmfs = new ZenveNo.UI.RadioButton();
    this.radioButtonCoilInput = new ZenveNo.UI.RadioButton();
    this.radioButtonSpeakerInput = new ZenveNo.UI.RadioButton();
    this.menuGroupBoxSettings = new ZenveNo.UI.MenuGroupBox();
    this.groupBoxFrequecyList.SuspendLayout();
    this.groupBoxToleranceLimits.SuspendLayout();
    this.groupBoxTestSettings.SuspendLayout();
    this.groupBoxInputSelection.SuspendLayout();
    this.menuGroupBoxSettings.SuspendLayout();
    this.SuspendLayout();
    // 
    // labelTestName
    // 
    resources.ApplyResources(this.labelTestName, "labelTestName");
    this.labelTestName.Name = "labelTestName";
    this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelBatterySimulator
    // 
    resources.ApplyResources(this.labelBatterySimulator, "labelBatterySimulator");
    this.labelBatterySimulator.Name = "labelBatterySimulator";
    this.labelBatterySimulator.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // textBoxTestName
    // 
    this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
    this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
    resources.ApplyResources(this.textBoxTestName, "textBoxTestName");
    this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
    this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
    this.textBoxTestName.Name = "textBoxTestName";
    this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
    this.textBoxTestName.TextChanged += new System.EventHandler(this.OnTestNameChanged);
    // 
    // groupBoxFrequecyList
    // 
    this.groupBoxFrequecyList.CaptionFormat = ZenveNo.UI.Wrap.Firstbreak;
    this.groupBoxFrequecyList.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion3150Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion2500Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion2kHz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion1600Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion1250Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion1kHz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion800Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion630Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion500Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion400Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion315Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion250Hz);
    this.groupBoxFrequecyList.Controls.Add(this.comboxHarmonicDistortion200Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency1250Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency3150Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency2500Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency2000Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency1600Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency1000Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency800Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency630Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency500Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency400Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency315Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency250Hz);
    this.groupBoxFrequecyList.Controls.Add(this.labelFrequency200Hz);
    resources.ApplyResources(this.groupBoxFrequecyList, "groupBoxFrequecyList");
    this.groupBoxFrequecyList.MinimumSize = new System.Drawing.Size(0, 0);
    this.groupBoxFrequecyList.Name = "groupBoxFrequecyList";
    this.groupBoxFrequecyList.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Style1;
    this.groupBoxFrequecyList.TabStop = false;
    // 
    // comboxHarmonicDistortion3150Hz
    // 
    this.comboxHarmonicDistortion3150Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion3150Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion3150Hz, "comboxHarmonicDistortion3150Hz");
    this.comboxHarmonicDistortion3150Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion3150Hz.Name = "comboxHarmonicDistortion3150Hz";
    this.comboxHarmonicDistortion3150Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion2500Hz
    // 
    this.comboxHarmonicDistortion2500Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion2500Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion2500Hz, "comboxHarmonicDistortion2500Hz");
    this.comboxHarmonicDistortion2500Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion2500Hz.Name = "comboxHarmonicDistortion2500Hz";
    this.comboxHarmonicDistortion2500Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion2kHz
    // 
    this.comboxHarmonicDistortion2kHz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion2kHz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion2kHz, "comboxHarmonicDistortion2kHz");
    this.comboxHarmonicDistortion2kHz.FormattingEnabled = true;
    this.comboxHarmonicDistortion2kHz.Name = "comboxHarmonicDistortion2kHz";
    this.comboxHarmonicDistortion2kHz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion1600Hz
    // 
    this.comboxHarmonicDistortion1600Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion1600Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion1600Hz, "comboxHarmonicDistortion1600Hz");
    this.comboxHarmonicDistortion1600Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion1600Hz.Name = "comboxHarmonicDistortion1600Hz";
    this.comboxHarmonicDistortion1600Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion1250Hz
    // 
    this.comboxHarmonicDistortion1250Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion1250Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion1250Hz, "comboxHarmonicDistortion1250Hz");
    this.comboxHarmonicDistortion1250Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion1250Hz.Name = "comboxHarmonicDistortion1250Hz";
    this.comboxHarmonicDistortion1250Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion1kHz
    // 
    this.comboxHarmonicDistortion1kHz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion1kHz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion1kHz, "comboxHarmonicDistortion1kHz");
    this.comboxHarmonicDistortion1kHz.FormattingEnabled = true;
    this.comboxHarmonicDistortion1kHz.Name = "comboxHarmonicDistortion1kHz";
    this.comboxHarmonicDistortion1kHz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion800Hz
    // 
    this.comboxHarmonicDistortion800Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion800Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion800Hz, "comboxHarmonicDistortion800Hz");
    this.comboxHarmonicDistortion800Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion800Hz.Name = "comboxHarmonicDistortion800Hz";
    this.comboxHarmonicDistortion800Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion630Hz
    // 
    this.comboxHarmonicDistortion630Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion630Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion630Hz, "comboxHarmonicDistortion630Hz");
    this.comboxHarmonicDistortion630Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion630Hz.Name = "comboxHarmonicDistortion630Hz";
    this.comboxHarmonicDistortion630Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion500Hz
    // 
    this.comboxHarmonicDistortion500Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion500Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion500Hz, "comboxHarmonicDistortion500Hz");
    this.comboxHarmonicDistortion500Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion500Hz.Name = "comboxHarmonicDistortion500Hz";
    this.comboxHarmonicDistortion500Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion400Hz
    // 
    this.comboxHarmonicDistortion400Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion400Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion400Hz, "comboxHarmonicDistortion400Hz");
    this.comboxHarmonicDistortion400Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion400Hz.Name = "comboxHarmonicDistortion400Hz";
    this.comboxHarmonicDistortion400Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion315Hz
    // 
    this.comboxHarmonicDistortion315Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion315Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion315Hz, "comboxHarmonicDistortion315Hz");
    this.comboxHarmonicDistortion315Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion315Hz.Name = "comboxHarmonicDistortion315Hz";
    this.comboxHarmonicDistortion315Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion250Hz
    // 
    this.comboxHarmonicDistortion250Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion250Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion250Hz, "comboxHarmonicDistortion250Hz");
    this.comboxHarmonicDistortion250Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion250Hz.Name = "comboxHarmonicDistortion250Hz";
    this.comboxHarmonicDistortion250Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // comboxHarmonicDistortion200Hz
    // 
    this.comboxHarmonicDistortion200Hz.BackColor = System.Drawing.SystemColors.Control;
    this.comboxHarmonicDistortion200Hz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.comboxHarmonicDistortion200Hz, "comboxHarmonicDistortion200Hz");
    this.comboxHarmonicDistortion200Hz.FormattingEnabled = true;
    this.comboxHarmonicDistortion200Hz.Name = "comboxHarmonicDistortion200Hz";
    this.comboxHarmonicDistortion200Hz.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChangedHandler);
    // 
    // labelFrequency1250Hz
    // 
    resources.ApplyResources(this.labelFrequency1250Hz, "labelFrequency1250Hz");
    this.labelFrequency1250Hz.Name = "labelFrequency1250Hz";
    this.labelFrequency1250Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency3150Hz
    // 
    resources.ApplyResources(this.labelFrequency3150Hz, "labelFrequency3150Hz");
    this.labelFrequency3150Hz.Name = "labelFrequency3150Hz";
    this.labelFrequency3150Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency2500Hz
    // 
    resources.ApplyResources(this.labelFrequency2500Hz, "labelFrequency2500Hz");
    this.labelFrequency2500Hz.Name = "labelFrequency2500Hz";
    this.labelFrequency2500Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency2000Hz
    // 
    resources.ApplyResources(this.labelFrequency2000Hz, "labelFrequency2000Hz");
    this.labelFrequency2000Hz.Name = "labelFrequency2000Hz";
    this.labelFrequency2000Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency1600Hz
    // 
    resources.ApplyResources(this.labelFrequency1600Hz, "labelFrequency1600Hz");
    this.labelFrequency1600Hz.Name = "labelFrequency1600Hz";
    this.labelFrequency1600Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency1000Hz
    // 
    resources.ApplyResources(this.labelFrequency1000Hz, "labelFrequency1000Hz");
    this.labelFrequency1000Hz.Name = "labelFrequency1000Hz";
    this.labelFrequency1000Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency800Hz
    // 
    resources.ApplyResources(this.labelFrequency800Hz, "labelFrequency800Hz");
    this.labelFrequency800Hz.Name = "labelFrequency800Hz";
    this.labelFrequency800Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency630Hz
    // 
    resources.ApplyResources(this.labelFrequency630Hz, "labelFrequency630Hz");
    this.labelFrequency630Hz.Name = "labelFrequency630Hz";
    this.labelFrequency630Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency500Hz
    // 
    resources.ApplyResources(this.labelFrequency500Hz, "labelFrequency500Hz");
    this.labelFrequency500Hz.Name = "labelFrequency500Hz";
    this.labelFrequency500Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency400Hz
    // 
    resources.ApplyResources(this.labelFrequency400Hz, "labelFrequency400Hz");
    this.labelFrequency400Hz.Name = "labelFrequency400Hz";
    this.labelFrequency400Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency315Hz
    // 
    resources.ApplyResources(this.labelFrequency315Hz, "labelFrequency315Hz");
    this.labelFrequency315Hz.Name = "labelFrequency315Hz";
    this.labelFrequency315Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency250Hz
    // 
    resources.ApplyResources(this.labelFrequency250Hz, "labelFrequency250Hz");
    this.labelFrequency250Hz.Name = "labelFrequency250Hz";
    this.labelFrequency250Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // labelFrequency200Hz
    // 
    resources.ApplyResources(this.labelFrequency200Hz, "labelFrequency200Hz");
    this.labelFrequency200Hz.Name = "labelFrequency200Hz";
    this.labelFrequency200Hz.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
    // 
    // groupBoxToleranceLimits
    // 
    this.groupBoxToleranceLimits.CaptionFormat = ZenveNo.UI.Wrap.Firstbreak;
    this.groupBoxToleranceLimits.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
    this.groupBoxToleranceLimits.Controls.Add(this.buttonSetMeasLimits);
    this.groupBoxToleranceLimits.Controls.Add(this.checkBoxToleranceLimits);
    resources.ApplyResources(this.groupBoxToleranceLimits, "groupBoxToleranceLimits");
    this.groupBoxToleranceLimits.MinimumSize = new System.Drawing.Size(0, 0);
    this.groupBoxToleranceLimits.Name = "groupBoxToleranceLimits";
    this.groupBoxToleranceLimits.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Style1;
    this.groupBoxToleranceLimits.TabStop = false;
    // 
    // buttonSetMeasLimits
    // 
    resources.ApplyResources(this.buttonSetMeasLimits, "buttonSetMeasLimits");
    this.buttonSetMeasLimits.ImageTransparentColor = System.Drawing.Color.Empty;
    this.buttonSetMeasLimits.Name = "buttonSetMeasLimits";
    this.buttonSetMeasLimits.Click += new System.EventHandler(this.OnDBButtonClick);
    // 
    // checkBoxToleranceLimits
    // 
    resources.ApplyResources(this.checkBoxToleranceLimits, "checkBoxToleranceLimits");
    this.checkBoxToleranceLimits.ForeColor = System.Drawing.Color.White;
    this.checkBoxToleranceLimits.Image = null;
    this.checkBoxToleranceLimits.MinimumSize = new System.Drawing.Size(0, 0);
    this.checkBoxToleranceLimits.Name = "checkBoxToleranceLimits";
    this.checkBoxToleranceLimits.UseVisualStyleBackColor = true;
    this.checkBoxToleranceLimits.CheckedChanged += new System.EventHandler(this.OnMouseClick);
    // 
    // groupBoxTestSettings
    // 
    this.groupBoxTestSettings.CaptionFormat = ZenveNo.UI.Wrap.Firstbreak;
    this.groupBoxTestSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
    this.groupBoxTestSettings.Controls.Add(this.testButtonColorRight);
    this.groupBoxTestSettings.Controls.Add(this.batterySimulator);
    this.groupBoxTestSettings.Controls.Add(this.testButtonColorLeft);
    this.groupBoxTestSettings.Controls.Add(this.labelBatterySimulator);
    resources.ApplyResources(this.groupBoxTestSettings, "groupBoxTestSettings");
    this.groupBoxTestSettings.MinimumSize = new System.Drawing.Size(0, 0);
    this.groupBoxTestSettings.Name = "groupBoxTestSettings";
    this.groupBoxTestSettings.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Style1;
    this.groupBoxTestSettings.TabStop = false;
    // 
    // testButtonColorRight
    // 
    this.testButtonColorRight.BackColor = System.Drawing.Color.Lime;
    this.testButtonColorRight.Checkable = false;
    resources.ApplyResources(this.testButtonColorRight, "testButtonColorRight");
    this.testButtonColorRight.ForeColor = System.Drawing.Color.Black;
    this.testButtonColorRight.Name = "testButtonColorRight";
    this.testButtonColorRight.UseVisualStyleBackColor = true;
    this.testButtonColorRight.Click += new System.EventHandler(this.OnButtonColorRightClick);
    // 
    // batterySimulator
    // 
    this.batterySimulator.BackColor = System.Drawing.SystemColors.Control;
    this.batterySimulator.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
    resources.ApplyResources(this.batterySimulator, "batterySimulator");
    this.batterySimulator.FormattingEnabled = true;
    this.batterySimulator.Name = "batterySimulator";
    this.batterySimulator.SelectedIndexChanged += new System.EventHandler(this.OnBatterySimulatorChanged);
    // 
    // testButtonColorLeft
    // 
    this.testButtonColorLeft.BackColor = System.Drawing.Color.Lime;
    this.testButtonColorLeft.Checkable = false;
    resources.ApplyResources(this.testButtonColorLeft, "testButtonColorLeft");
    this.testButtonColorLeft.ForeColor = System.Drawing.Color.Black;
    this.testButtonColorLeft.Name = "testButtonColorLeft";
    this.testButtonColorLeft.UseVisualStyleBackColor = true;
    this.testButtonColorLeft.Click += new System.EventHandler(this.OnButtonColorLeftClick);
    // 
    // groupBoxInputSelection
    // 
    this.groupBoxInputSelection.CaptionFormat = ZenveNo.UI.Wrap.Firstbreak;
    this.groupBoxInputSelection.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
    this.groupBoxInputSelection.Controls.Add(this.radioButtonTmfs);
    this.groupBoxInputSelection.Controls.Add(this.radioButtonCoilInput);
    this.groupBoxInputSelection.Controls.Add(this.radioButtonSpeakerInput);
    resources.ApplyResources(this.groupBoxInputSelection, "groupBoxInputSelection");
    this.groupBoxInputSelection.MinimumSize = new System.Drawing.Size(0, 0);
    this.groupBoxInputSelection.Name = "groupBoxInputSelection";
    this.groupBoxInputSelection.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Style1;
    this.groupBoxInputSelection.TabStop = false;
    // 
    // radioButtonTmfs
    // 
    resources.ApplyResources(this.radioButtonTmfs, "radioButtonTmfs");
    this.radioButtonTmfs.ForeColor = System.Drawing.Color.White;
    this.radioButtonTmfs.Image = null;
    this.radioButtonTmfs.Name = "radioButtonTmfs";
    this.radioButtonTmfs.TabStop = true;
    this.radioButtonTmfs.UseVisualStyleBackColor = true;
    this.radioButtonTmfs.CheckedChanged += new System.EventHandler(this.OnFrequencyAnd2LevelsSettingsSelected);
    // 
    // radioButtonCoilInput
    // 
    resources.ApplyResources(this.radioButtonCoilInput, "radioButtonCoilInput");
    this.radioButtonCoilInput.ForeColor = System.Drawing.Color.White;
    this.radioButtonCoilInput.Image = null;
    this.radioButtonCoilInput.Name = "radioButtonCoilInput";
    this.radioButtonCoilInput.TabStop = true;
    this.radioButtonCoilInput.UseVisualStyleBackColor = true;
    this.radioButtonCoilInput.CheckedChanged += new System.EventHandler(this.OnFrequencyAnd4LevelsSettingsSelected);
    // 
    // radioButtonSpeakerInput
    // 
    resources.ApplyResources(this.radioButtonSpeakerInput, "radioButtonSpeakerInput");
    this.radioButtonSpeakerInput.ForeColor = System.Drawing.Color.White;
    this.radioButtonSpeakerInput.Image = null;
    this.radioButtonSpeakerInput.Name = "radioButtonSpeakerInput";
    this.radioButtonSpeakerInput.TabStop = true;
    this.radioButtonSpeakerInput.UseVisualStyleBackColor = true;
    this.radioButtonSpeakerInput.CheckedChanged += new System.EventHandler(this.OnFrequencyAnd5LevelsSettingsSelected);
    // 
    // menuGroupBoxSettings
    // 
    this.menuGroupBoxSettings.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.LeadingEllipsisFormat;
    this.menuGroupBoxSettings.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Style1;
    this.menuGroupBoxSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
    this.menuGroupBoxSettings.Controls.Add(this.groupBoxToleranceLimits);
    this.menuGroupBoxSettings.Controls.Add(this.groupBoxTestSettings);
    this.menuGroupBoxSettings.Controls.Add(this.groupBoxInputSelection);
    resources.ApplyResources(this.menuGroupBoxSettings, "menuGroupBoxSettings");
    this.menuGroupBoxSettings.ForeColor = System.Drawing.Color.White;
    this.menuGroupBoxSettings.HideControlsInCaption = false;
    this.menuGroupBoxSettings.Name = "menuGroupBoxSettings";
    this.menuGroupBoxSettings.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.OnMenuGroupBoxExpanded);
    this.menuGroupBoxSettings.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.OnMenuGroupBoxCollapsed);
    // 
    // SettingsHarmonicDistortionDialog
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.BackColor = System.Drawing.SystemColors.AppWorkspace;
    this.Controls.Add(this.groupBoxFrequecyList);
    this.Controls.Add(this.menuGroupBoxSettings);
    this.Controls.Add(this.textBoxTestName);
    this.Controls.Add(this.labelTestName);
    this.DoubleBuffered = true;
    resources.ApplyResources(this, "$this");
    this.Name = "SettingsHarmonicDistortionDialog";
    this.Load += new System.EventHandler(this.OnLoad);
    this.groupBoxFrequecyList.ResumeLayout(false);
    this.groupBoxFrequecyList.PerformLayout();
    this.groupBoxToleranceLimits.ResumeLayout(false);
    this.groupBoxToleranceLimits.PerformLayout();
    this.groupBoxTestSettings.ResumeLayout(false);
    this.groupBoxTestSettings.PerformLayout();
    this.groupBoxInputSelection.ResumeLayout(false);
    this.groupBoxInputSelection.PerformLayout();
    this.menuGroupBoxSettings.ResumeLayout(false);
    this.ResumeLayout(false);
    this.PerformLayout();
  }
  #endregion 
}
}
