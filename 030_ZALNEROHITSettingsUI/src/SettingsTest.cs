/*
 * Hosts an editor for a list of test setups, with one list item per test on the left and, on the
 * right, a settings control chosen by the test's type. The list constructors build the items first
 * and then one control per test in the same order, so test i, item i and control i share an index.
 * Selecting an item shows its control in the group box. Controls report edits through
 * SettingsCommonDialogChanged, which enables Apply. Apply, OK and a Yes on the closing prompt run
 * ValidateData, which validates and saves each control in turn, and then raise
 * SettingsChangedEvent.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI
{
	/// <summary>
	/// Test settings form.
	/// </summary>
	public class SettingsTest: GradientForm
	{

		#region

		/// <summary>
		/// Display label per test type, filled once by FillTestTypes; list items built from tests
		/// store the label in Tag, and a type absent here makes that lookup throw.
		/// </summary>
		private Dictionary<HITTestTypes, string> testTypes;

        /// <summary>
        /// Set when any child control reports an edit and cleared by a successful Apply; while it
        /// is set and the form closes without OK, HandleFormClosing asks whether to save.
        /// </summary>
        private bool isChangesMade = false;

        /// <summary>
        /// Tests being edited; the list constructors replace this with the caller's list itself,
        /// not a copy, so both sides see the same list.
        /// </summary>
        List<TestSetup> testSetups = new List<TestSetup>();

        /// <summary>
        /// One settings control per test, at the same index as its test and list item; ValidateData
        /// and the selection handler look controls up by that index.
        /// </summary>
        List<UserControl> settingsControls = new List<UserControl>();

        /// <summary>
        /// Control currently shown in the group box; it is hidden on deselection and is the target
        /// of ShowDialog(curve).
        /// </summary>
        UserControl selectedControl = null;

        /// <summary>
        /// Test whose item is selected at start; its type decides which control type
        /// ShowDialog(curve) casts selectedControl to.
        /// </summary>
        TestSetup defaultTest;

        /// <summary>
        /// Passed to most settings controls when they are created, so it must be final before
        /// ShowSettingsDialog runs.
        /// </summary>
        bool showAdvancedSettings = true;
        /// <summary>
        /// The event for notitfying when setting are chnaged.
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// Designer container; it owns testImageList and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Button okCommandButton;
        private ZenveNo.UI.Button cancelCommandButton;
        private ZenveNo.UI.Button applyCommandButton;
        private ZenveNo.UI.MenuGroupBox controlGroupBox;
        private ZenveNo.UI.TableLayoutPanel mainTableLayoutPanel;
        private ZenveNo.UI.MenuGroupBox listGroupBox;
        /// <summary>
        /// Single-selection list of tests; its ItemSelectionChanged event decides which settings
        /// control is shown.
        /// </summary>
        private ZenveNo.UI.ListView mainListControl;
        private ColumnHeader testColumnHeader;
        /// <summary>
        /// Icons for list items; items built from tests all use index 0.
        /// </summary>
        private ImageList testImageList;

		#endregion

		#region

		/// <summary>
		/// Constructor.
		/// </summary>
        public SettingsTest()
        {
            // Builds an empty form with no tests; defaultTest stays null, so ShowDialog(curve)
            // needs one of the list constructors instead.
            InitializeComponent();
            testTypes = new Dictionary<HITTestTypes, string>();
            testSetups = new List<TestSetup>();
            settingsControls = new List<UserControl>();
            showAdvancedSettings = true;
            SetupForm();
            FillTestTypes();
        }
        /// <summary>
        /// Setup form.
        /// </summary>
        void SetupForm()
        {            
            // Replaces the texts the designer applied from resources with localized strings, so
            // this must run after InitializeComponent.
            this.Text = Properties.Resource.textTestSettings;
            applyCommandButton.Text = Properties.Resource.textApply;
            cancelCommandButton.Text = Properties.Resource.textCancel;
            okCommandButton.Text = Properties.Resource.textOk;
        }
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="testSetup"> List of new tests.</param>
        /// <param name="defaultTest"> Default test setup.</param>
        public SettingsTest(List<TestSetup> testSetup, TestSetup defaultTest)
        {           
            // InitializeComponent must come first because SetupForm and the list code use the
            // controls it creates.
            InitializeComponent();
			testTypes = new Dictionary<HITTestTypes, string>();
			testSetups = new List<TestSetup>();
			settingsControls = new List<UserControl>();
            showAdvancedSettings = true;
            // Read before any control is built, since each control receives the flag when it is
            // created.
            showAdvancedSettings = SettingsData.GeneralSettings.Instance.GetShowAdvancedSettings();
            SetupForm();
            // Labels must exist before ListViewItemsCopy looks them up by test type.
            FillTestTypes();
            testSetups = testSetup;
            this.defaultTest = defaultTest;

            // Creates one item per test, named after the test, in list order.
            ListViewItemsCopy(testSetup, defaultTest);

            // i counts position; j ends at the index of the last test equal to defaultTest by ==,
            // or stays 0 when none matches, so the first item is then picked. Example: tests [A,
            // B, C] with default B gives j = 1.
            int i = 0, j = 0;
            foreach (TestSetup test in testSetups)
            {
                ShowSettingsDialog(test);
                if (test == defaultTest)
                {
                   j = i;                                     
                }
                i++;
            }

            // With no tests there is no item to select, and selectedControl stays null.
            if (testSetups.Count > 0)
            {
              mainListControl.Items[j].Selected = true;
              mainListControl.Items[j].Focused = true;
              // Recorded directly so ShowDialog(curve) finds the default test's control before the
              // form has been shown.
              selectedControl = settingsControls[j];
            }

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="itemCollection">List of new tests.</param>
        /// <param name="testSetup">List of new tests.</param>
        /// <param name="defaultTest">Default test setup.</param>
        public SettingsTest(System.Windows.Forms.ListView.ListViewItemCollection itemCollection, List<TestSetup> testSetup, TestSetup defaultTest)
        {
            // Works like the list constructor, but item text, tag and icon are cloned from another
            // list view's items; that collection must line up one to one with testSetup, or
            // indexing Items[j] and Items[i] later throws or hits the wrong test.
            InitializeComponent();
            testTypes = new Dictionary<HITTestTypes, string>();
            testSetups = new List<TestSetup>();
            settingsControls = new List<UserControl>();
            showAdvancedSettings = true;
            selectedControl = null;
            showAdvancedSettings = SettingsData.GeneralSettings.Instance.GetShowAdvancedSettings();
            SetupForm();
            FillTestTypes();
            testSetups = testSetup;
            this.defaultTest = defaultTest;

            // Cloned items replace any items already present.
            ListViewItemsCopy(itemCollection);

            int i = 0, j = 0;
            foreach (TestSetup test in testSetups)
            {
                ShowSettingsDialog(test);
                if (test == defaultTest)
                {
                    j = i;
                }
                i++;
            }

            if (testSetups.Count > 0)
            {
                mainListControl.Items[j].Selected = true;
                mainListControl.Items[j].Focused = true;
                selectedControl = settingsControls[j];
            }
        }
		/// <summary>
		/// Validates data.
		/// </summary>
		/// <returns>True if data ok.</returns>
		bool ValidateData()
		{

			// Walks the tests in order, validating each control and saving it at once, so tests
			// before a failing one stay saved when false is returned.
			for (int i = 0; i < testSetups.Count; i++)
			{
				// The cast for each type matches the control type ShowSettingsDialog created for
				// it; changing one switch needs the same change in the other, or the cast throws
				// InvalidCastException.
				switch (testSetups[i].TestType)
				{
                    // Undefined tests have a plain placeholder control and are neither checked nor
                    // saved.
                    case HITTestTypes.Undefined:
                        break;
					case HITTestTypes.ResponseCurve:
                    case HITTestTypes.GainCurve:
                    case HITTestTypes.BatteryDrain:
                    case HITTestTypes.Directionality:
                    case HITTestTypes.InternalNoise:
                    case HITTestTypes.FrequencyResponce:
                    case HITTestTypes.VariableGainCompression:
                    case HITTestTypes.WidebandOutput:
                        if (((SettingsCommonDialog)settingsControls[i]).ValidateData())
                        {
                            ((SettingsCommonDialog)settingsControls[i]).Save(false);
                        }						
						else
						{
							// Selecting the failing item brings its control into view so the user
							// sees what to fix; the loop stops at the first failure.
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.EquivalentInputNoise:
                        if (((SettingsEquivalentInputNoiseDialog)settingsControls[i]).ValidateData())
                        {
                            ((SettingsEquivalentInputNoiseDialog)settingsControls[i]).Save(false);
                        }
                        else
                        {
                            mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case HITTestTypes.THDCurve:
                    case HITTestTypes.HarmonicDistortion:
                        if (((SettingsHarmonicDistortionDialog)settingsControls[i]).ValidateData())
						{
                            ((SettingsHarmonicDistortionDialog)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.IntermodulationDistortion:
                        if (((SettingsIntermodulationDistortionDialog)settingsControls[i]).ValidateData())
						{
                            ((SettingsIntermodulationDistortionDialog)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.InputOutput:
                        if (((SettingsInputOutputDialog)settingsControls[i]).ValidateData())
						{
                            ((SettingsInputOutputDialog)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.AttackRecovery:
                        if (((SettingsAttackRecoveryTimeDialog)settingsControls[i]).ValidateData())
						{
                            ((SettingsAttackRecoveryTimeDialog)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.ReferenceTestGain:
                        if (((SettingsTestGainDialog)settingsControls[i]).ValidateData())
						{
                            ((SettingsTestGainDialog)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.Pause:
                        if (((SettingsPause)settingsControls[i]).ValidateData())
						{
                            ((SettingsPause)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.SingleFrequency:
                        if (((SettingsSingleFrequency)settingsControls[i]).ValidateData())
						{
                            ((SettingsSingleFrequency)settingsControls[i]).Save(false);
						}
						else
						{
							mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
							return false;
						}
						break;
                    case HITTestTypes.Delay:
                        if (((SettingsDelay)settingsControls[i]).ValidateData())
                        {
                            ((SettingsDelay)settingsControls[i]).Save(false);
                        }
                        else
                        {
                            mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case HITTestTypes.ResponseGainInputOutput:
                        if (((SettingsResponseGainInputOutput)settingsControls[i]).ValidateData())
                        {
                            ((SettingsResponseGainInputOutput)settingsControls[i]).Save(false);
                        }
                        else
                        {
                            mainListControl.Items[i].Selected = true;
                            mainListControl.Items[i].Focused = true;
                            return false;
                        }
                        break;
					// A type not listed here fails validation for the whole form without selecting
					// any item.
					default:
						return false;
				}
			}
			// Reached only when every test validated and saved; an empty list passes.
			return true;
		}
        /// <summary>
        /// Adds dialog settings for test.
        /// </summary>
        /// <param name="test">Test.</param>
        void ShowSettingsDialog(TestSetup test)
        {            
            // Every test type in use needs a case here, because a null result adds nothing to
            // settingsControls and shifts the indexes of all later tests.
            UserControl	settingsDialog = null;
			switch (test.TestType)
			{
                case HITTestTypes.Undefined:
                    settingsDialog = new UserControl();
                    break;

				case HITTestTypes.ResponseCurve:
				case HITTestTypes.GainCurve:
                case HITTestTypes.BatteryDrain:
                case HITTestTypes.Directionality:
                case HITTestTypes.InternalNoise:
                case HITTestTypes.FrequencyResponce:
                case HITTestTypes.VariableGainCompression:
                case HITTestTypes.WidebandOutput:
                    // Each child control reports edits through its SettingsChangedEvent, and all
                    // of them are routed to SettingsCommonDialogChanged to flag unsaved changes.
                    settingsDialog = new SettingsCommonDialog(test, showAdvancedSettings);
					((SettingsCommonDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.EquivalentInputNoise:
                    settingsDialog = new SettingsEquivalentInputNoiseDialog(test, showAdvancedSettings);
                    ((SettingsEquivalentInputNoiseDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.THDCurve:
				case HITTestTypes.HarmonicDistortion:
                    settingsDialog = new SettingsHarmonicDistortionDialog(test, showAdvancedSettings);
                    ((SettingsHarmonicDistortionDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.IntermodulationDistortion:
                    settingsDialog = new SettingsIntermodulationDistortionDialog(test, showAdvancedSettings);
                    ((SettingsIntermodulationDistortionDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.InputOutput:
                    settingsDialog = new SettingsInputOutputDialog(test, showAdvancedSettings);
                    ((SettingsInputOutputDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.AttackRecovery:
                    settingsDialog = new SettingsAttackRecoveryTimeDialog(test, showAdvancedSettings);
                    ((SettingsAttackRecoveryTimeDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.ReferenceTestGain:
                    settingsDialog = new SettingsTestGainDialog(test, showAdvancedSettings);
                    ((SettingsTestGainDialog)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.Pause:
                    // Pause is the one typed control built without the advanced-settings flag.
                    settingsDialog = new SettingsPause(test);
                    ((SettingsPause)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.SingleFrequency:
                    settingsDialog = new SettingsSingleFrequency(test, showAdvancedSettings);
                    ((SettingsSingleFrequency)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
					break;
                case HITTestTypes.Delay:
                    settingsDialog = new SettingsDelay(test, showAdvancedSettings);
                    ((SettingsDelay)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);
                    break;
                case HITTestTypes.ResponseGainInputOutput:
                    settingsDialog = new SettingsResponseGainInputOutput(test, showAdvancedSettings);
                    ((SettingsResponseGainInputOutput)settingsDialog).SettingsChangedEvent += new TestSetupChangedDelegate(SettingsCommonDialogChanged);                    
                    break;
			}

            // Undefined gets an empty panel, so indexes stay aligned with tests and items.
            if (settingsDialog != null)
            {
                // Controls are created here but are only added to the group box when first
                // selected.
                settingsDialog.Dock = DockStyle.Fill;                
                settingsDialog.Visible = true;
                settingsControls.Add(settingsDialog);
            }			
        }
        /// <summary>
        /// Fills test types.
        /// </summary>
        void FillTestTypes()
        {            
            // Dictionary.Add throws on a duplicate key, so this runs once per form, on the fresh
            // dictionary.
            testTypes.Add(HITTestTypes.Undefined, Properties.Resource.textUndefined);
            testTypes.Add(HITTestTypes.AttackRecovery, ZALNERO.HIT.HITCommon.Properties.Resource.textTestAttackRecoveryTime);
            testTypes.Add(HITTestTypes.BatteryDrain, ZALNERO.HIT.HITCommon.Properties.Resource.textTestBatteryDrain);
            testTypes.Add(HITTestTypes.Directionality, ZALNERO.HIT.HITCommon.Properties.Resource.textTestDirectionality);
            testTypes.Add(HITTestTypes.EquivalentInputNoise, ZALNERO.HIT.HITCommon.Properties.Resource.textTestEquivalentInputNoise);
            testTypes.Add(HITTestTypes.GainCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textTestGainCurve);
            testTypes.Add(HITTestTypes.HarmonicDistortion, ZALNERO.HIT.HITCommon.Properties.Resource.textTestHarmonicDistortion);
            testTypes.Add(HITTestTypes.InputOutput, ZALNERO.HIT.HITCommon.Properties.Resource.textTestInputOutput);
            testTypes.Add(HITTestTypes.IntermodulationDistortion, ZALNERO.HIT.HITCommon.Properties.Resource.textTestIntermodulationDistortion);
            testTypes.Add(HITTestTypes.Pause, ZALNERO.HIT.HITCommon.Properties.Resource.textTestPause);
            testTypes.Add(HITTestTypes.ReferenceTestGain, ZALNERO.HIT.HITCommon.Properties.Resource.textTestReferenceTestGain);
            testTypes.Add(HITTestTypes.ResponseCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textTestResponseCurve);
            testTypes.Add(HITTestTypes.SingleFrequency, ZALNERO.HIT.HITCommon.Properties.Resource.textTestSingleFrequency);

            testTypes.Add(HITTestTypes.ResponseGainInputOutput, ZALNERO.HIT.HITCommon.Properties.Resource.textResponseGainInputOutput);
            testTypes.Add(HITTestTypes.Delay, ZALNERO.HIT.HITCommon.Properties.Resource.textTestDelay);
            // These five types have no resource string and are labelled with their enum names.
            testTypes.Add(HITTestTypes.THDCurve, HITTestTypes.THDCurve.ToString());
            testTypes.Add(HITTestTypes.InternalNoise, HITTestTypes.InternalNoise.ToString());
            testTypes.Add(HITTestTypes.FrequencyResponce, HITTestTypes.FrequencyResponce.ToString());
            testTypes.Add(HITTestTypes.VariableGainCompression, HITTestTypes.VariableGainCompression.ToString());
            testTypes.Add(HITTestTypes.WidebandOutput, HITTestTypes.WidebandOutput.ToString());

	}

        /// <summary>
        /// Copies list view items.
        /// </summary>
        /// <param name="itemCollection">Collection of items.</param>
        void ListViewItemsCopy(System.Windows.Forms.ListView.ListViewItemCollection itemCollection)
        {
            // Any existing items are removed so item indexes start at 0 and match test indexes.
            mainListControl.Items.Clear();

            foreach (ListViewItem item in itemCollection)
            {
                // Cloned because a ListViewItem can belong to only one ListView at a time; the
                // clone keeps the source item's text, tag and icon.
                mainListControl.Items.Add((ListViewItem)item.Clone());
            }
        }

        /// <summary>
        /// Creates list view items.
        /// </summary>
        /// <param name="testSetup">List of tests.</param>
        /// <param name="defaultTest">Default test setup.</param>
        void ListViewItemsCopy(List<TestSetup> testSetup, TestSetup defaultTest)
        {
            // Clears old items so that item i is built from test i.
            mainListControl.Items.Clear();

            foreach (TestSetup test in testSetup)
            {
                ListViewItem newItem = new ListViewItem();
                
                newItem.Text = test.TestName;
                // Tag holds the type's label; a type missing from testTypes throws
                // KeyNotFoundException.
                newItem.Tag = testTypes[test.TestType];
                newItem.ImageIndex = 0;
                mainListControl.Items.Add(newItem);
                if (defaultTest == test)
                {
                    // Matches by ==, as the constructor does; the constructor then sets the
                    // selection again by index.
                    newItem.Selected = true;
                }
            }
        }
		/// <summary>
		/// Handling when setting are chnaged.
		/// </summary>
		void SettingsCommonDialogChanged()
		{
			// Any edit in any child control lands here, which makes Apply available and arms the
			// closing prompt.
			isChangesMade = true;
			applyCommandButton.Enabled = true;			
		}

		#endregion

		#region

		/// <summary>
		/// Applies settings.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void HandleApplySettings(object sender, EventArgs e)
		{
			// ValidateData also saves each control, so the event is raised only when every test
			// has passed and been saved.
			if (ValidateData())
			{
				if (SettingsChangedEvent != null)
				{
					SettingsChangedEvent();
				}
				// Clearing the flag stops the closing prompt until another edit is made.
				isChangesMade = false;
				applyCommandButton.Enabled = false;

                // Refreshes item captions from the saved test names, since a control may have
                // changed a name; items are matched to tests by index.
                int i = 0;
                foreach (TestSetup test in testSetups)
                {
                    mainListControl.Items[i].Text = test.TestName;
                    i++;
                }
                // i now equals the test count, so this repaints items 0 through count minus 1.
                mainListControl.RedrawItems(0, i - 1, false);
			}
		}

		/// <summary>
		/// Cancels oparation.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void HandleCancel(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it; HandleFormClosing still asks about
			// unsaved changes because the result is not OK.
			DialogResult = DialogResult.Cancel;			
		}

		/// <summary>
		/// Confirms operation.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void HandleOk(object sender, EventArgs e)
		{
			// On failure the form stays open, with the failing item selected by ValidateData.
			if (ValidateData())
			{
				if (SettingsChangedEvent != null)
				{
					SettingsChangedEvent();
				}
				// OK closes the form and makes HandleFormClosing skip its prompt, even though
				// isChangesMade is not cleared here.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Handling selected test.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void HandleSelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Handling selected test.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void OnFrequencyGridItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// MultiSelect is off, so moving the selection also raises a deselection event, and
			// that event hides whatever selectedControl holds.
			if (e.IsSelected == true)
			{
				// The item index is also the index into settingsControls.
				selectedControl = settingsControls[e.ItemIndex];

                // Each control is added once, on first selection, and is afterwards only shown or
                // hidden, so it keeps its state while other tests are viewed.
                if (!this.controlGroupBox.Controls.Contains(selectedControl))
                {
                    selectedControl.BackColor = Color.Transparent;
                    this.controlGroupBox.Controls.Add(selectedControl);
                }
				
				selectedControl.Dock = DockStyle.Fill;
				selectedControl.Visible = true;
			}
			else
			{
				// Null when nothing has been selected yet.
				if (selectedControl != null)
				{
					selectedControl.Visible = false;
				}
			}
		}

		/// <summary>
		/// Validating form.
		/// </summary>
		/// <param name="sender"> Event sender.</param>
		/// <param name="e">Event parameters.</param>
		void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for every kind of close, including Cancel, Escape and the title-bar button; any
			// close other than OK that has pending edits asks Yes, No or Cancel.
			if ((DialogResult != DialogResult.OK) && isChangesMade)
			{
				DialogResult result = ZenveNo.UI.MessageBox.Show(Properties.Resource.textSaveChanges, 
													 Properties.Resource.textCaption, 
													 MessageBoxButtons.YesNoCancel, 
													 MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
				{
					// Yes validates and saves as OK does; a failure keeps the form open with the
					// failing item selected.
					if (!ValidateData())
					{
						e.Cancel = true;
					}
					else if (SettingsChangedEvent != null)
					{
						SettingsChangedEvent();
					}				
				}
                else if (result == DialogResult.Cancel)
				{
					// Cancel keeps the form open; No needs no branch and closes without saving or
					// raising the event.
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// Process command key.
		/// </summary>
		/// <param name="msg"> Message.</param>
		/// <param name="keyData"> Key data.</param>
		/// <returns>True if key processed.</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape closes through the same path as the Cancel button, including the
			// unsaved-changes prompt, and the key is still passed on to the base class.
			if (keyData == Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Shows frequency settings dialog.
		/// </summary>
		/// /// <param name="curve">Curve.</param>
		public void ShowDialog(IList<XYPoint> curve)
		{
			// Relies on defaultTest being set and on selectedControl still being the default
			// test's control, as the list constructors leave it; types not listed, SingleFrequency
			// included, get no curve.
			switch (defaultTest.TestType)
			{
				case HITTestTypes.ResponseCurve:
				case HITTestTypes.GainCurve:
                case HITTestTypes.BatteryDrain:
					((SettingsCommonDialog)selectedControl).SetLimitData(curve);
					break;
                case HITTestTypes.HarmonicDistortion:
                    ((SettingsHarmonicDistortionDialog)selectedControl).SetLimitData(curve);
                    break;
                case HITTestTypes.IntermodulationDistortion:
                    ((SettingsIntermodulationDistortionDialog)selectedControl).SetLimitData(curve);
					break;
                case HITTestTypes.SingleFrequency:
					break;
			}
			// Shows the form modally; the DialogResult returned is dropped, so callers learn of
			// saved changes through SettingsChangedEvent.
			this.ShowDialog();
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the designer container and the components it owns, such as testImageList, only
			// on an explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsTest));
			this.okCommandButton = new ZenveNo.UI.Button();
			this.cancelCommandButton = new ZenveNo.UI.Button();
			this.applyCommandButton = new ZenveNo.UI.Button();
			this.controlGroupBox = new ZenveNo.UI.MenuGroupBox();
			this.mainTableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
			this.listGroupBox = new ZenveNo.UI.MenuGroupBox();
			this.mainListControl = new ZenveNo.UI.ListView();
			this.testColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.testImageList = new System.Windows.Forms.ImageList(this.components);
			this.mainTableLayoutPanel.SuspendLayout();
			this.listGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// okCommandButton
			// 
			resources.ApplyResources(this.okCommandButton, "okCommandButton");
			this.okCommandButton.ImageTransparentColor = System.Drawing.Color.Empty;
			this.okCommandButton.Name = "okCommandButton";
			this.okCommandButton.Click += new System.EventHandler(this.HandleOk);
			// 
			// cancelCommandButton
			// 
			resources.ApplyResources(this.cancelCommandButton, "cancelCommandButton");
			this.cancelCommandButton.ImageTransparentColor = System.Drawing.Color.Empty;
			this.cancelCommandButton.Name = "cancelCommandButton";
			this.cancelCommandButton.Click += new System.EventHandler(this.HandleCancel);
			// 
			// applyCommandButton
			// 
			resources.ApplyResources(this.applyCommandButton, "applyCommandButton");
			this.applyCommandButton.ImageTransparentColor = System.Drawing.Color.Empty;
			this.applyCommandButton.Name = "applyCommandButton";
			this.applyCommandButton.Click += new System.EventHandler(this.HandleApplySettings);
			// 
			// controlGroupBox
			// 
			this.controlGroupBox.CanToggle = false;
			this.controlGroupBox.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
			this.controlGroupBox.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
			this.controlGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			resources.ApplyResources(this.controlGroupBox, "controlGroupBox");
			this.controlGroupBox.ForeColor = System.Drawing.Color.White;
			this.controlGroupBox.Name = "controlGroupBox";
			this.controlGroupBox.RoundedCorners = ZenveNo.UI.Corners.All;
			// 
			// mainTableLayoutPanel
			// 
			resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
			this.mainTableLayoutPanel.Controls.Add(this.controlGroupBox, 1, 0);
			this.mainTableLayoutPanel.Controls.Add(this.listGroupBox, 0, 0);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			// 
			// listGroupBox
			// 
			this.listGroupBox.CanToggle = false;
			this.listGroupBox.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
			this.listGroupBox.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Normal;
			this.listGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.listGroupBox.Controls.Add(this.mainListControl);
			this.listGroupBox.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.listGroupBox, "listGroupBox");
			this.listGroupBox.Name = "listGroupBox";
			this.listGroupBox.RoundedCorners = ZenveNo.UI.Corners.All;
			// 
			// mainListControl
			// 
			this.mainListControl.CausesValidation = false;
			this.mainListControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.testColumnHeader});
			resources.ApplyResources(this.mainListControl, "mainListControl");
			this.mainListControl.HideSelection = false;
			this.mainListControl.MultiSelect = false;
			this.mainListControl.Name = "mainListControl";
			this.mainListControl.ShowGroups = false;
			this.mainListControl.SmallImageList = this.testImageList;
			this.mainListControl.UseCompatibleStateImageBehavior = false;
			this.mainListControl.View = System.Windows.Forms.View.SmallIcon;
			this.mainListControl.SelectedIndexChanged += new System.EventHandler(this.HandleSelectedIndexChanged);
			this.mainListControl.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnFrequencyGridItemSelectionChanged);
			// 
			// testColumnHeader
			// 
			resources.ApplyResources(this.testColumnHeader, "testColumnHeader");
			// 
			// testImageList
			// 
			this.testImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("testImageList.ImageStream")));
			this.testImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.testImageList.Images.SetKeyName(0, "image0");
			this.testImageList.Images.SetKeyName(1, "image1");
			this.testImageList.Images.SetKeyName(2, "image2");
			this.testImageList.Images.SetKeyName(3, "image3");
			this.testImageList.Images.SetKeyName(4, "image4");
			this.testImageList.Images.SetKeyName(5, "image5");
			this.testImageList.Images.SetKeyName(6, "image6");
			this.testImageList.Images.SetKeyName(7, "image7");
			this.testImageList.Images.SetKeyName(8, "image8");
			this.testImageList.Images.SetKeyName(9, "image9");
			this.testImageList.Images.SetKeyName(10, "image10");
			this.testImageList.Images.SetKeyName(11, "image11");
			this.testImageList.Images.SetKeyName(12, "image12");
			// 
			// SettingsTest
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Controls.Add(this.okCommandButton);
			this.Controls.Add(this.cancelCommandButton);
			this.Controls.Add(this.applyCommandButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsTest";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.listGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
