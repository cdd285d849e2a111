using System.ComponentModel;
using System.Windows.Forms;

namespace VisualCfgEd
{
	/// <summary>
	/// Combo box that passes its mouse input to the owning editor while editing, so it can be
	/// placed by dragging.
	/// </summary>
	public class CustCmbBx : System.Windows.Forms.ComboBox
	{
        private cVisualCfgEd dOwner;

         /// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public CustCmbBx(cVisualCfgEd owner)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            dOwner = owner;
		}

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public void GetOwnerEditStatus(bool edit_mode)
        {
            if (edit_mode)
            {
                // UserMouse lets the control raise its own mouse events instead of the native
                // control handling them.
                SetStyle(ControlStyles.UserMouse, true);
                // Repeated calls with true stack duplicate handlers, so toggle edit mode only on
                // an actual change.
                MouseDown += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseDown);
                MouseMove += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseMove);
                MouseUp += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseUp);
                SetStyle(ControlStyles.StandardClick, false);
            }
            else
            {
                SetStyle(ControlStyles.UserMouse, false);
                MouseDown -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseDown);
                MouseMove -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseMove);
                MouseUp -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseUp);
                // Restores standard clicks so the box opens and selects normally outside edit
                // mode.
                SetStyle(ControlStyles.StandardClick, true);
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
