/*
 * Lets the user group test setups that allow combined screen mode onto numbered screens, shown as
 * tab pages that each hold one list box, beside a free list of ungrouped setups. The constructor
 * places each setup by its CombinedScreenIndex. The Add and Remove buttons move setups between the
 * free list and the current tab's list box, using selections captured on mouse down. The up and
 * down buttons add or delete screens. Nothing is written to the setups until OK, which drops
 * screens holding fewer than two setups, renumbers the rest, stores each setup's screen number (0
 * for free) on the setup objects and raises SettingsChangedEvent if anything changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsUI
{
    using Common = ZenveNo;
    /// <summary>
    /// Represents settings screen for combined mode
    /// </summary>
    public class SettingsCombinedScreen : Common.UI.GradientForm
    {
        #region Private members
        /// <summary>
        /// List of test setup where write scope
        /// </summary>
        private List<SettingsData.TestSetup> m_TestSetup;

        /// <summary>
        /// List of test setup temporary
        /// </summary>
        private List<SettingsData.TestSetup> m_TempTestSetupSource = new List<SettingsData.TestSetup>();

        /// <summary>
        /// List of test setup temporary
        /// </summary>
        private List<SettingsData.TestSetup> m_TempTestSetupDest = new List<SettingsData.TestSetup>();

        /// <summary>
        /// Indicated was change setting
        /// </summary>
        private bool m_Changed = false;
        
        /// <summary>
        /// Indicate destination window
        /// </summary>
        private Common.UI.ListBox m_DestListBox;
        #endregion

        #region Events declaration
        /// <summary>
        /// Event of settings changing
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsCombinedScreen(List<SettingsData.TestSetup> TestSetup)
            : base()
        {
            // Must run before InitTestSetupList, which fills lb_TestSetupSource and tabControl,
            // both created here.
            InitializeComponent();
            // The list holds references to the caller's setup objects, so UpdateCombineIndex
            // writes its screen numbers straight into the caller's data.
            m_TestSetup = TestSetup;
            InitTestSetupList();

            // Only the last assignment, CenterParent, takes effect.
            StartPosition = FormStartPosition.Manual;
            StartPosition = FormStartPosition.CenterParent;

            // The first destination list box
            if (tabControl.TabPages.Count == 0)
            {
                // If loading pruned every page, one empty screen is created so the destination
                // side always has a list box.
                AddTabPage();
            }
            // AddTabPage leaves m_DestListBox on the last page it created, which pruning may have
            // removed, so it is pointed at the first page's list box instead.
            m_DestListBox = (Common.UI.ListBox)tabControl.TabPages[0].Controls[0];
        }
        
        #region Private methods
        /// <summary>
        /// Function correct notation on tab pages
        /// </summary>
        private void CorrectTextNotationTabPages()
        {
            if (tabControl.TabCount == 0)
            {
                return;
            }
            // Titles follow position, e.g. after deleting the second of three screens the
            // remaining titles read 1 and 3 and are rewritten as 1 and 2.
            for (int i = 0; i < tabControl.TabCount; i++)
            {
                tabControl.TabPages[i].Text = HITCommon.Properties.Resource.textScreen + " " + (i + 1).ToString();
            }
        }

        /// <summary>
        /// Function initialize list of test setups
        /// </summary>
        private void InitTestSetupList()
        {
            // Cleared first so a repeated call does not list setups twice.
            lb_TestSetupSource.Items.Clear();
            foreach (SettingsData.TestSetup ts in m_TestSetup)
            {
                // Setups without AllowCombinedScreenMode appear in neither list; index 0 marks a
                // free setup.
                if (ts.AllowCombinedScreenMode && (ts.CombinedScreenIndex == 0))
                {
                    lb_TestSetupSource.Items.Add(ts);
                }
            }

            // Update in window 
            for (int i = 0; i < 7; ++i)
            {
                // Seven pages give slots for screen numbers 1 through 7; a stored
                // CombinedScreenIndex must lie in that range, or the TabPages indexer below
                // throws.
                AddTabPage();
            }
            foreach (SettingsData.TestSetup ts in m_TestSetup)
            {
                if (ts.AllowCombinedScreenMode && (ts.CombinedScreenIndex != 0))
                {
                    // Screen number n maps to page n - 1, e.g. a setup with index 3 goes to
                    // TabPages[2].
                    Common.UI.ListBox lb = (Common.UI.ListBox)tabControl.TabPages[ts.CombinedScreenIndex - 1].Controls[0];
                    lb.Items.Add(ts);
                }
            }
            // Pages holding zero or one setup are dropped, and their setups go back to the free
            // list (index 0 on OK), so a combined screen always has at least two setups after
            // loading.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (((Common.UI.ListBox)tabControl.TabPages[i].Controls[0]).Items.Count <= 1)
                {
                    DeleteTabPage((Common.UI.TabPage)tabControl.TabPages[i]);
                    // Removing a page shifts the following pages down one slot, so i is stepped
                    // back to test the page that moved into slot i.
                    i--;
                }
            }
            // Pruning leaves gaps in the titles set by AddTabPage, so the pages are retitled 1..n.
            CorrectTextNotationTabPages();
        }

        /// <summary>
        /// Fuction update combine index for test setup
        /// </summary>
        /// <returns>Return status of update, true - success or false - failed</returns>
        private bool UpdateCombineIndex()
        {
            // Setups left in the free list get 0, the value that marks a setup as free in
            // InitTestSetupList; they are written here, on OK, so Cancel leaves every setup as it
            // was.
            foreach (SettingsData.TestSetup ts in lb_TestSetupSource.Items)
            {
                ts.CombinedScreenIndex = 0;
            }
            // The number comes from page position, so a setup on the second remaining page gets 2
            // whatever its title said.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                Common.UI.ListBox lb = (Common.UI.ListBox)tabControl.TabPages[i].Controls[0];
                for (int j = 0; j < lb.Items.Count; j++)
                {
                    SettingsData.TestSetup ts = (SettingsData.TestSetup)lb.Items[j];
                    ts.CombinedScreenIndex = i + 1;
                }
            }
            // Always returns true; the callers shown ignore the result.
            return true;
        }

        /// <summary>
        /// Function delete tab page
        /// </summary>
        /// <param name="tp">Tab page</param>
        private void DeleteTabPage(Common.UI.TabPage tp)
        {
            // Setups are moved to the free list before the page is removed, so none drop out of
            // both lists.
            Common.UI.ListBox lb = (Common.UI.ListBox)tp.Controls[0];
            for (int i = 0; i < lb.Items.Count; i++)
            {
                SettingsData.TestSetup ts = (SettingsData.TestSetup)lb.Items[i];
                // Setups leaving a screen go back to the free list; UpdateCombineIndex resets them
                // to 0 on OK.
                lb_TestSetupSource.Items.Add(ts);
            }
            tabControl.TabPages.Remove(tp);
        }

        /// <summary>
        /// The function add new tab page
        /// </summary>
        private Common.UI.TabPage AddTabPage()
        {
            // The count is read before adding, so with two pages the new one is titled with 3.
            int countTab = tabControl.TabCount;

            Common.UI.TabPage newTP = new Common.UI.TabPage();
            newTP.BackColor = Color.Transparent;
            newTP.Text = HITCommon.Properties.Resource.textScreen + " " + (countTab + 1).ToString();

            Common.UI.ListBox newLB = new Common.UI.ListBox();
            // New list boxes get only the MouseDown handler, so drag and drop targets only the
            // free list.
            newLB.MouseDown += LBMouseDown;
            // Multi-selection like the free list, so one Remove click can move several setups.
            newLB.SelectionMode = SelectionMode.MultiSimple;
            newLB.Dock = DockStyle.Fill;
            newTP.Controls.Add(newLB);
            tabControl.TabPages.Add(newTP);
            // The new page becomes the target of Add, and the destination selection snapshot is
            // cleared, so Remove cannot act on items captured from another list.
            m_DestListBox = newLB;
            m_TempTestSetupDest.Clear();
            return newTP;
        }

        #region Events handlers
        /// <summary>
        /// Handler of event of button up clicking
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void bt_ButtonUp_Click(object sender, EventArgs e)
        {
            // New screens can be added only while fewer than six exist.
            if(tabControl.TabCount >= 6)
            {
                return;
            }
            // Selecting the new tab also fires tabControl_SelectedIndexChanged, which points
            // m_DestListBox at the same list box.
            tabControl.SelectedTab = AddTabPage();
            m_Changed = true;
        }

        /// <summary>
        /// Handler of switch dragging event
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void lb_DragEnter(object sender, DragEventArgs e)
        {            
            // Wired to the DragDrop event of lb_TestSetupSource, so dropped setups land in the
            // free list.
            Common.UI.ListBox lb = (Common.UI.ListBox)sender;
            if (e.Data != null)
            {
                // Check enter object
                SettingsData.TestSetup ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupCommon));
                // GetData returns null when the data is not in the requested format, so each
                // concrete setup type is tried in turn until one matches.
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupAttactRecoveryTime));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupEquivalentInputNoise));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupHarmonicDistortion));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupInputOutput));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupIntermodulationDistortion));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupSingleFrequency));
                }
                if (ts == null)
                {
                    ts = (SettingsData.TestSetup)e.Data.GetData(typeof(SettingsData.TestSetupTestGain));
                }
                if (ts != null)
                {
                    lb.Items.Add(ts);                                                            
                }
                // Set whenever drop data exists, even if no setup type matched and nothing was
                // added.
                m_Changed = true;
            }
        }


        /// <summary>
        /// Handler of event mouse down on source list box
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Event arguments</param>
        private void LBMouseDown(object sender, MouseEventArgs e)
        {
            Common.UI.ListBox lb = (Common.UI.ListBox)sender;
            // An empty list leaves the earlier snapshot untouched.
            if (lb.Items.Count == 0)
            {
                return;
            }
            if (lb == lb_TestSetupSource)
            {                             
                // This snapshot is what bt_Add_Click moves; it reflects the selection at the
                // moment of the mouse press.
                m_TempTestSetupSource.Clear();
                foreach (object ob in lb.SelectedItems)
                {                    
                    SettingsData.TestSetup ts = (SettingsData.TestSetup)ob;
                    m_TempTestSetupSource.Add(ts);
                }
            }
            else
            {
                // The snapshot may come from whichever tab's list box was pressed, while
                // bt_Remove_Click removes from m_DestListBox; switching tabs clears the snapshot
                // to keep the two consistent.
                m_TempTestSetupDest.Clear();
                foreach (object ob in lb.SelectedItems)
                {
                    SettingsData.TestSetup ts = (SettingsData.TestSetup)ob;
                    m_TempTestSetupDest.Add(ts);
                }
            }
        }
                      
        /// <summary>
        /// Handler of event DragOver on list box
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void ListBoxDragOver(object sender, DragEventArgs e)
        {
            // Every drag over the free list is offered as a move; lb_DragEnter decides whether the
            // data holds a setup.
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handler of event of button down clicking
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void bt_ButtonDown_Click(object sender, EventArgs e)
        {
            if (tabControl.TabCount == 0)
            {
                return;
            }
            // Deletes the selected screen; its setups return to the free list via DeleteTabPage.
            DeleteTabPage((Common.UI.TabPage)tabControl.TabPages[tabControl.SelectedIndex]);
            m_Changed = true;      
        }

        /// <summary>
        /// Function click OK button 
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void bt_OK_Click(object sender, EventArgs e)
        {
            // Without any screens there is nothing to renumber, only the free setups to reset, and
            // listeners are told only when something was changed in this session.
            if (tabControl.TabCount == 0)
            {
                UpdateCombineIndex();
                if (m_Changed && SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
                DialogResult = DialogResult.OK;
                return;
            }
            //Delete
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                // Pruning runs before UpdateCombineIndex so that setups from pruned screens are
                // already in the free list and get 0, e.g. a screen left with one setup makes that
                // setup free.
                if (((Common.UI.ListBox)tabControl.TabPages[i].Controls[0]).Items.Count <= 1)
                {
                    DeleteTabPage((Common.UI.TabPage)tabControl.TabPages[i]);
                    i--;
                }
            }
            CorrectTextNotationTabPages();
            // Retitling and renumbering both follow the page order left after pruning.
            UpdateCombineIndex();
            if (m_Changed && SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The function process clicking on button add
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Nothing happens until a mouse press on the free list has captured a selection.
            if (m_TempTestSetupSource.Count > 0)
            {
                if (tabControl.TabCount == 0)
                {
                    // With no screens, one is created, and AddTabPage makes its list box the
                    // target.
                    tabControl.SelectedTab = AddTabPage();
                }
                foreach (SettingsData.TestSetup ts in m_TempTestSetupSource)
                {
                    m_DestListBox.Items.Add(ts);
                }
                foreach (SettingsData.TestSetup ts1 in m_TempTestSetupSource)
                {
                    foreach (object ob in lb_TestSetupSource.Items)
                    {
                        // Matched by reference, so only the exact setup objects in the snapshot
                        // are removed.
                        if (ts1 == ob)
                        {
                            lb_TestSetupSource.Items.Remove(ob);
                            // Leaving the loop right after Remove stops the foreach from
                            // continuing over a collection it just changed, which would throw.
                            break;
                        }
                    }
                }                
                // Cleared so a second click cannot add the same setups again.
                m_TempTestSetupSource.Clear();
                m_Changed = true;
            }
        }

        /// <summary>
        /// The function process clicking on button remove
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void bt_Remove_Click(object sender, EventArgs e)
        {
            // Nothing to move unless a mouse press on a destination list captured a selection.
            if (m_TempTestSetupDest == null ||
                m_TempTestSetupDest.Count <= 0)
            {
                return;
            }
            foreach (SettingsData.TestSetup ts in m_TempTestSetupDest)
            {
                lb_TestSetupSource.Items.Add(ts);
            }
            foreach (SettingsData.TestSetup ts1 in m_TempTestSetupDest)
            {
                // Same reference match as in bt_Add_Click, here against the current screen's list
                // box.
                foreach (object ob in m_DestListBox.Items)
                {
                    if (ts1 == ob)
                    {
                        m_DestListBox.Items.Remove(ob);
                        // Break for the same reason as in bt_Add_Click: the collection was just
                        // modified.
                        break;
                    }
                }
            }
            // Cleared so a second click cannot return the same setups twice.
            m_TempTestSetupDest.Clear();
            m_Changed = true;
        }

        /// <summary>
        /// Handler of event of selected tab changing
        /// </summary>
        /// <param name="sender">Object generator</param>
        /// <param name="e">Arguments</param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (Common.UI.TabPage wp in tabControl.TabPages)
            {
                // m_DestListBox still refers to the list box of the tab being left, so its
                // selection is cleared before the switch.
                if (wp.Controls[0] == m_DestListBox)
                {
                    ((Common.UI.ListBox)wp.Controls[0]).SelectedItems.Clear();                    
                }
            }
            if (m_TempTestSetupDest != null)
            {
                // The old snapshot belongs to the previous tab's list and must not drive a Remove
                // on the new one.
                m_TempTestSetupDest.Clear();
            }
            if (tabControl.SelectedTab != null)
            {
                // SelectedTab can be null when no pages remain; m_DestListBox then keeps its old
                // value.
                m_DestListBox = (Common.UI.ListBox)tabControl.SelectedTab.Controls[0];
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is not assigned in InitializeComponent, so the check keeps Dispose from
            // using a null container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Common.UI.TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// The free list; it is the only list box wired for drag and drop, with DragDrop routed to
        /// lb_DragEnter.
        /// </summary>
        private Common.UI.ListBox lb_TestSetupSource;
        /// <summary>
        /// Every page in this control comes from AddTabPage, and the code relies on each page's
        /// Controls[0] being a Common.UI.ListBox.
        /// </summary>
        private Common.UI.TabControl tabControl;
        /// <summary>
        /// Created and configured here but never added to tabControl, so it is not one of the
        /// screens.
        /// </summary>
        private TabPage tabPage1;
        private Common.UI.Button bt_ButtonUp;
        private Common.UI.Button bt_OK;
        private Common.UI.Button bt_Cancel;
        private Common.UI.Button bt_ButtonDown;
        private Common.UI.MenuGroupBox gb_Destination;
        private Common.UI.MenuGroupBox gb_Source;
        private Common.UI.ToolTip toolTip;
        private Common.UI.Button bt_Add;
        private Common.UI.Button bt_Remove;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsCombinedScreen));
            this.tableLayoutPanel = new Common.UI.TableLayoutPanel();
            this.gb_Source = new Common.UI.MenuGroupBox();
            this.lb_TestSetupSource = new Common.UI.ListBox();
            this.gb_Destination = new Common.UI.MenuGroupBox();
            this.tabControl = new Common.UI.TabControl();
            this.bt_Add = new Common.UI.Button();
            this.bt_Remove = new Common.UI.Button();
            this.tabPage1 = new TabPage();
            this.bt_ButtonUp = new Common.UI.Button();
            this.bt_OK = new Common.UI.Button();
            this.bt_Cancel = new Common.UI.Button();
            this.bt_ButtonDown = new Common.UI.Button();
            this.toolTip = new Common.UI.ToolTip();
            this.tableLayoutPanel.SuspendLayout();
            this.gb_Source.SuspendLayout();
            this.gb_Destination.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.gb_Source, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.gb_Destination, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.bt_Add, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.bt_Remove, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // gb_Source
            // 
            this.gb_Source.CanToggle = false;
            this.gb_Source.CaptionFormatFlag = Common.UI.MenuGroupBox.FormatFlag.None;
            this.gb_Source.CaptionStyle = Common.UI.MenuGroupBox.CaptionStyleEnum.Gradient;
            this.gb_Source.CaptionTextAlign = HorizontalAlignment.Left;
            this.gb_Source.Controls.Add(this.lb_TestSetupSource);
            resources.ApplyResources(this.gb_Source, "gb_Source");
            this.gb_Source.ForeColor = Color.White;
            this.gb_Source.Name = "gb_Source";
            this.gb_Source.RoundedCorners = Common.UI.Corners.All;
            this.tableLayoutPanel.SetRowSpan(this.gb_Source, 4);
            // 
            // lb_TestSetupSource
            // 
            this.lb_TestSetupSource.AllowDrop = true;
            this.lb_TestSetupSource.BackColor = Color.Transparent;
            resources.ApplyResources(this.lb_TestSetupSource, "lb_TestSetupSource");
            this.lb_TestSetupSource.DrawMode = DrawMode.OwnerDrawFixed;
            this.lb_TestSetupSource.ForeColor = Color.White;
            this.lb_TestSetupSource.Name = "lb_TestSetupSource";
            this.lb_TestSetupSource.SelectionMode = SelectionMode.MultiSimple;
            this.lb_TestSetupSource.DragOver += new DragEventHandler(this.ListBoxDragOver);
            this.lb_TestSetupSource.DragDrop += new DragEventHandler(this.lb_DragEnter);
            this.lb_TestSetupSource.MouseDown += new MouseEventHandler(this.LBMouseDown);
            // 
            // gb_Destination
            // 
            this.gb_Destination.CanToggle = false;
            this.gb_Destination.CaptionFormatFlag = Common.UI.MenuGroupBox.FormatFlag.None;
            this.gb_Destination.CaptionStyle = Common.UI.MenuGroupBox.CaptionStyleEnum.Gradient;
            this.gb_Destination.CaptionTextAlign = HorizontalAlignment.Left;
            this.gb_Destination.Controls.Add(this.tabControl);
            resources.ApplyResources(this.gb_Destination, "gb_Destination");
            this.gb_Destination.ForeColor = Color.White;
            this.gb_Destination.Name = "gb_Destination";
            this.gb_Destination.RoundedCorners = Common.UI.Corners.All;
            this.tableLayoutPanel.SetRowSpan(this.gb_Destination, 4);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabColor = Color.FromArgb(60, 255, 255, 255);
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // bt_Add
            // 
            resources.ApplyResources(this.bt_Add, "bt_Add");
            this.bt_Add.ImageTransparentColor = Color.Empty;
            this.bt_Add.Name = "bt_Add";
            this.toolTip.SetToolTip(this.bt_Add, resources.GetString("bt_Add.ToolTip"));
            this.bt_Add.Click += new EventHandler(this.bt_Add_Click);
            // 
            // bt_Remove
            // 
            resources.ApplyResources(this.bt_Remove, "bt_Remove");
            this.bt_Remove.ImageTransparentColor = Color.Empty;
            this.bt_Remove.Name = "bt_Remove";
            this.toolTip.SetToolTip(this.bt_Remove, resources.GetString("bt_Remove.ToolTip"));
            this.bt_Remove.Click += new EventHandler(this.bt_Remove_Click);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // bt_ButtonUp
            // 
            resources.ApplyResources(this.bt_ButtonUp, "bt_ButtonUp");
            this.bt_ButtonUp.ImageTransparentColor = Color.Empty;
            this.bt_ButtonUp.Name = "bt_ButtonUp";
            this.toolTip.SetToolTip(this.bt_ButtonUp, resources.GetString("bt_ButtonUp.ToolTip"));
            this.bt_ButtonUp.Click += new EventHandler(this.bt_ButtonUp_Click);
            // 
            // bt_OK
            // 
            resources.ApplyResources(this.bt_OK, "bt_OK");
            this.bt_OK.ImageTransparentColor = Color.Empty;
            this.bt_OK.Name = "bt_OK";
            this.toolTip.SetToolTip(this.bt_OK, resources.GetString("bt_OK.ToolTip"));
            this.bt_OK.Click += new EventHandler(this.bt_OK_Click);
            // 
            // bt_Cancel
            // 
            resources.ApplyResources(this.bt_Cancel, "bt_Cancel");
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.ImageTransparentColor = Color.Empty;
            this.bt_Cancel.Name = "bt_Cancel";
            this.toolTip.SetToolTip(this.bt_Cancel, resources.GetString("bt_Cancel.ToolTip"));
            // 
            // bt_ButtonDown
            // 
            resources.ApplyResources(this.bt_ButtonDown, "bt_ButtonDown");
            this.bt_ButtonDown.ImageTransparentColor = Color.Empty;
            this.bt_ButtonDown.Name = "bt_ButtonDown";
            this.toolTip.SetToolTip(this.bt_ButtonDown, resources.GetString("bt_ButtonDown.ToolTip"));
            this.bt_ButtonDown.Click += new EventHandler(this.bt_ButtonDown_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // SettingsCombinedScreen
            // 
            this.CancelButton = this.bt_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.bt_ButtonDown);
            this.Controls.Add(this.bt_ButtonUp);
            this.Controls.Add(this.bt_OK);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsCombinedScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel.ResumeLayout(false);
            this.gb_Source.ResumeLayout(false);
            this.gb_Destination.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
