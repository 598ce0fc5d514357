/*
 * Shows a competition's game log in five parallel list boxes, filled from the Stats table when the
 * form loads. The constructor turns the competition argument into a SQL comparison that the load
 * handler appends to its WHERE clause. The load handler also stores each shown row's match id in
 * matchIDs at the same index as its list entries. Double-clicking a score opens that match's
 * stats, and double-clicking a team name opens that team's stats.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace PEST
{
	/// <summary>
	/// Shows the game log for a competition.
	/// </summary>
	public class frmLog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Comparison text placed directly after Stats.compID in the load query; set once by the
		/// constructor.
		/// </summary>
		private string m_sCompID;

		private System.Windows.Forms.GroupBox groupBox1;
		private RankListBox lstDate;
		private RankListBox lstOpponent;
		private RankListBox lstResult;
		private RankListBox lstScore;
		private RankListBox lstHome;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Collections.ArrayList matchIDs;
		private System.ComponentModel.Container components = null;

		public frmLog(string comp)
		{
			InitializeComponent();

			int compID;
			// "0" selects every competition id of zero or above. A parsable id such as "12" gives
			// "=12". Any other text gives "=-1".
			if( comp.Equals( "0" ) )
			{
				m_sCompID = ">=0";
			}
			else if( int.TryParse( comp, out compID ) )
			{
				m_sCompID = "=" + compID;
			}
			else
			{
				m_sCompID = "=-1";
			}
			
			// Removes the sample entries the designer adds to each list.
			lstDate.Items.Clear();
			lstHome.Items.Clear();
			lstOpponent.Items.Clear();
			lstScore.Items.Clear();
			lstResult.Items.Clear();

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lstResult = new PEST.RankListBox();
			this.lstOpponent = new PEST.RankListBox();
			this.lstScore = new PEST.RankListBox();
			this.lstHome = new PEST.RankListBox();
			this.lstDate = new PEST.RankListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lstResult);
			this.groupBox1.Controls.Add(this.lstOpponent);
			this.groupBox1.Controls.Add(this.lstScore);
			this.groupBox1.Controls.Add(this.lstHome);
			this.groupBox1.Controls.Add(this.lstDate);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox1.Location = new System.Drawing.Point(15, 14);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(457, 304);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Game Logs";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Ivory;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(304, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(120, 19);
			this.label1.TabIndex = 3;
			this.label1.Text = "Away";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstResult
			// 
			this.lstResult.BackColor = System.Drawing.Color.Black;
			this.lstResult.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstResult.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstResult.ItemHeight = 14;
			this.lstResult.Items.AddRange(new object[] {
														   "W",
														   "L",
														   "W",
														   "D",
														   "D",
														   "W",
														   "L"});
			this.lstResult.Location = new System.Drawing.Point(432, 28);
			this.lstResult.Name = "lstResult";
			this.lstResult.Size = new System.Drawing.Size(40, 270);
			this.lstResult.TabIndex = 2;
			this.lstResult.Visible = false;
			// 
			// lstOpponent
			// 
			this.lstOpponent.BackColor = System.Drawing.Color.Black;
			this.lstOpponent.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstOpponent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstOpponent.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstOpponent.ItemHeight = 14;
			this.lstOpponent.Items.AddRange(new object[] {
															 "Arsenal",
															 "TeamName",
															 "Atlético Madrid ",
															 "Real Sociedad ",
															 "Man Utd ",
															 "Leeds ",
															 "Chelsea ",
															 "Arsenal ",
															 "Milan ",
															 "Inter ",
															 "Bolton "});
			this.lstOpponent.Location = new System.Drawing.Point(304, 28);
			this.lstOpponent.Name = "lstOpponent";
			this.lstOpponent.Size = new System.Drawing.Size(144, 270);
			this.lstOpponent.TabIndex = 2;
			this.lstOpponent.DoubleClick += new System.EventHandler(this.lstTeam_DoubleClick);
			// 
			// lstScore
			// 
			this.lstScore.BackColor = System.Drawing.Color.Black;
			this.lstScore.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstScore.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstScore.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstScore.ItemHeight = 14;
			this.lstScore.Items.AddRange(new object[] {
														  "(p)7 - 0(e)",
														  "8-8",
														  "1-1",
														  "9-9",
														  "asdfadsf",
														  "asd",
														  "fasd",
														  "fa",
														  "sdf",
														  "asd",
														  "fas",
														  "fsa",
														  "f"});
			this.lstScore.Location = new System.Drawing.Point(222, 28);
			this.lstScore.Name = "lstScore";
			this.lstScore.Size = new System.Drawing.Size(112, 270);
			this.lstScore.TabIndex = 2;
			this.lstScore.DoubleClick += new System.EventHandler(this.lstScore_SelectedIndexChanged);
			// 
			// lstHome
			// 
			this.lstHome.BackColor = System.Drawing.Color.Black;
			this.lstHome.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstHome.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstHome.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstHome.ItemHeight = 14;
			this.lstHome.Items.AddRange(new object[] {
														 "Arsenal",
														 "TeamName",
														 "Atlético Madrid ",
														 "Real Sociedad ",
														 "Man Utd ",
														 "Leeds ",
														 "Chelsea ",
														 "Arsenal ",
														 "Milan ",
														 "Inter ",
														 "Bolton "});
			this.lstHome.Location = new System.Drawing.Point(94, 28);
			this.lstHome.Name = "lstHome";
			this.lstHome.Size = new System.Drawing.Size(152, 270);
			this.lstHome.TabIndex = 2;
			this.lstHome.DoubleClick += new System.EventHandler(this.lstTeam_DoubleClick);
			// 
			// lstDate
			// 
			this.lstDate.BackColor = System.Drawing.Color.Black;
			this.lstDate.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstDate.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstDate.ItemHeight = 14;
			this.lstDate.Items.AddRange(new object[] {
														 "12/12/2004",
														 "2",
														 "2135",
														 "124",
														 "436",
														 "24",
														 "672",
														 "72",
														 "7",
														 "27",
														 "124"});
			this.lstDate.Location = new System.Drawing.Point(9, 28);
			this.lstDate.Name = "lstDate";
			this.lstDate.Size = new System.Drawing.Size(112, 270);
			this.lstDate.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.Ivory;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.Location = new System.Drawing.Point(94, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 19);
			this.label2.TabIndex = 3;
			this.label2.Text = "Home";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmLog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(478, 332);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmLog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Game Log";
			this.Load += new System.EventHandler(this.frmLog_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
#endregion

		private void frmLog_Load(object sender, System.EventArgs e)
		{
			lstDate.Items.Clear();
			lstHome.Items.Clear();
			lstOpponent.Items.Clear();
			lstScore.Items.Clear();
			lstResult.Items.Clear();

			string sql = string.Format("SELECT sid, mid, IIF(Win=1, \"W\", IIF(Loss=1, \"L\", \"D\")) as Result, GameDateTime, T1.TeamName as Home, T2.TeamName as Opponent, GoalsF & \" - \" & GoalsA as Score, gsID FROM Stats, Teams T1, Teams T2 WHERE Stats.compID{0} AND Stats.tID = T1.tID AND Stats.otID = T2.tID ORDER BY GameDateTime DESC, mID DESC, sID", m_sCompID);
			DataView dv = Constants.PESTDB.GetSQLView( sql );

			// Capacity is half the row count because the loop reads only every second row.
			this.matchIDs = new ArrayList( dv.Count/2 );

			// Steps by two, so only the first row of each consecutive pair is shown. The ORDER BY
			// sorts rows sharing a date and mid next to each other, ordered by sID.
			for( int i = 0; i < dv.Count; i+=2 )
			{
				// determine if extra time or pen
				int gsType = Convert.ToInt32(dv[i]["gsID"]);
				string et = "";
				string winLabel = dv[i]["Result"].ToString();
				switch( gsType )
				{
					case (int)Constants.StageTypes.ET:
						et = "(e)";
						break;
					case (int)Constants.StageTypes.PK:
						et = "(p)";
						break;
				}

				// add results
				this.lstDate.Items.Add( Convert.ToDateTime( dv[i]["GameDateTime"] ).ToShortDateString() );
				this.lstHome.Items.Add( dv[i]["Home"].ToString() );
				this.lstOpponent.Items.Add( dv[i]["Opponent"].ToString() );

				// A penalty win puts the marker before the score, e.g. "(p)4 - 3". Every other row
				// is indented three spaces with any marker after, e.g. "   1 - 1(e)".
				if( gsType == (int)Constants.StageTypes.PK && winLabel.Equals("W") )
				{
					this.lstScore.Items.Add( et + dv[i]["Score"].ToString() );
				}
				else
				{
					this.lstScore.Items.Add( "   " + dv[i]["Score"].ToString() + et );
				}
				this.lstResult.Items.Add( winLabel );
				
				// save match id
				this.matchIDs.Add( dv[i]["mid"].ToString() );
			}

			// flicker
			WindowState = FormWindowState.Minimized;
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Shared by the home and opponent lists; opens stats for the selected team name and
		/// ignores empty names.
		/// </summary>
		private void lstTeam_DoubleClick(object sender, System.EventArgs e)
		{
			RankListBox rlb = (RankListBox)sender;
			if( rlb.Items.Count > 0 && rlb.SelectedItem != null )
			{
				string teamName = rlb.SelectedItem.ToString();
				if( !teamName.Equals( "" ) )
				{
					Constants.OpenTeamStats( teamName, "0" );
				}
			}
		}

		private void lstScore_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Returns when nothing is selected, the load has not filled matchIDs, or the index is
			// past the recorded ids.
			if( lstScore.SelectedIndex < 0 || matchIDs == null || lstScore.SelectedIndex >= matchIDs.Count )
			{
				return;
			}
			// The score list and matchIDs line up by index because each loop pass adds one entry
			// to both.
			frmGameStat ofrmObj = new frmGameStat( matchIDs[lstScore.SelectedIndex].ToString() );
			ofrmObj.Show();
		}
	}
}
