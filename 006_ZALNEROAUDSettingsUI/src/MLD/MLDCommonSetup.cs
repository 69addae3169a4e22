/*
 * Shows and edits the common settings of an MLD setup: four test-frequency lists, how mean
 * intensities are combined, the monitor channels and level, and a pair of output channels. The
 * constructor that takes an MLDSetup copies its values into the controls and then hooks change
 * handlers. The read-only properties give the current selections back to the caller. Every change
 * path ends in OnControlChanged, which sets the dataChanged flag and raises SettingsChangedEvent.
 * Each frequency list keeps its previous row in its Tag, so picking a row that another list
 * already shows moves that other list to the row just left.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsUI.Common;
using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.SettingsUI.MLD
{
    using ZenveNoControls = ZenveNo.UI;

    /// <summary>
    /// The MLDSetup it is given is only read here. Edited values are returned through the
    /// properties, not written back into that object.
    /// </summary>
    public class MLDCommonSetup : ParentControl
    {
        /// <summary>
        /// Raised with no arguments each time OnControlChanged runs. Callers can subscribe only
        /// after construction, so changes made while loading data reach no subscriber.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;

        /// <summary>
        /// Null when the parameterless constructor is used. Then no control is loaded from data and
        /// the frequency Tags stay unset.
        /// </summary>
        private readonly MLDSetup mldSetupData;
        /// <summary>
        /// Set by OnControlChanged and cleared only at the end of each constructor. It is exposed
        /// through DataChanged.
        /// </summary>
        private bool dataChanged;

        private IContainer components;
        private ZenveNoControls.Label lblTestFrequency1;
        private ZenveNoControls.Label lblTestFrequency2;
        private ZenveNoControls.Label lblTestFrequency3;
        private ZenveNoControls.Label lblTestFrequency4;
        private ZenveNoControls.ComboBox cmboTestFrequency4;
        private ZenveNoControls.ComboBox cmboTestFrequency3;
        private ZenveNoControls.ComboBox cmboTestFrequency2;
        private ZenveNoControls.ComboBox cmboTestFrequency1;
        private ZenveNoControls.Label lblFrequencyInfo1;
        private ZenveNoControls.Label lblFrequencyInfo2;
        private ZenveNoControls.Label lblFrequencyInfo3;
        private ZenveNoControls.Label lblFrequencyInfo4;
        private ZenveNoControls.RadioButton rbtnAddMeanIntensity;
        private ZenveNoControls.RadioButton rbtnAverageMeanIntensities;
        private ZenveNoControls.GroupBox grpMonitorChannel;
        private MonitorChannelUserControl monitorChannelUserControl;
        private ZenveNoControls.GroupBox grpStimulusDifference;
        private ZenveNoControls.GroupBox grpNonLinear;
        private ZenveNoControls.ComboBox cmboMLDOutputChannel2;
        private ZenveNoControls.Label lblMLDOutputChannel2;
        private ZenveNoControls.Label lblMLDOutputChannel1;
        private ZenveNoControls.ComboBox cmboMLDOutputChannel1;
        private ZenveNoControls.GroupBox grpMLDOutputChannel1;
        private ZenveNoControls.GroupBox grpMLDOutputChannel2;

        #region Constructors

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public MLDCommonSetup()
        {
            InitializeComponent();
            // With no setup data this only fills the lists, so no row is selected and the
            // TestFrequency handlers are not attached.
            InitializeComponentData();
            dataChanged = false;
        }

        /// <summary>
        /// Parameterized constructor
        /// </summary>
        /// <param name="mldSetupData">MLDSetup Data</param>
        public MLDCommonSetup(MLDSetup mldSetupData)
        {
            // Must run first, because it creates every control that the following steps fill and
            // wire.
            InitializeComponent();
            this.mldSetupData = mldSetupData;
            // The field is assigned before this call so that the lists are selected from the data.
            InitializeComponentData();
            // Handlers are added after loading, so the initial selections do not pass through
            // ControlChanged. Only direct children of each group are hooked, and labels are
            // skipped.
            AttachHandlerToAllControls(grpNonLinear.Controls);
            AttachHandlerToAllControls(grpStimulusDifference.Controls);
            // Hooks the controls directly inside the monitor control, so edits there also set
            // dataChanged.
            AttachHandlerToAllControls(monitorChannelUserControl.Controls);
            // Loading sets SelectedIndex and Checked, which runs the designer-wired handlers and
            // so OnControlChanged. This reset makes DataChanged start out false.
            dataChanged = false;
        }

        private void InitializeComponentData()
        {
            // Lists are filled before any selection, because selecting a row needs the items to be
            // present.
            InitializeComboBoxes();
            if (mldSetupData != null)
            {
                InitializeControlsWithData();
            }
        }

        /// <summary>
        /// Attach Handler to controls
        /// </summary>
        /// <param name="controlCollection">Controls to add handler for</param>
        private void AttachHandlerToAllControls(ControlCollection controlCollection)
        {
            // Each control type is hooked on one event, and any other type is skipped. Nested
            // children are not searched.
            foreach (Control control in controlCollection)
            {
                if (control is ZenveNoControls.RadioButton)
                {
                    ZenveNoControls.RadioButton radio = (ZenveNoControls.RadioButton)control;
                    // Radio buttons use MouseClick, so only a click counts here, not setting
                    // Checked in code. The MouseEventArgs overload of ControlChanged receives it.
                    radio.MouseClick += new MouseEventHandler(ControlChanged);
                }
                else if (control is ZenveNoControls.CheckBox)
                {
                    ZenveNoControls.CheckBox checkBox = (ZenveNoControls.CheckBox)control;
                    checkBox.CheckedChanged += new EventHandler(ControlChanged);
                }
                else if (control is ZenveNoControls.ComboBox)
                {
                    ZenveNoControls.ComboBox comboBoxControl = (ZenveNoControls.ComboBox)control;
                    comboBoxControl.SelectedIndexChanged += new EventHandler(ControlChanged);
                }
                else if (control is ZenveNoControls.Slider)
                {
                    ZenveNoControls.Slider sliderControl = (ZenveNoControls.Slider)control;
                    sliderControl.ValueChanged += new EventHandler(ControlChanged);
                }
                else if (control is ZenveNoControls.Button)
                {
                    ZenveNoControls.Button buttonControl = (ZenveNoControls.Button)control;
                    buttonControl.Click += new EventHandler(ControlChanged);
                }
                else if (control is ZenveNoControls.TextBox)
                {
                    ZenveNoControls.TextBox textControl = (ZenveNoControls.TextBox)control;
                    textControl.TextChanged += new EventHandler(ControlChanged);
                }
            }
        }

        /// <summary>
        /// This event notifies to other application controls if a control on this page has changed
        /// </summary>
        /// <param name="sender">Object that rised the event</param>
        /// <param name="e">Event arguments</param>
        private void ControlChanged(object sender, MouseEventArgs e)
        {
            // The two overloads let the same notification bind to both MouseEventHandler and
            // EventHandler events.
            OnControlChanged();
        }

        /// <summary>
        /// This event notifies to other application controls if a control on this page has changed
        /// </summary>
        /// <param name="sender">Object that rised the event</param>
        /// <param name="e">Event arguments</param>
        private void ControlChanged(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        /// <summary>
        /// Notifies the application that stimulus data has been changed
        /// </summary>
        private void OnControlChanged()
        {
            // The flag is set even when no one listens, so DataChanged reflects edits regardless
            // of subscribers.
            dataChanged = true;
            // Checked for null because invoking an event that has no subscribers would throw.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        #endregion

        #region Data Controlling

        /// <summary>
        /// Initialize all the combo boxes with relevant entries
        /// </summary>
        private void InitializeComboBoxes()
        {
            // Row order matters. The exchange handlers and GetRowForFrequency work with row
            // positions, and each list's rows follow the order of the frequencies passed for it in
            // InitializeControlsWithData.
            cmboTestFrequency1.Items.Add(Resource.TestFrequency_500Hz_List);
            cmboTestFrequency1.Items.Add(Resource.TestFrequency_1kHz_List);
            cmboTestFrequency1.Items.Add(Resource.TestFrequency_2kHz_List);
            cmboTestFrequency1.Items.Add(Resource.TestFrequency_4kHz_List);

            cmboTestFrequency2.Items.Add(Resource.TestFrequency_750Hz_List);
            cmboTestFrequency2.Items.Add(Resource.TestFrequency_1kHz_List);
            cmboTestFrequency2.Items.Add(Resource.TestFrequency_3kHz_List);
            cmboTestFrequency2.Items.Add(Resource.TestFrequency_6kHz_List);

            cmboTestFrequency3.Items.Add(Resource.TestFrequency_1kHz_List);
            cmboTestFrequency3.Items.Add(Resource.TestFrequency_2kHz_List);
            cmboTestFrequency3.Items.Add(Resource.TestFrequency_4kHz_List);
            cmboTestFrequency3.Items.Add(Resource.TestFrequency_8kHz_List);

            cmboTestFrequency4.Items.Add(Resource.TestFrequency_1500Hz_List);
            cmboTestFrequency4.Items.Add(Resource.TestFrequency_3kHz_List);
            cmboTestFrequency4.Items.Add(Resource.TestFrequency_6kHz_List);
            cmboTestFrequency4.Items.Add(Resource.TestFrequency_12kHz_List);

            // The output lists pair rows by position: row 0 is Left in the first list and BC in
            // the second, and row 1 is Right and None. MLDOutputChannel1_SelectedIndexChanged
            // copies the row across.
            cmboMLDOutputChannel1.Items.Add(new EnumWrapper<OutputChannel>(OutputChannel.Left));
            cmboMLDOutputChannel1.Items.Add(new EnumWrapper<OutputChannel>(OutputChannel.Right));

            cmboMLDOutputChannel2.Items.Add(new EnumWrapper<OutputChannel>(OutputChannel.BC));
            cmboMLDOutputChannel2.Items.Add(new EnumWrapper<OutputChannel>(OutputChannel.None));
        }

        /// <summary>
        /// C# Event triggered when the selected index of test frequency selection combo box is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void TestFrequency1IndexChanged(object sender, EventArgs e)
        {
            // The previous row is read back from Tag through the two index tables. Row 1 is stored
            // as 250 and GetListIndexForFrequency(250) gives 1, and rows 0 to 3 round-trip this
            // way. No selection (-1) is stored as -1 and reads back as 0.
            int oldIndex = GetListIndexForFrequency((int)cmboTestFrequency1.Tag);
            int newIndex = cmboTestFrequency1.SelectedIndex;
            // Stores the new row, in the same encoded form, for the next change of this list.
            cmboTestFrequency1.Tag = GetFrequencyForListIndex(cmboTestFrequency1.SelectedIndex);
            // Example: list 1 moves from row 1 to row 2 while list 2 shows row 2. List 2 is set to
            // row 1, which runs TestFrequency2IndexChanged and repeats the check for the other
            // lists, so the two lists exchange rows.
            if (cmboTestFrequency2.SelectedIndex == newIndex)
            {
                cmboTestFrequency2.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency3.SelectedIndex == newIndex)
            {
                cmboTestFrequency3.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency4.SelectedIndex == newIndex)
            {
                cmboTestFrequency4.SelectedIndex = oldIndex;
            }
        }

        /// <summary>
        /// C# Event triggered when the selected index of test frequency selection combo box is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void TestFrequency2IndexChanged(object sender, EventArgs e)
        {
            // Same exchange as TestFrequency1IndexChanged, seen from list 2.
            int oldIndex = GetListIndexForFrequency((int)cmboTestFrequency2.Tag);
            int newIndex = cmboTestFrequency2.SelectedIndex;
            cmboTestFrequency2.Tag = GetFrequencyForListIndex(cmboTestFrequency2.SelectedIndex);
            if (cmboTestFrequency1.SelectedIndex == newIndex)
            {
                cmboTestFrequency1.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency3.SelectedIndex == newIndex)
            {
                cmboTestFrequency3.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency4.SelectedIndex == newIndex)
            {
                cmboTestFrequency4.SelectedIndex = oldIndex;
            }
        }

        /// <summary>
        /// C# Event triggered when the selected index of test frequency selection combo box is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void TestFrequency3IndexChanged(object sender, EventArgs e)
        {
            // Same exchange as TestFrequency1IndexChanged, seen from list 3.
            int oldIndex = GetListIndexForFrequency((int)cmboTestFrequency3.Tag);
            int newIndex = cmboTestFrequency3.SelectedIndex;
            cmboTestFrequency3.Tag = GetFrequencyForListIndex(cmboTestFrequency3.SelectedIndex);
            if (cmboTestFrequency1.SelectedIndex == newIndex)
            {
                cmboTestFrequency1.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency2.SelectedIndex == newIndex)
            {
                cmboTestFrequency2.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency4.SelectedIndex == newIndex)
            {
                cmboTestFrequency4.SelectedIndex = oldIndex;
            }
        }

        /// <summary>
        /// C# Event triggered when the selected index of test frequency selection combo box is changed
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void TestFrequency4IndexChanged(object sender, EventArgs e)
        {
            // Same exchange as TestFrequency1IndexChanged, seen from list 4.
            int oldIndex = GetListIndexForFrequency((int)cmboTestFrequency4.Tag);
            int newIndex = cmboTestFrequency4.SelectedIndex;
            cmboTestFrequency4.Tag = GetFrequencyForListIndex(cmboTestFrequency4.SelectedIndex);
            if (cmboTestFrequency1.SelectedIndex == newIndex)
            {
                cmboTestFrequency1.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency2.SelectedIndex == newIndex)
            {
                cmboTestFrequency2.SelectedIndex = oldIndex;
            }
            if (cmboTestFrequency3.SelectedIndex == newIndex)
            {
                cmboTestFrequency3.SelectedIndex = oldIndex;
            }
        }

        /// <summary>
        /// Initialize all the controls with the setup data
        /// </summary>
        private void InitializeControlsWithData()
        {
            // A frequency missing from the list's four values selects row 0. For example,
            // TestFrequency2 of 3000 selects row 2, while 2000 selects row 0. Tag keeps the row in
            // the 125/250/500/750 form that the exchange handlers read.
            cmboTestFrequency1.SelectedIndex = GetRowForFrequency(mldSetupData.TestFrequency1, 500, 1000, 2000, 4000);
            cmboTestFrequency1.Tag = GetFrequencyForListIndex(cmboTestFrequency1.SelectedIndex);

            cmboTestFrequency2.SelectedIndex = GetRowForFrequency(mldSetupData.TestFrequency2, 750, 1000, 3000, 6000);
            cmboTestFrequency2.Tag = GetFrequencyForListIndex(cmboTestFrequency2.SelectedIndex);

            cmboTestFrequency3.SelectedIndex = GetRowForFrequency(mldSetupData.TestFrequency3, 1000, 2000, 4000, 8000);
            cmboTestFrequency3.Tag = GetFrequencyForListIndex(cmboTestFrequency3.SelectedIndex);

            cmboTestFrequency4.SelectedIndex = GetRowForFrequency(mldSetupData.TestFrequency4, 1500, 3000, 6000, 12000);
            cmboTestFrequency4.Tag = GetFrequencyForListIndex(cmboTestFrequency4.SelectedIndex);

            // Attached only after every Tag is set, because each handler casts its Tag to int.
            // Rows loaded here are not compared with each other, so two lists can start on the
            // same row.
            cmboTestFrequency1.SelectedIndexChanged += new EventHandler(TestFrequency1IndexChanged);
            cmboTestFrequency2.SelectedIndexChanged += new EventHandler(TestFrequency2IndexChanged);
            cmboTestFrequency3.SelectedIndexChanged += new EventHandler(TestFrequency3IndexChanged);
            cmboTestFrequency4.SelectedIndexChanged += new EventHandler(TestFrequency4IndexChanged);

            // Any value other than AddMeanIntensities checks the average button.
            if (mldSetupData.MldDifference == MLDDifference.AddMeanIntensities)
            {
                rbtnAddMeanIntensity.Checked = true;
            }
            else
            {
                rbtnAverageMeanIntensities.Checked = true;
            }

            monitorChannelUserControl.Channel1Selected = mldSetupData.MonitorChannel1;
            monitorChannelUserControl.Channel2Selected = mldSetupData.MonitorChannel2;
            monitorChannelUserControl.MonitorLevel = mldSetupData.MonitorIndexLevel;

            // Selected by the display text of the wrapped value; a value not in the list gives -1
            // and no selection. This assignment runs MLDOutputChannel1_SelectedIndexChanged, which
            // copies the row into the second list before the next line sets that list from the
            // data.
            cmboMLDOutputChannel1.SelectedIndex = cmboMLDOutputChannel1.FindStringExact(new EnumWrapper<OutputChannel>(mldSetupData.MLDOutputChannel1).ToString());
            cmboMLDOutputChannel2.SelectedIndex = cmboMLDOutputChannel2.FindStringExact(new EnumWrapper<OutputChannel>(mldSetupData.MLDOutputChannel2).ToString());
            // From here on, the second list changes only through the first list's handler.
            cmboMLDOutputChannel2.Enabled = false;
        }

        #region Convert selection index to other data representations

        /// <summary>
        /// Converts frequency to an integer representing list index
        /// </summary>
        /// <param name="frequency">Frequency selected</param>
        /// <returns>List index for the frequency</returns>
        private static int GetListIndexForFrequency(int frequency)
        {
            // Maps 125 to 8000 onto rows 0 to 10. Here only values from GetFrequencyForListIndex
            // reach it, so only results 0 to 3 occur, and -1 or any other value gives 0.
            switch (frequency)
            {
                case 125:
                    return 0;
                case 250:
                    return 1;
                case 500:
                    return 2;
                case 750:
                    return 3;
                case 1000:
                    return 4;
                case 1500:
                    return 5;
                case 2000:
                    return 6;
                case 3000:
                    return 7;
                case 4000:
                    return 8;
                case 6000:
                    return 9;
                case 8000:
                    return 10;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts list index to frequency representation
        /// </summary>
        /// <param name="listIndex">List index</param>
        /// <returns>Frequency corresponding to a list index</returns>
        private static int GetFrequencyForListIndex(int listIndex)
        {
            // Rows 0 to 3 give 125, 250, 500 and 750. Any other row, including -1 for no
            // selection, gives -1.
            switch (listIndex)
            {
                case 0:
                    return 125;
                case 1:
                    return 250;
                case 2:
                    return 500;
                case 3:
                    return 750;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Finds the row of a frequency in a box's own list, or row 0 when it is not listed
        /// </summary>
        private static int GetRowForFrequency(int frequency, params int[] frequencies)
        {
            // Array.IndexOf gives -1 when the frequency is absent, and that becomes row 0. With
            // duplicate entries the first match wins.
            int row = Array.IndexOf(frequencies, frequency);
            return row < 0 ? 0 : row;
        }
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// The monitor values come straight from the monitor control, not from the stored setup.
        /// </summary>
        public bool MonitorChannel1
        {
            get { return monitorChannelUserControl.Channel1Selected; }
        }

        public bool MonitorChannel2
        {
            get { return monitorChannelUserControl.Channel2Selected; }
        }

        public int MonitorIndexLevel
        {
            get { return monitorChannelUserControl.MonitorLevel; }
        }

        /// <summary>
        /// True once any hooked change has happened since construction; nothing here clears it
        /// afterwards.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return dataChanged;
            }
        }

        public int TestFrequency1
        {
            get
            {
                // Convert.ToInt32 parses the selected item, so the result depends on the list text
                // being a plain integer. A null item (no selection) gives 0, and text that is not
                // an integer makes it throw FormatException.
                return Convert.ToInt32(cmboTestFrequency1.SelectedItem);
            }
        }

        public int TestFrequency2
        {
            get
            {
                // Parsed the same way as TestFrequency1.
                return Convert.ToInt32(cmboTestFrequency2.SelectedItem);
            }
        }

        public int TestFrequency3
        {
            get
            {
                // Parsed the same way as TestFrequency1.
                return Convert.ToInt32(cmboTestFrequency3.SelectedItem);
            }
        }

        public int TestFrequency4
        {
            get
            {
                // Parsed the same way as TestFrequency1.
                return Convert.ToInt32(cmboTestFrequency4.SelectedItem);
            }
        }

        /// <summary>
        /// Property to get the MLD difference
        /// </summary>
        public MLDDifference MldDifference
        {
            get
            {
                // Only the add button is tested, so with neither button checked the average mode
                // is returned.
                if (!rbtnAddMeanIntensity.Checked)
                {
                    return MLDDifference.AverageMeanIntensities;
                }
                else
                {
                    return MLDDifference.AddMeanIntensities;
                }
            }
        }

        public OutputChannel MLDOutChannel1 
        {
            // Unwraps the selected EnumWrapper through its conversion to OutputChannel.
            get { return (OutputChannel)(EnumWrapper<OutputChannel>)this.cmboMLDOutputChannel1.SelectedItem; }
        }

        public OutputChannel MLDOutChannel2 
        {
            get { return (OutputChannel)(EnumWrapper<OutputChannel>)this.cmboMLDOutputChannel2.SelectedItem; }
        }

        #endregion

        /// <summary>
        /// Gives the resource caption as this control's text form instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return Resource.textCommonSettings;
        }

        #region Control Events

        /// <summary>
        /// C# Event triggered when the add mean intensity radio button is checked
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void AddMeanIntensityCheckedChanged(object sender, EventArgs e)
        {
            // Runs on both checking and unchecking, so switching between the two buttons calls
            // OnControlChanged once per button.
            OnControlChanged();
        }

        /// <summary>
        /// C# Event triggered when average mean intensity radio button is checked
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments of the event</param>
        private void AverageMeanIntensityCheckedChanged(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        /// <summary>
        /// Wired in InitializeComponent to the SelectedIndexChanged event of cmboTestFrequency1.
        /// </summary>
        private void checkBoxClick(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        /// <summary>
        /// Wired in InitializeComponent to the SelectedIndexChanged event of cmboTestFrequency2.
        /// </summary>
        private void btnRemoveChannel1_Click(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        /// <summary>
        /// Wired in InitializeComponent to the SelectedIndexChanged event of cmboTestFrequency3.
        /// </summary>
        private void btnRemoveChannel2_Click(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        /// <summary>
        /// Wired in InitializeComponent to the SelectedIndexChanged event of cmboTestFrequency4.
        /// </summary>
        private void comboBox1Click(object sender, EventArgs e)
        {
            OnControlChanged();
        }

        private void MLDOutputChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Notifies first, then mirrors the row into the second list, so Left selects BC and
            // Right selects None. Neither AttachHandlerToAllControls nor the designer hooks the
            // second list's own change event.
            OnControlChanged();
            cmboMLDOutputChannel2.SelectedIndex = cmboMLDOutputChannel1.SelectedIndex;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the components container when disposing. Child controls are released through
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree, applies layout and text from the resource file, and wires the
        /// designer handlers. Layout is suspended while the children are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MLDCommonSetup));
            grpMLDOutputChannel2 = new ZenveNoControls.GroupBox();
            cmboMLDOutputChannel2 = new ZenveNoControls.ComboBox();
            lblMLDOutputChannel2 = new ZenveNoControls.Label();
            grpMLDOutputChannel1 = new ZenveNoControls.GroupBox();
            lblMLDOutputChannel1 = new ZenveNoControls.Label();
            cmboMLDOutputChannel1 = new ZenveNoControls.ComboBox();
            grpNonLinear = new ZenveNoControls.GroupBox();
            rbtnAddMeanIntensity = new ZenveNoControls.RadioButton();
            rbtnAverageMeanIntensities = new ZenveNoControls.RadioButton();
            grpStimulusDifference = new ZenveNoControls.GroupBox();
            lblTestFrequency4 = new ZenveNoControls.Label();
            lblTestFrequency1 = new ZenveNoControls.Label();
            lblTestFrequency2 = new ZenveNoControls.Label();
            lblTestFrequency3 = new ZenveNoControls.Label();
            lblFrequencyInfo4 = new ZenveNoControls.Label();
            lblFrequencyInfo3 = new ZenveNoControls.Label();
            cmboTestFrequency4 = new ZenveNoControls.ComboBox();
            lblFrequencyInfo2 = new ZenveNoControls.Label();
            cmboTestFrequency3 = new ZenveNoControls.ComboBox();
            lblFrequencyInfo1 = new ZenveNoControls.Label();
            cmboTestFrequency2 = new ZenveNoControls.ComboBox();
            cmboTestFrequency1 = new ZenveNoControls.ComboBox();
            grpMonitorChannel = new ZenveNoControls.GroupBox();
            monitorChannelUserControl = new MonitorChannelUserControl();
            grpMLDOutputChannel2.SuspendLayout();
            grpMLDOutputChannel1.SuspendLayout();
            grpNonLinear.SuspendLayout();
            grpStimulusDifference.SuspendLayout();
            grpMonitorChannel.SuspendLayout();
            SuspendLayout();
            // 
            // grpMLDOutputChannel2
            // 
            grpMLDOutputChannel2.CaptionFormat = ZenveNoControls.Wrap.None;
            grpMLDOutputChannel2.CaptionTextAlign = HorizontalAlignment.Left;
            grpMLDOutputChannel2.Controls.Add(cmboMLDOutputChannel2);
            grpMLDOutputChannel2.Controls.Add(lblMLDOutputChannel2);
            resources.ApplyResources(grpMLDOutputChannel2, "grpMLDOutputChannel2");
            grpMLDOutputChannel2.Name = "grpMLDOutputChannel2";
            grpMLDOutputChannel2.PaintType = ZenveNoControls.GroupBox.PaintTypes.Rounded;
            grpMLDOutputChannel2.TabStop = false;
            // 
            // cmboMLDOutputChannel2
            // 
            cmboMLDOutputChannel2.BackColor = SystemColors.Control;
            cmboMLDOutputChannel2.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboMLDOutputChannel2, "cmboMLDOutputChannel2");
            cmboMLDOutputChannel2.FormattingEnabled = true;
            cmboMLDOutputChannel2.Name = "cmboMLDOutputChannel2";
            // 
            // lblMLDOutputChannel2
            // 
            resources.ApplyResources(lblMLDOutputChannel2, "lblMLDOutputChannel2");
            lblMLDOutputChannel2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblMLDOutputChannel2.BorderWidth = 1f;
            lblMLDOutputChannel2.Name = "lblMLDOutputChannel2";
            lblMLDOutputChannel2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // grpMLDOutputChannel1
            // 
            grpMLDOutputChannel1.CaptionFormat = ZenveNoControls.Wrap.None;
            grpMLDOutputChannel1.CaptionTextAlign = HorizontalAlignment.Left;
            grpMLDOutputChannel1.Controls.Add(lblMLDOutputChannel1);
            grpMLDOutputChannel1.Controls.Add(cmboMLDOutputChannel1);
            resources.ApplyResources(grpMLDOutputChannel1, "grpMLDOutputChannel1");
            grpMLDOutputChannel1.Name = "grpMLDOutputChannel1";
            grpMLDOutputChannel1.PaintType = ZenveNoControls.GroupBox.PaintTypes.Rounded;
            grpMLDOutputChannel1.TabStop = false;
            // 
            // lblMLDOutputChannel1
            // 
            resources.ApplyResources(lblMLDOutputChannel1, "lblMLDOutputChannel1");
            lblMLDOutputChannel1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblMLDOutputChannel1.BorderWidth = 1f;
            lblMLDOutputChannel1.Name = "lblMLDOutputChannel1";
            lblMLDOutputChannel1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // cmboMLDOutputChannel1
            // 
            cmboMLDOutputChannel1.BackColor = SystemColors.Control;
            cmboMLDOutputChannel1.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboMLDOutputChannel1, "cmboMLDOutputChannel1");
            cmboMLDOutputChannel1.FormattingEnabled = true;
            cmboMLDOutputChannel1.Name = "cmboMLDOutputChannel1";
            cmboMLDOutputChannel1.SelectedIndexChanged += new EventHandler(MLDOutputChannel1_SelectedIndexChanged);
            // 
            // grpNonLinear
            // 
            grpNonLinear.CaptionFormat = ZenveNoControls.Wrap.None;
            grpNonLinear.CaptionTextAlign = HorizontalAlignment.Left;
            grpNonLinear.Controls.Add(rbtnAddMeanIntensity);
            grpNonLinear.Controls.Add(rbtnAverageMeanIntensities);
            resources.ApplyResources(grpNonLinear, "grpNonLinear");
            grpNonLinear.Name = "grpNonLinear";
            grpNonLinear.PaintType = ZenveNoControls.GroupBox.PaintTypes.Rounded;
            grpNonLinear.TabStop = false;
            // 
            // rbtnAddMeanIntensity
            // 
            resources.ApplyResources(rbtnAddMeanIntensity, "rbtnAddMeanIntensity");
            rbtnAddMeanIntensity.ForeColor = Color.White;
            rbtnAddMeanIntensity.Name = "rbtnAddMeanIntensity";
            rbtnAddMeanIntensity.TabStop = true;
            rbtnAddMeanIntensity.UseVisualStyleBackColor = true;
            rbtnAddMeanIntensity.CheckedChanged += new EventHandler(AddMeanIntensityCheckedChanged);
            // 
            // rbtnAverageMeanIntensities
            // 
            resources.ApplyResources(rbtnAverageMeanIntensities, "rbtnAverageMeanIntensities");
            rbtnAverageMeanIntensities.ForeColor = Color.White;
            rbtnAverageMeanIntensities.Name = "rbtnAverageMeanIntensities";
            rbtnAverageMeanIntensities.TabStop = true;
            rbtnAverageMeanIntensities.UseVisualStyleBackColor = true;
            rbtnAverageMeanIntensities.CheckedChanged += new EventHandler(AverageMeanIntensityCheckedChanged);
            // 
            // grpStimulusDifference
            // 
            grpStimulusDifference.CaptionFormat = ZenveNoControls.Wrap.None;
            grpStimulusDifference.CaptionTextAlign = HorizontalAlignment.Left;
            grpStimulusDifference.Controls.Add(lblTestFrequency4);
            grpStimulusDifference.Controls.Add(lblTestFrequency1);
            grpStimulusDifference.Controls.Add(lblTestFrequency2);
            grpStimulusDifference.Controls.Add(lblTestFrequency3);
            grpStimulusDifference.Controls.Add(lblFrequencyInfo4);
            grpStimulusDifference.Controls.Add(lblFrequencyInfo3);
            grpStimulusDifference.Controls.Add(cmboTestFrequency4);
            grpStimulusDifference.Controls.Add(lblFrequencyInfo2);
            grpStimulusDifference.Controls.Add(cmboTestFrequency3);
            grpStimulusDifference.Controls.Add(lblFrequencyInfo1);
            grpStimulusDifference.Controls.Add(cmboTestFrequency2);
            grpStimulusDifference.Controls.Add(cmboTestFrequency1);
            resources.ApplyResources(grpStimulusDifference, "grpStimulusDifference");
            grpStimulusDifference.Name = "grpStimulusDifference";
            grpStimulusDifference.PaintType = ZenveNoControls.GroupBox.PaintTypes.Rounded;
            grpStimulusDifference.TabStop = false;
            // 
            // lblTestFrequency4
            // 
            resources.ApplyResources(lblTestFrequency4, "lblTestFrequency4");
            lblTestFrequency4.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblTestFrequency4.BorderWidth = 1f;
            lblTestFrequency4.Name = "lblTestFrequency4";
            lblTestFrequency4.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lblTestFrequency1
            // 
            resources.ApplyResources(lblTestFrequency1, "lblTestFrequency1");
            lblTestFrequency1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblTestFrequency1.BorderWidth = 1f;
            lblTestFrequency1.Name = "lblTestFrequency1";
            lblTestFrequency1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lblTestFrequency2
            // 
            resources.ApplyResources(lblTestFrequency2, "lblTestFrequency2");
            lblTestFrequency2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblTestFrequency2.BorderWidth = 1f;
            lblTestFrequency2.Name = "lblTestFrequency2";
            lblTestFrequency2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lblTestFrequency3
            // 
            resources.ApplyResources(lblTestFrequency3, "lblTestFrequency3");
            lblTestFrequency3.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblTestFrequency3.BorderWidth = 1f;
            lblTestFrequency3.Name = "lblTestFrequency3";
            lblTestFrequency3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lblFrequencyInfo4
            // 
            resources.ApplyResources(lblFrequencyInfo4, "lblFrequencyInfo4");
            lblFrequencyInfo4.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblFrequencyInfo4.BorderWidth = 1f;
            lblFrequencyInfo4.Name = "lblFrequencyInfo4";
            lblFrequencyInfo4.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lblFrequencyInfo3
            // 
            resources.ApplyResources(lblFrequencyInfo3, "lblFrequencyInfo3");
            lblFrequencyInfo3.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblFrequencyInfo3.BorderWidth = 1f;
            lblFrequencyInfo3.Name = "lblFrequencyInfo3";
            lblFrequencyInfo3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // cmboTestFrequency4
            // 
            cmboTestFrequency4.BackColor = SystemColors.Control;
            cmboTestFrequency4.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboTestFrequency4, "cmboTestFrequency4");
            cmboTestFrequency4.FormattingEnabled = true;
            cmboTestFrequency4.Name = "cmboTestFrequency4";
            cmboTestFrequency4.SelectedIndexChanged += new EventHandler(comboBox1Click);
            // 
            // lblFrequencyInfo2
            // 
            resources.ApplyResources(lblFrequencyInfo2, "lblFrequencyInfo2");
            lblFrequencyInfo2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblFrequencyInfo2.BorderWidth = 1f;
            lblFrequencyInfo2.Name = "lblFrequencyInfo2";
            lblFrequencyInfo2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // cmboTestFrequency3
            // 
            cmboTestFrequency3.BackColor = SystemColors.Control;
            cmboTestFrequency3.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboTestFrequency3, "cmboTestFrequency3");
            cmboTestFrequency3.FormattingEnabled = true;
            cmboTestFrequency3.Name = "cmboTestFrequency3";
            cmboTestFrequency3.SelectedIndexChanged += new EventHandler(btnRemoveChannel2_Click);
            // 
            // lblFrequencyInfo1
            // 
            resources.ApplyResources(lblFrequencyInfo1, "lblFrequencyInfo1");
            lblFrequencyInfo1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            lblFrequencyInfo1.BorderWidth = 1f;
            lblFrequencyInfo1.Name = "lblFrequencyInfo1";
            lblFrequencyInfo1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // cmboTestFrequency2
            // 
            cmboTestFrequency2.BackColor = SystemColors.Control;
            cmboTestFrequency2.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboTestFrequency2, "cmboTestFrequency2");
            cmboTestFrequency2.FormattingEnabled = true;
            cmboTestFrequency2.Name = "cmboTestFrequency2";
            cmboTestFrequency2.SelectedIndexChanged += new EventHandler(btnRemoveChannel1_Click);
            // 
            // cmboTestFrequency1
            // 
            cmboTestFrequency1.BackColor = SystemColors.Control;
            cmboTestFrequency1.DrawMode = DrawMode.OwnerDrawFixed;
            resources.ApplyResources(cmboTestFrequency1, "cmboTestFrequency1");
            cmboTestFrequency1.FormattingEnabled = true;
            cmboTestFrequency1.Name = "cmboTestFrequency1";
            cmboTestFrequency1.SelectedIndexChanged += new EventHandler(checkBoxClick);
            // 
            // grpMonitorChannel
            // 
            grpMonitorChannel.CaptionFormat = ZenveNoControls.Wrap.None;
            grpMonitorChannel.CaptionTextAlign = HorizontalAlignment.Left;
            grpMonitorChannel.Controls.Add(monitorChannelUserControl);
            resources.ApplyResources(grpMonitorChannel, "grpMonitorChannel");
            grpMonitorChannel.Name = "grpMonitorChannel";
            grpMonitorChannel.PaintType = ZenveNoControls.GroupBox.PaintTypes.Rounded;
            grpMonitorChannel.TabStop = false;
            // 
            // monitorChannelUserControl
            // 
            resources.ApplyResources(monitorChannelUserControl, "monitorChannelUserControl");
            monitorChannelUserControl.Channel1Selected = false;
            monitorChannelUserControl.Channel2Selected = false;
            monitorChannelUserControl.MonitorLevel = 0;
            monitorChannelUserControl.Name = "monitorChannelUserControl";
            // 
            // MLDCommonSetup
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ControlDarkDark;
            Controls.Add(grpMLDOutputChannel2);
            Controls.Add(grpMLDOutputChannel1);
            Controls.Add(grpNonLinear);
            Controls.Add(grpStimulusDifference);
            Controls.Add(grpMonitorChannel);
            Name = "MLDCommonSetup";
            resources.ApplyResources(this, "$this");
            grpMLDOutputChannel2.ResumeLayout(false);
            grpMLDOutputChannel2.PerformLayout();
            grpMLDOutputChannel1.ResumeLayout(false);
            grpMLDOutputChannel1.PerformLayout();
            grpNonLinear.ResumeLayout(false);
            grpNonLinear.PerformLayout();
            grpStimulusDifference.ResumeLayout(false);
            grpStimulusDifference.PerformLayout();
            grpMonitorChannel.ResumeLayout(false);
            grpMonitorChannel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
