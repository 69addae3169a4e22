/*
 * Sorts test setups between an unassigned list and a set of tabs, where each tab holds one list of
 * setups that share a combined screen. The constructor places each setup by its
 * CombinedScreenIndex: 0 means unassigned, and n means the nth tab. Mouse-down snapshots record
 * which setups are selected, and the up and down buttons move those snapshots between the
 * unassigned list and the current tab's list. _mCurrentTabListBox is the shared target for both
 * moves and is reset whenever tabs are added, removed or switched. Nothing is written back to the
 * setups until Accept, which drops tabs holding fewer than two setups, renumbers the rest and
 * stores each setup's tab position as its index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.REM.SettingsData;
using System.Drawing;
using ListBox = ZenveNo.UI.ListBox;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
    public partial class SettingsCombinedScreen : ZenveNo.UI.GradientForm
    {
        //Variables to keep track of Settings change event. (Fires only if changed by the user).
        private bool _mSettingChange;
        //Stores the test setups handed to the screen
        private List<ZALNERO.REM.SettingsData.TestSetup> _mTestSetupList;
        //Stores the test setup that are currently in the Unassigned list box
        private List<ZALNERO.REM.SettingsData.TestSetup> _mUnassignedSelectedItemList;

        //Stores the test setup that are current in the Lookin Tabs combined screen...
        private List<ZALNERO.REM.SettingsData.TestSetup> _mCombinedSelectedItemList;

        //We know that the form contains at least one tab and we assume the to-be-populated ListBox will be the tab's first control.
        private ListBox _mCurrentTabListBox;

        //Events that are captured by the calling class to perform custom tasks.
        public event TestSetupChangeddelegate SettingsChangedEvent;


        /// <summary>
        /// The list passed in is kept by reference, and its setup objects are the ones whose
        /// CombinedScreenIndex is rewritten on accept.
        /// </summary>
        public SettingsCombinedScreen(List<TestSetup> TestSetup)
        {
            #region Constructor
            InitializeComponent();

            _mUnassignedSelectedItemList = new List<TestSetup>();
            _mCombinedSelectedItemList = new List<ZALNERO.REM.SettingsData.TestSetup>();

            _mTestSetupList = TestSetup;
            // Must run after both lists are created and the setup list is stored, because it reads
            // _mTestSetupList and adding tabs clears _mCombinedSelectedItemList.
            _mTEMPLateInit();

            //Attempting a hard fix for the "Not sure yet when this error happens!" scenario.
            StartPosition = FormStartPosition.Manual;
            StartPosition = FormStartPosition.CenterParent;

            // Initialization removes every tab holding fewer than two setups, so it can leave
            // none; one empty tab is added so the line below always finds a tab and its list.
            if (tabControl.TabPages.Count == 0)
            {
                AddNewTabPage();
            }
            // The first tab's list is the starting target for the up button.
            _mCurrentTabListBox = (Common.UI.ListBox)tabControl.TabPages[0].Controls[0];
            #endregion
        }

        private void RenameTabs()
        {
            if (tabControl.TabCount == 0)
            {
                return;
            }

            for (int i = 0; i < tabControl.TabCount; i++)
            {
                tabControl.TabPages[i].Text = "Combined Test Screen" + (i + 1).ToString();
            }
        }

        #region My Functions...

        /// <summary>
        /// Works in three passes: unassigned setups (index 0) go to the unassigned list; seven tabs
        /// are created so each index from 1 to 7 has a page; each assigned setup then goes to the
        /// list on the tab at its index minus 1. Indexes must stay within 1 to 7 or the page lookup
        /// throws.
        /// </summary>
        private void _mTEMPLateInit()
        {
            PossibleListBox.Items.Clear();
            foreach (TestSetup aTestSetup in _mTestSetupList)
            {
                // Setups with AllowCombinedScreenMode false appear in neither list, so Accept
                // never rewrites their index.
                if (aTestSetup.AllowCombinedScreenMode && aTestSetup.CombinedScreenIndex == 0)
                {
                    PossibleListBox.Items.Add(aTestSetup);
                }
            }

            ListBox aListBox;
            for (var i = 0; i < 7; i++) //should not be more than 7
            {
                AddNewTabPage();
            }
            foreach (TestSetup aTestSetup in _mTestSetupList)
            {
                if (aTestSetup.AllowCombinedScreenMode && aTestSetup.CombinedScreenIndex != 0)
                {
                    aListBox = (ListBox)tabControl.TabPages[aTestSetup.CombinedScreenIndex - 1].Controls[0];
                    aListBox.Items.Add(aTestSetup);
                }
            }

            // Tabs holding zero or one setup are removed, and a lone setup goes back to the
            // unassigned list; i-- re-checks the same position because the next tab shifts into
            // it. Example: indexes 2, 2 and 5 leave one tab with two setups, and the index-5 setup
            // returns to unassigned.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (((ListBox)tabControl.TabPages[i].Controls[0]).Items.Count <= 1)
                {
                    RemoveTabPage((Common.UI.TabPage)tabControl.TabPages[i]);
                    i--;
                }
            }
            // Titles are reset from position, so in that example the surviving tab, which held
            // index 2, is titled as the first.
            RenameTabs();
        }

        private bool ApplyCombinedScreenIndexes()
        {
            // Setups left in the unassigned list get 0, the value that marks a setup as unassigned
            // in _mTEMPLateInit; they are written here, on accept, so Cancel leaves every setup as
            // it was.
            foreach (TestSetup aTestSetup in PossibleListBox.Items)
            {
                aTestSetup.CombinedScreenIndex = 0;
            }
            // The index is the tab's position plus one, matching the titles set by RenameTabs; a
            // setup on the second remaining tab gets 2.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                ListBox aLstBox = (ListBox)tabControl.TabPages[i].Controls[0];
                for (int ii = 0; ii < aLstBox.Items.Count; ii++)
                {
                    TestSetup currentTestSetup = (TestSetup)aLstBox.Items[ii];
                    currentTestSetup.CombinedScreenIndex = i + 1;
                }
            }
            // The result is always true, and both callers ignore it.
            return true;
        }

        private void RemoveTabPage(Common.UI.TabPage aTabPage)
        {
            // Every setup on the removed tab is returned to the unassigned list (index 0 on
            // accept) before the page goes away, so no setup is lost.
            ListBox aLstBox = (ListBox)aTabPage.Controls[0];
            for (int ii = 0; ii < aLstBox.Items.Count; ii++)
            {
                TestSetup currentTestSetup = (TestSetup)aLstBox.Items[ii];
                PossibleListBox.Items.Add(currentTestSetup);
            }
            tabControl.TabPages.Remove(aTabPage);
            if (tabControl.TabPages.Count > 0)
            {
                // After removal the selected tab's list (or the last one if none is selected)
                // becomes the target for moves; with no tabs left it is null, which the up button checks for.
                _mCurrentTabListBox = (ListBox)(tabControl.SelectedTab ?? tabControl.TabPages[tabControl.TabPages.Count - 1]).Controls[0];
            }
            else
            {
                _mCurrentTabListBox = null;
            }
            // The combined snapshot may refer to setups that were just moved, so it is dropped
            // rather than left for the down button.
            if (_mCombinedSelectedItemList != null)
            {
                _mCombinedSelectedItemList.Clear();
            }
        }

        /// <summary>
        /// The new tab's list becomes the move target, and the combined snapshot is cleared because
        /// it belonged to the previous target. Only mouse-down is wired on these lists, and
        /// AllowDrop is not set, so drops are handled only by the unassigned list.
        /// </summary>
        private Common.UI.TabPage AddNewTabPage()
        {
            int numTabPages = tabControl.TabCount;

            Common.UI.TabPage newTabPage = new Common.UI.TabPage();
            newTabPage.BackColor = System.Drawing.Color.Transparent;
            // The number comes from the count before adding, so the third tab gets 3; RenameTabs
            // renumbers after removals.
            newTabPage.Text = "Combined Test Screen " + (numTabPages + 1).ToString();

            Common.UI.ListBox androids = new Common.UI.ListBox();
            androids.MouseDown += new MouseEventHandler(ListBox_MouseDown);
            androids.SelectionMode = SelectionMode.MultiSimple;
            androids.Dock = DockStyle.Fill;

            newTabPage.Controls.Add(androids);
            tabControl.TabPages.Add(newTabPage);

            _mCurrentTabListBox = androids;
            _mCombinedSelectedItemList.Clear();
            return newTabPage;
        }

        #endregion

        #region EventHandlers...

        private void AddNewTabBtn_Click(object sender, System.EventArgs e)
        {
            _mCombinedSelectedItemList.Clear();
            // The snapshot is cleared even when no tab is added, and no tab is added once six
            // exist.
            if (tabControl.TabCount >= 6)
            {
                return;
            }
            tabControl.SelectedTab = AddNewTabPage();
            _mSettingChange = true;
        }

        private void PossibleListBox_DragDrop(object sender, DragEventArgs e)
        {
            ListBox listBox = (ListBox)sender;

            //check you have data
            if (e.Data != null)
            {
                // Each data format is tried in turn and the first one present wins; GetData
                // returns null when a format is absent.
                TestSetup testsetup = (TestSetup)e.Data.GetData(typeof(TestSetupCommon));
                if (testsetup == null)
                {
                    testsetup = (TestSetup)e.Data.GetData(typeof(TestSetupInputOutput));
                }
                if (testsetup == null)
                {
                    testsetup = (TestSetup)e.Data.GetData(typeof(TestSetupRECD));
                }
                //add to listbox
                if (testsetup != null)
                {
                    listBox.Items.Add(testsetup);
                }
                // The change flag is set even when none of the formats matched.
                _mSettingChange = true;
            }
        }

        /// <summary>
        /// Replaces the snapshot for the clicked list only: the unassigned list fills
        /// _mUnassignedSelectedItemList, and any tab list fills _mCombinedSelectedItemList. An
        /// empty list returns early and keeps the previous snapshot.
        /// </summary>
        private void ListBox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (listBox.Items.Count == 0)
            {
                return;
            }
            if (listBox == PossibleListBox)
            {
                _mUnassignedSelectedItemList.Clear();
                foreach (object i in listBox.SelectedItems)
                {
                    TestSetup testSetup = (TestSetup)i;
                    _mUnassignedSelectedItemList.Add(testSetup);
                }
            }
            else
            {
                _mCombinedSelectedItemList.Clear();
                foreach (object i in listBox.SelectedItems)
                {
                    TestSetup testSetup = (TestSetup)i;
                    _mCombinedSelectedItemList.Add(testSetup);
                }
            }
        }

        /// <summary>
        /// Move is allowed for any dragged data; the drop handler does the filtering by format.
        /// </summary>
        private void PossibleListBox_DragOver(object sender, DragEventArgs e)
        {
            //OK, we can drop
            e.Effect = DragDropEffects.Move;
        }

        private void DeleteTabBtn_Click(object sender, System.EventArgs e)
        {
            if (tabControl.TabCount == 0)
            {
                return;
            }
            // The tab on screen is removed, and RemoveTabPage sends its setups back to the
            // unassigned list.
            RemoveTabPage((Common.UI.TabPage)tabControl.TabPages[tabControl.SelectedIndex]);
            _mSettingChange = true;
        }

        private void Accept_Btn_Click(object sender, System.EventArgs e)
        {
            // With no tabs only the unassigned setups' index is saved; listeners are still told of
            // a user change.
            if (tabControl.TabCount == 0)
            {
                ApplyCombinedScreenIndexes();
                if (_mSettingChange && SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
                DialogResult = DialogResult.OK;
                return;
            }
            // Same trimming rule as initialization, applied before indexes are written. Example:
            // tabs holding 3, 1 and 2 setups become two tabs; the lone setup returns to unassigned
            // and the others get indexes 1 and 2.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (((ListBox)tabControl.TabPages[i].Controls[0]).Items.Count <= 1)
                {
                    RemoveTabPage((Common.UI.TabPage)tabControl.TabPages[i]);
                    i--;
                }
            }
            RenameTabs();
            ApplyCombinedScreenIndexes();
            if (_mSettingChange && SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void Up_Listbox_Btn_Click(object sender, System.EventArgs e)
        {
            if (_mCurrentTabListBox == null || _mUnassignedSelectedItemList.Count <= 0)
            {
                return;
            }
            // Setups are added to the target first and then removed from the unassigned list by
            // reference.
            foreach (TestSetup aTestSetup in _mUnassignedSelectedItemList)
            {
                _mCurrentTabListBox.Items.Add(aTestSetup);
            }

            foreach (TestSetup currentCTestSetupItem in _mUnassignedSelectedItemList)
            {
                foreach (object curListBoxItem in PossibleListBox.Items)
                {
                    if (currentCTestSetupItem == curListBoxItem)
                    {
                        // The inner loop must stop after changing the collection it enumerates, so
                        // each selected setup is removed once.
                        PossibleListBox.Items.Remove(curListBoxItem);
                        break;
                    }
                }
            }
            // Clearing the snapshot means a second click moves nothing until a new selection is
            // recorded.
            _mUnassignedSelectedItemList.Clear();
            _mSettingChange = true;
        }

        private void Down_Listbox_Btn_Click(object sender, System.EventArgs e)
        {
            if (_mCombinedSelectedItemList == null || _mCombinedSelectedItemList.Count <= 0)
            {
                return;
            }

            foreach (TestSetup aTestSetup in _mCombinedSelectedItemList)
            {
                PossibleListBox.Items.Add(aTestSetup);
            }


            // Removal searches only the current tab's list; the snapshot is cleared on every tab
            // switch, add and removal, so it refers to that list.
            foreach (TestSetup currentCTestSetupItem in _mCombinedSelectedItemList)
            {
                foreach (object curListBoxItem in _mCurrentTabListBox.Items)
                {
                    if (currentCTestSetupItem == curListBoxItem)
                    {
                        _mCurrentTabListBox.Items.Remove(curListBoxItem);
                        break;
                    }
                }
            }
            _mCombinedSelectedItemList.Clear();
            _mSettingChange = true;
        }

        /// <summary>
        /// The old target's selection is cleared before the target moves, so highlighted items do
        /// not linger on a hidden tab. The snapshot is dropped too, and the target becomes the
        /// newly selected tab's list when one is selected.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            foreach (Common.UI.TabPage tabitem in tabControl.TabPages)
            {
                if (tabitem.Controls[0] == _mCurrentTabListBox)
                {
                    ((ListBox)tabitem.Controls[0]).SelectedItems.Clear();
                }
            }

            if (_mCombinedSelectedItemList != null)
            {
                _mCombinedSelectedItemList.Clear();
            }

            if (tabControl.SelectedTab != null)
            {
                _mCurrentTabListBox = (ListBox)tabControl.SelectedTab.Controls[0];
            }
        }
        #endregion
    }

}
