namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A level meter from Min to Max with a mark at ReferenceValue: one bar for Value, or one bar
    /// per channel (ValueLeft, ValueRight) as ShowChannels chooses.
    /// </summary>
    public class VolumeIndicator : Control
    {
        /// <summary>
        /// ShowChannels with neither flag set (0) shows a single bar for Value.
        /// </summary>
        [Flags]
        public enum Channels
        {
            Left = 1,
            Right = 2,
            Both = Left | Right
        }

        private double min;
        private double max = 100;
        private double referenceValue;
        private double value;
        private double valueLeft;
        private double valueRight;
        private Channels showChannels = Channels.Both;

        public VolumeIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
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

        public double ValueLeft
        {
            get { return valueLeft; }
            set { valueLeft = value; Invalidate(); }
        }

        public double ValueRight
        {
            get { return valueRight; }
            set { valueRight = value; Invalidate(); }
        }

        public Channels ShowChannels
        {
            get { return showChannels; }
            set { showChannels = value; Invalidate(); }
        }

        /// <summary>Width in pixels that v fills of a bar width wide, v kept within Min..Max.</summary>
        private int Fill(double v, int width)
        {
            // An empty or inverted range fills nothing instead of dividing by zero or filling a
            // negative width.
            if (max <= min)
            {
                return 0;
            }
            // Min 0, Max 100, v 25 and width 200 give part 0.25 and 50 pixels. Values outside the
            // range fill nothing or the whole bar.
            double part = (Math.Max(min, Math.Min(max, v)) - min) / (max - min);
            return (int)(part * width);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // One pixel less, so the reference line at Max stays inside the control.
            int width = Width - 1;
            bool left = (showChannels & Channels.Left) != 0;
            bool right = (showChannels & Channels.Right) != 0;
            if (!left && !right)
            {
                PaintBar(g, new Rectangle(0, 0, width, Height - 1), value, Colors.GreenMedium);
            }
            else
            {
                int bars = (left ? 1 : 0) + (right ? 1 : 0);
                // With both channels each bar gets half the height. Each bar is one pixel shorter,
                // which leaves a gap between them.
                int barHeight = (Height - 1) / bars;
                int y = 0;
                if (left)
                {
                    PaintBar(g, new Rectangle(0, y, width, barHeight - 1), valueLeft, Colors.Blue);
                    y += barHeight;
                }
                if (right)
                {
                    PaintBar(g, new Rectangle(0, y, width, barHeight - 1), valueRight, Colors.Red);
                }
            }
            // The mark uses the same scale as the bars and is drawn after them, so it lies on top.
            int refX = Fill(referenceValue, width);
            using (Pen pen = new Pen(ForeColor, 2F))
            {
                g.DrawLine(pen, refX, 0, refX, Height);
            }
        }

        private void PaintBar(Graphics g, Rectangle bar, double v, Color color)
        {
            // The faint background (alpha 60) shows the unfilled rest of the bar.
            using (Brush back = new SolidBrush(Color.FromArgb(60, color)))
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(back, bar);
                g.FillRectangle(brush, bar.X, bar.Y, Fill(v, bar.Width), bar.Height);
            }
        }
    }
}
