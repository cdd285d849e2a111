namespace SPISupport
{
    partial class UpdateStatusDlg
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
            this.ActionTitleLbl = new System.Windows.Forms.Label();
            this.ActionLbl = new System.Windows.Forms.Label();
            this.FileTitleLbl = new System.Windows.Forms.Label();
            this.FileLbl = new System.Windows.Forms.Label();
            this.SourceTitleLbl = new System.Windows.Forms.Label();
            this.SourceLbl = new System.Windows.Forms.Label();
            this.DestinationTitleLbl = new System.Windows.Forms.Label();
            this.DestinationLbl = new System.Windows.Forms.Label();
            this.TotalTitleLbl = new System.Windows.Forms.Label();
            this.TotalLbl = new System.Windows.Forms.Label();
            this.StepTitleLbl = new System.Windows.Forms.Label();
            this.StepLbl = new System.Windows.Forms.Label();
            this.TimeLeftTitleLbl = new System.Windows.Forms.Label();
            this.TimeLeftLbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ActionTitleLbl
            // 
            this.ActionTitleLbl.Location = new System.Drawing.Point(8, 8);
            this.ActionTitleLbl.Name = "ActionTitleLbl";
            this.ActionTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.ActionTitleLbl.Text = "Action:";
            // 
            // ActionLbl
            // 
            this.ActionLbl.AutoEllipsis = true;
            this.ActionLbl.Location = new System.Drawing.Point(76, 8);
            this.ActionLbl.Name = "ActionLbl";
            this.ActionLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // FileTitleLbl
            // 
            this.FileTitleLbl.Location = new System.Drawing.Point(8, 32);
            this.FileTitleLbl.Name = "FileTitleLbl";
            this.FileTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.FileTitleLbl.Text = "File:";
            // 
            // FileLbl
            // 
            this.FileLbl.AutoEllipsis = true;
            this.FileLbl.Location = new System.Drawing.Point(76, 32);
            this.FileLbl.Name = "FileLbl";
            this.FileLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // SourceTitleLbl
            // 
            this.SourceTitleLbl.Location = new System.Drawing.Point(8, 56);
            this.SourceTitleLbl.Name = "SourceTitleLbl";
            this.SourceTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.SourceTitleLbl.Text = "From:";
            // 
            // SourceLbl
            // 
            this.SourceLbl.AutoEllipsis = true;
            this.SourceLbl.Location = new System.Drawing.Point(76, 56);
            this.SourceLbl.Name = "SourceLbl";
            this.SourceLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // DestinationTitleLbl
            // 
            this.DestinationTitleLbl.Location = new System.Drawing.Point(8, 80);
            this.DestinationTitleLbl.Name = "DestinationTitleLbl";
            this.DestinationTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.DestinationTitleLbl.Text = "To:";
            // 
            // DestinationLbl
            // 
            this.DestinationLbl.AutoEllipsis = true;
            this.DestinationLbl.Location = new System.Drawing.Point(76, 80);
            this.DestinationLbl.Name = "DestinationLbl";
            this.DestinationLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // TotalTitleLbl
            // 
            this.TotalTitleLbl.Location = new System.Drawing.Point(8, 104);
            this.TotalTitleLbl.Name = "TotalTitleLbl";
            this.TotalTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.TotalTitleLbl.Text = "Update:";
            // 
            // TotalLbl
            // 
            this.TotalLbl.AutoEllipsis = true;
            this.TotalLbl.Location = new System.Drawing.Point(76, 104);
            this.TotalLbl.Name = "TotalLbl";
            this.TotalLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // StepTitleLbl
            // 
            this.StepTitleLbl.Location = new System.Drawing.Point(8, 128);
            this.StepTitleLbl.Name = "StepTitleLbl";
            this.StepTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.StepTitleLbl.Text = "Step:";
            // 
            // StepLbl
            // 
            this.StepLbl.AutoEllipsis = true;
            this.StepLbl.Location = new System.Drawing.Point(76, 128);
            this.StepLbl.Name = "StepLbl";
            this.StepLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // TimeLeftTitleLbl
            // 
            this.TimeLeftTitleLbl.Location = new System.Drawing.Point(8, 152);
            this.TimeLeftTitleLbl.Name = "TimeLeftTitleLbl";
            this.TimeLeftTitleLbl.Size = new System.Drawing.Size(64, 20);
            this.TimeLeftTitleLbl.Text = "Time left:";
            // 
            // TimeLeftLbl
            // 
            this.TimeLeftLbl.AutoEllipsis = true;
            this.TimeLeftLbl.Location = new System.Drawing.Point(76, 152);
            this.TimeLeftLbl.Name = "TimeLeftLbl";
            this.TimeLeftLbl.Size = new System.Drawing.Size(400, 20);
            // 
            // UpdateStatusDlg
            // 
            this.ClientSize = new System.Drawing.Size(484, 196);
            this.Controls.Add(this.ActionTitleLbl);
            this.Controls.Add(this.ActionLbl);
            this.Controls.Add(this.FileTitleLbl);
            this.Controls.Add(this.FileLbl);
            this.Controls.Add(this.SourceTitleLbl);
            this.Controls.Add(this.SourceLbl);
            this.Controls.Add(this.DestinationTitleLbl);
            this.Controls.Add(this.DestinationLbl);
            this.Controls.Add(this.TotalTitleLbl);
            this.Controls.Add(this.TotalLbl);
            this.Controls.Add(this.StepTitleLbl);
            this.Controls.Add(this.StepLbl);
            this.Controls.Add(this.TimeLeftTitleLbl);
            this.Controls.Add(this.TimeLeftLbl);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UpdateStatusDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Program Update";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label ActionTitleLbl;
        private System.Windows.Forms.Label ActionLbl;
        private System.Windows.Forms.Label FileTitleLbl;
        private System.Windows.Forms.Label FileLbl;
        private System.Windows.Forms.Label SourceTitleLbl;
        private System.Windows.Forms.Label SourceLbl;
        private System.Windows.Forms.Label DestinationTitleLbl;
        private System.Windows.Forms.Label DestinationLbl;
        private System.Windows.Forms.Label TotalTitleLbl;
        private System.Windows.Forms.Label TotalLbl;
        private System.Windows.Forms.Label StepTitleLbl;
        private System.Windows.Forms.Label StepLbl;
        private System.Windows.Forms.Label TimeLeftTitleLbl;
        private System.Windows.Forms.Label TimeLeftLbl;
    }
}
