using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainUI
{
    /// <summary>
    /// The tests of the selected session, one row each: a button that makes the test current and
    /// a box that queues it for the auto run (TestSetup.AutoRunTemporary, first set from the
    /// protocol's AutoRun). AutoRun is true while any test is queued.
    /// </summary>
    public class TestList : UserControl
    {
        /// <summary>
        /// Each row is 30 px high. The box sits 5 px down in its row and the button is 26 px tall,
        /// leaving 4 px between rows; three tests make the list 90 px high.
        /// </summary>
        private const int RowHeight = 30;

        private readonly bool remoteControl;
        /// <summary>
        /// buttons[i] and checkBoxes[i] belong to TestLogics[i]. RemoveAutoRun and MarkCurrentTest
        /// find rows by that index, so FillList rebuilds both lists together.
        /// </summary>
        private readonly List<ZenveNo.UI.Button> buttons = new List<ZenveNo.UI.Button>();
        private readonly List<ZenveNo.UI.CheckBox> checkBoxes = new List<ZenveNo.UI.CheckBox>();
        private MainLogic.MainLogic mainLogic;

        public event AutoRunStatusDelegate AutoRunStatus;

        public event AutoRunStatusDelegate RunOneTest;

        public TestList(bool remoteControl)
        {
            this.remoteControl = remoteControl;
            BackColor = Color.Transparent;
        }

        public bool AutoRun
        {
            get
            {
                // False until InitializeControl has run. After that, true while any test of the
                // session is queued.
                return mainLogic != null && mainLogic.SessionLogic.TestLogics.Exists(l => l.TestSetup.AutoRunTemporary);
            }
        }

        public int ButtonsHeight()
        {
            return buttons.Count * RowHeight;
        }

        /// <summary>
        /// Lists the tests of the selected session now and whenever another session or test is selected.
        /// </summary>
        public void InitializeControl()
        {
            // The session events are hooked only on the first call, so a later call refreshes the
            // rows without subscribing twice.
            if (mainLogic == null)
            {
                mainLogic = MainLogic.MainLogic.Instance;
                mainLogic.SessionLogic.SelectedSessionChangedEvent += OnSelectedSessionChanged;
                mainLogic.SessionLogic.CurrentTestLogicEvent += OnCurrentTestLogicChanged;
            }
            FillList();
        }

        /// <summary>
        /// Takes a test that has run off the auto-run queue.
        /// </summary>
        public void RemoveAutoRun(TestLogic testLogic, EarSide earSide)
        {
            int index = mainLogic.SessionLogic.TestLogics.IndexOf(testLogic);
            // The flag is cleared even when testLogic is not in the session; a box is touched only
            // when the index falls on a row.
            testLogic.TestSetup.AutoRunTemporary = false;
            if (index >= 0 && index < checkBoxes.Count)
            {
                checkBoxes[index].Checked = false;
            }
        }

        private void FillList()
        {
            SuspendLayout();
            Controls.Clear();
            buttons.Clear();
            checkBoxes.Clear();
            List<TestLogic> logics = mainLogic.SessionLogic.TestLogics;
            for (int i = 0; i < logics.Count; i++)
            {
                TestLogic logic = logics[i];
                ZenveNo.UI.CheckBox queued = new ZenveNo.UI.CheckBox();
                queued.Location = new Point(0, i * RowHeight + 5);
                queued.Size = new Size(20, 20);
                queued.Checked = logic.TestSetup.AutoRunTemporary;
                // Queuing can be edited only for the actual session and never under remote
                // control. The button still follows remoteControl alone.
                queued.Enabled = !remoteControl && mainLogic.SessionLogic.SelectedSession.IsActualSession;
                // logic and queued are declared inside the loop, so each box's handler writes to
                // its own test.
                queued.CheckedChanged += delegate { OnQueuedChanged(logic, queued.Checked); };
                ZenveNo.UI.Button button = new ZenveNo.UI.Button();
                button.Text = logic.TestSetup.TestName;
                button.Location = new Point(24, i * RowHeight);
                // The button fills the width right of the box but is never narrower than 100 px;
                // e.g. Width 300 gives 274.
                button.Size = new Size(Math.Max(100, Width - 26), RowHeight - 4);
                button.Enabled = !remoteControl;
                button.Click += delegate { OnTestClick(logic); };
                checkBoxes.Add(queued);
                buttons.Add(button);
                Controls.Add(queued);
                Controls.Add(button);
            }
            // An empty session still keeps one row of height, 30 px.
            Height = Math.Max(RowHeight, ButtonsHeight());
            ResumeLayout();
            MarkCurrentTest();
        }

        private void OnQueuedChanged(TestLogic logic, bool queued)
        {
            logic.TestSetup.AutoRunTemporary = queued;
            // The handler is copied first, so a listener leaving between the check and the call
            // cannot cause a null call.
            AutoRunStatusDelegate handler = AutoRunStatus;
            if (handler != null)
            {
                handler(AutoRun);
            }
        }

        private void OnTestClick(TestLogic logic)
        {
            mainLogic.SessionLogic.CurrentTestLogic = logic;
            AutoRunStatusDelegate handler = RunOneTest;
            if (handler != null)
            {
                handler(AutoRun);
            }
        }

        private void MarkCurrentTest()
        {
            List<TestLogic> logics = mainLogic.SessionLogic.TestLogics;
            // Both bounds are checked, so a TestLogics list that has changed since FillList cannot
            // index past the rows.
            for (int i = 0; i < buttons.Count && i < logics.Count; i++)
            {
                buttons[i].Font = new Font(buttons[i].Font, logics[i] == mainLogic.SessionLogic.CurrentTestLogic ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        private void OnSelectedSessionChanged(ProtocolSetup protocol, SessionData session)
        {
            // The session events may arrive off the UI thread. BeginInvoke re-posts the call to
            // the UI thread without blocking the sender.
            if (InvokeRequired)
            {
                BeginInvoke(new SelectedSessionChangedDelegate(OnSelectedSessionChanged), protocol, session);
                return;
            }
            FillList();
        }

        private void OnCurrentTestLogicChanged(TestLogic testLogic)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CurrentTestLogicChangedDelegate(OnCurrentTestLogicChanged), testLogic);
                return;
            }
            MarkCurrentTest();
        }
    }
}
