/*
 * Shows the monitor settings of a WeberSetup object in an embedded monitor-channel control and
 * reports user edits. The data constructor copies MonitorChannel1, MonitorChannel2 and
 * MonitorIndexLevel into the child control. It then hooks change events on the child's controls,
 * so each edit sets DataChanged and raises SettingsChangedEvent. Callers read the edited values
 * through the read-only properties, which query the child control; m_Data is only read, never
 * written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon;

namespace ZALNERO.AUD.SettingsUI
{
    #region Parent Class
    
    public partial class WeberCommonSetup : ParentControl
    {
        #region Events

        /// <summary>
        /// Backing delegate for SettingsChangedEvent; it is null while nobody is subscribed, which
        /// RaiseDataChanged checks before invoking.
        /// </summary>
        private TestSettingsChangedDelegate m_SettingsChanged;
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            // Lock-free subscribe: the handler is combined into a snapshot, which is stored only
            // if the field still holds that snapshot. Otherwise CompareExchange returns the newer
            // value and the loop retries, so a concurrent add or remove is not lost.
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

        /// <summary>
        /// Stays null with the parameterless constructor, which then loads no defaults and hooks no
        /// change handlers.
        /// </summary>
        WeberSetup m_Data;
        bool m_DataChanged;

        #endregion

        #region Constructors

        public WeberCommonSetup()
        {
            InitializeComponent();
            m_DataChanged = false;
        }

        /// <summary>
        /// Handlers are attached only after InitUI has pushed the stored values into the child
        /// control, so loading the defaults never goes through ItemChanged.
        /// </summary>
        public WeberCommonSetup(WeberSetup weberSetupData)
        {
            InitializeComponent();
            m_Data = weberSetupData;
            this.BackColor = System.Drawing.Color.Transparent;
            InitUI();
            AddChangeHandler(monitorChannelUserControl1.Controls);
            m_DataChanged = false;         
        }

        #endregion

        #region Private Helper functions

        /// <summary>
        /// The flag is set before invoking, so subscribers that read DataChanged inside their
        /// handler already see true.
        /// </summary>
        private void RaiseDataChanged()
        {
            m_DataChanged = true;
            if (m_SettingsChanged != null)
            {
                m_SettingsChanged();
            }
        }

        private void InitUI()
        {
            InitializeEnumerations();
            InitializeUiDefaults();
        }

        /// <summary>
        /// Only the direct children of the collection are visited; controls in a nested container
        /// and controls of other types get no handler. Radio buttons are hooked on MouseClick, so
        /// only a mouse click on one counts as an edit, not a Checked change made from code.
        /// </summary>
        private void AddChangeHandler(ControlCollection collection)
        {
            foreach (Control c in collection)
            {
                if (c is ZenveNo.UI.RadioButton)
                {
                    ((ZenveNo.UI.RadioButton)c).MouseClick += new MouseEventHandler(EnumRadio_MouseClick);
                }
                else if (c is ZenveNo.UI.CheckBox)
                {
                    ((ZenveNo.UI.CheckBox)c).CheckedChanged += new EventHandler(ItemChanged);
                }
                else if (c is ZenveNo.UI.ComboBox)
                {
                    ((ZenveNo.UI.ComboBox)c).SelectedIndexChanged += new EventHandler(ItemChanged);
                }
                else if (c is Slider)
                {                    
                    ((Slider)c).ValueChanged += new EventHandler(ItemChanged);
                }
                else if (c is ZenveNo.UI.Button)
                {
                    ((ZenveNo.UI.Button)c).Click += new EventHandler(ItemChanged);
                }
                else if (c is ZenveNo.UI.TextBox)
                {                    
                    ((ZenveNo.UI.TextBox)c).TextChanged += new EventHandler(ItemChanged);
                }
            }
        }

        private void EnumRadio_MouseClick(object sender, MouseEventArgs e)
        {
            RaiseDataChanged();                        
        }
        private void ItemChanged(object sender, EventArgs e)
        {
            RaiseDataChanged();
        }       
        #endregion

        #region Private functions

        /// <summary>
        /// Returns the member at position index in Enum.GetNames order, which is sorted by
        /// underlying value. A negative index, such as -1 for no selection, falls back to the first
        /// name; an index past the last name throws IndexOutOfRangeException.
        /// </summary>
        private object GetEnumValue(Type t, int index)
        {
            if (index > -1)
            {
                return Enum.Parse(t, Enum.GetNames(t)[index]);
            }
            else
            {
                return Enum.Parse(t, Enum.GetNames(t)[0]);
            }
        }

        #endregion

        #region UI Initialization

        private void InitializeEnumerations()
        {
           
        }

        /// <summary>
        /// Needs m_Data to be set, so it is reached only from the data constructor.
        /// </summary>
        private void InitializeUiDefaults()
        {           
            monitorChannelUserControl1.Channel1Selected = m_Data.MonitorChannel1;
            monitorChannelUserControl1.Channel2Selected = m_Data.MonitorChannel2;
            monitorChannelUserControl1.MonitorLevel = m_Data.MonitorIndexLevel;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reflects the child control's current state, including edits not yet stored anywhere.
        /// </summary>
        public bool MonitorChannel1
        {
            get { return monitorChannelUserControl1.Channel1Selected ; }
        }

        public bool MonitorChannel2
        {
            get { return monitorChannelUserControl1.Channel2Selected; }
        }

        public int MonitorIndexLevel
        {
            get { return monitorChannelUserControl1.MonitorLevel; }
        }

        public bool DataChanged
        {
            get { return m_DataChanged; }
        }


        #endregion

        #region Overrides

        /// <summary>
        /// Supplies the localized page title from the resources as the control's text form.
        /// </summary>
        public override string ToString()
        {
            return Resource.textCommonSettings;
        }

        #endregion
    }
    #endregion
}
