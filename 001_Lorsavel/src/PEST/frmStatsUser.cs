/*
 * Shows one manager's record as a standings grid plus three leader tables: goals, yellow cards and
 * red cards. On load the user list fills the manager combo. Choosing a manager, a standings view
 * or a team-type checkbox all lead into cmbStandings_SelectedIndexChanged. That method builds four
 * SQL strings from the chosen view, the selected user's uID, the team-type filter and the
 * competition condition, then passes them to UpdateStandings. UpdateStandings clears every list
 * and the grid, runs each query through Constants.PESTDB, and fills the grid and the parallel list
 * columns with tie-aware ranks. Double-clicking a team row or list entry opens team statistics for
 * that name, with any "(manager)" suffix cut off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;

namespace PEST
{
	public class frmStatsUser : System.Windows.Forms.Form
	{
		/// <summary>
		/// User rows sorted by Login; row i matches item i of cmbUsers, and GetUserID depends on
		/// that match.
		/// </summary>
		System.Data.DataView userDV;
		/// <summary>
		/// Flipped by btnReverse_Click before each rebuild.
		/// </summary>
		bool bReverse;
		/// <summary>
		/// SQL comparison text appended directly after "compID" in every query, either "&gt;=0" or
		/// "=" followed by an id.
		/// </summary>
		private string m_compID;
		
		private System.Windows.Forms.ComboBox cmbStandings;
		private System.Windows.Forms.ComboBox cmbUsers;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.CheckBox cbClub;
		private System.Windows.Forms.CheckBox cbCustom;
		private System.Windows.Forms.CheckBox cbNational;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// The RankListBoxes in each group box act as parallel columns: item i of every list in a
		/// group belongs to the same ranked row, so they must always be filled together.
		/// </summary>
		private RankListBox lstGPct;
		private RankListBox lstGoals;
		private RankListBox lstTeamUserG;
		private RankListBox lstRankG;
		private System.Windows.Forms.Label lblPlayerG;
		private RankListBox lstPlayerG;
		private System.Windows.Forms.Label lblTeamUserG;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblGPct;
		private System.Windows.Forms.GroupBox groupBox4;
		private RankListBox lstPlayerRC;
		private RankListBox lstTeamUserRC;
		private RankListBox lstReds;
		private RankListBox lstRankRC;
		private System.Windows.Forms.Label lblTeamUserRC;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lblPlayerRC;
		private System.Windows.Forms.Label lblPlayerYC;
		private RankListBox lstPlayerYC;
		private System.Windows.Forms.Label lblTeamUserYC;
		private RankListBox lstTeamUserYC;
		private RankListBox lstYellows;
		private System.Windows.Forms.Label label14;
		private RankListBox lstRankYC;
		private SourceGrid2.Grid gridRoster;
		private System.ComponentModel.Container components = null;

		public frmStatsUser(string sCompID)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // A competition id of "0" selects every competition (compID>=0); any other value, such
            // as "5", narrows all queries to compID=5. The value goes into the SQL unchanged.
            m_compID = ">=0";
		    if(!sCompID.Equals("0"))
            {
                m_compID = "=" + sCompID;
            }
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStatsUser));
			this.lblUser = new System.Windows.Forms.Label();
			this.cmbStandings = new System.Windows.Forms.ComboBox();
			this.cmbUsers = new System.Windows.Forms.ComboBox();
			this.cbClub = new System.Windows.Forms.CheckBox();
			this.cbCustom = new System.Windows.Forms.CheckBox();
			this.cbNational = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lstGPct = new RankListBox();
			this.lstGoals = new RankListBox();
			this.lstTeamUserG = new RankListBox();
			this.lstRankG = new RankListBox();
			this.lblPlayerG = new System.Windows.Forms.Label();
			this.lstPlayerG = new RankListBox();
			this.lblTeamUserG = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.lblGPct = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lblPlayerYC = new System.Windows.Forms.Label();
			this.lstPlayerYC = new RankListBox();
			this.lblTeamUserYC = new System.Windows.Forms.Label();
			this.lstTeamUserYC = new RankListBox();
			this.lstYellows = new RankListBox();
			this.label14 = new System.Windows.Forms.Label();
			this.lstRankYC = new RankListBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.lstPlayerRC = new RankListBox();
			this.lstTeamUserRC = new RankListBox();
			this.lstReds = new RankListBox();
			this.lstRankRC = new RankListBox();
			this.lblTeamUserRC = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblPlayerRC = new System.Windows.Forms.Label();
			this.gridRoster = new SourceGrid2.Grid();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Font = new System.Drawing.Font("Comic Sans MS", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.Location = new System.Drawing.Point(98, 11);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(568, 25);
			this.lblUser.TabIndex = 1;
			this.lblUser.Text = "XYZ";
			this.lblUser.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleCenter));
			// 
			// cmbStandings
			// 
			this.cmbStandings.BackColor = System.Drawing.Color.LightGreen;
			this.cmbStandings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStandings.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbStandings.ForeColor = System.Drawing.Color.Green;
			this.cmbStandings.Items.AddRange(new object[] {
															  "Teams Record (Categorized by Teams Managed)",
															  "Opponents Record (Categorized by Nations, Clubs, Custom Teams)",
															  "Head-to-Head Record (Categorized by Opposing Manager)",
															  "Head-to-Head Opponent Record (Categorized by Teams & Managers)"});
			this.cmbStandings.Location = new System.Drawing.Point(81, 40);
			this.cmbStandings.Name = "cmbStandings";
			this.cmbStandings.Size = new System.Drawing.Size(602, 31);
			this.cmbStandings.TabIndex = 49;
			this.cmbStandings.SelectedIndexChanged += new System.EventHandler(this.cmbStandings_SelectedIndexChanged);
			// 
			// cmbUsers
			// 
			this.cmbUsers.BackColor = System.Drawing.Color.Black;
			this.cmbUsers.DropDownWidth = 410;
			this.cmbUsers.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmbUsers.ForeColor = System.Drawing.Color.Yellow;
			this.cmbUsers.Location = new System.Drawing.Point(81, 8);
			this.cmbUsers.Name = "cmbUsers";
			this.cmbUsers.Size = new System.Drawing.Size(21, 31);
			this.cmbUsers.TabIndex = 50;
			this.cmbUsers.SelectedIndexChanged += new System.EventHandler(this.cmbUsers_SelectedIndexChanged);
			// 
			// cbClub
			// 
			this.cbClub.Checked = true;
			this.cbClub.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbClub.Location = new System.Drawing.Point(8, 112);
			this.cbClub.Name = "cbClub";
			this.cbClub.Size = new System.Drawing.Size(56, 24);
			this.cbClub.TabIndex = 54;
			this.cbClub.Text = "Club";
			this.cbClub.CheckedChanged += new System.EventHandler(this.cbTeamSelect);
			// 
			// cbCustom
			// 
			this.cbCustom.Checked = true;
			this.cbCustom.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbCustom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCustom.Location = new System.Drawing.Point(8, 144);
			this.cbCustom.Name = "cbCustom";
			this.cbCustom.Size = new System.Drawing.Size(64, 24);
			this.cbCustom.TabIndex = 53;
			this.cbCustom.Text = "Custom";
			this.cbCustom.CheckedChanged += new System.EventHandler(this.cbTeamSelect);
			// 
			// cbNational
			// 
			this.cbNational.Checked = true;
			this.cbNational.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNational.Location = new System.Drawing.Point(8, 80);
			this.cbNational.Name = "cbNational";
			this.cbNational.Size = new System.Drawing.Size(72, 24);
			this.cbNational.TabIndex = 52;
			this.cbNational.Text = "National";
			this.cbNational.CheckedChanged += new System.EventHandler(this.cbTeamSelect);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lstGPct);
			this.groupBox2.Controls.Add(this.lstGoals);
			this.groupBox2.Controls.Add(this.lstTeamUserG);
			this.groupBox2.Controls.Add(this.lstRankG);
			this.groupBox2.Controls.Add(this.lblPlayerG);
			this.groupBox2.Controls.Add(this.lstPlayerG);
			this.groupBox2.Controls.Add(this.lblTeamUserG);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.lblGPct);
			this.groupBox2.Location = new System.Drawing.Point(6, 320);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(432, 192);
			this.groupBox2.TabIndex = 56;
			this.groupBox2.TabStop = false;
			// 
			// lstGPct
			// 
			this.lstGPct.BackColor = System.Drawing.Color.Black;
			this.lstGPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstGPct.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstGPct.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstGPct.ItemHeight = 16;
			this.lstGPct.Items.AddRange(new object[] {
														 "120",
														 "222",
														 "4",
														 "5",
														 "6",
														 "7",
														 "8",
														 "9",
														 "10"});
			this.lstGPct.Location = new System.Drawing.Point(360, 24);
			this.lstGPct.Name = "lstGPct";
			this.lstGPct.Size = new System.Drawing.Size(64, 160);
			this.lstGPct.TabIndex = 47;
			// 
			// lstGoals
			// 
			this.lstGoals.BackColor = System.Drawing.Color.Black;
			this.lstGoals.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstGoals.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstGoals.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstGoals.ItemHeight = 16;
			this.lstGoals.Items.AddRange(new object[] {
														  "120",
														  "222",
														  "4",
														  "5",
														  "6",
														  "7",
														  "8",
														  "9",
														  "10"});
			this.lstGoals.Location = new System.Drawing.Point(328, 24);
			this.lstGoals.Name = "lstGoals";
			this.lstGoals.Size = new System.Drawing.Size(65, 160);
			this.lstGoals.TabIndex = 48;
			// 
			// lstTeamUserG
			// 
			this.lstTeamUserG.BackColor = System.Drawing.Color.Black;
			this.lstTeamUserG.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstTeamUserG.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstTeamUserG.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamUserG.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstTeamUserG.ItemHeight = 16;
			this.lstTeamUserG.Items.AddRange(new object[] {
															  "Classic Netherlands"});
			this.lstTeamUserG.Location = new System.Drawing.Point(184, 24);
			this.lstTeamUserG.Name = "lstTeamUserG";
			this.lstTeamUserG.Size = new System.Drawing.Size(185, 160);
			this.lstTeamUserG.TabIndex = 46;
			this.lstTeamUserG.DoubleClick += new System.EventHandler(this.lstTeamUser_DoubleClick);
			// 
			// lstRankG
			// 
			this.lstRankG.BackColor = System.Drawing.Color.Black;
			this.lstRankG.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstRankG.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstRankG.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstRankG.ItemHeight = 16;
			this.lstRankG.Items.AddRange(new object[] {
														  "__1",
														  "2",
														  "__3",
														  "4",
														  "5",
														  "6",
														  "7",
														  "8",
														  "__9__",
														  "__10__"});
			this.lstRankG.Location = new System.Drawing.Point(8, 24);
			this.lstRankG.Name = "lstRankG";
			this.lstRankG.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lstRankG.Size = new System.Drawing.Size(48, 160);
			this.lstRankG.TabIndex = 49;
			// 
			// lblPlayerG
			// 
			this.lblPlayerG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlayerG.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblPlayerG.Location = new System.Drawing.Point(48, 8);
			this.lblPlayerG.Name = "lblPlayerG";
			this.lblPlayerG.Size = new System.Drawing.Size(131, 16);
			this.lblPlayerG.TabIndex = 52;
			this.lblPlayerG.Text = "Player";
			this.lblPlayerG.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// lstPlayerG
			// 
			this.lstPlayerG.BackColor = System.Drawing.Color.Black;
			this.lstPlayerG.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstPlayerG.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerG.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstPlayerG.ItemHeight = 16;
			this.lstPlayerG.Items.AddRange(new object[] {
															"F. Totti",
															"R. Van Nisterooy",
															"J. Hasselbaink",
															"C. Wright-Phillps"});
			this.lstPlayerG.Location = new System.Drawing.Point(56, 24);
			this.lstPlayerG.Name = "lstPlayerG";
			this.lstPlayerG.Size = new System.Drawing.Size(168, 160);
			this.lstPlayerG.TabIndex = 45;
			// 
			// lblTeamUserG
			// 
			this.lblTeamUserG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeamUserG.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTeamUserG.Location = new System.Drawing.Point(184, 8);
			this.lblTeamUserG.Name = "lblTeamUserG";
			this.lblTeamUserG.Size = new System.Drawing.Size(139, 16);
			this.lblTeamUserG.TabIndex = 53;
			this.lblTeamUserG.Text = "Team/User";
			this.lblTeamUserG.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label15.Location = new System.Drawing.Point(320, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(38, 16);
			this.label15.TabIndex = 50;
			this.label15.Text = "Goals";
			this.label15.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleCenter));
			// 
			// lblGPct
			// 
			this.lblGPct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblGPct.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblGPct.Location = new System.Drawing.Point(360, 8);
			this.lblGPct.Name = "lblGPct";
			this.lblGPct.Size = new System.Drawing.Size(36, 16);
			this.lblGPct.TabIndex = 51;
			this.lblGPct.Text = "%";
			this.lblGPct.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleCenter));
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.lblPlayerYC);
			this.groupBox3.Controls.Add(this.lstPlayerYC);
			this.groupBox3.Controls.Add(this.lblTeamUserYC);
			this.groupBox3.Controls.Add(this.lstTeamUserYC);
			this.groupBox3.Controls.Add(this.lstYellows);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.lstRankYC);
			this.groupBox3.Location = new System.Drawing.Point(440, 320);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 112);
			this.groupBox3.TabIndex = 57;
			this.groupBox3.TabStop = false;
			// 
			// lblPlayerYC
			// 
			this.lblPlayerYC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlayerYC.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblPlayerYC.Location = new System.Drawing.Point(33, 8);
			this.lblPlayerYC.Name = "lblPlayerYC";
			this.lblPlayerYC.Size = new System.Drawing.Size(131, 16);
			this.lblPlayerYC.TabIndex = 38;
			this.lblPlayerYC.Text = "Player";
			this.lblPlayerYC.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// lstPlayerYC
			// 
			this.lstPlayerYC.BackColor = System.Drawing.Color.Black;
			this.lstPlayerYC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstPlayerYC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerYC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstPlayerYC.ItemHeight = 16;
			this.lstPlayerYC.Items.AddRange(new object[] {
															 "F. Totti",
															 "R. Van Nisterooy",
															 "J. Hasselbaink",
															 "C. Wright-Phillps"});
			this.lstPlayerYC.Location = new System.Drawing.Point(33, 24);
			this.lstPlayerYC.Name = "lstPlayerYC";
			this.lstPlayerYC.Size = new System.Drawing.Size(131, 80);
			this.lstPlayerYC.TabIndex = 37;
			// 
			// lblTeamUserYC
			// 
			this.lblTeamUserYC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeamUserYC.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTeamUserYC.Location = new System.Drawing.Point(161, 8);
			this.lblTeamUserYC.Name = "lblTeamUserYC";
			this.lblTeamUserYC.Size = new System.Drawing.Size(139, 16);
			this.lblTeamUserYC.TabIndex = 39;
			this.lblTeamUserYC.Text = "Team/User";
			this.lblTeamUserYC.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// lstTeamUserYC
			// 
			this.lstTeamUserYC.BackColor = System.Drawing.Color.Black;
			this.lstTeamUserYC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstTeamUserYC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstTeamUserYC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamUserYC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstTeamUserYC.ItemHeight = 16;
			this.lstTeamUserYC.Items.AddRange(new object[] {
															   "Classic Netherlands"});
			this.lstTeamUserYC.Location = new System.Drawing.Point(164, 24);
			this.lstTeamUserYC.Name = "lstTeamUserYC";
			this.lstTeamUserYC.Size = new System.Drawing.Size(139, 80);
			this.lstTeamUserYC.TabIndex = 36;
			this.lstTeamUserYC.DoubleClick += new System.EventHandler(this.lstTeamUser_DoubleClick);
			// 
			// lstYellows
			// 
			this.lstYellows.BackColor = System.Drawing.Color.Black;
			this.lstYellows.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstYellows.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.lstYellows.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstYellows.ItemHeight = 16;
			this.lstYellows.Items.AddRange(new object[] {
															"120",
															"222",
															"4",
															"5",
															"6"});
			this.lstYellows.Location = new System.Drawing.Point(297, 24);
			this.lstYellows.Name = "lstYellows";
			this.lstYellows.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lstYellows.Size = new System.Drawing.Size(38, 80);
			this.lstYellows.TabIndex = 34;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.Yellow;
			this.label14.Location = new System.Drawing.Point(297, 8);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(38, 16);
			this.label14.TabIndex = 40;
			this.label14.Text = "X";
			this.label14.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleCenter));
			// 
			// lstRankYC
			// 
			this.lstRankYC.BackColor = System.Drawing.Color.Black;
			this.lstRankYC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstRankYC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.lstRankYC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstRankYC.ItemHeight = 16;
			this.lstRankYC.Items.AddRange(new object[] {
														   "__1",
														   "2",
														   "__3",
														   "4",
														   "5"});
			this.lstRankYC.Location = new System.Drawing.Point(1, 24);
			this.lstRankYC.Name = "lstRankYC";
			this.lstRankYC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lstRankYC.Size = new System.Drawing.Size(32, 80);
			this.lstRankYC.TabIndex = 35;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.lstPlayerRC);
			this.groupBox4.Controls.Add(this.lstTeamUserRC);
			this.groupBox4.Controls.Add(this.lstReds);
			this.groupBox4.Controls.Add(this.lstRankRC);
			this.groupBox4.Controls.Add(this.lblTeamUserRC);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.lblPlayerRC);
			this.groupBox4.Location = new System.Drawing.Point(440, 432);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(336, 80);
			this.groupBox4.TabIndex = 58;
			this.groupBox4.TabStop = false;
			// 
			// lstPlayerRC
			// 
			this.lstPlayerRC.BackColor = System.Drawing.Color.Black;
			this.lstPlayerRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstPlayerRC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayerRC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstPlayerRC.ItemHeight = 16;
			this.lstPlayerRC.Items.AddRange(new object[] {
															 "F. Totti",
															 "R. Van Nisterooy",
															 "J. Hasselbaink"});
			this.lstPlayerRC.Location = new System.Drawing.Point(33, 24);
			this.lstPlayerRC.Name = "lstPlayerRC";
			this.lstPlayerRC.Size = new System.Drawing.Size(131, 48);
			this.lstPlayerRC.TabIndex = 37;
			// 
			// lstTeamUserRC
			// 
			this.lstTeamUserRC.BackColor = System.Drawing.Color.Black;
			this.lstTeamUserRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstTeamUserRC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lstTeamUserRC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstTeamUserRC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstTeamUserRC.ItemHeight = 16;
			this.lstTeamUserRC.Items.AddRange(new object[] {
															   "Classic Netherlands"});
			this.lstTeamUserRC.Location = new System.Drawing.Point(164, 24);
			this.lstTeamUserRC.Name = "lstTeamUserRC";
			this.lstTeamUserRC.Size = new System.Drawing.Size(139, 48);
			this.lstTeamUserRC.TabIndex = 38;
			this.lstTeamUserRC.DoubleClick += new System.EventHandler(this.lstTeamUser_DoubleClick);
			// 
			// lstReds
			// 
			this.lstReds.BackColor = System.Drawing.Color.Black;
			this.lstReds.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstReds.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.lstReds.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstReds.ItemHeight = 16;
			this.lstReds.Items.AddRange(new object[] {
														 "120",
														 "222",
														 "4"});
			this.lstReds.Location = new System.Drawing.Point(297, 24);
			this.lstReds.Name = "lstReds";
			this.lstReds.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lstReds.Size = new System.Drawing.Size(38, 48);
			this.lstReds.TabIndex = 36;
			// 
			// lstRankRC
			// 
			this.lstRankRC.BackColor = System.Drawing.Color.Black;
			this.lstRankRC.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstRankRC.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.lstRankRC.ForeColor = System.Drawing.Color.DarkOrange;
			this.lstRankRC.ItemHeight = 16;
			this.lstRankRC.Items.AddRange(new object[] {
														   "__1",
														   "2",
														   "__3"});
			this.lstRankRC.Location = new System.Drawing.Point(1, 24);
			this.lstRankRC.Name = "lstRankRC";
			this.lstRankRC.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lstRankRC.Size = new System.Drawing.Size(32, 48);
			this.lstRankRC.TabIndex = 35;
			// 
			// lblTeamUserRC
			// 
			this.lblTeamUserRC.BackColor = System.Drawing.Color.Transparent;
			this.lblTeamUserRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeamUserRC.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblTeamUserRC.Location = new System.Drawing.Point(161, 8);
			this.lblTeamUserRC.Name = "lblTeamUserRC";
			this.lblTeamUserRC.Size = new System.Drawing.Size(139, 16);
			this.lblTeamUserRC.TabIndex = 41;
			this.lblTeamUserRC.Text = "Team/User";
			this.lblTeamUserRC.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.Red;
			this.label17.Location = new System.Drawing.Point(297, 8);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(38, 16);
			this.label17.TabIndex = 40;
			this.label17.Text = "X";
			this.label17.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleCenter));
			// 
			// lblPlayerRC
			// 
			this.lblPlayerRC.BackColor = System.Drawing.Color.Transparent;
			this.lblPlayerRC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPlayerRC.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lblPlayerRC.Location = new System.Drawing.Point(33, 8);
			this.lblPlayerRC.Name = "lblPlayerRC";
			this.lblPlayerRC.Size = new System.Drawing.Size(131, 16);
			this.lblPlayerRC.TabIndex = 39;
			this.lblPlayerRC.Text = "Player";
			this.lblPlayerRC.TextAlign = ((System.Drawing.ContentAlignment)(System.Drawing.ContentAlignment.MiddleLeft));
			// 
			// gridRoster
			// 
			this.gridRoster.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right;
			this.gridRoster.AutoSizeMinHeight = 5;
			this.gridRoster.AutoSizeMinWidth = 5;
			this.gridRoster.AutoStretchColumnsToFitWidth = true;
			this.gridRoster.AutoStretchRowsToFitHeight = false;
			this.gridRoster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridRoster.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridRoster.CustomSort = false;
			this.gridRoster.GridToolTipActive = true;
			this.gridRoster.Location = new System.Drawing.Point(81, 72);
			this.gridRoster.Name = "gridRoster";
			this.gridRoster.SpecialKeys = ((GridSpecialKeys)((((((((((GridSpecialKeys.Ctrl_C | GridSpecialKeys.Ctrl_V) 
				| GridSpecialKeys.Ctrl_X) 
				| GridSpecialKeys.Delete) 
				| GridSpecialKeys.Arrows) 
				| GridSpecialKeys.Tab) 
				| GridSpecialKeys.PageDownUp) 
				| GridSpecialKeys.Enter) 
				| GridSpecialKeys.Escape) 
				| GridSpecialKeys.Control) 
				| GridSpecialKeys.Shift));
			this.gridRoster.Size = new System.Drawing.Size(688, 248);
			this.gridRoster.TabIndex = 63;
			this.gridRoster.DoubleClick += new System.EventHandler(this.gridRoster_DoubleClick);
			// 
			// frmStatsUser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(780, 516);
			this.Controls.Add(this.gridRoster);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmbUsers);
			this.Controls.Add(this.cmbStandings);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.cbClub);
			this.Controls.Add(this.cbCustom);
			this.Controls.Add(this.cbNational);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmStatsUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Manager Statistics";
			this.Load += new System.EventHandler(this.frmStatsUser_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rebuilds every table for the selected user and view, and is also called by the user
		/// combo, the checkboxes and btnReverse_Click. Every query carries the uID from GetUserID,
		/// so userDV and cmbUsers must already be filled.
		/// </summary>
		private void cmbStandings_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sSql2 = "";
			
			string csFilter = "";
			// Exactly one of National and Club is checked: keep non-custom teams whose IsCountry
			// equals that choice, plus custom teams when Custom is on. The bool concatenates as
			// True or False, so National alone gives "IsCountry = True AND IsCustom = FALSE".
			if(cbNational.Checked != cbClub.Checked)
			{
				if(cbCustom.Checked)
				{
					csFilter = " AND ((IsCountry = " + cbNational.Checked + " AND IsCustom = FALSE) OR IsCustom = TRUE) ";										
				}
				else
				{
					csFilter = " AND (IsCountry = " + cbNational.Checked + " AND IsCustom = FALSE) ";																								
				}
			}
			else if(cbCustom.Checked)
			{
				// National and Club agree here. With both off, only custom teams remain; with both
				// on and Custom on, no filter is added.
				if(!cbNational.Checked)
				{
					csFilter = " AND IsCustom = TRUE ";
				}
				// otherwise do nothing...they must have selected all three option boxes
			}
			else
			{
				// National and Club both on and Custom off leaves non-custom teams only;
				// cbTeamSelect never lets all three boxes stay off.
				csFilter = " AND IsCustom = FALSE ";
			}
			
			string sSqlYC = "";
			string sSqlRC = "";
			string sSqlG = "";
			string sSqlT = "";
			string lbl = "";
			// Heading for the player columns: "Hero" in the own-team view, "Enemy" in every other
			// view.
			string ulbl = "Enemy";
			// The selected user's uID, inserted into every query of every view.
			string sExclID = GetUserID();
			switch(cmbStandings.SelectedIndex)
			{
				
				// Own record: this user's Stats rows are joined on the team they managed (S.tID)
				// and grouped per team, and the goal and card lists count this user's own players.
				case 0:
					// League-table order: points (3 per win, 1 per draw) descending, then more
					// wins, more draws, fewer losses, more goals for, fewer goals against.
					// UpdateStandings ranks rows on the assumption of this order.
					sSql2 = "SELECT TeamName As plyr, COUNT(*) as GP, SUM(Win) As W, SUM(Loss) As L, " +
						 "SUM(Draw) As D, SUM(GoalsF) As GF, SUM(GoalsA) As GA, "+
						 "Sum(yCards) As YC, Sum(rCards) As RC " +
						"FROM (SELECT S.*, T.* FROM Stats S, Teams T WHERE compID" + m_compID + " AND S.tID=T.tID AND S.uID = "+sExclID+csFilter+
						" ) GROUP BY TeamName " +
						"ORDER BY Sum(Win) * 3 + Sum(Draw) DESC, Sum(Win) DESC, Sum(Draw) DESC, Sum(Loss), Sum(GoalsF) DESC, Sum(GoalsA)";

					// Goals per player and team for this user, joined to the number of games each
					// team played (GPs), which UpdateStandings uses as the divisor.
					sSqlG = "SELECT FIRSTNAME, LASTNAME, TEAMNAME as Plyr, Gs, GPs " +
						"FROM Players P, Teams T, (SELECT pID, tID, COUNT(*) as Gs FROM Goals WHERE compID" + m_compID + " AND uID = "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE uID = "+sExclID+" ) GROUP BY pID, tID) As Gls, "+
						"(SELECT tID, COUNT(*) as GPs FROM Stats WHERE compID" + m_compID + " AND uID = "+sExclID+" Group by tID ORDER BY COUNT(*) DESC) as GP "+
						"WHERE Gls.pID = P.pID AND Gls.tID = T.tID AND T.tID = GP.tID "+csFilter+"ORDER BY Gs DESC ";
					// Only the five most-booked players for yellows and three for reds; IsRedCard
					// separates the two counts.
					sSqlYC = "SElECT TOP 5 FIRSTNAME, LASTNAME, TeamName As plyr, YCs "+
						"FROM Players P, Teams T, "+
						"(SELECT pID, tID, Count(*) as YCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=false AND uID = "+sExclID+" GROUP BY pID, tID) as YCards "+
						"WHERE P.pID = YCards.pID AND T.tID = YCards.tID "+csFilter+"ORDER BY YCs DESC";
					sSqlRC = "SElECT TOP 3 FIRSTNAME, LASTNAME, TeamName As plyr, RCs "+
						"FROM Players P, Teams T, "+
						"(SELECT pID, tID, Count(*) as RCs FROM Bookings WHERE  compID" + m_compID + " AND IsRedCard=true AND uID = "+sExclID+" GROUP BY pID, tID) as RCards "+
						"WHERE P.pID = RCards.pID AND T.tID = RCards.tID "+csFilter+"ORDER BY RCs DESC";
					lbl = "Managed Team";
					ulbl = "Hero";
					break;
				// Opponents' record: the same totals joined on the opponent's team (S.otID). The
				// goal and card lists count other users' players in matches where this user was
				// the opposing manager (ouID).
				case 1:
					sSql2 = "SELECT TeamName As plyr, COUNT(*) as GP, SUM(Win) As W, SUM(Loss) As L, " +
						 "SUM(Draw) As D, SUM(GoalsF) As GF, SUM(GoalsA) As GA, "+
						 "Sum(yCards) As YC, Sum(rCards) As RC " +
						 "FROM (SELECT S.*, T.* FROM Stats S, Teams T WHERE compID" + m_compID + " AND S.otID=T.tID AND S.uID = "+sExclID+csFilter+
						" ) GROUP BY TeamName " +
						"ORDER BY Sum(Win) * 3 + Sum(Draw) DESC, Sum(Win) DESC, Sum(Draw) DESC, Sum(Loss), Sum(GoalsF) DESC, Sum(GoalsA)";
					
					sSqlG = "SELECT FIRSTNAME, LASTNAME, TEAMNAME as Plyr, Gs, GPs " +
						"FROM Players P, Teams T, (SELECT pID, tID, COUNT(*) as Gs FROM Goals WHERE compID" + m_compID + " AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, tID) As Gls, "+
						"(SELECT tID, COUNT(*) as GPs FROM Stats WHERE compID" + m_compID + " AND uID <> "+sExclID+" Group by tID ORDER BY COUNT(*) DESC) as GP "+
						"WHERE Gls.pID = P.pID AND Gls.tID = T.tID AND T.tID = GP.tID "+csFilter+"ORDER BY Gs DESC ";
					sSqlYC = "SELECT TOP 5 FIRSTNAME, LASTNAME, TEAMNAME as Plyr, YCs "+
						"FROM Players P, Teams T, "+
						"(SELECT pID, tID, COUNT(*) as YCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=false AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE ouID = "+sExclID+" ) GROUP BY pID, tID) As Y "+
						"WHERE Y.pID = P.pID AND Y.tID = T.tID  "+csFilter+"ORDER BY YCs DESC ";
					sSqlRC = "SELECT TOP 3 FIRSTNAME, LASTNAME, TEAMNAME as Plyr, RCs "+
						"FROM Players P, Teams T, "+
						"(SELECT pID, tID, COUNT(*) as RCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=true AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, tID) As R "+
						"WHERE R.pID = P.pID AND R.tID = T.tID  "+csFilter+"ORDER BY RCs DESC ";
					lbl = "Opponent Team";
					break;
				// Rows are grouped by the opposing manager's Login through S.ouID. In this view
				// the team filter appears only inside the goals query.
				case 2:
					sSql2 = "SELECT Login As plyr, COUNT(*) as GP, SUM(Win) As W, SUM(Loss) As L, " +
						 "SUM(Draw) As D, SUM(GoalsF) As GF, SUM(GoalsA) As GA, "+
						 "Sum(yCards) As YC, Sum(rCards) As RC " +
						 "FROM (SELECT S.*, U.* FROM Stats S, Users U WHERE compID" + m_compID + " AND S.ouID=U.uID AND S.uID = "+sExclID+
						" ) GROUP BY Login " +
						"ORDER BY Sum(Win) * 3 + Sum(Draw) DESC, Sum(Win) DESC, Sum(Draw) DESC, Sum(Loss), Sum(GoalsF) DESC, Sum(GoalsA)";

					sSqlG = "SELECT FIRSTNAME, LASTNAME, Login as Plyr, Gs, GPs " +
						"FROM Players P, Users U, (SELECT pID, uID, COUNT(*) as Gs FROM Goals, Teams T WHERE compID" + m_compID + " AND T.tID = Goals.tID "+csFilter+" AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID) As Gls, "+
						" (SELECT uID, COUNT(*) as GPs FROM Stats WHERE compID" + m_compID + " AND uID <> "+sExclID+" GROUP BY uID ) as GP "+
						"WHERE Gls.pID = P.pID AND Gls.uID = U.uID  AND U.uID = GP.uID "+"ORDER BY Gs DESC ";
					sSqlYC = "SELECT TOP 5 FIRSTNAME, LASTNAME, Login as Plyr, YCs "+
						"FROM Players P, Users U, (SELECT pID, uID, COUNT(*) as YCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=false AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID) As Y "+
						"WHERE Y.pID = P.pID AND Y.uID = U.uID  "+"ORDER BY YCs DESC ";
					sSqlRC = "SELECT TOP 3 FIRSTNAME, LASTNAME, Login as Plyr, RCs "+
						"FROM Players P, Users U, (SELECT pID, uID, COUNT(*) as RCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=true AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID) As R "+
						"WHERE R.pID = P.pID AND R.uID = U.uID  "+"ORDER BY RCs DESC ";
					lbl = "Opponent Manager";
					break;
				case 3:
					// Rows are keyed by "TeamName (Login)", built with the & string operator of
					// the database's SQL dialect. The double-click handlers cut this text at "("
					// to get the team name back.
					sSql2 = "SELECT TeamName & ' (' & Login & ')' As plyr, COUNT(*) as GP, SUM(Win) As W, SUM(Loss) As L, " +
						"SUM(Draw) As D, SUM(GoalsF) As GF, SUM(GoalsA) As GA, "+
						"Sum(yCards) As YC, Sum(rCards) As RC " +
						"FROM (SELECT S.*, Login, TeamName FROM Stats S, Users U, Teams T WHERE compID" + m_compID + " AND S.ouID=U.uID AND S.otID=T.tID AND S.uID = " + sExclID+csFilter+
						" ) GROUP BY TeamName & ' (' & Login & ')' " +
						"ORDER BY Sum(Win) * 3 + Sum(Draw) DESC, Sum(Win) DESC, Sum(Draw) DESC, Sum(Loss), Sum(GoalsF) DESC, Sum(GoalsA)";
						
					sSqlG = " SELECT FIRSTNAME, LASTNAME, TeamName & ' (' & Login & ')' as Plyr, Gs, GPs " +
							"FROM Players P, Users U, Teams T,"+
						"(SELECT pID, uID, tID, COUNT(*) as Gs FROM Goals WHERE compID" + m_compID + " AND uID <> "+sExclID+" AND mID IN"+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID, tID ) as Gls, "+
						"(SELECT uID, tID, COUNT(*) as GPs FROM Stats WHERE compID" + m_compID + " AND uID <> "+sExclID+" "+
						"Group by tID, uID ORDER BY COUNT(*) DESC ) as GP "+
						"WHERE P.pID = Gls.PID AND T.tID = Gls.tID AND U.uID = Gls.uID AND GP.tID = T.tID AND GP.uID = U.uID "+
						"ORDER BY Gs DESC";
						
					sSqlYC = "SELECT TOP 5 FIRSTNAME, LASTNAME, TeamName & ' (' & Login & ')' as Plyr, YCs "+
							"FROM Players P, Users U, Teams T, "+
						"(SELECT pID, uID, tID, COUNT(*) as YCs FROM Bookings WHERE  compID" + m_compID + " AND IsRedCard=false AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID, tID) As Y "+
						"WHERE Y.pID = P.pID AND Y.uID = U.uID AND Y.tID = T.tID  "+csFilter+"ORDER BY YCs DESC ";
					sSqlRC = "SELECT TOP 3 FIRSTNAME, LASTNAME, TeamName & ' (' & Login & ')' as Plyr, RCs "+
							"FROM Players P, Users U, Teams T, "+
						"(SELECT pID, uID, tID, COUNT(*) as RCs FROM Bookings WHERE compID" + m_compID + " AND IsRedCard=true AND uID <> "+sExclID+" AND mID IN "+
						" (SELECT mID FROM Stats WHERE compID" + m_compID + " AND ouID = "+sExclID+" ) GROUP BY pID, uID, tID) As R "+
						"WHERE R.pID = P.pID AND R.uID = U.uID AND R.tID = T.tID  "+csFilter+"ORDER BY RCs DESC ";
					lbl = "Opponent (Manager)";
					break;
			}
			// With no view selected (index -1) no case runs, and all four strings and both labels
			// stay empty.
			UpdateStandings(sSql2, sSqlG, sSqlYC, sSqlRC, lbl, ulbl);
		}
		
		/// <summary>
		/// Clears and refills the grid and the three leader groups from the four queries, in that
		/// order; plbl becomes the heading of each player column.
		/// </summary>
		private void UpdateStandings(string tSql, string gSql, string ycSql, string rcSql, string lbl, string plbl)
		{
			// Clears list boxes on the form itself and one level down inside group boxes, which
			// also removes the designer's sample items before any data goes in.
			foreach(object oControl in this.Controls)
			{
				if(oControl is System.Windows.Forms.ListBox)
				{
					((System.Windows.Forms.ListBox)oControl).Items.Clear();
				}
				else if(oControl is System.Windows.Forms.GroupBox)
				{
					foreach(object oControl2 in ((System.Windows.Forms.GroupBox)oControl).Controls)
					{
						if(oControl2 is RankListBox)
						{
							((RankListBox)oControl2).Items.Clear();
						}
						else if(oControl2 is System.Windows.Forms.ListBox)
						{
							((System.Windows.Forms.ListBox)oControl2).Items.Clear();
						}
					}
				}
			}
            // Removes every row, header included, so the header row is rebuilt on each call.
            if(gridRoster.Rows.Count > 0)
            {
                gridRoster.Rows.RemoveRange(0, gridRoster.Rows.Count);
            }

            gridRoster.Selection.SelectionMode = GridSelectionMode.Row;
            // Twelve columns: rank, name, GP, W, D, L, GF, GA, points, YC, RC and win share, with
            // column 0 and row 0 fixed.
            gridRoster.ColumnsCount = 12;
            gridRoster.FixedColumns = 1;
            gridRoster.FixedRows = 1;
            gridRoster.Rows.Insert(0);
            gridRoster[0, 0] = new SourceGrid2.Cells.Real.ColumnHeader("Rank");
            gridRoster[0, 1] = new SourceGrid2.Cells.Real.ColumnHeader("Team");
            gridRoster[0, 2] = new SourceGrid2.Cells.Real.ColumnHeader("GP");
            gridRoster[0, 3] = new SourceGrid2.Cells.Real.ColumnHeader("W");
            gridRoster[0, 4] = new SourceGrid2.Cells.Real.ColumnHeader("D");
            gridRoster[0, 5] = new SourceGrid2.Cells.Real.ColumnHeader("L");
            gridRoster[0, 6] = new SourceGrid2.Cells.Real.ColumnHeader("GF");
            gridRoster[0, 7] = new SourceGrid2.Cells.Real.ColumnHeader("GA");
            gridRoster[0, 8] = new SourceGrid2.Cells.Real.ColumnHeader("PTS");
            gridRoster[0, 9] = new SourceGrid2.Cells.Real.ColumnHeader("YC");
            gridRoster[0, 10] = new SourceGrid2.Cells.Real.ColumnHeader("RC");
            gridRoster[0, 11] = new SourceGrid2.Cells.Real.ColumnHeader("%");
            lblPlayerG.Text = plbl;
            lblPlayerYC.Text = plbl;
            lblPlayerRC.Text = plbl;
            int rank = 0;
            int prevPoints = 0;
            
			// Column positions of the standings query: 0 name, 1 GP, 2 W, 3 L, 4 D, 5 GF, 6 GA, 7
			// YC, 8 RC. The loop reads cells by these positions.
			DataView standings = Constants.PESTDB.GetSQLView(tSql);
		    // One black-and-orange model is shared by every data cell except the rank cell, which
		    // keeps the grid's default look.
		    SourceGrid2.VisualModels.Common commonModel = new SourceGrid2.VisualModels.Common();
            commonModel.BackColor = Color.Black;
            commonModel.ForeColor = Color.Orange;
			for(int tIndex = 0; tIndex < standings.Count; tIndex++)
			{
                // Points are recomputed here as 3·W + D, matching the SQL sort key; 4 wins and 2
                // draws give 14.
                int iPoints = (System.Convert.ToInt32(standings[tIndex]["W"])*3)+System.Convert.ToInt32(standings[tIndex]["D"]);
				// Win share is W divided by GP, rounded to three places: 7 wins in 10 games gives
				// 0.7. GP comes from COUNT(*) over grouped rows, so it is at least 1.
				double PCT = Math.Round((System.Convert.ToDouble(standings[tIndex][2])/System.Convert.ToDouble(standings[tIndex][1])),3);
				string sPct = Constants.PercenttoString(PCT);
            // Rows arrive sorted by points, then wins, draws and losses, and the rank changes only
            // when the points change, so equal points share a rank and the next different total
            // takes its row position: 10, 10, 7 points rank 1, 1, 3. The first row is ranked 1
            // even with no points.
            if(iPoints != prevPoints || tIndex == 0)
            {
                rank = tIndex+1;
                prevPoints = iPoints;
            }
				// Data row tIndex goes into grid row tIndex+1, below the header.
				gridRoster.Rows.Insert(tIndex+1);
				gridRoster[tIndex+1, 0] = new SourceGrid2.Cells.Real.Cell(rank);
                gridRoster[tIndex+1, 1] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][0], null, commonModel);
                gridRoster[tIndex+1, 2] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][1], null, commonModel);
                gridRoster[tIndex+1, 3] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][2], null, commonModel);
                // The queries give L before D, while the header has D before L.
                gridRoster[tIndex+1, 4] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][4], null, commonModel);
                gridRoster[tIndex+1, 5] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][3], null, commonModel);
                gridRoster[tIndex+1, 6] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][5], null, commonModel);
                gridRoster[tIndex+1, 7] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][6], null, commonModel);
                gridRoster[tIndex+1, 8] = new SourceGrid2.Cells.Real.Cell(iPoints, null, commonModel);
                gridRoster[tIndex+1, 9] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][7], null, commonModel);
                gridRoster[tIndex+1, 10] = new SourceGrid2.Cells.Real.Cell(standings[tIndex][8], null, commonModel);
                gridRoster[tIndex+1, 11] = new SourceGrid2.Cells.Real.Cell(sPct, null, commonModel);
			 }
			gridRoster.AutoSize();
			
            // Goal rows arrive sorted by Gs descending. A count not yet present in lstGoals starts
            // a new rank equal to its row position, so counts 5, 5, 3 rank 1, 1, 3. This list has
            // no row limit.
            rank = 0;
			standings = Constants.PESTDB.GetSQLView(gSql);
			for(int i = 0; i < standings.Count; i++)
			{
				string csPlayer = standings[i]["LASTNAME"].ToString();
				// Names are shown as first initial plus last name; a blank first name leaves the
				// last name on its own.
				string csPFirst = standings[i]["FIRSTNAME"].ToString().Trim();
				if(!csPFirst.Equals(""))
					csPlayer = csPFirst[0] + ". " + csPlayer;
				
				// The leading space is part of the stored text, and the Contains check compares
				// against items stored in this same form.
				string goals = " " + standings[i]["Gs"].ToString();
                if(!lstGoals.Items.Contains(goals))
                {
                    rank = lstGoals.Items.Count + 1;
                }
                lstRankG.Items.Add(" " + Convert.ToString(rank));
				lstPlayerG.Items.Add(csPlayer);
				lstTeamUserG.Items.Add(standings[i]["plyr"]);
				lstGoals.Items.Add(goals);
				// Goals per game for the player's team: Gs divided by that team's GPs, so 6 goals
				// over 4 games gives 1.5. Constants.PercenttoString formats the result.
				double dGPct = Math.Round((System.Convert.ToDouble(standings[i]["Gs"])/System.Convert.ToDouble(standings[i]["GPs"])),3);
				string sPct = Constants.PercenttoString(dGPct);
				lstGPct.Items.Add(" " + sPct);
			}
			 
            rank = 0;
			standings = Constants.PESTDB.GetSQLView(ycSql);
			// At most five rows, matching TOP 5 in the query; ties share a rank in the same way as
			// for goals.
			for(int i = 0; i < standings.Count && i < 5; i++)
			{
				string csPlayer = standings[i]["LASTNAME"].ToString();
				string csPFirst = standings[i]["FIRSTNAME"].ToString().Trim();
                if(!csPFirst.Equals(""))
                    csPlayer = csPFirst[0] + ". " + csPlayer;

				string yellows = " " + standings[i]["YCs"].ToString();
                if(!lstYellows.Items.Contains(yellows))
                {
                    rank = lstYellows.Items.Count + 1;
                }
                lstRankYC.Items.Add(" " + Convert.ToString(rank));
				lstPlayerYC.Items.Add(csPlayer);
				lstTeamUserYC.Items.Add(standings[i]["plyr"]);
				lstYellows.Items.Add(yellows);
			}
			
            rank = 0;
			standings = Constants.PESTDB.GetSQLView(rcSql);
			// At most three rows, matching TOP 3; ties are ranked as above.
			for(int i = 0; i < standings.Count && i < 3; i++)
			{
				string csPlayer = standings[i]["LASTNAME"].ToString();
				string csPFirst = standings[i]["FIRSTNAME"].ToString().Trim();
				if(!csPFirst.Equals(""))
					csPlayer = csPFirst[0] + ". " + csPlayer;

				string reds = " " + standings[i]["RCs"].ToString();
                if(!lstReds.Items.Contains(reds))
                {
                    rank = lstReds.Items.Count + 1;
                }
                lstRankRC.Items.Add(" " + Convert.ToString(rank));
				lstPlayerRC.Items.Add(csPlayer);
				lstTeamUserRC.Items.Add(standings[i]["plyr"]);
				lstReds.Items.Add(reds);
			}
		// The form is minimized and then restored, so it ends in normal state after each refill.
		this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
		this.WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		/// <summary>
		/// Copies the selected row of whichever yellow-card list raised the event to all four
		/// yellow-card columns, so the same row is highlighted across them.
		/// </summary>
		private void lstYellows_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = ((System.Windows.Forms.ListBox)sender).SelectedIndex;
			lstYellows.SelectedIndex = index;
			lstTeamUserYC.SelectedIndex = index;
			lstPlayerYC.SelectedIndex = index;
			lstRankYC.SelectedIndex = index;
		}

		/// <summary>
		/// Does the same for the four red-card columns.
		/// </summary>
		private void lstReds_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int index = ((System.Windows.Forms.ListBox)sender).SelectedIndex;
			lstReds.SelectedIndex = index;
			lstTeamUserRC.SelectedIndex = index;
			lstPlayerRC.SelectedIndex = index;
			lstRankRC.SelectedIndex = index;
		}

		private void frmStatsUser_Load(object sender, System.EventArgs e)
		{
			// Users are sorted by Login before filling the combo, so combo index and userDV row
			// stay aligned.
			userDV = Constants.PESTDB.GetView(Constants.tblUsers); 
			userDV.Sort = "Login";
			for(int i = 0; i < userDV.Count; i++)
			{
				cmbUsers.Items.Add(userDV[i]["Login"]);
			}
			// Setting the user first runs a rebuild with no view selected; setting the view to 0
			// then runs it again with the managed-team queries. Index 0 needs at least one user
			// row, because an empty combo throws ArgumentOutOfRangeException.
			cmbUsers.SelectedIndex = 0;
			cmbStandings.SelectedIndex = 0;
		}

		private void cmbUsers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Puts the chosen login in the title label, then rebuilds every table for that user.
			lblUser.Text = cmbUsers.SelectedItem.ToString();
			cmbStandings_SelectedIndexChanged(sender, e);
		}

		private string GetUserID()
		{
			// Reads uID from the userDV row at the combo's index, which holds only while both
			// follow the same Login order.
			return userDV[cmbUsers.SelectedIndex]["uID"].ToString();
		}

		private void btnReverse_Click(object sender, System.EventArgs e)
		{
			bReverse = !bReverse;
			cmbStandings_SelectedIndexChanged(sender, e);			
		}

		private void cbTeamSelect(object sender, System.EventArgs e)
		{
			// Unchecking the last box rechecks all three. Each assignment raises CheckedChanged
			// and re-enters this handler, so the tables are rebuilt several times.
			if(!cbNational.Checked && !cbClub.Checked && !cbCustom.Checked)
			{
				cbNational.Checked = true;
				cbClub.Checked = true;
				cbCustom.Checked = true;
			}
			cmbStandings_SelectedIndexChanged(sender, e);	
		}

        private void lstTeamUser_DoubleClick(object sender, System.EventArgs e)
		{
            object selected = ((System.Windows.Forms.ListBox)sender).SelectedItem;
            if(selected == null)
            {
                return;
            }
            string teamName = selected.ToString();
            // Cuts a "Team (Login)" entry before the space ahead of "(": in "Team A (bob)", "(" is
            // at 7 and Substring(0, 6) gives "Team A". A "(" at position 0 leaves the text whole.
            int aIndex = teamName.IndexOf("(");
            if(aIndex > 0)
            {
                teamName = teamName.Substring(0, aIndex-1).Trim();
            }
            // m_compID holds the comparison (">=0", "=5"); team statistics take the id ("0", "5").
            Constants.OpenTeamStats(teamName, m_compID.TrimStart('>', '='));
		} 

        private void gridRoster_DoubleClick(object sender, System.EventArgs e)
		{
            // View 2 lists manager logins rather than team names, so double-clicks there do
            // nothing.
            if(cmbStandings.SelectedIndex != 2)
            {
                if(gridRoster.Selection.Count > 0)
                {
                    int rowNum = gridRoster.Selection.SelectedRows[0].Index;
                    // Row 0 is the header and never opens a team.
                    if(rowNum > 0)
                    {
                        string teamName = gridRoster[rowNum, 1].DisplayText;
                        int aIndex = teamName.IndexOf("(");
                        if(aIndex > 0)
                        {
                            // Cuts at "(" and trims the space, so "Team A (bob)" becomes "Team A".
                            teamName = teamName.Substring(0, aIndex).Trim();
                        }
						// Team statistics open with the fixed id "0", not this form's competition
						// id.
						frmStatsTeam teamForm = new frmStatsTeam(teamName, "0");
                        teamForm.Show();
                    }
                }
            }
		} // gridRoster_DoubleClick

    }
}
