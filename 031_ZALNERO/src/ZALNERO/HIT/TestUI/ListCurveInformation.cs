using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.HITCommon;
using ZenveNo.Debug;
using ZALNERO.HIT.HITCommon.Properties;
using ZenveNo.UI;

namespace ZALNERO.HIT.TestUI
{
    /// <summary>
    /// A list view class for listing the curves
    /// </summary>
    public class ListCurveInformation : ZenveNo.UI.ListView
    {
        /// <summary>
        /// The interface to update the curves
        /// </summary>
        ICurveUpdates curveUpdateInterface;

        /// <summary>
        /// The local pointer to the test logic
        /// </summary>
        TestLogic testLogic;

        /// <summary>
        /// Last item the user picked. Selection is cleared right after every pick, so this field,
        /// shown in bold, is what marks the current curve and what the context menu acts on.
        /// </summary>
        private ListViewItem oldItem;

        /// <summary>
        /// Lock for events
        /// </summary>
        private bool lockSelectionChange = true;

        /// <summary>
        /// Cleared while a list click switches the current test logic, so the logic-changed handler
        /// does not re-mark that logic's current test over the item the user picked.
        /// </summary>
        private bool newTestLogicItemCheckedBehaviour = true;

        /// <summary>
        /// The default Important type ties this list to every test type except ImportantAndRemote.
        /// </summary>
        private HITTestTypes testType = HITTestTypes.Important;

        /// <value>The type of the test.</value>
        public HITTestTypes TestType
        {
            get { return testType; }
            set { testType = value; }
        }

        private Font selFont;

        private Font regFont;

        private MainLogic.MainLogic mainLogic;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ColumnHeader columnHeaderCurve;

        /// <summary>
        /// The constructor
        /// </summary>
        public ListCurveInformation()
        {
            // Bold marks the current curve and regular marks the rest. Both use the same family
            // and size so items keep their layout.
            selFont = new Font(Resource.generalFontFamily, 9.5f, FontStyle.Bold);
            regFont = new Font(Resource.generalFontFamily, 9.5f, FontStyle.Regular);
            mainLogic = MainLogic.MainLogic.Instance;
            InitializeComponent();
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="curveupdateinterface">The curve update interface.</param>
        public ListCurveInformation( ICurveUpdates curveupdateinterface ) 
        {
            selFont = new Font(Resource.generalFontFamily, 9.5f, FontStyle.Bold);
            regFont = new Font(Resource.generalFontFamily, 9.5f, FontStyle.Regular);
            mainLogic = MainLogic.MainLogic.Instance;
            InitializeComponent();
            // With no interface, neither the refresh subscription nor the session events are
            // registered here. The CurveUpdateInterface setter does that later.
            if (curveupdateinterface != null)
            {
                curveUpdateInterface = curveupdateinterface;
                curveupdateinterface.OnUpdateCurveList += new UpdateCurveListDelegate(OnUpdateCurveList);
                Init();
            }
        }

        /// <summary>
        /// Sets the curve update interface.
        /// </summary>
        /// <value>The curve update interface.</value>
        public ICurveUpdates CurveUpdateInterface
        {
            // Moves the list refresh subscription from the old interface to the new one, then
            // re-registers the session events.
            set
            {
                if (curveUpdateInterface != null)
                {
                    curveUpdateInterface.OnUpdateCurveList -= new UpdateCurveListDelegate(OnUpdateCurveList);
                }
                curveUpdateInterface = value;
                if (curveUpdateInterface != null)
                {
                    curveUpdateInterface.OnUpdateCurveList += new UpdateCurveListDelegate(OnUpdateCurveList);
                }
                Init();
            }
        }

        /// <summary>
        /// Sets the additional logic.
        /// </summary>
        /// <value>The additional logic.</value>
        public MainLogic.TestLogic AdditionalLogic
        {
            // Setting the logic refreshes at once. A non-null value enables the second fill pass
            // in UpdateCurveList.
            set 
            {
                testLogic = value;
                UpdateCurveList();
            }
        }

        /// <summary>
        /// Called when the 'on update curve list' method [test deleted].
        /// </summary>
        void OnUpdateCurveList()
        {
            // The signal may come from a non-UI thread. BeginInvoke queues the refresh on the
            // control's thread without blocking the sender.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateCurveListDelegate(OnUpdateCurveList), new object[] { });
                return;
            }

            UpdateCurveList();
        }

