/*
 * Dialog that collects a comment text, an ear side and an image count for printing. Each public
 * property setter stores its value in a field and pushes it to the matching control, and control
 * event handlers write user edits back into the same fields, so the fields and controls stay in
 * step in both directions. The constructor sets defaults before the controls exist, then builds
 * the controls. OK and Cancel close the dialog with their preset DialogResult, so callers read the
 * properties after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZenveNo.UI;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.VOTestUIPrint.UI
{
    /// <summary>
    /// Dialog for the print comments, the ear side and the number of images.
    /// </summary>
    public class CommentsProperties : GradientForm
    {
        #region Objects
        /// <summary>
        /// Side of the ear.
        /// </summary>
        private EarSide side;
        /// <summary>
        /// Backing value for ImageCount, kept equal to the spinner by UpdateCopyNumber and by the
        /// spinner's ValueChanged handler.
        /// </summary>
        private int copyNumber = 1;
        private bool showImageInformation;
        private bool useWhiteborderColor;
        /// <summary>
        /// Container for components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.GroupBox gbEarSide;
        private ZenveNo.UI.RadioButton rbLeft;
        private ZenveNo.UI.RadioButton rbRight;
        private ZenveNo.UI.Button btOK;
        private ZenveNo.UI.Button btCancel;
        private ZenveNo.UI.GroupBox gbComments;
        private ZenveNo.UI.Label lbHeader;
        private System.Windows.Forms.TextBox tbComments;
        private ZenveNo.UI.GroupBox gbImages;
        private System.Windows.Forms.NumericUpDown numericCopiesUpDown;
        private ZenveNo.UI.Label lbDistortion;
        private ZenveNo.UI.Label lbSize;
        private ZenveNo.UI.Label lbSigma;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the comments header.
        /// </summary>
        /// <value>The comments header.</value>
        public string Header
        {
            // A disabled text box yields an empty header while its text is kept, so re-enabling it
            // brings the old text back.
            get { return tbComments.Enabled ? tbComments.Text : string.Empty; }
            set { tbComments.Text = value; }
        }

        /// <summary>
        /// Gets or sets the ear side.
        /// </summary>
        /// <value>The ear side.</value>
        public EarSide EarSide
        {
            get { return side; }
            set 
            { 
                side = value;
                // Checking a radio button raises CheckedChanged, which reassigns side from the
                // buttons; for Right or Left this gives the same value. For Both no button is
                // changed, so the buttons keep their last state.
                UpdateEarSideSelection();
            }
        }

        public int ImageCount
        {
            get
            {
                return copyNumber;
            }
            set 
            { 
                copyNumber = value;
                // The spinner only accepts values from 1 to 5; assigning one outside that range
                // makes the Value assignment throw. Example: ImageCount = 3 sets the spinner to 3,
                // and its ValueChanged handler writes 3 back.
                UpdateCopyNumber();
            }
        }

        public bool ShowImageInformation
        {
            get { return showImageInformation; }
            set 
            { 
                showImageInformation = value;
                UpdateImageInformation();
            }
        }

        public bool UseWhiteborderColor
        {
            get { return useWhiteborderColor; }
            set 
            {
            }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommentsProperties"/> class.
        /// </summary>
        public CommentsProperties()
        {
            copyNumber = 1;
            showImageInformation = true;
            InitializeComponent();
            // Set on the field directly, after the controls are built, to match rbRight, which the
            // designer code checks by default.
            this.side = EarSide.Right;
        }

        private void UpdateCopyNumber()
        {
            numericCopiesUpDown.Value=this.copyNumber;
        }

        private void UpdateImageInformation()
        {

        }

        #endregion

        void UpdateEarSideSelection()
        {
            if (side == EarSide.Right)
                this.rbRight.Checked = true;
            else if (side == EarSide.Left)
                this.rbLeft.Checked = true;
        }
        #region Event handlers

        private void btOK_Click(object sender, EventArgs e)
        {
            // btOK carries DialogResult.OK, so closing here gives ShowDialog callers an OK result.
            this.Close();
        }

        private void rbEarSide_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, and it runs for the one being unchecked as
            // well as the one being checked. Reading both buttons gives the same result whichever
            // event comes first; Both applies only when neither is checked.
            if (rbRight.Checked)
                this.side = EarSide.Right;
            else if (rbLeft.Checked)
                this.side = EarSide.Left;
            else
                this.side = EarSide.Both;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericCopiesUpDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericCopiesUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fractional part of the decimal value.
            this.copyNumber = (int)numericCopiesUpDown.Value;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Layout and texts come from the form's resources through ApplyResources. This method
        /// limits the spinner to 1 to 5 with a start value of 1, and it wires the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALNERO.VO.VOTestUIPrint.UI.CommentsProperties));
            this.gbEarSide = new ZenveNo.UI.GroupBox();
            this.rbLeft = new ZenveNo.UI.RadioButton();
            this.rbRight = new ZenveNo.UI.RadioButton();
            this.btOK = new ZenveNo.UI.Button();
            this.btCancel = new ZenveNo.UI.Button();
            this.gbComments = new ZenveNo.UI.GroupBox();
            this.lbHeader = new ZenveNo.UI.Label();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.gbImages = new ZenveNo.UI.GroupBox();
            this.numericCopiesUpDown = new System.Windows.Forms.NumericUpDown();
            this.lbSize = new ZenveNo.UI.Label();
            this.lbDistortion = new ZenveNo.UI.Label();
            this.lbSigma = new ZenveNo.UI.Label();
            this.gbEarSide.SuspendLayout();
            this.gbComments.SuspendLayout();
            this.gbImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCopiesUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // gbEarSide
            // 
            this.gbEarSide.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.gbEarSide.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbEarSide.Controls.Add(this.rbLeft);
            this.gbEarSide.Controls.Add(this.rbRight);
            resources.ApplyResources(this.gbEarSide, "gbEarSide");
            this.gbEarSide.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbEarSide.Name = "gbEarSide";
            this.gbEarSide.TabStop = false;
            // 
            // rbLeft
            // 
            resources.ApplyResources(this.rbLeft, "rbLeft");
            this.rbLeft.ForeColor = System.Drawing.Color.White;
            this.rbLeft.Image = null;
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.TabStop = true;
            this.rbLeft.UseVisualStyleBackColor = true;
            this.rbLeft.CheckedChanged += new System.EventHandler(this.rbEarSide_CheckedChanged);
            // 
            // rbRight
            // 
            resources.ApplyResources(this.rbRight, "rbRight");
            this.rbRight.Checked = true;
            this.rbRight.ForeColor = System.Drawing.Color.White;
            this.rbRight.Image = null;
            this.rbRight.Name = "rbRight";
            this.rbRight.TabStop = true;
            this.rbRight.UseVisualStyleBackColor = true;
            this.rbRight.CheckedChanged += new System.EventHandler(this.rbEarSide_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.Name = "btOK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            // 
            // gbComments
            // 
            this.gbComments.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.gbComments.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbComments.Controls.Add(this.lbHeader);
            this.gbComments.Controls.Add(this.tbComments);
            resources.ApplyResources(this.gbComments, "gbComments");
            this.gbComments.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbComments.Name = "gbComments";
            this.gbComments.TabStop = false;
            // 
            // lbHeader
            // 
            resources.ApplyResources(this.lbHeader, "lbHeader");
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbComments
            // 
            resources.ApplyResources(this.tbComments, "tbComments");
            this.tbComments.Name = "tbComments";
            // 
            // gbImages
            // 
            this.gbImages.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.gbImages.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.gbImages.Controls.Add(this.numericCopiesUpDown);
            this.gbImages.Controls.Add(this.lbSize);
            this.gbImages.Controls.Add(this.lbSigma);
            this.gbImages.Controls.Add(this.lbDistortion);
            resources.ApplyResources(this.gbImages, "gbImages");
            this.gbImages.MinimumSize = new System.Drawing.Size(0, 0);
            this.gbImages.Name = "gbImages";
            this.gbImages.TabStop = false;
            // 
            // numericCopiesUpDown
            // 
            resources.ApplyResources(this.numericCopiesUpDown, "aR1VFIBFcx");
            this.numericCopiesUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            System.Windows.Forms.NumericUpDown minimumTarget = this.numericCopiesUpDown;
            int[] minimumBits = new int[4];
            minimumBits[0] = 1;
            minimumTarget.Minimum = new decimal(minimumBits);
            this.numericCopiesUpDown.Name = "aR1VFIBFcx";
            System.Windows.Forms.NumericUpDown valueTarget = this.numericCopiesUpDown;
            int[] valueBits = new int[4];
            valueBits[0] = 1;
            valueTarget.Value = new decimal(valueBits);
            this.numericCopiesUpDown.ValueChanged += new System.EventHandler(this.numericCopiesUpDown_ValueChanged);
            // 
            // lbSize
            // 
            resources.ApplyResources(this.lbSize, "lbSize");
            this.lbSize.Name = "lbSize";
            this.lbSize.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbDistortion
            // 
            resources.ApplyResources(this.lbDistortion, "lbDistortion");
            this.lbDistortion.Name = "lbDistortion";
            this.lbDistortion.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbSigma
            // 
            resources.ApplyResources(this.lbSigma, "lbSigma");
            this.lbSigma.Name = "lbSigma";
            this.lbSigma.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CommentsProperties
            // 
            this.AcceptButton = this.btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.gbComments);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbImages);
            this.Controls.Add(this.gbEarSide);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZALNERO.VO.VOTestUIPrint.UI.CommentsProperties";
            this.ShowIcon = false;
            this.gbEarSide.ResumeLayout(false);
            this.gbEarSide.PerformLayout();
            this.gbComments.ResumeLayout(false);
            this.gbComments.PerformLayout();
            this.gbImages.ResumeLayout(false);
            this.gbImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCopiesUpDown)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
