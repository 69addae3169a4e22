/*
 * Settings page that shows a speech test's startup options (left and right output channel, talk
 * back on or off, default talk back level) and reports edits to its host. The constructor builds
 * the controls, fills each channel list with the outputs available for speech on that side, then
 * selects the stored channels. Every control's change handler goes through mCheckDataChanged,
 * which raises the dirty flag and SettingsChangedEvent. The host reads the chosen values back
 * through the read-only properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.SettingsData;
using ZenveNo.Logic.LogicTools;
using ZenveNo.UI;
using ZenveNo.Logic.Tools;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsUI
{
	public class SpeechStartupSetup : ParentControl
	{
        ZenveNo.UI.GroupBox groupBoxChannelAssignments;
		private System.ComponentModel.IContainer components = null;
		private TestSettingsChangedDelegate settingsChanged = null;
        private SpeechSetup speechsetup;
        ZenveNo.UI.GroupBox groupBoxChannelSetup;
        ZenveNo.UI.Label labelChannelR;
        ZenveNo.UI.ComboBox comboBoxChannelR;
        ZenveNo.UI.Label labelChannelL;
        ZenveNo.UI.ComboBox comboBoxChannelL;
        ZenveNo.UI.GroupBox groupBoxTalkBack;
        ZenveNo.UI.CheckBox checkBoxUseTalkBack;
        ZenveNo.UI.Label labelTalkBackLevel;
        ZenveNo.UI.Label textLevel;
        Slider speechLevel;
        /// <summary>
        /// Dirty flag: set by any control change and cleared only at the end of
        /// InitialDisplayPopulation, so changes fired while loading don't count.
        /// </summary>
        private bool dataChanged = false;

		/// <summary>
		/// Builds the controls without loading any data; outside code can only create the page
		/// through the public constructor.
		/// </summary>
		private SpeechStartupSetup() 
		{
			InitializeComponent();
		}

        public SpeechStartupSetup(ICustomizable owner, SpeechSetup speechsetupdata)
		{
            // Owner and data are stored first because InitialDisplayPopulation reads speechsetup,
            // and InitializeComponent must run before it so the controls exist.
            this.interfaceCustomizable = owner;
            this.speechsetup = speechsetupdata;

			InitializeComponent();

            InitialDisplayPopulation();
		}


        #region DataChanged Stuff
        /// <summary>
        /// Any edit marks the page changed and tells the host. This method only ever sets the flag to
        /// true; it is cleared once after the initial display is populated.
        /// </summary>
        private void mCheckDataChanged()
        {
            this.dataChanged = true;
            if (this.settingsChanged != null)
            {
                this.settingsChanged();
            }
        }
        #endregion //DataChanged Stuff

        #region Public Stuff (properties)

        /// <summary>
        /// True once any control has fired a change after the page was loaded.
        /// </summary>
        public bool DataChanged
        {
            get { return this.dataChanged; }
        }

        public bool TalkBack
        {
            get
            {
                return checkBoxUseTalkBack.Checked;
            }
        }

        public int DefaultTalkBackLevel
        {
            get { return speechLevel.Value; }
        }

        public OutputChannel OutputChannel1
        {
            // The left combo maps to OutputChannel1 and the right one to OutputChannel2; the
            // selected wrapper is cast back to its enum value.
            get { return (OutputChannel)((EnumWrapper<OutputChannel>)comboBoxChannelL.SelectedItem); }
        }

        public OutputChannel OutputChannel2
        {
            get { return (OutputChannel)((EnumWrapper<OutputChannel>)comboBoxChannelR.SelectedItem); }
        }


        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            add { this.settingsChanged += value; }
            remove { this.settingsChanged -= value; }
        }

        #endregion //Public Stuff (properties)


        #region Misc Public Functions

        /// <summary>
        /// /function used by the form displaying the control to give it a name
        /// </summary>
        public override string ToString()
        {
            return Resource.textStartupSettings;
        }

            #endregion //Misc Public Functions


        #region Misc Private Functions

        private void InitialDisplayPopulation()
        {
            // The range is set before PopulateDisplay_States assigns the stored level, and it
            // replaces the designer's maximum of 120 with the configured limits.
            speechLevel.Maximum = Customizable.TalkBackMax;
            speechLevel.Minimum = Customizable.TalkBackMin;

            PopulateDisplay_States();

            SetDisplay();

            // Filling the combos and setting the check box and slider fire their change handlers,
            // which set the flag; clearing it here leaves the page unchanged after loading.
            this.dataChanged = false;
        }

        private void PopulateDisplay_States()
        {
            // Each list holds only the outputs reported for a speech test on that side, wrapped so
            // the combo shows the wrapper's text.
            foreach (OutputChannel outputChannel in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Speech, Channel.Left))
                comboBoxChannelL.Items.Add(new EnumWrapper<OutputChannel>(outputChannel));

            foreach (OutputChannel outputChannel in ParentControl.AvailabilityInfo.BaseOutputs(ZenveNo.AudiogramSuiteAndModuleInterface.TestType.Speech, Channel.Right))
                comboBoxChannelR.Items.Add(new EnumWrapper<OutputChannel>(outputChannel));

            checkBoxUseTalkBack.Checked = speechsetup.TalkBack;
            speechLevel.Value = speechsetup.DefaultTalkBackLevel;
        }

        private void SetDisplay()
        {
            int index = -1;

            // The stored channel is looked up by its wrapper text. If it isn't among the available
            // outputs, FindStringExact returns -1 and index 0 is used, so a stored output not
            // offered for speech on the left selects the left list's first output.
            index = this.comboBoxChannelL.FindStringExact(new EnumWrapper<OutputChannel> (speechsetup.OutputChannel1).ToString());
            if (index < 0) index = 0;
            comboBoxChannelL.SelectedIndex = index;

            index = this.comboBoxChannelR.FindStringExact(new EnumWrapper<OutputChannel>(speechsetup.OutputChannel2).ToString());
            if (index < 0) index = 0;
            comboBoxChannelR.SelectedIndex = index;
        }

        #endregion //Misc Private Functions

        #region Event Handlers

        private void comboBoxChannelL_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.mCheckDataChanged();
        }

        private void comboBoxChannelR_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.mCheckDataChanged();
        }

        private void checkBoxUseTalkBack_CheckedChanged(object sender, System.EventArgs e)
        {
            this.mCheckDataChanged();
        }

        private void speechLevel_ValueChanged(object sender, System.EventArgs e)
        {
            this.textLevel.Text = speechLevel.Value.ToString();
            // Update repaints the label at once rather than waiting for the next paint cycle.
            this.textLevel.Update();
            this.mCheckDataChanged();
        }

        #endregion //Event Handlers

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region CreateControl
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechStartupSetup));
            this.groupBoxChannelAssignments = new ZenveNo.UI.GroupBox();
            this.labelChannelL = new ZenveNo.UI.Label();
            this.comboBoxChannelL = new ZenveNo.UI.ComboBox();
            this.groupBoxChannelSetup = new ZenveNo.UI.GroupBox();
            this.labelChannelR = new ZenveNo.UI.Label();
            this.comboBoxChannelR = new ZenveNo.UI.ComboBox();
            this.groupBoxTalkBack = new ZenveNo.UI.GroupBox();
            this.checkBoxUseTalkBack = new ZenveNo.UI.CheckBox();
            this.textLevel = new ZenveNo.UI.Label();
            this.labelTalkBackLevel = new ZenveNo.UI.Label();
            this.speechLevel = new ZenveNo.UI.Slider();
            this.groupBoxChannelAssignments.SuspendLayout();
            this.groupBoxChannelSetup.SuspendLayout();
            this.groupBoxTalkBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChannelAssignments
            // 
            this.groupBoxChannelAssignments.CaptionFormat = ZenveNo.UI.Wrap.WordWrapCaption;
            this.groupBoxChannelAssignments.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannelAssignments.Controls.Add(this.labelChannelL);
            this.groupBoxChannelAssignments.Controls.Add(this.comboBoxChannelL);
            resources.ApplyResources(this.groupBoxChannelAssignments, "groupBoxChannelAssignments");
            this.groupBoxChannelAssignments.ForeColor = System.Drawing.Color.Transparent;
            this.groupBoxChannelAssignments.MakeRoomForImage = false;
            this.groupBoxChannelAssignments.Name = "groupBoxChannelAssignments";
            this.groupBoxChannelAssignments.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Custom;
            this.groupBoxChannelAssignments.TabStop = false;
            // 
            // labelChannelL
            // 
            resources.ApplyResources(this.labelChannelL, "labelChannelL");
            this.labelChannelL.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelChannelL.BorderWidth = 1F;
            this.labelChannelL.Name = "labelChannelL";
            this.labelChannelL.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxChannelL
            // 
            this.comboBoxChannelL.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxChannelL.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxChannelL, "comboBoxChannelL");
            this.comboBoxChannelL.FormattingEnabled = true;
            this.comboBoxChannelL.Name = "comboBoxChannelL";
            this.comboBoxChannelL.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelL_SelectedIndexChanged);
            // 
            // groupBoxChannelSetup
            // 
            this.groupBoxChannelSetup.CaptionFormat = ZenveNo.UI.Wrap.WordWrapCaption;
            this.groupBoxChannelSetup.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxChannelSetup.Controls.Add(this.labelChannelR);
            this.groupBoxChannelSetup.Controls.Add(this.comboBoxChannelR);
            resources.ApplyResources(this.groupBoxChannelSetup, "groupBoxChannelSetup");
            this.groupBoxChannelSetup.MakeRoomForImage = false;
            this.groupBoxChannelSetup.Name = "groupBoxChannelSetup";
            this.groupBoxChannelSetup.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Custom;
            this.groupBoxChannelSetup.TabStop = false;
            // 
            // labelChannelR
            // 
            resources.ApplyResources(this.labelChannelR, "labelChannelR");
            this.labelChannelR.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelChannelR.BorderWidth = 1F;
            this.labelChannelR.Name = "labelChannelR";
            this.labelChannelR.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxChannelR
            // 
            this.comboBoxChannelR.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxChannelR.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxChannelR, "comboBoxChannelR");
            this.comboBoxChannelR.FormattingEnabled = true;
            this.comboBoxChannelR.Name = "comboBoxChannelR";
            this.comboBoxChannelR.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelR_SelectedIndexChanged);
            // 
            // groupBoxTalkBack
            // 
            this.groupBoxTalkBack.CaptionFormat = ZenveNo.UI.Wrap.WordWrapCaption;
            this.groupBoxTalkBack.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTalkBack.Controls.Add(this.checkBoxUseTalkBack);
            this.groupBoxTalkBack.Controls.Add(this.textLevel);
            this.groupBoxTalkBack.Controls.Add(this.labelTalkBackLevel);
            this.groupBoxTalkBack.Controls.Add(this.speechLevel);
            resources.ApplyResources(this.groupBoxTalkBack, "groupBoxTalkBack");
            this.groupBoxTalkBack.MakeRoomForImage = false;
            this.groupBoxTalkBack.Name = "groupBoxTalkBack";
            this.groupBoxTalkBack.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Custom;
            this.groupBoxTalkBack.TabStop = false;
            // 
            // checkBoxUseTalkBack
            // 
            resources.ApplyResources(this.checkBoxUseTalkBack, "checkBoxUseTalkBack");
            this.checkBoxUseTalkBack.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseTalkBack.Name = "checkBoxUseTalkBack";
            this.checkBoxUseTalkBack.UseVisualStyleBackColor = true;
            this.checkBoxUseTalkBack.CheckedChanged += new System.EventHandler(this.checkBoxUseTalkBack_CheckedChanged);
            // 
            // textLevel
            // 
            this.textLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textLevel.BorderWidth = 1F;
            resources.ApplyResources(this.textLevel, "textLevel");
            this.textLevel.Name = "textLevel";
            this.textLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTalkBackLevel
            // 
            resources.ApplyResources(this.labelTalkBackLevel, "labelTalkBackLevel");
            this.labelTalkBackLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelTalkBackLevel.BorderWidth = 1F;
            this.labelTalkBackLevel.Name = "labelTalkBackLevel";
            this.labelTalkBackLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // speechLevel
            // 
            this.speechLevel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.speechLevel, "speechLevel");
            this.speechLevel.ForeColor = System.Drawing.Color.White;
            this.speechLevel.Maximum = 120;
            this.speechLevel.Name = "speechLevel";
            this.speechLevel.PaintType = ZenveNo.UI.Slider.PaintTypes.Custom;
            this.speechLevel.TabStop = true;
            this.speechLevel.ValueChanged += new System.EventHandler(this.speechLevel_ValueChanged);
            // 
            // SpeechStartupSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBoxTalkBack);
            this.Controls.Add(this.groupBoxChannelSetup);
            this.Controls.Add(this.groupBoxChannelAssignments);
            this.Name = "SpeechStartupSetup";
            resources.ApplyResources(this, "$this");
            this.groupBoxChannelAssignments.ResumeLayout(false);
            this.groupBoxChannelAssignments.PerformLayout();
            this.groupBoxChannelSetup.ResumeLayout(false);
            this.groupBoxChannelSetup.PerformLayout();
            this.groupBoxTalkBack.ResumeLayout(false);
            this.groupBoxTalkBack.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion //CreateControl
		#endregion //Component Designer generated code
    }
}
