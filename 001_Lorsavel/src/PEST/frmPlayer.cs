/*
 * Shows one player's details: the constructor stores the ID, and the Load handler runs four
 * parameterized queries on it to fill the labels and caption. Name, team and rating come from one
 * joined lookup, while goals and each card colour come from separate COUNT queries.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PEST
{
	/// <summary>
	/// A player's profile: name, team, rating, goals and cards.
	/// </summary>
	public class frmPlayer : System.Windows.Forms.Form
	{
		private int m_pID;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblTeam;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblRating;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblGoals;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblYellow;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblRed;

		public frmPlayer(int pID)
		{
			InitializeComponent();
			m_pID = pID;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblName = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTeam = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblRating = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblGoals = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblYellow = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblRed = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.lblTeam);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.lblRating);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.lblGoals);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.lblYellow);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.lblRed);
			this.groupBox1.ForeColor = System.Drawing.Color.Ivory;
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(296, 188);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Player";
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.Location = new System.Drawing.Point(12, 20);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(272, 26);
			this.lblName.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Team:";
			// 
			// lblTeam
			// 
			this.lblTeam.Location = new System.Drawing.Point(120, 56);
			this.lblTeam.Name = "lblTeam";
			this.lblTeam.Size = new System.Drawing.Size(164, 20);
			this.lblTeam.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 80);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Rating:";
			// 
			// lblRating
			// 
			this.lblRating.Location = new System.Drawing.Point(120, 80);
			this.lblRating.Name = "lblRating";
			this.lblRating.Size = new System.Drawing.Size(164, 20);
			this.lblRating.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Goals:";
			// 
			// lblGoals
			// 
			this.lblGoals.Location = new System.Drawing.Point(120, 104);
			this.lblGoals.Name = "lblGoals";
			this.lblGoals.Size = new System.Drawing.Size(164, 20);
			this.lblGoals.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.TabIndex = 7;
			this.label4.Text = "Yellow cards:";
			// 
			// lblYellow
			// 
			this.lblYellow.Location = new System.Drawing.Point(120, 128);
			this.lblYellow.Name = "lblYellow";
			this.lblYellow.Size = new System.Drawing.Size(164, 20);
			this.lblYellow.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 152);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "Red cards:";
			// 
			// lblRed
			// 
			this.lblRed.Location = new System.Drawing.Point(120, 152);
			this.lblRed.Name = "lblRed";
			this.lblRed.Size = new System.Drawing.Size(164, 20);
			this.lblRed.TabIndex = 10;
			// 
			// frmPlayer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.ForestGreen;
			this.ClientSize = new System.Drawing.Size(320, 206);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmPlayer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PEST: Player";
			this.Load += new System.EventHandler(this.frmPlayer_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmPlayer_Load(object sender, System.EventArgs e)
		{
			// The LEFT JOIN keeps the player row when Nation matches no team. TeamName is then
			// DBNull and shows as an empty label.
			DataView dv = Constants.PESTDB.GetSQLView("SELECT FirstName, LastName, TeamName, CurrAbility FROM Players P LEFT JOIN Teams T ON P.Nation = T.tID WHERE P.pID = ?", m_pID);
			// An unknown ID leaves every label blank and the caption unchanged.
			if (dv.Count == 0)
				return;
			// A blank first name leaves just the last name.
			lblName.Text = (dv[0]["FirstName"].ToString().Trim() + " " + dv[0]["LastName"].ToString()).Trim();
			lblTeam.Text = dv[0]["TeamName"].ToString();
			lblRating.Text = dv[0]["CurrAbility"].ToString();
			this.Text = "PEST: " + lblName.Text;

			// COUNT(*) yields one row even with no matches, so dv[0] needs no Count check and a
			// player without goals shows 0.
			dv = Constants.PESTDB.GetSQLView("SELECT COUNT(*) AS Gs FROM Goals WHERE pID = ?", m_pID);
			lblGoals.Text = dv[0]["Gs"].ToString();
			dv = Constants.PESTDB.GetSQLView("SELECT COUNT(*) AS Cards FROM Bookings WHERE pID = ? AND IsRedCard = ?", m_pID, false);
			lblYellow.Text = dv[0]["Cards"].ToString();
			dv = Constants.PESTDB.GetSQLView("SELECT COUNT(*) AS Cards FROM Bookings WHERE pID = ? AND IsRedCard = ?", m_pID, true);
			lblRed.Text = dv[0]["Cards"].ToString();
		}
	}
}
