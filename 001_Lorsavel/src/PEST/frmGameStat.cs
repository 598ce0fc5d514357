/*
 * Shows the statistics of one match in a fixed-size window. The constructor keeps a match id
 * string, and the Load handler parses it and queries Constants.PESTDB for the two sides, the goal
 * scorers and the bookings. It fills labels and six RankListBox lists, splitting rows between the
 * two sides by comparing each row's team name with the first side's name. PostGameUpdate then
 * sizes each list to its items, stacks or hides the three group boxes and shrinks the form to fit.
 * Clicking a team name opens that team's stats through Constants.OpenTeamStats.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// Summary description for frmGameStat.
	/// </summary>
	public class frmGameStat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblScore;
		/// <summary>
		/// The lists ending in 1 hold rows whose team name matches lblTeam1. Those ending in 2 hold
		/// every other row.
		/// </summary>
		private PEST.RankListBox lstG1;
		private PEST.RankListBox lstG2;
		private PEST.RankListBox lstY2;
		private PEST.RankListBox lstY1;
		private PEST.RankListBox lstR2;
		private PEST.RankListBox lstR1;
		/// <summary>
		/// Match id as passed to the constructor. It is only parsed when the form loads.
		/// </summary>
		private string mid;
		private System.Windows.Forms.Label lblTeam2Rec;
		private System.Windows.Forms.Label lblTeam2;
		private System.Windows.Forms.Label lblUser2;
		private System.Windows.Forms.Label lblUser2Rec;
		private System.Windows.Forms.Label lblKeeper2;
		private System.Windows.Forms.Label lblTeam1;
		private System.Windows.Forms.Label lblUser1;
		private System.Windows.Forms.Label lblTeam1Rec;
		private System.Windows.Forms.Label lblUser1Rec;
		private System.Windows.Forms.Label lblKeeper1;
		private System.Windows.Forms.GroupBox m_grpAway;
		private System.Windows.Forms.GroupBox m_grpHome;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The id string must be set here, before Load runs, since frmGameStat_Load reads it.
		/// </summary>
		public frmGameStat(string x)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mid = x;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGameStat));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lstG2 = new PEST.RankListBox();
			this.lstG1 = new PEST.RankListBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lstY2 = new PEST.RankListBox();
			this.lstY1 = new PEST.RankListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lstR2 = new PEST.RankListBox();
			this.lstR1 = new PEST.RankListBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblScore = new System.Windows.Forms.Label();
			this.m_grpAway = new System.Windows.Forms.GroupBox();
			this.lblTeam2 = new System.Windows.Forms.Label();
			this.lblUser2 = new System.Windows.Forms.Label();
			this.lblKeeper2 = new System.Windows.Forms.Label();
			this.lblTeam2Rec = new System.Windows.Forms.Label();
			this.lblUser2Rec = new System.Windows.Forms.Label();
			this.m_grpHome = new System.Windows.Forms.GroupBox();
			this.lblTeam1 = new System.Windows.Forms.Label();
			this.lblUser1 = new System.Windows.Forms.Label();
			this.lblKeeper1 = new System.Windows.Forms.Label();
			this.lblTeam1Rec = new System.Windows.Forms.Label();
			this.lblUser1Rec = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.m_grpAway.SuspendLayout();
			this.m_grpHome.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lstG2,
																					this.lstG1,
																					this.label3});
			this.groupBox1.Location = new System.Drawing.Point(13, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(501, 152);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// lstG2
			// 
			this.lstG2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstG2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstG2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstG2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstG2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstG2.ItemHeight = 15;
			this.lstG2.Items.AddRange(new object[] {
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
			this.lstG2.Location = new System.Drawing.Point(258, 37);
			this.lstG2.Name = "lstG2";
			this.lstG2.Size = new System.Drawing.Size(232, 90);
			this.lstG2.TabIndex = 2;
			// 
			// lstG1
			// 
			this.lstG1.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstG1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstG1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstG1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstG1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstG1.ItemHeight = 15;
			this.lstG1.Items.AddRange(new object[] {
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
			this.lstG1.Location = new System.Drawing.Point(10, 37);
			this.lstG1.Name = "lstG1";
			this.lstG1.Size = new System.Drawing.Size(232, 90);
			this.lstG1.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.ForestGreen;
			this.label3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label3.Location = new System.Drawing.Point(50, 13);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(400, 19);
			this.label3.TabIndex = 3;
			this.label3.Text = "Goal Scorers";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lstY2,
																					this.lstY1,
																					this.label4});
			this.groupBox2.Location = new System.Drawing.Point(13, 240);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(501, 112);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// lstY2
			// 
			this.lstY2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstY2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstY2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstY2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstY2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstY2.ItemHeight = 15;
			this.lstY2.Items.AddRange(new object[] {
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
			this.lstY2.Location = new System.Drawing.Point(258, 38);
			this.lstY2.Name = "lstY2";
			this.lstY2.Size = new System.Drawing.Size(232, 60);
			this.lstY2.TabIndex = 2;
			// 
			// lstY1
			// 
			this.lstY1.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstY1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstY1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstY1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstY1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstY1.ItemHeight = 15;
			this.lstY1.Items.AddRange(new object[] {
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
			this.lstY1.Location = new System.Drawing.Point(10, 38);
			this.lstY1.Name = "lstY1";
			this.lstY1.Size = new System.Drawing.Size(232, 60);
			this.lstY1.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label4.ForeColor = System.Drawing.Color.Yellow;
			this.label4.Location = new System.Drawing.Point(50, 14);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(400, 19);
			this.label4.TabIndex = 3;
			this.label4.Text = "Yellow Cards";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lstR2,
																					this.lstR1,
																					this.label5});
			this.groupBox3.Location = new System.Drawing.Point(13, 352);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(501, 104);
			this.groupBox3.TabIndex = 16;
			this.groupBox3.TabStop = false;
			// 
			// lstR2
			// 
			this.lstR2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstR2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstR2.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstR2.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstR2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstR2.ItemHeight = 15;
			this.lstR2.Items.AddRange(new object[] {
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
			this.lstR2.Location = new System.Drawing.Point(258, 34);
			this.lstR2.Name = "lstR2";
			this.lstR2.Size = new System.Drawing.Size(232, 60);
			this.lstR2.TabIndex = 2;
			// 
			// lstR1
			// 
			this.lstR1.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lstR1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstR1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lstR1.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstR1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lstR1.ItemHeight = 15;
			this.lstR1.Items.AddRange(new object[] {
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
			this.lstR1.Location = new System.Drawing.Point(10, 34);
			this.lstR1.Name = "lstR1";
			this.lstR1.Size = new System.Drawing.Size(232, 60);
			this.lstR1.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label5.ForeColor = System.Drawing.Color.Red;
			this.label5.Location = new System.Drawing.Point(50, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(400, 19);
			this.label5.TabIndex = 3;
			this.label5.Text = "Red Cards";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblScore
			// 
			this.lblScore.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblScore.ForeColor = System.Drawing.Color.DarkSlateGray;
			this.lblScore.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lblScore.Location = new System.Drawing.Point(233, 18);
			this.lblScore.Name = "lblScore";
			this.lblScore.Size = new System.Drawing.Size(61, 19);
			this.lblScore.TabIndex = 3;
			this.lblScore.Text = "4 - 0";
			this.lblScore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_grpAway
			// 
			this.m_grpAway.BackColor = System.Drawing.Color.Blue;
			this.m_grpAway.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblTeam2,
																					this.lblUser2,
																					this.lblKeeper2,
																					this.lblTeam2Rec,
																					this.lblUser2Rec});
			this.m_grpAway.Location = new System.Drawing.Point(263, -8);
			this.m_grpAway.Name = "m_grpAway";
			this.m_grpAway.Size = new System.Drawing.Size(272, 472);
			this.m_grpAway.TabIndex = 17;
			this.m_grpAway.TabStop = false;
			// 
			// lblTeam2
			// 
			this.lblTeam2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTeam2.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTeam2.Location = new System.Drawing.Point(32, 24);
			this.lblTeam2.Name = "lblTeam2";
			this.lblTeam2.Size = new System.Drawing.Size(216, 19);
			this.lblTeam2.TabIndex = 8;
			this.lblTeam2.Text = "Chelsea";
			this.lblTeam2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblTeam2.Click += new System.EventHandler(this.lblTeam_Click);
			// 
			// lblUser2
			// 
			this.lblUser2.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblUser2.Location = new System.Drawing.Point(32, 40);
			this.lblUser2.Name = "lblUser2";
			this.lblUser2.Size = new System.Drawing.Size(216, 19);
			this.lblUser2.TabIndex = 6;
			this.lblUser2.Text = "Chelsea";
			this.lblUser2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblKeeper2
			// 
			this.lblKeeper2.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblKeeper2.Location = new System.Drawing.Point(32, 64);
			this.lblKeeper2.Name = "lblKeeper2";
			this.lblKeeper2.Size = new System.Drawing.Size(216, 19);
			this.lblKeeper2.TabIndex = 5;
			this.lblKeeper2.Text = "Oliver Kahn";
			this.lblKeeper2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblTeam2Rec
			// 
			this.lblTeam2Rec.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTeam2Rec.Font = new System.Drawing.Font("Comic Sans MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTeam2Rec.Location = new System.Drawing.Point(192, 24);
			this.lblTeam2Rec.Name = "lblTeam2Rec";
			this.lblTeam2Rec.Size = new System.Drawing.Size(77, 19);
			this.lblTeam2Rec.TabIndex = 7;
			this.lblTeam2Rec.Text = "(12-31-31)";
			this.lblTeam2Rec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblTeam2Rec.Visible = false;
			// 
			// lblUser2Rec
			// 
			this.lblUser2Rec.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUser2Rec.Font = new System.Drawing.Font("Comic Sans MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblUser2Rec.Location = new System.Drawing.Point(192, 40);
			this.lblUser2Rec.Name = "lblUser2Rec";
			this.lblUser2Rec.Size = new System.Drawing.Size(77, 19);
			this.lblUser2Rec.TabIndex = 4;
			this.lblUser2Rec.Text = "(12-31-31)";
			this.lblUser2Rec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblUser2Rec.Visible = false;
			// 
			// m_grpHome
			// 
			this.m_grpHome.BackColor = System.Drawing.Color.Yellow;
			this.m_grpHome.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblTeam1,
																					this.lblUser1,
																					this.lblKeeper1,
																					this.lblTeam1Rec,
																					this.lblUser1Rec});
			this.m_grpHome.Location = new System.Drawing.Point(-9, -8);
			this.m_grpHome.Name = "m_grpHome";
			this.m_grpHome.Size = new System.Drawing.Size(272, 472);
			this.m_grpHome.TabIndex = 17;
			this.m_grpHome.TabStop = false;
			// 
			// lblTeam1
			// 
			this.lblTeam1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblTeam1.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTeam1.Location = new System.Drawing.Point(25, 24);
			this.lblTeam1.Name = "lblTeam1";
			this.lblTeam1.Size = new System.Drawing.Size(216, 19);
			this.lblTeam1.TabIndex = 7;
			this.lblTeam1.Text = "Arsenal";
			this.lblTeam1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblTeam1.Click += new System.EventHandler(this.lblTeam_Click);
			// 
			// lblUser1
			// 
			this.lblUser1.Font = new System.Drawing.Font("Comic Sans MS", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblUser1.Location = new System.Drawing.Point(25, 40);
			this.lblUser1.Name = "lblUser1";
			this.lblUser1.Size = new System.Drawing.Size(216, 19);
			this.lblUser1.TabIndex = 8;
			this.lblUser1.Text = "Arsenal";
			this.lblUser1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblKeeper1
			// 
			this.lblKeeper1.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblKeeper1.Location = new System.Drawing.Point(25, 64);
			this.lblKeeper1.Name = "lblKeeper1";
			this.lblKeeper1.Size = new System.Drawing.Size(216, 19);
			this.lblKeeper1.TabIndex = 5;
			this.lblKeeper1.Text = "Lehman";
			this.lblKeeper1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// lblTeam1Rec
			// 
			this.lblTeam1Rec.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblTeam1Rec.Font = new System.Drawing.Font("Comic Sans MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblTeam1Rec.Location = new System.Drawing.Point(3, 24);
			this.lblTeam1Rec.Name = "lblTeam1Rec";
			this.lblTeam1Rec.Size = new System.Drawing.Size(80, 19);
			this.lblTeam1Rec.TabIndex = 6;
			this.lblTeam1Rec.Text = "(12-31-31)";
			this.lblTeam1Rec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblTeam1Rec.Visible = false;
			// 
			// lblUser1Rec
			// 
			this.lblUser1Rec.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblUser1Rec.Font = new System.Drawing.Font("Comic Sans MS", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblUser1Rec.Location = new System.Drawing.Point(3, 40);
			this.lblUser1Rec.Name = "lblUser1Rec";
			this.lblUser1Rec.Size = new System.Drawing.Size(80, 19);
			this.lblUser1Rec.TabIndex = 4;
			this.lblUser1Rec.Text = "(12-31-31)";
			this.lblUser1Rec.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblUser1Rec.Visible = false;
			// 
			// frmGameStat
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.LightSkyBlue;
			this.ClientSize = new System.Drawing.Size(526, 460);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox1,
																		  this.groupBox2,
																		  this.groupBox3,
																		  this.lblScore,
																		  this.m_grpHome,
																		  this.m_grpAway});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmGameStat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmGameStat_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.m_grpAway.ResumeLayout(false);
			this.m_grpHome.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmGameStat_Load(object sender, System.EventArgs e)
		{
			// Clearing removes the placeholder items put in by InitializeComponent, so only rows
			// from the database are shown.
			lstG1.Items.Clear();
			lstG2.Items.Clear();
			lstR1.Items.Clear();
			lstR2.Items.Clear();
			lstY1.Items.Clear();
			lstY2.Items.Clear();

			long matchId;
			// A missing or non-numeric id falls back to 0. Because the id is a parsed long, only
			// digits reach the SQL text.
			if(!Int64.TryParse(mid, out matchId))
				matchId = 0;

			string sql = String.Format("SELECT T1.Teamname as Team1, U1.Login as User1, T1.colorB, T1.colorF, U2.Login as User2, T2.TeamName as Team2, GoalsF & ' - ' & GoalsA as Score, FirstName, LastName FROM Stats S, Users U1, Users U2, Teams T1, Teams T2, Players P where mid = {0} AND keeperID = P.pid and T1.tid = S.tid AND T2.tid = S.otid and U1.uid = S.uid AND U2.uid = S.ouid ORDER BY sID", matchId);
			DataView dv = Constants.PESTDB.GetSQLView(sql);
			// With no Stats row the labels keep their designer text and all lists stay empty.
			// PostGameUpdate still runs and collapses the form.
			if(dv.Count > 0)
			{
				lblScore.Text = dv[0]["Score"].ToString();
				lblTeam1.Text = dv[0]["Team1"].ToString();
				lblTeam2.Text = dv[0]["Team2"].ToString();
				lblUser1.Text = dv[0]["User1"].ToString();
				lblUser2.Text = dv[0]["User2"].ToString();
				
				string firstName = dv[0]["FirstName"].ToString();
				string gName = dv[0]["LastName"].ToString();
				// An empty first name leaves only the last name, with no leading space.
				if(!firstName.Equals(""))
					gName = firstName + " " + gName;
				lblKeeper1.Text = gName;
				
				// The second Stats row, ordered by sID, is read as the away side. A side whose
				// keeper is not among the players gives no row, and its keeper is left blank.
				gName = "";
				if(dv.Count > 1)
				{
					firstName = dv[1]["FirstName"].ToString();
					gName = dv[1]["LastName"].ToString();
					if(!firstName.Equals(""))
						gName = firstName + " " + gName;
				}
				lblKeeper2.Text = gName;
				

				// Only colorB is checked for null. Its value and colorF go through
				// Constants.ParseColors, and the r, g and b it returns become the home box's
				// colours.
				if(!(dv[0]["colorB"] is DBNull))
				{
					double bgColor = Convert.ToDouble(dv[0]["colorB"]);
					double fgColor = Convert.ToDouble(dv[0]["colorF"]);
					int r=0, g=0, b=0;
					Constants.ParseColors(bgColor, ref r, ref g, ref b);
					Color c = Color.FromArgb(r,g,b);
					this.m_grpHome.BackColor = c;

					Constants.ParseColors(fgColor, ref r, ref g, ref b);
					c = Color.FromArgb(r,g,b);
					this.m_grpHome.ForeColor = c;
				}

				// The away colours come from the second row, so a match with a single Stats row
				// keeps the designer's away colours.
				if(dv.Count > 1 && !(dv[1]["colorB"] is DBNull))
				{
					double bgColor = Convert.ToDouble(dv[1]["colorB"]);
					double fgColor = Convert.ToDouble(dv[1]["colorF"]);
					int r=0, g=0, b=0;
					Constants.ParseColors(bgColor, ref r, ref g, ref b);
					Color c = Color.FromArgb(r,g,b);
					this.m_grpAway.BackColor = c;
					
					Constants.ParseColors(fgColor, ref r, ref g, ref b);
					c = Color.FromArgb(r,g,b);
					this.m_grpAway.ForeColor = c;
				}
				
				// The window title repeats both teams, both users and the score, for example "Home
				// (user1) 2 - 1 Away (user2)".
				this.Text = String.Format("PEST: Game Stats - {0} ({1}) {2} {3} ({4})", lblTeam1.Text, lblUser1.Text, lblScore.Text, lblTeam2.Text, lblUser2.Text);
				
				// Goals
				dv = Constants.PESTDB.GetSQLView(String.Format("SELECT G.pid, G.gid, FirstName, LastName, TeamName, GoalTypeInit FROM Goals G, Teams T, Players P, LookupGoalTypes LU where G.mid = {0} and G.tid = T.tid and G.pid = P.pid and LU.GoalType = G.GoalType", matchId));
				for(int i = 0; i < dv.Count; i++)
				{
					firstName = dv[i]["FirstName"].ToString();
					gName = dv[i]["LastName"].ToString();
					if(!firstName.Equals(""))
						gName = firstName + " " + gName;
					string type = dv[i]["GoalTypeInit"].ToString();
					if(!type.Equals(""))
						gName = String.Format("{0} ({1})", gName, type);
					string sT = dv[i]["TeamName"].ToString().Trim();
					ListBox l;
					// An exact trimmed name match is needed. A row for a team with any other name,
					// including a differently spaced one, goes to the second side's list.
					if(sT.Equals(lblTeam1.Text.Trim()))
						l=lstG1;
					else
						l=lstG2;
					// Counts this player's goal rows with gid up to this goal's and mid up to this
					// match. That is this goal's place in the player's overall tally, so a count
					// of 4 means the player's fourth recorded goal.
					string gSql = String.Format("SELECT gid FROM Goals WHERE (gid <= {0} AND pid = {2}) AND (mid <= {1} AND pid = {2})", dv[i]["gid"].ToString(), matchId, dv[i]["pid"].ToString());
					DataView gdv = Constants.PESTDB.GetSQLView(gSql);
					int allTime = gdv.Count;
					l.Items.Add(gName + " [" + Constants.OrdinalString(allTime) + "]");
				}

				// Cards
				string bSql = String.Format("SELECT FirstName, LastName, TeamName, IsRedCard FROM Bookings B, Teams T, Players P where B.mid = {0} and B.tid = T.tid and B.pid = P.pid", matchId);
				dv = Constants.PESTDB.GetSQLView(bSql);
				for(int i = 0; i < dv.Count; i++)
				{
					firstName = dv[i]["FirstName"].ToString().Trim();
					gName = dv[i]["LastName"].ToString().Trim();
					if(!firstName.Equals(""))
						gName = firstName + " " + gName;
					string sT = dv[i]["TeamName"].ToString().Trim();
					// IsRedCard picks the red list. Any other booking goes to the yellow list of
					// the same side.
					bool red = Convert.ToBoolean(dv[i]["IsRedCard"]);
					
					ListBox l;
					if(sT.Equals(lblTeam1.Text.Trim()))
					{
						if(red)
							l=lstR1;
						else
							l=lstY1;
					}
					else
					{
						if(red)
							l=lstR2;
						else
							l=lstY2;
					}
					l.Items.Add(gName);
				}
			}

			// Layout must run after every list is filled, because the heights come from item
			// counts.
			PostGameUpdate();

			// Quick fix
			this.WindowState = FormWindowState.Minimized;
			this.WindowState = FormWindowState.Normal;
			return;

		}

		/// <summary>
		/// Both team labels share this handler. A label with empty text opens nothing.
		/// </summary>
		private void lblTeam_Click(object sender, System.EventArgs e)
		{
			Label l = (Label) sender;
			string link = l.Text;
			if(!link.Equals(""))
				Constants.OpenTeamStats(link, "0");
		}

		private void PostGameUpdate()
		{
			// Goals
			lstG1.Height = 16 * lstG1.Items.Count;
			// Each item takes 16 pixels. For example, 3 goals give a list height of 48 and, with
			// 50 added for the title and margins, a box height of 98.
			lstG2.Height = 16 * lstG2.Items.Count;
			groupBox1.Height = Math.Max(lstG1.Height, lstG2.Height) + 50;

			// Yellow Cards
 			lstY1.Height = 16 * lstY1.Items.Count;
			lstY2.Height = 16 * lstY2.Items.Count;
			groupBox2.Height = Math.Max(lstY1.Height, lstY2.Height) + 50;
			
			// Red Cards
			lstR1.Height = 16 * lstR1.Items.Count;
			lstR2.Height = 16 * lstR2.Items.Count;
			groupBox3.Height = Math.Max(lstR1.Height, lstR2.Height) + 50;

			// Boxes are stacked 3 pixels apart from the top of the goals box downward.
			groupBox2.Top = this.groupBox1.Top + groupBox1.Height + 3;
			groupBox3.Top = this.groupBox2.Top + groupBox2.Height + 3;

			// With no bookings at all, both card boxes are hidden and the form ends just below the
			// goals box.
			if(lstY1.Items.Count == 0 && lstY2.Items.Count == 0 && lstR1.Items.Count == 0 && lstR2.Items.Count == 0)
			{
				if(lstG1.Items.Count == 0 && lstG2.Items.Count == 0)
					this.Height = groupBox1.Top;

				groupBox2.Visible = false;
				groupBox3.Visible = false;
				this.Height = this.groupBox1.Top + groupBox1.Height + 50;
				
				return;
			}

			if(lstY1.Items.Count == 0 && lstY2.Items.Count == 0)
			{
				groupBox2.Visible = false;
				// With no yellow cards, the red box moves up into the yellow box's slot.
				groupBox3.Top = groupBox2.Top;
				this.Height = groupBox3.Top + groupBox3.Height + 50;
				
				return;
			}

			if(lstR1.Items.Count == 0 && lstR2.Items.Count == 0)
			{
				groupBox3.Visible = false;
				this.Height = this.groupBox2.Top + groupBox2.Height + 50;
				
				return;
			}

			// All three boxes have items, so the form ends 50 pixels below the red box.
			this.Height = this.groupBox3.Top + groupBox3.Height + 50;
		}

	}
}
