using System;
using System.IO;
using System.Windows.Forms;

namespace SPISupport
{
    /// <summary>
    /// The main window of the SPI program: one tab per page of the device cfg, and a status bar.
    /// </summary>
    public partial class cMainWin : SPIBase.cMainWinBase
    {
        cCtrlr dCtrlr;

        public cMainWin(cCtrlr owner)
        {
            dCtrlr = owner;
            InitializeComponent();
        }

        public TabControl TabControl1
        {
            get { return tabControl1; }
        }

        /// <summary>
        /// The start-up sequence: the start-up file, the device cfg it names (or one the user
        /// picks), its pages and controls, the device cal, the board. On failure ContinueLoading
        /// is cleared.
        /// </summary>
        public void Init(string spicfgfilename)
        {
            VisualCfgEdTSMItem.Enabled = dCtrlr.Cfg.VisualCfgEdIsAvailable;
            dCtrlr.Cfg.SPICfgFilename = spicfgfilename;
            // 1: the start-up file names no device cfg that exists; 2: there is no start-up file.
            if (dCtrlr.Files.ReadSPICfg() != 0)
            {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Title = "Open a device cfg";
                fd.Filter = "Device cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
                fd.InitialDirectory = dCtrlr.Cfg.DevCfgsPath;
                if (fd.ShowDialog() != DialogResult.OK)
                {
                    dCtrlr.ContinueLoading = false;
                    return;
                }
                dCtrlr.Cfg.DeviceCfgFilename = fd.FileName;
            }

            if (dCtrlr.Files.CheckCfgFormat(dCtrlr.Cfg.DeviceCfgFilename) == -1)
            {
                dCtrlr.ContinueLoading = false;
                return;
            }
            if (!dCtrlr.Files.ConfirmRequestedDLL(dCtrlr.Cfg.DeviceCfgFilename))
            {
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CfgCheckFailed, dCtrlr.Cfg.DeviceCfgFilename, 1);
                dCtrlr.ContinueLoading = false;
                return;
            }

            dCtrlr.Files.ReadDevCfg(dCtrlr.Cfg.DeviceCfgFilename);
            dCtrlr.Files.ReadDeviceCal();
            dCtrlr.Control.FindDevices();
            dCtrlr.Control.SPIInitFW();

            Left = dCtrlr.Cfg.MainWinLt;
            Top = dCtrlr.Cfg.MainWinTp;
            Width = dCtrlr.Cfg.MainWinWt;
            Height = dCtrlr.Cfg.MainWinHt;
            UpdateMWCaption();
        }

        /// <summary>
        /// Opens the visual cfg editor on this program's device.
        /// </summary>
        private void VisualCfgEdTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.LoadVisualCfgEd();
            VisualCfgEdReflection.Instance.InvokeVisualCfgEdCtrlrMethod("Show");
        }

        /// <summary>
        /// Shows text in the status bar; callable from any thread.
        /// </summary>
        public void WriteToStatusBar(string text, bool flag)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, bool>(WriteToStatusBar), text, flag);
                return;
            }
            StatusTSSLbl.Text = text;
        }

        /// <summary>
        /// Shows the FPGA state in the status bar; callable from any thread.
        /// </summary>
        public void WriteToFPGAStatusBar(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(WriteToFPGAStatusBar), text);
                return;
            }
            FPGAStatusTSSLbl.Text = text;
        }

        /// <summary>
        /// The caption names the device cfg and the chip select: 0 is the FPGA, n is CSBn.
        /// </summary>
        public void UpdateMWCaption()
        {
            Text = "SPIController - " + Path.GetFileName(dCtrlr.Cfg.DeviceCfgFilename) + " - " +
                (dCtrlr.Cfg.ChipSel == 0 ? "FPGA" : "CSB" + dCtrlr.Cfg.ChipSel);
        }
    }
}
