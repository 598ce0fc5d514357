using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorsavel.Pest
{
	public class AddDirectoryDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtDirName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string dirName = "";

		public AddDirectoryDialog()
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
			this.txtDirName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtDirName
			// 
			this.txtDirName.Location = new System.Drawing.Point(16, 40);
			this.txtDirName.MaxLength = 15;
			this.txtDirName.Name = "txtDirName";
			this.txtDirName.Size = new System.Drawing.Size(168, 20);
			this.txtDirName.TabIndex = 0;
			this.txtDirName.Text = "NewFolder";
			this.txtDirName.WordWrap = false;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(16, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(112, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "Enter a name for the new directory.";
			// 
			// AddDirectoryDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(208, 109);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.btnCancel,
																		  this.btnOK,
																		  this.txtDirName});
			this.Name = "AddDirectoryDialog";
			this.Text = "New Directory";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting DialogResult ends ShowDialog (a Hide does not under Mono, and leaves the owner
		/// disabled) and keeps the form alive, so GetDirectoryName can still return dirName.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            dirName = txtDirName.Text;
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel reports an empty name, which callers treat as no directory.
			dirName = "";
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Blocks until OK or Cancel hides the form, then returns the entered name or an empty
		/// string.
		/// </summary>
		public string GetDirectoryName(Form argParent)
		{
			this.ShowDialog(argParent);
			return dirName;
		}
	}
}
