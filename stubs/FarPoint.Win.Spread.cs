// Stand-in for FarPoint Spread, a third-party grid that no registry serves: the sheet of a
// SpreadGrid.WinGrid over WinForms' DataGridView, with only the members that the forms call.
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
	public enum ScrollBarPolicy { AsNeeded }

	// The values are the bit positions of DataGridViewContentAlignment's columns and rows.
	public enum CellHorizontalAlignment { Left = 0 }

	public enum CellVerticalAlignment { Center = 4 }

	/// <summary>
	/// This stub carries no data, unlike FarPoint's CellClickEventArgs, which has Row and Column.
	/// </summary>
	public class CellClickEventArgs : System.EventArgs
	{
	}

	public class SheetView
	{
		private DataGridView grid;

		public SheetView( DataGridView grid )
		{
			this.grid = grid;
			this.Rows = new RowCollection( grid );
			this.Cells = new CellCollection( grid );
		}

		public RowCollection Rows { get; private set; }

		public CellCollection Cells { get; private set; }

		public DataGridViewColumnCollection Columns
		{
			get { return grid.Columns; }
		}

		public int ColumnCount
		{
			get { return grid.ColumnCount; }
			set { grid.ColumnCount = value; }
		}

		public int RowCount
		{
			get { return grid.RowCount; }
			set { grid.RowCount = value; }
		}

		public bool DataAutoSizeColumns
		{
			get { return grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.AllCells; }
			set { grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.None; }
		}

		public int ActiveRowIndex
		{
			get { return grid.CurrentCellAddress.Y; }
		}
	}

	public class RowCollection
	{
		private DataGridView grid;

		public RowCollection( DataGridView grid )
		{
			this.grid = grid;
		}

		public int Count
		{
			get { return grid.RowCount; }
			set { grid.RowCount = value; }
		}

		public void Remove( int row, int count )
		{
			for( int i = 0; i < count; i++ )
			{
				grid.Rows.RemoveAt( row );
			}
		}
	}

	public class CellCollection
	{
		private DataGridView grid;

		public CellCollection( DataGridView grid )
		{
			this.grid = grid;
		}

		public DataGridViewCell this[int row, int column]
		{
			get { return grid[column, row]; }
		}
	}
}

namespace FarPoint.Win.Spread.Model
{
	public enum SortIndicator { None }
}
