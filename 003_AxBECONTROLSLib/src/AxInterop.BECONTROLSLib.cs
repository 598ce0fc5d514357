/*
 * Hosts a COM ActiveX grid in Windows Forms through AxHost and exposes its interface as ordinary
 * .NET members. The constructor gives AxHost the class id. Once the control exists,
 * AttachInterfaces caches its IBEDataGrid interface in ocx. Every property and method then
 * forwards to ocx after a null check that throws InvalidActiveXStateException. Events run the
 * other way: CreateSink connects an AxBEDataGridEventMulticaster to the control's
 * _IBEDataGridEvents connection point, and the internal RaiseOn methods invoke the delegates that
 * subscribers stored through the synchronized add and remove accessors. DetachSink disconnects the
 * cookie again.
 */
namespace AxBECONTROLSLib {
    /// <summary>
    /// The designer attributes make the control visible at design time and pick OnRowClick as the
    /// event a designer wires up by default. ClsidAttribute carries the same class id string that
    /// the constructor passes to AxHost. The class keeps no grid state of its own: data, styles and
    /// selection live in the COM control, and this type only checks that the control is attached
    /// and then forwards.
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("OnRowClick")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{c26017b3-975b-429e-bc20-2117c63664ff}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxBEDataGrid : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed view of the running control, assigned only in AttachInterfaces. It is null before
        /// AxHost has created the control, and it stays null if the cast there failed, which is why
        /// each member below tests it before use.
        /// </summary>
        private BECONTROLSLib.IBEDataGrid ocx;
        /// <summary>
        /// Event sink created in CreateSink and handed to the connection point; holding it in this
        /// field keeps a managed reference to it while the connection is open.
        /// </summary>
        private AxBEDataGridEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle from CreateSink that DetachSink disconnects; it remains null when
        /// CreateSink never ran or threw before the assignment completed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Only records the class id with AxHost and does not create the COM control here. Because
        /// ocx is still null at this point, any member called right after construction throws
        /// InvalidActiveXStateException until the control has been created and attached.
        /// </summary>
        public AxBEDataGrid() : 
                base("c26017b3-975b-429e-bc20-2117c63664ff") {
        }
        /// <summary>
        /// Read-only count fetched from the control on every read and never cached here. DispId
        /// ties the member to the control's dispatch id. DesignerSerializationVisibility.Hidden
        /// keeps the Windows Forms designer from writing the property into generated form code.
        /// Every property in this class carries this same pair, so values like these are read or
        /// set in code at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumElements {
            get {
                // The check turns the null case into InvalidActiveXStateException naming the
                // member and PropertyGet, rather than a NullReferenceException that would not say
                // which call came too early.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumElements", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumElements;
            }
        }
        /// <summary>
        /// Read-write int passed through unchanged in both directions. The wrapper enforces no
        /// range, so a negative or oversized value reaches the control as given, and the control's
        /// response decides the outcome.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        public virtual int PageStartRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageStartRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageStartRow;
            }
            set {
                // The setter reports PropertySet instead of PropertyGet in the exception, which
                // lets a handler tell a failed assignment from a failed read of the same property.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageStartRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageStartRow = value;
            }
        }
        /// <summary>
        /// Every get is a fresh call into the control, so the value reflects clicks the control has
        /// handled since the last read; a copy cached in calling code can go stale.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual int SelectedRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedRow = value;
            }
        }
        /// <summary>
        /// Setting SelectedRow and then SelectedColumn makes two separate calls into the control,
        /// while SetSelectedCell passes row and column together in a single call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int SelectedColumn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelectedColumn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelectedColumn = value;
            }
        }
        /// <summary>
        /// Here only its dispatch id sets it apart from SelectedRow. The wrapper draws no link
        /// between current and selected position, so any relation between them is the control's own
        /// behaviour.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        public virtual int CurrentRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentRow = value;
            }
        }
        /// <summary>
        /// Column partner of CurrentRow, forwarded the same way with no adjustment of the index in
        /// either direction.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        public virtual int CurrentColumn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentColumn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentColumn = value;
            }
        }
        /// <summary>
        /// Writable, unlike NumRows and NumColumns further down, which expose only a getter. The
        /// int is handed to the control without validation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumHeaderRows {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumHeaderRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumHeaderRows;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumHeaderRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NumHeaderRows = value;
            }
        }
        /// <summary>
        /// The GridStyle_ group below all shares one shape: an int in, an int out, with no
        /// translation. The set of accepted values is defined by the control, not by this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_PositionByRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_PositionByRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_PositionByRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_PositionByRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_PositionByRow = value;
            }
        }
        /// <summary>
        /// The getter asks the control rather than returning a stored copy, so a value read back
        /// can differ from the one written if the control adjusts it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        public virtual int GridStyle_FollowMouse {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_FollowMouse", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_FollowMouse;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_FollowMouse", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_FollowMouse = value;
            }
        }
        /// <summary>
        /// Changing a style property only calls the control's setter. Nothing here calls Redraw
        /// afterwards, so whether the change shows at once depends on the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        public virtual int GridStyle_ColumnLines {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ColumnLines", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_ColumnLines;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ColumnLines", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_ColumnLines = value;
            }
        }
        /// <summary>
        /// Like every style int, this can be set only once ocx is attached; an assignment made
        /// before the control is created throws instead of being remembered for later.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_SelectionScroll {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_SelectionScroll;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionScroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_SelectionScroll = value;
            }
        }
        /// <summary>
        /// AlternateRowColor1 and AlternateRowColor2 further down are separate properties. The
        /// wrapper forwards each one independently and keeps no link between them and this one.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        public virtual int GridStyle_AlternateRowColors {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_AlternateRowColors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_AlternateRowColors;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_AlternateRowColors", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_AlternateRowColors = value;
            }
        }
        /// <summary>
        /// Colour values in this class are plain ints, not System.Drawing.Color. A caller holding a
        /// Color has to convert it, because neither accessor does any conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_LineColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_LineColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_LineColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_LineColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_LineColor = value;
            }
        }
        /// <summary>
        /// Forwarded as a bare int; the wrapper applies no scaling or unit conversion, so any unit
        /// handling belongs to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_DataPadding {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_DataPadding", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_DataPadding;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_DataPadding", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_DataPadding = value;
            }
        }
        /// <summary>
        /// The hover group here, together with the two hover colour properties and
        /// GridStyle_HiliteEntireHoverRow, is a set of independent forwards; writing one never
        /// touches the others on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_ShowHoverHilite {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowHoverHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_ShowHoverHilite;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowHoverHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_ShowHoverHilite = value;
            }
        }
        /// <summary>
        /// Text and background colours for hover are separate properties, so setting both costs two
        /// calls into the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        public virtual int GridStyle_HoverTextColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HoverTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HoverTextColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HoverTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HoverTextColor = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        public virtual int GridStyle_HoverBGColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HoverBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HoverBGColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HoverBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HoverBGColor = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        public virtual int GridStyle_HiliteEntireHoverRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HiliteEntireHoverRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HiliteEntireHoverRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HiliteEntireHoverRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HiliteEntireHoverRow = value;
            }
        }
        /// <summary>
        /// The selection styling below mirrors the hover styling above: a Show int, two colour ints
        /// and a HiliteEntire int, each forwarded on its own.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        public virtual int GridStyle_ShowSelectionHilite {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowSelectionHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_ShowSelectionHilite;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowSelectionHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_ShowSelectionHilite = value;
            }
        }
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_SelectionTextColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_SelectionTextColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_SelectionTextColor = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        public virtual int GridStyle_SelectionBGColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_SelectionBGColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SelectionBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_SelectionBGColor = value;
            }
        }
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_HiliteEntireSelectionRow {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HiliteEntireSelectionRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HiliteEntireSelectionRow;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HiliteEntireSelectionRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HiliteEntireSelectionRow = value;
            }
        }
        /// <summary>
        /// The sort-header and header-hover groups follow the same int-in, int-out pattern, and
        /// none of them reads or changes SortColumn in this class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_ShowSortHeaderHilite {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowSortHeaderHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_ShowSortHeaderHilite;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowSortHeaderHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_ShowSortHeaderHilite = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        public virtual int GridStyle_ShowHeaderHoverHilite {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowHeaderHoverHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_ShowHeaderHoverHilite;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_ShowHeaderHoverHilite", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_ShowHeaderHoverHilite = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        public virtual int GridStyle_SortHeaderTextColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SortHeaderTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_SortHeaderTextColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SortHeaderTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_SortHeaderTextColor = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        public virtual int GridStyle_SortHeaderBGColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SortHeaderBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_SortHeaderBGColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_SortHeaderBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_SortHeaderBGColor = value;
            }
        }
        [System.Runtime.InteropServices.DispIdAttribute(1610743875)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int GridStyle_HeaderHoverTextColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HeaderHoverTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HeaderHoverTextColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HeaderHoverTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HeaderHoverTextColor = value;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743877)]
        public virtual int GridStyle_HeaderHoverBGColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HeaderHoverBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GridStyle_HeaderHoverBGColor;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GridStyle_HeaderHoverBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GridStyle_HeaderHoverBGColor = value;
            }
        }
        /// <summary>
        /// Colour int handed to the control untouched; it pairs with AlternateRowColor2 only by
        /// name, since each has its own dispatch id and its own accessors.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743879)]
        public virtual int AlternateRowColor1 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateRowColor1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlternateRowColor1;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateRowColor1", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AlternateRowColor1 = value;
            }
        }
        [System.Runtime.InteropServices.DispIdAttribute(1610743881)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int AlternateRowColor2 {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateRowColor2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AlternateRowColor2;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlternateRowColor2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AlternateRowColor2 = value;
            }
        }
        /// <summary>
        /// The int is not checked against NumColumns or clamped before it reaches the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743883)]
        public virtual int LockColumns {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LockColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LockColumns;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LockColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LockColumns = value;
            }
        }
        /// <summary>
        /// Assigning this only calls the control's setter. ExecuteSort is a separate call, and
        /// nothing in this class invokes it after an assignment.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743885)]
        public virtual int SortColumn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SortColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SortColumn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SortColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SortColumn = value;
            }
        }
        /// <summary>
        /// The only string property. The wrapper checks neither for null nor for the path's
        /// existence. AddImage takes its own file name per image and, within this class, is
        /// independent of this value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743887)]
        public virtual string ImagePath {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImagePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImagePath;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ImagePath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ImagePath = value;
            }
        }
        /// <summary>
        /// GetCellDataFromLayer and SetCellDataOnLayer take a layer argument explicitly. Any
        /// interplay between them and this property happens inside the control, since each member
        /// is forwarded on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743889)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int DataLayer {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataLayer;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DataLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataLayer = value;
            }
        }
        /// <summary>
        /// Getter only. Code that needs the count after AppendRow, InsertRow or DeleteRow has to
        /// read it again, because nothing is cached here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumRows {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumRows;
            }
        }
        /// <summary>
        /// Getter only. AddColumn is the member that takes new column details, and the wrapper
        /// keeps no column count of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumColumns {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumColumns;
            }
        }
        /// <summary>
        /// Read-only. Read it again after ScrollLeft, ScrollRight, PageLeft or PageRight, because
        /// the wrapper holds no copy of it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743948)]
        public virtual int ScrollAnchorColumn {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScrollAnchorColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScrollAnchorColumn;
            }
        }
        /// <summary>
        /// Fetched from the control at the moment of the read. Read inside an event handler, it
        /// reports the control's state at that time, not a value captured when the event fired.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743949)]
        public virtual int ClickRepeatCount {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClickRepeatCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClickRepeatCount;
            }
        }
        /// <summary>
        /// Uses plain System.EventHandler, unlike the other events, which have their own handler
        /// and argument types. Subscribing works before the control exists, because add and remove
        /// touch only the backing delegate and never check ocx. Handlers simply stay silent until
        /// CreateSink has connected the sink.
        /// </summary>
        public event System.EventHandler OnMouseLeave {
            // Synchronized locks on this instance for the duration of the accessor, so two threads
            // subscribing at once cannot overwrite each other's combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine appends to the invocation list; adding the same handler twice
                // makes it run twice per event.
                this.onMouseLeaveEvent = ((System.EventHandler)(System.Delegate.Combine(this.onMouseLeaveEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching entry and returns the list unchanged
                // when the handler was never added. It yields null once the last handler goes.
                this.onMouseLeaveEvent = ((System.EventHandler)(System.Delegate.Remove(this.onMouseLeaveEvent, value)));
            }
        }
        /// <summary>
        /// Backing delegate read by RaiseOnOnMouseLeave; null means nobody is subscribed.
        /// </summary>
        private System.EventHandler onMouseLeaveEvent;
        /// <summary>
        /// Same accessor pattern as OnMouseLeave but with its own delegate type. The arguments
        /// arrive as a _IBEDataGridEvents_OnMouseDownPixelEvent object built outside this class.
        /// </summary>
        public event _IBEDataGridEvents_OnMouseDownPixelEventHandler OnMouseDownPixel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseDownPixelEvent = ((_IBEDataGridEvents_OnMouseDownPixelEventHandler)(System.Delegate.Combine(this.onMouseDownPixelEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseDownPixelEvent = ((_IBEDataGridEvents_OnMouseDownPixelEventHandler)(System.Delegate.Remove(this.onMouseDownPixelEvent, value)));
            }
        }
        /// <summary>
        /// Null until the first handler is added, and null again after the last one is removed.
        /// </summary>
        private _IBEDataGridEvents_OnMouseDownPixelEventHandler onMouseDownPixelEvent;
        /// <summary>
        /// OnMouseUp, OnMouseDown and OnMouseDownPixel are independent events with separate backing
        /// fields, so a handler added to one is not called for the others.
        /// </summary>
        public event _IBEDataGridEvents_OnMouseUpEventHandler OnMouseUp {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseUpEvent = ((_IBEDataGridEvents_OnMouseUpEventHandler)(System.Delegate.Combine(this.onMouseUpEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseUpEvent = ((_IBEDataGridEvents_OnMouseUpEventHandler)(System.Delegate.Remove(this.onMouseUpEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnMouseUpEventHandler onMouseUpEvent;
        /// <summary>
        /// Unsubscribing needs the same delegate or an equal one. A second lambda with the same
        /// body is a different delegate, so Remove leaves the list unchanged.
        /// </summary>
        public event _IBEDataGridEvents_OnMouseDownEventHandler OnMouseDown {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onMouseDownEvent = ((_IBEDataGridEvents_OnMouseDownEventHandler)(System.Delegate.Combine(this.onMouseDownEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onMouseDownEvent = ((_IBEDataGridEvents_OnMouseDownEventHandler)(System.Delegate.Remove(this.onMouseDownEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnMouseDownEventHandler onMouseDownEvent;
        /// <summary>
        /// Separate from OnRowClick, with its own argument type; the wrapper never routes one event
        /// into the other.
        /// </summary>
        public event _IBEDataGridEvents_OnHeaderClickEventHandler OnHeaderClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onHeaderClickEvent = ((_IBEDataGridEvents_OnHeaderClickEventHandler)(System.Delegate.Combine(this.onHeaderClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onHeaderClickEvent = ((_IBEDataGridEvents_OnHeaderClickEventHandler)(System.Delegate.Remove(this.onHeaderClickEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnHeaderClickEventHandler onHeaderClickEvent;
        /// <summary>
        /// Only relays what the control reports. This class sets up no Windows Forms drag-and-drop
        /// of its own and does not touch AllowDrop.
        /// </summary>
        public event _IBEDataGridEvents_OnDropEventHandler OnDrop {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onDropEvent = ((_IBEDataGridEvents_OnDropEventHandler)(System.Delegate.Combine(this.onDropEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onDropEvent = ((_IBEDataGridEvents_OnDropEventHandler)(System.Delegate.Remove(this.onDropEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnDropEventHandler onDropEvent;
        /// <summary>
        /// Paired by name with OnDrop, but the two share no state here, so handling one without the
        /// other is allowed.
        /// </summary>
        public event _IBEDataGridEvents_OnDragStartEventHandler OnDragStart {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onDragStartEvent = ((_IBEDataGridEvents_OnDragStartEventHandler)(System.Delegate.Combine(this.onDragStartEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onDragStartEvent = ((_IBEDataGridEvents_OnDragStartEventHandler)(System.Delegate.Remove(this.onDragStartEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnDragStartEventHandler onDragStartEvent;
        /// <summary>
        /// Raised separately from OnRowClick. Whether a double click is preceded by row clicks
        /// depends on what the control fires, since each Raise method stands alone.
        /// </summary>
        public event _IBEDataGridEvents_OnRowDblClickEventHandler OnRowDblClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onRowDblClickEvent = ((_IBEDataGridEvents_OnRowDblClickEventHandler)(System.Delegate.Combine(this.onRowDblClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onRowDblClickEvent = ((_IBEDataGridEvents_OnRowDblClickEventHandler)(System.Delegate.Remove(this.onRowDblClickEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnRowDblClickEventHandler onRowDblClickEvent;
        /// <summary>
        /// The class-level DefaultEventAttribute names this event, so it is the one a designer
        /// hooks up when the control is double-clicked on a form.
        /// </summary>
        public event _IBEDataGridEvents_OnRowClickEventHandler OnRowClick {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onRowClickEvent = ((_IBEDataGridEvents_OnRowClickEventHandler)(System.Delegate.Combine(this.onRowClickEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onRowClickEvent = ((_IBEDataGridEvents_OnRowClickEventHandler)(System.Delegate.Remove(this.onRowClickEvent, value)));
            }
        }
        private _IBEDataGridEvents_OnRowClickEventHandler onRowClickEvent;
        /// <summary>
        /// Sends row and col in one call instead of two property writes; row comes first, as in the
        /// other cell methods.
        /// </summary>
        public virtual void SetSelectedCell(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSelectedCell", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSelectedCell(row, col);
        }
        /// <summary>
        /// Takes no arguments and returns nothing, so callers get no record of the previous
        /// selection; read SelectedRow and SelectedColumn first if that is needed.
        /// </summary>
        public virtual void UnselectAll() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnselectAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UnselectAll();
        }
        /// <summary>
        /// The int comes straight from the control on each call. After SetHeaderStyle_Width or
        /// AddColumn, call it again rather than reuse an earlier result.
        /// </summary>
        public virtual int GetTotalColWidth() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTotalColWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTotalColWidth();
        }
        /// <summary>
        /// Column-wide form taking only col; SetCellStyle_ImageTilePadPixels further down takes row
        /// and col for a single cell. The wrapper neither combines nor orders the two settings.
        /// </summary>
        public virtual void SetImageTilePadPixels(int col, int padPixels) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageTilePadPixels", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImageTilePadPixels(col, padPixels);
        }
        /// <summary>
        /// Alignment is a string, not an enum, so a misspelt value compiles and reaches the control
        /// unchanged; nothing here checks it.
        /// </summary>
        public virtual void SetImageVAlignment(int col, string align) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageVAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImageVAlignment(col, align);
        }
        /// <summary>
        /// Horizontal counterpart with the same column-and-string shape; vertical and horizontal
        /// alignment are always separate calls.
        /// </summary>
        public virtual void SetImageHAlignment(int col, string align) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageHAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetImageHAlignment(col, align);
        }
        /// <summary>
        /// Cell-level version with row placed before col; the pad value is forwarded without a
        /// check.
        /// </summary>
        public virtual void SetCellStyle_ImageTilePadPixels(int row, int col, int padPixels) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_ImageTilePadPixels", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_ImageTilePadPixels(row, col, padPixels);
        }
        /// <summary>
        /// Per-cell vertical alignment; argument order is row, col, then the string.
        /// </summary>
        public virtual void SetCellStyle_ImageVAlignment(int row, int col, string align) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_ImageVAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_ImageVAlignment(row, col, align);
        }
        public virtual void SetCellStyle_ImageHAlignment(int row, int col, string align) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_ImageHAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_ImageHAlignment(row, col, align);
        }
        /// <summary>
        /// Both Optional ints are always forwarded. When a caller omits them, C# supplies 0 for
        /// each, so the control cannot tell an omitted flag from an explicit 0. The string result
        /// is returned unchanged, without parsing.
        /// </summary>
        public virtual string SearchColData(int searchCol, string searchData, [System.Runtime.InteropServices.Optional] int isCaseSensitive, [System.Runtime.InteropServices.Optional] int exactMatch) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchColData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SearchColData(searchCol, searchData, isCaseSensitive, exactMatch);
        }
        /// <summary>
        /// Column-wide reset. SetCellStyle_ClearFontSettings and SetHeaderStyle_ClearFontSettings
        /// take row-and-column and column-only arguments for their own scopes.
        /// </summary>
        public virtual void SetColumnStyle_ClearFontSettings(int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColumnStyle_ClearFontSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColumnStyle_ClearFontSettings(col);
        }
        /// <summary>
        /// Flag order here is bold, italic, strikethrough, underline. SetDataFontStyle and
        /// SetHeaderFontStyle put underline before strikethrough, so moving arguments between them
        /// without reordering silently swaps those two styles. excludeHeader is optional and
        /// arrives as 0 when left out.
        /// </summary>
        public virtual void SetColumnStyle_Font(int col, int bold, int italic, int strikethrough, int underline, [System.Runtime.InteropServices.Optional] int excludeHeader) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColumnStyle_Font", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColumnStyle_Font(col, bold, italic, strikethrough, underline, excludeHeader);
        }
        /// <summary>
        /// alignHeader is optional, so a two-argument call sends 0 for it.
        /// </summary>
        public virtual void SetColumnStyle_DataAlignment(int col, string alignment, [System.Runtime.InteropServices.Optional] int alignHeader) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetColumnStyle_DataAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetColumnStyle_DataAlignment(col, alignment, alignHeader);
        }
        /// <summary>
        /// Returns the int the control gives back, not transformed by the wrapper; any conversion
        /// to form or screen coordinates is up to the caller.
        /// </summary>
        public virtual int GetPixelPosYOfRow(int row) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPixelPosYOfRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPixelPosYOfRow(row);
        }
        /// <summary>
        /// Horizontal counterpart taking a column, with the same untransformed int result.
        /// </summary>
        public virtual int GetPixelPosXOfCol(int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPixelPosXOfCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPixelPosXOfCol(col);
        }
        /// <summary>
        /// The Default methods take no row or column, unlike the SetHeaderStyle_ and SetRowStyle_
        /// methods further down, which name one. The control decides which setting wins when both
        /// are used.
        /// </summary>
        public virtual void SetDefaultHeaderStyle_Height(int height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_Height", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_Height(height);
        }
        /// <summary>
        /// Background and text colour are separate calls, each an int colour with no conversion.
        /// </summary>
        public virtual void SetDefaultHeaderStyle_HeaderBGColor(int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_HeaderBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_HeaderBGColor(color);
        }
        public virtual void SetDefaultHeaderStyle_HeaderColor(int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_HeaderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_HeaderColor(color);
        }
        /// <summary>
        /// The flag is passed as a bare int with no normalisation to 0 or 1.
        /// </summary>
        public virtual void SetDefaultHeaderStyle_FillBGFlag(int flag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_FillBGFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_FillBGFlag(flag);
        }
        /// <summary>
        /// Header-wide default alignment as a string; it is not validated here.
        /// </summary>
        public virtual void SetDefaultHeaderStyle_HeaderAlignment(string alignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_HeaderAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_HeaderAlignment(alignment);
        }
        public virtual void SetDefaultHeaderStyle_Width(int width) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultHeaderStyle_Width", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultHeaderStyle_Width(width);
        }
        /// <summary>
        /// Row-side counterpart to SetDefaultHeaderStyle_Height; the two heights are independent
        /// calls.
        /// </summary>
        public virtual void SetDefaultRowStyle_Height(int height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowStyle_Height", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowStyle_Height(height);
        }
        /// <summary>
        /// Default data background colour as an int, handed over unconverted.
        /// </summary>
        public virtual void SetDefaultRowStyle_DataBGColor(int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowStyle_DataBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowStyle_DataBGColor(color);
        }
        public virtual void SetDefaultRowStyle_DataColor(int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowStyle_DataColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowStyle_DataColor(color);
        }
        /// <summary>
        /// Default data alignment string, forwarded without checking its text.
        /// </summary>
        public virtual void SetDefaultRowStyle_DataAlignment(string alignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowStyle_DataAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowStyle_DataAlignment(alignment);
        }
        /// <summary>
        /// dofill is forwarded as given; no mapping of values happens here.
        /// </summary>
        public virtual void SetDefaultRowStyle_FillBGFlag(int dofill) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDefaultRowStyle_FillBGFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDefaultRowStyle_FillBGFlag(dofill);
        }
        /// <summary>
        /// Returns the control's int result untouched; NumRows is neither consulted nor updated
        /// here.
        /// </summary>
        public virtual int AppendRow() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AppendRow();
        }
        /// <summary>
        /// nRow is forwarded without a bounds check against NumRows.
        /// </summary>
        public virtual void InsertRow(int nRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertRow(nRow);
        }
        /// <summary>
        /// No bounds check here either, so any out-of-range handling is the control's.
        /// </summary>
        public virtual void DeleteRow(int nRow) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteRow(nRow);
        }
        /// <summary>
        /// Returns the control's int for the cell as is, with no lookup on this side.
        /// </summary>
        public virtual int GetCellImage(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellImage(row, col);
        }
        public virtual void ClearCellImage(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearCellImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearCellImage(row, col);
        }
        /// <summary>
        /// Four trailing Optional ints (xpos, ypos, scale, showtext) are all forwarded, and each
        /// one a caller leaves out arrives as 0. A call naming only row, col and imageid therefore
        /// still sends seven arguments, with the last four zero.
        /// </summary>
        public virtual void SetCellImage(int row, int col, int imageid, [System.Runtime.InteropServices.Optional] int xpos, [System.Runtime.InteropServices.Optional] int ypos, [System.Runtime.InteropServices.Optional] int scale, [System.Runtime.InteropServices.Optional] int showtext) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellImage(row, col, imageid, xpos, ypos, scale, showtext);
        }
        /// <summary>
        /// AddImage and SetCellImage both take an imageid int. This class keeps no record of
        /// registered ids, so pairing them correctly is up to the caller and the control.
        /// </summary>
        public virtual void AddImage(int imageid, string imagefilename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddImage(imageid, imagefilename);
        }
        /// <summary>
        /// The wrapper never calls this on its own, for example after SortColumn changes; callers
        /// who need a sort call it explicitly.
        /// </summary>
        public virtual void ExecuteSort() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExecuteSort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ExecuteSort();
        }
        /// <summary>
        /// face and pointsize are required. The four trailing style ints are Optional and go to the
        /// control as 0 when left out.
        /// </summary>
        public virtual void SetDataFontStyle(string face, int pointsize, [System.Runtime.InteropServices.Optional] int bold, [System.Runtime.InteropServices.Optional] int italic, [System.Runtime.InteropServices.Optional] int underline, [System.Runtime.InteropServices.Optional] int strikethrough) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDataFontStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDataFontStyle(face, pointsize, bold, italic, underline, strikethrough);
        }
        /// <summary>
        /// Same argument shape and order as SetDataFontStyle, with underline before strikethrough.
        /// </summary>
        public virtual void SetHeaderFontStyle(string face, int pointsize, [System.Runtime.InteropServices.Optional] int bold, [System.Runtime.InteropServices.Optional] int italic, [System.Runtime.InteropServices.Optional] int underline, [System.Runtime.InteropServices.Optional] int strikethrough) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderFontStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderFontStyle(face, pointsize, bold, italic, underline, strikethrough);
        }
        /// <summary>
        /// Per-cell reset taking row and col; it does not affect the column or header settings made
        /// through their own methods here.
        /// </summary>
        public virtual void SetCellStyle_ClearFontSettings(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_ClearFontSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_ClearFontSettings(row, col);
        }
        /// <summary>
        /// Per-cell font styles are set one per call, so making a cell bold and italic takes two
        /// calls. SetColumnStyle_Font sets all four for a column at once.
        /// </summary>
        public virtual void SetCellStyle_FontUnderline(int row, int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_FontUnderline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_FontUnderline(row, col, value);
        }
        public virtual void SetCellStyle_FontStrikethrough(int row, int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_FontStrikethrough", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_FontStrikethrough(row, col, value);
        }
        public virtual void SetCellStyle_FontItalic(int row, int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_FontItalic(row, col, value);
        }
        public virtual void SetCellStyle_FontBold(int row, int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_FontBold(row, col, value);
        }
        /// <summary>
        /// Highlight colours per cell, background and text as separate int arguments in separate
        /// calls.
        /// </summary>
        public virtual void SetCellStyle_HiliteBGColor(int row, int col, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_HiliteBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_HiliteBGColor(row, col, color);
        }
        public virtual void SetCellStyle_HiliteColor(int row, int col, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_HiliteColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_HiliteColor(row, col, color);
        }
        /// <summary>
        /// Data colours per cell, taking the same row, col, int shape as the highlight setters
        /// above.
        /// </summary>
        public virtual void SetCellStyle_DataBGColor(int row, int col, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_DataBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_DataBGColor(row, col, color);
        }
        public virtual void SetCellStyle_DataColor(int row, int col, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_DataColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_DataColor(row, col, color);
        }
        /// <summary>
        /// Per-cell alignment string, forwarded unchecked.
        /// </summary>
        public virtual void SetCellStyle_Alignment(int row, int col, string alignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_Alignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_Alignment(row, col, alignment);
        }
        public virtual void SetCellStyle_FillBGFlag(int row, int col, int flag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_FillBGFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_FillBGFlag(row, col, flag);
        }
        /// <summary>
        /// Same row, col, string shape as SetCellData but forwarded to a different control method;
        /// the wrapper does not make one call the other.
        /// </summary>
        public virtual void SetCellStyle_CellData(int row, int col, string data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellStyle_CellData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellStyle_CellData(row, col, data);
        }
        /// <summary>
        /// Header-level reset taking only a column.
        /// </summary>
        public virtual void SetHeaderStyle_ClearFontSettings(int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_ClearFontSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_ClearFontSettings(col);
        }
        /// <summary>
        /// Header font flags take only a column index and set one style per call.
        /// </summary>
        public virtual void SetHeaderStyle_FontUnderline(int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_FontUnderline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_FontUnderline(col, value);
        }
        public virtual void SetHeaderStyle_FontStrikethrough(int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_FontStrikethrough", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_FontStrikethrough(col, value);
        }
        public virtual void SetHeaderStyle_FontItalic(int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_FontItalic(col, value);
        }
        public virtual void SetHeaderStyle_FontBold(int col, int value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_FontBold(col, value);
        }
        /// <summary>
        /// From here on, the header methods call the column columnid instead of col. Both are plain
        /// ints, and the wrapper treats them alike.
        /// </summary>
        public virtual void SetHeaderStyle_HeaderBGColor(int columnid, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_HeaderBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_HeaderBGColor(columnid, color);
        }
        public virtual void SetHeaderStyle_HeaderColor(int columnid, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_HeaderColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_HeaderColor(columnid, color);
        }
        public virtual void SetHeaderStyle_FillBGFlag(int columnid, int flag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_FillBGFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_FillBGFlag(columnid, flag);
        }
        public virtual void SetHeaderStyle_HeaderAlignment(int columnid, string alignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_HeaderAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_HeaderAlignment(columnid, alignment);
        }
        /// <summary>
        /// Header text string passed as given; no trimming or length limit on this side.
        /// </summary>
        public virtual void SetHeaderStyle_HeaderText(int columnid, string headertext) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_HeaderText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_HeaderText(columnid, headertext);
        }
        /// <summary>
        /// Width int forwarded without a minimum or maximum; GetTotalColWidth must be called again
        /// afterwards to see any effect.
        /// </summary>
        public virtual void SetHeaderStyle_Width(int columnid, int width) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHeaderStyle_Width", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetHeaderStyle_Width(columnid, width);
        }
        /// <summary>
        /// Row-level styling takes only a row index and sits between the Default methods and the
        /// per-cell SetCellStyle_ methods.
        /// </summary>
        public virtual void SetRowStyle_HiliteBGColor(int row, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_HiliteBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_HiliteBGColor(row, color);
        }
        public virtual void SetRowStyle_HiliteColor(int row, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_HiliteColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_HiliteColor(row, color);
        }
        public virtual void SetRowStyle_DataBGColor(int row, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_DataBGColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_DataBGColor(row, color);
        }
        public virtual void SetRowStyle_DataColor(int row, int color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_DataColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_DataColor(row, color);
        }
        /// <summary>
        /// Row alignment string, not checked here.
        /// </summary>
        public virtual void SetRowStyle_DataAlignment(int row, string alignment) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_DataAlignment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_DataAlignment(row, alignment);
        }
        public virtual void SetRowStyle_FillBGFlag(int row, int dofill) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowStyle_FillBGFlag", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowStyle_FillBGFlag(row, dofill);
        }
        /// <summary>
        /// Only forwards. No member of this class calls it, so callers decide when to repaint after
        /// batched style or data changes.
        /// </summary>
        public virtual void Redraw() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Redraw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Redraw();
        }
        /// <summary>
        /// Takes no arguments; afterwards, read NumRows and the cell data again rather than trust
        /// earlier reads.
        /// </summary>
        public virtual void ClearCells() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearCells", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearCells();
        }
        /// <summary>
        /// layer is an explicit int argument here. GetCellData has no layer parameter, and which
        /// layer it reads is settled inside the control.
        /// </summary>
        public virtual string GetCellDataFromLayer(int row, int col, int layer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellDataFromLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellDataFromLayer(row, col, layer);
        }
        /// <summary>
        /// Returns the control's string without trimming or parsing.
        /// </summary>
        public virtual string GetCellData(int row, int col) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCellData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCellData(row, col);
        }
        /// <summary>
        /// Takes the whole row as one string, cSVdata, passed through without splitting or escaping
        /// on this side.
        /// </summary>
        public virtual void SetRowData(int row, string cSVdata) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRowData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRowData(row, cSVdata);
        }
        /// <summary>
        /// Argument order is row, col, layer, then data; GetCellDataFromLayer takes row, col,
        /// layer, so layer sits in the same position in both.
        /// </summary>
        public virtual void SetCellDataOnLayer(int row, int col, int layer, string data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellDataOnLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellDataOnLayer(row, col, layer, data);
        }
        /// <summary>
        /// Writes one cell's string; row comes before col, as everywhere in this class.
        /// </summary>
        public virtual void SetCellData(int row, int col, string data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCellData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCellData(row, col, data);
        }
        /// <summary>
        /// The paging and scrolling methods take no arguments and return nothing. After one of
        /// them, read PageStartRow or ScrollAnchorColumn again to learn the new position.
        /// </summary>
        public virtual void PageRight() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageRight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageRight();
        }
        public virtual void PageLeft() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageLeft();
        }
        public virtual void ScrollRight() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScrollRight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScrollRight();
        }
        public virtual void ScrollLeft() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScrollLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ScrollLeft();
        }
        /// <summary>
        /// Vertical paging, forwarded with the same null check and no return value.
        /// </summary>
        public virtual void PageDown() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageDown();
        }
        public virtual void PageUp() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PageUp();
        }
        /// <summary>
        /// Single-line vertical step; like the paging calls, it reports nothing back.
        /// </summary>
        public virtual void LineUp() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LineUp();
        }
        public virtual void LineDown() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LineDown();
        }
        /// <summary>
        /// sortDescending is Optional and becomes 0 when omitted. colid, width and headertext are
        /// forwarded unchanged, with no check here for a duplicate colid.
        /// </summary>
        public virtual void AddColumn(int colid, int width, string headertext, [System.Runtime.InteropServices.Optional] int sortDescending) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddColumn(colid, width, headertext, sortDescending);
        }
        /// <summary>
        /// Override through which AxHost hooks up events. It uses ocx, so it can connect only if
        /// AttachInterfaces has already set it. The multicaster is built with this host, and the
        /// cookie ties it to the control's _IBEDataGridEvents connection point.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxBEDataGridEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BECONTROLSLib._IBEDataGridEvents));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Override that AxHost invokes to end the subscription made in CreateSink.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// Override that AxHost calls once the control object exists. GetOcx returns that object,
        /// and the cast picks out the IBEDataGrid interface that every forwarding member uses.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((BECONTROLSLib.IBEDataGrid)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        /// <summary>
        /// When no one is subscribed, the call is skipped. sender and e are passed on as given, so
        /// handlers see whatever sender the caller supplied, which need not be this host.
        /// </summary>
        internal void RaiseOnOnMouseLeave(object sender, System.EventArgs e) {
            if ((this.onMouseLeaveEvent != null)) {
                this.onMouseLeaveEvent(sender, e);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can raise the event from outside the class;
        /// CreateSink hands such code, the multicaster, a reference to this host.
        /// </summary>
        internal void RaiseOnOnMouseDownPixel(object sender, _IBEDataGridEvents_OnMouseDownPixelEvent e) {
            if ((this.onMouseDownPixelEvent != null)) {
                this.onMouseDownPixelEvent(sender, e);
            }
        }
        /// <summary>
        /// A handler that throws stops the remaining handlers in the list, and the exception
        /// travels back to whoever called this method.
        /// </summary>
        internal void RaiseOnOnMouseUp(object sender, _IBEDataGridEvents_OnMouseUpEvent e) {
            if ((this.onMouseUpEvent != null)) {
                this.onMouseUpEvent(sender, e);
            }
        }
        /// <summary>
        /// Handlers run on the thread that makes this call; the method does no marshalling onto the
        /// UI thread.
        /// </summary>
        internal void RaiseOnOnMouseDown(object sender, _IBEDataGridEvents_OnMouseDownEvent e) {
            if ((this.onMouseDownEvent != null)) {
                this.onMouseDownEvent(sender, e);
            }
        }
        /// <summary>
        /// The event object is passed through as built by the caller; this class adds nothing to it
        /// and reads nothing from it.
        /// </summary>
        internal void RaiseOnOnHeaderClick(object sender, _IBEDataGridEvents_OnHeaderClickEvent e) {
            if ((this.onHeaderClickEvent != null)) {
                this.onHeaderClickEvent(sender, e);
            }
        }
        /// <summary>
        /// Same null check and direct invocation as the other Raise methods; nothing here checks
        /// the drop arguments.
        /// </summary>
        internal void RaiseOnOnDrop(object sender, _IBEDataGridEvents_OnDropEvent e) {
            if ((this.onDropEvent != null)) {
                this.onDropEvent(sender, e);
            }
        }
        /// <summary>
        /// Mirrors RaiseOnOnDrop for the start of a drag, with its own argument type and backing
        /// field.
        /// </summary>
        internal void RaiseOnOnDragStart(object sender, _IBEDataGridEvents_OnDragStartEvent e) {
            if ((this.onDragStartEvent != null)) {
                this.onDragStartEvent(sender, e);
            }
        }
        /// <summary>
        /// Runs only the double-click handlers; RaiseOnOnRowClick is a separate call with its own
        /// list.
        /// </summary>
        internal void RaiseOnOnRowDblClick(object sender, _IBEDataGridEvents_OnRowDblClickEvent e) {
            if ((this.onRowDblClickEvent != null)) {
                this.onRowDblClickEvent(sender, e);
            }
        }
        /// <summary>
        /// Backs the default event named by the class attribute, with the same null check and
        /// direct invocation as the others.
        /// </summary>
        internal void RaiseOnOnRowClick(object sender, _IBEDataGridEvents_OnRowClickEvent e) {
            if ((this.onRowClickEvent != null)) {
                this.onRowClickEvent(sender, e);
            }
        }
    }
}
