namespace SPISupport
{
    partial class cMainWin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenCfgTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenCalTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveCalAsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveCfgAsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeviceTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewDUTTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadAllRegsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteAllRegsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MacrosTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunMacrosTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LaunchMacroEditorMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalDiffTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TestVectTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScriptFilesTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CryptologyTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadMemMapTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WriteMemMapTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReadMemMapTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMemMapTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BoardsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProgramFPGATSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SpiCtrlrCfgTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VisualCfgEdTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PgmUpdateTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusTSSLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.FPGAStatusTSSLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileTSMItem,
            this.DeviceTSMItem,
            this.MacrosTSMItem,
            this.ToolsTSMItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 2;
            // 
            // FileTSMItem
            // 
            this.FileTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenCfgTSMItem,
            this.OpenCalTSMItem,
            this.SaveCalAsTSMItem,
            this.SaveCfgAsTSMItem});
            this.FileTSMItem.Name = "FileTSMItem";
            this.FileTSMItem.DropDownOpening += new System.EventHandler(this.Menu_DropDownOpening);
            this.FileTSMItem.Text = "File";
            // 
            // OpenCfgTSMItem
            // 
            this.OpenCfgTSMItem.Name = "OpenCfgTSMItem";
            this.OpenCfgTSMItem.Text = "Open Device Cfg...";
            this.OpenCfgTSMItem.Click += new System.EventHandler(this.OpenCfgTSMItem_Click);
            // 
            // OpenCalTSMItem
            // 
            this.OpenCalTSMItem.Name = "OpenCalTSMItem";
            this.OpenCalTSMItem.Text = "Open Cal...";
            this.OpenCalTSMItem.Click += new System.EventHandler(this.OpenCalTSMItem_Click);
            // 
            // SaveCalAsTSMItem
            // 
            this.SaveCalAsTSMItem.Name = "SaveCalAsTSMItem";
            this.SaveCalAsTSMItem.Text = "Save Cal As...";
            this.SaveCalAsTSMItem.Click += new System.EventHandler(this.SaveCalAsTSMItem_Click);
            // 
            // SaveCfgAsTSMItem
            // 
            this.SaveCfgAsTSMItem.Name = "SaveCfgAsTSMItem";
            this.SaveCfgAsTSMItem.Text = "Save Cfg As...";
            this.SaveCfgAsTSMItem.Click += new System.EventHandler(this.SaveCfgAsTSMItem_Click);
            // 
            // DeviceTSMItem
            // 
            this.DeviceTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BoardsTSMItem,
            this.ProgramFPGATSMItem,
            this.SpiCtrlrCfgTSMItem,
            this.NewDUTTSMItem,
            this.ReadAllRegsTSMItem,
            this.WriteAllRegsTSMItem,
            this.LoadMemMapTSMItem,
            this.WriteMemMapTSMItem,
            this.ReadMemMapTSMItem,
            this.SaveMemMapTSMItem});
            this.DeviceTSMItem.Name = "DeviceTSMItem";
            this.DeviceTSMItem.DropDownOpening += new System.EventHandler(this.Menu_DropDownOpening);
            this.DeviceTSMItem.Text = "Device";
            // 
            // NewDUTTSMItem
            // 
            this.NewDUTTSMItem.Name = "NewDUTTSMItem";
            this.NewDUTTSMItem.Text = "New DUT";
            this.NewDUTTSMItem.Click += new System.EventHandler(this.NewDUTTSMItem_Click);
            // 
            // ReadAllRegsTSMItem
            // 
            this.ReadAllRegsTSMItem.Name = "ReadAllRegsTSMItem";
            this.ReadAllRegsTSMItem.Text = "Read All Registers";
            this.ReadAllRegsTSMItem.Click += new System.EventHandler(this.ReadAllRegsTSMItem_Click);
            // 
            // WriteAllRegsTSMItem
            // 
            this.WriteAllRegsTSMItem.Name = "WriteAllRegsTSMItem";
            this.WriteAllRegsTSMItem.Text = "Write All Registers";
            this.WriteAllRegsTSMItem.Click += new System.EventHandler(this.WriteAllRegsTSMItem_Click);
            // 
            // MacrosTSMItem
            // 
            this.MacrosTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RunMacrosTSMItem,
            this.LaunchMacroEditorMItem});
            this.MacrosTSMItem.Name = "MacrosTSMItem";
            this.MacrosTSMItem.DropDownOpening += new System.EventHandler(this.Menu_DropDownOpening);
            this.MacrosTSMItem.Text = "Macros";
            // 
            // RunMacrosTSMItem
            // 
            this.RunMacrosTSMItem.Name = "RunMacrosTSMItem";
            this.RunMacrosTSMItem.Text = "Run Macros";
            this.RunMacrosTSMItem.Click += new System.EventHandler(this.RunMacrosTSMItem_Click);
            // 
            // LaunchMacroEditorMItem
            // 
            this.LaunchMacroEditorMItem.Name = "LaunchMacroEditorMItem";
            this.LaunchMacroEditorMItem.Text = "Macro Editor";
            this.LaunchMacroEditorMItem.Click += new System.EventHandler(this.LaunchMacroEditorMItem_Click);
            // 
            // LoadMemMapTSMItem
            // 
            this.LoadMemMapTSMItem.Name = "LoadMemMapTSMItem";
            this.LoadMemMapTSMItem.Text = "Load Memory Map...";
            this.LoadMemMapTSMItem.Click += new System.EventHandler(this.LoadMemMapTSMItem_Click);
            // 
            // WriteMemMapTSMItem
            // 
            this.WriteMemMapTSMItem.Name = "WriteMemMapTSMItem";
            this.WriteMemMapTSMItem.Text = "Write Memory Map";
            this.WriteMemMapTSMItem.Click += new System.EventHandler(this.WriteMemMapTSMItem_Click);
            // 
            // ReadMemMapTSMItem
            // 
            this.ReadMemMapTSMItem.Name = "ReadMemMapTSMItem";
            this.ReadMemMapTSMItem.Text = "Read Memory Map";
            this.ReadMemMapTSMItem.Click += new System.EventHandler(this.ReadMemMapTSMItem_Click);
            // 
            // SaveMemMapTSMItem
            // 
            this.SaveMemMapTSMItem.Name = "SaveMemMapTSMItem";
            this.SaveMemMapTSMItem.Text = "Save Memory Map As...";
            this.SaveMemMapTSMItem.Click += new System.EventHandler(this.SaveMemMapTSMItem_Click);
            // 
            // BoardsTSMItem
            // 
            this.BoardsTSMItem.Name = "BoardsTSMItem";
            this.BoardsTSMItem.Text = "Boards";
            this.BoardsTSMItem.DropDownOpening += new System.EventHandler(this.BoardsTSMItem_DropDownOpening);
            this.BoardsTSMItem.DropDownItems.Add("");
            // 
            // ProgramFPGATSMItem
            // 
            this.ProgramFPGATSMItem.Name = "ProgramFPGATSMItem";
            this.ProgramFPGATSMItem.Text = "Program FPGA...";
            this.ProgramFPGATSMItem.Click += new System.EventHandler(this.ProgramFPGATSMItem_Click);
            // 
            // SpiCtrlrCfgTSMItem
            // 
            this.SpiCtrlrCfgTSMItem.Name = "SpiCtrlrCfgTSMItem";
            this.SpiCtrlrCfgTSMItem.Text = "SPI Controller Settings";
            this.SpiCtrlrCfgTSMItem.Click += new System.EventHandler(this.SpiCtrlrCfgTSMItem_Click);
            // 
            // ToolsTSMItem
            // 
            this.ToolsTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VisualCfgEdTSMItem,
            this.CalDiffTSMItem,
            this.TestVectTSMItem,
            this.ScriptFilesTSMItem,
            this.CryptologyTSMItem,
            this.PgmUpdateTSMItem});
            this.ToolsTSMItem.Name = "ToolsTSMItem";
            this.ToolsTSMItem.DropDownOpening += new System.EventHandler(this.Menu_DropDownOpening);
            this.ToolsTSMItem.Size = new System.Drawing.Size(48, 20);
            this.ToolsTSMItem.Text = "Tools";
            // 
            // CalDiffTSMItem
            // 
            this.CalDiffTSMItem.Name = "CalDiffTSMItem";
            this.CalDiffTSMItem.Text = "Cal Comparison";
            this.CalDiffTSMItem.Click += new System.EventHandler(this.CalDiffTSMItem_Click);
            // 
            // TestVectTSMItem
            // 
            this.TestVectTSMItem.Name = "TestVectTSMItem";
            this.TestVectTSMItem.Text = "Test Vectors";
            this.TestVectTSMItem.Click += new System.EventHandler(this.TestVectTSMItem_Click);
            // 
            // ScriptFilesTSMItem
            // 
            this.ScriptFilesTSMItem.Name = "ScriptFilesTSMItem";
            this.ScriptFilesTSMItem.Text = "Script Files";
            this.ScriptFilesTSMItem.Click += new System.EventHandler(this.ScriptFilesTSMItem_Click);
            // 
            // CryptologyTSMItem
            // 
            this.CryptologyTSMItem.Name = "CryptologyTSMItem";
            this.CryptologyTSMItem.Text = "Cryptology";
            this.CryptologyTSMItem.Click += new System.EventHandler(this.CryptologyTSMItem_Click);
            // 
            // PgmUpdateTSMItem
            // 
            this.PgmUpdateTSMItem.Name = "PgmUpdateTSMItem";
            this.PgmUpdateTSMItem.Text = "Program Update";
            this.PgmUpdateTSMItem.Visible = false;
            this.PgmUpdateTSMItem.Click += new System.EventHandler(this.PgmUpdateTSMItem_Click);
            // 
            // VisualCfgEdTSMItem
            // 
            this.VisualCfgEdTSMItem.Name = "VisualCfgEdTSMItem";
            this.VisualCfgEdTSMItem.Size = new System.Drawing.Size(180, 22);
            this.VisualCfgEdTSMItem.Text = "Visual Cfg Editor";
            this.VisualCfgEdTSMItem.Click += new System.EventHandler(this.VisualCfgEdTSMItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1016, 712);
            this.tabControl1.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusTSSLbl,
            this.FPGAStatusTSSLbl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 712);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // StatusTSSLbl
            // 
            this.StatusTSSLbl.Name = "StatusTSSLbl";
            this.StatusTSSLbl.Size = new System.Drawing.Size(600, 17);
            this.StatusTSSLbl.Spring = true;
            this.StatusTSSLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FPGAStatusTSSLbl
            // 
            this.FPGAStatusTSSLbl.Name = "FPGAStatusTSSLbl";
            this.FPGAStatusTSSLbl.Size = new System.Drawing.Size(400, 17);
            this.FPGAStatusTSSLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cMainWin
            // 
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "cMainWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SPIController";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cMainWin_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileTSMItem;
        private System.Windows.Forms.ToolStripMenuItem OpenCfgTSMItem;
        private System.Windows.Forms.ToolStripMenuItem OpenCalTSMItem;
        private System.Windows.Forms.ToolStripMenuItem SaveCalAsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem SaveCfgAsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem DeviceTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewDUTTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ReadAllRegsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem WriteAllRegsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem MacrosTSMItem;
        private System.Windows.Forms.ToolStripMenuItem RunMacrosTSMItem;
        private System.Windows.Forms.ToolStripMenuItem LaunchMacroEditorMItem;
        private System.Windows.Forms.ToolStripMenuItem LoadMemMapTSMItem;
        private System.Windows.Forms.ToolStripMenuItem WriteMemMapTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ReadMemMapTSMItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMemMapTSMItem;
        private System.Windows.Forms.ToolStripMenuItem BoardsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ProgramFPGATSMItem;
        private System.Windows.Forms.ToolStripMenuItem SpiCtrlrCfgTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ToolsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem VisualCfgEdTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CalDiffTSMItem;
        private System.Windows.Forms.ToolStripMenuItem TestVectTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ScriptFilesTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CryptologyTSMItem;
        private System.Windows.Forms.ToolStripMenuItem PgmUpdateTSMItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusTSSLbl;
        private System.Windows.Forms.ToolStripStatusLabel FPGAStatusTSSLbl;
    }
}
