using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZALNERO.AUD.SettingsUI.Common
{
	/// <summary>
	/// In this file you can find MonitorChannel controll.
	/// </summary>
	public class MonitorChannelUserControl : UserControl
	{
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.Label labelValue;
		private ZenveNo.UI.Slider sliderMonitoring;
		private ZenveNo.UI.CheckBox checkBoxChannel1;
		private ZenveNo.UI.CheckBox checkBoxChannel2;

		/// <summary>
		/// Constructor
		/// </summary>
		public MonitorChannelUserControl() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The value of desired monitor channel level.
		/// </summary>
		public int MonitorLevel
		{
			get
			{
				return this.sliderMonitoring.Value;
			}

			set
			{
				// Values outside the slider's range are ignored without an error, so the previous
				// level stays. For example, with a range of 0 to 100, setting 150 leaves the level
				// unchanged.
				if(sliderMonitoring.Maximum >= value &&
					sliderMonitoring.Minimum <= value)
				{
					// Assigning only when the value differs avoids raising ValueChanged and
					// redrawing the label for no change.
					if(sliderMonitoring.Value != value)
					{
						this.sliderMonitoring.Value = value;
					}
				}
			}
		}

		/// <summary>
		/// Selection state of 1st channel. True if selected.
		/// </summary>
		public bool Channel1Selected
		{
			get
			{
				return checkBoxChannel1.Checked;
			}

			set
			{
				// Assigning only on a real change keeps the checkbox from raising CheckedChanged
				// needlessly.
				if(value != checkBoxChannel1.Checked)
				{
					checkBoxChannel1.Checked = value;
				}
			}
		}
		
		/// <summary>
		/// Selection state of 2nd channel. True if selected.
		/// </summary>
		public bool Channel2Selected
		{
			get
			{
				return checkBoxChannel2.Checked;
			}

			set
			{
				// Assigning only on a real change keeps the checkbox from raising CheckedChanged
				// needlessly.
				if(value != checkBoxChannel2.Checked)
				{
					checkBoxChannel2.Checked = value;
				}
			}
		}

		/// <summary>
		/// Single slider value changed method.
		/// </summary>
		private void OnHearValueChanged(object sender, EventArgs e)
		{
			// The label shows the slider's value only after the first ValueChanged. Until then its
			// text comes from the resources.
			labelValue.Text = sliderMonitoring.Value.ToString();
			// Refresh forces an immediate repaint, so the number follows the slider while it is
			// being dragged.
			labelValue.Refresh();
		}

		#region Auto Generated Code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(MonitorChannelUserControl));
			this.labelValue = new ZenveNo.UI.Label();
			this.sliderMonitoring = new ZenveNo.UI.Slider();
			this.checkBoxChannel1 = new ZenveNo.UI.CheckBox();
			this.checkBoxChannel2 = new ZenveNo.UI.CheckBox();
			this.SuspendLayout();
			// 
			// labelValue
			// 
			resources.ApplyResources(this.labelValue, "labelValue");
			this.labelValue.Name = "labelValue";
			this.labelValue.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// sliderMonitoring
			// 
			this.sliderMonitoring.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.sliderMonitoring, "sliderMonitoring");
			this.sliderMonitoring.ForeColor = System.Drawing.Color.White;
			this.sliderMonitoring.Name = "sliderMonitoring";
			this.sliderMonitoring.TabStop = true;
			this.sliderMonitoring.ValueChanged += new System.EventHandler(this.OnHearValueChanged);
			// 
			// checkBoxChannel1
			// 
			resources.ApplyResources(this.checkBoxChannel1, "checkBoxChannel1");
			this.checkBoxChannel1.ForeColor = System.Drawing.Color.White;
			this.checkBoxChannel1.Image = null;
			this.checkBoxChannel1.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxChannel1.Name = "checkBoxChannel1";
			this.checkBoxChannel1.UseVisualStyleBackColor = true;
			// 
			// checkBoxChannel2
			// 
			resources.ApplyResources(this.checkBoxChannel2, "checkBoxChannel2");
			this.checkBoxChannel2.ForeColor = System.Drawing.Color.White;
			this.checkBoxChannel2.Image = null;
			this.checkBoxChannel2.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxChannel2.Name = "checkBoxChannel2";
			this.checkBoxChannel2.UseVisualStyleBackColor = true;
			// 
			// MonitorChannelUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.labelValue);
			this.Controls.Add(this.sliderMonitoring);
			this.Controls.Add(this.checkBoxChannel1);
			this.Controls.Add(this.checkBoxChannel2);
			this.DoubleBuffered = true;
			this.Name = "MonitorChannelUserControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
        #endregion
    }
}
