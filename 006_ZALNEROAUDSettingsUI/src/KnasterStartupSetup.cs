using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon;

namespace ZALNERO.AUD.SettingsUI
{
	/// <summary>
	/// Summary description for KnasterStartupSetup.
	/// </summary>
	public class KnasterStartupSetup : ParentControl
	{
		private System.ComponentModel.IContainer components;

		private ZenveNo.UI.GroupBox groupBoxDefaultTalk;
		private ZenveNo.UI.CheckBox checkBoxDefaultTalk;
		private ZenveNo.UI.Label labelDefaultTalkBackLevel;
		private ZenveNo.UI.Label labelTalkBackLevel;
		private ZenveNo.UI.Slider sliderTalkBack;

		private KnasterSetup knasterSetup;
		
		/// <summary>
		/// Event will be fired when some setting has been changed.
		/// </summary>
		public event TestSettingsChangedDelegate SettingsChangedEvent;

		/// <summary>
		/// Indicate when data has been changed.
		/// </summary>
		private bool isChanged;

		#region Costructors

		/// <summary>
		/// Initialization of the object without parameters.
		/// </summary>
		public KnasterStartupSetup() : base()
		{
			InitializeComponent();

			InitSliders();

			isChanged = false;
		}

		/// <summary>
		/// Initialization of the object with some parameters.
		/// </summary>
		/// <param name="owner">Owner(Customizable object).</param>
		/// <param name="mhaSetupData">Represents MHA setup info.</param>
		public KnasterStartupSetup(ICustomizable owner, KnasterSetup mhaSetupData)
			: base()
		{
			// Set before the sliders are initialised, because InitSliders reads its limits through
			// Customizable.
			interfaceCustomizable = owner;

			InitializeComponent();

			knasterSetup = mhaSetupData;
			InitSliders();
			// Loading the settings fires the checkbox and slider change handlers, which set
			// isChanged. Resetting it here means freshly loaded data does not count as a user
			// change.
			isChanged = false;
		}

		/// <summary>
		/// Initialize sliders according to device capabilities.
		/// </summary>
		private void InitSliders()
		{
			if (knasterSetup == null)
			{
				return;
			}

			// The designer fixes Maximum at 120. Setting the device limits here, before
			// LoadSettings, lets the stored level be checked against the real range rather than
			// the designer default.
			sliderTalkBack.Maximum = Customizable.TalkBackMax;
			sliderTalkBack.Minimum = Customizable.TalkBackMin;
			// This must run after knasterSetup is assigned, because LoadSettings reads from it.
			LoadSettings();
		}

