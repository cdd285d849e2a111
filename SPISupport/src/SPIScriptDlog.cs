using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using HadBoardApi;
using System.Timers;
using System.IO;

namespace SPISupport
{
	/// <summary> Dialog to set up the script and script log files
	/// </summary>
	public class SPIScriptDlog : System.Windows.Forms.Form
	{
		//===========================================================
		// class member data
		//===========================================================
		private cCtrlr dCtrlr;

		#region Window Management
		//===========================================================
		// local member data
		//===========================================================
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox LogfileTBx;
		private System.Windows.Forms.CheckBox EnLogfileCkBx;
		private System.Windows.Forms.TextBox ScriptfileTBx;
		private System.Windows.Forms.CheckBox EnScriptfileCkBx;
		private System.Windows.Forms.Button ClearBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button LogOpenDirBtn;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.Button ScriptOpenDirBtn;
		private System.ComponentModel.IContainer components;

		//===========================================================
		// Name:   public SPIScriptDlog(cCtrlr owner)
		// Inputs:  
		// Outputs: 
		// Description:	Constructor
		//===========================================================
		public SPIScriptDlog(cCtrlr owner) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// set class data
			dCtrlr = owner;
			// CenterParent takes effect when the form is shown with ShowDialog and has an owner.
			StartPosition = FormStartPosition.CenterParent;
			// copy local data from lib config		
			EnScriptfileCkBx.Checked = dCtrlr.Cfg.EnScript;	
			EnLogfileCkBx.Checked = dCtrlr.Cfg.EnScriptLog;
			LogfileTBx.Text = dCtrlr.Cfg.ScriptLogFilename;
			ScriptfileTBx.Text = dCtrlr.Cfg.ScriptFilename;
		}	

