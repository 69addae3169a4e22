using System;
using System.Drawing;
using ZenveNo.UI;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    using System.Drawing.Text;

    /// <summary>
    /// This class represents a simple single, dumb cell of the table.
    /// </summary>
    public class ReflexTableCell : IReflexTableElement
    {
        /// <summary>
        /// Gets or sets the Text.
        /// </summary>
        /// <value>
        /// The Text.
        /// </value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>
        /// The font.
        /// </value>
        public Font Font { get; set; }

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        /// <value>
        /// The text color.
        /// </value>
        public Color TextColor { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public Point Position { get; set; }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>
        /// The size.
        /// </value>
        public Size Size { get; set; }

        /// <summary>
        /// Gets or sets the border color.
        /// </summary>
        /// <value>
        /// The border color.
        /// </value>
        public Color BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the border thickness.
        /// </summary>
        /// <value>
        /// The border thickness.
        /// </value>
        public int BorderThickness { get; set; }

        /// <summary>
        /// Draws the element onto the graphics object.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        public void DrawElement(Graphics graphics)
        {
            // Text and border share the same rectangle, so the border is drawn over the cell edge,
            // and text has no inset beyond the leading space added by the table.
            Rectangle rectangle = new Rectangle(this.Position, this.Size);
            Shapes.DrawText(graphics, rectangle, this.Text, this.Font, ContentAlignment.MiddleLeft, this.TextColor, HotkeyPrefix.None);
            // The pen and brush are created on every draw and are not disposed here.
            graphics.DrawRectangle(new Pen(new SolidBrush(this.BorderColor), this.BorderThickness), rectangle);
        }

        /// <summary>
        /// Measures the height of the element.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <returns>A Size object denoting the size of the element </returns>
        public int MeasureElementHeight(Graphics graphics)
        {
            // The width is passed so the measured height includes word wrapping at the cell width;
            // the rounding may cut a fraction of a pixel, which the callers' +6 padding absorbs.
            return Convert.ToInt32(graphics.MeasureString(this.Text, this.Font, this.Size.Width).Height);
        }
    }
}
