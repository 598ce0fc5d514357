/*
 * Edits the players table through a list of players and four entry fields. Load fills the team box
 * from the cached teams table, keeping teamIDs in the box's order, then LoadPlayers queries the
 * players into dvPlayers, whose row order matches the list's. Selecting a row copies its fields
 * into the boxes. Save updates that row and Add inserts a new one, both only after CheckFields
 * passes. Both then end in PlayersChanged, which reloads the cached table and the list with the
 * changed player selected.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// The players, listed: a player's names, team and rating are changed, or a player is added.
	/// </summary>
	public class frmEditPlayers : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows in the list's order, so a list index is also a row index here; each LoadPlayers
		/// replaces it.
		/// </summary>
		private DataView dvPlayers;
		/// <summary>
		/// Team ids at the same indexes as cmbTeam's items, so the box's SelectedIndex gives the id
		/// written to Nation.
		/// </summary>
		private ArrayList teamIDs = new ArrayList();

		private System.Windows.Forms.ListBox lstPlayers;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFirstName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLastName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbTeam;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtRating;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnAdd;

		public frmEditPlayers()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstPlayers = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFirstName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLastName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbTeam = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtRating = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstPlayers
			// 
			this.lstPlayers.BackColor = System.Drawing.Color.Black;
			this.lstPlayers.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstPlayers.ForeColor = System.Drawing.Color.OrangeRed;
			this.lstPlayers.ItemHeight = 14;
			this.lstPlayers.SelectedIndexChanged += new System.EventHandler(this.lstPlayers_SelectedIndexChanged);
			this.lstPlayers.Location = new System.Drawing.Point(12, 12);
			this.lstPlayers.Name = "lstPlayers";
			this.lstPlayers.Size = new System.Drawing.Size(220, 300);
			// 
			// label1
			// 
			this.label1.Text = "First name:";
			this.label1.Location = new System.Drawing.Point(244, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 18);
			// 
			// txtFirstName
			// 
			this.txtFirstName.Location = new System.Drawing.Point(340, 12);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(160, 20);
			// 
			// label2
			// 
			this.label2.Text = "Last name:";
			this.label2.Location = new System.Drawing.Point(244, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 18);
			// 
			// txtLastName
			// 
			this.txtLastName.Location = new System.Drawing.Point(340, 42);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(160, 20);
			// 
			// label3
			// 
			this.label3.Text = "Team:";
			this.label3.Location = new System.Drawing.Point(244, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 18);
			// 
			// cmbTeam
			// 
			this.cmbTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTeam.Location = new System.Drawing.Point(340, 72);
			this.cmbTeam.Name = "cmbTeam";
			this.cmbTeam.Size = new System.Drawing.Size(160, 21);
			// 
			// label4
			// 
			this.label4.Text = "Rating:";
			this.label4.Location = new System.Drawing.Point(244, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(90, 18);
			// 
			// txtRating
			// 
			this.txtRating.Location = new System.Drawing.Point(340, 102);
			this.txtRating.Name = "txtRating";
			this.txtRating.Size = new System.Drawing.Size(60, 20);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Ivory;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.ForeColor = System.Drawing.Color.Navy;
			this.btnSave.Text = "Save Changes";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnSave.Location = new System.Drawing.Point(244, 140);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(124, 26);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Ivory;
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.ForeColor = System.Drawing.Color.Navy;
			this.btnAdd.Text = "Add New Player";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnAdd.Location = new System.Drawing.Point(376, 140);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(124, 26);
			// 
			// frmEditPlayers
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(512, 324);
			this.ForeColor = System.Drawing.Color.Ivory;
			this.Controls.Add(this.lstPlayers);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtFirstName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtLastName);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbTeam);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtRating);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmEditPlayers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Player Editor";
			this.Load += new System.EventHandler(this.frmEditPlayers_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmEditPlayers_Load(object sender, System.EventArgs e)
		{
			DataView dv = Constants.PESTDB.GetView(Constants.tblTeams);
			dv.Sort = "TeamName";
			for (int i = 0; i < dv.Count; i++)
			{
				cmbTeam.Items.Add(dv[i]["TeamName"].ToString());
				teamIDs.Add(Convert.ToInt32(dv[i]["tID"]));
			}
			// An id of -1 matches no pID, so no player is selected at first and the fields stay
			// empty.
			LoadPlayers(-1);
		}

		/// <summary>
		/// Lists the players by last and first name and selects the one with the given id.
		/// </summary>
		private void LoadPlayers(int pID)
		{
			dvPlayers = Constants.PESTDB.GetSQLView("SELECT pID, FirstName, LastName, Nation, CurrAbility FROM Players ORDER BY LastName, FirstName");
			lstPlayers.Items.Clear();
			for (int i = 0; i < dvPlayers.Count; i++)
			{
				string first = dvPlayers[i]["FirstName"].ToString().Trim();
				lstPlayers.Items.Add(dvPlayers[i]["LastName"] + (first.Equals("") ? "" : ", " + first));
				// Setting SelectedIndex raises SelectedIndexChanged, which reads dvPlayers; the
				// view is already replaced above, so the fields fill from the new rows.
				if (Convert.ToInt32(dvPlayers[i]["pID"]) == pID)
					lstPlayers.SelectedIndex = i;
			}
		}

		private void lstPlayers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i = lstPlayers.SelectedIndex;
			if (i < 0)
				return;
			txtFirstName.Text = dvPlayers[i]["FirstName"].ToString();
			txtLastName.Text = dvPlayers[i]["LastName"].ToString();
			txtRating.Text = dvPlayers[i]["CurrAbility"].ToString();
			// A null Nation, or a team id not in teamIDs (IndexOf gives -1), leaves no team
			// selected, and CheckFields then refuses a save.
			cmbTeam.SelectedIndex = dvPlayers[i]["Nation"] is DBNull ? -1 : teamIDs.IndexOf(Convert.ToInt32(dvPlayers[i]["Nation"]));
		}

		/// <summary>
		/// A player needs a last name, a team and a whole-number rating.
		/// </summary>
		private bool CheckFields()
		{
			int rating;
			// The rating is parsed here only as a test, so the later int.Parse calls get text that
			// parses: " 7 " passes after Trim, while "7.5" or "" fails.
			if (txtLastName.Text.Trim().Equals("") || cmbTeam.SelectedIndex < 0 || !int.TryParse(txtRating.Text.Trim(), out rating))
			{
				Constants.DisplayErrorMessage("A player needs a last name, a team and a rating.");
				return false;
			}
			return true;
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Without a selected player there is no row to update; a new player goes through Add
			// instead.
			if (lstPlayers.SelectedIndex < 0 || !CheckFields())
				return;
			int pID = Convert.ToInt32(dvPlayers[lstPlayers.SelectedIndex]["pID"]);
			Constants.PESTDB.ExecuteSQL("UPDATE Players SET FirstName = ?, LastName = ?, Nation = ?, CurrAbility = ? WHERE pID = ?",
				txtFirstName.Text.Trim(), txtLastName.Text.Trim(), teamIDs[cmbTeam.SelectedIndex], int.Parse(txtRating.Text.Trim()), pID);
			PlayersChanged(pID);
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if (!CheckFields())
				return;
			Constants.PESTDB.ExecuteSQL("INSERT INTO Players (FirstName, LastName, Nation, CurrAbility) VALUES (?, ?, ?, ?)",
				txtFirstName.Text.Trim(), txtLastName.Text.Trim(), teamIDs[cmbTeam.SelectedIndex], int.Parse(txtRating.Text.Trim()));
			// The new row's id is taken as the largest pID, so that player is the one selected
			// after the reload.
			PlayersChanged(Convert.ToInt32(Constants.PESTDB.GetSQLView("SELECT MAX(pID) AS pID FROM Players")[0]["pID"]));
		}

		/// <summary>
		/// The players table cached at start is read again, so the other screens see the change.
		/// </summary>
		private void PlayersChanged(int pID)
		{
			Constants.PESTDB.ClearTable(Constants.tblPlayers);
			Constants.PESTDB.LoadTable("SELECT * FROM PLAYERS", Constants.tblPlayers);
			LoadPlayers(pID);
		}
	}
}
