namespace VisualCfgEd
{
    partial class cBaseCtrlInfoDlg
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            NameLbl = new System.Windows.Forms.Label();
            NameTBx = new System.Windows.Forms.TextBox();
            TextLbl = new System.Windows.Forms.Label();
            TextTBx = new System.Windows.Forms.TextBox();
            LeftLbl = new System.Windows.Forms.Label();
            LeftTBx = new System.Windows.Forms.TextBox();
            TopLbl = new System.Windows.Forms.Label();
            TopTBx = new System.Windows.Forms.TextBox();
            WidthLbl = new System.Windows.Forms.Label();
            WidthTBx = new System.Windows.Forms.TextBox();
            HeightLbl = new System.Windows.Forms.Label();
            HeightTBx = new System.Windows.Forms.TextBox();
            BkColorLbl = new System.Windows.Forms.Label();
            BkColorRTBx = new System.Windows.Forms.TextBox();
            BkColorGTBx = new System.Windows.Forms.TextBox();
            BkColorBTBx = new System.Windows.Forms.TextBox();
            PnlAutoPlaceLbl = new System.Windows.Forms.Label();
            PnlAutoPlaceCmbBx = new System.Windows.Forms.ComboBox();
            CtrlAutoPlaceLbl = new System.Windows.Forms.Label();
            CtrlAutoPlaceCmbBx = new System.Windows.Forms.ComboBox();
            StyleGrpBx = new System.Windows.Forms.GroupBox();
            CenteredChkBx = new System.Windows.Forms.CheckBox();
            AutosizeChkBx = new System.Windows.Forms.CheckBox();
            BoldChkBx = new System.Windows.Forms.CheckBox();
            MultilineChkBx = new System.Windows.Forms.CheckBox();
            ScrollbarsLbl = new System.Windows.Forms.Label();
            ScrollbarsCmbBx = new System.Windows.Forms.ComboBox();
            ComboStyleLbl = new System.Windows.Forms.Label();
            ComboStyleCmbBx = new System.Windows.Forms.ComboBox();
            RegGrpBx = new System.Windows.Forms.GroupBox();
            UsageLbl = new System.Windows.Forms.Label();
            UsageTBx = new System.Windows.Forms.TextBox();
            ReadWriteLbl = new System.Windows.Forms.Label();
            ReadWriteTBx = new System.Windows.Forms.TextBox();
            RegAddrLbl = new System.Windows.Forms.Label();
            RegAddrTBx = new System.Windows.Forms.TextBox();
            RegQtyLbl = new System.Windows.Forms.Label();
            RegQtyTBx = new System.Windows.Forms.TextBox();
            LSBBitLbl = new System.Windows.Forms.Label();
            LSBBitTBx = new System.Windows.Forms.TextBox();
            MSBBitLbl = new System.Windows.Forms.Label();
            MSBBitTBx = new System.Windows.Forms.TextBox();
            WeightLbl = new System.Windows.Forms.Label();
            WeightTBx = new System.Windows.Forms.TextBox();
            RegValueLbl = new System.Windows.Forms.Label();
            RegValueTBx = new System.Windows.Forms.TextBox();
            RegDescLbl = new System.Windows.Forms.Label();
            RegDescTBx = new System.Windows.Forms.TextBox();
            ChSelLbl = new System.Windows.Forms.Label();
            ChSelTBx = new System.Windows.Forms.TextBox();
            LatchableChkBx = new System.Windows.Forms.CheckBox();
            FxNamesLbl = new System.Windows.Forms.Label();
            FxNamesTBx = new System.Windows.Forms.TextBox();
            OKBtn = new System.Windows.Forms.Button();
            CancelBtn = new System.Windows.Forms.Button();
            StyleGrpBx.SuspendLayout();
            RegGrpBx.SuspendLayout();
            SuspendLayout();
            // 
            // NameLbl
            // 
            NameLbl.AutoSize = true;
            NameLbl.Location = new System.Drawing.Point(8, 11);
            NameLbl.Name = "NameLbl";
            NameLbl.Size = new System.Drawing.Size(24, 13);
            NameLbl.TabIndex = 0;
            NameLbl.Text = "Name";
            // 
            // NameTBx
            // 
            NameTBx.Location = new System.Drawing.Point(112, 8);
            NameTBx.Name = "NameTBx";
            NameTBx.Size = new System.Drawing.Size(152, 20);
            NameTBx.TabIndex = 1;
            // 
            // TextLbl
            // 
            TextLbl.AutoSize = true;
            TextLbl.Location = new System.Drawing.Point(8, 39);
            TextLbl.Name = "TextLbl";
            TextLbl.Size = new System.Drawing.Size(24, 13);
            TextLbl.TabIndex = 2;
            TextLbl.Text = "Text";
            // 
            // TextTBx
            // 
            TextTBx.Location = new System.Drawing.Point(112, 36);
            TextTBx.Name = "TextTBx";
            TextTBx.Size = new System.Drawing.Size(152, 20);
            TextTBx.TabIndex = 3;
            // 
            // LeftLbl
            // 
            LeftLbl.AutoSize = true;
            LeftLbl.Location = new System.Drawing.Point(8, 67);
            LeftLbl.Name = "LeftLbl";
            LeftLbl.Size = new System.Drawing.Size(24, 13);
            LeftLbl.TabIndex = 4;
            LeftLbl.Text = "Left";
            // 
            // LeftTBx
            // 
            LeftTBx.Location = new System.Drawing.Point(112, 64);
            LeftTBx.Name = "LeftTBx";
            LeftTBx.Size = new System.Drawing.Size(60, 20);
            LeftTBx.TabIndex = 5;
            // 
            // TopLbl
            // 
            TopLbl.AutoSize = true;
            TopLbl.Location = new System.Drawing.Point(8, 95);
            TopLbl.Name = "TopLbl";
            TopLbl.Size = new System.Drawing.Size(20, 13);
            TopLbl.TabIndex = 6;
            TopLbl.Text = "Top";
            // 
            // TopTBx
            // 
            TopTBx.Location = new System.Drawing.Point(112, 92);
            TopTBx.Name = "TopTBx";
            TopTBx.Size = new System.Drawing.Size(60, 20);
            TopTBx.TabIndex = 7;
            // 
            // WidthLbl
            // 
            WidthLbl.AutoSize = true;
            WidthLbl.Location = new System.Drawing.Point(8, 123);
            WidthLbl.Name = "WidthLbl";
            WidthLbl.Size = new System.Drawing.Size(30, 13);
            WidthLbl.TabIndex = 8;
            WidthLbl.Text = "Width";
            // 
            // WidthTBx
            // 
            WidthTBx.Location = new System.Drawing.Point(112, 120);
            WidthTBx.Name = "WidthTBx";
            WidthTBx.Size = new System.Drawing.Size(60, 20);
            WidthTBx.TabIndex = 9;
            // 
            // HeightLbl
            // 
            HeightLbl.AutoSize = true;
            HeightLbl.Location = new System.Drawing.Point(8, 151);
            HeightLbl.Name = "HeightLbl";
            HeightLbl.Size = new System.Drawing.Size(36, 13);
            HeightLbl.TabIndex = 10;
            HeightLbl.Text = "Height";
            // 
            // HeightTBx
            // 
            HeightTBx.Location = new System.Drawing.Point(112, 148);
            HeightTBx.Name = "HeightTBx";
            HeightTBx.Size = new System.Drawing.Size(60, 20);
            HeightTBx.TabIndex = 11;
            // 
            // BkColorLbl
            // 
            BkColorLbl.AutoSize = true;
            BkColorLbl.Location = new System.Drawing.Point(8, 179);
            BkColorLbl.Name = "BkColorLbl";
            BkColorLbl.Size = new System.Drawing.Size(96, 13);
            BkColorLbl.TabIndex = 12;
            BkColorLbl.Text = "Back Color R G B";
            // 
            // BkColorRTBx
            // 
            BkColorRTBx.Location = new System.Drawing.Point(112, 176);
            BkColorRTBx.Name = "BkColorRTBx";
            BkColorRTBx.Size = new System.Drawing.Size(48, 20);
            BkColorRTBx.TabIndex = 13;
            // 
            // BkColorGTBx
            // 
            BkColorGTBx.Location = new System.Drawing.Point(164, 176);
            BkColorGTBx.Name = "BkColorGTBx";
            BkColorGTBx.Size = new System.Drawing.Size(48, 20);
            BkColorGTBx.TabIndex = 14;
            // 
            // BkColorBTBx
            // 
            BkColorBTBx.Location = new System.Drawing.Point(216, 176);
            BkColorBTBx.Name = "BkColorBTBx";
            BkColorBTBx.Size = new System.Drawing.Size(48, 20);
            BkColorBTBx.TabIndex = 15;
            // 
            // PnlAutoPlaceLbl
            // 
            PnlAutoPlaceLbl.AutoSize = true;
            PnlAutoPlaceLbl.Location = new System.Drawing.Point(8, 207);
            PnlAutoPlaceLbl.Name = "PnlAutoPlaceLbl";
            PnlAutoPlaceLbl.Size = new System.Drawing.Size(90, 13);
            PnlAutoPlaceLbl.TabIndex = 16;
            PnlAutoPlaceLbl.Text = "Panel Placement";
            // 
            // PnlAutoPlaceCmbBx
            // 
            PnlAutoPlaceCmbBx.Location = new System.Drawing.Point(112, 204);
            PnlAutoPlaceCmbBx.Name = "PnlAutoPlaceCmbBx";
            PnlAutoPlaceCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PnlAutoPlaceCmbBx.FormattingEnabled = true;
            PnlAutoPlaceCmbBx.Items.AddRange(new object[] { "None", "Right", "Down" });
            PnlAutoPlaceCmbBx.Size = new System.Drawing.Size(121, 21);
            PnlAutoPlaceCmbBx.TabIndex = 17;
            // 
            // CtrlAutoPlaceLbl
            // 
            CtrlAutoPlaceLbl.AutoSize = true;
            CtrlAutoPlaceLbl.Location = new System.Drawing.Point(8, 235);
            CtrlAutoPlaceLbl.Name = "CtrlAutoPlaceLbl";
            CtrlAutoPlaceLbl.Size = new System.Drawing.Size(84, 13);
            CtrlAutoPlaceLbl.TabIndex = 18;
            CtrlAutoPlaceLbl.Text = "Auto Placement";
            // 
            // CtrlAutoPlaceCmbBx
            // 
            CtrlAutoPlaceCmbBx.Location = new System.Drawing.Point(112, 232);
            CtrlAutoPlaceCmbBx.Name = "CtrlAutoPlaceCmbBx";
            CtrlAutoPlaceCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CtrlAutoPlaceCmbBx.FormattingEnabled = true;
            CtrlAutoPlaceCmbBx.Items.AddRange(new object[] { "None", "Right", "Down" });
            CtrlAutoPlaceCmbBx.Size = new System.Drawing.Size(121, 21);
            CtrlAutoPlaceCmbBx.TabIndex = 19;
            // 
            // StyleGrpBx
            // 
            StyleGrpBx.Controls.Add(CenteredChkBx);
            StyleGrpBx.Controls.Add(AutosizeChkBx);
            StyleGrpBx.Controls.Add(BoldChkBx);
            StyleGrpBx.Controls.Add(MultilineChkBx);
            StyleGrpBx.Controls.Add(ScrollbarsLbl);
            StyleGrpBx.Controls.Add(ScrollbarsCmbBx);
            StyleGrpBx.Controls.Add(ComboStyleLbl);
            StyleGrpBx.Controls.Add(ComboStyleCmbBx);
            StyleGrpBx.Location = new System.Drawing.Point(8, 260);
            StyleGrpBx.Name = "StyleGrpBx";
            StyleGrpBx.Size = new System.Drawing.Size(256, 128);
            StyleGrpBx.TabIndex = 20;
            StyleGrpBx.Text = "Control Style";
            // 
            // CenteredChkBx
            // 
            CenteredChkBx.Location = new System.Drawing.Point(8, 18);
            CenteredChkBx.Name = "CenteredChkBx";
            CenteredChkBx.Size = new System.Drawing.Size(112, 20);
            CenteredChkBx.TabIndex = 0;
            CenteredChkBx.Text = "Centered";
            CenteredChkBx.UseVisualStyleBackColor = true;
            // 
            // AutosizeChkBx
            // 
            AutosizeChkBx.Location = new System.Drawing.Point(128, 18);
            AutosizeChkBx.Name = "AutosizeChkBx";
            AutosizeChkBx.Size = new System.Drawing.Size(112, 20);
            AutosizeChkBx.TabIndex = 1;
            AutosizeChkBx.Text = "Autosize";
            AutosizeChkBx.UseVisualStyleBackColor = true;
            // 
            // BoldChkBx
            // 
            BoldChkBx.Location = new System.Drawing.Point(8, 42);
            BoldChkBx.Name = "BoldChkBx";
            BoldChkBx.Size = new System.Drawing.Size(112, 20);
            BoldChkBx.TabIndex = 2;
            BoldChkBx.Text = "Bold";
            BoldChkBx.UseVisualStyleBackColor = true;
            // 
            // MultilineChkBx
            // 
            MultilineChkBx.Location = new System.Drawing.Point(128, 42);
            MultilineChkBx.Name = "MultilineChkBx";
            MultilineChkBx.Size = new System.Drawing.Size(112, 20);
            MultilineChkBx.TabIndex = 3;
            MultilineChkBx.Text = "Multiline";
            MultilineChkBx.UseVisualStyleBackColor = true;
            // 
            // ScrollbarsLbl
            // 
            ScrollbarsLbl.AutoSize = true;
            ScrollbarsLbl.Location = new System.Drawing.Point(8, 71);
            ScrollbarsLbl.Name = "ScrollbarsLbl";
            ScrollbarsLbl.Size = new System.Drawing.Size(60, 13);
            ScrollbarsLbl.TabIndex = 4;
            ScrollbarsLbl.Text = "Scrollbars";
            // 
            // ScrollbarsCmbBx
            // 
            ScrollbarsCmbBx.Location = new System.Drawing.Point(104, 68);
            ScrollbarsCmbBx.Name = "ScrollbarsCmbBx";
            ScrollbarsCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ScrollbarsCmbBx.FormattingEnabled = true;
            ScrollbarsCmbBx.Items.AddRange(new object[] { "None", "Horizontal", "Vertical", "Both" });
            ScrollbarsCmbBx.Size = new System.Drawing.Size(121, 21);
            ScrollbarsCmbBx.TabIndex = 5;
            // 
            // ComboStyleLbl
            // 
            ComboStyleLbl.AutoSize = true;
            ComboStyleLbl.Location = new System.Drawing.Point(8, 99);
            ComboStyleLbl.Name = "ComboStyleLbl";
            ComboStyleLbl.Size = new System.Drawing.Size(66, 13);
            ComboStyleLbl.TabIndex = 6;
            ComboStyleLbl.Text = "Combo Style";
            // 
            // ComboStyleCmbBx
            // 
            ComboStyleCmbBx.Location = new System.Drawing.Point(104, 96);
            ComboStyleCmbBx.Name = "ComboStyleCmbBx";
            ComboStyleCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboStyleCmbBx.FormattingEnabled = true;
            ComboStyleCmbBx.Items.AddRange(new object[] { "Simple", "DropDown", "DropDownList" });
            ComboStyleCmbBx.Size = new System.Drawing.Size(121, 21);
            ComboStyleCmbBx.TabIndex = 7;
            // 
            // RegGrpBx
            // 
            RegGrpBx.Controls.Add(UsageLbl);
            RegGrpBx.Controls.Add(UsageTBx);
            RegGrpBx.Controls.Add(ReadWriteLbl);
            RegGrpBx.Controls.Add(ReadWriteTBx);
            RegGrpBx.Controls.Add(RegAddrLbl);
            RegGrpBx.Controls.Add(RegAddrTBx);
            RegGrpBx.Controls.Add(RegQtyLbl);
            RegGrpBx.Controls.Add(RegQtyTBx);
            RegGrpBx.Controls.Add(LSBBitLbl);
            RegGrpBx.Controls.Add(LSBBitTBx);
            RegGrpBx.Controls.Add(MSBBitLbl);
            RegGrpBx.Controls.Add(MSBBitTBx);
            RegGrpBx.Controls.Add(WeightLbl);
            RegGrpBx.Controls.Add(WeightTBx);
            RegGrpBx.Controls.Add(RegValueLbl);
            RegGrpBx.Controls.Add(RegValueTBx);
            RegGrpBx.Controls.Add(RegDescLbl);
            RegGrpBx.Controls.Add(RegDescTBx);
            RegGrpBx.Controls.Add(ChSelLbl);
            RegGrpBx.Controls.Add(ChSelTBx);
            RegGrpBx.Controls.Add(LatchableChkBx);
            RegGrpBx.Controls.Add(FxNamesLbl);
            RegGrpBx.Controls.Add(FxNamesTBx);
            RegGrpBx.Location = new System.Drawing.Point(272, 8);
            RegGrpBx.Name = "RegGrpBx";
            RegGrpBx.Size = new System.Drawing.Size(296, 380);
            RegGrpBx.TabIndex = 21;
            RegGrpBx.Text = "Register And Functions";
            // 
            // UsageLbl
            // 
            UsageLbl.AutoSize = true;
            UsageLbl.Location = new System.Drawing.Point(8, 21);
            UsageLbl.Name = "UsageLbl";
            UsageLbl.Size = new System.Drawing.Size(30, 13);
            UsageLbl.TabIndex = 0;
            UsageLbl.Text = "Usage";
            // 
            // UsageTBx
            // 
            UsageTBx.Location = new System.Drawing.Point(112, 18);
            UsageTBx.Name = "UsageTBx";
            UsageTBx.Size = new System.Drawing.Size(60, 20);
            UsageTBx.TabIndex = 1;
            // 
            // ReadWriteLbl
            // 
            ReadWriteLbl.AutoSize = true;
            ReadWriteLbl.Location = new System.Drawing.Point(8, 49);
            ReadWriteLbl.Name = "ReadWriteLbl";
            ReadWriteLbl.Size = new System.Drawing.Size(60, 13);
            ReadWriteLbl.TabIndex = 2;
            ReadWriteLbl.Text = "Read/Write";
            // 
            // ReadWriteTBx
            // 
            ReadWriteTBx.Location = new System.Drawing.Point(112, 46);
            ReadWriteTBx.Name = "ReadWriteTBx";
            ReadWriteTBx.Size = new System.Drawing.Size(60, 20);
            ReadWriteTBx.TabIndex = 3;
            // 
            // RegAddrLbl
            // 
            RegAddrLbl.AutoSize = true;
            RegAddrLbl.Location = new System.Drawing.Point(8, 77);
            RegAddrLbl.Name = "RegAddrLbl";
            RegAddrLbl.Size = new System.Drawing.Size(84, 13);
            RegAddrLbl.TabIndex = 4;
            RegAddrLbl.Text = "Reg Addr (hex)";
            // 
            // RegAddrTBx
            // 
            RegAddrTBx.Location = new System.Drawing.Point(112, 74);
            RegAddrTBx.Name = "RegAddrTBx";
            RegAddrTBx.Size = new System.Drawing.Size(80, 20);
            RegAddrTBx.TabIndex = 5;
            // 
            // RegQtyLbl
            // 
            RegQtyLbl.AutoSize = true;
            RegQtyLbl.Location = new System.Drawing.Point(8, 105);
            RegQtyLbl.Name = "RegQtyLbl";
            RegQtyLbl.Size = new System.Drawing.Size(42, 13);
            RegQtyLbl.TabIndex = 6;
            RegQtyLbl.Text = "Reg Qty";
            // 
            // RegQtyTBx
            // 
            RegQtyTBx.Location = new System.Drawing.Point(112, 102);
            RegQtyTBx.Name = "RegQtyTBx";
            RegQtyTBx.Size = new System.Drawing.Size(60, 20);
            RegQtyTBx.TabIndex = 7;
            // 
            // LSBBitLbl
            // 
            LSBBitLbl.AutoSize = true;
            LSBBitLbl.Location = new System.Drawing.Point(8, 133);
            LSBBitLbl.Name = "LSBBitLbl";
            LSBBitLbl.Size = new System.Drawing.Size(42, 13);
            LSBBitLbl.TabIndex = 8;
            LSBBitLbl.Text = "LSB Bit";
            // 
            // LSBBitTBx
            // 
            LSBBitTBx.Location = new System.Drawing.Point(112, 130);
            LSBBitTBx.Name = "LSBBitTBx";
            LSBBitTBx.Size = new System.Drawing.Size(60, 20);
            LSBBitTBx.TabIndex = 9;
            // 
            // MSBBitLbl
            // 
            MSBBitLbl.AutoSize = true;
            MSBBitLbl.Location = new System.Drawing.Point(8, 161);
            MSBBitLbl.Name = "MSBBitLbl";
            MSBBitLbl.Size = new System.Drawing.Size(42, 13);
            MSBBitLbl.TabIndex = 10;
            MSBBitLbl.Text = "MSB Bit";
            // 
            // MSBBitTBx
            // 
            MSBBitTBx.Location = new System.Drawing.Point(112, 158);
            MSBBitTBx.Name = "MSBBitTBx";
            MSBBitTBx.Size = new System.Drawing.Size(60, 20);
            MSBBitTBx.TabIndex = 11;
            // 
            // WeightLbl
            // 
            WeightLbl.AutoSize = true;
            WeightLbl.Location = new System.Drawing.Point(8, 189);
            WeightLbl.Name = "WeightLbl";
            WeightLbl.Size = new System.Drawing.Size(36, 13);
            WeightLbl.TabIndex = 12;
            WeightLbl.Text = "Weight";
            // 
            // WeightTBx
            // 
            WeightTBx.Location = new System.Drawing.Point(112, 186);
            WeightTBx.Name = "WeightTBx";
            WeightTBx.Size = new System.Drawing.Size(80, 20);
            WeightTBx.TabIndex = 13;
            // 
            // RegValueLbl
            // 
            RegValueLbl.AutoSize = true;
            RegValueLbl.Location = new System.Drawing.Point(8, 217);
            RegValueLbl.Name = "RegValueLbl";
            RegValueLbl.Size = new System.Drawing.Size(90, 13);
            RegValueLbl.TabIndex = 14;
            RegValueLbl.Text = "Reg Value (hex)";
            // 
            // RegValueTBx
            // 
            RegValueTBx.Location = new System.Drawing.Point(112, 214);
            RegValueTBx.Name = "RegValueTBx";
            RegValueTBx.Size = new System.Drawing.Size(80, 20);
            RegValueTBx.TabIndex = 15;
            // 
            // RegDescLbl
            // 
            RegDescLbl.AutoSize = true;
            RegDescLbl.Location = new System.Drawing.Point(8, 245);
            RegDescLbl.Name = "RegDescLbl";
            RegDescLbl.Size = new System.Drawing.Size(48, 13);
            RegDescLbl.TabIndex = 16;
            RegDescLbl.Text = "Reg Desc";
            // 
            // RegDescTBx
            // 
            RegDescTBx.Location = new System.Drawing.Point(112, 242);
            RegDescTBx.Name = "RegDescTBx";
            RegDescTBx.Size = new System.Drawing.Size(176, 20);
            RegDescTBx.TabIndex = 17;
            // 
            // ChSelLbl
            // 
            ChSelLbl.AutoSize = true;
            ChSelLbl.Location = new System.Drawing.Point(8, 273);
            ChSelLbl.Name = "ChSelLbl";
            ChSelLbl.Size = new System.Drawing.Size(36, 13);
            ChSelLbl.TabIndex = 18;
            ChSelLbl.Text = "Ch Sel";
            // 
            // ChSelTBx
            // 
            ChSelTBx.Location = new System.Drawing.Point(112, 270);
            ChSelTBx.Name = "ChSelTBx";
            ChSelTBx.Size = new System.Drawing.Size(80, 20);
            ChSelTBx.TabIndex = 19;
            // 
            // LatchableChkBx
            // 
            LatchableChkBx.Location = new System.Drawing.Point(8, 296);
            LatchableChkBx.Name = "LatchableChkBx";
            LatchableChkBx.Size = new System.Drawing.Size(112, 20);
            LatchableChkBx.TabIndex = 20;
            LatchableChkBx.Text = "Latchable";
            LatchableChkBx.UseVisualStyleBackColor = true;
            // 
            // FxNamesLbl
            // 
            FxNamesLbl.Location = new System.Drawing.Point(8, 322);
            FxNamesLbl.Name = "FxNamesLbl";
            FxNamesLbl.Size = new System.Drawing.Size(100, 40);
            FxNamesLbl.TabIndex = 21;
            FxNamesLbl.Text = "Function Names (one a line)";
            // 
            // FxNamesTBx
            // 
            FxNamesTBx.Location = new System.Drawing.Point(112, 320);
            FxNamesTBx.Name = "FxNamesTBx";
            FxNamesTBx.AcceptsReturn = true;
            FxNamesTBx.Multiline = true;
            FxNamesTBx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            FxNamesTBx.Size = new System.Drawing.Size(176, 52);
            FxNamesTBx.TabIndex = 22;
            // 
            // OKBtn
            // 
            OKBtn.Location = new System.Drawing.Point(412, 396);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 22;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            OKBtn.Click += new System.EventHandler(OKBtn_Click);
            // 
            // CancelBtn
            // 
            CancelBtn.Location = new System.Drawing.Point(493, 396);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelBtn.Size = new System.Drawing.Size(75, 23);
            CancelBtn.TabIndex = 23;
            CancelBtn.Text = "Cancel";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // cBaseCtrlInfoDlg
            // 
            AcceptButton = OKBtn;
            CancelButton = CancelBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(576, 427);
            Controls.Add(CancelBtn);
            Controls.Add(OKBtn);
            Controls.Add(RegGrpBx);
            Controls.Add(StyleGrpBx);
            Controls.Add(CtrlAutoPlaceCmbBx);
            Controls.Add(CtrlAutoPlaceLbl);
            Controls.Add(PnlAutoPlaceCmbBx);
            Controls.Add(PnlAutoPlaceLbl);
            Controls.Add(BkColorBTBx);
            Controls.Add(BkColorGTBx);
            Controls.Add(BkColorRTBx);
            Controls.Add(BkColorLbl);
            Controls.Add(HeightTBx);
            Controls.Add(HeightLbl);
            Controls.Add(WidthTBx);
            Controls.Add(WidthLbl);
            Controls.Add(TopTBx);
            Controls.Add(TopLbl);
            Controls.Add(LeftTBx);
            Controls.Add(LeftLbl);
            Controls.Add(TextTBx);
            Controls.Add(TextLbl);
            Controls.Add(NameTBx);
            Controls.Add(NameLbl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "cBaseCtrlInfoDlg";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Base Ctrl Info";
            StyleGrpBx.ResumeLayout(false);
            StyleGrpBx.PerformLayout();
            RegGrpBx.ResumeLayout(false);
            RegGrpBx.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label NameLbl;
        private System.Windows.Forms.TextBox NameTBx;
        private System.Windows.Forms.Label TextLbl;
        private System.Windows.Forms.TextBox TextTBx;
        private System.Windows.Forms.Label LeftLbl;
        private System.Windows.Forms.TextBox LeftTBx;
        private System.Windows.Forms.Label TopLbl;
        private System.Windows.Forms.TextBox TopTBx;
        private System.Windows.Forms.Label WidthLbl;
        private System.Windows.Forms.TextBox WidthTBx;
        private System.Windows.Forms.Label HeightLbl;
        private System.Windows.Forms.TextBox HeightTBx;
        private System.Windows.Forms.Label BkColorLbl;
        private System.Windows.Forms.TextBox BkColorRTBx;
        private System.Windows.Forms.TextBox BkColorGTBx;
        private System.Windows.Forms.TextBox BkColorBTBx;
        private System.Windows.Forms.Label PnlAutoPlaceLbl;
        private System.Windows.Forms.ComboBox PnlAutoPlaceCmbBx;
        private System.Windows.Forms.Label CtrlAutoPlaceLbl;
        private System.Windows.Forms.ComboBox CtrlAutoPlaceCmbBx;
        private System.Windows.Forms.GroupBox StyleGrpBx;
        private System.Windows.Forms.CheckBox CenteredChkBx;
        private System.Windows.Forms.CheckBox AutosizeChkBx;
        private System.Windows.Forms.CheckBox BoldChkBx;
        private System.Windows.Forms.CheckBox MultilineChkBx;
        private System.Windows.Forms.Label ScrollbarsLbl;
        private System.Windows.Forms.ComboBox ScrollbarsCmbBx;
        private System.Windows.Forms.Label ComboStyleLbl;
        private System.Windows.Forms.ComboBox ComboStyleCmbBx;
        private System.Windows.Forms.GroupBox RegGrpBx;
        private System.Windows.Forms.Label UsageLbl;
        private System.Windows.Forms.TextBox UsageTBx;
        private System.Windows.Forms.Label ReadWriteLbl;
        private System.Windows.Forms.TextBox ReadWriteTBx;
        private System.Windows.Forms.Label RegAddrLbl;
        private System.Windows.Forms.TextBox RegAddrTBx;
        private System.Windows.Forms.Label RegQtyLbl;
        private System.Windows.Forms.TextBox RegQtyTBx;
        private System.Windows.Forms.Label LSBBitLbl;
        private System.Windows.Forms.TextBox LSBBitTBx;
        private System.Windows.Forms.Label MSBBitLbl;
        private System.Windows.Forms.TextBox MSBBitTBx;
        private System.Windows.Forms.Label WeightLbl;
        private System.Windows.Forms.TextBox WeightTBx;
        private System.Windows.Forms.Label RegValueLbl;
        private System.Windows.Forms.TextBox RegValueTBx;
        private System.Windows.Forms.Label RegDescLbl;
        private System.Windows.Forms.TextBox RegDescTBx;
        private System.Windows.Forms.Label ChSelLbl;
        private System.Windows.Forms.TextBox ChSelTBx;
        private System.Windows.Forms.CheckBox LatchableChkBx;
        private System.Windows.Forms.Label FxNamesLbl;
        private System.Windows.Forms.TextBox FxNamesTBx;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
