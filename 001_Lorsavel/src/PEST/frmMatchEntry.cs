/*
 * Collects one match in memory and writes it to the database on Save. Load fills the fixed choice
 * boxes and the team and manager boxes, keeping teamIDs and userIDs in box order. Picking either
 * team rebuilds the keeper, scorer and booking boxes and clears any goals and cards. Goals and
 * cards are kept in lists of int arrays whose indexes match lstGoals and lstCards. Save checks the
 * choices, totals the score and cards per side from those lists, then writes every row under the
 * next mID and sets DialogResult to OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// Enters one match of a competition: date, teams, managers, stage, keepers, scorers and
	/// bookings. Save writes two Stats rows with one new mID, home first, then a Goals row a goal
	/// and a Bookings row a card.
	/// </summary>
	public class frmMatchEntry : System.Windows.Forms.Form
	{
		/// <summary>
		/// Save parses this; text that is not a number leaves compID at 0.
		/// </summary>
		private string m_sCompID;
		/// <summary>
		/// Both team boxes get the same items in the same order, so this one list gives the id for
		/// either box's index.
		/// </summary>
		private ArrayList teamIDs = new ArrayList();
		private ArrayList userIDs = new ArrayList();
		// The players of the two chosen teams as listed in the scorer and booking boxes, and each
		// team's players as listed in its keeper box.
		private ArrayList playerIDs = new ArrayList();
		/// <summary>
		/// The side of each playerIDs entry, 0 home or 1 away, at the same index as the scorer and
		/// booking boxes' items.
		/// </summary>
		private ArrayList playerSides = new ArrayList();
		/// <summary>
		/// Indexed by side; each list matches its keeper box, so the selected keeper index gives
		/// that keeper's pID.
		/// </summary>
		private ArrayList[] keeperIDs = { new ArrayList(), new ArrayList() };
		// One entry a goal: pID, the side it counts for (0 home, 1 away) and its goal type.
		private ArrayList goals = new ArrayList();
		// One entry a card: pID, the player's side and whether it is red.
		private ArrayList cards = new ArrayList();

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbStage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cmbHome;
		private System.Windows.Forms.ComboBox cmbAway;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbHomeUser;
		private System.Windows.Forms.ComboBox cmbAwayUser;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbHomeKeeper;
		private System.Windows.Forms.ComboBox cmbAwayKeeper;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cmbScorer;
		private System.Windows.Forms.ComboBox cmbGoalType;
		private System.Windows.Forms.Button btnAddGoal;
		private System.Windows.Forms.Button btnRemoveGoal;
		private System.Windows.Forms.ListBox lstGoals;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cmbBooked;
		private System.Windows.Forms.ComboBox cmbCard;
		private System.Windows.Forms.Button btnAddCard;
		private System.Windows.Forms.Button btnRemoveCard;
		private System.Windows.Forms.ListBox lstCards;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbShootout;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		public frmMatchEntry(string compID)
		{
			InitializeComponent();
			m_sCompID = compID;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbStage = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbHome = new System.Windows.Forms.ComboBox();
			this.cmbAway = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbHomeUser = new System.Windows.Forms.ComboBox();
			this.cmbAwayUser = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbHomeKeeper = new System.Windows.Forms.ComboBox();
			this.cmbAwayKeeper = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbScorer = new System.Windows.Forms.ComboBox();
			this.cmbGoalType = new System.Windows.Forms.ComboBox();
			this.btnAddGoal = new System.Windows.Forms.Button();
			this.btnRemoveGoal = new System.Windows.Forms.Button();
			this.lstGoals = new System.Windows.Forms.ListBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cmbBooked = new System.Windows.Forms.ComboBox();
			this.cmbCard = new System.Windows.Forms.ComboBox();
			this.btnAddCard = new System.Windows.Forms.Button();
			this.btnRemoveCard = new System.Windows.Forms.Button();
			this.lstCards = new System.Windows.Forms.ListBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbShootout = new System.Windows.Forms.ComboBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Text = "Date:";
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 18);
			// 
			// dtpDate
			// 
			this.dtpDate.Location = new System.Drawing.Point(100, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(160, 20);
			// 
			// label2
			// 
			this.label2.Text = "Stage:";
			this.label2.Location = new System.Drawing.Point(272, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 18);
			// 
			// cmbStage
			// 
			this.cmbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStage.Location = new System.Drawing.Point(340, 12);
			this.cmbStage.Name = "cmbStage";
			this.cmbStage.Size = new System.Drawing.Size(80, 21);
			// 
			// label3
			// 
			this.label3.Text = "Home";
			this.label3.Location = new System.Drawing.Point(100, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 18);
			// 
			// label4
			// 
			this.label4.Text = "Away";
			this.label4.Location = new System.Drawing.Point(340, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 18);
			// 
			// label5
			// 
			this.label5.Text = "Team:";
			this.label5.Location = new System.Drawing.Point(12, 66);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 18);
			// 
			// cmbHome
			// 
			this.cmbHome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHome.SelectedIndexChanged += new System.EventHandler(this.cmbTeam_SelectedIndexChanged);
			this.cmbHome.Location = new System.Drawing.Point(100, 64);
			this.cmbHome.Name = "cmbHome";
			this.cmbHome.Size = new System.Drawing.Size(200, 21);
			// 
			// cmbAway
			// 
			this.cmbAway.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAway.SelectedIndexChanged += new System.EventHandler(this.cmbTeam_SelectedIndexChanged);
			this.cmbAway.Location = new System.Drawing.Point(340, 64);
			this.cmbAway.Name = "cmbAway";
			this.cmbAway.Size = new System.Drawing.Size(200, 21);
			// 
			// label6
			// 
			this.label6.Text = "Manager:";
			this.label6.Location = new System.Drawing.Point(12, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 18);
			// 
			// cmbHomeUser
			// 
			this.cmbHomeUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHomeUser.Location = new System.Drawing.Point(100, 94);
			this.cmbHomeUser.Name = "cmbHomeUser";
			this.cmbHomeUser.Size = new System.Drawing.Size(200, 21);
			// 
			// cmbAwayUser
			// 
			this.cmbAwayUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAwayUser.Location = new System.Drawing.Point(340, 94);
			this.cmbAwayUser.Name = "cmbAwayUser";
			this.cmbAwayUser.Size = new System.Drawing.Size(200, 21);
			// 
			// label7
			// 
			this.label7.Text = "Keeper:";
			this.label7.Location = new System.Drawing.Point(12, 126);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 18);
			// 
			// cmbHomeKeeper
			// 
			this.cmbHomeKeeper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHomeKeeper.Location = new System.Drawing.Point(100, 124);
			this.cmbHomeKeeper.Name = "cmbHomeKeeper";
			this.cmbHomeKeeper.Size = new System.Drawing.Size(200, 21);
			// 
			// cmbAwayKeeper
			// 
			this.cmbAwayKeeper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAwayKeeper.Location = new System.Drawing.Point(340, 124);
			this.cmbAwayKeeper.Name = "cmbAwayKeeper";
			this.cmbAwayKeeper.Size = new System.Drawing.Size(200, 21);
			// 
			// label8
			// 
			this.label8.Text = "Goal:";
			this.label8.Location = new System.Drawing.Point(12, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(80, 18);
			// 
			// cmbScorer
			// 
			this.cmbScorer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbScorer.Location = new System.Drawing.Point(100, 158);
			this.cmbScorer.Name = "cmbScorer";
			this.cmbScorer.Size = new System.Drawing.Size(200, 21);
			// 
			// cmbGoalType
			// 
			this.cmbGoalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGoalType.Location = new System.Drawing.Point(308, 158);
			this.cmbGoalType.Name = "cmbGoalType";
			this.cmbGoalType.Size = new System.Drawing.Size(80, 21);
			// 
			// btnAddGoal
			// 
			this.btnAddGoal.BackColor = System.Drawing.Color.Ivory;
			this.btnAddGoal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddGoal.ForeColor = System.Drawing.Color.Navy;
			this.btnAddGoal.Text = "Add";
			this.btnAddGoal.Click += new System.EventHandler(this.btnAddGoal_Click);
			this.btnAddGoal.Location = new System.Drawing.Point(396, 156);
			this.btnAddGoal.Name = "btnAddGoal";
			this.btnAddGoal.Size = new System.Drawing.Size(70, 26);
			// 
			// btnRemoveGoal
			// 
			this.btnRemoveGoal.BackColor = System.Drawing.Color.Ivory;
			this.btnRemoveGoal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveGoal.ForeColor = System.Drawing.Color.Navy;
			this.btnRemoveGoal.Text = "Remove";
			this.btnRemoveGoal.Click += new System.EventHandler(this.btnRemoveGoal_Click);
			this.btnRemoveGoal.Location = new System.Drawing.Point(472, 156);
			this.btnRemoveGoal.Name = "btnRemoveGoal";
			this.btnRemoveGoal.Size = new System.Drawing.Size(70, 26);
			// 
			// lstGoals
			// 
			this.lstGoals.BackColor = System.Drawing.Color.Black;
			this.lstGoals.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstGoals.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstGoals.ItemHeight = 14;
			this.lstGoals.Location = new System.Drawing.Point(100, 188);
			this.lstGoals.Name = "lstGoals";
			this.lstGoals.Size = new System.Drawing.Size(442, 86);
			// 
			// label9
			// 
			this.label9.Text = "Booking:";
			this.label9.Location = new System.Drawing.Point(12, 290);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 18);
			// 
			// cmbBooked
			// 
			this.cmbBooked.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBooked.Location = new System.Drawing.Point(100, 288);
			this.cmbBooked.Name = "cmbBooked";
			this.cmbBooked.Size = new System.Drawing.Size(200, 21);
			// 
			// cmbCard
			// 
			this.cmbCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCard.Location = new System.Drawing.Point(308, 288);
			this.cmbCard.Name = "cmbCard";
			this.cmbCard.Size = new System.Drawing.Size(80, 21);
			// 
			// btnAddCard
			// 
			this.btnAddCard.BackColor = System.Drawing.Color.Ivory;
			this.btnAddCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddCard.ForeColor = System.Drawing.Color.Navy;
			this.btnAddCard.Text = "Add";
			this.btnAddCard.Click += new System.EventHandler(this.btnAddCard_Click);
			this.btnAddCard.Location = new System.Drawing.Point(396, 286);
			this.btnAddCard.Name = "btnAddCard";
			this.btnAddCard.Size = new System.Drawing.Size(70, 26);
			// 
			// btnRemoveCard
			// 
			this.btnRemoveCard.BackColor = System.Drawing.Color.Ivory;
			this.btnRemoveCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRemoveCard.ForeColor = System.Drawing.Color.Navy;
			this.btnRemoveCard.Text = "Remove";
			this.btnRemoveCard.Click += new System.EventHandler(this.btnRemoveCard_Click);
			this.btnRemoveCard.Location = new System.Drawing.Point(472, 286);
			this.btnRemoveCard.Name = "btnRemoveCard";
			this.btnRemoveCard.Size = new System.Drawing.Size(70, 26);
			// 
			// lstCards
			// 
			this.lstCards.BackColor = System.Drawing.Color.Black;
			this.lstCards.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstCards.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstCards.ItemHeight = 14;
			this.lstCards.Location = new System.Drawing.Point(100, 318);
			this.lstCards.Name = "lstCards";
			this.lstCards.Size = new System.Drawing.Size(442, 86);
			// 
			// label10
			// 
			this.label10.Text = "Shoot-out winner:";
			this.label10.Location = new System.Drawing.Point(12, 418);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(170, 18);
			// 
			// cmbShootout
			// 
			this.cmbShootout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbShootout.Location = new System.Drawing.Point(190, 416);
			this.cmbShootout.Name = "cmbShootout";
			this.cmbShootout.Size = new System.Drawing.Size(110, 21);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Ivory;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = System.Drawing.Color.Navy;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSave.Location = new System.Drawing.Point(340, 414);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Ivory;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ForeColor = System.Drawing.Color.Navy;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.Location = new System.Drawing.Point(446, 414);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 26);
			// 
			// frmMatchEntry
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(556, 454);
			this.ForeColor = System.Drawing.Color.Ivory;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbStage);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cmbHome);
			this.Controls.Add(this.cmbAway);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cmbHomeUser);
			this.Controls.Add(this.cmbAwayUser);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cmbHomeKeeper);
			this.Controls.Add(this.cmbAwayKeeper);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cmbScorer);
			this.Controls.Add(this.cmbGoalType);
			this.Controls.Add(this.btnAddGoal);
			this.Controls.Add(this.btnRemoveGoal);
			this.Controls.Add(this.lstGoals);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cmbBooked);
			this.Controls.Add(this.cmbCard);
			this.Controls.Add(this.btnAddCard);
			this.Controls.Add(this.btnRemoveCard);
			this.Controls.Add(this.lstCards);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cmbShootout);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmMatchEntry";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Match Entry";
			this.Load += new System.EventHandler(this.frmMatchEntry_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmMatchEntry_Load(object sender, System.EventArgs e)
		{
			// Save stores SelectedIndex + 1 as the stage and compares it with StageTypes.PK, so
			// this relies on StageTypes values running from 1 without gaps; GetNames lists the
			// names in value order.
			cmbStage.Items.AddRange(Enum.GetNames(typeof(Constants.StageTypes)));
			cmbStage.SelectedIndex = 0;
			cmbGoalType.Items.Add("Goal");
			cmbGoalType.Items.AddRange(Enum.GetNames(typeof(Constants.GoalTypes)));
			cmbGoalType.SelectedIndex = 0;
			cmbCard.Items.AddRange(new object[] { "Yellow", "Red" });
			cmbCard.SelectedIndex = 0;
			// Index 0 is home and 1 away, the same numbering as the sides, so Save uses this index
			// directly as the winning side.
			cmbShootout.Items.AddRange(new object[] { "Home", "Away" });
			cmbShootout.SelectedIndex = 0;

			DataView dv = Constants.PESTDB.GetView(Constants.tblTeams);
			dv.Sort = "TeamName";
			for (int i = 0; i < dv.Count; i++)
			{
				cmbHome.Items.Add(dv[i]["TeamName"].ToString());
				cmbAway.Items.Add(dv[i]["TeamName"].ToString());
				teamIDs.Add(Convert.ToInt32(dv[i]["tID"]));
			}
			dv = Constants.PESTDB.GetView(Constants.tblUsers);
			dv.Sort = "Login";
			for (int i = 0; i < dv.Count; i++)
			{
				cmbHomeUser.Items.Add(dv[i]["Login"].ToString());
				cmbAwayUser.Items.Add(dv[i]["Login"].ToString());
				userIDs.Add(Convert.ToInt32(dv[i]["uID"]));
			}
		}

		/// <summary>
		/// A team changed: its keepers and the scorer and booking boxes list the two teams' players,
		/// and goals and cards entered for the earlier teams are dropped.
		/// </summary>
		private void cmbTeam_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// One handler serves both team boxes, so changing either rebuilds both sides.
			ComboBox[] teams = { cmbHome, cmbAway };
			ComboBox[] keepers = { cmbHomeKeeper, cmbAwayKeeper };
			playerIDs.Clear();
			playerSides.Clear();
			cmbScorer.Items.Clear();
			cmbBooked.Items.Clear();
			// Goals and cards hold the pIDs and sides of the teams chosen before, so they are
			// cleared along with the player lists.
			goals.Clear();
			lstGoals.Items.Clear();
			cards.Clear();
			lstCards.Items.Clear();
			DataView dv = Constants.PESTDB.GetView(Constants.tblPlayers);
			dv.Sort = "LastName, FirstName";
			for (int side = 0; side < 2; side++)
			{
				keepers[side].Items.Clear();
				keeperIDs[side].Clear();
				if (teams[side].SelectedIndex < 0)
					continue;
				// A player belongs to a team through Nation, the column the player editor writes.
				dv.RowFilter = "Nation = " + teamIDs[teams[side].SelectedIndex];
				for (int i = 0; i < dv.Count; i++)
				{
					// Trimming after joining drops the leading space when FirstName is empty: "" +
					// " " + "Smith" gives "Smith".
					string name = (dv[i]["FirstName"].ToString().Trim() + " " + dv[i]["LastName"]).Trim();
					keepers[side].Items.Add(name);
					keeperIDs[side].Add(Convert.ToInt32(dv[i]["pID"]));
					cmbScorer.Items.Add(name + " (" + teams[side].Text + ")");
					cmbBooked.Items.Add(name + " (" + teams[side].Text + ")");
					playerIDs.Add(Convert.ToInt32(dv[i]["pID"]));
					playerSides.Add(side);
				}
				// The first player is preselected as keeper; a team with no players leaves the box
				// empty, and Save then refuses the match.
				if (keepers[side].Items.Count > 0)
					keepers[side].SelectedIndex = 0;
			}
		}

		private void btnAddGoal_Click(object sender, System.EventArgs e)
		{
			if (cmbScorer.SelectedIndex < 0)
				return;
			int side = (int)playerSides[cmbScorer.SelectedIndex];
			// An own goal counts for the other side. The goal type index is its GoalTypes value,
			// 0 being a plain goal.
			if (cmbGoalType.SelectedIndex == (int)Constants.GoalTypes.OG)
				side = 1 - side;
			// The array is { pID, side, goal type }, with side already flipped for an own goal;
			// Save adds it to that side's score and writes that side's team and manager on its
			// Goals row.
			goals.Add(new int[] { (int)playerIDs[cmbScorer.SelectedIndex], side, cmbGoalType.SelectedIndex });
			lstGoals.Items.Add((side == 0 ? "Home: " : "Away: ") + cmbScorer.Text + (cmbGoalType.SelectedIndex > 0 ? " " + cmbGoalType.Text : ""));
		}

		private void btnRemoveGoal_Click(object sender, System.EventArgs e)
		{
			if (lstGoals.SelectedIndex < 0)
				return;
			// The entry is removed before the list item, while SelectedIndex still points at it;
			// removing the item first would change the index.
			goals.RemoveAt(lstGoals.SelectedIndex);
			lstGoals.Items.RemoveAt(lstGoals.SelectedIndex);
		}

		private void btnAddCard_Click(object sender, System.EventArgs e)
		{
			if (cmbBooked.SelectedIndex < 0)
				return;
			int side = (int)playerSides[cmbBooked.SelectedIndex];
			// The card counts for the booked player's own side, and index 1 of cmbCard marks it
			// red.
			cards.Add(new int[] { (int)playerIDs[cmbBooked.SelectedIndex], side, cmbCard.SelectedIndex });
			lstCards.Items.Add(cmbCard.Text + ": " + cmbBooked.Text);
		}

		private void btnRemoveCard_Click(object sender, System.EventArgs e)
		{
			if (lstCards.SelectedIndex < 0)
				return;
			cards.RemoveAt(lstCards.SelectedIndex);
			lstCards.Items.RemoveAt(lstCards.SelectedIndex);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Refuses a match without two different teams, both managers or both keepers; otherwise writes
		/// it and closes.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (cmbHome.SelectedIndex < 0 || cmbAway.SelectedIndex < 0 || cmbHome.SelectedIndex == cmbAway.SelectedIndex)
			{
				Constants.DisplayErrorMessage("A match needs two different teams.");
				return;
			}
			if (cmbHomeUser.SelectedIndex < 0 || cmbAwayUser.SelectedIndex < 0)
			{
				Constants.DisplayErrorMessage("A match needs both managers.");
				return;
			}
			if (cmbHomeKeeper.SelectedIndex < 0 || cmbAwayKeeper.SelectedIndex < 0)
			{
				Constants.DisplayErrorMessage("A match needs both keepers.");
				return;
			}

			int[] team = { (int)teamIDs[cmbHome.SelectedIndex], (int)teamIDs[cmbAway.SelectedIndex] };
			int[] user = { (int)userIDs[cmbHomeUser.SelectedIndex], (int)userIDs[cmbAwayUser.SelectedIndex] };
			object[] keeper = { keeperIDs[0][cmbHomeKeeper.SelectedIndex], keeperIDs[1][cmbAwayKeeper.SelectedIndex] };
			int[] score = new int[2], yellow = new int[2], red = new int[2];
			// Each goal adds one to its stored side: two home goals and one own goal by a home
			// player give score {2, 1}.
			foreach (int[] goal in goals)
				score[goal[1]]++;
			foreach (int[] card in cards)
			{
				if (card[2] == 1)
					red[card[1]]++;
				else
					yellow[card[1]]++;
			}
			int stage = cmbStage.SelectedIndex + 1;
			// The side that wins gets the W; level after a shoot-out, the shoot-out winner does.
			int winner = score[0] > score[1] ? 0 : (score[1] > score[0] ? 1 : -1);
			// With 1-1 at the PK stage and Away chosen, winner becomes 1, so the away row gets
			// Win, the home row Loss and neither a Draw; at other stages a level score leaves -1,
			// a draw for both rows.
			if (winner < 0 && stage == (int)Constants.StageTypes.PK)
				winner = cmbShootout.SelectedIndex;

			int compID;
			int.TryParse(m_sCompID, out compID);
			// The new match id is one past the largest in Stats, or 1 when Stats is empty and MAX
			// gives null; both Stats rows and every Goals and Bookings row share it.
			object maxID = Constants.PESTDB.GetSQLView("SELECT MAX(mID) AS M FROM Stats")[0]["M"];
			int mID = maxID is DBNull ? 1 : Convert.ToInt32(maxID) + 1;
			// Side 0 is written first, so the home row comes before the away row. Each row is seen
			// from its own side, with the other side's values in otID, ouID and GoalsA: a 2-1 home
			// win writes Win 1, GoalsF 2, GoalsA 1 for home and Loss 1, GoalsF 1, GoalsA 2 for
			// away.
			for (int side = 0; side < 2; side++)
			{
				int other = 1 - side;
				Constants.PESTDB.ExecuteSQL("INSERT INTO Stats (mID, compID, tID, otID, uID, ouID, Win, Draw, Loss, GoalsF, GoalsA, " +
					"yCards, rCards, gsID, keeperID, GameDateTime) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
					mID, compID, team[side], team[other], user[side], user[other],
					winner == side ? 1 : 0, winner < 0 ? 1 : 0, winner == other ? 1 : 0, score[side], score[other],
					yellow[side], red[side], stage, keeper[side], dtpDate.Value);
			}
			foreach (int[] goal in goals)
				Constants.PESTDB.ExecuteSQL("INSERT INTO Goals (mID, compID, pID, tID, uID, GoalType) VALUES (?, ?, ?, ?, ?, ?)",
					mID, compID, goal[0], team[goal[1]], user[goal[1]], goal[2]);
			// IsRedCard is written as the boolean card[2] == 1.
			foreach (int[] card in cards)
				Constants.PESTDB.ExecuteSQL("INSERT INTO Bookings (mID, compID, pID, tID, uID, IsRedCard) VALUES (?, ?, ?, ?, ?, ?)",
					mID, compID, card[0], team[card[1]], user[card[1]], card[2] == 1);
			// Setting DialogResult ends a modally shown form and reports OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