		//===========================================================
		// Clean up any resources being used.
		//===========================================================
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
		//===========================================================
		// Name:  void InitializeComponent()
		// Inputs: 
		// Outputs: 
		// Description:
		//		Required method for Designer support - do not modify
		//		the contents of this method with the code editor.
		//===========================================================
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SPIScriptDlog));
			this.label1 = new System.Windows.Forms.Label();
			this.LogfileTBx = new System.Windows.Forms.TextBox();
			this.EnLogfileCkBx = new System.Windows.Forms.CheckBox();
			this.ScriptfileTBx = new System.Windows.Forms.TextBox();
			this.EnScriptfileCkBx = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ClearBtn = new System.Windows.Forms.Button();
			this.OKBtn = new System.Windows.Forms.Button();
			this.LogOpenDirBtn = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.ScriptOpenDirBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Log Filename";
			// 
			// LogfileTBx
			// 
			this.LogfileTBx.Location = new System.Drawing.Point(8, 80);
			this.LogfileTBx.Name = "LogfileTBx";
			this.LogfileTBx.Size = new System.Drawing.Size(552, 20);
			this.LogfileTBx.TabIndex = 1;
			// 
			// EnLogfileCkBx
			// 
			this.EnLogfileCkBx.Location = new System.Drawing.Point(8, 40);
			this.EnLogfileCkBx.Name = "EnLogfileCkBx";
			this.EnLogfileCkBx.Size = new System.Drawing.Size(104, 16);
			this.EnLogfileCkBx.TabIndex = 2;
			this.EnLogfileCkBx.Text = "Enable Logfile";
			// 
			// ScriptfileTBx
			// 
			this.ScriptfileTBx.Location = new System.Drawing.Point(8, 160);
			this.ScriptfileTBx.Name = "ScriptfileTBx";
			this.ScriptfileTBx.Size = new System.Drawing.Size(552, 20);
			this.ScriptfileTBx.TabIndex = 1;
			// 
			// EnScriptfileCkBx
			// 
			this.EnScriptfileCkBx.Location = new System.Drawing.Point(8, 120);
			this.EnScriptfileCkBx.Name = "EnScriptfileCkBx";
			this.EnScriptfileCkBx.Size = new System.Drawing.Size(112, 16);
			this.EnScriptfileCkBx.TabIndex = 2;
			this.EnScriptfileCkBx.Text = "Enable Scriptfile";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Script Filename";
			// 
			// ClearBtn
			// 
			this.ClearBtn.Location = new System.Drawing.Point(128, 40);
			this.ClearBtn.Name = "ClearBtn";
			this.ClearBtn.Size = new System.Drawing.Size(40, 23);
			this.ClearBtn.TabIndex = 3;
			this.ClearBtn.Text = "Clear";
			this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
			// 
			// OKBtn
			// 
			this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKBtn.Location = new System.Drawing.Point(568, 40);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(40, 23);
			this.OKBtn.TabIndex = 4;
			this.OKBtn.Text = "OK";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// LogOpenDirBtn
			// 
			this.LogOpenDirBtn.ImageIndex = 0;
			this.LogOpenDirBtn.ImageList = this.imageList2;
			this.LogOpenDirBtn.Location = new System.Drawing.Point(568, 80);
			this.LogOpenDirBtn.Name = "LogOpenDirBtn";
			this.LogOpenDirBtn.Size = new System.Drawing.Size(40, 23);
			this.LogOpenDirBtn.TabIndex = 5;
			this.LogOpenDirBtn.Click += new System.EventHandler(this.LogSaveAsDirBtn_Click);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "");
			// 
			// ScriptOpenDirBtn
			// 
			this.ScriptOpenDirBtn.ImageIndex = 0;
			this.ScriptOpenDirBtn.ImageList = this.imageList2;
			this.ScriptOpenDirBtn.Location = new System.Drawing.Point(568, 160);
			this.ScriptOpenDirBtn.Name = "ScriptOpenDirBtn";
			this.ScriptOpenDirBtn.Size = new System.Drawing.Size(40, 23);
			this.ScriptOpenDirBtn.TabIndex = 5;
			this.ScriptOpenDirBtn.Click += new System.EventHandler(this.ScriptSaveAsDirBtn_Click);
			// 
			// SPIScriptDlog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(616, 193);
			this.Controls.Add(this.LogOpenDirBtn);
			this.Controls.Add(this.OKBtn);
			this.Controls.Add(this.ClearBtn);
			this.Controls.Add(this.EnLogfileCkBx);
			this.Controls.Add(this.LogfileTBx);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ScriptfileTBx);
			this.Controls.Add(this.EnScriptfileCkBx);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ScriptOpenDirBtn);
			this.Name = "SPIScriptDlog";
			this.Text = "SPI Script Files Dialog";
			this.Load += new System.EventHandler(this.SPIScriptDlog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//===========================================================
		// Name:   void ClearBtn_Click(object sender, System.EventArgs e)
		// Inputs:  
		// Outputs: 
		// Description: Clear output log.
		//===========================================================
		private void ClearBtn_Click(object sender, System.EventArgs e)
		{
			// Clears the log path stored in the config, not the text box, so a path typed or
			// picked but not yet confirmed with OK is not the file emptied. A null or empty stored
			// path is treated like a missing file.
			FileInfo NewLogfile = String.IsNullOrEmpty(dCtrlr.Cfg.ScriptLogFilename) ? null : new FileInfo(dCtrlr.Cfg.ScriptLogFilename);
			// open file to clear contents
			if(NewLogfile != null && NewLogfile.Exists)
		 	{
				// Truncate needs an existing file, hence the Exists check. FileShare.ReadWrite
				// lets the open succeed while another handle shares the log for reading and
				// writing. The stream is closed at once because only the truncation is wanted.
				NewLogfile.Open(FileMode.Truncate, FileAccess.ReadWrite, FileShare.ReadWrite).Close();
			}
			else
			{
				MessageBox.Show("Could not open log scriptfile to clear.");
			}
		}

		//===========================================================
		// Name:   void SPIScriptDlog_Load(object sender, EventArgs e)
		// Inputs:  
		// Outputs: 
		// Description: Handle Load event
		//===========================================================
		private void SPIScriptDlog_Load(object sender, EventArgs e)
		{
		}

		//===========================================================
		// Name:  private void OKBtn_Click(object sender, System.EventArgs e)
		// Description: Copy script settings from the controls to the config.
		//===========================================================
		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult closes the form after this handler runs. Closing any other
			// way leaves the config unchanged. Paths are copied as typed, without checks.
			dCtrlr.Cfg.EnScript = EnScriptfileCkBx.Checked;
			dCtrlr.Cfg.EnScriptLog = EnLogfileCkBx.Checked;
			dCtrlr.Cfg.ScriptFilename = ScriptfileTBx.Text;
			dCtrlr.Cfg.ScriptLogFilename = LogfileTBx.Text;
		}	

		//===========================================================
		// Name:   void ScriptSaveAsDirBtn_Click(object sender, System.EventArgs e)
		// Inputs:  
		// Outputs: 
		// Description: Handle click of Script Save File button
		//===========================================================
		private void ScriptSaveAsDirBtn_Click(object sender, System.EventArgs e)
		{
			// Displays a SaveFileDialog so the user can choose the script file
			SaveFileDialog ScriptfileDlog = new SaveFileDialog();
			ScriptfileDlog.InitialDirectory= ".";
			ScriptfileDlog.Filter="Script files (*.svr)|*.svr|All files (*.*)|*.*";
			// FilterIndex is 1-based, so the first filter, *.svr, is preselected.
			ScriptfileDlog.FilterIndex=1 ;
			// Restores the process current directory after the dialog, so relative paths such as
			// the "." start folder keep resolving against the same directory.
			ScriptfileDlog.RestoreDirectory=true ;
			if(ScriptfileDlog.ShowDialog() == DialogResult.OK)
			{
				ScriptfileTBx.Text = ScriptfileDlog.FileName;
			}
		}

		//===========================================================
		// Name:   void LogSaveAsDirBtn_Click(object sender, System.EventArgs e)
		// Inputs:  
		// Outputs: 
		// Description: Handle click of Log Save File button
		//===========================================================
		private void LogSaveAsDirBtn_Click(object sender, System.EventArgs e)
		{
			// Displays a SaveFileDialog so the user can choose the log file
			SaveFileDialog LogfileDlog = new SaveFileDialog();
			LogfileDlog.InitialDirectory= ".";
			LogfileDlog.Filter="Log files (*.scl)|*.scl|All files (*.*)|*.*";
			// 1-based, so *.scl is preselected.
			LogfileDlog.FilterIndex=1 ;
			LogfileDlog.RestoreDirectory=true ;
			if(LogfileDlog.ShowDialog() == DialogResult.OK)
			{
				LogfileTBx.Text = LogfileDlog.FileName;
			}
		}
		#endregion
	}
}
