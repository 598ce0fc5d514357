/*
 * Shows one team's record, scorers and match history for a competition, looked up by team name.
 * The Load handler runs three queries in turn: aggregates over Stats for the record, per-player
 * goal counts passed to Constants.FillRanking, and a per-match listing that fills four parallel
 * list boxes row by row. Points are computed from the win and draw labels just written, weighted
 * by values from Constants.GetSettings. Scorer IDs collect in pIDs so a double-click can open that
 * player's profile.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// One team in a competition ("0" for all): its record, its scorers and its game log. A
	/// double-click on a scorer opens the player's profile.
	/// </summary>
	public class frmStatsTeam : System.Windows.Forms.Form
	{
		private string m_sTeamName;
		private string m_sCompID;
		/// <summary>
		/// Player IDs in scorer-list order, indexed by lstPlayer.SelectedIndex on double-click.
		/// </summary>
		private ArrayList pIDs = new ArrayList();

		private System.Windows.Forms.Label labelGP;
		private System.Windows.Forms.Label lblGP;
		private System.Windows.Forms.Label labelW;
		private System.Windows.Forms.Label lblW;
		private System.Windows.Forms.Label labelD;
		private System.Windows.Forms.Label lblD;
		private System.Windows.Forms.Label labelL;
		private System.Windows.Forms.Label lblL;
		private System.Windows.Forms.Label labelGF;
		private System.Windows.Forms.Label lblGF;
		private System.Windows.Forms.Label labelGA;
		private System.Windows.Forms.Label lblGA;
		private System.Windows.Forms.Label labelPTS;
		private System.Windows.Forms.Label lblPTS;
		private System.Windows.Forms.Label labelYC;
		private System.Windows.Forms.Label lblYC;
		private System.Windows.Forms.Label labelRC;
		private System.Windows.Forms.Label lblRC;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1Rank;
		private System.Windows.Forms.Label label1Player;
		private System.Windows.Forms.Label label1Goals;
		private RankListBox lstRank;
		private RankListBox lstPlayer;
		private RankListBox lstGoals;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2Date;
		private System.Windows.Forms.Label label2Opponent;
		private System.Windows.Forms.Label label2Score;
		private RankListBox lstDate;
		private RankListBox lstOpponent;
		private RankListBox lstScore;
		private RankListBox lstResult;
		private System.Windows.Forms.GroupBox groupBox3;

		public frmStatsTeam(string teamName, string comp)
		{
			InitializeComponent();
			m_sTeamName = teamName;
			m_sCompID = comp;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelGP = new System.Windows.Forms.Label();
			this.lblGP = new System.Windows.Forms.Label();
			this.labelW = new System.Windows.Forms.Label();
			this.lblW = new System.Windows.Forms.Label();
			this.labelD = new System.Windows.Forms.Label();
			this.lblD = new System.Windows.Forms.Label();
			this.labelL = new System.Windows.Forms.Label();
			this.lblL = new System.Windows.Forms.Label();
			this.labelGF = new System.Windows.Forms.Label();
			this.lblGF = new System.Windows.Forms.Label();
			this.labelGA = new System.Windows.Forms.Label();
			this.lblGA = new System.Windows.Forms.Label();
			this.labelPTS = new System.Windows.Forms.Label();
			this.lblPTS = new System.Windows.Forms.Label();
			this.labelYC = new System.Windows.Forms.Label();
			this.lblYC = new System.Windows.Forms.Label();
			this.labelRC = new System.Windows.Forms.Label();
			this.lblRC = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1Rank = new System.Windows.Forms.Label();
			this.label1Player = new System.Windows.Forms.Label();
			this.label1Goals = new System.Windows.Forms.Label();
			this.lstRank = new PEST.RankListBox();
			this.lstPlayer = new PEST.RankListBox();
			this.lstGoals = new PEST.RankListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2Date = new System.Windows.Forms.Label();
			this.label2Opponent = new System.Windows.Forms.Label();
			this.label2Score = new System.Windows.Forms.Label();
			this.lstDate = new PEST.RankListBox();
			this.lstOpponent = new PEST.RankListBox();
			this.lstScore = new PEST.RankListBox();
			this.lstResult = new PEST.RankListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// labelGP
			// 
			this.labelGP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGP.Location = new System.Drawing.Point(12, 20);
			this.labelGP.Name = "labelGP";
			this.labelGP.Size = new System.Drawing.Size(48, 18);
			this.labelGP.Text = "GP";
			// 
			// lblGP
			// 
			this.lblGP.Location = new System.Drawing.Point(12, 42);
			this.lblGP.Name = "lblGP";
			this.lblGP.Size = new System.Drawing.Size(48, 18);
			// 
			// labelW
			// 
			this.labelW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelW.Location = new System.Drawing.Point(64, 20);
			this.labelW.Name = "labelW";
			this.labelW.Size = new System.Drawing.Size(48, 18);
			this.labelW.Text = "W";
			// 
			// lblW
			// 
			this.lblW.Location = new System.Drawing.Point(64, 42);
			this.lblW.Name = "lblW";
			this.lblW.Size = new System.Drawing.Size(48, 18);
			// 
			// labelD
			// 
			this.labelD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelD.Location = new System.Drawing.Point(116, 20);
			this.labelD.Name = "labelD";
			this.labelD.Size = new System.Drawing.Size(48, 18);
			this.labelD.Text = "D";
			// 
			// lblD
			// 
			this.lblD.Location = new System.Drawing.Point(116, 42);
			this.lblD.Name = "lblD";
			this.lblD.Size = new System.Drawing.Size(48, 18);
			// 
			// labelL
			// 
			this.labelL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelL.Location = new System.Drawing.Point(168, 20);
			this.labelL.Name = "labelL";
			this.labelL.Size = new System.Drawing.Size(48, 18);
			this.labelL.Text = "L";
			// 
			// lblL
			// 
			this.lblL.Location = new System.Drawing.Point(168, 42);
			this.lblL.Name = "lblL";
			this.lblL.Size = new System.Drawing.Size(48, 18);
			// 
			// labelGF
			// 
			this.labelGF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGF.Location = new System.Drawing.Point(220, 20);
			this.labelGF.Name = "labelGF";
			this.labelGF.Size = new System.Drawing.Size(48, 18);
			this.labelGF.Text = "GF";
			// 
			// lblGF
			// 
			this.lblGF.Location = new System.Drawing.Point(220, 42);
			this.lblGF.Name = "lblGF";
			this.lblGF.Size = new System.Drawing.Size(48, 18);
			// 
			// labelGA
			// 
			this.labelGA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGA.Location = new System.Drawing.Point(272, 20);
			this.labelGA.Name = "labelGA";
			this.labelGA.Size = new System.Drawing.Size(48, 18);
			this.labelGA.Text = "GA";
			// 
			// lblGA
			// 
			this.lblGA.Location = new System.Drawing.Point(272, 42);
			this.lblGA.Name = "lblGA";
			this.lblGA.Size = new System.Drawing.Size(48, 18);
			// 
			// labelPTS
			// 
			this.labelPTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPTS.Location = new System.Drawing.Point(324, 20);
			this.labelPTS.Name = "labelPTS";
			this.labelPTS.Size = new System.Drawing.Size(48, 18);
			this.labelPTS.Text = "PTS";
			// 
			// lblPTS
			// 
			this.lblPTS.Location = new System.Drawing.Point(324, 42);
			this.lblPTS.Name = "lblPTS";
			this.lblPTS.Size = new System.Drawing.Size(48, 18);
			// 
			// labelYC
			// 
			this.labelYC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelYC.Location = new System.Drawing.Point(376, 20);
			this.labelYC.Name = "labelYC";
			this.labelYC.Size = new System.Drawing.Size(48, 18);
			this.labelYC.Text = "YC";
			// 
			// lblYC
			// 
			this.lblYC.Location = new System.Drawing.Point(376, 42);
			this.lblYC.Name = "lblYC";
			this.lblYC.Size = new System.Drawing.Size(48, 18);
			// 
			// labelRC
			// 
			this.labelRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelRC.Location = new System.Drawing.Point(428, 20);
			this.labelRC.Name = "labelRC";
			this.labelRC.Size = new System.Drawing.Size(48, 18);
			this.labelRC.Text = "RC";
			// 
			// lblRC
			// 
			this.lblRC.Location = new System.Drawing.Point(428, 42);
			this.lblRC.Name = "lblRC";
			this.lblRC.Size = new System.Drawing.Size(48, 18);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelGP);
			this.groupBox1.Controls.Add(this.lblGP);
			this.groupBox1.Controls.Add(this.labelW);
			this.groupBox1.Controls.Add(this.lblW);
			this.groupBox1.Controls.Add(this.labelD);
			this.groupBox1.Controls.Add(this.lblD);
			this.groupBox1.Controls.Add(this.labelL);
			this.groupBox1.Controls.Add(this.lblL);
			this.groupBox1.Controls.Add(this.labelGF);
			this.groupBox1.Controls.Add(this.lblGF);
			this.groupBox1.Controls.Add(this.labelGA);
			this.groupBox1.Controls.Add(this.lblGA);
			this.groupBox1.Controls.Add(this.labelPTS);
			this.groupBox1.Controls.Add(this.lblPTS);
			this.groupBox1.Controls.Add(this.labelYC);
			this.groupBox1.Controls.Add(this.lblYC);
			this.groupBox1.Controls.Add(this.labelRC);
			this.groupBox1.Controls.Add(this.lblRC);
			this.groupBox1.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(492, 70);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Record";
			// 
			// label1Rank
			// 
			this.label1Rank.Location = new System.Drawing.Point(8, 16);
			this.label1Rank.Name = "label1Rank";
			this.label1Rank.Size = new System.Drawing.Size(32, 18);
			this.label1Rank.Text = "Rank";
			// 
			// label1Player
			// 
			this.label1Player.Location = new System.Drawing.Point(40, 16);
			this.label1Player.Name = "label1Player";
			this.label1Player.Size = new System.Drawing.Size(128, 18);
			this.label1Player.Text = "Player";
			// 
			// label1Goals
			// 
			this.label1Goals.Location = new System.Drawing.Point(168, 16);
			this.label1Goals.Name = "label1Goals";
			this.label1Goals.Size = new System.Drawing.Size(40, 18);
			this.label1Goals.Text = "Goals";
			// 
			// lstRank
			// 
			this.lstRank.BackColor = System.Drawing.Color.Black;
			this.lstRank.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRank.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstRank.ItemHeight = 14;
			this.lstRank.Location = new System.Drawing.Point(8, 36);
			this.lstRank.Name = "lstRank";
			this.lstRank.Size = new System.Drawing.Size(32, 200);
			// 
			// lstPlayer
			// 
			this.lstPlayer.BackColor = System.Drawing.Color.Black;
			this.lstPlayer.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayer.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstPlayer.ItemHeight = 14;
			this.lstPlayer.Location = new System.Drawing.Point(40, 36);
			this.lstPlayer.Name = "lstPlayer";
			this.lstPlayer.Size = new System.Drawing.Size(128, 200);
			this.lstPlayer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstPlayer.DoubleClick += new System.EventHandler(this.lstPlayer_DoubleClick);
			// 
			// lstGoals
			// 
			this.lstGoals.BackColor = System.Drawing.Color.Black;
			this.lstGoals.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstGoals.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstGoals.ItemHeight = 14;
			this.lstGoals.Location = new System.Drawing.Point(168, 36);
			this.lstGoals.Name = "lstGoals";
			this.lstGoals.Size = new System.Drawing.Size(40, 200);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1Rank);
			this.groupBox2.Controls.Add(this.label1Player);
			this.groupBox2.Controls.Add(this.label1Goals);
			this.groupBox2.Controls.Add(this.lstRank);
			this.groupBox2.Controls.Add(this.lstPlayer);
			this.groupBox2.Controls.Add(this.lstGoals);
			this.groupBox2.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox2.Location = new System.Drawing.Point(12, 84);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(220, 244);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Scorers";
			// 
			// label2Date
			// 
			this.label2Date.Location = new System.Drawing.Point(8, 16);
			this.label2Date.Name = "label2Date";
			this.label2Date.Size = new System.Drawing.Size(76, 18);
			this.label2Date.Text = "Date";
			// 
			// label2Opponent
			// 
			this.label2Opponent.Location = new System.Drawing.Point(84, 16);
			this.label2Opponent.Name = "label2Opponent";
			this.label2Opponent.Size = new System.Drawing.Size(104, 18);
			this.label2Opponent.Text = "Opponent";
			// 
			// label2Score
			// 
			this.label2Score.Location = new System.Drawing.Point(188, 16);
			this.label2Score.Name = "label2Score";
			this.label2Score.Size = new System.Drawing.Size(56, 18);
			this.label2Score.Text = "Score";
			// 
			// lstDate
			// 
			this.lstDate.BackColor = System.Drawing.Color.Black;
			this.lstDate.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstDate.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstDate.ItemHeight = 14;
			this.lstDate.Location = new System.Drawing.Point(8, 36);
			this.lstDate.Name = "lstDate";
			this.lstDate.Size = new System.Drawing.Size(76, 200);
			// 
			// lstOpponent
			// 
			this.lstOpponent.BackColor = System.Drawing.Color.Black;
			this.lstOpponent.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstOpponent.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstOpponent.ItemHeight = 14;
			this.lstOpponent.Location = new System.Drawing.Point(84, 36);
			this.lstOpponent.Name = "lstOpponent";
			this.lstOpponent.Size = new System.Drawing.Size(104, 200);
			// 
			// lstScore
			// 
			this.lstScore.BackColor = System.Drawing.Color.Black;
			this.lstScore.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstScore.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstScore.ItemHeight = 14;
			this.lstScore.Location = new System.Drawing.Point(188, 36);
			this.lstScore.Name = "lstScore";
			this.lstScore.Size = new System.Drawing.Size(56, 200);
			// 
			// lstResult
			// 
			this.lstResult.BackColor = System.Drawing.Color.Black;
			this.lstResult.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstResult.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstResult.ItemHeight = 14;
			this.lstResult.Location = new System.Drawing.Point(244, 36);
			this.lstResult.Name = "lstResult";
			this.lstResult.Size = new System.Drawing.Size(20, 200);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label2Date);
			this.groupBox3.Controls.Add(this.label2Opponent);
			this.groupBox3.Controls.Add(this.label2Score);
			this.groupBox3.Controls.Add(this.lstDate);
			this.groupBox3.Controls.Add(this.lstOpponent);
			this.groupBox3.Controls.Add(this.lstScore);
			this.groupBox3.Controls.Add(this.lstResult);
			this.groupBox3.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox3.Location = new System.Drawing.Point(236, 84);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(268, 244);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Game Log";
			// 
			// frmStatsTeam
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(516, 340);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmStatsTeam";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Team Statistics";
			this.Load += new System.EventHandler(this.frmStatsTeam_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmStatsTeam_Load(object sender, System.EventArgs e)
		{
			this.Text = "PEST: " + m_sTeamName;
			int compID;
			string comparison = Constants.CompFilter(m_sCompID, out compID);

			// Record
			string sql = "SELECT COUNT(*) AS GP, SUM(Win) AS W, SUM(Draw) AS D, SUM(Loss) AS L, SUM(GoalsF) AS GF, " +
				"SUM(GoalsA) AS GA, SUM(yCards) AS YC, SUM(rCards) AS RC FROM Stats S, Teams T " +
				"WHERE S.tID = T.tID AND T.TeamName = ? AND S.compID " + comparison;
			// Parameters bind in order: the team name first, then the competition value for the
			// comparison.
			DataView dv = Constants.PESTDB.GetSQLView(sql, m_sTeamName, compID);
			// SUM over no rows gives NULL, so with zero games every label is set to "0" instead of
			// reading the nulls.
			int games = Convert.ToInt32(dv[0]["GP"]);
			// Each value label's name minus its "lbl" prefix is the query's column alias, e.g.
			// lblGF reads column GF. Renaming a label or an alias breaks this pairing.
			foreach (Label l in new Label[] { lblGP, lblW, lblD, lblL, lblGF, lblGA, lblYC, lblRC })
				l.Text = games == 0 ? "0" : dv[0][l.Name.Substring(3)].ToString();
			// Points as the competition's settings count them, as in the summary.
			Hashtable settings = Constants.GetSettings();
			// Reads back the label texts just set. For example, 5 wins and 2 draws with PointsWin
			// 3 and PointsDraw 1 give 17.
			lblPTS.Text = (Convert.ToInt32(lblW.Text) * Convert.ToInt32(settings["PointsWin"]) +
				Convert.ToInt32(lblD.Text) * Convert.ToInt32(settings["PointsDraw"])).ToString();
			Constants.PESTDB.ClearTable(sql);

			// Scorers, ranked as the other statistics screens rank them: 9, 9, 6 rank 1, 1, 3.
			sql = "SELECT P.pID, FirstName, LastName, COUNT(*) AS N FROM Goals G, Players P, Teams T " +
				"WHERE G.pID = P.pID AND G.tID = T.tID AND T.TeamName = ? AND G.compID " + comparison +
				" GROUP BY P.pID, FirstName, LastName ORDER BY N DESC, LastName";
			// This form has no team column, so null goes where frmStatsPlayer passes its team
			// list. The team name and compID bind to the query's two parameters.
			Constants.FillRanking(sql, new object[] { m_sTeamName, compID }, lstRank, lstPlayer, null, lstGoals, pIDs);

			// Game log, latest first, with the extra-time or penalty mark beside the winner's score.
			sql = "SELECT GameDateTime, T2.TeamName AS Opponent, GoalsF, GoalsA, Win, Loss, gsID FROM Stats S, Teams T1, Teams T2 " +
				"WHERE S.tID = T1.tID AND S.otID = T2.tID AND T1.TeamName = ? AND S.compID " + comparison +
				" ORDER BY GameDateTime DESC, mID DESC";
			dv = Constants.PESTDB.GetSQLView(sql, m_sTeamName, compID);
			for (int i = 0; i < dv.Count; i++)
			{
				int gsID = Convert.ToInt32(dv[i]["gsID"]);
				// Only an ET or PK stage gets a mark. Other stages show the bare score.
				string mark = gsID == (int)Constants.StageTypes.ET ? "(e)" : (gsID == (int)Constants.StageTypes.PK ? "(p)" : "");
				bool win = Convert.ToInt32(dv[i]["Win"]) == 1;
				lstDate.Items.Add(Convert.ToDateTime(dv[i]["GameDateTime"]).ToShortDateString());
				lstOpponent.Items.Add(dv[i]["Opponent"].ToString());
				// The mark sits left of the score for a win and right of it otherwise. For
				// example, a penalty win reads (p)2-2 and the matching loss reads 2-2(p).
				lstScore.Items.Add((win ? mark : "") + dv[i]["GoalsF"] + "-" + dv[i]["GoalsA"] + (win ? "" : mark));
				// A row with neither Win nor Loss equal to 1 is shown as a draw.
				lstResult.Items.Add(win ? "W" : (Convert.ToInt32(dv[i]["Loss"]) == 1 ? "L" : "D"));
			}
			Constants.PESTDB.ClearTable(sql);
		}

		private void lstPlayer_DoubleClick(object sender, System.EventArgs e)
		{
			// Only lstPlayer is wired to this handler. The range check skips empty selections and
			// rows without an ID.
			if (lstPlayer.SelectedIndex >= 0 && lstPlayer.SelectedIndex < pIDs.Count)
				Constants.OpenPlayerProfile((int)pIDs[lstPlayer.SelectedIndex]);
		}
	}
}
