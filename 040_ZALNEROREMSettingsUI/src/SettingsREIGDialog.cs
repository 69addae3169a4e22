/*
 * Lets the user edit one test setup in a WinForms user control. The constructor copies the setup's
 * fields into scroll bars, combo boxes, a level list and color buttons, and UpdateFromControls
 * writes them back into the same object when Save goes ahead. Most scroll bars hold indices into
 * OctaveFrequencyList, PreconditioningList or SweepDelayList, so each load, scroll and setter
 * converts an index into the value shown in the label next to it. User edits and the public
 * setters (except SoundFileName) go through OnControlValueChanged, which sets controlsAreModified_
 * and raises SettingsChangedEvent. The recording method combo box has two layouts, chosen by the
 * selected stimulus's recording type, and in the non-TFT layout the stored enum is one above the
 * combo index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO;
using ZALNERO.REM;

namespace ZALNERO.REM.SettingsUI
{
	/// <summary>
	/// The setup passed to the constructor is held for the control's lifetime. Edits stay in the
	/// controls until Save calls UpdateFromControls, which overwrites that object's fields.
	/// </summary>
	public class SettingsREIGDialog : UserControl
	{
		/// <summary>
		/// Raised with no arguments by OnControlValueChanged on each edit, and again by
		/// CloseButton_Click after a successful save. It is checked for null first, so having no
		/// subscriber is allowed.
		/// </summary>
		public event TestSetupChangeddelegate SettingsChangedEvent;

		/// <summary>
		/// Compared against the preconditioning scroll bar index, not a time. Below 37 the label
		/// uses the plain resource text with the list value. At 37 or above it uses the seconds
		/// text with the list value divided by factoryPreconConversionMilliSec.
		/// </summary>
		private const int factoryPreconLimitMilliSec = 37;
		private const int factoryPreconConversionMilliSec = 1000;
		/// <summary>
		/// Compared against the sweep delay scroll bar index, whose designer maximum is 108.
		/// Indices 100 to 108 take the seconds branch, which divides by
		/// sweepDelayConversionMilliSec and formats with one decimal.
		/// </summary>
		private const int sweepDelayLimitMilliSec = 100;
		/// <summary>
		/// This is a double, so the sweep delay division is done in floating point. For example, a
		/// list value of 2500 becomes 2.5 and is shown as "2.5".
		/// </summary>
		private const double sweepDelayConversionMilliSec = 1000d;

		/// <summary>
		/// The object this control reads from and writes to. The constructor casts the TestSetup
		/// argument to TestSetupCommon, so passing any other runtime type throws
		/// InvalidCastException.
		/// </summary>
		private ZALNERO.REM.SettingsData.TestSetupCommon testSetupREIG_;
		/// <summary>
		/// Set by OnControlValueChanged and cleared at the end of loading and on a "No" answer in
		/// Save. Save writes nothing while it is false.
		/// </summary>
		private bool controlsAreModified_;
		/// <summary>
		/// The recording method combo index last committed by the user. It stays -1 until the first
		/// commit and is passed to ShowRecordingScanningList when a Sweep stimulus is selected.
		/// </summary>
		private int previousSmallestAllowedStimulusLevelIndex;
		/// <summary>
		/// When true, the test name text box is made read-only at the end of loading, whether or
		/// not the setup already had a name.
		/// </summary>
		private bool tempWithoutRemark_;
		/// <summary>
		/// Read only in SettingsREIGDialog_Load. When false and the setup is not read-only, the
		/// advanced group is collapsed on load.
		/// </summary>
		private bool showAdvancedSettings_;
		private System.ComponentModel.IContainer components;

		#region Constructor


		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="testSetupCommon">TestSetup object</param>
		/// <param name="temp">True if the test name isn't allowed to change, else false</param>
		/// <param name="showAdvancedSettings">True to show the advanced settings expanded</param>
		public SettingsREIGDialog(ZALNERO.REM.SettingsData.TestSetup testSetupCommon, bool temp, bool showAdvancedSettings)
		{
			// The controls must exist before UpdateInitFromTestSetupOthes writes into them, so
			// this call comes first.
			InitializeComponent();

			previousSmallestAllowedStimulusLevelIndex = -1;

			showAdvancedSettings_ = true;
			showAdvancedSettings_ = showAdvancedSettings;

			tempWithoutRemark_ = temp;

			// Loading runs before any handler can subscribe, so the TextChanged and other
			// notifications raised while filling controls reach no subscriber. The flag they set
			// is cleared at the end of loading.
			this.testSetupREIG_ = (ZALNERO.REM.SettingsData.TestSetupCommon)testSetupCommon;
			UpdateInitFromTestSetupOthes();

			// This runs after loading, so the checkbox always ends unchecked whatever ViewAsGain
			// held. UpdateFromControls then writes false back into ViewAsGain.
			HideViewAsGainCheckBox();
		}

		#endregion


		#region Public methods


		/// <summary>
		/// Data validation.
		/// </summary>
		/// <returns>Error status. True if the data was valid, false if the data was invalid</returns>
		public bool ValidateData()
		{
			// Checks only that the test name is non-empty. On failure it shows an error box, moves
			// focus to the name box and returns false. Save repeats the same check itself.
			string caption = REM.SettingsUI.Properties.Resource.textCaption;

			if (testNameTextBox.Text.Length <= 0)
			{
				ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
					caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				testNameTextBox.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sets the start frequency value.
		/// </summary>
		public int StartFrequency
		{
			// The value is a scroll bar index, not a frequency. Setting Value outside the designer
			// range of 16 to 176 throws. Unlike the scroll handler, this setter does not keep
			// start below stop or snap to an octave step.
			set
			{
				//label update
				REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
				startFrequencyScrollBar.Value = value;
				startFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStartFrequency,
					freqlist.GetFrequency(startFrequencyScrollBar.Value));
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Sets the stop frequency value.
		/// </summary>
		public int StopFrequency
		{
			// Takes an index as StartFrequency does, with the same 16 to 176 range. It does not
			// check the index against the start frequency.
			set
			{
				// label update
				REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
				stopFrequencyScrollBar.Value = value;
				stopFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStopFrequency,
					freqlist.GetFrequency(stopFrequencyScrollBar.Value));
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Gets or sets the sound file name value.
		/// </summary>
		public string SoundFileName
		{
			get { return this.testSetupREIG_.SoundFileName; }
			// Writes directly into the setup object, bypassing the controls and the modified flag.
			// UpdateFromControls later overwrites it with stimulusCombobox.CustomSoundFile.
			set { this.testSetupREIG_.SoundFileName = value; }
		}

		/// <summary>
		/// Sets the StimulusType value.
		/// </summary>
		public REMCommon.StimulusType StimulusType
		{
			set
			{
				stimulusCombobox.SelectedStimulus = value;
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Sets the Preconditioning value.
		/// </summary>
		public int Preconditioning
		{
			set
			{
				// The label branch is chosen by the index after it is assigned to the scroll bar,
				// so index 36 shows the raw list value and 37 shows that value divided by 1000.
				REMCommon.PreconditioningList preconList = new REMCommon.PreconditioningList();
				preconditioningScrollBar.Value = value;
				if (preconditioningScrollBar.Value < ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconLimitMilliSec)
				{
					preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioning,
						preconList.GetPreconditioning(preconditioningScrollBar.Value));
				}
				else
				{
					preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioningSeconds,
						preconList.GetPreconditioning(preconditioningScrollBar.Value) / ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconConversionMilliSec);
				}
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Sets the SweepDelay value.
		/// </summary>
		public int SweepDelay
		{
			set
			{
				REMCommon.SweepDelayList sweepList = new REMCommon.SweepDelayList();
				sweepDelayScrollBar.Value = value;
				
				// The branch compares the incoming index, not the list value. Index 99 uses the
				// plain format, while index 100 divides the list value by 1000 and shows one
				// decimal.
				if (value < REM.SettingsUI.SettingsREIGDialog.sweepDelayLimitMilliSec)
				{
					delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelay,
						sweepList.GetSweepDelay(value));
				}
				else
				{
					double sweepDelay = sweepList.GetSweepDelay(value) / REM.SettingsUI.SettingsREIGDialog.sweepDelayConversionMilliSec;
					delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelaySeconds,
						sweepDelay.ToString("F1"));
				}
				OnControlValueChanged();
				// Repaints the control at once so the new label text shows before the next message
				// loop pass.
				Update();
			}
		}

		/// <summary>
		/// Sets the recordingMethodCombobox value.
		/// </summary>
		public REMCommon.RecordingMethod RecordingMethod
		{
			set
			{
				// The layout follows the currently selected stimulus, so set StimulusType before
				// this property. TFT rebuilds five entries with FFT at index 0 and selects
				// (int)value directly.
				if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.TFT)
				{
					this.recordingMethodCombobox.Items.Clear();

					this.recordingMethodCombobox.Items.Add(REMCommon.Properties.Resource.textFFT);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave3);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave6);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave12);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave24);

					this.recordingMethodCombobox.Enabled = true;
					// Selecting 0 first gives the combo a valid selection before the index taken
					// from the enum is applied.
					this.recordingMethodCombobox.SelectedIndex = 0;

					this.recordingMethodCombobox.SelectedIndex = (int)value;
				}
				else
				{
					// For non-TFT stimuli the combo index is the enum value minus one.
					// UpdateFromControls and the frequency scroll handlers add the one back.
					SettingsCommonDialog.ShowRecordingScanningList(this.recordingMethodCombobox, (int)value - 1);
				}
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Save data.
		/// </summary>
		/// <param name="askUser">True to ask user if settings is to be saved</param>
		/// <returns>False if validation fails, true in all other cases</returns>
		public bool Save(bool askUser)
		{
			// Returns true without touching the setup when nothing was modified. When askUser is
			// false the answer defaults to Yes, so the changes are written without a prompt.
			if (controlsAreModified_ == true)
			{
				string caption = REM.SettingsUI.Properties.Resource.textCaption;

				DialogResult answer = DialogResult.Yes;
				if (askUser)
					answer = ZenveNo.UI.MessageBox.Show(REM.SettingsUI.Properties.Resource.textSaveChanges, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (answer == DialogResult.Yes)
				{
					if (testNameTextBox.Text.Length <= 0)
					{
						ZenveNo.UI.MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty,
							caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						testNameTextBox.Focus();
						return false;
					}

					// Writes every control value into the setup. The modified flag is left set on
					// this path, so a later Save call writes again.
					UpdateFromControls();

					return true;
				}
				else if (answer == DialogResult.No)
				{
					// Discards nothing in the controls; it only clears the flag, so the setup
					// keeps its old values while the controls show the edits.
					controlsAreModified_ = false;
					return true;
				}
				else if (answer == DialogResult.Cancel)
				{
					return false;
				}
			}

			// Also reached for any dialog answer other than Yes, No or Cancel.
			return true;
		}


		#endregion


		#region Private methods

		/// <summary>
		/// Hides and unchecks the view as gain check box.
		/// </summary>
		private void HideViewAsGainCheckBox()
		{
			smoothingMethodCheckBox.Visible = false;
			smoothingMethodCheckBox.Checked = false;
		}

		/// <summary>
		/// Fills every control from the setup in a fixed order. The stimulus is set before the
		/// recording method because the combo layout depends on it, and the labels are recomputed
		/// after the branch. If the setup has no test name, only the name is defaulted (and written
		/// back into the setup), while levels, frequencies, colors and recording method keep their
		/// designer values. Measurement time, smoothing index and ViewAsGain are loaded in both
		/// cases.
		/// </summary>
		private void UpdateInitFromTestSetupOthes()
		{
			stimulusGroupBox.BackColor = Color.FromArgb(60, Colors.GreenDark);
			// The same highlight color is applied by CaptionLabel_Expanded and by the Load handler
			// when the advanced group stays open.
			if (testSetupREIG_.Readonly) displayedControlsLabel.BackColor = Color.FromArgb(120, Colors.GreenDark);

			REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
			REMCommon.PreconditioningList preconList = new REMCommon.PreconditioningList();
			REMCommon.SweepDelayList sweepList = new REMCommon.SweepDelayList();

			this.stimulusListView.Items.Clear();

			stimulusCombobox.Initialize();
			stimulusCombobox.TestType = testSetupREIG_.TestType;
			stimulusCombobox.CustomSoundFile = testSetupREIG_.SoundFileName;
			// Starts with the first entry selected. For a named setup this is replaced by the
			// stored stimulus and, for a custom sound, by the entry matching the sound file name.
			this.stimulusCombobox.SelectedIndex = 0;

			int count;
			if (testSetupREIG_.TestName == null || testSetupREIG_.TestName.Length <= 0)
				testNameTextBox.Text = testSetupREIG_.TestName = REM.SettingsUI.Properties.Resource.textInput_Output;
			else
			{
				testNameTextBox.Text = testSetupREIG_.TestName;
				if (tempWithoutRemark_)
					testNameTextBox.ReadOnly = true;
				stimulusCombobox.SelectedStimulus = testSetupREIG_.StimulusType;
				if (testSetupREIG_.StimulusType == REMCommon.StimulusType.CustomSound && testSetupREIG_.SoundFileName != null)
					this.stimulusCombobox.SelectedIndex = this.stimulusCombobox.FindString(testSetupREIG_.SoundFileName);

				// Requires at least one input level, since index 0 is read unconditionally. The
				// first level also becomes the scroll bar value, which throws if it is below the
				// designer minimum of 40.
				int initialLevelInt = this.testSetupREIG_.InputLevel[0];
				this.levelScrollBar.Value = initialLevelInt;
				// A single level is shown only through the scroll bar and leaves the list empty.
				// UpdateFromControls then saves the scroll bar value as the only level.
				if (this.testSetupREIG_.InputLevel.Count > 1)
				{
					for (count = 0; count < this.testSetupREIG_.InputLevel.Count; count++)
					{
						if (this.stimulusListView.Items.Count == 0)
						{
							this.stimulusListView.Items.Add(REM.SettingsUI.Properties.Resource.textPrimary + ": " + this.testSetupREIG_.InputLevel[count].ToString() + " " + REM.SettingsUI.Properties.Resource.textdB);
						}
						else
						{
							this.stimulusListView.Items.Add(((this.stimulusListView.Items.Count) + 1).ToString() + ": " + this.testSetupREIG_.InputLevel[count].ToString() + " " + REM.SettingsUI.Properties.Resource.textdB);
						}
						// The Tag holds the level as a string. UpdateFromControls parses it back
						// and RenumberLevels rebuilds the item text from it, so the tag, not the
						// displayed text, is the source of truth.
						this.stimulusListView.Items[count].Tag = this.testSetupREIG_.InputLevel[count].ToString();
					}
				}
				// The setup stores frequencies and the scroll bars store list indices, so each
				// value is converted through the matching list's lookup.
				startFrequencyScrollBar.Value = freqlist.GetIndexForFrequency(testSetupREIG_.StartFreq);
				stopFrequencyScrollBar.Value = freqlist.GetIndexForFrequency(testSetupREIG_.StopFreq);
				preconditioningScrollBar.Value = preconList.GetIndexForPreconditioning(testSetupREIG_.Preconditioning);
				continuousCheckBox.Checked = testSetupREIG_.Continuous;
				sweepDelayScrollBar.Value = sweepList.GetIndexForSweepDelay(testSetupREIG_.SweepDelay);
				// When continuous mode is off, the sweep delay bar is disabled. Toggling the box
				// later runs continuousCheckBox_CheckedChanged, which enables or disables both the
				// bar and its label.
				if (continuousCheckBox.Checked == false) this.sweepDelayScrollBar.Enabled = false;

				if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.TFT)
				{
					this.recordingMethodCombobox.Items.Clear();

					this.recordingMethodCombobox.Items.Add(REMCommon.Properties.Resource.textFFT);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave3);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave6);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave12);
					this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave24);

					this.recordingMethodCombobox.Enabled = true;
					this.recordingMethodCombobox.SelectedIndex = 0;

					this.recordingMethodCombobox.SelectedIndex = (int)testSetupREIG_.RecordingMethod;
				}
				else
				{
					SettingsCommonDialog.ShowRecordingScanningList(this.recordingMethodCombobox, (int)testSetupREIG_.RecordingMethod - 1);
				}
				showInstructionsCheckBox.Checked = this.testSetupREIG_.ShowInstructions;

				// Left and right are swapped on load: the left button shows ColorRight and the
				// right button shows ColorLeft. UpdateFromControls swaps them back, so the stored
				// values round-trip unchanged.
				this.colorLeftButton.BackColor = Color.FromArgb(testSetupREIG_.ColorRight);
				this.colorRightButton.BackColor = Color.FromArgb(testSetupREIG_.ColorLeft);
			}
			this.levelTitleLabel.Text = string.Format(REM.SettingsUI.Properties.Resource.textInputLevel, this.levelScrollBar.Value.ToString());
			startFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStartFrequency,
				freqlist.GetFrequency(startFrequencyScrollBar.Value));
			stopFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStopFrequency,
				freqlist.GetFrequency(stopFrequencyScrollBar.Value));
			if (preconditioningScrollBar.Value < ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconLimitMilliSec)
			{
				preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioning,
					preconList.GetPreconditioning(preconditioningScrollBar.Value));
			}
			else
			{
				preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioningSeconds,
					preconList.GetPreconditioning(preconditioningScrollBar.Value) / ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconConversionMilliSec);
			}
			if (sweepDelayScrollBar.Value < REM.SettingsUI.SettingsREIGDialog.sweepDelayLimitMilliSec)
			{
				delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelay,
					sweepList.GetSweepDelay(sweepDelayScrollBar.Value));
			}
			else
			{
				double sweepDelay = sweepList.GetSweepDelay(sweepDelayScrollBar.Value) / REM.SettingsUI.SettingsREIGDialog.sweepDelayConversionMilliSec;
				delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelaySeconds,
					sweepDelay.ToString("F1"));
			}
			// Measurement time
			measurementTimeScrollBar.Value = testSetupREIG_.MeasurementTime;
			measurementTimeLabel.Text = CreateMeasurementTimeString(testSetupREIG_.MeasurementTime);
			// Smoothing index
			smoothingIndexScrollBar.Value = testSetupREIG_.SmoothingIndex;
			if (smoothingIndexScrollBar.Value == 0)
			{
				smoothingIndexLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSmoothingIndex, REM.SettingsUI.Properties.Resource.textOff);
			}
			else
			{
				smoothingIndexLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSmoothingIndex, smoothingIndexScrollBar.Value.ToString());
			}
			smoothingMethodCheckBox.Checked = testSetupREIG_.ViewAsGain;
			// Filling the controls above can raise change notifications, for example the name
			// box's TextChanged. Clearing the flag last makes a freshly loaded control count as
			// unmodified.
			controlsAreModified_ = false;

			if (tempWithoutRemark_)
				this.testNameTextBox.ReadOnly = true;
		}

		/// <summary>
		/// Update TestSetupCommon object with values in controls e.g. when Save button is pushed.
		/// </summary>
		private void UpdateFromControls()
		{
			// Converts the controls back into stored units, the reverse of loading. List indices
			// become frequencies, preconditioning and sweep delay values, and the recording method
			// combo index gets its layout offset.
			REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
			REMCommon.PreconditioningList preconList = new REMCommon.PreconditioningList();
			REMCommon.SweepDelayList sweepList = new REMCommon.SweepDelayList();

			testSetupREIG_.TestName = this.testNameTextBox.Text;

			List<int> levelList = new List<int>();
			// When the list has items, the list replaces the scroll bar entirely, in list order,
			// with the first item as the primary level. For example, tags "70", "80" give
			// InputLevel [70, 80].
			if (this.stimulusListView.Items.Count > 0)
			{
				for (int count = 0; count < this.stimulusListView.Items.Count; count++)
				{
					// Throws FormatException if a tag is not an integer string. Every tag is
					// written from an int by the loading and add-level code.
					levelList.Add(int.Parse(this.stimulusListView.Items[count].Tag.ToString()));
				}
			}
			else
			{
				levelList.Add(this.levelScrollBar.Value);
			}
			testSetupREIG_.InputLevel = levelList;

			testSetupREIG_.StimulusType = this.stimulusCombobox.SelectedStimulus;
			// Taken from the stimulus combo, so a value set earlier through the SoundFileName
			// property is replaced here.
			testSetupREIG_.SoundFileName = this.stimulusCombobox.CustomSoundFile;

			testSetupREIG_.StartFreq = freqlist.GetFrequency(startFrequencyScrollBar.Value);
			testSetupREIG_.StopFreq = freqlist.GetFrequency(stopFrequencyScrollBar.Value);
			testSetupREIG_.Preconditioning = preconList.GetPreconditioning(preconditioningScrollBar.Value);
			testSetupREIG_.Continuous = this.continuousCheckBox.Checked;
			testSetupREIG_.SweepDelay = sweepList.GetSweepDelay(sweepDelayScrollBar.Value);
			if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.TFT)
			{
				testSetupREIG_.RecordingMethod = (REMCommon.RecordingMethod)this.recordingMethodCombobox.SelectedIndex;
			}
			else
			{
				// Non-TFT layouts start one enum value higher. For example, combo index 0 is saved
				// as enum value 1.
				testSetupREIG_.RecordingMethod = (REMCommon.RecordingMethod)this.recordingMethodCombobox.SelectedIndex + 1;
			}

			this.testSetupREIG_.ShowInstructions = showInstructionsCheckBox.Checked;

			testSetupREIG_.ColorLeft = colorRightButton.BackColor.ToArgb();
			testSetupREIG_.ColorRight = colorLeftButton.BackColor.ToArgb();

			// Smoothing index
			this.testSetupREIG_.SmoothingIndex = smoothingIndexScrollBar.Value;
			// Measurement time
			this.testSetupREIG_.MeasurementTime = measurementTimeScrollBar.Value;
			this.testSetupREIG_.ViewAsGain = smoothingMethodCheckBox.Checked;
		}

		/// <summary>
		/// Signals that the settings changed.
		/// </summary>
		private void OnControlValueChanged()
		{
			// The flag is set before the event is raised, so handlers that call Save see the
			// change.
			controlsAreModified_ = true;
			if (SettingsChangedEvent != null)
				SettingsChangedEvent();
		}

		/// <summary>
		/// Converting a value in seconds to a readable string e.g 1 min 30 s
		/// </summary>
		/// <param name="measurementTime">measurement time</param>
		/// <returns></returns>
		private string CreateMeasurementTimeString(int measurementTime)
		{
			// seconds -> "sec" or "s"
			string timeString;
			// Under 60 seconds, the value is shown as seconds. For example, 45 uses the seconds
			// format with "45".
			if (measurementTime < 60)
			{
				timeString = String.Format(REM.SettingsUI.Properties.Resource.textMeasurementTimeInSec, measurementTime.ToString());
			}
			// seconds -> "min sec" or "min s"
			else if (measurementTime < 60 * 5)
			{
				// From 60 to 299 seconds the leftover seconds are rounded to 0, 30 or the next
				// minute. For example, 100 gives 1 minute with a remainder of 40, which becomes 30
				// and shows both parts; 70 gives 1 minute; 110 has a remainder of 50 and becomes 2
				// minutes.
				int minutes = measurementTime / 60;
				int restMinsSec = measurementTime - (minutes * 60);
				int sec = 0;
				// no seconds
				if (restMinsSec < 15)
				{
					sec = 0;
				}
				else if (restMinsSec < 45)
				{
					sec = 30;
				}
				// no seconds, new min
				else
				{
					minutes++;
				}

				// A sec value of 0 covers both the under-15 remainder and the rolled-over minute,
				// and both use the minutes-only format.
				if (sec != 0)
				{
					timeString = String.Format(REM.SettingsUI.Properties.Resource.textMeasurementTimeMinSec, minutes.ToString(), sec.ToString());
				}
				else
				{
					timeString = String.Format(REM.SettingsUI.Properties.Resource.textMeasurementTimeInMin, minutes.ToString());
				}
			}
			else // >= 300 sec, no display of seconds
			{
				// At 300 seconds or more, the time rounds to the nearest minute with halves going
				// up. For example, 329 gives 5 minutes and 330 gives 6.
				int minutes = measurementTime / 60;
				int restMinsSec = measurementTime - (minutes * 60);
				if (restMinsSec >= 30)
				{
					minutes++;
				}
				timeString = String.Format(REM.SettingsUI.Properties.Resource.textMeasurementTimeInMin, minutes.ToString());
			}
			return timeString;
		}

		/// <summary>
		/// Controls visible changed
		/// </summary>
		/// <param name="e">event args</param>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
		}


		#endregion


		#region Event handlers


		/// <summary>
		/// Event handling - occurs when the input level scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void inputLevelScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// The label uses the scroll event's new value because the scroll bar's Value may not
			// have changed yet while the handler runs.
			this.levelTitleLabel.Text = string.Format(REM.SettingsUI.Properties.Resource.textInputLevel, e.NewValue.ToString());
			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Event handling - occurs when the start frequency scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void StartFreqScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// Minimum frequency interval
			if (e.NewValue >= stopFrequencyScrollBar.Value)
				e.NewValue = stopFrequencyScrollBar.Value - 1;
			REMCommon.RecordingMethod recordMeth;
			if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.TFT)
			{
				// Rebuilds the recording method from the combo index with the same offset that
				// UpdateFromControls uses. The offset depends on the stimulus's recording type.
				recordMeth = (REMCommon.RecordingMethod)(this.recordingMethodCombobox.SelectedIndex);
			}
			else
			{
				recordMeth = (REMCommon.RecordingMethod)(this.recordingMethodCombobox.SelectedIndex + 1);
			}

			REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
			// Snaps the chosen index to the nearest frequency index allowed by that method's
			// octave step. The result is written into both the scroll bar and e.NewValue so the
			// control does not move the thumb back to the raw position.
			int index = freqlist.GetNearestFrequencyIndex(freqlist.GetFrequency(e.NewValue), freqlist.GetOctavestep(recordMeth));

			startFrequencyScrollBar.Value = e.NewValue = index;

			startFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStartFrequency,
				freqlist.GetFrequency(startFrequencyScrollBar.Value));

			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Event handling - occurs when the stop frequency scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void StopFreqScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// Minimum frequency interval
			if (e.NewValue <= startFrequencyScrollBar.Value)
				e.NewValue = startFrequencyScrollBar.Value + 1;

			REMCommon.RecordingMethod recordMeth;
			if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.TFT)
			{
				recordMeth = (REMCommon.RecordingMethod)(this.recordingMethodCombobox.SelectedIndex);
			}
			else
			{
				recordMeth = (REMCommon.RecordingMethod)(this.recordingMethodCombobox.SelectedIndex + 1);
			}

			REMCommon.OctaveFrequencyList freqlist = new REMCommon.OctaveFrequencyList();
			int index = freqlist.GetNearestFrequencyIndex(freqlist.GetFrequency(e.NewValue), freqlist.GetOctavestep(recordMeth));
			stopFrequencyScrollBar.Value = e.NewValue = index;

			stopFrequencyLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textStopFrequency,
				freqlist.GetFrequency(stopFrequencyScrollBar.Value));

			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Close button event handling. Saves changes without asking the user.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Saves without prompting. Save(false) returns false only when the test name is empty,
			// and in that case no event is raised.
			if (Save(false) && this.SettingsChangedEvent != null)
				this.SettingsChangedEvent();
		}

		/// <summary>
		/// Event handling - occurs when the preconditioning scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void preconditioningScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			REMCommon.PreconditioningList preconList = new REMCommon.PreconditioningList();
			// Uses the same index threshold as the Preconditioning setter and the loading code, so
			// the label format switches at index 37 in all three places.
			if (e.NewValue < ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconLimitMilliSec)
			{
				preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioning,
					preconList.GetPreconditioning(e.NewValue));
			}
			else
			{
				preconditioningLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textPreconditioningSeconds,
					preconList.GetPreconditioning(e.NewValue) / ZALNERO.REM.SettingsUI.SettingsREIGDialog.factoryPreconConversionMilliSec);
			}
			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Event handling - occurs when the sweep delay scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void sweepDelayScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			REMCommon.SweepDelayList sweepList = new REMCommon.SweepDelayList();
			// Uses the same index threshold and one-decimal seconds formatting as the SweepDelay
			// setter.
			if (e.NewValue < REM.SettingsUI.SettingsREIGDialog.sweepDelayLimitMilliSec)
			{
				delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelay,
					sweepList.GetSweepDelay(e.NewValue));
			}
			else
			{
				double sweepDelay = sweepList.GetSweepDelay(e.NewValue) / REM.SettingsUI.SettingsREIGDialog.sweepDelayConversionMilliSec;
				delayLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSweepDelaySeconds,
					sweepDelay.ToString("F1"));
			}
			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Add level button event handling.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void buttonAddLevel_Click(object sender, EventArgs e)
		{
			// An empty list gets its first item labelled as the primary level. Later items are
			// numbered from the new count, so the second item shows "2:". The current scroll bar
			// value is stored in each item's Tag.
			if (this.stimulusListView.Items.Count == 0)
			{
				this.stimulusListView.Items.Add("Primary: " + this.levelScrollBar.Value.ToString() + " " + REM.SettingsUI.Properties.Resource.textdB);
				this.stimulusListView.Items[this.stimulusListView.Items.Count - 1].Tag = this.levelScrollBar.Value.ToString();
			}
			else
			{
				this.stimulusListView.Items.Add(((this.stimulusListView.Items.Count) + 1).ToString() + ": " + this.levelScrollBar.Value.ToString() + " " + REM.SettingsUI.Properties.Resource.textdB);
				this.stimulusListView.Items[this.stimulusListView.Items.Count - 1].Tag = this.levelScrollBar.Value.ToString();
			}
			OnControlValueChanged();
		}

		/// <summary>
		/// Delete level button event handling.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void buttonDeleteLevel_Click(object sender, EventArgs e)
		{
			// MultiSelect is off in the designer, so at most one item is removed. Renumbering runs
			// even when nothing was selected.
			if (this.stimulusListView.SelectedItems.Count > 0)
			{
				this.stimulusListView.SelectedItems[0].Remove();
			}
			RenumberLevels();
			OnControlValueChanged();
		}

		/// <summary>
		/// Updates the texts of the level list after a change.
		/// </summary>
		private void RenumberLevels()
		{
			// Rebuilds every item's text from its Tag so numbering stays contiguous after a
			// delete. For example, removing the second of three items turns the old "3:" item into
			// "2:", and removing the first makes the next one "Primary:".
			for (int count = 0; count < this.stimulusListView.Items.Count; count++)
			{
				if (count == 0)
				{
					this.stimulusListView.Items[count].Text = "Primary: " + this.stimulusListView.Items[count].Tag.ToString() + " " + REM.SettingsUI.Properties.Resource.textdB;
				}
				else
				{
					this.stimulusListView.Items[count].Text = (count + 1).ToString() + ": " + this.stimulusListView.Items[count].Tag.ToString() + " " + REM.SettingsUI.Properties.Resource.textdB;
				}
			}
		}

		/// <summary>
		/// Stimulus event handling
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void stimulusCombobox_Selected(object sender, EventArgs e)
		{
			// For a Sweep stimulus, the scanning list is rebuilt with the last index the user
			// committed (-1 if none). Any other type gets the Off/octave list with index 1
			// preselected.
			if (REMCommon.REMUtility.RecordingType(stimulusCombobox.SelectedStimulus) == REMCommon.RecordingType.Sweep)
			{
				// Initialize Recording method combobox
				SettingsCommonDialog.ShowRecordingScanningList(recordingMethodCombobox, previousSmallestAllowedStimulusLevelIndex);
				displayTypeLabel.Text = REMCommon.Properties.Resource.textResolution;
			}
			else
			{
				this.recordingMethodCombobox.Items.Clear();

				this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOff);
				this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave3);
				this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave6);
				this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave12);
				this.recordingMethodCombobox.Items.Add(ZALNERO.REM.SettingsUI.Properties.Resource.textOctave24);

				this.recordingMethodCombobox.SelectedIndex = 1;
				
				this.recordingMethodCombobox.Enabled = true;
				displayTypeLabel.Text = ZALNERO.REM.SettingsUI.Properties.Resource.textWeighted;
			}
			OnControlValueChanged();

		}

		/// <summary>
		/// Recording method event handling.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void recordmethodComboBox_Changed(object sender, EventArgs e)
		{
			// SelectionChangeCommitted fires only for user selection, so programmatic
			// SelectedIndex changes during loading or by setters do not update this index.
			previousSmallestAllowedStimulusLevelIndex = this.recordingMethodCombobox.SelectedIndex;

			OnControlValueChanged();
		}

		/// <summary>
		/// Color right button event handling.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void colorRightButton_Click(object sender, EventArgs e)
		{
			// The dialog starts on the button's current color. Cancelling leaves both the color
			// and the modified flag untouched.
			this.colorDialog1.Color = colorRightButton.BackColor;
			DialogResult result = this.colorDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				colorRightButton.BackColor = colorDialog1.Color;
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Color left button event handling.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void colorLeftButton_Click(object sender, EventArgs e)
		{
			this.colorDialog1.Color = colorLeftButton.BackColor;
			DialogResult result = this.colorDialog1.ShowDialog();
			if (result == DialogResult.OK)
			{
				colorLeftButton.BackColor = colorDialog1.Color;
				OnControlValueChanged();
			}
		}

		/// <summary>
		/// Event handling - generic event to signal that a control value has changed.
		/// </summary>
		/// <param name="sender">Object sending the event, not used</param>
		/// <param name="e">Event parameters, not used</param>
		private void OnControlValueChanged_Click(object sender, EventArgs e)
		{
			// Shared by the name box, several checkboxes and the stimulus combo, so each of them
			// marks the control modified and raises SettingsChangedEvent.
			OnControlValueChanged();
		}

		/// <summary>
		/// Event handling - occurs when the measurement time scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void measureTimeScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			measurementTimeLabel.Text = CreateMeasurementTimeString(e.NewValue);
			OnControlValueChanged();
			Update();
		}

		/// <summary>
		/// Event handling - occurs when the smoothing index scrollbar is scrolled.
		/// </summary>
		/// <param name="sender">Object sending the event</param>
		/// <param name="e">Event parameters</param>
		private void smoothingIndexScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			// A smoothing index of zero is shown as the Off text. Any other value from 1 to the
			// designer maximum of 10 is shown as its number.
			int si = e.NewValue;
			string indexText = si.ToString();
			if (si == 0) // zero -> off
			{
				indexText = REM.SettingsUI.Properties.Resource.textOff;
			}
			smoothingIndexLabel.Text = String.Format(REM.SettingsUI.Properties.Resource.textSmoothingIndex, indexText);
			OnControlValueChanged();
		}


		#endregion

		private void continuousCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Enables or disables the sweep delay bar and its label together, following the
			// continuous checkbox.
			delayLabel.Enabled = sweepDelayScrollBar.Enabled = continuousCheckBox.Checked;
		}

		#region Dialog menu group box handling

		/// <summary>
		/// CaptionLabel collapsed
		/// </summary>
		/// <param name="sender">Event sender</param>
		private void CaptionLabel_Collapsed(MenuGroupBox sender)
		{
			// Collapsed drops the highlight and Expanded restores the same color that loading and
			// Load apply.
			this.displayedControlsLabel.BackColor = Color.Transparent;
		}

		/// <summary>
		/// CaptionLabel expanded
		/// </summary>
		/// <param name="sender">Event sender</param>
		private void CaptionLabel_Expanded(MenuGroupBox sender)
		{
			this.displayedControlsLabel.BackColor = Color.FromArgb(120, Colors.GreenDark);
		}

		private void SettingsREIGDialog_Load(object sender, EventArgs e)
		{
			// A read-only setup keeps the group as laid out and skips both the collapse and the
			// highlight here. The highlight for that case is applied during loading.
			if (testSetupREIG_.Readonly) return;

			if (showAdvancedSettings_ == false)
			{
				// Collapsing raises the Collapsed event, which clears the highlight color.
				displayedControlsLabel.Collapse();
				return;
			}

			this.displayedControlsLabel.BackColor = Color.FromArgb(120, Colors.GreenDark);
		}

		#endregion

		private void preconditioningScrollBar_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer component container along with the control.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the code within this method
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsREIGDialog));
            this.testNameTextBox = new ZenveNo.UI.TextBox();
            this.testNameCaptionLabel = new ZenveNo.UI.Label();
            this.sweepGroupBox = new ZenveNo.UI.GroupBox();
            this.smoothingMethodCheckBox = new ZenveNo.UI.CheckBox();
            this.smoothingIndexScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.smoothingIndexLabel = new ZenveNo.UI.Label();
            this.showInstructionsCheckBox = new ZenveNo.UI.CheckBox();
            this.measurementTimeScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.measurementTimeLabel = new ZenveNo.UI.Label();
            this.delayLabel = new ZenveNo.UI.Label();
            this.sweepDelayScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.continuousCheckBox = new ZenveNo.UI.CheckBox();
            this.preconditioningScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.preconditioningLabel = new ZenveNo.UI.Label();
            this.startFrequencyScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.startFrequencyLabel = new ZenveNo.UI.Label();
            this.stopFrequencyScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.stopFrequencyLabel = new ZenveNo.UI.Label();
            this.stimulusLabel = new ZenveNo.UI.Label();
            this.levelTitleLabel = new ZenveNo.UI.Label();
            this.levelScrollBar = new ZenveNo.UI.SetupScrollBar();
            this.groupBox1 = new ZenveNo.UI.GroupBox();
            this.displayTypeLabel = new ZenveNo.UI.Label();
            this.recordingMethodCombobox = new ZenveNo.UI.ComboBox();
            this.displayTypeGroupBox = new ZenveNo.UI.GroupBox();
            this.stimulusListView = new ZenveNo.UI.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteLevel = new ZenveNo.UI.Button();
            this.buttonAddLevel = new ZenveNo.UI.Button();
            this.colorGroupBox = new ZenveNo.UI.GroupBox();
            this.colorLeftButton = new ZenveNo.UI.TestButton();
            this.colorRightButton = new ZenveNo.UI.TestButton();
            this.colorLeftButton2 = new ZenveNo.UI.TestButton();
            this.colorRightButton2 = new ZenveNo.UI.TestButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.remarkToolTip = new ZenveNo.UI.ToolTip();
            this.stimulusGroupBox = new ZenveNo.UI.Panel();
            this.stimulusCombobox = new ZALNERO.REM.SettingsUI.StimulusList();
            this.displayedControlsLabel = new ZenveNo.UI.MenuGroupBox();
            this.sweepGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.displayTypeGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            this.stimulusGroupBox.SuspendLayout();
            this.displayedControlsLabel.SuspendLayout();
            this.SuspendLayout(); 
            // 
            // testNameTextBox
            // 
            this.testNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.testNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.testNameTextBox, "testNameTextBox");
            this.testNameTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.testNameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.testNameTextBox.Name = "testNameTextBox";
            this.testNameTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.testNameTextBox.TextChanged += new System.EventHandler(this.OnControlValueChanged_Click);
            // 
            // testNameCaptionLabel
            // 
            resources.ApplyResources(this.testNameCaptionLabel, "testNameCaptionLabel");
            this.testNameCaptionLabel.Name = "testNameCaptionLabel";
            this.testNameCaptionLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.testNameCaptionLabel.Trim = false;
            // 
            // sweepGroupBox
            // 
            this.sweepGroupBox.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.sweepGroupBox.Controls.Add(this.smoothingMethodCheckBox);
            this.sweepGroupBox.Controls.Add(this.smoothingIndexScrollBar);
            this.sweepGroupBox.Controls.Add(this.smoothingIndexLabel);
            this.sweepGroupBox.Controls.Add(this.showInstructionsCheckBox);
            this.sweepGroupBox.Controls.Add(this.measurementTimeScrollBar);
            this.sweepGroupBox.Controls.Add(this.measurementTimeLabel);
            this.sweepGroupBox.Controls.Add(this.delayLabel);
            this.sweepGroupBox.Controls.Add(this.sweepDelayScrollBar);
            this.sweepGroupBox.Controls.Add(this.continuousCheckBox);
            this.sweepGroupBox.Controls.Add(this.preconditioningScrollBar);
            this.sweepGroupBox.Controls.Add(this.preconditioningLabel);
            this.sweepGroupBox.Controls.Add(this.startFrequencyScrollBar);
            this.sweepGroupBox.Controls.Add(this.startFrequencyLabel);
            this.sweepGroupBox.Controls.Add(this.stopFrequencyScrollBar);
            this.sweepGroupBox.Controls.Add(this.stopFrequencyLabel);            
            resources.ApplyResources(this.sweepGroupBox, "sweepGroupBox");
            this.sweepGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.sweepGroupBox.Name = "displayedControlsLabel";
            this.sweepGroupBox.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Window;
            this.sweepGroupBox.TabStop = false;
            // 
            // smoothingMethodCheckBox
            // 
            resources.ApplyResources(this.smoothingMethodCheckBox, "smoothingMethodCheckBox");
            this.smoothingMethodCheckBox.ForeColor = System.Drawing.Color.White;
            this.smoothingMethodCheckBox.Name = "smoothingMethodCheckBox";
            this.smoothingMethodCheckBox.UseVisualStyleBackColor = true;
            this.smoothingMethodCheckBox.Click += new System.EventHandler(this.OnControlValueChanged_Click);
            // 
            // smoothingIndexScrollBar
            // 
            this.smoothingIndexScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.smoothingIndexScrollBar, "smoothingIndexScrollBar");
            this.smoothingIndexScrollBar.ForeColor = System.Drawing.Color.White;
            this.smoothingIndexScrollBar.LargeChange = 1;
            this.smoothingIndexScrollBar.Maximum = 10;
            this.smoothingIndexScrollBar.Name = "smoothingIndexScrollBar";
            this.smoothingIndexScrollBar.TabStop = true;
            this.smoothingIndexScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.smoothingIndexScrollBar_Scroll);
            // 
            // smoothingIndexLabel
            // 
            resources.ApplyResources(this.smoothingIndexLabel, "smoothingIndexLabel");
            this.smoothingIndexLabel.Name = "smoothingIndexLabel";
            this.smoothingIndexLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.smoothingIndexLabel.Trim = false;
            // 
            // showInstructionsCheckBox
            // 
            resources.ApplyResources(this.showInstructionsCheckBox, "showInstructionsCheckBox");
            this.showInstructionsCheckBox.ForeColor = System.Drawing.Color.White;
            this.showInstructionsCheckBox.Name = "showInstructionsCheckBox";
            this.showInstructionsCheckBox.UseVisualStyleBackColor = true;
            this.showInstructionsCheckBox.Click += new System.EventHandler(this.OnControlValueChanged_Click);
            // 
            // measurementTimeScrollBar
            // 
            this.measurementTimeScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.measurementTimeScrollBar, "measurementTimeScrollBar");
            this.measurementTimeScrollBar.ForeColor = System.Drawing.Color.White;
            this.measurementTimeScrollBar.LargeChange = 5;
            this.measurementTimeScrollBar.Maximum = 1200;
            this.measurementTimeScrollBar.Minimum = 1;
            this.measurementTimeScrollBar.Name = "measurementTimeScrollBar";
            this.measurementTimeScrollBar.TabStop = true;
            this.measurementTimeScrollBar.Value = 10;
            this.measurementTimeScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.measureTimeScrollBar_Scroll);
            // 
            // measurementTimeLabel
            // 
            resources.ApplyResources(this.measurementTimeLabel, "measurementTimeLabel");
            this.measurementTimeLabel.Name = "measurementTimeLabel";
            this.measurementTimeLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.measurementTimeLabel.Trim = false;
            // 
            // delayLabel
            // 
            resources.ApplyResources(this.delayLabel, "delayLabel");
            this.delayLabel.Name = "delayLabel";
            this.delayLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.delayLabel.Trim = false;
            // 
            // sweepDelayScrollBar
            // 
            this.sweepDelayScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.sweepDelayScrollBar, "sweepDelayScrollBar");
            this.sweepDelayScrollBar.ForeColor = System.Drawing.Color.White;
            this.sweepDelayScrollBar.Maximum = 108;
            this.sweepDelayScrollBar.Name = "sweepDelayScrollBar";
            this.sweepDelayScrollBar.TabStop = true;
            this.sweepDelayScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sweepDelayScrollBar_Scroll);
            // 
            // continuousCheckBox
            // 
            resources.ApplyResources(this.continuousCheckBox, "continuousCheckBox");
            this.continuousCheckBox.ForeColor = System.Drawing.Color.White;
            this.continuousCheckBox.Name = "continuousCheckBox";
            this.continuousCheckBox.UseVisualStyleBackColor = true;
            this.continuousCheckBox.CheckedChanged += new System.EventHandler(this.continuousCheckBox_CheckedChanged);
            this.continuousCheckBox.Click += new System.EventHandler(this.OnControlValueChanged_Click);
            // 
            // preconditioningScrollBar
            // 
            this.preconditioningScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.preconditioningScrollBar, "preconditioningScrollBar");
            this.preconditioningScrollBar.ForeColor = System.Drawing.Color.White;
            this.preconditioningScrollBar.Maximum = 129;
            this.preconditioningScrollBar.Name = "preconditioningScrollBar";
            this.preconditioningScrollBar.TabStop = true;
            this.preconditioningScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.preconditioningScrollBar_Scroll);
            this.preconditioningScrollBar.Click += new System.EventHandler(this.preconditioningScrollBar_Click);
            // 
            // preconditioningLabel
            // 
            resources.ApplyResources(this.preconditioningLabel, "preconditioningLabel");
            this.preconditioningLabel.Name = "preconditioningLabel";
            this.preconditioningLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.preconditioningLabel.Trim = false;
            // 
            // startFrequencyScrollBar
            // 
            this.startFrequencyScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.startFrequencyScrollBar, "startFrequencyScrollBar");
            this.startFrequencyScrollBar.ForeColor = System.Drawing.Color.White;
            this.startFrequencyScrollBar.LargeChange = 1;
            this.startFrequencyScrollBar.Maximum = 176;
            this.startFrequencyScrollBar.Minimum = 16;
            this.startFrequencyScrollBar.Name = "startFrequencyScrollBar";
            this.startFrequencyScrollBar.TabStop = true;
            this.startFrequencyScrollBar.Value = 16;
            this.startFrequencyScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.StartFreqScrollBar_Scroll);
            // 
            // startFrequencyLabel
            // 
            resources.ApplyResources(this.startFrequencyLabel, "startFrequencyLabel");
            this.startFrequencyLabel.Name = "startFrequencyLabel";
            this.startFrequencyLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.startFrequencyLabel.Trim = false;
            // 
            // stopFrequencyScrollBar
            // 
            this.stopFrequencyScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stopFrequencyScrollBar, "stopFrequencyScrollBar");
            this.stopFrequencyScrollBar.ForeColor = System.Drawing.Color.White;
            this.stopFrequencyScrollBar.LargeChange = 1;
            this.stopFrequencyScrollBar.Maximum = 176;
            this.stopFrequencyScrollBar.Minimum = 16;
            this.stopFrequencyScrollBar.Name = "stopFrequencyScrollBar";
            this.stopFrequencyScrollBar.TabStop = true;
            this.stopFrequencyScrollBar.Value = 176;
            this.stopFrequencyScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.StopFreqScrollBar_Scroll);
            // 
            // stopFrequencyLabel
            // 
            resources.ApplyResources(this.stopFrequencyLabel, "stopFrequencyLabel");
            this.stopFrequencyLabel.Name = "stopFrequencyLabel";
            this.stopFrequencyLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.stopFrequencyLabel.Trim = false;
            // 
            // stimulusLabel
            // 
            resources.ApplyResources(this.stimulusLabel, "stimulusLabel");
            this.stimulusLabel.Name = "stimulusLabel";
            this.stimulusLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.stimulusLabel.Trim = false;
            // 
            // levelTitleLabel
            // 
            resources.ApplyResources(this.levelTitleLabel, "levelTitleLabel");
            this.levelTitleLabel.Name = "levelTitleLabel";
            this.levelTitleLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.levelTitleLabel.Trim = false;
            // 
            // levelScrollBar
            // 
            this.levelScrollBar.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.levelScrollBar, "levelScrollBar");
            this.levelScrollBar.ForeColor = System.Drawing.Color.White;
            this.levelScrollBar.LargeChange = 5;
            this.levelScrollBar.Minimum = 40;
            this.levelScrollBar.Name = "levelScrollBar";
            this.levelScrollBar.TabStop = true;
            this.levelScrollBar.Value = 70;
            this.levelScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.inputLevelScrollBar_Scroll);
            // 
            // groupBox1
            // 
            this.groupBox1.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBox1.Controls.Add(this.displayTypeLabel);
            this.groupBox1.Controls.Add(this.recordingMethodCombobox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Window;
            this.groupBox1.TabStop = false;
            // 
            // displayTypeLabel
            // 
            resources.ApplyResources(this.displayTypeLabel, "displayTypeLabel");
            this.displayTypeLabel.Name = "displayTypeLabel";
            this.displayTypeLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.displayTypeLabel.Trim = false;
            // 
            // recordingMethodCombobox
            // 
            this.recordingMethodCombobox.BackColor = System.Drawing.SystemColors.Control;
            this.recordingMethodCombobox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.recordingMethodCombobox, "recordingMethodCombobox");
            this.recordingMethodCombobox.FormattingEnabled = true;
            this.recordingMethodCombobox.Name = "recordingMethodCombobox";
            this.recordingMethodCombobox.SelectionChangeCommitted += new System.EventHandler(this.recordmethodComboBox_Changed);
            // 
            // displayTypeGroupBox
            // 
            resources.ApplyResources(this.displayTypeGroupBox, "displayTypeGroupBox");
            this.displayTypeGroupBox.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.displayTypeGroupBox.Controls.Add(this.stimulusListView);
            this.displayTypeGroupBox.Controls.Add(this.buttonDeleteLevel);
            this.displayTypeGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.displayTypeGroupBox.Controls.Add(this.buttonAddLevel);
            this.displayTypeGroupBox.Name = "displayTypeGroupBox";
            this.displayTypeGroupBox.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Window;
            this.displayTypeGroupBox.TabStop = false;
            // 
            // stimulusListView
            // 
            this.stimulusListView.AllowColumnReorder = true;
            resources.ApplyResources(this.stimulusListView, "stimulusListView");
            this.stimulusListView.AutoArrange = false;
            this.stimulusListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.stimulusListView.FullRowSelect = true;
            this.stimulusListView.HideSelection = false;
            this.stimulusListView.MultiSelect = false;
            this.stimulusListView.Name = "stimulusListView";
            this.stimulusListView.ShowGroups = false;
            this.stimulusListView.UseCompatibleStateImageBehavior = false;
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // buttonDeleteLevel
            // 
            this.buttonDeleteLevel.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonDeleteLevel, "buttonDeleteLevel");
            this.buttonDeleteLevel.Name = "buttonDeleteLevel";
            this.remarkToolTip.SetToolTip(this.buttonDeleteLevel, resources.GetString("buttonDeleteLevel.ToolTip"));
            this.buttonDeleteLevel.Click += new System.EventHandler(this.buttonDeleteLevel_Click);
            // 
            // buttonAddLevel
            // 
            this.buttonAddLevel.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonAddLevel, "buttonAddLevel");
            this.buttonAddLevel.Name = "buttonAddLevel";
            this.remarkToolTip.SetToolTip(this.buttonAddLevel, resources.GetString("buttonAddLevel.ToolTip"));
            this.buttonAddLevel.Click += new System.EventHandler(this.buttonAddLevel_Click);
            // 
            // colorGroupBox
            // 
            resources.ApplyResources(this.colorGroupBox, "colorGroupBox");
            this.colorGroupBox.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.colorGroupBox.Controls.Add(this.colorLeftButton);
            this.colorGroupBox.Controls.Add(this.colorRightButton);
            this.colorGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Window;
            this.colorGroupBox.TabStop = false;
            // 
            // colorLeftButton
            // 
            this.colorLeftButton.BackColor = System.Drawing.Color.Red;
            this.colorLeftButton.Checkable = false;
            resources.ApplyResources(this.colorLeftButton, "colorLeftButton");
            this.colorLeftButton.ForeColor = System.Drawing.Color.Black;
            this.colorLeftButton.Name = "colorLeftButton";
            this.colorLeftButton.UseVisualStyleBackColor = false;
            this.colorLeftButton.Click += new System.EventHandler(this.colorLeftButton_Click);
            // 
            // colorRightButton
            // 
            this.colorRightButton.BackColor = System.Drawing.Color.Blue;
            this.colorRightButton.Checkable = false;
            resources.ApplyResources(this.colorRightButton, "colorRightButton");
            this.colorRightButton.ForeColor = System.Drawing.Color.Black;
            this.colorRightButton.Name = "colorRightButton";
            this.colorRightButton.UseVisualStyleBackColor = false;
            this.colorRightButton.Click += new System.EventHandler(this.colorRightButton_Click);
            // 
            // colorLeftButton2
            // 
            this.colorLeftButton2.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.colorLeftButton2, "colorLeftButton2");
            this.colorLeftButton2.ForeColor = System.Drawing.Color.Black;
            this.colorLeftButton2.Name = "colorLeftButton2";
            this.colorLeftButton2.UseVisualStyleBackColor = false;
            // 
            // colorRightButton2
            // 
            this.colorRightButton2.BackColor = System.Drawing.Color.Red;
            this.colorRightButton2.Checkable = false;
            resources.ApplyResources(this.colorRightButton2, "colorRightButton2");
            this.colorRightButton2.ForeColor = System.Drawing.Color.Black;
            this.colorRightButton2.Name = "colorRightButton2";
            this.colorRightButton2.UseVisualStyleBackColor = false;
            // 
            // remarkToolTip
            // 
            this.remarkToolTip.BackColor = System.Drawing.Color.Transparent;
            this.remarkToolTip.OwnerDraw = true;
            // 
            // stimulusGroupBox
            // 
            this.stimulusGroupBox.Controls.Add(this.levelTitleLabel);
            this.stimulusGroupBox.Controls.Add(this.levelScrollBar);
            this.stimulusGroupBox.Controls.Add(this.stimulusLabel);
            this.stimulusGroupBox.Controls.Add(this.stimulusCombobox);
            resources.ApplyResources(this.stimulusGroupBox, "stimulusGroupBox");
            this.stimulusGroupBox.Name = "stimulusGroupBox";
            this.stimulusGroupBox.RoundCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // stimulusCombobox
            // 
            this.stimulusCombobox.BackColor = System.Drawing.SystemColors.Control;
            this.stimulusCombobox.CustomSoundFile = "";
            this.stimulusCombobox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.stimulusCombobox, "stimulusCombobox");
            this.stimulusCombobox.FormattingEnabled = true;
            this.stimulusCombobox.Name = "stimulusCombobox";
            this.stimulusCombobox.SelectedStimulus = REMCommon.StimulusType.CustomSound;
            this.stimulusCombobox.SelectionChangeCommitted += new System.EventHandler(this.OnControlValueChanged_Click);
            // 
            // displayedControlsLabel
            // 
            resources.ApplyResources(this.displayedControlsLabel, "displayedControlsLabel");
            this.displayedControlsLabel.CaptionAlignment = System.Drawing.StringAlignment.Center;
            this.displayedControlsLabel.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.NoWrap;
            this.displayedControlsLabel.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.IASP;
            this.displayedControlsLabel.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.displayedControlsLabel.Controls.Add(this.sweepGroupBox);
            this.displayedControlsLabel.Controls.Add(this.groupBox1);
            this.displayedControlsLabel.Controls.Add(this.colorGroupBox);
            this.displayedControlsLabel.Controls.Add(this.displayTypeGroupBox);
            this.displayedControlsLabel.ForeColor = System.Drawing.Color.White;
            this.displayedControlsLabel.HideControlsInCaption = false;
            this.displayedControlsLabel.Name = "displayedControlsLabel";
            this.displayedControlsLabel.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.CaptionLabel_Collapsed);
            this.displayedControlsLabel.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.CaptionLabel_Expanded);
            // 
            // SettingsREIGDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Maroon;
            this.Controls.Add(this.displayedControlsLabel);
            this.Controls.Add(this.stimulusGroupBox);
            this.Controls.Add(this.testNameTextBox);
            this.Controls.Add(this.testNameCaptionLabel);
            this.DoubleBuffered = true;
            this.Name = "SettingsREIGDialog";
            resources.ApplyResources(this, "$this");           
            this.Load += new System.EventHandler(this.SettingsREIGDialog_Load);
            this.sweepGroupBox.ResumeLayout(false);
            this.sweepGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.displayTypeGroupBox.ResumeLayout(false);
            this.colorGroupBox.ResumeLayout(false);
            this.stimulusGroupBox.ResumeLayout(false);
            this.stimulusGroupBox.PerformLayout();
            this.displayedControlsLabel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		private ZenveNo.UI.TextBox testNameTextBox;
		private ZenveNo.UI.Label testNameCaptionLabel;
		private ZenveNo.UI.GroupBox sweepGroupBox;
		private ZenveNo.UI.Label delayLabel;
		private ZenveNo.UI.SetupScrollBar sweepDelayScrollBar;
		private ZenveNo.UI.CheckBox continuousCheckBox;
		private ZenveNo.UI.SetupScrollBar preconditioningScrollBar;
	    private ZenveNo.UI.Label preconditioningLabel;
		private ZenveNo.UI.SetupScrollBar startFrequencyScrollBar;
	    private ZenveNo.UI.Label startFrequencyLabel;
		private ZenveNo.UI.SetupScrollBar stopFrequencyScrollBar;
	    private ZenveNo.UI.Label stopFrequencyLabel;
	    private ZenveNo.UI.Label smoothingIndexLabel;
		private ZenveNo.UI.SetupScrollBar smoothingIndexScrollBar;
		private ZenveNo.UI.Label levelTitleLabel;
		private ZenveNo.UI.SetupScrollBar levelScrollBar;
		private ZenveNo.UI.GroupBox groupBox1;
		private ZenveNo.UI.Label displayTypeLabel;
		private ZenveNo.UI.ComboBox recordingMethodCombobox;
		private ZenveNo.UI.Label stimulusLabel;
		private ZenveNo.UI.GroupBox displayTypeGroupBox;
		private ZenveNo.UI.Button buttonDeleteLevel;
		private ZenveNo.UI.Button buttonAddLevel;
		/// <summary>
		/// Each item's Tag holds one input level as a string; the first item is the primary level.
		/// </summary>
		private ZenveNo.UI.ListView stimulusListView;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private ZenveNo.UI.GroupBox colorGroupBox;
		/// <summary>
		/// Shows the setup's ColorRight, and colorRightButton shows ColorLeft; UpdateFromControls
		/// writes them back crossed the same way.
		/// </summary>
		private ZenveNo.UI.TestButton colorLeftButton;
		private ZenveNo.UI.TestButton colorRightButton;
		private ZenveNo.UI.TestButton colorLeftButton2;
		private ZenveNo.UI.TestButton colorRightButton2;
		private System.Windows.Forms.ColorDialog colorDialog1;
	    /// <summary>
	    /// Supplies the selected stimulus and custom sound file. Its recording type decides the
	    /// layout and index offset of recordingMethodCombobox.
	    /// </summary>
	    private StimulusList stimulusCombobox;
		private ZenveNo.UI.ToolTip remarkToolTip;
        #region REIG new Controls

        /// <summary>
        /// Holds the measurement time in seconds directly, not an index;
        /// CreateMeasurementTimeString turns it into label text.
        /// </summary>
        private ZenveNo.UI.SetupScrollBar measurementTimeScrollBar;
		private ZenveNo.UI.Label measurementTimeLabel;
		private ZenveNo.UI.CheckBox showInstructionsCheckBox;
        private ZenveNo.UI.CheckBox smoothingMethodCheckBox;
        private ZenveNo.UI.Panel stimulusGroupBox;
        /// <summary>
        /// The collapsible group holding the sweep, recording method, level list and color groups.
        /// The Load handler and the Collapsed and Expanded events change its background color.
        /// </summary>
        private ZenveNo.UI.MenuGroupBox displayedControlsLabel;
		#endregion


		#endregion
	}
}
