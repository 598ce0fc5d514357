/*
 * Declares the managed side of the grid control's COM events. The coclass interface joins the
 * default interface with an event interface whose nine events are subscribed through a provider
 * class. Each provider's Finalize undoes the subscriptions by unadvising every stored sink cookie
 * and releasing the connection point, all under a lock on the provider. The second source
 * interface and its event view declare no members, so that provider here has only the same
 * teardown.
 */
namespace BECONTROLSLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: it carries the default interface's GUID, and new BEDataGrid()
    /// creates a BEDataGridClass.
    /// </summary>
    [ComImport, Guid("B8E2B0E5-23B5-4714-8B2C-414DF27A4708"), CoClass(typeof(BEDataGridClass))]
    public interface BEDataGrid : IBEDataGrid, _IBEDataGridEvents_Event {
    }

    /// <summary>
    /// The grid's events as .NET events; subscribing goes through _IBEDataGridEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IBEDataGridEvents), typeof(_IBEDataGridEvents_EventProvider))]
    [TypeLibType((short)16), ComVisible(false)]
    public interface _IBEDataGridEvents_Event {
        /// <summary>
        /// Each event's delegate type is named after the source interface and the event. Adding or
        /// removing a handler goes through the provider's explicit accessors below, not through a
        /// stored delegate field.
        /// </summary>
        event _IBEDataGridEvents_OnRowClickEventHandler OnRowClick;
        event _IBEDataGridEvents_OnRowDblClickEventHandler OnRowDblClick;
        event _IBEDataGridEvents_OnDragStartEventHandler OnDragStart;
        event _IBEDataGridEvents_OnDropEventHandler OnDrop;
        event _IBEDataGridEvents_OnHeaderClickEventHandler OnHeaderClick;
        event _IBEDataGridEvents_OnMouseDownEventHandler OnMouseDown;
        event _IBEDataGridEvents_OnMouseUpEventHandler OnMouseUp;
        event _IBEDataGridEvents_OnMouseDownPixelEventHandler OnMouseDownPixel;
        event _IBEDataGridEvents_OnMouseLeaveEventHandler OnMouseLeave;
    }

    /// <summary>
    /// The control's second source interface; it declares no events.
    /// </summary>
    [ComImport, Guid("6E1C939B-5400-45E1-A6A4-0AB124F171A9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType((short)4096)]
    public interface _IBEHWNDEvents {
    }

    /// <summary>
    /// This is the event view of _IBEHWNDEvents. With no events declared there is nothing to
    /// subscribe to through it, though it still names _IBEHWNDEvents_EventProvider as its provider.
    /// </summary>
    [ComEventInterface(typeof(_IBEHWNDEvents), typeof(_IBEHWNDEvents_EventProvider))]
    [TypeLibType((short)16), ComVisible(false)]
    public interface _IBEHWNDEvents_Event {
    }

    internal sealed partial class _IBEDataGridEvents_EventProvider {
        /// <summary>
        /// These are explicit implementations, so the events are reached only through an
        /// _IBEDataGridEvents_Event reference. Each add and remove passes the handler unchanged to
        /// this class's add_ or remove_ method of the same event name.
        /// </summary>
        event _IBEDataGridEvents_OnRowClickEventHandler _IBEDataGridEvents_Event.OnRowClick { add { add_OnRowClick(value); } remove { remove_OnRowClick(value); } }
        event _IBEDataGridEvents_OnRowDblClickEventHandler _IBEDataGridEvents_Event.OnRowDblClick { add { add_OnRowDblClick(value); } remove { remove_OnRowDblClick(value); } }
        event _IBEDataGridEvents_OnDragStartEventHandler _IBEDataGridEvents_Event.OnDragStart { add { add_OnDragStart(value); } remove { remove_OnDragStart(value); } }
        event _IBEDataGridEvents_OnDropEventHandler _IBEDataGridEvents_Event.OnDrop { add { add_OnDrop(value); } remove { remove_OnDrop(value); } }
        event _IBEDataGridEvents_OnHeaderClickEventHandler _IBEDataGridEvents_Event.OnHeaderClick { add { add_OnHeaderClick(value); } remove { remove_OnHeaderClick(value); } }
        event _IBEDataGridEvents_OnMouseDownEventHandler _IBEDataGridEvents_Event.OnMouseDown { add { add_OnMouseDown(value); } remove { remove_OnMouseDown(value); } }
        event _IBEDataGridEvents_OnMouseUpEventHandler _IBEDataGridEvents_Event.OnMouseUp { add { add_OnMouseUp(value); } remove { remove_OnMouseUp(value); } }
        event _IBEDataGridEvents_OnMouseDownPixelEventHandler _IBEDataGridEvents_Event.OnMouseDownPixel { add { add_OnMouseDownPixel(value); } remove { remove_OnMouseDownPixel(value); } }
        event _IBEDataGridEvents_OnMouseLeaveEventHandler _IBEDataGridEvents_Event.OnMouseLeave { add { add_OnMouseLeave(value); } remove { remove_OnMouseLeave(value); } }

        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        public void Finalize() {
            // The monitor on this provider is held for the whole teardown. Any exception is
            // discarded, and the monitor is released in finally either way.
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_IBEDataGridEvents_SinkHelper sink in m_aEventSinkHelpers) {
                        // Each sink is disconnected by the cookie it was advised with. This has to
                        // happen before the connection point is released, because Unadvise is
                        // called on it.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // Clearing after the loop rather than inside it leaves the enumeration
                    // undisturbed, and afterwards the provider holds no sinks.
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    internal sealed partial class _IBEHWNDEvents_EventProvider {
        /// <summary>
        /// Unadvises every sink still connected and releases the connection point.
        /// </summary>
        public void Finalize() {
            // Same teardown as the grid provider: unadvise each stored cookie, clear the list,
            // then release the connection point.
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_IBEHWNDEvents_SinkHelper sink in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
