namespace SPISupport
{
    partial class SpiCtrlrCfgDlg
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
            this.ChipSelLbl = new System.Windows.Forms.Label();
            this.ChipSelTBx = new System.Windows.Forms.TextBox();
            this.SixteenBitAddrChkBx = new System.Windows.Forms.CheckBox();
            this.LSBFirstChkBx = new System.Windows.Forms.CheckBox();
            this.SDOActiveChkBx = new System.Windows.Forms.CheckBox();
            this.NewSPIProtocolChkBx = new System.Windows.Forms.CheckBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ChipSelLbl
            // 
            this.ChipSelLbl.Location = new System.Drawing.Point(8, 12);
            this.ChipSelLbl.Name = "ChipSelLbl";
            this.ChipSelLbl.Size = new System.Drawing.Size(100, 20);
            this.ChipSelLbl.Text = "Chip select";
            // 
            // ChipSelTBx
            // 
            this.ChipSelTBx.Location = new System.Drawing.Point(120, 8);
            this.ChipSelTBx.Name = "ChipSelTBx";
            this.ChipSelTBx.ReadOnly = true;
            this.ChipSelTBx.Size = new System.Drawing.Size(100, 20);
            this.ChipSelTBx.TabIndex = 0;
            // 
            // SixteenBitAddrChkBx
            // 
            this.SixteenBitAddrChkBx.AutoCheck = false;
            this.SixteenBitAddrChkBx.Location = new System.Drawing.Point(8, 40);
            this.SixteenBitAddrChkBx.Name = "SixteenBitAddrChkBx";
            this.SixteenBitAddrChkBx.Size = new System.Drawing.Size(220, 20);
            this.SixteenBitAddrChkBx.TabIndex = 1;
            this.SixteenBitAddrChkBx.Text = "Long instruction (16-bit address)";
            // 
            // LSBFirstChkBx
            // 
            this.LSBFirstChkBx.AutoCheck = false;
            this.LSBFirstChkBx.Location = new System.Drawing.Point(8, 64);
            this.LSBFirstChkBx.Name = "LSBFirstChkBx";
            this.LSBFirstChkBx.Size = new System.Drawing.Size(220, 20);
            this.LSBFirstChkBx.TabIndex = 2;
            this.LSBFirstChkBx.Text = "LSB first";
            // 
            // SDOActiveChkBx
            // 
            this.SDOActiveChkBx.AutoCheck = false;
            this.SDOActiveChkBx.Location = new System.Drawing.Point(8, 88);
            this.SDOActiveChkBx.Name = "SDOActiveChkBx";
            this.SDOActiveChkBx.Size = new System.Drawing.Size(220, 20);
            this.SDOActiveChkBx.TabIndex = 3;
            this.SDOActiveChkBx.Text = "SDO active (4-wire)";
            // 
            // NewSPIProtocolChkBx
            // 
            this.NewSPIProtocolChkBx.AutoCheck = false;
            this.NewSPIProtocolChkBx.Location = new System.Drawing.Point(8, 112);
            this.NewSPIProtocolChkBx.Name = "NewSPIProtocolChkBx";
            this.NewSPIProtocolChkBx.Size = new System.Drawing.Size(220, 20);
            this.NewSPIProtocolChkBx.TabIndex = 4;
            this.NewSPIProtocolChkBx.Text = "New SPI protocol";
            // 
            // CloseBtn
            // 
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Location = new System.Drawing.Point(148, 144);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(80, 24);
            this.CloseBtn.TabIndex = 5;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // SpiCtrlrCfgDlg
            // 
            this.ClientSize = new System.Drawing.Size(236, 176);
            this.Controls.Add(this.ChipSelLbl);
            this.Controls.Add(this.ChipSelTBx);
            this.Controls.Add(this.SixteenBitAddrChkBx);
            this.Controls.Add(this.LSBFirstChkBx);
            this.Controls.Add(this.SDOActiveChkBx);
            this.Controls.Add(this.NewSPIProtocolChkBx);
            this.Controls.Add(this.CloseBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SpiCtrlrCfgDlg";
            this.Text = "SPI Controller Settings";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpiCtrlrCfgDlg_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ChipSelLbl;
        private System.Windows.Forms.TextBox ChipSelTBx;
        private System.Windows.Forms.CheckBox SixteenBitAddrChkBx;
        private System.Windows.Forms.CheckBox LSBFirstChkBx;
        private System.Windows.Forms.CheckBox SDOActiveChkBx;
        private System.Windows.Forms.CheckBox NewSPIProtocolChkBx;
        private System.Windows.Forms.Button CloseBtn;
    }
}
