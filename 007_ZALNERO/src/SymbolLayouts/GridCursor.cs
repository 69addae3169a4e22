using System.Drawing;

namespace SymbolLayouts
{
	internal class GridCursor
	{
		Size size; //the size of each cell
		int maxRow; //the number of rows
		int columnCount; //maximum number of columns        
		int currentRow; //the current row
		int currentColumn; //the current column

		public Size GetCellSize()
		{
			return size;
		}
		public void SetCellSize(Size value)
		{
			size = value;
		}
		public int GetMaxRow()
		{
			return maxRow;
		}
		public void SetMaxRow(int value)
		{
			maxRow = value;
		}
		public int GetColumnCount()
		{
			return columnCount;
		}
		public void SetColumnCount(int value)
		{
			columnCount = value;
		}
		public int GetColumn()
		{
			return currentColumn;
		}
		public void SetColumn(int value)
		{
			currentColumn = value;
		}
		public GridCursor(Size parGridLayoutSize, int numberOfRows, int numberOfCols)
		{
			currentColumn = currentRow = 0;
			size = parGridLayoutSize;
			maxRow = numberOfRows;
			columnCount = numberOfCols;
		}
		public Rectangle NextCellRectangle()
		{
			// x is column times cell width and y is row times cell height, e.g. a 40x20 cell at
			// column 2, row 1 starts at (80, 20).
			Rectangle result = new Rectangle(new Point(size.Width * currentColumn, size.Height * currentRow), size);
			IncrementCounters();
			return result;
		}
		private void IncrementCounters()
		{
			++currentColumn; //advance to the next cell

			// Columns wrap at columnCount. A count of 0 or less never matches, so the column would
			// keep growing.
			if (currentColumn == columnCount)
			{ //check to see if we're at the end of the set of columns
				currentColumn = 0; //reset the column counter               
				++currentRow; //advance to the next row
				//check to see if we're outside the bounds of the rows in our table
				if (currentRow > maxRow)
				{
					currentRow = 0; //just in case a number too large is thrown I start anew
				}
			}
		}
		/// <summary>
		/// Only the column is reset; the row stays where it is.
		/// </summary>
		public void ResetColumn()
		{
			currentColumn = 0;
		}
	}
}
