namespace VisualCfgEd
{
    partial class KeyValEd
    {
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ActuateCtrlPage = new System.Windows.Forms.TabPage();
            this.ActuateMacroPage = new System.Windows.Forms.TabPage();
            this.ReloadListPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.RLLRegBitStartTBx = new System.Windows.Forms.TextBox();
            this.RLLRegBitIncrTBx = new System.Windows.Forms.TextBox();
            this.RLLRegBitEndTBx = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.RLLKeyLBx = new System.Windows.Forms.ListBox();
            this.KeyLBxRLLDelBtn = new System.Windows.Forms.Button();
            this.RLLKeyLBxClrBtn = new System.Windows.Forms.Button();
            this.RLLKeyLBxInsertBtn = new System.Windows.Forms.Button();
            this.RLLKeyTBx = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RLLListEntryMethodRBtn = new System.Windows.Forms.RadioButton();
            this.RLLAlgorithmMethodRBtn = new System.Windows.Forms.RadioButton();
            this.RLLValCreationMethodRBtn = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.RLLValStartTBx = new System.Windows.Forms.TextBox();
            this.RLLValEndTBx = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.RLLValLBx = new System.Windows.Forms.ListBox();
            this.RLLValDelBtn = new System.Windows.Forms.Button();
            this.RLLValClrBtn = new System.Windows.Forms.Button();
            this.RLLValInsertBtn = new System.Windows.Forms.Button();
            this.RLLValTBx = new System.Windows.Forms.TextBox();
            this.USBIOPage = new System.Windows.Forms.TabPage();
            this.FillPropertyPage = new System.Windows.Forms.TabPage();
            this.ModifyInputPage = new System.Windows.Forms.TabPage();
            this.ModifyOutputPage = new System.Windows.Forms.TabPage();
            this.SearchPage = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label137 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label166 = new System.Windows.Forms.Label();
            this.label165 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panel25 = new System.Windows.Forms.Panel();
            this.GetVCECurrBtn = new System.Windows.Forms.Button();
            this.CtrlsListingGoBtn = new System.Windows.Forms.Button();
            this.CtrlLBx = new System.Windows.Forms.ListBox();
            this.label134 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.UseCurrPlus1ChkBx = new System.Windows.Forms.CheckBox();
            this.CtrlSearchLastBtn = new System.Windows.Forms.Button();
            this.label106 = new System.Windows.Forms.Label();
            this.CtrlIndexLbl = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.CtrlSearchIndexTBx = new System.Windows.Forms.TextBox();
            this.CtrlSearchEntryTBx = new System.Windows.Forms.TextBox();
            this.CtrlSearchNextBtn = new System.Windows.Forms.Button();
            this.CtrlSearchPrevBtn = new System.Windows.Forms.Button();
            this.CtrlSearchExecBtn = new System.Windows.Forms.Button();
            this.label72 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CtrlSearchRegAddrRBtn = new System.Windows.Forms.RadioButton();
            this.CtrlSearchNotCompletedRBtn = new System.Windows.Forms.RadioButton();
            this.CtrlSearchTypeRBtn = new System.Windows.Forms.RadioButton();
            this.CtrlSearchIndexRBtn = new System.Windows.Forms.RadioButton();
            this.CtrlSearchNameSubStrRBtn = new System.Windows.Forms.RadioButton();
            this.CtrlSearchNameRBtn = new System.Windows.Forms.RadioButton();
            this.CreateKeyListBtn = new System.Windows.Forms.Button();
            this.CreateValListBtn = new System.Windows.Forms.Button();
            this.RLLKeyLBxAppendBtn = new System.Windows.Forms.Button();
            this.RLLValAppendBtn = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.RLLKeyCountTBx = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.RLLValCountTBx = new System.Windows.Forms.TextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.FVKeyParam1CmbBx = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.FVValDataTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.FVKeyParam2CmbBx = new System.Windows.Forms.ComboBox();
            this.FVValParam2TBx = new System.Windows.Forms.TextBox();
            this.FVValParam1TBx = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.FVValParam2FalseBtn = new System.Windows.Forms.Button();
            this.FVValParam1FalseBtn = new System.Windows.Forms.Button();
            this.FVValParam2TrueBtn = new System.Windows.Forms.Button();
            this.FVValParam1TrueBtn = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.KeyValDelBtn = new System.Windows.Forms.Button();
            this.KeyValClrBtn = new System.Windows.Forms.Button();
            this.KeyValAppendBtn = new System.Windows.Forms.Button();
            this.KeyValInsertBtn = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.KeyValLBx = new System.Windows.Forms.ListBox();
            this.ReloadListActuatorPage = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.CtrlNameTSLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.UpdateCtrlTSBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.StatusTSLbl = new System.Windows.Forms.ToolStripLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.RLLAKeyValPairsQtyTBx = new System.Windows.Forms.TextBox();
            this.RLLAAffectedCmbBx = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.ActCtrlAffectedCtrlCmbBx = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.label31 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.ActMacroMacroNameTBx = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.AMTransferBtn = new System.Windows.Forms.Button();
            this.AMMacroNameListCmbBx = new System.Windows.Forms.ComboBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.label36 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.USBIOOffValCmbBx = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.USBIOResetableCmbBx = new System.Windows.Forms.ComboBox();
            this.USBIOOnValCmbBx = new System.Windows.Forms.ComboBox();
            this.USBIOChNameCmbBx = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.listBox7 = new System.Windows.Forms.ListBox();
            this.label43 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel34 = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label48 = new System.Windows.Forms.Label();
            this.ModOutputFxNameCmbBx = new System.Windows.Forms.ComboBox();
            this.panel36 = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.ModOutputDigitsTBx = new System.Windows.Forms.TextBox();
            this.ModOutputDigitsLbl = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.listBox8 = new System.Windows.Forms.ListBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.MISourceCtrlCmbBx = new System.Windows.Forms.ComboBox();
            this.MISubFxNameCmbBx = new System.Windows.Forms.ComboBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.MIParam2TBx = new System.Windows.Forms.TextBox();
            this.MIParam1TBx = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.MIParam1SorceTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.MIDataTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.MIDestCtrlCmbBx = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.MIParam2SorceTypeCmbBx = new System.Windows.Forms.ComboBox();
            this.panel39 = new System.Windows.Forms.Panel();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.AMMacroFilenameLbl = new System.Windows.Forms.Label();
            this.RLLValIncrLbl = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.KeyValFromClipBdChkBx = new System.Windows.Forms.CheckBox();
            this.panel40 = new System.Windows.Forms.Panel();
            this.RLLOffsetKeyValsChkBx = new System.Windows.Forms.CheckBox();
            this.label79 = new System.Windows.Forms.Label();
            this.RLLLimitExtractValEndTBx = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.RLLLimitExtractValStartTBx = new System.Windows.Forms.TextBox();
            this.RLLLimitExtractValChkBx = new System.Windows.Forms.CheckBox();
            this.label76 = new System.Windows.Forms.Label();
            this.RLLOffsetAmtTBx = new System.Windows.Forms.TextBox();
            this.label77 = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.UseCtrlListForUpdateChkBx = new System.Windows.Forms.CheckBox();
            this.CtrlUseLBx = new System.Windows.Forms.ListBox();
            this.ClrCtrlUseLBxBtn = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.ActuateCtrlPage.SuspendLayout();
            this.ActuateMacroPage.SuspendLayout();
            this.ReloadListPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.USBIOPage.SuspendLayout();
            this.FillPropertyPage.SuspendLayout();
            this.ModifyInputPage.SuspendLayout();
            this.ModifyOutputPage.SuspendLayout();
            this.SearchPage.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel9.SuspendLayout();
            this.ReloadListActuatorPage.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel41.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ActuateCtrlPage);
            this.tabControl1.Controls.Add(this.ActuateMacroPage);
            this.tabControl1.Controls.Add(this.ReloadListPage);
            this.tabControl1.Controls.Add(this.ReloadListActuatorPage);
            this.tabControl1.Controls.Add(this.USBIOPage);
            this.tabControl1.Controls.Add(this.FillPropertyPage);
            this.tabControl1.Controls.Add(this.ModifyInputPage);
            this.tabControl1.Controls.Add(this.ModifyOutputPage);
            this.tabControl1.Controls.Add(this.SearchPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1016, 591);
            this.tabControl1.TabIndex = 0;
            // 
            // ActuateCtrlPage
            // 
            this.ActuateCtrlPage.Controls.Add(this.panel20);
            this.ActuateCtrlPage.Controls.Add(this.panel21);
            this.ActuateCtrlPage.Location = new System.Drawing.Point(4, 22);
            this.ActuateCtrlPage.Name = "ActuateCtrlPage";
            this.ActuateCtrlPage.Padding = new System.Windows.Forms.Padding(3);
            this.ActuateCtrlPage.Size = new System.Drawing.Size(1008, 565);
            this.ActuateCtrlPage.TabIndex = 0;
            this.ActuateCtrlPage.Text = "Actuate Ctrl";
            this.ActuateCtrlPage.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Silver;
            this.panel20.Controls.Add(this.label28);
            this.panel20.Controls.Add(this.listBox4);
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(264, 552);
            this.panel20.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(8, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(98, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Actuated Ctrls";
            // 
            // listBox4
            // 
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Location = new System.Drawing.Point(8, 32);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(248, 511);
            this.listBox4.TabIndex = 1;
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.Silver;
            this.panel21.Controls.Add(this.label29);
            this.panel21.Controls.Add(this.label30);
            this.panel21.Controls.Add(this.ActCtrlAffectedCtrlCmbBx);
            this.panel21.Controls.Add(this.label32);
            this.panel21.Location = new System.Drawing.Point(272, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(264, 552);
            this.panel21.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(8, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(105, 13);
            this.label29.TabIndex = 0;
            this.label29.Text = "Ctrl To Actuate";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 40);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(54, 13);
            this.label30.TabIndex = 1;
            this.label30.Text = "Ctrl name";
            // 
            // ActCtrlAffectedCtrlCmbBx
            // 
            this.ActCtrlAffectedCtrlCmbBx.FormattingEnabled = true;
            this.ActCtrlAffectedCtrlCmbBx.Location = new System.Drawing.Point(8, 56);
            this.ActCtrlAffectedCtrlCmbBx.Name = "ActCtrlAffectedCtrlCmbBx";
            this.ActCtrlAffectedCtrlCmbBx.Size = new System.Drawing.Size(248, 21);
            this.ActCtrlAffectedCtrlCmbBx.TabIndex = 2;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 88);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(248, 32);
            this.label32.TabIndex = 3;
            this.label32.Text = "The ctrls listed are actuated after this ctrl has been changed.";
            // 
            // ActuateMacroPage
            // 
            this.ActuateMacroPage.Controls.Add(this.panel22);
            this.ActuateMacroPage.Controls.Add(this.panel23);
            this.ActuateMacroPage.Location = new System.Drawing.Point(4, 22);
            this.ActuateMacroPage.Name = "ActuateMacroPage";
            this.ActuateMacroPage.Padding = new System.Windows.Forms.Padding(3);
            this.ActuateMacroPage.Size = new System.Drawing.Size(1008, 565);
            this.ActuateMacroPage.TabIndex = 1;
            this.ActuateMacroPage.Text = "Actuate Macro";
            this.ActuateMacroPage.UseVisualStyleBackColor = true;
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.Silver;
            this.panel22.Controls.Add(this.label31);
            this.panel22.Controls.Add(this.listBox5);
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(264, 552);
            this.panel22.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(8, 8);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(105, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "Actuated Macros";
            // 
            // listBox5
            // 
            this.listBox5.FormattingEnabled = true;
            this.listBox5.Location = new System.Drawing.Point(8, 32);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(248, 511);
            this.listBox5.TabIndex = 1;
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.Silver;
            this.panel23.Controls.Add(this.label33);
            this.panel23.Controls.Add(this.label34);
            this.panel23.Controls.Add(this.ActMacroMacroNameTBx);
            this.panel23.Controls.Add(this.label35);
            this.panel23.Controls.Add(this.AMMacroNameListCmbBx);
            this.panel23.Controls.Add(this.AMTransferBtn);
            this.panel23.Controls.Add(this.AMMacroFilenameLbl);
            this.panel23.Location = new System.Drawing.Point(272, 0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(360, 552);
            this.panel23.TabIndex = 1;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(8, 8);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(112, 13);
            this.label33.TabIndex = 0;
            this.label33.Text = "Macro To Actuate";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 40);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 13);
            this.label34.TabIndex = 1;
            this.label34.Text = "Macro name";
            // 
            // ActMacroMacroNameTBx
            // 
            this.ActMacroMacroNameTBx.Location = new System.Drawing.Point(8, 56);
            this.ActMacroMacroNameTBx.Name = "ActMacroMacroNameTBx";
            this.ActMacroMacroNameTBx.Size = new System.Drawing.Size(248, 20);
            this.ActMacroMacroNameTBx.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 88);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(180, 13);
            this.label35.TabIndex = 3;
            this.label35.Text = "Macros in the macro group file";
            // 
            // AMMacroNameListCmbBx
            // 
            this.AMMacroNameListCmbBx.FormattingEnabled = true;
            this.AMMacroNameListCmbBx.Location = new System.Drawing.Point(8, 104);
            this.AMMacroNameListCmbBx.Name = "AMMacroNameListCmbBx";
            this.AMMacroNameListCmbBx.Size = new System.Drawing.Size(248, 21);
            this.AMMacroNameListCmbBx.TabIndex = 4;
            // 
            // AMTransferBtn
            // 
            this.AMTransferBtn.Location = new System.Drawing.Point(264, 103);
            this.AMTransferBtn.Name = "AMTransferBtn";
            this.AMTransferBtn.Size = new System.Drawing.Size(80, 23);
            this.AMTransferBtn.TabIndex = 5;
            this.AMTransferBtn.Text = "Transfer";
            this.AMTransferBtn.UseVisualStyleBackColor = true;
            // 
            // AMMacroFilenameLbl
            // 
            this.AMMacroFilenameLbl.Location = new System.Drawing.Point(8, 136);
            this.AMMacroFilenameLbl.Name = "AMMacroFilenameLbl";
            this.AMMacroFilenameLbl.Size = new System.Drawing.Size(344, 40);
            this.AMMacroFilenameLbl.TabIndex = 6;
            this.AMMacroFilenameLbl.Text = "";
            // 
            // ReloadListPage
            // 
            this.ReloadListPage.Controls.Add(this.panel1);
            this.ReloadListPage.Controls.Add(this.panel9);
            this.ReloadListPage.Controls.Add(this.panel40);
            this.ReloadListPage.Location = new System.Drawing.Point(4, 22);
            this.ReloadListPage.Name = "ReloadListPage";
            this.ReloadListPage.Padding = new System.Windows.Forms.Padding(3);
            this.ReloadListPage.Size = new System.Drawing.Size(1008, 565);
            this.ReloadListPage.TabIndex = 2;
            this.ReloadListPage.Text = "Reload List";
            this.ReloadListPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 552);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(276, 552);
            this.panel3.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Keys";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.RLLRegBitStartTBx);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.RLLRegBitIncrTBx);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.RLLRegBitEndTBx);
            this.panel4.Controls.Add(this.CreateKeyListBtn);
            this.panel4.Location = new System.Drawing.Point(8, 32);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(260, 80);
            this.panel4.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Reg bit start";
            // 
            // RLLRegBitStartTBx
            // 
            this.RLLRegBitStartTBx.Location = new System.Drawing.Point(4, 20);
            this.RLLRegBitStartTBx.Name = "RLLRegBitStartTBx";
            this.RLLRegBitStartTBx.Size = new System.Drawing.Size(56, 20);
            this.RLLRegBitStartTBx.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(84, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Incr";
            // 
            // RLLRegBitIncrTBx
            // 
            this.RLLRegBitIncrTBx.Location = new System.Drawing.Point(84, 20);
            this.RLLRegBitIncrTBx.Name = "RLLRegBitIncrTBx";
            this.RLLRegBitIncrTBx.Size = new System.Drawing.Size(56, 20);
            this.RLLRegBitIncrTBx.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(164, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "End";
            // 
            // RLLRegBitEndTBx
            // 
            this.RLLRegBitEndTBx.Location = new System.Drawing.Point(164, 20);
            this.RLLRegBitEndTBx.Name = "RLLRegBitEndTBx";
            this.RLLRegBitEndTBx.Size = new System.Drawing.Size(56, 20);
            this.RLLRegBitEndTBx.TabIndex = 5;
            // 
            // CreateKeyListBtn
            // 
            this.CreateKeyListBtn.Location = new System.Drawing.Point(4, 48);
            this.CreateKeyListBtn.Name = "CreateKeyListBtn";
            this.CreateKeyListBtn.Size = new System.Drawing.Size(88, 23);
            this.CreateKeyListBtn.TabIndex = 6;
            this.CreateKeyListBtn.Text = "Create Keys";
            this.CreateKeyListBtn.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.label15);
            this.panel8.Controls.Add(this.RLLKeyTBx);
            this.panel8.Controls.Add(this.label14);
            this.panel8.Controls.Add(this.RLLKeyCountTBx);
            this.panel8.Controls.Add(this.RLLKeyLBxInsertBtn);
            this.panel8.Controls.Add(this.RLLKeyLBxAppendBtn);
            this.panel8.Controls.Add(this.KeyLBxRLLDelBtn);
            this.panel8.Controls.Add(this.RLLKeyLBxClrBtn);
            this.panel8.Controls.Add(this.RLLKeyLBx);
            this.panel8.Location = new System.Drawing.Point(8, 120);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(260, 424);
            this.panel8.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Key";
            // 
            // RLLKeyTBx
            // 
            this.RLLKeyTBx.Location = new System.Drawing.Point(36, 4);
            this.RLLKeyTBx.Name = "RLLKeyTBx";
            this.RLLKeyTBx.Size = new System.Drawing.Size(96, 20);
            this.RLLKeyTBx.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(148, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Count";
            // 
            // RLLKeyCountTBx
            // 
            this.RLLKeyCountTBx.Location = new System.Drawing.Point(188, 4);
            this.RLLKeyCountTBx.Name = "RLLKeyCountTBx";
            this.RLLKeyCountTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLKeyCountTBx.TabIndex = 3;
            // 
            // RLLKeyLBxInsertBtn
            // 
            this.RLLKeyLBxInsertBtn.Location = new System.Drawing.Point(4, 28);
            this.RLLKeyLBxInsertBtn.Name = "RLLKeyLBxInsertBtn";
            this.RLLKeyLBxInsertBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLKeyLBxInsertBtn.TabIndex = 4;
            this.RLLKeyLBxInsertBtn.Text = "Insert";
            this.RLLKeyLBxInsertBtn.UseVisualStyleBackColor = true;
            // 
            // RLLKeyLBxAppendBtn
            // 
            this.RLLKeyLBxAppendBtn.Location = new System.Drawing.Point(68, 28);
            this.RLLKeyLBxAppendBtn.Name = "RLLKeyLBxAppendBtn";
            this.RLLKeyLBxAppendBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLKeyLBxAppendBtn.TabIndex = 5;
            this.RLLKeyLBxAppendBtn.Text = "Append";
            this.RLLKeyLBxAppendBtn.UseVisualStyleBackColor = true;
            // 
            // KeyLBxRLLDelBtn
            // 
            this.KeyLBxRLLDelBtn.Location = new System.Drawing.Point(132, 28);
            this.KeyLBxRLLDelBtn.Name = "KeyLBxRLLDelBtn";
            this.KeyLBxRLLDelBtn.Size = new System.Drawing.Size(60, 23);
            this.KeyLBxRLLDelBtn.TabIndex = 6;
            this.KeyLBxRLLDelBtn.Text = "Delete";
            this.KeyLBxRLLDelBtn.UseVisualStyleBackColor = true;
            // 
            // RLLKeyLBxClrBtn
            // 
            this.RLLKeyLBxClrBtn.Location = new System.Drawing.Point(196, 28);
            this.RLLKeyLBxClrBtn.Name = "RLLKeyLBxClrBtn";
            this.RLLKeyLBxClrBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLKeyLBxClrBtn.TabIndex = 7;
            this.RLLKeyLBxClrBtn.Text = "Clear";
            this.RLLKeyLBxClrBtn.UseVisualStyleBackColor = true;
            // 
            // RLLKeyLBx
            // 
            this.RLLKeyLBx.FormattingEnabled = true;
            this.RLLKeyLBx.Location = new System.Drawing.Point(4, 56);
            this.RLLKeyLBx.Name = "RLLKeyLBx";
            this.RLLKeyLBx.Size = new System.Drawing.Size(250, 355);
            this.RLLKeyLBx.TabIndex = 8;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.panel7);
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Location = new System.Drawing.Point(284, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(276, 552);
            this.panel5.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Values";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label3);
            this.panel7.Controls.Add(this.RLLValStartTBx);
            this.panel7.Controls.Add(this.label4);
            this.panel7.Controls.Add(this.RLLValIncrLbl);
            this.panel7.Controls.Add(this.label8);
            this.panel7.Controls.Add(this.RLLValEndTBx);
            this.panel7.Controls.Add(this.CreateValListBtn);
            this.panel7.Location = new System.Drawing.Point(8, 32);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(260, 80);
            this.panel7.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Val start";
            // 
            // RLLValStartTBx
            // 
            this.RLLValStartTBx.Location = new System.Drawing.Point(4, 20);
            this.RLLValStartTBx.Name = "RLLValStartTBx";
            this.RLLValStartTBx.Size = new System.Drawing.Size(56, 20);
            this.RLLValStartTBx.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(84, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Incr";
            // 
            // RLLValIncrLbl
            // 
            this.RLLValIncrLbl.Location = new System.Drawing.Point(84, 23);
            this.RLLValIncrLbl.Name = "RLLValIncrLbl";
            this.RLLValIncrLbl.Size = new System.Drawing.Size(56, 13);
            this.RLLValIncrLbl.TabIndex = 3;
            this.RLLValIncrLbl.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(164, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "End";
            // 
            // RLLValEndTBx
            // 
            this.RLLValEndTBx.Location = new System.Drawing.Point(164, 20);
            this.RLLValEndTBx.Name = "RLLValEndTBx";
            this.RLLValEndTBx.Size = new System.Drawing.Size(56, 20);
            this.RLLValEndTBx.TabIndex = 5;
            // 
            // CreateValListBtn
            // 
            this.CreateValListBtn.Location = new System.Drawing.Point(4, 48);
            this.CreateValListBtn.Name = "CreateValListBtn";
            this.CreateValListBtn.Size = new System.Drawing.Size(88, 23);
            this.CreateValListBtn.TabIndex = 6;
            this.CreateValListBtn.Text = "Create Vals";
            this.CreateValListBtn.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.RLLValTBx);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.RLLValCountTBx);
            this.panel6.Controls.Add(this.RLLValInsertBtn);
            this.panel6.Controls.Add(this.RLLValAppendBtn);
            this.panel6.Controls.Add(this.RLLValDelBtn);
            this.panel6.Controls.Add(this.RLLValClrBtn);
            this.panel6.Controls.Add(this.RLLValLBx);
            this.panel6.Location = new System.Drawing.Point(8, 120);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(260, 344);
            this.panel6.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(4, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Val";
            // 
            // RLLValTBx
            // 
            this.RLLValTBx.Location = new System.Drawing.Point(36, 4);
            this.RLLValTBx.Name = "RLLValTBx";
            this.RLLValTBx.Size = new System.Drawing.Size(96, 20);
            this.RLLValTBx.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(148, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Count";
            // 
            // RLLValCountTBx
            // 
            this.RLLValCountTBx.Location = new System.Drawing.Point(188, 4);
            this.RLLValCountTBx.Name = "RLLValCountTBx";
            this.RLLValCountTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLValCountTBx.TabIndex = 3;
            // 
            // RLLValInsertBtn
            // 
            this.RLLValInsertBtn.Location = new System.Drawing.Point(4, 28);
            this.RLLValInsertBtn.Name = "RLLValInsertBtn";
            this.RLLValInsertBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLValInsertBtn.TabIndex = 4;
            this.RLLValInsertBtn.Text = "Insert";
            this.RLLValInsertBtn.UseVisualStyleBackColor = true;
            // 
            // RLLValAppendBtn
            // 
            this.RLLValAppendBtn.Location = new System.Drawing.Point(68, 28);
            this.RLLValAppendBtn.Name = "RLLValAppendBtn";
            this.RLLValAppendBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLValAppendBtn.TabIndex = 5;
            this.RLLValAppendBtn.Text = "Append";
            this.RLLValAppendBtn.UseVisualStyleBackColor = true;
            // 
            // RLLValDelBtn
            // 
            this.RLLValDelBtn.Location = new System.Drawing.Point(132, 28);
            this.RLLValDelBtn.Name = "RLLValDelBtn";
            this.RLLValDelBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLValDelBtn.TabIndex = 6;
            this.RLLValDelBtn.Text = "Delete";
            this.RLLValDelBtn.UseVisualStyleBackColor = true;
            // 
            // RLLValClrBtn
            // 
            this.RLLValClrBtn.Location = new System.Drawing.Point(196, 28);
            this.RLLValClrBtn.Name = "RLLValClrBtn";
            this.RLLValClrBtn.Size = new System.Drawing.Size(60, 23);
            this.RLLValClrBtn.TabIndex = 7;
            this.RLLValClrBtn.Text = "Clear";
            this.RLLValClrBtn.UseVisualStyleBackColor = true;
            // 
            // RLLValLBx
            // 
            this.RLLValLBx.FormattingEnabled = true;
            this.RLLValLBx.Location = new System.Drawing.Point(4, 56);
            this.RLLValLBx.Name = "RLLValLBx";
            this.RLLValLBx.Size = new System.Drawing.Size(250, 277);
            this.RLLValLBx.TabIndex = 8;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RLLListEntryMethodRBtn);
            this.groupBox2.Controls.Add(this.RLLAlgorithmMethodRBtn);
            this.groupBox2.Controls.Add(this.RLLValCreationMethodRBtn);
            this.groupBox2.Location = new System.Drawing.Point(8, 472);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(260, 72);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "List Creation Method";
            // 
            // RLLListEntryMethodRBtn
            // 
            this.RLLListEntryMethodRBtn.AutoSize = true;
            this.RLLListEntryMethodRBtn.Checked = true;
            this.RLLListEntryMethodRBtn.Location = new System.Drawing.Point(8, 16);
            this.RLLListEntryMethodRBtn.Name = "RLLListEntryMethodRBtn";
            this.RLLListEntryMethodRBtn.Size = new System.Drawing.Size(72, 17);
            this.RLLListEntryMethodRBtn.TabIndex = 0;
            this.RLLListEntryMethodRBtn.TabStop = true;
            this.RLLListEntryMethodRBtn.Text = "List entry";
            this.RLLListEntryMethodRBtn.UseVisualStyleBackColor = true;
            // 
            // RLLAlgorithmMethodRBtn
            // 
            this.RLLAlgorithmMethodRBtn.AutoSize = true;
            this.RLLAlgorithmMethodRBtn.Location = new System.Drawing.Point(8, 32);
            this.RLLAlgorithmMethodRBtn.Name = "RLLAlgorithmMethodRBtn";
            this.RLLAlgorithmMethodRBtn.Size = new System.Drawing.Size(68, 17);
            this.RLLAlgorithmMethodRBtn.TabIndex = 1;
            this.RLLAlgorithmMethodRBtn.Text = "Algorithm";
            this.RLLAlgorithmMethodRBtn.UseVisualStyleBackColor = true;
            // 
            // RLLValCreationMethodRBtn
            // 
            this.RLLValCreationMethodRBtn.AutoSize = true;
            this.RLLValCreationMethodRBtn.Location = new System.Drawing.Point(8, 48);
            this.RLLValCreationMethodRBtn.Name = "RLLValCreationMethodRBtn";
            this.RLLValCreationMethodRBtn.Size = new System.Drawing.Size(96, 17);
            this.RLLValCreationMethodRBtn.TabIndex = 2;
            this.RLLValCreationMethodRBtn.Text = "Value creation";
            this.RLLValCreationMethodRBtn.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Silver;
            this.panel9.Controls.Add(this.label18);
            this.panel9.Controls.Add(this.KeyValFromClipBdChkBx);
            this.panel9.Controls.Add(this.KeyValInsertBtn);
            this.panel9.Controls.Add(this.KeyValAppendBtn);
            this.panel9.Controls.Add(this.KeyValDelBtn);
            this.panel9.Controls.Add(this.KeyValClrBtn);
            this.panel9.Controls.Add(this.KeyValLBx);
            this.panel9.Location = new System.Drawing.Point(568, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(432, 336);
            this.panel9.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Ctrl Lists";
            // 
            // KeyValFromClipBdChkBx
            // 
            this.KeyValFromClipBdChkBx.Location = new System.Drawing.Point(208, 6);
            this.KeyValFromClipBdChkBx.Name = "KeyValFromClipBdChkBx";
            this.KeyValFromClipBdChkBx.Size = new System.Drawing.Size(216, 17);
            this.KeyValFromClipBdChkBx.TabIndex = 1;
            this.KeyValFromClipBdChkBx.Text = "Key/vals from clipboard";
            this.KeyValFromClipBdChkBx.UseVisualStyleBackColor = true;
            // 
            // KeyValInsertBtn
            // 
            this.KeyValInsertBtn.Location = new System.Drawing.Point(8, 32);
            this.KeyValInsertBtn.Name = "KeyValInsertBtn";
            this.KeyValInsertBtn.Size = new System.Drawing.Size(60, 23);
            this.KeyValInsertBtn.TabIndex = 2;
            this.KeyValInsertBtn.Text = "Insert";
            this.KeyValInsertBtn.UseVisualStyleBackColor = true;
            // 
            // KeyValAppendBtn
            // 
            this.KeyValAppendBtn.Location = new System.Drawing.Point(72, 32);
            this.KeyValAppendBtn.Name = "KeyValAppendBtn";
            this.KeyValAppendBtn.Size = new System.Drawing.Size(60, 23);
            this.KeyValAppendBtn.TabIndex = 3;
            this.KeyValAppendBtn.Text = "Append";
            this.KeyValAppendBtn.UseVisualStyleBackColor = true;
            // 
            // KeyValDelBtn
            // 
            this.KeyValDelBtn.Location = new System.Drawing.Point(136, 32);
            this.KeyValDelBtn.Name = "KeyValDelBtn";
            this.KeyValDelBtn.Size = new System.Drawing.Size(60, 23);
            this.KeyValDelBtn.TabIndex = 4;
            this.KeyValDelBtn.Text = "Delete";
            this.KeyValDelBtn.UseVisualStyleBackColor = true;
            // 
            // KeyValClrBtn
            // 
            this.KeyValClrBtn.Location = new System.Drawing.Point(200, 32);
            this.KeyValClrBtn.Name = "KeyValClrBtn";
            this.KeyValClrBtn.Size = new System.Drawing.Size(60, 23);
            this.KeyValClrBtn.TabIndex = 5;
            this.KeyValClrBtn.Text = "Clear";
            this.KeyValClrBtn.UseVisualStyleBackColor = true;
            // 
            // KeyValLBx
            // 
            this.KeyValLBx.FormattingEnabled = true;
            this.KeyValLBx.Location = new System.Drawing.Point(8, 60);
            this.KeyValLBx.Name = "KeyValLBx";
            this.KeyValLBx.HorizontalScrollbar = true;
            this.KeyValLBx.Size = new System.Drawing.Size(416, 264);
            this.KeyValLBx.TabIndex = 6;
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.Silver;
            this.panel40.Controls.Add(this.label77);
            this.panel40.Controls.Add(this.RLLOffsetKeyValsChkBx);
            this.panel40.Controls.Add(this.label76);
            this.panel40.Controls.Add(this.RLLOffsetAmtTBx);
            this.panel40.Controls.Add(this.RLLLimitExtractValChkBx);
            this.panel40.Controls.Add(this.label80);
            this.panel40.Controls.Add(this.RLLLimitExtractValStartTBx);
            this.panel40.Controls.Add(this.label79);
            this.panel40.Controls.Add(this.RLLLimitExtractValEndTBx);
            this.panel40.Location = new System.Drawing.Point(568, 344);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(432, 208);
            this.panel40.TabIndex = 2;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(8, 8);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(105, 13);
            this.label77.TabIndex = 0;
            this.label77.Text = "Key/Val Options";
            // 
            // RLLOffsetKeyValsChkBx
            // 
            this.RLLOffsetKeyValsChkBx.Location = new System.Drawing.Point(8, 32);
            this.RLLOffsetKeyValsChkBx.Name = "RLLOffsetKeyValsChkBx";
            this.RLLOffsetKeyValsChkBx.Size = new System.Drawing.Size(160, 17);
            this.RLLOffsetKeyValsChkBx.TabIndex = 1;
            this.RLLOffsetKeyValsChkBx.Text = "Offset key vals";
            this.RLLOffsetKeyValsChkBx.UseVisualStyleBackColor = true;
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(24, 56);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(78, 13);
            this.label76.TabIndex = 2;
            this.label76.Text = "Offset amount";
            // 
            // RLLOffsetAmtTBx
            // 
            this.RLLOffsetAmtTBx.Location = new System.Drawing.Point(112, 52);
            this.RLLOffsetAmtTBx.Name = "RLLOffsetAmtTBx";
            this.RLLOffsetAmtTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLOffsetAmtTBx.TabIndex = 3;
            // 
            // RLLLimitExtractValChkBx
            // 
            this.RLLLimitExtractValChkBx.Location = new System.Drawing.Point(8, 88);
            this.RLLLimitExtractValChkBx.Name = "RLLLimitExtractValChkBx";
            this.RLLLimitExtractValChkBx.Size = new System.Drawing.Size(160, 17);
            this.RLLLimitExtractValChkBx.TabIndex = 4;
            this.RLLLimitExtractValChkBx.Text = "Limit extracted vals";
            this.RLLLimitExtractValChkBx.UseVisualStyleBackColor = true;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(24, 112);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(30, 13);
            this.label80.TabIndex = 5;
            this.label80.Text = "Start";
            // 
            // RLLLimitExtractValStartTBx
            // 
            this.RLLLimitExtractValStartTBx.Location = new System.Drawing.Point(64, 108);
            this.RLLLimitExtractValStartTBx.Name = "RLLLimitExtractValStartTBx";
            this.RLLLimitExtractValStartTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLLimitExtractValStartTBx.TabIndex = 6;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(144, 112);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(18, 13);
            this.label79.TabIndex = 7;
            this.label79.Text = "End";
            // 
            // RLLLimitExtractValEndTBx
            // 
            this.RLLLimitExtractValEndTBx.Location = new System.Drawing.Point(176, 108);
            this.RLLLimitExtractValEndTBx.Name = "RLLLimitExtractValEndTBx";
            this.RLLLimitExtractValEndTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLLimitExtractValEndTBx.TabIndex = 8;
            // 
            // ReloadListActuatorPage
            // 
            this.ReloadListActuatorPage.Controls.Add(this.panel11);
            this.ReloadListActuatorPage.Controls.Add(this.panel2);
            this.ReloadListActuatorPage.Controls.Add(this.panel18);
            this.ReloadListActuatorPage.Location = new System.Drawing.Point(4, 22);
            this.ReloadListActuatorPage.Name = "ReloadListActuatorPage";
            this.ReloadListActuatorPage.Padding = new System.Windows.Forms.Padding(3);
            this.ReloadListActuatorPage.Size = new System.Drawing.Size(1008, 565);
            this.ReloadListActuatorPage.TabIndex = 3;
            this.ReloadListActuatorPage.Text = "Reload List Actuator";
            this.ReloadListActuatorPage.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Silver;
            this.panel11.Controls.Add(this.label2);
            this.panel11.Controls.Add(this.listBox1);
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(264, 552);
            this.panel11.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Reload List Actuators";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(8, 32);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(248, 511);
            this.listBox1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Silver;
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.RLLAAffectedCmbBx);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.RLLAKeyValPairsQtyTBx);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Location = new System.Drawing.Point(272, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(264, 552);
            this.panel2.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Actuator";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Affected ctrl";
            // 
            // RLLAAffectedCmbBx
            // 
            this.RLLAAffectedCmbBx.FormattingEnabled = true;
            this.RLLAAffectedCmbBx.Location = new System.Drawing.Point(8, 56);
            this.RLLAAffectedCmbBx.Name = "RLLAAffectedCmbBx";
            this.RLLAAffectedCmbBx.Size = new System.Drawing.Size(248, 21);
            this.RLLAAffectedCmbBx.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Key/val pairs qty";
            // 
            // RLLAKeyValPairsQtyTBx
            // 
            this.RLLAKeyValPairsQtyTBx.Location = new System.Drawing.Point(8, 104);
            this.RLLAKeyValPairsQtyTBx.Name = "RLLAKeyValPairsQtyTBx";
            this.RLLAKeyValPairsQtyTBx.Size = new System.Drawing.Size(64, 20);
            this.RLLAKeyValPairsQtyTBx.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 136);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(248, 52);
            this.label27.TabIndex = 5;
            this.label27.Text = "Item n of this ctrl loads the list numbered in line n into the affected ctrl, which holds more than one list.";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.Silver;
            this.panel18.Controls.Add(this.label12);
            this.panel18.Controls.Add(this.listBox3);
            this.panel18.Location = new System.Drawing.Point(544, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(264, 552);
            this.panel18.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(119, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Item : List Index";
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(8, 32);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(248, 511);
            this.listBox3.TabIndex = 1;
            // 
            // USBIOPage
            // 
            this.USBIOPage.Controls.Add(this.panel24);
            this.USBIOPage.Controls.Add(this.panel26);
            this.USBIOPage.Location = new System.Drawing.Point(4, 22);
            this.USBIOPage.Name = "USBIOPage";
            this.USBIOPage.Padding = new System.Windows.Forms.Padding(3);
            this.USBIOPage.Size = new System.Drawing.Size(1008, 565);
            this.USBIOPage.TabIndex = 4;
            this.USBIOPage.Text = "USB IO";
            this.USBIOPage.UseVisualStyleBackColor = true;
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.Silver;
            this.panel24.Controls.Add(this.label36);
            this.panel24.Controls.Add(this.listBox6);
            this.panel24.Location = new System.Drawing.Point(0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(264, 552);
            this.panel24.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(8, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(84, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "USB IO Usage";
            // 
            // listBox6
            // 
            this.listBox6.FormattingEnabled = true;
            this.listBox6.Location = new System.Drawing.Point(8, 32);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(248, 511);
            this.listBox6.TabIndex = 1;
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.Silver;
            this.panel26.Controls.Add(this.label37);
            this.panel26.Controls.Add(this.label38);
            this.panel26.Controls.Add(this.USBIOChNameCmbBx);
            this.panel26.Controls.Add(this.label39);
            this.panel26.Controls.Add(this.USBIOOffValCmbBx);
            this.panel26.Controls.Add(this.label40);
            this.panel26.Controls.Add(this.USBIOOnValCmbBx);
            this.panel26.Controls.Add(this.label41);
            this.panel26.Controls.Add(this.USBIOResetableCmbBx);
            this.panel26.Controls.Add(this.label42);
            this.panel26.Location = new System.Drawing.Point(272, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(264, 552);
            this.panel26.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(8, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 13);
            this.label37.TabIndex = 0;
            this.label37.Text = "USB IO Ctrl";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 40);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(72, 13);
            this.label38.TabIndex = 1;
            this.label38.Text = "Channel name";
            // 
            // USBIOChNameCmbBx
            // 
            this.USBIOChNameCmbBx.FormattingEnabled = true;
            this.USBIOChNameCmbBx.Location = new System.Drawing.Point(8, 56);
            this.USBIOChNameCmbBx.Name = "USBIOChNameCmbBx";
            this.USBIOChNameCmbBx.Size = new System.Drawing.Size(248, 21);
            this.USBIOChNameCmbBx.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 88);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(54, 13);
            this.label39.TabIndex = 3;
            this.label39.Text = "Off value";
            // 
            // USBIOOffValCmbBx
            // 
            this.USBIOOffValCmbBx.FormattingEnabled = true;
            this.USBIOOffValCmbBx.Items.AddRange(new object[] {
                "0",
                "1"});
            this.USBIOOffValCmbBx.Location = new System.Drawing.Point(8, 104);
            this.USBIOOffValCmbBx.Name = "USBIOOffValCmbBx";
            this.USBIOOffValCmbBx.Size = new System.Drawing.Size(120, 21);
            this.USBIOOffValCmbBx.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 136);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(48, 13);
            this.label40.TabIndex = 5;
            this.label40.Text = "On value";
            // 
            // USBIOOnValCmbBx
            // 
            this.USBIOOnValCmbBx.FormattingEnabled = true;
            this.USBIOOnValCmbBx.Items.AddRange(new object[] {
                "0",
                "1"});
            this.USBIOOnValCmbBx.Location = new System.Drawing.Point(8, 152);
            this.USBIOOnValCmbBx.Name = "USBIOOnValCmbBx";
            this.USBIOOnValCmbBx.Size = new System.Drawing.Size(120, 21);
            this.USBIOOnValCmbBx.TabIndex = 6;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 184);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(54, 13);
            this.label41.TabIndex = 7;
            this.label41.Text = "Resetable";
            // 
            // USBIOResetableCmbBx
            // 
            this.USBIOResetableCmbBx.FormattingEnabled = true;
            this.USBIOResetableCmbBx.Items.AddRange(new object[] {
                "True",
                "False"});
            this.USBIOResetableCmbBx.Location = new System.Drawing.Point(8, 200);
            this.USBIOResetableCmbBx.Name = "USBIOResetableCmbBx";
            this.USBIOResetableCmbBx.Size = new System.Drawing.Size(120, 21);
            this.USBIOResetableCmbBx.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 232);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(248, 44);
            this.label42.TabIndex = 9;
            this.label42.Text = "Each entry is written as a ControlUSB_IO key/val pair: name, off value, on value and resetable.";
            // 
            // FillPropertyPage
            // 
            this.FillPropertyPage.Controls.Add(this.panel14);
            this.FillPropertyPage.Controls.Add(this.panel12);
            this.FillPropertyPage.Location = new System.Drawing.Point(4, 22);
            this.FillPropertyPage.Name = "FillPropertyPage";
            this.FillPropertyPage.Padding = new System.Windows.Forms.Padding(3);
            this.FillPropertyPage.Size = new System.Drawing.Size(1008, 565);
            this.FillPropertyPage.TabIndex = 5;
            this.FillPropertyPage.Text = "Fill Property";
            this.FillPropertyPage.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Silver;
            this.panel14.Controls.Add(this.label26);
            this.panel14.Controls.Add(this.listBox2);
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(264, 552);
            this.panel14.TabIndex = 0;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(8, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(98, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Fill Variables";
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(8, 32);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(248, 511);
            this.listBox2.TabIndex = 1;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Silver;
            this.panel12.Controls.Add(this.panel13);
            this.panel12.Controls.Add(this.panel15);
            this.panel12.Location = new System.Drawing.Point(272, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(464, 552);
            this.panel12.TabIndex = 1;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Gray;
            this.panel13.Controls.Add(this.label19);
            this.panel13.Location = new System.Drawing.Point(8, 8);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(448, 24);
            this.panel13.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(4, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Variable To Fill";
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.panel17);
            this.panel15.Controls.Add(this.panel19);
            this.panel15.Location = new System.Drawing.Point(8, 40);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(448, 144);
            this.panel15.TabIndex = 1;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Gray;
            this.panel17.Controls.Add(this.label25);
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(446, 24);
            this.panel17.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(4, 5);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(140, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Key And Value Params";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.label23);
            this.panel19.Controls.Add(this.label24);
            this.panel19.Controls.Add(this.label21);
            this.panel19.Controls.Add(this.FVKeyParam1CmbBx);
            this.panel19.Controls.Add(this.FVValParam1TBx);
            this.panel19.Controls.Add(this.FVValParam1TrueBtn);
            this.panel19.Controls.Add(this.FVValParam1FalseBtn);
            this.panel19.Controls.Add(this.label20);
            this.panel19.Controls.Add(this.FVKeyParam2CmbBx);
            this.panel19.Controls.Add(this.FVValParam2TBx);
            this.panel19.Controls.Add(this.FVValParam2TrueBtn);
            this.panel19.Controls.Add(this.FVValParam2FalseBtn);
            this.panel19.Controls.Add(this.label22);
            this.panel19.Controls.Add(this.FVValDataTypeCmbBx);
            this.panel19.Location = new System.Drawing.Point(0, 24);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(446, 118);
            this.panel19.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(72, 4);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(18, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Key";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(240, 4);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "Value";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 28);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(42, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Param 1";
            // 
            // FVKeyParam1CmbBx
            // 
            this.FVKeyParam1CmbBx.FormattingEnabled = true;
            this.FVKeyParam1CmbBx.Location = new System.Drawing.Point(72, 24);
            this.FVKeyParam1CmbBx.Name = "FVKeyParam1CmbBx";
            this.FVKeyParam1CmbBx.Size = new System.Drawing.Size(160, 21);
            this.FVKeyParam1CmbBx.TabIndex = 3;
            // 
            // FVValParam1TBx
            // 
            this.FVValParam1TBx.Location = new System.Drawing.Point(240, 24);
            this.FVValParam1TBx.Name = "FVValParam1TBx";
            this.FVValParam1TBx.Size = new System.Drawing.Size(96, 20);
            this.FVValParam1TBx.TabIndex = 4;
            // 
            // FVValParam1TrueBtn
            // 
            this.FVValParam1TrueBtn.Location = new System.Drawing.Point(344, 23);
            this.FVValParam1TrueBtn.Name = "FVValParam1TrueBtn";
            this.FVValParam1TrueBtn.Size = new System.Drawing.Size(44, 23);
            this.FVValParam1TrueBtn.TabIndex = 5;
            this.FVValParam1TrueBtn.Text = "True";
            this.FVValParam1TrueBtn.UseVisualStyleBackColor = true;
            // 
            // FVValParam1FalseBtn
            // 
            this.FVValParam1FalseBtn.Location = new System.Drawing.Point(392, 23);
            this.FVValParam1FalseBtn.Name = "FVValParam1FalseBtn";
            this.FVValParam1FalseBtn.Size = new System.Drawing.Size(48, 23);
            this.FVValParam1FalseBtn.TabIndex = 6;
            this.FVValParam1FalseBtn.Text = "False";
            this.FVValParam1FalseBtn.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(42, 13);
            this.label20.TabIndex = 7;
            this.label20.Text = "Param 2";
            // 
            // FVKeyParam2CmbBx
            // 
            this.FVKeyParam2CmbBx.FormattingEnabled = true;
            this.FVKeyParam2CmbBx.Location = new System.Drawing.Point(72, 56);
            this.FVKeyParam2CmbBx.Name = "FVKeyParam2CmbBx";
            this.FVKeyParam2CmbBx.Size = new System.Drawing.Size(160, 21);
            this.FVKeyParam2CmbBx.TabIndex = 8;
            // 
            // FVValParam2TBx
            // 
            this.FVValParam2TBx.Location = new System.Drawing.Point(240, 56);
            this.FVValParam2TBx.Name = "FVValParam2TBx";
            this.FVValParam2TBx.Size = new System.Drawing.Size(96, 20);
            this.FVValParam2TBx.TabIndex = 9;
            // 
            // FVValParam2TrueBtn
            // 
            this.FVValParam2TrueBtn.Location = new System.Drawing.Point(344, 55);
            this.FVValParam2TrueBtn.Name = "FVValParam2TrueBtn";
            this.FVValParam2TrueBtn.Size = new System.Drawing.Size(44, 23);
            this.FVValParam2TrueBtn.TabIndex = 10;
            this.FVValParam2TrueBtn.Text = "True";
            this.FVValParam2TrueBtn.UseVisualStyleBackColor = true;
            // 
            // FVValParam2FalseBtn
            // 
            this.FVValParam2FalseBtn.Location = new System.Drawing.Point(392, 55);
            this.FVValParam2FalseBtn.Name = "FVValParam2FalseBtn";
            this.FVValParam2FalseBtn.Size = new System.Drawing.Size(48, 23);
            this.FVValParam2FalseBtn.TabIndex = 11;
            this.FVValParam2FalseBtn.Text = "False";
            this.FVValParam2FalseBtn.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 92);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(54, 13);
            this.label22.TabIndex = 12;
            this.label22.Text = "Data type";
            // 
            // FVValDataTypeCmbBx
            // 
            this.FVValDataTypeCmbBx.FormattingEnabled = true;
            this.FVValDataTypeCmbBx.Location = new System.Drawing.Point(72, 88);
            this.FVValDataTypeCmbBx.Name = "FVValDataTypeCmbBx";
            this.FVValDataTypeCmbBx.Size = new System.Drawing.Size(160, 21);
            this.FVValDataTypeCmbBx.TabIndex = 13;
            // 
            // ModifyInputPage
            // 
            this.ModifyInputPage.Controls.Add(this.panel27);
            this.ModifyInputPage.Controls.Add(this.panel28);
            this.ModifyInputPage.Controls.Add(this.panel39);
            this.ModifyInputPage.Location = new System.Drawing.Point(4, 22);
            this.ModifyInputPage.Name = "ModifyInputPage";
            this.ModifyInputPage.Padding = new System.Windows.Forms.Padding(3);
            this.ModifyInputPage.Size = new System.Drawing.Size(1008, 565);
            this.ModifyInputPage.TabIndex = 6;
            this.ModifyInputPage.Text = "Modify Input";
            this.ModifyInputPage.UseVisualStyleBackColor = true;
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.Silver;
            this.panel27.Controls.Add(this.label43);
            this.panel27.Controls.Add(this.listBox7);
            this.panel27.Location = new System.Drawing.Point(0, 0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(264, 552);
            this.panel27.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(8, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(105, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Value Modifiers";
            // 
            // listBox7
            // 
            this.listBox7.FormattingEnabled = true;
            this.listBox7.Location = new System.Drawing.Point(8, 32);
            this.listBox7.Name = "listBox7";
            this.listBox7.HorizontalScrollbar = true;
            this.listBox7.Size = new System.Drawing.Size(248, 511);
            this.listBox7.TabIndex = 1;
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.Silver;
            this.panel28.Controls.Add(this.panel29);
            this.panel28.Controls.Add(this.panel30);
            this.panel28.Controls.Add(this.panel31);
            this.panel28.Controls.Add(this.panel32);
            this.panel28.Location = new System.Drawing.Point(272, 0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(352, 552);
            this.panel28.TabIndex = 1;
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.Gray;
            this.panel29.Controls.Add(this.label44);
            this.panel29.Location = new System.Drawing.Point(8, 8);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(336, 24);
            this.panel29.TabIndex = 0;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(4, 5);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(133, 13);
            this.label44.TabIndex = 0;
            this.label44.Text = "Source And Function";
            // 
            // panel30
            // 
            this.panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel30.Controls.Add(this.label46);
            this.panel30.Controls.Add(this.MISourceCtrlCmbBx);
            this.panel30.Controls.Add(this.label47);
            this.panel30.Controls.Add(this.MISubFxNameCmbBx);
            this.panel30.Location = new System.Drawing.Point(8, 32);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(336, 64);
            this.panel30.TabIndex = 1;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(4, 8);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(66, 13);
            this.label46.TabIndex = 0;
            this.label46.Text = "Source ctrl";
            // 
            // MISourceCtrlCmbBx
            // 
            this.MISourceCtrlCmbBx.FormattingEnabled = true;
            this.MISourceCtrlCmbBx.Location = new System.Drawing.Point(4, 24);
            this.MISourceCtrlCmbBx.Name = "MISourceCtrlCmbBx";
            this.MISourceCtrlCmbBx.Size = new System.Drawing.Size(160, 21);
            this.MISourceCtrlCmbBx.TabIndex = 1;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(172, 8);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(48, 13);
            this.label47.TabIndex = 2;
            this.label47.Text = "Function";
            // 
            // MISubFxNameCmbBx
            // 
            this.MISubFxNameCmbBx.FormattingEnabled = true;
            this.MISubFxNameCmbBx.Items.AddRange(new object[] {
                "Add",
                "Subtr",
                "Mult",
                "Div",
                "Pow",
                "Log",
                "Mod",
                "Floor",
                "Round",
                "RemoveSign",
                "TwosComp",
                "2sComp",
                "SignMagnitude",
                "Equivilent",
                "ConditionalSetParam",
                "NoFunction"});
            this.MISubFxNameCmbBx.Location = new System.Drawing.Point(172, 24);
            this.MISubFxNameCmbBx.Name = "MISubFxNameCmbBx";
            this.MISubFxNameCmbBx.Size = new System.Drawing.Size(156, 21);
            this.MISubFxNameCmbBx.TabIndex = 3;
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.Gray;
            this.panel31.Controls.Add(this.label49);
            this.panel31.Location = new System.Drawing.Point(8, 104);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(336, 24);
            this.panel31.TabIndex = 2;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(4, 5);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(119, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Params And Result";
            // 
            // panel32
            // 
            this.panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel32.Controls.Add(this.label51);
            this.panel32.Controls.Add(this.MIParam1SorceTypeCmbBx);
            this.panel32.Controls.Add(this.label53);
            this.panel32.Controls.Add(this.MIParam1TBx);
            this.panel32.Controls.Add(this.label54);
            this.panel32.Controls.Add(this.MIParam2SorceTypeCmbBx);
            this.panel32.Controls.Add(this.label58);
            this.panel32.Controls.Add(this.MIParam2TBx);
            this.panel32.Controls.Add(this.label55);
            this.panel32.Controls.Add(this.MIDataTypeCmbBx);
            this.panel32.Controls.Add(this.label56);
            this.panel32.Controls.Add(this.MIDestCtrlCmbBx);
            this.panel32.Controls.Add(this.label57);
            this.panel32.Location = new System.Drawing.Point(8, 128);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(336, 200);
            this.panel32.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(4, 8);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(84, 13);
            this.label51.TabIndex = 0;
            this.label51.Text = "Param 1 source";
            // 
            // MIParam1SorceTypeCmbBx
            // 
            this.MIParam1SorceTypeCmbBx.FormattingEnabled = true;
            this.MIParam1SorceTypeCmbBx.Items.AddRange(new object[] {
                "Primary",
                "Secondary",
                "Secondary2",
                "Fixed",
                "Fixed2",
                "Fixed3"});
            this.MIParam1SorceTypeCmbBx.Location = new System.Drawing.Point(4, 24);
            this.MIParam1SorceTypeCmbBx.Name = "MIParam1SorceTypeCmbBx";
            this.MIParam1SorceTypeCmbBx.Size = new System.Drawing.Size(120, 21);
            this.MIParam1SorceTypeCmbBx.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(172, 8);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(78, 13);
            this.label53.TabIndex = 2;
            this.label53.Text = "Param 1 value";
            // 
            // MIParam1TBx
            // 
            this.MIParam1TBx.Location = new System.Drawing.Point(172, 24);
            this.MIParam1TBx.Name = "MIParam1TBx";
            this.MIParam1TBx.Size = new System.Drawing.Size(156, 20);
            this.MIParam1TBx.TabIndex = 3;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(4, 56);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(84, 13);
            this.label54.TabIndex = 4;
            this.label54.Text = "Param 2 source";
            // 
            // MIParam2SorceTypeCmbBx
            // 
            this.MIParam2SorceTypeCmbBx.FormattingEnabled = true;
            this.MIParam2SorceTypeCmbBx.Items.AddRange(new object[] {
                "Primary",
                "Secondary",
                "Secondary2",
                "Fixed",
                "Fixed2",
                "Fixed3"});
            this.MIParam2SorceTypeCmbBx.Location = new System.Drawing.Point(4, 72);
            this.MIParam2SorceTypeCmbBx.Name = "MIParam2SorceTypeCmbBx";
            this.MIParam2SorceTypeCmbBx.Size = new System.Drawing.Size(120, 21);
            this.MIParam2SorceTypeCmbBx.TabIndex = 5;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(172, 56);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(78, 13);
            this.label58.TabIndex = 6;
            this.label58.Text = "Param 2 value";
            // 
            // MIParam2TBx
            // 
            this.MIParam2TBx.Location = new System.Drawing.Point(172, 72);
            this.MIParam2TBx.Name = "MIParam2TBx";
            this.MIParam2TBx.Size = new System.Drawing.Size(156, 20);
            this.MIParam2TBx.TabIndex = 7;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(4, 104);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(54, 13);
            this.label55.TabIndex = 8;
            this.label55.Text = "Data type";
            // 
            // MIDataTypeCmbBx
            // 
            this.MIDataTypeCmbBx.FormattingEnabled = true;
            this.MIDataTypeCmbBx.Items.AddRange(new object[] {
                "Double",
                "Int",
                "ULong",
                "Hex",
                "Bin"});
            this.MIDataTypeCmbBx.Location = new System.Drawing.Point(4, 120);
            this.MIDataTypeCmbBx.Name = "MIDataTypeCmbBx";
            this.MIDataTypeCmbBx.Size = new System.Drawing.Size(120, 21);
            this.MIDataTypeCmbBx.TabIndex = 9;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(172, 104);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(54, 13);
            this.label56.TabIndex = 10;
            this.label56.Text = "Dest ctrl";
            // 
            // MIDestCtrlCmbBx
            // 
            this.MIDestCtrlCmbBx.FormattingEnabled = true;
            this.MIDestCtrlCmbBx.Location = new System.Drawing.Point(172, 120);
            this.MIDestCtrlCmbBx.Name = "MIDestCtrlCmbBx";
            this.MIDestCtrlCmbBx.Size = new System.Drawing.Size(156, 21);
            this.MIDestCtrlCmbBx.TabIndex = 11;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(4, 152);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(324, 40);
            this.label57.TabIndex = 12;
            this.label57.Text = "The modifiers run in list order on the value before it is written.";
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.panel39.Controls.Add(this.label59);
            this.panel39.Controls.Add(this.label60);
            this.panel39.Controls.Add(this.label61);
            this.panel39.Controls.Add(this.label62);
            this.panel39.Controls.Add(this.label63);
            this.panel39.Controls.Add(this.label64);
            this.panel39.Controls.Add(this.label65);
            this.panel39.Controls.Add(this.label67);
            this.panel39.Controls.Add(this.label66);
            this.panel39.Controls.Add(this.label68);
            this.panel39.Controls.Add(this.label69);
            this.panel39.Controls.Add(this.label70);
            this.panel39.Controls.Add(this.label71);
            this.panel39.Controls.Add(this.label73);
            this.panel39.Controls.Add(this.label74);
            this.panel39.Location = new System.Drawing.Point(632, 0);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(368, 552);
            this.panel39.TabIndex = 2;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(8, 8);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(84, 13);
            this.label59.TabIndex = 0;
            this.label59.Text = "Param sources:";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(8, 24);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(360, 13);
            this.label60.TabIndex = 1;
            this.label60.Text = "  Primary - this ctrl's value, or its text for a TBx or Lbl.";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 40);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(264, 13);
            this.label61.TabIndex = 2;
            this.label61.Text = "  Secondary - the same from the source ctrl.";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(8, 56);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(300, 13);
            this.label62.TabIndex = 3;
            this.label62.Text = "  Secondary2 - the same from a second source ctrl.";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 72);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(342, 13);
            this.label63.TabIndex = 4;
            this.label63.Text = "  Fixed, Fixed2, Fixed3 - the value given. An empty Fixed";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 88);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(312, 13);
            this.label64.TabIndex = 5;
            this.label64.Text = "      value takes the result of the modifier before.";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(8, 104);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(60, 13);
            this.label65.TabIndex = 6;
            this.label65.Text = "Functions:";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 120);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(306, 13);
            this.label67.TabIndex = 7;
            this.label67.Text = "  Add, Subtr, Mult, Div, Pow, Log, Mod, RemoveSign,";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(8, 136);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(288, 13);
            this.label66.TabIndex = 8;
            this.label66.Text = "  Floor, Round, TwosComp, 2sComp, SignMagnitude,";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 152);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(276, 13);
            this.label68.TabIndex = 9;
            this.label68.Text = "  Equivilent, ConditionalSetParam, NoFunction.";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 168);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(246, 13);
            this.label69.TabIndex = 10;
            this.label69.Text = "Data types: Double, Int, ULong, Hex, Bin.";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(8, 184);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(342, 13);
            this.label70.TabIndex = 11;
            this.label70.Text = "Each modifier is written as one CtrlValMods key/val pair:";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(8, 200);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(306, 13);
            this.label71.TabIndex = 12;
            this.label71.Text = "  key: source ctrl, function, data type, dest ctrl;";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(8, 216);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(252, 13);
            this.label73.TabIndex = 13;
            this.label73.Text = "  val: the source and value of each param.";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(8, 232);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(372, 13);
            this.label74.TabIndex = 14;
            this.label74.Text = "The list shows each as: source: function(params) type -> dest.";
            // 
            // ModifyOutputPage
            // 
            this.ModifyOutputPage.Controls.Add(this.panel38);
            this.ModifyOutputPage.Controls.Add(this.panel33);
            this.ModifyOutputPage.Location = new System.Drawing.Point(4, 22);
            this.ModifyOutputPage.Name = "ModifyOutputPage";
            this.ModifyOutputPage.Padding = new System.Windows.Forms.Padding(3);
            this.ModifyOutputPage.Size = new System.Drawing.Size(1008, 565);
            this.ModifyOutputPage.TabIndex = 7;
            this.ModifyOutputPage.Text = "Modify Output";
            this.ModifyOutputPage.UseVisualStyleBackColor = true;
            // 
            // panel38
            // 
            this.panel38.BackColor = System.Drawing.Color.Silver;
            this.panel38.Controls.Add(this.label52);
            this.panel38.Controls.Add(this.listBox8);
            this.panel38.Location = new System.Drawing.Point(0, 0);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(264, 552);
            this.panel38.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(8, 8);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(63, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Ctrl Mods";
            // 
            // listBox8
            // 
            this.listBox8.FormattingEnabled = true;
            this.listBox8.Location = new System.Drawing.Point(8, 32);
            this.listBox8.Name = "listBox8";
            this.listBox8.Size = new System.Drawing.Size(248, 511);
            this.listBox8.TabIndex = 1;
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.Silver;
            this.panel33.Controls.Add(this.panel34);
            this.panel33.Controls.Add(this.panel35);
            this.panel33.Controls.Add(this.panel36);
            this.panel33.Controls.Add(this.panel37);
            this.panel33.Location = new System.Drawing.Point(272, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(352, 552);
            this.panel33.TabIndex = 1;
            // 
            // panel34
            // 
            this.panel34.BackColor = System.Drawing.Color.Gray;
            this.panel34.Controls.Add(this.label45);
            this.panel34.Location = new System.Drawing.Point(8, 8);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(336, 24);
            this.panel34.TabIndex = 0;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(4, 5);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(112, 13);
            this.label45.TabIndex = 0;
            this.label45.Text = "Display Modifier";
            // 
            // panel35
            // 
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Controls.Add(this.label48);
            this.panel35.Controls.Add(this.ModOutputFxNameCmbBx);
            this.panel35.Location = new System.Drawing.Point(8, 32);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(336, 56);
            this.panel35.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(4, 8);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(48, 13);
            this.label48.TabIndex = 0;
            this.label48.Text = "Function";
            // 
            // ModOutputFxNameCmbBx
            // 
            this.ModOutputFxNameCmbBx.FormattingEnabled = true;
            this.ModOutputFxNameCmbBx.Items.AddRange(new object[] {
                "Units"});
            this.ModOutputFxNameCmbBx.Location = new System.Drawing.Point(4, 24);
            this.ModOutputFxNameCmbBx.Name = "ModOutputFxNameCmbBx";
            this.ModOutputFxNameCmbBx.Size = new System.Drawing.Size(160, 21);
            this.ModOutputFxNameCmbBx.TabIndex = 1;
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.Gray;
            this.panel36.Controls.Add(this.label50);
            this.panel36.Location = new System.Drawing.Point(8, 96);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(336, 24);
            this.panel36.TabIndex = 2;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(4, 5);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 13);
            this.label50.TabIndex = 0;
            this.label50.Text = "Value";
            // 
            // panel37
            // 
            this.panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel37.Controls.Add(this.ModOutputDigitsLbl);
            this.panel37.Controls.Add(this.ModOutputDigitsTBx);
            this.panel37.Location = new System.Drawing.Point(8, 120);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(336, 56);
            this.panel37.TabIndex = 3;
            // 
            // ModOutputDigitsLbl
            // 
            this.ModOutputDigitsLbl.Location = new System.Drawing.Point(4, 8);
            this.ModOutputDigitsLbl.Name = "ModOutputDigitsLbl";
            this.ModOutputDigitsLbl.Size = new System.Drawing.Size(160, 13);
            this.ModOutputDigitsLbl.TabIndex = 0;
            this.ModOutputDigitsLbl.Text = "Value";
            // 
            // ModOutputDigitsTBx
            // 
            this.ModOutputDigitsTBx.Location = new System.Drawing.Point(4, 24);
            this.ModOutputDigitsTBx.Name = "ModOutputDigitsTBx";
            this.ModOutputDigitsTBx.Size = new System.Drawing.Size(160, 20);
            this.ModOutputDigitsTBx.TabIndex = 1;
            // 
            // SearchPage
            // 
            this.SearchPage.Controls.Add(this.panel25);
            this.SearchPage.Controls.Add(this.panel10);
            this.SearchPage.Controls.Add(this.panel16);
            this.SearchPage.Location = new System.Drawing.Point(4, 22);
            this.SearchPage.Name = "SearchPage";
            this.SearchPage.Padding = new System.Windows.Forms.Padding(3);
            this.SearchPage.Size = new System.Drawing.Size(1008, 565);
            this.SearchPage.TabIndex = 8;
            this.SearchPage.Text = "Search";
            this.SearchPage.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.Silver;
            this.panel25.Controls.Add(this.GetVCECurrBtn);
            this.panel25.Controls.Add(this.CtrlsListingGoBtn);
            this.panel25.Controls.Add(this.CtrlLBx);
            this.panel25.Controls.Add(this.label134);
            this.panel25.Controls.Add(this.label135);
            this.panel25.Controls.Add(this.label136);
            this.panel25.Location = new System.Drawing.Point(0, 0);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(264, 552);
            this.panel25.TabIndex = 0;
            // 
            // GetVCECurrBtn
            // 
            this.GetVCECurrBtn.Location = new System.Drawing.Point(148, 8);
            this.GetVCECurrBtn.Name = "GetVCECurrBtn";
            this.GetVCECurrBtn.Size = new System.Drawing.Size(72, 21);
            this.GetVCECurrBtn.TabIndex = 0;
            this.GetVCECurrBtn.Text = "VCE current";
            this.GetVCECurrBtn.UseVisualStyleBackColor = true;
            this.GetVCECurrBtn.Click += new System.EventHandler(this.GetVCECurrBtn_Click);
            // 
            // CtrlsListingGoBtn
            // 
            this.CtrlsListingGoBtn.Location = new System.Drawing.Point(223, 8);
            this.CtrlsListingGoBtn.Name = "CtrlsListingGoBtn";
            this.CtrlsListingGoBtn.Size = new System.Drawing.Size(32, 21);
            this.CtrlsListingGoBtn.TabIndex = 1;
            this.CtrlsListingGoBtn.Text = "Go";
            this.CtrlsListingGoBtn.UseVisualStyleBackColor = true;
            this.CtrlsListingGoBtn.Click += new System.EventHandler(this.CtrlsListingGoBtn_Click);
            // 
            // CtrlLBx
            // 
            this.CtrlLBx.FormattingEnabled = true;
            this.CtrlLBx.Location = new System.Drawing.Point(8, 32);
            this.CtrlLBx.Name = "CtrlLBx";
            this.CtrlLBx.ScrollAlwaysVisible = true;
            this.CtrlLBx.Size = new System.Drawing.Size(248, 511);
            this.CtrlLBx.TabIndex = 2;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Location = new System.Drawing.Point(112, 16);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(24, 13);
            this.label134.TabIndex = 3;
            this.label134.Text = "Name";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.Location = new System.Drawing.Point(40, 4);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(73, 13);
            this.label135.TabIndex = 4;
            this.label135.Text = "Ctrls Listing";
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(8, 16);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(30, 13);
            this.label136.TabIndex = 5;
            this.label136.Text = "Index";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Silver;
            this.panel10.Controls.Add(this.UseCurrPlus1ChkBx);
            this.panel10.Controls.Add(this.CtrlSearchLastBtn);
            this.panel10.Controls.Add(this.label106);
            this.panel10.Controls.Add(this.CtrlIndexLbl);
            this.panel10.Controls.Add(this.label118);
            this.panel10.Controls.Add(this.label103);
            this.panel10.Controls.Add(this.label119);
            this.panel10.Controls.Add(this.CtrlSearchIndexTBx);
            this.panel10.Controls.Add(this.CtrlSearchEntryTBx);
            this.panel10.Controls.Add(this.CtrlSearchNextBtn);
            this.panel10.Controls.Add(this.CtrlSearchPrevBtn);
            this.panel10.Controls.Add(this.CtrlSearchExecBtn);
            this.panel10.Controls.Add(this.label72);
            this.panel10.Controls.Add(this.groupBox1);
            this.panel10.Controls.Add(this.panel41);
            this.panel10.Location = new System.Drawing.Point(272, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(184, 552);
            this.panel10.TabIndex = 1;
            // 
            // UseCurrPlus1ChkBx
            // 
            this.UseCurrPlus1ChkBx.Location = new System.Drawing.Point(8, 208);
            this.UseCurrPlus1ChkBx.Name = "UseCurrPlus1ChkBx";
            this.UseCurrPlus1ChkBx.Size = new System.Drawing.Size(112, 16);
            this.UseCurrPlus1ChkBx.TabIndex = 0;
            this.UseCurrPlus1ChkBx.Text = "Use current + 1";
            this.UseCurrPlus1ChkBx.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchLastBtn
            // 
            this.CtrlSearchLastBtn.Location = new System.Drawing.Point(128, 264);
            this.CtrlSearchLastBtn.Name = "CtrlSearchLastBtn";
            this.CtrlSearchLastBtn.Size = new System.Drawing.Size(40, 23);
            this.CtrlSearchLastBtn.TabIndex = 1;
            this.CtrlSearchLastBtn.Text = "Last";
            this.CtrlSearchLastBtn.UseVisualStyleBackColor = true;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(8, 269);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(36, 13);
            this.label106.TabIndex = 2;
            this.label106.Text = "Search";
            // 
            // CtrlIndexLbl
            // 
            this.CtrlIndexLbl.ForeColor = System.Drawing.Color.White;
            this.CtrlIndexLbl.Location = new System.Drawing.Point(96, 187);
            this.CtrlIndexLbl.Name = "CtrlIndexLbl";
            this.CtrlIndexLbl.Size = new System.Drawing.Size(48, 13);
            this.CtrlIndexLbl.TabIndex = 3;
            this.CtrlIndexLbl.Text = "0";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(8, 224);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(24, 13);
            this.label118.TabIndex = 4;
            this.label118.Text = "Name";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new System.Drawing.Point(88, 168);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(78, 13);
            this.label103.TabIndex = 5;
            this.label103.Text = "Current Index";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(8, 168);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(30, 13);
            this.label119.TabIndex = 6;
            this.label119.Text = "Index";
            // 
            // CtrlSearchIndexTBx
            // 
            this.CtrlSearchIndexTBx.Location = new System.Drawing.Point(8, 184);
            this.CtrlSearchIndexTBx.Name = "CtrlSearchIndexTBx";
            this.CtrlSearchIndexTBx.Size = new System.Drawing.Size(48, 20);
            this.CtrlSearchIndexTBx.TabIndex = 7;
            this.CtrlSearchIndexTBx.Text = "0";
            // 
            // CtrlSearchEntryTBx
            // 
            this.CtrlSearchEntryTBx.Location = new System.Drawing.Point(8, 240);
            this.CtrlSearchEntryTBx.Name = "CtrlSearchEntryTBx";
            this.CtrlSearchEntryTBx.Size = new System.Drawing.Size(168, 20);
            this.CtrlSearchEntryTBx.TabIndex = 8;
            // 
            // CtrlSearchNextBtn
            // 
            this.CtrlSearchNextBtn.Location = new System.Drawing.Point(88, 264);
            this.CtrlSearchNextBtn.Name = "CtrlSearchNextBtn";
            this.CtrlSearchNextBtn.Size = new System.Drawing.Size(24, 23);
            this.CtrlSearchNextBtn.TabIndex = 9;
            this.CtrlSearchNextBtn.Text = ">";
            this.CtrlSearchNextBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchPrevBtn
            // 
            this.CtrlSearchPrevBtn.Location = new System.Drawing.Point(54, 264);
            this.CtrlSearchPrevBtn.Name = "CtrlSearchPrevBtn";
            this.CtrlSearchPrevBtn.Size = new System.Drawing.Size(24, 23);
            this.CtrlSearchPrevBtn.TabIndex = 10;
            this.CtrlSearchPrevBtn.Text = "<";
            this.CtrlSearchPrevBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchExecBtn
            // 
            this.CtrlSearchExecBtn.Location = new System.Drawing.Point(8, 320);
            this.CtrlSearchExecBtn.Name = "CtrlSearchExecBtn";
            this.CtrlSearchExecBtn.Size = new System.Drawing.Size(75, 23);
            this.CtrlSearchExecBtn.TabIndex = 11;
            this.CtrlSearchExecBtn.Text = "Search";
            this.CtrlSearchExecBtn.UseVisualStyleBackColor = true;
            this.CtrlSearchExecBtn.Click += new System.EventHandler(this.CtrlSearchExecBtn_Click);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(47, 8);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(78, 13);
            this.label72.TabIndex = 12;
            this.label72.Text = "COMMANDS";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CtrlSearchRegAddrRBtn);
            this.groupBox1.Controls.Add(this.CtrlSearchNotCompletedRBtn);
            this.groupBox1.Controls.Add(this.CtrlSearchTypeRBtn);
            this.groupBox1.Controls.Add(this.CtrlSearchIndexRBtn);
            this.groupBox1.Controls.Add(this.CtrlSearchNameSubStrRBtn);
            this.groupBox1.Controls.Add(this.CtrlSearchNameRBtn);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 120);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Criteria";
            // 
            // CtrlSearchRegAddrRBtn
            // 
            this.CtrlSearchRegAddrRBtn.AutoSize = true;
            this.CtrlSearchRegAddrRBtn.Location = new System.Drawing.Point(8, 80);
            this.CtrlSearchRegAddrRBtn.Name = "CtrlSearchRegAddrRBtn";
            this.CtrlSearchRegAddrRBtn.Size = new System.Drawing.Size(86, 17);
            this.CtrlSearchRegAddrRBtn.TabIndex = 0;
            this.CtrlSearchRegAddrRBtn.Text = "Reg Address";
            this.CtrlSearchRegAddrRBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchNotCompletedRBtn
            // 
            this.CtrlSearchNotCompletedRBtn.AutoSize = true;
            this.CtrlSearchNotCompletedRBtn.Location = new System.Drawing.Point(8, 96);
            this.CtrlSearchNotCompletedRBtn.Name = "CtrlSearchNotCompletedRBtn";
            this.CtrlSearchNotCompletedRBtn.Size = new System.Drawing.Size(94, 17);
            this.CtrlSearchNotCompletedRBtn.TabIndex = 1;
            this.CtrlSearchNotCompletedRBtn.Text = "Not completed";
            this.CtrlSearchNotCompletedRBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchTypeRBtn
            // 
            this.CtrlSearchTypeRBtn.AutoSize = true;
            this.CtrlSearchTypeRBtn.Location = new System.Drawing.Point(8, 48);
            this.CtrlSearchTypeRBtn.Name = "CtrlSearchTypeRBtn";
            this.CtrlSearchTypeRBtn.Size = new System.Drawing.Size(63, 17);
            this.CtrlSearchTypeRBtn.TabIndex = 2;
            this.CtrlSearchTypeRBtn.Text = "Ctrl type";
            this.CtrlSearchTypeRBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchIndexRBtn
            // 
            this.CtrlSearchIndexRBtn.AutoSize = true;
            this.CtrlSearchIndexRBtn.Location = new System.Drawing.Point(8, 64);
            this.CtrlSearchIndexRBtn.Name = "CtrlSearchIndexRBtn";
            this.CtrlSearchIndexRBtn.Size = new System.Drawing.Size(50, 17);
            this.CtrlSearchIndexRBtn.TabIndex = 3;
            this.CtrlSearchIndexRBtn.Text = "index";
            this.CtrlSearchIndexRBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchNameSubStrRBtn
            // 
            this.CtrlSearchNameSubStrRBtn.AutoSize = true;
            this.CtrlSearchNameSubStrRBtn.Location = new System.Drawing.Point(8, 32);
            this.CtrlSearchNameSubStrRBtn.Name = "CtrlSearchNameSubStrRBtn";
            this.CtrlSearchNameSubStrRBtn.Size = new System.Drawing.Size(114, 17);
            this.CtrlSearchNameSubStrRBtn.TabIndex = 4;
            this.CtrlSearchNameSubStrRBtn.Text = "Ctrl name substring";
            this.CtrlSearchNameSubStrRBtn.UseVisualStyleBackColor = true;
            // 
            // CtrlSearchNameRBtn
            // 
            this.CtrlSearchNameRBtn.AutoSize = true;
            this.CtrlSearchNameRBtn.Checked = true;
            this.CtrlSearchNameRBtn.Location = new System.Drawing.Point(8, 16);
            this.CtrlSearchNameRBtn.Name = "CtrlSearchNameRBtn";
            this.CtrlSearchNameRBtn.Size = new System.Drawing.Size(69, 17);
            this.CtrlSearchNameRBtn.TabIndex = 5;
            this.CtrlSearchNameRBtn.TabStop = true;
            this.CtrlSearchNameRBtn.Text = "Ctrl name";
            this.CtrlSearchNameRBtn.UseVisualStyleBackColor = true;
            // 
            // panel41
            // 
            this.panel41.BackColor = System.Drawing.Color.Silver;
            this.panel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel41.Controls.Add(this.UseCtrlListForUpdateChkBx);
            this.panel41.Controls.Add(this.CtrlUseLBx);
            this.panel41.Controls.Add(this.ClrCtrlUseLBxBtn);
            this.panel41.Location = new System.Drawing.Point(8, 352);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(168, 192);
            this.panel41.TabIndex = 14;
            // 
            // UseCtrlListForUpdateChkBx
            // 
            this.UseCtrlListForUpdateChkBx.Location = new System.Drawing.Point(4, 4);
            this.UseCtrlListForUpdateChkBx.Name = "UseCtrlListForUpdateChkBx";
            this.UseCtrlListForUpdateChkBx.Size = new System.Drawing.Size(160, 17);
            this.UseCtrlListForUpdateChkBx.TabIndex = 0;
            this.UseCtrlListForUpdateChkBx.Text = "Use ctrl list for update";
            this.UseCtrlListForUpdateChkBx.UseVisualStyleBackColor = true;
            // 
            // CtrlUseLBx
            // 
            this.CtrlUseLBx.FormattingEnabled = true;
            this.CtrlUseLBx.Location = new System.Drawing.Point(4, 24);
            this.CtrlUseLBx.Name = "CtrlUseLBx";
            this.CtrlUseLBx.Size = new System.Drawing.Size(158, 134);
            this.CtrlUseLBx.TabIndex = 1;
            // 
            // ClrCtrlUseLBxBtn
            // 
            this.ClrCtrlUseLBxBtn.Location = new System.Drawing.Point(4, 162);
            this.ClrCtrlUseLBxBtn.Name = "ClrCtrlUseLBxBtn";
            this.ClrCtrlUseLBxBtn.Size = new System.Drawing.Size(48, 23);
            this.ClrCtrlUseLBxBtn.TabIndex = 2;
            this.ClrCtrlUseLBxBtn.Text = "Clear";
            this.ClrCtrlUseLBxBtn.UseVisualStyleBackColor = true;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.panel16.Controls.Add(this.label137);
            this.panel16.Controls.Add(this.label75);
            this.panel16.Controls.Add(this.label129);
            this.panel16.Controls.Add(this.label140);
            this.panel16.Controls.Add(this.label120);
            this.panel16.Controls.Add(this.label166);
            this.panel16.Controls.Add(this.label165);
            this.panel16.Controls.Add(this.label121);
            this.panel16.Controls.Add(this.label109);
            this.panel16.Controls.Add(this.textBox1);
            this.panel16.Location = new System.Drawing.Point(464, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(536, 552);
            this.panel16.TabIndex = 2;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(8, 72);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(336, 13);
            this.label137.TabIndex = 0;
            this.label137.Text = "Re-indexing only is allowed within a clump of std ctrls.";
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(8, 488);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(520, 56);
            this.label75.TabIndex = 1;
            this.label75.Text = "'Search' by name finds the ctrl named in 'Name' and shows its key/val pairs on the other pages. 'Go' does the same for the ctrl chosen in the listing, and 'VCE current' for the ctrl selected in the editor's tree; with 'Use ctrl list for update' checked, 'VCE current' adds that ctrl to the list below the commands instead.";
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(8, 120);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(400, 26);
            this.label129.TabIndex = 2;
            this.label129.Text = "The 'Completed' checkbox  shows that an item  is thought to have all changes finalized. Searches can be made on this property.";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(8, 56);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(348, 13);
            this.label140.TabIndex = 3;
            this.label140.Text = "'<' or '>' by type searches using a  type name,i.e. 'TBx'.";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(8, 40);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(384, 13);
            this.label120.TabIndex = 4;
            this.label120.Text = "'<' or '>' by name or index searches for the prev/next std ctrl.";
            // 
            // label166
            // 
            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point(8, 88);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(486, 13);
            this.label166.TabIndex = 5;
            this.label166.Text = "'Use current + 1' inserts curr index + 1 instead of 'Index' in a substring search";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point(8, 104);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(432, 13);
            this.label165.TabIndex = 6;
            this.label165.Text = "'Search' by name substring searches forward of the 'Index' ,i.e. 'Exec'.";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(8, 8);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(420, 13);
            this.label121.TabIndex = 7;
            this.label121.Text = "'Search' by name searches from index 0 using a name,i.e. 'Vref2CmbBx'.";
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(8, 24);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(474, 13);
            this.label109.TabIndex = 8;
            this.label109.Text = "'Search' by type searches forward of the 'Index' using a  type name,i.e. 'TBx'.";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(664, -184);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(152, 20);
            this.textBox1.TabIndex = 9;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.CtrlNameTSLbl,
            this.toolStripSeparator1,
            this.UpdateCtrlTSBtn,
            this.toolStripSeparator2,
            this.StatusTSLbl});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(31, 22);
            this.toolStripLabel1.Text = "Ctrl:";
            // 
            // CtrlNameTSLbl
            // 
            this.CtrlNameTSLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CtrlNameTSLbl.Name = "CtrlNameTSLbl";
            this.CtrlNameTSLbl.Size = new System.Drawing.Size(0, 22);
            this.CtrlNameTSLbl.Text = "";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // UpdateCtrlTSBtn
            // 
            this.UpdateCtrlTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.UpdateCtrlTSBtn.Name = "UpdateCtrlTSBtn";
            this.UpdateCtrlTSBtn.Size = new System.Drawing.Size(71, 22);
            this.UpdateCtrlTSBtn.Text = "Update Ctrl";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // StatusTSLbl
            // 
            this.StatusTSLbl.Name = "StatusTSLbl";
            this.StatusTSLbl.Size = new System.Drawing.Size(0, 22);
            this.StatusTSLbl.Text = "";
            // 
            // KeyValEd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 616);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "KeyValEd";
            this.Text = "Key/Val Pairs";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KeyValEd_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.ActuateCtrlPage.ResumeLayout(false);
            this.ActuateCtrlPage.PerformLayout();
            this.ActuateMacroPage.ResumeLayout(false);
            this.ActuateMacroPage.PerformLayout();
            this.ReloadListPage.ResumeLayout(false);
            this.ReloadListPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.USBIOPage.ResumeLayout(false);
            this.USBIOPage.PerformLayout();
            this.FillPropertyPage.ResumeLayout(false);
            this.FillPropertyPage.PerformLayout();
            this.ModifyInputPage.ResumeLayout(false);
            this.ModifyInputPage.PerformLayout();
            this.ModifyOutputPage.ResumeLayout(false);
            this.ModifyOutputPage.PerformLayout();
            this.SearchPage.ResumeLayout(false);
            this.SearchPage.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ReloadListActuatorPage.ResumeLayout(false);
            this.ReloadListActuatorPage.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