        public void UpdateCurveList()
        {
            // Any missing link in the chain to the current test logic leaves the list as it is,
            // without clearing it.
            if (mainLogic == null)
            {
                return;
            }
            if (mainLogic.SessionLogic == null)
            {
                return;
            }
            if (mainLogic.SessionLogic.CurrentTestLogic == null)
            {
                return;
            }
            // Each list serves one test type. Refreshes for a current logic of the other kind,
            // ImportantAndRemote versus the rest, are ignored, so two lists can share the same
            // events.
            if( testType == HITTestTypes.ImportantAndRemote && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType != HITTestTypes.ImportantAndRemote )
            {
                return;
            } 
            else if( testType != HITTestTypes.ImportantAndRemote && mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == HITTestTypes.ImportantAndRemote )
            {
                return;
            }
            ListViewItem item = null;
            // This flag stays false while the list is rebuilt, so the ItemChecked events raised by
            // setting Checked below return early and do not write HideCurve back or push curve
            // updates. It is set to true again only at the end.
            lockSelectionChange = false;
            // Items are cleared before BeginUpdate. Clearing with nothing selected leaves oldItem
            // pointing at a removed item until the next selection.
            this.Items.Clear();
            this.BeginUpdate();
            ListViewItem lvi;
            foreach( var td in mainLogic.SessionLogic.GetTestDataToShow() )
            {
                lvi = this.Items.Add( td.CurveHandleString );
                // CurveColor holds a packed ARGB int. menuItemColor_Click stores it back with
                // ToArgb, so the value round-trips unchanged.
                lvi.ForeColor = Color.FromArgb( td.CurveColor );
                lvi.Font = regFont;
                lvi.Tag = td;
                if( td.HideCurve )
                {
                    lvi.Checked = false;
                }
                else
                {
                    lvi.Checked = true;
                }
                item = lvi;
            }

            // Only without the combined view and after AdditionalLogic was set. Check state here
            // is copied from HideCurve only for ImportantAndRemote; otherwise items keep the
            // ListView default.
            if ( testLogic != null && !mainLogic.SessionLogic.CombinedScreen )
            {
                var tdlist = testLogic.TestDataSet.GetTestDataByEarSide(mainLogic.CurrentEarSide);
                foreach (TestData.TestData td in tdlist)
                {
                    lvi = this.Items.Add(td.CurveHandleString);
                    lvi.ForeColor = Color.FromArgb(td.CurveColor);
                    lvi.Font = regFont;
                    lvi.Tag = td;
                    if (mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == HITTestTypes.ImportantAndRemote)
                    {
                        if (td.HideCurve)
                        {
                            lvi.Checked = false;
                        }
                        else
                        {
                            lvi.Checked = true;
                        }
                    }
                }
            }

            this.EndUpdate();

            // Selecting the last added item raises SelectedIndexChanged, which makes it oldItem
            // and the current curve. In the combined view nothing is preselected.
            if (item != null && mainLogic.SessionLogic.CombinedScreen == false)
            {
                item.Selected = true;
            }

            lockSelectionChange = true;
        }

        private void Init()
        {
            // Handlers are removed before being added so repeated Init calls do not subscribe them
            // twice.
            ReleaseAllEvents();
            mainLogic.EarSideChangedEvent += new EarSideChanged(mainLogic_EarSideChangedEvent);

            mainLogic.SessionLogic.SelectedSessionChangedEvent += new SelectedSessionChangedDelegate(SessionLogic_SelectedSessionChangedEvent);
            mainLogic.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicChangedEvent);
            mainLogic.SessionLogic.CombinedScreenStateEvent += new CombinedScreenChangedDelagate(SessionLogic_CombinedScreenStateEvent);

            mainLogic.NewProtocolSelectedEvent += new NewProtocolSelectedDelegate(MainLogic_NewProtocolSelectedEvent);
            mainLogic.ProtocolChangedEvent += new ProtocolChangedDelegate(MainLogic_ProtocolChangedEvent);

            mainLogic.SessionLogic.OverlaySessionAddedEvent += new OverlaySessionAddedDelegate(SessionLogic_OverlaySessionAddedEvent);

