namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A spinning wheel of spokes that turns while Active; with ShowText the control's text is
    /// drawn in the middle.
    /// </summary>
    public class ProgressIndicator : Control
    {
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and can call Invalidate
        /// directly.
        /// </summary>
        private readonly Timer timer;
        private bool active;
        private int innerCircleRadius = 8;
        private int outerCircleRadius = 10;
        private int numberSpoke = 12;
        private bool showText;
        private int position;

        public ProgressIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            timer = new Timer();
            timer.Interval = 100;
            timer.Tick += OnTimerTick;
        }

        /// <summary>Whether the wheel turns.</summary>
        public bool Active
        {
            get { return active; }
            set
            {
                active = value;
                // The timer runs only while the wheel is active. An idle wheel draws every spoke
                // at alpha 60.
                timer.Enabled = value;
                Invalidate();
            }
        }

        public int InnerCircleRadius
        {
            get { return innerCircleRadius; }
            set { innerCircleRadius = value; Invalidate(); }
        }

        public int OuterCircleRadius
        {
            get { return outerCircleRadius; }
            set { outerCircleRadius = value; Invalidate(); }
        }

        public int NumberSpoke
        {
            get { return numberSpoke; }
            // The value is at least 1 because the tick and the paint divide by it.
            set { numberSpoke = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>Milliseconds between two steps of the wheel.</summary>
        public int RotationSpeed
        {
            get { return timer.Interval; }
            // Timer.Interval rejects values below 1.
            set { timer.Interval = Math.Max(1, value); }
        }

        public bool ShowText
        {
            get { return showText; }
            set { showText = value; Invalidate(); }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // position cycles through 0..numberSpoke-1 and marks the brightest spoke.
            position = (position + 1) % numberSpoke;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centre = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < numberSpoke; i++)
            {
                double angle = 2 * Math.PI * i / numberSpoke;
                // Age is 0 for the spoke at position and grows for the spokes behind it. With 12
                // spokes, age 0 gives alpha 255 and age 11 gives 255 - 2200/12 = 72, using integer
                // division.
                int age = (position - i + numberSpoke) % numberSpoke;
                int alpha = active ? 255 - age * 200 / numberSpoke : 60;
                using (Pen pen = new Pen(Color.FromArgb(alpha, ForeColor), 2F))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    g.DrawLine(pen,
                        centre.X + (float)(innerCircleRadius * Math.Cos(angle)), centre.Y + (float)(innerCircleRadius * Math.Sin(angle)),
                        centre.X + (float)(outerCircleRadius * Math.Cos(angle)), centre.Y + (float)(outerCircleRadius * Math.Sin(angle)));
                }
            }
            if (showText && !string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
