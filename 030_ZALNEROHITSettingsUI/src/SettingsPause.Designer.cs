using System;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon.Properties;

namespace ZALNERO.HIT.SettingsUI
{
    using Common = ZenveNo;
	/// <summary>
	/// Summary description for SettingsPause.
	/// </summary>
	public partial class SettingsPause : UserControl
	{
        /// <summary>
		/// Component designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Common.UI.RichTextBox comment;
		private Common.UI.Button buttonSelect;
		private Common.UI.Button buttonClear;
		private System.Windows.Forms.PictureBox pictureBox;
		private Common.UI.Button buttonCustomImage;
		private OpenFileDialog openFileDialog;
		private PictureBox picture;
		private Common.UI.GroupBox groupBoxImage;
		private Common.UI.Button openFile;
		private Common.UI.Button clean;
		private Common.UI.TextBox textBoxTestName;
		private Common.UI.Label labelTitle;
		private Common.UI.ToolTip toolTip;
		private Common.UI.GroupBox groupBoxComment;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPause));
            this.comment = new ZenveNo.UI.RichTextBox();
            this.buttonSelect = new ZenveNo.UI.Button();
            this.buttonClear = new ZenveNo.UI.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.buttonCustomImage = new ZenveNo.UI.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.picture = new System.Windows.Forms.PictureBox();
            this.groupBoxImage = new ZenveNo.UI.GroupBox();
            this.openFile = new ZenveNo.UI.Button();
            this.clean = new ZenveNo.UI.Button();
            this.textBoxTestName = new ZenveNo.UI.TextBox();
            this.labelTitle = new ZenveNo.UI.Label();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.groupBoxComment = new ZenveNo.UI.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.groupBoxImage.SuspendLayout();
            this.groupBoxComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // comment
            // 
            resources.ApplyResources(this.comment, "comment");
            this.comment.Name = "comment";
            // 
            // buttonSelect
            // 
            this.buttonSelect.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            // 
            // buttonClear
            // 
            this.buttonClear.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonClear, "buttonClear");
            this.buttonClear.Name = "buttonClear";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // buttonCustomImage
            // 
            this.buttonCustomImage.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonCustomImage, "buttonCustomImage");
            this.buttonCustomImage.Name = "buttonCustomImage";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "*.bmp";
            // 
            // picture
            // 
            this.picture.BackColor = System.Drawing.Color.White;
            this.picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.picture, "picture");
            this.picture.Name = "picture";
            this.picture.TabStop = false;
            // 
            // groupBoxImage
            // 
            this.groupBoxImage.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxImage.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxImage.Controls.Add(this.clean);
            this.groupBoxImage.Controls.Add(this.openFile);
            this.groupBoxImage.Controls.Add(this.picture);
            resources.ApplyResources(this.groupBoxImage, "groupBoxImage");
            this.groupBoxImage.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxImage.Name = "groupBoxImage";
            this.groupBoxImage.PaintType = ZenveNo.UI.GroupBox.PaintTypes.TopLine;
            this.groupBoxImage.TabStop = false;
            // 
            // openFile
            // 
            this.openFile.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.openFile, "openFile");
            this.openFile.Name = "openFile";
            this.toolTip.SetToolTip(this.openFile, resources.GetString("openFile.ToolTip"));
            this.openFile.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // clean
            // 
            this.clean.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.clean, "clean");
            this.clean.Name = "clean";
            this.toolTip.SetToolTip(this.clean, resources.GetString("clean.ToolTip"));
            this.clean.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // textBoxTestName
            // 
            this.textBoxTestName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxTestName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxTestName, "textBoxTestName");
            this.textBoxTestName.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxTestName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTestName.Name = "textBoxTestName";
            this.textBoxTestName.TextBackColor = System.Drawing.SystemColors.Window;
            this.textBoxTestName.TextChanged += new System.EventHandler(this.textBoxTestName_TextChanged);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // groupBoxComment
            // 
            this.groupBoxComment.CaptionFormat = ZenveNo.UI.Wrap.No;
            this.groupBoxComment.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxComment.Controls.Add(this.comment);
            resources.ApplyResources(this.groupBoxComment, "groupBoxComment");
            this.groupBoxComment.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBoxComment.Name = "groupBoxComment";
            this.groupBoxComment.PaintType = ZenveNo.UI.GroupBox.PaintTypes.TopLine;
            this.groupBoxComment.TabStop = false;
            // 
            // SettingsPause
            // 
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.groupBoxComment);
            this.Controls.Add(this.textBoxTestName);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.groupBoxImage);
            this.DoubleBuffered = true;
            this.Name = "SettingsPause";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.groupBoxImage.ResumeLayout(false);
            this.groupBoxComment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
