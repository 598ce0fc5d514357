/*
 * Shows the users table's logins in a one-column grid (grid1) and lets each be dragged into the
 * first column of a bracket grid (grid2). grid2 has two columns per round and one row per
 * first-round slot. MakeTable builds both grids on Load and again on each valid player-count edit.
 * A mouse press in grid1 starts a drag that carries the cell's display text. grid2's drag handlers
 * highlight the slot under the pointer and, on drop, write the text there and reset the highlight.
 * The Update button calls SpanTable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;

namespace PEST
{
	public class frmRatings : System.Windows.Forms.Form
	{
		private SourceGrid2.Grid grid1;
		private SourceGrid2.Grid grid2;
		/// <summary>
		/// Model shared by every grid2 slot cell when it is not the drop target; ClearDraggingModel
		/// puts it back on all of them.
		/// </summary>
		private SourceGrid2.VisualModels.Common modelNormal = new SourceGrid2.VisualModels.Common();
		/// <summary>
		/// Highlight put on the one slot under the pointer during a drag; its back colour is set on
		/// Load.
		/// </summary>
		private SourceGrid2.VisualModels.Common modelDragging = new SourceGrid2.VisualModels.Common();
		private System.Windows.Forms.TextBox m_txtPlayers;
		private System.Windows.Forms.Button m_btnUpdate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRatings()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grid1 = new SourceGrid2.Grid();
			this.grid2 = new SourceGrid2.Grid();
			this.m_txtPlayers = new System.Windows.Forms.TextBox();
			this.m_btnUpdate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grid1.AutoSizeMinHeight = 10;
			this.grid1.AutoSizeMinWidth = 10;
			this.grid1.AutoStretchColumnsToFitWidth = false;
			this.grid1.AutoStretchRowsToFitHeight = false;
			this.grid1.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid1.CustomSort = false;
			this.grid1.GridToolTipActive = true;
			this.grid1.Location = new System.Drawing.Point(8, 5);
			this.grid1.Name = "grid1";
			this.grid1.Size = new System.Drawing.Size(104, 256);
			this.grid1.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V) 
				| SourceGrid2.GridSpecialKeys.Ctrl_X) 
				| SourceGrid2.GridSpecialKeys.Delete) 
				| SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift));
			this.grid1.TabIndex = 0;
			// 
			// grid2
			// 
			this.grid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grid2.AutoSizeMinHeight = 10;
			this.grid2.AutoSizeMinWidth = 10;
			this.grid2.AutoStretchColumnsToFitWidth = false;
			this.grid2.AutoStretchRowsToFitHeight = false;
			this.grid2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grid2.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.grid2.CustomSort = false;
			this.grid2.GridToolTipActive = true;
			this.grid2.Location = new System.Drawing.Point(184, 40);
			this.grid2.Name = "grid2";
			this.grid2.Size = new System.Drawing.Size(328, 216);
			this.grid2.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V) 
				| SourceGrid2.GridSpecialKeys.Ctrl_X) 
				| SourceGrid2.GridSpecialKeys.Delete) 
				| SourceGrid2.GridSpecialKeys.Arrows) 
				| SourceGrid2.GridSpecialKeys.Tab) 
				| SourceGrid2.GridSpecialKeys.PageDownUp) 
				| SourceGrid2.GridSpecialKeys.Enter) 
				| SourceGrid2.GridSpecialKeys.Escape) 
				| SourceGrid2.GridSpecialKeys.Control) 
				| SourceGrid2.GridSpecialKeys.Shift));
			this.grid2.TabIndex = 0;
			// 
			// m_txtPlayers
			// 
			this.m_txtPlayers.Location = new System.Drawing.Point(184, 8);
			this.m_txtPlayers.Name = "m_txtPlayers";
			this.m_txtPlayers.Size = new System.Drawing.Size(40, 20);
			this.m_txtPlayers.TabIndex = 1;
			this.m_txtPlayers.Text = "8";
			this.m_txtPlayers.TextChanged += new System.EventHandler(this.m_txtPlayers_TextChanged);
			// 
			// m_btnUpdate
			// 
			this.m_btnUpdate.Location = new System.Drawing.Point(336, 8);
			this.m_btnUpdate.Name = "m_btnUpdate";
			this.m_btnUpdate.TabIndex = 2;
			this.m_btnUpdate.Text = "Update";
			this.m_btnUpdate.Click += new System.EventHandler(this.m_btnUpdate_Click);
			// 
			// frmRatings
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 266);
			this.Controls.Add(this.m_btnUpdate);
			this.Controls.Add(this.m_txtPlayers);
			this.Controls.Add(this.grid1);
			this.Controls.Add(this.grid2);
			this.Name = "frmRatings";
			this.Text = "frmRatings";
			this.Load += new System.EventHandler(this.frmRatings_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmRatings_Load(object sender, System.EventArgs e)
		{
			modelDragging.BackColor = Color.RoyalBlue;

			// The designer sets the text box to "8", so the first build has 4 rounds and 8 slots.
			MakeTable(Convert.ToInt16(m_txtPlayers.Text));
		}

		/// <summary>
		/// numPlayers must be at least 1, since a log of 0 or less gives no usable round count; the
		/// TextChanged handler enforces this.
		/// </summary>
		private void MakeTable(int numPlayers)
		{
			// Rounds needed for the players plus one for the winner: 8 players give 3+1=4; 5
			// round log2 up to 3, so 4 rounds; 1 gives 1.
			int roundCount = (int)Math.Ceiling(Math.Log(numPlayers, 2))+1;
			// First-round slots are the next power of two at or above the player count: 5 players
			// give 8 rows, 8 give 8.
			int rows = (int) Math.Pow(2, roundCount - 1);

			grid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			grid1.ColumnsCount = 1;

			// MakeTable runs again on each valid player-count edit, so the users list is emptied
			// before its header row and the users are inserted again.
			grid1.Rows.RemoveRange(0, grid1.RowsCount);
			grid1.Rows.Insert(0);
			
			grid1[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("Users");

			DataView dv = Constants.PESTDB.GetView(Constants.tblUsers);
			dv.Sort = "Login";

			for(int i=0; i<dv.Count; i++)
			{				
				grid1.Rows.Insert(i+1);
				grid1[i+1,0] = new SourceGrid2.Cells.Real.Cell(dv[i]["Login"].ToString());
			}

			grid1.AutoSize();
			grid1.Width = grid1.Columns[0].Width+20;

			// Each handler is taken off before it is added, so a rebuild leaves one of each.
			grid1.ScrollablePanel.MouseDown -= new MouseEventHandler(grid1Scrollable_MouseDown);
			grid1.ScrollablePanel.MouseDown += new MouseEventHandler(grid1Scrollable_MouseDown);

			// The header row plus one row per slot, and two columns per round: 8 players give 9
			// rows by 8 columns.
			grid2.Redim(rows+1, roundCount*2);

			// Only even columns get headers: column 0 is Round 1 and column 2 is Round 2.
			for (int i = 0; i < grid2.ColumnsCount; i += 2)
				grid2[0, i] = new SourceGrid2.Cells.Real.ColumnHeader("Round " + (i / 2 + 1));

			// Only column 0 gets real cells, which is why the drag handlers accept column 0 alone
			// and why ClearDraggingModel can reset rows 1 onward.
			for (int i = 1; i < grid2.RowsCount; i++)
			{
				grid2[i, 0] = new SourceGrid2.Cells.Real.Cell();
				grid2[i, 0].VisualModel = modelNormal;
			}

			// The panel raises drag events only while AllowDrop is true.
			grid2.ScrollablePanel.AllowDrop = true;
			grid2.ScrollablePanel.DragEnter-=new DragEventHandler(ScrollablePanel_DragEnter);
			grid2.ScrollablePanel.DragDrop-=new DragEventHandler(ScrollablePanel_DragDrop);
			grid2.ScrollablePanel.DragOver-=new DragEventHandler(ScrollablePanel_DragOver);
			grid2.ScrollablePanel.DragLeave-=new EventHandler(ScrollablePanel_DragLeave);
			grid2.ScrollablePanel.DragEnter+=new DragEventHandler(ScrollablePanel_DragEnter);
			grid2.ScrollablePanel.DragDrop+=new DragEventHandler(ScrollablePanel_DragDrop);
			grid2.ScrollablePanel.DragOver+=new DragEventHandler(ScrollablePanel_DragOver);
			grid2.ScrollablePanel.DragLeave+=new EventHandler(ScrollablePanel_DragLeave);

			grid2.Columns.AutoSize(false);

		}

		/// <summary>
		/// Turns grid1 into three columns of first name, last name and rating for players filtered
		/// by a fixed Nation value. Rows are inserted at the top without removing any existing rows
		/// first.
		/// </summary>
		private void LoadRatings()
		{
			grid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			grid1.ColumnsCount = 3;

			DataView dv = Constants.PESTDB.GetView(Constants.tblPlayers);
			dv.RowFilter = "Nation = 100150";
			
			grid1.Rows.Insert(0);
			
			grid1[0,0] = new SourceGrid2.Cells.Real.ColumnHeader("First Name");
			grid1[0,1] = new SourceGrid2.Cells.Real.ColumnHeader("Last Name");
			grid1[0,2] = new SourceGrid2.Cells.Real.ColumnHeader("Rating");

			for(int j=0; j<dv.Count; j++)
			{
				int i = j+1;
				grid1.Rows.Insert(i);
				grid1[i,0] = new SourceGrid2.Cells.Real.Cell(dv[j]["FirstName"].ToString());
				grid1[i,1] = new SourceGrid2.Cells.Real.Cell(dv[j]["LastName"].ToString());
				grid1[i,2] = new SourceGrid2.Cells.Real.Cell(dv[j]["CurrAbility"].ToString());
			}

			grid1.AutoSize();
		}

		private void ScrollablePanel_DragEnter(object sender, DragEventArgs e)
		{
			// Drag coordinates are in screen space, so they are converted to grid2 client space
			// before the cell lookup. Effect stays None unless the test passes, which refuses the
			// drop.
			SourceGrid2.Position p = grid2.PositionAtPoint(grid2.PointToClient(new Point(e.X, e.Y)));
			// As in DragOver and DragDrop, any slot row below the header takes the drop.
			if (e.Data.GetDataPresent(typeof(string)) && !p.IsEmpty() && p.Row > 0 && p.Column ==0)
				e.Effect = DragDropEffects.Move;
		}

		private void ScrollablePanel_DragDrop(object sender, DragEventArgs e)
		{
			SourceGrid2.Position p = grid2.PositionAtPoint(grid2.PointToClient(new Point(e.X, e.Y)));

			if (!p.IsEmpty() && p.Row > 0 && p.Column == 0)
			{
				// The dropped text replaces whatever the slot held, and the same login can be
				// dropped into more than one slot.
				grid2[p.Row, p.Column].Value = e.Data.GetData(typeof(string));
				ClearDraggingModel();
			}
		}

		private void ScrollablePanel_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(string)))
			{
				// Every slot is reset before the current one is highlighted, so only one slot is
				// coloured as the pointer moves.
				ClearDraggingModel();

				SourceGrid2.Position p = grid2.PositionAtPoint(grid2.PointToClient(new Point(e.X, e.Y)));

				if (!p.IsEmpty() && p.Row > 0 && p.Column == 0)
				{
					grid2[p.Row, p.Column].VisualModel = modelDragging;
				}
			}
		}

		private void ClearDraggingModel()
		{
			for (int i = 1; i < grid2.RowsCount; i++)
			{
				grid2[i, 0].VisualModel = modelNormal;
			}
		}

		private void ScrollablePanel_DragLeave(object sender, EventArgs e)
		{
			ClearDraggingModel();
		}

		private void grid1Scrollable_MouseDown(object sender, MouseEventArgs e)
		{
			// Mouse coordinates are relative to the scrollable panel, so they are mapped to grid
			// coordinates. The header row is not excluded, so pressing it drags the text "Users".
			SourceGrid2.Position pos = grid1.PositionAtPoint(grid1.ScrollablePanel.PointPanelToGrid(new Point(e.X, e.Y)));
			if (!pos.IsEmpty())
				grid1.ScrollablePanel.DoDragDrop(grid1[pos.Row, pos.Column].DisplayText, DragDropEffects.Move);
		}

		private void m_txtPlayers_TextChanged(object sender, System.EventArgs e)
		{
			// Empty text, non-numbers, zero, negatives and values outside the Int16 range are
			// ignored and leave the current tables as they are.
			if (!m_txtPlayers.Text.Equals(""))
			{
				short numPlayers;
				if (Int16.TryParse(m_txtPlayers.Text, out numPlayers) && numPlayers > 0)
				{
					MakeTable(numPlayers);	
				}
			}
		}

		private void SpanTable()
		{
			// The loop visits odd columns and stops before the last two. For example, column 1 is
			// round 1 with 2 rows and column 3 is round 2 with 4 rows.
			for (int i = 1; i < grid2.ColumnsCount - 2; i += 2)
			{
				int round = i/2+1;
				double rows = Math.Pow(2, round);
			}
		}

		private void m_btnUpdate_Click(object sender, System.EventArgs e)
		{
			SpanTable();
		}
	}
}
