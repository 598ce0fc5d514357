/*
 * Shows three ranked tables for a competition: goals, yellow cards and red cards per player. The
 * Load handler formats one SQL template three times and hands each query to Constants.FillRanking
 * with that table's four list boxes and an ID list. The double-click handler looks up the clicked
 * player's ID by selected row in the list that matches the player column, so each ID list must
 * stay row-aligned with its player list.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// A competition's top scorers, yellow cards and red cards ("0" for all competitions), ranked
	/// as frmStatsUser ranks them. A double-click on a player opens the player's profile.
	/// </summary>
	public class frmStatsPlayer : System.Windows.Forms.Form
	{
		private string m_sCompID;
		private ArrayList pIDsG = new ArrayList();
		private ArrayList pIDsYC = new ArrayList();
		private ArrayList pIDsRC = new ArrayList();

		private System.Windows.Forms.GroupBox groupBox1;
		private RankListBox lstRankG;
		private RankListBox lstPlayerG;
		private RankListBox lstTeamG;
		private RankListBox lstCountG;
		private System.Windows.Forms.Label lblHeadRankG;
		private System.Windows.Forms.Label lblHeadPlayerG;
		private System.Windows.Forms.Label lblHeadTeamG;
		private System.Windows.Forms.Label lblHeadCountG;
		private System.Windows.Forms.GroupBox groupBox2;
		private RankListBox lstRankYC;
		private RankListBox lstPlayerYC;
		private RankListBox lstTeamYC;
		private RankListBox lstCountYC;
		private System.Windows.Forms.Label lblHeadRankYC;
		private System.Windows.Forms.Label lblHeadPlayerYC;
		private System.Windows.Forms.Label lblHeadTeamYC;
		private System.Windows.Forms.Label lblHeadCountYC;
		private System.Windows.Forms.GroupBox groupBox3;
		private RankListBox lstRankRC;
		private RankListBox lstPlayerRC;
		private RankListBox lstTeamRC;
		private RankListBox lstCountRC;
		private System.Windows.Forms.Label lblHeadRankRC;
		private System.Windows.Forms.Label lblHeadPlayerRC;
		private System.Windows.Forms.Label lblHeadTeamRC;
		private System.Windows.Forms.Label lblHeadCountRC;

		public frmStatsPlayer(string compID)
		{
			InitializeComponent();
			m_sCompID = compID;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lstRankG = new PEST.RankListBox();
			this.lstPlayerG = new PEST.RankListBox();
			this.lstTeamG = new PEST.RankListBox();
			this.lstCountG = new PEST.RankListBox();
			this.lblHeadRankG = new System.Windows.Forms.Label();
			this.lblHeadPlayerG = new System.Windows.Forms.Label();
			this.lblHeadTeamG = new System.Windows.Forms.Label();
			this.lblHeadCountG = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lstRankYC = new PEST.RankListBox();
			this.lstPlayerYC = new PEST.RankListBox();
			this.lstTeamYC = new PEST.RankListBox();
			this.lstCountYC = new PEST.RankListBox();
			this.lblHeadRankYC = new System.Windows.Forms.Label();
			this.lblHeadPlayerYC = new System.Windows.Forms.Label();
			this.lblHeadTeamYC = new System.Windows.Forms.Label();
			this.lblHeadCountYC = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lstRankRC = new PEST.RankListBox();
			this.lstPlayerRC = new PEST.RankListBox();
			this.lstTeamRC = new PEST.RankListBox();
			this.lstCountRC = new PEST.RankListBox();
			this.lblHeadRankRC = new System.Windows.Forms.Label();
			this.lblHeadPlayerRC = new System.Windows.Forms.Label();
			this.lblHeadTeamRC = new System.Windows.Forms.Label();
			this.lblHeadCountRC = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lstRankG
			// 
			this.lstRankG.BackColor = System.Drawing.Color.Black;
			this.lstRankG.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRankG.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstRankG.ItemHeight = 14;
			this.lstRankG.Location = new System.Drawing.Point(8, 36);
			this.lstRankG.Name = "lstRankG";
			this.lstRankG.Size = new System.Drawing.Size(32, 172);
			// 
			// lstPlayerG
			// 
			this.lstPlayerG.BackColor = System.Drawing.Color.Black;
			this.lstPlayerG.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerG.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstPlayerG.ItemHeight = 14;
			this.lstPlayerG.Location = new System.Drawing.Point(40, 36);
			this.lstPlayerG.Name = "lstPlayerG";
			this.lstPlayerG.Size = new System.Drawing.Size(136, 172);
			this.lstPlayerG.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstPlayerG.DoubleClick += new System.EventHandler(this.lstPlayer_DoubleClick);
			// 
			// lstTeamG
			// 
			this.lstTeamG.BackColor = System.Drawing.Color.Black;
			this.lstTeamG.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamG.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstTeamG.ItemHeight = 14;
			this.lstTeamG.Location = new System.Drawing.Point(176, 36);
			this.lstTeamG.Name = "lstTeamG";
			this.lstTeamG.Size = new System.Drawing.Size(128, 172);
			// 
			// lstCountG
			// 
			this.lstCountG.BackColor = System.Drawing.Color.Black;
			this.lstCountG.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstCountG.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstCountG.ItemHeight = 14;
			this.lstCountG.Location = new System.Drawing.Point(304, 36);
			this.lstCountG.Name = "lstCountG";
			this.lstCountG.Size = new System.Drawing.Size(44, 172);
			// 
			// lblHeadRankG
			// 
			this.lblHeadRankG.Location = new System.Drawing.Point(8, 16);
			this.lblHeadRankG.Name = "lblHeadRankG";
			this.lblHeadRankG.Size = new System.Drawing.Size(32, 18);
			this.lblHeadRankG.Text = "Rank";
			// 
			// lblHeadPlayerG
			// 
			this.lblHeadPlayerG.Location = new System.Drawing.Point(40, 16);
			this.lblHeadPlayerG.Name = "lblHeadPlayerG";
			this.lblHeadPlayerG.Size = new System.Drawing.Size(136, 18);
			this.lblHeadPlayerG.Text = "Player";
			// 
			// lblHeadTeamG
			// 
			this.lblHeadTeamG.Location = new System.Drawing.Point(176, 16);
			this.lblHeadTeamG.Name = "lblHeadTeamG";
			this.lblHeadTeamG.Size = new System.Drawing.Size(128, 18);
			this.lblHeadTeamG.Text = "Team";
			// 
			// lblHeadCountG
			// 
			this.lblHeadCountG.Location = new System.Drawing.Point(304, 16);
			this.lblHeadCountG.Name = "lblHeadCountG";
			this.lblHeadCountG.Size = new System.Drawing.Size(44, 18);
			this.lblHeadCountG.Text = "Goals";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lstRankG);
			this.groupBox1.Controls.Add(this.lstPlayerG);
			this.groupBox1.Controls.Add(this.lstTeamG);
			this.groupBox1.Controls.Add(this.lstCountG);
			this.groupBox1.Controls.Add(this.lblHeadRankG);
			this.groupBox1.Controls.Add(this.lblHeadPlayerG);
			this.groupBox1.Controls.Add(this.lblHeadTeamG);
			this.groupBox1.Controls.Add(this.lblHeadCountG);
			this.groupBox1.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(360, 216);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Top Scorers";
			// 
			// lstRankYC
			// 
			this.lstRankYC.BackColor = System.Drawing.Color.Black;
			this.lstRankYC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRankYC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstRankYC.ItemHeight = 14;
			this.lstRankYC.Location = new System.Drawing.Point(8, 36);
			this.lstRankYC.Name = "lstRankYC";
			this.lstRankYC.Size = new System.Drawing.Size(32, 172);
			// 
			// lstPlayerYC
			// 
			this.lstPlayerYC.BackColor = System.Drawing.Color.Black;
			this.lstPlayerYC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerYC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstPlayerYC.ItemHeight = 14;
			this.lstPlayerYC.Location = new System.Drawing.Point(40, 36);
			this.lstPlayerYC.Name = "lstPlayerYC";
			this.lstPlayerYC.Size = new System.Drawing.Size(136, 172);
			this.lstPlayerYC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstPlayerYC.DoubleClick += new System.EventHandler(this.lstPlayer_DoubleClick);
			// 
			// lstTeamYC
			// 
			this.lstTeamYC.BackColor = System.Drawing.Color.Black;
			this.lstTeamYC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamYC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstTeamYC.ItemHeight = 14;
			this.lstTeamYC.Location = new System.Drawing.Point(176, 36);
			this.lstTeamYC.Name = "lstTeamYC";
			this.lstTeamYC.Size = new System.Drawing.Size(128, 172);
			// 
			// lstCountYC
			// 
			this.lstCountYC.BackColor = System.Drawing.Color.Black;
			this.lstCountYC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstCountYC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstCountYC.ItemHeight = 14;
			this.lstCountYC.Location = new System.Drawing.Point(304, 36);
			this.lstCountYC.Name = "lstCountYC";
			this.lstCountYC.Size = new System.Drawing.Size(44, 172);
			// 
			// lblHeadRankYC
			// 
			this.lblHeadRankYC.Location = new System.Drawing.Point(8, 16);
			this.lblHeadRankYC.Name = "lblHeadRankYC";
			this.lblHeadRankYC.Size = new System.Drawing.Size(32, 18);
			this.lblHeadRankYC.Text = "Rank";
			// 
			// lblHeadPlayerYC
			// 
			this.lblHeadPlayerYC.Location = new System.Drawing.Point(40, 16);
			this.lblHeadPlayerYC.Name = "lblHeadPlayerYC";
			this.lblHeadPlayerYC.Size = new System.Drawing.Size(136, 18);
			this.lblHeadPlayerYC.Text = "Player";
			// 
			// lblHeadTeamYC
			// 
			this.lblHeadTeamYC.Location = new System.Drawing.Point(176, 16);
			this.lblHeadTeamYC.Name = "lblHeadTeamYC";
			this.lblHeadTeamYC.Size = new System.Drawing.Size(128, 18);
			this.lblHeadTeamYC.Text = "Team";
			// 
			// lblHeadCountYC
			// 
			this.lblHeadCountYC.Location = new System.Drawing.Point(304, 16);
			this.lblHeadCountYC.Name = "lblHeadCountYC";
			this.lblHeadCountYC.Size = new System.Drawing.Size(44, 18);
			this.lblHeadCountYC.Text = "YC";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lstRankYC);
			this.groupBox2.Controls.Add(this.lstPlayerYC);
			this.groupBox2.Controls.Add(this.lstTeamYC);
			this.groupBox2.Controls.Add(this.lstCountYC);
			this.groupBox2.Controls.Add(this.lblHeadRankYC);
			this.groupBox2.Controls.Add(this.lblHeadPlayerYC);
			this.groupBox2.Controls.Add(this.lblHeadTeamYC);
			this.groupBox2.Controls.Add(this.lblHeadCountYC);
			this.groupBox2.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox2.Location = new System.Drawing.Point(12, 232);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(360, 216);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Yellow Cards";
			// 
			// lstRankRC
			// 
			this.lstRankRC.BackColor = System.Drawing.Color.Black;
			this.lstRankRC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRankRC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstRankRC.ItemHeight = 14;
			this.lstRankRC.Location = new System.Drawing.Point(8, 36);
			this.lstRankRC.Name = "lstRankRC";
			this.lstRankRC.Size = new System.Drawing.Size(32, 172);
			// 
			// lstPlayerRC
			// 
			this.lstPlayerRC.BackColor = System.Drawing.Color.Black;
			this.lstPlayerRC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerRC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstPlayerRC.ItemHeight = 14;
			this.lstPlayerRC.Location = new System.Drawing.Point(40, 36);
			this.lstPlayerRC.Name = "lstPlayerRC";
			this.lstPlayerRC.Size = new System.Drawing.Size(136, 172);
			this.lstPlayerRC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstPlayerRC.DoubleClick += new System.EventHandler(this.lstPlayer_DoubleClick);
			// 
			// lstTeamRC
			// 
			this.lstTeamRC.BackColor = System.Drawing.Color.Black;
			this.lstTeamRC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamRC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstTeamRC.ItemHeight = 14;
			this.lstTeamRC.Location = new System.Drawing.Point(176, 36);
			this.lstTeamRC.Name = "lstTeamRC";
			this.lstTeamRC.Size = new System.Drawing.Size(128, 172);
			// 
			// lstCountRC
			// 
			this.lstCountRC.BackColor = System.Drawing.Color.Black;
			this.lstCountRC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstCountRC.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstCountRC.ItemHeight = 14;
			this.lstCountRC.Location = new System.Drawing.Point(304, 36);
			this.lstCountRC.Name = "lstCountRC";
			this.lstCountRC.Size = new System.Drawing.Size(44, 172);
			// 
			// lblHeadRankRC
			// 
			this.lblHeadRankRC.Location = new System.Drawing.Point(8, 16);
			this.lblHeadRankRC.Name = "lblHeadRankRC";
			this.lblHeadRankRC.Size = new System.Drawing.Size(32, 18);
			this.lblHeadRankRC.Text = "Rank";
			// 
			// lblHeadPlayerRC
			// 
			this.lblHeadPlayerRC.Location = new System.Drawing.Point(40, 16);
			this.lblHeadPlayerRC.Name = "lblHeadPlayerRC";
			this.lblHeadPlayerRC.Size = new System.Drawing.Size(136, 18);
			this.lblHeadPlayerRC.Text = "Player";
			// 
			// lblHeadTeamRC
			// 
			this.lblHeadTeamRC.Location = new System.Drawing.Point(176, 16);
			this.lblHeadTeamRC.Name = "lblHeadTeamRC";
			this.lblHeadTeamRC.Size = new System.Drawing.Size(128, 18);
			this.lblHeadTeamRC.Text = "Team";
			// 
			// lblHeadCountRC
			// 
			this.lblHeadCountRC.Location = new System.Drawing.Point(304, 16);
			this.lblHeadCountRC.Name = "lblHeadCountRC";
			this.lblHeadCountRC.Size = new System.Drawing.Size(44, 18);
			this.lblHeadCountRC.Text = "RC";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lstRankRC);
			this.groupBox3.Controls.Add(this.lstPlayerRC);
			this.groupBox3.Controls.Add(this.lstTeamRC);
			this.groupBox3.Controls.Add(this.lstCountRC);
			this.groupBox3.Controls.Add(this.lblHeadRankRC);
			this.groupBox3.Controls.Add(this.lblHeadPlayerRC);
			this.groupBox3.Controls.Add(this.lblHeadTeamRC);
			this.groupBox3.Controls.Add(this.lblHeadCountRC);
			this.groupBox3.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox3.Location = new System.Drawing.Point(12, 456);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(360, 216);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Red Cards";
			// 
			// frmStatsPlayer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(384, 684);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmStatsPlayer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Player Statistics";
			this.Load += new System.EventHandler(this.frmStatsPlayer_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmStatsPlayer_Load(object sender, System.EventArgs e)
		{
			int compID;
			// CompFilter supplies the comparison text placed after X.compID and the value bound to
			// its parameter.
			string comparison = Constants.CompFilter(m_sCompID, out compID);
			// {0} names the source table and {1} adds a filter. Sorting by count, then by last
			// name, fixes the row order handed to FillRanking.
			string sql = "SELECT P.pID, FirstName, LastName, TeamName, COUNT(*) AS N FROM {0} X, Players P, Teams T " +
				"WHERE X.pID = P.pID AND X.tID = T.tID AND X.compID " + comparison + "{1} " +
				"GROUP BY P.pID, FirstName, LastName, TeamName ORDER BY N DESC, LastName";
			Constants.FillRanking(string.Format(sql, "Goals", ""), new object[] { compID }, lstRankG, lstPlayerG, lstTeamG, lstCountG, pIDsG);
			// Yellow and red cards share Bookings and differ only in the IsRedCard literal
			// appended as {1}.
			Constants.FillRanking(string.Format(sql, "Bookings", " AND IsRedCard = FALSE"), new object[] { compID }, lstRankYC, lstPlayerYC, lstTeamYC, lstCountYC, pIDsYC);
			Constants.FillRanking(string.Format(sql, "Bookings", " AND IsRedCard = TRUE"), new object[] { compID }, lstRankRC, lstPlayerRC, lstTeamRC, lstCountRC, pIDsRC);
		}

		private void lstPlayer_DoubleClick(object sender, System.EventArgs e)
		{
			RankListBox lst = (RankListBox)sender;
			// Any sender other than the goals or yellow-card player list falls through to the
			// red-card IDs.
			ArrayList pIDs = lst == lstPlayerG ? pIDsG : (lst == lstPlayerYC ? pIDsYC : pIDsRC);
			// Skips the call when nothing is selected (-1) or the row has no ID.
			if (lst.SelectedIndex >= 0 && lst.SelectedIndex < pIDs.Count)
				Constants.OpenPlayerProfile((int)pIDs[lst.SelectedIndex]);
		}
	}
}
