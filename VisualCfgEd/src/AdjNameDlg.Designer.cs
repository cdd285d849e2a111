namespace VisualCfgEd
{
    partial class AdjNameDlg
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
            ModifierLbl = new System.Windows.Forms.Label();
            ModifierTBx = new System.Windows.Forms.TextBox();
            OKBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // ModifierLbl
            // 
            ModifierLbl.Location = new System.Drawing.Point(8, 8);
            ModifierLbl.Name = "ModifierLbl";
            ModifierLbl.Size = new System.Drawing.Size(280, 30);
            ModifierLbl.TabIndex = 0;
            ModifierLbl.Text = "Name modifier, put in front of each pasted item's type (for example Fan gives FanLbl):";
            // 
            // ModifierTBx
            // 
            ModifierTBx.Location = new System.Drawing.Point(8, 44);
            ModifierTBx.Name = "ModifierTBx";
            ModifierTBx.Size = new System.Drawing.Size(200, 20);
            ModifierTBx.TabIndex = 1;
            // 
            // OKBtn
            // 
            OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            OKBtn.Location = new System.Drawing.Point(216, 42);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 2;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            // 
            // AdjNameDlg
            // 
            AcceptButton = OKBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(299, 73);
            Controls.Add(OKBtn);
            Controls.Add(ModifierTBx);
            Controls.Add(ModifierLbl);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AdjNameDlg";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Paste: Name Modifier";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(AdjNameDlg_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label ModifierLbl;
        private System.Windows.Forms.TextBox ModifierTBx;
        private System.Windows.Forms.Button OKBtn;
    }
}
