/*
 * Shows the values of a KnasterSetup object in a settings panel, lets the user edit them, and
 * hands the edited values back through read-only properties that read the controls and never write
 * into the stored setup object. The data constructor builds the controls, fills the fixed combo
 * box lists, copies the setup values into the controls, and then wires change handlers. After
 * that, any edit sets a shared changed flag and raises SettingsChangedEvent. Designer handlers on
 * the input combo, slider and file text box already fire while values are being loaded, so the
 * constructor clears the flag as its last step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common = ZALNERO.AUD.AUDCommon;
using Resource = ZALNERO.AUD.AUDCommon.Resource;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.Logic.Tools;

namespace ZALNERO.AUD.SettingsUI
{
    public class KnasterCommonSetup : ParentControl
    {
        /// <summary>
        /// Raised with no arguments after every counted edit; subscribers must read the properties
        /// below to learn what changed.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent;
        private KnasterSetup m_knasterSetupData;
        /// <summary>
        /// Becomes true on the first edit after construction and is never set back to false by this
        /// class.
        /// </summary>
        private bool m_DataChanged;
        private System.ComponentModel.IContainer components;

        private  ZenveNo.UI.GroupBox   groupBoxKnaster;
        private  ZenveNo.UI.ComboBox   cboInputChannel;
        private  ZenveNo.UI.Label  labelInputChannel;
        private  ZenveNo.UI.GroupBox   groupBoxMonitor;
        private  ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl   m_MonitorChannelUserControlChannel1;
        private  ZenveNo.UI.GroupBox   groupBoxLowPass;
        private  ZenveNo.UI.RadioButton   rdoLowPassHigh;
        private  ZenveNo.UI.RadioButton   rdoLowPassMedium;
        private  ZenveNo.UI.RadioButton   rdoLowPassLow;
        private  ZenveNo.UI.GroupBox   groupBoxHighPass;
        private  ZenveNo.UI.RadioButton   rdoHighPassHigh;
        private  ZenveNo.UI.RadioButton   rdoHighPassMedium;
        private  ZenveNo.UI.RadioButton   rdoHighPassLow;
        private  ZenveNo.UI.GroupBox   groupBoxImportWavFile;
        private  ZenveNo.UI.Button   btnClearWAVfile;
        private  ZenveNo.UI.Label   labelWaveFile;
        private  ZenveNo.UI.TextBox   txtFileLocation;
        private  ZenveNo.UI.Button   btnBrowse;
        private  ZenveNo.UI.Slider   sliderOutputLevel;
        private  ZenveNo.UI.ComboBox   cboOutputChannel;
        private  ZenveNo.UI.Label      labelKneeValue;
        private  ZenveNo.UI.ComboBox   cboNormalHearingLevel;
        private  ZenveNo.UI.Label labelNormalHearingLevel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KnasterCommonSetup()
        {
            // Builds the controls only, with no lists filled, no data loaded and no extra
            // handlers, so the combo boxes start empty.
            InitializeComponent();
            m_DataChanged = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KnasterCommonSetup(KnasterSetup knasterSetupData)
        {
            // Must be stored before InitializeComponent and PopulateAll, because PopulateTextBoxes
            // reads every value from this object.
            m_knasterSetupData = knasterSetupData;

            InitializeComponent();
            // Overrides the ControlDarkDark back colour that InitializeComponent sets on the
            // panel.
            this.BackColor = Color.Transparent;

            // Lists must exist before values are loaded, because PopulateTextBoxes selects combo
            // items by matching their text.
            PopulateAll();

            // The handler loop only visits direct children, so the low-pass and high-pass group
            // boxes nested inside groupBoxKnaster are passed separately below. cboInputChannel
            // also keeps its designer handler, so a change to it reaches OnSettingsChange twice.
            AddEventHandlerRecursively(groupBoxKnaster.Controls);
            // Passes the monitor user control's own child controls, so its inner inputs are hooked
            // directly.
            AddEventHandlerRecursively(m_MonitorChannelUserControlChannel1.Controls);
            AddEventHandlerRecursively(groupBoxLowPass.Controls);
            AddEventHandlerRecursively(groupBoxHighPass.Controls);

            // Undoes the flag set by designer handlers that fired while PopulateAll loaded values.
            // No event reached subscribers during construction, because none can be attached yet.
            m_DataChanged = false;
        }

        // Fire the event handler when user enters data
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSettingsChange()
        {
            m_DataChanged = true;
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopulateAll()
        {
            PopulateComboBoxes();
            PopulateTextBoxes();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddEventHandlerRecursively(Control.ControlCollection controls)
        {
            // Only the direct children are visited. The checks are independent, so a control of
            // more than one listed type would get a handler for each match.
            foreach (Control control in controls)
            {
                var rdo = control as ZenveNo.UI.RadioButton;
                // Radio buttons count a change only on a mouse click, so setting Checked in code,
                // as PopulateTextBoxes does, does not mark the data changed.
                if (rdo != null)
                    rdo.MouseClick += rdo_MouseClick;

                var box = control as ZenveNo.UI.CheckBox;
                if (box != null)
                    box.CheckedChanged += control_ValueChanged;

                var cbo = control as ZenveNo.UI.ComboBox;
                if (cbo != null)
                    cbo.SelectedIndexChanged += control_ValueChanged;

                var slider = control as ZenveNo.UI.Slider;
                if (slider != null)
                    slider.ValueChanged += control_ValueChanged;

                var button = control as ZenveNo.UI.Button;
                if (button != null)
                    button.Click += control_ValueChanged;

                var textBox = control as ZenveNo.UI.TextBox;
                if (textBox != null)
                    textBox.TextChanged += control_ValueChanged;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object ComboGetSelectedEnumValue(Type type, int index)
        {
            // Maps a combo index to the enum name at the same position in Enum.GetNames order. For
            // example, index 2 gives the third name. Index -1, meaning nothing is selected, falls
            // back to the first name. This relies on the combo list and the enum names being in
            // the same order.
            if (index > -1)
                return Enum.Parse(type, Enum.GetNames(type)[index]);
            else
                return Enum.Parse(type, Enum.GetNames(type)[0]);
        }

        //----------
        // Populate
        //----------

        // To add items to the combo boxes
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopulateComboBoxes()
        {
            // The enum wrappers supply the display text that PopulateTextBoxes later matches with
            // FindStringExact, so item text and stored values must stay in step.
            cboInputChannel.Items.Add(InputChannel.Channel_5.GetEnumWrapper());
            cboInputChannel.Items.Add(InputChannel.Channel_6.GetEnumWrapper());
            cboInputChannel.Items.Add(InputChannel.Channel_7.GetEnumWrapper());
            cboInputChannel.Items.Add(InputChannel.Channel_8.GetEnumWrapper());
            cboInputChannel.Items.Add(InputChannel.Channel_11.GetEnumWrapper());
            cboInputChannel.Items.Add(InputChannel.Channel_12.GetEnumWrapper());

            cboOutputChannel.Items.Add(OutputChannel.Channel_1.GetEnumWrapper());
            cboOutputChannel.Items.Add(OutputChannel.Channel_2.GetEnumWrapper());
            cboOutputChannel.Items.Add(OutputChannel.Channel_15.GetEnumWrapper());

            // These seven entries are matched to KnasterNormalHearingLevel by position, in both
            // PopulateTextBoxes and the NormalHearingLevel getter, so their order must follow the
            // enum.
            cboNormalHearingLevel.Items.Add(Resource.textFiftydB);
            cboNormalHearingLevel.Items.Add(Resource.textFiftyFivedB);
            cboNormalHearingLevel.Items.Add(Resource.textSixtydB);
            cboNormalHearingLevel.Items.Add(Resource.textSixtyFivedB);
            cboNormalHearingLevel.Items.Add(Resource.textSeventydB);
            cboNormalHearingLevel.Items.Add(Resource.textSeventyFivedB);
            cboNormalHearingLevel.Items.Add(Resource.textEightydB);

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopulateTextBoxes()
        {
            txtFileLocation.Text = m_knasterSetupData.WaveFileLocation;
            // The designer limits the slider to -10 through 50.
            sliderOutputLevel.Value = m_knasterSetupData.WaveFileLevel;
            // FindStringExact returns -1 when the stored channel's text is not among the items
            // added above, which leaves the combo with no selection.
            cboOutputChannel.SelectedIndex = cboOutputChannel.FindStringExact(m_knasterSetupData.OutputChannel1.EnumWrapperString());
            cboInputChannel.SelectedIndex = cboInputChannel.FindStringExact(m_knasterSetupData.InputChannel1.EnumWrapperString());

            // Uses the enum's numeric value directly as the list position. For example, a value of
            // 0 selects the first entry.
            cboNormalHearingLevel.SelectedIndex = (int)m_knasterSetupData.NormalHearingLevel;

            // High pass
            switch (m_knasterSetupData.KnasterLevelChannel1HighPass)
            {
                // Levels Zero, One and Two map to the Low, Medium and High buttons. Any other
                // value falls back to Low, which matches what the getter returns when nothing is
                // checked.
                case KnasterLevels.Zero:
                    rdoHighPassLow.Checked = true;
                    break;
                case KnasterLevels.One:
                    rdoHighPassMedium.Checked = true;
                    break;
                case KnasterLevels.Two:
                    rdoHighPassHigh.Checked = true;
                    break;
                default:
                    rdoHighPassLow.Checked = true;
                    break;
            }
            //low pass
            switch (m_knasterSetupData.KnasterLevelChannel1LowPass)
            {
                case KnasterLevels.Zero:
                    rdoLowPassLow.Checked = true;
                    break;
                case KnasterLevels.One:
                    rdoLowPassMedium.Checked = true;
                    break;
                case KnasterLevels.Two:
                    rdoLowPassHigh.Checked = true;
                    break;
                default:
                    rdoLowPassLow.Checked = true;
                    break;
            }

            // Only channel 1 and the level are loaded here. Channel2Selected keeps the false value
            // set in InitializeComponent until the user changes it.
            m_MonitorChannelUserControlChannel1.Channel1Selected = m_knasterSetupData.MonitorChannel1;
            m_MonitorChannelUserControlChannel1.MonitorLevel = m_knasterSetupData.MonitorIndexLevel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rdo_MouseClick(object sender, MouseEventArgs e)
        {
            OnSettingsChange();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void control_ValueChanged(object sender, EventArgs e)
        {
            OnSettingsChange();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cboInputChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSettingsChange();
        }

        //----------
        // Read-only Properties 
        //----------
        public int WaveFileLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return this.sliderOutputLevel.Value; }
        }

        public string WaveFileLocation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return this.txtFileLocation.Text; }

        }
        public bool MonitorChannel1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return this.m_MonitorChannelUserControlChannel1.Channel1Selected; }

        }

        public bool MonitorChannel2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return this.m_MonitorChannelUserControlChannel1.Channel2Selected; }

        }

        public int MonitorIndexLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return this.m_MonitorChannelUserControlChannel1.MonitorLevel; }

        }

        public bool DataChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return m_DataChanged; }
        }

        public InputChannel InputChannel1
        {
            // Unwraps the selected EnumWrapper through its explicit conversion. The item must be
            // one of those added in PopulateComboBoxes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return (InputChannel)(EnumWrapper<InputChannel>)cboInputChannel.SelectedItem; }
        }

        public OutputChannel OutputChannel1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return (OutputChannel)(EnumWrapper<OutputChannel>)cboOutputChannel.SelectedItem; }
        }

        public KnasterNormalHearingLevel NormalHearingLevel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return (KnasterNormalHearingLevel)ComboGetSelectedEnumValue(typeof(KnasterNormalHearingLevel), cboNormalHearingLevel.SelectedIndex); }
        }

        public KnasterLevels KnasterLevelChannel1HighPass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Checks the buttons from Low to High and returns Zero when none is checked, so a
                // load followed by a read of the same value gives back the same level.
                if (rdoHighPassLow.Checked == true)
                    return KnasterLevels.Zero;
                else
                    if (rdoHighPassMedium.Checked == true)
                        return KnasterLevels.One;
                    else
                        if (rdoHighPassHigh.Checked == true)
                            return KnasterLevels.Two;
                        else
                            return KnasterLevels.Zero;
            }
        }

        public KnasterLevels KnasterLevelChannel1LowPass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Same mapping as the high-pass getter, applied to the low-pass buttons.
                if (rdoLowPassLow.Checked == true)
                    return KnasterLevels.Zero;
                else
                    if (rdoLowPassMedium.Checked == true)
                        return KnasterLevels.One;
                    else
                        if (rdoLowPassHigh.Checked == true)
                            return KnasterLevels.Two;
                        else
                            return KnasterLevels.Zero;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return Resource.textCommonSettings;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void sliderOutputLevel_ValueChanged(object sender, EventArgs e)
        {
            OnSettingsChange();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtFileLocation_TextChanged(object sender, EventArgs e)
        {
            OnSettingsChange();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClearWAVfile_Click(object sender, EventArgs e)
        {
            if (cboOutputChannel.SelectedIndex == 12 ||
                    cboOutputChannel.SelectedIndex == 11)
            {
                MessageBox.Show(Resource.textCannotClearWavefile);
                return;
            }

            // Clearing raises TextChanged, whose designer handler marks the settings changed.
            txtFileLocation.Clear();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so the next browse starts from the same folder again.
            openFileDialog1.InitialDirectory = System.Environment.CurrentDirectory;
            openFileDialog1.DefaultExt = Resource.textOpenWavefileDialogExt;
            openFileDialog1.Filter = Resource.textOpenWavefileDialogFilter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The text box is read-only to the user, so this assignment and Clear are the only
                // ways its path changes. The assignment raises TextChanged, which marks the data
                // changed. Cancelling leaves the path untouched.
                txtFileLocation.Text = openFileDialog1.FileName;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ReadOnly(Boolean readOnly)
        {
            // Disabling the panel also disables every child control, so no edits or change events
            // can come from the user while it is read-only.
            if (readOnly == true)
                Enabled = false;
            else
                Enabled = true;
        }

        //---------------------------
        // Clean up
        //---------------------------

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, with sizes, positions and captions taken from the class's resources.
        /// Layout is suspended until every child has been added. The Low radio buttons in both
        /// filter groups start checked, and the slider's range is set here. The handlers wired here
        /// are active before PopulateAll runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resGen = new System.ComponentModel.ComponentResourceManager(typeof(KnasterCommonSetup));
            this.groupBoxKnaster = new ZenveNo.UI.GroupBox();
            this.cboNormalHearingLevel = new ZenveNo.UI.ComboBox();
            this.cboOutputChannel = new ZenveNo.UI.ComboBox();
            this.labelNormalHearingLevel = new ZenveNo.UI.Label();
            this.labelKneeValue = new ZenveNo.UI.Label();
            this.groupBoxLowPass = new ZenveNo.UI.GroupBox();
            this.rdoLowPassHigh = new ZenveNo.UI.RadioButton();
            this.rdoLowPassMedium = new ZenveNo.UI.RadioButton();
            this.rdoLowPassLow = new ZenveNo.UI.RadioButton();
            this.groupBoxHighPass = new ZenveNo.UI.GroupBox();
            this.rdoHighPassHigh = new ZenveNo.UI.RadioButton();
            this.rdoHighPassMedium = new ZenveNo.UI.RadioButton();
            this.rdoHighPassLow = new ZenveNo.UI.RadioButton();
            this.cboInputChannel = new ZenveNo.UI.ComboBox();
            this.labelInputChannel = new ZenveNo.UI.Label();
            this.groupBoxMonitor = new ZenveNo.UI.GroupBox();
            this.m_MonitorChannelUserControlChannel1 = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl();
            this.groupBoxImportWavFile = new ZenveNo.UI.GroupBox();
            this.btnClearWAVfile = new ZenveNo.UI.Button();
            this.labelWaveFile = new ZenveNo.UI.Label();
            this.txtFileLocation = new ZenveNo.UI.TextBox();
            this.btnBrowse = new ZenveNo.UI.Button();
            this.sliderOutputLevel = new ZenveNo.UI.Slider();
            this.groupBoxKnaster.SuspendLayout();
            this.groupBoxLowPass.SuspendLayout();
            this.groupBoxHighPass.SuspendLayout();
            this.groupBoxMonitor.SuspendLayout();
            this.groupBoxImportWavFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxKnaster
            // 
            this.groupBoxKnaster.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBoxKnaster.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxKnaster.Controls.Add(this.cboNormalHearingLevel);
            this.groupBoxKnaster.Controls.Add(this.cboOutputChannel);
            this.groupBoxKnaster.Controls.Add(this.labelNormalHearingLevel);
            this.groupBoxKnaster.Controls.Add(this.labelKneeValue);
            this.groupBoxKnaster.Controls.Add(this.groupBoxLowPass);
            this.groupBoxKnaster.Controls.Add(this.groupBoxHighPass);
            this.groupBoxKnaster.Controls.Add(this.cboInputChannel);
            this.groupBoxKnaster.Controls.Add(this.labelInputChannel);
            resGen.ApplyResources(this.groupBoxKnaster, "groupBoxKnaster");
            this.groupBoxKnaster.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxKnaster.Name = "groupBoxKnaster";
            this.groupBoxKnaster.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Theme1;
            this.groupBoxKnaster.TabStop = false;
            // 
            // cboNormalHearingLevel
            // 
            this.cboNormalHearingLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resGen.ApplyResources(this.cboNormalHearingLevel, "cboNormalHearingLevel");
            this.cboNormalHearingLevel.FormattingEnabled = true;
            this.cboNormalHearingLevel.Name = "cboNormalHearingLevel";
            // 
            // cboOutputChannel
            // 
            this.cboOutputChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resGen.ApplyResources(this.cboOutputChannel, "cboOutputChannel");
            this.cboOutputChannel.FormattingEnabled = true;
            this.cboOutputChannel.Name = "cboOutputChannel";
            // 
            // labelNormalHearingLevel
            // 
            resGen.ApplyResources(this.labelNormalHearingLevel, "labelNormalHearingLevel");
            this.labelNormalHearingLevel.Name = "labelNormalHearingLevel";
            this.labelNormalHearingLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelKneeValue
            // 
            resGen.ApplyResources(this.labelKneeValue, "labelKneeValue");
            this.labelKneeValue.Name = "labelKneeValue";
            this.labelKneeValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxLowPass
            // 
            this.groupBoxLowPass.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBoxLowPass.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxLowPass.Controls.Add(this.rdoLowPassHigh);
            this.groupBoxLowPass.Controls.Add(this.rdoLowPassMedium);
            this.groupBoxLowPass.Controls.Add(this.rdoLowPassLow);
            resGen.ApplyResources(this.groupBoxLowPass, "groupBoxLowPass");
            this.groupBoxLowPass.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxLowPass.Name = "groupBoxLowPass";
            this.groupBoxLowPass.TabStop = false;
            // 
            // rdoLowPassHigh
            // 
            resGen.ApplyResources(this.rdoLowPassHigh, "rdoLowPassHigh");
            this.rdoLowPassHigh.ForeColor = System.Drawing.Color.White;
            this.rdoLowPassHigh.Image = null;
            this.rdoLowPassHigh.Name = "rdoLowPassHigh";
            this.rdoLowPassHigh.UseVisualStyleBackColor = true;
            // 
            // rdoLowPassMedium
            // 
            resGen.ApplyResources(this.rdoLowPassMedium, "rdoLowPassMedium");
            this.rdoLowPassMedium.ForeColor = System.Drawing.Color.White;
            this.rdoLowPassMedium.Image = null;
            this.rdoLowPassMedium.Name = "rdoLowPassMedium";
            this.rdoLowPassMedium.UseVisualStyleBackColor = true;
            // 
            // rdoLowPassLow
            // 
            resGen.ApplyResources(this.rdoLowPassLow, "rdoLowPassLow");
            this.rdoLowPassLow.Checked = true;
            this.rdoLowPassLow.ForeColor = System.Drawing.Color.White;
            this.rdoLowPassLow.Image = null;
            this.rdoLowPassLow.Name = "rdoLowPassLow";
            this.rdoLowPassLow.TabStop = true;
            this.rdoLowPassLow.UseVisualStyleBackColor = true;
            // 
            // groupBoxHighPass
            // 
            this.groupBoxHighPass.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBoxHighPass.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxHighPass.Controls.Add(this.rdoHighPassHigh);
            this.groupBoxHighPass.Controls.Add(this.rdoHighPassMedium);
            this.groupBoxHighPass.Controls.Add(this.rdoHighPassLow);
            resGen.ApplyResources(this.groupBoxHighPass, "groupBoxHighPass");
            this.groupBoxHighPass.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxHighPass.Name = "groupBoxHighPass";
            this.groupBoxHighPass.TabStop = false;
            // 
            // rdoHighPassHigh
            // 
            resGen.ApplyResources(this.rdoHighPassHigh, "rdoHighPassHigh");
            this.rdoHighPassHigh.ForeColor = System.Drawing.Color.White;
            this.rdoHighPassHigh.Image = null;
            this.rdoHighPassHigh.Name = "rdoHighPassHigh";
            this.rdoHighPassHigh.UseVisualStyleBackColor = true;
            // 
            // rdoHighPassMedium
            // 
            resGen.ApplyResources(this.rdoHighPassMedium, "rdoHighPassMedium");
            this.rdoHighPassMedium.ForeColor = System.Drawing.Color.White;
            this.rdoHighPassMedium.Image = null;
            this.rdoHighPassMedium.Name = "rdoHighPassMedium";
            this.rdoHighPassMedium.UseVisualStyleBackColor = true;
            // 
            // rdoHighPassLow
            // 
            resGen.ApplyResources(this.rdoHighPassLow, "rdoHighPassLow");
            this.rdoHighPassLow.Checked = true;
            this.rdoHighPassLow.ForeColor = System.Drawing.Color.White;
            this.rdoHighPassLow.Image = null;
            this.rdoHighPassLow.Name = "rdoHighPassLow";
            this.rdoHighPassLow.TabStop = true;
            this.rdoHighPassLow.UseVisualStyleBackColor = true;
            // 
            // cboInputChannel
            // 
            this.cboInputChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            resGen.ApplyResources(this.cboInputChannel, "cboInputChannel");
            this.cboInputChannel.FormattingEnabled = true;
            this.cboInputChannel.Name = "cboInputChannel";
            this.cboInputChannel.SelectedIndexChanged += new System.EventHandler(this.cboInputChannel_SelectedIndexChanged);
            // 
            // labelInputChannel
            // 
            resGen.ApplyResources(this.labelInputChannel, "labelInputChannel");
            this.labelInputChannel.Name = "labelInputChannel";
            this.labelInputChannel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxMonitor
            // 
            this.groupBoxMonitor.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBoxMonitor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxMonitor.Controls.Add(this.m_MonitorChannelUserControlChannel1);
            resGen.ApplyResources(this.groupBoxMonitor, "groupBoxMonitor");
            this.groupBoxMonitor.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxMonitor.Name = "groupBoxMonitor";
            this.groupBoxMonitor.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Theme1;
            this.groupBoxMonitor.TabStop = false;
            // 
            // m_MonitorChannelUserControlChannel1
            // 
            resGen.ApplyResources(this.m_MonitorChannelUserControlChannel1, "m_MonitorChannelUserControlChannel1");
            this.m_MonitorChannelUserControlChannel1.Channel1Selected = false;
            this.m_MonitorChannelUserControlChannel1.Channel2Selected = false;
            this.m_MonitorChannelUserControlChannel1.MonitorLevel = 0;
            this.m_MonitorChannelUserControlChannel1.Name = "m_MonitorChannelUserControlChannel1";
            // 
            // groupBoxImportWavFile
            // 
            this.groupBoxImportWavFile.CaptionFormat = ZenveNo.UI.Wrap.Normal;
            this.groupBoxImportWavFile.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxImportWavFile.Controls.Add(this.btnClearWAVfile);
            this.groupBoxImportWavFile.Controls.Add(this.labelWaveFile);
            this.groupBoxImportWavFile.Controls.Add(this.txtFileLocation);
            this.groupBoxImportWavFile.Controls.Add(this.btnBrowse);
            this.groupBoxImportWavFile.Controls.Add(this.sliderOutputLevel);
            resGen.ApplyResources(this.groupBoxImportWavFile, "groupBoxImportWavFile");
            this.groupBoxImportWavFile.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxImportWavFile.Name = "groupBoxImportWavFile";
            this.groupBoxImportWavFile.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Theme1;
            this.groupBoxImportWavFile.TabStop = false;
            // 
            // btnClearWAVfile
            // 
            this.btnClearWAVfile.ImageTransparentColor = System.Drawing.Color.Empty;
            resGen.ApplyResources(this.btnClearWAVfile, "btnClearWAVfile");
            this.btnClearWAVfile.Name = "btnClearWAVfile";
            this.btnClearWAVfile.Click += new System.EventHandler(this.btnClearWAVfile_Click);
            // 
            // labelWaveFile
            // 
            resGen.ApplyResources(this.labelWaveFile, "labelWaveFile");
            this.labelWaveFile.Name = "labelWaveFile";
            this.labelWaveFile.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFileLocation
            // 
            this.txtFileLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFileLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resGen.ApplyResources(this.txtFileLocation, "txtFileLocation");
            this.txtFileLocation.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.txtFileLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFileLocation.Name = "txtFileLocation";
            this.txtFileLocation.ReadOnly = true;
            this.txtFileLocation.TextBackColor = System.Drawing.SystemColors.Control;
            this.txtFileLocation.TextChanged += new System.EventHandler(this.txtFileLocation_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageTransparentColor = System.Drawing.Color.Empty;
            resGen.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // sliderOutputLevel
            // 
            this.sliderOutputLevel.BackColor = System.Drawing.Color.Transparent;
            resGen.ApplyResources(this.sliderOutputLevel, "sliderOutputLevel");
            this.sliderOutputLevel.ForeColor = System.Drawing.Color.White;
            this.sliderOutputLevel.Maximum = 50;
            this.sliderOutputLevel.Minimum = -10;
            this.sliderOutputLevel.Name = "sliderOutputLevel";
            this.sliderOutputLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Theme1;
            this.sliderOutputLevel.TabStop = true;
            this.sliderOutputLevel.ValueChanged += new System.EventHandler(this.sliderOutputLevel_ValueChanged);
            // 
            // KnasterCommonSetup
            // 
            resGen.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBoxImportWavFile);
            this.Controls.Add(this.groupBoxMonitor);
            this.Controls.Add(this.groupBoxKnaster);
            this.DoubleBuffered = true;
            this.Name = "KnasterCommonSetup";
            this.groupBoxKnaster.ResumeLayout(false);
            this.groupBoxKnaster.PerformLayout();
            this.groupBoxLowPass.ResumeLayout(false);
            this.groupBoxLowPass.PerformLayout();
            this.groupBoxHighPass.ResumeLayout(false);
            this.groupBoxHighPass.PerformLayout();
            this.groupBoxMonitor.ResumeLayout(false);
            this.groupBoxMonitor.PerformLayout();
            this.groupBoxImportWavFile.ResumeLayout(false);
            this.groupBoxImportWavFile.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
