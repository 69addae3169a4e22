/*
 * Shows a dialog for editing a list of test setups: the list view names each test, and selecting
 * an item shows that test's settings panel in the right-hand group box. The code relies on three
 * lists running in parallel by position: testSetup, controls and lvTestList.Items, so index i in
 * each refers to the same test. The constructors build one hidden panel per setup up front, and a
 * panel joins mgbPanel only when its item is first selected. Apply, OK and the Yes answer of the
 * closing prompt all go through ValidateSettings, which validates and saves the panels in order,
 * and then raise SettingsChangedEvent so the caller can pick up the saved setups.
 */
using ZenveNo.GeneralHardware;
using ZenveNo.UI;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.SettingsUI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// Description of SettingsTest.
    /// </summary>
    public partial class SettingsTest : GradientForm
    {
        /// <summary>
        /// Maps each test type to an image resource name. Only GetImagesInCache fills it, and only
        /// PopulateTestList reads it, storing each value in an item's Tag; the constructor that
        /// copies an item collection never loads it.
        /// </summary>
        Dictionary<REMCommon.REMTestType, string> images;
        /// <summary>
        /// Set by any panel's change event and cleared after a successful Apply; FormClosing uses
        /// it to decide whether to offer saving.
        /// </summary>
        bool changed;
        /// <summary>
        /// The setups being edited, held by reference from the caller; position i matches
        /// controls[i] and lvTestList.Items[i].
        /// </summary>
        List<TestSetup> testSetup;
        /// <summary>
        /// One panel per setup at the same position, including a blank UserControl for None so
        /// later indexes do not shift.
        /// </summary>
        private List<UserControl> controls = new List<UserControl>();
        /// <summary>
        /// Panel of the selected item; null until something is selected.
        /// </summary>
        UserControl currentControl;
        /// <summary>
        /// Setup of the selected item; the constructors start it at the default test, and
        /// FormClosing reads its Readonly flag.
        /// </summary>
        TestSetup currentSetup;
        /// <summary>
        /// Passed to the panels that take it, and in the selection handler it keeps a read-only
        /// setup editable.
        /// </summary>
        bool temp;
        /// <summary>
        /// Only used to build the Language_Preference panel.
        /// </summary>
        readonly IGeneralHardware hardware;
        /// <summary>
        /// Starts true, but the two constructors that take tests replace it with the stored
        /// show-advanced setting before any panel is built, so only the parameterless constructor
        /// keeps true.
        /// </summary>
        bool advanced = true;



        /// <summary>
        /// Raised with no arguments after ValidateSettings has saved the panels, from Apply, OK and
        /// the Yes answer of the closing prompt.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;
        /// <summary>
        /// Handed on to the panels whose constructors take it.
        /// </summary>
        MainLogic.FeatureAvailability.FeatureAvailability featureAvailability;

        /// <summary>
        /// Builds the form with no tests: testSetup stays unset and no panels are made.
        /// </summary>
        public SettingsTest()
        {
            InitializeComponent();
            controls = new List<UserControl>();
            advanced = true;
        }

        /// <summary>
        /// Builds one list item per setup, then one panel per setup, then selects the default test.
        /// Every setup's TestType must have an entry in images, or PopulateTestList throws.
        /// </summary>
        public SettingsTest(List<TestSetup> TestSetup, TestSetup defaultTest, bool Temporary ,IGeneralHardware hardware,
            MainLogic.FeatureAvailability.FeatureAvailability featureAvailability)
        {
            InitializeComponent();
            controls = new List<UserControl>();
            advanced = true;
            this.featureAvailability = featureAvailability;
			advanced = SettingsData.GeneralSettings.Instance.GetShowAdvancedSettings();
            this.hardware = hardware;

            // Must run before PopulateTestList, which looks up each test type in images.
            GetImagesInCache();
            temp = Temporary;
            testSetup = TestSetup;
            currentSetup = defaultTest;
            PopulateTestList(TestSetup, defaultTest);
            // Stays 0 when defaultTest is not in the list, so the first test is selected; if the
            // same setup matches more than once, the last match wins.
            int index = 0;
            //create controls
            for (int i = 0; i < testSetup.Count; i++)
            {

                CreateControl(testSetup[i]);
                if (testSetup[i] == defaultTest)
                    index = i;
            }
            // With an empty list nothing is selected, currentControl stays null and currentSetup
            // keeps defaultTest.
            if (testSetup.Count > 0)
            {
                // Selects and focuses the default item, then also sets currentControl and
                // currentSetup directly to the same position.
                lvTestList.Items[index].Selected = true;
                lvTestList.Items[index].Focused = true;
                currentControl = controls[index];
                currentSetup = testSetup[index];
            }
        }

        /// <summary>
        /// Works like the previous constructor, but the list items are cloned from an existing
        /// collection instead of being built from the setups. itemCollection must hold at least one
        /// item per setup, in the same order, because later code indexes it by setup position.
        /// </summary>
        public SettingsTest(System.Windows.Forms.ListView.ListViewItemCollection itemCollection, List<TestSetup> TestSetup, TestSetup defaultTest,
            bool temp , IGeneralHardware hardware,    MainLogic.FeatureAvailability.FeatureAvailability featureAvailability)
        {
            InitializeComponent();
            controls = new List<UserControl>();
            advanced = true;
            this.featureAvailability = featureAvailability;
			advanced = SettingsData.GeneralSettings.Instance.GetShowAdvancedSettings();
            this.hardware = hardware;
            this.temp = temp;
            testSetup = TestSetup;
            currentSetup = defaultTest;
            CopyItemCollection(itemCollection);
            int index = 0;
            //create controls
            for (int i = 0; i < testSetup.Count; i++)
            {

                CreateControl(testSetup[i]);
                if (testSetup[i] == defaultTest)
                    index = i;
            }
            if (testSetup.Count > 0)
            {
                lvTestList.Items[index].Selected = true;
                lvTestList.Items[index].Focused = true;
                currentControl = controls[index];
                currentSetup = testSetup[index];
            }
        }

        /// <summary>
        /// Walks every setup in order, validating its panel and saving it with Save(false) as soon
        /// as it passes. At the first failing panel it selects that list item so the user sees it,
        /// and returns false. Panels before it are already saved, and panels after it are neither
        /// checked nor saved. Example: three tests with the second invalid leaves the first saved
        /// and the second selected, skips the third, and returns false. Returns true when all pass
        /// or the list is empty.
        /// </summary>
        bool ValidateSettings()
        {
            for (int i = 0; i < testSetup.Count; i++)
            {
                // Each case casts controls[i] to the panel type CreateControl built for that test
                // type, so the two switches must be kept in step or the cast throws
                // InvalidCastException.
                switch (testSetup[i].TestType)
                {
                    // None has only an empty panel, so nothing is checked or saved.
                    case REMCommon.REMTestType.None:
                        break;
                    case REMCommon.REMTestType.AC:
                        if (((SettingsInputOutputDialog)controls[i]).ValidateData())
                            ((SettingsInputOutputDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.BC:
                        if (((SettingsOpenFit)controls[i]).ValidateData())
                            ((SettingsOpenFit)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.Pause:
                        if (((SettingsPause)controls[i]).ValidateData())
                            ((SettingsPause)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    // HFSPL, LFSPL, SFSPL, SRT, SSPL and UCL all use SettingsCommonDialog, so they
                    // share this validate-then-save step.
                    case REMCommon.REMTestType.HFSPL:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.LFSPL:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.RECD:
                        if (((SettingsRECDDialog)controls[i]).ValidateData())
                            ((SettingsRECDDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.REIG:
                        if (((SettingsREIGDialog)controls[i]).ValidateData())
                            ((SettingsREIGDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.SFSPL:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.SRT:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.SSPL:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.UCL:
                        if (((SettingsCommonDialog)controls[i]).ValidateData())
                            ((SettingsCommonDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.VSP:
                        if (((SettingsVSPDialog)controls[i]).ValidateData())
                            ((SettingsVSPDialog)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.ResponseGainInputOutput:
                        if (((SettingsResponseGainInputOutput)controls[i]).ValidateData())
                            ((SettingsResponseGainInputOutput)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.SpeechMap:
                        if (((SettingsSpeechMap)controls[i]).ValidateData())
                            ((SettingsSpeechMap)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    case REMCommon.REMTestType.Language_Preference:
                        if (((SettingsDirectionality)controls[i]).ValidateData())
                            ((SettingsDirectionality)controls[i]).Save(false);
                        else
                        {
                            lvTestList.Items[i].Selected = true;
                            lvTestList.Items[i].Focused = true;
                            return false;
                        }
                        break;
                    // A type with no case here throws; CreateControl throws for the same types, so
                    // such a setup already fails in the constructor.
                    default:
                        throw new NotImplementedException(testSetup[i].TestType.ToString() + Resource.textExceptionNotImplemented);
                }
            }
            return true;
        }

        /// <summary>
        /// Appends exactly one panel to controls for the setup, so calls must follow testSetup
        /// order. Each panel fills its parent, starts hidden and reports edits through
        /// SettingsControl_SettingsChangedEvent. It is not yet placed in mgbPanel; the selection
        /// handler does that.
        /// </summary>
        void CreateControl(TestSetup t)
        {
            switch (t.TestType)
            {
                // None adds an empty panel so positions stay in step.
                case REMCommon.REMTestType.None:
                    controls.Add(new UserControl());
                    break;
                case REMCommon.REMTestType.AC:
                    // The cases differ mainly in constructor arguments: some panels take temp,
                    // advanced, featureAvailability or hardware, and Pause takes only the setup.
                    SettingsInputOutputDialog m = new SettingsInputOutputDialog(t, temp, advanced);
                    m.Dock = DockStyle.Fill;
                    m.Visible = false;
                    m.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(m);
                    break;
                case REMCommon.REMTestType.BC:
                    SettingsOpenFit open = new SettingsOpenFit(t, temp);
                    open.Dock = DockStyle.Fill;
                    open.Visible = false;
                    open.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(open);
                    break;
                case REMCommon.REMTestType.Pause:
                    SettingsPause pause = new SettingsPause(t);
                    pause.Dock = DockStyle.Fill;
                    pause.Visible = false;
                    pause.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(pause);
                    break;

                case REMCommon.REMTestType.HFSPL:
                    SettingsCommonDialog hf = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    hf.Dock = DockStyle.Fill;
                    hf.Visible = false;
                    hf.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(hf);
                    break;
                case REMCommon.REMTestType.LFSPL:
                    SettingsCommonDialog lf = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    lf.Dock = DockStyle.Fill;
                    lf.Visible = false;
                    lf.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(lf);
                    break;
                case REMCommon.REMTestType.RECD:
                    SettingsRECDDialog r = new SettingsRECDDialog(t, temp, advanced);
                    r.Dock = DockStyle.Fill;
                    r.Visible = false;
                    r.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(r);
                    break;
                case REMCommon.REMTestType.REIG:
                    SettingsREIGDialog re = new SettingsREIGDialog(t, temp, advanced);
                    re.Dock = DockStyle.Fill;
                    re.Visible = false;
                    re.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(re);
                    break;
                case REMCommon.REMTestType.SFSPL:
                    SettingsCommonDialog sf = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    sf.Dock = DockStyle.Fill;
                    sf.Visible = false;
                    sf.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(sf);
                    break;
                case REMCommon.REMTestType.SRT:
                    SettingsCommonDialog s = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    s.Dock = DockStyle.Fill;
                    s.Visible = false;
                    s.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(s);
                    break;
                case REMCommon.REMTestType.SSPL:
                    SettingsCommonDialog sspl = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    sspl.Dock = DockStyle.Fill;
                    sspl.Visible = false;
                    sspl.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(sspl);
                    break;
                case REMCommon.REMTestType.UCL:
                    SettingsCommonDialog u = new SettingsCommonDialog(t, temp, advanced, featureAvailability);
                    u.Dock = DockStyle.Fill;
                    u.Visible = false;
                    u.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(u);
                    break;
                case REMCommon.REMTestType.VSP:
                    SettingsVSPDialog v = new SettingsVSPDialog(t, temp);
                    v.Dock = DockStyle.Fill;
                    v.Visible = false;
                    v.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(v);
                    break;
                case REMCommon.REMTestType.ResponseGainInputOutput:
                    SettingsResponseGainInputOutput ic = new SettingsResponseGainInputOutput(t, temp, featureAvailability);
                    ic.Dock = DockStyle.Fill;
                    ic.Visible = false;
                    ic.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(ic);
                    break;
                case REMCommon.REMTestType.SpeechMap:
                    SettingsSpeechMap sm = new SettingsSpeechMap(t, temp, advanced, featureAvailability);
                    sm.Dock = DockStyle.Fill;
                    sm.Visible = false;
                    sm.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(sm);
                    break;
                case REMCommon.REMTestType.Language_Preference:
                    SettingsDirectionality sd = new SettingsDirectionality(t, temp,hardware, advanced);
                    sd.Dock = DockStyle.Fill;
                    sd.Visible = false;
                    sd.SettingsChangedEvent += new TestSetupChangeddelegate(SettingsControl_SettingsChangedEvent);
                    controls.Add(sd);
                    break;
                // An unhandled type throws here, which aborts the constructor.
                default:
                    throw new System.NotImplementedException(t.TestType.ToString() +Resource.textExceptionNotImplemented);
            }//switch
        }//fun createcontrol


        void SetTestItemImage(bool all, int controltype)
        {
        }

        /// <summary>
        /// Replaces images with a new dictionary of 16 entries, one resource name per test type,
        /// which matches the initial capacity of 16.
        /// </summary>
        void GetImagesInCache()
        { 
            images = new Dictionary<REMCommon.REMTestType, string>(16);
            {
                images[REMCommon.REMTestType.None] = Resource.imageResourcesNone;
                images[REMCommon.REMTestType.BC] = Resource.imageResourcesBC;
                images[REMCommon.REMTestType.HFSPL] = Resource.imageResourcesHFSPL;
                images[REMCommon.REMTestType.LFSPL] = Resource.imageResourcesLFSPL;
                images[REMCommon.REMTestType.RECD] = Resource.imageResourcesRECD;
                images[REMCommon.REMTestType.AC] = Resource.imageResourcesAC;
                images[REMCommon.REMTestType.SFSPL] = Resource.imageResourcesSFSPL;
                images[REMCommon.REMTestType.SRT] = Resource.imageResourcesSRT;
                images[REMCommon.REMTestType.REIG] = Resource.imageResourcesREIG;
                images[REMCommon.REMTestType.SSPL] = Resource.imageResourcesSSPL;
                images[REMCommon.REMTestType.UCL] = Resource.imageResourcesUCL;
                images[REMCommon.REMTestType.VSP] = Resource.imageResourcesVSP;
                images[REMCommon.REMTestType.SpeechMap] = Resource.imageResourceSpeechMap;
                images[REMCommon.REMTestType.Language_Preference] = Resource.imageResourceLanguage_Preference;
                images[REMCommon.REMTestType.ResponseGainInputOutput] = Resource.imageResourceResponceGain;
                images[REMCommon.REMTestType.Pause] = Resource.imageResourcePause;
            }
        }

        /// <summary>
        /// Replaces the list items with clones. A ListViewItem can belong to only one ListView at a
        /// time, so adding the originals from another list view would throw.
        /// </summary>
        void CopyItemCollection(System.Windows.Forms.ListView.ListViewItemCollection itemCollection)
        {
            lvTestList.Items.Clear();
            foreach (ListViewItem i in itemCollection)
            {
                lvTestList.Items.Add((ListViewItem)i.Clone());
            }
        }

        /// <summary>
        /// Adds one item per setup, in order, with the text taken from TestName. Every item shows
        /// image 0 of ilTestImages; the per-type resource name is kept only in Tag. A type missing
        /// from images throws KeyNotFoundException.
        /// </summary>
        void PopulateTestList(List<TestSetup> testSetup, TestSetup defaultTest)
        {
            lvTestList.Items.Clear();
            ListViewItem i;
            foreach (TestSetup  s in testSetup)
            {
                i = new ListViewItem();
                i.Text = s.TestName;
                i.Tag = images[s.TestType];
                i.ImageIndex = 0;
                lvTestList.Items.Add(i);
            }
        }

        /// <summary>
        /// Handles the change event of every panel: marks the dialog as having unsaved edits and
        /// enables Apply.
        /// </summary>
        void SettingsControl_SettingsChangedEvent()
        {
            changed = true;
            btnApply.Enabled = true;
        }


        /// <summary>
        /// Validates and saves every panel. On success it notifies the caller, clears the changed
        /// flag, disables Apply and rewrites each item's text from its setup's TestName, because
        /// saving may have renamed a test. On failure nothing is reset, and the failing test stays
        /// selected.
        /// </summary>
        void BtnApply_Click(object sender, EventArgs e)
        {
            SetTestItemImage(true, 0);
            if (ValidateSettings())
            {
                if (SettingsChangedEvent != null)
                    SettingsChangedEvent();

                changed = false;
                btnApply.Enabled = false;
                // Counts while renaming, so i ends as the number of setups; with 4 setups the
                // redraw covers items 0 to 3.
                int i = 0;
                foreach (TestSetup t in testSetup)
                {
                    lvTestList.Items[i].Text = t.TestName;
                    i++;
                }
                lvTestList.RedrawItems(0, i - 1, false);
            }
        }//fun btnApply

        /// <summary>
        /// Setting DialogResult on a modal form closes it, which runs SettingsTest_FormClosing and
        /// may ask whether to save.
        /// </summary>
        void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sets DialogResult.OK, which closes the modal form, only after every panel has validated
        /// and saved; if a panel fails, the dialog stays open at that test. The OK result also
        /// makes FormClosing skip its save prompt.
        /// </summary>
        void BtnOk_Click(object sender, EventArgs e)
        {

            SetTestItemImage(true, 0);
            if (ValidateSettings())
            {
                if (SettingsChangedEvent != null)
                    SettingsChangedEvent();
                DialogResult = DialogResult.OK;
            }

        }

        /// <summary>
        /// Swaps the visible panel. Selecting an item shows the panel at the same index, and
        /// deselecting hides the current panel.
        /// </summary>
        void ListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                currentControl = controls[e.ItemIndex];
                currentSetup = testSetup[e.ItemIndex];
                // A panel is added to mgbPanel once, with a transparent back colour, on its first
                // selection; later selections only toggle Visible.
                if (!mgbPanel.Controls.Contains(currentControl))
                {
                    currentControl.BackColor = Color.Transparent;
                    mgbPanel.Controls.Add(currentControl);
                }
                currentControl.Visible = true;
                // A read-only setup is locked unless temp is set: each direct child of the panel
                // is disabled, and OK and Apply are turned off. Nothing here enables those
                // children again, and moving to an editable test re-enables OK but not Apply; only
                // the change event enables Apply.
                if (currentSetup.Readonly && !temp)
                {
                    foreach (Control c in currentControl.Controls)
                        c.Enabled = false;


                    btnApply.Enabled = false;
                    btnOk.Enabled = false;
                }
                else
                    btnOk.Enabled = true;
            }
            else
            {
                // Null when nothing has been selected yet, for example with an empty test list.
                if (currentControl == null)
                    return;
                currentControl.Visible = false;
            }
        }


        /// <summary>
        /// Offers to save when the dialog closes by any route except OK, there are unsaved edits,
        /// and the selected setup is not read-only. Yes validates and saves, and cancels the close
        /// if validation fails. No lets the form close without saving. Cancel keeps the form open.
        /// After a successful Apply, changed is false, so no prompt appears.
        /// </summary>
        void SettingsTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && changed && !currentSetup.Readonly)
            {
                DialogResult dr = ZenveNo.UI.MessageBox.Show(Resource.textSaveChanges, Resource.textCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (ValidateSettings())
                    {
                        if (SettingsChangedEvent != null)
                            SettingsChangedEvent();
                    }
                    else
                        e.Cancel = true;
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }

            }


        }

        /// <summary>
        /// Escape sets Cancel and closes the form, so it goes through the same FormClosing prompt
        /// as the Cancel button. The key is still passed to the base class, and its result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            return base.ProcessCmdKey(ref m, keyData);
        }
    }//cls SettingsTest
}//ns SettingsUI
