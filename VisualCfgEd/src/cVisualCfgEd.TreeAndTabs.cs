/*
 * Keeps the editor's tree view, tab control and channel model in step when items are deleted,
 * marked completed or reordered, and handles mouse and key input on a page. Deletion finds the
 * selected tree node's page, panel, group or control by name, then removes its WinForms control
 * from the selected tab, its entry from the owning cChannel lists and finally the node. Dragging a
 * tab header moves both the tab and the matching root tree node and renumbers every page.
 * PageOnMouseDown sets dInputMode, dMouseLBDn, the end points and the offset lists, which
 * PageOnMouseMove then reads to draw a selection band or panel resize outlines.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Schema;
using System.Xml.XPath;
using SPISupport;
using VisualCfgEd;

namespace VisualCfgEd {
  public partial class cVisualCfgEd : System.Windows.Forms.Form {

    #region Methods
    /// <summary>
    /// The node type comes from the node's text, so the item's name must be unique in the tree.
    /// Children go with their parent because they are held in the lists of the entry that is
    /// removed.
    /// </summary>
    private void DeleteItemWithChildren() {

      int Page;
      int Pnl;
      int Grp;

      Indexes Indx;
      string NType = dCtrlr.Control.GetNodeType(treeView1.SelectedNode.Text);

      cChannel ParentChan = dCtrlr.Control.GetPageOwnerChannel();
      // With no owning channel a message is shown and nothing is removed, not even the tree node.
      if (ParentChan == null) {
        MessageBox.Show("dParentChan is null for this " + NType, "VisualCfgEd.DeleteItemWithChildren() Error");
        return;
      }

      // The page name is the first segment of the node's full path, split at a backslash:
      // "Page1\Pnl2\Btn3" gives "Page1", and a root page node's path is kept whole.
      string SelPage = treeView1.SelectedNode.FullPath;
      int Pos = SelPage.IndexOf("\\");
      if (Pos != -1) {
        SelPage = SelPage.Substring(0, Pos);
      }
      Indx = ParentChan.ConvertPageName2Index(SelPage);

      if (NType == "Page") {
        Page = Indx.page;
        if (Page != -1) {
          // The tab removed is whichever one tabControl1 has selected, not one looked up by the
          // page's name.
          tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.SelectedIndex]);
          ParentChan.Pages.Remove(ParentChan.Pages[Page]);
        }
      } else if (NType == "Pnl") {

        // Panels and groups are found again by the node's own text, so the page index from the
        // path is not used here.
        Indx = ParentChan.ConvertPanelName2Index(treeView1.SelectedNode.Text);
        Page = Indx.page;
        Pnl = Indx.panel;
        if ((Page != -1) && (Pnl != -1)) {
          tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Remove(ParentChan.Pages[Page].Panels[Pnl].Thepanel);
          ParentChan.Pages[Page].Panels.Remove(ParentChan.Pages[Page].Panels[Pnl]);
        }
      } else if (NType == "Grp") {

        Indx = ParentChan.ConvertGrpName2Index(treeView1.SelectedNode.Text);
        Page = Indx.page;
        Pnl = Indx.panel;
        Grp = Indx.group;
        if ((Page != -1) && (Pnl != -1) && (Grp != -1)) {

          // A group's control may sit directly on the tab or one level down inside a panel, so
          // each top-level control is compared by name and then each of its children. A match at
          // either depth removes that control.
          for (int i = 0; i < tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Count; i++) {
            // Remove the group header
            if (ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Thegroup.Name == tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Name) {
              tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Remove(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i]);
              break;
            }
            for (int k = 0; k < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Count; k++) {
              if (ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Thegroup.Name == tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[k].Name) {
                tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Remove(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[k]);
                break;
              }
            }
          }
          // The model entry is removed only after the on-screen search, which needs its Thegroup
          // name.
          ParentChan.Pages[Page].Panels[Pnl].Groups.Remove(ParentChan.Pages[Page].Panels[Pnl].Groups[Grp]);
        }
      } else {
        #region Control
        // The control's PnlOwner and GrpOwner names decide which of the two removals below run;
        // when both are set, both run.
        cCtrl TempCtrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", treeView1.SelectedNode.Text);

        //Delete ctrl if within a Panel
        if ((TempCtrl.PnlOwner != "") && (TempCtrl.PnlOwner != null)) {
          Int32 Ctrl = 0;
          Indexes Indx2;

          // A panel-owned control is searched by name on the tab and one level below it, as for
          // groups.
          Indx = ParentChan.ConvertPanelName2Index(TempCtrl.PnlOwner);
          Page = Indx.page;
          Pnl = Indx.panel;
          Indx2 = ParentChan.Pages[Page].Panels[Pnl].ConvertCtrlName2Index(treeView1.SelectedNode.Text);
          Ctrl = Indx2.ctrl;
          for (int i = 0; i < tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Count; i++) {
            if (ParentChan.Pages[Page].Panels[Pnl].Ctrls[Ctrl].Thectrl.Name == tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Name) {
              tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Remove(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i]);
              break;
            }
            for (int k = 0; k < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Count; k++) {
              if (ParentChan.Pages[Page].Panels[Pnl].Ctrls[Ctrl].Thectrl.Name == tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[k].Name) {
                tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Remove(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[k]);
                break;
              }
            }
          }
          ParentChan.Pages[Page].Panels[Pnl].Ctrls.Remove(ParentChan.Pages[Page].Panels[Pnl].Ctrls[Ctrl]);
        }
        //Delete ctrl if within a Group
        if ((TempCtrl.GrpOwner != "") && (TempCtrl.GrpOwner != null)) {
          Int32 Ctrl = 0;
          Indexes Indx2;

          // A group-owned control is searched only three levels down: tab, then panel, then group,
          // then control.
          Indx = ParentChan.ConvertGrpName2Index(TempCtrl.GrpOwner);
          Page = Indx.page;
          Pnl = Indx.panel;
          Grp = Indx.group;
          Indx2 = ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].ConvertCtrlName2Index(treeView1.SelectedNode.Text);
          Ctrl = Indx2.ctrl;
          for (int i = 0; i < tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Count; i++) {
            for (int j = 0; j < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls.Count; j++) {
              for (int k = 0; k < tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls.Count; k++) {
                if (ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Ctrls[Ctrl].Thectrl.Name == tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls[k].Name) {
                  tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls.Remove(tabControl1.TabPages[tabControl1.SelectedIndex].Controls[i].Controls[j].Controls[k]);
                  break;
                }
              }
            }
          }
          ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Ctrls.Remove(ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Ctrls[Ctrl]);
        }
        // OnAnyChange is raised with a new, empty VisualCfgEdInfo only when a control was deleted,
        // not for pages, panels or groups.
        VisualCfgEdInfo VCfgEdInfo = new VisualCfgEdInfo();
        if (OnAnyChange != null) {
          OnAnyChange(this, VCfgEdInfo);
        }
        #endregion
      }
      // The tree node is removed last, after the page, panel, group or control entries are gone.
      // The node removes itself: Mono's Nodes.Remove only finds nodes of the collection it is
      // called on, so it would leave a panel, group or control node in the tree.
      treeView1.SelectedNode.Remove();
    }

    /// <summary>
    /// Every selected item is gathered into Instances first, then each is deleted in turn by
    /// selecting the tree node whose name equals the control's Name. With a panel focused only
    /// panels are taken; otherwise groups, group controls and controls, in that order.
    /// </summary>
    private void DeleteMultipleItems() { 
      List<Control> Instances = new List<Control>();

         if (dPanelHasFocus) {
           foreach (Control C2 in dPanelList) {
             Instances.Add(C2);
           }
         } else {                   
           if (dGrpList.Count > 0) {
             foreach (Control C2 in dGrpList) {
               Instances.Add(C2);
             }
           }
           if (dGrpCtrlList.Count > 0) {
             foreach (Control C2 in dGrpCtrlList) {
               Instances.Add(C2);
             }
           }
           if (dControlList.Count > 0) {
             foreach (Control C2 in dControlList) {
               Instances.Add(C2);
             }
           }
         }
         foreach (Control L in Instances) {
           SetTreeSelectionNode(L.Name);
           DeleteItemWithChildren();
         }
    }

    private void MarkAsCompletedTSMItem_Click(object sender, EventArgs e) {
      string nt = dCtrlr.Control.GetNodeType(treeView1.SelectedNode.Text);
      // Only the current page, panel, group or control is marked, with no children; any other
      // node type is taken as a control.
      if (nt == "Pnl") {
        dCtrlr.Cfg.CurrPnl.Completed = true;
      } else if (nt == "Grp") {
        dCtrlr.Cfg.CurrGrp.Completed = true;
      } else if (nt == "Page") {
        dCtrlr.Control.FindPage(treeView1.SelectedNode.Text).Completed = true;
      } else {
        dCtrlr.Cfg.CurrCtrl.Completed = true;
      }
      // The property grid shows the item's Completed value, so it is refreshed after the flag
      // changes.
      propertyGrid1.Refresh();
    }

    /// <summary>
    /// Mirror of MarkAsCompletedTSMItem_Click that clears the Completed flag of the single current
    /// item.
    /// </summary>
    private void MarkAsUncompletedTSMItem_Click(object sender, EventArgs e) {
      string nt = dCtrlr.Control.GetNodeType(treeView1.SelectedNode.Text);
      if (nt == "Pnl") {
        dCtrlr.Cfg.CurrPnl.Completed = false;
      } else if (nt == "Grp") {
        dCtrlr.Cfg.CurrGrp.Completed = false;
      } else if (nt == "Page") {
        dCtrlr.Control.FindPage(treeView1.SelectedNode.Text).Completed = false;
      } else {
        dCtrlr.Cfg.CurrCtrl.Completed = false;
      }
      propertyGrid1.Refresh();
    }

    /// <summary>
    /// Marks the selected item and everything under it as completed.
    /// </summary>
    private void MarkAsCompletedWChildrenTSMItem_Click(object sender, EventArgs e) {
      MarkAsCompletedWChildren(true);
    }

    /// <summary>
    /// Clears the Completed flag on the selected item and everything under it.
    /// </summary>
    private void MarkAsUncompletedWChildrenTSMItem_Click(object sender, EventArgs e) {
      MarkAsCompletedWChildren(false);
    }

    /// <summary>
    /// Unlike the single-item handlers, every index here is looked up by name in the owning
    /// channel, and an index of -1 means not found, so nothing is changed. A control node matches
    /// no branch and only refreshes the grid.
    /// </summary>
    private void MarkAsCompletedWChildren(bool complete) {
      int Page = 0;
      int Pnl = 0;
      int Grp = 0;

      int Pos;
      string TmpPageOrCtrlStr = treeView1.SelectedNode.Text;
      string nt = dCtrlr.Control.GetNodeType(treeView1.SelectedNode.Text);
      Indexes Indx;

      cChannel ParentChan = dCtrlr.Control.GetPageOwnerChannel();

      // The node's text, not its full path, is cut at the first backslash.
      Pos = TmpPageOrCtrlStr.IndexOf("\\");
      if (Pos != -1) {
        TmpPageOrCtrlStr = TmpPageOrCtrlStr.Substring(0, Pos);
      }
      // A page sets its own flag, its direct controls, each panel with its controls, and each
      // group in those panels with its controls.
      if (nt == "Page") {
        Page = ParentChan.ConvertPageName2Index(TmpPageOrCtrlStr).page;
        if (Page != -1) {
          ParentChan.Pages[Page].Completed = complete;
          for (int i = 0; i < ParentChan.Pages[Page].Ctrls.Count; i++) {
            ParentChan.Pages[Page].Ctrls[i].Completed = complete;
          }

          for (int i = 0; i < ParentChan.Pages[Page].Panels.Count; i++) {
            ParentChan.Pages[Page].Panels[i].Completed = complete;
            for (int j = 0; j < ParentChan.Pages[Page].Panels[i].Ctrls.Count; j++) {
              ParentChan.Pages[Page].Panels[i].Ctrls[j].Completed = complete;
            }
            for (int j = 0; j < ParentChan.Pages[Page].Panels[i].Groups.Count; j++) {
              ParentChan.Pages[Page].Panels[i].Groups[j].Completed = complete;
              for (int k = 0; k < ParentChan.Pages[Page].Panels[i].Groups[j].Ctrls.Count; k++) {
                ParentChan.Pages[Page].Panels[i].Groups[j].Ctrls[k].Completed = complete;
              }
            }
          }
        }
      }
      // A panel covers its own controls and its groups with their controls; a group covers only
      // its own controls.
      if (nt == "Pnl") {
        Indx = ParentChan.ConvertPanelName2Index(TmpPageOrCtrlStr);
        Page = Indx.page;
        Pnl = Indx.panel;
        if (Page != -1 && Pnl != -1) {
          ParentChan.Pages[Page].Panels[Pnl].Completed = complete;
          for (int i = 0; i < ParentChan.Pages[Page].Panels[Pnl].Ctrls.Count; i++) {
            ParentChan.Pages[Page].Panels[Pnl].Ctrls[i].Completed = complete;
          }
          for (int i = 0; i < ParentChan.Pages[Page].Panels[Pnl].Groups.Count; i++) {
            ParentChan.Pages[Page].Panels[Pnl].Groups[i].Completed = complete;
            for (int j = 0; j < ParentChan.Pages[Page].Panels[Pnl].Groups[i].Ctrls.Count; j++) {
              ParentChan.Pages[Page].Panels[Pnl].Groups[i].Ctrls[j].Completed = complete;
            }
          }
        }
      } else if (nt == "Grp") {

        Indx = ParentChan.ConvertGrpName2Index(TmpPageOrCtrlStr);
        Page = Indx.page;
        Pnl = Indx.panel;
        Grp = Indx.group;
        if (Page != -1 && Pnl != -1 && Grp != -1) {
          ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Completed = complete;
          for (int i = 0; i < ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Ctrls.Count; i++) {
            ParentChan.Pages[Page].Panels[Pnl].Groups[Grp].Ctrls[i].Completed = complete;
          }
        }
      }
      propertyGrid1.Refresh();
    }

    private void RenameTSMItem_Click(object sender, EventArgs e) {
      MessageBox.Show("Function not implemented at this time.");
    }

    private void CalFileInfoTSMItem_Click(object sender, EventArgs e) {
      // Opens the dialog modally; control returns here only after it is closed.
      CalFileInfoDlg CFI = new CalFileInfoDlg(dCtrlr);
      CFI.ShowDialog();
    }

    private void cVisualCfgEd_FormClosed(object sender, FormClosedEventArgs e) {
      // After the form closes, the owner's Cfg holds no controller for this editor.
      dCtrlr.Owner.Cfg.VisualCfgEdCtrlr = null;
    }

    /// <summary>
    /// The key/value editor opens only for a base control: a null CurrCtrl is checked first, then
    /// page, panel and group types are turned away.
    /// </summary>
    private void KeyValPairsTSMItem_Click(object sender, EventArgs e) {
      if (dCtrlr.Cfg.CurrCtrl == null) {
        MessageBox.Show("No base controls are selected. Please create or load a base control and make a tree selection.", "Warning!");
        return;
      }
      if (dCtrlr.Cfg.Type == "Page" || dCtrlr.Cfg.Type == "Pnl" || dCtrlr.Cfg.Type == "Grp") {
        MessageBox.Show("Selected component is not a base control. Please make another tree selection.", "Warning!");
      } else {
        // Only one editor exists at a time; OnAnyChange is raised only when a new editor is
        // created, not when one is already open.
        if (dCtrlr.Cfg.KeyValEd == null) {
          dCtrlr.Cfg.KeyValEd = new KeyValEd(dCtrlr);
          dCtrlr.Cfg.KeyValEd.Show();
          dCtrlr.Cfg.VisCfgEdInfo = new VisualCfgEdInfo();
          if (OnAnyChange != null) {
            OnAnyChange(this, dCtrlr.Cfg.VisCfgEdInfo);
          }
        }
      }
    }

    /// <summary>
    /// A press anywhere on the tab control makes the selected tab's page the current page and moves
    /// the tree selection and focus to it. A press on a tab header also starts dragging that
    /// TabPage; in WinForms DoDragDrop returns only when the drag ends.
    /// </summary>
    private void tabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      base.OnMouseDown(e);
      cPage Pg = dCtrlr.Control.FindPage(tabControl1.TabPages[tabControl1.SelectedIndex].Name);
      dCtrlr.Cfg.CurrPage = Pg;

      SetTreeSelectionNode(Pg.Name);
      treeView1.Select();

      // MouseEventArgs coordinates are already client coordinates of tabControl1, the same space
      // GetTabRect uses.
      Point tabLocation = new Point(e.X, e.Y);
      // Determines tab on which drag operation was started.
      TabPage page = GetTabPageByTab(tabLocation);
      if (page != null) {
        // Performs a drag and drop operation on the data
        // represented by the TabPage.
        this.DoDragDrop(page, DragDropEffects.All);
      }
    }

    private void tabControl1_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
      base.OnDragOver(e);
      TabPage src;
      TabPage dest;
      int srcIndx;
      int destIndx;
      // DragEventArgs gives screen coordinates: they become form client coordinates and then are
      // shifted by tabControl1's Left and Top. For example, form point (300,40) with tabControl1
      // at (200,10) gives (100,30).
      Point tabLocation = new Point(e.X, e.Y);
      tabLocation = this.PointToClient(tabLocation);
      tabLocation.X = tabLocation.X - tabControl1.Left;
      tabLocation.Y = tabLocation.Y - tabControl1.Top;

      // Searches for Tab the Drag operation is occuring over
      TabPage page = GetTabPageByTab(tabLocation);
      if (page != null) {
        // Checks if object is a TabPage instance.
        if (e.Data.GetDataPresent(typeof(TabPage))) {
          e.Effect = DragDropEffects.Move;
          src = (TabPage)e.Data.GetData(typeof(TabPage));
          srcIndx = FindIndex(src);
          destIndx = FindIndex(page);
          // If moving index is not the same
          // as GetTabPageByTab(tabLocation) index position.
          if (srcIndx != destIndx) {
            cPage SourcePg = dCtrlr.Control.FindPage(src.Name);
            cPage DestPg = dCtrlr.Control.FindPage(page.Name);
            // Tabs only change places when both pages have the same PageUsage, GlobalUsage and
            // LocalUsageTypeIsADC; otherwise nothing moves.
            if (DestPg.PageUsage != SourcePg.PageUsage || DestPg.GlobalUsage != SourcePg.GlobalUsage || DestPg.LocalUsageTypeIsADC != SourcePg.LocalUsageTypeIsADC) {
              return;
            }
            // Swaps positions with Tab that
            // the Drag operation is occuring over

            List<TabPage> WorkArray = new List<TabPage>();
            for (int i = 0; i < tabControl1.TabPages.Count; i++) {
              if (i != srcIndx) {
                WorkArray.Add(tabControl1.TabPages[i]);
              }
            }
            WorkArray.Insert(destIndx, src);
            // The collection is cleared and refilled so the tab control shows the new order; src
            // is then selected again.
            tabControl1.TabPages.Clear();
            tabControl1.TabPages.AddRange(WorkArray.ToArray());
            tabControl1.SelectedTab = src;

            TreeNode TmpNode;
            // The same move is applied to the root tree nodes, which relies on root node i
            // belonging to tab i.
            TmpNode = treeView1.Nodes[srcIndx];
            treeView1.Nodes.RemoveAt(srcIndx);
            treeView1.Nodes.Insert(destIndx, TmpNode);

            // Each page's PageNumber is reset to its root node's position, found by the node's
            // Name.
            for (int i = 0; i < treeView1.Nodes.Count; i++) {
              cPage PagNum = dCtrlr.Control.FindPage(treeView1.Nodes[i].Name);
              if (PagNum != null) {
                PagNum.PageNumber = i;
              } else {
                MessageBox.Show("Page" + treeView1.Nodes[i].Name + " not found.", "TabControl Drag_Over Error");
              }
            }
            treeView1.SelectedNode = treeView1.Nodes[destIndx];
            treeView1.Select();
          }
        }
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Returns the tab whose header rectangle holds pt, or null when pt is over the page body or an
    /// empty part of the header strip.
    /// </summary>
    private TabPage GetTabPageByTab(Point pt) {
      TabPage tab = null;
      for (int i = 0; i < tabControl1.TabPages.Count; i++) {
        // Gets Bounds of current Tab.
        if (tabControl1.GetTabRect(i).Contains(pt)) {
          tab = tabControl1.TabPages[i];
          break;
        }
      }
      return tab;
    }

    /// <summary>
    /// Compares by reference and returns -1 when the page is not in tabControl1.
    /// </summary>
    private int FindIndex(TabPage page) {
      for (int i = 0; i < tabControl1.TabPages.Count; i++) {
        if (tabControl1.TabPages[i] == page) {
          return i;
        }
      }
      return -1;
    }

    private void PageOnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {

      // Cfg.KeyDown stays true until the key is released; PageOnMouseDown reads it to keep the
      // panel selection instead of clearing it. A message box is shown for every press.
      dCtrlr.Cfg.KeyDown = true;
      dCtrlr.Cfg.KeyCode = (int)e.KeyCode;
      MessageBox.Show(string.Format("Key Pressed: {0} Modifiers: {1}", e.KeyCode.ToString(), e.Modifiers.ToString()), "Key Press");
    }

    private void PageOnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      // Clearing KeyDown makes the next press on the page start a fresh selection.
      dCtrlr.Cfg.KeyDown = false;
      dCtrlr.Cfg.KeyCode = (int)e.KeyCode;
      MessageBox.Show(string.Format("Key Released: {0} Modifiers: {1}", e.KeyCode.ToString(), e.Modifiers.ToString()), "Key Release");
    }

    /// <summary>
    /// Left presses only. Each press starts in ctrlrmode and sets dMouseLBDn, which makes
    /// PageOnMouseMove draw instead of only setting the cursor.
    /// </summary>
    public void PageOnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      int MouseDnLoc;
      int MouseY;
      Rectangle rect = new Rectangle();
      SolidBrush bkbrush;
      int TempGap = 5;

      MouseDnLoc = dMouseDnLoc;
      MouseDnLoc = 0;
      MouseY = 0;

      //panel has to have focus for this interaction
      dInputMode = UIModes.ctrlrmode; //controller mode = 1
      dMouseDnLoc = 0;

      if (e.Button == System.Windows.Forms.MouseButtons.Left) {

        Graphics g = ((Control)sender).CreateGraphics();

        dMouseLBDn = true;

        // Each selected panel has two square handles of side 2*dSelRectGap. With Left 10, Top 20,
        // Width 100, Height 50 and gap 4, the vertical handle is at (56,70) just below the bottom
        // edge, and the horizontal one is at (110,41) just right of it. When handles overlap, the
        // last match decides the mode.
        if (dPanelList.Count > 0) {
          for (int i = 0; i < dPanelList.Count; i++) {
            rect = new Rectangle(
            dPanelList[i].Left + (dPanelList[i].Width / 2) - dSelRectGap,
            dPanelList[i].Top + dPanelList[i].Height,
            dSelRectGap + dSelRectGap,
            dSelRectGap + dSelRectGap);

            if (rect.Contains(new Point(e.X, e.Y))) {
              dInputMode = UIModes.selpanelvsizemode;
            }

            rect = new Rectangle(
            dPanelList[i].Left + dPanelList[i].Width,
            dPanelList[i].Top + (dPanelList[i].Height / 2) - dSelRectGap,
            dSelRectGap + dSelRectGap,
            dSelRectGap + dSelRectGap);

            if (rect.Contains(new Point(e.X, e.Y))) {
              dInputMode = UIModes.selpanelhsizemode;
            }
          }
        }

        switch (dInputMode) {
          // Starts a selection band with both corners at the press point; dOldPageEndPt holds the
          // last drawn corner for PageOnMouseMove.
          case UIModes.ctrlrmode: //controller mode to select control - panel starts with focus

            dPageStartPt.X = e.X;
            dPageStartPt.Y = e.Y;
            dPageEndPt.X = e.X;
            dPageEndPt.Y = e.Y;
            dSelectedPnl = null;

            if (!dCtrlr.Cfg.KeyDown) {
              dPanelList.Clear();
            }
            DrawDragRect(g, (Control)sender, false, dPageStartPt, dPageEndPt, new Point(e.X, e.Y));
            dOldPageEndPt.X = e.X;
            dOldPageEndPt.Y = e.Y;
            break;

          case UIModes.seldragmode: //Drag selected control
            break;

          // With grid spacing on, the point snaps down by integer division: 37 with spacing 10
          // gives 30.
          case UIModes.selpanelvsizemode: //Drag selected panel vertically
            MouseDnLoc = e.X;
            MouseY = e.Y;
            if (dGridSpacingEn) {
              MouseDnLoc = (e.X / dGridSpacing) * dGridSpacing;
              MouseY = (e.Y / dGridSpacing) * dGridSpacing;
            }
            if (dPanelList.Count > 0) {
              dPageEndPt.X = MouseDnLoc;
              dPageEndPt.Y = MouseY;
              dSelPtToBorderXOSList.Clear();
              dSelPtToBorderYOSList.Clear();
              // Each panel is hidden and disabled while it is resized, and the press point's
              // offset from its bottom-right corner is stored. Left 10, Width 100 and a press at
              // 112 give an X offset of 2.
              for (int i = 0; i < dPanelList.Count; i++) {
                dPanelList[i].Visible = false;
                dPanelList[i].Enabled = false;
                dSelPtToBorderXOSList.Add(MouseDnLoc - dPanelList[i].Left - dPanelList[i].Width);

                dSelPtToBorderYOSList.Add(MouseY - dPanelList[i].Top - dPanelList[i].Height);
              }

              // Paints each panel's area plus a 5-pixel margin in the tab's back colour; sender
              // must be a TabPage for this cast.
              TempGap = 5;
              bkbrush = new SolidBrush(((TabPage)sender).BackColor);
              for (int i = 0; i < dPanelList.Count; i++) {
                g.FillRectangle(bkbrush,
                  dPanelList[i].Left - TempGap,
                  dPanelList[i].Top - TempGap,
                  dPanelList[i].Width + TempGap + TempGap,
                  dPanelList[i].Height + TempGap + TempGap);
              }

              // Draws the first resize outline for each panel; this case passes the panel's
              // bottom-left corner.
              for (int i = 0; i < dPanelList.Count; i++) {
                DrawCtrlResizeRect(dPanelList[i], g, false, dPanelEndPt,
                  new Point(dPanelList[i].Left,
                      dPanelList[i].Top + dPanelList[i].Height));
              }
            }
            break;
          // Same as the vertical case except that the first outline is given the panel's top-right
          // corner.
          case UIModes.selpanelhsizemode: //Drag selected panel horizontally
            MouseDnLoc = e.X;
            MouseY = e.Y;
            if (dGridSpacingEn) {
              MouseDnLoc = (e.X / dGridSpacing) * dGridSpacing;
              MouseY = (e.Y / dGridSpacing) * dGridSpacing;
            }
            if (dPanelList.Count > 0) {
              dPageEndPt.X = MouseDnLoc;
              dPageEndPt.Y = MouseY;
              dSelPtToBorderXOSList.Clear();
              dSelPtToBorderYOSList.Clear();
              for (int i = 0; i < dPanelList.Count; i++) {
                dPanelList[i].Visible = false;
                dPanelList[i].Enabled = false;
                dSelPtToBorderXOSList.Add(MouseDnLoc - dPanelList[i].Left - dPanelList[i].Width);

                dSelPtToBorderYOSList.Add(MouseY - dPanelList[i].Top - dPanelList[i].Height);
              }

              TempGap = 5;
              bkbrush = new SolidBrush(((TabPage)sender).BackColor);
              for (int i = 0; i < dPanelList.Count; i++) {
                g.FillRectangle(bkbrush,
                  dPanelList[i].Left - TempGap,
                  dPanelList[i].Top - TempGap,
                  dPanelList[i].Width + TempGap + TempGap,
                  dPanelList[i].Height + TempGap + TempGap);
              }

              for (int i = 0; i < dPanelList.Count; i++) {
                DrawCtrlResizeRect(dPanelList[i], g, false, dPanelEndPt,
                  new Point(dPanelList[i].Left + dPanelList[i].Width,
                      dPanelList[i].Top));
              }
            }
            break;

          default:
            break;
        }
      }
    }

    /// <summary>
    /// With the left button up, only the cursor changes: a cross over a panel handle, otherwise the
    /// default.
    /// </summary>
    public void PageOnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {

      int MouseX;
      int MouseY;
      Rectangle rect;

      MouseX = 0;
      MouseY = 0;

      if (dMouseLBDn == false) {
        if (dPanelList.Count > 0) {
          for (int i = 0; i < dPanelList.Count; i++) {
            rect = new Rectangle(
            dPanelList[i].Left + (dPanelList[i].Width / 2) - dSelRectGap,
            dPanelList[i].Top + dPanelList[i].Height,
            dSelRectGap + dSelRectGap,
            dSelRectGap + dSelRectGap);

            if (rect.Contains(new Point(e.X, e.Y))) {
              System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
            } else {
              rect = new Rectangle(
              dPanelList[i].Left + dPanelList[i].Width,
              dPanelList[i].Top + (dPanelList[i].Height / 2) - dSelRectGap,
              dSelRectGap + dSelRectGap,
              dSelRectGap + dSelRectGap);

              if (rect.Contains(new Point(e.X, e.Y))) {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
              } else {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
              }
            }
          }
        }
        return;
      }

      // Each case draws from the previous end point to the new one, so dPageEndPt or dOldPageEndPt
      // must be updated after drawing.
      Graphics g = ((Control)sender).CreateGraphics();

      switch (dInputMode) {
        case UIModes.ctrlrmode: //controller mode to select control - panel starts with focus
          DrawDragRect(g, (Control)sender, true, dPageStartPt, dOldPageEndPt, new Point(e.X, e.Y));
          dOldPageEndPt.X = e.X;
          dOldPageEndPt.Y = e.Y;
          break;

        case UIModes.seldragmode: //Drag selected control
          // Each outline moves from the last end point minus its offset to the snapped mouse point
          // minus its offset.
          MouseX = e.X;
          MouseY = e.Y;
          if (dGridSpacingEn) {
            MouseX = (e.X / dGridSpacing) * dGridSpacing;
            MouseY = (e.Y / dGridSpacing) * dGridSpacing;
          }
          if (dPanelList.Count > 0) {
            for (int i = 0; i < dPanelList.Count; i++) {
              DrawCtrlDragRect(dPanelList[i], g, true, new Point(dPageEndPt.X - dPageToSelPtXOSList[i], dPageEndPt.Y - dPageToSelPtYOSList[i]), new Point(MouseX - dPageToSelPtXOSList[i], MouseY - dPageToSelPtYOSList[i]));
            }
            dPageEndPt.X = MouseX;
            dPageEndPt.Y = MouseY;
          }
          break;

        // Corners follow the mouse less the offset from the press: offset 2 and end point 112 give
        // old corner 110; mouse at 130 gives new corner 128.
        case UIModes.selpanelvsizemode: //Drag selected panel vertically
          MouseX = e.X;
          MouseY = e.Y;
          if (dGridSpacingEn) {
            MouseX = (e.X / dGridSpacing) * dGridSpacing;
            MouseY = (e.Y / dGridSpacing) * dGridSpacing;
          }
          if (dPanelList.Count > 0) {
            for (int i = 0; i < dPanelList.Count; i++) {
              DrawCtrlResizeRect(dPanelList[i], g, true, new Point(dPageEndPt.X - dSelPtToBorderXOSList[i], dPageEndPt.Y - dSelPtToBorderYOSList[i]), new Point(MouseX - dSelPtToBorderXOSList[i], MouseY - dSelPtToBorderYOSList[i]));
            }
            dPageEndPt.X = MouseX;
            dPageEndPt.Y = MouseY;
          }
          break;

        case UIModes.selpanelhsizemode: //Drag selected panel horizontally
          MouseX = e.X;
          MouseY = e.Y;
          if (dGridSpacingEn) {
            MouseX = (e.X / dGridSpacing) * dGridSpacing;
            MouseY = (e.Y / dGridSpacing) * dGridSpacing;
          }
          if (dPanelList.Count > 0) {
            for (int i = 0; i < dPanelList.Count; i++) {
              DrawCtrlResizeRect(dPanelList[i], g, true, new Point(dPageEndPt.X - dSelPtToBorderXOSList[i], dPageEndPt.Y - dSelPtToBorderYOSList[i]), new Point(MouseX - dSelPtToBorderXOSList[i], MouseY - dSelPtToBorderYOSList[i]));
            }
            dPageEndPt.X = MouseX;
            dPageEndPt.Y = MouseY;
          }
          break;

        // In any other mode the move draws nothing.
        default:
          return;
      }
    }
    #endregion
  }

}
