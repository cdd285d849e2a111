namespace VisualCfgEd
{
    partial class HelpTopicsDlog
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
            HelpTopicsTBx = new System.Windows.Forms.TextBox();
            OKBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // HelpTopicsTBx
            // 
            HelpTopicsTBx.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            HelpTopicsTBx.Location = new System.Drawing.Point(8, 8);
            HelpTopicsTBx.Multiline = true;
            HelpTopicsTBx.Name = "HelpTopicsTBx";
            HelpTopicsTBx.ReadOnly = true;
            HelpTopicsTBx.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            HelpTopicsTBx.Size = new System.Drawing.Size(576, 248);
            HelpTopicsTBx.TabIndex = 0;
            HelpTopicsTBx.WordWrap = false;
            // 
            // OKBtn
            // 
            OKBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            OKBtn.Location = new System.Drawing.Point(509, 264);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(75, 23);
            OKBtn.TabIndex = 1;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = true;
            // 
            // HelpTopicsDlog
            // 
            AcceptButton = OKBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = OKBtn;
            ClientSize = new System.Drawing.Size(592, 295);
            Controls.Add(OKBtn);
            Controls.Add(HelpTopicsTBx);
            MinimizeBox = false;
            Name = "HelpTopicsDlog";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Help Topics";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox HelpTopicsTBx;
        private System.Windows.Forms.Button OKBtn;
    }
}
