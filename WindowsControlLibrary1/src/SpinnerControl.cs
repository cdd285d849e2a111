using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsControlLibrary1
{
	/// <summary>
	/// Pairs a SpinControl with a text box that sets its step size.
	/// </summary>
	public class SpinnerControl : System.Windows.Forms.UserControl
	{
		private SpinControl dSpinControl;
		private decimal dRate = 1;
		private decimal dValue;
		private System.Windows.Forms.TextBox dRateTBx;
		private System.ComponentModel.IContainer components;
		private bool dRateIsVisible = true;

		public SpinnerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Both start right-to-left, which puts the text box on the left.
			dSpinControl.RightToLeft = RightToLeft.Yes;
			this.RightToLeft = RightToLeft.Yes;
			dRateTBx.Text = "1";
		}

		public WindowsControlLibrary1.SpinControl SpinControl
		{
			get
			{
				return dSpinControl;
			}		
		}

		public decimal Value
		{
			set
			{
				dValue = value;
				dSpinControl.Value = dValue;
			}
			get
			{
				return dSpinControl.Value;
			}
		}

		public System.Windows.Forms.TextBox RateTBx
		{
			get
			{
				return dRateTBx;
			}
		}

		public decimal Rate
		{
			set
			{
				dRate = value;
				dSpinControl.Increment = dRate;
			}
			get
			{
				// The spin box's function keys change its step as well.
				return dSpinControl.Increment;
			}
		}

		public bool RateIsVisible
		{
			get
			{
				return dRateIsVisible;
			}
			set
			{
				dRateIsVisible = value;
				dRateTBx.Visible = dRateIsVisible;
			}
		}



		protected override void OnResize(EventArgs e)
		{
			// Children are placed before base raises Resize, so handlers see the final layout.
			LayoutControls();
			base.OnResize(e);
		}

		private void LayoutControls()
		{
			dSpinControl.RightToLeft = this.RightToLeft;

			if (dRateIsVisible)
			{
				dRateTBx.Visible = true;
				// RightToLeft.Inherit is nonzero, so it converts to true and is laid out like Yes.
				if (System.Convert.ToBoolean(dSpinControl.RightToLeft))
				{
					dRateTBx.Left = 0;
					dSpinControl.Left = dRateTBx.Width;
					// The spin box takes the remaining width. A control 148 wide with a 24-wide
					// text box leaves 124.
					dSpinControl.Width = this.Width - dRateTBx.Width;
				}
				else
				{
					dSpinControl.Left = 0;
					dSpinControl.Width = this.Width - dRateTBx.Width;
					dRateTBx.Left = dSpinControl.Width;
				}
			}
			else
			{
				// With the text box hidden, the spin box spans the full width.
				dRateTBx.Visible = false;
				dSpinControl.Left = 0;
				dSpinControl.Width = this.Width;
			}
		}

		private void RateTBx_Leave(object sender, System.EventArgs e)
		{
			decimal lRate;
			// Unparseable text or a negative rate keeps the previous rate and leaves the text as
			// typed. Parsing follows the current culture.
			if (!decimal.TryParse(dRateTBx.Text, out lRate) || lRate < 0)
			{
				return;
			}
			dRate = lRate;
			dSpinControl.Increment = dRate;
		}

		private void SpinControl_Leave(object sender, System.EventArgs e)
		{
			// The function keys set the spin box's step: the rate box shows it.
			dRateTBx.Text = Rate.ToString();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dSpinControl = new WindowsControlLibrary1.SpinControl();
			this.dRateTBx = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dSpinControl)).BeginInit();
			this.SuspendLayout();
			// 
			// dSpinControl
			// 
			this.dSpinControl.Location = new System.Drawing.Point(26, 2);
			this.dSpinControl.Name = "dSpinControl";
			this.dSpinControl.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dSpinControl.Size = new System.Drawing.Size(120, 20);
			this.dSpinControl.TabIndex = 0;
			this.dSpinControl.Leave += new System.EventHandler(this.SpinControl_Leave);
			// 
			// dRateTBx
			// 
			this.dRateTBx.Location = new System.Drawing.Point(2, 2);
			this.dRateTBx.Name = "dRateTBx";
			this.dRateTBx.Size = new System.Drawing.Size(24, 20);
			this.dRateTBx.TabIndex = 1;
			this.dRateTBx.Leave += new System.EventHandler(this.RateTBx_Leave);
			// 
			// SpinnerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dRateTBx);
			this.Controls.Add(this.dSpinControl);
			this.Name = "SpinnerControl";
			this.Size = new System.Drawing.Size(148, 24);
			((System.ComponentModel.ISupportInitialize)(this.dSpinControl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
