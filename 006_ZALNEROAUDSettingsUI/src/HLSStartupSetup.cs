using System;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.UI;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Startup Setup is a general setup form to set the startup
    /// behaviors of the VIP or VIP Tester software.
    /// </summary>
    public class HLSStartupSetup : ParentControl
    {
        #region Fields
        #region Private
        /// <summary>
        /// Raised when a setting changes
        /// </summary>
        private TestSettingsChangedDelegate _settingsChanged = null;

        /// <summary>
        /// Holds the data that defines various aspects of application startup
        /// and is used as the data source for this form.
        /// </summary>
        private HLSSetup _startupSetupData = null;

        /// <summary>
        /// Indicates whether data on the form has changed since the edit session
        /// was opened.
        /// </summary>
        private bool _dataChanged = false;
        #endregion Private
        #endregion Fields

        #region Events
        /// <summary>
        /// Raised when a setting is changed
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            add
            {
                // Explicit accessors keep subscribers in _settingsChanged, which
                // RaiseStartupStateChanged invokes directly.
                _settingsChanged = (TestSettingsChangedDelegate)Delegate.Combine(
                    _settingsChanged, value);
            }
            remove
            {
                _settingsChanged = (TestSettingsChangedDelegate)Delegate.Remove(
                    _settingsChanged, value);
            }
        }
        #endregion Events

        #region Constructors

        /// <summary>
        /// This constructor leaves _startupSetupData null, so InitializeFields leaves the controls
        /// at their designer values.
        /// </summary>
        public HLSStartupSetup()
        {
            // Required for designer support.
            InitializeComponent();

            // Loading the controls raises the change handlers, so _dataChanged must be cleared
            // after this call, not before it.
            this.InitializeFields();
            _dataChanged = false;
        }

        public HLSStartupSetup(ICustomizable owner, HLSSetup hlsSetupData)
        {
            // Set before InitializeComponent so the owner is already known while the child
            // controls are created.
            this.interfaceCustomizable = owner;

            // Required for designer support.
            this.InitializeComponent();

            _startupSetupData = hlsSetupData;

            // Must run after _startupSetupData is assigned, because InitFromData reads from it.
            this.InitializeFields();
            _dataChanged = false;
        }
        #endregion Constructors

        /// <summary>
        /// Setup initial values
        /// </summary>
        private void InitializeFields()
        {
            if (_startupSetupData == null)
            {
                return;
            }

            // The designer sets Maximum to 120; these bounds replace it before the stored level is
            // loaded, so the stored level is checked against the configured range and not the
            // designer value.
            m_talkBackValue.Maximum = Customizable.TalkBackMax;
            m_talkBackValue.Minimum = Customizable.TalkBackMin;

            this.InitFromData();
        }

        #region Helper Functions

        /// <summary>
        /// Raises the "startup setup changed" events, which various UI components
        /// wait for in order to check their enabled/visible states.
        /// </summary>
        private void RaiseStartupStateChanged()
        {
            // Note that the data has changed.
            _dataChanged = true;

            // With no subscribers the change is still recorded in _dataChanged; only the
            // notification is skipped.
            if (_settingsChanged != null)
            {
                _settingsChanged();
            }
        }

        /// <summary>
        /// Sets up the application startup controls from the startup setup data.
        /// </summary>
        private void InitFromData()
        {
            // Assigning Checked and Value here fires CheckedChanged and ValueChanged, which set
            // _dataChanged and notify listeners; that is why both constructors reset _dataChanged
            // afterwards.
            _defaultTalk.Checked = _startupSetupData.TalkBack;
            // The stored level must lie between TalkBackMin and TalkBackMax, which are applied
            // just before this call. A Value outside that range is not clamped by this method.
            m_talkBackValue.Value = _startupSetupData.DefaultTalkBackLevel;
        }
        #endregion Helper Functions

        #region Properties
        /// <summary>
        /// Gets the dataChanged flag. This flag is reset every time
        /// this "object" is housed inside of an EditWindow.
        /// </summary>
        public bool DataChanged
        {
            // Becomes true on the first change after loading and is never reset by this class.
            get { return _dataChanged; }
        }
        #endregion Properties

        #region Inherited of Customizable/UserControl
        /// <summary>
        /// Gets whether talk should be on at startup.
        /// </summary>
        public bool DefaultTalk
        {
            get { return _defaultTalk.Checked; }
        }

        public int DefaultTalkBackLevel
        {
            get { return m_talkBackValue.Value; }
        }
        /// <summary>
        /// A friendly name for the form.
        /// </summary>
        /// <returns>The form's friendly name.</returns>
        public override String ToString()
        {
            return Resource.textStartupSettings;
        }
        #endregion Inherited of Customizable/UserControl

        #region Event Handlers

        /// <summary>
        /// Monitor talk back value change and set new label.
        /// </summary>
        /// <param name="sender">Do not care.</param>
        /// <param name="e">Do not care.</param>
        private void m_talkBackValue_ValueChanged(object sender, System.EventArgs e)
        {
            // The label is the only on-screen readout of the slider position. Update forces it to
            // repaint at once, so the number keeps up while the slider is dragged.
            m_talkBackValueLabel.Text = m_talkBackValue.Value.ToString();
            m_talkBackValueLabel.Update();

            // Every slider move raises a notification, including moves made while loading from
            // data.
            this.RaiseStartupStateChanged();
        }

        /// <summary>
        /// Raise state control of un changed to a change for the default talk checkbox.
        /// </summary>
        /// <param name="sender">Do not care.</param>
        /// <param name="e">Do not care.</param>
        private void _defaultTalk_CheckedChanged(object sender, System.EventArgs e)
        {
            this.RaiseStartupStateChanged();
        }

        #endregion Event Handlers

        #region Control Behavior
        #region ReadOnly Property
        /// <summary>
        /// Sets this form's controls to ReadOnly.
        /// </summary>
        /// <param name="readOnly">True to set controls to readonly.</param>
        public override void ReadOnly(bool readOnly)
        {
            // Disabling the whole panel also disables every child control, so no separate lock is
            // needed per control.
            this.Enabled = readOnly ? false : true;
        }
        #endregion ReadOnly Property
        #endregion Control Behavior

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.GroupBox _startup;
        private ZenveNo.UI.Label m_talkBackValueLabel;
        private ZenveNo.UI.Label m_talkBackLabel;
        private Slider m_talkBackValue;
        /// <summary>
        /// Flag to determine is talk should be on or off at startup
        /// </summary>
        private ZenveNo.UI.CheckBox _defaultTalk;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(
                    typeof(HLSStartupSetup));
            this._startup = new ZenveNo.UI.GroupBox();
            this._defaultTalk = new ZenveNo.UI.CheckBox();
            this.m_talkBackValueLabel = new ZenveNo.UI.Label();
            this.m_talkBackLabel = new ZenveNo.UI.Label();
            this.m_talkBackValue = new Slider();
            this._startup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _startup
            // 
            this._startup.CaptionFormat = ZenveNo.UI.Wrap.Word;
            this._startup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this._startup.Controls.Add(this._defaultTalk);
            this._startup.Controls.Add(this.m_talkBackValueLabel);
            this._startup.Controls.Add(this.m_talkBackLabel);
            this._startup.Controls.Add(this.m_talkBackValue);
            resources.ApplyResources(this._startup, "_startup");
            this._startup.MakeRoomForImage = false;
            this._startup.Name = "_startup";
            this._startup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.WindowsXP;
            this._startup.TabStop = false;
            // 
            // _defaultTalk
            // 
            resources.ApplyResources(this._defaultTalk, "_defaultTalk");
            this._defaultTalk.ForeColor = Color.White;
            this._defaultTalk.Name = "_defaultTalk";
            this._defaultTalk.UseVisualStyleBackColor = true;
            this._defaultTalk.CheckedChanged += new System.EventHandler(this._defaultTalk_CheckedChanged);
            // 
            // m_talkBackValueLabel
            // 
            this.m_talkBackValueLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.m_talkBackValueLabel.BorderWidth = 1F;
            resources.ApplyResources(this.m_talkBackValueLabel, "m_talkBackValueLabel");
            this.m_talkBackValueLabel.Name = "m_talkBackValueLabel";
            this.m_talkBackValueLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_talkBackLabel
            // 
            resources.ApplyResources(this.m_talkBackLabel, "m_talkBackLabel");
            this.m_talkBackLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.m_talkBackLabel.BorderWidth = 1F;
            this.m_talkBackLabel.Name = "m_talkBackLabel";
            this.m_talkBackLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_talkBackValue
            // 
            this.m_talkBackValue.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_talkBackValue, "m_talkBackValue");
            this.m_talkBackValue.ForeColor = System.Drawing.Color.White;
            this.m_talkBackValue.Maximum = 120;
            this.m_talkBackValue.Name = "m_talkBackValue";
            this.m_talkBackValue.PaintType = ZenveNo.UI.Slider.PaintTypes.ToolStrip;
            this.m_talkBackValue.TabStop = true;
            this.m_talkBackValue.ValueChanged += new System.EventHandler(this.m_talkBackValue_ValueChanged);
            // 
            // HLSStartupSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this._startup);
            this.Name = "HLSStartupSetup";
            resources.ApplyResources(this, "$this");
            this._startup.ResumeLayout(false);
            this._startup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
