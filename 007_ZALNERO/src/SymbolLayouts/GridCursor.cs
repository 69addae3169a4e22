using System.Drawing;

namespace SymbolLayouts
{
	internal class GridCursor
	{
		Size size; //the size of each cell
		int setHeight; //the number of rows
		int setWidth; //maximum number of columns        
		int initialSetX; //the current row
		int initialSetY; //the current column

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
			return setHeight;
		}
		public void SetMaxRow(int value)
		{
			setHeight = value;
		}
		public int GetColumnCount()
		{
			return setWidth;
		}
		public void SetColumnCount(int value)
		{
			setWidth = value;
		}
		public int GetColumn()
		{
			return initialSetY;
		}
		public void SetColumn(int value)
		{
			initialSetY = value;
		}
		public GridCursor(Size parGridLayoutSize, int numberOfRows, int numberOfCols)
		{
			initialSetY = initialSetX = 0;
			size = parGridLayoutSize;
			setHeight = numberOfRows;
			setWidth = numberOfCols;
		}
		public Rectangle NextCellRectangle()
		{
			// x is column times cell width and y is row times cell height, e.g. a 40x20 cell at
			// column 2, row 1 starts at (80, 20).
			Rectangle result = new Rectangle(new Point(size.Width * initialSetY, size.Height * initialSetX), size);
			IncrementCounters();
			return result;
		}
		private void IncrementCounters()
		{
			++initialSetY; //advance to the next cell

			// Columns wrap at setWidth. A count of 0 or less never matches, so the column would
			// keep growing.
			if (initialSetY == setWidth)
			{ //check to see if we're at the end of the set of columns
				initialSetY = 0; //reset the column counter               
				++initialSetX; //advance to the next row
				//check to see if we're outside the bounds of the rows in our table
				if (initialSetX > setHeight)
				{
					initialSetX = 0; //just in case a number too large is thrown I start anew
				}
			}
		}
		/// <summary>
		/// Only the column is reset; the row stays where it is.
		/// </summary>
		public void ResetColumn()
		{
			initialSetY = 0;
		}
	}
}
