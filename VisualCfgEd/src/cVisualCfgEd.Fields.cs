using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VisualCfgEd
{
    public partial class cVisualCfgEd : Form
    {
        #region GDI imports

        // Raster operation that draws the rubber-band outlines; drawing an XOR outline a second
        // time erases it.
        private const int DM_XOR = 7;

        [DllImport("gdi32.dll")]
        private static extern int GetROP2(IntPtr hdc);

        [DllImport("gdi32.dll")]
        private static extern int SetROP2(IntPtr hdc, int draw_mode);

        [DllImport("gdi32.dll")]
        private static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr old_point);

        [DllImport("gdi32.dll")]
        private static extern bool LineTo(IntPtr hdc, int x, int y);

        /// <summary>
        /// Where gdi32 is missing (Mono on Linux): the outline of the rectangle with corners pt1
        /// and pt2 in the surface's client coordinates, drawn as a reversible frame on the screen.
        /// As with the XOR pen, drawing the same outline again erases it.
        /// </summary>
        private static void DrawReversibleOutline(Control surface, Point pt1, Point pt2)
        {
            Rectangle rect = Rectangle.FromLTRB(Math.Min(pt1.X, pt2.X), Math.Min(pt1.Y, pt2.Y), Math.Max(pt1.X, pt2.X), Math.Max(pt1.Y, pt2.Y));
            ControlPaint.DrawReversibleFrame(surface.RectangleToScreen(rect), surface.BackColor, FrameStyle.Dashed);
        }

        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CfgPageOpenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CfgPageCopyAsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem GrpPagesOpenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CreateGrpPageTSMItem;
        private System.Windows.Forms.ToolStripMenuItem RenameGrpPagesPathsTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem DevInfoOpenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem DevCfgOpenForInfoTSMItem;
        private System.Windows.Forms.ToolStripMenuItem DevInfoCopyAsTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem SetPageCfgPathTSMItem;
        private System.Windows.Forms.ToolStripMenuItem DevCfgOpenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ConvertDevCfgPathToSelPathTSMItem;
        private System.Windows.Forms.ToolStripMenuItem ConvertPagesToDevCfgTSMItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem DevInfoTSMItem;
        private System.Windows.Forms.ToolStripMenuItem CalFileInfoTSMItem;
        private System.Windows.Forms.ToolStripMenuItem KeyValPairsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem HelpTSMItem;
        private System.Windows.Forms.ToolStripMenuItem HelpTopicsTSMItem;
        private System.Windows.Forms.ToolStripMenuItem RevHistoryTSMItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testForDependenciesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testForNamingErrorsToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem NewPanelTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewGrpBxTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem NewDLblTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewLblTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewBtnTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewChkBxTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewRBtnTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewLBxTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewTBxTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewCmbBxTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewSliderTSMItem;
        private System.Windows.Forms.ToolStripMenuItem NewSpinnerTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem DeleteTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem MarkAsCompletedTSMItem;
        private System.Windows.Forms.ToolStripMenuItem MarkAsUncompletedTSMItem;
        private System.Windows.Forms.ToolStripMenuItem MarkAsCompletedWChildrenTSMItem;
        private System.Windows.Forms.ToolStripMenuItem MarkAsUncompletedWChildrenTSMItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem RenameTSMItem;
        private System.Windows.Forms.ImageList TreeImageList;
        private System.Windows.Forms.Panel PropertyPnl;
        private System.Windows.Forms.Label PropOwnerNameLbl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton RunEditTSBtn;
        private System.Windows.Forms.ToolStripLabel RunEditStateLbl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton PageAddTSBtn;
        private System.Windows.Forms.ToolStripButton PageRemoveTSBtn;
        private System.Windows.Forms.ToolStripButton ClearAllTSBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton SavePageCfgFileTSBtn;
        private System.Windows.Forms.ToolStripButton SaveAllPagesCfgFileTSBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripComboBox GridSpacingTSCmbBx;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox GridSpacingTSTBx;
        private System.Windows.Forms.ToolStripComboBox PasteToTSCmbBx;
        private System.Windows.Forms.ToolStripButton SearchTSBtn;
        private System.Windows.Forms.ToolStripComboBox UseSelPathTSCmbBx;
        private System.Windows.Forms.ToolStripComboBox ChanPageSyntaxTSCmbBx;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel PageCfgPathStatusLbl;

        #endregion

        #region State fields

        private cCtrlr dCtrlr;

        // Current selections, one list per level: panels, group boxes, controls inside group
        // boxes and all other controls.
        private List<Control> dPanelList;
        private List<Control> dGrpList;
        private List<Control> dGrpCtrlList;
        private List<Control> dControlList;

        // Copy buffers: panels and plain controls share one list, group boxes have their own.
        private List<Control> dCopyList;
        private List<Control> dGrpCopyList;
        private bool dCopyPanels = false;
        private bool dCopyGrps = false;
        private bool dCopyCtrls = false;
        private bool dPasteToOrigin = true;

        // Offsets of each selected item from the grab point while dragging, and of the grab
        // point from each item's right and bottom edges while resizing. Each list is in the order
        // of the selection list it was built from.
        private List<int> dPageToSelPtXOSList;
        private List<int> dPageToSelPtYOSList;
        private List<int> dPanelToSelPtXOSList;
        private List<int> dPanelToSelPtYOSList;
        private List<int> dGrpToSelPtXOSList;
        private List<int> dGrpToSelPtYOSList;
        private List<int> dSelPtToBorderXOSList;
        private List<int> dSelPtToBorderYOSList;

        // Rubber-band and drag points. These are fields, not properties, because the mouse
        // handlers set X and Y one at a time.
        private Point dPageStartPt;
        private Point dPageEndPt;
        private Point dOldPageEndPt;
        private Point dPanelStartPt;
        private Point dPanelEndPt;
        private Point dGrpStartPt;
        private Point dGrpEndPt;

        // 0 idle, then the UIModes values: 1 select, 2 drag, 4 resize to the right, 5 resize
        // downwards. It is an int because the mouse handlers switch on it with int case labels.
        private int dInputMode = 0;
        // Where the last press landed: 0 page, 1 panel, 2 group box, 3 control, 4 control in a
        // group box (the MouseLoc order).
        private int dMouseDnLoc = 0;
        private bool dMouseLBDn = false;
        private bool dPanelHasFocus = false;
        // Shows the mouse state in the caption while debugging.
        private bool dMouseTSEn = false;
        private MouseEventArgs dLastMouseEvent;

        // Half the size of a selection handle. The selection drawing divides by it, so it must
        // not be 0.
        private int dSelRectGap = 3;

        // Grid snapping, as set by GridSpacingTSCmbBx ("Grid On") and GridSpacingTSTBx ("8").
        private bool dGridSpacingEn = true;
        private int dGridSpacing = 8;

        // Single selections, the colour clipboard and the tree node selected last.
        private Control dSelectedPnl;
        private Control dSelectedGrp;
        private Control dSelectedCtrl;
        private Control dSelectedGrpCtrl;
        private Color dCopiedColor = Color.White;
        private TreeNode dCurrNode;

        // Tab and panel counters. dPnlQty, dPanelLastX and dPanelLastY get one entry per tab,
        // added by CreatePage.
        private int dCurrPageIndex = 0;
        private int dCurrPnlIndex = 0;
        private int dPageQty = 0;
        private List<int> dPnlQty;
        private List<int> dPanelLastX;
        private List<int> dPanelLastY;

        #endregion

        // Raised after interactive edits and page loads; KeyValEd listens to refresh itself.
        public event AnyChangeHandler OnAnyChange;

        /// <summary>
        /// The controller's Owner is still null here: cCtrlr builds this window before GetOwner
        /// runs, so nothing in the constructor may use it.
        /// </summary>
        public cVisualCfgEd(cCtrlr owner)
        {
            string ini_filename;

            dCtrlr = owner;

            InitializeComponent();

            dPanelList = new List<Control>();
            dGrpList = new List<Control>();
            dGrpCtrlList = new List<Control>();
            dControlList = new List<Control>();
            dCopyList = new List<Control>();
            dGrpCopyList = new List<Control>();

            dPageToSelPtXOSList = new List<int>();
            dPageToSelPtYOSList = new List<int>();
            dPanelToSelPtXOSList = new List<int>();
            dPanelToSelPtYOSList = new List<int>();
            dGrpToSelPtXOSList = new List<int>();
            dGrpToSelPtYOSList = new List<int>();
            dSelPtToBorderXOSList = new List<int>();
            dSelPtToBorderYOSList = new List<int>();

            dPnlQty = new List<int>();
            dPanelLastX = new List<int>();
            dPanelLastY = new List<int>();

            // The designer does not wire the resize handler.
            this.Resize += new EventHandler(cVisualCfgEd_Resize);

            // Restores the page cfg path that Set Page Cfg Path saved in an earlier run.
            // ReadINIFile shows a message for a missing file, so it is only called when the file
            // is there.
            ini_filename = dCtrlr.Cfg.InitialDirectory + "\\" + dCtrlr.Cfg.VisualCfgEdINIFilename;
            if (File.Exists(ini_filename))
            {
                if (dCtrlr.Files.ReadINIFile(ini_filename))
                {
                    PageCfgPathStatusLbl.Text = dCtrlr.Cfg.PageCfgPath;
                }
            }
        }

        public TreeView TreeView1
        {
            get { return treeView1; }
        }

        /// <summary>
        /// Default size of a new item of the type in Cfg.Type. The values passed in are replaced.
        /// </summary>
        private void GetCtrlSize(ref int width, ref int height)
        {
            switch (dCtrlr.Cfg.Type)
            {
                case "Pnl":
                    width = 300;
                    height = 200;
                    break;
                case "Grp":
                    width = 200;
                    height = 100;
                    break;
                case "Btn":
                    width = 75;
                    height = 23;
                    break;
                case "ChkBx":
                case "RBtn":
                    width = 104;
                    height = 24;
                    break;
                case "LBx":
                    width = 120;
                    height = 95;
                    break;
                case "TBx":
                    width = 100;
                    height = 20;
                    break;
                case "CmbBx":
                    width = 121;
                    height = 21;
                    break;
                case "CSldr":
                    width = 383;
                    height = 24;
                    break;
                case "CSpinr":
                    width = 148;
                    height = 24;
                    break;
                default:
                    // "Lbl", "Dlbl" and anything else get the Label size.
                    width = 100;
                    height = 23;
                    break;
            }
        }

        /// <summary>
        /// Next free spot for a control in its panel, from the bottom right corner of the control
        /// placed before it (Cfg.CurrX, Cfg.CurrY): direction 1 places it to the right of that
        /// control, bottoms aligned, direction 2 places it below, at the left margin. With snap
        /// set and the grid on, the spot is moved onto the grid.
        /// </summary>
        private void GetCtrlPosition(ref int left, ref int top, int width, int height, bool snap)
        {
            int spacing = dGridSpacing > 0 ? dGridSpacing : 8;

            if (dCtrlr.Cfg.CtrlAutoPlacementDirection == (int)AutoPlaceMode.AUTOPLACE_RIGHT)
            {
                left = dCtrlr.Cfg.CurrX + spacing;
                top = Math.Max(dCtrlr.Cfg.CurrY - height, spacing);
            }
            else if (dCtrlr.Cfg.CtrlAutoPlacementDirection == (int)AutoPlaceMode.AUTOPLACE_DOWN)
            {
                left = spacing;
                top = dCtrlr.Cfg.CurrY + spacing;
            }

            if (snap && dGridSpacingEn && dGridSpacing > 0)
            {
                left = ((left + dGridSpacing - 1) / dGridSpacing) * dGridSpacing;
                top = ((top + dGridSpacing - 1) / dGridSpacing) * dGridSpacing;
            }
        }

        /// <summary>
        /// Next free spot for a panel on the current tab, from the last panel placed there
        /// (dPanelLastX, dPanelLastY): direction 1 places it to the right, direction 2 below. The
        /// new panel's bottom right corner is then stored for the next one.
        /// </summary>
        private void GetPanelPosition(ref int left, ref int top, int width, int height, bool snap)
        {
            int spacing = dGridSpacing > 0 ? dGridSpacing : 8;

            // A tab that CreatePage did not make has no entry, so the spot is the top left
            // corner.
            if (dCurrPageIndex < 0 || dCurrPageIndex >= dPanelLastX.Count)
            {
                left = spacing;
                top = spacing;
                return;
            }

            if (dCtrlr.Cfg.PnlAutoPlacementDirection == (int)AutoPlaceMode.AUTOPLACE_RIGHT)
            {
                left = dPanelLastX[dCurrPageIndex] + spacing;
                top = spacing;
            }
            else if (dCtrlr.Cfg.PnlAutoPlacementDirection == (int)AutoPlaceMode.AUTOPLACE_DOWN)
            {
                left = spacing;
                top = dPanelLastY[dCurrPageIndex] + spacing;
            }

            if (snap && dGridSpacingEn && dGridSpacing > 0)
            {
                left = ((left + dGridSpacing - 1) / dGridSpacing) * dGridSpacing;
                top = ((top + dGridSpacing - 1) / dGridSpacing) * dGridSpacing;
            }

            dPanelLastX[dCurrPageIndex] = left + width;
            dPanelLastY[dCurrPageIndex] = top + height;
        }

        /// <summary>
        /// Centres an item in its owner, the current group box for a radio button and the current
        /// panel for anything else: mode 0 centres it across the owner's width and keeps its top,
        /// any other mode centres it both ways.
        /// </summary>
        private void CenterPosition(int mode, ref int left, ref int top, int width, int height)
        {
            Control owner = null;

            if (dCtrlr.Cfg.Type == "RBtn" && dCtrlr.Cfg.CurrGrp != null)
            {
                owner = dCtrlr.Cfg.CurrGrp.Thegroup;
            }
            else if (dCtrlr.Cfg.CurrPnl != null)
            {
                owner = dCtrlr.Cfg.CurrPnl.Thepanel;
            }

            if (owner == null)
            {
                return;
            }

            left = (owner.ClientSize.Width - width) / 2;
            if (mode != 0)
            {
                top = (owner.ClientSize.Height - height) / 2;
            }
        }

        /// <summary>
        /// Called before a new panel is made: the controls of the new panel are placed from its
        /// own top left corner, not from the last control of the previous panel.
        /// </summary>
        private void ResizeCtrlLastPos()
        {
            dCtrlr.Cfg.CurrX = 0;
            dCtrlr.Cfg.CurrY = 0;
        }

        /// <summary>
        /// Width in bits of a register field that spans reg_qty 8-bit registers, as the SPI
        /// program counts it.
        /// </summary>
        private int DetermineNumofBits(int reg_qty, byte msb, byte lsb)
        {
            return dCtrlr.Owner.Files.DetermineNumofBits(reg_qty, msb, lsb);
        }
    }
}
