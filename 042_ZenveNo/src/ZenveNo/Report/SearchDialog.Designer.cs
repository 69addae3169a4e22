using System;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.Report.Properties;
using ZenveNo.UI;

namespace ZenveNo.Report
{
	partial class SearchDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
		private ZenveNo.UI.CheckBox checkWholeWord;
		private ZenveNo.UI.CheckBox checkCase;
		private ZenveNo.UI.GroupBox groupBoxDirection;
		private ZenveNo.UI.RadioButton checkUp;
		private ZenveNo.UI.RadioButton checkDown;
		private ZenveNo.UI.Button buttonCancel;
		private ZenveNo.UI.Button buttonSearch;
		private ZenveNo.UI.TextBox textBoxTextToSearch;

		private ZenveNo.UI.Label labelTextToSearch;				

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
			this.checkWholeWord = new ZenveNo.UI.CheckBox();
			this.checkCase = new ZenveNo.UI.CheckBox();
			this.groupBoxDirection = new ZenveNo.UI.GroupBox();
			this.checkUp = new ZenveNo.UI.RadioButton();
			this.checkDown = new ZenveNo.UI.RadioButton();
			this.buttonCancel = new ZenveNo.UI.Button();
			this.buttonSearch = new ZenveNo.UI.Button();
			this.textBoxTextToSearch = new ZenveNo.UI.TextBox();
			this.labelTextToSearch = new ZenveNo.UI.Label();
			this.groupBoxDirection.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkWholeWord
			// 
			resources.ApplyResources(this.checkWholeWord, "checkWholeWord");
			this.checkWholeWord.ForeColor = System.Drawing.Color.White;
			this.checkWholeWord.Image = null;
			this.checkWholeWord.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkWholeWord.Name = "checkWholeWord";
			this.checkWholeWord.UseVisualStyleBackColor = true;
			// 
			// checkCase
			// 
			resources.ApplyResources(this.checkCase, "checkCase");
			this.checkCase.ForeColor = System.Drawing.Color.White;
			this.checkCase.Image = null;
			this.checkCase.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkCase.Name = "checkCase";
			this.checkCase.UseVisualStyleBackColor = true;
			// 
			// groupBoxDirection
			// 
			this.groupBoxDirection.CaptionFormat = default(ZenveNo.UI.Wrap);
			this.groupBoxDirection.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.groupBoxDirection.Controls.Add(this.checkUp);
			this.groupBoxDirection.Controls.Add(this.checkDown);
			resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
			this.groupBoxDirection.MinimumSize = new System.Drawing.Size(0, 0);
			this.groupBoxDirection.Name = "groupBoxDirection";
			this.groupBoxDirection.TabStop = false;
			// 
			// checkUp
			// 
			resources.ApplyResources(this.checkUp, "checkUp");
			this.checkUp.ForeColor = System.Drawing.Color.White;
			this.checkUp.Image = null;
			this.checkUp.Name = "checkUp";
			this.checkUp.TabStop = true;
			this.checkUp.UseVisualStyleBackColor = true;
			// 
			// checkDown
			// 
			resources.ApplyResources(this.checkDown, "checkDown");
			this.checkDown.ForeColor = System.Drawing.Color.White;
			this.checkDown.Image = null;
			this.checkDown.Name = "checkDown";
			this.checkDown.TabStop = true;
			this.checkDown.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.OnButtonCancelClick);
			// 
			// buttonSearch
			// 
			this.buttonSearch.ImageTransparentColor = System.Drawing.Color.Empty;
			resources.ApplyResources(this.buttonSearch, "buttonSearch");
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Click += new System.EventHandler(this.OnButtonSearchClick);
			// 
			// textBoxTextToSearch
			// 
			this.textBoxTextToSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxTextToSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			resources.ApplyResources(this.textBoxTextToSearch, "textBoxTextToSearch");
			this.textBoxTextToSearch.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxTextToSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxTextToSearch.Name = "textBoxTextToSearch";
			this.textBoxTextToSearch.TextBackColor = System.Drawing.SystemColors.Window;
			// 
			// labelTextToSearch
			// 
			resources.ApplyResources(this.labelTextToSearch, "labelTextToSearch");
			this.labelTextToSearch.Name = "labelTextToSearch";
			this.labelTextToSearch.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// SearchDialog
			// 
			this.AcceptButton = this.buttonSearch;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.checkWholeWord);
			this.Controls.Add(this.checkCase);
			this.Controls.Add(this.groupBoxDirection);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSearch);
			this.Controls.Add(this.textBoxTextToSearch);
			this.Controls.Add(this.labelTextToSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SearchDialog";
			this.groupBoxDirection.ResumeLayout(false);
			this.groupBoxDirection.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
