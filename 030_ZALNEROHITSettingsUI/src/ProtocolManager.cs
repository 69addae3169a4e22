/*
 * Lets the user browse, create, copy, edit, reorder, import, export and delete test protocols,
 * each an ordered list of TestSetup objects with a coupler, auto-run flags and a print template.
 * The name combo is filled from clones of mainLogic.Protocols, while the protocol on screen is
 * loaded from mainLogic by name into the setup list, whose entries are read and written by the
 * index of the matching item in the protocol test list view. User edits go through
 * ChangesHaveBeenDetectedMakeDoable, and switching, closing, importing and saving first pass
 * ProtocolExistsAndWantToSaveItFirst. That method may prompt, writes coupler and auto-run into the
 * tests and calls SaveProtocolSetup to update, insert or attach the protocol. The type combo
 * filters the name list, currentProtocol decides which tests can be added and where they go, and
 * in temporary mode edits go to cloned temporaryTests while most structural controls are locked.
 */
using ZenveNo.Logic.Tools;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ZALNERO.HIT.SettingsUI.Properties;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
namespace ZALNERO.HIT.SettingsUI
{
    public class ProtocolManager : GradientForm
    {
        /// <summary>
        /// Display name for each test type, filled by InitTests. It supplies the text of the
        /// available-test items and the initial TestName of a newly created test, so only types
        /// added there can be shown or created.
        /// </summary>
        Dictionary<HITTestTypes, string> testTypeToString = new Dictionary<HITTestTypes, string>();
        /// <summary>
        /// Colour given to a new test by CreateTestChosen, stored as an ARGB integer in both
        /// ColorLeft and ColorRight.
        /// </summary>
        Dictionary<HITTestTypes, Color> testTypeColor = new Dictionary<HITTestTypes, Color>();
        /// <summary>
        /// Index into imageListTestTypes for each test type. Several types share one picture:
        /// OSPL90, ResponseCurve, CoilResponseCurve and CoilFullOnGain all use image 0, and
        /// SingleFrequency and DelayCurve both use image 10.
        /// </summary>
        Dictionary<HITTestTypes, int> testTypeImageIndex = new Dictionary<HITTestTypes, int>();
        /// <summary>
        /// Text shown in the type filter combo for each protocol type; BuildComboAvailableProtocols
        /// adds them in the order of protocolTypes.
        /// </summary>
        Dictionary<ProtocolType, string> protocolTypeToString = new Dictionary<ProtocolType, string>();
        /// <summary>
        /// Set by every constructor. When true, move and edit act on temporaryTests,
        /// DisableControls locks the structure, and SaveProtocolSetup attaches a temporary protocol
        /// instead of storing one.
        /// </summary>
        private bool isTemporary = false;
        /// <summary>
        /// Working test list of the protocol on screen. DeleteItem, ValueHasChanged, the ItemCheck
        /// handler and the save gate all address it by the index of the matching item in
        /// fullListOfAllActivatedProtocolTests.
        /// </summary>
        private List<TestSetup> setup = new List<TestSetup>();
        /// <summary>
        /// Set by ChangesHaveBeenDetectedMakeDoable and by the ItemCheck handler; while it is false
        /// the save gate returns true without asking or saving anything.
        /// </summary>
        private bool unsavedChanges = false;
        /// <summary>
        /// True while the screen holds a protocol that is not stored yet, set by New protocol or by
        /// an empty name combo. It makes a save insert a new protocol with a fresh Guid instead of
        /// replacing the one named by _savedProtocolName.
        /// </summary>
        private bool predefined = false;
        /// <summary>
        /// Set once the user commits a name in the name combo. Together with unsavedChanges it
        /// decides whether OK and Save make the selected protocol the current one in mainLogic.
        /// </summary>
        private bool savedProtocolIsNotTemporary = false;
        /// <summary>
        /// Name under which the shown protocol was loaded. UpdateProtocol uses it to find the
        /// stored record, so a renamed protocol replaces its old entry, and the duplicate-name
        /// check skips it, so saving under the unchanged name is allowed.
        /// </summary>
        private string _savedProtocolName;
        /// <summary>
        /// Clones of setup taken on Load in temporary mode, each flagged TemporaryMode.
        /// SaveProtocolSetup hands this list to the temporary protocol.
        /// </summary>
        private List<TestSetup> temporaryTests = new List<TestSetup>();
        /// <summary>
        /// Clones of mainLogic.Protocols that fill the name combo. The save gate rebuilds it from
        /// mainLogic whenever it lets the caller go on, so names added, renamed or deleted in
        /// mainLogic show up on the next fill.
        /// </summary>
        private List<ProtocolSetup> protocolManagerProtocolSetupList = new List<ProtocolSetup>();
        /// <summary>
        /// Type of the protocol on screen, InvalidProtocol until one is loaded. It selects the
        /// master list for available tests, the insertion rule in CreateTestChosen and whether the
        /// move buttons may be enabled.
        /// </summary>
        private ProtocolType currentProtocol = ProtocolType.InvalidProtocol;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tests that can be added; each item's Tag holds its HITTestTypes value, and
        /// FillListViewAllTestTypes rebuilds the items.
        /// </summary>
        private ZenveNo.UI.ListView listViewAllProtocolAllTestTypes;
        /// <summary>
        /// Tests of the shown protocol. The checkbox mirrors TestSetup.AutoRun, the Tag holds the
        /// test type, and InitializeComponent sets MultiSelect to false, so at most one item is
        /// selected.
        /// </summary>
        private ZenveNo.UI.ListView fullListOfAllActivatedProtocolTests;
        private ZenveNo.UI.CheckBox checkBoxDisplayTestsUsedTogether;
        private ZenveNo.UI.Button btnImport;
        private ZenveNo.UI.Button btnExport;
        private ZenveNo.UI.Button btnEditTest;
        private ZenveNo.UI.Button btnRemove;
        private ZenveNo.UI.Button btnAdd;
        private ZenveNo.UI.Button btnOk;
        private ZenveNo.UI.Button btnNewProtocol;
        private ZenveNo.UI.Button btnDeleteProtocol;
        private System.Windows.Forms.ImageList imageListTestTypes;
        private ZenveNo.UI.GroupBox groupBoxProtocols;
        private ZenveNo.UI.GroupBox groupBoxAvailableTests;
        private ZenveNo.UI.GroupBox groupBoxProtocolTests;
        private ZenveNo.UI.Button btnCancel;
        private ZenveNo.UI.Button btnSave;
        private System.Windows.Forms.OpenFileDialog openFileProtocolSetup;
        private System.Windows.Forms.SaveFileDialog saveFileDialogProtocolSetup;
        private ZenveNo.UI.Button btnMoveDown;
        private ZenveNo.UI.Button btnMoveUp;
        private ZenveNo.UI.Label labelProtocolName;
        private ZenveNo.UI.Button btnCombinedScreen;
        private ZenveNo.UI.ToolTip toolTip;
        private ZenveNo.UI.ComboBox comboBoxProtocolName;
        /// <summary>
        /// Coupler written into every test of the protocol when the save gate saves.
        /// </summary>
        private ZenveNo.UI.ComboBox comboBoxCoupler;
        private ZenveNo.UI.GroupBox groupBoxSettings;
        private ZenveNo.UI.Label labelCoupler;
        private System.Windows.Forms.ImageList imageListCheckStates;
        private ZenveNo.UI.Label labelProtocolType;
        private ZenveNo.UI.ComboBox comboBoxProtocolType;
        /// <summary>
        /// The button's Tag carries the print template ID of the shown protocol;
        /// FillSpecificProtocol sets it and saving reads it back.
        /// </summary>
        private ZenveNo.UI.Button btnPrintTemplate;
        private System.Windows.Forms.ColumnHeader columnHeaderTestType;
        private ZenveNo.UI.CheckBox checkTestsToRunTogether;

        /// <summary>
        /// Opens the manager for ordinary editing, or in temporary mode when isTemporary is true.
        /// </summary>
        public ProtocolManager(bool isTemporary)
        {

            InitializeComponent();
            InitTests();
            // The run-together checkbox is only hidden here; the other constructors leave it as
            // InitializeComponent sets it.
            checkTestsToRunTogether.Hide();


            // The name combo is filled from these clones, so filtering and redrawing it never
            // touches mainLogic's own protocol objects.
            foreach (ProtocolSetup ps in mainLogic.Protocols)
            {
                protocolManagerProtocolSetupList.Add((ProtocolSetup)ps.Clone());
            }
            // Selecting the type entry in this call raises the type combo's SelectedIndexChanged
            // handler, which fills the name combo from the clones made just above, so the cloning
            // has to come first. isTemporary is assigned only after this call, so handlers that
            // run here see false.
            BuildComboAvailableProtocols();

            this.isTemporary = isTemporary;

            // Reordering is switched off at once in temporary mode; RefreshElements later disables
            // the remaining structural controls when the form loads.
            if (isTemporary)
            {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;

            }
        }
        /// <summary>
        /// Shared singleton that holds the stored protocols, the current protocol and the file
        /// import, export and save operations.
        /// </summary>
        private ZALNERO.HIT.MainLogic.MainLogic mainLogic = ZALNERO.HIT.MainLogic.MainLogic.Instance;
        /// <summary>
        /// When true, the Activated handler saves without prompting and sets DialogResult to OK
        /// once the test editor it opened is closed.
        /// </summary>
        bool exitWhenDone = false;
        /// <summary>
        /// Makes the Activated handler open the test editor only on the first activation, because
        /// Activated fires every time the form regains focus.
        /// </summary>
        bool firstTimeEntry = false;
        /// <summary>
        /// Index into setup or temporaryTests of the test to edit on first activation; the
        /// Activated handler reads it and then resets it to -1.
        /// </summary>
        int indexOfTest = -1;
        /// <summary>
        /// Opens the manager and then, on first activation, the editor of the test at testIndex.
        /// The caller must pass an index that exists in the protocol loaded on Load.
        /// </summary>
        public ProtocolManager(int testIndex, HITTestTypes testType, bool exitWhenDone, bool isTemporary)
        {
            InitializeComponent();
            InitTests();
            foreach (ProtocolSetup ps in mainLogic.Protocols)
            {
                protocolManagerProtocolSetupList.Add((ProtocolSetup)ps.Clone());
            }
            firstTimeEntry = true;
            indexOfTest = testIndex;
            this.exitWhenDone = exitWhenDone;
            this.isTemporary = isTemporary;
        }

        /// <summary>
        /// Limit curve handed to the test editor's ShowDialog when validLimit is true.
        /// </summary>
        List<XYPoint> limits = new List<XYPoint>();
        bool validLimit = false;
        public ProtocolManager(int testIndex, HITTestTypes testType, bool exitWhenDone, bool isTemporary, List<XYPoint> limitCurve)
        {
            InitializeComponent();
            InitTests();
            foreach (ProtocolSetup ps in mainLogic.Protocols)
            {
                protocolManagerProtocolSetupList.Add((ProtocolSetup)ps.Clone());
            }
            // With a limit curve supplied, the test editor is opened with the overload that takes
            // no list items and is handed the curve when it is shown.
            validLimit = true;
            limits = limitCurve;
            firstTimeEntry = true;
            indexOfTest = testIndex;
            this.exitWhenDone = exitWhenDone;
            this.isTemporary = isTemporary;
        }

        /// <summary>
        /// Resets the form to mainLogic.CurrentProtocol: it clears the pending-change flags and the
        /// test list, refills the name combo and loads the current protocol by name, which also
        /// sets control states through DisableProtocolTestControls.
        /// </summary>
        private void RefreshElements()
        {
            predefined = false;
            btnSave.Enabled = false;
            unsavedChanges = false;
            ResetUI(false);
            FillComboBoxProtocolName();
            string protocolName = mainLogic.CurrentProtocol.ProtocolName;
            FillSpecificProtocol(protocolName);
            // DisableControls runs after FillSpecificProtocol has set the control states, so in
            // temporary mode its lock wins over the coupler and other controls that
            // DisableProtocolTestControls enabled.
            if (isTemporary)
            {
                DisableControls();
                return;
            }
            // Only custom protocols can be reordered; standard protocols keep the order of their
            // master list, which CreateTestChosen enforces on insertion.
            if (mainLogic.CurrentProtocol.ProtocolType != ProtocolType.CustomSetup)
            {
                DisableMoveButtons();
            }
        }

        private void DisableMoveButtons()
        {
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
        }

        /// <summary>
        /// Locks everything that changes the protocol's name, membership or coupler in temporary
        /// mode and retitles the dialog; Save, OK, editing a test and the print template button are
        /// left as they were.
        /// </summary>
        private void DisableControls()
        {
            this.Text = Resource.textTemporarySetupDialogText;
            comboBoxProtocolName.Enabled = false;
            btnAdd.Enabled = false;
            btnDeleteProtocol.Enabled = false;
            btnExport.Enabled = false;
            btnImport.Enabled = false;
            btnNewProtocol.Enabled = false;
            btnRemove.Enabled = false;
            checkBoxDisplayTestsUsedTogether.Enabled = false;
            btnCombinedScreen.Enabled = false;
            comboBoxCoupler.Enabled = false;
        }

