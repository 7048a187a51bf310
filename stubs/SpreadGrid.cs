// Stand-in for SpreadGrid.WinGrid, the maker's wrapper around FarPoint Spread: a control that hands
// on to WinForms' DataGridView, with only the members that the forms call.
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace SpreadGrid
{
	public delegate void CellDoubleClickEventHandler( object sender, CellClickEventArgs e );

	public class WinGrid : UserControl
	{
		private DataGridView grid = new DataGridView();

		public SheetView winSpread_Sheet1;

		public event CellDoubleClickEventHandler onCellDoubleClick;

		public WinGrid()
		{
			grid.Dock = DockStyle.Fill;
			grid.AllowUserToAddRows = false;
			// A check box's click is kept at once, as in Spread, not when the cell is left.
			grid.CurrentCellDirtyStateChanged += delegate { grid.CommitEdit( DataGridViewDataErrorContexts.Commit ); };
			grid.CellDoubleClick += grid_CellDoubleClick;
			this.Controls.Add( grid );
			winSpread_Sheet1 = new SheetView( grid );
		}

		public ScrollBarPolicy HorizontalScrollBar { get; set; }

		public ScrollBarPolicy VerticalScrollBar { get; set; }

		public void SetCol( string name, string header, bool checkBox )
		{
			DataGridViewColumn column = checkBox ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
			AddColumn( column, name, header ).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		}

		public void SetCol( string name, string header, int width, bool locked, FarPoint.Win.Spread.Model.SortIndicator sort,
			CellHorizontalAlignment hAlign, CellVerticalAlignment vAlign, bool hidden )
		{
			DataGridViewColumn column = AddColumn( new DataGridViewTextBoxColumn(), name, header );
			column.Width = width;
			column.ReadOnly = locked;
			column.Visible = !hidden;
			column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)( 1 << ( (int)hAlign + (int)vAlign ) );
		}

		private DataGridViewColumn AddColumn( DataGridViewColumn column, string name, string header )
		{
			column.Name = name;
			column.HeaderText = header;
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			grid.Columns.Add( column );
			return column;
		}

		private void grid_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
		{
			// A double-click on a cell makes its row the active one; one on a header does nothing.
			if( e.RowIndex < 0 || e.ColumnIndex < 0 ) return;
			grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex];
			if( onCellDoubleClick != null ) onCellDoubleClick( this, new CellClickEventArgs() );
		}
	}
}
