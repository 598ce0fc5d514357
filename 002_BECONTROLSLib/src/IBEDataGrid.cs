/*
 * Declares how managed code reaches a native grid control through COM: IBEDataGrid carries calls
 * into the control, _IBEDataGridEvents describes the calls the control makes back, and one
 * delegate type is declared for each event. A caller casts the control object to IBEDataGrid and
 * calls its members directly. The runtime forwards each call to the native object, turning strings
 * into BSTRs on the way in and back into managed strings on the way out. Events run the other way:
 * they arrive by DispId and carry only int arguments. No managed code here checks rows, columns,
 * colours or text, so every rule about valid values belongs to the native control.
 */
namespace BECONTROLSLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport tells the runtime that no managed class implements this interface. An object
    /// becomes an IBEDataGrid only when the COM object answers QueryInterface for this Guid;
    /// otherwise the cast throws InvalidCastException. No InterfaceTypeAttribute is given, so the
    /// interface is treated as dual, and early-bound calls go through vtable slots laid out in
    /// declaration order after the IDispatch methods. Inserting, removing or reordering any member,
    /// property accessors included, shifts every later slot and sends calls to the wrong native
    /// method. New members therefore belong after SetSelectedCell.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B8E2B0E5-23B5-4714-8B2C-414DF27A4708")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IBEDataGrid {
        /// <summary>
        /// InternalCall marks the member as having no managed body; the runtime makes the call into
        /// the native object, and every member below repeats this pairing. No member uses
        /// PreserveSig, so a failing HRESULT from the native method surfaces as a thrown exception.
        /// sortDescending is a C# optional parameter, so its default of 1 is written into each
        /// calling site when that caller is compiled; changing it here reaches only callers built
        /// afterwards. headertext is copied into a BSTR that the runtime frees once the call
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddColumn(int colid, int width, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string headertext, int sortDescending=1);
        
        /// <summary>
        /// The eight parameterless members from LineDown to PageRight send nothing and return
        /// nothing, so any change they make can be seen only through members read afterwards. Their
        /// DispIds rise by one in declaration order, from 1610743809 for LineDown to 1610743816 for
        /// PageRight.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineDown();
        
        /// <summary>
        /// LineUp comes after LineDown, while PageUp comes before PageDown. This uneven order is
        /// the vtable order and must stay as written; pairing the members alike would move their
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineUp();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageUp();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageDown();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScrollLeft();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ScrollRight();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageLeft();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PageRight();
        
        /// <summary>
        /// row and col are plain ints with no range check on this side, so the native control alone
        /// decides what happens to a row or column outside the grid. data becomes a BSTR only for
        /// the length of the call. This member takes no layer, unlike SetCellDataOnLayer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellData(int row, int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// The layer is a third int placed between col and data. Because row, col and layer share
        /// one type, passing them in the wrong order still compiles, and the values reach the
        /// native control in that wrong order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellDataOnLayer(int row, int col, int layer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// The whole row travels as one BSTR, so any splitting into cells happens in the native
        /// control. The interface passes the text across as given and applies no separator or
        /// escaping rules of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowData(int row, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CSVdata);
        
        /// <summary>
        /// The control returns a BSTR, which the marshaler turns into a new managed string and then
        /// frees. The caller therefore owns the result and releases nothing by hand.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCellData(int row, int col);
        
        /// <summary>
        /// Reads with the same row, col, layer order that SetCellDataOnLayer uses for writing, and
        /// returns its text through the same BSTR conversion as GetCellData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCellDataFromLayer(int row, int col, int layer);
        
        /// <summary>
        /// ClearCells takes no row, column or layer, so its signature gives a caller no way to
        /// limit it to part of the grid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearCells();
        
        /// <summary>
        /// Redraw is the last plain method before the properties. Its DispId, 1610743823, is
        /// followed directly by NumElements at 1610743824, so methods and properties draw from one
        /// numbering sequence.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Redraw();
        
        /// <summary>
        /// The properties take the DispIds from 1610743824 to 1610743892, as AxBEDataGrid names
        /// them; a property that can be set uses the next number for its setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        int NumElements {
            // Only a getter is declared, so assigning NumElements from C# fails at compile time.
            // Each read crosses into the native object again; a caller that needs one steady count
            // across several calls should read it once into a local.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// PageStartRow can be written as well as read. Neither accessor clamps the value on the
        /// managed side, so a caller that sets it and reads it back gets whatever the native
        /// control kept.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        int PageStartRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// SelectedRow and SelectedColumn are separate properties, so setting both takes two native
        /// calls. SetSelectedCell, near the end of the interface, takes a row and a column together
        /// in one call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        int SelectedRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        int SelectedColumn {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// CurrentRow and CurrentColumn are read-write and declared apart from SelectedRow and
        /// SelectedColumn, each with its own DispId. Nothing in this interface links the two pairs,
        /// so the interface alone gives no reason to expect that writing one pair changes the
        /// other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        int CurrentRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        int CurrentColumn {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// NumHeaderRows has a setter, unlike NumRows and NumColumns further down, which are
        /// read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        int NumHeaderRows {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A run of 21 read-write GridStyle_ properties starts here. Each is an int, and their
        /// DispIds rise by two, from 1610743837 to 1610743877. Names that read like switches or
        /// colours still carry plain ints with no enum or range, so any int a caller assigns is
        /// handed to the native control unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        int GridStyle_PositionByRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        int GridStyle_FollowMouse {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        int GridStyle_ColumnLines {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        int GridStyle_SelectionScroll {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// GridStyle_AlternateRowColors and the later AlternateRowColor1 and AlternateRowColor2 are
        /// distinct members with their own DispIds and slots. On the managed side, setting one does
        /// not pass through the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        int GridStyle_AlternateRowColors {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// GridStyle_LineColor and the other colour-named members take a bare int. The interface
        /// fixes no byte layout for that int, so the format that applies is whatever the native
        /// control reads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        int GridStyle_LineColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// GridStyle_DataPadding is an int with no unit in its declaration. SetImageTilePadPixels,
        /// further down, names pixels in its own name; this property does not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        int GridStyle_DataPadding {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Hover and selection styling come in parallel groups of four members declared in matching
        /// order: a Show member, a text colour, a background colour and a HiliteEntire…Row member.
        /// The hover group comes first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        int GridStyle_ShowHoverHilite {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        int GridStyle_HoverTextColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        int GridStyle_HoverBGColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        int GridStyle_HiliteEntireHoverRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        int GridStyle_ShowSelectionHilite {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        int GridStyle_SelectionTextColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        int GridStyle_SelectionBGColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        int GridStyle_HiliteEntireSelectionRow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The header groups follow a different pattern from the row groups above. Both Show
        /// members come first, then the sort-header colour pair, then the header-hover colour pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        int GridStyle_ShowSortHeaderHilite {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        int GridStyle_ShowHeaderHoverHilite {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        int GridStyle_SortHeaderTextColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        int GridStyle_SortHeaderBGColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        int GridStyle_HeaderHoverTextColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        int GridStyle_HeaderHoverBGColor {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        int AlternateRowColor1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        int AlternateRowColor2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LockColumns is an int like the rest. The declaration gives it no unit, and no check
        /// against the column count is made here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        int LockColumns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// SortColumn can be set without calling ExecuteSort, and ExecuteSort takes no column. Any
        /// column ExecuteSort uses must therefore come from state the control already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        int SortColumn {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ImagePath is the only string property. Its getter converts the returned BSTR through the
        /// return attribute, and its setter converts the implicit value through the param
        /// attribute. Both attribute lines are needed, because each accessor marshals on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743887)]
        string ImagePath {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DataLayer is a read-write int. GetCellDataFromLayer and SetCellDataOnLayer carry a layer
        /// argument of their own, so on the managed side they do not read it from this property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743889)]
        int DataLayer {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// NumRows and NumColumns are read-only, with no setter between them. Their DispIds are
        /// therefore consecutive, 1610743891 and 1610743892, while the read-write properties above
        /// step by two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        int NumRows {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        int NumColumns {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The per-row style setters take the row first and the value second. Every argument is an
        /// int, so swapping them still compiles, and the swapped values reach native code as
        /// passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743893)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_FillBGFlag(int row, int dofill);
        
        /// <summary>
        /// alignment travels as free text in a BSTR rather than an enum, so no list of accepted
        /// values is enforced here. The same holds for every alignment and align parameter below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743894)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_DataAlignment(int row, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743895)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_DataColor(int row, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743896)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_DataBGColor(int row, int color);
        
        /// <summary>
        /// Per-row styles include hilite colours as well as data colours. The SetDefaultRowStyle_
        /// group has no hilite member, so a default hilite colour cannot be set through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743897)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_HiliteColor(int row, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743898)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRowStyle_HiliteBGColor(int row, int color);
        
        /// <summary>
        /// From here the header setters take a columnid, while the font setters that follow call
        /// the same position col. Both are plain ints in first place, so the change of name does
        /// not change how they are passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743899)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_Width(int columnid, int width);
        
        /// <summary>
        /// SetHeaderStyle_HeaderText is the only header setter besides the alignment one that takes
        /// text. AddColumn also takes headertext when a column is added.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743900)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_HeaderText(int columnid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string headertext);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743901)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_HeaderAlignment(int columnid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743902)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_FillBGFlag(int columnid, int flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743903)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_HeaderColor(int columnid, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743904)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_HeaderBGColor(int columnid, int color);
        
        /// <summary>
        /// The four header font setters each take an int value rather than a bool, so any int
        /// reaches the native control. SetHeaderStyle_ClearFontSettings takes only the column.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743905)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_FontBold(int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743906)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_FontItalic(int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743907)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_FontStrikethrough(int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743908)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_FontUnderline(int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743909)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderStyle_ClearFontSettings(int col);
        
        /// <summary>
        /// SetCellStyle_CellData has the same row, col, data shape as SetCellData but a different
        /// DispId, 1610743910 against 1610743817. The two are separate native members that only
        /// look alike here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743910)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_CellData(int row, int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string data);
        
        /// <summary>
        /// The cell setters add col after row. The per-column setters near the end take col alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743911)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_FillBGFlag(int row, int col, int flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743912)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_Alignment(int row, int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743913)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_DataColor(int row, int col, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743914)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_DataBGColor(int row, int col, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743915)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_HiliteColor(int row, int col, int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743916)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_HiliteBGColor(int row, int col, int color);
        
        /// <summary>
        /// The cell font flags are set by four separate calls, declared in the order bold, italic,
        /// strikethrough, underline. That matches SetColumnStyle_Font's parameter order but not
        /// SetHeaderFontStyle's, which puts underline before strikethrough.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743917)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_FontBold(int row, int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743918)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_FontItalic(int row, int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743919)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_FontStrikethrough(int row, int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743920)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_FontUnderline(int row, int col, int value);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743921)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_ClearFontSettings(int row, int col);
        
        /// <summary>
        /// face and pointsize are required, and the four flags default to 0, so a two-argument call
        /// sends 0 for each. The flag order is bold, italic, underline, strikethrough, unlike
        /// SetColumnStyle_Font; named arguments prevent a silent swap between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743922)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetHeaderFontStyle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string face, int pointsize, int bold=0, int italic=0, int underline=0, int strikethrough=0);
        
        /// <summary>
        /// Same parameters, order and defaults as SetHeaderFontStyle, under a DispId of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743923)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDataFontStyle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string face, int pointsize, int bold=0, int italic=0, int underline=0, int strikethrough=0);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743924)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExecuteSort();
        
        /// <summary>
        /// AddImage takes an imageid chosen by the caller along with a file name given as a BSTR.
        /// SetCellImage takes a parameter of the same name, and GetCellImage returns an int for a
        /// cell.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743925)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddImage(int imageid, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string imagefilename);
        
        /// <summary>
        /// Only row, col and imageid are required. An omitted xpos, ypos, scale or showtext is sent
        /// as 0, written in at the calling site like every C# default in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743926)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellImage(int row, int col, int imageid, int xpos=0, int ypos=0, int scale=0, int showtext=0);
        
        /// <summary>
        /// Takes only the cell; no image id is passed when clearing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743927)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearCellImage(int row, int col);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743928)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCellImage(int row, int col);
        
        /// <summary>
        /// DeleteRow and InsertRow call their row nRow, as the row-click events do, and return
        /// nothing. AppendRow takes no row and is the only one of the three that returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743929)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRow(int nRow);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743930)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InsertRow(int nRow);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743931)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AppendRow();
        
        /// <summary>
        /// The default-row setters mirror the per-row ones without the row argument.
        /// SetDefaultRowStyle_Height has no per-row counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743932)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultRowStyle_FillBGFlag(int dofill);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743933)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultRowStyle_DataAlignment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743934)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultRowStyle_DataColor(int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743935)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultRowStyle_DataBGColor(int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743936)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultRowStyle_Height(int height);
        
        /// <summary>
        /// The default-header setters drop the columnid. SetDefaultHeaderStyle_Height has no
        /// per-column counterpart, and header text has no default form.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743937)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_Width(int width);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743938)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_HeaderAlignment([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743939)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_FillBGFlag(int flag);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743940)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_HeaderColor(int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743941)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_HeaderBGColor(int color);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743942)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDefaultHeaderStyle_Height(int height);
        
        /// <summary>
        /// Each call returns one int coordinate, X for a column and Y for a row, so a cell's corner
        /// takes two calls. OnMouseDownPixel works the other way, reporting row, col, x and y
        /// together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743943)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPixelPosXOfCol(int col);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743944)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPixelPosYOfRow(int row);
        
        /// <summary>
        /// alignHeader defaults to 1, so a call of the form SetColumnStyle_DataAlignment(col, text)
        /// sends 1 for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743945)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetColumnStyle_DataAlignment(int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string alignment, int alignHeader=1);
        
        /// <summary>
        /// The flag order here is bold, italic, strikethrough, underline. excludeHeader defaults to
        /// 1, as alignHeader does above, although the two names point in opposite directions; pass
        /// it by name when the header matters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743946)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetColumnStyle_Font(int col, int bold, int italic, int strikethrough, int underline, int excludeHeader=1);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743947)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetColumnStyle_ClearFontSettings(int col);
        
        /// <summary>
        /// ScrollAnchorColumn and ClickRepeatCount are read-only ints with no setter, and each
        /// access reads them from the control again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743948)]
        int ScrollAnchorColumn {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743949)]
        int ClickRepeatCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The numbers must be kept as the type library gives them. The search result is returned as a string, not a row index, so
        /// its format is set by the native control. Both flags default to 1, giving case-sensitive
        /// exact matching unless the caller passes otherwise.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743950)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SearchColData(int searchCol, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string searchData, int isCaseSensitive=1, int exactMatch=1);
        
        /// <summary>
        /// The per-cell image alignment and padding members take row and col. The three that follow
        /// take col alone and come in the same order: horizontal, vertical, padding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743951)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_ImageHAlignment(int row, int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string align);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743952)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_ImageVAlignment(int row, int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string align);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743953)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCellStyle_ImageTilePadPixels(int row, int col, int padPixels);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743954)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetImageHAlignment(int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string align);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743955)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetImageVAlignment(int col, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string align);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743956)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetImageTilePadPixels(int col, int padPixels);
        
        /// <summary>
        /// GetTotalColWidth takes no argument and returns a single int. GetPixelPosXOfCol gives a
        /// position for one column instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743957)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetTotalColWidth();
        
        /// <summary>
        /// UnselectAll and SetSelectedCell end the vtable. Members added later must go after
        /// SetSelectedCell so that every slot above keeps its place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743958)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnselectAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743959)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSelectedCell(int row, int col);
    }
    
    /// <summary>
    /// This interface is dispatch-only: its members are reached through IDispatch::Invoke by
    /// DispId, not by vtable slot. Their order in the declaration therefore does not matter, but
    /// ids 1 to 9 must match the ids the control fires.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("7C949D40-D09D-461A-BF7C-E457FBDCA56C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _IBEDataGridEvents {
        /// <summary>
        /// OnRowClick calls its second argument nColumn, while OnRowDblClick calls it nCol.
        /// IDispatch passes arguments by position, so the names carry no weight.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRowClick(int nRow, int nColumn);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRowDblClick(int nRow, int nCol);
        
        /// <summary>
        /// OnDragStart and OnDrop each report a row and a column. Neither carries an id linking a
        /// start to a drop, so a handler has to keep that pairing itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDragStart(int row, int col);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnDrop(int row, int col);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnHeaderClick(int col);
        
        /// <summary>
        /// OnMouseDown and OnMouseUp carry cell coordinates only. The pixel position comes through
        /// the separate OnMouseDownPixel, and no pixel form of mouse-up is declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseDown(int row, int col);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseUp(int row, int col);
        
        /// <summary>
        /// The only four-argument event: row and col come first, then x and y.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseDownPixel(int row, int col, int x, int y);
        
        /// <summary>
        /// OnMouseLeave carries no arguments and has the highest id here, 9.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnMouseLeave();
    }
    
    /// <summary>
    /// Handler delegates for the event interface. They are hidden from COM and never passed to
    /// native code themselves. Each parameter list must match its event method
    /// exactly, because the event sink forwards the dispatched arguments to these delegates
    /// positionally.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnDragStartEventHandler(int row, int col);
    
    /// <summary>
    /// Matches OnDrop, DispId 4: row, then col.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnDropEventHandler(int row, int col);
    
    /// <summary>
    /// Matches OnHeaderClick, DispId 5, which passes a column and no row.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnHeaderClickEventHandler(int col);
    
    /// <summary>
    /// Matches OnMouseDown, DispId 6: row, then col.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnMouseDownEventHandler(int row, int col);
    
    /// <summary>
    /// Matches OnMouseDownPixel, DispId 8, whose four ints arrive as row, col, x, y.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnMouseDownPixelEventHandler(int row, int col, int x, int y);
    
    /// <summary>
    /// Matches OnMouseLeave, DispId 9, which passes nothing.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnMouseLeaveEventHandler();
    
    /// <summary>
    /// Matches OnMouseUp, DispId 7: row, then col.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnMouseUpEventHandler(int row, int col);
    
    /// <summary>
    /// Matches OnRowClick, DispId 1. The second parameter keeps the event's name nColumn, although
    /// only its position matters.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnRowClickEventHandler(int nRow, int nColumn);
    
    /// <summary>
    /// Matches OnRowDblClick, DispId 2, with the same two-int shape as OnRowClick.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IBEDataGridEvents_OnRowDblClickEventHandler(int nRow, int nCol);
}
