/*
 * Dialog with a page list beside Move Up, Move Down, OK and Cancel buttons.
 */
using System.Windows.Forms;

namespace VisualCfgEd
{
    public partial class MovePageDlg : Form
    {
        public MovePageDlg()
        {
            // Builds the controls; OK and Cancel close the dialog with their DialogResult.
            InitializeComponent();
        }
    }
}
