using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorsavel.Pest 
{	
	public class DirectorySelector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView treeDirs;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddNew;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string selectedDir = "";

		public DirectorySelector()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
			// Paths are joined with the system's separator, so a root such as "/" gives "//etc",
			// collapsed below, and not "/\etc", which Mono reads as a network path.
			treeDirs.PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();


			// populate the tree view
			string[] driveNames = System.IO.Directory.GetLogicalDrives();
			TreeNode newNode;
			foreach(string driveName in driveNames)
			{
				// add the new drive node
				newNode = new TreeNode(driveName);
				
				// add an invisible dir so the expand button shows
				newNode.Nodes.Add(" ");
				treeDirs.Nodes.Add(newNode);
			}
		}

		public string GetSelectedDirectory(Form argParent)
		{
			this.ShowDialog(argParent);
			return selectedDir;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectorySelector));
			this.treeDirs = new System.Windows.Forms.TreeView();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAddNew = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeDirs
			// 
			this.treeDirs.ImageIndex = -1;
			this.treeDirs.Location = new System.Drawing.Point(8, 8);
			this.treeDirs.Name = "treeDirs";
			this.treeDirs.SelectedImageIndex = -1;
			this.treeDirs.Size = new System.Drawing.Size(256, 232);
			this.treeDirs.TabIndex = 0;
			this.treeDirs.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeDirs_AfterExpand);
			this.treeDirs.DoubleClick += new System.EventHandler(this.treeDirs_DoubleClick);
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(8, 256);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(184, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAddNew
			// 
			this.btnAddNew.Location = new System.Drawing.Point(96, 256);
			this.btnAddNew.Name = "btnAddNew";
			this.btnAddNew.TabIndex = 3;
			this.btnAddNew.Text = "Add New";
			this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
			// 
			// DirectorySelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(272, 309);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnAddNew,
																		  this.btnCancel,
																		  this.btnSelect,
																		  this.treeDirs});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DirectorySelector";
			this.Text = "Please Select a Directory";
			this.ResumeLayout(false);

		}
		#endregion


		private void treeDirs_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Selecting the expanded node makes Select and Add New act on it.
			treeDirs.SelectedNode = e.Node;

			try
			{
				//fill the dir with subDirs
				this.resetSubNodes(e.Node);

				// expand each of these nodes subDirs
				foreach (TreeNode node in e.Node.Nodes)
				{
					// Grandchildren are loaded too so each child shows an expand button when it
					// has subfolders. A child that denies access is passed over, not the rest.
					try
					{
						this.resetSubNodes(node);
					}
					catch(Exception)
					{}
				}
			}
				//access to certain folders may be denied
			catch(Exception)
			{}						
		}

		private void resetSubNodes(TreeNode argNode)
		{
	 
			argNode.Nodes.Clear();							// clear out the current subdir nodes
			// FullPath joins node texts with the TreeView separator. Drive roots end in a
			// separator, so the joined path can contain a doubled one, collapsed here.
			string[] dirNames = System.IO.Directory.GetDirectories(argNode.FullPath.Replace(treeDirs.PathSeparator + treeDirs.PathSeparator, treeDirs.PathSeparator));
			string node = "";
			System.IO.DirectoryInfo dirInfo = null;
			foreach (string dirName in dirNames)
			{
				dirInfo = new System.IO.DirectoryInfo(dirName);
				node = dirInfo.Name;
				argNode.Nodes.Add(node);
			}
		}

	

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			selectedDir = "";
			// DialogResult ends ShowDialog; a Hide does not under Mono, and leaves the owner disabled.
			this.DialogResult = DialogResult.Cancel;
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// Collapses the doubled separator that appears after a drive root. This throws if no
			// node is selected.
			selectedDir = (treeDirs.SelectedNode.FullPath).Replace(treeDirs.PathSeparator + treeDirs.PathSeparator, treeDirs.PathSeparator);
			this.DialogResult = DialogResult.OK;
		}

		private void treeDirs_DoubleClick(object sender, System.EventArgs e)
		{
			// a bit of overkill, but need a quick way to call
			// the method btnSelect_Click	without associating a 
			// parameter with the event.  Otherwise wouldn't have
			// to define the sender and e here.
			this.btnSelect_Click(sender, e);
		}

		private void btnAddNew_Click(object sender, System.EventArgs e)
		{
            string dirName;
			using (AddDirectoryDialog dialog = new AddDirectoryDialog())
			{
				dirName = dialog.GetDirectoryName(this);
			}
			// An empty name means the dialog was cancelled, so nothing is created.
			if (dirName != null && dirName.Length > 0)
			{
				try
				{
					string parentDir = (treeDirs.SelectedNode.FullPath).Replace(treeDirs.PathSeparator + treeDirs.PathSeparator, treeDirs.PathSeparator);
					string newDirPath = parentDir + "\\" + dirName;

					System.IO.Directory.CreateDirectory(newDirPath);
					// The selected node is refreshed as on expanding, with its children's subfolders.
					this.treeDirs_AfterExpand(treeDirs, new TreeViewEventArgs(treeDirs.SelectedNode));
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, "Unable to add the new directory.", 
						MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}

			}
		}
	}
}
