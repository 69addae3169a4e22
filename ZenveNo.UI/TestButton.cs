namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A button that starts a test; when Checkable, each click toggles it in and out, and it is
    /// drawn pressed while in.
    /// </summary>
    public class TestButton : Button
    {
        private bool checkable;
        private bool isChecked;

        public bool Checkable
        {
            get { return checkable; }
            set { checkable = value; if (!value) { isChecked = false; } Invalidate(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (checkable)
            {
                isChecked = !isChecked;
                Invalidate();
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (isChecked)
            {
                using (Brush brush = new SolidBrush(Color.FromArgb(70, Color.Black)))
                {
                    pevent.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }
    }
}
