/*
 * Shows a modal message dialog. The caller chooses its caption, body text, size, caption/body
 * split, font sizes, caption color and visible buttons through a positional string array and a
 * button code. The constructor runs the designer layout first and then overrides it in argument
 * order, so each later setting builds on the geometry left by the earlier ones. The buttons carry
 * DialogResult values, so the caller reads OK, Ignore or Cancel from the dialog result. With the
 * control box removed, these buttons are the only way to close the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace SPISupport
{
	public class ErrorDlog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel CaptionPnl;
		private System.Windows.Forms.Panel TextPnl;
		private System.Windows.Forms.Label CaptionLbl;
		private System.Windows.Forms.Label TextLbl;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Panel CtrlPnl;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button IgnoreBtn;

		cCtrlr dCtrlr;
		/// <summary>
		/// Set from args[0]; only the values 1, 2 and 3 change the caption color.
		/// </summary>
		int dSeverityLevel = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// args is positional: [0] severity, [1] caption, [2] body text, [3] width, [4] height, [5]
		/// body share of the height, [6] body font size, [7] caption font size. An index takes
		/// effect only if every index before it is also supplied. Numeric entries go through
		/// Convert, so a non-numeric string throws.
		/// </summary>
		public ErrorDlog( cCtrlr owner, string[] args, int buttonscode )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			dCtrlr = owner;

			// LEFT also serves as the 8-pixel vertical margin in the height layout below.
			int	JUNK_H = 32, BTN_H = 16, LEFT = 8, BTN_TOP = 2, BTN_TOP2 = 2;
			int	SPARE_H = 32;
			int REMAINDER_H = JUNK_H;

			if( args.Length>0 )
			{
				dSeverityLevel = Convert.ToInt32( args[0] );
			}
			if( args.Length>1 )
			{
				CaptionLbl.Text = args[1];
			}
			if( args.Length>2 )
			{
                TextLbl.Text = args[2];
			}
			if( args.Length>3 )
			{
				this.Width = Convert.ToInt32( args[3] );

				// The three panels share one width, 20 less than the form, starting at x=6; a
				// width of 600 gives 580-wide panels.
				CtrlPnl.Width = this.Width - BTN_H - 2 * BTN_TOP;
				CtrlPnl.Left = LEFT - BTN_TOP;

				TextPnl.Width = CtrlPnl.Width;
				TextPnl.Left = CtrlPnl.Left;
				TextLbl.Left = LEFT;

				CaptionPnl.Width = TextPnl.Width;
				CaptionPnl.Left = CtrlPnl.Left;
				CaptionLbl.Left = LEFT;
			}
			if (args.Length>4 )
			{
				this.Height = Convert.ToInt32( args[4] );
				// With height 500, the body gets 310-34=276, which is under 500-40-32=428 (40 is
				// the designer control panel height). The caption then gets 500-40-32-276-34=118,
				// the body starts at 8+118+8=134 and the buttons at 500-40-8-34=418. If the test
				// fails, the designed heights stay.
				REMAINDER_H = (int)( this.Height * 0.62 ) - SPARE_H - BTN_TOP2;
				if( REMAINDER_H < ( this.Height - CtrlPnl.Height - JUNK_H ) )
				{
					TextPnl.Height = REMAINDER_H;

					CaptionPnl.Height = this.Height - CtrlPnl.Height - JUNK_H - REMAINDER_H - SPARE_H - BTN_TOP2;
					CaptionPnl.Top = LEFT;

					TextPnl.Top = CaptionPnl.Top + CaptionPnl.Height + LEFT;

					CtrlPnl.Top = this.Height - CtrlPnl.Height - LEFT - SPARE_H - BTN_TOP2;
	
					CaptionLbl.Height = CaptionPnl.Height - BTN_H;
					CaptionLbl.Top = LEFT;
					TextLbl.Height = TextPnl.Height - BTN_H;
					TextLbl.Top = LEFT;	
				}
			}
			if (args.Length>5 )
			{
				// Repeats the layout with the caller's fraction in place of 0.62, against a limit
				// that also deducts 34. Height 500 with 0.5 gives a 216 body and a 178 caption; if
				// the limit is not met, the args[4] layout stays.
				REMAINDER_H = (int)( this.Height * Convert.ToDouble(args[5]) ) - SPARE_H - BTN_TOP2;
				if( REMAINDER_H < ( this.Height - CtrlPnl.Height - JUNK_H - SPARE_H - BTN_TOP2 ) )
				{
					TextPnl.Height = REMAINDER_H;

					CaptionPnl.Height = this.Height - CtrlPnl.Height - JUNK_H - REMAINDER_H - SPARE_H - BTN_TOP2;
					CaptionPnl.Top = LEFT;

					TextPnl.Top = CaptionPnl.Top + CaptionPnl.Height + LEFT;

					CtrlPnl.Top = this.Height - CtrlPnl.Height - LEFT - SPARE_H - BTN_TOP2;
	
					CaptionLbl.Height = CaptionPnl.Height - BTN_H;
					CaptionLbl.Top = LEFT;
					TextLbl.Height = TextPnl.Height - BTN_H;
					TextLbl.Top = LEFT;	
				}
			}
			if (args.Length>6 )
			{
				TextLbl.Font = new System.Drawing.Font( "Microsoft Sans Serif", Convert.ToSingle( args[6] ), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))) ;
			}
			if (args.Length>7 )
			{
				CaptionLbl.Font = new System.Drawing.Font( "Microsoft Sans Serif", Convert.ToSingle( args[7] ), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))) ;
			}
			// Level 2 repeats the designer's caption color, and any value other than 1, 2 or 3
			// keeps that color.
			if( dSeverityLevel == 1)
			{
				CaptionPnl.BackColor = Color.FromArgb( 255, 255, 192 );
			}
			if( dSeverityLevel == 2)
			{
				CaptionPnl.BackColor = Color.FromArgb( 255, 225, 227 );
			}
			if( dSeverityLevel == 3)
			{
				CaptionPnl.BackColor = Color.Red;
			}
			// Code 1 shows OK alone, 3 shows OK and Ignore, 4 shows Cancel alone, and 5 shows OK
			// and Cancel. Any other code shows all three buttons at their designed positions.
			if( buttonscode == 1 )
			{
				IgnoreBtn.Visible = false;
				IgnoreBtn.Enabled = false;
				CancelBtn.Visible = false;
				CancelBtn.Enabled = false;
				OKBtn.Left = 242;
			}
			if( buttonscode == 3 )
			{
				CancelBtn.Visible = false;
				CancelBtn.Enabled = false;
				OKBtn.Left = 192;
				IgnoreBtn.Left = 298;
			}
			if( buttonscode == 4 )
			{
				IgnoreBtn.Visible = false;
				IgnoreBtn.Enabled = false;
				OKBtn.Visible = false;
				OKBtn.Enabled = false;
			}
			if( buttonscode == 5 )
			{
				IgnoreBtn.Visible = false;
				IgnoreBtn.Enabled = false;
				OKBtn.Visible = true;
				OKBtn.Enabled = true;
				CancelBtn.Visible = true;
				CancelBtn.Enabled = true;
			}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDlog));
            this.CaptionPnl = new System.Windows.Forms.Panel();
            this.CaptionLbl = new System.Windows.Forms.Label();
            this.TextPnl = new System.Windows.Forms.Panel();
            this.TextLbl = new System.Windows.Forms.Label();
            this.CtrlPnl = new System.Windows.Forms.Panel();
            this.OKBtn = new System.Windows.Forms.Button();
            this.IgnoreBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.CaptionPnl.SuspendLayout();
            this.TextPnl.SuspendLayout();
            this.CtrlPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // CaptionPnl
            // 
            this.CaptionPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(225)))), ((int)(((byte)(227)))));
            this.CaptionPnl.Controls.Add(this.CaptionLbl);
            this.CaptionPnl.Location = new System.Drawing.Point(8, 8);
            this.CaptionPnl.Name = "CaptionPnl";
            this.CaptionPnl.Size = new System.Drawing.Size(560, 120);
            this.CaptionPnl.TabIndex = 0;
            // 
            // CaptionLbl
            // 
            this.CaptionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CaptionLbl.Location = new System.Drawing.Point(16, 8);
            this.CaptionLbl.Name = "CaptionLbl";
            this.CaptionLbl.Size = new System.Drawing.Size(528, 104);
            this.CaptionLbl.TabIndex = 0;
            this.CaptionLbl.Text = "Configuration File Warning!";
            this.CaptionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextPnl
            // 
            this.TextPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TextPnl.Controls.Add(this.TextLbl);
            this.TextPnl.Location = new System.Drawing.Point(8, 136);
            this.TextPnl.Name = "TextPnl";
            this.TextPnl.Size = new System.Drawing.Size(560, 272);
            this.TextPnl.TabIndex = 1;
            // 
            // TextLbl
            // 
            this.TextLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextLbl.Location = new System.Drawing.Point(16, 16);
            this.TextLbl.Name = "TextLbl";
            this.TextLbl.Size = new System.Drawing.Size(528, 240);
            this.TextLbl.TabIndex = 0;
            this.TextLbl.Text = "Chip ID and config file device name do not agree. Please load the correct config f" +
                "ile.";
            this.TextLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlPnl
            // 
            this.CtrlPnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.CtrlPnl.Controls.Add(this.OKBtn);
            this.CtrlPnl.Controls.Add(this.IgnoreBtn);
            this.CtrlPnl.Controls.Add(this.CancelBtn);
            this.CtrlPnl.Location = new System.Drawing.Point(8, 416);
            this.CtrlPnl.Name = "CtrlPnl";
            this.CtrlPnl.Size = new System.Drawing.Size(560, 40);
            this.CtrlPnl.TabIndex = 2;
            // 
            // OKBtn
            // 
            this.OKBtn.BackColor = System.Drawing.Color.White;
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(162, 8);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 0;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = false;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // IgnoreBtn
            // 
            this.IgnoreBtn.BackColor = System.Drawing.Color.White;
            this.IgnoreBtn.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.IgnoreBtn.Location = new System.Drawing.Point(240, 8);
            this.IgnoreBtn.Name = "IgnoreBtn";
            this.IgnoreBtn.Size = new System.Drawing.Size(75, 23);
            this.IgnoreBtn.TabIndex = 0;
            this.IgnoreBtn.Text = "Ignore";
            this.IgnoreBtn.UseVisualStyleBackColor = false;
            this.IgnoreBtn.Click += new System.EventHandler(this.IgnoreBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(323, 8);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 0;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = false;
            // 
            // ErrorDlog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(576, 463);
            this.ControlBox = false;
            this.Controls.Add(this.CtrlPnl);
            this.Controls.Add(this.TextPnl);
            this.Controls.Add(this.CaptionPnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDlog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Load += new System.EventHandler(this.ErrorDlog_Load);
            this.CaptionPnl.ResumeLayout(false);
            this.TextPnl.ResumeLayout(false);
            this.CtrlPnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// The button's DialogResult sets what the caller gets back, here OK.
		/// </summary>
		private void OKBtn_Click( object sender, System.EventArgs e )
		{
			Close();
		}

		private void ErrorDlog_Load( object sender, System.EventArgs e )
		{
        }

        /// <summary>
        /// Same as OK, except that the caller gets Ignore.
        /// </summary>
        private void IgnoreBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
