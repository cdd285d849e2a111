namespace VisualCfgEd
{
    partial class cDeviceInfoDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ChipCfgPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ParentRevMSBTBx = new System.Windows.Forms.TextBox();
            this.ParentRevLSBTBx = new System.Windows.Forms.TextBox();
            this.ChildIDMSBTBx = new System.Windows.Forms.TextBox();
            this.ChildIDLSBTBx = new System.Windows.Forms.TextBox();
            this.ParentRevDGV = new System.Windows.Forms.DataGridView();
            this.ChildIDDGV = new System.Windows.Forms.DataGridView();
            this.RevTBx = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.DeviceCfgPage = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.AltDevIDValueTBx = new System.Windows.Forms.TextBox();
            this.AltDevIDDescTBx = new System.Windows.Forms.TextBox();
            this.AltDevIDNameTBx = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.RemovePathBtn = new System.Windows.Forms.Button();
            this.DevMatchCalnameBtn = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.EnEngChkBx = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SecurityRestrictionTBx = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ProductCfgAccessRegTBx = new System.Windows.Forms.TextBox();
            this.EngAccessModeTBx = new System.Windows.Forms.TextBox();
            this.ProductCfgAccessTBx = new System.Windows.Forms.TextBox();
            this.EngAccessRegTBx = new System.Windows.Forms.TextBox();
            this.EngAccessValTBx = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.TransferRegTBx = new System.Windows.Forms.TextBox();
            this.TransferBitTBx = new System.Windows.Forms.TextBox();
            this.TransferExtSyncBitTBx = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.MWLeftTBx = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.MWTopTBx = new System.Windows.Forms.TextBox();
            this.MWWidthTBx = new System.Windows.Forms.TextBox();
            this.MWHeightTBx = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.IOTypeTBx = new System.Windows.Forms.TextBox();
            this.IOAddrTBx = new System.Windows.Forms.TextBox();
            this.IOMappingQtyTBx = new System.Windows.Forms.TextBox();
            this.IOMappingParamsCmbBx = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.SClkTBx = new System.Windows.Forms.TextBox();
            this.PPUsePortChkBx = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.SDOValTBx = new System.Windows.Forms.TextBox();
            this.PPAddrTBx = new System.Windows.Forms.TextBox();
            this.SClkNotTBx = new System.Windows.Forms.TextBox();
            this.CIdleValTBx = new System.Windows.Forms.TextBox();
            this.PPChipSelValTBx = new System.Windows.Forms.TextBox();
            this.SDIValTBx = new System.Windows.Forms.TextBox();
            this.SettlinDlyTBx = new System.Windows.Forms.TextBox();
            this.ChipSelNotValTBx = new System.Windows.Forms.TextBox();
            this.SDINotValTBx = new System.Windows.Forms.TextBox();
            this.ForceHdwTranslationChkBx = new System.Windows.Forms.CheckBox();
            this.StdConfigurationChkBx = new System.Windows.Forms.CheckBox();
            this.EnPgmAutoUpdateChkBx = new System.Windows.Forms.CheckBox();
            this.IgnoreReadTestChkBx = new System.Windows.Forms.CheckBox();
            this.IgnoreResetDuringNewDUTChkBx = new System.Windows.Forms.CheckBox();
            this.IgnoreLocalStatusChkBx = new System.Windows.Forms.CheckBox();
            this.EnAutoChUpdateChkBx = new System.Windows.Forms.CheckBox();
            this.PgmAutoUpdateChkBx = new System.Windows.Forms.CheckBox();
            this.DelTransferFxChkBx = new System.Windows.Forms.CheckBox();
            this.UseReg45TransferChkBx = new System.Windows.Forms.CheckBox();
            this.PerformNewDUTChkBx = new System.Windows.Forms.CheckBox();
            this.IgnoreWriteAllRegsChkBx = new System.Windows.Forms.CheckBox();
            this.EnAutomationChkBx = new System.Windows.Forms.CheckBox();
            this.EnAsyncTransferChkBx = new System.Windows.Forms.CheckBox();
            this.EnScriptLogChkBx = new System.Windows.Forms.CheckBox();
            this.EnScriptChkBx = new System.Windows.Forms.CheckBox();
            this.USBChanCmbBx = new System.Windows.Forms.ComboBox();
            this.ScriptFilenameTBx = new System.Windows.Forms.TextBox();
            this.ReadTestValueTBx = new System.Windows.Forms.TextBox();
            this.ReadTestTBx = new System.Windows.Forms.TextBox();
            this.MacroGrpFilenameTBx = new System.Windows.Forms.TextBox();
            this.ASMFilenameTBx = new System.Windows.Forms.TextBox();
            this.ScriptLogFilenameTBx = new System.Windows.Forms.TextBox();
            this.ChipSelTBx = new System.Windows.Forms.TextBox();
            this.DevCalFilenameTBx = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.HdwElementPage = new System.Windows.Forms.TabPage();
            this.OKBtn = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.ChipCfgPage.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParentRevDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChildIDDGV)).BeginInit();
            this.DeviceCfgPage.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ChipCfgPage);
            this.tabControl1.Controls.Add(this.DeviceCfgPage);
            this.tabControl1.Controls.Add(this.HdwElementPage);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(592, 912);
            this.tabControl1.TabIndex = 0;
            // 
            // ChipCfgPage
            // 
            this.ChipCfgPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ChipCfgPage.Controls.Add(this.panel2);
            this.ChipCfgPage.Location = new System.Drawing.Point(4, 22);
            this.ChipCfgPage.Name = "ChipCfgPage";
            this.ChipCfgPage.Padding = new System.Windows.Forms.Padding(3);
            this.ChipCfgPage.Size = new System.Drawing.Size(584, 886);
            this.ChipCfgPage.TabIndex = 0;
            this.ChipCfgPage.Text = "Chip Cfg";
            this.ChipCfgPage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel2.Controls.Add(this.ParentRevMSBTBx);
            this.panel2.Controls.Add(this.ParentRevLSBTBx);
            this.panel2.Controls.Add(this.ChildIDMSBTBx);
            this.panel2.Controls.Add(this.ChildIDLSBTBx);
            this.panel2.Controls.Add(this.ParentRevDGV);
            this.panel2.Controls.Add(this.ChildIDDGV);
            this.panel2.Controls.Add(this.RevTBx);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.label38);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(464, 344);
            this.panel2.TabIndex = 3;
            // 
            // ParentRevMSBTBx
            // 
            this.ParentRevMSBTBx.Location = new System.Drawing.Point(376, 56);
            this.ParentRevMSBTBx.Name = "ParentRevMSBTBx";
            this.ParentRevMSBTBx.Size = new System.Drawing.Size(72, 20);
            this.ParentRevMSBTBx.TabIndex = 7;
            // 
            // ParentRevLSBTBx
            // 
            this.ParentRevLSBTBx.Location = new System.Drawing.Point(288, 56);
            this.ParentRevLSBTBx.Name = "ParentRevLSBTBx";
            this.ParentRevLSBTBx.Size = new System.Drawing.Size(72, 20);
            this.ParentRevLSBTBx.TabIndex = 7;
            // 
            // ChildIDMSBTBx
            // 
            this.ChildIDMSBTBx.Location = new System.Drawing.Point(200, 56);
            this.ChildIDMSBTBx.Name = "ChildIDMSBTBx";
            this.ChildIDMSBTBx.Size = new System.Drawing.Size(72, 20);
            this.ChildIDMSBTBx.TabIndex = 7;
            // 
            // ChildIDLSBTBx
            // 
            this.ChildIDLSBTBx.Location = new System.Drawing.Point(112, 56);
            this.ChildIDLSBTBx.Name = "ChildIDLSBTBx";
            this.ChildIDLSBTBx.Size = new System.Drawing.Size(72, 20);
            this.ChildIDLSBTBx.TabIndex = 7;
            // 
            // ParentRevDGV
            // 
            this.ParentRevDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ParentRevDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ParentRevDGV.Location = new System.Drawing.Point(112, 256);
            this.ParentRevDGV.Name = "ParentRevDGV";
            this.ParentRevDGV.Size = new System.Drawing.Size(240, 80);
            this.ParentRevDGV.TabIndex = 6;
            // 
            // ChildIDDGV
            // 
            this.ChildIDDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ChildIDDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ChildIDDGV.Location = new System.Drawing.Point(112, 88);
            this.ChildIDDGV.Name = "ChildIDDGV";
            this.ChildIDDGV.Size = new System.Drawing.Size(240, 128);
            this.ChildIDDGV.TabIndex = 6;
            // 
            // RevTBx
            // 
            this.RevTBx.Location = new System.Drawing.Point(112, 8);
            this.RevTBx.Name = "RevTBx";
            this.RevTBx.Size = new System.Drawing.Size(72, 20);
            this.RevTBx.TabIndex = 2;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 152);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 20);
            this.label42.TabIndex = 1;
            this.label42.Text = "Child IDs";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 280);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(100, 20);
            this.label38.TabIndex = 1;
            this.label38.Text = "Parent Revs";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(368, 40);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 16);
            this.label21.TabIndex = 1;
            this.label21.Text = "Parent Rev MSB";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(280, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 16);
            this.label20.TabIndex = 1;
            this.label20.Text = "Parent Rev LSB";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(200, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 16);
            this.label19.TabIndex = 1;
            this.label19.Text = "Chiild ID MSB";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(112, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Chiild ID LSB";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 48);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(100, 20);
            this.label57.TabIndex = 1;
            this.label57.Text = "ChipGrade";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 8);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(100, 20);
            this.label58.TabIndex = 1;
            this.label58.Text = "Rev";
            // 
            // DeviceCfgPage
            // 
            this.DeviceCfgPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.DeviceCfgPage.Controls.Add(this.panel3);
            this.DeviceCfgPage.Location = new System.Drawing.Point(4, 22);
            this.DeviceCfgPage.Name = "DeviceCfgPage";
            this.DeviceCfgPage.Padding = new System.Windows.Forms.Padding(3);
            this.DeviceCfgPage.Size = new System.Drawing.Size(584, 886);
            this.DeviceCfgPage.TabIndex = 1;
            this.DeviceCfgPage.Text = "Device Cfg";
            this.DeviceCfgPage.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.RemovePathBtn);
            this.panel3.Controls.Add(this.DevMatchCalnameBtn);
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.ForceHdwTranslationChkBx);
            this.panel3.Controls.Add(this.StdConfigurationChkBx);
            this.panel3.Controls.Add(this.EnPgmAutoUpdateChkBx);
            this.panel3.Controls.Add(this.IgnoreReadTestChkBx);
            this.panel3.Controls.Add(this.IgnoreResetDuringNewDUTChkBx);
            this.panel3.Controls.Add(this.IgnoreLocalStatusChkBx);
            this.panel3.Controls.Add(this.EnAutoChUpdateChkBx);
            this.panel3.Controls.Add(this.PgmAutoUpdateChkBx);
            this.panel3.Controls.Add(this.DelTransferFxChkBx);
            this.panel3.Controls.Add(this.UseReg45TransferChkBx);
            this.panel3.Controls.Add(this.PerformNewDUTChkBx);
            this.panel3.Controls.Add(this.IgnoreWriteAllRegsChkBx);
            this.panel3.Controls.Add(this.EnAutomationChkBx);
            this.panel3.Controls.Add(this.EnAsyncTransferChkBx);
            this.panel3.Controls.Add(this.EnScriptLogChkBx);
            this.panel3.Controls.Add(this.EnScriptChkBx);
            this.panel3.Controls.Add(this.USBChanCmbBx);
            this.panel3.Controls.Add(this.ScriptFilenameTBx);
            this.panel3.Controls.Add(this.ReadTestValueTBx);
            this.panel3.Controls.Add(this.ReadTestTBx);
            this.panel3.Controls.Add(this.MacroGrpFilenameTBx);
            this.panel3.Controls.Add(this.ASMFilenameTBx);
            this.panel3.Controls.Add(this.ScriptLogFilenameTBx);
            this.panel3.Controls.Add(this.ChipSelTBx);
            this.panel3.Controls.Add(this.DevCalFilenameTBx);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label26);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Location = new System.Drawing.Point(8, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(572, 872);
            this.panel3.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSalmon;
            this.panel1.Controls.Add(this.AltDevIDValueTBx);
            this.panel1.Controls.Add(this.AltDevIDDescTBx);
            this.panel1.Controls.Add(this.AltDevIDNameTBx);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(568, 40);
            this.panel1.TabIndex = 12;
            // 
            // AltDevIDValueTBx
            // 
            this.AltDevIDValueTBx.Location = new System.Drawing.Point(496, 8);
            this.AltDevIDValueTBx.Name = "AltDevIDValueTBx";
            this.AltDevIDValueTBx.Size = new System.Drawing.Size(64, 20);
            this.AltDevIDValueTBx.TabIndex = 4;
            // 
            // AltDevIDDescTBx
            // 
            this.AltDevIDDescTBx.Location = new System.Drawing.Point(320, 8);
            this.AltDevIDDescTBx.Name = "AltDevIDDescTBx";
            this.AltDevIDDescTBx.Size = new System.Drawing.Size(80, 20);
            this.AltDevIDDescTBx.TabIndex = 4;
            // 
            // AltDevIDNameTBx
            // 
            this.AltDevIDNameTBx.Location = new System.Drawing.Point(120, 8);
            this.AltDevIDNameTBx.Name = "AltDevIDNameTBx";
            this.AltDevIDNameTBx.Size = new System.Drawing.Size(80, 20);
            this.AltDevIDNameTBx.TabIndex = 4;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(408, 8);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(88, 20);
            this.label48.TabIndex = 3;
            this.label48.Text = "Alt Dev ID Value";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(208, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(100, 20);
            this.label30.TabIndex = 3;
            this.label30.Text = "Alt Dev ID Desc";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(100, 20);
            this.label29.TabIndex = 3;
            this.label29.Text = "Alt Dev ID Name";
            // 
            // RemovePathBtn
            // 
            this.RemovePathBtn.BackColor = System.Drawing.Color.White;
            this.RemovePathBtn.Location = new System.Drawing.Point(480, 728);
            this.RemovePathBtn.Name = "RemovePathBtn";
            this.RemovePathBtn.Size = new System.Drawing.Size(88, 21);
            this.RemovePathBtn.TabIndex = 11;
            this.RemovePathBtn.Text = "Remove Path";
            this.RemovePathBtn.UseVisualStyleBackColor = false;
            this.RemovePathBtn.Click += new System.EventHandler(this.RemovePathBtn_Click);
            // 
            // DevMatchCalnameBtn
            // 
            this.DevMatchCalnameBtn.Location = new System.Drawing.Point(72, 8);
            this.DevMatchCalnameBtn.Name = "DevMatchCalnameBtn";
            this.DevMatchCalnameBtn.Size = new System.Drawing.Size(48, 21);
            this.DevMatchCalnameBtn.TabIndex = 10;
            this.DevMatchCalnameBtn.Text = "Match";
            this.DevMatchCalnameBtn.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.IndianRed;
            this.panel8.Controls.Add(this.EnEngChkBx);
            this.panel8.Controls.Add(this.label3);
            this.panel8.Controls.Add(this.label24);
            this.panel8.Controls.Add(this.label7);
            this.panel8.Controls.Add(this.SecurityRestrictionTBx);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Controls.Add(this.label23);
            this.panel8.Controls.Add(this.label8);
            this.panel8.Controls.Add(this.ProductCfgAccessRegTBx);
            this.panel8.Controls.Add(this.EngAccessModeTBx);
            this.panel8.Controls.Add(this.ProductCfgAccessTBx);
            this.panel8.Controls.Add(this.EngAccessRegTBx);
            this.panel8.Controls.Add(this.EngAccessValTBx);
            this.panel8.Location = new System.Drawing.Point(1, 208);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(567, 136);
            this.panel8.TabIndex = 9;
            // 
            // EnEngChkBx
            // 
            this.EnEngChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnEngChkBx.Location = new System.Drawing.Point(7, 32);
            this.EnEngChkBx.Name = "EnEngChkBx";
            this.EnEngChkBx.Size = new System.Drawing.Size(128, 16);
            this.EnEngChkBx.TabIndex = 4;
            this.EnEngChkBx.Text = "EnEng";
            this.EnEngChkBx.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "SR";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(264, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 20);
            this.label24.TabIndex = 1;
            this.label24.Text = "PCAR";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.TabIndex = 1;
            this.label7.Text = "EAR";
            // 
            // SecurityRestrictionTBx
            // 
            this.SecurityRestrictionTBx.Location = new System.Drawing.Point(120, 8);
            this.SecurityRestrictionTBx.Name = "SecurityRestrictionTBx";
            this.SecurityRestrictionTBx.Size = new System.Drawing.Size(32, 20);
            this.SecurityRestrictionTBx.TabIndex = 2;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(7, 104);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 20);
            this.label22.TabIndex = 1;
            this.label22.Text = "EAM";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(264, 80);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 20);
            this.label23.TabIndex = 1;
            this.label23.Text = "PCA";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(7, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.TabIndex = 1;
            this.label8.Text = "EA";
            // 
            // ProductCfgAccessRegTBx
            // 
            this.ProductCfgAccessRegTBx.Location = new System.Drawing.Point(320, 56);
            this.ProductCfgAccessRegTBx.Name = "ProductCfgAccessRegTBx";
            this.ProductCfgAccessRegTBx.Size = new System.Drawing.Size(80, 20);
            this.ProductCfgAccessRegTBx.TabIndex = 2;
            // 
            // EngAccessModeTBx
            // 
            this.EngAccessModeTBx.Location = new System.Drawing.Point(119, 104);
            this.EngAccessModeTBx.Name = "EngAccessModeTBx";
            this.EngAccessModeTBx.Size = new System.Drawing.Size(80, 20);
            this.EngAccessModeTBx.TabIndex = 2;
            // 
            // ProductCfgAccessTBx
            // 
            this.ProductCfgAccessTBx.Location = new System.Drawing.Point(320, 80);
            this.ProductCfgAccessTBx.Name = "ProductCfgAccessTBx";
            this.ProductCfgAccessTBx.Size = new System.Drawing.Size(121, 20);
            this.ProductCfgAccessTBx.TabIndex = 2;
            // 
            // EngAccessRegTBx
            // 
            this.EngAccessRegTBx.Location = new System.Drawing.Point(119, 56);
            this.EngAccessRegTBx.Name = "EngAccessRegTBx";
            this.EngAccessRegTBx.Size = new System.Drawing.Size(80, 20);
            this.EngAccessRegTBx.TabIndex = 2;
            // 
            // EngAccessValTBx
            // 
            this.EngAccessValTBx.Location = new System.Drawing.Point(119, 80);
            this.EngAccessValTBx.Name = "EngAccessValTBx";
            this.EngAccessValTBx.Size = new System.Drawing.Size(121, 20);
            this.EngAccessValTBx.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.label34);
            this.panel7.Controls.Add(this.label35);
            this.panel7.Controls.Add(this.label36);
            this.panel7.Controls.Add(this.TransferRegTBx);
            this.panel7.Controls.Add(this.TransferBitTBx);
            this.panel7.Controls.Add(this.TransferExtSyncBitTBx);
            this.panel7.Location = new System.Drawing.Point(1, 64);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(567, 24);
            this.panel7.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Tranfer";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(120, 3);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(32, 14);
            this.label34.TabIndex = 1;
            this.label34.Text = "Reg";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(240, 3);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(32, 14);
            this.label35.TabIndex = 1;
            this.label35.Text = "Bit";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(336, 3);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(64, 14);
            this.label36.TabIndex = 1;
            this.label36.Text = "ExtSyncBit";
            // 
            // TransferRegTBx
            // 
            this.TransferRegTBx.Location = new System.Drawing.Point(160, 2);
            this.TransferRegTBx.Name = "TransferRegTBx";
            this.TransferRegTBx.Size = new System.Drawing.Size(40, 20);
            this.TransferRegTBx.TabIndex = 2;
            // 
            // TransferBitTBx
            // 
            this.TransferBitTBx.Location = new System.Drawing.Point(280, 2);
            this.TransferBitTBx.Name = "TransferBitTBx";
            this.TransferBitTBx.Size = new System.Drawing.Size(40, 20);
            this.TransferBitTBx.TabIndex = 2;
            // 
            // TransferExtSyncBitTBx
            // 
            this.TransferExtSyncBitTBx.Location = new System.Drawing.Point(400, 2);
            this.TransferExtSyncBitTBx.Name = "TransferExtSyncBitTBx";
            this.TransferExtSyncBitTBx.Size = new System.Drawing.Size(40, 20);
            this.TransferExtSyncBitTBx.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.CadetBlue;
            this.panel6.Controls.Add(this.MWLeftTBx);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.label31);
            this.panel6.Controls.Add(this.label32);
            this.panel6.Controls.Add(this.label33);
            this.panel6.Controls.Add(this.MWTopTBx);
            this.panel6.Controls.Add(this.MWWidthTBx);
            this.panel6.Controls.Add(this.MWHeightTBx);
            this.panel6.Location = new System.Drawing.Point(1, 32);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(567, 24);
            this.panel6.TabIndex = 7;
            // 
            // MWLeftTBx
            // 
            this.MWLeftTBx.Location = new System.Drawing.Point(159, 2);
            this.MWLeftTBx.Name = "MWLeftTBx";
            this.MWLeftTBx.Size = new System.Drawing.Size(40, 20);
            this.MWLeftTBx.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(7, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 14);
            this.label17.TabIndex = 1;
            this.label17.Text = "MainWin";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(119, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "Left";
            // 
            // label31
            // 
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(239, 3);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 14);
            this.label31.TabIndex = 1;
            this.label31.Text = "Top";
            // 
            // label32
            // 
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(359, 3);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(35, 14);
            this.label32.TabIndex = 1;
            this.label32.Text = "Width";
            // 
            // label33
            // 
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(479, 3);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(40, 14);
            this.label33.TabIndex = 1;
            this.label33.Text = "Height";
            // 
            // MWTopTBx
            // 
            this.MWTopTBx.Location = new System.Drawing.Point(279, 2);
            this.MWTopTBx.Name = "MWTopTBx";
            this.MWTopTBx.Size = new System.Drawing.Size(40, 20);
            this.MWTopTBx.TabIndex = 2;
            // 
            // MWWidthTBx
            // 
            this.MWWidthTBx.Location = new System.Drawing.Point(399, 2);
            this.MWWidthTBx.Name = "MWWidthTBx";
            this.MWWidthTBx.Size = new System.Drawing.Size(40, 20);
            this.MWWidthTBx.TabIndex = 2;
            // 
            // MWHeightTBx
            // 
            this.MWHeightTBx.Location = new System.Drawing.Point(527, 2);
            this.MWHeightTBx.Name = "MWHeightTBx";
            this.MWHeightTBx.Size = new System.Drawing.Size(40, 20);
            this.MWHeightTBx.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.label13);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.IOTypeTBx);
            this.panel5.Controls.Add(this.IOAddrTBx);
            this.panel5.Controls.Add(this.IOMappingQtyTBx);
            this.panel5.Controls.Add(this.IOMappingParamsCmbBx);
            this.panel5.Location = new System.Drawing.Point(1, 400);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(567, 112);
            this.panel5.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 20);
            this.label15.TabIndex = 1;
            this.label15.Text = "IOMapping Qty";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.TabIndex = 1;
            this.label11.Text = "IOType";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 20);
            this.label13.TabIndex = 1;
            this.label13.Text = "IOAddr";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 28);
            this.label14.TabIndex = 1;
            this.label14.Text = "IOMapping Parameters";
            // 
            // IOTypeTBx
            // 
            this.IOTypeTBx.Location = new System.Drawing.Point(119, 8);
            this.IOTypeTBx.Name = "IOTypeTBx";
            this.IOTypeTBx.Size = new System.Drawing.Size(80, 20);
            this.IOTypeTBx.TabIndex = 2;
            // 
            // IOAddrTBx
            // 
            this.IOAddrTBx.Location = new System.Drawing.Point(119, 32);
            this.IOAddrTBx.Name = "IOAddrTBx";
            this.IOAddrTBx.Size = new System.Drawing.Size(80, 20);
            this.IOAddrTBx.TabIndex = 2;
            // 
            // IOMappingQtyTBx
            // 
            this.IOMappingQtyTBx.Location = new System.Drawing.Point(119, 56);
            this.IOMappingQtyTBx.Name = "IOMappingQtyTBx";
            this.IOMappingQtyTBx.Size = new System.Drawing.Size(32, 20);
            this.IOMappingQtyTBx.TabIndex = 2;
            // 
            // IOMappingParamsCmbBx
            // 
            this.IOMappingParamsCmbBx.FormattingEnabled = true;
            this.IOMappingParamsCmbBx.Location = new System.Drawing.Point(119, 80);
            this.IOMappingParamsCmbBx.Name = "IOMappingParamsCmbBx";
            this.IOMappingParamsCmbBx.Size = new System.Drawing.Size(433, 21);
            this.IOMappingParamsCmbBx.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSlateGray;
            this.panel4.Controls.Add(this.SClkTBx);
            this.panel4.Controls.Add(this.PPUsePortChkBx);
            this.panel4.Controls.Add(this.label37);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label39);
            this.panel4.Controls.Add(this.label40);
            this.panel4.Controls.Add(this.label46);
            this.panel4.Controls.Add(this.label41);
            this.panel4.Controls.Add(this.label43);
            this.panel4.Controls.Add(this.label47);
            this.panel4.Controls.Add(this.label44);
            this.panel4.Controls.Add(this.label45);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.SDOValTBx);
            this.panel4.Controls.Add(this.PPAddrTBx);
            this.panel4.Controls.Add(this.SClkNotTBx);
            this.panel4.Controls.Add(this.CIdleValTBx);
            this.panel4.Controls.Add(this.PPChipSelValTBx);
            this.panel4.Controls.Add(this.SDIValTBx);
            this.panel4.Controls.Add(this.SettlinDlyTBx);
            this.panel4.Controls.Add(this.ChipSelNotValTBx);
            this.panel4.Controls.Add(this.SDINotValTBx);
            this.panel4.Location = new System.Drawing.Point(2, 520);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(566, 104);
            this.panel4.TabIndex = 5;
            // 
            // SClkTBx
            // 
            this.SClkTBx.Location = new System.Drawing.Point(352, 32);
            this.SClkTBx.Name = "SClkTBx";
            this.SClkTBx.Size = new System.Drawing.Size(40, 20);
            this.SClkTBx.TabIndex = 2;
            // 
            // PPUsePortChkBx
            // 
            this.PPUsePortChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PPUsePortChkBx.ForeColor = System.Drawing.Color.White;
            this.PPUsePortChkBx.Location = new System.Drawing.Point(104, 8);
            this.PPUsePortChkBx.Name = "PPUsePortChkBx";
            this.PPUsePortChkBx.Size = new System.Drawing.Size(96, 24);
            this.PPUsePortChkBx.TabIndex = 4;
            this.PPUsePortChkBx.Text = "UsePPort";
            this.PPUsePortChkBx.UseVisualStyleBackColor = true;
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(296, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 20);
            this.label37.TabIndex = 1;
            this.label37.Text = "SClkVal";
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(456, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 20);
            this.label16.TabIndex = 1;
            this.label16.Text = "SDOVal";
            // 
            // label39
            // 
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(288, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(56, 20);
            this.label39.TabIndex = 1;
            this.label39.Text = "PPortAddr";
            // 
            // label40
            // 
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(440, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(64, 20);
            this.label40.TabIndex = 1;
            this.label40.Text = "SClkNotVal";
            // 
            // label46
            // 
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(128, 80);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 20);
            this.label46.TabIndex = 1;
            this.label46.Text = "CIdleVal";
            // 
            // label41
            // 
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(440, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 20);
            this.label41.TabIndex = 1;
            this.label41.Text = "ChipSelVal";
            // 
            // label43
            // 
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(128, 56);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(48, 20);
            this.label43.TabIndex = 1;
            this.label43.Text = "SDIVal";
            // 
            // label47
            // 
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(288, 80);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(64, 20);
            this.label47.TabIndex = 1;
            this.label47.Text = "SettlingDly";
            // 
            // label44
            // 
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(104, 32);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(80, 20);
            this.label44.TabIndex = 1;
            this.label44.Text = "ChipSelNotVal";
            // 
            // label45
            // 
            this.label45.ForeColor = System.Drawing.Color.White;
            this.label45.Location = new System.Drawing.Point(280, 56);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(64, 20);
            this.label45.TabIndex = 1;
            this.label45.Text = "SDINotVal";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.TabIndex = 1;
            this.label12.Text = "Parallel Port";
            // 
            // SDOValTBx
            // 
            this.SDOValTBx.Location = new System.Drawing.Point(512, 56);
            this.SDOValTBx.Name = "SDOValTBx";
            this.SDOValTBx.Size = new System.Drawing.Size(40, 20);
            this.SDOValTBx.TabIndex = 2;
            // 
            // PPAddrTBx
            // 
            this.PPAddrTBx.Location = new System.Drawing.Point(352, 8);
            this.PPAddrTBx.Name = "PPAddrTBx";
            this.PPAddrTBx.Size = new System.Drawing.Size(40, 20);
            this.PPAddrTBx.TabIndex = 2;
            // 
            // SClkNotTBx
            // 
            this.SClkNotTBx.Location = new System.Drawing.Point(512, 32);
            this.SClkNotTBx.Name = "SClkNotTBx";
            this.SClkNotTBx.Size = new System.Drawing.Size(40, 20);
            this.SClkNotTBx.TabIndex = 2;
            // 
            // CIdleValTBx
            // 
            this.CIdleValTBx.Location = new System.Drawing.Point(184, 80);
            this.CIdleValTBx.Name = "CIdleValTBx";
            this.CIdleValTBx.Size = new System.Drawing.Size(40, 20);
            this.CIdleValTBx.TabIndex = 2;
            // 
            // PPChipSelValTBx
            // 
            this.PPChipSelValTBx.Location = new System.Drawing.Point(512, 8);
            this.PPChipSelValTBx.Name = "PPChipSelValTBx";
            this.PPChipSelValTBx.Size = new System.Drawing.Size(40, 20);
            this.PPChipSelValTBx.TabIndex = 2;
            // 
            // SDIValTBx
            // 
            this.SDIValTBx.Location = new System.Drawing.Point(184, 56);
            this.SDIValTBx.Name = "SDIValTBx";
            this.SDIValTBx.Size = new System.Drawing.Size(40, 20);
            this.SDIValTBx.TabIndex = 2;
            // 
            // SettlinDlyTBx
            // 
            this.SettlinDlyTBx.Location = new System.Drawing.Point(352, 80);
            this.SettlinDlyTBx.Name = "SettlinDlyTBx";
            this.SettlinDlyTBx.Size = new System.Drawing.Size(40, 20);
            this.SettlinDlyTBx.TabIndex = 2;
            // 
            // ChipSelNotValTBx
            // 
            this.ChipSelNotValTBx.Location = new System.Drawing.Point(184, 32);
            this.ChipSelNotValTBx.Name = "ChipSelNotValTBx";
            this.ChipSelNotValTBx.Size = new System.Drawing.Size(40, 20);
            this.ChipSelNotValTBx.TabIndex = 2;
            // 
            // SDINotValTBx
            // 
            this.SDINotValTBx.Location = new System.Drawing.Point(352, 56);
            this.SDINotValTBx.Name = "SDINotValTBx";
            this.SDINotValTBx.Size = new System.Drawing.Size(40, 20);
            this.SDINotValTBx.TabIndex = 2;
            // 
            // ForceHdwTranslationChkBx
            // 
            this.ForceHdwTranslationChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ForceHdwTranslationChkBx.Location = new System.Drawing.Point(136, 96);
            this.ForceHdwTranslationChkBx.Name = "ForceHdwTranslationChkBx";
            this.ForceHdwTranslationChkBx.Size = new System.Drawing.Size(136, 24);
            this.ForceHdwTranslationChkBx.TabIndex = 4;
            this.ForceHdwTranslationChkBx.Text = "ForceHdwTranslation";
            this.ForceHdwTranslationChkBx.UseVisualStyleBackColor = true;
            // 
            // StdConfigurationChkBx
            // 
            this.StdConfigurationChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.StdConfigurationChkBx.Location = new System.Drawing.Point(8, 96);
            this.StdConfigurationChkBx.Name = "StdConfigurationChkBx";
            this.StdConfigurationChkBx.Size = new System.Drawing.Size(128, 24);
            this.StdConfigurationChkBx.TabIndex = 4;
            this.StdConfigurationChkBx.Text = "StdConfiguration";
            this.StdConfigurationChkBx.UseVisualStyleBackColor = true;
            // 
            // EnPgmAutoUpdateChkBx
            // 
            this.EnPgmAutoUpdateChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnPgmAutoUpdateChkBx.Location = new System.Drawing.Point(152, 632);
            this.EnPgmAutoUpdateChkBx.Name = "EnPgmAutoUpdateChkBx";
            this.EnPgmAutoUpdateChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnPgmAutoUpdateChkBx.TabIndex = 4;
            this.EnPgmAutoUpdateChkBx.Text = "EnPgmAutoUpdate";
            this.EnPgmAutoUpdateChkBx.UseVisualStyleBackColor = true;
            // 
            // IgnoreReadTestChkBx
            // 
            this.IgnoreReadTestChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IgnoreReadTestChkBx.Location = new System.Drawing.Point(272, 120);
            this.IgnoreReadTestChkBx.Name = "IgnoreReadTestChkBx";
            this.IgnoreReadTestChkBx.Size = new System.Drawing.Size(128, 24);
            this.IgnoreReadTestChkBx.TabIndex = 4;
            this.IgnoreReadTestChkBx.Text = "IgnoreReadTest";
            this.IgnoreReadTestChkBx.UseVisualStyleBackColor = true;
            // 
            // IgnoreResetDuringNewDUTChkBx
            // 
            this.IgnoreResetDuringNewDUTChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IgnoreResetDuringNewDUTChkBx.Location = new System.Drawing.Point(408, 96);
            this.IgnoreResetDuringNewDUTChkBx.Name = "IgnoreResetDuringNewDUTChkBx";
            this.IgnoreResetDuringNewDUTChkBx.Size = new System.Drawing.Size(160, 24);
            this.IgnoreResetDuringNewDUTChkBx.TabIndex = 4;
            this.IgnoreResetDuringNewDUTChkBx.Text = "IgnoreResetDuringNewDUT";
            this.IgnoreResetDuringNewDUTChkBx.UseVisualStyleBackColor = true;
            // 
            // IgnoreLocalStatusChkBx
            // 
            this.IgnoreLocalStatusChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IgnoreLocalStatusChkBx.Location = new System.Drawing.Point(272, 96);
            this.IgnoreLocalStatusChkBx.Name = "IgnoreLocalStatusChkBx";
            this.IgnoreLocalStatusChkBx.Size = new System.Drawing.Size(128, 24);
            this.IgnoreLocalStatusChkBx.TabIndex = 4;
            this.IgnoreLocalStatusChkBx.Text = "IgnoreLocalStatus";
            this.IgnoreLocalStatusChkBx.UseVisualStyleBackColor = true;
            // 
            // EnAutoChUpdateChkBx
            // 
            this.EnAutoChUpdateChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnAutoChUpdateChkBx.Location = new System.Drawing.Point(8, 632);
            this.EnAutoChUpdateChkBx.Name = "EnAutoChUpdateChkBx";
            this.EnAutoChUpdateChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnAutoChUpdateChkBx.TabIndex = 4;
            this.EnAutoChUpdateChkBx.Text = "EnAutoChanUpdate";
            this.EnAutoChUpdateChkBx.UseVisualStyleBackColor = true;
            // 
            // PgmAutoUpdateChkBx
            // 
            this.PgmAutoUpdateChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PgmAutoUpdateChkBx.Location = new System.Drawing.Point(296, 632);
            this.PgmAutoUpdateChkBx.Name = "PgmAutoUpdateChkBx";
            this.PgmAutoUpdateChkBx.Size = new System.Drawing.Size(128, 24);
            this.PgmAutoUpdateChkBx.TabIndex = 4;
            this.PgmAutoUpdateChkBx.Text = "PgmAutoUpdate";
            this.PgmAutoUpdateChkBx.UseVisualStyleBackColor = true;
            // 
            // DelTransferFxChkBx
            // 
            this.DelTransferFxChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DelTransferFxChkBx.Location = new System.Drawing.Point(432, 632);
            this.DelTransferFxChkBx.Name = "DelTransferFxChkBx";
            this.DelTransferFxChkBx.Size = new System.Drawing.Size(128, 24);
            this.DelTransferFxChkBx.TabIndex = 4;
            this.DelTransferFxChkBx.Text = "DeleteTransferFunct";
            this.DelTransferFxChkBx.UseVisualStyleBackColor = true;
            // 
            // UseReg45TransferChkBx
            // 
            this.UseReg45TransferChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseReg45TransferChkBx.Location = new System.Drawing.Point(8, 680);
            this.UseReg45TransferChkBx.Name = "UseReg45TransferChkBx";
            this.UseReg45TransferChkBx.Size = new System.Drawing.Size(128, 24);
            this.UseReg45TransferChkBx.TabIndex = 4;
            this.UseReg45TransferChkBx.Text = "UseReg45Transfer";
            this.UseReg45TransferChkBx.UseVisualStyleBackColor = true;
            // 
            // PerformNewDUTChkBx
            // 
            this.PerformNewDUTChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PerformNewDUTChkBx.Location = new System.Drawing.Point(8, 656);
            this.PerformNewDUTChkBx.Name = "PerformNewDUTChkBx";
            this.PerformNewDUTChkBx.Size = new System.Drawing.Size(128, 24);
            this.PerformNewDUTChkBx.TabIndex = 4;
            this.PerformNewDUTChkBx.Text = "PerformNewDUT";
            this.PerformNewDUTChkBx.UseVisualStyleBackColor = true;
            // 
            // IgnoreWriteAllRegsChkBx
            // 
            this.IgnoreWriteAllRegsChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IgnoreWriteAllRegsChkBx.Location = new System.Drawing.Point(432, 656);
            this.IgnoreWriteAllRegsChkBx.Name = "IgnoreWriteAllRegsChkBx";
            this.IgnoreWriteAllRegsChkBx.Size = new System.Drawing.Size(128, 24);
            this.IgnoreWriteAllRegsChkBx.TabIndex = 4;
            this.IgnoreWriteAllRegsChkBx.Text = "IgnoreWriteAllRegs";
            this.IgnoreWriteAllRegsChkBx.UseVisualStyleBackColor = true;
            // 
            // EnAutomationChkBx
            // 
            this.EnAutomationChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnAutomationChkBx.Location = new System.Drawing.Point(296, 656);
            this.EnAutomationChkBx.Name = "EnAutomationChkBx";
            this.EnAutomationChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnAutomationChkBx.TabIndex = 4;
            this.EnAutomationChkBx.Text = "EnAutomation";
            this.EnAutomationChkBx.UseVisualStyleBackColor = true;
            // 
            // EnAsyncTransferChkBx
            // 
            this.EnAsyncTransferChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnAsyncTransferChkBx.Location = new System.Drawing.Point(152, 656);
            this.EnAsyncTransferChkBx.Name = "EnAsyncTransferChkBx";
            this.EnAsyncTransferChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnAsyncTransferChkBx.TabIndex = 4;
            this.EnAsyncTransferChkBx.Text = "EnAsyncTransfer";
            this.EnAsyncTransferChkBx.UseVisualStyleBackColor = true;
            // 
            // EnScriptLogChkBx
            // 
            this.EnScriptLogChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnScriptLogChkBx.Location = new System.Drawing.Point(8, 776);
            this.EnScriptLogChkBx.Name = "EnScriptLogChkBx";
            this.EnScriptLogChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnScriptLogChkBx.TabIndex = 4;
            this.EnScriptLogChkBx.Text = "EnScriptLog";
            this.EnScriptLogChkBx.UseVisualStyleBackColor = true;
            // 
            // EnScriptChkBx
            // 
            this.EnScriptChkBx.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.EnScriptChkBx.Location = new System.Drawing.Point(8, 728);
            this.EnScriptChkBx.Name = "EnScriptChkBx";
            this.EnScriptChkBx.Size = new System.Drawing.Size(128, 24);
            this.EnScriptChkBx.TabIndex = 4;
            this.EnScriptChkBx.Text = "EnScript";
            this.EnScriptChkBx.UseVisualStyleBackColor = true;
            // 
            // USBChanCmbBx
            // 
            this.USBChanCmbBx.FormattingEnabled = true;
            this.USBChanCmbBx.Location = new System.Drawing.Point(120, 350);
            this.USBChanCmbBx.Name = "USBChanCmbBx";
            this.USBChanCmbBx.Size = new System.Drawing.Size(112, 21);
            this.USBChanCmbBx.TabIndex = 3;
            // 
            // ScriptFilenameTBx
            // 
            this.ScriptFilenameTBx.Location = new System.Drawing.Point(120, 752);
            this.ScriptFilenameTBx.Name = "ScriptFilenameTBx";
            this.ScriptFilenameTBx.Size = new System.Drawing.Size(448, 20);
            this.ScriptFilenameTBx.TabIndex = 2;
            // 
            // ReadTestValueTBx
            // 
            this.ReadTestValueTBx.Location = new System.Drawing.Point(120, 144);
            this.ReadTestValueTBx.Name = "ReadTestValueTBx";
            this.ReadTestValueTBx.Size = new System.Drawing.Size(80, 20);
            this.ReadTestValueTBx.TabIndex = 2;
            // 
            // ReadTestTBx
            // 
            this.ReadTestTBx.Location = new System.Drawing.Point(120, 120);
            this.ReadTestTBx.Name = "ReadTestTBx";
            this.ReadTestTBx.Size = new System.Drawing.Size(80, 20);
            this.ReadTestTBx.TabIndex = 2;
            // 
            // MacroGrpFilenameTBx
            // 
            this.MacroGrpFilenameTBx.Location = new System.Drawing.Point(120, 848);
            this.MacroGrpFilenameTBx.Name = "MacroGrpFilenameTBx";
            this.MacroGrpFilenameTBx.Size = new System.Drawing.Size(448, 20);
            this.MacroGrpFilenameTBx.TabIndex = 2;
            // 
            // ASMFilenameTBx
            // 
            this.ASMFilenameTBx.Location = new System.Drawing.Point(120, 824);
            this.ASMFilenameTBx.Name = "ASMFilenameTBx";
            this.ASMFilenameTBx.Size = new System.Drawing.Size(448, 20);
            this.ASMFilenameTBx.TabIndex = 2;
            // 
            // ScriptLogFilenameTBx
            // 
            this.ScriptLogFilenameTBx.Location = new System.Drawing.Point(120, 800);
            this.ScriptLogFilenameTBx.Name = "ScriptLogFilenameTBx";
            this.ScriptLogFilenameTBx.Size = new System.Drawing.Size(448, 20);
            this.ScriptLogFilenameTBx.TabIndex = 2;
            // 
            // ChipSelTBx
            // 
            this.ChipSelTBx.Location = new System.Drawing.Point(120, 374);
            this.ChipSelTBx.Name = "ChipSelTBx";
            this.ChipSelTBx.Size = new System.Drawing.Size(80, 20);
            this.ChipSelTBx.TabIndex = 2;
            // 
            // DevCalFilenameTBx
            // 
            this.DevCalFilenameTBx.Location = new System.Drawing.Point(120, 8);
            this.DevCalFilenameTBx.Name = "DevCalFilenameTBx";
            this.DevCalFilenameTBx.Size = new System.Drawing.Size(448, 20);
            this.DevCalFilenameTBx.TabIndex = 2;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 752);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(100, 20);
            this.label25.TabIndex = 1;
            this.label25.Text = "ScriptFilename";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 848);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Macro Grp Filename";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 350);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 20);
            this.label9.TabIndex = 1;
            this.label9.Text = "USBCh";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 144);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 20);
            this.label28.TabIndex = 1;
            this.label28.Text = "ReadTest Value";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 824);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 20);
            this.label27.TabIndex = 1;
            this.label27.Text = "ASMFilename";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "ReadTest Address";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 800);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(100, 20);
            this.label26.TabIndex = 1;
            this.label26.Text = "ScriptLogFilename";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 374);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.TabIndex = 1;
            this.label10.Text = "ChipSel";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 20);
            this.label18.TabIndex = 1;
            this.label18.Text = "DeviceCal";
            // 
            // HdwElementPage
            // 
            this.HdwElementPage.Location = new System.Drawing.Point(4, 22);
            this.HdwElementPage.Name = "HdwElementPage";
            this.HdwElementPage.Padding = new System.Windows.Forms.Padding(3);
            this.HdwElementPage.Size = new System.Drawing.Size(584, 886);
            this.HdwElementPage.TabIndex = 2;
            this.HdwElementPage.Text = "Device Cfg - Hardware Element & Profile";
            this.HdwElementPage.UseVisualStyleBackColor = true;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(600, 356);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 1;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // cDeviceInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 915);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.tabControl1);
            this.Name = "cDeviceInfoDlg";
            this.Text = "Device Info";
            this.Load += new System.EventHandler(this.cDeviceInfoDlg_Load);
            this.tabControl1.ResumeLayout(false);
            this.ChipCfgPage.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ParentRevDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChildIDDGV)).EndInit();
            this.DeviceCfgPage.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage ChipCfgPage;
        private System.Windows.Forms.TabPage DeviceCfgPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox ParentRevMSBTBx;
        private System.Windows.Forms.TextBox ParentRevLSBTBx;
        private System.Windows.Forms.TextBox ChildIDMSBTBx;
        private System.Windows.Forms.TextBox ChildIDLSBTBx;
        private System.Windows.Forms.DataGridView ParentRevDGV;
        private System.Windows.Forms.DataGridView ChildIDDGV;
        private System.Windows.Forms.TextBox RevTBx;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button DevMatchCalnameBtn;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox EnEngChkBx;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox EngAccessRegTBx;
        private System.Windows.Forms.TextBox EngAccessValTBx;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox TransferRegTBx;
        private System.Windows.Forms.TextBox TransferBitTBx;
        private System.Windows.Forms.TextBox TransferExtSyncBitTBx;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox MWLeftTBx;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox MWTopTBx;
        private System.Windows.Forms.TextBox MWWidthTBx;
        private System.Windows.Forms.TextBox MWHeightTBx;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox IOTypeTBx;
        private System.Windows.Forms.TextBox IOAddrTBx;
        private System.Windows.Forms.TextBox IOMappingQtyTBx;
        private System.Windows.Forms.ComboBox IOMappingParamsCmbBx;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox SClkTBx;
        private System.Windows.Forms.CheckBox PPUsePortChkBx;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox SDOValTBx;
        private System.Windows.Forms.TextBox PPAddrTBx;
        private System.Windows.Forms.TextBox SClkNotTBx;
        private System.Windows.Forms.TextBox CIdleValTBx;
        private System.Windows.Forms.TextBox PPChipSelValTBx;
        private System.Windows.Forms.TextBox SDIValTBx;
        private System.Windows.Forms.TextBox SettlinDlyTBx;
        private System.Windows.Forms.TextBox ChipSelNotValTBx;
        private System.Windows.Forms.TextBox SDINotValTBx;
        private System.Windows.Forms.CheckBox EnPgmAutoUpdateChkBx;
        private System.Windows.Forms.CheckBox EnAutoChUpdateChkBx;
        private System.Windows.Forms.CheckBox PgmAutoUpdateChkBx;
        private System.Windows.Forms.CheckBox DelTransferFxChkBx;
        private System.Windows.Forms.CheckBox PerformNewDUTChkBx;
        private System.Windows.Forms.CheckBox EnAsyncTransferChkBx;
        private System.Windows.Forms.CheckBox EnScriptLogChkBx;
        private System.Windows.Forms.CheckBox EnScriptChkBx;
        private System.Windows.Forms.ComboBox USBChanCmbBx;
        private System.Windows.Forms.TextBox ScriptFilenameTBx;
        private System.Windows.Forms.TextBox ReadTestTBx;
        private System.Windows.Forms.TextBox ASMFilenameTBx;
        private System.Windows.Forms.TextBox ScriptLogFilenameTBx;
        private System.Windows.Forms.TextBox ChipSelTBx;
        private System.Windows.Forms.TextBox DevCalFilenameTBx;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.TextBox MacroGrpFilenameTBx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button RemovePathBtn;
        private System.Windows.Forms.CheckBox ForceHdwTranslationChkBx;
        private System.Windows.Forms.CheckBox StdConfigurationChkBx;
        private System.Windows.Forms.CheckBox IgnoreLocalStatusChkBx;
        private System.Windows.Forms.CheckBox EnAutomationChkBx;
        private System.Windows.Forms.CheckBox IgnoreReadTestChkBx;
        private System.Windows.Forms.CheckBox IgnoreWriteAllRegsChkBx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox SecurityRestrictionTBx;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox EngAccessModeTBx;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ProductCfgAccessRegTBx;
        private System.Windows.Forms.TextBox ProductCfgAccessTBx;
        private System.Windows.Forms.CheckBox UseReg45TransferChkBx;
        private System.Windows.Forms.TabPage HdwElementPage;
        private System.Windows.Forms.CheckBox IgnoreResetDuringNewDUTChkBx;
        private System.Windows.Forms.TextBox ReadTestValueTBx;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox AltDevIDNameTBx;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox AltDevIDValueTBx;
        private System.Windows.Forms.TextBox AltDevIDDescTBx;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label30;
    }
}
