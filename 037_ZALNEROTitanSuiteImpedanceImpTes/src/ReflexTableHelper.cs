using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// Lays out the reflex table's columns: the table width is shared among the columns in
    /// proportion to the widths of their header texts.
    /// </summary>
    public class ReflexTableHelper
    {
        private readonly Graphics graphics;
        private readonly int columnCount;
        private readonly List<string> headers;
        private readonly Font headerFont;

        public ReflexTableHelper(Graphics graphics, int columnCount, List<string> headers, Font headerFont)
        {
            this.graphics = graphics;
            this.columnCount = columnCount;
            this.headers = headers;
            this.headerFont = headerFont;
        }

        /// <summary>
        /// The size of each column's cells: widths adding up to the table width, heights the
        /// table height. Columns without a header text get an equal share.
        /// </summary>
        public List<Size> CalculateCellSizes(Size tableSize)
        {
            var textWidths = new List<float>();
            for (int i = 0; i < this.columnCount; i++)
            {
                float width = i < this.headers.Count ? this.graphics.MeasureString(this.headers[i], this.headerFont).Width : 0f;
                textWidths.Add(width);
            }

            float total = textWidths.Sum();
            var sizes = new List<Size>();
            int used = 0;
            for (int i = 0; i < this.columnCount; i++)
            {
                int width = i == this.columnCount - 1
                    ? tableSize.Width - used
                    : (int)(total > 0 ? tableSize.Width * textWidths[i] / total : tableSize.Width / this.columnCount);
                sizes.Add(new Size(width, tableSize.Height));
                used += width;
            }
            return sizes;
        }
    }
}
