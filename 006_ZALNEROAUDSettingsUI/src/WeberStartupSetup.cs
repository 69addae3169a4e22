/*
 * Shows the TalkBack flag and default talk-back level of a WeberSetup object in a checkbox and a
 * slider, and reports user edits. Init sets the slider range from Customizable.TalkBackMin and
 * TalkBackMax, then DisplayData loads the stored values. The checkbox and slider events are wired
 * in InitializeComponent, so every change sets DataChanged and raises SettingsChangedEvent,
 * including the changes DisplayData makes. For that reason both constructors clear the flag after
 * Init. Callers read the edited values through DefaultTalk and DefaultTalkBackLevel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon;


namespace ZALNERO.AUD.SettingsUI
{
    public partial class WeberStartupSetup : ParentControl
    {
        #region Events

        private TestSettingsChangedDelegate m_SettingsChanged;
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            // Uses the same compare-and-swap loop as the common page: it retries until the
            // combined delegate is stored against an unchanged snapshot.
            add
            {
                TestSettingsChangedDelegate temp;
                TestSettingsChangedDelegate comparand;
                TestSettingsChangedDelegate current = m_SettingsChanged;
                do
                {
                    comparand = current;
                    temp = (TestSettingsChangedDelegate)System.Delegate.Combine(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_SettingsChanged, temp, comparand);
                }
                while (current != comparand);
            }
            remove
            {
                TestSettingsChangedDelegate temp;
                TestSettingsChangedDelegate comparand;
                TestSettingsChangedDelegate current = m_SettingsChanged;
                do
                {
                    comparand = current;
                    temp = (TestSettingsChangedDelegate)System.Delegate.Remove(comparand, value);
                    current = System.Threading.Interlocked.CompareExchange(ref m_SettingsChanged, temp, comparand);
                }
                while (current != comparand);
            }
        }

        #endregion

        #region Class variables

        WeberSetup m_Data;
        private bool m_DataChanged;
        #endregion

        #region Constructors

        public WeberStartupSetup() 
        {
            InitializeComponent();
            // Init reads m_Data and leaves the controls as they are while the field is unset.
            Init();
            m_DataChanged = false;
        }

        public WeberStartupSetup(ICustomizable owner, WeberSetup weberSetupData)
        {
            interfaceCustomizable = owner;
            InitializeComponent();
            m_Data = weberSetupData;
            Init();
            // No one can have subscribed to SettingsChangedEvent yet, so the change calls made
            // during Init raise nothing outward; only the flag they set needs clearing.
            m_DataChanged = false;
        }

        #endregion

        #region Initialization

        private void Init()
        {
            if (m_Data == null)
            {
                return;
            }
            // The range is set before DisplayData, so the stored level is assigned against the
            // configured bounds rather than the designer's Maximum of 120.
            slider_DefaultTalkBackLevel.Maximum =Customizable.TalkBackMax;
            slider_DefaultTalkBackLevel.Minimum = Customizable.TalkBackMin;
            DisplayData();
        }

        #endregion

        #region Helper fuctions

        private void RaiseDataChanged()
        {
            m_DataChanged = true;
            if (m_SettingsChanged != null)
            {
                m_SettingsChanged();
            }
        }

        private void DisplayData()
        {
            checkBox_DefaultTalk.Checked = m_Data.TalkBack;
            slider_DefaultTalkBackLevel.Value = m_Data.DefaultTalkBackLevel;
        }

        #endregion

        #region Properties

        public bool DataChanged
        {
            get { return m_DataChanged; }
        }

        public bool DefaultTalk
        {
            get { return checkBox_DefaultTalk.Checked; }
        }
        /// <summary>
        /// Current slider position, within TalkBackMin to TalkBackMax once Init has run with data.
        /// </summary>
        public int DefaultTalkBackLevel
        {
            get { return slider_DefaultTalkBackLevel.Value; }
        }
        #endregion
        
        #region Event Handlers

        private void checkBox_DefaultTalk_CheckedChanged(object sender, EventArgs e)
        {
            RaiseDataChanged();
        }

        /// <summary>
        /// Update repaints the label at once, so the number keeps up with the slider while it is
        /// dragged instead of waiting for the next paint pass.
        /// </summary>
        private void slider_DefaultTalkBackLevel_ValueChanged(object sender, EventArgs e)
        {
            label_TalkBackValue.Text = slider_DefaultTalkBackLevel.Value.ToString();
            label_TalkBackValue.Update();
            RaiseDataChanged();
        }
        
        #endregion

        #region Overrides

        public override string ToString()
        {
            return Resource.textStartupSettings;
        }

        #endregion
    }
}
