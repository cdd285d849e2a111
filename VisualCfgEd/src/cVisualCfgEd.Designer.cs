#define IN_USE
#define MOVE_CONTROL

using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using WindowsControlLibrary1;

using System.Runtime.InteropServices;



namespace VisualCfgEd
{
    public partial class cVisualCfgEd : Form
    {
        /// <summary>
        /// Builds the main window; layout is suspended until every control is configured, and the
        /// tree image indices 0 to 12 match the node types used.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cVisualCfgEd));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CfgPageOpenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CfgPageCopyAsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GrpPagesOpenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreateGrpPageTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RenameGrpPagesPathsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.DevInfoOpenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DevCfgOpenForInfoTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DevInfoCopyAsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.SetPageCfgPathTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DevCfgOpenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertDevCfgPathToSelPathTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertPagesToDevCfgTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.DevInfoTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalFileInfoTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KeyValPairsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTopicsTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RevHistoryTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testForDependenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testForNamingErrorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewPanelTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewGrpBxTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewDLblTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewLblTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewBtnTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewChkBxTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewRBtnTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewLBxTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewTBxTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewCmbBxTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewSliderTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NewSpinnerTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.MarkAsCompletedTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkAsUncompletedTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkAsCompletedWChildrenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MarkAsUncompletedWChildrenTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.RenameTSMItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.PropertyPnl = new System.Windows.Forms.Panel();
            this.PropOwnerNameLbl = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.RunEditTSBtn = new System.Windows.Forms.ToolStripButton();
            this.RunEditStateLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PageAddTSBtn = new System.Windows.Forms.ToolStripButton();
            this.PageRemoveTSBtn = new System.Windows.Forms.ToolStripButton();
            this.ClearAllTSBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SavePageCfgFileTSBtn = new System.Windows.Forms.ToolStripButton();
            this.SaveAllPagesCfgFileTSBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.GridSpacingTSCmbBx = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.GridSpacingTSTBx = new System.Windows.Forms.ToolStripTextBox();
            this.PasteToTSCmbBx = new System.Windows.Forms.ToolStripComboBox();
            this.SearchTSBtn = new System.Windows.Forms.ToolStripButton();
            this.UseSelPathTSCmbBx = new System.Windows.Forms.ToolStripComboBox();
            this.ChanPageSyntaxTSCmbBx = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.PageCfgPathStatusLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.PropertyPnl.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileTSMItem,
            this.toolStripMenuItem5,
            this.HelpTSMItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileTSMItem
            // 
            this.FileTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CfgPageOpenTSMItem,
            this.CfgPageCopyAsTSMItem,
            this.GrpPagesOpenTSMItem,
            this.CreateGrpPageTSMItem,
            this.RenameGrpPagesPathsTSMItem,
            this.toolStripMenuItem2,
            this.DevInfoOpenTSMItem,
            this.DevCfgOpenForInfoTSMItem,
            this.DevInfoCopyAsTSMItem,
            this.toolStripMenuItem4,
            this.SetPageCfgPathTSMItem,
            this.DevCfgOpenTSMItem,
            this.ConvertDevCfgPathToSelPathTSMItem,
            this.ConvertPagesToDevCfgTSMItem});
            this.FileTSMItem.Name = "FileTSMItem";
            this.FileTSMItem.Size = new System.Drawing.Size(37, 20);
            this.FileTSMItem.Text = "File";
            // 
            // CfgPageOpenTSMItem
            // 
            this.CfgPageOpenTSMItem.Name = "CfgPageOpenTSMItem";
            this.CfgPageOpenTSMItem.Size = new System.Drawing.Size(316, 22);
            this.CfgPageOpenTSMItem.Text = "Cfg Page Open";
            this.CfgPageOpenTSMItem.Click += new System.EventHandler(this.CfgPageOpenTSMItem_Click);
            // 
            // CfgPageCopyAsTSMItem
            // 
            this.CfgPageCopyAsTSMItem.Name = "CfgPageCopyAsTSMItem";
            this.CfgPageCopyAsTSMItem.Size = new System.Drawing.Size(316, 22);
            this.CfgPageCopyAsTSMItem.Text = "Cfg Page CopyAs";
            this.CfgPageCopyAsTSMItem.Click += new System.EventHandler(this.CfgPageCopyAsTSMItem_Click);
            // 
            // GrpPagesOpenTSMItem
            // 
            this.GrpPagesOpenTSMItem.Name = "GrpPagesOpenTSMItem";
            this.GrpPagesOpenTSMItem.Size = new System.Drawing.Size(316, 22);
            this.GrpPagesOpenTSMItem.Text = "Grp Pages Open";
            this.GrpPagesOpenTSMItem.ToolTipText = "Open All Pages In A Grp";
            this.GrpPagesOpenTSMItem.Click += new System.EventHandler(this.GrpPagesOpenTSMItem_Click);
            // 
            // CreateGrpPageTSMItem
            // 
            this.CreateGrpPageTSMItem.Name = "CreateGrpPageTSMItem";
            this.CreateGrpPageTSMItem.Size = new System.Drawing.Size(316, 22);
            this.CreateGrpPageTSMItem.Text = "Create Grp Page";
            this.CreateGrpPageTSMItem.Click += new System.EventHandler(this.CreateGrpPageTSMItem_Click);
            // 
            // RenameGrpPagesPathsTSMItem
            // 
            this.RenameGrpPagesPathsTSMItem.Name = "RenameGrpPagesPathsTSMItem";
            this.RenameGrpPagesPathsTSMItem.Size = new System.Drawing.Size(316, 22);
            this.RenameGrpPagesPathsTSMItem.Text = "Rename Paths In Grp Pages";
            this.RenameGrpPagesPathsTSMItem.Click += new System.EventHandler(this.RenameGrpPagesPathsTSMItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(313, 6);
            // 
            // DevInfoOpenTSMItem
            // 
            this.DevInfoOpenTSMItem.Name = "DevInfoOpenTSMItem";
            this.DevInfoOpenTSMItem.Size = new System.Drawing.Size(316, 22);
            this.DevInfoOpenTSMItem.Text = "Device Info Open";
            this.DevInfoOpenTSMItem.Click += new System.EventHandler(this.DevInfoOpenTSMItem_Click);
            // 
            // DevCfgOpenForInfoTSMItem
            // 
            this.DevCfgOpenForInfoTSMItem.Name = "DevCfgOpenForInfoTSMItem";
            this.DevCfgOpenForInfoTSMItem.Size = new System.Drawing.Size(316, 22);
            this.DevCfgOpenForInfoTSMItem.Text = "Device Cfg Open For Info Only";
            this.DevCfgOpenForInfoTSMItem.Click += new System.EventHandler(this.DevCfgOpenForInfoTSMItem_Click);
            // 
            // DevInfoCopyAsTSMItem
            // 
            this.DevInfoCopyAsTSMItem.Name = "DevInfoCopyAsTSMItem";
            this.DevInfoCopyAsTSMItem.Size = new System.Drawing.Size(316, 22);
            this.DevInfoCopyAsTSMItem.Text = "Device Info CopyAs";
            this.DevInfoCopyAsTSMItem.Click += new System.EventHandler(this.DevInfoCopyAsTSMItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(313, 6);
            // 
            // SetPageCfgPathTSMItem
            // 
            this.SetPageCfgPathTSMItem.Name = "SetPageCfgPathTSMItem";
            this.SetPageCfgPathTSMItem.Size = new System.Drawing.Size(316, 22);
            this.SetPageCfgPathTSMItem.Text = "Set Page Cfg Path";
            this.SetPageCfgPathTSMItem.Click += new System.EventHandler(this.SetPageCfgPathTSMItem_Click);
            // 
            // DevCfgOpenTSMItem
            // 
            this.DevCfgOpenTSMItem.Name = "DevCfgOpenTSMItem";
            this.DevCfgOpenTSMItem.Size = new System.Drawing.Size(316, 22);
            this.DevCfgOpenTSMItem.Text = "Device Cfg Open - Creates Pages";
            this.DevCfgOpenTSMItem.Click += new System.EventHandler(this.DevCfgOpenTSMItem_Click);
            // 
            // ConvertDevCfgPathToSelPathTSMItem
            // 
            this.ConvertDevCfgPathToSelPathTSMItem.Name = "ConvertDevCfgPathToSelPathTSMItem";
            this.ConvertDevCfgPathToSelPathTSMItem.Size = new System.Drawing.Size(316, 22);
            this.ConvertDevCfgPathToSelPathTSMItem.Text = "Convert Current Page Paths To Selected Paths";
            this.ConvertDevCfgPathToSelPathTSMItem.Click += new System.EventHandler(this.ConvertDevCfgPathToSelPathTSMItem_Click);
            // 
            // ConvertPagesToDevCfgTSMItem
            // 
            this.ConvertPagesToDevCfgTSMItem.Name = "ConvertPagesToDevCfgTSMItem";
            this.ConvertPagesToDevCfgTSMItem.Size = new System.Drawing.Size(316, 22);
            this.ConvertPagesToDevCfgTSMItem.Text = "Convert Pages To Device Cfg";
            this.ConvertPagesToDevCfgTSMItem.Click += new System.EventHandler(this.ConvertPagesToDevCfgTSMItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DevInfoTSMItem,
            this.CalFileInfoTSMItem,
            this.KeyValPairsTSMItem});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(55, 20);
            this.toolStripMenuItem5.Text = "Config";
            // 
            // DevInfoTSMItem
            // 
            this.DevInfoTSMItem.Name = "DevInfoTSMItem";
            this.DevInfoTSMItem.Size = new System.Drawing.Size(142, 22);
            this.DevInfoTSMItem.Text = "Device Info";
            this.DevInfoTSMItem.Click += new System.EventHandler(this.DevInfoTSMItem_Click);
            // 
            // CalFileInfoTSMItem
            // 
            this.CalFileInfoTSMItem.Name = "CalFileInfoTSMItem";
            this.CalFileInfoTSMItem.Size = new System.Drawing.Size(142, 22);
            this.CalFileInfoTSMItem.Text = "Cal Info";
            this.CalFileInfoTSMItem.Click += new System.EventHandler(this.CalFileInfoTSMItem_Click);
            // 
            // KeyValPairsTSMItem
            // 
            this.KeyValPairsTSMItem.Name = "KeyValPairsTSMItem";
            this.KeyValPairsTSMItem.Size = new System.Drawing.Size(142, 22);
            this.KeyValPairsTSMItem.Text = "Key/Val Pairs";
            this.KeyValPairsTSMItem.Click += new System.EventHandler(this.KeyValPairsTSMItem_Click);
            // 
            // HelpTSMItem
            // 
            this.HelpTSMItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpTopicsTSMItem,
            this.RevHistoryTSMItem,
            this.diagnosticsToolStripMenuItem});
            this.HelpTSMItem.Name = "HelpTSMItem";
            this.HelpTSMItem.Size = new System.Drawing.Size(44, 20);
            this.HelpTSMItem.Text = "Help";
            // 
            // HelpTopicsTSMItem
            // 
            this.HelpTopicsTSMItem.Name = "HelpTopicsTSMItem";
            this.HelpTopicsTSMItem.Size = new System.Drawing.Size(137, 22);
            this.HelpTopicsTSMItem.Text = "Help Topics";
            this.HelpTopicsTSMItem.Click += new System.EventHandler(this.HelpTopicsTSMItem_Click);
            // 
            // RevHistoryTSMItem
            // 
            this.RevHistoryTSMItem.Name = "RevHistoryTSMItem";
            this.RevHistoryTSMItem.Size = new System.Drawing.Size(137, 22);
            this.RevHistoryTSMItem.Text = "Rev History";
            this.RevHistoryTSMItem.Click += new System.EventHandler(this.RevHistoryTSMItem_Click);
            // 
            // diagnosticsToolStripMenuItem
            // 
            this.diagnosticsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testForDependenciesToolStripMenuItem,
            this.testForNamingErrorsToolStripMenuItem});
            this.diagnosticsToolStripMenuItem.Name = "diagnosticsToolStripMenuItem";
            this.diagnosticsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.diagnosticsToolStripMenuItem.Text = "Diagnostics";
            // 
            // testForDependenciesToolStripMenuItem
            // 
            this.testForDependenciesToolStripMenuItem.Name = "testForDependenciesToolStripMenuItem";
            this.testForDependenciesToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.testForDependenciesToolStripMenuItem.Text = "Test For Dependencies";
            // 
            // testForNamingErrorsToolStripMenuItem
            // 
            this.testForNamingErrorsToolStripMenuItem.Name = "testForNamingErrorsToolStripMenuItem";
            this.testForNamingErrorsToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.testForNamingErrorsToolStripMenuItem.Text = "Test For Naming Errors";
            // 
            // tabControl1
            // 
            this.tabControl1.AllowDrop = true;
            this.tabControl1.Location = new System.Drawing.Point(232, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 687);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.tabControl1_DragOver);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            this.tabControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseDown);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(0, 16);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(232, 376);
            this.propertyGrid1.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.TreeImageList;
            this.treeView1.Location = new System.Drawing.Point(0, 48);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(232, 296);
            this.treeView1.TabIndex = 3;
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewPanelTSMItem,
            this.NewGrpBxTSMItem,
            this.toolStripMenuItem1,
            this.NewDLblTSMItem,
            this.NewLblTSMItem,
            this.NewBtnTSMItem,
            this.NewChkBxTSMItem,
            this.NewRBtnTSMItem,
            this.NewLBxTSMItem,
            this.NewTBxTSMItem,
            this.NewCmbBxTSMItem,
            this.NewSliderTSMItem,
            this.NewSpinnerTSMItem,
            this.toolStripMenuItem3,
            this.DeleteTSMItem,
            this.toolStripMenuItem6,
            this.MarkAsCompletedTSMItem,
            this.MarkAsUncompletedTSMItem,
            this.MarkAsCompletedWChildrenTSMItem,
            this.MarkAsUncompletedWChildrenTSMItem,
            this.toolStripMenuItem7,
            this.RenameTSMItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(234, 424);
            // 
            // NewPanelTSMItem
            // 
            this.NewPanelTSMItem.Image = ((System.Drawing.Image)(resources.GetObject("NewPanelTSMItem.Image")));
            this.NewPanelTSMItem.Name = "NewPanelTSMItem";
            this.NewPanelTSMItem.Size = new System.Drawing.Size(256, 22);
            this.NewPanelTSMItem.Text = "New Panel";
            this.NewPanelTSMItem.Click += new System.EventHandler(this.NewPanelTSMItem_Click);
            // 
            // NewGrpBxTSMItem
            // 
            this.NewGrpBxTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewGrpBx;
            this.NewGrpBxTSMItem.Name = "NewGrpBxTSMItem";
            this.NewGrpBxTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewGrpBxTSMItem.Text = "New GroupBox";
            this.NewGrpBxTSMItem.Click += new System.EventHandler(this.NewGrpBxTSMItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(230, 6);
            // 
            // NewDLblTSMItem
            // 
            this.NewDLblTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewDescLabel;
            this.NewDLblTSMItem.Name = "NewDLblTSMItem";
            this.NewDLblTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewDLblTSMItem.Text = "New Desc Label";
            this.NewDLblTSMItem.Click += new System.EventHandler(this.NewDLblTSMItem_Click);
            // 
            // NewLblTSMItem
            // 
            this.NewLblTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewReadLabel;
            this.NewLblTSMItem.Name = "NewLblTSMItem";
            this.NewLblTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewLblTSMItem.Text = "New Label";
            this.NewLblTSMItem.Click += new System.EventHandler(this.NewLblTSMItem_Click);
            // 
            // NewBtnTSMItem
            // 
            this.NewBtnTSMItem.Image = ((System.Drawing.Image)(resources.GetObject("NewBtnTSMItem.Image")));
            this.NewBtnTSMItem.Name = "NewBtnTSMItem";
            this.NewBtnTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewBtnTSMItem.Text = "New Button";
            this.NewBtnTSMItem.Click += new System.EventHandler(this.NewBtnTSMItem_Click);
            // 
            // NewChkBxTSMItem
            // 
            this.NewChkBxTSMItem.Image = ((System.Drawing.Image)(resources.GetObject("NewChkBxTSMItem.Image")));
            this.NewChkBxTSMItem.Name = "NewChkBxTSMItem";
            this.NewChkBxTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewChkBxTSMItem.Text = "New CheckBox";
            this.NewChkBxTSMItem.Click += new System.EventHandler(this.NewChkBxTSMItem_Click);
            // 
            // NewRBtnTSMItem
            // 
            this.NewRBtnTSMItem.Image = ((System.Drawing.Image)(resources.GetObject("NewRBtnTSMItem.Image")));
            this.NewRBtnTSMItem.Name = "NewRBtnTSMItem";
            this.NewRBtnTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewRBtnTSMItem.Text = "New RadioButton";
            this.NewRBtnTSMItem.Click += new System.EventHandler(this.NewRBtnTSMItem_Click);
            // 
            // NewLBxTSMItem
            // 
            this.NewLBxTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewListBx;
            this.NewLBxTSMItem.Name = "NewLBxTSMItem";
            this.NewLBxTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewLBxTSMItem.Text = "New ListBox";
            this.NewLBxTSMItem.Click += new System.EventHandler(this.NewLBxTSMItem_Click);
            // 
            // NewTBxTSMItem
            // 
            this.NewTBxTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewTextBx;
            this.NewTBxTSMItem.Name = "NewTBxTSMItem";
            this.NewTBxTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewTBxTSMItem.Text = "New TextBox";
            this.NewTBxTSMItem.Click += new System.EventHandler(this.NewTBxTSMItem_Click);
            // 
            // NewCmbBxTSMItem
            // 
            this.NewCmbBxTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewCmbBx;
            this.NewCmbBxTSMItem.Name = "NewCmbBxTSMItem";
            this.NewCmbBxTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewCmbBxTSMItem.Text = "New ComboBox";
            this.NewCmbBxTSMItem.Click += new System.EventHandler(this.NewCmbBxTSMItem_Click);
            // 
            // NewSliderTSMItem
            // 
            this.NewSliderTSMItem.Image = ((System.Drawing.Image)(resources.GetObject("NewSliderTSMItem.Image")));
            this.NewSliderTSMItem.Name = "NewSliderTSMItem";
            this.NewSliderTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewSliderTSMItem.Text = "New Slider";
            this.NewSliderTSMItem.Click += new System.EventHandler(this.NewSliderTSMItem_Click);
            // 
            // NewSpinnerTSMItem
            // 
            this.NewSpinnerTSMItem.Image = global::VisualCfgEd.Properties.Resources.NewSpinr;
            this.NewSpinnerTSMItem.Name = "NewSpinnerTSMItem";
            this.NewSpinnerTSMItem.Size = new System.Drawing.Size(233, 22);
            this.NewSpinnerTSMItem.Text = "New Spinner";
            this.NewSpinnerTSMItem.Click += new System.EventHandler(this.NewSpinnerTSMItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(230, 6);
            // 
            // DeleteTSMItem
            // 
            this.DeleteTSMItem.Name = "DeleteTSMItem";
            this.DeleteTSMItem.Size = new System.Drawing.Size(233, 22);
            this.DeleteTSMItem.Text = "Delete";
            this.DeleteTSMItem.Click += new System.EventHandler(this.DeleteTSMItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(230, 6);
            // 
            // MarkAsCompletedTSMItem
            // 
            this.MarkAsCompletedTSMItem.Name = "MarkAsCompletedTSMItem";
            this.MarkAsCompletedTSMItem.Size = new System.Drawing.Size(233, 22);
            this.MarkAsCompletedTSMItem.Text = "Mark As Completed";
            this.MarkAsCompletedTSMItem.Click += new System.EventHandler(this.MarkAsCompletedTSMItem_Click);
            // 
            // MarkAsUncompletedTSMItem
            // 
            this.MarkAsUncompletedTSMItem.Name = "MarkAsUncompletedTSMItem";
            this.MarkAsUncompletedTSMItem.Size = new System.Drawing.Size(233, 22);
            this.MarkAsUncompletedTSMItem.Text = "Mark As Uncompleted";
            this.MarkAsUncompletedTSMItem.Click += new System.EventHandler(this.MarkAsUncompletedTSMItem_Click);
            // 
            // MarkAsCompletedWChildrenTSMItem
            // 
            this.MarkAsCompletedWChildrenTSMItem.Name = "MarkAsCompletedWChildrenTSMItem";
            this.MarkAsCompletedWChildrenTSMItem.Size = new System.Drawing.Size(233, 22);
            this.MarkAsCompletedWChildrenTSMItem.Text = "Mark As Completed W/Children";
            this.MarkAsCompletedWChildrenTSMItem.Click += new System.EventHandler(this.MarkAsCompletedWChildrenTSMItem_Click);
            // 
            // MarkAsUncompletedWChildrenTSMItem
            // 
            this.MarkAsUncompletedWChildrenTSMItem.Name = "MarkAsUncompletedWChildrenTSMItem";
            this.MarkAsUncompletedWChildrenTSMItem.Size = new System.Drawing.Size(233, 22);
            this.MarkAsUncompletedWChildrenTSMItem.Text = "Mark As Uncompleted W/Children";
            this.MarkAsUncompletedWChildrenTSMItem.Click += new System.EventHandler(this.MarkAsUncompletedWChildrenTSMItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(230, 6);
            // 
            // RenameTSMItem
            // 
            this.RenameTSMItem.Name = "RenameTSMItem";
            this.RenameTSMItem.Size = new System.Drawing.Size(233, 22);
            this.RenameTSMItem.Text = "Rename";
            this.RenameTSMItem.Click += new System.EventHandler(this.RenameTSMItem_Click);
            // 
            // TreeImageList
            // 
            this.TreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeImageList.ImageStream")));
            this.TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeImageList.Images.SetKeyName(0, "NewPage.bmp");
            this.TreeImageList.Images.SetKeyName(1, "NewPanel.bmp");
            this.TreeImageList.Images.SetKeyName(2, "NewGrpBx.bmp");
            this.TreeImageList.Images.SetKeyName(3, "NewDescLabel.bmp");
            this.TreeImageList.Images.SetKeyName(4, "NewReadLabel.bmp");
            this.TreeImageList.Images.SetKeyName(5, "NewBtn.bmp");
            this.TreeImageList.Images.SetKeyName(6, "NewChkBx.bmp");
            this.TreeImageList.Images.SetKeyName(7, "NewRadioBtn.bmp");
            this.TreeImageList.Images.SetKeyName(8, "NewCmbBx.bmp");
            this.TreeImageList.Images.SetKeyName(9, "NewListBx.bmp");
            this.TreeImageList.Images.SetKeyName(10, "NewTextBx.bmp");
            this.TreeImageList.Images.SetKeyName(11, "NewSlider.bmp");
            this.TreeImageList.Images.SetKeyName(12, "NewSpinr1.bmp");
            // 
            // PropertyPnl
            // 
            this.PropertyPnl.Controls.Add(this.PropOwnerNameLbl);
            this.PropertyPnl.Controls.Add(this.propertyGrid1);
            this.PropertyPnl.Location = new System.Drawing.Point(0, 344);
            this.PropertyPnl.Name = "PropertyPnl";
            this.PropertyPnl.Size = new System.Drawing.Size(232, 392);
            this.PropertyPnl.TabIndex = 4;
            // 
            // PropOwnerNameLbl
            // 
            this.PropOwnerNameLbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.PropOwnerNameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PropOwnerNameLbl.Location = new System.Drawing.Point(0, 0);
            this.PropOwnerNameLbl.Name = "PropOwnerNameLbl";
            this.PropOwnerNameLbl.Size = new System.Drawing.Size(232, 16);
            this.PropOwnerNameLbl.TabIndex = 3;
            this.PropOwnerNameLbl.Text = "label1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RunEditTSBtn,
            this.RunEditStateLbl,
            this.toolStripSeparator2,
            this.PageAddTSBtn,
            this.PageRemoveTSBtn,
            this.ClearAllTSBtn,
            this.toolStripSeparator1,
            this.SavePageCfgFileTSBtn,
            this.SaveAllPagesCfgFileTSBtn,
            this.toolStripSeparator3,
            this.GridSpacingTSCmbBx,
            this.toolStripLabel1,
            this.GridSpacingTSTBx,
            this.PasteToTSCmbBx,
            this.SearchTSBtn,
            this.UseSelPathTSCmbBx,
            this.ChanPageSyntaxTSCmbBx});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1016, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // RunEditTSBtn
            // 
            this.RunEditTSBtn.CheckOnClick = true;
            this.RunEditTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RunEditTSBtn.Image = global::VisualCfgEd.Properties.Resources.RunPgm;
            this.RunEditTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RunEditTSBtn.Name = "RunEditTSBtn";
            this.RunEditTSBtn.Size = new System.Drawing.Size(23, 22);
            this.RunEditTSBtn.ToolTipText = "Switch To Run Mode";
            this.RunEditTSBtn.Click += new System.EventHandler(this.RunEditTSBtn_Click);
            // 
            // RunEditStateLbl
            // 
            this.RunEditStateLbl.AutoSize = false;
            this.RunEditStateLbl.ForeColor = System.Drawing.Color.Red;
            this.RunEditStateLbl.Name = "RunEditStateLbl";
            this.RunEditStateLbl.Size = new System.Drawing.Size(98, 22);
            this.RunEditStateLbl.Text = "Currently Editing";
            this.RunEditStateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PageAddTSBtn
            // 
            this.PageAddTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PageAddTSBtn.Image = global::VisualCfgEd.Properties.Resources.Add;
            this.PageAddTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PageAddTSBtn.Name = "PageAddTSBtn";
            this.PageAddTSBtn.Size = new System.Drawing.Size(23, 22);
            this.PageAddTSBtn.ToolTipText = "Add A Page";
            this.PageAddTSBtn.Click += new System.EventHandler(this.PageAddTSBtn_Click);
            // 
            // PageRemoveTSBtn
            // 
            this.PageRemoveTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PageRemoveTSBtn.Image = global::VisualCfgEd.Properties.Resources.Subtract;
            this.PageRemoveTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PageRemoveTSBtn.Name = "PageRemoveTSBtn";
            this.PageRemoveTSBtn.Size = new System.Drawing.Size(23, 22);
            this.PageRemoveTSBtn.ToolTipText = "Remove A Page";
            this.PageRemoveTSBtn.Click += new System.EventHandler(this.PageRemoveTSBtn_Click);
            // 
            // ClearAllTSBtn
            // 
            this.ClearAllTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ClearAllTSBtn.Image = global::VisualCfgEd.Properties.Resources.ClearAll1;
            this.ClearAllTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearAllTSBtn.Name = "ClearAllTSBtn";
            this.ClearAllTSBtn.Size = new System.Drawing.Size(23, 22);
            this.ClearAllTSBtn.ToolTipText = "Clear All";
            this.ClearAllTSBtn.Click += new System.EventHandler(this.ClearAllTSBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // SavePageCfgFileTSBtn
            // 
            this.SavePageCfgFileTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SavePageCfgFileTSBtn.Image = global::VisualCfgEd.Properties.Resources.WriteToFile;
            this.SavePageCfgFileTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SavePageCfgFileTSBtn.Name = "SavePageCfgFileTSBtn";
            this.SavePageCfgFileTSBtn.Size = new System.Drawing.Size(23, 22);
            this.SavePageCfgFileTSBtn.ToolTipText = "Save Current Cfg And Cal Page";
            this.SavePageCfgFileTSBtn.Click += new System.EventHandler(this.SavePageCfgFileTSBtn_Click);
            // 
            // SaveAllPagesCfgFileTSBtn
            // 
            this.SaveAllPagesCfgFileTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveAllPagesCfgFileTSBtn.Image = global::VisualCfgEd.Properties.Resources.WriteToFiles;
            this.SaveAllPagesCfgFileTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveAllPagesCfgFileTSBtn.Name = "SaveAllPagesCfgFileTSBtn";
            this.SaveAllPagesCfgFileTSBtn.Size = new System.Drawing.Size(23, 22);
            this.SaveAllPagesCfgFileTSBtn.Text = "toolStripButton1";
            this.SaveAllPagesCfgFileTSBtn.ToolTipText = "Save All Cfg And Cal Pages";
            this.SaveAllPagesCfgFileTSBtn.Click += new System.EventHandler(this.SaveAllPagesCfgFileTSBtn_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // GridSpacingTSCmbBx
            // 
            this.GridSpacingTSCmbBx.AutoSize = false;
            this.GridSpacingTSCmbBx.Items.AddRange(new object[] {
            "Grid On",
            "Grid Off"});
            this.GridSpacingTSCmbBx.Name = "GridSpacingTSCmbBx";
            this.GridSpacingTSCmbBx.Size = new System.Drawing.Size(65, 23);
            this.GridSpacingTSCmbBx.Text = "Grid On";
            this.GridSpacingTSCmbBx.ToolTipText = "Grid Enabled";
            this.GridSpacingTSCmbBx.SelectedIndexChanged += new System.EventHandler(this.GridSpacingTSCmbBx_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(74, 22);
            this.toolStripLabel1.Text = "Grid Spacing";
            // 
            // GridSpacingTSTBx
            // 
            this.GridSpacingTSTBx.AutoSize = false;
            this.GridSpacingTSTBx.Name = "GridSpacingTSTBx";
            this.GridSpacingTSTBx.Size = new System.Drawing.Size(25, 25);
            this.GridSpacingTSTBx.Text = "8";
            this.GridSpacingTSTBx.ToolTipText = "Grid Spacing Value";
            this.GridSpacingTSTBx.Leave += new System.EventHandler(this.GridSpacingTSTBx_Leave);
            // 
            // PasteToTSCmbBx
            // 
            this.PasteToTSCmbBx.AutoSize = false;
            this.PasteToTSCmbBx.Items.AddRange(new object[] {
            "Paste to origin",
            "Paste to mouse"});
            this.PasteToTSCmbBx.Name = "PasteToTSCmbBx";
            this.PasteToTSCmbBx.Size = new System.Drawing.Size(106, 23);
            this.PasteToTSCmbBx.Text = "Paste to origin";
            this.PasteToTSCmbBx.ToolTipText = "Copy and Paste destination";
            this.PasteToTSCmbBx.SelectedIndexChanged += new System.EventHandler(this.PasteToTSCmbBx_SelectedIndexChanged);
            // 
            // SearchTSBtn
            // 
            this.SearchTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SearchTSBtn.Image = global::VisualCfgEd.Properties.Resources.Search1;
            this.SearchTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchTSBtn.Name = "SearchTSBtn";
            this.SearchTSBtn.Size = new System.Drawing.Size(23, 22);
            this.SearchTSBtn.ToolTipText = "Search";
            this.SearchTSBtn.Click += new System.EventHandler(this.SearchTSBtn_Click);
            // 
            // UseSelPathTSCmbBx
            // 
            this.UseSelPathTSCmbBx.Items.AddRange(new object[] {
            "Use selected path",
            "Don\'t use selected path"});
            this.UseSelPathTSCmbBx.Name = "UseSelPathTSCmbBx";
            this.UseSelPathTSCmbBx.Size = new System.Drawing.Size(121, 25);
            this.UseSelPathTSCmbBx.Text = "Use selected path";
            this.UseSelPathTSCmbBx.ToolTipText = "Use selected path";
            this.UseSelPathTSCmbBx.SelectedIndexChanged += new System.EventHandler(this.UseSelPathTSCmbBx_SelectedIndexChanged);
            // 
            // ChanPageSyntaxTSCmbBx
            // 
            this.ChanPageSyntaxTSCmbBx.Items.AddRange(new object[] {
            "Use old 4 digit",
            "Use new 4 digit"});
            this.ChanPageSyntaxTSCmbBx.Name = "ChanPageSyntaxTSCmbBx";
            this.ChanPageSyntaxTSCmbBx.Size = new System.Drawing.Size(121, 25);
            this.ChanPageSyntaxTSCmbBx.Text = "Use old 4 digit";
            this.ChanPageSyntaxTSCmbBx.ToolTipText = "Use selected chan/page syntax";
            this.ChanPageSyntaxTSCmbBx.SelectedIndexChanged += new System.EventHandler(this.ChanPageSyntaxTSCmbBx_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.PageCfgPathStatusLbl});
            this.statusStrip1.Location = new System.Drawing.Point(0, 735);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(85, 17);
            this.toolStripStatusLabel1.Text = "Page Cfg Path:";
            // 
            // PageCfgPathStatusLbl
            // 
            this.PageCfgPathStatusLbl.Name = "PageCfgPathStatusLbl";
            this.PageCfgPathStatusLbl.Size = new System.Drawing.Size(31, 17);
            this.PageCfgPathStatusLbl.Text = "path";
            // 
            // cVisualCfgEd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 757);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.PropertyPnl);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "cVisualCfgEd";
            this.Text = "Visual Cfg Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cVisualCfgEd_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.PropertyPnl.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
