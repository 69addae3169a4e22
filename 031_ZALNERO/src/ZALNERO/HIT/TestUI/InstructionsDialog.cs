#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.HITCommon.Properties;
using ZALNERO.HIT.HITCommon;
using System.Runtime.CompilerServices;

#endregion

#region [Documentation Tags]
/// <summary>
/// <para>This class provides a custom dialog from Windows standard forms to display brief instruction or
/// placement of the earphone.</para>
/// </summary>
/// <remarks>It contains methods to display the dialog depending upon the various form parameters
/// provided by the user</remarks>
#endregion

namespace ZALNERO.HIT.TestUI
{
	/// <summary>
	/// Modal dialog that shows a text and a picture and closes with OK.
	/// </summary>
	public class InstructionsDialog: ZenveNo.UI.GradientForm
	{

        #region vars
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picture;
        private ZenveNo.UI.Button okButton;
        private ZenveNo.UI.RichTextBox textBlock;
        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstructionsDialog(TestSetupPause setup)
		{
            InitializeComponent();
            // Building has been finished.

            PrepareAndLoadPause(setup);

			// Give the OK button the initial focus so that the user can simply hit enter
			//   to clear the dialog box when finished.
			this.okButton.Focus();
            // make sure the center parent option is enabled
            this.StartPosition = FormStartPosition.Manual;
            // The position is set after the content is loaded; CenterParent only takes effect when
            // the dialog is shown with ShowDialog and an owner.
            this.StartPosition = FormStartPosition.CenterParent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstructionsDialog(string testname, HITTestTypes type,  EarSide side)
        {
            InitializeComponent();
            // Building has been finished.

            this.Text = testname;
            PrepareAndLoadInstructions(type, side);

			// Give the OK button the initial focus so that the user can simply hit enter
			//   to clear the dialog box when finished.
			this.okButton.Focus();
            // make sure the center parent option is enabled
            this.StartPosition = FormStartPosition.Manual;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstructionsDialog(string text, Image media)
        {
            InitializeComponent();
            // Building has been finished.

            PrepareAndLoadInstructions(text, media);

            // Give the OK button the initial focus so that the user can simply hit enter
            //   to clear the dialog box when finished.
            this.okButton.Focus();
            // make sure the center parent option is enabled
            this.StartPosition = FormStartPosition.Manual;
            this.StartPosition = FormStartPosition.CenterParent;
        }
        #endregion

        #region Helper methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareAndLoadInstructions(ZALNERO.HIT.HITCommon.HITTestTypes type, ZenveNo.GeneralSuiteAndModuleInterface.EarSide side)
        {
            // Any side other than Left, including values that are neither left nor right, gets the
            // right-ear text and picture.
            if (side == EarSide.Left)
            {

                this.textBlock.Text = TestIntructions.textSetHearingAidLeft;
                picture.Image = TestIntructionsBitmap.HearingAidPlacementLeft;
            }
            else
            {
                this.textBlock.Text = TestIntructions.textSetHearingAidRight;
                picture.Image = TestIntructionsBitmap.HearingAidPlacementRight;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareAndLoadInstructions(string text, Image media)
        {   
            // Null media or null text leaves the matching designer value unchanged, so each part
            // can be replaced on its own.
            if (media != null)
            {
                picture.Image = media;
            }
            if (text != null)
            {
                // The text may hold the two characters backslash and n instead of a real line
                // break; they are turned into Environment.NewLine, so "a\nb" shows as two lines.
                this.textBlock.Text = text.Replace(@"\n", System.Environment.NewLine);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrepareAndLoadPause(TestSetupPause setup)
        {
            // A null or empty path leaves the designer picture in place; any other path is loaded
            // with Image.FromFile, which throws if the file is missing or not an image.
            if (setup.MediaPath != null && setup.MediaPath.Length > 0)
            {
                Image image = Image.FromFile(setup.MediaPath);
                picture.Image = image;
            }
            // A null comment keeps the designer text; an empty comment clears it.
            if (setup.Comment != null)
            {
                this.textBlock.Text = setup.Comment.Replace(@"\n", System.Environment.NewLine);
            }
        }
        #endregion

        #region Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Escape, Enter and Space all act as OK; the key is still passed to the base
            // afterwards, so it is not reported as handled here.
            if (keyData == Keys.Escape || keyData == Keys.Return || keyData == Keys.Space)
            {
                //simulate okbutton click
                okButton.PerformClick();
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OkButton_Click(object sender, EventArgs e)
        {
            // okButton already has DialogResult OK, so this assignment and Close only repeat what
            // a modal dialog does by itself.
            DialogResult = DialogResult.OK;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only components from the designer container are released here; the controls are
            // disposed by the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstructionsDialog));
            this.textBlock = new ZenveNo.UI.RichTextBox();
            this.okButton = new ZenveNo.UI.Button();
            this.picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // textBlock
            // 
            resources.ApplyResources(this.textBlock, "textBlock");
            this.textBlock.Name = "textBlock";
            this.textBlock.ReadOnly = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // picture
            // 
            this.picture.BackColor = System.Drawing.Color.White;
            this.picture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.picture, "picture");
            this.picture.Name = "picture";
            this.picture.TabStop = false;
            // 
            // InstructionsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.textBlock);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstructionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }   
}
