/*
 * Turns the grid control's COM event callbacks into managed events. When the control calls a
 * multicaster method, it packs the arguments into a new argument object. It then passes that
 * object, with the owning AxBEDataGrid as sender, to that grid's matching RaiseOnOn... method.
 * Every event but one has its own delegate type and argument class, whose public fields are filled
 * only by its constructor. OnMouseLeave carries no data and is raised with a plain
 * System.EventArgs.
 */
namespace AxBECONTROLSLib {

    /// <summary>
    /// Every handler delegate in this file has this shape. The sender is the AxBEDataGrid, and the
    /// second parameter is the event's own argument class.
    /// </summary>
    public delegate void _IBEDataGridEvents_OnRowClickEventHandler(object sender, _IBEDataGridEvents_OnRowClickEvent e);

    /// <summary>
    /// The arguments of the grid's OnRowClick event.
    /// </summary>
    public class _IBEDataGridEvents_OnRowClickEvent {
        /// <summary>
        /// Field names differ between events: OnRowClick uses nRow and nColumn, and OnRowDblClick
        /// uses nRow and nCol. The cell events below use row and col, so a handler must read each
        /// class's own names.
        /// </summary>
        public int nRow;
        public int nColumn;

        public _IBEDataGridEvents_OnRowClickEvent(int nRow, int nColumn) {
            this.nRow = nRow;
            this.nColumn = nColumn;
        }
    }

    public delegate void _IBEDataGridEvents_OnRowDblClickEventHandler(object sender, _IBEDataGridEvents_OnRowDblClickEvent e);

    /// <summary>
    /// The arguments of the grid's OnRowDblClick event.
    /// </summary>
    public class _IBEDataGridEvents_OnRowDblClickEvent {
        /// <summary>
        /// The class does not derive from System.EventArgs, so handlers read these public fields
        /// directly.
        /// </summary>
        public int nRow;
        public int nCol;

        public _IBEDataGridEvents_OnRowDblClickEvent(int nRow, int nCol) {
            this.nRow = nRow;
            this.nCol = nCol;
        }
    }

    public delegate void _IBEDataGridEvents_OnDragStartEventHandler(object sender, _IBEDataGridEvents_OnDragStartEvent e);

    /// <summary>
    /// The arguments of the grid's OnDragStart event.
    /// </summary>
    public class _IBEDataGridEvents_OnDragStartEvent {
        public int row;
        public int col;

        public _IBEDataGridEvents_OnDragStartEvent(int row, int col) {
            this.row = row;
            this.col = col;
        }
    }

    public delegate void _IBEDataGridEvents_OnDropEventHandler(object sender, _IBEDataGridEvents_OnDropEvent e);

    /// <summary>
    /// The arguments of the grid's OnDrop event.
    /// </summary>
    public class _IBEDataGridEvents_OnDropEvent {
        public int row;
        public int col;

        public _IBEDataGridEvents_OnDropEvent(int row, int col) {
            this.row = row;
            this.col = col;
        }
    }

    public delegate void _IBEDataGridEvents_OnHeaderClickEventHandler(object sender, _IBEDataGridEvents_OnHeaderClickEvent e);

    /// <summary>
    /// The arguments of the grid's OnHeaderClick event.
    /// </summary>
    public class _IBEDataGridEvents_OnHeaderClickEvent {
        /// <summary>
        /// A header click reports only a column; there is no row field.
        /// </summary>
        public int col;

        public _IBEDataGridEvents_OnHeaderClickEvent(int col) {
            this.col = col;
        }
    }

    public delegate void _IBEDataGridEvents_OnMouseDownEventHandler(object sender, _IBEDataGridEvents_OnMouseDownEvent e);

    /// <summary>
    /// The arguments of the grid's OnMouseDown event.
    /// </summary>
    public class _IBEDataGridEvents_OnMouseDownEvent {
        public int row;
        public int col;

        public _IBEDataGridEvents_OnMouseDownEvent(int row, int col) {
            this.row = row;
            this.col = col;
        }
    }

