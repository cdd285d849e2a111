namespace VisualCfgEd
{
    partial class MovePageDlg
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
            PageLBx = new System.Windows.Forms.ListBox();
            MoveUpBtn = new System.Windows.Forms.Button();
            MoveDnBtn = new System.Windows.Forms.Button();
            OKBtn = new System.Windows.Forms.Button();
            CancelBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // PageLBx
            // 
            PageLBx.FormattingEnabled = true;
            PageLBx.Location = new System.Drawing.Point(8, 8);
            PageLBx.Name = "PageLBx";
            PageLBx.Size = new System.Drawing.Size(216, 277);
            PageLBx.TabIndex = 0;
            // 
            // MoveUpBtn
            // 
            MoveUpBtn.Location = new System.Drawing.Point(232, 16);
            MoveUpBtn.Name = "MoveUpBtn";
            MoveUpBtn.Size = new System.Drawing.Size(75, 23);
            MoveUpBtn.TabIndex = 1;
            MoveUpBtn.Text = "Move Up";
            MoveUpBtn.UseVisualStyleBackColor = true;
            // 
            // MoveDnBtn
            // 
            MoveDnBtn.Location = new System.Drawing.Point(232, 48);
            MoveDnBtn.Name = "MoveDnBtn";
            MoveDnBtn.Size = new System.Drawing.Size(75, 23);
            MoveDnBtn.TabIndex = 2;
            MoveDnBtn.Text = "Move Down";
            MoveDnBtn.UseVisualStyleBackColor = true;
            // 
            // OKBtn
            // 
            OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            OKBtn.Location = new System.Drawing.Point(232, 208);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 3;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelBtn.Location = new System.Drawing.Point(232, 240);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new System.Drawing.Size(75, 23);
            CancelBtn.TabIndex = 4;
            CancelBtn.Text = "Cancel";
            CancelBtn.UseVisualStyleBackColor = true;
            // 
            // MovePageDlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(315, 293);
            Controls.Add(CancelBtn);
            Controls.Add(OKBtn);
            Controls.Add(MoveDnBtn);
            Controls.Add(MoveUpBtn);
            Controls.Add(PageLBx);
            Name = "MovePageDlg";
            Text = "Move Page";
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox PageLBx;
        private System.Windows.Forms.Button MoveUpBtn;
        private System.Windows.Forms.Button MoveDnBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
