namespace ZenveNo.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A slider with the value range of a scroll bar (Minimum, Maximum, SmallChange, LargeChange)
    /// drawn as a track and a thumb. It is horizontal, or vertical with PaintType Vertical;
    /// with Snap set the value moves in whole SmallChange steps from Minimum.
    /// </summary>
    [DefaultEvent("Scroll")]
    public class Slider : Control
    {
        /// <summary>Vertical lays the slider upright; the other looks draw the same flat track.</summary>
        public enum PaintTypes
        {
            Flat,
            Custom,
            Custom3,
            Themed,
            Theme1,
            Dark,
            LightRed,
            Excel2007,
            FillWhole,
            Gdi,
            Gradient,
            NoGradient,
            TickGTLLine,
            ToolStrip,
            Type3Dots,
            Vertical
        }

        private const int ThumbSize = 10;
        private const int TrackThickness = 4;

        private PaintTypes paintType = PaintTypes.Flat;
        private int minimum;
        private int maximum = 100;
        private int value;
        private int smallChange = 1;
        private int largeChange = 10;
        private bool snap;
        private bool dragging;

        public event ScrollEventHandler Scroll;
        public event EventHandler ValueChanged;

        public Slider()
        {
            // Selectable lets the slider take focus and arrow keys. ResizeRedraw is needed because
            // the thumb's position depends on the size.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);
        }

        [DefaultValue(PaintTypes.Flat)]
        public PaintTypes PaintType
        {
            get { return paintType; }
            set { paintType = value; Invalidate(); }
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                // Minimum <= Maximum always holds: a Minimum above Maximum drags Maximum up with
                // it.
                if (maximum < minimum) maximum = minimum;
                // This goes through the Value setter, so the clamp and ValueChanged apply.
                if (this.value < minimum) Value = minimum;
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                // Mirrors Minimum: a Maximum below Minimum pulls Minimum down with it.
                if (minimum > maximum) minimum = maximum;
                if (this.value > maximum) Value = maximum;
                Invalidate();
            }
        }

        /// <summary>The value, kept within Minimum..Maximum.</summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                // ValueChanged is raised only when the clamped value differs, so setting the
                // current value, or one that clamps to it, raises nothing.
                int newValue = Math.Max(minimum, Math.Min(maximum, value));
                if (newValue != this.value)
                {
                    this.value = newValue;
                    Invalidate();
                    OnValueChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(1)]
        public int SmallChange
        {
            get { return smallChange; }
            // Negative steps become 0. With 0, Snap does nothing and the arrow keys no longer move
            // the value.
            set { smallChange = Math.Max(0, value); }
        }

        [DefaultValue(10)]
        public int LargeChange
        {
            get { return largeChange; }
            set { largeChange = Math.Max(0, value); }
        }

        /// <summary>Moves by the mouse land on whole SmallChange steps from Minimum.</summary>
        [DefaultValue(false)]
        public bool Snap
        {
            get { return snap; }
            set { snap = value; }
        }

        private bool IsVertical
        {
            get { return paintType == PaintTypes.Vertical; }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            if (Scroll != null)
            {
                Scroll(this, e);
            }
        }

        /// <summary>Sets the value as a user move and raises Scroll with the old and new value.</summary>
        private void MoveTo(int newValue, ScrollEventType type)
        {
            newValue = Math.Max(minimum, Math.Min(maximum, newValue));
            // A step of 0 would divide by zero, so Snap is skipped then.
            if (snap && smallChange > 0)
            {
                // Rounds to the nearest step from Minimum. Minimum 0, step 5: 12 gives 10 and 13
                // gives 15. Halves round to even: step 10 turns 25 into 20 and 35 into 40.
                newValue = minimum + (int)Math.Round((newValue - minimum) / (double)smallChange) * smallChange;
                // A rounded step past Maximum is pulled back, so Maximum can be reached off-step.
                // Maximum 13, step 5: 13 rounds to 15 and ends at 13.
                newValue = Math.Max(minimum, Math.Min(maximum, newValue));
            }
            int oldValue = value;
            ScrollEventArgs args = new ScrollEventArgs(type, oldValue, newValue,
                IsVertical ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll);
            // Scroll is raised before Value changes, so handlers still see the old Value and may
            // alter args.NewValue. It is raised even when nothing moves.
            OnScroll(args);
            // Whatever a handler left in NewValue is clamped again by the setter.
            Value = args.NewValue;
        }

        private int TrackLength
        {
            // The thumb's centre travels the length less one thumb. The value is at least 1, so a
            // control narrower than the thumb does not divide by zero.
            get { return Math.Max(1, (IsVertical ? Height : Width) - ThumbSize); }
        }

        private int ValueFromPoint(Point p)
        {
            int range = maximum - minimum;
            // Measured from the thumb's centre at the low end. Vertical counts up from the bottom,
            // so the bottom is Minimum.
            int pos = IsVertical ? (Height - ThumbSize / 2 - p.Y) : (p.X - ThumbSize / 2);
            // Range 0..100 on a width of 110 gives a track length of 100, and x = 55 gives pos 50
            // and value 50. Points past either end clamp to the ends.
            return minimum + (int)Math.Round(range * Math.Max(0, Math.Min(TrackLength, pos)) / (double)TrackLength);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && Enabled)
            {
                // Takes focus so the arrow keys that follow reach this slider.
                Focus();
                dragging = true;
                // A click jumps the thumb to the pointer before any drag.
                MoveTo(ValueFromPoint(e.Location), ScrollEventType.ThumbTrack);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                MoveTo(ValueFromPoint(e.Location), ScrollEventType.ThumbTrack);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                // Cleared first so the EndScroll below cannot restart a drag.
                dragging = false;
                // Ends the drag with an EndScroll Scroll event at the current value, which Snap
                // rounds again.
                MoveTo(value, ScrollEventType.EndScroll);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, the arrow keys would move focus to the next control instead of
            // reaching OnKeyDown.
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left:
                // Down decreases, matching the vertical layout where the bottom is Minimum.
                case Keys.Down:
                    MoveTo(value - smallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.Right:
                case Keys.Up:
                    MoveTo(value + smallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.PageDown:
                    MoveTo(value - largeChange, ScrollEventType.LargeDecrement);
                    break;
                case Keys.PageUp:
                    MoveTo(value + largeChange, ScrollEventType.LargeIncrement);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // At least 1, so an empty range paints the thumb at the start instead of dividing by
            // zero.
            int range = Math.Max(1, maximum - minimum);
            // The product is taken in long so wide ranges cannot overflow int. Value 50 of 0..100
            // on a track length of 100 gives offset 50.
            int offset = (int)((long)(value - minimum) * TrackLength / range);
            // A disabled slider draws its track and thumb in GrayText.
            Color trackColor = Enabled ? ForeColor : SystemColors.GrayText;

            Rectangle track;
            Rectangle thumb;
            if (IsVertical)
            {
                track = new Rectangle((Width - TrackThickness) / 2, ThumbSize / 2, TrackThickness, Height - ThumbSize);
                // The thumb is placed from the bottom up, the same way ValueFromPoint reads the
                // pointer.
                thumb = new Rectangle(0, Height - ThumbSize - offset, Width - 1, ThumbSize);
            }
            else
            {
                track = new Rectangle(ThumbSize / 2, (Height - TrackThickness) / 2, Width - ThumbSize, TrackThickness);
                thumb = new Rectangle(offset, 0, ThumbSize, Height - 1);
            }

            // Alpha 120 of 255 keeps the track translucent, lighter than the solid thumb.
            using (Brush trackBrush = new SolidBrush(Color.FromArgb(120, trackColor)))
            {
                g.FillRectangle(trackBrush, track);
            }
            using (GraphicsPath path = Shapes.GetRectanglePath(thumb, Corners.All, 3))
            using (Brush thumbBrush = new SolidBrush(trackColor))
            {
                g.FillPath(thumbBrush, path);
            }
            if (Focused)
            {
                ControlPaint.DrawFocusRectangle(g, ClientRectangle);
            }
        }
    }
}
