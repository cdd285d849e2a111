using System;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// The SPI controller settings: the chip select and the interface settings that the board is
    /// set up with.
    /// </summary>
    public partial class SpiCtrlrCfgDlg : Form
    {
        cCtrlr dCtrlr;

        public SpiCtrlrCfgDlg(cCtrlr owner)
        {
            dCtrlr = owner;
            InitializeComponent();
            SetFIFOChipSelect(owner.Cfg.ChipSel);
            // As SPIInitFW passes them to the board.
            SixteenBitAddrChkBx.Checked = owner.Cfg.NewSPIProtocol || owner.Cfg.OldReg0.SixteenBitAddr;
            LSBFirstChkBx.Checked = owner.Cfg.OldReg0.LSBFirst;
            SDOActiveChkBx.Checked = owner.Cfg.Controller_SDOActiveEn != 0;
            NewSPIProtocolChkBx.Checked = owner.Cfg.NewSPIProtocol;
        }

        /// <summary>
        /// Shows the chip select: 0 is the FPGA, n is CSBn.
        /// </summary>
        public void SetFIFOChipSelect(short chipsel)
        {
            ChipSelTBx.Text = chipsel == 0 ? "FPGA" : "CSB" + chipsel;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SpiCtrlrCfgDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            dCtrlr.Cfg.SpiCtrlrCfgDlg = null;
        }
    }
}
