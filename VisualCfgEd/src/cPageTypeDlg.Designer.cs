namespace VisualCfgEd
{
    partial class cPageTypeDlg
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
            PagenameLbl = new System.Windows.Forms.Label();
            PagenameTBx = new System.Windows.Forms.TextBox();
            PageTextLbl = new System.Windows.Forms.Label();
            PageTextTBx = new System.Windows.Forms.TextBox();
            PageUsageLbl = new System.Windows.Forms.Label();
            PageUsageCmbBx = new System.Windows.Forms.ComboBox();
            ScopeGrpBx = new System.Windows.Forms.GroupBox();
            GlobalRBtn = new System.Windows.Forms.RadioButton();
            LocalRBtn = new System.Windows.Forms.RadioButton();
            LocalTypeGrpBx = new System.Windows.Forms.GroupBox();
            ADCRBtn = new System.Windows.Forms.RadioButton();
            AUXRBtn = new System.Windows.Forms.RadioButton();
            PageNumberLbl = new System.Windows.Forms.Label();
            PageNumberTBx = new System.Windows.Forms.TextBox();
            CfgFilenameLbl = new System.Windows.Forms.Label();
            CfgFilenameTBx = new System.Windows.Forms.TextBox();
            CalFilenameLbl = new System.Windows.Forms.Label();
            CalFilenameTBx = new System.Windows.Forms.TextBox();
            OKBtn = new System.Windows.Forms.Button();
            CancelBtn = new System.Windows.Forms.Button();
            ScopeGrpBx.SuspendLayout();
            LocalTypeGrpBx.SuspendLayout();
            SuspendLayout();
            // 
            // PagenameLbl
            // 
            PagenameLbl.AutoSize = true;
            PagenameLbl.Location = new System.Drawing.Point(8, 11);
            PagenameLbl.Name = "PagenameLbl";
            PagenameLbl.Size = new System.Drawing.Size(54, 13);
            PagenameLbl.TabIndex = 0;
            PagenameLbl.Text = "Page Name";
            // 
            // PagenameTBx
            // 
            PagenameTBx.Location = new System.Drawing.Point(112, 8);
            PagenameTBx.Name = "PagenameTBx";
            PagenameTBx.Size = new System.Drawing.Size(200, 20);
            PagenameTBx.TabIndex = 1;
            // 
            // PageTextLbl
            // 
            PageTextLbl.AutoSize = true;
            PageTextLbl.Location = new System.Drawing.Point(8, 39);
            PageTextLbl.Name = "PageTextLbl";
            PageTextLbl.Size = new System.Drawing.Size(54, 13);
            PageTextLbl.TabIndex = 2;
            PageTextLbl.Text = "Page Text";
            // 
            // PageTextTBx
            // 
            PageTextTBx.Location = new System.Drawing.Point(112, 36);
            PageTextTBx.Name = "PageTextTBx";
            PageTextTBx.Size = new System.Drawing.Size(200, 20);
            PageTextTBx.TabIndex = 3;
            // 
            // PageUsageLbl
            // 
            PageUsageLbl.AutoSize = true;
            PageUsageLbl.Location = new System.Drawing.Point(8, 67);
            PageUsageLbl.Name = "PageUsageLbl";
            PageUsageLbl.Size = new System.Drawing.Size(30, 13);
            PageUsageLbl.TabIndex = 4;
            PageUsageLbl.Text = "Usage";
            // 
            // PageUsageCmbBx
            // 
            PageUsageCmbBx.Location = new System.Drawing.Point(112, 64);
            PageUsageCmbBx.Name = "PageUsageCmbBx";
            PageUsageCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PageUsageCmbBx.FormattingEnabled = true;
            PageUsageCmbBx.Items.AddRange(new object[] { "General", "Customer", "Engineering" });
            PageUsageCmbBx.Size = new System.Drawing.Size(121, 21);
            PageUsageCmbBx.TabIndex = 5;
            PageUsageCmbBx.SelectedIndexChanged += new System.EventHandler(PageUsageCmbBx_SelectedIndexChanged);
            // 
            // ScopeGrpBx
            // 
            ScopeGrpBx.Controls.Add(GlobalRBtn);
            ScopeGrpBx.Controls.Add(LocalRBtn);
            ScopeGrpBx.Location = new System.Drawing.Point(8, 92);
            ScopeGrpBx.Name = "ScopeGrpBx";
            ScopeGrpBx.Size = new System.Drawing.Size(148, 72);
            ScopeGrpBx.TabIndex = 6;
            ScopeGrpBx.Text = "Scope";
            // 
            // GlobalRBtn
            // 
            GlobalRBtn.Location = new System.Drawing.Point(8, 18);
            GlobalRBtn.Name = "GlobalRBtn";
            GlobalRBtn.Size = new System.Drawing.Size(120, 20);
            GlobalRBtn.TabIndex = 0;
            GlobalRBtn.Text = "Global";
            GlobalRBtn.UseVisualStyleBackColor = true;
            // 
            // LocalRBtn
            // 
            LocalRBtn.Location = new System.Drawing.Point(8, 42);
            LocalRBtn.Name = "LocalRBtn";
            LocalRBtn.Size = new System.Drawing.Size(120, 20);
            LocalRBtn.TabIndex = 1;
            LocalRBtn.Text = "Local (per channel)";
            LocalRBtn.UseVisualStyleBackColor = true;
            LocalRBtn.CheckedChanged += new System.EventHandler(LocalRBtn_CheckedChanged);
            // 
            // LocalTypeGrpBx
            // 
            LocalTypeGrpBx.Controls.Add(ADCRBtn);
            LocalTypeGrpBx.Controls.Add(AUXRBtn);
            LocalTypeGrpBx.Location = new System.Drawing.Point(164, 92);
            LocalTypeGrpBx.Name = "LocalTypeGrpBx";
            LocalTypeGrpBx.Size = new System.Drawing.Size(148, 72);
            LocalTypeGrpBx.TabIndex = 7;
            LocalTypeGrpBx.Text = "Local Type";
            // 
            // ADCRBtn
            // 
            ADCRBtn.Location = new System.Drawing.Point(8, 18);
            ADCRBtn.Name = "ADCRBtn";
            ADCRBtn.Size = new System.Drawing.Size(120, 20);
            ADCRBtn.TabIndex = 0;
            ADCRBtn.Text = "ADC";
            ADCRBtn.UseVisualStyleBackColor = true;
            // 
            // AUXRBtn
            // 
            AUXRBtn.Location = new System.Drawing.Point(8, 42);
            AUXRBtn.Name = "AUXRBtn";
            AUXRBtn.Size = new System.Drawing.Size(120, 20);
            AUXRBtn.TabIndex = 1;
            AUXRBtn.Text = "AUX";
            AUXRBtn.UseVisualStyleBackColor = true;
            // 
            // PageNumberLbl
            // 
            PageNumberLbl.AutoSize = true;
            PageNumberLbl.Location = new System.Drawing.Point(8, 175);
            PageNumberLbl.Name = "PageNumberLbl";
            PageNumberLbl.Size = new System.Drawing.Size(66, 13);
            PageNumberLbl.TabIndex = 8;
            PageNumberLbl.Text = "Page Number";
            // 
            // PageNumberTBx
            // 
            PageNumberTBx.Location = new System.Drawing.Point(112, 172);
            PageNumberTBx.Name = "PageNumberTBx";
            PageNumberTBx.Size = new System.Drawing.Size(60, 20);
            PageNumberTBx.TabIndex = 9;
            // 
            // CfgFilenameLbl
            // 
            CfgFilenameLbl.AutoSize = true;
            CfgFilenameLbl.Location = new System.Drawing.Point(8, 203);
            CfgFilenameLbl.Name = "CfgFilenameLbl";
            CfgFilenameLbl.Size = new System.Drawing.Size(72, 13);
            CfgFilenameLbl.TabIndex = 10;
            CfgFilenameLbl.Text = "Cfg Filename";
            // 
            // CfgFilenameTBx
            // 
            CfgFilenameTBx.Location = new System.Drawing.Point(112, 200);
            CfgFilenameTBx.Name = "CfgFilenameTBx";
            CfgFilenameTBx.Size = new System.Drawing.Size(200, 20);
            CfgFilenameTBx.TabIndex = 11;
            // 
            // CalFilenameLbl
            // 
            CalFilenameLbl.AutoSize = true;
            CalFilenameLbl.Location = new System.Drawing.Point(8, 231);
            CalFilenameLbl.Name = "CalFilenameLbl";
            CalFilenameLbl.Size = new System.Drawing.Size(72, 13);
            CalFilenameLbl.TabIndex = 12;
            CalFilenameLbl.Text = "Cal Filename";
            // 
            // CalFilenameTBx
            // 
            CalFilenameTBx.Location = new System.Drawing.Point(112, 228);
            CalFilenameTBx.Name = "CalFilenameTBx";
            CalFilenameTBx.Size = new System.Drawing.Size(200, 20);
            CalFilenameTBx.TabIndex = 13;
            // 
            // OKBtn
            // 
            OKBtn.Location = new System.Drawing.Point(156, 260);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 14;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            OKBtn.Click += new System.EventHandler(OKBtn_Click);
            // 
            // CancelBtn
            // 
            CancelBtn.Location = new System.Drawing.Point(237, 260);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelBtn.Size = new System.Drawing.Size(75, 23);
            CancelBtn.TabIndex = 15;
            CancelBtn.Text = "Cancel";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // cPageTypeDlg
            // 
            AcceptButton = OKBtn;
            CancelButton = CancelBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(320, 291);
            Controls.Add(CancelBtn);
            Controls.Add(OKBtn);
            Controls.Add(CalFilenameTBx);
            Controls.Add(CalFilenameLbl);
            Controls.Add(CfgFilenameTBx);
            Controls.Add(CfgFilenameLbl);
            Controls.Add(PageNumberTBx);
            Controls.Add(PageNumberLbl);
            Controls.Add(LocalTypeGrpBx);
            Controls.Add(ScopeGrpBx);
            Controls.Add(PageUsageCmbBx);
            Controls.Add(PageUsageLbl);
            Controls.Add(PageTextTBx);
            Controls.Add(PageTextLbl);
            Controls.Add(PagenameTBx);
            Controls.Add(PagenameLbl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "cPageTypeDlg";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Add A Page";
            ScopeGrpBx.ResumeLayout(false);
            ScopeGrpBx.PerformLayout();
            LocalTypeGrpBx.ResumeLayout(false);
            LocalTypeGrpBx.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label PagenameLbl;
        private System.Windows.Forms.TextBox PagenameTBx;
        private System.Windows.Forms.Label PageTextLbl;
        private System.Windows.Forms.TextBox PageTextTBx;
        private System.Windows.Forms.Label PageUsageLbl;
        private System.Windows.Forms.ComboBox PageUsageCmbBx;
        private System.Windows.Forms.GroupBox ScopeGrpBx;
        private System.Windows.Forms.RadioButton GlobalRBtn;
        private System.Windows.Forms.RadioButton LocalRBtn;
        private System.Windows.Forms.GroupBox LocalTypeGrpBx;
        private System.Windows.Forms.RadioButton ADCRBtn;
        private System.Windows.Forms.RadioButton AUXRBtn;
        private System.Windows.Forms.Label PageNumberLbl;
        private System.Windows.Forms.TextBox PageNumberTBx;
        private System.Windows.Forms.Label CfgFilenameLbl;
        private System.Windows.Forms.TextBox CfgFilenameTBx;
        private System.Windows.Forms.Label CalFilenameLbl;
        private System.Windows.Forms.TextBox CalFilenameTBx;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
