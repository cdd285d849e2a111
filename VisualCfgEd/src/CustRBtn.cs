using System.ComponentModel;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Radio button that forwards its mouse input to the editor's group handlers while editing.
    /// </summary>
    public class CustRBtn : System.Windows.Forms.RadioButton
    {
        private cVisualCfgEd dOwner;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CustRBtn(cVisualCfgEd owner)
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
        /// Call with true only once before each call with false; stacked handlers would repeat each
        /// drag step.
        /// </summary>
        public void GetOwnerEditStatus(bool edit_mode)
        {
            if (edit_mode)
            {
                SetStyle(ControlStyles.UserMouse, true);
                // Unlike the check box and combo box, this uses the Grp handlers, so radio buttons
                // are moved through their group handling.
                MouseDown += new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseDown);
                MouseMove += new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseMove);
                MouseUp += new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseUp);
                // Without this, a click while editing would select the button and clear the other
                // buttons in its group.
                SetStyle(ControlStyles.StandardClick, false);
            }
            else
            {
                SetStyle(ControlStyles.UserMouse, false);
                // Must name the same Grp handlers added above, or the removal finds no match and
                // dragging stays active.
                MouseDown -= new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseDown);
                MouseMove -= new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseMove);
                MouseUp -= new System.Windows.Forms.MouseEventHandler(dOwner.GrpCtrlOnMouseUp);
                SetStyle(ControlStyles.StandardClick, true);
            }
            // Under Mono the radio button's own mouse-up clicks it whatever UserMouse says,
            // StandardClick adds a second click, and with AutoCheck off each click flips the
            // check: there an edit click is two flips that undo each other, and a run click is a
            // single one that checks it.
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT)
            {
                AutoCheck = !edit_mode;
                SetStyle(ControlStyles.StandardClick, edit_mode);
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
