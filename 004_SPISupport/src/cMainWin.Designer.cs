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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusTSSLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.FPGAStatusTSSLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.Name = "cMainWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SPIController";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusTSSLbl;
        private System.Windows.Forms.ToolStripStatusLabel FPGAStatusTSSLbl;
    }
}
