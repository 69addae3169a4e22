/*
 * A user control that holds a single PictureBox, which is exposed through Field so callers can set
 * or change its image. The picture box draws its image centered and unscaled, is at least 120
 * pixels tall and at most 200 by 121, and the control grows or shrinks to fit it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    public class ImageField : UserControl
    {

        #region Class Field

        private IContainer components = null;
        private PictureBox pictureBox1;

        /// <summary>
        /// Returns the live inner control, not a copy, so changes made through it show up at once.
        /// </summary>
        public PictureBox Field
        {
            get
            {
                return pictureBox1;
            }
        }

        #endregion

        #region Class Constructor
        public ImageField()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, because pictureBox1 exists only after
        /// InitializeComponent has run.
        /// </summary>
        public ImageField(Image image) : this()
        {
            pictureBox1.Image = image;
        }
        #endregion

        #region Inherited Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed. 
        /// Otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.MaximumSize = new Size(200, 121);
            this.pictureBox1.MinimumSize = new Size(0, 120);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 120);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ImageField
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pictureBox1);
            this.Margin = new Padding(0);
            this.Name = "ImageField";
            this.Size = new Size(100, 120);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
