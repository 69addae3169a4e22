/*
 * Describes how one grid line is drawn, by colour, width and line style, and gives these
 * descriptions an ordering so they can be sorted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace ZenveNo.MelleFen
{
    public struct GridLineInfo : IComparable<GridLineInfo>
    {
        #region Data members
        public Color color;
        public float width;
        public LineStyle lineStyle;
        #endregion //Data members

        #region Constructors
        public GridLineInfo(Color newColor, float newWidth, LineStyle newLineStyle)
        {
            color = newColor;
            width = newWidth;
            lineStyle = newLineStyle;

        }
        #endregion //Constructors

        #region IComparable Members
        /// <summary>
        /// Orders by colour's ARGB value, then width, then line style, returning at the first field
        /// that differs; for example, equal colours with widths 1 and 2 give a negative result.
        /// </summary>
        public int CompareTo(GridLineInfo other)
        {
            if (color != other.color)
                return color.ToArgb().CompareTo(other.color.ToArgb());

            if (width != other.width)
                return width.CompareTo(other.width);

            if (lineStyle != other.lineStyle)
                return lineStyle.CompareTo(other.lineStyle);

            // All properties the same.
            return 0;
        }
        #endregion //IComparable Members

    }
}
