/*
 * A Windows Forms window that gathers settings for two optional stages, a NONA tree search and a
 * congruence assessment, and runs them off the form's thread. Run checks the inputs on the form's
 * thread, which also writes the NONA batch file, then starts RunBtnThread; that thread runs NONA
 * through NonaRunner and, if that succeeds, starts AnalysisThread, which passes the congruence
 * settings to PestController.ProcessClades. The enable and disable helpers keep the widgets on
 * each tab in step with the two checkboxes on the PEST tab. The controller reports back through
 * ProgressListener and ErrorListener, and both handlers move the work onto the form's thread. Stop
 * only sets the controller's Abort flag. The fields pathToBatch, saveBatFile and copyBatToOut are
 * set while inputs are checked or the search starts, and are read later when NONA runs.
 */
namespace Lorsavel.Pest
{
	using System;
	using System.Threading;
	using System.IO;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Lorsavel.Pest.Model;
   
	/// <summary>
	/// Main form of the application.
	/// </summary>
	public class PestGUI : System.Windows.Forms.Form
	{ 
		// Widgets for Pest 
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBrowse2;
		private System.Windows.Forms.OpenFileDialog fdRefTree;
		private System.Windows.Forms.OpenFileDialog fdCompTrees;
		private System.Windows.Forms.OpenFileDialog fdOutput;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.RadioButton rbXread;
		private System.Windows.Forms.RadioButton rbNexus;
		private System.Windows.Forms.Label label17;      
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label21;    
		private System.Windows.Forms.Label label3;   
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtBxRefTree;
		private System.Windows.Forms.TextBox txtBxOutput;
		private System.Windows.Forms.TextBox txtBxCompTrees;
		private System.Windows.Forms.TextBox txtBxFilter;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ComboBox comboCollapse;
		private System.Windows.Forms.CheckBox cbConflicts;
		private System.Windows.Forms.CheckBox cbMatches;
		private System.Windows.Forms.CheckBox cbUnresolved;
		private System.Windows.Forms.TabPage tabPest;
		private System.Windows.Forms.TabPage tabTreeSearch;
		private System.Windows.Forms.TabPage tabCongruence;
		private System.Windows.Forms.TabPage tabAbout;  
		private System.Windows.Forms.Button btnBrowse1;      
		private System.Windows.Forms.Button btnBrowse3;
		private System.Windows.Forms.CheckBox cbAssessCongruence;
		private System.Windows.Forms.CheckBox cbUseNona;

		// other variables
		private PestController controller = new PestController();    
		/// <summary>
		/// Set by StartAnalysis for each congruence run; the thread runs RunAnalysis.
		/// </summary>
		private Thread AnalysisThread = null;
		/// <summary>
		/// Created anew on every accepted Run click; it runs the NONA stage and then the congruence
		/// stage, in that order.
		/// </summary>
		private Thread RunBtnThread = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton rbAmbMinus;
		private System.Windows.Forms.RadioButton rbAmbEquals;
		private System.Windows.Forms.CheckBox cbBranchSwap;
		private System.Windows.Forms.TextBox txtAddToRep;
		private System.Windows.Forms.CheckBox cbNumKeep;
		private System.Windows.Forms.TextBox txtNumTreesKeep;
		private System.Windows.Forms.TextBox txtInterval;
		private System.Windows.Forms.TextBox txtReplicates;
		private System.Windows.Forms.Button btnBrowseNona;
		private System.Windows.Forms.TextBox txtPathToNona;
		private System.Windows.Forms.TextBox txtNonaFilePrefix;
		private System.Windows.Forms.TextBox txtNonaTrees;
		private System.Windows.Forms.Button btnBrowseNonaTree;
		private System.Windows.Forms.TextBox txtNonaBatch;
		private System.Windows.Forms.Button btnBrowseNonaBatch;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox txtPathToMatrix;
		private System.Windows.Forms.Button btnBrowseMatrix;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.OpenFileDialog fdNonaBatch;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.CheckBox cbUseDefaultRefTree;
		private System.Windows.Forms.Button btnWriteBat;
		private System.Windows.Forms.CheckBox cbSaveBatch;
		
		// 	Various flags
		private bool saveBatFile = false;
		/// <summary>
		/// Recomputed in doTreeSearchInNona before NONA runs, and passed to NonaRunner.RunNona. It
		/// is true only when a saved batch file lies outside the tree output directory.
		/// </summary>
		private bool copyBatToOut = true;
		/// <summary>
		/// Set by writeBatchFile through getPathToBatch. RunNona reads this field, so NONA runs the
		/// batch file that was written while the inputs were checked.
		/// </summary>
		private string pathToBatch = "";
		/// <summary>
		/// Shared by the comparison-tree and NONA tree-directory browse buttons.
		/// </summary>
		private DirectorySelector dirSelector = new DirectorySelector();

