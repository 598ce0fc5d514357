/*
 * Windows form for choosing, adding and editing competitions kept in the Competition and SETTINGS
 * tables, and for opening the screens for one competition. On load and after each save, Reload(-1)
 * fills the drop-down from Competition in compID order and keeps those rows in dvComp, so a list
 * index is also a row index. Picking an entry calls Reload with that index, which copies the row
 * and its settings into the Settings tab and remembers its compID; LoadLog then fills the
 * recent-results and top-scorer labels for that compID. Add mode is marked only by the competition
 * group being disabled, and the save and validation code read that state back. The Competition tab
 * buttons hide this form while a modal child form runs with the current compID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DBWrapper;

namespace PEST
{
	/// <summary>
	/// Summary description for frmCompetition.
	/// </summary>
	public class frmCompetition_old : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows of Competition in the same order as the drop-down items, filled in one loop, so
		/// m_cmbComp.SelectedIndex can index it directly.
		/// </summary>
		private System.Data.DataView dvComp;
		/// <summary>
		/// compID of the selected competition as text; null until one is picked, and passed as the
		/// query parameter and to every child form.
		/// </summary>
		private string m_sCompID;
		private string m_sCompType;

		#region Variables (Controls)
		private System.Windows.Forms.ComboBox m_cmbComp;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button m_btnAddComp;
		private System.Windows.Forms.Button m_btnDelComp;
		private System.Windows.Forms.Button m_btnAddOK;
		private System.Windows.Forms.Button m_btnAddCancel;
		private System.Windows.Forms.GroupBox m_grpCompetition;
		private System.Windows.Forms.TabControl m_tab;
		private System.Windows.Forms.TabPage m_tabpageSettings;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox m_txtRC;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox m_txtYC;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox m_txtInjuryS;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox m_txtInjuryM;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox m_txtWins;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox m_txtDraws;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.RadioButton m_rbLeague;
		private System.Windows.Forms.TextBox m_txtCompName;
		private System.Windows.Forms.RadioButton m_rbTournament;
		private System.Windows.Forms.TabPage m_tabpageComp;
		private System.Windows.Forms.Button btnMatchEntry;
		private System.Windows.Forms.Button btnStatsTeam;
		private System.Windows.Forms.Button btnStatPlayer;
		private System.Windows.Forms.GroupBox m_grpLeague;
		private System.Windows.Forms.GroupBox m_grpTournament;
		private System.Windows.Forms.GroupBox m_grpType;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label lblRecentScore;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lblScorer;
		private System.Windows.Forms.Button btnLog;
		private System.Windows.Forms.Button btnHTML;

		#endregion

		private System.Windows.Forms.Button btnEditPlayer;
		private System.Windows.Forms.Button btnStatsUser;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmCompetition_old()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Undoes the competition choice that Reload stored in this shared setting, so it no
			// longer points at this form's competition after the form closes.
			Constants.iCurrSetting = -1;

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
			this.m_cmbComp = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.m_btnAddComp = new System.Windows.Forms.Button();
			this.m_btnDelComp = new System.Windows.Forms.Button();
			this.m_grpCompetition = new System.Windows.Forms.GroupBox();
			this.m_btnAddOK = new System.Windows.Forms.Button();
			this.m_txtCompName = new System.Windows.Forms.TextBox();
			this.m_btnAddCancel = new System.Windows.Forms.Button();
			this.m_tab = new System.Windows.Forms.TabControl();
			this.m_tabpageComp = new System.Windows.Forms.TabPage();
			this.btnLog = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.lblScorer = new System.Windows.Forms.Label();
			this.btnMatchEntry = new System.Windows.Forms.Button();
			this.btnStatsTeam = new System.Windows.Forms.Button();
			this.btnStatPlayer = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.lblRecentScore = new System.Windows.Forms.Label();
			this.btnHTML = new System.Windows.Forms.Button();
			this.btnEditPlayer = new System.Windows.Forms.Button();
			this.btnStatsUser = new System.Windows.Forms.Button();
			this.m_tabpageSettings = new System.Windows.Forms.TabPage();
			this.m_grpType = new System.Windows.Forms.GroupBox();
			this.m_rbTournament = new System.Windows.Forms.RadioButton();
			this.m_rbLeague = new System.Windows.Forms.RadioButton();
			this.m_grpLeague = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_txtWins = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.m_txtDraws = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.m_txtRC = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.m_txtYC = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.m_txtInjuryS = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.m_txtInjuryM = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.m_grpTournament = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.m_grpCompetition.SuspendLayout();
			this.m_tab.SuspendLayout();
			this.m_tabpageComp.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.m_tabpageSettings.SuspendLayout();
			this.m_grpType.SuspendLayout();
			this.m_grpLeague.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.m_grpTournament.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_cmbComp
			// 
			this.m_cmbComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmbComp.Location = new System.Drawing.Point(80, 20);
			this.m_cmbComp.Name = "m_cmbComp";
			this.m_cmbComp.Size = new System.Drawing.Size(168, 21);
			this.m_cmbComp.TabIndex = 0;
			this.m_cmbComp.SelectedIndexChanged += new System.EventHandler(this.m_cmbComp_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Competition:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_btnAddComp
			// 
			this.m_btnAddComp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.m_btnAddComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.m_btnAddComp.ForeColor = System.Drawing.Color.Black;
			this.m_btnAddComp.Location = new System.Drawing.Point(255, 19);
			this.m_btnAddComp.Name = "m_btnAddComp";
			this.m_btnAddComp.Size = new System.Drawing.Size(24, 23);
			this.m_btnAddComp.TabIndex = 2;
			this.m_btnAddComp.Text = "+";
			this.m_btnAddComp.Click += new System.EventHandler(this.m_btnAddComp_Click);
			// 
			// m_btnDelComp
			// 
			this.m_btnDelComp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.m_btnDelComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.m_btnDelComp.ForeColor = System.Drawing.Color.Black;
			this.m_btnDelComp.Location = new System.Drawing.Point(287, 19);
			this.m_btnDelComp.Name = "m_btnDelComp";
			this.m_btnDelComp.Size = new System.Drawing.Size(24, 23);
			this.m_btnDelComp.TabIndex = 2;
			this.m_btnDelComp.Text = "-";
			// 
			// m_grpCompetition
			// 
			this.m_grpCompetition.Controls.Add(this.label1);
			this.m_grpCompetition.Controls.Add(this.m_cmbComp);
			this.m_grpCompetition.Controls.Add(this.m_btnAddComp);
			this.m_grpCompetition.Controls.Add(this.m_btnDelComp);
			this.m_grpCompetition.Location = new System.Drawing.Point(16, 16);
			this.m_grpCompetition.Name = "m_grpCompetition";
			this.m_grpCompetition.Size = new System.Drawing.Size(320, 56);
			this.m_grpCompetition.TabIndex = 3;
			this.m_grpCompetition.TabStop = false;
			// 
			// m_btnAddOK
			// 
			this.m_btnAddOK.Location = new System.Drawing.Point(408, 64);
			this.m_btnAddOK.Name = "m_btnAddOK";
			this.m_btnAddOK.Size = new System.Drawing.Size(56, 96);
			this.m_btnAddOK.TabIndex = 15;
			this.m_btnAddOK.Text = "Save";
			this.m_btnAddOK.Click += new System.EventHandler(this.m_btnAddOK_Click);
			// 
			// m_txtCompName
			// 
			this.m_txtCompName.Location = new System.Drawing.Point(120, 8);
			this.m_txtCompName.Name = "m_txtCompName";
			this.m_txtCompName.Size = new System.Drawing.Size(144, 20);
			this.m_txtCompName.TabIndex = 0;
			this.m_txtCompName.Text = "";
			// 
			// m_btnAddCancel
			// 
			this.m_btnAddCancel.Location = new System.Drawing.Point(408, 32);
			this.m_btnAddCancel.Name = "m_btnAddCancel";
			this.m_btnAddCancel.Size = new System.Drawing.Size(56, 23);
			this.m_btnAddCancel.TabIndex = 15;
			this.m_btnAddCancel.Text = "Cancel";
			this.m_btnAddCancel.Click += new System.EventHandler(this.m_btnAddCancel_Click);
			// 
			// m_tab
			// 
			this.m_tab.Controls.Add(this.m_tabpageComp);
			this.m_tab.Controls.Add(this.m_tabpageSettings);
			this.m_tab.Location = new System.Drawing.Point(16, 80);
			this.m_tab.Name = "m_tab";
			this.m_tab.SelectedIndex = 0;
			this.m_tab.Size = new System.Drawing.Size(480, 304);
			this.m_tab.TabIndex = 15;
			// 
			// m_tabpageComp
			// 
			this.m_tabpageComp.BackColor = System.Drawing.Color.ForestGreen;
			this.m_tabpageComp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_tabpageComp.Controls.Add(this.btnLog);
			this.m_tabpageComp.Controls.Add(this.groupBox2);
			this.m_tabpageComp.Controls.Add(this.btnMatchEntry);
			this.m_tabpageComp.Controls.Add(this.btnStatsTeam);
			this.m_tabpageComp.Controls.Add(this.btnStatPlayer);
			this.m_tabpageComp.Controls.Add(this.groupBox1);
			this.m_tabpageComp.Controls.Add(this.btnHTML);
			this.m_tabpageComp.Controls.Add(this.btnEditPlayer);
			this.m_tabpageComp.Controls.Add(this.btnStatsUser);
			this.m_tabpageComp.Location = new System.Drawing.Point(4, 22);
			this.m_tabpageComp.Name = "m_tabpageComp";
			this.m_tabpageComp.Size = new System.Drawing.Size(472, 278);
			this.m_tabpageComp.TabIndex = 1;
			this.m_tabpageComp.Text = "Competition";
			// 
			// btnLog
			// 
			this.btnLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLog.ForeColor = System.Drawing.Color.Navy;
			this.btnLog.Location = new System.Drawing.Point(376, 232);
			this.btnLog.Name = "btnLog";
			this.btnLog.Size = new System.Drawing.Size(88, 32);
			this.btnLog.TabIndex = 11;
			this.btnLog.Text = "Game Log";
			this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label21);
			this.groupBox2.Controls.Add(this.lblScorer);
			this.groupBox2.Location = new System.Drawing.Point(120, 10);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(155, 144);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.label21.ForeColor = System.Drawing.Color.ForestGreen;
			this.label21.Location = new System.Drawing.Point(22, 12);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(116, 20);
			this.label21.TabIndex = 7;
			this.label21.Text = "TopScorer";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblScorer
			// 
			this.lblScorer.BackColor = System.Drawing.Color.Transparent;
			this.lblScorer.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
			this.lblScorer.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblScorer.Location = new System.Drawing.Point(5, 38);
			this.lblScorer.Name = "lblScorer";
			this.lblScorer.Size = new System.Drawing.Size(157, 104);
			this.lblScorer.TabIndex = 6;
			this.lblScorer.Text = "Van Nisterooy   30";
			// 
			// btnMatchEntry
			// 
			this.btnMatchEntry.ForeColor = System.Drawing.Color.Navy;
			this.btnMatchEntry.Location = new System.Drawing.Point(120, 168);
			this.btnMatchEntry.Name = "btnMatchEntry";
			this.btnMatchEntry.Size = new System.Drawing.Size(155, 96);
			this.btnMatchEntry.TabIndex = 4;
			this.btnMatchEntry.Text = "Match Entry";
			this.btnMatchEntry.Click += new System.EventHandler(this.btnMatchEntry_Click);
			// 
			// btnStatsTeam
			// 
			this.btnStatsTeam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStatsTeam.ForeColor = System.Drawing.Color.Navy;
			this.btnStatsTeam.Location = new System.Drawing.Point(8, 80);
			this.btnStatsTeam.Name = "btnStatsTeam";
			this.btnStatsTeam.Size = new System.Drawing.Size(96, 56);
			this.btnStatsTeam.TabIndex = 7;
			this.btnStatsTeam.Text = "Team Statistics";
			this.btnStatsTeam.Click += new System.EventHandler(this.btnStatsTeam_Click);
			// 
			// btnStatPlayer
			// 
			this.btnStatPlayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStatPlayer.ForeColor = System.Drawing.Color.Navy;
			this.btnStatPlayer.Location = new System.Drawing.Point(8, 144);
			this.btnStatPlayer.Name = "btnStatPlayer";
			this.btnStatPlayer.Size = new System.Drawing.Size(96, 56);
			this.btnStatPlayer.TabIndex = 6;
			this.btnStatPlayer.Text = "Player Statistics";
			this.btnStatPlayer.Click += new System.EventHandler(this.btnStatPlayer_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.lblRecentScore);
			this.groupBox1.Location = new System.Drawing.Point(280, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(184, 214);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(134)));
			this.label20.ForeColor = System.Drawing.Color.Crimson;
			this.label20.Location = new System.Drawing.Point(29, 12);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(116, 24);
			this.label20.TabIndex = 7;
			this.label20.Text = "Latest Scores";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRecentScore
			// 
			this.lblRecentScore.BackColor = System.Drawing.Color.Transparent;
			this.lblRecentScore.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
			this.lblRecentScore.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblRecentScore.Location = new System.Drawing.Point(10, 38);
			this.lblRecentScore.Name = "lblRecentScore";
			this.lblRecentScore.Size = new System.Drawing.Size(172, 170);
			this.lblRecentScore.TabIndex = 6;
			this.lblRecentScore.Text = "England 2\\nFrance 3";
			// 
			// btnHTML
			// 
			this.btnHTML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHTML.ForeColor = System.Drawing.Color.Navy;
			this.btnHTML.Location = new System.Drawing.Point(8, 16);
			this.btnHTML.Name = "btnHTML";
			this.btnHTML.Size = new System.Drawing.Size(96, 56);
			this.btnHTML.TabIndex = 6;
			this.btnHTML.Text = "League Summary";
			this.btnHTML.Click += new System.EventHandler(this.btnHTML_Click);
			// 
			// btnEditPlayer
			// 
			this.btnEditPlayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEditPlayer.ForeColor = System.Drawing.Color.Navy;
			this.btnEditPlayer.Location = new System.Drawing.Point(8, 208);
			this.btnEditPlayer.Name = "btnEditPlayer";
			this.btnEditPlayer.Size = new System.Drawing.Size(96, 56);
			this.btnEditPlayer.TabIndex = 6;
			this.btnEditPlayer.Text = "Player Editor";
			this.btnEditPlayer.Click += new System.EventHandler(this.btnEditPlayer_Click);
			// 
			// btnStatsUser
			// 
			this.btnStatsUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStatsUser.ForeColor = System.Drawing.Color.Navy;
			this.btnStatsUser.Location = new System.Drawing.Point(280, 232);
			this.btnStatsUser.Name = "btnStatsUser";
			this.btnStatsUser.Size = new System.Drawing.Size(88, 32);
			this.btnStatsUser.TabIndex = 12;
			this.btnStatsUser.Text = "Manager Stats";
			this.btnStatsUser.Click += new System.EventHandler(this.btnStatsUser_Click);
			// 
			// m_tabpageSettings
			// 
			this.m_tabpageSettings.BackColor = System.Drawing.Color.ForestGreen;
			this.m_tabpageSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_tabpageSettings.Controls.Add(this.m_grpType);
			this.m_tabpageSettings.Controls.Add(this.m_grpLeague);
			this.m_tabpageSettings.Controls.Add(this.m_txtCompName);
			this.m_tabpageSettings.Controls.Add(this.groupBox3);
			this.m_tabpageSettings.Controls.Add(this.label2);
			this.m_tabpageSettings.Controls.Add(this.m_btnAddCancel);
			this.m_tabpageSettings.Controls.Add(this.m_btnAddOK);
			this.m_tabpageSettings.Controls.Add(this.m_grpTournament);
			this.m_tabpageSettings.ForeColor = System.Drawing.Color.Navy;
			this.m_tabpageSettings.Location = new System.Drawing.Point(4, 22);
			this.m_tabpageSettings.Name = "m_tabpageSettings";
			this.m_tabpageSettings.Size = new System.Drawing.Size(472, 278);
			this.m_tabpageSettings.TabIndex = 0;
			this.m_tabpageSettings.Text = "Settings";
			// 
			// m_grpType
			// 
			this.m_grpType.Controls.Add(this.m_rbTournament);
			this.m_grpType.Controls.Add(this.m_rbLeague);
			this.m_grpType.Location = new System.Drawing.Point(8, 32);
			this.m_grpType.Name = "m_grpType";
			this.m_grpType.Size = new System.Drawing.Size(392, 40);
			this.m_grpType.TabIndex = 21;
			this.m_grpType.TabStop = false;
			// 
			// m_rbTournament
			// 
			this.m_rbTournament.Location = new System.Drawing.Point(232, 13);
			this.m_rbTournament.Name = "m_rbTournament";
			this.m_rbTournament.Size = new System.Drawing.Size(104, 16);
			this.m_rbTournament.TabIndex = 0;
			this.m_rbTournament.Text = "Tournament";
			this.m_rbTournament.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
			// 
			// m_rbLeague
			// 
			this.m_rbLeague.Checked = true;
			this.m_rbLeague.Location = new System.Drawing.Point(56, 13);
			this.m_rbLeague.Name = "m_rbLeague";
			this.m_rbLeague.Size = new System.Drawing.Size(104, 16);
			this.m_rbLeague.TabIndex = 0;
			this.m_rbLeague.TabStop = true;
			this.m_rbLeague.Text = "League";
			this.m_rbLeague.CheckedChanged += new System.EventHandler(this.m_CheckedChanged);
			// 
			// m_grpLeague
			// 
			this.m_grpLeague.Controls.Add(this.label3);
			this.m_grpLeague.Controls.Add(this.m_txtWins);
			this.m_grpLeague.Controls.Add(this.label5);
			this.m_grpLeague.Controls.Add(this.label6);
			this.m_grpLeague.Controls.Add(this.m_txtDraws);
			this.m_grpLeague.Controls.Add(this.label13);
			this.m_grpLeague.Location = new System.Drawing.Point(8, 72);
			this.m_grpLeague.Name = "m_grpLeague";
			this.m_grpLeague.Size = new System.Drawing.Size(192, 88);
			this.m_grpLeague.TabIndex = 20;
			this.m_grpLeague.TabStop = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(164, 23);
			this.label3.TabIndex = 23;
			this.label3.Text = "Scoring (Earned Points)";
			// 
			// m_txtWins
			// 
			this.m_txtWins.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtWins.Location = new System.Drawing.Point(112, 40);
			this.m_txtWins.Name = "m_txtWins";
			this.m_txtWins.Size = new System.Drawing.Size(24, 20);
			this.m_txtWins.TabIndex = 19;
			this.m_txtWins.Text = "3";
			this.m_txtWins.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(16, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 15);
			this.label5.TabIndex = 24;
			this.label5.Text = "Wins";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(16, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 15);
			this.label6.TabIndex = 22;
			this.label6.Text = "Draws";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_txtDraws
			// 
			this.m_txtDraws.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtDraws.Location = new System.Drawing.Point(112, 61);
			this.m_txtDraws.Name = "m_txtDraws";
			this.m_txtDraws.Size = new System.Drawing.Size(24, 20);
			this.m_txtDraws.TabIndex = 20;
			this.m_txtDraws.Text = "1";
			this.m_txtDraws.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(144, 40);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(32, 40);
			this.label13.TabIndex = 21;
			this.label13.Text = "Pts";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.m_txtRC);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.m_txtYC);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.m_txtInjuryS);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.m_txtInjuryM);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Location = new System.Drawing.Point(8, 160);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(456, 104);
			this.groupBox3.TabIndex = 19;
			this.groupBox3.TabStop = false;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(124, 23);
			this.label7.TabIndex = 18;
			this.label7.Text = "Bookings";
			// 
			// m_txtRC
			// 
			this.m_txtRC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtRC.Location = new System.Drawing.Point(112, 75);
			this.m_txtRC.Name = "m_txtRC";
			this.m_txtRC.Size = new System.Drawing.Size(24, 20);
			this.m_txtRC.TabIndex = 20;
			this.m_txtRC.Text = "2";
			this.m_txtRC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(16, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 15);
			this.label8.TabIndex = 18;
			this.label8.Text = "Yellow Cards";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_txtYC
			// 
			this.m_txtYC.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtYC.Location = new System.Drawing.Point(112, 53);
			this.m_txtYC.Name = "m_txtYC";
			this.m_txtYC.Size = new System.Drawing.Size(24, 20);
			this.m_txtYC.TabIndex = 19;
			this.m_txtYC.Text = "3";
			this.m_txtYC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(16, 75);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 15);
			this.label9.TabIndex = 18;
			this.label9.Text = "Red Cards";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(232, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(172, 23);
			this.label10.TabIndex = 18;
			this.label10.Text = "Injuries (Missed Matches)";
			// 
			// m_txtInjuryS
			// 
			this.m_txtInjuryS.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtInjuryS.Location = new System.Drawing.Point(344, 75);
			this.m_txtInjuryS.Name = "m_txtInjuryS";
			this.m_txtInjuryS.Size = new System.Drawing.Size(24, 20);
			this.m_txtInjuryS.TabIndex = 22;
			this.m_txtInjuryS.Text = "4";
			this.m_txtInjuryS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(248, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 15);
			this.label11.TabIndex = 18;
			this.label11.Text = "Minor";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_txtInjuryM
			// 
			this.m_txtInjuryM.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.m_txtInjuryM.Location = new System.Drawing.Point(344, 53);
			this.m_txtInjuryM.Name = "m_txtInjuryM";
			this.m_txtInjuryM.Size = new System.Drawing.Size(24, 20);
			this.m_txtInjuryM.TabIndex = 21;
			this.m_txtInjuryM.Text = "1";
			this.m_txtInjuryM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(248, 80);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 15);
			this.label12.TabIndex = 18;
			this.label12.Text = "Severe";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(144, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 20);
			this.label14.TabIndex = 18;
			this.label14.Text = "Acc. Cards";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(376, 58);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 32);
			this.label15.TabIndex = 18;
			this.label15.Text = "Matches";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(144, 75);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(64, 20);
			this.label16.TabIndex = 18;
			this.label16.Text = "Matches";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 23);
			this.label2.TabIndex = 16;
			this.label2.Text = "Competition Name:";
			// 
			// m_grpTournament
			// 
			this.m_grpTournament.Controls.Add(this.label4);
			this.m_grpTournament.Controls.Add(this.textBox1);
			this.m_grpTournament.Controls.Add(this.label17);
			this.m_grpTournament.Controls.Add(this.label18);
			this.m_grpTournament.Controls.Add(this.textBox2);
			this.m_grpTournament.Controls.Add(this.label19);
			this.m_grpTournament.Location = new System.Drawing.Point(208, 72);
			this.m_grpTournament.Name = "m_grpTournament";
			this.m_grpTournament.Size = new System.Drawing.Size(192, 88);
			this.m_grpTournament.TabIndex = 20;
			this.m_grpTournament.TabStop = false;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(164, 23);
			this.label4.TabIndex = 23;
			this.label4.Text = "Scoring (Earned Points)";
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(112, 40);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(24, 20);
			this.textBox1.TabIndex = 19;
			this.textBox1.Text = "0";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(16, 40);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(56, 15);
			this.label17.TabIndex = 24;
			this.label17.Text = "Wins";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(16, 67);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(56, 15);
			this.label18.TabIndex = 22;
			this.label18.Text = "Draws";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(112, 64);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(24, 20);
			this.textBox2.TabIndex = 20;
			this.textBox2.Text = "0";
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Comic Sans MS", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(144, 40);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(32, 40);
			this.label19.TabIndex = 21;
			this.label19.Text = "Pts";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmCompetition_old
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(510, 396);
			this.Controls.Add(this.m_tab);
			this.Controls.Add(this.m_grpCompetition);
			this.ForeColor = System.Drawing.Color.Orange;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmCompetition_old";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PEST: Competition";
			this.Load += new System.EventHandler(this.frmCompetition_Load);
			this.m_grpCompetition.ResumeLayout(false);
			this.m_tab.ResumeLayout(false);
			this.m_tabpageComp.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.m_tabpageSettings.ResumeLayout(false);
			this.m_grpType.ResumeLayout(false);
			this.m_grpLeague.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.m_grpTournament.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmCompetition_Load(object sender, System.EventArgs e)
		{
			Reload(-1);
		}

		/// <summary>
		/// A negative x rebuilds the list and hides the tabs; x of 0 or more loads row x of dvComp
		/// into the Settings tab. Both paths end by refreshing the score labels for m_sCompID.
		/// </summary>
		private void Reload(int x)
		{
			if (x < 0)
			{
				this.m_cmbComp.Items.Clear();
				dvComp = Constants.PESTDB.GetSQLView("SELECT * FROM Competition ORDER BY compID");
				for (int i = 0; i < dvComp.Count; i++)
				{
					this.m_cmbComp.Items.Add(dvComp[i]["compName"].ToString());
				}
			}

			if (x >= 0)
			{
				// dvComp must already hold the rows from an earlier Reload(-1), because x is a
				// drop-down index.
				this.m_sCompID = dvComp[x]["compID"].ToString();
				this.m_sCompType = dvComp[x]["compType"].ToString();
				this.m_txtCompName.Text = dvComp[x]["compName"].ToString();
				// compType 0 means League; any other value shows as Tournament, matching the 0/1
				// that the save writes.
				this.m_rbLeague.Checked     = (Convert.ToInt16(this.m_sCompType) == 0);
				this.m_rbTournament.Checked = !(m_rbLeague.Checked);
				// The type of an existing competition is locked; only add mode enables this group
				// again.
				this.m_grpType.Enabled = false;
				this.m_grpLeague.Enabled = m_rbLeague.Checked;
				this.m_grpTournament.Enabled = m_rbTournament.Checked;

				// GetSettings takes no argument, so the competition is chosen through
				// iCurrSetting, which has to be set before the call.
				Constants.iCurrSetting = Convert.ToInt16(dvComp[x]["compID"]);
				System.Collections.Hashtable settings = Constants.GetSettings();
				// The keys match the SETTINGS columns that m_btnAddOK_Click writes.
				this.m_txtWins.Text = settings["PointsWin"].ToString();
				this.m_txtDraws.Text = settings["PointsDraw"].ToString();
				this.m_txtYC.Text = settings["BansYC"].ToString();
				this.m_txtRC.Text = settings["BansRC"].ToString();
				this.m_txtInjuryM.Text = settings["InjuryMinor"].ToString();
				this.m_txtInjuryS.Text = settings["InjurySevere"].ToString();
			}

			m_tab.Visible = (x >= 0);

			LoadLog();
		}

		/// <summary>
		/// Fills both summary labels from the Stats and Goals tables for m_sCompID; it is called
		/// after every Reload and after match entry.
		/// </summary>
		private void LoadLog()
		{
			// populate recent scores and inject them with delimiter
			string sSQL = String.Format("SELECT sid, mid, " +
				"IIF(Win=1, \"W\", IIF(Loss=1, \"L\", \"D\")) as Result, " +
				"GameDateTime, T1.TeamName as Home, T2.TeamName as Opponent, " +
				"GoalsF, GoalsA, gsID FROM " + 
				"Stats, Teams T1, Teams T2 WHERE " +
				"compID=? AND " +
				"Stats.tID = T1.tID AND Stats.otID = T2.tID " +
				"ORDER BY mID DESC, sID DESC");
			// The competition goes to the '?' marks; before one is selected it is null, which
			// matches no rows.
			System.Data.DataView dvStats = Constants.PESTDB.GetSQLView(sSQL, this.m_sCompID);
			lblRecentScore.Text = "";
			// Only odd rows are read, i = 1, 3, 5, 7, 9, so at most five results are shown, newest
			// match first.
			for (int i = 1; i < dvStats.Count && i < 10; i += 2)
			{
				int iStatus = Convert.ToInt32(dvStats[i]["gsID"]);
				string sStatus = "";
				string sResult = dvStats[i]["Result"].ToString();
				// Extra-time and penalty stages get a marker; other stages get none.
				switch (iStatus)
				{
					case (int)Constants.StageTypes.ET: { sStatus = "(e)"; break; }
					case (int)Constants.StageTypes.PK: { sStatus = "(p)"; break; }
				}

				int x = Convert.ToInt16(dvStats[i]["GoalsF"]);
				int y = Convert.ToInt16(dvStats[i]["GoalsA"]);
				string sX = "";

				// For a loss the marker moves to the opponent's line, so it follows the side that
				// won; e.g. a penalty loss 1-1 shows "(p)" next to the opponent.
				if (sResult.Equals("L"))
				{
					sX = sStatus;
					sStatus = "";
				}

				// Each result takes two lines with team names padded to 20 characters and a blank
				// line after, e.g. "Home...  2 (e)" over "Away...  1".
				string sVal = String.Format("{0}{1} {2}\n{3}{4} {5}\n\n",
					dvStats[i]["Home"].ToString().PadRight(20), x, 
					sStatus,
					dvStats[i]["Opponent"].ToString().PadRight(20), y, 
					sX);

				lblRecentScore.Text += sVal;
			}

			// Called with the same query text that built the view.
			Constants.PESTDB.ClearTable(sSQL);

			// Goals are counted per player and team for this competition; the seven highest counts
			// are joined to Players for the names.
			sSQL = String.Format("SELECT TOP 7 * FROM Players P, " + 
				"(SELECT pID, tID, COUNT(*) as Gs FROM Goals G WHERE compID=?" + 
				" GROUP BY pID, tID) G WHERE P.pID = G.pID " +
				"ORDER BY Gs DESC");
			dvStats = Constants.PESTDB.GetSQLView(sSQL, this.m_sCompID);

			lblScorer.Text = "";
			if (dvStats.Count > 0)
			{
				for (int i = 0; i < 7 && i < dvStats.Count; i++)
				{
					// Padding to 17 then cutting at 17 keeps every name exactly 17 characters
					// wide, so the right-aligned 3-wide counts line up.
					lblScorer.Text += string.Format("{0} {1}\n", 
						dvStats[i]["LastName"].ToString().PadRight(17).Substring(0,17),
						dvStats[i]["Gs"].ToString().PadLeft(3));
				}
			}

			Constants.PESTDB.ClearTable(sSQL);

			// After the labels change, the window is minimised and then set back to Normal.
			base.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			base.WindowState = System.Windows.Forms.FormWindowState.Normal;
		}

		/// <summary>
		/// Opens the Settings tab for a new competition and marks add mode by disabling the
		/// competition group. The settings boxes keep their current values.
		/// </summary>
		private void m_btnAddComp_Click(object sender, System.EventArgs e)
		{
			// Index 1 is the Settings page, the second page added to m_tab.
			m_tab.SelectedIndex = 1;
			m_grpCompetition.Enabled = false;
			m_grpType.Enabled = true;
			m_txtCompName.Text = "";

			m_tab.Visible = true;
		}

		/// <summary>
		/// Saves either a new competition or edits to the selected one, depending on whether the
		/// competition group is disabled.
		/// </summary>
		private void m_btnAddOK_Click(object sender, System.EventArgs e)
		{
			bool bAdd = !(m_grpCompetition.Enabled);
			bool bErrorFree = CheckErrorFree();

			if (bErrorFree)
			{
				string sTitle = m_txtCompName.Text.Trim();
				int iType = 0;
				// League is stored as 0 and Tournament as 1, the mapping that Reload reads back.
				if (m_rbTournament.Checked) iType = 1;

				string sSQL;
				if (bAdd) 
				{
					// Single quotes in the name are doubled so the text stays one SQL string
					// literal, e.g. O'Neil becomes 'O''Neil'.
					sSQL = string.Format("INSERT INTO Competition ({0}) VALUES ({1})", 
						"compName, compType", 
						"'" + sTitle.Replace("'", "''") + "'," + iType);
					Constants.PESTDB.ExecuteSQL(sSQL);

					// The six values were checked as whole numbers by CheckErrorFree, so
					// Convert.ToInt16 gets parseable text here.
					sSQL = string.Format("INSERT INTO SETTINGS ({0}) VALUES ({1})",
						"PointsWin, PointsDraw, BansYC, BansRC, InjuryMinor, InjurySevere",
						Convert.ToInt16(m_txtWins.Text.Trim()) + ", " + Convert.ToInt16(m_txtDraws.Text.Trim()) + ", " 
						+ Convert.ToInt16(m_txtYC.Text.Trim()) + ", " + Convert.ToInt16(m_txtRC.Text.Trim()) + ", " 
						+ Convert.ToInt16(m_txtInjuryM.Text.Trim()) + ", " + Convert.ToInt16(m_txtInjuryS.Text.Trim()));
					Constants.PESTDB.ExecuteSQL(sSQL);
				}
				else 
				{
					sSQL = string.Format("UPDATE Competition SET compName='{0}' WHERE compID={1}",
						sTitle.Replace("'", "''"), m_sCompID);
					Constants.PESTDB.ExecuteSQL(sSQL);

					// The settings row is addressed by ID equal to the competition's compID, the
					// same key Reload puts in iCurrSetting.
					sSQL = string.Format("UPDATE SETTINGS SET " + 
						"PointsWin={0}, PointsDraw={1}, BansYC={2}, BansRC={3}, " +
						"InjuryMinor={4}, InjurySevere={5} WHERE ID={6}",
						Convert.ToInt16(m_txtWins.Text.Trim()), Convert.ToInt16(m_txtDraws.Text.Trim()), 
						Convert.ToInt16(m_txtYC.Text.Trim()), Convert.ToInt16(m_txtRC.Text.Trim()), 
						Convert.ToInt16(m_txtInjuryM.Text.Trim()), Convert.ToInt16(m_txtInjuryS.Text.Trim()), m_sCompID);
					Constants.PESTDB.ExecuteSQL(sSQL);
				}

				// The cached settings are read again, so GetSettings gives what was just saved.
				Constants.PESTDB.ClearTable(Constants.tblSettings);
				Constants.PESTDB.LoadTable("SELECT * FROM SETTINGS", Constants.tblSettings);

				// Leaving add mode has to happen before Reload(-1), which rebuilds the list and
				// hides the tabs until a competition is picked again.
				m_grpCompetition.Enabled = true;
				Reload(-1);
			}
		}

		/// <summary>
		/// Leaves add or edit mode without saving; the drop-down selection and the box contents
		/// stay as they were.
		/// </summary>
		private void m_btnAddCancel_Click(object sender, System.EventArgs e)
		{
			this.m_tab.Visible = false;
			m_grpCompetition.Enabled = true;
		}
		
		/// <summary>
		/// Returns false without a message when any box is empty after trimming; the later checks
		/// show an error before returning false.
		/// </summary>
		private bool CheckErrorFree()
		{
			if (this.m_txtCompName.Text.Trim().Equals("")				||
				this.m_txtDraws.Text.Trim().Equals("")					||
				this.m_txtInjuryM.Text.Trim().Equals("")				||
				this.m_txtInjuryS.Text.Trim().Equals("")				||
				this.m_txtRC.Text.Trim().Equals("")						||
				this.m_txtWins.Text.Trim().Equals("")					||
				this.m_txtYC.Text.Trim().Equals(""))
			{
				return false;
			}

			// A name already in the list is allowed only when it is the selected competition's own
			// name, so an existing entry can be saved without being renamed; in add mode (the
			// group disabled) no name in the list is allowed.
			if (this.m_cmbComp.Items.Contains(this.m_txtCompName.Text)
				&& (!m_grpCompetition.Enabled || m_cmbComp.SelectedIndex < 0 || !m_txtCompName.Text.Equals
					(m_cmbComp.Items[m_cmbComp.SelectedIndex].ToString())))
			{
				MessageBox.Show(this, "Such name already exists!", "Error");
				this.m_txtCompName.Text = "";
				return false;
			}

			// Every setting is a whole number, as the save converts each one.
			short setting;
			if (!short.TryParse(m_txtWins.Text.Trim(), out setting)		||
				!short.TryParse(m_txtDraws.Text.Trim(), out setting)	||
				!short.TryParse(m_txtYC.Text.Trim(), out setting)		||
				!short.TryParse(m_txtRC.Text.Trim(), out setting)		||
				!short.TryParse(m_txtInjuryM.Text.Trim(), out setting)	||
				!short.TryParse(m_txtInjuryS.Text.Trim(), out setting))
			{
				MessageBox.Show(this, "Settings must be whole numbers!", "Error");
				return false;
			}

			// Wins must score strictly more than draws: 3 and 1 passes, while 2 and 2 fails. The
			// league values are checked even when Tournament is chosen.
			if (Convert.ToInt16(m_txtWins.Text.Trim()) <=
				Convert.ToInt16(m_txtDraws.Text.Trim()))
			{
				MessageBox.Show(this, "Wins must be worth more than a draw!", "Error");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shared by both radio buttons, so only the points group for the checked type is editable.
		/// </summary>
		private void m_CheckedChanged(object sender, System.EventArgs e)
		{
			this.m_grpLeague.Enabled = this.m_rbLeague.Checked;
			this.m_grpTournament.Enabled = this.m_rbTournament.Checked;
		}

		/// <summary>
		/// With index -1 Reload takes the list-rebuilding branch and hides the tabs again.
		/// </summary>
		private void m_cmbComp_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.m_tab.Visible = true;
			this.Reload(this.m_cmbComp.SelectedIndex);
		}

		/// <summary>
		/// The log is refreshed before the form shows again, so results entered in the dialog
		/// appear at once.
		/// </summary>
		private void btnMatchEntry_Click(object sender, System.EventArgs e)
		{
			Form frmMatchEntry = new frmMatchEntry(m_sCompID);
			this.Hide();
			frmMatchEntry.ShowDialog();
			this.LoadLog();
			this.Show();
		}

		private void btnStatPlayer_Click(object sender, System.EventArgs e)
		{
			Form frmStatsPlayer = new frmStatsPlayer(m_sCompID);
			this.Hide();
			frmStatsPlayer.ShowDialog();
			this.Show();
		}

		private void btnLog_Click(object sender, System.EventArgs e)
		{
			Form frmLog = new frmLog(this.m_sCompID);
			this.Hide();
			frmLog.ShowDialog();
			this.Show();
		}

		private void btnStatsTeam_Click(object sender, System.EventArgs e)
		{
			// The team statistics form always opens with the fixed team name "England".
			Form frmStats = new frmStatsTeam("England", 
				this.m_sCompID);
			this.Hide();
			frmStats.ShowDialog();
			this.Show();
		}

		private void btnHTML_Click(object sender, System.EventArgs e)
		{
			// The file name comes from the name box, e.g. "Premier" gives "Premier-summary.htm".
			HTML.GenerateSummary(this, m_txtCompName.Text + "-summary.htm", 
				this.m_sCompID);
		}

		private void btnEditPlayer_Click(object sender, System.EventArgs e)
		{
			Form frmEditPlayer = new frmEditPlayers();
			this.Hide();
			frmEditPlayer.ShowDialog();
			this.Show();
		}

		private void btnStatsUser_Click(object sender, System.EventArgs e)
		{
			Form frmStatsUser = new frmStatsUser(this.m_sCompID);
			this.Hide();
			frmStatsUser.ShowDialog();
			this.Show();
		}
	}
}