        /// <summary>
        /// Load handler. The coupler combo is filled before RefreshElements because
        /// FillSpecificProtocol selects the coupler by its text and needs the items to exist.
        /// </summary>
        private void ProtocolManagerForm_Load(object sender, EventArgs e)
        {
            FillListViewAllTestTypes();
            PopulateComboBoxes();
            RefreshElements();
            // The temporary copies are taken after RefreshElements has filled setup, so they
            // mirror the current protocol; the loop relies on idx matching the index of each clone
            // just added.
            if (isTemporary)
            {
                for (Int32 idx = 0; idx < setup.Count; idx++)
                {
                    temporaryTests.Add((TestSetup)setup[idx].Clone());
                    temporaryTests[idx].TemporaryMode = true;
                }
            }



        }
        /// <summary>
        /// Fills the coupler combo with localized enum wrappers. The resource manager is set first
        /// so that each wrapper's ToString gives the text FillSpecificProtocol later searches for.
        /// </summary>
        void PopulateComboBoxes()
        {
            EnumWrapper<CouplerType>.SetResourceManager(ZALNERO.HIT.HITCommon.Properties.Resource.ResourceManager);
            comboBoxCoupler.Items.Add(new EnumWrapper<CouplerType>(CouplerType.Occluded));
            comboBoxCoupler.Items.Add(new EnumWrapper<CouplerType>(CouplerType.OpenFit));
            comboBoxCoupler.Items.Add(new EnumWrapper<CouplerType>(CouplerType.Simulator_500));
            comboBoxCoupler.Items.Add(new EnumWrapper<CouplerType>(CouplerType.Skull));
            // Simulator_2cc is offered only with the skull simulator licence, which is why the
            // coupler selection and the save gate map it to Simulator_500 without the licence.
            if (LicenseHolder.Instance().HasLicenseToSkull_Simulator == true)
                comboBoxCoupler.Items.Add(new EnumWrapper<CouplerType>(CouplerType.Simulator_2cc));
            // Index 2 is the third item added, Simulator_500, which is the default until a
            // protocol's first test selects another coupler.
            comboBoxCoupler.SelectedIndex = 2;
        }

        /// <summary>
        /// Add button handler, also used on double-click. It refuses once the protocol already
        /// holds 20 tests, then creates one test for each selected available type via
        /// CreateTestChosen, which places it in setup and in the protocol list.
        /// </summary>
        private void AddComboboxItem(object sender, EventArgs e)
        {
            if (fullListOfAllActivatedProtocolTests.Items.Count >= 20)
            {
                ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textTestAddLimitReached, Resource.textCaption);
                return;
            }
            int lastselected = -1;
            if (listViewAllProtocolAllTestTypes.SelectedIndices.Count > 0)
            {
                // The highest selected index is kept so that after the rebuild the selection can
                // move on to the next candidate.
                lastselected = listViewAllProtocolAllTestTypes.SelectedIndices[listViewAllProtocolAllTestTypes.SelectedIndices.Count - 1];
                foreach (ListViewItem lvi in listViewAllProtocolAllTestTypes.SelectedItems)
                {
                    ListViewItem newLvi = (ListViewItem)lvi.Clone();
                    CreateTestChosen(newLvi);
                    lvi.Selected = true;
                    ChangesHaveBeenDetectedMakeDoable();
                    lvi.Selected = false;
                }
                // Rebuilding removes types that a standard protocol now contains, which changes
                // the indices the selection logic below works with.
                FillListViewAllTestTypes();

                // A custom list keeps every type, so the item after the added one is selected:
                // with 14 types and index 3 added, index 4 is selected. Standard lists drop the
                // added type, so the same index now holds the next one: adding index 3 of 11
                // leaves 10 items and selects the new index 3.
                if (currentProtocol == ProtocolType.CustomSetup || currentProtocol == ProtocolType.InvalidProtocol)
                {
                    if (listViewAllProtocolAllTestTypes.Items.Count - 1 > lastselected)
                    {
                        listViewAllProtocolAllTestTypes.Items[lastselected + 1].Selected = true;
                        listViewAllProtocolAllTestTypes.Items[lastselected + 1].Focused = true;

                        listViewAllProtocolAllTestTypes.Select();
                    }
                    else if (listViewAllProtocolAllTestTypes.Items.Count == 1)
                    {
                        listViewAllProtocolAllTestTypes.Items[0].Selected = true;
                        listViewAllProtocolAllTestTypes.Items[0].Focused = true;

                        listViewAllProtocolAllTestTypes.Select();
                    }
                }
                else
                {
                    if (listViewAllProtocolAllTestTypes.Items.Count - 1 > lastselected)
                    {
                        listViewAllProtocolAllTestTypes.Items[lastselected].Selected = true;
                        listViewAllProtocolAllTestTypes.Items[lastselected].Focused = true;

                        listViewAllProtocolAllTestTypes.Select();
                    }
                    else if (listViewAllProtocolAllTestTypes.Items.Count == 1)
                    {
                        listViewAllProtocolAllTestTypes.Items[0].Selected = true;
                        listViewAllProtocolAllTestTypes.Items[0].Focused = true;

                        listViewAllProtocolAllTestTypes.Select();
                    }
                }
            }
            // With items present this enables Edit; Remove is enabled by the selection handler.
            DisableRemove();
        }
        private void listViewAllIndividualTestTypesOnDoubleClick(object sender, EventArgs e)
        {
            AddComboboxItem(sender, e);
        }

