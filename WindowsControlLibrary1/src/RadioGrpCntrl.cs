using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsControlLibrary1
{
	/// <summary>
	/// Group box that holds a variable number of radio buttons
	/// </summary>
	public class RadioGrpCntrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;

		/// <summary>
		/// Radio buttons added through Init
		/// </summary>
		private ArrayList dRbtns;

		/// <summary>
		/// Designer-created, required .NET Framework component container
		/// </summary>
		private System.ComponentModel.Container components;

		public RadioGrpCntrl()
		{
			InitializeComponent();

			dRbtns = new ArrayList();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(48, 96);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 216);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(8, 16);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "radioButton1";
			// 
			// RadioGrpCntrl
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "RadioGrpCntrl";
			this.Size = new System.Drawing.Size(656, 480);
			this.Load += new System.EventHandler(this.RadioGrpCntrl_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void RadioGrpCntrl_Load(object sender, EventArgs e) {
		}

		/// <summary>
		/// Add the given number of radio buttons to the group
		/// </summary>
		/// <param name="count">Number of radio buttons to add</param>
		public void Init(int count) {
			// A zero or negative count adds nothing.
			for (int i = 0; i < count; i++)
			{
				RadioButton button = new RadioButton();
				dRbtns.Add(button);
				// Each new button goes one row below the last, named as the designer names
				// radioButton1.
				button.Location = new Point(radioButton1.Left, radioButton1.Top + dRbtns.Count * radioButton1.Height);
				button.Text = "radioButton" + (dRbtns.Count + 1).ToString();
				groupBox1.Controls.Add(button);
			}
		}
	}
}
