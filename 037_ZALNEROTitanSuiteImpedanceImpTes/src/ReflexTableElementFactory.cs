using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// Makes the rows of the reflex table: ColumnCount black-bordered cells of the given sizes,
    /// in the header font or the cell font.
    /// </summary>
    public class ReflexTableElementFactory
    {
        public Font CellFont { get; set; }

        public Font HeaderFont { get; set; }

        public int ColumnCount { get; set; }

        public ReflexTableRow CreateReflexTableHeaderRow(Point position, List<Size> cellSizes)
        {
            return this.CreateRow(position, cellSizes, this.HeaderFont);
        }

        public ReflexTableRow CreateReflexTableRow(Point position, List<Size> cellSizes)
        {
            return this.CreateRow(position, cellSizes, this.CellFont);
        }

        private ReflexTableRow CreateRow(Point position, List<Size> cellSizes, Font font)
        {
            var cells = new List<ReflexTableCell>();
            // The row has as many cells as the smaller of ColumnCount and cellSizes.Count, so
            // extra sizes are ignored and a short list gives a shorter row.
            for (int i = 0; i < this.ColumnCount && i < cellSizes.Count; i++)
            {
                cells.Add(new ReflexTableCell
                {
                    Font = font,
                    TextColor = Color.Black,
                    BorderColor = Color.Black,
                    BorderThickness = 1,
                    Size = cellSizes[i]
                });
            }

            // The row width is the sum of the cell widths and its height is the first size's
            // height, or 0 when the list is empty. For example, sizes 40x20 and 60x20 give a
            // 100x20 row.
            return new ReflexTableRow(cells)
            {
                Position = position,
                Size = new Size(cells.Sum(cell => cell.Size.Width), cellSizes.Count > 0 ? cellSizes[0].Height : 0)
            };
        }
    }
}
