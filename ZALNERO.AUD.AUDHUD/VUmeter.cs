using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDHUD
{
    /// <summary>
    /// A level bar: Value between Min and Max fills the bar from the left, the part above
    /// ReferenceValue in red, and a line marks ReferenceValue.
    /// </summary>
    public class VUmeter : Control
    {
        private double min = -20;
        private double max = 3;
        private double referenceValue;
        private double value = -20;

        public VUmeter()
        {
            // Painting into a buffer in OnPaint alone keeps each Value change from flickering.
            // ResizeRedraw repaints the whole bar on resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public double Min
        {
            get { return min; }
            set { min = value; Invalidate(); }
        }

        public double Max
        {
            get { return max; }
            set { max = value; Invalidate(); }
        }

        public double ReferenceValue
        {
            get { return referenceValue; }
            set { referenceValue = value; Invalidate(); }
        }

        public double Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        private int XOf(double level)
        {
            // An empty or inverted range draws everything at the left edge and avoids dividing by
            // zero.
            if (max <= min)
                return 0;
            // Levels are clamped to the range. With Min -20, Max 3, a level of -8.5 and Width 101:
            // part 0.5, x 50.
            double part = (Math.Max(min, Math.Min(max, level)) - min) / (max - min);
            return (int)(part * (Width - 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int reference = XOf(referenceValue);
            int level = XOf(value);
            Color bar = Enabled ? Color.LimeGreen : SystemColors.ControlDark;
            // The green part ends at the lower of level and reference.
            using (var green = new SolidBrush(bar))
                e.Graphics.FillRectangle(green, 0, 0, Math.Min(level, reference), Height);
            // Red only shows for the part above the reference.
            if (level > reference)
                using (var red = new SolidBrush(Enabled ? Color.Red : SystemColors.ControlDark))
                    e.Graphics.FillRectangle(red, reference, 0, level - reference, Height);
            e.Graphics.DrawLine(SystemPens.ControlText, reference, 0, reference, Height);
            // Width - 1 and Height - 1 keep the border inside the control.
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }
}
