namespace SPIGroupLauncher
{
    partial class GrpLauncherForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrpLauncherForm));
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SPIGrpOpenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SPIGrpSaveAsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChipSelCmbBx = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.StartUpFilenameTBx = new System.Windows.Forms.TextBox();
            this.LaunchBtn = new System.Windows.Forms.Button();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.DelBtn = new System.Windows.Forms.Button();
            this.AddBtn = new System.Windows.Forms.Button();
            this.OpenDirBtn = new System.Windows.Forms.Button();
            this.DevCfgFilenameTBx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CfgsLBx = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.GrpFilenameTBx = new System.Windows.Forms.TextBox();
            this.MainMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(1016, 24);
            this.MainMenu.TabIndex = 2;
            this.MainMenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SPIGrpOpenTSMItem,
            this.SPIGrpSaveAsTSMItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // SPIGrpOpenTSMItem
            // 
            this.SPIGrpOpenTSMItem.Name = "SPIGrpOpenTSMItem";
            this.SPIGrpOpenTSMItem.Size = new System.Drawing.Size(161, 22);
            this.SPIGrpOpenTSMItem.Text = "SPI Group Open";
            this.SPIGrpOpenTSMItem.Click += new System.EventHandler(this.SPIGrpOpenTSMItem_Click);
            // 
            // SPIGrpSaveAsTSMItem
            // 
            this.SPIGrpSaveAsTSMItem.Name = "SPIGrpSaveAsTSMItem";
            this.SPIGrpSaveAsTSMItem.Size = new System.Drawing.Size(161, 22);
            this.SPIGrpSaveAsTSMItem.Text = "SPI Group SaveAs";
            this.SPIGrpSaveAsTSMItem.Click += new System.EventHandler(this.SPIGrpSaveAsTSMItem_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(201)))), ((int)(((byte)(233)))));
            this.panel2.Controls.Add(this.ChipSelCmbBx);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.StartUpFilenameTBx);
            this.panel2.Controls.Add(this.LaunchBtn);
            this.panel2.Controls.Add(this.ClearBtn);
            this.panel2.Controls.Add(this.DelBtn);
            this.panel2.Controls.Add(this.AddBtn);
            this.panel2.Controls.Add(this.OpenDirBtn);
            this.panel2.Controls.Add(this.DevCfgFilenameTBx);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.CfgsLBx);
            this.panel2.Location = new System.Drawing.Point(8, 104);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 352);
            this.panel2.TabIndex = 4;
            // 
            // ChipSelCmbBx
            // 
            this.ChipSelCmbBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChipSelCmbBx.FormattingEnabled = true;
            this.ChipSelCmbBx.Location = new System.Drawing.Point(200, 104);
            this.ChipSelCmbBx.Name = "ChipSelCmbBx";
            this.ChipSelCmbBx.Size = new System.Drawing.Size(40, 21);
            this.ChipSelCmbBx.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(198, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 32);
            this.label5.TabIndex = 8;
            this.label5.Text = "Chip Sel #";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 32);
            this.label4.TabIndex = 7;
            this.label4.Text = "Corresponding device cfg,i.e. AD9447_14bit_250MSspiengR03.cfg";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(880, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Open directory";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "The proper extension will be added.";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(472, 16);
            this.label8.TabIndex = 6;
            this.label8.Text = "[CS]    Startup filename            Modified device cfg filename            Modified device cal filename";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "StartUp file,i.e. SPIAD9447I2";
            // 
            // StartUpFilenameTBx
            // 
            this.StartUpFilenameTBx.Location = new System.Drawing.Point(8, 104);
            this.StartUpFilenameTBx.Name = "StartUpFilenameTBx";
            this.StartUpFilenameTBx.Size = new System.Drawing.Size(176, 20);
            this.StartUpFilenameTBx.TabIndex = 1;
            this.StartUpFilenameTBx.Leave += new System.EventHandler(this.StartUpFilenameTBx_Leave);
            // 
            // LaunchBtn
            // 
            this.LaunchBtn.Location = new System.Drawing.Point(904, 312);
            this.LaunchBtn.Name = "LaunchBtn";
            this.LaunchBtn.Size = new System.Drawing.Size(88, 23);
            this.LaunchBtn.TabIndex = 4;
            this.LaunchBtn.Text = "Launch";
            this.LaunchBtn.UseVisualStyleBackColor = true;
            this.LaunchBtn.Click += new System.EventHandler(this.LaunchBtn_Click);
            // 
            // ClearBtn
            // 
            this.ClearBtn.Location = new System.Drawing.Point(904, 272);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(88, 23);
            this.ClearBtn.TabIndex = 4;
            this.ClearBtn.Text = "Clear";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // DelBtn
            // 
            this.DelBtn.Location = new System.Drawing.Point(904, 248);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new System.Drawing.Size(88, 23);
            this.DelBtn.TabIndex = 4;
            this.DelBtn.Text = "Delete";
            this.DelBtn.UseVisualStyleBackColor = true;
            this.DelBtn.Click += new System.EventHandler(this.DelBtn_Click);
            // 
            // AddBtn
            // 
            this.AddBtn.Location = new System.Drawing.Point(904, 224);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(88, 23);
            this.AddBtn.TabIndex = 4;
            this.AddBtn.Text = "Add";
            this.AddBtn.UseVisualStyleBackColor = true;
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // OpenDirBtn
            // 
            this.OpenDirBtn.Location = new System.Drawing.Point(960, 136);
            this.OpenDirBtn.Name = "OpenDirBtn";
            this.OpenDirBtn.Size = new System.Drawing.Size(32, 22);
            this.OpenDirBtn.TabIndex = 3;
            this.OpenDirBtn.Text = ">>";
            this.OpenDirBtn.UseVisualStyleBackColor = true;
            this.OpenDirBtn.Click += new System.EventHandler(this.OpenDirBtn_Click);
            // 
            // DevCfgFilenameTBx
            // 
            this.DevCfgFilenameTBx.Location = new System.Drawing.Point(8, 160);
            this.DevCfgFilenameTBx.Name = "DevCfgFilenameTBx";
            this.DevCfgFilenameTBx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.DevCfgFilenameTBx.Size = new System.Drawing.Size(984, 20);
            this.DevCfgFilenameTBx.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(984, 56);
            this.label2.TabIndex = 1;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // CfgsLBx
            // 
            this.CfgsLBx.FormattingEnabled = true;
            this.CfgsLBx.Location = new System.Drawing.Point(8, 208);
            this.CfgsLBx.Name = "CfgsLBx";
            this.CfgsLBx.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.CfgsLBx.Size = new System.Drawing.Size(888, 134);
            this.CfgsLBx.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.GrpFilenameTBx);
            this.panel1.Location = new System.Drawing.Point(8, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 72);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 32);
            this.label1.TabIndex = 1;
            this.label1.Text = "Enter a group filename, i.e. SPIGrp1 The proper extension will be added.";
            // 
            // GrpFilenameTBx
            // 
            this.GrpFilenameTBx.Location = new System.Drawing.Point(8, 40);
            this.GrpFilenameTBx.Name = "GrpFilenameTBx";
            this.GrpFilenameTBx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.GrpFilenameTBx.Size = new System.Drawing.Size(984, 20);
            this.GrpFilenameTBx.TabIndex = 0;
            this.GrpFilenameTBx.Leave += new System.EventHandler(this.GrpFilenameTBx_Leave);
            // 
            // GrpLauncherForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 464);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "GrpLauncherForm";
            this.Text = "SPI Group Launcher";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SPIGrpOpenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem SPIGrpSaveAsTSMItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox ChipSelCmbBx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox StartUpFilenameTBx;
        private System.Windows.Forms.Button ClearBtn;
        private System.Windows.Forms.Button DelBtn;
        private System.Windows.Forms.Button AddBtn;
        private System.Windows.Forms.Button OpenDirBtn;
        private System.Windows.Forms.TextBox DevCfgFilenameTBx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox CfgsLBx;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox GrpFilenameTBx;
        private System.Windows.Forms.Button LaunchBtn;
        private System.Windows.Forms.Label label8;
    }
}
