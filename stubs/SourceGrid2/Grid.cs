// Stand-in for SourceGrid2, a grid control library that no registry serves. A small working grid
// with only the members that the statistics program calls: it paints the header rows and the
// cells (text from Value, colours from the cell's VisualModel), sizes columns to their text and
// stretches them to the width when asked, scrolls (fixed rows stay on top), selects the whole row
// that is clicked, hit-tests points to cells, and lets its ScrollablePanel start and take drags.
namespace SourceGrid2
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using SourceGrid2.Cells.Real;

	public enum GridSelectionMode { Cell, Row, Column }

	[Flags]
	public enum GridSpecialKeys { None = 0, Ctrl_C = 1, Ctrl_V = 2, Ctrl_X = 4, Delete = 8, Arrows = 16, Tab = 32, PageDownUp = 64, Enter = 128, Escape = 256, Control = 512, Shift = 1024 }

	public enum ContextMenuStyle { None = 0 }

	public struct Position
	{
		public static readonly Position Empty = new Position(-1, -1);
		private int row, column;

		public Position(int row, int column)
		{
			this.row = row;
			this.column = column;
		}

		public int Row { get { return row; } }

		public int Column { get { return column; } }

		public bool IsEmpty()
		{
			return row < 0 || column < 0;
		}
	}

	public class RowInfo
	{
		internal RowInfo(int index)
		{
			Index = index;
		}

		public int Index { get; internal set; }

		public int Height = 20;
	}

	public class ColumnInfo
	{
		public int Width = 60;
	}

	public class RowInfoCollection
	{
		private Grid grid;
		internal List<RowInfo> Infos = new List<RowInfo>();
		internal List<Cell[]> Cells = new List<Cell[]>();

		internal RowInfoCollection(Grid grid)
		{
			this.grid = grid;
		}

		public int Count { get { return Infos.Count; } }

		public RowInfo this[int index] { get { return Infos[index]; } }

		public void Insert(int index)
		{
			Infos.Insert(index, new RowInfo(index));
			Cells.Insert(index, new Cell[grid.ColumnsCount]);
			grid.Changed();
		}

		public void RemoveRange(int index, int count)
		{
			Infos.RemoveRange(index, count);
			Cells.RemoveRange(index, count);
			grid.Selection.Rows.RemoveAll(r => !Infos.Contains(r));
			grid.Changed();
		}
	}

	public class ColumnInfoCollection
	{
		private Grid grid;
		internal List<ColumnInfo> Infos = new List<ColumnInfo>();

		internal ColumnInfoCollection(Grid grid)
		{
			this.grid = grid;
		}

		public int Count { get { return Infos.Count; } }

		public ColumnInfo this[int index] { get { return Infos[index]; } }

		/// <summary>
		/// Sizes every column to its widest text; true also stretches them to the grid's width.
		/// </summary>
		public void AutoSize(bool stretch)
		{
			grid.SizeColumns(stretch);
		}
	}

	public class Selection
	{
		internal List<RowInfo> Rows = new List<RowInfo>();

		/// <summary>
		/// SelectionMode is stored but never read in this stub: a mouse press always selects the
		/// whole row. In SourceGrid2, Cell and Column modes select a cell or a column instead.
		/// </summary>
		public GridSelectionMode SelectionMode = GridSelectionMode.Row;

		public int Count { get { return Rows.Count; } }

		public RowInfo[] SelectedRows { get { return Rows.ToArray(); } }
	}

	/// <summary>
	/// The panel that shows the cells and scrolls them.
	/// </summary>
	public class GridSubPanel : Panel
	{
		private Grid grid;

		internal GridSubPanel(Grid grid)
		{
			this.grid = grid;
			AutoScroll = true;
			DoubleBuffered = true;
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// A point of this panel in the grid's client coordinates.
		/// </summary>
		public Point PointPanelToGrid(Point point)
		{
			return new Point(point.X + Left, point.Y + Top);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			grid.PaintCells(e.Graphics);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Position p = grid.PositionAtPoint(PointPanelToGrid(e.Location));
			grid.Selection.Rows.Clear();
			if (!p.IsEmpty() && p.Row >= grid.FixedRows)
				grid.Selection.Rows.Add(grid.Rows[p.Row]);
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			grid.RaiseClick(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			grid.RaiseDoubleClick(e);
		}
	}

	public class Grid : UserControl
	{
		private int columnsCount;
		private GridSubPanel panel;

		public Grid()
		{
			Rows = new RowInfoCollection(this);
			Columns = new ColumnInfoCollection(this);
			Selection = new Selection();
			panel = new GridSubPanel(this);
			Controls.Add(panel);
			BackColor = SystemColors.Window;
		}

		public RowInfoCollection Rows { get; private set; }

		public ColumnInfoCollection Columns { get; private set; }

		public Selection Selection { get; private set; }

		public GridSubPanel ScrollablePanel { get { return panel; } }

		public int FixedRows { get; set; }

		public int FixedColumns { get; set; }

		public int AutoSizeMinHeight { get; set; }

		public int AutoSizeMinWidth { get; set; }

		public bool AutoStretchColumnsToFitWidth { get; set; }

		/// <summary>
		/// This stub only stores AutoStretchRowsToFitHeight. AutoSize gives every row the font
		/// height and never stretches rows to fill the height, unlike SourceGrid2.
		/// </summary>
		public bool AutoStretchRowsToFitHeight { get; set; }

		/// <summary>
		/// In this stub, ContextMenuStyle, CustomSort, GridToolTipActive and SpecialKeys are only
		/// stored. There is no context menu, sorting, tooltip or key handling behind them, as there
		/// is in SourceGrid2.
		/// </summary>
		public ContextMenuStyle ContextMenuStyle { get; set; }

		public bool CustomSort { get; set; }

		public bool GridToolTipActive { get; set; }

		public GridSpecialKeys SpecialKeys { get; set; }

		public int RowsCount { get { return Rows.Count; } }

		public int ColumnsCount
		{
			get { return columnsCount; }
			set
			{
				columnsCount = value;
				while (Columns.Infos.Count < value)
					Columns.Infos.Add(new ColumnInfo());
				Columns.Infos.RemoveRange(value, Columns.Infos.Count - value);
				for (int r = 0; r < Rows.Cells.Count; r++)
				{
					Cell[] cells = Rows.Cells[r];
					Array.Resize(ref cells, value);
					Rows.Cells[r] = cells;
				}
				Changed();
			}
		}

		public Cell this[int row, int column]
		{
			get { return Rows.Cells[row][column]; }
			set
			{
				Rows.Cells[row][column] = value;
				if (value != null)
					value.Grid = this;
				Changed();
			}
		}

		public void Redim(int rows, int columns)
		{
			ColumnsCount = columns;
			if (Rows.Count > rows)
				Rows.RemoveRange(rows, Rows.Count - rows);
			while (Rows.Count < rows)
				Rows.Insert(Rows.Count);
		}

		/// <summary>
		/// Sizes the rows to the font and the columns to their text.
		/// </summary>
		public new void AutoSize()
		{
			foreach (RowInfo row in Rows.Infos)
				row.Height = Math.Max(AutoSizeMinHeight, Font.Height + 6);
			SizeColumns(AutoStretchColumnsToFitWidth);
		}

		internal void SizeColumns(bool stretch)
		{
			int total = 0;
			for (int c = 0; c < columnsCount; c++)
			{
				int width = AutoSizeMinWidth;
				foreach (Cell[] cells in Rows.Cells)
					if (cells[c] != null)
						width = Math.Max(width, TextRenderer.MeasureText(cells[c].DisplayText, Font).Width + 8);
				Columns[c].Width = width;
				total += width;
			}
			int room = panel.ClientSize.Width - total;
			if (stretch && room > 0 && columnsCount > 0)
				for (int c = 0; c < columnsCount; c++)
					Columns[c].Width += room / columnsCount + (c < room % columnsCount ? 1 : 0);
			Changed();
		}

		/// <summary>
		/// The cell under a point of the grid's client area, or Position.Empty.
		/// </summary>
		public Position PositionAtPoint(Point point)
		{
			int x = point.X - panel.Left - panel.AutoScrollPosition.X;
			int y = point.Y - panel.Top;
			int column = -1, row = -1;
			for (int c = 0, left = 0; c < columnsCount; left += Columns[c].Width, c++)
				if (x >= left && x < left + Columns[c].Width)
					column = c;
			for (int r = 0, top = 0; r < Rows.Count; r++)
			{
				int rowTop = r < FixedRows ? top : top + panel.AutoScrollPosition.Y;
				if (y >= rowTop && y < rowTop + Rows[r].Height && (r < FixedRows || y >= FixedHeight()))
					row = r;
				top += Rows[r].Height;
			}
			return row < 0 || column < 0 ? Position.Empty : new Position(row, column);
		}

		private int FixedHeight()
		{
			int height = 0;
			for (int r = 0; r < FixedRows && r < Rows.Count; r++)
				height += Rows[r].Height;
			return height;
		}

		internal void Changed()
		{
			int width = 0, height = 0;
			foreach (ColumnInfo column in Columns.Infos)
				width += column.Width;
			for (int r = 0; r < Rows.Count; r++)
			{
				Rows[r].Index = r;
				height += Rows[r].Height;
			}
			panel.AutoScrollMinSize = new Size(width, height);
			panel.Invalidate();
		}

		internal void PaintCells(Graphics g)
		{
			Point scroll = panel.AutoScrollPosition;
			// Scrolling rows first, then the fixed rows over them.
			for (int pass = 0; pass < 2; pass++)
				for (int r = 0, top = 0; r < Rows.Count; top += Rows[r].Height, r++)
				{
					bool fixedRow = r < FixedRows;
					if (fixedRow != (pass == 1))
						continue;
					int y = fixedRow ? top : top + scroll.Y;
					bool selected = Selection.Rows.Contains(Rows[r]);
					for (int c = 0, left = scroll.X; c < columnsCount; left += Columns[c].Width, c++)
					{
						Rectangle box = new Rectangle(left, y, Columns[c].Width, Rows[r].Height);
						Cell cell = Rows.Cells[r][c];
						Color back = cell == null ? (fixedRow ? SystemColors.Control : BackColor) : cell.VisualModel.BackColor;
						Color fore = cell == null ? ForeColor : cell.VisualModel.ForeColor;
						if (selected)
						{
							back = SystemColors.Highlight;
							fore = SystemColors.HighlightText;
						}
						using (Brush brush = new SolidBrush(back))
							g.FillRectangle(brush, box);
						g.DrawRectangle(SystemPens.ControlDark, box.X, box.Y, box.Width - 1, box.Height - 1);
						if (cell != null)
							TextRenderer.DrawText(g, cell.DisplayText, Font, Rectangle.Inflate(box, -3, 0), fore,
								TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | (cell is SourceGrid2.Cells.Real.ColumnHeader ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
					}
				}
		}

		internal void RaiseClick(EventArgs e)
		{
			OnClick(e);
		}

		internal void RaiseDoubleClick(EventArgs e)
		{
			OnDoubleClick(e);
		}
	}
}

namespace SourceGrid2.VisualModels
{
	using System.Drawing;

	/// <summary>
	/// The colours a cell is painted with.
	/// </summary>
	public class Common
	{
		public Common() : this(false)
		{
		}

		/// <summary>
		/// This stub ignores readOnly, so every model can still be changed. In SourceGrid2, a
		/// read-only visual model refuses changes to its properties.
		/// </summary>
		public Common(bool readOnly)
		{
			ForeColor = SystemColors.ControlText;
			BackColor = SystemColors.Window;
		}

		public Color ForeColor { get; set; }

		public Color BackColor { get; set; }
	}
}

namespace SourceGrid2.Cells.Real
{
	using SourceGrid2.VisualModels;

	public class Cell
	{
		private object value;
		private Common visualModel;
		internal Grid Grid;

		public Cell() : this(null)
		{
		}

		public Cell(object value) : this(value, null, new Common())
		{
		}

		/// <summary>
		/// The editor is not used: cells here are read-only.
		/// </summary>
		public Cell(object value, object editor, Common visualModel)
		{
			this.value = value;
			this.visualModel = visualModel;
		}

		public object Value
		{
			get { return value; }
			set
			{
				this.value = value;
				if (Grid != null)
					Grid.ScrollablePanel.Invalidate();
			}
		}

		public string DisplayText { get { return value == null ? "" : value.ToString(); } }

		public Common VisualModel
		{
			get { return visualModel; }
			set
			{
				visualModel = value;
				if (Grid != null)
					Grid.ScrollablePanel.Invalidate();
			}
		}
	}

	public class ColumnHeader : Cell
	{
		public ColumnHeader(string text) : base(text, null, new Common())
		{
			VisualModel.BackColor = System.Drawing.SystemColors.Control;
		}
	}
}
