using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// One row of the reflex table: a cell per column, side by side from Position, each as tall
    /// as the row and showing the RowData text of its column.
    /// </summary>
    public class ReflexTableRow : IReflexTableElement
    {
        private readonly List<ReflexTableCell> cells;

        public ReflexTableRow(List<ReflexTableCell> cells)
        {
            this.cells = cells;
        }

        public Point Position { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// The texts of the cells, by column.
        /// </summary>
        public List<string> RowData { get; set; }

        public void DrawElement(Graphics graphics)
        {
            this.LayoutCells();
            foreach (var cell in this.cells)
            {
                cell.DrawElement(graphics);
            }
        }

        /// <summary>
        /// The height of the tallest cell text, wrapped at its column width.
        /// </summary>
        public int MeasureElementHeight(Graphics graphics)
        {
            this.LayoutCells();
            return this.cells.Count == 0 ? 0 : this.cells.Max(cell => cell.MeasureElementHeight(graphics));
        }

        private void LayoutCells()
        {
            int x = this.Position.X;
            for (int i = 0; i < this.cells.Count; i++)
            {
                var cell = this.cells[i];
                cell.Position = new Point(x, this.Position.Y);
                cell.Size = new Size(cell.Size.Width, this.Size.Height);
                cell.Text = this.RowData != null && i < this.RowData.Count ? this.RowData[i] : string.Empty;
                x += cell.Size.Width;
            }
        }
    }
}
