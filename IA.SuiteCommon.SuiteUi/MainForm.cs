using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.ModuleControlInterface.Auxiliary;

namespace IA.SuiteCommon.SuiteUi
{
    /// <summary>
    /// The suite's main window: a bar with a button per module and, below it, the view of the one
    /// module shown. A module that could not be created shows its error message in its place.
    /// Closing the window saves and exits through the suite logic.
    /// </summary>
    public class MainForm : Form, ISuiteUi, IPasswordProtection, IFormsKeyboardHelper
    {
        private readonly SuiteLogic.SuiteLogic suiteLogic;
        private readonly FlowLayoutPanel moduleBar;
        private readonly Panel modulePanel;
        private readonly Label hardwareLabel;
        private readonly Dictionary<ModuleId, Control> moduleViews = new Dictionary<ModuleId, Control>();
        private bool closing;

        public MainForm(SuiteLogic.SuiteLogic suiteLogic)
        {
            this.suiteLogic = suiteLogic;
            suiteLogic.ExitRequested += OnExitRequested;

            Text = "Suite";
            Icon = suiteLogic.SuiteIcon;
            ClientSize = new Size(1024, 700);
            KeyPreview = true;

            modulePanel = new Panel { Dock = DockStyle.Fill };
            hardwareLabel = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 24, Visible = false };
            moduleBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            Controls.Add(modulePanel);
            Controls.Add(hardwareLabel);
            Controls.Add(moduleBar);
        }

        public event Action<bool> LockedChanged;

        /// <summary>
        /// The suite has no lock of its own, so it is never locked.
        /// </summary>
        public bool Locked
        {
            get { return false; }
        }

        public KeyEventHandler HandleKeyDown { get; set; }

        public KeyEventHandler HandleKeyUp { get; set; }

        /// <summary>
        /// The module shown, or null before any module is added.
        /// </summary>
        public ModuleId? ShownModule { get; private set; }

        /// <summary>
        /// Adds the module's view and its button; the first module added is shown.
        /// </summary>
        public void AddModule(ModuleId moduleId, Control view)
        {
            view.Dock = DockStyle.Fill;
            view.Visible = false;
            moduleViews[moduleId] = view;
            modulePanel.Controls.Add(view);

            Button button = new Button { Text = moduleId.ToString(), Name = moduleId.ToString(), AutoSize = true };
            button.Click += (sender, e) => ShowModule(moduleId);
            moduleBar.Controls.Add(button);

            if (ShownModule == null)
            {
                ShowModule(moduleId);
            }
        }

        /// <summary>
        /// Adds a module that could not be created: its place shows the message.
        /// </summary>
        public void AddModule(ModuleId moduleId, string message)
        {
            AddModule(moduleId, new Label { Text = message, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>
        /// Shows the message of a hardware that could not be created below the modules.
        /// </summary>
        public void ShowHardwareMessage(string message)
        {
            hardwareLabel.Text = message;
            hardwareLabel.Visible = true;
        }

        public void ShowModule(ModuleId moduleId)
        {
            foreach (KeyValuePair<ModuleId, Control> view in moduleViews)
            {
                view.Value.Visible = view.Key == moduleId;
            }
            ShownModule = moduleId;
        }

        public T GetInterface<T>()
        {
            object service = this;
            return service is T ? (T)service : default(T);
        }

        public void Minimize()
        {
            WindowState = FormWindowState.Minimized;
        }

        public void Maximize()
        {
            WindowState = FormWindowState.Maximized;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            HandleKeyDown?.Invoke(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            HandleKeyUp?.Invoke(this, e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            closing = true;
            suiteLogic.SaveAndExit();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// A module asked to save and exit: the window closes, unless it is closing already.
        /// </summary>
        private void OnExitRequested(object sender, EventArgs e)
        {
            if (!closing)
            {
                Close();
            }
        }
    }
}