		/// <summary>
		/// Raise settings changed event.
		/// </summary>
		private void OnSettingsChanged()
		{
			// Set before notifying, so a handler that reads DataChanged already sees true. Once
			// set, it is never cleared after construction.
			isChanged = true;

			// During construction nobody has subscribed yet, so only the flag is updated.
			if (SettingsChangedEvent != null)
			{
				SettingsChangedEvent();
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Load knaster settings.
		/// </summary>
		private void LoadSettings()
		{
			// Each assignment can raise its control's change event, which goes on to
			// OnSettingsChanged.
			checkBoxDefaultTalk.Checked = knasterSetup.TalkBack;
			sliderTalkBack.Value = knasterSetup.DefaultTalkBackLevel;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get information about changes.
		/// </summary>
		public bool DataChanged
		{
			get { return isChanged; }
		}

		/// <summary>
		/// Get Default Talk.
		/// </summary>
		public bool DefaultTalk
		{
			get { return checkBoxDefaultTalk.Checked; }
		}

		/// <summary>
		/// Get Default Talk Back Level.
		/// </summary>
		public int DefaultTalkBackLevel
		{
			get { return sliderTalkBack.Value; }
		}

		#endregion

		#region Events

		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns>Startup Settings label.</returns>
		public override string ToString()
		{
			return Resource.textStartupSettings;
		}

		private void OnSliderTalkBackValueChanged(object sender, EventArgs e)
		{
			this.labelTalkBackLevel.Text = sliderTalkBack.Value.ToString();
			// Repaints the label right away, so the number keeps up while the slider is being
			// dragged.
			labelTalkBackLevel.Update();

			OnSettingsChanged();
		}

		private void OnDefaultTalkBackCheckedChanged(object sender, EventArgs e)
		{
			OnSettingsChanged();
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Sets the control to the specified ReadOnly state. 
		/// </summary>
		/// <param name="readOnly">true to set the control to ReadOnly state; otherwise, false.</param>
		public override void ReadOnly(bool readOnly)
		{
			// Read-only disables the whole control, including the group box, checkbox and slider.
			if (readOnly == true)
			{
				this.Enabled = false;
				return;
			}
			this.Enabled = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">Whether managed resources should be disposed.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(KnasterStartupSetup));
			this.groupBoxDefaultTalk = new ZenveNo.UI.GroupBox();
			this.checkBoxDefaultTalk = new ZenveNo.UI.CheckBox();
			this.labelTalkBackLevel = new ZenveNo.UI.Label();
			this.labelDefaultTalkBackLevel = new ZenveNo.UI.Label();
			this.sliderTalkBack = new ZenveNo.UI.Slider();
			this.groupBoxDefaultTalk.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxDefaultTalk
			// 
			this.groupBoxDefaultTalk.CaptionFormat = ZenveNo.UI.Wrap.None;
			this.groupBoxDefaultTalk.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxDefaultTalk.Controls.Add(this.checkBoxDefaultTalk);
			this.groupBoxDefaultTalk.Controls.Add(this.labelTalkBackLevel);
			this.groupBoxDefaultTalk.Controls.Add(this.labelDefaultTalkBackLevel);
			this.groupBoxDefaultTalk.Controls.Add(this.sliderTalkBack);
			resources.ApplyResources(this.groupBoxDefaultTalk, "groupBoxDefaultTalk");
			this.groupBoxDefaultTalk.MakeRoomForImage = false;
			this.groupBoxDefaultTalk.Name = "groupBoxDefaultTalk";
			this.groupBoxDefaultTalk.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Normal;
			this.groupBoxDefaultTalk.TabStop = false;
			// 
			// checkBoxDefaultTalk
			// 
			resources.ApplyResources(this.checkBoxDefaultTalk, "checkBoxDefaultTalk");
			this.checkBoxDefaultTalk.ForeColor = System.Drawing.Color.White;
			this.checkBoxDefaultTalk.Name = "checkBoxDefaultTalk";
			this.checkBoxDefaultTalk.UseVisualStyleBackColor = true;
			this.checkBoxDefaultTalk.CheckedChanged += new System.EventHandler(this.OnDefaultTalkBackCheckedChanged);
			// 
			// labelTalkBackLevel
			// 
			this.labelTalkBackLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelTalkBackLevel.BorderWidth = 1F;
			resources.ApplyResources(this.labelTalkBackLevel, "labelTalkBackLevel");
			this.labelTalkBackLevel.Name = "labelTalkBackLevel";
			this.labelTalkBackLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// labelDefaultTalkBackLevel
			// 
			resources.ApplyResources(this.labelDefaultTalkBackLevel, "labelDefaultTalkBackLevel");
			this.labelDefaultTalkBackLevel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.labelDefaultTalkBackLevel.BorderWidth = 1F;
			this.labelDefaultTalkBackLevel.Name = "labelDefaultTalkBackLevel";
			this.labelDefaultTalkBackLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderTalkBack
			// 
			this.sliderTalkBack.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderTalkBack, "sliderTalkBack");
			this.sliderTalkBack.ForeColor = System.Drawing.Color.White;
			this.sliderTalkBack.Maximum = 120;
			this.sliderTalkBack.Name = "sliderTalkBack";
			this.sliderTalkBack.PaintType = ZenveNo.UI.Slider.PaintTypes.FillWhole;
			this.sliderTalkBack.TabStop = true;
			this.sliderTalkBack.ValueChanged += new System.EventHandler(this.OnSliderTalkBackValueChanged);
			// 
			// KnasterStartupSetup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Controls.Add(this.groupBoxDefaultTalk);
			this.Name = "KnasterStartupSetup";
			resources.ApplyResources(this, "$this");
			this.groupBoxDefaultTalk.ResumeLayout(false);
			this.groupBoxDefaultTalk.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
