/*
 * Extends the numeric spin box so that a step past either end wraps around to the other end. Key
 * releases can also change the step size, turn wrapping on or off, and turn hexadecimal display on
 * or off. The up and down overrides let the base class step and clamp the value first. When
 * wrapping is on, they then replace the clamped value.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsControlLibrary1
{
	 public class SpinControl : NumericUpDown
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Wrapping starts on, and only the W key in OnKeyUp changes it.
		/// </summary>
		private bool dWrap = true;

		public SpinControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		public override void UpButton()
		{
			// Captured before the base call, which steps and clamps Value. For example, Minimum 0,
			// Maximum 100, Increment 10 and a start of 95 give 0 + (9 - 5) = 4.
			decimal lXStart = Value;
			base.UpButton();
			// Wraps only when the step overshoots and is smaller than the whole range.
			if ((lXStart+Increment > Maximum) && dWrap && (Increment < (Maximum-Minimum)))
			{
				Value = Minimum + (Increment-1 - (Maximum-lXStart));
			}
		}

		public override void DownButton()
		{
			decimal lXStart = Value;
			base.DownButton();
			if ((lXStart-Increment < Minimum) && dWrap && (Increment < (Maximum-Minimum)))
			{
				// Mirror of UpButton: a start of 5 with the same limits gives 100 - (9 - 5) = 96.
				Value = Maximum - (Increment-1 - (lXStart-Minimum));
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);

			// F1 to F4 pick powers of ten, or of sixteen in hexadecimal mode, and F10 resets the
			// step to 1.
			if (!Hexadecimal)
			{
				if (e.KeyCode == Keys.F10)
				{
					Increment = 1;
				}
				if (e.KeyCode == Keys.F1)
				{
					Increment = 10;
				}
				if (e.KeyCode == Keys.F2)
				{
					Increment = 100;
				}
				if (e.KeyCode == Keys.F3)
				{
					Increment = 1000;
				}
				if (e.KeyCode == Keys.F4)
				{
					Increment = 10000;
				}
			}
			else
			{
				if (e.KeyCode == Keys.F10)
				{
					Increment = 1;
				}
				if (e.KeyCode == Keys.F1)
				{
					Increment = 16;
				}
				if (e.KeyCode == Keys.F2)
				{
					Increment = 256;
				}
				if (e.KeyCode == Keys.F3)
				{
					Increment = 4096;
				}
				if (e.KeyCode == Keys.F4)
				{
					Increment = 65536;
				}
			}

			if (e.KeyCode == Keys.W)
			{
				if (dWrap)
				{
					dWrap = false;
				}
				else
				{
					dWrap = true;
				}
			}

			if (e.KeyCode == Keys.H)
			{
				if (Hexadecimal)
				{
					Hexadecimal = false;
				}
				else
				{
					Hexadecimal = true;
				}
			}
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
