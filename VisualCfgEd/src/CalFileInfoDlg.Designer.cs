namespace VisualCfgEd
{
    partial class CalFileInfoDlg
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
            CalFilenameLbl = new System.Windows.Forms.Label();
            CalFilenameTBx = new System.Windows.Forms.TextBox();
            CalRevLbl = new System.Windows.Forms.Label();
            CalRevTBx = new System.Windows.Forms.TextBox();
            CalDescLbl = new System.Windows.Forms.Label();
            CalDescTBx = new System.Windows.Forms.TextBox();
            OKBtn = new System.Windows.Forms.Button();
            CancelBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // CalFilenameLbl
            // 
            CalFilenameLbl.AutoSize = true;
            CalFilenameLbl.Location = new System.Drawing.Point(8, 11);
            CalFilenameLbl.Name = "CalFilenameLbl";
            CalFilenameLbl.Size = new System.Drawing.Size(68, 13);
            CalFilenameLbl.TabIndex = 0;
            CalFilenameLbl.Text = "Cal Filename";
            // 
            // CalFilenameTBx
            // 
            CalFilenameTBx.Location = new System.Drawing.Point(96, 8);
            CalFilenameTBx.Name = "CalFilenameTBx";
            CalFilenameTBx.Size = new System.Drawing.Size(312, 20);
            CalFilenameTBx.TabIndex = 1;
            // 
            // CalRevLbl
            // 
            CalRevLbl.AutoSize = true;
            CalRevLbl.Location = new System.Drawing.Point(8, 39);
            CalRevLbl.Name = "CalRevLbl";
            CalRevLbl.Size = new System.Drawing.Size(45, 13);
            CalRevLbl.TabIndex = 2;
            CalRevLbl.Text = "Cal Rev";
            // 
            // CalRevTBx
            // 
            CalRevTBx.Location = new System.Drawing.Point(96, 36);
            CalRevTBx.Name = "CalRevTBx";
            CalRevTBx.Size = new System.Drawing.Size(112, 20);
            CalRevTBx.TabIndex = 3;
            // 
            // CalDescLbl
            // 
            CalDescLbl.AutoSize = true;
            CalDescLbl.Location = new System.Drawing.Point(8, 67);
            CalDescLbl.Name = "CalDescLbl";
            CalDescLbl.Size = new System.Drawing.Size(60, 13);
            CalDescLbl.TabIndex = 4;
            CalDescLbl.Text = "Description";
            // 
            // CalDescTBx
            // 
            CalDescTBx.Location = new System.Drawing.Point(96, 64);
            CalDescTBx.Multiline = true;
            CalDescTBx.Name = "CalDescTBx";
            CalDescTBx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            CalDescTBx.Size = new System.Drawing.Size(312, 96);
            CalDescTBx.TabIndex = 5;
            // 
            // OKBtn
            // 
            OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            OKBtn.Location = new System.Drawing.Point(252, 168);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 6;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            OKBtn.Click += new System.EventHandler(OKBtn_Click);
            // 
            // CancelBtn
            // 
            CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelBtn.Location = new System.Drawing.Point(333, 168);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new System.Drawing.Size(75, 23);
            CancelBtn.TabIndex = 7;
            CancelBtn.Text = "Cancel";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // CalFileInfoDlg
            // 
            AcceptButton = OKBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = CancelBtn;
            ClientSize = new System.Drawing.Size(416, 199);
            Controls.Add(CancelBtn);
            Controls.Add(OKBtn);
            Controls.Add(CalDescTBx);
            Controls.Add(CalDescLbl);
            Controls.Add(CalRevTBx);
            Controls.Add(CalRevLbl);
            Controls.Add(CalFilenameTBx);
            Controls.Add(CalFilenameLbl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CalFileInfoDlg";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Cal Info";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label CalFilenameLbl;
        private System.Windows.Forms.TextBox CalFilenameTBx;
        private System.Windows.Forms.Label CalRevLbl;
        private System.Windows.Forms.TextBox CalRevTBx;
        private System.Windows.Forms.Label CalDescLbl;
        private System.Windows.Forms.TextBox CalDescTBx;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
