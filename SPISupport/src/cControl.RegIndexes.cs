/*
 * Links user-interface control descriptions to the register tables they edit, and searches the
 * same object trees for panels and controls. Both public methods first call FillChannelInfo with
 * the caller string, which fills seven references: two channels, two clusters, one SPI channel and
 * two SPI clusters. They then walk every page, panel and group beneath them. LoadRegIndexes writes
 * register positions, lengths and, for one caller, descriptions into the controls in place.
 * FindPanel returns the first panel whose name matches, trying the seven trees in a fixed order.
 * FindCtrlSub and SetOwner test one control at a time and keep their progress in counters and
 * break flags that the caller owns and passes by reference.
 */
using ADI.Scripting;
using System;
using System.Windows.Forms;
using System.Globalization;


namespace SPISupport
{
    //*******************************************************************
    public partial class cControl : IScriptable
    {
        //*******************************************************************
        public void LoadRegIndexes(string caller)
        {
            // Resolves each control's register address to a position in its channel's Regs list
            // and caches that position and the register length on the control. The same
            // three-level walk (page controls, panel controls, group controls) is repeated for
            // each of the seven trees. Every match costs a linear scan of Regs, so the work grows
            // as controls times registers. A control whose address has no entry in Regs is left
            // with whatever Regindex, RegLen and RegDesc it already had. Nothing here resets those
            // fields first.
            cChannel tmpobjchn = null;
            cChannel tmpguichn = null;
            cCluster tmpobjcl = null;
            cCluster tmpguicl = null;
            cChannel tmpobjspichn = null;
            cCluster tmpobjspicl = null;
            cCluster tmpguispicl = null;

            // All seven references start as null and are set only through these ref arguments.
            // Each block below reads .Pages or .Channels without a null check, so every reference
            // must be non-null once this call returns. No GUI-side SPI channel is requested, so
            // the walk covers seven trees, not eight.
            FillChannelInfo(caller, ref tmpobjchn, ref tmpguichn, ref tmpobjcl, ref tmpguicl, ref tmpobjspichn, ref tmpobjspicl, ref tmpguispicl);

            // Object-side channel first. Its pages hold controls directly and also hold panels,
            // and those panels can hold groups.
            for (int i = 0; i < tmpobjchn.Pages.Count; i++)
            {
                for (int j = 0; j < tmpobjchn.Pages[i].Ctrls.Count; j++)
                {
                    // Registers are scanned in list order, and the break ends the scan at the
                    // first matching address. If two registers share an address, the control is
                    // bound to the earlier one.
                    for (int k = 0; k < tmpobjchn.Regs.Count; k++)
                    {
                        if (tmpobjchn.Pages[i].Ctrls[j].Regaddr == tmpobjchn.Regs[k].Regaddr)
                        {
                            // Regindex is the zero-based position inside this channel's own Regs
                            // list, not the register address. For example, a control at address
                            // 0x20, with Regs holding addresses 0x10, 0x20 and 0x30, gets Regindex
                            // 1 and the length of that second entry.
                            tmpobjchn.Pages[i].Ctrls[j].Regindex = k;
                            tmpobjchn.Pages[i].Ctrls[j].RegLen = tmpobjchn.Regs[k].RegLen;
                            // Only the caller string VisualCfgEd also gets the register comment
                            // copied into RegDesc. Both branches end with a break, so the scan
                            // stops at the first match whichever caller it is.
                            if (caller == "VisualCfgEd")
                            {
                                tmpobjchn.Pages[i].Ctrls[j].RegDesc = tmpobjchn.Regs[k].Regcomment;
                            }
                            else
                            {
                                break;
                            }
                            break;
                        }
                    }
                }
                // Second level: controls placed inside panels on this page, matched against the
                // same channel's register list.
                for (int j = 0; j < tmpobjchn.Pages[i].Panels.Count; j++)
                {
                    for (int k = 0; k < tmpobjchn.Pages[i].Panels[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpobjchn.Regs.Count; m++)
                        {
                            if (tmpobjchn.Pages[i].Panels[j].Ctrls[k].Regaddr == tmpobjchn.Regs[m].Regaddr)
                            {
                                tmpobjchn.Pages[i].Panels[j].Ctrls[k].Regindex = m;
                                tmpobjchn.Pages[i].Panels[j].Ctrls[k].RegLen = tmpobjchn.Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpobjchn.Pages[i].Panels[j].Ctrls[k].RegDesc = tmpobjchn.Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }
                    // Third level: controls inside groups, which exist only under panels here.
                    // Groups placed directly on a page are not visited by this walk.
                    for (int k = 0; k < tmpobjchn.Pages[i].Panels[j].Groups.Count; k++)
                    {
                        for (int m = 0; m < tmpobjchn.Pages[i].Panels[j].Groups[k].Ctrls.Count; m++)
                        {
                            // Same first-match rule as the page and panel levels. Only the RegDesc
                            // copy depends on the caller.
                            for (int n = 0; n < tmpobjchn.Regs.Count; n++)
                            {
                                if (tmpobjchn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regaddr == tmpobjchn.Regs[n].Regaddr)
                                {
                                    tmpobjchn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regindex = n;
                                    tmpobjchn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegLen = tmpobjchn.Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpobjchn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegDesc = tmpobjchn.Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            //----------
            for (int i = 0; i < tmpguichn.Pages.Count; i++)
            {
                // GUI-side channel. It is a separate object graph from the object-side channel, so
                // its controls get indices into its own Regs list, even when the addresses are the
                // same.
                for (int j = 0; j < tmpguichn.Pages[i].Ctrls.Count; j++)
                {
                    for (int k = 0; k < tmpguichn.Regs.Count; k++)
                    {
                        // Regaddr values are compared with ==, so the match is exact. No masking
                        // or range matching is done.
                        if (tmpguichn.Pages[i].Ctrls[j].Regaddr == tmpguichn.Regs[k].Regaddr)
                        {
                            tmpguichn.Pages[i].Ctrls[j].Regindex = k;
                            tmpguichn.Pages[i].Ctrls[j].RegLen = tmpguichn.Regs[k].RegLen;
                            // As in the object-side walk, RegDesc is refreshed only for the
                            // VisualCfgEd caller. For other callers it keeps its previous value.
                            if (caller == "VisualCfgEd")
                            {
                                tmpguichn.Pages[i].Ctrls[j].RegDesc = tmpguichn.Regs[k].Regcomment;
                            }
                            else
                            {
                                break;
                            }
                            break;
                        }
                    }
                }
                // Panel-level controls of the GUI-side channel.
                for (int j = 0; j < tmpguichn.Pages[i].Panels.Count; j++)
                {
                    for (int k = 0; k < tmpguichn.Pages[i].Panels[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpguichn.Regs.Count; m++)
                        {
                            if (tmpguichn.Pages[i].Panels[j].Ctrls[k].Regaddr == tmpguichn.Regs[m].Regaddr)
                            {
                                tmpguichn.Pages[i].Panels[j].Ctrls[k].Regindex = m;
                                tmpguichn.Pages[i].Panels[j].Ctrls[k].RegLen = tmpguichn.Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpguichn.Pages[i].Panels[j].Ctrls[k].RegDesc = tmpguichn.Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }
                    // Group-level controls of the GUI-side channel, reached only through panels.
                    for (int k = 0; k < tmpguichn.Pages[i].Panels[j].Groups.Count; k++)
                    {
                        for (int m = 0; m < tmpguichn.Pages[i].Panels[j].Groups[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpguichn.Regs.Count; n++)
                            {
                                if (tmpguichn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regaddr == tmpguichn.Regs[n].Regaddr)
                                {
                                    tmpguichn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regindex = n;
                                    tmpguichn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegLen = tmpguichn.Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpguichn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegDesc = tmpguichn.Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            //===============
            for (int i = 0; i < tmpobjcl.Channels.Count; i++)
            {
                // Object-side cluster: the same three-level walk is repeated for every channel in
                // the cluster.
                for (int j = 0; j < tmpobjcl.Channels[i].Pages.Count; j++)
                {
                    for (int k = 0; k < tmpobjcl.Channels[i].Pages[j].Ctrls.Count; k++)
                    {
                        // Each control is matched only against the Regs of the channel that owns
                        // its page. A register with the same address in a sibling channel of the
                        // cluster is never considered.
                        for (int m = 0; m < tmpobjcl.Channels[i].Regs.Count; m++)
                        {
                            if (tmpobjcl.Channels[i].Pages[j].Ctrls[k].Regaddr == tmpobjcl.Channels[i].Regs[m].Regaddr)
                            {
                                // Regindex therefore counts within Channels[i].Regs. Two controls
                                // in different channels can both get index 0 while pointing at
                                // different register objects.
                                tmpobjcl.Channels[i].Pages[j].Ctrls[k].Regindex = m;
                                tmpobjcl.Channels[i].Pages[j].Ctrls[k].RegLen = tmpobjcl.Channels[i].Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpobjcl.Channels[i].Pages[j].Ctrls[k].RegDesc = tmpobjcl.Channels[i].Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }

                    // Panels on this channel's page, scanned after the page's direct controls.
                    for (int k = 0; k < tmpobjcl.Channels[i].Pages[j].Panels.Count; k++)
                    {
                        for (int m = 0; m < tmpobjcl.Channels[i].Pages[j].Panels[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpobjcl.Channels[i].Regs.Count; n++)
                            {
                                if (tmpobjcl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regaddr == tmpobjcl.Channels[i].Regs[n].Regaddr)
                                {
                                    tmpobjcl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regindex = n;
                                    tmpobjcl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegLen = tmpobjcl.Channels[i].Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpobjcl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegDesc = tmpobjcl.Channels[i].Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                        // Groups inside each panel, scanned after the panel's own controls.
                        for (int m = 0; m < tmpobjcl.Channels[i].Pages[j].Panels[k].Groups.Count; m++)
                        {
                            for (int n = 0; n < tmpobjcl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls.Count; n++)
                            {
                                for (int o = 0; o < tmpobjcl.Channels[i].Regs.Count; o++)
                                {
                                    // An address found nowhere in this channel's Regs leaves the
                                    // control's cached fields untouched, because the assignments
                                    // sit inside this if.
                                    if (tmpobjcl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regaddr == tmpobjcl.Channels[i].Regs[o].Regaddr)
                                    {
                                        tmpobjcl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regindex = o;
                                        tmpobjcl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegLen = tmpobjcl.Channels[i].Regs[o].RegLen;
                                        if (caller == "VisualCfgEd")
                                        {
                                            tmpobjcl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegDesc = tmpobjcl.Channels[i].Regs[o].Regcomment;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //----------
            for (int i = 0; i < tmpguicl.Channels.Count; i++)
            {
                // GUI-side cluster, walked exactly like the object-side cluster but over its own
                // channels and register lists.
                for (int j = 0; j < tmpguicl.Channels[i].Pages.Count; j++)
                {
                    for (int k = 0; k < tmpguicl.Channels[i].Pages[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpguicl.Channels[i].Regs.Count; m++)
                        {
                            // Same per-channel lookup. The first register in Channels[i].Regs with
                            // an equal address wins.
                            if (tmpguicl.Channels[i].Pages[j].Ctrls[k].Regaddr == tmpguicl.Channels[i].Regs[m].Regaddr)
                            {
                                tmpguicl.Channels[i].Pages[j].Ctrls[k].Regindex = m;
                                tmpguicl.Channels[i].Pages[j].Ctrls[k].RegLen = tmpguicl.Channels[i].Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpguicl.Channels[i].Pages[j].Ctrls[k].RegDesc = tmpguicl.Channels[i].Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }

                    // Panel-level controls of each GUI-side cluster channel.
                    for (int k = 0; k < tmpguicl.Channels[i].Pages[j].Panels.Count; k++)
                    {
                        for (int m = 0; m < tmpguicl.Channels[i].Pages[j].Panels[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpguicl.Channels[i].Regs.Count; n++)
                            {
                                if (tmpguicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regaddr == tmpguicl.Channels[i].Regs[n].Regaddr)
                                {
                                    tmpguicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regindex = n;
                                    tmpguicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegLen = tmpguicl.Channels[i].Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpguicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegDesc = tmpguicl.Channels[i].Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                        // Group-level controls of each GUI-side cluster channel.
                        for (int m = 0; m < tmpguicl.Channels[i].Pages[j].Panels[k].Groups.Count; m++)
                        {
                            for (int n = 0; n < tmpguicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls.Count; n++)
                            {
                                for (int o = 0; o < tmpguicl.Channels[i].Regs.Count; o++)
                                {
                                    if (tmpguicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regaddr == tmpguicl.Channels[i].Regs[o].Regaddr)
                                    {
                                        tmpguicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regindex = o;
                                        tmpguicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegLen = tmpguicl.Channels[i].Regs[o].RegLen;
                                        if (caller == "VisualCfgEd")
                                        {
                                            tmpguicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegDesc = tmpguicl.Channels[i].Regs[o].Regcomment;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //===============
            for (int i = 0; i < tmpobjspichn.Pages.Count; i++)
            {
                // SPI object-side channel: a single channel, walked like the first two blocks.
                for (int j = 0; j < tmpobjspichn.Pages[i].Ctrls.Count; j++)
                {
                    for (int k = 0; k < tmpobjspichn.Regs.Count; k++)
                    {
                        // Matched against this SPI channel's Regs only, in list order.
                        if (tmpobjspichn.Pages[i].Ctrls[j].Regaddr == tmpobjspichn.Regs[k].Regaddr)
                        {
                            tmpobjspichn.Pages[i].Ctrls[j].Regindex = k;
                            tmpobjspichn.Pages[i].Ctrls[j].RegLen = tmpobjspichn.Regs[k].RegLen;
                            if (caller == "VisualCfgEd")
                            {
                                tmpobjspichn.Pages[i].Ctrls[j].RegDesc = tmpobjspichn.Regs[k].Regcomment;
                            }
                            else
                            {
                                break;
                            }
                            break;
                        }
                    }
                }
                // Panel-level controls of the SPI channel.
                for (int j = 0; j < tmpobjspichn.Pages[i].Panels.Count; j++)
                {
                    for (int k = 0; k < tmpobjspichn.Pages[i].Panels[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpobjspichn.Regs.Count; m++)
                        {
                            if (tmpobjspichn.Pages[i].Panels[j].Ctrls[k].Regaddr == tmpobjspichn.Regs[m].Regaddr)
                            {
                                tmpobjspichn.Pages[i].Panels[j].Ctrls[k].Regindex = m;
                                tmpobjspichn.Pages[i].Panels[j].Ctrls[k].RegLen = tmpobjspichn.Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpobjspichn.Pages[i].Panels[j].Ctrls[k].RegDesc = tmpobjspichn.Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }
                    // Group-level controls of the SPI channel.
                    for (int k = 0; k < tmpobjspichn.Pages[i].Panels[j].Groups.Count; k++)
                    {
                        for (int m = 0; m < tmpobjspichn.Pages[i].Panels[j].Groups[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpobjspichn.Regs.Count; n++)
                            {
                                if (tmpobjspichn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regaddr == tmpobjspichn.Regs[n].Regaddr)
                                {
                                    tmpobjspichn.Pages[i].Panels[j].Groups[k].Ctrls[m].Regindex = n;
                                    tmpobjspichn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegLen = tmpobjspichn.Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpobjspichn.Pages[i].Panels[j].Groups[k].Ctrls[m].RegDesc = tmpobjspichn.Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            //----------
            for (int i = 0; i < tmpobjspicl.Channels.Count; i++)
            {
                // SPI object-side cluster: every channel is walked, with per-channel register
                // lists as in the other clusters.
                for (int j = 0; j < tmpobjspicl.Channels[i].Pages.Count; j++)
                {
                    for (int k = 0; k < tmpobjspicl.Channels[i].Pages[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpobjspicl.Channels[i].Regs.Count; m++)
                        {
                            // Index and length come from Channels[i].Regs, not from any list
                            // shared across the cluster.
                            if (tmpobjspicl.Channels[i].Pages[j].Ctrls[k].Regaddr == tmpobjspicl.Channels[i].Regs[m].Regaddr)
                            {
                                tmpobjspicl.Channels[i].Pages[j].Ctrls[k].Regindex = m;
                                tmpobjspicl.Channels[i].Pages[j].Ctrls[k].RegLen = tmpobjspicl.Channels[i].Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpobjspicl.Channels[i].Pages[j].Ctrls[k].RegDesc = tmpobjspicl.Channels[i].Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }

                    // Panel-level controls of each SPI cluster channel.
                    for (int k = 0; k < tmpobjspicl.Channels[i].Pages[j].Panels.Count; k++)
                    {
                        for (int m = 0; m < tmpobjspicl.Channels[i].Pages[j].Panels[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpobjspicl.Channels[i].Regs.Count; n++)
                            {
                                if (tmpobjspicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regaddr == tmpobjspicl.Channels[i].Regs[n].Regaddr)
                                {
                                    tmpobjspicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regindex = n;
                                    tmpobjspicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegLen = tmpobjspicl.Channels[i].Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpobjspicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegDesc = tmpobjspicl.Channels[i].Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                        // Group-level controls of each SPI cluster channel.
                        for (int m = 0; m < tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups.Count; m++)
                        {
                            for (int n = 0; n < tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls.Count; n++)
                            {
                                for (int o = 0; o < tmpobjspicl.Channels[i].Regs.Count; o++)
                                {
                                    if (tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regaddr == tmpobjspicl.Channels[i].Regs[o].Regaddr)
                                    {
                                        tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regindex = o;
                                        tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegLen = tmpobjspicl.Channels[i].Regs[o].RegLen;
                                        if (caller == "VisualCfgEd")
                                        {
                                            tmpobjspicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegDesc = tmpobjspicl.Channels[i].Regs[o].Regcomment;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //----------
            for (int i = 0; i < tmpguispicl.Channels.Count; i++)
            {
                // SPI GUI-side cluster, the last of the seven trees. After this block every
                // reachable control whose address is known carries a fresh index and length.
                for (int j = 0; j < tmpguispicl.Channels[i].Pages.Count; j++)
                {
                    for (int k = 0; k < tmpguispicl.Channels[i].Pages[j].Ctrls.Count; k++)
                    {
                        for (int m = 0; m < tmpguispicl.Channels[i].Regs.Count; m++)
                        {
                            // Same first-match rule. RegDesc changes only for the VisualCfgEd
                            // caller.
                            if (tmpguispicl.Channels[i].Pages[j].Ctrls[k].Regaddr == tmpguispicl.Channels[i].Regs[m].Regaddr)
                            {
                                tmpguispicl.Channels[i].Pages[j].Ctrls[k].Regindex = m;
                                tmpguispicl.Channels[i].Pages[j].Ctrls[k].RegLen = tmpguispicl.Channels[i].Regs[m].RegLen;
                                if (caller == "VisualCfgEd")
                                {
                                    tmpguispicl.Channels[i].Pages[j].Ctrls[k].RegDesc = tmpguispicl.Channels[i].Regs[m].Regcomment;
                                }
                                else
                                {
                                    break;
                                }
                                break;
                            }
                        }
                    }

                    // Panel-level controls of each SPI GUI-side cluster channel.
                    for (int k = 0; k < tmpguispicl.Channels[i].Pages[j].Panels.Count; k++)
                    {
                        for (int m = 0; m < tmpguispicl.Channels[i].Pages[j].Panels[k].Ctrls.Count; m++)
                        {
                            for (int n = 0; n < tmpguispicl.Channels[i].Regs.Count; n++)
                            {
                                if (tmpguispicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regaddr == tmpguispicl.Channels[i].Regs[n].Regaddr)
                                {
                                    tmpguispicl.Channels[i].Pages[j].Panels[k].Ctrls[m].Regindex = n;
                                    tmpguispicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegLen = tmpguispicl.Channels[i].Regs[n].RegLen;
                                    if (caller == "VisualCfgEd")
                                    {
                                        tmpguispicl.Channels[i].Pages[j].Panels[k].Ctrls[m].RegDesc = tmpguispicl.Channels[i].Regs[n].Regcomment;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                        // Group-level controls of each SPI GUI-side cluster channel. This is the
                        // deepest level visited.
                        for (int m = 0; m < tmpguispicl.Channels[i].Pages[j].Panels[k].Groups.Count; m++)
                        {
                            for (int n = 0; n < tmpguispicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls.Count; n++)
                            {
                                for (int o = 0; o < tmpguispicl.Channels[i].Regs.Count; o++)
                                {
                                    if (tmpguispicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regaddr == tmpguispicl.Channels[i].Regs[o].Regaddr)
                                    {
                                        tmpguispicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].Regindex = o;
                                        tmpguispicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegLen = tmpguispicl.Channels[i].Regs[o].RegLen;
                                        if (caller == "VisualCfgEd")
                                        {
                                            tmpguispicl.Channels[i].Pages[j].Panels[k].Groups[m].Ctrls[n].RegDesc = tmpguispicl.Channels[i].Regs[o].Regcomment;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //===============

        }

        //*******************************************************************
        public cPanel FindPanel(string caller, string search_param)
        {
            // Looks up a panel by exact name across the seven trees. It returns the panel object
            // itself, or null if no tree has one. Each later tree is searched only while res is
            // still null, so a name found in an earlier tree hides panels of the same name in
            // later trees. Names are compared with the string == operator, which is ordinal and
            // case-sensitive. The two flags stop the nested cluster loops once a match is held.
            cPanel res = null;
            bool found_flag = false;
            // found_flag2 is raised by the innermost panel loop on a hit. On the next page
            // iteration it is turned into found_flag, which then stops the channel loop. Both
            // flags are shared by all four cluster searches.
            bool found_flag2 = false;
            //load objs
            cChannel tmpobjchn = null;
            cChannel tmpguichn = null;
            cCluster tmpobjcl = null;
            cCluster tmpguicl = null;
            cChannel tmpspiobjchn = null;
            cCluster tmpspiobjcl = null;
            cCluster tmpspiguicl = null;

            // The same caller-dependent fill as LoadRegIndexes. All seven references are
            // dereferenced below without a null check.
            FillChannelInfo(caller, ref tmpobjchn, ref tmpguichn, ref tmpobjcl, ref tmpguicl, ref tmpspiobjchn, ref tmpspiobjcl, ref tmpspiguicl);



            // Search order: object-side channel, GUI-side channel, object-side cluster, GUI-side
            // cluster, SPI channel, SPI object-side cluster, SPI GUI-side cluster.
            for (int i = 0; i < tmpobjchn.Pages.Count; i++)
            {
                for (int j = 0; j < tmpobjchn.Pages[i].Panels.Count; j++)
                {
                    // Only panels directly under pages are compared. Groups and controls are not
                    // searched by this method.
                    if (tmpobjchn.Pages[i].Panels[j].Name == search_param) //search param compared to Panel Name
                    {
                        res = tmpobjchn.Pages[i].Panels[j];
                    }
                    // This break leaves only the panel loop. The page loop keeps running.
                    if (res != null)
                    {
                        break;
                    }
                }
            }
            // The GUI-side channel is searched only if the object-side channel yielded nothing.
            if (res == null)
            {
                for (int i = 0; i < tmpguichn.Pages.Count; i++)
                {
                    for (int j = 0; j < tmpguichn.Pages[i].Panels.Count; j++)
                    {
                        if (tmpguichn.Pages[i].Panels[j].Name == search_param) //search param compared to Panel Name
                        {
                            res = tmpguichn.Pages[i].Panels[j];
                        }
                        if (res != null)
                        {
                            break;
                        }
                    }
                }
            }
            if (res == null)
            {
                // In cluster trees the break only leaves the innermost loop. The flags carry the
                // stop signal outward one level per iteration.
                for (int i = 0; i < tmpobjcl.Channels.Count; i++)
                {
                    // found_flag is set only after a hit has been seen at page level, so this
                    // check ends the channel loop on the iteration after that.
                    if (found_flag)
                    {
                        break;
                    }
                    // Guards the page walk for a channel once a result exists. This covers the
                    // case where the hit was on a channel's last page, because found_flag is then
                    // never raised.
                    if (res == null)
                    {
                        for (int j = 0; j < tmpobjcl.Channels[i].Pages.Count; j++)
                        {
                            // A hit on the previous page sets found_flag2. Here it is turned into
                            // found_flag and the page loop is left.
                            if (found_flag2)
                            {
                                found_flag = true;
                                break;
                            }
                            for (int k = 0; k < tmpobjcl.Channels[i].Pages[j].Panels.Count; k++)
                            {
                                if (tmpobjcl.Channels[i].Pages[j].Panels[k].Name == search_param) //search param compared to Panel Name
                                {
                                    res = tmpobjcl.Channels[i].Pages[j].Panels[k];
                                }
                                if (res != null)
                                {
                                    // Marks the hit for the page loop above. The flag stays true
                                    // for the rest of the call.
                                    found_flag2 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The GUI-side cluster runs only when no panel matched so far. In that case both flags
            // are still false, because they are raised only once res holds a panel.
            if (res == null)
            {
                for (int i = 0; i < tmpguicl.Channels.Count; i++)
                {
                    if (found_flag)
                    {
                        break;
                    }
                    // Same guard as in the object-side cluster: a result skips the page walk for
                    // the remaining channels.
                    if (res == null)
                    {
                        for (int j = 0; j < tmpguicl.Channels[i].Pages.Count; j++)
                        {
                            if (found_flag2)
                            {
                                found_flag = true;
                                break;
                            }
                            for (int k = 0; k < tmpguicl.Channels[i].Pages[j].Panels.Count; k++)
                            {
                                if (tmpguicl.Channels[i].Pages[j].Panels[k].Name == search_param) //search param compared to Panel Name
                                {
                                    res = tmpguicl.Channels[i].Pages[j].Panels[k];
                                }
                                if (res != null)
                                {
                                    found_flag2 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            //-----------
            if (res == null)
            {
                // SPI channel, searched only after all four non-SPI trees failed. It uses the
                // single-channel pattern with no flags.
                for (int i = 0; i < tmpspiobjchn.Pages.Count; i++)
                {
                    for (int j = 0; j < tmpspiobjchn.Pages[i].Panels.Count; j++)
                    {
                        if (tmpspiobjchn.Pages[i].Panels[j].Name == search_param) //search param compared to Panel Name
                        {
                            res = tmpspiobjchn.Pages[i].Panels[j];
                        }
                        if (res != null)
                        {
                            break;
                        }
                    }
                }
            }
            // SPI object-side cluster, with the same flag cascade as the other clusters.
            if (res == null)
            {
                for (int i = 0; i < tmpspiobjcl.Channels.Count; i++)
                {
                    if (found_flag)
                    {
                        break;
                    }
                    if (res == null)
                    {
                        for (int j = 0; j < tmpspiobjcl.Channels[i].Pages.Count; j++)
                        {
                            // Turns a page-level hit into the channel-level stop, as in the
                            // earlier cluster searches.
                            if (found_flag2)
                            {
                                found_flag = true;
                                break;
                            }
                            for (int k = 0; k < tmpspiobjcl.Channels[i].Pages[j].Panels.Count; k++)
                            {
                                if (tmpspiobjcl.Channels[i].Pages[j].Panels[k].Name == search_param) //search param compared to Panel Name
                                {
                                    res = tmpspiobjcl.Channels[i].Pages[j].Panels[k];
                                }
                                if (res != null)
                                {
                                    found_flag2 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // SPI GUI-side cluster, the last tree tried.
            if (res == null)
            {
                for (int i = 0; i < tmpspiguicl.Channels.Count; i++)
                {
                    if (found_flag)
                    {
                        break;
                    }
                    if (res == null)
                    {
                        for (int j = 0; j < tmpspiguicl.Channels[i].Pages.Count; j++)
                        {
                            // Same two-step stop: found_flag2 on a panel hit, found_flag on the
                            // next page iteration.
                            if (found_flag2)
                            {
                                found_flag = true;
                                break;
                            }
                            for (int k = 0; k < tmpspiguicl.Channels[i].Pages[j].Panels.Count; k++)
                            {
                                if (tmpspiguicl.Channels[i].Pages[j].Panels[k].Name == search_param) //search param compared to Panel Name
                                {
                                    res = tmpspiguicl.Channels[i].Pages[j].Panels[k];
                                }
                                if (res != null)
                                {
                                    found_flag2 = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Null here means no tree contained a panel with exactly this name.
            return res;
        }

        /// <summary>
        /// Called by FindCtrlSub on a match. It returns the matched control unchanged and raises
        /// the break flag for the level that owns the control. Owner code 1 raises page_break, 2
        /// raises panel_break and 3 raises grp_break. Any other value leaves all flags as they
        /// were. Flags are only ever set to true here, never cleared, so the caller must reset them
        /// before a new search.
        /// </summary>
        private cCtrl SetOwner(cCtrl search_ctrl, int ctrl_owner, bool repeat_search, int curr_search_index, ref int count, ref bool page_break, ref bool panel_break, ref bool grp_break)
        {
            // The control is passed through as the result, so FindCtrlSub's return value is the
            // control that satisfied the test.
            cCtrl res = search_ctrl;
            // mark breaks
            //loop breaking for page
            if (ctrl_owner == 1)
            {
                // Owner 1: the control sits directly on a page, so the page-level loop in the
                // caller is the one to stop.
                page_break = true;
            }
            //loop breaking for panel
            if (ctrl_owner == 2)
            {
                // Owner 2: the control sits in a panel.
                panel_break = true;
            }
            //loop breaking for group
            if (ctrl_owner == 3)
            {
                // Owner 3: the control sits in a group.
                grp_break = true;
            }
            return res;
        }


        /// <summary>
        /// Tests one control against search_param, using the test chosen by curr_search_mode, and
        /// returns the control on a match or null otherwise. count is shared across calls through
        /// ref and counts every control offered, including ones skipped. Calls are skipped until
        /// count reaches curr_search_index, which lets a caller resume after earlier hits. The mode
        /// constants are compared with separate if statements rather than else-if.
        /// </summary>
        private cCtrl FindCtrlSub(cCtrl search_ctrl, int curr_search_mode, int ctrl_owner, string search_param, int curr_search_index, ref int count, ref bool page_break, ref bool panel_break, ref bool grp_break)
        {
            cCtrl res = null;

            // Skip phase. Suppose the caller starts count at 0 with curr_search_index 2. The first
            // call raises count to 1 and returns null, and the second raises it to 2 and returns
            // null. The third call is the first one actually tested.
            if (count < curr_search_index)
            {
                count++;
                return res;
            }

            // Name mode: exact, case-sensitive string equality with the control's Name.
            if (curr_search_mode == CTRL_NAME)
            {
                if (search_ctrl.Name == search_param)
                {
                    res = SetOwner(search_ctrl, ctrl_owner, false, curr_search_index, ref count, ref page_break, ref panel_break, ref grp_break);
                }
            }

            if (curr_search_mode == CTRL_TYPE)
            {
                // Type mode: the control's Type string must equal search_param exactly.
                if (search_ctrl.Type == search_param) //search param compared to control type
                {
                    res = SetOwner(search_ctrl, ctrl_owner, true, curr_search_index, ref count, ref page_break, ref panel_break, ref grp_break);
                }
            }
            if (curr_search_mode == CTRL_REG_ADDR)
            {
                // Address mode: search_param is read as hexadecimal without a 0x prefix, so "1F"
                // becomes 31. Leading and trailing white space are allowed. A prefixed or non-hex
                // string makes ulong.Parse throw FormatException, and then count is not
                // incremented for this call. The parse is repeated for every control tested.
                if (search_ctrl.Regaddr == ulong.Parse(search_param, System.Globalization.NumberStyles.HexNumber)) //search param compared to register address
                {
                    res = SetOwner(search_ctrl, ctrl_owner, true, curr_search_index, ref count, ref page_break, ref panel_break, ref grp_break);
                }
            }

            if (curr_search_mode == CTRL_NOT_COMPLETED)
            {
                // Completed mode: Convert.ToBoolean accepts "true" or "false" in any letter case,
                // and a null string converts to false. So passing "false" selects controls whose
                // Completed flag is false, and any other text throws FormatException.
                if (search_ctrl.Completed == System.Convert.ToBoolean(search_param)) //search param compared to completed flag
                {
                    res = SetOwner(search_ctrl, ctrl_owner, true, curr_search_index, ref count, ref page_break, ref panel_break, ref grp_break);
                }
            }
            // Reached after every tested control, matched or not. It keeps count equal to the
            // number of controls offered so far, in the same units as curr_search_index.
            count++;
            return res;
        }


    }



    //*******************************************************************
}
