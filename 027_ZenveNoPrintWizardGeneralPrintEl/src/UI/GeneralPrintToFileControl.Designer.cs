namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    partial class GeneralPrintToFileControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralPrintToFileControl));
            this.PDFPrintGroupBox = new ZenveNo.UI.GroupBox();
            this.m_chkAutomaticallyOpenPDF = new ZenveNo.UI.CheckBox();
            this.PDFPrintLabel = new ZenveNo.UI.Label();
            this.PDFPrintButton = new ZenveNo.UI.Button();
            this.PDFPrintTextBox = new ZenveNo.UI.TextBox();
            this.PDFExtractChkBox = new ZenveNo.UI.CheckBox();
            this.m_folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.PDFPrintGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PDFPrintGroupBox
            // 
            this.PDFPrintGroupBox.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.PDFPrintGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PDFPrintGroupBox.Controls.Add(this.m_chkAutomaticallyOpenPDF);
            this.PDFPrintGroupBox.Controls.Add(this.PDFPrintLabel);
            this.PDFPrintGroupBox.Controls.Add(this.PDFPrintButton);
            this.PDFPrintGroupBox.Controls.Add(this.PDFPrintTextBox);
            this.PDFPrintGroupBox.Controls.Add(this.PDFExtractChkBox);
            resources.ApplyResources(this.PDFPrintGroupBox, "PDFPrintGroupBox");
            this.PDFPrintGroupBox.MakeRoomForImage = false;
            this.PDFPrintGroupBox.Name = "PDFPrintGroupBox";
            this.PDFPrintGroupBox.TabStop = false;
            // 
            // m_chkAutomaticallyOpenPDF
            // 
            resources.ApplyResources(this.m_chkAutomaticallyOpenPDF, "m_chkAutomaticallyOpenPDF");
            this.m_chkAutomaticallyOpenPDF.ForeColor = System.Drawing.Color.White;
            this.m_chkAutomaticallyOpenPDF.Name = "m_chkAutomaticallyOpenPDF";
            this.m_chkAutomaticallyOpenPDF.UseVisualStyleBackColor = false;
            // 
            // PDFPrintLabel
            // 
            resources.ApplyResources(this.PDFPrintLabel, "PDFPrintLabel");
            this.PDFPrintLabel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.PDFPrintLabel.BorderWidth = 1F;
            this.PDFPrintLabel.Name = "PDFPrintLabel";
            this.PDFPrintLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PDFPrintButton
            // 
            resources.ApplyResources(this.PDFPrintButton, "PDFPrintButton");
            this.PDFPrintButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.PDFPrintButton.Name = "PDFPrintButton";
            this.PDFPrintButton.Click += new System.EventHandler(this.PDFPrintButton_Click);
            // 
            // PDFPrintTextBox
            // 
            resources.ApplyResources(this.PDFPrintTextBox, "PDFPrintTextBox");
            this.PDFPrintTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.PDFPrintTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.PDFPrintTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.PDFPrintTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PDFPrintTextBox.Name = "PDFPrintTextBox";
            this.PDFPrintTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // PDFExtractChkBox
            // 
            resources.ApplyResources(this.PDFExtractChkBox, "PDFExtractChkBox");
            this.PDFExtractChkBox.ForeColor = System.Drawing.Color.White;
            this.PDFExtractChkBox.Name = "PDFExtractChkBox";
            this.PDFExtractChkBox.UseVisualStyleBackColor = false;
            // 
            // GeneralPrintToFileControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.PDFPrintGroupBox);
            this.Name = "GeneralPrintToFileControl";
            this.Load += new System.EventHandler(this.GeneralPrintToFileControl_Load);
            this.PDFPrintGroupBox.ResumeLayout(false);
            this.PDFPrintGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private global::ZenveNo.UI.TextBox PDFPrintTextBox;
        private global::ZenveNo.UI.GroupBox PDFPrintGroupBox;
        private global::ZenveNo.UI.CheckBox PDFExtractChkBox;
        private global::ZenveNo.UI.Label PDFPrintLabel;
        private global::ZenveNo.UI.Button PDFPrintButton;
        private global::System.Windows.Forms.FolderBrowserDialog m_folderBrowserDialog;
        private global::ZenveNo.UI.CheckBox m_chkAutomaticallyOpenPDF;
    }
}
