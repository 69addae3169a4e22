namespace ZALNERO.HIT.TestUI
{
    public partial class CurveCommentDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveCommentDialog));
            this.m_okButton = new ZenveNo.UI.Button();
            this.CommentTextBox = new ZenveNo.UI.TextBox();
            this.SuspendLayout();
            // 
            // m_okButton
            // 
            this.m_okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.m_okButton, "m_okButton");
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // m_textBox
            // 
            this.CommentTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.CommentTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.CommentTextBox, "m_textBox");
            this.CommentTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CommentTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CommentTextBox.Name = "m_textBox";
            this.CommentTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // CurveCommentDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.CommentTextBox);
            this.Controls.Add(this.m_okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CurveCommentDialog";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private ZenveNo.UI.Button m_okButton;
        internal ZenveNo.UI.TextBox CommentTextBox;
    }
}
