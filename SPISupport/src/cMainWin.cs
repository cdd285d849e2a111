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
        ApplicationSettings dSettings;

        public cMainWin(cCtrlr owner)
        {
            dCtrlr = owner;
            InitializeComponent();

            // The display settings live in the user's application-data folder; a missing file
            // is written with the defaults.
            dSettings = new ApplicationSettings(Path.Combine(owner.Cfg.AppDataPath, "ApplicationSettings.xml"));
            if (!File.Exists(Path.Combine(owner.Cfg.AppDataPath, "ApplicationSettings.xml")))
            {
                dSettings.SaveAppSettings();
            }
            dSettings.LoadAppSettings();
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
            dCtrlr.Cfg.SPICfgFilename = spicfgfilename;
            // 1: the start-up file names no device cfg that exists; 2: there is no start-up file.
            int ret = dCtrlr.Files.ReadSPICfg();
            // After a program update the settings it kept in Update.tmp go back into their files,
            // the start-up file among them, which is then read again. This is done once.
            if (dCtrlr.Cfg.PgmUpdatePerformed)
            {
                if (dCtrlr.Files.ReadUpdateTmp())
                {
                    dCtrlr.Files.ModifyFiles();
                    dCtrlr.Cfg.DeviceIDList.Clear();
                    ret = dCtrlr.Files.ReadSPICfg();
                }
                dCtrlr.Cfg.PgmUpdatePerformed = false;
                dCtrlr.Files.SaveSPICfg();
            }
            if (ret != 0)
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

            dCtrlr.Control.InitHdwInterfaceCtrlr();
            dCtrlr.ContinueLoading = LoadDevCfg();
            SaveCfgAsTSMItem.Visible = dCtrlr.Cfg.EnCfgSaveAsMItem;
        }

        /// <summary>
        /// Loads Cfg.DeviceCfgFilename: checks it and the DLL its revision asks for, builds its
        /// pages, reads its cal and finds the board. False when the cfg can't be used.
        /// </summary>
        private bool LoadDevCfg()
        {
            if (!CheckDevCfg(dCtrlr.Cfg.DeviceCfgFilename))
            {
                return false;
            }

            dCtrlr.Files.ReadDevCfg(dCtrlr.Cfg.DeviceCfgFilename);
            dCtrlr.Files.ReadDeviceCal();
            if (!string.IsNullOrEmpty(dCtrlr.Cfg.MacroGroupFilename))
            {
                dCtrlr.Files.ReadMacroGrp(dCtrlr.Cfg.MacroGroupFilename);
            }
            dCtrlr.Control.FindDevices();
            dCtrlr.Control.SPIInitFW();

            Left = dCtrlr.Cfg.MainWinLt;
            Top = dCtrlr.Cfg.MainWinTp;
            Width = dCtrlr.Cfg.MainWinWt;
            Height = dCtrlr.Cfg.MainWinHt;
            UpdateMWCaption();
            ApplySettings();
            PgmUpdateTSMItem.Visible = dCtrlr.Cfg.EnEng;
            return true;
        }

        /// <summary>
        /// Checks a device cfg and the DLL its revision asks for, showing the error when it can't
        /// be used.
        /// </summary>
        private bool CheckDevCfg(string filename)
        {
            if (dCtrlr.Files.CheckCfgFormat(filename) == -1)
            {
                return false;
            }
            if (!dCtrlr.Files.ConfirmRequestedDLL(filename))
            {
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CfgCheckFailed, filename, 1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The display settings: the controls' flat style, the highlight colour of changed
        /// controls, tabs on several lines, visual styles.
        /// </summary>
        private void ApplySettings()
        {
            FlatStyle style = (FlatStyle)Enum.Parse(typeof(FlatStyle), dSettings.FlatStyle);
            foreach (Control ctrl in dCtrlr.Control.TrackedControls)
            {
                if (ctrl is ButtonBase)
                    ((ButtonBase)ctrl).FlatStyle = style;
                else if (ctrl is System.Windows.Forms.ComboBox)
                    ((System.Windows.Forms.ComboBox)ctrl).FlatStyle = style;
            }
            dCtrlr.Control.HighlightColor = System.Drawing.Color.FromName(dSettings.HighlightColor);
            tabControl1.Multiline = dSettings.MultiLineTabs;
            Application.VisualStyleState = dSettings.VisualStyles ?
                System.Windows.Forms.VisualStyles.VisualStyleState.ClientAndNonClientAreasEnabled :
                System.Windows.Forms.VisualStyles.VisualStyleState.NoneEnabled;
        }

        /// <summary>
        /// Drops the pages, controls and registers of the device and loads the device cfg in
        /// filename as the start does. A file that is no usable device cfg leaves the device as it is.
        /// </summary>
        public void NewCfg(string filename)
        {
            if (!CheckDevCfg(filename))
            {
                return;
            }
            foreach (TabPage page in tabControl1.TabPages)
            {
                page.Dispose();
            }
            tabControl1.TabPages.Clear();
            dCtrlr.Control.TrackedControls.Clear();
            dCtrlr.Cfg.Global.Clear();
            dCtrlr.Cfg.ADCBase.Clear();
            dCtrlr.Cfg.ADC.Clear();
            dCtrlr.Cfg.AUX.Clear();
            dCtrlr.Cfg.Eng.Clear();
            dCtrlr.Cfg.EngADC.Clear();
            dCtrlr.Cfg.EngAUX.Clear();
            dCtrlr.Cfg.MacroGroupFilename = null;
            dCtrlr.Cfg.MacroGroup = new cMacroGroup();
            dCtrlr.Cfg.DeviceCfgFilename = filename;
            LoadDevCfg();
        }

        /// <summary>
        /// Reads the cal Cfg.CalFilename into the controls and writes it to the board.
        /// </summary>
        public void NewCal()
        {
            if (dCtrlr.Files.ReadDeviceCal() == 0)
            {
                dCtrlr.Control.WriteAllRegs();
            }
        }

        /// <summary>
        /// Sets up a new device: resets it through the soft-reset control, writes every register
        /// and runs the macros marked for a new device, each unless the device cfg says not to,
        /// then shows the device's registers.
        /// </summary>
        public void NewDUT()
        {
            if (!dCtrlr.Cfg.PerformNewDUT)
            {
                return;
            }
            cCtrl reset = dCtrlr.Control.FindCtrl("SPISupport", "ResetBtn");
            if (!dCtrlr.Cfg.IgnoreResetDuringNewDUT && reset != null)
            {
                dCtrlr.Control.SetRegs(ref reset, 1, true, true, false);
            }
            if (!dCtrlr.Cfg.IgnoreWriteAllRegs)
            {
                dCtrlr.Control.WriteAllRegs();
            }
            dCtrlr.Control.RunMacros(true);
            dCtrlr.Control.GetAllRegs(true);
        }

        private void OpenCfgTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new OpenFileDialog(), "Device cfg files (*.cfg)|*.cfg");
            if (file != null)
            {
                NewCfg(file);
            }
        }

        private void OpenCalTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new OpenFileDialog(), "Device cal files (*.cal)|*.cal");
            if (file != null)
            {
                dCtrlr.Cfg.CalFilename = file;
                NewCal();
            }
        }

        private void SaveCalAsTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new SaveFileDialog(), "Device cal files (*.cal)|*.cal");
            if (file != null)
            {
                dCtrlr.Files.SaveDeviceCal(file);
            }
        }

        private void SaveCfgAsTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new SaveFileDialog(), "Device cfg files (*.cfg)|*.cfg");
            if (file != null)
            {
                dCtrlr.Files.SaveDeviceCfg(file);
            }
        }

        /// <summary>
        /// The file the user picks in the device folder, null when cancelled.
        /// </summary>
        internal string AskFile(FileDialog fd, string filter)
        {
            fd.Filter = filter + "|All files (*.*)|*.*";
            fd.InitialDirectory = dCtrlr.Cfg.DevCfgsPath;
            return fd.ShowDialog() == DialogResult.OK ? fd.FileName : null;
        }

        /// <summary>
        /// A menu's items that Cfg.MenuInhibitorsList names are disabled.
        /// </summary>
        private void Menu_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in ((ToolStripMenuItem)sender).DropDownItems)
            {
                item.Enabled = !dCtrlr.Cfg.MenuInhibitorsList.Contains(item.Name)
                    && (item != VisualCfgEdTSMItem || dCtrlr.Cfg.VisualCfgEdIsAvailable);
            }
        }

        private void CalDiffTSMItem_Click(object sender, EventArgs e)
        {
            if (dCtrlr.Cfg.CalDiffDlg == null)
            {
                dCtrlr.Cfg.CalDiffDlg = new cCalDiffDlg(dCtrlr, "", 0);
            }
            dCtrlr.Cfg.CalDiffDlg.Show();
        }

        private void TestVectTSMItem_Click(object sender, EventArgs e)
        {
            if (dCtrlr.Cfg.TestVect == null)
            {
                dCtrlr.Cfg.TestVect = new TestVectForm(dCtrlr);
            }
            dCtrlr.Cfg.TestVect.Show();
        }

        private void ScriptFilesTSMItem_Click(object sender, EventArgs e)
        {
            using (SPIScriptDlog dlg = new SPIScriptDlog(dCtrlr))
            {
                dlg.ShowDialog();
            }
        }

        private void CryptologyTSMItem_Click(object sender, EventArgs e)
        {
            if (dCtrlr.Cfg.CryptologyDlog == null)
            {
                dCtrlr.Cfg.CryptologyDlog = new cCryptologyDlog(dCtrlr);
            }
            dCtrlr.Cfg.CryptologyDlog.Show();
        }

        /// <summary>
        /// Updates the program from the LAN share, the update dialog showing each step.
        /// </summary>
        private void PgmUpdateTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Cfg.UpdateStatusDlg = new UpdateStatusDlg();
            dCtrlr.Cfg.UpdateStatusDlg.Show(this);
            bool started = dCtrlr.Files.PerformUpdate();
            dCtrlr.Cfg.UpdateStatusDlg.Close();
            dCtrlr.Cfg.UpdateStatusDlg = null;
            WriteToStatusBar(started ? "Program update prepared" : "No installer started from " + dCtrlr.Cfg.LocalNetworkInstallerAddr, false);
        }

        private void RunMacrosTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.RunMacros(false);
        }

        private void LaunchMacroEditorMItem_Click(object sender, EventArgs e)
        {
            if (dCtrlr.Cfg.MacroEditorDlg == null)
            {
                dCtrlr.Cfg.MacroEditorDlg = new MacroEditorDlg(dCtrlr);
            }
            dCtrlr.Cfg.MacroEditorDlg.Show();
        }

        /// <summary>
        /// The boards found, the selected one checked.
        /// </summary>
        private void BoardsTSMItem_DropDownOpening(object sender, EventArgs e)
        {
            BoardsTSMItem.DropDownItems.Clear();
            for (short i = 0; i < dCtrlr.Control.FindDevices(false); i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(dCtrlr.Control.GetDeviceNameOf(i));
                item.Checked = item.Text == dCtrlr.Cfg.USBChan;
                item.Click += new EventHandler(BoardItem_Click);
                BoardsTSMItem.DropDownItems.Add(item);
            }
        }

        private void BoardItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Cfg.USBChan = ((ToolStripMenuItem)sender).Text;
            dCtrlr.Control.UpdateSelectedDevice();
            dCtrlr.Control.FindDevices();
            dCtrlr.Control.SPIInitFW();
            UpdateMWCaption();
        }

        private void ProgramFPGATSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.ProgramFPGA();
        }

        private void SpiCtrlrCfgTSMItem_Click(object sender, EventArgs e)
        {
            if (dCtrlr.Cfg.SpiCtrlrCfgDlg == null)
            {
                dCtrlr.Cfg.SpiCtrlrCfgDlg = new SpiCtrlrCfgDlg(dCtrlr);
            }
            dCtrlr.Cfg.SpiCtrlrCfgDlg.Show();
        }

        private void NewDUTTSMItem_Click(object sender, EventArgs e)
        {
            NewDUT();
        }

        private void ReadAllRegsTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.GetAllRegs(true);
        }

        private void WriteAllRegsTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.WriteAllRegs();
        }

        private void LoadMemMapTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new OpenFileDialog(), "Memory map files (*.xml)|*.xml");
            if (file != null)
            {
                dCtrlr.Files.ReadMemoryMap(file);
            }
        }

        private void WriteMemMapTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.FillMemoryMap();
        }

        private void ReadMemMapTSMItem_Click(object sender, EventArgs e)
        {
            dCtrlr.Control.ReadMemoryMap();
        }

        /// <summary>
        /// Saves the map read back from the device, or the loaded one when nothing was read.
        /// </summary>
        private void SaveMemMapTSMItem_Click(object sender, EventArgs e)
        {
            string file = AskFile(new SaveFileDialog(), "Memory map files (*.xml)|*.xml");
            if (file != null)
            {
                bool read = dCtrlr.Cfg.ReadProfileMemoryMap.MemoryMapBlocks.Count + dCtrlr.Cfg.ReadCoefficientMemoryMap.MemoryMapBlocks.Count > 0;
                dCtrlr.Files.SaveMemoryMap(file,
                    read ? dCtrlr.Cfg.ReadProfileMemoryMap : dCtrlr.Cfg.ProfileMemoryMap,
                    read ? dCtrlr.Cfg.ReadCoefficientMemoryMap : dCtrlr.Cfg.CoefficientMemoryMap);
            }
        }

        /// <summary>
        /// The start-up file keeps the device cfg now in use.
        /// </summary>
        private void cMainWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            dCtrlr.Files.SaveSPICfg();
            dSettings.SaveAppSettings();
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
        /// The caption names the device cfg, the chip select (0 is the FPGA, n is CSBn) and the
        /// board.
        /// </summary>
        public void UpdateMWCaption()
        {
            Text = "SPIController - " + Path.GetFileName(dCtrlr.Cfg.DeviceCfgFilename) + " - " +
                (dCtrlr.Cfg.ChipSel == 0 ? "FPGA" : "CSB" + dCtrlr.Cfg.ChipSel) + " - " + dCtrlr.Cfg.USBChan;
        }
    }
}
