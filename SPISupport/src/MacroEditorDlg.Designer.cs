namespace SPISupport
{
    partial class MacroEditorDlg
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
            this.MacrosLbl = new System.Windows.Forms.Label();
            this.MacrosLBx = new System.Windows.Forms.ListBox();
            this.ComponentsLbl = new System.Windows.Forms.Label();
            this.ComponentsLBx = new System.Windows.Forms.ListBox();
            this.RecordChkBx = new System.Windows.Forms.CheckBox();
            this.RunBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MacrosLbl
            // 
            this.MacrosLbl.Location = new System.Drawing.Point(8, 8);
            this.MacrosLbl.Name = "MacrosLbl";
            this.MacrosLbl.Size = new System.Drawing.Size(160, 16);
            this.MacrosLbl.Text = "Macros";
            // 
            // MacrosLBx
            // 
            this.MacrosLBx.Location = new System.Drawing.Point(8, 28);
            this.MacrosLBx.Name = "MacrosLBx";
            this.MacrosLBx.Size = new System.Drawing.Size(160, 212);
            this.MacrosLBx.TabIndex = 0;
            this.MacrosLBx.SelectedIndexChanged += new System.EventHandler(this.MacrosLBx_SelectedIndexChanged);
            // 
            // ComponentsLbl
            // 
            this.ComponentsLbl.Location = new System.Drawing.Point(180, 8);
            this.ComponentsLbl.Name = "ComponentsLbl";
            this.ComponentsLbl.Size = new System.Drawing.Size(300, 16);
            this.ComponentsLbl.Text = "Components: address, value, R4, R5, write";
            // 
            // ComponentsLBx
            // 
            this.ComponentsLBx.Font = new System.Drawing.Font("Courier New", 8F);
            this.ComponentsLBx.Location = new System.Drawing.Point(180, 28);
            this.ComponentsLBx.Name = "ComponentsLBx";
            this.ComponentsLBx.Size = new System.Drawing.Size(300, 212);
            this.ComponentsLBx.TabIndex = 1;
            // 
            // RecordChkBx
            // 
            this.RecordChkBx.Location = new System.Drawing.Point(8, 250);
            this.RecordChkBx.Name = "RecordChkBx";
            this.RecordChkBx.Size = new System.Drawing.Size(160, 24);
            this.RecordChkBx.TabIndex = 2;
            this.RecordChkBx.Text = "Record control changes";
            this.RecordChkBx.CheckedChanged += new System.EventHandler(this.RecordChkBx_CheckedChanged);
            // 
            // RunBtn
            // 
            this.RunBtn.Location = new System.Drawing.Point(300, 250);
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.Size = new System.Drawing.Size(80, 24);
            this.RunBtn.TabIndex = 3;
            this.RunBtn.Text = "Run";
            this.RunBtn.Click += new System.EventHandler(this.RunBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(400, 250);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(80, 24);
            this.SaveBtn.TabIndex = 4;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // MacroEditorDlg
            // 
            this.ClientSize = new System.Drawing.Size(490, 284);
            this.Controls.Add(this.MacrosLbl);
            this.Controls.Add(this.MacrosLBx);
            this.Controls.Add(this.ComponentsLbl);
            this.Controls.Add(this.ComponentsLBx);
            this.Controls.Add(this.RecordChkBx);
            this.Controls.Add(this.RunBtn);
            this.Controls.Add(this.SaveBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MacroEditorDlg";
            this.Text = "Macro Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MacroEditorDlg_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label MacrosLbl;
        private System.Windows.Forms.ListBox MacrosLBx;
        private System.Windows.Forms.Label ComponentsLbl;
        private System.Windows.Forms.ListBox ComponentsLBx;
        private System.Windows.Forms.CheckBox RecordChkBx;
        private System.Windows.Forms.Button RunBtn;
        private System.Windows.Forms.Button SaveBtn;
    }
}