		/// <summary>
		/// InitializeComponent must run first, because the lines below set controls that it
		/// creates.
		/// </summary>
		public PestGUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			// initialize progListener, listen for data from PestController class
			controller.ProgListener+=new ProgressListener( ProgressUpdate );
			// Controller errors show a dialog and set Abort; see HandleError.
			controller.ErrListener+=new ErrorListener( HandleError );
			// The combo box is a DropDownList, so this selects the "yes" item. RunAnalysis treats
			// any text other than "no" as collapse.
			comboCollapse.Text = "yes";      
			// Pre-fills the NONA path from NonaPathLocator. RunNona writes the path back on every
			// run, so the path used last time appears at the next start.
			txtPathToNona.Text = NonaPathLocator.GetNonaPath();    
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a real dispose frees the designer container; a finalizer call skips it.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (PestGUI));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPest = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cbUseDefaultRefTree = new System.Windows.Forms.CheckBox();
			this.comboCollapse = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnBrowse3 = new System.Windows.Forms.Button();
			this.txtBxOutput = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnBrowse1 = new System.Windows.Forms.Button();
			this.txtBxRefTree = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cbUnresolved = new System.Windows.Forms.CheckBox();
			this.cbConflicts = new System.Windows.Forms.CheckBox();
			this.cbMatches = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cbAssessCongruence = new System.Windows.Forms.CheckBox();
			this.cbUseNona = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.btnRun = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.lblMessage = new System.Windows.Forms.Label();
			this.tabTreeSearch = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbSaveBatch = new System.Windows.Forms.CheckBox();
			this.btnWriteBat = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txtNonaFilePrefix = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtNonaTrees = new System.Windows.Forms.TextBox();
			this.btnBrowseNonaTree = new System.Windows.Forms.Button();
			this.txtNonaBatch = new System.Windows.Forms.TextBox();
			this.btnBrowseNonaBatch = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label23 = new System.Windows.Forms.Label();
			this.rbAmbMinus = new System.Windows.Forms.RadioButton();
			this.rbAmbEquals = new System.Windows.Forms.RadioButton();
			this.cbBranchSwap = new System.Windows.Forms.CheckBox();
			this.txtAddToRep = new System.Windows.Forms.TextBox();
			this.cbNumKeep = new System.Windows.Forms.CheckBox();
			this.txtNumTreesKeep = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnBrowseMatrix = new System.Windows.Forms.Button();
			this.txtPathToMatrix = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtInterval = new System.Windows.Forms.TextBox();
			this.txtReplicates = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.btnBrowseNona = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.txtPathToNona = new System.Windows.Forms.TextBox();
			this.tabCongruence = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbNexus = new System.Windows.Forms.RadioButton();
			this.rbXread = new System.Windows.Forms.RadioButton();
			this.label14 = new System.Windows.Forms.Label();
			this.txtBxFilter = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.btnBrowse2 = new System.Windows.Forms.Button();
			this.txtBxCompTrees = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabAbout = new System.Windows.Forms.TabPage();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.fdRefTree = new System.Windows.Forms.OpenFileDialog();
			this.fdCompTrees = new System.Windows.Forms.OpenFileDialog();
			this.fdOutput = new System.Windows.Forms.OpenFileDialog();
			this.fdNonaBatch = new System.Windows.Forms.OpenFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPest.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabTreeSearch.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabCongruence.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabAbout.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPest);
			this.tabControl1.Controls.Add(this.tabTreeSearch);
			this.tabControl1.Controls.Add(this.tabCongruence);
			this.tabControl1.Controls.Add(this.tabAbout);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(522, 465);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.TabStop = false;
			// 
			// tabPest
			// 
			this.tabPest.Controls.Add(this.groupBox6);
			this.tabPest.Controls.Add(this.groupBox5);
			this.tabPest.Controls.Add(this.panel1);
			this.tabPest.Location = new System.Drawing.Point(4, 24);
			this.tabPest.Name = "tabPest";
			this.tabPest.Size = new System.Drawing.Size(514, 437);
			this.tabPest.TabIndex = 3;
			this.tabPest.Text = "PEST";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cbUseDefaultRefTree);
			this.groupBox6.Controls.Add(this.comboCollapse);
			this.groupBox6.Controls.Add(this.label3);
			this.groupBox6.Controls.Add(this.btnBrowse3);
			this.groupBox6.Controls.Add(this.txtBxOutput);
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Controls.Add(this.btnBrowse1);
			this.groupBox6.Controls.Add(this.txtBxRefTree);
			this.groupBox6.Controls.Add(this.label24);
			this.groupBox6.Location = new System.Drawing.Point(8, 128);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(496, 144);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			// 
			// cbUseDefaultRefTree
			// 
			this.cbUseDefaultRefTree.Checked = true;
			this.cbUseDefaultRefTree.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbUseDefaultRefTree.Enabled = false;
			this.cbUseDefaultRefTree.Location = new System.Drawing.Point(104, 32);
			this.cbUseDefaultRefTree.Name = "cbUseDefaultRefTree";
			this.cbUseDefaultRefTree.Size = new System.Drawing.Size(272, 16);
			this.cbUseDefaultRefTree.TabIndex = 5;
			this.cbUseDefaultRefTree.Text = "use default reference tree from Nona search";
			this.cbUseDefaultRefTree.CheckedChanged += new System.EventHandler(this.cbUseDefaultRefTree_CheckedChanged);
			// 
			// comboCollapse
			// 
			this.comboCollapse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCollapse.Enabled = false;
			this.comboCollapse.Items.AddRange(new object[] {
                                                               "yes",
                                                               "no"});
			this.comboCollapse.Location = new System.Drawing.Point(368, 72);
			this.comboCollapse.MaxDropDownItems = 2;
			this.comboCollapse.Name = "comboCollapse";
			this.comboCollapse.Size = new System.Drawing.Size(41, 23);
			this.comboCollapse.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(232, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(126, 20);
			this.label3.TabIndex = 20;
			this.label3.Text = "Collapse basal node?";
			// 
			// btnBrowse3
			// 
			this.btnBrowse3.Enabled = false;
			this.btnBrowse3.Location = new System.Drawing.Point(416, 96);
			this.btnBrowse3.Name = "btnBrowse3";
			this.btnBrowse3.Size = new System.Drawing.Size(70, 20);
			this.btnBrowse3.TabIndex = 10;
			this.btnBrowse3.Text = "BROWSE";
			this.btnBrowse3.Click += new System.EventHandler(this.btnBrowse3_Click);
			// 
			// txtBxOutput
			// 
			this.txtBxOutput.Enabled = false;
			this.txtBxOutput.Location = new System.Drawing.Point(104, 96);
			this.txtBxOutput.Name = "txtBxOutput";
			this.txtBxOutput.Size = new System.Drawing.Size(304, 21);
			this.txtBxOutput.TabIndex = 9;
			this.txtBxOutput.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Output file:";
			// 
			// btnBrowse1
			// 
			this.btnBrowse1.Enabled = false;
			this.btnBrowse1.Location = new System.Drawing.Point(416, 48);
			this.btnBrowse1.Name = "btnBrowse1";
			this.btnBrowse1.Size = new System.Drawing.Size(70, 20);
			this.btnBrowse1.TabIndex = 7;
			this.btnBrowse1.Text = "BROWSE";
			this.btnBrowse1.Click += new System.EventHandler(this.btnBrowse1_Click);
			// 
			// txtBxRefTree
			// 
			this.txtBxRefTree.Enabled = false;
			this.txtBxRefTree.Location = new System.Drawing.Point(104, 48);
			this.txtBxRefTree.Name = "txtBxRefTree";
			this.txtBxRefTree.Size = new System.Drawing.Size(304, 21);
			this.txtBxRefTree.TabIndex = 6;
			this.txtBxRefTree.Text = "";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(8, 32);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(102, 20);
			this.label24.TabIndex = 7;
			this.label24.Text = "Reference tree:";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cbUnresolved);
			this.groupBox5.Controls.Add(this.cbConflicts);
			this.groupBox5.Controls.Add(this.cbMatches);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Controls.Add(this.cbAssessCongruence);
			this.groupBox5.Controls.Add(this.cbUseNona);
			this.groupBox5.Location = new System.Drawing.Point(8, 24);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(496, 96);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Continuous Jackknife Function Analysis";
			// 
			// cbUnresolved
			// 
			this.cbUnresolved.Enabled = false;
			this.cbUnresolved.Location = new System.Drawing.Point(304, 64);
			this.cbUnresolved.Name = "cbUnresolved";
			this.cbUnresolved.Size = new System.Drawing.Size(91, 20);
			this.cbUnresolved.TabIndex = 4;
			this.cbUnresolved.Text = "unresolved";
			// 
			// cbConflicts
			// 
			this.cbConflicts.Enabled = false;
			this.cbConflicts.Location = new System.Drawing.Point(216, 64);
			this.cbConflicts.Name = "cbConflicts";
			this.cbConflicts.Size = new System.Drawing.Size(79, 20);
			this.cbConflicts.TabIndex = 3;
			this.cbConflicts.Text = "conflicts";
			// 
			// cbMatches
			// 
			this.cbMatches.Checked = true;
			this.cbMatches.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbMatches.Enabled = false;
			this.cbMatches.Location = new System.Drawing.Point(136, 64);
			this.cbMatches.Name = "cbMatches";
			this.cbMatches.Size = new System.Drawing.Size(79, 20);
			this.cbMatches.TabIndex = 2;
			this.cbMatches.Text = "matches";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(48, 64);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(77, 20);
			this.label21.TabIndex = 18;
			this.label21.Text = "Output data:";
			// 
			// cbAssessCongruence
			// 
			this.cbAssessCongruence.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbAssessCongruence.Location = new System.Drawing.Point(16, 40);
			this.cbAssessCongruence.Name = "cbAssessCongruence";
			this.cbAssessCongruence.Size = new System.Drawing.Size(144, 24);
			this.cbAssessCongruence.TabIndex = 1;
			this.cbAssessCongruence.Text = "Assess congruence ";
			this.cbAssessCongruence.CheckedChanged += new System.EventHandler(this.cbAssessCongruence_CheckedChanged);
			// 
			// cbUseNona
			// 
			this.cbUseNona.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbUseNona.Location = new System.Drawing.Point(16, 16);
			this.cbUseNona.Name = "cbUseNona";
			this.cbUseNona.Size = new System.Drawing.Size(144, 24);
			this.cbUseNona.TabIndex = 0;
			this.cbUseNona.Text = "Tree search in NONA";
			this.cbUseNona.CheckedChanged += new System.EventHandler(this.cbUseNona_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.progressBar1);
			this.panel1.Controls.Add(this.btnRun);
			this.panel1.Controls.Add(this.btnStop);
			this.panel1.Controls.Add(this.lblMessage);
			this.panel1.Location = new System.Drawing.Point(8, 296);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(504, 128);
			this.panel1.TabIndex = 0;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 40);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(489, 20);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 8;
			// 
			// btnRun
			// 
			this.btnRun.Location = new System.Drawing.Point(205, 8);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(44, 20);
			this.btnRun.TabIndex = 11;
			this.btnRun.Text = "Run";
			this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
			// 
			// btnStop
			// 
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(262, 8);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(44, 20);
			this.btnStop.TabIndex = 12;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(14, 72);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(483, 34);
			this.lblMessage.TabIndex = 6;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabTreeSearch
			// 
			this.tabTreeSearch.Controls.Add(this.groupBox4);
			this.tabTreeSearch.Controls.Add(this.groupBox3);
			this.tabTreeSearch.Controls.Add(this.groupBox2);
			this.tabTreeSearch.Location = new System.Drawing.Point(4, 24);
			this.tabTreeSearch.Name = "tabTreeSearch";
			this.tabTreeSearch.Size = new System.Drawing.Size(514, 437);
			this.tabTreeSearch.TabIndex = 2;
			this.tabTreeSearch.Text = "Tree seach";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbSaveBatch);
			this.groupBox4.Controls.Add(this.btnWriteBat);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.txtNonaFilePrefix);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.txtNonaTrees);
			this.groupBox4.Controls.Add(this.btnBrowseNonaTree);
			this.groupBox4.Controls.Add(this.txtNonaBatch);
			this.groupBox4.Controls.Add(this.btnBrowseNonaBatch);
			this.groupBox4.Location = new System.Drawing.Point(16, 288);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(488, 144);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "output";
			// 
			// cbSaveBatch
			// 
			this.cbSaveBatch.Enabled = false;
			this.cbSaveBatch.Location = new System.Drawing.Point(8, 64);
			this.cbSaveBatch.Name = "cbSaveBatch";
			this.cbSaveBatch.Size = new System.Drawing.Size(136, 16);
			this.cbSaveBatch.TabIndex = 15;
			this.cbSaveBatch.Text = "save the batch file";
			this.cbSaveBatch.CheckedChanged += new System.EventHandler(this.cbSaveBatch_CheckedChanged);
			// 
			// btnWriteBat
			// 
			this.btnWriteBat.Enabled = false;
			this.btnWriteBat.Location = new System.Drawing.Point(184, 112);
			this.btnWriteBat.Name = "btnWriteBat";
			this.btnWriteBat.Size = new System.Drawing.Size(104, 23);
			this.btnWriteBat.TabIndex = 18;
			this.btnWriteBat.Text = "Write Batch File";
			this.btnWriteBat.Click += new System.EventHandler(this.btnWriteBat_Click);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(8, 16);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(64, 16);
			this.label22.TabIndex = 21;
			this.label22.Text = "Tree files:";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(8, 88);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(64, 16);
			this.label20.TabIndex = 20;
			this.label20.Text = "Batch file:";
			// 
			// txtNonaFilePrefix
			// 
			this.txtNonaFilePrefix.Enabled = false;
			this.txtNonaFilePrefix.Location = new System.Drawing.Point(96, 40);
			this.txtNonaFilePrefix.Name = "txtNonaFilePrefix";
			this.txtNonaFilePrefix.Size = new System.Drawing.Size(288, 21);
			this.txtNonaFilePrefix.TabIndex = 14;
			this.txtNonaFilePrefix.Text = "a";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(8, 40);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(88, 16);
			this.label15.TabIndex = 18;
			this.label15.Text = "Tree file prefix:";
			// 
			// txtNonaTrees
			// 
			this.txtNonaTrees.Enabled = false;
			this.txtNonaTrees.Location = new System.Drawing.Point(96, 16);
			this.txtNonaTrees.Name = "txtNonaTrees";
			this.txtNonaTrees.Size = new System.Drawing.Size(288, 21);
			this.txtNonaTrees.TabIndex = 12;
			this.txtNonaTrees.Text = "";
			// 
			// btnBrowseNonaTree
			// 
			this.btnBrowseNonaTree.Enabled = false;
			this.btnBrowseNonaTree.Location = new System.Drawing.Point(400, 16);
			this.btnBrowseNonaTree.Name = "btnBrowseNonaTree";
			this.btnBrowseNonaTree.TabIndex = 13;
			this.btnBrowseNonaTree.Text = "BROWSE";
			this.btnBrowseNonaTree.Click += new System.EventHandler(this.btnBrowseNonaTree_Click);
			// 
			// txtNonaBatch
			// 
			this.txtNonaBatch.Enabled = false;
			this.txtNonaBatch.Location = new System.Drawing.Point(96, 88);
			this.txtNonaBatch.Name = "txtNonaBatch";
			this.txtNonaBatch.Size = new System.Drawing.Size(288, 21);
			this.txtNonaBatch.TabIndex = 16;
			this.txtNonaBatch.Text = "";
			// 
			// btnBrowseNonaBatch
			// 
			this.btnBrowseNonaBatch.Enabled = false;
			this.btnBrowseNonaBatch.Location = new System.Drawing.Point(400, 88);
			this.btnBrowseNonaBatch.Name = "btnBrowseNonaBatch";
			this.btnBrowseNonaBatch.TabIndex = 17;
			this.btnBrowseNonaBatch.Text = "BROWSE";
			this.btnBrowseNonaBatch.Click += new System.EventHandler(this.btnBrowseNonaBatch_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label23);
			this.groupBox3.Controls.Add(this.rbAmbMinus);
			this.groupBox3.Controls.Add(this.rbAmbEquals);
			this.groupBox3.Controls.Add(this.cbBranchSwap);
			this.groupBox3.Controls.Add(this.txtAddToRep);
			this.groupBox3.Controls.Add(this.cbNumKeep);
			this.groupBox3.Controls.Add(this.txtNumTreesKeep);
			this.groupBox3.Location = new System.Drawing.Point(16, 152);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(488, 128);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Search strategy";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(32, 48);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(288, 16);
			this.label23.TabIndex = 13;
			this.label23.Text = "Number of random taxon addition replicates - mult*";
			// 
			// rbAmbMinus
			// 
			this.rbAmbMinus.Enabled = false;
			this.rbAmbMinus.Location = new System.Drawing.Point(88, 96);
			this.rbAmbMinus.Name = "rbAmbMinus";
			this.rbAmbMinus.Size = new System.Drawing.Size(56, 24);
			this.rbAmbMinus.TabIndex = 11;
			this.rbAmbMinus.Text = "amb-";
			// 
			// rbAmbEquals
			// 
			this.rbAmbEquals.Checked = true;
			this.rbAmbEquals.Enabled = false;
			this.rbAmbEquals.Location = new System.Drawing.Point(16, 96);
			this.rbAmbEquals.Name = "rbAmbEquals";
			this.rbAmbEquals.Size = new System.Drawing.Size(56, 24);
			this.rbAmbEquals.TabIndex = 10;
			this.rbAmbEquals.TabStop = true;
			this.rbAmbEquals.Text = "amb=";
			// 
			// cbBranchSwap
			// 
			this.cbBranchSwap.Enabled = false;
			this.cbBranchSwap.Location = new System.Drawing.Point(16, 72);
			this.cbBranchSwap.Name = "cbBranchSwap";
			this.cbBranchSwap.Size = new System.Drawing.Size(160, 24);
			this.cbBranchSwap.TabIndex = 9;
			this.cbBranchSwap.Text = "Branch swapping - max*";
			// 
			// txtAddToRep
			// 
			this.txtAddToRep.Enabled = false;
			this.txtAddToRep.Location = new System.Drawing.Point(320, 48);
			this.txtAddToRep.MaxLength = 4;
			this.txtAddToRep.Name = "txtAddToRep";
			this.txtAddToRep.Size = new System.Drawing.Size(64, 21);
			this.txtAddToRep.TabIndex = 8;
			this.txtAddToRep.Text = "50";
			this.txtAddToRep.Leave += new System.EventHandler(this.txtAddToRep_Leave);
			// 
			// cbNumKeep
			// 
			this.cbNumKeep.Checked = true;
			this.cbNumKeep.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNumKeep.Enabled = false;
			this.cbNumKeep.Location = new System.Drawing.Point(16, 24);
			this.cbNumKeep.Name = "cbNumKeep";
			this.cbNumKeep.Size = new System.Drawing.Size(272, 24);
			this.cbNumKeep.TabIndex = 6;
			this.cbNumKeep.Text = "Number of trees to keep for each search - h/";
			this.cbNumKeep.CheckedChanged += new System.EventHandler(this.cbNumKeep_CheckedChanged);
			// 
			// txtNumTreesKeep
			// 
			this.txtNumTreesKeep.Enabled = false;
			this.txtNumTreesKeep.Location = new System.Drawing.Point(320, 24);
			this.txtNumTreesKeep.MaxLength = 5;
			this.txtNumTreesKeep.Name = "txtNumTreesKeep";
			this.txtNumTreesKeep.Size = new System.Drawing.Size(64, 21);
			this.txtNumTreesKeep.TabIndex = 7;
			this.txtNumTreesKeep.Text = "10";
			this.txtNumTreesKeep.Leave += new System.EventHandler(this.txtNumTreesKeep_Leave);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnBrowseMatrix);
			this.groupBox2.Controls.Add(this.txtPathToMatrix);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.txtInterval);
			this.groupBox2.Controls.Add(this.txtReplicates);
			this.groupBox2.Controls.Add(this.label19);
			this.groupBox2.Controls.Add(this.label18);
			this.groupBox2.Controls.Add(this.btnBrowseNona);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.txtPathToNona);
			this.groupBox2.Location = new System.Drawing.Point(16, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(488, 128);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnBrowseMatrix
			// 
			this.btnBrowseMatrix.Enabled = false;
			this.btnBrowseMatrix.Location = new System.Drawing.Point(400, 48);
			this.btnBrowseMatrix.Name = "btnBrowseMatrix";
			this.btnBrowseMatrix.TabIndex = 3;
			this.btnBrowseMatrix.Text = "BROWSE";
			this.btnBrowseMatrix.Click += new System.EventHandler(this.btnBrowseMatrix_Click);
			// 
			// txtPathToMatrix
			// 
			this.txtPathToMatrix.Enabled = false;
			this.txtPathToMatrix.Location = new System.Drawing.Point(104, 48);
			this.txtPathToMatrix.Name = "txtPathToMatrix";
			this.txtPathToMatrix.Size = new System.Drawing.Size(280, 21);
			this.txtPathToMatrix.TabIndex = 2;
			this.txtPathToMatrix.Text = "";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(8, 48);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(88, 16);
			this.label16.TabIndex = 7;
			this.label16.Text = "Path to matrix:";
			// 
			// txtInterval
			// 
			this.txtInterval.Enabled = false;
			this.txtInterval.Location = new System.Drawing.Point(320, 96);
			this.txtInterval.MaxLength = 2;
			this.txtInterval.Name = "txtInterval";
			this.txtInterval.Size = new System.Drawing.Size(64, 21);
			this.txtInterval.TabIndex = 5;
			this.txtInterval.Text = "2";
			this.txtInterval.Leave += new System.EventHandler(this.txtInterval_Leave);
			// 
			// txtReplicates
			// 
			this.txtReplicates.Enabled = false;
			this.txtReplicates.Location = new System.Drawing.Point(320, 72);
			this.txtReplicates.MaxLength = 5;
			this.txtReplicates.Name = "txtReplicates";
			this.txtReplicates.Size = new System.Drawing.Size(64, 21);
			this.txtReplicates.TabIndex = 4;
			this.txtReplicates.Text = "100";
			this.txtReplicates.Leave += new System.EventHandler(this.txtReplicates_Leave);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(8, 96);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(272, 16);
			this.label19.TabIndex = 4;
			this.label19.Text = "Interval between batches:";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(8, 72);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(272, 16);
			this.label18.TabIndex = 3;
			this.label18.Text = "Replicates for each batch of rarefied characters:";
			// 
			// btnBrowseNona
			// 
			this.btnBrowseNona.Enabled = false;
			this.btnBrowseNona.Location = new System.Drawing.Point(400, 24);
			this.btnBrowseNona.Name = "btnBrowseNona";
			this.btnBrowseNona.TabIndex = 1;
			this.btnBrowseNona.Text = "BROWSE";
			this.btnBrowseNona.Click += new System.EventHandler(this.btnBrowseNona_Click);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 16);
			this.label17.TabIndex = 1;
			this.label17.Text = "Path to NONA:";
			// 
			// txtPathToNona
			// 
			this.txtPathToNona.Enabled = false;
			this.txtPathToNona.Location = new System.Drawing.Point(104, 24);
			this.txtPathToNona.Name = "txtPathToNona";
			this.txtPathToNona.Size = new System.Drawing.Size(280, 21);
			this.txtPathToNona.TabIndex = 0;
			this.txtPathToNona.Text = "";
			// 
			// tabCongruence
			// 
			this.tabCongruence.Controls.Add(this.groupBox1);
			this.tabCongruence.Location = new System.Drawing.Point(4, 24);
			this.tabCongruence.Name = "tabCongruence";
			this.tabCongruence.Size = new System.Drawing.Size(514, 437);
			this.tabCongruence.TabIndex = 0;
			this.tabCongruence.Text = "Congruence";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbNexus);
			this.groupBox1.Controls.Add(this.rbXread);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.txtBxFilter);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.btnBrowse2);
			this.groupBox1.Controls.Add(this.txtBxCompTrees);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(13, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(489, 81);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// rbNexus
			// 
			this.rbNexus.Enabled = false;
			this.rbNexus.Location = new System.Drawing.Point(328, 47);
			this.rbNexus.Name = "rbNexus";
			this.rbNexus.Size = new System.Drawing.Size(64, 16);
			this.rbNexus.TabIndex = 4;
			this.rbNexus.Text = "nexus";
			// 
			// rbXread
			// 
			this.rbXread.Checked = true;
			this.rbXread.Enabled = false;
			this.rbXread.Location = new System.Drawing.Point(256, 47);
			this.rbXread.Name = "rbXread";
			this.rbXread.Size = new System.Drawing.Size(64, 16);
			this.rbXread.TabIndex = 3;
			this.rbXread.TabStop = true;
			this.rbXread.Text = "xread";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(171, 47);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 11;
			this.label14.Text = "tree format:";
			// 
			// txtBxFilter
			// 
			this.txtBxFilter.Enabled = false;
			this.txtBxFilter.Location = new System.Drawing.Point(121, 47);
			this.txtBxFilter.Name = "txtBxFilter";
			this.txtBxFilter.Size = new System.Drawing.Size(38, 21);
			this.txtBxFilter.TabIndex = 2;
			this.txtBxFilter.Text = "*.tre";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 47);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(102, 20);
			this.label13.TabIndex = 9;
			this.label13.Text = "Filter tree files:";
			// 
			// btnBrowse2
			// 
			this.btnBrowse2.Enabled = false;
			this.btnBrowse2.Location = new System.Drawing.Point(407, 20);
			this.btnBrowse2.Name = "btnBrowse2";
			this.btnBrowse2.Size = new System.Drawing.Size(70, 20);
			this.btnBrowse2.TabIndex = 1;
			this.btnBrowse2.Text = "BROWSE";
			this.btnBrowse2.Click += new System.EventHandler(this.btnBrowse2_Click);
			// 
			// txtBxCompTrees
			// 
			this.txtBxCompTrees.Enabled = false;
			this.txtBxCompTrees.Location = new System.Drawing.Point(121, 20);
			this.txtBxCompTrees.Name = "txtBxCompTrees";
			this.txtBxCompTrees.Size = new System.Drawing.Size(279, 21);
			this.txtBxCompTrees.TabIndex = 0;
			this.txtBxCompTrees.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(121, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Comparison trees:";
			// 
			// tabAbout
			// 
			this.tabAbout.Controls.Add(this.label12);
			this.tabAbout.Controls.Add(this.label11);
			this.tabAbout.Controls.Add(this.label10);
			this.tabAbout.Controls.Add(this.label9);
			this.tabAbout.Controls.Add(this.label8);
			this.tabAbout.Controls.Add(this.label7);
			this.tabAbout.Controls.Add(this.label6);
			this.tabAbout.Controls.Add(this.label5);
			this.tabAbout.Controls.Add(this.label4);
			this.tabAbout.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabAbout.Location = new System.Drawing.Point(4, 24);
			this.tabAbout.Name = "tabAbout";
			this.tabAbout.Size = new System.Drawing.Size(514, 437);
			this.tabAbout.TabIndex = 1;
			this.tabAbout.Text = "About";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(207, 240);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(101, 20);
			this.label12.TabIndex = 8;
			this.label12.Text = "Copyright 2004";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(118, 207);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(298, 20);
			this.label11.TabIndex = 7;
			this.label11.Text = "Example City, EX 00000, USA";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(118, 187);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(298, 20);
			this.label10.TabIndex = 6;
			this.label10.Text = "Example Institution, PO Box 10000 ";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(118, 167);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(292, 20);
			this.label9.TabIndex = 5;
			this.label9.Text = "Example Museum, Building 100";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(118, 148);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(298, 19);
			this.label8.TabIndex = 4;
			this.label8.Text = "Department of Example Studies";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(118, 128);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(254, 20);
			this.label7.TabIndex = 3;
			this.label7.Text = "Available from John Example";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(118, 94);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(279, 20);
			this.label6.TabIndex = 2;
			this.label6.Text = "Jane Example and John Example";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(213, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 20);
			this.label5.TabIndex = 1;
			this.label5.Text = "Version 3.0";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(80, 41);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(368, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "PEST: Precision Estimated by Sampling Traits";
			// 
			// fdRefTree
			// 
			this.fdRefTree.Title = "Reference Tree";
			// 
			// fdCompTrees
			// 
			this.fdCompTrees.Title = "Directory of Comparison Trees";
			// 
			// fdOutput
			// 
			this.fdOutput.CheckFileExists = false;
			this.fdOutput.Title = "Output File";
			// 
			// fdNonaBatch
			// 
			this.fdNonaBatch.CheckFileExists = false;
			this.fdNonaBatch.DefaultExt = "bat";
			this.fdNonaBatch.Filter = "batch files|*.bat|All files|*.*";
			this.fdNonaBatch.Title = "Nona Batch File";
			// 
			// PestGUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(521, 464);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PestGUI";
			this.Text = "PEST";
			this.tabControl1.ResumeLayout(false);
			this.tabPest.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabTreeSearch.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabCongruence.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabAbout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event handling methods

		/// <summary>
		/// Browses the filesystem for the reference tree file.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowse1_Click(object sender, System.EventArgs e)
		{
			// fdRefTree is also opened for the NONA path and the matrix, each with its own title,
			// so the title is set back before each use.
			this.fdRefTree.Title = "Reference Tree";
			// A cancelled dialog leaves the text box as it was.
			if ( this.fdRefTree.ShowDialog(this) != DialogResult.OK )
			{
				return;
			}
			// Replaces whatever was typed in the reference tree box.
			string filename = fdRefTree.FileName;
			txtBxRefTree.Text = filename;
		}
		/// <summary>
		/// Browses the filesystem for the comparison tree directory
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowse2_Click(object sender, System.EventArgs e)
		{
			// A blank or whitespace-only result leaves the comparison-tree directory unchanged.
			string path = dirSelector.GetSelectedDirectory(this);
			if ( path.Trim().Length > 0 )
			{
				txtBxCompTrees.Text = path;
			}
		}
		/// <summary>
		/// Browses the filesystem for the output file.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowse3_Click(object sender, System.EventArgs e)
		{
			// fdOutput has CheckFileExists off, so a file that does not exist yet can be named as
			// the output.
			if ( this.fdOutput.ShowDialog(this) != DialogResult.OK )
			{
				return;
			}
			string filename = fdOutput.FileName;
			txtBxOutput.Text = filename;
		} 
		/// <summary>
		/// Browses the filesystem for the Nona batch file.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowseNonaBatch_Click(object sender, System.EventArgs e)
		{
			// fdNonaBatch has CheckFileExists off and the default extension "bat", so a new batch
			// file name can be entered without its extension.
			if ( this.fdNonaBatch.ShowDialog(this) != DialogResult.OK )
			{
				return;
			}

			string filename = fdNonaBatch.FileName;
			this.txtNonaBatch.Text = filename;

		}
		/// <summary>
		/// Browses the filesystem for a directory to store the tree files.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowseNonaTree_Click(object sender, System.EventArgs e)
		{         
			// As with the comparison trees, a blank result keeps the current tree directory.
			string path = dirSelector.GetSelectedDirectory(this);
			if ( path.Trim().Length > 0 )
			{
				txtNonaTrees.Text = path;
			}
		}
		/// <summary>
		/// Browses the filesystem for the path to Nona.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowseNona_Click(object sender, System.EventArgs e)
		{
			// The reference-tree dialog is reused here. Its title is reset by every handler that
			// opens it, and its file name is taken only when the dialog is not cancelled.
			this.fdRefTree.Title = "Path to Nona";
			if ( this.fdRefTree.ShowDialog(this) != DialogResult.OK )
			{
				return;
			}
			string filename = fdRefTree.FileName;
			// The chosen file is not checked here; validateTreeSearch later requires that it
			// exists and ends with "nona.exe".
			this.txtPathToNona.Text = filename;
		}
		/// <summary>
		/// Browses the filesystem for the path to the matrix.
		/// </summary>
		/// <param name="sender">Browse button.</param>
		/// <param name="e">Mouse click event.</param>
		private void btnBrowseMatrix_Click(object sender, System.EventArgs e)
		{
			// The dialog shared with the reference tree gets its own title for the matrix.
			this.fdRefTree.Title = "Path to matrix file";
			if ( this.fdRefTree.ShowDialog(this) != DialogResult.OK )
			{
				return;
			}
			string filename = fdRefTree.FileName;
			this.txtPathToMatrix.Text = filename;
		}

		/// <summary>
		/// Enables or disables widgets for congruence analysis.
		/// </summary>
		/// <param name="sender">Assess congruence checkbox</param>
		/// <param name="e">Mouse click.</param>
		private void cbAssessCongruence_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs whenever the box toggles, including when code changes it.
			if ( cbAssessCongruence.Checked )
			{
				enableCongruenceWidgets();
			}
			else
			{
				disableCongruenceWidgets();
			}
		}
		/// <summary>
		/// Disables all congruence widgets.
		/// </summary>
		private void disableCongruenceWidgets()
		{
			// Turns every congruence widget off whatever the NONA checkbox says.
			// doTreeSearchInNona also uses it to lock the form while NONA runs.
			this.cbConflicts.Enabled = false;
			this.cbMatches.Enabled = false;
			this.cbUnresolved.Enabled = false;
			this.btnBrowse1.Enabled = false;
			this.btnBrowse3.Enabled = false;
			this.txtBxRefTree.Enabled = false;
			this.comboCollapse.Enabled = false;
			this.txtBxCompTrees.Enabled = false;
			this.btnBrowse2.Enabled = false;
			this.txtBxFilter.Enabled = false;
			this.rbXread.Enabled = false;
			this.rbNexus.Enabled = false;
			this.txtBxOutput.Enabled = false;
			this.cbUseDefaultRefTree.Enabled = false;
		}
		/// <summary>
		/// Enables congruence widgets.
		/// </summary>
		private void enableCongruenceWidgets()
		{
			// These six widgets are needed whether the trees come from NONA or from a directory.
			this.cbConflicts.Enabled = true;
			this.cbMatches.Enabled = true;
			this.cbUnresolved.Enabled = true;
			this.btnBrowse3.Enabled = true;
			this.comboCollapse.Enabled = true;
			this.txtBxOutput.Enabled = true;

			// With NONA on, the comparison trees are NONA's output directory (RunAnalysis reads
			// txtNonaTrees when txtBxCompTrees is disabled), so the directory, filter and format
			// inputs stay off and the default-reference-tree option becomes available.
			if ( cbUseNona.Checked )
			{
				this.cbUseDefaultRefTree.Enabled = true;
				this.txtBxCompTrees.Enabled = false;
				this.btnBrowse2.Enabled = false;
				this.txtBxFilter.Enabled = false;
				this.rbXread.Enabled = false;
				this.rbNexus.Enabled = false;
			}
			else
			{
				this.txtBxCompTrees.Enabled = true;
				this.btnBrowse2.Enabled = true;
				this.txtBxFilter.Enabled = true;
				this.rbXread.Enabled = true;
				this.rbNexus.Enabled = true;
			}
			// This check comes after the NONA branch because that branch may have just enabled the
			// option. Example: with NONA on and the option checked, the reference tree box stays
			// off; with NONA off the option is still disabled, so the box is on.
			if ( cbUseDefaultRefTree.Enabled && cbUseDefaultRefTree.Checked )
			{
				this.txtBxRefTree.Enabled = false;
				this.btnBrowse1.Enabled = false;
			}
			else
			{
				this.txtBxRefTree.Enabled = true;
				this.btnBrowse1.Enabled = true;
			}
		}
		/// <summary>
		/// Enables tree widgets.
		/// </summary>
		/// <param name="sender">Use tree search in NONA checkbox</param>
		/// <param name="e">Mouse click.</param>
		private void cbUseNona_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both tabs are adjusted, because NONA's output replaces the comparison-tree inputs on
			// the Congruence tab.
			if ( cbUseNona.Checked )
			{
				enableTreeWidgets();
				// Done after enableTreeWidgets, so these stay off even when congruence is on.
				this.txtBxCompTrees.Enabled = false;
				this.btnBrowse2.Enabled = false;
				this.txtBxFilter.Enabled = false;
				this.rbXread.Enabled = false;
				this.rbNexus.Enabled = false;
				// Without congruence the reference tree widgets were already turned off by
				// disableCongruenceWidgets, so nothing more changes.
				if ( !cbAssessCongruence.Checked )
				{								  
					return;
				}
				// enableTreeWidgets has just checked the default reference tree option, so the
				// typed reference tree is not used.
				this.txtBxRefTree.Enabled = false;
				this.btnBrowse1.Enabled = false;
			}
			else
			{
				// This also disables the default-reference-tree option, which makes the typed
				// reference tree required again.
				disableTreeWidgets();

				// With congruence still on, the comparison-tree inputs and the reference tree
				// return, since NONA no longer supplies them.
				if ( cbAssessCongruence.Checked )
				{
					this.txtBxCompTrees.Enabled = true;
					this.btnBrowse2.Enabled = true;
					this.txtBxFilter.Enabled = true;
					this.rbXread.Enabled = true;
					this.rbNexus.Enabled = true;
					this.txtBxRefTree.Enabled = true;
					this.btnBrowse1.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Enables tree widgets.
		/// </summary>
		private void enableTreeWidgets()
		{
			// Called when NONA is checked, and again by RunNona to give the controls back after a
			// run.
			this.txtPathToNona.Enabled = true;
			this.btnBrowseNona.Enabled = true;
			this.txtReplicates.Enabled = true;
			this.txtInterval.Enabled = true;
			this.cbNumKeep.Enabled = true;
			this.cbBranchSwap.Enabled = true;
			this.rbAmbEquals.Enabled = true;
			this.rbAmbMinus.Enabled = true;
			// The trees-to-keep box follows its checkbox, as in cbNumKeep_CheckedChanged.
			if ( cbNumKeep.Checked )
			{
				this.txtNumTreesKeep.Enabled = true;
			}
			this.txtAddToRep.Enabled = true;
			this.txtNonaTrees.Enabled = true;
			this.txtNonaFilePrefix.Enabled = true;
			this.btnBrowseNonaTree.Enabled = true;
			this.btnBrowseMatrix.Enabled = true;
			this.txtPathToMatrix.Enabled = true;
			this.cbSaveBatch.Enabled = true;

			// Whenever congruence is on, this forces the default reference tree option on and
			// checked. RunNona saves and restores the user's choice around this call.
			if ( cbAssessCongruence.Checked )
			{ 
				this.cbUseDefaultRefTree.Enabled = true;
				this.cbUseDefaultRefTree.Checked = true;
			}

			// The batch file widgets follow cbSaveBatch, as in its own handler.
			if ( cbSaveBatch.Checked )
			{
				this.txtNonaBatch.Enabled = true;
				this.btnBrowseNonaBatch.Enabled = true;
				this.btnWriteBat.Enabled = true;
			}
			else
			{
				this.txtNonaBatch.Enabled = false;
				this.btnBrowseNonaBatch.Enabled = false;
				this.btnWriteBat.Enabled = false;
			}
		}
		/// <summary>
		/// Disables tree widgets
		/// </summary>
		private void disableTreeWidgets()
		{
			// Unlike the enable path, this turns everything off without looking at any checkbox
			// state, including the default-reference-tree option.
			this.txtPathToNona.Enabled = false;
			this.btnBrowseNona.Enabled = false;
			this.txtReplicates.Enabled = false;
			this.txtInterval.Enabled = false;
			this.cbNumKeep.Enabled = false;
			this.cbBranchSwap.Enabled = false;
			this.rbAmbEquals.Enabled = false;
			this.rbAmbMinus.Enabled = false;
			this.txtNumTreesKeep.Enabled = false;
			this.txtAddToRep.Enabled = false;
			this.txtNonaBatch.Enabled = false;
			this.txtNonaTrees.Enabled = false;
			this.txtNonaFilePrefix.Enabled = false;
			this.btnBrowseNonaBatch.Enabled = false;
			this.btnBrowseNonaTree.Enabled = false;
			this.btnWriteBat.Enabled = false;
			this.btnBrowseMatrix.Enabled = false;
			this.txtPathToMatrix.Enabled = false;
			this.cbUseDefaultRefTree.Enabled = false;
			this.cbSaveBatch.Enabled = false;
		}

		/// <summary>
		/// Enables/disables the text box to specify thte number of trees to keep
		/// for each search replicate.
		/// </summary>
		/// <param name="sender">The 'Number of trees to keep...' option.</param>
		/// <param name="e">Mouse click.</param>
		private void cbNumKeep_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the enabled state changes; the typed number stays.
			if ( cbNumKeep.Checked )
			{
				this.txtNumTreesKeep.Enabled = true;
			}
			else
			{
				this.txtNumTreesKeep.Enabled = false;
			}
		}
		/// <summary>
		/// Disables the reference tree text field widgets when the user has
		/// checked the 'use default reference tree...' option.
		/// </summary>
		/// <param name="sender">the 'use default reference tree..." option.</param>
		/// <param name="e">Mouse click.</param>
		private void cbUseDefaultRefTree_CheckedChanged(object sender, System.EventArgs e)
		{
			// The option is only enabled while both stages are selected, so it takes effect only
			// then.
			if ( cbUseDefaultRefTree.Checked )
			{
				this.txtBxRefTree.Enabled = false;
				this.btnBrowse1.Enabled = false;
			}
			else
			{
				this.txtBxRefTree.Enabled = true;
				this.btnBrowse1.Enabled = true;
			}
		}
		/// <summary>
		/// Handles the 'save nona batch file' checkbox
		/// </summary>
		/// <param name="sender">The 'save nona batch file' checkbox</param>
		/// <param name="e">Mouse click.</param>
		private void cbSaveBatch_CheckedChanged(object sender, System.EventArgs e)
		{
			// btnWriteBat is tied to this checkbox, so the batch file can be written by hand only
			// when it will be kept.
			if ( cbSaveBatch.Checked )
			{
				this.txtNonaBatch.Enabled = true;
				this.btnBrowseNonaBatch.Enabled = true;
				this.btnWriteBat.Enabled = true;
			}
			else
			{
				this.txtNonaBatch.Enabled = false;
				this.btnBrowseNonaBatch.Enabled = false;
				this.btnWriteBat.Enabled = false;
			}
		}
		/// <summary>
		/// Validates the replicates for charater subsets text field.
		/// </summary>
		/// <param name="sender">Replicates for each search text field</param>
		/// <param name="e">Leave event.</param>
		private void txtReplicates_Leave(object sender, System.EventArgs e)
		{
			// Runs when focus leaves the box. Empty text, text that is not an integer and numbers
			// outside 1..99999 all lead to the same error. Example: "0" fails the range check,
			// while "abc" makes int.Parse throw and is caught.
			string tmp = txtReplicates.Text;
			if ( tmp != null )
			{
				if ( tmp.Trim().Length > 0 )
				{
					try
					{
						// int.Parse accepts leading and trailing spaces by default, so " 25 "
						// passes as 25.
						int number = int.Parse(tmp);
						if ( number < 1 || number > 99999 )
						{
							showReplicatesError();
						}
					}
					catch
					{
						showReplicatesError();
					}
				}
				else
				{
					showReplicatesError();
				}
			}
		}
		/// <summary>
		/// Show the error message and assigns a default value
		/// </summary>
		private void showReplicatesError()
		{
			MessageBox.Show(this, @"The replicates for each batch of rarefied characters must be an integer between 1 and 99999.",
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// The box is reset to 10 and given focus again, so the user sees the value that
			// replaced the bad one.
			this.txtReplicates.Text = "10";
			this.txtReplicates.Focus();
		}
		/// <summary>
		/// Validates the interval between batches text field.
		/// </summary>
		/// <param name="sender">Interval between batches text field.</param>
		/// <param name="e">Leave event.</param>
		private void txtInterval_Leave(object sender, System.EventArgs e)
		{
			string tmp = txtInterval.Text;
			if ( tmp != null )
			{
				if ( tmp.Trim().Length > 0 )
				{
					try
					{
						int number = int.Parse(tmp);
						// The box allows two characters, so 51 to 99 can be typed; these are
						// rejected here, as are 0 and 1.
						if ( number < 2 || number > 50)
						{
							showIntervalError();
						}
					}
					catch
					{
						showIntervalError();
					}
				}
				else
				{
					showIntervalError();
				}
			}
		}
		/// <summary>
		/// Shows the error message and assigns a default value
		/// </summary>
		private void showIntervalError()
		{
			MessageBox.Show(this, @"The interval between batches must be an integer between 2 and 50.",
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// The reset value 2 is the lower limit of the allowed range.
			this.txtInterval.Text = "2";
			this.txtInterval.Focus();
		}
		/// <summary>
		/// Validates the number of trees to keep text field.  
		/// </summary>
		/// <param name="sender">number of trees to keep textfield</param>
		/// <param name="e">Leave event.</param>
		private void txtNumTreesKeep_Leave(object sender, System.EventArgs e)
		{     
			string tmp = txtNumTreesKeep.Text;
			if ( tmp != null )
			{
				if ( tmp.Trim().Length > 0 )
				{
					try
					{
						int number = int.Parse(tmp);
						// The box allows five characters, so 10001 to 99999 can be typed and are
						// rejected here.
						if ( number < 1 || number > 10000)
						{
							showNumTreesKeepError();
						}
					}
					catch
					{
						showNumTreesKeepError();
					}
				}
				else
				{
					showNumTreesKeepError();
				}
			}
		}
		/// <summary>
		/// Shows the error message and assigns a default value
		/// </summary>
		private void showNumTreesKeepError()
		{
			MessageBox.Show(this, @"The number of trees to keep for each search must be an integer between 1 and 10000.",
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Resets to 10, the same value the designer puts in the box.
			this.txtNumTreesKeep.Text = "10";
			this.txtNumTreesKeep.Focus();
		}
		/// <summary>
		/// Validates the number of random taxon addition replicates 
		/// text box
		/// </summary>
		/// <param name="sender">Number of random taxon addition replicates textbox</param>
		/// <param name="e">Leave event</param>
		private void txtAddToRep_Leave(object sender, System.EventArgs e)
		{
			string tmp = txtAddToRep.Text;
			if ( tmp != null )
			{
				if ( tmp.Trim().Length > 0 )
				{
					try
					{
						int number = int.Parse(tmp);
						// The box allows four characters, so 1001 to 9999 can be typed and are
						// rejected here.
						if ( number < 1 || number > 1000)
						{
							showAddToRepError();
						}
					}
					catch
					{
						showAddToRepError();
					}
				}
				else
				{
					showAddToRepError();
				}
			}      
		}
		/// <summary>
		/// Shows the error message and assigns a default value
		/// </summary>
		private void showAddToRepError()
		{
			MessageBox.Show(this, @"The number of random taxon addition replicates must be an integer between 1 and 1000.",
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			this.txtAddToRep.Text = "50";
			this.txtAddToRep.Focus();
		}  
		/// <summary>
		/// Writes the Nona batch file.
		/// </summary>
		/// <param name="sender">Write batch file button</param>
		/// <param name="e">Mouse click</param>
		private void btnWriteBat_Click(object sender, System.EventArgs e)
		{
			// This also sets pathToBatch and saveBatFile, so a later run uses this same batch file
			// path.
			bool OK = writeBatchFile();
			if ( OK )
			{
				MessageBox.Show(this, "The batch file has been written.", 
					"Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			MessageBox.Show(this, "An error occurred while writing the batch file.",
				"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

		}
		/// <summary>
		/// Writes the batch file
		/// </summary>
		/// <returns>true if the file was written successfully.</returns>
		private bool writeBatchFile()
		{
			string path = this.txtPathToNona.Text;
			string pathToMatrix = this.txtPathToMatrix.Text;
			string reps = this.txtReplicates.Text;
			string inter = this.txtInterval.Text;
			string keepTrees = this.txtNumTreesKeep.Text;
			string repTaxonAdd = this.txtAddToRep.Text;

			// The radio buttons pick the ambiguity switch passed on to the batch writer: "amb="
			// unless amb- is selected.
			string ambiguity = "amb=";
			if ( !rbAmbEquals.Checked)
			{
				ambiguity = "amb-";
			}

			string pathToOutput = this.txtNonaTrees.Text;
			string filePrefix = this.txtNonaFilePrefix.Text;

			// Besides returning the path, this sets saveBatFile, which RunNona reads later.
			pathToBatch = getPathToBatch(pathToOutput);
			bool swap = cbBranchSwap.Checked;
			// The four numbers are parsed without a try block, so text that is not an integer
			// throws out of this method instead of returning false. The Leave handlers normally
			// keep these values valid.
			int interval = int.Parse(inter);
			int replicates = int.Parse(reps);
			int topN = int.Parse(keepTrees);
			int replTA = int.Parse(repTaxonAdd);
			// The trees-to-keep checkbox is passed on as the noStops flag, next to the topN count.
			bool noStops = cbNumKeep.Checked;

			// The result of writing the file is the result of the method.
			bool NO_ERROR = NonaBatchWriter.WriteNonaBatchFile(ambiguity,
				filePrefix,
				interval,
				replicates,
				noStops,
				topN,
				replTA,
                swap,
				pathToBatch);

			return NO_ERROR;	
		}
		/// <summary>
		/// Returns the path to the batch file.
		/// </summary>
		/// <param name="argPathToOutput">The directory the tree files are written to</param>
		/// <returns>the path to the Nona batch file</returns>
		private string getPathToBatch(string argPathToOutput)
		{
			string pathToBatch = "";
			// Checking Enabled as well as Checked means that a checked but disabled save box still
			// falls back to the temporary file.
			if (cbSaveBatch.Enabled && cbSaveBatch.Checked )
			{
				pathToBatch = txtNonaBatch.Text;
				saveBatFile = true;
			}
			else
			{
				// Example: tree directory D:\out gives D:\out\tmp.bat. An empty directory gives
				// "\tmp.bat".
				pathToBatch = argPathToOutput + "\\" +  "tmp.bat";
				saveBatFile = false;
			}
			return pathToBatch;
		}
		/// <summary>
		/// Starts the run in its own thread.
		/// </summary>
		/// <param name="sender">Run button.</param>
		/// <param name="e">Mouse click.</param>
		private void btnRun_Click(object sender, System.EventArgs e)
		{
			bool ready = validateInput();
			if ( ready )
			{
				// validateInput has already written the batch file and set pathToBatch, which this
				// thread reads.
				RunBtnThread = new Thread( new ThreadStart(RunBtnClicked) );
				RunBtnThread.Name = "RunBtnThread";
				// The form's thread is set to the lowest priority and the worker to the highest;
				// StartAnalysis does the same.
				Thread.CurrentThread.Priority = ThreadPriority.Lowest;
				RunBtnThread.Priority = ThreadPriority.Highest;

				RunBtnThread.Start();
			}
		}
		/// <summary>
		/// This method is run by RunBtnThread
		/// </summary>
		private void RunBtnClicked()
		{
			bool result;
		    // This returns true when NONA is not selected, so the congruence stage can run on its
		    // own.
		    result = doTreeSearchInNona();
			if ( result )
			{
				// Congruence only runs after NONA succeeds or was skipped. A true result means the
				// analysis thread started, not that it finished.
				result = doAssessCongruence();
			}
			return;
		}
		/// <summary>
		/// Validates user input
		/// </summary>
		/// <returns>true if the form is ready</returns>
		private bool validateInput()
		{ 
			bool ready = true;
			// At least one stage must be selected; only one dialog is shown for this case.
			if ( !cbAssessCongruence.Checked && !cbUseNona.Checked )
			{
				MessageBox.Show(this, "Please select Tree search in NONA or Assess congruence or both.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ready = false;
			}
			else if ( cbUseNona.Checked )
			{
				// The tree search checks run first, so their dialogs appear before any congruence
				// dialog.
				ready &= validateTreeSearch();
			}
			// Congruence is checked only if everything before it passed.
			if ( ready && cbAssessCongruence.Checked )
			{
				ready &= validateCongruence();
			}
			return ready;
		}
		/// <summary>
		/// Validates the Tree Search form
		/// </summary>
		/// <returns>true if the tree search options are valid</returns>
		private bool validateTreeSearch()
		{
			bool ready = true;
			// Checking the inputs writes the batch file as a side effect. Every check below runs,
			// so several error dialogs can appear in a row.
			if ( !writeBatchFile() )
			{
				ready = false;
				MessageBox.Show(this, "An error occurred while writing the batch file.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			string pathToOutput = txtNonaTrees.Text;
			bool exists = Directory.Exists( pathToOutput );
			if ( !exists  )
			{
				ready = false;
				MessageBox.Show(this, "Please enter an existing directory in the Tree Search tab under output Tree files.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			string pathToNona = txtPathToNona.Text;
			bool exists2 = File.Exists( pathToNona );
			// The path must end in exactly "nona.exe", and EndsWith is case-sensitive here, so
			// "NONA.EXE" is rejected.
			exists2 &= pathToNona.EndsWith("nona.exe");
			if ( !exists2 )
			{
				ready = false;
				MessageBox.Show(this, "Please the path to nona.exe in the Tree Search tab.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			string pathToMatrix = txtPathToMatrix.Text;
			bool exists3 = File.Exists( pathToMatrix );
			if ( !exists3 )
			{
				ready = false;
				MessageBox.Show(this, "Please enter the path to the matrix file in the Tree Search tab.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}       
			return ready;
		}
		/// <summary>
		/// Validates the congruence form.
		/// </summary>
		/// <returns>true if the congruence options are valid</returns>
		private bool validateCongruence()
		{
			bool ready = true;
			// Only the first failed check shows a dialog, because of the else-if chain.
			if ( !cbConflicts.Checked && !cbMatches.Checked && !cbUnresolved.Checked )
			{
				MessageBox.Show(this, "Please select the output data type.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ready = false;
			}
			else if ( txtBxOutput.Text.Trim().Length <= 0 )
			{
				MessageBox.Show(this, "Please enter a value in the Output file text field.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ready = false;
			}
			else if ( txtBxRefTree.Text.Trim().Length <= 0 && !cbUseDefaultRefTree.Enabled  ||
				cbUseDefaultRefTree.Enabled && !cbUseDefaultRefTree.Checked && txtBxRefTree.Text.Trim().Length <= 0 )
			{
				// && binds tighter than ||. A reference tree is required when the default option
				// is disabled, or when it is enabled but unchecked; in both cases the box must
				// hold text.
				MessageBox.Show(this, "Please enter a value for the reference tree.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ready = false;
			}
			else if ( !cbUseNona.Checked && txtBxCompTrees.Text.Trim().Length <= 0 )
			{
				// The comparison directory is only required when NONA is not supplying the trees.
				MessageBox.Show(this, "Please enter a value for the comparison tree directory on the Congruence tab.", 
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ready = false;
			}

			return ready;
		}
		/// <summary>
		/// Runs nona in the Tree Search tab.
		/// </summary>
		/// <returns>true if the Nona analysis completed successfully</returns>
		private bool doTreeSearchInNona()
		{
			// When NONA is not selected, this returns true without touching the form.
			bool NO_ERROR = true;
			if ( cbUseNona.Checked )
			{
				// RunBtnThread runs this method, so the controls are set on the form's thread.
				Invoke((MethodInvoker)delegate
				{
					// Computed on the form's thread before the controls are locked. Example: batch
					// file D:\keep\run.bat with tree directory D:\out gives true.
					copyBatToOut = cbSaveBatch.Enabled && cbSaveBatch.Checked && !pathToBatch.StartsWith(txtNonaTrees.Text);    
					btnRun.Enabled = false;
					// Stop stays disabled during the NONA stage, so only the congruence stage can
					// be stopped from the form.
					btnStop.Enabled = false;
					this.cbAssessCongruence.Enabled = false;
					this.cbUseNona.Enabled = false;
					disableCongruenceWidgets();
					disableTreeWidgets();
				});
				// This call blocks RunBtnThread until NONA finishes, and it gives the controls
				// back.
				NO_ERROR = RunNona();
			}
			return NO_ERROR;
		}
		/// <summary>
		/// Runs Nona with the current tree search settings.
		/// </summary>
		/// <returns>true if Nona ran without error</returns>
		private bool RunNona()
		{ 
			bool NO_ERROR = true;
			try
			{
				// RunBtnThread runs this method: the form's controls are read and set on its own
				// thread, and only NONA runs here.
				string pathToNona = "", pathToTrees = "", pathToMatrix = "";
				Invoke((MethodInvoker)delegate
				{
					pathToNona = txtPathToNona.Text;
					pathToTrees = txtNonaTrees.Text;
					pathToMatrix = txtPathToMatrix.Text;
				});
				// The field was set while the inputs were checked, on the form's thread, before
				// this thread started.
				string pathToBatch = this.pathToBatch;

				// Stores the path so the constructor can pre-fill it next time.
				NonaPathLocator.WriteNonaPath( pathToNona );

				// if path to nona is provided
				if ( pathToNona != null && pathToNona.Trim().Length > 0 )
				{
					bool copyBatToOut = false;
					// This local hides the field of the same name; the field and the local are
					// passed as two separate arguments. The local is false only when the user
					// chose the batch path and it lies under the tree directory. Example: the
					// temporary tmp.bat has saveBatFile false, so the local is true.
					copyBatToOut = ( saveBatFile && pathToBatch.StartsWith(pathToTrees) ) ? false : true;
					// NonaRunner returns nothing here, so success means only that no exception was
					// thrown.
					NonaRunner.RunNona(pathToNona, pathToBatch, pathToTrees, pathToMatrix, this.copyBatToOut, copyBatToOut);
				}
				else
				{
					// if path to nona not provided
					Invoke((MethodInvoker)delegate
					{
						MessageBox.Show(this, "Please enter the path to Nona on the Tree Search tab.", 
							"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					});
					NO_ERROR = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception from writing the path or running NONA becomes a dialog and a false
				// result.
				Invoke((MethodInvoker)delegate
				{
					MessageBox.Show(this, ex.Message, "Tree Search Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				});
				NO_ERROR = false;
			}
			// The controls locked for the run are given back whether or not it succeeded.
			Invoke((MethodInvoker)delegate
			{
				// enableTreeWidgets checks the default reference tree; the user's choice is kept.
				bool useDefaultRefTree = cbUseDefaultRefTree.Checked;
				// enableTreeWidgets ends by checking the default reference tree option; the next
				// line puts back the value saved just before.
				enableTreeWidgets();
				cbUseDefaultRefTree.Checked = useDefaultRefTree;
				this.cbAssessCongruence.Enabled = true;
				this.cbUseNona.Enabled = true;
				// Congruence widgets are given back after the tree widgets because their state
				// depends on cbUseNona and cbUseDefaultRefTree.
				if ( cbAssessCongruence.Checked )
				{
					enableCongruenceWidgets();
				}
				// When congruence follows a successful search, Run stays disabled; StartAnalysis
				// keeps it off and RunAnalysis or a Completed progress report turns it back on.
				if ( !cbAssessCongruence.Checked || !NO_ERROR )
				{
					btnRun.Enabled = true;
				}
			});
			return NO_ERROR;
		}
		/// <summary>
		/// Run assess congruence
		/// </summary>
		/// <returns>true if the analysis does not encounter an error</returns>
		private bool doAssessCongruence()
		{ 
			// RunBtnThread calls this method; it reads and sets the controls, so it runs on the
			// form's thread.
			if ( InvokeRequired )
			{
				// When called from RunBtnThread, the whole method runs again on the form's thread
				// and its result is returned.
				return (bool)Invoke(new Func<bool>(doAssessCongruence));
			}
			bool NO_ERROR = true;
			// When congruence is not selected, the method returns true.
			if ( cbAssessCongruence.Checked )
			{
				// reset the progress bar
				this.progressBar1.Increment( -100);
				this.lblMessage.Text = "";
               
				// These checks repeat validateCongruence, because the NONA stage may have run in
				// between.
				if ( !cbConflicts.Checked && !cbMatches.Checked && !cbUnresolved.Checked )
				{
					MessageBox.Show(this, "Please select the output data type.", 
						"Assess Congruence Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					NO_ERROR = false;
				}
				else if ( txtBxOutput.Text.Trim().Length <= 0 )
				{
					MessageBox.Show(this, "Please enter a value in the Output file text field", 
						"Assess Congruence Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					NO_ERROR &= false;
				}
				else
				{
					// StartAnalysis returns as soon as the thread starts, so this method reports
					// success before the analysis ends.
					StartAnalysis();
				}                
			}
			return NO_ERROR;   
		}
		/// <summary>
		/// Stop the analysis.
		/// </summary>
		/// <param name="sender">Stop button</param>
		/// <param name="e">mouse click.</param>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			// The analysis goes on while the confirmation dialog is open. On Yes, StopAnalysis sets
			// Abort, which the analysis reads before each file.
			DialogResult result = MessageBox.Show(this, "Stop Analysis?   ", 
				"Status", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if ( result == DialogResult.Yes )
			{
				// Abort is set only after Yes; clicking No leaves the run going.
				StopAnalysis();
			}
		}
	
		/// <summary>
		/// Start run the analysis
		/// </summary>
		void RunAnalysis()
		{
			// AnalysisThread runs this method: the form's controls are read and set on its own
			// thread, and only ProcessClades runs here.
			OutputDataType outputData = OutputDataType.Matches;
			// These defaults apply when a control is disabled and its value is not read: collapse
			// on, filter "*.tre", Xread format.
			bool isCollapseTrue = true;
			string refTreePath = "";
			string pathToComparisonTrees = "";
			string preFilter = "*.tre";
			TreeType formatType = TreeType.Xread;
			string outputFile = "";
			Invoke((MethodInvoker)delegate
			{
				// Each mix of the three checkboxes maps to one output type. Matches alone matches
				// none of these branches and keeps the default Matches. Example: conflicts and
				// matches without unresolved gives MatchAndConf. No box checked cannot reach here,
				// because both checks before this reject it.
				if ( !cbMatches.Checked && !cbUnresolved.Checked && cbConflicts.Checked )
				{
					outputData = OutputDataType.Conflicts;
				}
				else if ( cbConflicts.Checked && cbUnresolved.Checked && cbMatches.Checked )
				{
					outputData = OutputDataType.All;
				}
				else if ( !cbMatches.Checked && !cbConflicts.Checked && cbUnresolved.Checked )
				{
					outputData = OutputDataType.Unresolved;
				}
				else if ( cbConflicts.Checked && cbMatches.Checked && !cbUnresolved.Checked )
				{
					outputData = OutputDataType.MatchAndConf;
				}
				else if ( cbMatches.Checked && cbUnresolved.Checked && !cbConflicts.Checked )
				{
					outputData = OutputDataType.MatchAndUnres;
				}
				else if ( cbConflicts.Checked && cbUnresolved.Checked && !cbMatches.Checked )
				{
					outputData = OutputDataType.ConfAndUnres;
				}

				string collapse = comboCollapse.Text;
				// Only the exact text "no" turns collapsing off.
				if ( collapse == "no" )
				{
					isCollapseTrue = false;
				}
			
				if ( cbUseDefaultRefTree.Enabled && cbUseDefaultRefTree.Checked )
				{
					// Example: tree directory D:\out and prefix "a" give D:\out\acon.tre. It is
					// written into the box so that the next line, and the user, see the path that
					// was used.
					refTreePath = txtNonaTrees.Text + @"\" + txtNonaFilePrefix.Text + "con.tre";
					txtBxRefTree.Text = refTreePath;
				}
				refTreePath = txtBxRefTree.Text;
				// The comparison box is disabled while NONA is selected, so the NONA output
				// directory is used and shown in the box.
				if (!txtBxCompTrees.Enabled)
				{
					pathToComparisonTrees = txtNonaTrees.Text;
					txtBxCompTrees.Text = pathToComparisonTrees;
				}
				else
				{
					pathToComparisonTrees = txtBxCompTrees.Text;
				}
			
				// With NONA selected the filter and format inputs are disabled, so the defaults
				// "*.tre" and Xread are used.
				if ( txtBxFilter.Enabled )
				{
					preFilter = txtBxFilter.Text;
				}
			
				if ( rbNexus.Enabled )
				{
					formatType = rbNexus.Checked ? TreeType.Nexus : TreeType.Xread;
				}
			
				// All values are copied into locals here, so ProcessClades below runs on this
				// thread without touching any control.
				outputFile = this.txtBxOutput.Text;
			});

			// Run PEST
			controller.ProcessClades( refTreePath, pathToComparisonTrees,
				outputFile, preFilter, formatType, outputData, isCollapseTrue);

			// Reached once ProcessClades returns, whether it finished or was stopped through
			// Abort.
			Invoke((MethodInvoker)delegate
			{
				// re-enable the widgets when and if the analysis is stopped.
				btnRun.Enabled = true;
				btnStop.Enabled = false;
				// No completion dialog appears after a stop or an error, since both set Abort.
				if ( !controller.Abort )
				{
					MessageBox.Show(this, "Analysis Complete  ", "Status", MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
			});
		}
		/// <summary>
		/// Start the analysis thread
		/// </summary>
		void StartAnalysis()
		{
			// Abort is cleared before the thread starts, so an earlier Stop does not end the new
			// run at once.
			controller.Abort = false;
			AnalysisThread = new Thread( new ThreadStart(RunAnalysis) );
			AnalysisThread.Name = "AnalysisThread";
			// As in btnRun_Click, the form's thread is lowered and the worker raised.
			Thread.CurrentThread.Priority = ThreadPriority.Lowest;
			AnalysisThread.Priority = ThreadPriority.Highest;
			AnalysisThread.Start();
			// The buttons are switched after Start. RunAnalysis and a Completed progress report
			// switch them back.
			btnRun.Enabled = false;
			btnStop.Enabled = true;
		}
		/// <summary>
		/// stop the analysis thread
		/// </summary>
		void StopAnalysis()
		{
			// The analysis reads Abort before each file.
			controller.Abort = true;
		}
		/// <summary>
		/// Listens for data from Pest controller class to update the progress bar.
		/// </summary>
		/// <param name="msg">The message obtained from the Pest Controller class</param>
		/// <param name="increment">The progress made</param>
		/// <param name="type">The type of progress message either ongoing or completed.</param>
		public void ProgressUpdate(string msg, int increment, TypeOfProgress type)
		{
			// The controller reports from AnalysisThread; the controls are set on the form's thread.
			if ( InvokeRequired )
			{
				// The delegate calls this same method on the form's thread with the same
				// arguments, and this call returns.
				Invoke(new ProgressListener(ProgressUpdate), new object[] { msg, increment, type });
				return;
			}
			// Completed fills the bar. Example: Value 70 gives Increment(30), reaching 100; the
			// increment added next is clamped at the Maximum.
			if ( type == TypeOfProgress.Completed )
			{
				btnRun.Enabled = true;
				btnStop.Enabled = false;
				lblMessage.Text = msg;
				progressBar1.Increment( 100 - progressBar1.Value );      
			}      
			// Ongoing reports just add their increment; the bar clamps at its Maximum.
			progressBar1.Increment( increment );

		} 
		/// <summary>
		/// Listens for error messages from the Pest Controller class.
		/// </summary>
		/// <param name="ex">The error that occurred.</param>
		public void HandleError( Exception ex )
		{
			if ( InvokeRequired )
			{
				// Errors may come from AnalysisThread, so the dialog is shown on the form's
				// thread.
				Invoke(new ErrorListener(HandleError), new object[] { ex });
				return;
			}
			MessageBox.Show(this, ex.Message, "Assess Congruence Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// After an error the analysis is stopped, which also suppresses the completion dialog
			// in RunAnalysis.
			StopAnalysis();  
		}
		#endregion

		#region Static Main method
		/// <summary>
		/// The main entry point for the application
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// [STAThread] gives the form's thread the single-threaded apartment that Windows Forms
			// dialogs need.
			Application.Run(new PestGUI());
		}
		#endregion
	} // end of PestGUI class
}
