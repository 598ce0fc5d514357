/*
 * Bridges events from a COM data grid control, and a second COM event interface, to .NET delegates
 * through the COM connection-point protocol. An event provider wraps the COM object as a
 * connection point container. On the first add of any handler, the provider looks up the
 * connection point and creates a shared sink list. Every add then creates a fresh sink, advises it
 * and stores one delegate in it; the control calls each event method on every advised sink, and a
 * sink forwards only the event whose delegate it holds. Removing the last sink unadvises it and
 * releases the connection point, so the next add starts over.
 */
namespace BECONTROLSLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface generated, COM reaches the sink only through the event interface it
    /// implements, which is what Advise hands to the control.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IBEDataGridEvents_SinkHelper : _IBEDataGridEvents {
        /// <summary>
        /// The provider's add methods fill exactly one of these nine delegate fields per sink and
        /// leave the rest null, so each sink serves a single subscription.
        /// </summary>
        public _IBEDataGridEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;

        public _IBEDataGridEvents_OnMouseDownPixelEventHandler m_OnMouseDownPixelDelegate;

        public _IBEDataGridEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;

        public _IBEDataGridEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;

        public _IBEDataGridEvents_OnHeaderClickEventHandler m_OnHeaderClickDelegate;

        public _IBEDataGridEvents_OnDropEventHandler m_OnDropDelegate;

        public _IBEDataGridEvents_OnDragStartEventHandler m_OnDragStartDelegate;

        public _IBEDataGridEvents_OnRowDblClickEventHandler m_OnRowDblClickDelegate;

        public _IBEDataGridEvents_OnRowClickEventHandler m_OnRowClickDelegate;

        /// <summary>
        /// Holds the cookie returned by Advise; the matching remove passes it to Unadvise to
        /// disconnect this sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The control calls this on every advised sink, including sinks created for other events.
        /// </summary>
        public void OnMouseLeave() {
            // The null check makes sinks that hold another event's delegate ignore this call, and
            // makes a sink whose delegate was never stored ignore it too.
            if (m_OnMouseLeaveDelegate != null) {
                m_OnMouseLeaveDelegate();
            }
        }

        /// <summary>
        /// The cell and the pixel position are passed through unchanged, in the order the control
        /// supplies them.
        /// </summary>
        public void OnMouseDownPixel(int row, int col, int x, int y) {
            if (m_OnMouseDownPixelDelegate != null) {
                m_OnMouseDownPixelDelegate(row, col, x, y);
            }
        }

        /// <summary>
        /// Forwards the row and column unchanged when this sink was created by add_OnMouseUp, and
        /// does nothing otherwise.
        /// </summary>
        public void OnMouseUp(int row, int col) {
            if (m_OnMouseUpDelegate != null) {
                m_OnMouseUpDelegate(row, col);
            }
        }

        /// <summary>
        /// Same forwarding rule as OnMouseUp, for the delegate stored by add_OnMouseDown.
        /// </summary>
        public void OnMouseDown(int row, int col) {
            if (m_OnMouseDownDelegate != null) {
                m_OnMouseDownDelegate(row, col);
            }
        }

        /// <summary>
        /// Only a column index arrives here. For example, a header click on column 3 calls the
        /// stored delegate with 3 on the one sink that holds it.
        /// </summary>
        public void OnHeaderClick(int col) {
            if (m_OnHeaderClickDelegate != null) {
                m_OnHeaderClickDelegate(col);
            }
        }

        /// <summary>
        /// Drop and drag start both pass a row and column straight through, each to its own
        /// delegate field.
        /// </summary>
        public void OnDrop(int row, int col) {
            if (m_OnDropDelegate != null) {
                m_OnDropDelegate(row, col);
            }
        }

        public void OnDragStart(int row, int col) {
            if (m_OnDragStartDelegate != null) {
                m_OnDragStartDelegate(row, col);
            }
        }

        /// <summary>
        /// The control's parameter order is row, then column, and it is kept in the delegate call.
        /// </summary>
        public void OnRowDblClick(int nRow, int nCol) {
            if (m_OnRowDblClickDelegate != null) {
                m_OnRowDblClickDelegate(nRow, nCol);
            }
        }

        /// <summary>
        /// Row click forwards its two indices in the same row-then-column order as the double-click
        /// handler.
        /// </summary>
        public void OnRowClick(int nRow, int nColumn) {
            if (m_OnRowClickDelegate != null) {
                m_OnRowClickDelegate(nRow, nColumn);
            }
        }

        /// <summary>
        /// Being internal, only code in this assembly can create sinks. The explicit resets match
        /// the field defaults, so a new sink has cookie 0 and no delegate until an add stores one.
        /// </summary>
        internal _IBEDataGridEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnMouseLeaveDelegate = null;
            m_OnMouseDownPixelDelegate = null;
            m_OnMouseUpDelegate = null;
            m_OnMouseDownDelegate = null;
            m_OnHeaderClickDelegate = null;
            m_OnDropDelegate = null;
            m_OnDragStartDelegate = null;
            m_OnRowDblClickDelegate = null;
            m_OnRowClickDelegate = null;
        }
    }

    internal sealed partial class _IBEDataGridEvents_EventProvider : _IBEDataGridEvents_Event, System.IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init, which asks it for the connection
        /// point on each first add.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One list is shared by all nine events. Its count therefore covers every live
        /// subscription, not just those of one event. It is null before the first add and after the
        /// last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Doubles as the initialized flag. A null value makes the next add call Init, and the last
        /// remove sets it back to null after releasing it.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add methods while the lock is held, so two threads cannot both
        /// create a connection point and list.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint pCP = null;
            // The sixteen bytes form the interface id handed to FindConnectionPoint. They must
            // stay exactly as given, since they select which connection point the container
            // returns.
            System.Guid eventsIid = new System.Guid(new byte[] {
                        64,
                        157,
                        148,
                        124,
                        157,
                        208,
                        26,
                        70,
                        191,
                        124,
                        228,
                        87,
                        251,
                        220,
                        165,
                        108});
            // If this call throws, m_ConnectionPoint stays null and no list is created. The
            // exception leaves the add through its finally block, and the next add retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out pCP);
            m_ConnectionPoint = pCP;
            // A fresh list replaces the one a previous last remove set to null, so stale sinks are
            // never reused.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call creates and advises a separate sink, even for a delegate already subscribed.
        /// Adding the same handler twice yields two sinks, and the control then invokes it twice
        /// per event.
        /// </summary>
        public void add_OnMouseLeave(_IBEDataGridEvents_OnMouseLeaveEventHandler NewDelegate) {
            // Locking on the provider serializes every add and remove across all events, because
            // they share the list and connection point.
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy setup: no COM connection exists until the first handler of any event is
                // added.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    // If Advise throws, the sink is neither stored nor listed. The finally block
                    // still releases the lock.
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                // The delegate is stored after Advise returns. Until then the sink's null check
                // drops any event the control raises on it.
                EventSink.m_OnMouseLeaveDelegate = NewDelegate;
                // Listing the sink is what lets a later remove find its cookie; a sink missing
                // from the list could not be unadvised by this provider.
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                // Exiting in finally keeps the lock from being held forever when Init or Advise
                // throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first sink in the list whose MouseLeave delegate
        /// equals the argument. With a handler added twice, one remove leaves the second sink
        /// connected.
        /// </summary>
        public void remove_OnMouseLeave(_IBEDataGridEvents_OnMouseLeaveEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                // Before the first add, or once every subscriber was removed, there is no list, and
                // a remove does nothing.
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                // len is taken before the loop and never updated. This is only sound because every
                // path that removes an entry breaks out immediately.
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Delegate Equals compares target and method, so a new delegate wrapping the
                    // same method on the same object still matches the stored one.
                    if ((sink.m_OnMouseLeaveDelegate != null)
                                && sink.m_OnMouseLeaveDelegate.Equals(OldDelegate)) {
                        // The entry leaves the list before Unadvise. If Unadvise throws, the sink
                        // is already gone from the list and cannot be found again.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        // len counts sinks of all events before this removal. For example, with
                        // one RowClick and one Drop sink, removing Drop sees len 2 and keeps the
                        // connection; removing RowClick afterwards sees len 1 and releases it.
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            // The last subscription is gone, so the provider drops its reference
                            // to the COM connection point instead of waiting for garbage
                            // collection.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling both fields returns the provider to its starting state, and
                            // the next add runs Init again.
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnMouseLeave. The new sink stores only the pixel handler, which
        /// receives row, column, x and y.
        /// </summary>
        public void add_OnMouseDownPixel(_IBEDataGridEvents_OnMouseDownPixelEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnMouseDownPixelDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches against the pixel delegate field only, so a sink for another event is never
        /// removed here, even when it wraps the same method.
        /// </summary>
        public void remove_OnMouseDownPixel(_IBEDataGridEvents_OnMouseDownPixelEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnMouseDownPixelDelegate != null)
                                && sink.m_OnMouseDownPixelDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            // Removing the last pixel handler while no other event has subscribers
                            // releases the shared connection point, just as the MouseLeave remove
                            // does.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a separate sink for mouse-up and shares the lazy Init with every other add.
        /// </summary>
        public void add_OnMouseUp(_IBEDataGridEvents_OnMouseUpEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnMouseUpDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the shared list but tests only m_OnMouseUpDelegate. Sinks for other events are
        /// skipped, though they count toward len.
        /// </summary>
        public void remove_OnMouseUp(_IBEDataGridEvents_OnMouseUpEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnMouseUpDelegate != null)
                                && sink.m_OnMouseUpDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add pattern, storing the mouse-down delegate.
        /// </summary>
        public void add_OnMouseDown(_IBEDataGridEvents_OnMouseDownEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnMouseDownDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose mouse-down delegate equals the argument, and does nothing
        /// if none matches.
        /// </summary>
        public void remove_OnMouseDown(_IBEDataGridEvents_OnMouseDownEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnMouseDownDelegate != null)
                                && sink.m_OnMouseDownDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Header-click subscriptions get their own sink and cookie, like every other event.
        /// </summary>
        public void add_OnHeaderClick(_IBEDataGridEvents_OnHeaderClickEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnHeaderClickDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing an unknown header-click delegate loops over the list without a match and
        /// changes nothing.
        /// </summary>
        public void remove_OnHeaderClick(_IBEDataGridEvents_OnHeaderClickEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnHeaderClickDelegate != null)
                                && sink.m_OnHeaderClickDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add pattern, storing the drop delegate.
        /// </summary>
        public void add_OnDrop(_IBEDataGridEvents_OnDropEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnDropDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finding a match always ends the loop, either by breaking with other sinks left or by
        /// releasing the connection when this was the only sink.
        /// </summary>
        public void remove_OnDrop(_IBEDataGridEvents_OnDropEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnDropDelegate != null)
                                && sink.m_OnDropDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a drag-start sink under the shared lock.
        /// </summary>
        public void add_OnDragStart(_IBEDataGridEvents_OnDragStartEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnDragStartDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal rules as the other events, applied to m_OnDragStartDelegate.
        /// </summary>
        public void remove_OnDragStart(_IBEDataGridEvents_OnDragStartEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnDragStartDelegate != null)
                                && sink.m_OnDragStartDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add pattern, storing the double-click delegate.
        /// </summary>
        public void add_OnRowDblClick(_IBEDataGridEvents_OnRowDblClickEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnRowDblClickDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one double-click subscription per call. Repeat the call once for each time the
        /// handler was added.
        /// </summary>
        public void remove_OnRowDblClick(_IBEDataGridEvents_OnRowDblClickEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnRowDblClickDelegate != null)
                                && sink.m_OnRowDblClickDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a row-click sink, the last of the nine event pairs that share one list and
        /// connection point.
        /// </summary>
        public void add_OnRowClick(_IBEDataGridEvents_OnRowClickEventHandler NewDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBEDataGridEvents_SinkHelper EventSink;
                {
                    int Cookie;
                    EventSink = new _IBEDataGridEvents_SinkHelper();
                    m_ConnectionPoint.Advise(EventSink, out Cookie);
                    EventSink.m_dwCookie = Cookie;
                }
                EventSink.m_OnRowClickDelegate = NewDelegate;
                m_aEventSinkHelpers.Add(EventSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When this removes the only remaining sink, the connection point is released and both
        /// fields are nulled, as in every other remove.
        /// </summary>
        public void remove_OnRowClick(_IBEDataGridEvents_OnRowClickEventHandler OldDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int len;
                len = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < len; i = (i + 1)) {
                    _IBEDataGridEvents_SinkHelper sink;
                    sink = ((_IBEDataGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if ((sink.m_OnRowClickDelegate != null)
                                && sink.m_OnRowClickDelegate.Equals(OldDelegate)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                        if ((len > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only casts and stores the target; no connection point is looked up until the first add.
        /// A target that does not implement the container interface makes the cast throw
        /// InvalidCastException here.
        /// </summary>
        public _IBEDataGridEvents_EventProvider(object TargetObject) {
            m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(TargetObject));
        }

        /// <summary>
        /// Runs the class's finalization logic directly, then suppresses the finalizer so the
        /// garbage collector does not run it a second time.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Like the grid sink, this one is exposed to COM only through its event interface. It carries
    /// only the Advise cookie and no delegate fields.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IBEHWNDEvents_SinkHelper : _IBEHWNDEvents {
        public int m_dwCookie;

        /// <summary>
        /// Starts the cookie at 0, the value it holds until an Advise result is stored.
        /// </summary>
        internal _IBEHWNDEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _IBEHWNDEvents_EventProvider : _IBEHWNDEvents_Event, System.IDisposable {
        /// <summary>
        /// Wraps the same target object cast, and is read only by Init.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Created by Init alongside the connection point. It starts null, as in the grid provider.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until Init succeeds, in the same role as the grid provider's field.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Mirrors the grid provider's Init with a different interface id, so it selects a
        /// different connection point on the same kind of container.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint pCP = null;
            // These bytes are used exactly as given as the interface id for this provider's
            // connection point.
            System.Guid eventsIid = new System.Guid(new byte[] {
                        155,
                        147,
                        28,
                        110,
                        0,
                        84,
                        225,
                        69,
                        166,
                        164,
                        10,
                        177,
                        36,
                        241,
                        113,
                        169});
            // A failure here leaves m_ConnectionPoint and the list unset, and the exception
            // propagates to the caller.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// As with the grid provider, construction only casts and stores the container, and
        /// connection setup is deferred to Init.
        /// </summary>
        public _IBEHWNDEvents_EventProvider(object TargetObject) {
            m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(TargetObject));
        }

        /// <summary>
        /// Follows the same order as the grid provider: explicit finalization first, then finalizer
        /// suppression.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
