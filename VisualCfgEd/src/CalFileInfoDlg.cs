using System;
using System.Windows.Forms;

namespace VisualCfgEd
{
    /// <summary>
    /// Config / Cal Info: the device cal's description (Cfg.CalDesc), file name
    /// (Cfg.DeviceCalFilename) and revision (Cfg.Revisions.DevCalRev). OK stores them; Cancel
    /// leaves Cfg as it was.
    /// </summary>
    public partial class CalFileInfoDlg : Form
    {
        private cCtrlr dCtrlr;

        public CalFileInfoDlg(cCtrlr owner)
        {
            InitializeComponent();

            dCtrlr = owner;

            // A null description or file name shows as an empty box.
            CalDescTBx.Text = dCtrlr.Cfg.CalDesc;
            CalFilenameTBx.Text = dCtrlr.Cfg.DeviceCalFilename;
            CalRevTBx.Text = dCtrlr.Cfg.Revisions.DevCalRev;
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            dCtrlr.Cfg.CalDesc = CalDescTBx.Text;
            dCtrlr.Cfg.DeviceCalFilename = CalFilenameTBx.Text;
            dCtrlr.Cfg.Revisions.DevCalRev = CalRevTBx.Text;
        }
    }
}