    public delegate void _IBEDataGridEvents_OnMouseUpEventHandler(object sender, _IBEDataGridEvents_OnMouseUpEvent e);

    /// <summary>
    /// The arguments of the grid's OnMouseUp event.
    /// </summary>
    public class _IBEDataGridEvents_OnMouseUpEvent {
        public int row;
        public int col;

        public _IBEDataGridEvents_OnMouseUpEvent(int row, int col) {
            this.row = row;
            this.col = col;
        }
    }

    public delegate void _IBEDataGridEvents_OnMouseDownPixelEventHandler(object sender, _IBEDataGridEvents_OnMouseDownPixelEvent e);

    /// <summary>
    /// The arguments of the grid's OnMouseDownPixel event.
    /// </summary>
    public class _IBEDataGridEvents_OnMouseDownPixelEvent {
        /// <summary>
        /// Besides the cell, this event carries x and y exactly as the control passed them.
        /// </summary>
        public int row;
        public int col;
        public int x;
        public int y;

        public _IBEDataGridEvents_OnMouseDownPixelEvent(int row, int col, int x, int y) {
            this.row = row;
            this.col = col;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// The sink that CreateSink connects to the control: it takes each grid event and hands it to
    /// the matching RaiseOnOn... method of its AxBEDataGrid.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxBEDataGridEventMulticaster : BECONTROLSLib._IBEDataGridEvents {
        /// <summary>
        /// This is set once by the constructor and never checked for null. A multicaster built with
        /// null throws NullReferenceException on its first callback.
        /// </summary>
        private AxBEDataGrid parent;

        public AxBEDataGridEventMulticaster(AxBEDataGrid parent) {
            this.parent = parent;
        }

        /// <summary>
        /// The methods are virtual, so a subclass can override one to change or suppress how that
        /// event reaches the grid. Each call builds a fresh argument object, so no two firings
        /// share one.
        /// </summary>
        public virtual void OnRowClick(int nRow, int nColumn) {
            this.parent.RaiseOnOnRowClick(this.parent, new _IBEDataGridEvents_OnRowClickEvent(nRow, nColumn));
        }

        public virtual void OnRowDblClick(int nRow, int nCol) {
            this.parent.RaiseOnOnRowDblClick(this.parent, new _IBEDataGridEvents_OnRowDblClickEvent(nRow, nCol));
        }

        public virtual void OnDragStart(int row, int col) {
            this.parent.RaiseOnOnDragStart(this.parent, new _IBEDataGridEvents_OnDragStartEvent(row, col));
        }

        public virtual void OnDrop(int row, int col) {
            this.parent.RaiseOnOnDrop(this.parent, new _IBEDataGridEvents_OnDropEvent(row, col));
        }

        /// <summary>
        /// Only the column is forwarded, matching the one-field argument class.
        /// </summary>
        public virtual void OnHeaderClick(int col) {
            this.parent.RaiseOnOnHeaderClick(this.parent, new _IBEDataGridEvents_OnHeaderClickEvent(col));
        }

        public virtual void OnMouseDown(int row, int col) {
            this.parent.RaiseOnOnMouseDown(this.parent, new _IBEDataGridEvents_OnMouseDownEvent(row, col));
        }

        public virtual void OnMouseUp(int row, int col) {
            this.parent.RaiseOnOnMouseUp(this.parent, new _IBEDataGridEvents_OnMouseUpEvent(row, col));
        }

        public virtual void OnMouseDownPixel(int row, int col, int x, int y) {
            // The four values go in the order row, col, x, y, which matches the argument class's
            // constructor.
            this.parent.RaiseOnOnMouseDownPixel(this.parent, new _IBEDataGridEvents_OnMouseDownPixelEvent(row, col, x, y));
        }

        public virtual void OnMouseLeave() {
            // OnMouseLeave has no arguments of its own, so a new empty EventArgs is passed in
            // their place.
            this.parent.RaiseOnOnMouseLeave(this.parent, new System.EventArgs());
        }
    }
}
