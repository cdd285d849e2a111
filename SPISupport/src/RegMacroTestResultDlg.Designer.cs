namespace SPISupport
{
    partial class RegMacroTestResultDlg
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
            this.InfoLbl = new System.Windows.Forms.Label();
            this.AddrsLBx = new System.Windows.Forms.ListBox();
            this.OKBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoLbl
            // 
            this.InfoLbl.Location = new System.Drawing.Point(8, 8);
            this.InfoLbl.Name = "InfoLbl";
            this.InfoLbl.Size = new System.Drawing.Size(280, 32);
            this.InfoLbl.Text = "The macros name these register addresses, which the device has no register for:";
            // 
            // AddrsLBx
            // 
            this.AddrsLBx.Location = new System.Drawing.Point(8, 44);
            this.AddrsLBx.Name = "AddrsLBx";
            this.AddrsLBx.Size = new System.Drawing.Size(280, 160);
            this.AddrsLBx.TabIndex = 0;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Location = new System.Drawing.Point(208, 212);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(80, 24);
            this.OKBtn.TabIndex = 1;
            this.OKBtn.Text = "OK";
            // 
            // RegMacroTestResultDlg
            // 
            this.AcceptButton = this.OKBtn;
            this.ClientSize = new System.Drawing.Size(296, 244);
            this.Controls.Add(this.InfoLbl);
            this.Controls.Add(this.AddrsLBx);
            this.Controls.Add(this.OKBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RegMacroTestResultDlg";
            this.Text = "Macro Register Test";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label InfoLbl;
        private System.Windows.Forms.ListBox AddrsLBx;
        private System.Windows.Forms.Button OKBtn;
    }
}
