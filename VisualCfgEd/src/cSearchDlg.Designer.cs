namespace VisualCfgEd {
partial class cSearchDlg {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
	if(disposing && (components != null)) {
	    components.Dispose();
	    }
	base.Dispose(disposing);
	}

    private void InitializeComponent() {
	System.ComponentModel.ComponentResourceManager resources =
	 new System.ComponentModel.ComponentResourceManager(typeof(cSearchDlg));
	this.panel16 = new System.Windows.Forms.Panel();
	this.label137 = new System.Windows.Forms.Label();
	this.label75 = new System.Windows.Forms.Label();
	this.label129 = new System.Windows.Forms.Label();
	this.label140 = new System.Windows.Forms.Label();
	this.label120 = new System.Windows.Forms.Label();
	this.label166 = new System.Windows.Forms.Label();
	this.label165 = new System.Windows.Forms.Label();
	this.label121 = new System.Windows.Forms.Label();
	this.label109 = new System.Windows.Forms.Label();
	this.textBox1 = new System.Windows.Forms.TextBox();
	this.panel25 = new System.Windows.Forms.Panel();
	this.CtrlCtrlListUpdateBtn = new System.Windows.Forms.Button();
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
	this.panel1 = new System.Windows.Forms.Panel();
	this.CtrlCollOwnersGoBtn = new System.Windows.Forms.Button();
	this.CtrlContainersLBx = new System.Windows.Forms.ListBox();
	this.label2 = new System.Windows.Forms.Label();
	this.panel2 = new System.Windows.Forms.Panel();
	this.CopyTypeBtn = new System.Windows.Forms.Button();
	this.CtrlTypesCmbBx = new System.Windows.Forms.ComboBox();
	this.groupBox3 = new System.Windows.Forms.GroupBox();
	this.SearchCtrlRBtn = new System.Windows.Forms.RadioButton();
	this.SearchGrpNameRBtn = new System.Windows.Forms.RadioButton();
	this.SearchPnlNameRBtn = new System.Windows.Forms.RadioButton();
	this.SearchPageNameRBtn = new System.Windows.Forms.RadioButton();
	this.SearchFirstBtn = new System.Windows.Forms.Button();
	this.SearchLastBtn = new System.Windows.Forms.Button();
	this.label1 = new System.Windows.Forms.Label();
	this.label4 = new System.Windows.Forms.Label();
	this.label6 = new System.Windows.Forms.Label();
	this.SearchNameTBx = new System.Windows.Forms.TextBox();
	this.SearchNextBtn = new System.Windows.Forms.Button();
	this.SearchPrevBtn = new System.Windows.Forms.Button();
	this.label9 = new System.Windows.Forms.Label();
	this.groupBox2 = new System.Windows.Forms.GroupBox();
	this.SearchCtrlRegAddrRBtn = new System.Windows.Forms.RadioButton();
	this.SearchCtrlNotCompletedRBtn = new System.Windows.Forms.RadioButton();
	this.SearchCtrlTypeRBtn = new System.Windows.Forms.RadioButton();
	this.SearchCtrlNameSubstringRBtn = new System.Windows.Forms.RadioButton();
	this.SearchCtrlNameRBtn = new System.Windows.Forms.RadioButton();
	this.panel3 = new System.Windows.Forms.Panel();
	this.label12 = new System.Windows.Forms.Label();
	this.label17 = new System.Windows.Forms.Label();
	this.label18 = new System.Windows.Forms.Label();
	this.textBox4 = new System.Windows.Forms.TextBox();
	this.panel4 = new System.Windows.Forms.Panel();
	this.CtrlsGoBtn = new System.Windows.Forms.Button();
	this.CtrlsLBx = new System.Windows.Forms.ListBox();
	this.label19 = new System.Windows.Forms.Label();
	this.label3 = new System.Windows.Forms.Label();
	this.label5 = new System.Windows.Forms.Label();
	this.label7 = new System.Windows.Forms.Label();
	this.panel16.SuspendLayout();
	this.panel25.SuspendLayout();
	this.panel10.SuspendLayout();
	this.groupBox1.SuspendLayout();
	this.panel1.SuspendLayout();
	this.panel2.SuspendLayout();
	this.groupBox3.SuspendLayout();
	this.groupBox2.SuspendLayout();
	this.panel3.SuspendLayout();
	this.panel4.SuspendLayout();
	this.SuspendLayout();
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
	this.panel16.TabIndex = 25;
	// 
	// label137
	// 
	this.label137.AutoSize = true;
	this.label137.Location = new System.Drawing.Point(8, 72);
	this.label137.Name = "label137";
	this.label137.Size = new System.Drawing.Size(258, 13);
	this.label137.TabIndex = 0;
	this.label137.Text = "Re-indexing only is allowed within a clump of std ctrls.";
	// 
	// label75
	// 
	this.label75.Location = new System.Drawing.Point(8, 488);
	this.label75.Name = "label75";
	this.label75.Size = new System.Drawing.Size(520, 56);
	this.label75.TabIndex = 0;
	this.label75.Text = resources.GetString("label75.Text");
	// 
	// label129
	// 
	this.label129.Location = new System.Drawing.Point(8, 120);
	this.label129.Name = "label129";
	this.label129.Size = new System.Drawing.Size(400, 26);
	this.label129.TabIndex = 0;
	this.label129.Text = "The 'Completed' checkbox  shows that an item  is thought to have all changes finalized. Searches can be made on this property.";
	// 
	// label140
	// 
	this.label140.AutoSize = true;
	this.label140.Location = new System.Drawing.Point(8, 56);
	this.label140.Name = "label140";
	this.label140.Size = new System.Drawing.Size(263, 13);
	this.label140.TabIndex = 0;
	this.label140.Text = "'<' or '>' by type searches using a  type name,i.e. 'TBx'.";
	// 
	// label120
	// 
	this.label120.AutoSize = true;
	this.label120.Location = new System.Drawing.Point(8, 40);
	this.label120.Name = "label120";
	this.label120.Size = new System.Drawing.Size(290, 13);
	this.label120.TabIndex = 0;
	this.label120.Text = "'<' or '>' by name or index searches for the prev/next std ctrl.";
	// 
	// label166
	// 
	this.label166.AutoSize = true;
	this.label166.Location = new System.Drawing.Point(8, 88);
	this.label166.Name = "label166";
	this.label166.Size = new System.Drawing.Size(366, 13);
	this.label166.TabIndex = 0;
	this.label166.Text = "'Use current + 1' inserts curr index + 1 instead of 'Index' in a substring search";
	// 
	// label165
	// 
	this.label165.AutoSize = true;
	this.label165.Location = new System.Drawing.Point(8, 104);
	this.label165.Name = "label165";
	this.label165.Size = new System.Drawing.Size(334, 13);
	this.label165.TabIndex = 0;
	this.label165.Text = "'Search' by name substring searches forward of the 'Index' ,i.e. 'Exec'.";
	// 
	// label121
	// 
	this.label121.AutoSize = true;
	this.label121.Location = new System.Drawing.Point(8, 8);
	this.label121.Name = "label121";
	this.label121.Size = new System.Drawing.Size(345, 13);
	this.label121.TabIndex = 0;
	this.label121.Text = "'Search' by name searches from index 0 using a name,i.e. 'Vref2CmbBx'.";
	// 
	// label109
	// 
	this.label109.AutoSize = true;
	this.label109.Location = new System.Drawing.Point(8, 24);
	this.label109.Name = "label109";
	this.label109.Size = new System.Drawing.Size(367, 13);
	this.label109.TabIndex = 0;
	this.label109.Text = "'Search' by type searches forward of the 'Index' using a  type name,i.e. 'TBx'.";
	// 
	// textBox1
	// 
	this.textBox1.Location = new System.Drawing.Point(664, -184);
	this.textBox1.Name = "textBox1";
	this.textBox1.Size = new System.Drawing.Size(152, 20);
	this.textBox1.TabIndex = 5;
	// 
	// panel25
	// 
	this.panel25.BackColor = System.Drawing.Color.Silver;
	this.panel25.Controls.Add(this.CtrlCtrlListUpdateBtn);
	this.panel25.Controls.Add(this.CtrlsListingGoBtn);
	this.panel25.Controls.Add(this.CtrlLBx);
	this.panel25.Controls.Add(this.label134);
	this.panel25.Controls.Add(this.label135);
	this.panel25.Controls.Add(this.label136);
	this.panel25.Location = new System.Drawing.Point(0, 0);
	this.panel25.Name = "panel25";
	this.panel25.Size = new System.Drawing.Size(264, 552);
	this.panel25.TabIndex = 24;
	// 
	// CtrlCtrlListUpdateBtn
	// 
	this.CtrlCtrlListUpdateBtn.Location = new System.Drawing.Point(171, 8);
	this.CtrlCtrlListUpdateBtn.Name = "CtrlCtrlListUpdateBtn";
	this.CtrlCtrlListUpdateBtn.Size = new System.Drawing.Size(50, 21);
	this.CtrlCtrlListUpdateBtn.TabIndex = 3;
	this.CtrlCtrlListUpdateBtn.Text = "Update";
	this.CtrlCtrlListUpdateBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlsListingGoBtn
	// 
	this.CtrlsListingGoBtn.Location = new System.Drawing.Point(223, 8);
	this.CtrlsListingGoBtn.Name = "CtrlsListingGoBtn";
	this.CtrlsListingGoBtn.Size = new System.Drawing.Size(32, 21);
	this.CtrlsListingGoBtn.TabIndex = 3;
	this.CtrlsListingGoBtn.Text = "Go";
	this.CtrlsListingGoBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlLBx
	// 
	this.CtrlLBx.FormattingEnabled = true;
	this.CtrlLBx.Location = new System.Drawing.Point(8, 32);
	this.CtrlLBx.Name = "CtrlLBx";
	this.CtrlLBx.ScrollAlwaysVisible = true;
	this.CtrlLBx.Size = new System.Drawing.Size(248, 511);
	this.CtrlLBx.TabIndex = 1;
	// 
	// label134
	// 
	this.label134.AutoSize = true;
	this.label134.Location = new System.Drawing.Point(112, 16);
	this.label134.Name = "label134";
	this.label134.Size = new System.Drawing.Size(35, 13);
	this.label134.TabIndex = 0;
	this.label134.Text = "Name";
	// 
	// label135
	// 
	this.label135.AutoSize = true;
	this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
	 System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label135.Location = new System.Drawing.Point(96, 4);
	this.label135.Name = "label135";
	this.label135.Size = new System.Drawing.Size(73, 13);
	this.label135.TabIndex = 0;
	this.label135.Text = "Ctrls Listing";
	// 
	// label136
	// 
	this.label136.AutoSize = true;
	this.label136.Location = new System.Drawing.Point(8, 16);
	this.label136.Name = "label136";
	this.label136.Size = new System.Drawing.Size(33, 13);
	this.label136.TabIndex = 0;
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
	this.panel10.Location = new System.Drawing.Point(272, 0);
	this.panel10.Name = "panel10";
	this.panel10.Size = new System.Drawing.Size(184, 552);
	this.panel10.TabIndex = 23;
	// 
	// UseCurrPlus1ChkBx
	// 
	this.UseCurrPlus1ChkBx.Location = new System.Drawing.Point(8, 208);
	this.UseCurrPlus1ChkBx.Name = "UseCurrPlus1ChkBx";
	this.UseCurrPlus1ChkBx.Size = new System.Drawing.Size(112, 16);
	this.UseCurrPlus1ChkBx.TabIndex = 18;
	this.UseCurrPlus1ChkBx.Text = "Use current + 1";
	this.UseCurrPlus1ChkBx.UseVisualStyleBackColor = true;
	// 
	// CtrlSearchLastBtn
	// 
	this.CtrlSearchLastBtn.Location = new System.Drawing.Point(128, 264);
	this.CtrlSearchLastBtn.Name = "CtrlSearchLastBtn";
	this.CtrlSearchLastBtn.Size = new System.Drawing.Size(40, 23);
	this.CtrlSearchLastBtn.TabIndex = 17;
	this.CtrlSearchLastBtn.Text = "Last";
	this.CtrlSearchLastBtn.UseVisualStyleBackColor = true;
	// 
	// label106
	// 
	this.label106.AutoSize = true;
	this.label106.Location = new System.Drawing.Point(8, 269);
	this.label106.Name = "label106";
	this.label106.Size = new System.Drawing.Size(41, 13);
	this.label106.TabIndex = 16;
	this.label106.Text = "Search";
	// 
	// CtrlIndexLbl
	// 
	this.CtrlIndexLbl.ForeColor = System.Drawing.Color.White;
	this.CtrlIndexLbl.Location = new System.Drawing.Point(96, 187);
	this.CtrlIndexLbl.Name = "CtrlIndexLbl";
	this.CtrlIndexLbl.Size = new System.Drawing.Size(48, 13);
	this.CtrlIndexLbl.TabIndex = 15;
	this.CtrlIndexLbl.Text = "0";
	// 
	// label118
	// 
	this.label118.AutoSize = true;
	this.label118.Location = new System.Drawing.Point(8, 224);
	this.label118.Name = "label118";
	this.label118.Size = new System.Drawing.Size(35, 13);
	this.label118.TabIndex = 13;
	this.label118.Text = "Name";
	// 
	// label103
	// 
	this.label103.AutoSize = true;
	this.label103.Location = new System.Drawing.Point(88, 168);
	this.label103.Name = "label103";
	this.label103.Size = new System.Drawing.Size(70, 13);
	this.label103.TabIndex = 12;
	this.label103.Text = "Current Index";
	// 
	// label119
	// 
	this.label119.AutoSize = true;
	this.label119.Location = new System.Drawing.Point(8, 168);
	this.label119.Name = "label119";
	this.label119.Size = new System.Drawing.Size(33, 13);
	this.label119.TabIndex = 12;
	this.label119.Text = "Index";
	// 
	// CtrlSearchIndexTBx
	// 
	this.CtrlSearchIndexTBx.Location = new System.Drawing.Point(8, 184);
	this.CtrlSearchIndexTBx.Name = "CtrlSearchIndexTBx";
	this.CtrlSearchIndexTBx.Size = new System.Drawing.Size(48, 20);
	this.CtrlSearchIndexTBx.TabIndex = 11;
	this.CtrlSearchIndexTBx.Text = "0";
	// 
	// CtrlSearchEntryTBx
	// 
	this.CtrlSearchEntryTBx.Location = new System.Drawing.Point(8, 240);
	this.CtrlSearchEntryTBx.Name = "CtrlSearchEntryTBx";
	this.CtrlSearchEntryTBx.Size = new System.Drawing.Size(168, 20);
	this.CtrlSearchEntryTBx.TabIndex = 5;
	// 
	// CtrlSearchNextBtn
	// 
	this.CtrlSearchNextBtn.Location = new System.Drawing.Point(88, 264);
	this.CtrlSearchNextBtn.Name = "CtrlSearchNextBtn";
	this.CtrlSearchNextBtn.Size = new System.Drawing.Size(24, 23);
	this.CtrlSearchNextBtn.TabIndex = 4;
	this.CtrlSearchNextBtn.Text = ">";
	this.CtrlSearchNextBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlSearchPrevBtn
	// 
	this.CtrlSearchPrevBtn.Location = new System.Drawing.Point(54, 264);
	this.CtrlSearchPrevBtn.Name = "CtrlSearchPrevBtn";
	this.CtrlSearchPrevBtn.Size = new System.Drawing.Size(24, 23);
	this.CtrlSearchPrevBtn.TabIndex = 3;
	this.CtrlSearchPrevBtn.Text = "<";
	this.CtrlSearchPrevBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlSearchExecBtn
	// 
	this.CtrlSearchExecBtn.Location = new System.Drawing.Point(8, 320);
	this.CtrlSearchExecBtn.Name = "CtrlSearchExecBtn";
	this.CtrlSearchExecBtn.Size = new System.Drawing.Size(75, 23);
	this.CtrlSearchExecBtn.TabIndex = 2;
	this.CtrlSearchExecBtn.Text = "Search";
	this.CtrlSearchExecBtn.UseVisualStyleBackColor = true;
	// 
	// label72
	// 
	this.label72.AutoSize = true;
	this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
	 System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label72.Location = new System.Drawing.Point(47, 8);
	this.label72.Name = "label72";
	this.label72.Size = new System.Drawing.Size(78, 13);
	this.label72.TabIndex = 1;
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
	this.groupBox1.TabIndex = 0;
	this.groupBox1.TabStop = false;
	this.groupBox1.Text = "Search Criteria";
	// 
	// CtrlSearchRegAddrRBtn
	// 
	this.CtrlSearchRegAddrRBtn.AutoSize = true;
	this.CtrlSearchRegAddrRBtn.Location = new System.Drawing.Point(8, 80);
	this.CtrlSearchRegAddrRBtn.Name = "CtrlSearchRegAddrRBtn";
	this.CtrlSearchRegAddrRBtn.Size = new System.Drawing.Size(86, 17);
	this.CtrlSearchRegAddrRBtn.TabIndex = 1;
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
	this.CtrlSearchTypeRBtn.TabIndex = 1;
	this.CtrlSearchTypeRBtn.Text = "Ctrl type";
	this.CtrlSearchTypeRBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlSearchIndexRBtn
	// 
	this.CtrlSearchIndexRBtn.AutoSize = true;
	this.CtrlSearchIndexRBtn.Location = new System.Drawing.Point(8, 64);
	this.CtrlSearchIndexRBtn.Name = "CtrlSearchIndexRBtn";
	this.CtrlSearchIndexRBtn.Size = new System.Drawing.Size(50, 17);
	this.CtrlSearchIndexRBtn.TabIndex = 1;
	this.CtrlSearchIndexRBtn.Text = "index";
	this.CtrlSearchIndexRBtn.UseVisualStyleBackColor = true;
	// 
	// CtrlSearchNameSubStrRBtn
	// 
	this.CtrlSearchNameSubStrRBtn.AutoSize = true;
	this.CtrlSearchNameSubStrRBtn.Location = new System.Drawing.Point(8, 32);
	this.CtrlSearchNameSubStrRBtn.Name = "CtrlSearchNameSubStrRBtn";
	this.CtrlSearchNameSubStrRBtn.Size = new System.Drawing.Size(114, 17);
	this.CtrlSearchNameSubStrRBtn.TabIndex = 0;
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
	this.CtrlSearchNameRBtn.TabIndex = 0;
	this.CtrlSearchNameRBtn.TabStop = true;
	this.CtrlSearchNameRBtn.Text = "Ctrl name";
	this.CtrlSearchNameRBtn.UseVisualStyleBackColor = true;
	// 
	// panel1
	// 
	this.panel1.BackColor = System.Drawing.Color.Silver;
	this.panel1.Controls.Add(this.CtrlCollOwnersGoBtn);
	this.panel1.Controls.Add(this.CtrlContainersLBx);
	this.panel1.Controls.Add(this.label2);
	this.panel1.Location = new System.Drawing.Point(8, 8);
	this.panel1.Name = "panel1";
	this.panel1.Size = new System.Drawing.Size(216, 552);
	this.panel1.TabIndex = 25;
	// 
	// CtrlCollOwnersGoBtn
	// 
	this.CtrlCollOwnersGoBtn.Location = new System.Drawing.Point(180, 8);
	this.CtrlCollOwnersGoBtn.Name = "CtrlCollOwnersGoBtn";
	this.CtrlCollOwnersGoBtn.Size = new System.Drawing.Size(32, 21);
	this.CtrlCollOwnersGoBtn.TabIndex = 3;
	this.CtrlCollOwnersGoBtn.Text = "Go";
	this.CtrlCollOwnersGoBtn.UseVisualStyleBackColor = true;
	this.CtrlCollOwnersGoBtn.Click += new System.EventHandler(this.CtrlCollOwnersGoBtn_Click);
	// 
	// CtrlContainersLBx
	// 
	this.CtrlContainersLBx.FormattingEnabled = true;
	this.CtrlContainersLBx.Location = new System.Drawing.Point(4, 32);
	this.CtrlContainersLBx.Name = "CtrlContainersLBx";
	this.CtrlContainersLBx.ScrollAlwaysVisible = true;
	this.CtrlContainersLBx.Size = new System.Drawing.Size(208, 511);
	this.CtrlContainersLBx.TabIndex = 1;
	// 
	// label2
	// 
	this.label2.AutoSize = true;
	this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
	 System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label2.Location = new System.Drawing.Point(63, 4);
	this.label2.Name = "label2";
	this.label2.Size = new System.Drawing.Size(90, 13);
	this.label2.TabIndex = 0;
	this.label2.Text = "Ctrl Containers";
	// 
	// panel2
	// 
	this.panel2.BackColor = System.Drawing.Color.Silver;
	this.panel2.Controls.Add(this.CopyTypeBtn);
	this.panel2.Controls.Add(this.CtrlTypesCmbBx);
	this.panel2.Controls.Add(this.groupBox3);
	this.panel2.Controls.Add(this.SearchFirstBtn);
	this.panel2.Controls.Add(this.SearchLastBtn);
	this.panel2.Controls.Add(this.label1);
	this.panel2.Controls.Add(this.label4);
	this.panel2.Controls.Add(this.label6);
	this.panel2.Controls.Add(this.SearchNameTBx);
	this.panel2.Controls.Add(this.SearchNextBtn);
	this.panel2.Controls.Add(this.SearchPrevBtn);
	this.panel2.Controls.Add(this.label9);
	this.panel2.Controls.Add(this.groupBox2);
	this.panel2.Location = new System.Drawing.Point(456, 8);
	this.panel2.Name = "panel2";
	this.panel2.Size = new System.Drawing.Size(184, 552);
	this.panel2.TabIndex = 26;
	// 
	// CopyTypeBtn
	// 
	this.CopyTypeBtn.Location = new System.Drawing.Point(72, 320);
	this.CopyTypeBtn.Name = "CopyTypeBtn";
	this.CopyTypeBtn.Size = new System.Drawing.Size(16, 24);
	this.CopyTypeBtn.TabIndex = 20;
	this.CopyTypeBtn.Text = "C";
	this.CopyTypeBtn.UseVisualStyleBackColor = true;
	this.CopyTypeBtn.Click += new System.EventHandler(this.CopyTypeBtn_Click);
	// 
	// CtrlTypesCmbBx
	// 
	this.CtrlTypesCmbBx.FormattingEnabled = true;
	this.CtrlTypesCmbBx.Items.AddRange(new object[] {
	 "Lbl",
	 "Dlbl",
	 "Btn",
	 "ChkBx",
	 "RBtn",
	 "TBx",
	 "LBx",
	 "CmbBx",
	 "CSldr"});
	this.CtrlTypesCmbBx.Location = new System.Drawing.Point(90, 321);
	this.CtrlTypesCmbBx.Name = "CtrlTypesCmbBx";
	this.CtrlTypesCmbBx.Size = new System.Drawing.Size(88, 21);
	this.CtrlTypesCmbBx.TabIndex = 19;
	this.CtrlTypesCmbBx.Text = "Lbl";
	// 
	// groupBox3
	// 
	this.groupBox3.Controls.Add(this.SearchCtrlRBtn);
	this.groupBox3.Controls.Add(this.SearchGrpNameRBtn);
	this.groupBox3.Controls.Add(this.SearchPnlNameRBtn);
	this.groupBox3.Controls.Add(this.SearchPageNameRBtn);
	this.groupBox3.Location = new System.Drawing.Point(8, 32);
	this.groupBox3.Name = "groupBox3";
	this.groupBox3.Size = new System.Drawing.Size(168, 88);
	this.groupBox3.TabIndex = 18;
	this.groupBox3.TabStop = false;
	this.groupBox3.Text = "Search Criteria";
	// 
	// SearchCtrlRBtn
	// 
	this.SearchCtrlRBtn.AutoSize = true;
	this.SearchCtrlRBtn.Checked = true;
	this.SearchCtrlRBtn.Location = new System.Drawing.Point(8, 64);
	this.SearchCtrlRBtn.Name = "SearchCtrlRBtn";
	this.SearchCtrlRBtn.Size = new System.Drawing.Size(40, 17);
	this.SearchCtrlRBtn.TabIndex = 1;
	this.SearchCtrlRBtn.TabStop = true;
	this.SearchCtrlRBtn.Text = "Ctrl";
	this.SearchCtrlRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchGrpNameRBtn
	// 
	this.SearchGrpNameRBtn.AutoSize = true;
	this.SearchGrpNameRBtn.Location = new System.Drawing.Point(8, 48);
	this.SearchGrpNameRBtn.Name = "SearchGrpNameRBtn";
	this.SearchGrpNameRBtn.Size = new System.Drawing.Size(100, 17);
	this.SearchGrpNameRBtn.TabIndex = 1;
	this.SearchGrpNameRBtn.Text = "Groupbox name";
	this.SearchGrpNameRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchPnlNameRBtn
	// 
	this.SearchPnlNameRBtn.AutoSize = true;
	this.SearchPnlNameRBtn.Location = new System.Drawing.Point(8, 32);
	this.SearchPnlNameRBtn.Name = "SearchPnlNameRBtn";
	this.SearchPnlNameRBtn.Size = new System.Drawing.Size(81, 17);
	this.SearchPnlNameRBtn.TabIndex = 1;
	this.SearchPnlNameRBtn.Text = "Panel name";
	this.SearchPnlNameRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchPageNameRBtn
	// 
	this.SearchPageNameRBtn.AutoSize = true;
	this.SearchPageNameRBtn.Location = new System.Drawing.Point(8, 16);
	this.SearchPageNameRBtn.Name = "SearchPageNameRBtn";
	this.SearchPageNameRBtn.Size = new System.Drawing.Size(79, 17);
	this.SearchPageNameRBtn.TabIndex = 0;
	this.SearchPageNameRBtn.Text = "Page name";
	this.SearchPageNameRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchFirstBtn
	// 
	this.SearchFirstBtn.Location = new System.Drawing.Point(72, 368);
	this.SearchFirstBtn.Name = "SearchFirstBtn";
	this.SearchFirstBtn.Size = new System.Drawing.Size(27, 23);
	this.SearchFirstBtn.TabIndex = 17;
	this.SearchFirstBtn.Text = "<<";
	this.SearchFirstBtn.UseVisualStyleBackColor = true;
	this.SearchFirstBtn.Click += new System.EventHandler(this.SearchFirstBtn_Click);
	// 
	// SearchLastBtn
	// 
	this.SearchLastBtn.Location = new System.Drawing.Point(152, 368);
	this.SearchLastBtn.Name = "SearchLastBtn";
	this.SearchLastBtn.Size = new System.Drawing.Size(27, 23);
	this.SearchLastBtn.TabIndex = 17;
	this.SearchLastBtn.Text = ">>";
	this.SearchLastBtn.UseVisualStyleBackColor = true;
	this.SearchLastBtn.Click += new System.EventHandler(this.SearchLastBtn_Click);
	// 
	// label1
	// 
	this.label1.AutoSize = true;
	this.label1.Location = new System.Drawing.Point(106, 305);
	this.label1.Name = "label1";
	this.label1.Size = new System.Drawing.Size(54, 13);
	this.label1.TabIndex = 16;
	this.label1.Text = "Ctrl Types";
	// 
	// label4
	// 
	this.label4.AutoSize = true;
	this.label4.Location = new System.Drawing.Point(8, 373);
	this.label4.Name = "label4";
	this.label4.Size = new System.Drawing.Size(41, 13);
	this.label4.TabIndex = 16;
	this.label4.Text = "Search";
	// 
	// label6
	// 
	this.label6.AutoSize = true;
	this.label6.Location = new System.Drawing.Point(8, 328);
	this.label6.Name = "label6";
	this.label6.Size = new System.Drawing.Size(35, 13);
	this.label6.TabIndex = 13;
	this.label6.Text = "Name";
	// 
	// SearchNameTBx
	// 
	this.SearchNameTBx.Location = new System.Drawing.Point(4, 344);
	this.SearchNameTBx.Name = "SearchNameTBx";
	this.SearchNameTBx.Size = new System.Drawing.Size(176, 20);
	this.SearchNameTBx.TabIndex = 5;
	// 
	// SearchNextBtn
	// 
	this.SearchNextBtn.Location = new System.Drawing.Point(128, 368);
	this.SearchNextBtn.Name = "SearchNextBtn";
	this.SearchNextBtn.Size = new System.Drawing.Size(19, 23);
	this.SearchNextBtn.TabIndex = 4;
	this.SearchNextBtn.Text = ">";
	this.SearchNextBtn.UseVisualStyleBackColor = true;
	this.SearchNextBtn.Click += new System.EventHandler(this.SearchNextBtn_Click);
	// 
	// SearchPrevBtn
	// 
	this.SearchPrevBtn.Location = new System.Drawing.Point(104, 368);
	this.SearchPrevBtn.Name = "SearchPrevBtn";
	this.SearchPrevBtn.Size = new System.Drawing.Size(19, 23);
	this.SearchPrevBtn.TabIndex = 3;
	this.SearchPrevBtn.Text = "<";
	this.SearchPrevBtn.UseVisualStyleBackColor = true;
	this.SearchPrevBtn.Click += new System.EventHandler(this.SearchPrevBtn_Click);
	// 
	// label9
	// 
	this.label9.AutoSize = true;
	this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
	 System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label9.Location = new System.Drawing.Point(47, 8);
	this.label9.Name = "label9";
	this.label9.Size = new System.Drawing.Size(78, 13);
	this.label9.TabIndex = 1;
	this.label9.Text = "COMMANDS";
	// 
	// groupBox2
	// 
	this.groupBox2.Controls.Add(this.SearchCtrlRegAddrRBtn);
	this.groupBox2.Controls.Add(this.SearchCtrlNotCompletedRBtn);
	this.groupBox2.Controls.Add(this.SearchCtrlTypeRBtn);
	this.groupBox2.Controls.Add(this.SearchCtrlNameSubstringRBtn);
	this.groupBox2.Controls.Add(this.SearchCtrlNameRBtn);
	this.groupBox2.Location = new System.Drawing.Point(8, 136);
	this.groupBox2.Name = "groupBox2";
	this.groupBox2.Size = new System.Drawing.Size(168, 104);
	this.groupBox2.TabIndex = 0;
	this.groupBox2.TabStop = false;
	this.groupBox2.Text = "Ctrl Search Criteria";
	// 
	// SearchCtrlRegAddrRBtn
	// 
	this.SearchCtrlRegAddrRBtn.AutoSize = true;
	this.SearchCtrlRegAddrRBtn.Location = new System.Drawing.Point(8, 64);
	this.SearchCtrlRegAddrRBtn.Name = "SearchCtrlRegAddrRBtn";
	this.SearchCtrlRegAddrRBtn.Size = new System.Drawing.Size(112, 17);
	this.SearchCtrlRegAddrRBtn.TabIndex = 1;
	this.SearchCtrlRegAddrRBtn.Text = "Reg Address - hex";
	this.SearchCtrlRegAddrRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchCtrlNotCompletedRBtn
	// 
	this.SearchCtrlNotCompletedRBtn.AutoSize = true;
	this.SearchCtrlNotCompletedRBtn.Location = new System.Drawing.Point(8, 80);
	this.SearchCtrlNotCompletedRBtn.Name = "SearchCtrlNotCompletedRBtn";
	this.SearchCtrlNotCompletedRBtn.Size = new System.Drawing.Size(94, 17);
	this.SearchCtrlNotCompletedRBtn.TabIndex = 1;
	this.SearchCtrlNotCompletedRBtn.Text = "Not completed";
	this.SearchCtrlNotCompletedRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchCtrlTypeRBtn
	// 
	this.SearchCtrlTypeRBtn.AutoSize = true;
	this.SearchCtrlTypeRBtn.Location = new System.Drawing.Point(8, 48);
	this.SearchCtrlTypeRBtn.Name = "SearchCtrlTypeRBtn";
	this.SearchCtrlTypeRBtn.Size = new System.Drawing.Size(63, 17);
	this.SearchCtrlTypeRBtn.TabIndex = 1;
	this.SearchCtrlTypeRBtn.Text = "Ctrl type";
	this.SearchCtrlTypeRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchCtrlNameSubstringRBtn
	// 
	this.SearchCtrlNameSubstringRBtn.AutoSize = true;
	this.SearchCtrlNameSubstringRBtn.Location = new System.Drawing.Point(8, 32);
	this.SearchCtrlNameSubstringRBtn.Name = "SearchCtrlNameSubstringRBtn";
	this.SearchCtrlNameSubstringRBtn.Size = new System.Drawing.Size(114, 17);
	this.SearchCtrlNameSubstringRBtn.TabIndex = 0;
	this.SearchCtrlNameSubstringRBtn.Text = "Ctrl name substring";
	this.SearchCtrlNameSubstringRBtn.UseVisualStyleBackColor = true;
	// 
	// SearchCtrlNameRBtn
	// 
	this.SearchCtrlNameRBtn.AutoSize = true;
	this.SearchCtrlNameRBtn.Checked = true;
	this.SearchCtrlNameRBtn.Location = new System.Drawing.Point(8, 16);
	this.SearchCtrlNameRBtn.Name = "SearchCtrlNameRBtn";
	this.SearchCtrlNameRBtn.Size = new System.Drawing.Size(69, 17);
	this.SearchCtrlNameRBtn.TabIndex = 0;
	this.SearchCtrlNameRBtn.TabStop = true;
	this.SearchCtrlNameRBtn.Text = "Ctrl name";
	this.SearchCtrlNameRBtn.UseVisualStyleBackColor = true;
	// 
	// panel3
	// 
	this.panel3.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
	this.panel3.Controls.Add(this.label12);
	this.panel3.Controls.Add(this.label3);
	this.panel3.Controls.Add(this.label17);
	this.panel3.Controls.Add(this.label5);
	this.panel3.Controls.Add(this.label7);
	this.panel3.Controls.Add(this.label18);
	this.panel3.Controls.Add(this.textBox4);
	this.panel3.Location = new System.Drawing.Point(648, 8);
	this.panel3.Name = "panel3";
	this.panel3.Size = new System.Drawing.Size(304, 552);
	this.panel3.TabIndex = 27;
	// 
	// label12
	// 
	this.label12.Location = new System.Drawing.Point(8, 8);
	this.label12.Name = "label12";
	this.label12.Size = new System.Drawing.Size(272, 48);
	this.label12.TabIndex = 0;
	this.label12.Text = "Ctrl searches can be made on the ctrl name, name substring, type, register address, and on the 'Completed' property.";
	// 
	// label17
	// 
	this.label17.Location = new System.Drawing.Point(8, 56);
	this.label17.Name = "label17";
	this.label17.Size = new System.Drawing.Size(288, 16);
	this.label17.TabIndex = 0;
	this.label17.Text = "'<<' or '>>' searches for the first or last occurance.";
	// 
	// label18
	// 
	this.label18.Location = new System.Drawing.Point(8, 136);
	this.label18.Name = "label18";
	this.label18.Size = new System.Drawing.Size(280, 16);
	this.label18.TabIndex = 0;
	this.label18.Text = "Values for register address searches are entered as hex.";
	// 
	// textBox4
	// 
	this.textBox4.Location = new System.Drawing.Point(664, -184);
	this.textBox4.Name = "textBox4";
	this.textBox4.Size = new System.Drawing.Size(152, 20);
	this.textBox4.TabIndex = 5;
	// 
	// panel4
	// 
	this.panel4.BackColor = System.Drawing.Color.Silver;
	this.panel4.Controls.Add(this.CtrlsGoBtn);
	this.panel4.Controls.Add(this.CtrlsLBx);
	this.panel4.Controls.Add(this.label19);
	this.panel4.Location = new System.Drawing.Point(232, 8);
	this.panel4.Name = "panel4";
	this.panel4.Size = new System.Drawing.Size(216, 552);
	this.panel4.TabIndex = 28;
	// 
	// CtrlsGoBtn
	// 
	this.CtrlsGoBtn.Location = new System.Drawing.Point(180, 8);
	this.CtrlsGoBtn.Name = "CtrlsGoBtn";
	this.CtrlsGoBtn.Size = new System.Drawing.Size(32, 21);
	this.CtrlsGoBtn.TabIndex = 3;
	this.CtrlsGoBtn.Text = "Go";
	this.CtrlsGoBtn.UseVisualStyleBackColor = true;
	this.CtrlsGoBtn.Click += new System.EventHandler(this.CtrlsGoBtn_Click);
	// 
	// CtrlsLBx
	// 
	this.CtrlsLBx.FormattingEnabled = true;
	this.CtrlsLBx.Location = new System.Drawing.Point(4, 32);
	this.CtrlsLBx.Name = "CtrlsLBx";
	this.CtrlsLBx.ScrollAlwaysVisible = true;
	this.CtrlsLBx.Size = new System.Drawing.Size(208, 511);
	this.CtrlsLBx.TabIndex = 1;
	// 
	// label19
	// 
	this.label19.AutoSize = true;
	this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
	 System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.label19.Location = new System.Drawing.Point(92, 4);
	this.label19.Name = "label19";
	this.label19.Size = new System.Drawing.Size(32, 13);
	this.label19.TabIndex = 0;
	this.label19.Text = "Ctrls";
	// 
	// label3
	// 
	this.label3.Location = new System.Drawing.Point(8, 72);
	this.label3.Name = "label3";
	this.label3.Size = new System.Drawing.Size(288, 32);
	this.label3.TabIndex = 0;
	this.label3.Text = "'<' or '>' searches for the previous or next occurance. with respect to the current position.";
	// 
	// label5
	// 
	this.label5.Location = new System.Drawing.Point(8, 104);
	this.label5.Name = "label5";
	this.label5.Size = new System.Drawing.Size(280, 32);
	this.label5.TabIndex = 0;
	this.label5.Text = "Ctrl 'types' can be accurately copied from the drop-down list for type searching.";
	// 
	// label7
	// 
	this.label7.Location = new System.Drawing.Point(8, 184);
	this.label7.Name = "label7";
	this.label7.Size = new System.Drawing.Size(280, 32);
	this.label7.TabIndex = 0;
	this.label7.Text = "The 'Go' button sets the tree directory  and property box selections. in VisualCfgEd.";
	// 
	// cSearchDlg
	// 
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize = new System.Drawing.Size(961, 568);
	this.Controls.Add(this.panel4);
	this.Controls.Add(this.panel3);
	this.Controls.Add(this.panel2);
	this.Controls.Add(this.panel1);
	this.Name = "cSearchDlg";
	this.Text = "Search";
	this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cSearchDlg_FormClosed);
	this.panel16.ResumeLayout(false);
	this.panel16.PerformLayout();
	this.panel25.ResumeLayout(false);
	this.panel25.PerformLayout();
	this.panel10.ResumeLayout(false);
	this.panel10.PerformLayout();
	this.groupBox1.ResumeLayout(false);
	this.groupBox1.PerformLayout();
	this.panel1.ResumeLayout(false);
	this.panel1.PerformLayout();
	this.panel2.ResumeLayout(false);
	this.panel2.PerformLayout();
	this.groupBox3.ResumeLayout(false);
	this.groupBox3.PerformLayout();
	this.groupBox2.ResumeLayout(false);
	this.groupBox2.PerformLayout();
	this.panel3.ResumeLayout(false);
	this.panel3.PerformLayout();
	this.panel4.ResumeLayout(false);
	this.panel4.PerformLayout();
	this.ResumeLayout(false);
	}

    private System.Windows.Forms.Panel panel16;
    private System.Windows.Forms.Label label137;
    private System.Windows.Forms.Label label75;
    private System.Windows.Forms.Label label129;
    private System.Windows.Forms.Label label140;
    private System.Windows.Forms.Label label120;
    private System.Windows.Forms.Label label166;
    private System.Windows.Forms.Label label165;
    private System.Windows.Forms.Label label121;
    private System.Windows.Forms.Label label109;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Panel panel25;
    private System.Windows.Forms.Button CtrlCtrlListUpdateBtn;
    private System.Windows.Forms.Button CtrlsListingGoBtn;
    private System.Windows.Forms.ListBox CtrlLBx;
    private System.Windows.Forms.Label label134;
    private System.Windows.Forms.Label label135;
    private System.Windows.Forms.Label label136;
    private System.Windows.Forms.Panel panel10;
    private System.Windows.Forms.CheckBox UseCurrPlus1ChkBx;
    private System.Windows.Forms.Button CtrlSearchLastBtn;
    private System.Windows.Forms.Label label106;
    private System.Windows.Forms.Label CtrlIndexLbl;
    private System.Windows.Forms.Label label118;
    private System.Windows.Forms.Label label103;
    private System.Windows.Forms.Label label119;
    private System.Windows.Forms.TextBox CtrlSearchIndexTBx;
    private System.Windows.Forms.TextBox CtrlSearchEntryTBx;
    private System.Windows.Forms.Button CtrlSearchNextBtn;
    private System.Windows.Forms.Button CtrlSearchPrevBtn;
    private System.Windows.Forms.Button CtrlSearchExecBtn;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton CtrlSearchRegAddrRBtn;
    private System.Windows.Forms.RadioButton CtrlSearchNotCompletedRBtn;
    private System.Windows.Forms.RadioButton CtrlSearchTypeRBtn;
    private System.Windows.Forms.RadioButton CtrlSearchIndexRBtn;
    private System.Windows.Forms.RadioButton CtrlSearchNameSubStrRBtn;
    private System.Windows.Forms.RadioButton CtrlSearchNameRBtn;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button CtrlCollOwnersGoBtn;
    private System.Windows.Forms.ListBox CtrlContainersLBx;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button SearchLastBtn;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox SearchNameTBx;
    private System.Windows.Forms.Button SearchNextBtn;
    private System.Windows.Forms.Button SearchPrevBtn;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton SearchCtrlRegAddrRBtn;
    private System.Windows.Forms.RadioButton SearchCtrlNotCompletedRBtn;
    private System.Windows.Forms.RadioButton SearchCtrlTypeRBtn;
    private System.Windows.Forms.RadioButton SearchCtrlNameSubstringRBtn;
    private System.Windows.Forms.RadioButton SearchCtrlNameRBtn;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Button CtrlsGoBtn;
    private System.Windows.Forms.ListBox CtrlsLBx;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton SearchCtrlRBtn;
    private System.Windows.Forms.RadioButton SearchGrpNameRBtn;
    private System.Windows.Forms.RadioButton SearchPnlNameRBtn;
    private System.Windows.Forms.RadioButton SearchPageNameRBtn;
    private System.Windows.Forms.Button CopyTypeBtn;
    private System.Windows.Forms.ComboBox CtrlTypesCmbBx;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button SearchFirstBtn;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label7;
    }
}
