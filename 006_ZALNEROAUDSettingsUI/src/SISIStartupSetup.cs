/*
 * Shows and edits the startup talk-back settings: a check box for automatic talk back and a slider
 * for the default talk-back level, both loaded from an optional SISISetup object when the control
 * is built. Either the check box's CheckedChanged or the slider's ValueChanged handler marks the
 * control as changed and raises SettingsChangedEvent so the owner can react. The owner reads the
 * edited values back through the getters, which read the controls and not SISISetup, so this class
 * never writes to the setup object.
 */
namespace ZALNERO.AUD.SettingsUI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZALNERO.AUD.AUDCommon;
    using ZALNERO.AUD.SettingsData;
    using ZenveNo.UI;
    using ZenveNo.UISupport;
    using System.ComponentModel;

	/// <summary>
	/// Class to store talk back.
	/// </summary>
	public class SISIStartupSetup : ParentControl
	{
        /// <summary>
        /// Backing delegate for SettingsChangedEvent; it is null while nothing is subscribed, which
        /// OnDataChanged checks before invoking it.
        /// </summary>
        private TestSettingsChangedDelegate testSettingsChangedDelegate = null;
        private SISISetup sisiSetupData = null;
        private bool dataChanged;
        /// <summary>
        /// Each accessor builds a new combined delegate and swaps it in with CompareExchange,
        /// looping until no other thread replaced the field between the read and the swap, so
        /// concurrent subscribers are not lost.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            add
            {
                TestSettingsChangedDelegate priorDelegate = testSettingsChangedDelegate;
                TestSettingsChangedDelegate changeAssumption;
                do
                {
                    changeAssumption = priorDelegate;
                    TestSettingsChangedDelegate newDelegate = (TestSettingsChangedDelegate)Delegate.Combine(changeAssumption, value);
                    priorDelegate = System.Threading.Interlocked.CompareExchange<TestSettingsChangedDelegate>(ref testSettingsChangedDelegate, newDelegate, changeAssumption);
                } while (priorDelegate != changeAssumption);
            }
            remove
            {
                TestSettingsChangedDelegate priorDelegate = testSettingsChangedDelegate;
                TestSettingsChangedDelegate changeAssumption;
                do
                {
                    changeAssumption = priorDelegate;
                    TestSettingsChangedDelegate newDelegate = (TestSettingsChangedDelegate)Delegate.Remove(changeAssumption, value);
                    priorDelegate = System.Threading.Interlocked.CompareExchange<TestSettingsChangedDelegate>(ref testSettingsChangedDelegate, newDelegate, changeAssumption);
                } while (priorDelegate != changeAssumption);
            }
        }

		private System.ComponentModel.IContainer components = null;

        private ZenveNo.UI.GroupBox groupBox1;
        private ZenveNo.UI.Label valueLabel;
        private ZenveNo.UI.Label label1;
        private ZenveNo.UI.Slider levelSlider;
        private ZenveNo.UI.CheckBox autoTalkCheckBox;

        public SISIStartupSetup()
        {
            InitializeComponent();
            SetupLimits();
            // Any change events raised while ShowSettings loads the controls would set
            // dataChanged, so it is reset last and the control starts out unchanged.
            dataChanged = false;
        }

		public SISIStartupSetup(ICustomizable owner, SISISetup sisiSetupData)
		{
            interfaceCustomizable = owner;
            InitializeComponent();
            this.sisiSetupData = sisiSetupData;
            SetupLimits();
            dataChanged = false;
        }

        private void SetupLimits()
        {
            // The range comes from Customizable and replaces the designer's maximum of 120; this
            // is done before ShowSettings so the loaded level is applied against the intended
            // limits.
            levelSlider.Maximum = Customizable.TalkBackMax;
            levelSlider.Minimum = Customizable.TalkBackMin;
            ShowSettings();
        }

        /// <summary>
        /// Shared by both control handlers: the flag stays true from the first edit onward, and
        /// subscribers are notified on every edit.
        /// </summary>
        private void OnDataChanged()
        {
            dataChanged = true;
            if (testSettingsChangedDelegate != null)
            {
                testSettingsChangedDelegate();
            }
        }

        private void ShowSettings()
        {
            // The parameterless constructor leaves sisiSetupData null, so the controls keep their
            // designer defaults.
            if (sisiSetupData == null)
            {
                return;
            }
            this.autoTalkCheckBox.Checked = sisiSetupData.TalkBack;
            this.levelSlider.Value = sisiSetupData.DefaultTalkBackLevel;
        }

        #region Get Functions
        /// <summary>
        /// True once either control has changed after construction; nothing in this class clears it
        /// again.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return dataChanged;
            }
        }

        /// <summary>
        /// Reads the check box directly, so it reflects unsaved edits.
        /// </summary>
        public bool DefaultTalk
        {
            get
            {
                return autoTalkCheckBox.Checked;
            }
        }

        /// <summary>
        /// Reads the slider directly, so it always lies within the limits set by SetupLimits.
        /// </summary>
        public Int32 DefaultTalkBackLevel
        {
            get
            {
                return this.levelSlider.Value;
            }
        }
        #endregion

        /// <summary>
        /// Returns the localized startup-settings caption, so any list or view that displays this
        /// control by its string form shows that caption.
        /// </summary>
        public override string ToString()
        {
            return Resource.textStartupSettings;
        }

        #region Event handling and saving information
        private void onLevelValueChanged(object sender, EventArgs e)
        {
            this.valueLabel.Text = levelSlider.Value.ToString();
            // Repaints the label at once so the shown number follows the slider while it moves.
            this.valueLabel.Update();
            OnDataChanged();
        }

        private void onAutoTalkChanged(object sender, EventArgs e)
        {
            OnDataChanged();
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SISIStartupSetup));
            this.groupBox1 = new ZenveNo.UI.GroupBox();
            this.autoTalkCheckBox = new ZenveNo.UI.CheckBox();
            this.valueLabel = new ZenveNo.UI.Label();
            this.label1 = new ZenveNo.UI.Label();
            this.levelSlider = new ZenveNo.UI.Slider();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBox1.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox1.Controls.Add(this.autoTalkCheckBox);
            this.groupBox1.Controls.Add(this.valueLabel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.levelSlider);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.MakeRoomForImage = false;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.PaintType = ZenveNo.UI.GroupBox.PaintTypes.PaintRectangle1;
            this.groupBox1.TabStop = false;
            // 
            // autoTalkCheckBox
            // 
            resources.ApplyResources(this.autoTalkCheckBox, "autoTalkCheckBox");
            this.autoTalkCheckBox.ForeColor = System.Drawing.Color.White;
            this.autoTalkCheckBox.Name = "autoTalkCheckBox";
            this.autoTalkCheckBox.UseVisualStyleBackColor = true;
            this.autoTalkCheckBox.CheckedChanged += new System.EventHandler(this.onAutoTalkChanged);
            // 
            // valueLabel
            // 
            this.valueLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.valueLabel.BorderWidth = 1F;
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.BorderWidth = 1F;
            this.label1.Name = "label1";
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // levelSlider
            // 
            this.levelSlider.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.levelSlider, "levelSlider");
            this.levelSlider.ForeColor = System.Drawing.Color.White;
            this.levelSlider.Maximum = 120;
            this.levelSlider.Name = "levelSlider";
            this.levelSlider.PaintType = ZenveNo.UI.Slider.PaintTypes.Type3Dots;
            this.levelSlider.TabStop = true;
            this.levelSlider.ValueChanged += new System.EventHandler(this.onLevelValueChanged);
            // 
            // SISIStartupSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBox1);
            this.Name = "SISIStartupSetup";
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
