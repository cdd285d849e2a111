using System.ComponentModel;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Check box that hands its mouse input to the owning editor while editing, so it can be
    /// dragged instead of toggled.
    /// </summary>
    public class CustChkBx : System.Windows.Forms.CheckBox
    {
        private cVisualCfgEd dOwner;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CustChkBx(cVisualCfgEd owner)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();            
            dOwner = owner;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// Needs a non-null owner; passing false restores normal clicking.
        /// </summary>
        public void GetOwnerEditStatus(bool edit_mode)
        {
            if (edit_mode)
            {
                SetStyle(ControlStyles.UserMouse, true);
                // Each call with true adds another handler set; call once per switch, or a move
                // runs the handler several times.
                MouseDown += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseDown);
                MouseMove += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseMove);
                MouseUp += new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseUp);
                // Turning off StandardClick keeps a click in edit mode from toggling the check
                // state.
                SetStyle(ControlStyles.StandardClick, false);
            }
            else
            {
                SetStyle(ControlStyles.UserMouse, false);
                // Removing works because delegates to the same method on the same owner compare
                // equal; with no match this does nothing.
                MouseDown -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseDown);
                MouseMove -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseMove);
                MouseUp -= new System.Windows.Forms.MouseEventHandler(dOwner.CtrlOnMouseUp);
                SetStyle(ControlStyles.StandardClick, true);
            }
            // Under Mono the check box's own mouse-up clicks it whatever UserMouse says, and
            // StandardClick adds a second click that flips it back: there editing turns the flip
            // off, and a run click is a single one.
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
            {
                AutoCheck = !edit_mode;
                SetStyle(ControlStyles.StandardClick, false);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
