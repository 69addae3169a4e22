using ZenveNo.UI;
using ZenveNo.UI.CalibrationUi;
using Button = ZenveNo.UI.Button;
using Panel = ZenveNo.UI.Panel;

namespace ZALNERO.Landetor.CalibrationAffinityEquinox
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.panel = new GroupBox();
			this.mainControl = new MainControl();
			this.panel1 = new Panel();
			this.box2 = new MenuGroupBox();
			this.lxrba = new RadioButton();
			this.controls = new TableLayoutPanel();
			this.selectionControl = new SelectionControl();
			this.scrollPanel1 = new ScrollPanel();
			this.panel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.box2.SuspendLayout();
			this.controls.SuspendLayout();
			this.scrollPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabStop = false;
			this.cancelButton.Click += new System.EventHandler(this.ButtonOkClick_noSave);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
			this.okButton.Name = "okButton";
			this.okButton.TabStop = false;
			this.okButton.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.CaptionFormat = Wrap.Ellipsis;
			this.panel.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.panel.Controls.Add(this.mainControl);
			this.panel.MinimumSize = new System.Drawing.Size(0, 0);
			this.panel.Name = "panel";
			this.panel.TabStop = false;
			// 
			// mainControl
			// 
			this.mainControl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.mainControl, "mainControl");
			this.mainControl.MinimumSize = new System.Drawing.Size(480, 500);
			this.mainControl.Name = "mainControl";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.panel);
			this.panel1.Name = "panel1";
			// 
			// box2
			// 
			resources.ApplyResources(this.box2, "box2");
			this.box2.CanToggle = false;
			this.box2.CaptionAlignment = System.Drawing.StringAlignment.Center;
			this.box2.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.NoWrap;
			this.box2.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Inset;
			this.box2.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.box2.Controls.Add(this.lxrba);
			this.box2.ForeColor = System.Drawing.Color.White;
			this.box2.HideControlsInCaption = false;
			this.box2.Name = "box2";
			this.box2.RoundedCorners = ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
			// 
			// lxrba
			// 
			resources.ApplyResources(this.lxrba, "lxrba");
			this.lxrba.ForeColor = System.Drawing.Color.White;
			this.lxrba.Image = null;
			this.lxrba.Name = "lxrba";
			this.lxrba.UseVisualStyleBackColor = true;
			this.lxrba.CheckedChanged += new System.EventHandler(this.RbCheckedChanged);
			// 
			// controls
			// 
			resources.ApplyResources(this.controls, "controls");
			this.controls.Controls.Add(this.selectionControl, 0, 0);
			this.controls.Name = "controls";
			// 
			// selectionControl
			// 
			resources.ApplyResources(this.selectionControl, "selectionControl");
			this.selectionControl.BackColor = System.Drawing.Color.Transparent;
			this.selectionControl.Name = "selectionControl";
			this.selectionControl.TabStop = false;
			// 
			// scrollPanel1
			// 
			resources.ApplyResources(this.scrollPanel1, "scrollPanel1");
			this.scrollPanel1.Controls.Add(this.controls);
			this.scrollPanel1.Name = "scrollPanel1";
			this.scrollPanel1.ScrollPaintType = ZenveNo.UI.HScrollBar.PaintTypes.MultipleBars;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.Controls.Add(this.scrollPanel1);
			this.Controls.Add(this.box2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Name = "MainForm";
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClosing);
			this.panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.box2.ResumeLayout(false);
			this.controls.ResumeLayout(false);
			this.controls.PerformLayout();
			this.scrollPanel1.ResumeLayout(false);
			this.scrollPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		MenuGroupBox box2;
		RadioButton lxrba;
		Panel panel1;
		GroupBox panel;
		MainControl mainControl;
		Button cancelButton;
		Button okButton;
		TableLayoutPanel controls;
		SelectionControl selectionControl;
		ScrollPanel scrollPanel1;
	}
}
