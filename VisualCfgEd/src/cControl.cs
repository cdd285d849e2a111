using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SPISupport;

namespace VisualCfgEd
{
    /// <summary>
    /// The editor's own helpers over its channel trees in Cfg (Global, ADCBase, ADC, AUX, Eng,
    /// EngADC, EngAUX): finding pages, panels and groups by name, choosing a page's channel, the
    /// run/edit switch and the page file lists. SPISupport's controller is a different class,
    /// reached through Owner.Control.
    /// </summary>
    public class cControl
    {
        private cCtrlr dCtrlr;

        public cControl(cCtrlr owner)
        {
            dCtrlr = owner;
        }

        /// <summary>
        /// Every channel of the editor, in the order Global, ADCBase, the ADC channels, the AUX
        /// channels, Eng, the EngADC channels and the EngAUX channels.
        /// </summary>
        private List<cChannel> AllChannels()
        {
            return dCtrlr.Owner.Control.AllChannels("VisualCfgEd");
        }

        /// <summary>
        /// The first page with this name in any channel, or null.
        /// </summary>
        public cPage FindPage(string name)
        {
            foreach (cChannel chan in AllChannels())
            {
                foreach (cPage page in chan.Pages)
                {
                    if (page.Name == name)
                    {
                        return page;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The panel with this name on the editor's pages, or null.
        /// </summary>
        public cPanel FindPnl(string name)
        {
            return dCtrlr.Owner.Control.FindPanel("VisualCfgEd", name);
        }

        /// <summary>
        /// The group with this name in the editor's panels, or null.
        /// </summary>
        public cGroup FindGrp(string name)
        {
            return dCtrlr.Owner.Control.FindGroupBox("VisualCfgEd", name);
        }

        /// <summary>
        /// The item type of a tree node, from the token its name holds: "Page", "Pnl", "Grp" or a
        /// control type ("Lbl", "Dlbl", "RBtn", "Btn", "ChkBx", "CmbBx", "TBx", "LBx", "CSldr",
        /// "CSpinr"); "" when the name holds none of them.
        /// </summary>
        public string GetNodeType(string node_text)
        {
            // The order is that of AdjName: "RBtn" has to be tested before "Btn", which it
            // contains.
            string[] node_types = new string[] { "Page", "Pnl", "Grp", "Lbl", "Dlbl", "RBtn", "Btn", "ChkBx", "CmbBx", "TBx", "LBx", "CSldr", "CSpinr" };

            foreach (string node_type in node_types)
            {
                if (node_text.Contains(node_type))
                {
                    return node_type;
                }
            }
            return "";
        }

        /// <summary>
        /// The channel that owns the page of the selected tree node (its root node), or null when
        /// nothing is selected or no channel holds that page.
        /// </summary>
        public cChannel GetPageOwnerChannel()
        {
            TreeNode node = dCtrlr.MW.TreeView1.SelectedNode;

            if (node == null)
            {
                return null;
            }
            while (node.Parent != null)
            {
                node = node.Parent;
            }

            foreach (cChannel chan in AllChannels())
            {
                if (chan.ConvertPageName2Index(node.Name).page != -1)
                {
                    return chan;
                }
            }
            return null;
        }

        /// <summary>
        /// Chooses the channel of a page made with Add Page and makes it Cfg.CurrChan. Global
        /// pages keep the channel CreatePage chose (Global, ADCBase or Eng). A local page goes into
        /// the cluster of its usage and type (ADC, AUX, EngADC or EngAUX), into the channel of its
        /// page number, for example "ADCSelCh2"; the channel is added when the cluster does not
        /// have it yet.
        /// </summary>
        public void AssignPageOwnerChannel(string page_name)
        {
            cCluster cluster = null;
            string chan_name = "";
            int chan_ind;

            if (dCtrlr.Cfg.PageUsage == "General" || dCtrlr.Cfg.GlobalUsage)
            {
                return;
            }

            if (dCtrlr.Cfg.PageUsage == "Customer")
            {
                if (dCtrlr.Cfg.LocalUsageTypeIsADC)
                {
                    cluster = dCtrlr.Cfg.ADC;
                    chan_name = "ADCSelCh";
                }
                else
                {
                    cluster = dCtrlr.Cfg.AUX;
                    chan_name = "AUXSelCh";
                }
            }
            else if (dCtrlr.Cfg.PageUsage == "Engineering")
            {
                if (dCtrlr.Cfg.LocalUsageTypeIsADC)
                {
                    cluster = dCtrlr.Cfg.EngADC;
                    chan_name = "EngADCSelCh";
                }
                else
                {
                    cluster = dCtrlr.Cfg.EngAUX;
                    chan_name = "EngAUXSelCh";
                }
            }

            if (cluster == null)
            {
                MessageBox.Show("Page " + page_name + " has the unknown usage " + dCtrlr.Cfg.PageUsage + ".", "Control.AssignPageOwnerChannel() Error");
                return;
            }

            chan_name += dCtrlr.Cfg.PageNumber.ToString();
            chan_ind = cluster.ConvertChannelName2Index(chan_name).channel;
            if (chan_ind == -1)
            {
                cluster.Channels.Add(new cChannel(chan_name));
                chan_ind = cluster.Channels.Count - 1;
            }

            dCtrlr.Cfg.CurrCluster = cluster;
            dCtrlr.Cfg.CurrChan = cluster.Channels[chan_ind];
        }

        /// <summary>
        /// Adds the registers of Cfg.CurrCtrl to Cfg.CurrChan.Regs, in address order. A control
        /// over several registers covers the Regcnt addresses that end at its own, as the page cal
        /// writes them. An address the channel already has keeps its register.
        /// </summary>
        public void AddRegToChanRegs()
        {
            cCtrl ctrl = dCtrlr.Cfg.CurrCtrl;
            cChannel chan = dCtrlr.Cfg.CurrChan;
            int reg_qty;
            ulong addr;
            int i;

            if (ctrl == null || chan == null)
            {
                return;
            }

            reg_qty = ctrl.Regcnt > 0 ? ctrl.Regcnt : 1;
            for (int s = 0; s < reg_qty; s++)
            {
                addr = ctrl.Regaddr - (ulong)(reg_qty - 1) + (ulong)s;

                i = 0;
                while (i < chan.Regs.Count && chan.Regs[i].Regaddr < addr)
                {
                    i++;
                }
                if (i == chan.Regs.Count || chan.Regs[i].Regaddr != addr)
                {
                    chan.Regs.Insert(i, new cRegister(addr, ctrl.Value, ctrl.RegDesc, 8));
                }
            }
        }

        /// <summary>
        /// Switches between edit mode (true) and run mode (false). In edit mode the check boxes,
        /// radio buttons and combo boxes hand their mouse input to the editor. Each of them is
        /// first switched off, so a control keeps exactly one set of editor handlers however often
        /// edit mode is set (CreateCtrl already gives a new control one set).
        /// </summary>
        public void SetOPMode(bool edit_mode)
        {
            dCtrlr.Cfg.EditMode = edit_mode;

            foreach (cChannel chan in AllChannels())
            {
                foreach (cPage page in chan.Pages)
                {
                    SetOPModeCtrls(page.Ctrls, edit_mode);
                    foreach (cPanel panel in page.Panels)
                    {
                        SetOPModeCtrls(panel.Ctrls, edit_mode);
                        foreach (cGroup group in panel.Groups)
                        {
                            SetOPModeCtrls(group.Ctrls, edit_mode);
                        }
                    }
                }
            }
        }

        private void SetOPModeCtrls(List<cCtrl> ctrls, bool edit_mode)
        {
            foreach (cCtrl ctrl in ctrls)
            {
                if (ctrl.Thectrl is CustChkBx)
                {
                    ((CustChkBx)ctrl.Thectrl).GetOwnerEditStatus(false);
                    if (edit_mode)
                    {
                        ((CustChkBx)ctrl.Thectrl).GetOwnerEditStatus(true);
                    }
                }
                else if (ctrl.Thectrl is CustRBtn)
                {
                    ((CustRBtn)ctrl.Thectrl).GetOwnerEditStatus(false);
                    if (edit_mode)
                    {
                        ((CustRBtn)ctrl.Thectrl).GetOwnerEditStatus(true);
                    }
                }
                else if (ctrl.Thectrl is CustCmbBx)
                {
                    ((CustCmbBx)ctrl.Thectrl).GetOwnerEditStatus(false);
                    if (edit_mode)
                    {
                        ((CustCmbBx)ctrl.Thectrl).GetOwnerEditStatus(true);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the pages group file Cfg.PagesGrpFilename anew, listing the cfg file of every
        /// loaded page in tab order. Pages with no cfg file name are left out.
        /// </summary>
        public void CreateGrpPage()
        {
            List<string> pages = new List<string>();
            cPage page;

            foreach (TreeNode node in dCtrlr.MW.TreeView1.Nodes)
            {
                page = FindPage(node.Name);
                if (page != null && page.CfgFilename != null && page.CfgFilename != "")
                {
                    pages.Add(page.CfgFilename);
                }
            }

            if (dCtrlr.Files.SaveAllPagesGrpFile(pages) != 0)
            {
                MessageBox.Show(dCtrlr.Cfg.PagesGrpFilename + " failed to save.", "Pages Grp Save Error");
            }
        }

        /// <summary>
        /// Moves the cfg and cal file of every loaded page into Cfg.PageCfgPath, keeping the file
        /// names: with PageCfgPath "D:\cfg", "C:\old\AGlobalPage001.cfp" becomes
        /// "D:\cfg\AGlobalPage001.cfp". Only the names change; no file is written.
        /// </summary>
        public void ReNamePageCfgAndCalPaths()
        {
            if (dCtrlr.Cfg.PageCfgPath == null || dCtrlr.Cfg.PageCfgPath == "")
            {
                MessageBox.Show("No page cfg path is set. Please set one under File/Set Page Cfg Path.", "Warning!");
                return;
            }

            foreach (cChannel chan in AllChannels())
            {
                foreach (cPage page in chan.Pages)
                {
                    page.CfgFilename = ReRootFilename(page.CfgFilename);
                    page.CalFilename = ReRootFilename(page.CalFilename);
                }
            }
        }

        /// <summary>
        /// The name after the last backslash, under Cfg.PageCfgPath; an empty name stays empty.
        /// </summary>
        private string ReRootFilename(string filename)
        {
            if (filename == null || filename == "")
            {
                return filename;
            }
            return dCtrlr.Cfg.PageCfgPath + @"\" + filename.Substring(filename.LastIndexOf(@"\") + 1);
        }

        /// <summary>
        /// The cal lines (&lt;Reg Addr="1A" Value=... /&gt;) sorted by their hex address. Lines with
        /// the same address keep their order, and a line with no readable address goes to the
        /// end.
        /// </summary>
        public List<string> SortCalSection(List<string> cal_lines)
        {
            return cal_lines.OrderBy(line => CalLineAddr(line)).ToList();
        }

        private ulong CalLineAddr(string line)
        {
            const string key = "Addr=\"";
            ulong addr;
            int start = line.IndexOf(key);
            int end;

            if (start == -1)
            {
                return ulong.MaxValue;
            }
            start += key.Length;
            end = line.IndexOf("\"", start);
            if (end == -1 || !ulong.TryParse(line.Substring(start, end - start), System.Globalization.NumberStyles.HexNumber, null, out addr))
            {
                return ulong.MaxValue;
            }
            return addr;
        }
    }
}
