/*
 * Turns the pending settings in dCtrlr.Cfg into WinForms controls, panels and tab pages, and keeps
 * treeView1, tabControl1 and propertyGrid1 in step with the channel's cPage/cPanel/cGroup/cCtrl
 * model. CreateCtrl, CreatePanel and CreatePage each build a WinForms object and wrap it in a
 * model object. They register that object in the owning channel's lists and parent the control in
 * the tab hierarchy, then add and select a tree node under the currently selected node. Selecting
 * a tree node works the other way: it picks the tab page from the node's root, sets
 * dCtrlr.Cfg.Type from the node text, and shows the matching model object in the property grid.
 * Much of the flow passes through shared state (dCtrlr.Cfg.Type, CurrChan, CurrPage, CurrPnl,
 * CurrCtrl and treeView1.SelectedNode), so callers must fill Cfg and select the owning node before
 * calling a Create method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WindowsControlLibrary1;

using SPISupport;

namespace VisualCfgEd
{
    public partial class cVisualCfgEd : Form
    {
        /// <summary>
        /// Builds one control from dCtrlr.Cfg in a fixed order: the WinForms control is created and
        /// styled, sized and placed, then wrapped in a cCtrl that is attached to its owner. The
        /// owner can be a panel, a group or a page, taken from the selected tree node or, for
        /// file-loaded controls, from Cfg. The method then registers the control's register, adds a
        /// tree node, and raises OnAnyChange for interactive additions.
        /// </summary>
        public void CreateCtrl()
        {
            // b, c and d end up holding the background red, green and blue values, which are both
            // applied to the control and passed to the cCtrl constructor.
            int b = 0, c = 0, d = 0;
            int read_write = 0;
            int scroll_bar_ind = 0, combo_style_ind = 1;
            int node_image_index = 0;
            int tmp_left = 0, tmp_top = 0, tmp_width = 0, tmp_height = 0;
            ulong weight = 0, reg_addr;
            int tmp_lsb = 0, reg_qty, num_of_bits = 0;
            // tmp_page_ind is reused: it first holds the page index in the channel's Pages list,
            // then the index of that page's TabPage in tabControl1. tmp_lsb holds the panel index
            // returned by the name-to-index lookups.
            int tmp_panel_ind = 0, tmp_page_ind = 0, tmp_grp_ind = 0;
            int usage = 0;
            byte lsb, msb;
            string ctrl_type = dCtrlr.Cfg.Type;

            string pnl_owner, pnl_grp_owner, pnl_name = "";
            bool latchable, bold, multiline;

            // the following are for output value string 
            string local_page_prefix = "", page_and_pnl_and_ctrl_name = "";

            Control ctrl = null;

            List<string> fx_names = new List<string>();

            cCtrl scp_ctrl_obj = null;

            // Non-global pages get a name prefix built from usage, type and page number. For
            // example, a Customer page with LocalUsageTypeIsADC false and PageNumber 3 gives "C" +
            // "A" + "3" = "CA3". A PageUsage other than Customer or Engineering adds no letter, so
            // the result would be e.g. "D3". Global pages keep an empty prefix.
            if (dCtrlr.Cfg.CurrPage.GlobalUsage == false)
            {
                if (dCtrlr.Cfg.CurrPage.PageUsage == "Customer")
                {
                    local_page_prefix = "C";
                }
                else if (dCtrlr.Cfg.CurrPage.PageUsage == "Engineering")
                {
                    local_page_prefix = "E";
                }

                if (dCtrlr.Cfg.CurrPage.LocalUsageTypeIsADC)
                {
                    local_page_prefix += "D";
                }
                else
                {
                    local_page_prefix += "A";
                }
                local_page_prefix += dCtrlr.Cfg.CurrPage.PageNumber.ToString();
                page_and_pnl_and_ctrl_name = local_page_prefix;
            }

            // Labels get their tree icon here because the type-specific creation chain below does
            // not set node_image_index for them.
            if (ctrl_type == "Lbl")
            {
                node_image_index = 4;
            }

            if (ctrl_type == "Dlbl")
            {
                node_image_index = 3;
            }

            // for dedicated data entry mode
            read_write = dCtrlr.Cfg.ReadWrite;

            bold = dCtrlr.Cfg.Bold;

            multiline = dCtrlr.Cfg.Multiline;

            scroll_bar_ind = dCtrlr.Cfg.Scrollbars;  // for textbox, list box

            combo_style_ind = dCtrlr.Cfg.ComboStyle;  // for combo box

            // A combo box always gets style 2, whatever Cfg.ComboStyle holds. The switch in the
            // combo branch therefore selects DropDownList, and 2 is also the value stored in the
            // cCtrl.
            if (ctrl_type == "CmbBx")
            {
                combo_style_ind = 2;
            }

            // Each recognised type string creates its own control class and sets node_image_index,
            // which picks the icon of the tree node added at the end.
            if (ctrl_type == "ChkBx")
            {
                ctrl = new CustChkBx(this);
                node_image_index = 6;
            }
            else if (ctrl_type == "Btn")
            {
                ctrl = new System.Windows.Forms.Button();
                node_image_index = 5;
            }
            else if (ctrl_type == "RBtn")
            {
                ctrl = new CustRBtn(this);
                node_image_index = 7;
            }
            else if (ctrl_type == "Lbl" || ctrl_type == "Dlbl")
            {
                ctrl = new System.Windows.Forms.Label();
            }
            else if (ctrl_type == "TBx")
            {
                ctrl = new TextBox();
                ((TextBox)ctrl).Multiline = multiline;

                // Only read_write values 2 and 3 touch ReadOnly; every other value leaves the
                // TextBox's current setting in place.
                if (read_write == 2 || read_write == 3)
                {
                    ((TextBox)ctrl).ReadOnly = false;
                }
                ((TextBox)ctrl).Text = "";

                // Maps the scroll-bar index 0 to 3 onto None, Horizontal, Vertical and Both; any
                // other value falls back to None.
                switch (scroll_bar_ind)
                {
                    case 0:
                        ((TextBox)ctrl).ScrollBars = ScrollBars.None;
                        break;
                    case 1:
                        ((TextBox)ctrl).ScrollBars = ScrollBars.Horizontal;
                        break;
                    case 2:
                        ((TextBox)ctrl).ScrollBars = ScrollBars.Vertical;
                        break;
                    case 3:
                        ((TextBox)ctrl).ScrollBars = ScrollBars.Both;
                        break;
                    default:
                        ((TextBox)ctrl).ScrollBars = ScrollBars.None;
                        break;
                }

                node_image_index = 10;
            }
            else if (ctrl_type == "LBx")
            {
                ctrl = new ListBox();

                // A list box has no per-direction scroll setting, so any nonzero scroll-bar index
                // just makes its scroll bar always visible.
                if (scroll_bar_ind > 0)
                {
                    ((ListBox)ctrl).ScrollAlwaysVisible = true;
                }
                node_image_index = 9;
            }
            else if (ctrl_type == "CmbBx")
            {
                ctrl = new CustCmbBx(this);
                switch (combo_style_ind)
                {
                    case 0:
                        ((ComboBox)ctrl).DropDownStyle = ComboBoxStyle.Simple;
                        break;
                    case 1:
                        ((ComboBox)ctrl).DropDownStyle = ComboBoxStyle.DropDown;
                        break;
                    case 2:
                        ((ComboBox)ctrl).DropDownStyle = ComboBoxStyle.DropDownList;
                        break;

                    default:
                        ((ComboBox)ctrl).DropDownStyle = ComboBoxStyle.DropDown;
                        break;
                }
                node_image_index = 8;
            }
            else if (ctrl_type == "CSldr")
            {
                // The slider's text area width is fixed at 151. Its TrackBarMax is set further
                // down, once the register bit count is known.
                ctrl = new SliderControl();
                ((SliderControl)ctrl).TextWidth = 151;
                ((SliderControl)ctrl).SliderText = dCtrlr.Cfg.Text;

                node_image_index = 11;
            }
            else if (ctrl_type == "CSpinr")
            {
                ctrl = new SpinnerControl();

                node_image_index = 12;
            }

            // Radio buttons get the group mouse handlers and become dSelectedGrpCtrl. Every other
            // type gets the plain control handlers and becomes dSelectedCtrl, so the new control
            // is the current selection for those handlers.
            if (ctrl_type == "RBtn")
            {
                ctrl.MouseDown += new MouseEventHandler(GrpCtrlOnMouseDown);
                ctrl.MouseMove += new MouseEventHandler(GrpCtrlOnMouseMove);
                ctrl.MouseUp += new MouseEventHandler(GrpCtrlOnMouseUp);

                dSelectedGrpCtrl = ctrl;
            }
            else
            {
                ctrl.MouseDown += new MouseEventHandler(CtrlOnMouseDown);
                ctrl.MouseMove += new MouseEventHandler(CtrlOnMouseMove);
                ctrl.MouseUp += new MouseEventHandler(CtrlOnMouseUp);

                dSelectedCtrl = ctrl;
            }

            ctrl.Name = dCtrlr.Cfg.Ctrlname;
            ctrl.Text = dCtrlr.Cfg.Text;

            if (bold == true)
            {
                // The bold font is derived from the control's current font, so family and size are
                // kept and only the style changes.
                System.Drawing.Font boldFont = new System.Drawing.Font(ctrl.Font, System.Drawing.FontStyle.Bold);
                ctrl.Font = boldFont;
            }

            ctrl.Visible = true;

            // bk color components
            b = dCtrlr.Cfg.BkColorR;
            c = dCtrlr.Cfg.BkColorG;
            d = dCtrlr.Cfg.BkColorB;

            ctrl.BackColor = Color.FromArgb(b, c, d);

            // Only an exact 0,0,0 background switches the text to white so it stays readable. Any
            // other colour keeps the default fore colour, even a very dark one.
            if (b == 0 && c == 0 && d == 0) // i.e. black bk color
            {
                ctrl.ForeColor = Color.White;
            }

            // find selected tree node's parent
            pnl_owner = "";
            pnl_name = "";
            // When the selected node is a group (its text contains "Grp"), pnl_name stays empty.
            // That empty value is what later routes the control to the group-owner branch instead
            // of the panel branch.
            if (!treeView1.SelectedNode.Text.Contains("Grp"))
            {
                pnl_name = treeView1.SelectedNode.Text;
            }

            // AutoSize is applied only to labels, check boxes, buttons and radio buttons. The
            // resulting Width and Height are read back so the auto-placement below uses the
            // control's natural size.
            if (dCtrlr.Cfg.Autosize)
            {
                if (ctrl_type == "Lbl" || ctrl_type == "DLbl" || ctrl_type == "Dlbl")
                {
                    ((Label)ctrl).AutoSize = true;
                }

                if (ctrl_type == "ChkBx")
                {
                    ((CheckBox)ctrl).AutoSize = true;
                }

                if (ctrl_type == "Btn")
                {
                    ((Button)ctrl).AutoSize = true;
                }

                if (ctrl_type == "RBtn")
                {
                    ((RadioButton)ctrl).AutoSize = true;
                }

                tmp_width = ctrl.Width;
                tmp_height = ctrl.Height;
            }

            // controls not from cfg file
            if (dCtrlr.Cfg.CtrlAutoPlacementDirection > 0)
            {
                if (!dCtrlr.Cfg.Autosize)
                {
                    GetCtrlSize(ref tmp_width, ref tmp_height);
                    ctrl.Width = tmp_width;
                    ctrl.Height = tmp_height;
                }
                GetCtrlPosition(ref tmp_left, ref tmp_top, tmp_width, tmp_height, true);
                if (dCtrlr.Cfg.Centered)
                {
                    CenterPosition(0, ref tmp_left, ref tmp_top, tmp_width, tmp_height);
                }
                ctrl.Left = tmp_left;
                ctrl.Top = tmp_top;
            }

            // controls from cfg file
            if (dCtrlr.Cfg.CtrlFromFile || dCtrlr.Cfg.CtrlAutoPlacementDirection == 0)
            {
                ctrl.Width = dCtrlr.Cfg.Width;
                ctrl.Height = dCtrlr.Cfg.Height;
                ctrl.Left = dCtrlr.Cfg.Left;
                ctrl.Top = dCtrlr.Cfg.Top;
                if (dCtrlr.Cfg.Centered)
                {
                    tmp_left = dCtrlr.Cfg.Left;
                    tmp_top = dCtrlr.Cfg.Top;
                    CenterPosition(0, ref tmp_left, ref tmp_top, ctrl.Width, ctrl.Height);
                    ctrl.Left = tmp_left;
                    ctrl.Top = tmp_top;
                    dCtrlr.Cfg.Centered = false;
                }
            }

            // CurrX and CurrY record the new control's bottom-right corner. For example, Left 10
            // and Width 80 give CurrX 90.
            dCtrlr.Cfg.CurrX = ctrl.Left + ctrl.Width;
            dCtrlr.Cfg.CurrY = ctrl.Top + ctrl.Height;

            // traveling through FxNames lists
            for (int i = 0; i < dCtrlr.Cfg.FxNames.Count; i++)
            {
                fx_names.Add(dCtrlr.Cfg.FxNames[i]);
            }

            if (dCtrlr.Cfg.CtrlFromFile)
            {
                page_and_pnl_and_ctrl_name = dCtrlr.Cfg.ChSel;
            }

            usage = dCtrlr.Cfg.Usage;  // value passed to cCtrl constructor
            reg_addr = dCtrlr.Cfg.RegAddr;
            reg_qty = dCtrlr.Cfg.RegQty;
            lsb = dCtrlr.Cfg.LSBBit;
            msb = dCtrlr.Cfg.MSBBit;
            weight = dCtrlr.Cfg.Weight;
            latchable = dCtrlr.Cfg.Latchable;

            // The slider range covers every value the register bits can hold: max = 2^bits - 1.
            // For example, 8 bits gives 255.
            if (ctrl_type == "CSldr")
            {
                num_of_bits = DetermineNumofBits(reg_qty, msb, lsb);
                ((SliderControl)ctrl).TrackBarMax = ((Int32)Math.Pow(2, num_of_bits) - 1);
            }

            // for radio button
            pnl_grp_owner = "";
            // A radio button is owned by the selected tree node, which is expected to be a group.
            if (ctrl_type == "RBtn")
            {
                pnl_grp_owner = treeView1.SelectedNode.Text;
            }

            // For file-loaded controls, all three owner names come from Cfg and replace the
            // tree-derived values, and the output name becomes Cfg.ChSel.
            if (dCtrlr.Cfg.CtrlFromFile)
            {
                pnl_owner = dCtrlr.Cfg.PageOwner;             // use panel or group owner according to type
                pnl_name = dCtrlr.Cfg.PnlOwner;             // use panel or group owner according to type
                pnl_grp_owner = dCtrlr.Cfg.GrpOwner;   // use panel or group owner according to type

                page_and_pnl_and_ctrl_name = dCtrlr.Cfg.ChSel;
            }

            // The owner kind is picked by which names are empty: group and page owner empty means
            // a panel owner, panel name and page owner empty means a group owner, and group and
            // panel empty means a page owner. The first test that matches wins. If none matches,
            // scp_ctrl_obj stays null and CurrCtrl is set to null below.
            if (pnl_grp_owner == "" && pnl_owner == "")
            {
                // The lookup reports -1 for a panel or page that is not found. In that case no
                // cCtrl is created and the indexes are shown in a warning box.
                tmp_lsb = dCtrlr.Cfg.CurrChan.ConvertPanelName2Index(pnl_name).panel;
                tmp_page_ind = dCtrlr.Cfg.CurrChan.ConvertPanelName2Index(pnl_name).page;
                if (tmp_lsb != -1 && tmp_page_ind != -1)
                {
                    scp_ctrl_obj = new cCtrl(ctrl, fx_names, dCtrlr.Cfg.CurrChan, null, pnl_name,
                                             null, page_and_pnl_and_ctrl_name, ctrl_type, usage, read_write,
                                             reg_addr, reg_qty, lsb, msb, weight, latchable,
                                             b, c, d, bold, multiline, scroll_bar_ind, combo_style_ind);

                    scp_ctrl_obj.Value = dCtrlr.Cfg.RegValue;
                    scp_ctrl_obj.RegDesc = dCtrlr.Cfg.RegDesc;

                    dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Panels[tmp_lsb].Ctrls.Add(scp_ctrl_obj);

                    // Finds the WinForms Panel's position among the children of the tab page that
                    // holds it. The search stops at the first tab page whose Controls contain it.
                    cPanel panel_obj = dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Panels[tmp_lsb];
                    for (int i = 0; i < tabControl1.TabPages.Count; i++)
                    {
                        tmp_panel_ind = tabControl1.TabPages[i].Controls.IndexOf(panel_obj.Thepanel);
                        if (tmp_panel_ind != -1)
                        {
                            break;
                        }
                    }
                    // Converts the channel page index into the TabPage's index in tabControl1.
                    // Those two orders can differ, so the channel index cannot be used on the tab
                    // control directly.
                    tmp_page_ind = tabControl1.TabPages.IndexOf(dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Thepage);

                    // Parenting the control into the panel is what makes it appear inside the
                    // panel on screen.
                    tabControl1.TabPages[tmp_page_ind].Controls[tmp_panel_ind].Controls.Add(ctrl);
                }
                else
                {
                    MessageBox.Show("inds.panel = " + Convert.ToInt32(tmp_lsb) + "inds.page = " + Convert.ToInt32(tmp_page_ind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (pnl_name == "" && pnl_owner == "")
            {
                // A group owner needs three indexes (page, panel and group), and all must be found
                // before anything is added.
                Indexes inds = dCtrlr.Cfg.CurrChan.ConvertGrpName2Index(pnl_grp_owner);
                tmp_lsb = inds.panel;
                tmp_page_ind = inds.page;
                tmp_grp_ind = inds.group;
                if (tmp_lsb != -1 && tmp_page_ind != -1 && tmp_grp_ind != -1)
                {
                    scp_ctrl_obj = new cCtrl(ctrl, fx_names, dCtrlr.Cfg.CurrChan, null, null, pnl_grp_owner,
                                             page_and_pnl_and_ctrl_name, ctrl_type, usage, read_write,
                                             reg_addr, reg_qty, lsb, msb, weight, latchable, b, c, d,
                                             bold, multiline, scroll_bar_ind, combo_style_ind);

                    scp_ctrl_obj.Value = dCtrlr.Cfg.RegValue;
                    scp_ctrl_obj.RegDesc = dCtrlr.Cfg.RegDesc;

                    // The model entry goes into the group's Ctrls list, not the panel's, so the
                    // control is saved and looked up as part of the group.
                    dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Panels[tmp_lsb].Groups[tmp_grp_ind].Ctrls.Add(scp_ctrl_obj);

                    cPanel panel_obj = dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Panels[tmp_lsb];
                    cGroup pnl_grp = null;

                    for (int i = 0; i < tabControl1.TabPages.Count; i++)
                    {
                        tmp_panel_ind = tabControl1.TabPages[i].Controls.IndexOf(panel_obj.Thepanel);
                        if (tmp_panel_ind != -1)
                        {
                            break;
                        }
                    }
                    tmp_page_ind = tabControl1.TabPages.IndexOf(dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Thepage);

                    int count = tabControl1.TabPages[tmp_page_ind].Controls[tmp_panel_ind].Controls.Count;

                    // The group's WinForms container is located among the panel's children, and
                    // the control is then parented into it.
                    pnl_grp = dCtrlr.Cfg.CurrChan.Pages[inds.page].Panels[tmp_lsb].Groups[inds.group];
                    for (int i = 0; i < count; i++)
                    {
                        tmp_grp_ind = tabControl1.TabPages[tmp_page_ind].Controls[tmp_panel_ind].Controls.IndexOf(pnl_grp.Thegroup);
                        if (tmp_grp_ind != -1)
                        {
                            break;
                        }
                    }
                    tabControl1.TabPages[tmp_page_ind].Controls[tmp_panel_ind].Controls[tmp_grp_ind].Controls.Add(ctrl);
                }
                else
                {
                    MessageBox.Show("inds.panel = " + Convert.ToInt32(tmp_lsb) + "inds.page = " + Convert.ToInt32(tmp_page_ind) + "inds.group = " + Convert.ToInt32(tmp_grp_ind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (pnl_grp_owner == "" && pnl_name == "")
            {
                // A page-owned control is added to the page's own Ctrls list and parented directly
                // on the TabPage, outside any panel.
                tmp_page_ind = dCtrlr.Cfg.CurrChan.ConvertPageName2Index(pnl_owner).page;
                if (tmp_page_ind != -1)
                {
                    scp_ctrl_obj = new cCtrl(ctrl, fx_names, dCtrlr.Cfg.CurrChan, pnl_owner, null, null,
                                             page_and_pnl_and_ctrl_name, ctrl_type, usage, read_write,
                                             reg_addr, reg_qty, lsb, msb, weight, latchable, b, c, d,
                                             bold, multiline, scroll_bar_ind, combo_style_ind);

                    scp_ctrl_obj.Value = dCtrlr.Cfg.RegValue;
                    scp_ctrl_obj.RegDesc = dCtrlr.Cfg.RegDesc;

                    dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Ctrls.Add(scp_ctrl_obj);

                    tmp_page_ind = tabControl1.TabPages.IndexOf(dCtrlr.Cfg.CurrChan.Pages[tmp_page_ind].Thepage);

                    tabControl1.TabPages[tmp_page_ind].Controls.Add(ctrl);
                }
                else
                {
                    MessageBox.Show("inds.page = " + Convert.ToInt32(tmp_page_ind), "Index Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // CurrCtrl is set even when no cCtrl was created, so after an index error it is null.
            dCtrlr.Cfg.CurrCtrl = scp_ctrl_obj;

            // AddRegToChanRegs runs only after CurrCtrl points at the new cCtrl.
            dCtrlr.Control.AddRegToChanRegs();

            // The new node goes under the node selected at this point and then becomes the
            // selection itself.
            TreeViewAddNode(dCtrlr.Cfg.Ctrlname, node_image_index);

            // Only interactively created controls raise OnAnyChange. Controls built while loading
            // a cfg file do not.
            if (!dCtrlr.Cfg.CtrlFromFile)
            {
                VisualCfgEdInfo eventArgs = new VisualCfgEdInfo();
                if (OnAnyChange != null)
                {
                    OnAnyChange.Invoke(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Selects the tree node that owns the item described by Cfg.Type. For a page that is the
        /// channel, for a panel the page, for a group the panel, and for a radio button the group;
        /// any other type uses the panel.
        /// </summary>
        public void SetTreeSelectionNode()
        {
            string ctrl_name = "";
            string browse_type;

            if (dCtrlr.Cfg.Type == "Page")
            {
                ctrl_name = dCtrlr.Cfg.CurrChan.Name;
            }
            else if (dCtrlr.Cfg.Type == "Pnl")
            {
                ctrl_name = dCtrlr.Cfg.PageOwner;
            }
            else if (dCtrlr.Cfg.Type == "Grp")
            {
                ctrl_name = dCtrlr.Cfg.PnlOwner;
            }
            else if (dCtrlr.Cfg.Type == "RBtn")
            {
                ctrl_name = dCtrlr.Cfg.GrpOwner;
            }
            else
            {
                ctrl_name = dCtrlr.Cfg.PnlOwner;  // ctrl belongs to panel by default
            }

            // Selecting a node fires treeView1_AfterSelect, which overwrites Cfg.Type from the
            // node text. The type is saved here and restored after the selection.
            browse_type = dCtrlr.Cfg.Type;

            // Nodes.Find matches node Name recursively, and the first hit is selected. If nothing
            // matches, the selection is left unchanged.
            TreeNode[] tree_node = treeView1.Nodes.Find(ctrl_name, true);
            if (tree_node.Length != 0)
            {
                treeView1.SelectedNode = tree_node[0];
            }

            dCtrlr.Cfg.Type = browse_type;
        }

        /// <summary>
        /// Highlights the node whose Name equals ctrl_name, searching each root depth-first. The
        /// previous selection's colours are reset first, so treeView1.SelectedNode must not be null
        /// on entry.
        /// </summary>
        public void SetTreeSelectionNode(string ctrl_name)
        {
            treeView1.SelectedNode.BackColor = Color.White;
            treeView1.SelectedNode.ForeColor = Color.Black;

            TreeNode tmp_node = null;
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                tmp_node = FindTreeNode(treeView1.Nodes[i], ctrl_name);

                if (tmp_node != null)
                {
                    treeView1.SelectedNode = tmp_node;
                    treeView1.SelectedNode.EnsureVisible();
                    treeView1.SelectedNode.BackColor = Color.Blue;
                    treeView1.SelectedNode.ForeColor = Color.White;
                    // Focus moves back to the tab control so keyboard input goes to the design
                    // surface rather than the tree.
                    tabControl1.Focus();
                    break;
                }
           }
        }

        /// <summary>
        /// Depth-first pre-order search by node Name. It returns the node itself if it matches,
        /// otherwise the first match among its descendants, or null.
        /// </summary>
        private TreeNode FindTreeNode(TreeNode curr_node, string name)
        {
            TreeNode tmp_node = null;

            if (curr_node.Name == name)
            {
                return curr_node;
            }

            foreach (TreeNode child_node in curr_node.Nodes)
            {
                tmp_node = FindTreeNode(child_node, name);
                if (tmp_node != null)
                {
                    break;
                }
            }
            return tmp_node;
        }

        /// <summary>
        /// Climbs from the selected node to its root and returns that root's index among the tree's
        /// roots. CreatePage adds tab pages and root nodes in the same order, so this index doubles
        /// as the tab index.
        /// </summary>
        private int FindPageIndexInTree()
        {
            int i = 0, found = 0;
            TreeNode tmp_node = treeView1.SelectedNode;
            while (tmp_node.Parent != null)
            {
                tmp_node = tmp_node.Parent;
            }
            for (i = 0; i < treeView1.Nodes.Count; i++)
            {
                found = i;
                if (tmp_node == treeView1.Nodes[i])
                {
                    break;
                }
            }
            return found;
        }

        private int FindPnlIndexInTree()
        {
            int i = 0, found = 0;

            // A selected node whose text contains "Page" returns -1 at once.
            if (treeView1.SelectedNode.Text.Contains("Page"))
            {
                return -1;
            }

            TreeNode tmp_node = treeView1.SelectedNode;
            // This climbs to the nearest "Pnl" node and returns its index among its page's nodes,
            // or -1 when there is no panel ancestor.
            while (tmp_node != null && !tmp_node.Text.Contains("Pnl"))
            {
                tmp_node = tmp_node.Parent;
            }
            if (tmp_node == null || tmp_node.Parent == null)
            {
                return -1;
            }
            for (i = 0; i < tmp_node.Parent.Nodes.Count; i++)
            {
                found = i;
                if (tmp_node == tmp_node.Parent.Nodes[i])
                {
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// The node's Name is set to its text so that Nodes.Find and FindTreeNode, which both match
        /// on Name, can locate it later. Selecting the new node triggers treeView1_AfterSelect.
        /// </summary>
        private void TreeViewAddNode(string node_name, int image_index)
        {
            TreeNode new_node = new TreeNode(node_name);
            new_node.Name = node_name;
            treeView1.SelectedNode.Nodes.Add(new_node);

            treeView1.SelectedNode = new_node;

            treeView1.SelectedNode.ImageIndex = image_index;
            treeView1.SelectedNode.SelectedImageIndex = image_index;
        }

        /// <summary>
        /// Compares the cfg and cal file names after the last backslash, with the last two
        /// characters dropped. For example, "C:\dir\abc.cfg" has its last backslash at 6 and length
        /// 14, so Substring(7, 14 - 6 - 3 = 5) gives "abc.c". A cal file "abc.cal" gives the same.
        /// A null name leaves its side empty, and two empty names count as different.
        /// </summary>
        private bool CfgAndCalFilenamesEqual()
        {
            bool same = false;

            int j = 0;
            string cfg_name = "", cal_name = "";

            if (dCtrlr.Cfg.DeviceCfgFilename != null)
            {
                j = dCtrlr.Cfg.DeviceCfgFilename.LastIndexOf("\\");
                cfg_name = dCtrlr.Cfg.DeviceCfgFilename.Substring(j + 1, (dCtrlr.Cfg.DeviceCfgFilename.Length - j) - 3);
            }

            if (dCtrlr.Cfg.DeviceCalFilename != null)
            {
                j = dCtrlr.Cfg.DeviceCalFilename.LastIndexOf("\\");
                cal_name = dCtrlr.Cfg.DeviceCalFilename.Substring(j + 1, (dCtrlr.Cfg.DeviceCalFilename.Length - j) - 3);
            }

            if (cal_name == cfg_name && cfg_name != "")
            {
                same = true;
            }

            return same;
        }

        /// <summary>
        /// Resets the blue-on-white highlight set by SetTreeSelectionNode(string) before the
        /// selection moves to another node.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                treeView1.SelectedNode.BackColor = Color.White;
                treeView1.SelectedNode.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Keeps the other views in step with the tree. The tab page comes from the node's root
        /// index, Cfg.Type comes from the node text, and the matching model object is shown in the
        /// property grid. Panels and controls also get selection rectangles drawn.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dCurrNode = e.Node;
            tabControl1.SelectedIndex = FindPageIndexInTree();
            dCurrPageIndex = tabControl1.SelectedIndex;

            dCtrlr.Cfg.Type = dCtrlr.Control.GetNodeType(dCurrNode.Text);
            if (dCtrlr.Cfg.Type == "Page")
            {
                propertyGrid1.Text = "cPage property";

                // A page node may belong to a different channel than the current one. CurrChan is
                // switched when an owner channel is found, before the page index is resolved.
                cChannel page_owner_ch = dCtrlr.Control.GetPageOwnerChannel();
                if (page_owner_ch != null)
                {
                    dCtrlr.Cfg.CurrChan = page_owner_ch;
                }

                int ind = ConvertTreePageNumToChanPageNum();
                propertyGrid1.SelectedObject = dCtrlr.Cfg.CurrChan.Pages[ind];
                PropOwnerNameLbl.Text = dCtrlr.Cfg.CurrChan.Pages[ind].Name + "    cPage";
            }
            else if (dCtrlr.Cfg.Type == "Pnl")
            {
                dCtrlr.Cfg.CurrPnl = dCtrlr.Control.FindPnl(dCurrNode.Text);
                if (dCtrlr.Cfg.CurrPnl == null)
                {
                    MessageBox.Show("CurrPnlIndex is Nullable", "treeView1_AfterSelect Error");
                    return;
                }

                propertyGrid1.Text = "cPanel property";
                propertyGrid1.SelectedObject = dCtrlr.Cfg.CurrPnl;
                PropOwnerNameLbl.Text = dCtrlr.Cfg.CurrPnl.Name + "    cPanel";

                // control
                dControlList.Clear();

                // panel
                List<Panel> pnl_list = new List<Panel>();
                foreach (System.Windows.Forms.Panel pnl in dPanelList)
                {
                    pnl_list.Add(pnl);
                }
                dPanelList.Clear();

                // panel
                foreach (System.Windows.Forms.Panel pnl in pnl_list)
                {
                    pnl.Invalidate();
                }
                pnl_list.Clear();

                dPanelList.Add(dCtrlr.Cfg.CurrPnl.Thepanel);
                tabControl1.TabPages[tabControl1.SelectedIndex].Invalidate();

                DrawSelectionRectangles(dPanelList);
            }
            else if (dCtrlr.Cfg.Type == "Grp")
            {
                // Groups only update the property grid. The selection lists and rectangles are
                // left as they were.
                dCtrlr.Cfg.CurrGrp = dCtrlr.Control.FindGrp(dCurrNode.Text);
                propertyGrid1.Text = "cGroup property";
                propertyGrid1.SelectedObject = dCtrlr.Cfg.CurrGrp;
                if (dCtrlr.Cfg.CurrGrp != null)
                {
                    PropOwnerNameLbl.Text = dCtrlr.Cfg.CurrGrp.Name + "    cGroup";
                }
                else
                {
                    PropOwnerNameLbl.Text = "Curr grp not found.";
                }
            }
            else
            {
                dCtrlr.Cfg.CurrCtrl = dCtrlr.Owner.Control.FindCtrl("VisualCfgEd", dCurrNode.Text);
                propertyGrid1.Text = "cCtrl property";
                propertyGrid1.SelectedObject = dCtrlr.Cfg.CurrCtrl;
                if (dCtrlr.Cfg.CurrCtrl != null)
                {
                    PropOwnerNameLbl.Text = dCtrlr.Cfg.CurrCtrl.Name + "    cCtrl";
                }
                else
                {
                    PropOwnerNameLbl.Text = "Curr ctrl not found.";
                }

                // control
                dControlList.Clear();
                dPanelList.Clear();
                if (dCtrlr.Cfg.CurrCtrl != null)
                {
                    dControlList.Add(dCtrlr.Cfg.CurrCtrl.Thectrl);

                    // Only an exact Panel parent is invalidated. A control sitting on a group or
                    // directly on a tab page does not have its parent repainted here.
                    if (dCtrlr.Cfg.CurrCtrl.Thectrl.Parent.GetType() == typeof(Panel))
                    {
                        dCtrlr.Cfg.CurrCtrl.Thectrl.Parent.Invalidate();
                    }
                }

                DrawSelectionRectangles(dControlList);
            }
            tabControl1.Focus();
        }

        /// <summary>
        /// Maps the selected tree page onto the channel's Pages list by comparing each page's Name
        /// with the text of the root node at dCurrPageIndex. If no name matches, it returns 0.
        /// </summary>
        private int ConvertTreePageNumToChanPageNum()
        {
            int chan_page_ind = 0;
            for (int i = 0; i < dCtrlr.Cfg.CurrChan.Pages.Count; i++)
            {
                if (dCtrlr.Cfg.CurrChan.Pages[i].Name == dCtrlr.MW.TreeView1.Nodes[dCurrPageIndex].Text)
                {
                    chan_page_ind = i;
                    break;
                }
            }
            return chan_page_ind;
        }

        private void MovePage()
        {
        }

        /// <summary>
        /// Creates a tab page and its cPage, and registers both. One 0 entry is added to
        /// dPanelLastX, dPanelLastY and dPnlQty, which are per-page lists kept in tab order.
        /// </summary>
        public void CreatePage()
        {
            // The page background is a light grey of 0xE0 (224) in each channel.
            int red = 0xE0;
            int green = 0xE0;
            int blue = 0xE0;
            dPanelLastX.Add(0);
            dPanelLastY.Add(0);

            TabPage page = new TabPage();
            page.Name = dCtrlr.Cfg.Pagename;
            page.Text = dCtrlr.Cfg.PageText;
            page.BackColor = Color.FromArgb(red, green, blue);

            page.AutoScroll = true;
            page.SetAutoScrollMargin(6, 6);

            page.MouseDown += new MouseEventHandler(PageOnMouseDown);
            page.MouseMove += new MouseEventHandler(PageOnMouseMove);
            page.MouseUp += new MouseEventHandler(PageOnMouseUp);
            page.Paint += new PaintEventHandler(TabPageOnPaint);
            page.KeyDown += new KeyEventHandler(PageOnKeyDown);
            page.KeyUp += new KeyEventHandler(PageOnKeyUp);

            tabControl1.TabPages.Add(page);
            tabControl1.SelectedIndex = tabControl1.TabCount - 1;

            // Pages created by the user, and not loaded from cfg, pick their owning channel from
            // usage: General uses Global, global Customer uses ADCBase, and global Engineering
            // uses Eng. Any other combination keeps the current CurrChan.
            if (dCtrlr.Cfg.PageAddedFromCfg == false)
            {
                if (dCtrlr.Cfg.PageUsage == "General")
                {
                    dCtrlr.Cfg.CurrChan = dCtrlr.Cfg.Global;
                }

                if (dCtrlr.Cfg.PageUsage == "Customer" && dCtrlr.Cfg.GlobalUsage)
                {
                    dCtrlr.Cfg.CurrChan = dCtrlr.Cfg.ADCBase;
                }

                if (dCtrlr.Cfg.PageUsage == "Engineering" && dCtrlr.Cfg.GlobalUsage)
                {
                    dCtrlr.Cfg.CurrChan = dCtrlr.Cfg.Eng;
                }
                dCtrlr.Control.AssignPageOwnerChannel(page.Name);
            }

            ContextMenu menu1 = new ContextMenu();
            CreatePopupMenusSub(menu1, page);

            // The cPage joins the chosen channel and becomes CurrPage, whose usage and number
            // CreateCtrl later reads to build control name prefixes.
            cPage owner_page_obj = new cPage(page, dCtrlr.Cfg.CurrChan, page.Name, page.Text, red, green, blue);
            owner_page_obj.PageUsage = dCtrlr.Cfg.PageUsage;
            owner_page_obj.GlobalUsage = dCtrlr.Cfg.GlobalUsage;
            owner_page_obj.LocalUsageTypeIsADC = dCtrlr.Cfg.LocalUsageTypeIsADC;
            owner_page_obj.PageNumber = dCtrlr.Cfg.PageNumber;
            owner_page_obj.CfgFilename = dCtrlr.Cfg.CfgFilename;
            owner_page_obj.CalFilename = dCtrlr.Cfg.CalFilename;

            dCtrlr.Cfg.CurrChan.Pages.Add(owner_page_obj);
            dCtrlr.Cfg.CurrPage = owner_page_obj;

            // Both the node Name and its Text come from Cfg.Pagename, because page.Name was set
            // from the same value.
            TreeNode new_node = new TreeNode(page.Name);
            new_node.Name = page.Name;
            new_node.Text = dCtrlr.Cfg.Pagename;

            treeView1.Nodes.Add(new_node);
            treeView1.SelectedNode = new_node;
            treeView1.Select();

            treeView1.SelectedNode.ImageIndex = 0;
            treeView1.SelectedNode.SelectedImageIndex = 0;

            dPageQty += 1;
            dPnlQty.Add(0);
        }

        // panel
        private void NewPanelTSMItem_Click(object sender, EventArgs e)
        {
            // Requires a page node to be selected, since CreatePanel takes the panel's owner page
            // from the selected node's text. The default size is filled in before the dialog so
            // the dialog can show it.
            int tmp_ctrl_width = 0, tmp_ctrl_height = 0;

            if (!treeView1.SelectedNode.Text.Contains("Page"))
            {
                MessageBox.Show("Pleaase select a page to create the panel under.", "Operator Error");
                return;
            }

            dCtrlr.Cfg.Type = "Pnl";
            tmp_ctrl_width = dCtrlr.Cfg.Width;
            tmp_ctrl_height = dCtrlr.Cfg.Height;

            GetCtrlSize(ref tmp_ctrl_width, ref tmp_ctrl_height);

            dCtrlr.Cfg.Width = tmp_ctrl_width;
            dCtrlr.Cfg.Height = tmp_ctrl_height;

            cBaseCtrlInfoDlg basic_dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (basic_dlg.ShowDialog() == DialogResult.OK)
            {
                CreatePanel();
            }
        }

        // panel
        public void CreatePanel()
        {
            // The panel count for the current page is bumped first. dCurrPnlIndex is the
            // zero-based index of the new panel, so a page's third panel gets index 2.
            Panel pnl = null;
            string page_owner;

            // from coordinate setting
            int chan_page_ind;
            int tmp_left_coor = 0;
            int tmp_top_coor = 0;
            int tmp_pnl_width = 0, tmp_pnl_height = 0;

            dPnlQty[dCurrPageIndex] += 1;
            // from coordinate setting
            dCurrPnlIndex = dPnlQty[dCurrPageIndex] - 1;

            // resize the previous panel's ctrls
            ResizeCtrlLastPos();

            // creating a panel
            pnl = new Panel();
            pnl.Name = dCtrlr.Cfg.Ctrlname;
            pnl.BorderStyle = BorderStyle.Fixed3D;

            // coordinate setting via a fixed location
            if (dCtrlr.Cfg.PnlAutoPlacementDirection > 0)
            {
                // With auto placement, GetCtrlSize and GetPanelPosition supply the size and next
                // position. The explicit Cfg geometry below overrides them for file-loaded panels
                // or when the control placement direction is 0.
                GetCtrlSize(ref tmp_pnl_width, ref tmp_pnl_height);

                pnl.Width = tmp_pnl_width;
                pnl.Height = tmp_pnl_height;

                GetPanelPosition(ref tmp_left_coor, ref tmp_top_coor, tmp_pnl_width, tmp_pnl_height, true);

                pnl.Left = tmp_left_coor;
                pnl.Top = tmp_top_coor;
            }

            pnl.BackColor = Color.FromArgb(dCtrlr.Cfg.BkColorR, dCtrlr.Cfg.BkColorG, dCtrlr.Cfg.BkColorB);

            tabControl1.TabPages[tabControl1.SelectedIndex].Controls.Add(pnl);

            pnl.MouseDown += new MouseEventHandler(PanelOnMouseDown);
            pnl.MouseMove += new MouseEventHandler(PanelOnMouseMove);
            pnl.MouseUp += new MouseEventHandler(PanelOnMouseUp);
            pnl.Paint += new PaintEventHandler(PanelOnPaint);

            // By default the owning page is the selected tree node. For file-loaded panels it is
            // replaced by Cfg.Owner.
            page_owner = treeView1.SelectedNode.Text;

            // for controls not from cfg file
            if (dCtrlr.Cfg.CtrlAutoPlacementDirection == 0)
            {
                pnl.Left = dCtrlr.Cfg.Left;
                pnl.Top = dCtrlr.Cfg.Top;
                pnl.Width = dCtrlr.Cfg.Width;
                pnl.Height = dCtrlr.Cfg.Height;
            }

            // for controls from cfg file
            if (dCtrlr.Cfg.CtrlFromFile)
            {
                page_owner = dCtrlr.Cfg.Owner;
                pnl.Left = dCtrlr.Cfg.Left;
                pnl.Top = dCtrlr.Cfg.Top;
                pnl.Width = dCtrlr.Cfg.Width;
                pnl.Height = dCtrlr.Cfg.Height;
            }

            // The owner page name is resolved to its index in the current channel, and the new
            // cPanel is added there and becomes CurrPnl.
            chan_page_ind = dCtrlr.Cfg.CurrChan.ConvertPageName2Index(page_owner).page;
            cPanel pnl_obj = new cPanel(pnl, page_owner, dCtrlr.Cfg.BkColorR, dCtrlr.Cfg.BkColorG, dCtrlr.Cfg.BkColorB);
            dCtrlr.Cfg.CurrChan.Pages[chan_page_ind].Panels.Add(pnl_obj);
            dCtrlr.Cfg.CurrPnl = pnl_obj;

            dSelectedPnl = pnl;

            // The selection list is reset to hold only the new panel. It then gets a tree node
            // with image 1 under the selected page.
            dPanelList.Clear();
            dPanelList.Add(pnl);

            TreeViewAddNode(dCtrlr.Cfg.Ctrlname, 1);
        }

        // group
        private void NewGrpBxTSMItem_Click(object sender, EventArgs e)
        {
            // Requires a panel node to be selected before the group dialog is shown. Cfg.Type is
            // set to "Grp" and the default size is filled in, and CreateGroup runs only when the
            // dialog returns OK.
            int tmp_ctrl_width = 0, tmp_ctrl_height = 0;

            if (!treeView1.SelectedNode.Text.Contains("Pnl"))
            {
                MessageBox.Show("Pleaase select a panel to create the groupbox under.", "Operator Error");
                return;
            }
            dCtrlr.Cfg.Type = "Grp";
            tmp_ctrl_width = dCtrlr.Cfg.Width;
            tmp_ctrl_height = dCtrlr.Cfg.Height;

            GetCtrlSize(ref tmp_ctrl_width, ref tmp_ctrl_height);

            dCtrlr.Cfg.Width = tmp_ctrl_width;
            dCtrlr.Cfg.Height = tmp_ctrl_height;

            cBaseCtrlInfoDlg basic_dlg = new cBaseCtrlInfoDlg(dCtrlr);

            if (basic_dlg.ShowDialog() == DialogResult.OK)
            {
                CreateGroup();
            }
        }
    }
}
