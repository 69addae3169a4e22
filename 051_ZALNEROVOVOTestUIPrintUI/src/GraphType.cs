/*
 * A fixed-size dialog where the user picks an ear side, an image count from 1 to 5, a header text
 * and three display options. Each public property pairs a backing field with a control: property
 * setters push values into the controls, and the controls' change handlers copy user edits back
 * into the fields. The caller sets properties before showing the dialog and reads them afterwards;
 * the OK button closes it with an OK result, and Cancel closes it with a Cancel result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.VOTestUIPrint.UI
{
    public class GraphType : ZenveNo.UI.GradientForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GraphType()
        {
            imageCount = 1;
            showImageInformation = true;
            showPenstroke = true;
            InitializeComponent();
            earSide = EarSide.Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateEarSideRadioButtons()
        {
            if (this.earSide == EarSide.Left)
            {
                this.leftEarRadioButton.Checked = true;
            }
            else if (this.earSide == EarSide.Right)
            {
                this.rightEarRadioButton.Checked = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateImageCount()
        {
            // An int converts to decimal implicitly, but NumericUpDown throws
            // ArgumentOutOfRangeException for values outside its Minimum and Maximum of 1 to 5.
            // For example, ImageCount = 7 fails here after the field has already been set to 7.
            this.imageCountNumericUpDown.Value = this.imageCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateImageInformationCheckBox()
        {
            this.imageInformationCheckBox.Checked = this.ShowImageInformation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphType));


            earSideGroupBox = new ZenveNo.UI.GroupBox();
            rightEarRadioButton = new ZenveNo.UI.RadioButton();
            leftEarRadioButton = new ZenveNo.UI.RadioButton();
            okButton = new ZenveNo.UI.Button();
            cancelButton = new ZenveNo.UI.Button();
            headerGroupBox = new ZenveNo.UI.GroupBox();
            headerLabel = new ZenveNo.UI.Label();
            headerTextBox = new System.Windows.Forms.TextBox();
            optionsGroupBox = new ZenveNo.UI.GroupBox();
            whiteBorderCheckBox = new ZenveNo.UI.CheckBox();
            penstrokeCheckBox = new ZenveNo.UI.CheckBox();
            imageInformationCheckBox = new ZenveNo.UI.CheckBox();
            imageCountNumericUpDown = new NumericUpDown();
            optionsLabel1 = new ZenveNo.UI.Label();
            optionsLabel2 = new ZenveNo.UI.Label();
            optionsLabel3 = new ZenveNo.UI.Label();
            optionsLabel4 = new ZenveNo.UI.Label();
            earSideGroupBox.SuspendLayout();
            headerGroupBox.SuspendLayout();
            optionsGroupBox.SuspendLayout();
            imageCountNumericUpDown.BeginInit();
            SuspendLayout();

            earSideGroupBox.CaptionFormat = ZenveNo.UI.Wrap.WholeWord;
            earSideGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            earSideGroupBox.Controls.Add(rightEarRadioButton);
            earSideGroupBox.Controls.Add(leftEarRadioButton);
            resources.ApplyResources(this.earSideGroupBox, "O6PBS1HePF");
            earSideGroupBox.MinimumSize = new System.Drawing.Size(0, 0);
            earSideGroupBox.Name = "O6PBS1HePF";
            earSideGroupBox.TabStop = false;

            resources.ApplyResources(this.rightEarRadioButton, "iNxBIrtA1J");
            rightEarRadioButton.ForeColor = System.Drawing.Color.White;
            rightEarRadioButton.Image = null;
            rightEarRadioButton.Name = "iNxBIrtA1J";
            rightEarRadioButton.TabStop = true;
            rightEarRadioButton.UseVisualStyleBackColor = true;
            rightEarRadioButton.CheckedChanged += new System.EventHandler(this.EarSideRadioButton_CheckedChanged);

            resources.ApplyResources(this.leftEarRadioButton, "S7RBrAIYgH");
            leftEarRadioButton.Checked = true;
            leftEarRadioButton.ForeColor = System.Drawing.Color.White;
            leftEarRadioButton.Image = null;
            leftEarRadioButton.Name = "S7RBrAIYgH";
            leftEarRadioButton.TabStop = true;
            leftEarRadioButton.UseVisualStyleBackColor = true;
            leftEarRadioButton.CheckedChanged += new System.EventHandler(this.EarSideRadioButton_CheckedChanged);

            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.okButton, "xosByYWw2q");
            okButton.Name = "xosByYWw2q";
            okButton.Click += new System.EventHandler(this.OkButton_Click);

            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.cancelButton, "NyiBfhYyGt");
            cancelButton.Name = "NyiBfhYyGt";

            headerGroupBox.CaptionFormat = ZenveNo.UI.Wrap.WholeWord;
            headerGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            headerGroupBox.Controls.Add(headerLabel);
            headerGroupBox.Controls.Add(headerTextBox);
            resources.ApplyResources(this.headerGroupBox, "gaxBl4ImPx");
            headerGroupBox.MinimumSize = new System.Drawing.Size(0, 0);
            headerGroupBox.Name = "gaxBl4ImPx";
            headerGroupBox.TabStop = false;

            resources.ApplyResources(this.headerLabel, "NnZBLaXIpE");
            headerLabel.Name = "NnZBLaXIpE";
            headerLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            resources.ApplyResources(this.headerTextBox, "qX0B8QunOb");
            headerTextBox.Name = "qX0B8QunOb";

            optionsGroupBox.CaptionFormat = ZenveNo.UI.Wrap.WholeWord;
            optionsGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            optionsGroupBox.Controls.Add(whiteBorderCheckBox);
            optionsGroupBox.Controls.Add(penstrokeCheckBox);
            optionsGroupBox.Controls.Add(imageInformationCheckBox);
            optionsGroupBox.Controls.Add(imageCountNumericUpDown);
            optionsGroupBox.Controls.Add(optionsLabel1);
            optionsGroupBox.Controls.Add(optionsLabel2);
            optionsGroupBox.Controls.Add(optionsLabel3);
            optionsGroupBox.Controls.Add(optionsLabel4);
            resources.ApplyResources(this.optionsGroupBox, "ABABjjtLY6");
            optionsGroupBox.MinimumSize = new System.Drawing.Size(0, 0);
            optionsGroupBox.Name = "ABABjjtLY6";
            optionsGroupBox.TabStop = false;

            resources.ApplyResources(this.whiteBorderCheckBox, "rdOBWyG8rq");
            whiteBorderCheckBox.ForeColor = System.Drawing.Color.White;
            whiteBorderCheckBox.Image = null;
            whiteBorderCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            whiteBorderCheckBox.Name = "rdOBWyG8rq";
            whiteBorderCheckBox.UseVisualStyleBackColor = true;
            whiteBorderCheckBox.CheckedChanged += new System.EventHandler(this.WhiteBorderCheckBox_CheckedChanged);

            resources.ApplyResources(this.penstrokeCheckBox, "AWcBgqGKPD");
            penstrokeCheckBox.Checked = true;
            penstrokeCheckBox.ForeColor = System.Drawing.Color.White;
            penstrokeCheckBox.Image = null;
            penstrokeCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            penstrokeCheckBox.Name = "AWcBgqGKPD";
            penstrokeCheckBox.UseVisualStyleBackColor = true;
            penstrokeCheckBox.CheckedChanged += new System.EventHandler(this.PenstrokeCheckBox_CheckedChanged);

            resources.ApplyResources(this.imageInformationCheckBox, "giHBq43dCY");
            imageInformationCheckBox.Checked = true;
            imageInformationCheckBox.ForeColor = System.Drawing.Color.White;
            imageInformationCheckBox.Image = null;
            imageInformationCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            imageInformationCheckBox.Name = "giHBq43dCY";
            imageInformationCheckBox.UseVisualStyleBackColor = true;
            imageInformationCheckBox.CheckedChanged += new System.EventHandler(this.ImageInformationCheckBox_CheckedChanged);

            resources.ApplyResources(this.imageCountNumericUpDown, "rHoB44bvCO");
            imageCountNumericUpDown.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            imageCountNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            imageCountNumericUpDown.Name = "rHoB44bvCO";
            imageCountNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            imageCountNumericUpDown.ValueChanged += new System.EventHandler(this.ImageCountNumericUpDown_ValueChanged);

            resources.ApplyResources(this.optionsLabel1, "IRgBX3AVMj");
            optionsLabel1.Name = "IRgBX3AVMj";
            optionsLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            resources.ApplyResources(this.optionsLabel2, "NvEBhgODiF");
            optionsLabel2.Name = "NvEBhgODiF";
            optionsLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            resources.ApplyResources(this.optionsLabel3, "kaMBAsNAEN");
            optionsLabel3.Name = "kaMBAsNAEN";
            optionsLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            resources.ApplyResources(this.optionsLabel4, "BMOBG0Vfnh");
            optionsLabel4.Name = "BMOBG0Vfnh";
            optionsLabel4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            this.AcceptButton = okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = cancelButton;
            Controls.Add(headerGroupBox);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            Controls.Add(optionsGroupBox);
            Controls.Add(earSideGroupBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GraphType";
            ShowIcon = false;
            this.earSideGroupBox.ResumeLayout(false);
            this.earSideGroupBox.PerformLayout();
            this.headerGroupBox.ResumeLayout(false);
            this.headerGroupBox.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();

            this.imageCountNumericUpDown.EndInit();
            this.ResumeLayout(false);
        }
        private ZenveNo.GeneralSuiteAndModuleInterface.EarSide earSide;

        private int imageCount;

        private bool showImageInformation;

        private bool showPenstroke;

        private bool useWhiteBorderColor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object g, EventArgs o)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EarSideRadioButton_CheckedChanged(object g, EventArgs o)
        {
            if (this.leftEarRadioButton.Checked)
            {
                this.earSide = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left;
            }
            else if (this.rightEarRadioButton.Checked)
            {
                this.earSide = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right;
            }
            else
            {
                this.earSide = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Both;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageCountNumericUpDown_ValueChanged(object g, EventArgs o)
        {
            // The control's 1 to 5 range keeps this cast within int.
            this.imageCount = (int)this.imageCountNumericUpDown.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImageInformationCheckBox_CheckedChanged(object g, EventArgs o)
        {
            // This goes through the property setter, so it writes the checkbox back. Because the
            // value is unchanged, no second CheckedChanged event fires and the loop stops.
            this.ShowImageInformation = this.imageInformationCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WhiteBorderCheckBox_CheckedChanged(object g, EventArgs o)
        {
            // This handler writes the field directly, unlike the other checkbox handlers, which go
            // through their property setters.
            this.useWhiteBorderColor = this.whiteBorderCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PenstrokeCheckBox_CheckedChanged(object g, EventArgs o)
        {
            // The same round trip as the image-information handler: the setter assigns an
            // unchanged Checked value, so the events stop after one pass.
            this.ShowPenstroke = this.penstrokeCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The child controls are disposed by the base form through its Controls collection.
            // Only the components container is handled here, and only on an explicit dispose, not
            // on finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        public bool ShowPenstroke
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return showPenstroke;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                showPenstroke = value;
                // Assigning the checkbox after the field means the CheckedChanged handler, which
                // calls this setter again, sees the field already equal and ends the cycle.
                penstrokeCheckBox.Checked = this.ShowPenstroke;
            }

        }

        public string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                // A disabled header box counts as no header. The getter returns an empty string
                // even if text was typed or set earlier.
                if (!(this.headerTextBox.Enabled))
                {
                    return string.Empty;
                }
                return this.headerTextBox.Text;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                headerTextBox.Text = value;

            }
        }

        public ZenveNo.GeneralSuiteAndModuleInterface.EarSide EarSide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return earSide;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                earSide = value;
                // For Both, the field changes but the radio buttons do not.
                UpdateEarSideRadioButtons();
            }
        }

        public int ImageCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return imageCount;

            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                imageCount = value;
                UpdateImageCount();
            }
        }

        public bool ShowImageInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return showImageInformation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                showImageInformation = value;
                UpdateImageInformationCheckBox();
            }
        }

        public bool UseWhiteborderColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                return useWhiteBorderColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                // Setting Checked first raises the checkbox handler, which stores the same value.
                // The next line repeats the assignment, so the field is correct even when the box
                // was already in that state and no event fired.
                this.whiteBorderCheckBox.Checked = value;
                this.useWhiteBorderColor = value;
            }
        }

        private IContainer components = null;

        private global::ZenveNo.UI.GroupBox earSideGroupBox;

        private global::ZenveNo.UI.RadioButton rightEarRadioButton;

        private global::ZenveNo.UI.RadioButton leftEarRadioButton;

        private global::ZenveNo.UI.Button okButton;

        private global::ZenveNo.UI.Button cancelButton;

        private global::ZenveNo.UI.GroupBox headerGroupBox;

        private global::ZenveNo.UI.Label headerLabel;

        private global::System.Windows.Forms.TextBox headerTextBox;

        private global::ZenveNo.UI.GroupBox optionsGroupBox;

        private global::System.Windows.Forms.NumericUpDown imageCountNumericUpDown;

        private global::ZenveNo.UI.Label optionsLabel4;

        private global::ZenveNo.UI.CheckBox imageInformationCheckBox;

        private global::ZenveNo.UI.Label optionsLabel3;

        private global::ZenveNo.UI.Label optionsLabel1;

        private global::ZenveNo.UI.CheckBox whiteBorderCheckBox;

        private global::ZenveNo.UI.CheckBox penstrokeCheckBox;

        private global::ZenveNo.UI.Label optionsLabel2;
    }
}