            mainLogic.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent);
        }

        /// <summary>
        /// Releases all events.
        /// </summary>
        public void ReleaseAllEvents()
        {
            // Removal runs only while a curve update interface is set. Removing a handler that was
            // never added has no effect.
            if (curveUpdateInterface != null)
            {
                mainLogic.EarSideChangedEvent -= new EarSideChanged(mainLogic_EarSideChangedEvent);

                mainLogic.SessionLogic.SelectedSessionChangedEvent -= new SelectedSessionChangedDelegate(SessionLogic_SelectedSessionChangedEvent);
                mainLogic.SessionLogic.CurrentTestLogicEvent -= new CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicChangedEvent);
                mainLogic.SessionLogic.CombinedScreenStateEvent -= new CombinedScreenChangedDelagate(SessionLogic_CombinedScreenStateEvent);

                mainLogic.NewProtocolSelectedEvent -= new NewProtocolSelectedDelegate(MainLogic_NewProtocolSelectedEvent);
                mainLogic.ProtocolChangedEvent -= new ProtocolChangedDelegate(MainLogic_ProtocolChangedEvent);

                mainLogic.SessionLogic.OverlaySessionAddedEvent -= new OverlaySessionAddedDelegate(SessionLogic_OverlaySessionAddedEvent);
                mainLogic.SessionLogic.TestRunningStateEvent -= new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent);
            }
        }



        /// <summary>
        /// Called when the 'main logic_ protocol changed event' method [protocol changed].
        /// </summary>
        void MainLogic_ProtocolChangedEvent()
        {
        }

        /// <summary>
        /// Called when the 'session logic_ test running state event' method [test running state event].
        /// </summary>
        /// <param name="value">The value.</param>
        void SessionLogic_TestRunningStateEvent(TestRunningState value)
        {
            // Curve events can arrive from a worker thread, so the call is re-posted to the UI
            // thread. The list is locked while a measurement runs and refreshed and unlocked when
            // it finishes.
            if (this.InvokeRequired) { this.BeginInvoke(new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent), new object[] { value }); return; }
            if (value == TestRunningState.Finished)
            {
                UpdateCurveList();
                this.Enabled = true;
            }
            if (value == TestRunningState.Running)
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the 'session logic_ overlay session added event' method [overlay session added].
        /// </summary>
        /// <param name="sets">The sets.</param>
        /// <param name="data">The data.</param>
        void SessionLogic_OverlaySessionAddedEvent(SettingsData.ProtocolSetup sets, TestData.SessionData data)
        {
        }

        /// <summary>
        /// Called when the 'session logic_ combined screen state event' method [graph scaling changed].
        /// </summary>
        /// <param name="zoomed">if set to <c>true</c> [zoomed].</param>
        void SessionLogic_CombinedScreenStateEvent(bool zoomed)
        {
            // Switching the combined view changes both which entries are added and whether one is
            // preselected.
            UpdateCurveList();
        }


        /// <summary>
        /// Called when the 'session logic_ selected session changed event' method [selected session changed].
        /// </summary>
        /// <param name="sets">The sets.</param>
        /// <param name="data">The data.</param>
        void SessionLogic_SelectedSessionChangedEvent(SettingsData.ProtocolSetup sets, TestData.SessionData data)
        {
        }

        /// <summary>
        /// Called when the 'main logic_ new protocol selected event' method [new protocol selected].
        /// </summary>
        /// <param name="sets">The sets.</param>
        void MainLogic_NewProtocolSelectedEvent(ZALNERO.HIT.SettingsData.ProtocolSetup sets)
        {
        }

        /// <summary>
        /// Called when the 'session logic_ current test logic changed event' method [current session changed].
        /// </summary>
        /// <param name="session">The session.</param>
        void SessionLogic_CurrentTestLogicChangedEvent(ZALNERO.HIT.MainLogic.TestLogic session)
        {
            // Marshalled like the other handlers. The list is rebuilt first so the lookup below
            // finds the new items.
            if (this.InvokeRequired) { this.BeginInvoke(new CurrentTestLogicChangedDelegate(SessionLogic_CurrentTestLogicChangedEvent), new object[] { session }); return; }
            UpdateCurveList();
            if (mainLogic.SessionLogic.CombinedScreen)
            {
                // Only the Important list, while visible and not during a switch triggered from
                // this list, bolds the new logic's current test and makes it current in the graph.
                if (testType == HITTestTypes.Important && Visible && newTestLogicItemCheckedBehaviour == true && session != null && session.TestDataSet.Tests.Count > 0)
                {
                    ZALNERO.HIT.TestData.TestData td = session.TestDataSet.CurrentTest;
                    if (td == null)
                    {
                        return;
                    }
                    // Items are matched by reference to the TestData stored in Tag.
                    foreach (ListViewItem item in Items)
                    {
                        if (item.Tag == td)
                        {
                            if (curveUpdateInterface != null)
                            {
                                curveUpdateInterface.SetCurrentTestData((TestData.TestData)item.Tag);
                            }
                            item.Font = selFont;
                        }
                        else
                        {
                            item.Font = regFont;
                        }
                    }
                }
            }
        }

        void updateGraph()
        {
        }


        /// <summary>
        /// Called when the 'main logic_ ear side changed event' method [new info].
        /// </summary>
        /// <param name="newC">The new c.</param>
        private void mainLogic_EarSideChangedEvent(ZenveNo.GeneralSuiteAndModuleInterface.EarSide newC)
        {
            // A hidden list skips the refresh. It is rebuilt on the next session or logic change
            // it receives.
            if (!Visible)
            {
                return;
            }
            UpdateCurveList();
        }

        /// <summary>
        /// Called when the 'real time sessions_ update test curve event' method [update test curve event].
        /// </summary>
        /// <param name="testdata">The testdata.</param>
        void RealTimeSessions_UpdateTestCurveEvent(TestData.TestData testdata)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new UpdateTestCurveDelegate(RealTimeSessions_UpdateTestCurveEvent), new object[] { testdata }); return; }
        }

        void UpdateNewCurveList()
        {
        }

        /// <summary>
        /// Called when the 'real time sessions_ test created event' method [test created event].
        /// </summary>
        /// <param name="type">The test type.</param>
        /// <param name="data">The data.</param>
        void RealTimeSessions_TestCreatedEvent(HITTestTypes type, TestData.TestData data)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new TestCreatedDelegate(RealTimeSessions_TestCreatedEvent), new object[] { type, data }); return; }
        }

        /// <summary>
        /// Called when the 'session testlogicclass_ freeze curve event' method [freeze curve event].
        /// </summary>
        /// <param name="data">The data.</param>
        void SessionTestlogicclass_FreezeCurveEvent(TestData.TestData data)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new FreezeCurveDelegate(SessionTestlogicclass_FreezeCurveEvent), new object[] { data }); return; }
        }

        /// <summary>
        /// Called when the 'session testlogicclass_ delete curve event' method [delete curve event].
        /// </summary>
        /// <param name="data">The data.</param>
        void SessionTestlogicclass_DeleteCurveEvent(TestData.TestData data)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new TestDeletedDelegate(SessionTestlogicclass_DeleteCurveEvent), new object[] { data }); return; }
        }

        void testLogic_MeasurementStartedEvent()
        {
        }

        /// <param name="testsuc">if set to <c>true</c> [testsuc].</param>
        void TestLogic_MeasurementEndedEvent(bool testsuc)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new MeasurementEndedDelagate(TestLogic_MeasurementEndedEvent), new object[] { testsuc }); return; }
          
            // The list is refreshed after each measurement so new curves appear.
            UpdateCurveList();
        }


        /// <summary>
        /// Handles the Click event of the menuItemColor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void menuItemColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            DialogResult dr = cd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The color applies to oldItem, the last picked item, which the context menu also
                // targets when nothing is selected.
                TestData.TestData td = (TestData.TestData)oldItem.Tag;
                Color col = cd.Color;
                td.CurveColor = col.ToArgb();
                if (curveUpdateInterface != null)
                {
                    curveUpdateInterface.UpdateCurve(td);
                }
                // The list is rebuilt so the item's text color follows the new curve color.
                UpdateCurveList();
            }
        }


        /// <summary>
        /// Handles the Click event of the deleteAllMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void deleteAllMenuItem_Click(object sender, EventArgs e)
        {
            if ( ZenveNo.UI.MessageBox.Show( ResourceMessageBoxText.textDeleteAllCurves, ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mainLogic.SessionLogic.DeleteAllTestDataForCurrentLogic();
                UpdateCurveList();
                // The list is rebuilt before the graph redraws, so neither shows deleted curves.
                if (curveUpdateInterface != null)
                {
                    curveUpdateInterface.UpdateCurves();
                }
            }
        }


        /// <summary>
        /// Handles the Click event of the deleteMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void deleteMenuItem_Click(object sender, EventArgs e)
        {
            if ( ZenveNo.UI.MessageBox.Show( ResourceMessageBoxText.textDeleteCurve, ResourceMessageBoxText.textCaptionHIT440, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (oldItem != null)
                {
                    ZALNERO.HIT.TestData.TestData td = (ZALNERO.HIT.TestData.TestData)oldItem.Tag;
                    if (curveUpdateInterface != null && td != null)
                    {
                        curveUpdateInterface.SetCurrentTestData(td);
                    }
                }
                // The right-clicked curve is made current first, because DeleteCurrentTestData
                // removes whatever is current.
                mainLogic.SessionLogic.DeleteCurrentTestData();
                UpdateCurveList();
                if (curveUpdateInterface != null)
                {
                    curveUpdateInterface.UpdateCurves();
                }
            }
        }

     /// <summary>
     /// Handles the ItemCheckedEvent event of the listViewMeasurementSetup control.
     /// </summary>
     /// <param name="sender">The source of the event.</param>
     /// <param name="e">The <see cref="System.Windows.Forms.ItemCheckedEventArgs"/> instance containing the event data.</param>
        void listViewMeasurementSetup_ItemCheckedEvent(object sender, ItemCheckedEventArgs e)
        {
        }


        /// <summary>
        /// Handles the SelectedIndexChanged event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void listViewCurveList_SelectedIndexChangedEvent(object sender, EventArgs e)
        {
            ListViewItem newItem = null;

            // The previous pick is reused when nothing is selected. This happens when this handler
            // runs again because of its own deselect below.
            if (this.SelectedItems.Count == 0 && oldItem != null)
            {
                newItem = oldItem;
            }

            if (this.SelectedItems.Count > 0)
            {
                newItem = this.SelectedItems[0];
            }
            // The item is deselected at once, which raises this event again with no selection.
            // That second pass takes oldItem, which equals newItem, so SetCurrentTestData is not
            // called twice. The bold font, not the highlight, shows the choice.
            if (this.SelectedItems.Count > 0)
            {
                this.SelectedItems[0].Selected = false;
            }

            if (newItem != null)
            {
                // In the combined view a pick can belong to another test logic. That logic then
                // becomes current, and lockSelectionChange keeps this from happening during a
                // rebuild.
                if (mainLogic.SessionLogic.CombinedScreen && lockSelectionChange)
                {
                    MainLogic.TestLogic tdc = mainLogic.SessionLogic.GetLogicForTestData( ((TestData.TestData)newItem.Tag) );
                    if (mainLogic.SessionLogic.CurrentTestLogic != tdc)
                    {
                        // This must be reset in the next step. Until then, the CurrentTestLogic
                        // change handler skips bolding the logic's own current test.
                        newTestLogicItemCheckedBehaviour = false;
                        mainLogic.SessionLogic.CurrentTestLogic = tdc;
                        newTestLogicItemCheckedBehaviour = true;
                    }
                }

                // The graph is told about the new curve only when the pick really changed.
                if (curveUpdateInterface != null && newItem != oldItem)
                {
                    curveUpdateInterface.SetCurrentTestData( ( TestData.TestData )newItem.Tag);
                }
                newItem.Font = selFont;
                oldItem = newItem;
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items[i] != newItem)
                    {
                        this.Items[i].Font = regFont;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (!this.Items[i].Selected && this.Items[i] != oldItem)
                    {
                        this.Items[i].Font = regFont;
                    }
                    else
                    {
                        this.Items[i].Font = selFont;
                    }

                }
            }
            // The cast requires the curve update interface to be a UserControl. Focus goes back to
            // the graph after each pick.
            if (curveUpdateInterface != null)
            {
                ((UserControl)curveUpdateInterface).Focus();
            }
        }


        /// <summary>
        /// Handles the ItemCheckedEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ItemCheckedEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_ItemCheckChangedEvent(object sender, ItemCheckedEventArgs e)
        {
            // Ignores check changes made by UpdateCurveList itself, which clears this flag while
            // it fills the list.
            if (!lockSelectionChange)
            {
                return;
            }
            TestData.TestData td = (TestData.TestData)e.Item.Tag;
            if( mainLogic.SessionLogic.CurrentTestLogic.TestSetup.TestType == HITTestTypes.ImportantAndRemote )
            {
                // The checkbox is the inverse of HideCurve: checked means the curve is drawn.
                td.HideCurve = !e.Item.Checked;
            }
            else
            {
                td.HideCurve = !e.Item.Checked;
            }
            if (curveUpdateInterface != null)
            {
                curveUpdateInterface.UpdateCurve(td);
                ((UserControl)curveUpdateInterface).Focus();
            }

        }



        /// <summary>
        /// Handles the MouseClaperonstEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_MouseClaperonstEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                bool noDelete = false;
                ContextMenu curveMenu = new ContextMenu();
                ListViewItem item = null;
                // The menu targets the selected item if there is one, otherwise the last pick. If
                // neither exists, no menu is shown.
                if (this.SelectedItems.Count > 0)
                {
                    item = this.SelectedItems[0];
                }
                else if(this.SelectedItems.Count == 0 && oldItem != null)
                {
                    item = oldItem;
                }
                if (item == null)
                {
                    return;
                }
                TestData.TestData td = (TestData.TestData)item.Tag;
                // Read-only curves get no delete entries, but recoloring is still offered.
                if (td != null && td.ReadOnly)
                {
                    noDelete = true;
                }
                if (!noDelete)
                {
                    MenuItem menuItemDelete = new MenuItem(Resource.textDelete);
                    menuItemDelete.Click += new EventHandler(deleteMenuItem_Click);
                    curveMenu.MenuItems.Add(menuItemDelete);
                }

                if (!noDelete)
                {
                    // "Delete all" appears only when the current logic has more than one test.
                    // With a single test, plain delete is enough.
                    if( mainLogic.SessionLogic.CurrentTestLogic.TestDataSet.Tests.Count > 1 )
                    {
                        MenuItem menuItemDeleteAll = new MenuItem(Resource.textDeleteAll);
                        menuItemDeleteAll.Click += new EventHandler(deleteAllMenuItem_Click);
                        curveMenu.MenuItems.Add(menuItemDeleteAll);
                    }
                }

                // A menu item whose text is "-" is drawn by Windows Forms as a separator line.
                MenuItem menuItemSeperator = new MenuItem( "-" );
                curveMenu.MenuItems.Add( menuItemSeperator );

                MenuItem menuItemColor = new MenuItem(Resource.textChangeCurveColor);
                menuItemColor.Click += new EventHandler(menuItemColor_Click);
                curveMenu.MenuItems.Add(menuItemColor);


                Point menuPos = e.Location;

                curveMenu.Show(this, menuPos);

            }
        }

        /// <summary>
        /// Handles the MouseUpEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_MouseUpEvent(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseDownEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_MouseDownEvent(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Handles the KeyDownEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_KeyDownEvent(object sender, KeyEventArgs e)
        {
            // The arrow keys are swallowed so they cannot move the selection. Because every pick
            // is deselected at once, a key move would have no anchor, so curves are picked by
            // mouse only.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handles the KeyUpEvent event of the listViewMeasurementSetup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        void listViewCurveList_KeyUpEvent(object sender, KeyEventArgs e)
        {
            // This matches KeyDown so both halves of an arrow key stroke are consumed.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListCurveInformation));
            this.columnHeaderCurve = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // columnHeaderCurve
            // 
            resources.ApplyResources(this.columnHeaderCurve, "columnHeaderCurve");
            // 
            // ListCurveInformation
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CheckBoxes = true;
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCurve});
            this.FullRowSelect = true;
            resources.ApplyResources(this, "$this");
            this.MultiSelect = false;
            this.Name = "ListCurveInformation";
            this.OwnerDraw = false;
            this.ShowGroups = false;
            this.View = System.Windows.Forms.View.SmallIcon;
            this.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewCurveList_ItemCheckChangedEvent);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewCurveList_MouseClaperonstEvent);
            this.SelectedIndexChanged += new System.EventHandler(this.listViewCurveList_SelectedIndexChangedEvent);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewCurveList_MouseUpEvent);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewCurveList_MouseDownEvent);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewCurveList_KeyUpEvent);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewCurveList_KeyDownEvent);
            this.ResumeLayout(false);
        }
    }
}
