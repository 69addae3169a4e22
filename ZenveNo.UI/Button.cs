namespace ZenveNo.UI
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A button whose image is drawn with one colour made transparent.
    /// </summary>
    public class Button : System.Windows.Forms.Button
    {
        private Color imageTransparentColor = Color.Empty;
        private Image preparedImage;

        public Button()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>Colour of the image that is drawn transparent; Color.Empty keeps the image as it is.</summary>
        public Color ImageTransparentColor
        {
            get { return imageTransparentColor; }
            set { imageTransparentColor = value; preparedImage = null; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            PrepareImage();
            base.OnPaint(pevent);
        }

        /// <summary>
        /// Swaps the image for a copy with the transparent colour cleared, once per image set.
        /// </summary>
        private void PrepareImage()
        {
            if (imageTransparentColor.IsEmpty || Image == null || Image == preparedImage || !(Image is Bitmap))
            {
                return;
            }
            Bitmap copy = new Bitmap(Image);
            copy.MakeTransparent(imageTransparentColor);
            preparedImage = copy;
            Image = copy;
        }
    }
}
