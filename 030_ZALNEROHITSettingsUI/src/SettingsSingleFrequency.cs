/*
 * Edits a single-frequency test setup in a Windows Forms user control. The second constructor
 * casts the given setup, fills the stimulus and battery lists, and copies the setup's values into
 * the controls. After that, every edit handler calls OnSettingsChangedEvent, which marks the
 * control dirty and notifies subscribers of SettingsChangedEvent. Nothing is written back until
 * Save, which may ask the user and then calls FillSetup to copy the control values into the same
 * setup object. A read-only setup disables the editors, and the Load handler either collapses or
 * tints the advanced settings box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI.Properties;

namespace ZALNERO.HIT.SettingsUI
{
	public class SettingsSingleFrequency : UserControl
	{
		/// <summary>
		/// Backing delegate for SettingsChangedEvent; it is null while nobody subscribes.
		/// </summary>
		private TestSetupChangedDelegate SettingsChanged;
		/// <summary>
		/// Every edit notification sets this flag, Save checks it, and a No answer in Save clears
		/// it.
		/// </summary>
		private bool changesMade;
		/// <summary>
		/// The caller's setup object, which FillSetup writes in place; it stays null after the
		/// parameterless constructor.
		/// </summary>
		private TestSetupSingleFrequency setup;
		private bool showAdvancedSettings;
		private IContainer components;
		private ZenveNo.UI.GroupBox groupBoxSetup;
		private MenuGroupBox groupBoxSettings;
		private ZenveNo.UI.Panel panelSingleFrequency;
		private ZenveNo.UI.Label labelTestName;
		private ZenveNo.UI.TextBox textTestName;
		private ZenveNo.UI.Label labelOutputLevel;
		private OctaveScrollBar comboBoxStartFrequencyIndex;
		private ZenveNo.UI.Label labelInputLevel;
		private ZenveNo.UI.Label labelStartFrequency;
		private SetupScrollBar scrollBarSpeechLevel;
		private ZenveNo.UI.GroupBox groupBoxHandSetSetup;
		private BatterySimulatorList comboBoxBatterySimulation;
		private ZenveNo.UI.Label labelHandSetColor;
		private TestButton colorBoardRight;
		private TestButton colorBoardLeft;
		private System.Windows.Forms.ColorDialog ColorDialog;
		private StimulusList stimulusList;
		private ZenveNo.UI.CheckBox ContinuousCheckBox;

		public event TestSetupChangedDelegate SettingsChangedEvent
		{
			// Subscribes without a lock. It reads the delegate, builds the combined list and swaps
			// it in only if the field still holds what was read; if another thread changed it in
			// between, CompareExchange returns the newer value and the loop retries from that.
			add
			{
				var current = this.SettingsChanged;
				while (true)
				{
					var previous = current;
					var combined = (TestSetupChangedDelegate) Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.SettingsChanged, combined, previous);
					if ((object) current == (object) previous)
						break;
				}
			}
			// Same retry loop as add, but it removes the handler; removing a handler that is not
			// subscribed leaves the list unchanged.
			remove
			{
				var current = this.SettingsChanged;
				while (true)
				{
					var previous = current;
					var combined = (TestSetupChangedDelegate) Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange(ref this.SettingsChanged, combined, previous);
					if ((object) current == (object) previous)
						break;
				}
			}
		}

		/// <summary>
		/// Leaves setup null, so InitializeSettingsControl, FillSetup and a Save with pending
		/// changes need the other constructor.
		/// </summary>
		public SettingsSingleFrequency()
		{
			this.showAdvancedSettings = true;
			this.InitializeComponent();
		}

		public SettingsSingleFrequency(TestSetup setup, bool showAdvancedSettings)
		{
			this.showAdvancedSettings = true;
			this.showAdvancedSettings = showAdvancedSettings;
			this.InitializeComponent();
			// Order matters here: the controls must exist before the lists are prepared, TestType
			// must be set before PopulateStimulusList, and both lists must be filled before
			// InitializeSettingsControl selects items in them.
			stimulusList.Initialize();
			// Throws InvalidCastException if the setup is not a TestSetupSingleFrequency.
			this.setup = (TestSetupSingleFrequency)setup;
			stimulusList.TestType = this.setup.TestType;
			stimulusList.PopulateStimulusList();
			comboBoxBatterySimulation.InitializeList();
			this.InitializeSettingsControl();
			switch (this.setup.ProtocolType)
			{
				case ProtocolType.FrequencyUp:
					this.ConvertProtocolTypeToSuprathreshold();
					break;
				case ProtocolType.FrequencyDown:
					this.ConvertProtocolTypeToThresholdWithTone();
					break;
				case ProtocolType.BekesyTracheal:
					this.ConvertProtocolTypeToThresholdWithTrachealBoneConduction();
					break;
				case ProtocolType.BekesyTracheal2:
					this.ConvertProtocolTypeToThresholdWithTrachealBoneConduction2();
					break;
			}
			// Runs last, so the controls already show the stored values when they are disabled.
			if (this.setup.Readonly)
			{
				this.SetReadonly();
			}
		}

		//****************************************************
		// Methods
		//****************************************************

		private void ConvertProtocolTypeToSuprathreshold()
		{
		}
		private void ConvertProtocolTypeToThresholdWithTone()
		{
		}
		private void ConvertProtocolTypeToThresholdWithTrachealBoneConduction()
		{
		}
		private void ConvertProtocolTypeToThresholdWithTrachealBoneConduction2()
		{
		}
		/// <summary>
		/// Disables only the editable controls; the labels and the collapsible group box keep their
		/// state.
		/// </summary>
		private void SetReadonly()
		{
			this.textTestName.Enabled = false;
			this.colorBoardRight.Enabled = false;
			this.colorBoardLeft.Enabled = false;
			this.stimulusList.Enabled = false;
			this.comboBoxBatterySimulation.Enabled = false;
			this.scrollBarSpeechLevel.Enabled = false;
			this.comboBoxStartFrequencyIndex.Enabled = false;
			this.ContinuousCheckBox.Enabled = false;
		}

		private void InitializeSettingsControl()
		{
			this.textTestName.Text = setup.TestName;
			this.scrollBarSpeechLevel.Value = setup.InputLevel;
			this.labelInputLevel.Text = string.Format(Resource.textInputLevel, scrollBarSpeechLevel.Value);
			// The slider holds an index, not a frequency. The stored frequency is turned into an
			// index here and back into a frequency by GetFrequency in FillSetup, so the saved
			// value is what the list gives for that index.
			this.comboBoxStartFrequencyIndex.Value = OctaveFrequencyList.GetIndexForFrequency(setup.StartFrequency);
			this.labelStartFrequency.Text = string.Format(Resource.textStartFrequency, OctaveFrequencyList.GetFrequency(comboBoxStartFrequencyIndex.Value));
			this.colorBoardRight.BackColor = Color.FromArgb(setup.ColorRight);
			this.colorBoardLeft.BackColor = Color.FromArgb(setup.ColorLeft);
			// Needs at least one entry in BatterySimulator; only the first entry is shown, and
			// FillSetup writes back exactly one.
			this.comboBoxBatterySimulation.SelectedItem = setup.BatterySimulator[0];
			this.stimulusList.SelectedStimulus = setup.StimulusType;
			this.ContinuousCheckBox.Checked = setup.Continuous;
		}

		private void speechLevelNumericInput_ValueChangedEvent(object sender, ScrollEventArgs e)
		{
			this.labelInputLevel.Text = string.Format(Resource.textInputLevel, scrollBarSpeechLevel.Value);
			this.OnSettingsChangedEvent();
			// Update repaints the label at once, so the new text shows while the slider is still
			// moving.
			this.labelInputLevel.Update();
		}

		private void comboHertz_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.labelStartFrequency.Text = string.Format(Resource.textStartFrequency, OctaveFrequencyList.GetFrequency(comboBoxStartFrequencyIndex.Value));
			OnSettingsChangedEvent();
			labelStartFrequency.Update();
		}

		/// <summary>
		/// All edit handlers come through here; the delegate takes no arguments, so subscribers
		/// learn only that something changed.
		/// </summary>
		private void OnSettingsChangedEvent()
		{
			this.changesMade = true;
			if (SettingsChanged != null)
				this.SettingsChanged();
		}

		/// <summary>
		/// Saves the changes to the setup, optionally asking the user first.
		/// </summary>
		/// <param name="askUser"> Whether the user is asked before saving.</param>
		/// <returns> Operation result. False if saving was cancelled or the test name is empty, true otherwise.</returns>
		public bool Save(bool askUser)
		{
			// With no pending changes it returns true at once, and nothing is asked or written.
			if (this.changesMade)
			{
				// Yes is the default, so askUser false saves directly. Example: with askUser false
				// and the name "A", FillSetup runs and true is returned; with an empty name an
				// error box shows, focus moves to the name box and false is returned.
				DialogResult saveSetupResult = DialogResult.Yes;
				if (askUser)
				{
					saveSetupResult = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				}
				if (saveSetupResult == DialogResult.Yes)
				{
					if (this.textTestName.Text.Length > 0)
					{
						this.FillSetup();
						return true;
					}
					else
					{
						ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textTestNameIsEmpty, Resource.textCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.textTestName.Focus();
						return false;
					}
				}
				else if (saveSetupResult == DialogResult.No)
				{
					// Discarding clears the flag but leaves the controls showing the unsaved
					// values.
					this.changesMade = false;
					return true;
				}
				else if (saveSetupResult == DialogResult.Cancel)
				{
					return false;
				}
			}
			// Also reached if the dialog returns a result other than Yes, No or Cancel.
			return true;
		}

		/// <summary>
		/// Saves data from GUI to setup.
		/// </summary>
		private void FillSetup()
		{
			setup.TestName = this.textTestName.Text;
			setup.InputLevel = this.scrollBarSpeechLevel.Value;
			setup.StartFrequency = OctaveFrequencyList.GetFrequency(this.comboBoxStartFrequencyIndex.Value);
			// Colors are stored as ARGB integers, the same form InitializeSettingsControl reads
			// back with Color.FromArgb.
			setup.ColorRight = colorBoardRight.BackColor.ToArgb();
			setup.ColorLeft = colorBoardLeft.BackColor.ToArgb();
			// Replaces the whole list with the single selected simulator.
			this.setup.BatterySimulator.Clear();
			this.setup.BatterySimulator.Add(comboBoxBatterySimulation.BatterySimulator);
			// A stored stimulus that the list does not offer (the default Scan_Stim_Noise) is kept
			// while nothing is selected.
			if (this.stimulusList.SelectedItem != null)
				setup.StimulusType = this.stimulusList.SelectedStimulus;
			setup.Continuous = this.ContinuousCheckBox.Checked;
		}

		private void buttonRightColorSelect_Click(object sender, EventArgs e)
		{
			// The dialog opens on the current color; Cancel leaves both the color and the dirty
			// flag untouched.
			this.ColorDialog.Color = colorBoardRight.BackColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				colorBoardRight.BackColor = ColorDialog.Color;
				OnSettingsChangedEvent();
			}
		}

		private void buttonLeftColorSelect_Click(object sender, EventArgs e)
		{
			this.ColorDialog.Color = colorBoardLeft.BackColor;
			if (ColorDialog.ShowDialog() == DialogResult.OK)
			{
				colorBoardLeft.BackColor = ColorDialog.Color;
				OnSettingsChangedEvent();
			}
		}

		private void ContinuousCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.OnSettingsChangedEvent();
		}

		/// <summary>
		/// Returns true in every case; the only input check, for an empty test name, is in Save.
		/// </summary>
		public bool ValidateData()
		{
			return true;
		}

		private void textSettingName_TextChanged(object sender, EventArgs e)
		{
			OnSettingsChangedEvent();
		}

		/// <summary>
		/// InitializeComponent wires this handler to the stimulus list's SelectedIndexChanged.
		/// </summary>
		private void comboBatterySimulation_SelectedIndexChanged(object sender, EventArgs e)
		{
			OnSettingsChangedEvent();
		}

		/// <summary>
		/// InitializeComponent wires this handler to the battery simulator list's
		/// SelectedIndexChanged.
		/// </summary>
		private void comboTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.OnSettingsChangedEvent();
		}
		/// <summary>
		/// Handles the octave slider's PositionChanged event.
		/// </summary>
		private void trackBarStartFrequency_Scroll(object sender, ScrollEventArgs e)
		{
			this.labelStartFrequency.Text = string.Format(Resource.textStartFrequency, OctaveFrequencyList.GetFrequency(comboBoxStartFrequencyIndex.Value));
			this.OnSettingsChangedEvent();
			this.labelStartFrequency.Update();
		}

		/// <summary>
		/// Set position of the collapsible panel at startup.
		/// </summary>
		private void testSetupGroupBox_Load(object sender, EventArgs e)
		{
			// 0x78 is an alpha of 120 out of 255, which gives a translucent tint; the Expanded
			// handler applies the same color and Collapsed clears it.
			if (!this.showAdvancedSettings)
			{
				this.groupBoxSettings.Collapse();
			}
			else
			{
				this.groupBoxSettings.BackColor = Color.FromArgb(0x78, Colors.GreenDark);
			}
		}

		private void groupBox_Collapsed(Object sender)
		{
			this.groupBoxSettings.BackColor = Color.Transparent;
		}

		private void groupBox_Expanded(Object sender)
		{
			this.groupBoxSettings.BackColor = Color.FromArgb(0x78, Colors.GreenDark);
		}

		/// <summary>
		/// The components container also owns the battery simulator list, which was constructed
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: the speech level slider spans 40 to 90 and starts at 70, the octave
		/// slider spans indices 16 to 176 and starts at 96, and each editor is wired to a handler
		/// that raises the change notification. The second constructor then replaces these starting
		/// values with the setup's values.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::ZALNERO.HIT.SettingsUI.SettingsSingleFrequency));
            this.groupBoxSetup = new ZenveNo.UI.GroupBox();
            this.ContinuousCheckBox = new ZenveNo.UI.CheckBox();
            this.labelStartFrequency = new ZenveNo.UI.Label();
            this.scrollBarSpeechLevel = new ZenveNo.UI.SetupScrollBar();
            this.labelOutputLevel = new ZenveNo.UI.Label();
            this.labelInputLevel = new ZenveNo.UI.Label();
            this.labelTestName = new ZenveNo.UI.Label();
            this.textTestName = new ZenveNo.UI.TextBox();
            this.groupBoxHandSetSetup = new ZenveNo.UI.GroupBox();
            this.colorBoardRight = new ZenveNo.UI.TestButton();
            this.colorBoardLeft = new ZenveNo.UI.TestButton();
            this.labelHandSetColor = new ZenveNo.UI.Label();
            this.ColorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBoxSettings = new ZenveNo.UI.MenuGroupBox();
            this.panelSingleFrequency = new ZenveNo.UI.Panel();
            this.stimulusList = new StimulusList();
            this.comboBoxStartFrequencyIndex = new OctaveScrollBar();
            this.comboBoxBatterySimulation = new BatterySimulatorList(this.components);
            this.groupBoxSetup.SuspendLayout();
            this.groupBoxHandSetSetup.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.panelSingleFrequency.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSetup
            // 
            this.groupBoxSetup.CaptionFormat = ZenveNo.UI.Wrap.FirstWord;
            this.groupBoxSetup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxSetup.Controls.Add(this.ContinuousCheckBox);
            this.groupBoxSetup.Controls.Add(this.comboBoxStartFrequencyIndex);
            this.groupBoxSetup.Controls.Add(this.labelStartFrequency);
            resources.ApplyResources(this.groupBoxSetup, "groupBoxSetup");
            this.groupBoxSetup.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxSetup.Name = "groupBoxSetup";
            this.groupBoxSetup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.PaintGradientBackground;
            this.groupBoxSetup.TabStop = false;
            // 
            // ContinuousCheckBox
            // 
            resources.ApplyResources(this.ContinuousCheckBox, "ContinuousCheckBox");
            this.ContinuousCheckBox.ForeColor = System.Drawing.Color.White;
            this.ContinuousCheckBox.Image = null;
            this.ContinuousCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.ContinuousCheckBox.Name = "ContinuousCheckBox";
            this.ContinuousCheckBox.UseVisualStyleBackColor = true;
            this.ContinuousCheckBox.CheckedChanged += new System.EventHandler(this.ContinuousCheckBox_CheckedChanged);
            // 
            // labelStartFrequency
            // 
            resources.ApplyResources(this.labelStartFrequency, "labelStartFrequency");
            this.labelStartFrequency.Name = "labelStartFrequency";
            this.labelStartFrequency.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // scrollBarSpeechLevel
            // 
            this.scrollBarSpeechLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.scrollBarSpeechLevel, "scrollBarSpeechLevel");
            this.scrollBarSpeechLevel.ForeColor = System.Drawing.Color.White;
            this.scrollBarSpeechLevel.Maximum = 90;
            this.scrollBarSpeechLevel.Minimum = 40;
            this.scrollBarSpeechLevel.Name = "scrollBarSpeechLevel";
            this.scrollBarSpeechLevel.TabStop = true;
            this.scrollBarSpeechLevel.Value = 70;
            this.scrollBarSpeechLevel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.speechLevelNumericInput_ValueChangedEvent);
            // 
            // labelOutputLevel
            // 
            resources.ApplyResources(this.labelOutputLevel, "labelOutputLevel");
            this.labelOutputLevel.Name = "labelOutputLevel";
            this.labelOutputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInputLevel
            // 
            resources.ApplyResources(this.labelInputLevel, "labelInputLevel");
            this.labelInputLevel.Name = "labelInputLevel";
            this.labelInputLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTestName
            // 
            resources.ApplyResources(this.labelTestName, "labelTestName");
            this.labelTestName.Name = "labelTestName";
            this.labelTestName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textTestName
            // 
            this.textTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textTestName, "textTestName");
            this.textTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textTestName.Name = "textTestName";
            this.textTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textTestName.TextChanged += new System.EventHandler(this.textSettingName_TextChanged);
            // 
            // groupBoxHandSetSetup
            // 
            this.groupBoxHandSetSetup.CaptionFormat = ZenveNo.UI.Wrap.FirstWord;
            this.groupBoxHandSetSetup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxHandSetSetup.Controls.Add(this.colorBoardRight);
            this.groupBoxHandSetSetup.Controls.Add(this.colorBoardLeft);
            this.groupBoxHandSetSetup.Controls.Add(this.comboBoxBatterySimulation);
            this.groupBoxHandSetSetup.Controls.Add(this.labelHandSetColor);
            resources.ApplyResources(this.groupBoxHandSetSetup, "groupBoxHandSetSetup");
            this.groupBoxHandSetSetup.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxHandSetSetup.Name = "groupBoxHandSetSetup";
            this.groupBoxHandSetSetup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.PaintGradientBackground;
            this.groupBoxHandSetSetup.TabStop = false;
            // 
            // colorBoardRight
            // 
            this.colorBoardRight.Checkable = false;
            this.colorBoardRight.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.colorBoardRight, "colorBoardRight");
            this.colorBoardRight.Name = "colorBoardRight";
            this.colorBoardRight.UseVisualStyleBackColor = true;
            this.colorBoardRight.Click += new System.EventHandler(this.buttonRightColorSelect_Click);
            // 
            // colorBoardLeft
            // 
            this.colorBoardLeft.BackColor = System.Drawing.Color.Tomato;
            this.colorBoardLeft.Checkable = false;
            this.colorBoardLeft.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.colorBoardLeft, "colorBoardLeft");
            this.colorBoardLeft.Name = "colorBoardLeft";
            this.colorBoardLeft.UseVisualStyleBackColor = true;
            this.colorBoardLeft.Click += new System.EventHandler(this.buttonLeftColorSelect_Click);
            // 
            // labelHandSetColor
            // 
            resources.ApplyResources(this.labelHandSetColor, "labelHandSetColor");
            this.labelHandSetColor.Name = "labelHandSetColor";
            this.labelHandSetColor.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.CaptionAlignment = System.Drawing.StringAlignment.Center;
            this.groupBoxSettings.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.SecondWordOnNewLine;
            this.groupBoxSettings.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Tongue;
            this.groupBoxSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxSettings.Controls.Add(this.groupBoxSetup);
            this.groupBoxSettings.Controls.Add(this.groupBoxHandSetSetup);
            this.groupBoxSettings.ForeColor = System.Drawing.Color.White;
            this.groupBoxSettings.HideControlsInCaption = false;
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Expanded += new ZenveNo.UI.MenuGroupBox.ExpandedHandler(this.groupBox_Expanded);
            this.groupBoxSettings.Collapsed += new ZenveNo.UI.MenuGroupBox.CollapsedHandler(this.groupBox_Collapsed);
            // 
            // panelSingleFrequency
            // 
            this.panelSingleFrequency.Controls.Add(this.labelInputLevel);
            this.panelSingleFrequency.Controls.Add(this.stimulusList);
            this.panelSingleFrequency.Controls.Add(this.scrollBarSpeechLevel);
            this.panelSingleFrequency.Controls.Add(this.labelOutputLevel);
            resources.ApplyResources(this.panelSingleFrequency, "panelSingleFrequency");
            this.panelSingleFrequency.Name = "panelSingleFrequency";
            // 
            // stimulusList
            // 
            this.stimulusList.BackColor = System.Drawing.SystemColors.Control;
            this.stimulusList.CustomSoundFile = "";
            this.stimulusList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.stimulusList.EnableCustomSoundFile = false;
            resources.ApplyResources(this.stimulusList, "stimulusList");
            this.stimulusList.FormattingEnabled = true;
            this.stimulusList.Name = "stimulusList";
            this.stimulusList.SelectedStimulus = ZALNERO.HIT.HITCommon.StimulusType.Undefined;
            this.stimulusList.TestType = ZALNERO.HIT.HITCommon.HITTestTypes.Audiometry;
            this.stimulusList.SelectedIndexChanged += new System.EventHandler(this.comboBatterySimulation_SelectedIndexChanged);
            // 
            // comboBoxStartFrequencyIndex
            // 
            this.comboBoxStartFrequencyIndex.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.comboBoxStartFrequencyIndex, "comboBoxStartFrequencyIndex");
            this.comboBoxStartFrequencyIndex.ForeColor = System.Drawing.Color.White;
            this.comboBoxStartFrequencyIndex.Label = null;
            this.comboBoxStartFrequencyIndex.MaxAllowedValue = 10000000;
            this.comboBoxStartFrequencyIndex.Maximum = 176;
            this.comboBoxStartFrequencyIndex.MinAllowedValue = -10000000;
            this.comboBoxStartFrequencyIndex.Minimum = 16;
            this.comboBoxStartFrequencyIndex.Name = "comboBoxStartFrequencyIndex";
            this.comboBoxStartFrequencyIndex.OctaveStep = ZALNERO.HIT.HITCommon.OctaveFrequencyList.OctaveStep.Octave1;
            this.comboBoxStartFrequencyIndex.StartFrequency = 100;
            this.comboBoxStartFrequencyIndex.StartIndex = 16;
            this.comboBoxStartFrequencyIndex.StopFrequency = 10000;
            this.comboBoxStartFrequencyIndex.StopIndex = 176;
            this.comboBoxStartFrequencyIndex.TabStop = true;
            this.comboBoxStartFrequencyIndex.TextVisible = false;
            this.comboBoxStartFrequencyIndex.Value = 96;
            this.comboBoxStartFrequencyIndex.PositionChanged += new System.Windows.Forms.ScrollEventHandler(this.trackBarStartFrequency_Scroll);
            // 
            // comboBoxBatterySimulation
            // 
            this.comboBoxBatterySimulation.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxBatterySimulation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxBatterySimulation, "comboBoxBatterySimulation");
            this.comboBoxBatterySimulation.FormattingEnabled = true;
            this.comboBoxBatterySimulation.Name = "comboBoxBatterySimulation";
            this.comboBoxBatterySimulation.SelectedIndexChanged += new System.EventHandler(this.comboTarget_SelectedIndexChanged);
            // 
            // SettingsSingleFrequency
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panelSingleFrequency);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.textTestName);
            this.Controls.Add(this.labelTestName);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SettingsSingleFrequency";
            this.Load += new System.EventHandler(this.testSetupGroupBox_Load);
            this.groupBoxSetup.ResumeLayout(false);
            this.groupBoxSetup.PerformLayout();
            this.groupBoxHandSetSetup.ResumeLayout(false);
            this.groupBoxHandSetSetup.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.panelSingleFrequency.ResumeLayout(false);
            this.panelSingleFrequency.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
