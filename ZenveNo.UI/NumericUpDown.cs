namespace ZenveNo.UI
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// An up-down box for whole numbers. Value is an int kept within Minimum..Maximum (a value
    /// outside is clamped, not refused); SmallChange is the step of the arrows; IsOff shows the
    /// box as switched off (an "Off" text) while keeping its value.
    /// </summary>
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        private bool isOff;
        private Color seeThroughBackColor = Color.Empty;

        public NumericUpDown()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// A see-through colour (such as Transparent) is kept for the box around the edit field,
        /// whose inner text box cannot take it; an opaque colour goes to both.
        /// </summary>
        public override Color BackColor
        {
            get { return seeThroughBackColor.IsEmpty ? base.BackColor : seeThroughBackColor; }
            set
            {
                if (!value.IsEmpty && value.A < 255)
                {
                    seeThroughBackColor = value;
                    Invalidate();
                    return;
                }
                seeThroughBackColor = Color.Empty;
                base.BackColor = value;
            }
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int SmallChange
        {
            get { return (int)Increment; }
            set { Increment = value; }
        }

        public bool IsOff
        {
            get { return isOff; }
            set { isOff = value; UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            if (isOff)
            {
                Text = "Off";
                return;
            }
            base.UpdateEditText();
        }
    }
}
