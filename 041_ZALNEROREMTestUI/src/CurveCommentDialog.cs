/*
 * Lets a user edit the CurveComment of a TestData object in a fixed, topmost dialog. The data
 * constructor copies the comment into the text box, and the OK button writes the text back and
 * sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;

namespace ZALNERO.REM.TestUI
{
    public class CurveCommentDialog : ZenveNo.UI.GradientForm
    {
        /// <summary>
        /// Kept from the constructor so ok_Click writes back to the same object; it stays null when
        /// the parameterless constructor is used.
        /// </summary>
        ZALNERO.REM.TestData.TestData testData;

        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.Button okButton;
        internal ZenveNo.UI.TextBox commentTextBox;

        public CurveCommentDialog()
        {
            // The data constructor chains here first, so commentTextBox exists before its Text is
            // assigned.
            InitializeComponent();
        }

        /// <summary>
        /// A null data leaves the text box empty and makes OK close the dialog without saving.
        /// </summary>
        public CurveCommentDialog(ZALNERO.REM.TestData.TestData data)
            : this()
        {
            testData = data;

            if (data == null)
                return;

            commentTextBox.Text = data.CurveComment;
        }


        private void ok_Click(object sender, EventArgs e)
        {
            // Without data there is nothing to save, so the dialog closes with Cancel;
            // ControlBox is false, so there is no other close button.
            if (testData == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            testData.CurveComment = commentTextBox.Text;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveCommentDialog));
            this.okButton = new ZenveNo.UI.Button();
            this.commentTextBox = new ZenveNo.UI.TextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.ok_Click);
            // 
            // commentTextBox
            // 
            this.commentTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.commentTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.commentTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // CurveCommentDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CurveCommentDialog";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