        /// <summary>
        /// Cancel button. A factory current protocol closes at once, since FormClosing also skips
        /// the gate for it; otherwise the gate may ask Yes, No or Cancel, and Cancel keeps the form
        /// open.
        /// </summary>
        private void CloseProtocolManagerWindow(object sender, EventArgs e)
        {
            if (mainLogic.CurrentProtocol.FactoryProtocol == true)
            {
                this.Close();
                return;
            }
            if (true == ProtocolExistsAndWantToSaveItFirst(true))
            {
                // The prompt has saved or dropped the changes, so FormClosing does not ask again.
                unsavedChanges = false;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// OK button. The gate runs with fromX false, so pending changes are saved without a
        /// question; it still returns false for an empty or duplicate name, and the form then stays
        /// open.
        /// </summary>
        private void ReallySaveAndCloseProtocolManagerWindow(object sender, EventArgs e)
        {
            bool ok = ProtocolExistsAndWantToSaveItFirst(false);
            if (ok == true)
            {
                // The selected protocol becomes current in mainLogic only when a name was
                // committed or something was pending; in temporary mode the current protocol is
                // left as it is.
                if ((savedProtocolIsNotTemporary || unsavedChanges))
                {
                    if (isTemporary == false && comboBoxProtocolName.SelectedItem != null)
                    {
                        mainLogic.SetCurrentProtocol(((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolName);
                    }

                }
            }
            if (ok == true)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// A close that did not already come through OK runs the gate with a prompt; a false
        /// result, from Cancel or a failed name check, keeps the form open. Cancel and Escape clear
        /// unsavedChanges first, so the gate then lets them close without a second question.
        /// </summary>
        private void ProtocolManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mainLogic.CurrentProtocol.FactoryProtocol == true)
            {
                return;
            }
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK && ProtocolExistsAndWantToSaveItFirst(true) == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Remove button. Each selected item is taken out of setup at its list index before it
        /// leaves the list, because the index is no longer valid afterwards.
        /// </summary>
        private void DeleteItem(object sender, EventArgs e)
        {
            int selectedIndex = 0;

            foreach (ListViewItem lvi in fullListOfAllActivatedProtocolTests.SelectedItems)
            {
                selectedIndex = lvi.Index;
                setup.RemoveAt(lvi.Index);
                fullListOfAllActivatedProtocolTests.Items.Remove(lvi);

            }
            // Reselects a neighbour: removing the last of 5 items leaves 4, selectedIndex 4 equals
            // the count, and it steps back to 3; any other removal selects the item that moved
            // into the removed slot.
            if (fullListOfAllActivatedProtocolTests.Items.Count > 0)
            {
                if (selectedIndex == fullListOfAllActivatedProtocolTests.Items.Count)
                    selectedIndex--;
                

                fullListOfAllActivatedProtocolTests.Items[selectedIndex].Selected = true;
                fullListOfAllActivatedProtocolTests.Items[selectedIndex].Focused = true;
            }
            ChangesHaveBeenDetectedMakeDoable();
            fullListOfAllActivatedProtocolTests.Select();
            DisableRemove();
            // The rebuild puts a standard protocol's removed type back into the available list.
            FillListViewAllTestTypes();
        }
        /// <summary>
        /// Sets control states for three cases: a stored read-only protocol outside temporary mode,
        /// temporary mode, and an editable protocol. Afterwards a factory protocol loses Delete
        /// unless in temporary mode.
        /// </summary>
        private void DisableProtocolTestControls(bool isReadOnly, bool isFactory)
        {
            if (isReadOnly == true && isTemporary == false)
            {
                checkBoxDisplayTestsUsedTogether.Enabled = false;
                btnSave.Enabled = false;
                btnDeleteProtocol.Enabled = true;
                btnOk.Enabled = false;
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnCombinedScreen.Enabled = false;
                listViewAllProtocolAllTestTypes.Enabled = false;
                // A drop-down list cannot be typed into, so a read-only protocol cannot be renamed
                // or saved under a new name.
                comboBoxProtocolName.DropDownStyle = ComboBoxStyle.DropDownList;
                btnPrintTemplate.Enabled = false;
                comboBoxCoupler.Enabled = false;
            }
            else if (isTemporary == true)
            {
                comboBoxProtocolName.DropDownStyle = ComboBoxStyle.DropDown;
                checkBoxDisplayTestsUsedTogether.Enabled = true;
                btnSave.Enabled = true;
                btnDeleteProtocol.Enabled = false;
                btnOk.Enabled = true;
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnCombinedScreen.Enabled = true;
                listViewAllProtocolAllTestTypes.Enabled = false;
                btnPrintTemplate.Enabled = false;
                comboBoxCoupler.Enabled = true;
            }
            else //not readonly
            {
                comboBoxProtocolName.DropDownStyle = ComboBoxStyle.DropDown;
                checkBoxDisplayTestsUsedTogether.Enabled = true;
                btnSave.Enabled = true;
                btnDeleteProtocol.Enabled = true;
                btnOk.Enabled = true;
                btnAdd.Enabled = true;
                btnRemove.Enabled = true;
                // Only custom protocols get working move buttons; standard protocols keep
                // master-list order.
                if (currentProtocol == ProtocolType.CustomSetup)
                {
                    btnMoveUp.Enabled = true;
                    btnMoveDown.Enabled = true;
                }
                else
                {
                    btnMoveUp.Enabled = false;
                    btnMoveDown.Enabled = false;
                }
                btnCombinedScreen.Enabled = true;
                listViewAllProtocolAllTestTypes.Enabled = true;
                btnPrintTemplate.Enabled = true;
                comboBoxCoupler.Enabled = true;
            }
            if (isTemporary == false)
            {
                // Factory protocols can never be deleted from here, whatever their read-only flag.
                if (isFactory == true)
                {
                    btnDeleteProtocol.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Tests a 1983 IEC protocol can hold, in the order CreateTestChosen keeps them.
        /// </summary>
        List<HITTestTypes> sphericTestMaster = new List<HITTestTypes>();
        /// <summary>
        /// Tests an ANSI 1993, ANSI 2003 or 2005 IEC protocol can hold, in the order
        /// CreateTestChosen keeps them.
        /// </summary>
        List<HITTestTypes> multiTestMaster = new List<HITTestTypes>();
        /// <summary>
        /// Tests offered for custom protocols and before any protocol is loaded; types here may be
        /// added more than once.
        /// </summary>
        List<HITTestTypes> testMaster = new List<HITTestTypes>();
        /// <summary>
        /// Protocol types in the order of the type combo after its leading "All" entry, so combo
        /// index n maps to protocolTypes[n - 1].
        /// </summary>
        List<ProtocolType> protocolTypes = new List<ProtocolType>();
        /// <summary>
        /// Fills every lookup table and master list; each constructor calls it right after
        /// InitializeComponent, before anything displays or creates a test.
        /// </summary>
        void InitTests()
        {
            testTypeToString.Add(HITTestTypes.UndefinedTestType, Resource.textUndefined);
            testTypeToString.Add(HITTestTypes.AttackRecovery, ZALNERO.HIT.HITCommon.Properties.Resource.textTestAttackRecoveryTime);
            testTypeToString.Add(HITTestTypes.BatteryDrain, ZALNERO.HIT.HITCommon.Properties.Resource.textTestBatteryDrain);
            testTypeToString.Add(HITTestTypes.Directionality, ZALNERO.HIT.HITCommon.Properties.Resource.textTestDirectionality);
            testTypeToString.Add(HITTestTypes.EquivalentInputNoise, ZALNERO.HIT.HITCommon.Properties.Resource.textTestEquivalentInputNoise);
            testTypeToString.Add(HITTestTypes.GainCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textTestGainCurve);
            testTypeToString.Add(HITTestTypes.HarmonicDistortion, ZALNERO.HIT.HITCommon.Properties.Resource.textTestHarmonicDistortion);
            testTypeToString.Add(HITTestTypes.InputOutput, ZALNERO.HIT.HITCommon.Properties.Resource.textTestInputOutput);
            testTypeToString.Add(HITTestTypes.IntermodulationDistortion, ZALNERO.HIT.HITCommon.Properties.Resource.textTestIntermodulationDistortion);
            testTypeToString.Add(HITTestTypes.Pause, ZALNERO.HIT.HITCommon.Properties.Resource.textTestPause);
            testTypeToString.Add(HITTestTypes.ReferenceTestGain, ZALNERO.HIT.HITCommon.Properties.Resource.textTestReferenceTestGain);
            testTypeToString.Add(HITTestTypes.ResponseCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textTestResponseCurve);
            testTypeToString.Add(HITTestTypes.SingleFrequency, ZALNERO.HIT.HITCommon.Properties.Resource.textTestSingleFrequency);
            testTypeToString.Add(HITTestTypes.ResponseGainInputOutput, ZALNERO.HIT.HITCommon.Properties.Resource.textResponseGainInputOutput);
            testTypeToString.Add(HITTestTypes.FullOnGain, ZALNERO.HIT.HITCommon.Properties.Resource.textFullOnGain);
            testTypeToString.Add(HITTestTypes.CoilFullOnGain, ZALNERO.HIT.HITCommon.Properties.Resource.textCoilFullOnGain);
            testTypeToString.Add(HITTestTypes.CoilHarmonicDistortion, ZALNERO.HIT.HITCommon.Properties.Resource.textCoilHarmonicDistortion);
            testTypeToString.Add(HITTestTypes.OSPL90, ZALNERO.HIT.HITCommon.Properties.Resource.textOSPL90);
            testTypeToString.Add(HITTestTypes.CoilResponseCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textCoilResponseCurve);
            testTypeToString.Add(HITTestTypes.DelayCurve, ZALNERO.HIT.HITCommon.Properties.Resource.textTestDelay);


            testTypeColor.Add(HITTestTypes.UndefinedTestType, Color.Black);
            testTypeColor.Add(HITTestTypes.AttackRecovery, Color.FromArgb(255, 0, 100, 0));
            testTypeColor.Add(HITTestTypes.BatteryDrain, Color.FromArgb(255, 0, 128, 255));
            testTypeColor.Add(HITTestTypes.Directionality, Color.FromArgb(255, 128, 128, 64));
            testTypeColor.Add(HITTestTypes.EquivalentInputNoise, Color.FromArgb(255, 0, 255, 255));
            testTypeColor.Add(HITTestTypes.FullOnGain, Color.FromArgb(255, 0, 0, 160));
            testTypeColor.Add(HITTestTypes.CoilFullOnGain, Color.Blue);
            testTypeColor.Add(HITTestTypes.GainCurve, Color.FromArgb(255, 0, 0, 160));
            testTypeColor.Add(HITTestTypes.HarmonicDistortion, Color.FromArgb(255, 0, 255, 0));
            testTypeColor.Add(HITTestTypes.CoilHarmonicDistortion, Color.Black);
            testTypeColor.Add(HITTestTypes.InputOutput, Color.FromArgb(255, 255, 128, 0));
            testTypeColor.Add(HITTestTypes.Calibration, Color.Orange);
            testTypeColor.Add(HITTestTypes.IntermodulationDistortion, Color.FromArgb(255, 219, 2, 56));
            testTypeColor.Add(HITTestTypes.OSPL90, Color.FromArgb(255, 255, 0, 255));
            testTypeColor.Add(HITTestTypes.Pause, Color.Gray);
            testTypeColor.Add(HITTestTypes.ReferenceTestGain, Color.FromArgb(255, 128, 128, 255));
            testTypeColor.Add(HITTestTypes.ResponseCurve, Color.FromArgb(255, 255, 0, 255));
            testTypeColor.Add(HITTestTypes.CoilResponseCurve, Color.Olive);
            testTypeColor.Add(HITTestTypes.ResponseGainInputOutput, Color.Green);
            testTypeColor.Add(HITTestTypes.SingleFrequency, Color.Red);
            testTypeColor.Add(HITTestTypes.DelayCurve, Color.Black);


            testTypeImageIndex.Add(HITTestTypes.AttackRecovery, 5);
            testTypeImageIndex.Add(HITTestTypes.BatteryDrain, 6);
            testTypeImageIndex.Add(HITTestTypes.Directionality, 9);
            testTypeImageIndex.Add(HITTestTypes.EquivalentInputNoise, 7);
            testTypeImageIndex.Add(HITTestTypes.FullOnGain, 1);
            testTypeImageIndex.Add(HITTestTypes.CoilFullOnGain, 0);
            testTypeImageIndex.Add(HITTestTypes.GainCurve, 1);
            testTypeImageIndex.Add(HITTestTypes.HarmonicDistortion, 2);
            testTypeImageIndex.Add(HITTestTypes.CoilHarmonicDistortion, 2);
            testTypeImageIndex.Add(HITTestTypes.InputOutput, 3);
            testTypeImageIndex.Add(HITTestTypes.IntermodulationDistortion, 4);
            testTypeImageIndex.Add(HITTestTypes.OSPL90, 0);
            testTypeImageIndex.Add(HITTestTypes.Pause, 12);
            testTypeImageIndex.Add(HITTestTypes.ReferenceTestGain, 8);
            testTypeImageIndex.Add(HITTestTypes.ResponseCurve, 0);
            testTypeImageIndex.Add(HITTestTypes.CoilResponseCurve, 0);
            testTypeImageIndex.Add(HITTestTypes.ResponseGainInputOutput, 11);
            testTypeImageIndex.Add(HITTestTypes.SingleFrequency, 10);
            testTypeImageIndex.Add(HITTestTypes.DelayCurve, 10);


            multiTestMaster.Add(HITTestTypes.OSPL90);
            multiTestMaster.Add(HITTestTypes.FullOnGain);
            multiTestMaster.Add(HITTestTypes.ReferenceTestGain);
            multiTestMaster.Add(HITTestTypes.ResponseCurve);
            multiTestMaster.Add(HITTestTypes.EquivalentInputNoise);
            multiTestMaster.Add(HITTestTypes.HarmonicDistortion);
            multiTestMaster.Add(HITTestTypes.InputOutput);
            multiTestMaster.Add(HITTestTypes.AttackRecovery);
            multiTestMaster.Add(HITTestTypes.BatteryDrain);
            multiTestMaster.Add(HITTestTypes.CoilResponseCurve);
            multiTestMaster.Add(HITTestTypes.CoilFullOnGain);

            sphericTestMaster.Add(HITTestTypes.OSPL90);
            sphericTestMaster.Add(HITTestTypes.FullOnGain);
            sphericTestMaster.Add(HITTestTypes.InputOutput);
            sphericTestMaster.Add(HITTestTypes.AttackRecovery);
            sphericTestMaster.Add(HITTestTypes.ReferenceTestGain);
            sphericTestMaster.Add(HITTestTypes.ResponseCurve);
            sphericTestMaster.Add(HITTestTypes.EquivalentInputNoise);
            sphericTestMaster.Add(HITTestTypes.HarmonicDistortion);
            sphericTestMaster.Add(HITTestTypes.IntermodulationDistortion);
            sphericTestMaster.Add(HITTestTypes.BatteryDrain);
            sphericTestMaster.Add(HITTestTypes.CoilResponseCurve);
            sphericTestMaster.Add(HITTestTypes.CoilHarmonicDistortion);
            sphericTestMaster.Add(HITTestTypes.CoilFullOnGain);


            testMaster.Add(HITTestTypes.ResponseCurve);
            testMaster.Add(HITTestTypes.GainCurve);
            testMaster.Add(HITTestTypes.HarmonicDistortion);
            testMaster.Add(HITTestTypes.InputOutput);
            testMaster.Add(HITTestTypes.IntermodulationDistortion);
            testMaster.Add(HITTestTypes.AttackRecovery);
            testMaster.Add(HITTestTypes.BatteryDrain);
            testMaster.Add(HITTestTypes.EquivalentInputNoise);
            testMaster.Add(HITTestTypes.ReferenceTestGain);
            testMaster.Add(HITTestTypes.Directionality);
            testMaster.Add(HITTestTypes.SingleFrequency);
            testMaster.Add(HITTestTypes.ResponseGainInputOutput);
            testMaster.Add(HITTestTypes.DelayCurve);
            testMaster.Add(HITTestTypes.Pause);

            protocolTypeToString.Add(ProtocolType.CustomSetup, Resource.textProtocolCustom);
            protocolTypeToString.Add(ProtocolType.ANSI1993, Resource.textProtocolAnsi1993);
            protocolTypeToString.Add(ProtocolType.ANSI2003, Resource.textProtocolAnsi2003);
            protocolTypeToString.Add(ProtocolType.IEC60118_7_1983, Resource.textProtocolIec1983);
            protocolTypeToString.Add(ProtocolType.IEC60118_7_2005, Resource.textProtocolIec2005);
            protocolTypes.Add(ProtocolType.CustomSetup);
            protocolTypes.Add(ProtocolType.ANSI1993);
            protocolTypes.Add(ProtocolType.ANSI2003);
            protocolTypes.Add(ProtocolType.IEC60118_7_1983);
            protocolTypes.Add(ProtocolType.IEC60118_7_2005);
        }
        /// <summary>
        /// Rebuilds the available-test list for currentProtocol. Custom or unloaded protocols get
        /// all of testMaster; other types get their master list minus every type already present in
        /// the protocol list, compared by Tag.
        /// </summary>
        private void FillListViewAllTestTypes()
        {
            int i = 0;
            this.listViewAllProtocolAllTestTypes.Items.Clear();
            if (currentProtocol == ProtocolType.CustomSetup || currentProtocol == ProtocolType.InvalidProtocol)
            {

                foreach (HITTestTypes ht in testMaster)
                {
                    string text;
                    // Names shorter than 20 characters are padded with spaces to 40, so a
                    // 5-character name becomes 5 letters followed by 35 spaces; longer names are
                    // used as they are.
                    if (testTypeToString[ht].Length < 20)
                    {
                        text = testTypeToString[ht].PadRight(40, ' ');
                    }
                    else
                    {
                        text = testTypeToString[ht];
                    }
                    this.listViewAllProtocolAllTestTypes.Items.Add(text, testTypeImageIndex[ht]);
                    // i tracks the index of the item just added, which receives its type as Tag.
                    listViewAllProtocolAllTestTypes.Items[i++].Tag = ht;
                }

            }
            else if (currentProtocol == ProtocolType.IEC60118_7_1983)
            {
                foreach (HITTestTypes ht in sphericTestMaster)
                {
                    bool inProtocol = false;
                    foreach (ListViewItem lvi in fullListOfAllActivatedProtocolTests.Items)
                    {
                        if ((HITTestTypes)lvi.Tag == ht)
                        {
                            inProtocol = true;
                        }
                    }
                    if (inProtocol == false)
                    {
                        string text;
                        if (testTypeToString[ht].Length < 20)
                        {
                            text = testTypeToString[ht].PadRight(40, ' ');
                        }
                        else
                        {
                            text = testTypeToString[ht];
                        }
                        this.listViewAllProtocolAllTestTypes.Items.Add(text, testTypeImageIndex[ht]);
                        listViewAllProtocolAllTestTypes.Items[i++].Tag = ht;
                    }
                }
            }
            else
            {
                foreach (HITTestTypes ht in multiTestMaster)
                {
                    bool inProtocol = false;
                    foreach (ListViewItem lvi in fullListOfAllActivatedProtocolTests.Items)
                    {
                        if ((HITTestTypes)lvi.Tag == ht)
                        {
                            inProtocol = true;
                        }
                    }
                    if (inProtocol == false)
                    {
                        string text;
                        if (testTypeToString[ht].Length < 20)
                        {
                            text = testTypeToString[ht].PadRight(40, ' ');
                        }
                        else
                        {
                            text = testTypeToString[ht];
                        }
                        this.listViewAllProtocolAllTestTypes.Items.Add(text, testTypeImageIndex[ht]);
                        listViewAllProtocolAllTestTypes.Items[i++].Tag = ht;
                    }
                }
            }
            // Add is disabled once nothing can be added, for example when a standard protocol
            // already holds every type of its master list.
            if (listViewAllProtocolAllTestTypes.Items.Count == 0)
                btnAdd.Enabled = false;
            else
                btnAdd.Enabled = true;


        }

        /// <summary>
        /// Rebuilds the type filter combo and restores the previously shown entry by its text,
        /// falling back to "All" at index 0. Either selection raises the combo's
        /// SelectedIndexChanged handler.
        /// </summary>
        void BuildComboAvailableProtocols()
        {
            string lastVisibleProtocol = (string)this.comboBoxProtocolType.SelectedItem;

            comboBoxProtocolType.Items.Clear();

            // Add an "All" entry which will show all protocols
            comboBoxProtocolType.Items.Add(Resource.textAll);

            foreach (ProtocolType protocolType in protocolTypes)
            {
                comboBoxProtocolType.Items.Add(protocolTypeToString[protocolType]);
            }

            if (lastVisibleProtocol!= null && comboBoxProtocolType.Items.Contains(lastVisibleProtocol))
                comboBoxProtocolType.SelectedItem  = lastVisibleProtocol;
            else
                this.comboBoxProtocolType.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads a stored protocol by name onto the screen. The name combo is matched with
        /// FindString, which finds the first item whose text starts with the given string, ignoring
        /// case, but the data itself is looked up in mainLogic rather than in the clones.
        /// </summary>
        private void FillSpecificProtocol(string protocolName)
        {
            int index = comboBoxProtocolName.FindString(protocolName);
            if (index != -1)
            {
                comboBoxProtocolName.SelectedIndex = index;
            }
            else if (comboBoxProtocolName.Items.Count > 0)
            {
                comboBoxProtocolName.SelectedIndex = 0;
            }
            ProtocolSetup protocol = mainLogic.GetProtocolByName(protocolName);
            if (protocol != null)
            {
                currentProtocol = protocol.ProtocolType;
                checkBoxDisplayTestsUsedTogether.Checked = protocol.DisplayCombinedScreen;
                _savedProtocolName = protocolName;
                btnPrintTemplate.Tag = protocol.PrintTemplateID;
                DisableProtocolTestControls(protocol.Readonly, protocol.FactoryProtocol);
                // The coupler is taken from the first test only; the save gate writes one coupler
                // into every test, so they normally agree.
                if (protocol.Tests.Count > 0)
                {
                    CouplerType coupler = protocol.Tests[0].Coupler;
                    // Maps the stored coupler onto an entry the combo holds: with the licence
                    // Skull_Simulator shows as Simulator_2cc, and without it both Simulator_2cc
                    // and Skull_Simulator show as Simulator_500, since the combo then has no
                    // simulator entry of that kind.
                    if (coupler == CouplerType.Skull_Simulator && LicenseHolder.Instance().HasLicenseToSkull_Simulator == true)
                    {
                        coupler = CouplerType.Simulator_2cc;
                    }
                    if (coupler == CouplerType.Simulator_2cc || coupler == CouplerType.Skull_Simulator)
                    {
                        if (LicenseHolder.Instance().HasLicenseToSkull_Simulator == false)
                        {
                            coupler = CouplerType.Simulator_500;
                        }
                        EnumWrapper<CouplerType>.SetResourceManager(ZALNERO.HIT.HITCommon.Properties.Resource.ResourceManager);
                        comboBoxCoupler.SelectedIndex = comboBoxCoupler.FindString(new EnumWrapper<CouplerType>(coupler).ToString());
                    }
                    else
                    {
                        EnumWrapper<CouplerType>.SetResourceManager(ZALNERO.HIT.HITCommon.Properties.Resource.ResourceManager);
                        comboBoxCoupler.SelectedIndex = comboBoxCoupler.FindString(new EnumWrapper<CouplerType>(coupler).ToString());
                    }
                }
            }
            else
            {
                // Item 0 of the drop-down is "All", so the list index is one less.
                currentProtocol = protocolTypes[comboBoxProtocolType.SelectedIndex - 1];
                protocolName = "";
            }
            // For an unknown or empty name this empties the protocol test list, leaving a blank
            // protocol of the filtered type.
            RefreshProtocolTestsSetupList(protocolName);
            FillListViewAllTestTypes();
        }

        /// <summary>
        /// Type filter change. The currently selected name is committed through the save gate,
        /// which may prompt, and the name is remembered so it can be reselected if it still passes
        /// the new filter.
        /// </summary>
        private void comboBoxProtocolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = "";
            if (comboBoxProtocolName.Items.Count > 0 && comboBoxProtocolName.SelectedItem != null)
            {
                s = comboBoxProtocolName.SelectedItem.ToString();
                comboBoxProtocolName_SelectionChangeCommitted(sender, e);
            }

            // A specific type is selected and the remembered protocol has another type, so it will
            // not be in the filtered list and is forgotten.
            if (comboBoxProtocolType.SelectedIndex > 0 && s!="" && mainLogic.GetProtocolByName(s).ProtocolType != protocolTypes[comboBoxProtocolType.SelectedIndex-1])
            {
                s = "";
            }

            FillComboBoxProtocolName();
            // Clearing the text stops a typed name from carrying over into the new filter.
            comboBoxProtocolName.Text = "";
            foreach (object ps in comboBoxProtocolName.Items)
            {
                if (ps.ToString() == s)
                {
                    comboBoxProtocolName.SelectedItem = (ProtocolSetup)ps;
                }
            }
            // Nothing matched the remembered name, so the first protocol of the filter is loaded,
            // or an empty protocol of the filtered type when the filter matches none.
            if (comboBoxProtocolName.SelectedIndex < 0)
            {
                if (comboBoxProtocolName.Items.Count > 0)
                {
                    comboBoxProtocolName.SelectedIndex = 0;
                    currentProtocol = ((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolType;
                    FillSpecificProtocol(comboBoxProtocolName.SelectedItem.ToString());
                }
                else
                {
                    currentProtocol = protocolTypes[comboBoxProtocolType.SelectedIndex - 1];
                    FillSpecificProtocol(""); 
                }
                FillListViewAllTestTypes();
            }
        }
        /// <summary>
        /// Rebuilds the protocol list view and setup from the stored protocol's Tests, adding each
        /// test to both at the same position. An unknown name leaves both empty.
        /// </summary>
        private void RefreshProtocolTestsSetupList(string spcifictestype)
        {
            this.fullListOfAllActivatedProtocolTests.Items.Clear();
            setup.Clear();
            List<TestSetup> customSetup = null;

            if (mainLogic.GetProtocolByName(spcifictestype) != null)
            {
                customSetup = mainLogic.GetProtocolByName(spcifictestype).Tests;
            }
            else
                return;
            foreach (TestSetup ts in customSetup)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ts.TestName;
                lvi.Tag = ts.TestType;
                lvi.ImageIndex = testTypeImageIndex[ts.TestType];
                lvi.Checked = ts.AutoRun;
                // Adding a checked item can raise ItemCheck before the matching setup entry
                // exists; the flag makes the handler skip it instead of treating the initial state
                // as a user change.
                noItemCheckEvent = true;
                fullListOfAllActivatedProtocolTests.Items.Add(lvi);
                setup.Add(ts);
                noItemCheckEvent = false;
            }
            DisableRemove();
            FillListViewAllTestTypes();
        }

        /// <summary>
        /// Refills the name combo from the clones. With "All" (index 0) or no type selected every
        /// protocol is listed; otherwise only those of protocolTypes[index - 1], so index 3 lists
        /// ANSI 2003 protocols.
        /// </summary>
        private void FillComboBoxProtocolName()
        {
            comboBoxProtocolName.Items.Clear();
            foreach (ProtocolSetup ps in protocolManagerProtocolSetupList)
            {
                if (this.comboBoxProtocolType.SelectedIndex <= 0)
                {
                    this.comboBoxProtocolName.Items.Add(ps);
                }
                else if (ps.ProtocolType == protocolTypes[this.comboBoxProtocolType.SelectedIndex - 1])
                {
                    this.comboBoxProtocolName.Items.Add(ps);
                }
            }
        }

        /// <summary>
        /// Gate run before anything that leaves or stores the shown protocol; it returns true when
        /// the caller may go on. With nothing pending it returns true at once. fromX true asks Yes,
        /// No or Cancel, false behaves as Yes. Yes validates the name, writes coupler and auto-run
        /// into every test and saves; No drops the pending state; Cancel returns false.
        /// </summary>
        private bool ProtocolExistsAndWantToSaveItFirst(bool fromX)
        {
            bool addEvent = true;
            // An empty name combo means there is no stored protocol to update, so the screen is
            // handled as a new one.
            if (comboBoxProtocolName.Items.Count <= 0)
            {
                predefined = true;
            }

            if ((predefined == false && unsavedChanges == true))
            {
                DialogResult dr = DialogResult.Yes;
                if (fromX == true)
                {
                    dr = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                }
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (comboBoxProtocolName.Text.Length <= 0)
                    {
                        ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textProtocolNameEmpty,
                            Resource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        this.comboBoxProtocolName.Focus();
                        addEvent = false;
                    }
                    // A stored protocol may keep its own name, but renaming it to a name already
                    // used by another protocol is refused.
                    if ((comboBoxProtocolName.Text != _savedProtocolName) && (mainLogic.ProtocolNameExist(comboBoxProtocolName.Text)))
                    {
                        ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textProtocolNameExist,
                            Resource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        this.comboBoxProtocolName.Focus();
                        addEvent = false;
                    }

                    // Falls back to Simulator_500 when no coupler is selected or the chosen
                    // simulator coupler is not licensed.
                    CouplerType ct = CouplerType.Simulator_500;
                    if (comboBoxCoupler.SelectedItem != null)
                    {
                        ct = (CouplerType)(EnumWrapper<CouplerType>)comboBoxCoupler.SelectedItem;
                        if (ct == CouplerType.Simulator_2cc || ct == CouplerType.Skull_Simulator)
                        {
                            if (LicenseHolder.Instance().HasLicenseToSkull_Simulator == false)
                            {
                                ct = CouplerType.Simulator_500;
                            }
                        }
                    }
                    // Each test receives the coupler, and its AutoRun is copied from the checkbox
                    // of the list item at the same index. This runs even when a name check has
                    // already failed, in which case nothing is saved.
                    foreach (TestSetup ts in setup)
                    {
                        ts.Coupler = ct;  
                        ts.AutoRun = fullListOfAllActivatedProtocolTests.Items[setup.IndexOf(ts)].Checked;
                    }
                    // The save happens only when both name checks passed; its result becomes the
                    // return value.
                    if (addEvent == true)
                        addEvent = SaveProtocolSetup();
                }
                else if (dr == DialogResult.No)
                {
                    unsavedChanges = false;
                    btnSave.Enabled = false;
                    predefined = false;
                    addEvent = true;
                }
                else if (dr == DialogResult.Cancel)
                {
                    addEvent = false;
                }
            }
            else if (predefined == true && unsavedChanges == true)
            {
                if (addEvent)
                {
                    DialogResult dr = DialogResult.Yes;
                    if (fromX == true)
                    {
                        dr = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    }
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (comboBoxProtocolName.Text.Length <= 0)
                        {
                            ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textProtocolNameEmpty,
                                Resource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            this.comboBoxProtocolName.Focus();
                            return false;
                        }
                        if (mainLogic.ProtocolNameExist(comboBoxProtocolName.Text))
                        {
                            ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textProtocolNameExist,
                                Resource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            this.comboBoxProtocolName.Focus();
                            return false;
                        }

                        foreach (TestSetup ts in setup)
                        {
                            ts.Coupler = (CouplerType)(EnumWrapper<CouplerType>)comboBoxCoupler.SelectedItem;
                            ts.AutoRun = fullListOfAllActivatedProtocolTests.Items[setup.IndexOf(ts)].Checked;
                        }

                        addEvent = SaveProtocolSetup();


                    }
                    else if (dr == DialogResult.No)
                    {
                        unsavedChanges = false;
                        btnSave.Enabled = false;
                        predefined = false;
                        addEvent = true;
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        addEvent = false;
                    }
                }
            }
            // After a successful pass the clones are rebuilt from mainLogic, so the name combo can
            // show what was just saved or inserted.
            if (true == addEvent)
            {
                protocolManagerProtocolSetupList.Clear();
                for (Int32 idx = 0; idx < mainLogic.Protocols.Count; idx++)
                {
                    protocolManagerProtocolSetupList.Add((ProtocolSetup)mainLogic.Protocols[idx].Clone());
                }
            }
            return addEvent;
        }
        /// <summary>
        /// Disables Remove and Edit on an empty list; with items it enables only Edit and leaves
        /// Remove to the selection handler.
        /// </summary>
        private void DisableRemove()
        {
            if (fullListOfAllActivatedProtocolTests.Items.Count <= 0)
            {
                btnRemove.Enabled = false;
                btnEditTest.Enabled = false;
                return;
            }
            if (fullListOfAllActivatedProtocolTests.Items.Count > 0)
            {
                btnEditTest.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the name text in every case, so a new or copied protocol must be given a name;
        /// keepTests false also empties the test list, setup and the combined-display checkbox.
        /// </summary>
        void ResetUI(bool keepTests)
        {
            if (keepTests == false)
            {
                fullListOfAllActivatedProtocolTests.Items.Clear();
                setup.Clear();
                checkBoxDisplayTestsUsedTogether.Checked = false;
                DisableRemove();
            }

            comboBoxProtocolName.Text = "";
        }
        /// <summary>
        /// Single change hook, also wired to the test and combined-screen editors'
        /// SettingsChangedEvent. Outside temporary mode it copies names and types from setup back
        /// into the list view, so a test renamed in an editor shows its new name.
        /// </summary>
        private void ChangesHaveBeenDetectedMakeDoable()
        {
            unsavedChanges = true;
            btnSave.Enabled = true;
            if (isTemporary == false)
                ValueHasChanged(setup);

        }
        /// <summary>
        /// User picked a protocol name. The gate runs first with a prompt so pending edits of the
        /// protocol being left are saved or dropped; only when it allows it are the flags reset and
        /// the chosen protocol loaded.
        /// </summary>
        private void comboBoxProtocolName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool ok = ProtocolExistsAndWantToSaveItFirst(true);
            if (true == ok)
            {
                savedProtocolIsNotTemporary = true;
                predefined = false;
                unsavedChanges = false;
                btnSave.Enabled = false;
                string protocolName = "";
                // The selected protocol and its type are read before FillComboBoxProtocolName
                // clears the combo's items; FillSpecificProtocol then reselects it by name.
                if (comboBoxProtocolName.Items.Count > 0)
                {
                    protocolName = comboBoxProtocolName.SelectedItem.ToString();
                    currentProtocol = ((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolType;
                }
                _savedProtocolName = protocolName;

                FillComboBoxProtocolName();
                FillSpecificProtocol(protocolName);
            }
        }

        /// <summary>
        /// Typing in the name combo counts as a change, so a rename or a new name enables Save.
        /// </summary>
        private void comboBoxProtocolName_TextUpdate(object sender, EventArgs e)
        {
            ChangesHaveBeenDetectedMakeDoable();
        }

        /// <summary>
        /// Import button. Pending edits pass the gate first; the import itself runs in
        /// openFileProtocolSetup_FileOk when the user confirms a file.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            bool ok = ProtocolExistsAndWantToSaveItFirst(true);
            if (true == ok)
            {
                openFileProtocolSetup.InitialDirectory = Utilities.SettingsFolderPath();
                openFileProtocolSetup.Filter = Resource.textProtocolAllFilesfilter;
                openFileProtocolSetup.FilterIndex = 1;
                openFileProtocolSetup.RestoreDirectory = true;
                openFileProtocolSetup.ShowDialog();

            }
        }

        /// <summary>
        /// Export button. GetProtocolSetup returns null when the name is empty, and the export
        /// stops there.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ProtocolSetup ps = GetProtocolSetup();
            if (ps == null) return;

            // Give the possibility to the user to export the protocol settings in readonly mode
            DialogResult dr = ZenveNo.UI.MessageBox.Show(Resource.textSaveAsReadOnly, Resource.textCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                ps.Readonly = true;
            }
            else
                ps.Readonly = false;

            saveFileDialogProtocolSetup.InitialDirectory = "My Documents";
            saveFileDialogProtocolSetup.Filter = Resource.textProtocolAllFilesfilter;
            saveFileDialogProtocolSetup.FilterIndex = 1;
            saveFileDialogProtocolSetup.RestoreDirectory = true;
            // The protocol's name plus ".proto" is offered as the file name, and the protocol
            // travels to the FileOk handler in the dialog's Tag.
            saveFileDialogProtocolSetup.FileName = comboBoxProtocolName.Text + ".proto";
            saveFileDialogProtocolSetup.Tag = ps;
            saveFileDialogProtocolSetup.ShowDialog();


        }

        /// <summary>
        /// Writes the protocol held in the save dialog's Tag. When it has a print template ID, the
        /// template is fetched through the print wizard interface and exported with it; otherwise
        /// an empty template name is passed.
        /// </summary>
        private void saveFileDialogProtocolSetup_FileOk(object sender, CancelEventArgs e)
        {
            ZenveNo.UI.Splash sp = null;
            try
            {
                string templateName = "";
                sp = new ZenveNo.UI.Splash(this, ZenveNo.UI.Properties.Keywords.PleaseWait);
                sp.Show();
                if (((ProtocolSetup)saveFileDialogProtocolSetup.Tag).PrintTemplateID.Length > 0)
                {
                    IPrintWizard pw = mainLogic.SuiteLogic.GetInterface<IPrintWizard>();
                    templateName = pw.GetTemplate(((ProtocolSetup)saveFileDialogProtocolSetup.Tag).PrintTemplateID);
                }
                mainLogic.Export(saveFileDialogProtocolSetup.FileName, (ProtocolSetup)saveFileDialogProtocolSetup.Tag,templateName);
                sp.Close();
            }
            catch (Exception ex)
            {
                // Any failure is reported with the exception message and the dialog has already
                // accepted the file name; the splash is closed in finally.
                ZenveNo.UI.MessageBox.Show(ResourceMessageStrings.textCouldNotSaveFile +
                    ":" + ex.Message);
            }
            finally
            {
                if (sp != null)
                {
                    sp.Close();
                }
            }
        }

        /// <summary>
        /// Imports a protocol file. PrepareSettingsForImport returns, through its ref parameters,
        /// the path of the protocol XML it prepared and, optionally, the path of a print template
        /// file; an empty protocol path is reported as an error.
        /// </summary>
        private void openFileProtocolSetup_FileOk(object sender, CancelEventArgs e)
        {
            string protocolName = "";
            string printTemplateName = "";
            try
            {
                mainLogic.PrepareSettingsForImport(openFileProtocolSetup.FileName,
                                                    ref protocolName, ref printTemplateName);
                if (protocolName == "") 
                {
                    ZenveNo.UI.MessageBox.Show(ResourceMessageStrings.textMessageBoxErrorCompressingFile);
                }
                else
                {

                    XmlDocument doc = new XmlDocument();
                    // With no resolver the loader does not fetch external DTDs or entities named
                    // in the file.
                    doc.XmlResolver = null;
                    doc.Load(protocolName);
                    // The prepared XML file is deleted as soon as it is loaded; only its folder
                    // path is used afterwards.
                    System.IO.File.Delete(protocolName);
                    // A root element whose lower-cased name does not match the protocol filter
                    // text ends the import silently, before RefreshElements and the close.
                    if (doc.DocumentElement.Name.ToLower(CultureInfo.InvariantCulture) != ResourceMessageStrings.textFilterProtocol)
                    {
                        return;
                    }

                    ProtocolSetup ps = new ProtocolSetup();
                    // The protocol settings are read from the second child of the root element;
                    // the first child is skipped.
                    ps.LoadSettings((XmlElement)doc.DocumentElement.FirstChild.NextSibling, true);
                    ProtocolSetup p = mainLogic.GetProtocolByGuid(ps.Guid);
                    // A Guid already in use is replaced until it is unique, so an imported
                    // protocol never overwrites a stored one.
                    while (p != null)
                    {
                        ps.Guid = Guid.NewGuid();
                        p = mainLogic.GetProtocolByGuid(ps.Guid);
                    }
                    p = mainLogic.GetProtocolByName(ps.ProtocolName);
                    // Name clashes are solved by appending asterisks: importing "Std" when "Std"
                    // and "Std*" exist gives "Std**".
                    while (p != null)
                    {
                        ps.ProtocolName = ps.ProtocolName + "*";
                        p = mainLogic.GetProtocolByName(ps.ProtocolName);
                    }
                    // Both loops end only when p is null, so this block always runs. The print
                    // template is added to the print wizard and its file deleted before the
                    // protocol is saved, inserted, made current and added to the name combo's
                    // clones.
                    if (p==null)
                    {
                        if (printTemplateName != null && printTemplateName.Length > 0)
                        {
                            System.IO.TextReader reader = new System.IO.StreamReader(printTemplateName);
                            IPrintWizard pw = mainLogic.SuiteLogic.GetInterface<IPrintWizard>();
                            pw.AddTemplate(reader.ReadToEnd());
                            reader.Close();
                            System.IO.File.Delete(printTemplateName);
                        }
                        mainLogic.SaveSettings(ps);
                        mainLogic.InsertNewProtocol(ps);
                        mainLogic.CurrentProtocol = ps;
                        protocolManagerProtocolSetupList.Add((ProtocolSetup)ps.Clone());
                    }
                    DirectoryInfo parent = System.IO.Directory.GetParent(protocolName);
                        
                    // Sound and media files are looked up in the folder the prepared XML was in.
                    string sPath = parent.FullName + '\\';
                    string newFile;
                    string newMediaFile;
                    foreach (TestSetup ts in mainLogic.CurrentProtocol.Tests)
                    {
                        if (ts.SoundFileName != null && ts.SoundFileName.Length > 0)
                        {
                            // Sound names are stored without the extension, so ".wav" is added to
                            // find the file.
                            newFile = System.IO.Path.GetFileName(ts.SoundFileName+".wav");
                            if (System.IO.File.Exists(sPath + newFile) == true)
                            {
                                // A sound file that is not yet in the sound folder is moved there
                                // and the test points to it; if one of that name already exists,
                                // the imported copy is deleted and the test keeps its stored name.
                                if (System.IO.File.Exists(mainLogic.GeneralSettings.SoundFileFolder + "\\" + newFile) == false)
                                {
                                    System.IO.File.Move(sPath+newFile, mainLogic.GeneralSettings.SoundFileFolder + "\\" + newFile);
                                    ts.SoundFileName = mainLogic.GeneralSettings.SoundFileFolder + "\\" + newFile;
                                }
                                else
                                {
                                    System.IO.File.Delete(sPath + newFile);
                                }
                            }
                        }
                        if (ts.MediaPath != null && ts.MediaPath.Length > 0)
                        {
                            newMediaFile = System.IO.Path.GetFileName(ts.MediaPath);
                            // Media files are moved into a subfolder of the import folder named
                            // after the current protocol's Guid, and the test's path is updated to
                            // the new place.
                            if (System.IO.File.Exists(sPath + newMediaFile) == true)
                            {
                                if (!System.IO.Directory.Exists(sPath + mainLogic.CurrentProtocol.Guid + "\\"))
                                {
                                    System.IO.Directory.CreateDirectory(sPath + mainLogic.CurrentProtocol.Guid + "\\");
                                }
                                System.IO.File.Move(sPath + newMediaFile, sPath + mainLogic.CurrentProtocol.Guid + "\\" + newMediaFile);
                                ts.MediaPath = sPath + mainLogic.CurrentProtocol.Guid + "\\" + newMediaFile;
                            }
                        }
                    }
                }
                // The imported protocol is now current, so RefreshElements shows it, and the OK
                // path then runs the gate without a prompt and closes the dialog with OK.
                RefreshElements();
                ReallySaveAndCloseProtocolManagerWindow(sender, e);

            }
            catch (Exception ex)
            {
                // Any failure during import is reported with the selected file name and the
                // exception message.
                ZenveNo.UI.MessageBox.Show(string.Format(ResourceMessageStrings.textMessageBoxErrorFileNotFound, openFileProtocolSetup.FileName, ex.Message));
            }
        }

        /// <summary>
        /// Move buttons act only on a selected test; focus goes back to the list so the moved item
        /// stays visibly selected.
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (fullListOfAllActivatedProtocolTests.SelectedItems.Count > 0)
                ChangeSetUpTestStructure(false);
            this.fullListOfAllActivatedProtocolTests.Focus();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (fullListOfAllActivatedProtocolTests.SelectedItems.Count > 0)
                ChangeSetUpTestStructure(true);
            this.fullListOfAllActivatedProtocolTests.Focus();
        }
        /// <summary>
        /// Swaps the selected test with its neighbour, upwards when direction is true, in both the
        /// list view and the working list (temporaryTests in temporary mode). The top item cannot
        /// move up and the last cannot move down; both cases return without a change.
        /// </summary>
        private void ChangeSetUpTestStructure(bool direction)
        {

            int itemMoved = fullListOfAllActivatedProtocolTests.SelectedItems[0].Index;
            int itemNotMoved = itemMoved;
            List<TestSetup> usesetup;
            if (isTemporary == true)
                usesetup = temporaryTests;
            else
                usesetup = setup;
            if (direction == true)
            {
                if (itemMoved <= 0) return;
                #region changeposition
                ListViewItem purpletree = (ListViewItem)fullListOfAllActivatedProtocolTests.SelectedItems[0].Clone();
                // tsaa and tsbb end up holding the setups at the two positions, so the swap moves
                // the existing objects.
                TestSetup tsaa = new TestSetupCommon(usesetup[itemMoved].TestType, currentProtocol); tsaa = usesetup[itemMoved];
                itemNotMoved = fullListOfAllActivatedProtocolTests.SelectedItems[0].Index - 1;
                ListViewItem icannotdance = (ListViewItem)fullListOfAllActivatedProtocolTests.Items[itemNotMoved].Clone();
                TestSetup tsbb = new TestSetupCommon(usesetup[itemNotMoved].TestType, currentProtocol); tsbb = usesetup[itemNotMoved];
                // The ItemCheck handler is detached while items are replaced, so the cloned items'
                // check states are not handled as user changes.
                fullListOfAllActivatedProtocolTests.ItemCheck -= changeSetupListWithListBox;
                fullListOfAllActivatedProtocolTests.Items[itemNotMoved] = purpletree;
                usesetup[itemNotMoved] = tsaa;
                fullListOfAllActivatedProtocolTests.Items[itemMoved] = icannotdance;
                usesetup[itemMoved] = tsbb;
                fullListOfAllActivatedProtocolTests.ItemCheck += changeSetupListWithListBox;

                #endregion
            }
            else
            {
                if (itemMoved >= (fullListOfAllActivatedProtocolTests.Items.Count - 1)) return;
                #region changeposition
                ListViewItem purpletree = (ListViewItem)fullListOfAllActivatedProtocolTests.SelectedItems[0].Clone();
                TestSetup tsaa = new TestSetupCommon(usesetup[itemMoved].TestType, currentProtocol); tsaa = usesetup[itemMoved];
                itemNotMoved = fullListOfAllActivatedProtocolTests.SelectedItems[0].Index + 1;
                ListViewItem icanlurk = (ListViewItem)fullListOfAllActivatedProtocolTests.Items[itemNotMoved].Clone();
                TestSetup tsbb = new TestSetupCommon(usesetup[itemNotMoved].TestType, currentProtocol); tsbb = usesetup[itemNotMoved];
                fullListOfAllActivatedProtocolTests.ItemCheck -= changeSetupListWithListBox;
                fullListOfAllActivatedProtocolTests.Items[itemNotMoved] = purpletree;
                usesetup[itemNotMoved] = tsaa;
                fullListOfAllActivatedProtocolTests.Items[itemMoved] = icanlurk;
                usesetup[itemMoved] = tsbb;
                fullListOfAllActivatedProtocolTests.ItemCheck += changeSetupListWithListBox;

                #endregion
            }
            if (itemMoved == itemNotMoved)
            {
                return;
            }
            // The list is rebuilt from the swapped setups so text, icon and checkbox all come from
            // the test objects. Moving index 2 up in a list of 4 swaps it with 1 and leaves index
            // 1 selected.
            fullListOfAllActivatedProtocolTests.Items.Clear();
            foreach (TestSetup ts in usesetup)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ts.TestName;
                lvi.Tag = ts.TestType;
                lvi.ImageIndex = testTypeImageIndex[ts.TestType];
                lvi.Checked = ts.AutoRun;
                this.fullListOfAllActivatedProtocolTests.Items.Add(lvi);

            }
            fullListOfAllActivatedProtocolTests.Items[itemNotMoved].Selected = true;
            fullListOfAllActivatedProtocolTests.Items[itemNotMoved].Focused = true;
            ChangesHaveBeenDetectedMakeDoable();
        }
        /// <summary>
        /// Copies each setup's name and type into the list item at the same index and repaints the
        /// list; it expects the list to have at least as many items as listSetup.
        /// </summary>
        void ValueHasChanged(List<TestSetup> listSetup)
        {
            for (int i = 0; i < listSetup.Count; i++)
            {
                this.fullListOfAllActivatedProtocolTests.Items[i].Text = listSetup[i].TestName;
                this.fullListOfAllActivatedProtocolTests.Items[i].Tag = listSetup[i].TestType;
            }
            fullListOfAllActivatedProtocolTests.Update();
        }

        /// <summary>
        /// Creates the TestSetup subclass for the item's type, built for currentProtocol;
        /// ResponseGainInputOutput uses its parameterless constructor. A type missing from the
        /// switch creates nothing and the item is not added.
        /// </summary>
        void CreateTestChosen(ListViewItem lvi)
        {
            HITTestTypes htt = (HITTestTypes)lvi.Tag;
            TestSetup testSetupMemberToAdd = null;
            switch (htt)
            {
                case HITTestTypes.ResponseCurve:
                case HITTestTypes.GainCurve:
                case HITTestTypes.BatteryDrain:
                case HITTestTypes.Directionality:
                case HITTestTypes.OSPL90:
                case HITTestTypes.FullOnGain:
                case HITTestTypes.CoilFullOnGain:
                case HITTestTypes.CoilResponseCurve:
                    testSetupMemberToAdd = new TestSetupCommon(htt, currentProtocol);
                    break;
                case HITTestTypes.HarmonicDistortion:
                case HITTestTypes.CoilHarmonicDistortion:
                    testSetupMemberToAdd = new TestSetupHarmonicDistortion(htt, currentProtocol);
                    break;
                case HITTestTypes.IntermodulationDistortion:
                    testSetupMemberToAdd = new TestSetupIntermodulationDistortion(htt, currentProtocol);
                    break;
                case HITTestTypes.InputOutput:
                    testSetupMemberToAdd = new TestSetupInputOutput(htt, currentProtocol);
                    break;
                case HITTestTypes.AttackRecovery:
                    testSetupMemberToAdd = new TestSetupAttactRecoveryTime(htt, currentProtocol);
                    break;
                case HITTestTypes.EquivalentInputNoise:
                    testSetupMemberToAdd = new TestSetupEquivalentInputNoise(htt, currentProtocol);
                    break;
                case HITTestTypes.ReferenceTestGain:
                    testSetupMemberToAdd = new TestSetupTestGain(htt, currentProtocol);
                    break;
                case HITTestTypes.Pause:
                    testSetupMemberToAdd = new TestSetupPause(htt, currentProtocol);
                    break;
                case HITTestTypes.SingleFrequency:
                    testSetupMemberToAdd = new TestSetupSingleFrequency(htt, currentProtocol);
                    break;
                case HITTestTypes.ResponseGainInputOutput:
                    testSetupMemberToAdd = new TestSetupResponseGainInputOutput();
                    break;
                case HITTestTypes.DelayCurve:
                    testSetupMemberToAdd = new TestSetupDelay(htt, currentProtocol);
                    break;
            }
            if (testSetupMemberToAdd != null)
            {
                // The new item's checkbox takes the test's default AutoRun, and the test's name
                // and colours come from the lookup tables.
                lvi.Checked = testSetupMemberToAdd.AutoRun;
                testSetupMemberToAdd.TestName = testTypeToString[htt];
                testSetupMemberToAdd.ColorLeft = testSetupMemberToAdd.ColorRight = testTypeColor[htt].ToArgb();

                // Standard protocols keep their master-list order: the new test goes before the
                // first existing test whose type ranks later. With OSPL90 and InputOutput in a
                // 1983 IEC protocol, FullOnGain (rank 1) is inserted at index 1, ahead of
                // InputOutput (rank 2); a test ranking last is appended.
                if (currentProtocol == ProtocolType.IEC60118_7_1983)
                {
                    int pos = sphericTestMaster.IndexOf(htt);
                    int lasttest = fullListOfAllActivatedProtocolTests.Items.Count;
                    foreach (ListViewItem lvix in fullListOfAllActivatedProtocolTests.Items)
                    {
                        if (sphericTestMaster.IndexOf((HITTestTypes)lvix.Tag) > pos)
                        {
                            lasttest = fullListOfAllActivatedProtocolTests.Items.IndexOf(lvix);
                            break;
                        }
                    }
                    if (lasttest < 0)
                        lasttest = 0;

                    // setup and the list view are changed at the same index so they stay paired.
                    setup.Insert(lasttest, testSetupMemberToAdd);

                    fullListOfAllActivatedProtocolTests.Items.Insert(lasttest, lvi);
                    fullListOfAllActivatedProtocolTests.Items[lasttest].Tag = htt;
                }
                else if (currentProtocol == ProtocolType.ANSI1993 || currentProtocol == ProtocolType.ANSI2003 ||
                        currentProtocol == ProtocolType.IEC60118_7_2005)
                {
                    int pos = multiTestMaster.IndexOf(htt);
                    int lasttest = fullListOfAllActivatedProtocolTests.Items.Count;
                    foreach (ListViewItem lvix in fullListOfAllActivatedProtocolTests.Items)
                    {
                        if (multiTestMaster.IndexOf((HITTestTypes)lvix.Tag) > pos)
                        {
                            lasttest = fullListOfAllActivatedProtocolTests.Items.IndexOf(lvix);
                            break;
                        }
                    }
                    if (lasttest < 0)
                        lasttest = 0;

                    setup.Insert(lasttest, testSetupMemberToAdd);

                    fullListOfAllActivatedProtocolTests.Items.Insert(lasttest, lvi);
                    fullListOfAllActivatedProtocolTests.Items[lasttest].Tag = htt;
                }
                else
                {
                    // Custom and unloaded protocols simply append, which is why their tests can be
                    // reordered by hand.
                    setup.Add(testSetupMemberToAdd);
                    fullListOfAllActivatedProtocolTests.Items.Add(lvi);
                    fullListOfAllActivatedProtocolTests.Items[fullListOfAllActivatedProtocolTests.Items.Count - 1].Tag = htt;

                }
            }
        }

        /// <summary>
        /// This function is used to create the new protocol 
        /// from the modified old one.
        /// </summary>
        /// <returns>True if the protocol was saved.</returns>
        private bool SaveProtocolSetup()
        {
            // Temporary mode builds a protocol under the selected stored name with temporaryTests
            // and attaches it through InsertTemporaryProtocol; nothing is written by SaveSettings
            // here and the result is always true.
            if (isTemporary == true && unsavedChanges == true)
            {
                ProtocolSetup attachProtocol = new ProtocolSetup();
                attachProtocol.IsCurrentProtocol = true;
                attachProtocol.ProtocolName = ((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolName;
                attachProtocol.DisplayCombinedScreen = this.checkBoxDisplayTestsUsedTogether.Checked;
                attachProtocol.TemporaryMode = true;
                attachProtocol.Tests = temporaryTests;

                mainLogic.InsertTemporaryProtocol(attachProtocol);
                unsavedChanges = false;
                btnSave.Enabled = false;

                predefined = false;
                return true;
            }
            else if (unsavedChanges == true && predefined == false)
            {
                ProtocolSetup attachProtocol = new ProtocolSetup();
                attachProtocol.IsCurrentProtocol = true;
                attachProtocol.ProtocolName = comboBoxProtocolName.Text;
                attachProtocol.DisplayCombinedScreen = this.checkBoxDisplayTestsUsedTogether.Checked;
                attachProtocol.IsCurrentProtocol = true;
                attachProtocol.Tests = setup;
                attachProtocol.ProtocolType = currentProtocol;
                attachProtocol.PrintTemplateID = (string)btnPrintTemplate.Tag;
                ProtocolSetup backupSetup = (ProtocolSetup)attachProtocol.Clone();
                attachProtocol.Market = (RegionCode)(-1);
                mainLogic.UpdateProtocol(backupSetup, _savedProtocolName);

                btnSave.Enabled = false;

                predefined = false;


                return mainLogic.SaveSettings(backupSetup);
            }
            else if (predefined == true && unsavedChanges == true)
            {
                ProtocolSetup attachProtocol = new ProtocolSetup();
                attachProtocol.IsCurrentProtocol = true;
                attachProtocol.FactoryProtocol = false;
                attachProtocol.Market = (RegionCode)(-1);
                attachProtocol.Visible = true;
                attachProtocol.ProtocolName = comboBoxProtocolName.Text;
                attachProtocol.ProtocolType = currentProtocol;
                attachProtocol.PrintTemplateID = (string)btnPrintTemplate.Tag;
                attachProtocol.DisplayCombinedScreen = this.checkBoxDisplayTestsUsedTogether.Checked;
                attachProtocol.Tests = setup;
                attachProtocol.Guid = Guid.NewGuid(); 

                ProtocolSetup backupSetup = (ProtocolSetup)attachProtocol.Clone();
                mainLogic.InsertNewProtocol(backupSetup);

                btnSave.Enabled = false;

                predefined = false;


                return mainLogic.SaveSettings(backupSetup);
            }
            // With nothing pending there is nothing to save, which counts as success.
            return true;
        }
        /// <summary>
        /// Return the protocol settings as defined in the screen
        /// </summary>
        /// <returns>The protocol settings as defined in the screen</returns>
        private ProtocolSetup GetProtocolSetup()
        {
            if (comboBoxProtocolName.Text.Length <= 0)
            {
                ZenveNo.UI.MessageBox.Show(ZALNERO.HIT.HITCommon.Properties.ResourceMessageBoxText.textProtocolNameEmpty,
                    Resource.textCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.comboBoxProtocolName.Focus();
                return null;
            }
            ProtocolSetup attachProtocol = new ProtocolSetup();
            attachProtocol.IsCurrentProtocol = true;
            attachProtocol.FactoryProtocol = false;
            attachProtocol.Market = (RegionCode)(-1);
            attachProtocol.Visible = true;
            attachProtocol.ProtocolName = comboBoxProtocolName.Text;
            attachProtocol.ProtocolType = currentProtocol;
            attachProtocol.PrintTemplateID = (string)btnPrintTemplate.Tag;
            attachProtocol.DisplayCombinedScreen = this.checkBoxDisplayTestsUsedTogether.Checked;
            attachProtocol.Tests = setup;
            if (predefined == true)
                attachProtocol.Guid = Guid.NewGuid();
            else
            {
                ProtocolSetup otherProtocolSetup = mainLogic.GetProtocolByName(attachProtocol.ProtocolName);
                if (otherProtocolSetup != null)
                    attachProtocol.Guid = otherProtocolSetup.Guid;
                else
                    attachProtocol.Guid = Guid.NewGuid();
            }
            return (ProtocolSetup)attachProtocol.Clone();
        }

        /// <summary>
        /// Delete button. A selected stored protocol is removed from mainLogic and from the clones
        /// after confirmation; with no selection the confirmation is shown for the selected text
        /// but nothing stored is removed.
        /// </summary>
        private void btnDeleteProtocol_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            if (comboBoxProtocolName.SelectedItem != null)
            {

                dr = ZenveNo.UI.MessageBox.Show(string.Format(Resource.textConfirmDelete, comboBoxProtocolName.SelectedItem.ToString()),
                         Resource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {

                    mainLogic.DeleteProtocol((ProtocolSetup)comboBoxProtocolName.SelectedItem);
                    // Remove from the internal list
                    protocolManagerProtocolSetupList.Remove((ProtocolSetup)comboBoxProtocolName.SelectedItem);
                }
            }
            else
            {
                string protocolName = comboBoxProtocolName.SelectedText;
                dr = ZenveNo.UI.MessageBox.Show(string.Format(Resource.textConfirmDelete, protocolName),
                         Resource.textCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            }
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // If deletion left mainLogic without a current protocol, the first remaining one
                // becomes current so the screen has something to load.
                if (mainLogic.CurrentProtocol == null && mainLogic.Protocols.Count > 0)
                    mainLogic.CurrentProtocol = mainLogic.Protocols[0];
                _savedProtocolName = mainLogic.CurrentProtocol.ProtocolName;
                if (comboBoxProtocolName.Items.Count > 0)
                    comboBoxProtocolName.SelectedIndex = 0;
                else
                    comboBoxProtocolName.Text = string.Empty;
                predefined = false;
                unsavedChanges = false;
                btnSave.Enabled = false;

                // The name combo is refilled and the current protocol loaded by name, so the view
                // moves off the deleted protocol.
                FillComboBoxProtocolName();
                FillSpecificProtocol(_savedProtocolName);

            }
            if (comboBoxProtocolName.Items.Count < 1)
            {
                comboBoxProtocolName.Text = "";
                fullListOfAllActivatedProtocolTests.Clear();
            }
        }

        /// <summary>
        /// Escape behaves like Cancel: it passes the gate with a prompt and closes with Cancel. The
        /// key is still handed to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Escape) && (true == ProtocolExistsAndWantToSaveItFirst(true)))
            {
                unsavedChanges = false;
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Activated handler used by the constructors that open a test editor. Load has already
        /// filled setup by the first activation, and firstTimeEntry limits the editor to one
        /// opening.
        /// </summary>
        private void ProtocolManagerMenu_Activated(object sender, EventArgs e)
        {
            if (firstTimeEntry == true)
            {
                firstTimeEntry = false;
                                    
                List<TestSetup> usesetup;
                if (isTemporary == true)
                    usesetup = temporaryTests;
                else
                    usesetup = setup;

                // The test to edit is taken from the working list in effect; indexOfTest must
                // exist in it.
                TestSetup tsettup = usesetup[indexOfTest];
                SettingsTest sTestSTock;
                if (validLimit == true)
                    sTestSTock = new SettingsTest(usesetup, tsettup);
                else
                    sTestSTock = new SettingsTest(fullListOfAllActivatedProtocolTests.Items, usesetup, tsettup);
                // The change hook is attached only while the modal editor is open, so edits made
                // there mark the protocol as changed.
                sTestSTock.SettingsChangedEvent += this.ChangesHaveBeenDetectedMakeDoable;
                if (validLimit == true)
                    sTestSTock.ShowDialog(limits);
                else
                    sTestSTock.ShowDialog();
                sTestSTock.SettingsChangedEvent -= this.ChangesHaveBeenDetectedMakeDoable;
                // exitWhenDone saves without a prompt and then sets DialogResult to OK, which
                // closes a modal form; exitWhenDone is cleared first so this happens once.
                if (exitWhenDone == true)
                {
                    exitWhenDone = false;
                    ProtocolExistsAndWantToSaveItFirst(false);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                indexOfTest = -1;
            }
        }

        /// <summary>
        /// Edit button. The editor gets the list items, the working list and the selected test, or
        /// null when nothing is selected.
        /// </summary>
        private void btnEditTest_Click(object sender, EventArgs e)
        {
            List<TestSetup> usesetup;
            if (isTemporary == true)
                usesetup = temporaryTests;
            else
                usesetup = setup;
            TestSetup tsettup = null;
            if (fullListOfAllActivatedProtocolTests.SelectedItems.Count > 0)
            {
                tsettup = usesetup[fullListOfAllActivatedProtocolTests.SelectedItems[0].Index];
            }
            SettingsTest sTestSTock = new SettingsTest(fullListOfAllActivatedProtocolTests.Items, usesetup, tsettup);
            sTestSTock.SettingsChangedEvent += this.ChangesHaveBeenDetectedMakeDoable;
            sTestSTock.ShowDialog();
            sTestSTock.SettingsChangedEvent -= this.ChangesHaveBeenDetectedMakeDoable;
        }

        /// <summary>
        /// Double-clicking the protocol list opens the editor with no preselected test; the list's
        /// DoubleClickDoesCheck is false, so the double-click does not toggle a checkbox.
        /// </summary>
        private void fullListOfAllActivatedProtocolTests_DoubleClick(object sender, EventArgs e)
        {
            List<TestSetup> usesetup;
            if (isTemporary == true)
                usesetup = temporaryTests;
            else
                usesetup = setup;
            TestSetup tsettup = null;
            SettingsTest sTestSTock = new SettingsTest(fullListOfAllActivatedProtocolTests.Items, usesetup, tsettup);
            sTestSTock.SettingsChangedEvent += this.ChangesHaveBeenDetectedMakeDoable;
            sTestSTock.ShowDialog();
            sTestSTock.SettingsChangedEvent -= this.ChangesHaveBeenDetectedMakeDoable;
        }

        /// <summary>
        /// The button's Tag holds the current template ID; when the chooser returns a different
        /// one, it is stored back in the Tag, which the save and export code read, and the protocol
        /// is marked changed.
        /// </summary>
        private void PrintDialogProtocol_Click(object sender, EventArgs e)
        {
            string templateId = (string)((ZenveNo.UI.Button)sender).Tag;
            string newtemplateId = mainLogic.SuiteLogic.ChoosePrintTemplate(templateId);
            if (templateId != newtemplateId)
            {
                ((ZenveNo.UI.Button)sender).Tag = newtemplateId;
                ChangesHaveBeenDetectedMakeDoable();
            }
        }

        /// <summary>
        /// Click rather than CheckedChanged is used, so setting Checked from code while loading
        /// does not mark the protocol as changed.
        /// </summary>
        private void checkBoxDisplayTestsUsedTogether_Click(object sender, EventArgs e)
        {
            ChangesHaveBeenDetectedMakeDoable();
        }

        private void checkTestsToRunTogether_Click(object sender, EventArgs e)
        {
            ChangesHaveBeenDetectedMakeDoable();
        }

        /// <summary>
        /// Opens the combined-screen editor on setup; changes it reports mark the protocol as
        /// changed.
        /// </summary>
        private void btnCombinedScreen_Click(object sender, EventArgs e)
        {
            SettingsCombinedScreen sCombined = new SettingsCombinedScreen(setup);
            sCombined.SettingsChangedEvent += this.ChangesHaveBeenDetectedMakeDoable;
            sCombined.ShowDialog();
        }

        /// <summary>
        /// Selection change. With no selection, or more than one, a new unsaved protocol keeps
        /// Remove and the move buttons enabled, while any other protocol disables them.
        /// </summary>
        private void fullListOfAllActivatedProtocolTests_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fullListOfAllActivatedProtocolTests.SelectedIndices.Count == 0 ||
                fullListOfAllActivatedProtocolTests.SelectedIndices.Count > 1)
            {
                if (predefined == false)
                {
                    btnRemove.Enabled = false;
                    btnMoveUp.Enabled = false;
                    btnMoveDown.Enabled = false;
                    return;
                }

                btnRemove.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveUp.Enabled = true;
                return;
            }
            // Since && binds tighter than ||, this reads: outside temporary mode with a current
            // protocol that is not read-only, or an editable custom protocol selected in the name
            // combo, or no protocol selected while the type is custom. Otherwise only the move
            // buttons are disabled and Remove keeps its state.
            if (isTemporary == false && mainLogic.CurrentProtocol.Readonly == false ||
                (comboBoxProtocolName.SelectedItem != null &&
                 ((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolType == ProtocolType.CustomSetup &&
                 ((ProtocolSetup)comboBoxProtocolName.SelectedItem).Readonly == false ||
                 comboBoxProtocolName.SelectedItem == null && currentProtocol == ProtocolType.CustomSetup))
            {
                btnRemove.Enabled = true;
                btnMoveDown.Enabled = true;
                btnMoveUp.Enabled = true;
                return;
            }
            btnMoveDown.Enabled = false;
            btnMoveUp.Enabled = false;
        }

        /// <summary>
        /// New protocol button. Yes copies the tests on screen into the new protocol; No first
        /// passes the gate, then starts an empty custom protocol with no print template. In both
        /// cases predefined becomes true, the name is cleared and focus moves to the name combo.
        /// </summary>
        private void btnNewProtocol_Click(object sender, EventArgs e)
        {
            DisableProtocolTestControls(false, false);
            DialogResult dr = ZenveNo.UI.MessageBox.Show(string.Format(ResourceMessageStrings.textMessageBoxCopyProtocol, currentProtocol), Resource.textCaption, MessageBoxButtons.YesNo);
            bool copyProtocol = false;
            if (dr == DialogResult.Yes)
            {
                copyProtocol = true;
            }
            else
            {
                if (ProtocolExistsAndWantToSaveItFirst(true) == false)
                {
                    return;
                }
                currentProtocol = ProtocolType.CustomSetup;
                if (comboBoxProtocolType.SelectedIndex != 0)
                {
                    // Entry 0 of the type combo is "All", so Custom sits at
                    // protocolTypes.IndexOf(CustomSetup) + 1 = 1; an "All" filter is left as it
                    // is.
                    comboBoxProtocolType.SelectedIndex = protocolTypes.IndexOf(currentProtocol) + 1;
                }
                btnPrintTemplate.Tag = "";
            }
            unsavedChanges = false;
            btnSave.Enabled = false;
            predefined = true;
            FillComboBoxProtocolName();
            ResetUI(copyProtocol);
            comboBoxProtocolName.Focus();
            _savedProtocolName = "";
            // The copied tests are clones marked not read-only, so editing the new protocol does
            // not change the source protocol's test objects; the list items stay, and the clones
            // keep their order.
            if (copyProtocol == true)
            {
                List<TestSetup> copiedTests = new List<TestSetup>();
                foreach (TestSetup ts in setup)
                {
                    TestSetup copy = (TestSetup)ts.Clone();
                    copy.Readonly = false;
                    copiedTests.Add(copy);
                }
                setup.Clear();
                setup = copiedTests;
            }
            FillListViewAllTestTypes();
        }

        /// <summary>
        /// Set while RefreshProtocolTestsSetupList adds items, so the ItemCheck handler ignores the
        /// check states those items start with.
        /// </summary>
        bool noItemCheckEvent = false;
        /// <summary>
        /// ItemCheck fires before the state changes, and setting NewValue to CurrentValue cancels
        /// the change. In temporary mode, or with a factory current protocol, a change following a
        /// click on the list is cancelled, and noList is reset on every check event.
        /// </summary>
        private void changeSetupListWithListBox(object sender, ItemCheckEventArgs e)
        {
            if (isTemporary == true || mainLogic.CurrentProtocol.FactoryProtocol == true)
            {
                if (noList == true)
                {
                    e.NewValue = e.CurrentValue;
                }
                noList = false;
            }
            else
            {
                if (noItemCheckEvent == false)
                {
                    // ResponseGainInputOutput tests can never be checked or unchecked from the
                    // list.
                    if (setup[e.Index].TestType == HITTestTypes.ResponseGainInputOutput)
                    {
                        e.NewValue = e.CurrentValue;
                        return;
                    }
                    else if (this.fullListOfAllActivatedProtocolTests.SelectedIndices.Count == 1)
                    {
                        if (e.NewValue == CheckState.Checked)
                            setup[e.Index].AutoRun = true;
                        else
                            setup[e.Index].AutoRun = false;
                    }
                    unsavedChanges = true;
                }
            }
        }
        /// <summary>
        /// Set by every click on the protocol list and cleared by the next ItemCheck event in
        /// temporary or factory mode.
        /// </summary>
        bool noList = false;

        private void fullListOfAllActivatedProtocolTests_Click(object sender, EventArgs e)
        {
            noList = true;
        }

        /// <summary>
        /// Save button. It runs the same gate and current-protocol step as OK without a prompt, but
        /// keeps the dialog open and reloads the current protocol.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = ProtocolExistsAndWantToSaveItFirst(false);
            if (true == ok)
            {
                if ((savedProtocolIsNotTemporary || unsavedChanges))
                {
                    if (isTemporary == false && comboBoxProtocolName.SelectedItem != null)
                    {
                        mainLogic.SetCurrentProtocol(((ProtocolSetup)comboBoxProtocolName.SelectedItem).ProtocolName);
                    }
                }
            }
            if (true == ok)
            {
                // setup is replaced by a new list before the reload, so the setup.Clear() in
                // RefreshProtocolTestsSetupList empties the new list and not the one assigned to
                // the saved protocol's Tests.
                setup = new List<TestSetup>();
                // Later saves of this protocol look up the record under the name just saved.
                _savedProtocolName = comboBoxProtocolName.Text;
                FillComboBoxProtocolName();
                FillSpecificProtocol(mainLogic.CurrentProtocol.ProtocolName);
                unsavedChanges = false;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by user selection, so setting the coupler from
        /// code while loading does not mark a change.
        /// </summary>
        private void comboBoxCoupler_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangesHaveBeenDetectedMakeDoable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the form's controls and wires every handler of this class: Add calls
        /// AddComboboxItem, Remove calls DeleteItem, OK calls
        /// ReallySaveAndCloseProtocolManagerWindow, Cancel calls CloseProtocolManagerWindow, and
        /// the file dialogs' FileOk events run the import and export. The image keys 0 to 12 are
        /// set in the same order as the values in testTypeImageIndex, and the protocol list uses a
        /// separate checked and unchecked state image list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtocolManager));
            this.comboBoxProtocolName = new ZenveNo.UI.ComboBox();
            this.listViewAllProtocolAllTestTypes = new ZenveNo.UI.ListView();
            this.columnHeaderTestType = new System.Windows.Forms.ColumnHeader();
            this.imageListTestTypes = new System.Windows.Forms.ImageList(this.components);
            this.fullListOfAllActivatedProtocolTests = new ZenveNo.UI.ListView();
            this.imageListCheckStates = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxDisplayTestsUsedTogether = new ZenveNo.UI.CheckBox();
            this.btnImport = new ZenveNo.UI.Button();
            this.btnExport = new ZenveNo.UI.Button();
            this.btnEditTest = new ZenveNo.UI.Button();
            this.btnRemove = new ZenveNo.UI.Button();
            this.btnAdd = new ZenveNo.UI.Button();
            this.btnOk = new ZenveNo.UI.Button();
            this.btnNewProtocol = new ZenveNo.UI.Button();
            this.btnDeleteProtocol = new ZenveNo.UI.Button();
            this.groupBoxProtocols = new ZenveNo.UI.GroupBox();
            this.comboBoxProtocolType = new ZenveNo.UI.ComboBox();
            this.groupBoxSettings = new ZenveNo.UI.GroupBox();
            this.checkTestsToRunTogether = new ZenveNo.UI.CheckBox();
            this.comboBoxCoupler = new ZenveNo.UI.ComboBox();
            this.labelCoupler = new ZenveNo.UI.Label();
            this.groupBoxProtocolTests = new ZenveNo.UI.GroupBox();
            this.btnMoveDown = new ZenveNo.UI.Button();
            this.btnMoveUp = new ZenveNo.UI.Button();
            this.groupBoxAvailableTests = new ZenveNo.UI.GroupBox();
            this.labelProtocolType = new ZenveNo.UI.Label();
            this.labelProtocolName = new ZenveNo.UI.Label();
            this.btnCancel = new ZenveNo.UI.Button();
            this.btnSave = new ZenveNo.UI.Button();
            this.openFileProtocolSetup = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogProtocolSetup = new System.Windows.Forms.SaveFileDialog();
            this.btnCombinedScreen = new ZenveNo.UI.Button();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.btnPrintTemplate = new ZenveNo.UI.Button();
            this.groupBoxProtocols.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.groupBoxProtocolTests.SuspendLayout();
            this.groupBoxAvailableTests.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxProtocolName
            // 
            this.comboBoxProtocolName.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxProtocolName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxProtocolName, "comboBoxProtocolName");
            this.comboBoxProtocolName.FormattingEnabled = true;
            this.comboBoxProtocolName.Name = "comboBoxProtocolName";
            this.comboBoxProtocolName.SelectionChangeCommitted += new System.EventHandler(this.comboBoxProtocolName_SelectionChangeCommitted);
            this.comboBoxProtocolName.TextUpdate += new System.EventHandler(this.comboBoxProtocolName_TextUpdate);
            // 
            // listViewAllProtocolAllTestTypes
            // 
            this.listViewAllProtocolAllTestTypes.CausesValidation = false;
            this.listViewAllProtocolAllTestTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTestType});
            this.listViewAllProtocolAllTestTypes.HideSelection = false;
            this.listViewAllProtocolAllTestTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewAllProtocolAllTestTypes.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listViewAllProtocolAllTestTypes.Items1")))});
            resources.ApplyResources(this.listViewAllProtocolAllTestTypes, "listViewAllProtocolAllTestTypes");
            this.listViewAllProtocolAllTestTypes.Name = "listViewAllProtocolAllTestTypes";
            this.listViewAllProtocolAllTestTypes.ShowGroups = false;
            this.listViewAllProtocolAllTestTypes.SmallImageList = this.imageListTestTypes;
            this.listViewAllProtocolAllTestTypes.StateImageList = this.imageListTestTypes;
            this.toolTip.SetToolTip(this.listViewAllProtocolAllTestTypes, resources.GetString("listViewAllProtocolAllTestTypes.ToolTip"));
            this.listViewAllProtocolAllTestTypes.UseCompatibleStateImageBehavior = false;
            this.listViewAllProtocolAllTestTypes.DoubleClick += new System.EventHandler(this.listViewAllIndividualTestTypesOnDoubleClick);
            // 
            // columnHeaderTestType
            // 
            resources.ApplyResources(this.columnHeaderTestType, "columnHeaderTestType");
            // 
            // imageListTestTypes
            // 
            this.imageListTestTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTestTypes.ImageStream")));
            this.imageListTestTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTestTypes.Images.SetKeyName(0, "ResponseCurve");
            this.imageListTestTypes.Images.SetKeyName(1, "GainCurve");
            this.imageListTestTypes.Images.SetKeyName(2, "HarmonicDistortion");
            this.imageListTestTypes.Images.SetKeyName(3, "InputOutput");
            this.imageListTestTypes.Images.SetKeyName(4, "IntermodulationDistortion");
            this.imageListTestTypes.Images.SetKeyName(5, "AttackRecovery");
            this.imageListTestTypes.Images.SetKeyName(6, "BatteryDrain");
            this.imageListTestTypes.Images.SetKeyName(7, "EquivalentInputNoise");
            this.imageListTestTypes.Images.SetKeyName(8, "ReferenceTestGain");
            this.imageListTestTypes.Images.SetKeyName(9, "Directionality");
            this.imageListTestTypes.Images.SetKeyName(10, "SingleFrequency");
            this.imageListTestTypes.Images.SetKeyName(11, "ResponseGainInputOutput");
            this.imageListTestTypes.Images.SetKeyName(12, "Pause");
            // 
            // fullListOfAllActivatedProtocolTests
            // 
            this.fullListOfAllActivatedProtocolTests.CausesValidation = false;
            this.fullListOfAllActivatedProtocolTests.CheckBoxes = true;
            this.fullListOfAllActivatedProtocolTests.DoubleClickDoesCheck = false;
            this.fullListOfAllActivatedProtocolTests.FullRowSelect = true;
            this.fullListOfAllActivatedProtocolTests.HideSelection = false;
            resources.ApplyResources(this.fullListOfAllActivatedProtocolTests, "fullListOfAllActivatedProtocolTests");
            this.fullListOfAllActivatedProtocolTests.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("fullListOfAllActivatedProtocolTests.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("fullListOfAllActivatedProtocolTests.Items1")))});
            this.fullListOfAllActivatedProtocolTests.MultiSelect = false;
            this.fullListOfAllActivatedProtocolTests.Name = "fullListOfAllActivatedProtocolTests";
            this.fullListOfAllActivatedProtocolTests.ShowGroups = false;
            this.fullListOfAllActivatedProtocolTests.SmallImageList = this.imageListTestTypes;
            this.fullListOfAllActivatedProtocolTests.StateImageList = this.imageListCheckStates;
            this.fullListOfAllActivatedProtocolTests.UseCompatibleStateImageBehavior = false;
            this.fullListOfAllActivatedProtocolTests.View = System.Windows.Forms.View.List;
            this.fullListOfAllActivatedProtocolTests.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.changeSetupListWithListBox);
            this.fullListOfAllActivatedProtocolTests.SelectedIndexChanged += new System.EventHandler(this.fullListOfAllActivatedProtocolTests_SelectedIndexChanged);
            this.fullListOfAllActivatedProtocolTests.Click += new System.EventHandler(this.fullListOfAllActivatedProtocolTests_Click);
            this.fullListOfAllActivatedProtocolTests.DoubleClick += new System.EventHandler(this.fullListOfAllActivatedProtocolTests_DoubleClick);
            // 
            // imageListCheckStates
            // 
            this.imageListCheckStates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheckStates.ImageStream")));
            this.imageListCheckStates.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCheckStates.Images.SetKeyName(0, "Unchecked");
            this.imageListCheckStates.Images.SetKeyName(1, "Checked");
            // 
            // checkBoxDisplayTestsUsedTogether
            // 
            resources.ApplyResources(this.checkBoxDisplayTestsUsedTogether, "checkBoxDisplayTestsUsedTogether");
            this.checkBoxDisplayTestsUsedTogether.ForeColor = System.Drawing.Color.White;
            this.checkBoxDisplayTestsUsedTogether.Name = "checkBoxDisplayTestsUsedTogether";
            this.checkBoxDisplayTestsUsedTogether.UseVisualStyleBackColor = false;
            this.checkBoxDisplayTestsUsedTogether.Click += new System.EventHandler(this.checkBoxDisplayTestsUsedTogether_Click);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEditTest
            // 
            this.btnEditTest.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnEditTest, "btnEditTest");
            this.btnEditTest.Name = "btnEditTest";
            this.toolTip.SetToolTip(this.btnEditTest, resources.GetString("btnEditTest.ToolTip"));
            this.btnEditTest.Click += new System.EventHandler(this.btnEditTest_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.DeleteItem);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnAdd.Name = "btnAdd";
            this.toolTip.SetToolTip(this.btnAdd, resources.GetString("btnAdd.ToolTip"));
            this.btnAdd.Click += new System.EventHandler(this.AddComboboxItem);
            // 
            // btnOk
            // 
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.ReallySaveAndCloseProtocolManagerWindow);
            // 
            // btnNewProtocol
            // 
            this.btnNewProtocol.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnNewProtocol, "btnNewProtocol");
            this.btnNewProtocol.Name = "btnNewProtocol";
            this.btnNewProtocol.Click += new System.EventHandler(this.btnNewProtocol_Click);
            // 
            // btnDeleteProtocol
            // 
            this.btnDeleteProtocol.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnDeleteProtocol, "btnDeleteProtocol");
            this.btnDeleteProtocol.Name = "btnDeleteProtocol";
            this.btnDeleteProtocol.Click += new System.EventHandler(this.btnDeleteProtocol_Click);
            // 
            // groupBoxProtocols
            // 
            this.groupBoxProtocols.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxProtocols.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxProtocols.Controls.Add(this.comboBoxProtocolType);
            this.groupBoxProtocols.Controls.Add(this.groupBoxSettings);
            this.groupBoxProtocols.Controls.Add(this.btnAdd);
            this.groupBoxProtocols.Controls.Add(this.groupBoxProtocolTests);
            this.groupBoxProtocols.Controls.Add(this.btnDeleteProtocol);
            this.groupBoxProtocols.Controls.Add(this.btnNewProtocol);
            this.groupBoxProtocols.Controls.Add(this.groupBoxAvailableTests);
            this.groupBoxProtocols.Controls.Add(this.comboBoxProtocolName);
            this.groupBoxProtocols.Controls.Add(this.btnExport);
            this.groupBoxProtocols.Controls.Add(this.btnImport);
            this.groupBoxProtocols.Controls.Add(this.labelProtocolType);
            this.groupBoxProtocols.Controls.Add(this.labelProtocolName);
            this.groupBoxProtocols.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBoxProtocols, "groupBoxProtocols");
            this.groupBoxProtocols.MakeRoomForImage = false;
            this.groupBoxProtocols.Name = "groupBoxProtocols";
            this.groupBoxProtocols.TabStop = false;
            // 
            // comboBoxProtocolType
            // 
            this.comboBoxProtocolType.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxProtocolType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxProtocolType, "comboBoxProtocolType");
            this.comboBoxProtocolType.FormattingEnabled = true;
            this.comboBoxProtocolType.Name = "comboBoxProtocolType";
            this.comboBoxProtocolType.SelectedIndexChanged += new System.EventHandler(this.comboBoxProtocolType_SelectedIndexChanged);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxSettings.Controls.Add(this.checkTestsToRunTogether);
            this.groupBoxSettings.Controls.Add(this.comboBoxCoupler);
            this.groupBoxSettings.Controls.Add(this.checkBoxDisplayTestsUsedTogether);
            this.groupBoxSettings.Controls.Add(this.labelCoupler);
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.MakeRoomForImage = false;
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // checkTestsToRunTogether
            // 
            resources.ApplyResources(this.checkTestsToRunTogether, "checkTestsToRunTogether");
            this.checkTestsToRunTogether.ForeColor = System.Drawing.Color.White;
            this.checkTestsToRunTogether.Name = "checkTestsToRunTogether";
            this.checkTestsToRunTogether.UseVisualStyleBackColor = true;
            this.checkTestsToRunTogether.Click += new System.EventHandler(this.checkTestsToRunTogether_Click);
            // 
            // comboBoxCoupler
            // 
            this.comboBoxCoupler.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxCoupler.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxCoupler, "comboBoxCoupler");
            this.comboBoxCoupler.FormattingEnabled = true;
            this.comboBoxCoupler.Name = "comboBoxCoupler";
            this.comboBoxCoupler.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCoupler_SelectionChangeCommitted);
            // 
            // labelCoupler
            // 
            resources.ApplyResources(this.labelCoupler, "labelCoupler");
            this.labelCoupler.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelCoupler.BorderWidth = 1F;
            this.labelCoupler.Name = "labelCoupler";
            this.labelCoupler.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxProtocolTests
            // 
            this.groupBoxProtocolTests.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxProtocolTests.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxProtocolTests.Controls.Add(this.btnMoveDown);
            this.groupBoxProtocolTests.Controls.Add(this.btnMoveUp);
            this.groupBoxProtocolTests.Controls.Add(this.fullListOfAllActivatedProtocolTests);
            this.groupBoxProtocolTests.Controls.Add(this.btnEditTest);
            this.groupBoxProtocolTests.Controls.Add(this.btnRemove);
            this.groupBoxProtocolTests.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBoxProtocolTests, "groupBoxProtocolTests");
            this.groupBoxProtocolTests.MakeRoomForImage = false;
            this.groupBoxProtocolTests.Name = "groupBoxProtocolTests";
            this.groupBoxProtocolTests.TabStop = false;
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnMoveDown.Name = "btnMoveDown";
            this.toolTip.SetToolTip(this.btnMoveDown, resources.GetString("btnMoveDown.ToolTip"));
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnMoveUp.Name = "btnMoveUp";
            this.toolTip.SetToolTip(this.btnMoveUp, resources.GetString("btnMoveUp.ToolTip"));
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // groupBoxAvailableTests
            // 
            this.groupBoxAvailableTests.CaptionFormat = default(ZenveNo.UI.Wrap);
            this.groupBoxAvailableTests.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxAvailableTests.Controls.Add(this.listViewAllProtocolAllTestTypes);
            this.groupBoxAvailableTests.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.groupBoxAvailableTests, "groupBoxAvailableTests");
            this.groupBoxAvailableTests.MakeRoomForImage = false;
            this.groupBoxAvailableTests.Name = "groupBoxAvailableTests";
            this.groupBoxAvailableTests.TabStop = false;
            // 
            // labelProtocolType
            // 
            resources.ApplyResources(this.labelProtocolType, "labelProtocolType");
            this.labelProtocolType.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelProtocolType.BorderWidth = 1F;
            this.labelProtocolType.Name = "labelProtocolType";
            this.labelProtocolType.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelProtocolName
            // 
            resources.ApplyResources(this.labelProtocolName, "labelProtocolName");
            this.labelProtocolName.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelProtocolName.BorderWidth = 1F;
            this.labelProtocolName.Name = "labelProtocolName";
            this.labelProtocolName.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.CloseProtocolManagerWindow);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // openFileProtocolSetup
            // 
            resources.ApplyResources(this.openFileProtocolSetup, "openFileProtocolSetup");
            this.openFileProtocolSetup.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileProtocolSetup_FileOk);
            // 
            // saveFileDialogProtocolSetup
            // 
            resources.ApplyResources(this.saveFileDialogProtocolSetup, "saveFileDialogProtocolSetup");
            this.saveFileDialogProtocolSetup.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialogProtocolSetup_FileOk);
            // 
            // btnCombinedScreen
            // 
            this.btnCombinedScreen.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnCombinedScreen, "btnCombinedScreen");
            this.btnCombinedScreen.Name = "btnCombinedScreen";
            this.btnCombinedScreen.Click += new System.EventHandler(this.btnCombinedScreen_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnPrintTemplate, "btnPrintTemplate");
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.btnPrintTemplate.Click += new System.EventHandler(this.PrintDialogProtocol_Click);
            // 
            // ProtocolManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnPrintTemplate);
            this.Controls.Add(this.btnCombinedScreen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBoxProtocols);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtocolManager";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.ProtocolManagerMenu_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProtocolManager_FormClosing);
            this.Load += new System.EventHandler(this.ProtocolManagerForm_Load);
            this.groupBoxProtocols.ResumeLayout(false);
            this.groupBoxProtocols.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.groupBoxProtocolTests.ResumeLayout(false);
            this.groupBoxAvailableTests.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
