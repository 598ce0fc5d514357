/*
 * Drives AxBEDataGrid without a live ActiveX control. An AxBEDataGridEventMulticaster built on the
 * grid is called directly, the way the control's event sink would be called, and each call must
 * raise the grid's event of the same name with the grid as sender and the arguments in order.
 * Other tests check three more things: a removed handler stops hearing; the COM event provider's
 * remove_ accessors accept handlers when its container yields no connection point; and properties
 * and methods throw InvalidActiveXStateException before the control exists, with the text naming
 * the member and the kind of access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxBECONTROLSLib;
using Xunit;

namespace Tests
{
	public class AxBEDataGridTests
	{
		[Fact]
		public void EveryGridEventReachesItsAxBEDataGridEvent()
		{
			AxBEDataGrid grid = new AxBEDataGrid();
			List<string> heard = new List<string>();
			// hear asserts that the sender is the grid itself and records the event name with its
			// arguments. The final list therefore checks routing, argument order and firing order
			// at once.
			Action<object, string> hear = (sender, what) => { Assert.Same(grid, sender); heard.Add(what); };
			grid.OnRowClick += (s, e) => hear(s, "RowClick " + e.nRow + " " + e.nColumn);
			grid.OnRowDblClick += (s, e) => hear(s, "RowDblClick " + e.nRow + " " + e.nCol);
			grid.OnDragStart += (s, e) => hear(s, "DragStart " + e.row + " " + e.col);
			grid.OnDrop += (s, e) => hear(s, "Drop " + e.row + " " + e.col);
			grid.OnHeaderClick += (s, e) => hear(s, "HeaderClick " + e.col);
			grid.OnMouseDown += (s, e) => hear(s, "MouseDown " + e.row + " " + e.col);
			grid.OnMouseUp += (s, e) => hear(s, "MouseUp " + e.row + " " + e.col);
			grid.OnMouseDownPixel += (s, e) => hear(s, "MouseDownPixel " + e.row + " " + e.col + " " + e.x + " " + e.y);
			grid.OnMouseLeave += (s, e) => hear(s, "MouseLeave");

			// The multicaster stands in for the COM control's callbacks. Each method takes the raw
			// arguments and must raise the matching .NET event on the grid.
			AxBEDataGridEventMulticaster sink = new AxBEDataGridEventMulticaster(grid);
			sink.OnRowClick(1, 2);
			sink.OnRowDblClick(3, 4);
			sink.OnDragStart(5, 6);
			sink.OnDrop(7, 8);
			sink.OnHeaderClick(9);
			sink.OnMouseDown(10, 11);
			sink.OnMouseUp(12, 13);
			sink.OnMouseDownPixel(14, 15, 16, 17);
			sink.OnMouseLeave();

			// Every argument gets its own number, so a swapped or dropped argument shows. For
			// example, OnMouseDownPixel(14, 15, 16, 17) must arrive as row 14, col 15, x 16, y 17.
			Assert.Equal(new[] { "RowClick 1 2", "RowDblClick 3 4", "DragStart 5 6", "Drop 7 8", "HeaderClick 9",
				"MouseDown 10 11", "MouseUp 12 13", "MouseDownPixel 14 15 16 17", "MouseLeave" }, heard);
		}

		[Fact]
		public void RemovedHandlerNoLongerHears()
		{
			AxBEDataGrid grid = new AxBEDataGrid();
			int kept = 0, removed = 0;
			_IBEDataGridEvents_OnRowClickEventHandler remove = (s, e) => removed++;
			grid.OnRowClick += (s, e) => kept++;
			grid.OnRowClick += remove;
			AxBEDataGridEventMulticaster sink = new AxBEDataGridEventMulticaster(grid);
			sink.OnRowClick(0, 0);
			grid.OnRowClick -= remove;
			sink.OnRowClick(0, 0);
			// The kept handler hears both calls and the removed one hears only the first, giving 2
			// and 1.
			Assert.Equal(2, kept);
			Assert.Equal(1, removed);
		}

		/// <summary>
		/// A control whose events have no connection point yet, as the grid's event provider is
		/// handed one by the runtime.
		/// </summary>
#pragma warning disable 618
		class Unconnected : System.Runtime.InteropServices.UCOMIConnectionPointContainer
		{
			public void EnumConnectionPoints(out System.Runtime.InteropServices.UCOMIEnumConnectionPoints points) { points = null; }
			/// <summary>
			/// With no connection point found, the provider has nothing to advise or unadvise.
			/// </summary>
			public void FindConnectionPoint(ref Guid id, out System.Runtime.InteropServices.UCOMIConnectionPoint point) { point = null; }
		}
#pragma warning restore 618

		[Fact]
		public void RemovingAGridHandlerNeverAddedDoesNothing()
		{
			// The provider type is looked up by name in the assembly of BEDataGrid. It is then
			// created with the unconnected container as its constructor argument.
			Type provider = typeof(BECONTROLSLib.BEDataGrid).Assembly.GetType("BECONTROLSLib._IBEDataGridEvents_EventProvider");
			object events = Activator.CreateInstance(provider, new Unconnected());
			foreach (System.Reflection.MethodInfo remove in provider.GetMethods())
				if (remove.Name.StartsWith("remove_"))
					remove.Invoke(events, new object[] { null });
		}

		/// <summary>
		/// The words of the exception's text, as its runtime spells them, that are among those given.
		/// </summary>
		static string[] Named(Exception e, params string[] words)
		{
			// The text includes the message. Spaces are removed and case is lowered, so
			// "NumElements" or "property get" match "numelements" and "propertyget" however they
			// are spelled. FindAll keeps the order of the given words.
			string text = e.ToString().Replace(" ", "").ToLower();
			return Array.FindAll(words, w => text.Contains(w));
		}

		[Fact]
		public void MembersRefuseBeforeTheControlExists()
		{
			AxBEDataGrid grid = new AxBEDataGrid();
			AxHost.InvalidActiveXStateException get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.NumElements);
			AxHost.InvalidActiveXStateException set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.ImagePath = "a");
			AxHost.InvalidActiveXStateException call = Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.AddColumn(0, 10, "Name"));
			// Equality with the full word list means both the member name and the kind of access
			// appear in the exception text.
			Assert.Equal(new[] { "numelements", "propertyget" }, Named(get, "numelements", "propertyget"));
			Assert.Equal(new[] { "imagepath", "propertyset" }, Named(set, "imagepath", "propertyset"));
			Assert.Equal(new[] { "addcolumn", "invoke" }, Named(call, "addcolumn", "invoke"));
		}
	}
}
