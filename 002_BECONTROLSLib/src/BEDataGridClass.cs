/*
 * Exposes a COM grid control to .NET as a creatable class whose members are all extern, so each
 * call goes through the runtime's COM interop to the object registered under the class Guid.
 * Managed code keeps no state here. Cell text, styles, images, selection and scroll position all
 * live in the COM object, and a value set through one member can only be seen through another
 * because the server holds it. Strings cross as BSTRs, while flags, colors, sizes and indices
 * cross as plain ints with no checks on the managed side. Events are connected to the server's
 * source interface when a handler is added.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BECONTROLSLib
{
    /// <summary>
    /// Because of ComImport with this Guid, `new BEDataGridClass()` creates the COM object by its
    /// class id. ClassInterfaceType.None stops the runtime from generating a class interface, so
    /// members are reached through the interfaces listed on the class. The ComSourceInterfaces
    /// string is a null-separated list ended by a double null, and here it names one event
    /// interface.
    /// </summary>
    [ComImport, Guid("C26017B3-975B-429E-BC20-2117C63664FF"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("BECONTROLSLib._IBEDataGridEvents\0\0")]
    public class BEDataGridClass : IBEDataGrid, BEDataGrid, _IBEDataGridEvents_Event
    {
        /// <summary>
        /// These events have no managed body. Adding the first handler to any of them subscribes to
        /// the server's event interface through the runtime's connection-point support, and
        /// removing handlers unsubscribes. A handler that is never removed keeps that subscription
        /// alive.
        /// </summary>
        public virtual extern event _IBEDataGridEvents_OnRowClickEventHandler OnRowClick;
        public virtual extern event _IBEDataGridEvents_OnRowDblClickEventHandler OnRowDblClick;
        public virtual extern event _IBEDataGridEvents_OnDragStartEventHandler OnDragStart;
        public virtual extern event _IBEDataGridEvents_OnDropEventHandler OnDrop;
        public virtual extern event _IBEDataGridEvents_OnHeaderClickEventHandler OnHeaderClick;
        public virtual extern event _IBEDataGridEvents_OnMouseDownEventHandler OnMouseDown;
        public virtual extern event _IBEDataGridEvents_OnMouseUpEventHandler OnMouseUp;
        /// <summary>
        /// OnMouseDownPixel and OnMouseDown are separate events with separate handler types, so
        /// code that handles one does not receive the other.
        /// </summary>
        public virtual extern event _IBEDataGridEvents_OnMouseDownPixelEventHandler OnMouseDownPixel;
        public virtual extern event _IBEDataGridEvents_OnMouseLeaveEventHandler OnMouseLeave;

        /// <summary>
        /// When sortDescending is omitted it is sent as 1, so a call with only id, width and header
        /// text goes out with that flag set; pass 0 explicitly to clear it. A null headertext
        /// reaches the server as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern void AddColumn(int colid, int width, [MarshalAs(UnmanagedType.BStr)] string headertext, int sortDescending = 1);

        /// <summary>
        /// The scrolling methods from here through PageRight take no arguments and return nothing.
        /// Any position they change is held by the COM object, and the caller sees it only by
        /// reading the grid's properties afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern void LineDown();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void LineUp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void PageUp();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void PageDown();

        /// <summary>
        /// ScrollLeft, ScrollRight, PageLeft and PageRight are the horizontal counterparts of the
        /// four vertical calls above. Each is a separate COM call with its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        public virtual extern void ScrollLeft();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        public virtual extern void ScrollRight();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        public virtual extern void PageLeft();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void PageRight();

        /// <summary>
        /// row and col are passed unchecked. If the server reports a failure, the runtime turns the
        /// failed HRESULT into an exception, so callers with uncertain indices should be ready to
        /// catch it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        public virtual extern void SetCellData(int row, int col, [MarshalAs(UnmanagedType.BStr)] string data);

        /// <summary>
        /// The argument order is (row, col, layer, data). GetCellDataFromLayer reads with the same
        /// (row, col, layer) order, so the same three ints address a value in both calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        public virtual extern void SetCellDataOnLayer(int row, int col, int layer, [MarshalAs(UnmanagedType.BStr)] string data);

        /// <summary>
        /// The whole row crosses as one BSTR. Any splitting of CSVdata into cells happens inside
        /// the COM object, so the managed side does no quoting or escaping.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void SetRowData(int row, [MarshalAs(UnmanagedType.BStr)] string CSVdata);

        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the native one,
        /// so the caller gets an ordinary string it owns; a null BSTR comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellData(int row, int col);

        /// <summary>
        /// This is the read side of SetCellDataOnLayer. Its return string is marshaled the same way
        /// as GetCellData's.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCellDataFromLayer(int row, int col, int layer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void ClearCells();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        public virtual extern void Redraw();

        /// <summary>
        /// NumElements, NumRows and NumColumns have only getters, so assigning them is a compile
        /// error. They are three separate server values, not one figure derived from the others
        /// here.
        /// </summary>
        [DispId(1610743824)]
        public virtual extern int NumElements { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A read-write property's getter and setter share the single DispId on the property. The
        /// next id is two higher, so the sequence skips a value after each such property. A member
        /// added here needs the id the server publishes, not just the next free number.
        /// </summary>
        [DispId(1610743825)]
        public virtual extern int PageStartRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// SelectedRow, SelectedColumn, CurrentRow and CurrentColumn are four independent server
        /// properties. The wrapper never copies one into another, so any link between them comes
        /// from the COM object.
        /// </summary>
        [DispId(1610743827)]
        public virtual extern int SelectedRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743829)]
        public virtual extern int SelectedColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743831)]
        public virtual extern int CurrentRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743833)]
        public virtual extern int CurrentColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743835)]
        public virtual extern int NumHeaderRows { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Every GridStyle_ property is an int, whether its name suggests an on/off switch or a
        /// color. No conversion is done here, so a managed color must be packed into an int by the
        /// caller in the layout the server expects.
        /// </summary>
        [DispId(1610743837)]
        public virtual extern int GridStyle_PositionByRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743839)]
        public virtual extern int GridStyle_FollowMouse { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743841)]
        public virtual extern int GridStyle_ColumnLines { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743843)]
        public virtual extern int GridStyle_SelectionScroll { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743845)]
        public virtual extern int GridStyle_AlternateRowColors { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743847)]
        public virtual extern int GridStyle_LineColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743849)]
        public virtual extern int GridStyle_DataPadding { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743851)]
        public virtual extern int GridStyle_ShowHoverHilite { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743853)]
        public virtual extern int GridStyle_HoverTextColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743855)]
        public virtual extern int GridStyle_HoverBGColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743857)]
        public virtual extern int GridStyle_HiliteEntireHoverRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743859)]
        public virtual extern int GridStyle_ShowSelectionHilite { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743861)]
        public virtual extern int GridStyle_SelectionTextColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743863)]
        public virtual extern int GridStyle_SelectionBGColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743865)]
        public virtual extern int GridStyle_HiliteEntireSelectionRow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743867)]
        public virtual extern int GridStyle_ShowSortHeaderHilite { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743869)]
        public virtual extern int GridStyle_ShowHeaderHoverHilite { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743871)]
        public virtual extern int GridStyle_SortHeaderTextColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743873)]
        public virtual extern int GridStyle_SortHeaderBGColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743875)]
        public virtual extern int GridStyle_HeaderHoverTextColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743877)]
        public virtual extern int GridStyle_HeaderHoverBGColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The two alternate-row colors are plain ints, set and read independently of
        /// GridStyle_AlternateRowColors.
        /// </summary>
        [DispId(1610743879)]
        public virtual extern int AlternateRowColor1 { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743881)]
        public virtual extern int AlternateRowColor2 { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743883)]
        public virtual extern int LockColumns { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// SortColumn only stores an int on the server. ExecuteSort is a separate call with no
        /// arguments.
        /// </summary>
        [DispId(1610743885)]
        public virtual extern int SortColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The string crosses as a BSTR both ways: the setter sends a copy of the managed string,
        /// and the getter returns a freshly marshaled copy each time.
        /// </summary>
        [DispId(1610743887)]
        public virtual extern string ImagePath { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DataLayer is an int like the layer argument of SetCellDataOnLayer and
        /// GetCellDataFromLayer. This wrapper does not tie the two together.
        /// </summary>
        [DispId(1610743889)]
        public virtual extern int DataLayer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610743891)]
        public virtual extern int NumRows { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743892)]
        public virtual extern int NumColumns { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The SetRowStyle_ methods take the row index first and then one value, so each call
        /// changes a single attribute of one row.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743893)]
        public virtual extern void SetRowStyle_FillBGFlag(int row, int dofill);

        /// <summary>
        /// Alignment is passed as free text. The strings the server accepts are not checked here,
        /// and a rejected value would only surface as a COM failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743894)]
        public virtual extern void SetRowStyle_DataAlignment(int row, [MarshalAs(UnmanagedType.BStr)] string alignment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743895)]
        public virtual extern void SetRowStyle_DataColor(int row, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743896)]
        public virtual extern void SetRowStyle_DataBGColor(int row, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743897)]
        public virtual extern void SetRowStyle_HiliteColor(int row, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743898)]
        public virtual extern void SetRowStyle_HiliteBGColor(int row, int color);

        /// <summary>
        /// The SetHeaderStyle_ methods name their first argument columnid, while the font methods
        /// from SetHeaderStyle_FontBold onward name it col. Both are plain ints passed through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743899)]
        public virtual extern void SetHeaderStyle_Width(int columnid, int width);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743900)]
        public virtual extern void SetHeaderStyle_HeaderText(int columnid, [MarshalAs(UnmanagedType.BStr)] string headertext);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743901)]
        public virtual extern void SetHeaderStyle_HeaderAlignment(int columnid, [MarshalAs(UnmanagedType.BStr)] string alignment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743902)]
        public virtual extern void SetHeaderStyle_FillBGFlag(int columnid, int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743903)]
        public virtual extern void SetHeaderStyle_HeaderColor(int columnid, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743904)]
        public virtual extern void SetHeaderStyle_HeaderBGColor(int columnid, int color);

        /// <summary>
        /// Each header font flag is its own call with an int value.
        /// SetHeaderStyle_ClearFontSettings takes only the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743905)]
        public virtual extern void SetHeaderStyle_FontBold(int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743906)]
        public virtual extern void SetHeaderStyle_FontItalic(int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743907)]
        public virtual extern void SetHeaderStyle_FontStrikethrough(int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743908)]
        public virtual extern void SetHeaderStyle_FontUnderline(int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743909)]
        public virtual extern void SetHeaderStyle_ClearFontSettings(int col);

        /// <summary>
        /// This has the same (row, col, string) shape as SetCellData but a different DispId, so it
        /// is a separate server method and not an alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743910)]
        public virtual extern void SetCellStyle_CellData(int row, int col, [MarshalAs(UnmanagedType.BStr)] string data);

        /// <summary>
        /// The SetCellStyle_ methods address one cell by (row, col) and then take a single value.
        /// They mirror the row-level setters at cell granularity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743911)]
        public virtual extern void SetCellStyle_FillBGFlag(int row, int col, int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743912)]
        public virtual extern void SetCellStyle_Alignment(int row, int col, [MarshalAs(UnmanagedType.BStr)] string alignment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743913)]
        public virtual extern void SetCellStyle_DataColor(int row, int col, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743914)]
        public virtual extern void SetCellStyle_DataBGColor(int row, int col, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743915)]
        public virtual extern void SetCellStyle_HiliteColor(int row, int col, int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743916)]
        public virtual extern void SetCellStyle_HiliteBGColor(int row, int col, int color);

        /// <summary>
        /// The four font flags are separate calls with int values. SetCellStyle_ClearFontSettings
        /// below takes only the cell coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743917)]
        public virtual extern void SetCellStyle_FontBold(int row, int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743918)]
        public virtual extern void SetCellStyle_FontItalic(int row, int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743919)]
        public virtual extern void SetCellStyle_FontStrikethrough(int row, int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743920)]
        public virtual extern void SetCellStyle_FontUnderline(int row, int col, int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743921)]
        public virtual extern void SetCellStyle_ClearFontSettings(int row, int col);

        /// <summary>
        /// Only face and pointsize are required. bold, italic, underline and strikethrough default
        /// to 0, so SetHeaderFontStyle("X", 9) sends (X, 9, 0, 0, 0, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743922)]
        public virtual extern void SetHeaderFontStyle([MarshalAs(UnmanagedType.BStr)] string face, int pointsize, int bold = 0, int italic = 0, int underline = 0, int strikethrough = 0);

        /// <summary>
        /// This has the same signature and defaults as SetHeaderFontStyle but its own DispId, so
        /// header and data fonts are set through separate server calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743923)]
        public virtual extern void SetDataFontStyle([MarshalAs(UnmanagedType.BStr)] string face, int pointsize, int bold = 0, int italic = 0, int underline = 0, int strikethrough = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743924)]
        public virtual extern void ExecuteSort();

        /// <summary>
        /// The file name crosses as a BSTR. SetCellImage takes an imageid parameter of the same int
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743925)]
        public virtual extern void AddImage(int imageid, [MarshalAs(UnmanagedType.BStr)] string imagefilename);

        /// <summary>
        /// When omitted, xpos, ypos, scale and showtext are each sent as 0, so SetCellImage(r, c,
        /// id) sends (r, c, id, 0, 0, 0, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743926)]
        public virtual extern void SetCellImage(int row, int col, int imageid, int xpos = 0, int ypos = 0, int scale = 0, int showtext = 0);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743927)]
        public virtual extern void ClearCellImage(int row, int col);

        /// <summary>
        /// The image id comes back as a plain int. No managed-side meaning is attached to any
        /// particular return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743928)]
        public virtual extern int GetCellImage(int row, int col);

        /// <summary>
        /// DeleteRow and InsertRow take one row index, unchecked here. AppendRow takes no index and
        /// returns an int from the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743929)]
        public virtual extern void DeleteRow(int nRow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743930)]
        public virtual extern void InsertRow(int nRow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743931)]
        public virtual extern int AppendRow();

        /// <summary>
        /// The SetDefaultRowStyle_ methods take the same values as the SetRowStyle_ methods but no
        /// row index. SetDefaultRowStyle_Height has no per-row counterpart in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743932)]
        public virtual extern void SetDefaultRowStyle_FillBGFlag(int dofill);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743933)]
        public virtual extern void SetDefaultRowStyle_DataAlignment([MarshalAs(UnmanagedType.BStr)] string alignment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743934)]
        public virtual extern void SetDefaultRowStyle_DataColor(int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743935)]
        public virtual extern void SetDefaultRowStyle_DataBGColor(int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743936)]
        public virtual extern void SetDefaultRowStyle_Height(int height);

        /// <summary>
        /// The SetDefaultHeaderStyle_ methods drop the columnid argument of their SetHeaderStyle_
        /// counterparts and add a Height setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743937)]
        public virtual extern void SetDefaultHeaderStyle_Width(int width);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743938)]
        public virtual extern void SetDefaultHeaderStyle_HeaderAlignment([MarshalAs(UnmanagedType.BStr)] string alignment);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743939)]
        public virtual extern void SetDefaultHeaderStyle_FillBGFlag(int flag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743940)]
        public virtual extern void SetDefaultHeaderStyle_HeaderColor(int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743941)]
        public virtual extern void SetDefaultHeaderStyle_HeaderBGColor(int color);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743942)]
        public virtual extern void SetDefaultHeaderStyle_Height(int height);

        /// <summary>
        /// These two calls return an int for a column or a row. A caller combining them gets the
        /// two axes through separate COM calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743943)]
        public virtual extern int GetPixelPosXOfCol(int col);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743944)]
        public virtual extern int GetPixelPosYOfRow(int row);

        /// <summary>
        /// alignHeader defaults to 1, so SetColumnStyle_DataAlignment(c, a) goes out as (c, a, 1);
        /// pass 0 to send that flag cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743945)]
        public virtual extern void SetColumnStyle_DataAlignment(int col, [MarshalAs(UnmanagedType.BStr)] string alignment, int alignHeader = 1);

        /// <summary>
        /// The flag order here is bold, italic, strikethrough, underline. That differs from
        /// SetHeaderFontStyle and SetDataFontStyle, which put underline before strikethrough, so
        /// positional arguments copied between them swap those two. excludeHeader defaults to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743946)]
        public virtual extern void SetColumnStyle_Font(int col, int bold, int italic, int strikethrough, int underline, int excludeHeader = 1);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743947)]
        public virtual extern void SetColumnStyle_ClearFontSettings(int col);

        /// <summary>
        /// ScrollAnchorColumn and ClickRepeatCount have only getters. Their values are produced by
        /// the server and cannot be set from .NET.
        /// </summary>
        [DispId(1610743948)]
        public virtual extern int ScrollAnchorColumn { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610743949)]
        public virtual extern int ClickRepeatCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Both search flags are sent as 1 when omitted, so a call with only a
        /// column and a value uses those settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743950)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SearchColData(int searchCol, [MarshalAs(UnmanagedType.BStr)] string searchData, int isCaseSensitive = 1, int exactMatch = 1);

        /// <summary>
        /// SetCellStyle_ImageHAlignment and SetCellStyle_ImageVAlignment take an alignment string
        /// per cell, like SetCellStyle_Alignment. The accepted strings are defined by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743951)]
        public virtual extern void SetCellStyle_ImageHAlignment(int row, int col, [MarshalAs(UnmanagedType.BStr)] string align);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743952)]
        public virtual extern void SetCellStyle_ImageVAlignment(int row, int col, [MarshalAs(UnmanagedType.BStr)] string align);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743953)]
        public virtual extern void SetCellStyle_ImageTilePadPixels(int row, int col, int padPixels);

        /// <summary>
        /// SetImageHAlignment, SetImageVAlignment and SetImageTilePadPixels are the column-level
        /// forms of the three SetCellStyle_Image calls above. They take col instead of (row, col).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743954)]
        public virtual extern void SetImageHAlignment(int col, [MarshalAs(UnmanagedType.BStr)] string align);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743955)]
        public virtual extern void SetImageVAlignment(int col, [MarshalAs(UnmanagedType.BStr)] string align);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743956)]
        public virtual extern void SetImageTilePadPixels(int col, int padPixels);

        /// <summary>
        /// The width comes back as one int computed by the server. Nothing is summed on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743957)]
        public virtual extern int GetTotalColWidth();

        /// <summary>
        /// UnselectAll takes no arguments. SetSelectedCell below takes a (row, col) pair and passes
        /// it on unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743958)]
        public virtual extern void UnselectAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743959)]
        public virtual extern void SetSelectedCell(int row, int col);
    }
}
