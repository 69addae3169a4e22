/*
 * A top-most dialog with no control box that edits one line of text through Header. Submit returns
 * OK and closes the dialog. Cancel is also the form's CancelButton, so Escape returns Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI {
	public class SpeechHeader : ZenveNo.UI.GradientForm {
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.TextBox speechStimuliTextBox;
		private ZenveNo.UI.Button submitButton;
		private ZenveNo.UI.Button cancelButton;


		public SpeechHeader() {
			this.InitializeComponent();
		}

		private void submitButton_Click(object sender, EventArgs e) {
			base.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Reads and writes the text box directly, so a caller can preset the text and read it back
		/// after OK.
		/// </summary>
		public string Header {
			get {
				return this.speechStimuliTextBox.Text;
			}
			set {
				this.speechStimuliTextBox.Text = value;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechHeader));
			this.speechStimuliTextBox = new ZenveNo.UI.TextBox();
			this.submitButton = new ZenveNo.UI.Button();
			this.cancelButton = new ZenveNo.UI.Button();
			this.SuspendLayout();
			this.speechStimuliTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.speechStimuliTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.speechStimuliTextBox, "speechStimuliTextBox");
			this.speechStimuliTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.speechStimuliTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.speechStimuliTextBox.Name = "speechStimuliTextBox";
			this.speechStimuliTextBox.TextBackColor = System.Drawing.SystemColors.Window;
			this.submitButton.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.submitButton, "submitButton");
			this.submitButton.Name = "submitButton";
			this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.Name = "cancelButton";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.submitButton);
			this.Controls.Add(this.speechStimuliTextBox);
			this.Name = "SpeechHeader";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
