/*
 * Reads and writes the values of configuration controls that are organised as channels and
 * clusters, each holding pages, panels, groups and controls. FindCtrl walks seven containers from
 * FillChannelInfo in a fixed order and hands each control to FindCtrlSub. It ends the walk through
 * a ladder of shared done flags, and when the caller is VisualCfgEd it reads and stores the search
 * mode and index through VisualCfgEdReflection. LoadCtrlsSubPri joins a control's register bytes
 * into one number for LoadCtrlsSub, which takes out the control's bit field by type, either with a
 * shift and mask or through ConvertRegsToCtrlVal, and updates the Windows Forms control and the
 * stored values. CopyCtrlValuesToChan copies every control of one cluster channel to the same
 * position in another and writes registers for those that list SetReg.
 */
using System;
// added for Control dll:
using WindowsControlLibrary1;
using System.Windows.Forms;
using ADI.Scripting;
using DortaTor;

namespace SPISupport
{
    public partial class cControl : IScriptable
    {
        /// <summary>
        /// Searches sysClocks, utilidi, setting, lowpass, aClocks, analogClocks and bWav in that
        /// order. It returns newctrl as the last FindCtrlSub call left it, or null when no call
        /// ran. Each channel is walked page by page: first the page's own controls, then each
        /// panel's controls, then the controls of each group in that panel. Each later block runs
        /// only while newctrl is still null, so a result from an earlier container is kept.
        /// search_param and the search mode and index are passed unchanged to every FindCtrlSub
        /// call.
        /// </summary>
        public cCtrl FindCtrl(string caller, string search_param)
        {
            // ctrl is the control currently handed to FindCtrlSub; newctrl holds the latest result
            // of that call and is the value FindCtrl returns.
            cCtrl ctrl = null;
            cCtrl newctrl = null;
            // Starts at 0; only a VisualCfgEd caller replaces it with the stored CurrSearchIndex.
            int form_search_index = 0;
            // Defaults to the numeric value of the CTRL_NAME member of VisualCfgEd.SearchMode,
            // looked up through reflection, so other callers always search in this mode.
            int form_search_mode = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_NAME");
            // Passed by ref to every FindCtrlSub call, so any count FindCtrlSub keeps carries
            // across all containers within one FindCtrl call instead of restarting per page or per
            // block.
            int loopcnt = 0;

            // These channels are searched directly, page by page; the cluster variables below each
            // hold several channels that are searched one after another.
            cChannel sysClocks = null;
            cChannel utilidi = null;

            cCluster setting = null;
            cCluster lowpass = null;
            cChannel aClocks = null;
            cCluster analogClocks = null;
            cCluster bWav = null;

            // Completion flags, set by FindCtrlSub through ref and passed upward by the loops
            // below. done_group_search ends the group loop and sets done_page_search;
            // done_page_search ends the panel loop and sets done_search; done_search ends the page
            // loop and, in cluster blocks, sets done_cluster_search. None of them is ever cleared,
            // so once done_search is true every later block exits without calling FindCtrlSub.
            Boolean done_search = false;
            Boolean done_page_search = false;
            Boolean done_group_search = false;

            // Fills the three channels and four clusters searched below for the given caller; all
            // seven are dereferenced without checks, so each one must be set.
            FillChannelInfo(caller, ref sysClocks, ref utilidi, ref setting, ref lowpass, ref aClocks, ref analogClocks, ref bWav);

            // get the current search index and mode from xml if it's VisualCfgEd (VCE) calling  -- added Mar 11, 2013
            if (caller == "VisualCfgEd")
            {
                // VisualCfgEd keeps its search state in properties of its Cfg controller. The mode
                // read here applies to this call only, because it is set back to CTRL_NAME at the
                // end.
                form_search_mode = (int)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "CurrSearchMode");

                form_search_index = (int)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "CurrSearchIndex");
            }

            // sysClocks channel: the page loop ends early only through done_search; otherwise it
            // runs over every page.
            for (int i = 0; i < sysClocks.Pages.Count; i++)
            {
                if (done_search)
                    break;

                // Page-level controls; a non-null result stops this inner loop and skips this
                // page's panels.
                for (int j = 0; j < sysClocks.Pages[i].Ctrls.Count; j++)
                {
                    ctrl = sysClocks.Pages[i].Ctrls[j];
                    // Level 1 marks a control placed directly on a page, and the panel and group
                    // calls below pass 2 and 3. search_param and form_search_index go in by value;
                    // the counter and the three flags go in by ref.
                    newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                    if (newctrl != null)
                        break;
                }

                // Panels are searched only when no page-level control on this page returned a
                // result.
                if (newctrl == null)
                {
                    // The panel loop checks done_page_search at the top of each pass, so a flag
                    // raised while searching the previous panel's groups becomes done_search and
                    // ends the page loop on its next pass.
                    for (int j = 0; j < sysClocks.Pages[i].Panels.Count; j++)
                    {
                        // if done_page_search flag is true, global loop has to break as well
                        if (done_page_search)
                        {
                            // added for Control dll dCalLoader
                            done_search = true;
                            break;
                        }

                        for (int k = 0; k < sysClocks.Pages[i].Panels[j].Ctrls.Count; k++)
                        {
                            ctrl = sysClocks.Pages[i].Panels[j].Ctrls[k];

                            newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                            if (newctrl != null)
                                break;
                        }
                        // Checked again right after the panel's own controls, so a
                        // done_page_search raised by a level-2 call ends the panel loop before
                        // that panel's groups are searched.
                        if (done_page_search)
                        {
                            // added for control.dll CalLoader
                            done_search = true;
                            break;
                        }
                        else
                        {
                            if (newctrl == null)
                            {
                                // The groups of this panel are searched only when neither the
                                // page's controls nor the panel's own controls returned a result.
                                for (int k = 0; k < sysClocks.Pages[i].Panels[j].Groups.Count; k++)
                                {
                                    if (done_group_search)
                                    {
                                        done_page_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < sysClocks.Pages[i].Panels[j].Groups[k].Ctrls.Count; l++)
                                    {
                                        ctrl = sysClocks.Pages[i].Panels[j].Groups[k].Ctrls[l];
                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }

                                    // Checked after each group's controls, so a flag raised by a
                                    // level-3 call stops before the next group. The panel loop
                                    // then picks up done_page_search at the top of its next pass,
                                    // if there is one.
                                    if (done_group_search)
                                    {
                                        done_page_search = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // utilidi channel, walked exactly like sysClocks and only if sysClocks left newctrl
            // null. The flags carry over, so a done_search from sysClocks makes this loop exit at
            // once.
            if (newctrl == null)
            {
                for (int i = 0; i < utilidi.Pages.Count; i++)
                {
                    if (done_search)
                        break;

                    for (int j = 0; j < utilidi.Pages[i].Ctrls.Count; j++)
                    {
                        ctrl = utilidi.Pages[i].Ctrls[j];
                        newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                        if (newctrl != null)
                            break;
                    }

                    if (newctrl == null)
                    {
                        for (int j = 0; j < utilidi.Pages[i].Panels.Count; j++)
                        {
                            // if done_page_search flag is true, global loop has to break as well
                            if (done_page_search)
                            {
                                // added for Control dll dCalLoader
                                done_search = true;
                                break;
                            }

                            for (int k = 0; k < utilidi.Pages[i].Panels[j].Ctrls.Count; k++)
                            {
                                ctrl = utilidi.Pages[i].Panels[j].Ctrls[k];

                                newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }
                            if (done_page_search)
                            {
                                // added for control.dll CalLoader
                                done_search = true;
                                break;
                            }
                            else
                            {
                                if (newctrl == null)
                                {
                                    // Same group handling as in sysClocks: a raised
                                    // done_group_search stops the group loop and turns into
                                    // done_page_search for the panel loop.
                                    for (int k = 0; k < utilidi.Pages[i].Panels[j].Groups.Count; k++)
                                    {
                                        if (done_group_search)
                                        {
                                            done_page_search = true;
                                            break;
                                        }

                                        for (int l = 0; l < utilidi.Pages[i].Panels[j].Groups[k].Ctrls.Count; l++)
                                        {
                                            ctrl = utilidi.Pages[i].Panels[j].Groups[k].Ctrls[l];
                                            newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                            if (newctrl != null)
                                                break;
                                        }

                                        if (done_group_search)
                                        {
                                            done_page_search = true;
                                            break;
                                        }
                                    }
                                }
                            }

                        }

                    }

                }
            }
            // Used only by the cluster blocks. It is raised when done_search is seen inside a
            // cluster's page loop, and it ends the channel loop of that cluster and of every
            // cluster searched after it.
            Boolean done_cluster_search = false;
            if (newctrl == null)
            {
                // setting cluster: each channel gets the same page, panel and group nesting as a
                // plain channel, with one extra loop level for the channel.
                for (int i = 0; i < setting.Channels.Count; i++)
                {
                    if (done_cluster_search)
                        break;

                    if (newctrl == null)
                    {
                        for (int j = 0; j < setting.Channels[i].Pages.Count; j++)
                        {
                            // Checked before each page, so a done_search from an earlier block or
                            // an earlier page ends this cluster at once and marks
                            // done_cluster_search for the cluster blocks that follow.
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }

                            for (int k = 0; k < setting.Channels[i].Pages[j].Ctrls.Count; k++)
                            {
                                ctrl = setting.Channels[i].Pages[j].Ctrls[k];
                                newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }

                            if (newctrl == null)
                            {
                                for (int k = 0; k < setting.Channels[i].Pages[j].Panels.Count; k++)
                                {
                                    // if done_page_search flag is true, global loop has to break as well
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < setting.Channels[i].Pages[j].Panels[k].Ctrls.Count; l++)
                                    {
                                        ctrl = setting.Channels[i].Pages[j].Panels[k].Ctrls[l];

                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }
                                    // The cluster blocks check done_page_search only after the
                                    // groups. A flag raised by a level-2 call therefore still lets
                                    // this panel's groups be searched as long as newctrl is null.
                                    if (newctrl == null)
                                    {
                                        for (int l = 0; l < setting.Channels[i].Pages[j].Panels[k].Groups.Count; l++)
                                        {
                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }

                                            for (int m = 0; m < setting.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls.Count; m++)
                                            {
                                                ctrl = setting.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls[m];
                                                newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                                if (newctrl != null)
                                                    break;
                                            }

                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }
                                        }
                                    }
                                    // Ends the panel loop and raises done_search for any page flag
                                    // left by the panel or group calls; the check after the panel
                                    // loop then turns it into done_cluster_search.
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }
                                }
                            }
                            // Stops this channel's page loop and, through done_cluster_search, the
                            // channel loop as well.
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }
                        }
                    }
                }
            }
            // lowpass cluster, searched with the same structure as setting. done_cluster_search is
            // shared, so a stop inside setting makes this channel loop exit on its first pass.
            if (newctrl == null)
            {
                for (int i = 0; i < lowpass.Channels.Count; i++)
                {
                    if (done_cluster_search)
                        break;

                    if (newctrl == null)
                    {
                        for (int j = 0; j < lowpass.Channels[i].Pages.Count; j++)
                        {
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }

                            for (int k = 0; k < lowpass.Channels[i].Pages[j].Ctrls.Count; k++)
                            {
                                ctrl = lowpass.Channels[i].Pages[j].Ctrls[k];
                                newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }

                            if (newctrl == null)
                            {
                                for (int k = 0; k < lowpass.Channels[i].Pages[j].Panels.Count; k++)
                                {
                                    // if done_page_search flag is true, global loop has to break as well
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < lowpass.Channels[i].Pages[j].Panels[k].Ctrls.Count; l++)
                                    {
                                        ctrl = lowpass.Channels[i].Pages[j].Panels[k].Ctrls[l];

                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }
                                    if (newctrl == null)
                                    {
                                        for (int l = 0; l < lowpass.Channels[i].Pages[j].Panels[k].Groups.Count; l++)
                                        {
                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }

                                            for (int m = 0; m < lowpass.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls.Count; m++)
                                            {
                                                ctrl = lowpass.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls[m];
                                                newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                                if (newctrl != null)
                                                    break;
                                            }

                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }
                                }
                            }
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }
                        }
                    }
                }
            }
            // aClocks channel, laid out like sysClocks, except that done_page_search is checked
            // after the groups rather than before them, as in the cluster blocks.
            if (newctrl == null)
            {
                for (int i = 0; i < aClocks.Pages.Count; i++)
                {
                    if (done_search)
                        break;

                    for (int j = 0; j < aClocks.Pages[i].Ctrls.Count; j++)
                    {
                        ctrl = aClocks.Pages[i].Ctrls[j];
                        newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                        if (newctrl != null)
                            break;
                    }

                    if (newctrl == null)
                    {
                        for (int j = 0; j < aClocks.Pages[i].Panels.Count; j++)
                        {
                            // if done_page_search flag is true, global loop has to break as well
                            if (done_page_search)
                            {
                                // added for Control dll dCalLoader
                                done_search = true;
                                break;
                            }

                            for (int k = 0; k < aClocks.Pages[i].Panels[j].Ctrls.Count; k++)
                            {
                                ctrl = aClocks.Pages[i].Panels[j].Ctrls[k];

                                newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }
                            if (newctrl == null)
                            {
                                for (int k = 0; k < aClocks.Pages[i].Panels[j].Groups.Count; k++)
                                {
                                    if (done_group_search)
                                    {
                                        done_page_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < aClocks.Pages[i].Panels[j].Groups[k].Ctrls.Count; l++)
                                    {
                                        ctrl = aClocks.Pages[i].Panels[j].Groups[k].Ctrls[l];
                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }

                                    if (done_group_search)
                                    {
                                        done_page_search = true;
                                        break;
                                    }
                                }
                            }
                            if (done_page_search)
                            {
                                // added for control.dll CalLoader
                                done_search = true;
                                break;
                            }

                        }

                    }

                }
            }
            // analogClocks cluster, with the same structure and flag handling as setting and
            // lowpass.
            if (newctrl == null)
            {
                for (int i = 0; i < analogClocks.Channels.Count; i++)
                {
                    if (done_cluster_search)
                        break;

                    if (newctrl == null)
                    {
                        for (int j = 0; j < analogClocks.Channels[i].Pages.Count; j++)
                        {
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }

                            for (int k = 0; k < analogClocks.Channels[i].Pages[j].Ctrls.Count; k++)
                            {
                                ctrl = analogClocks.Channels[i].Pages[j].Ctrls[k];
                                newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }

                            if (newctrl == null)
                            {
                                for (int k = 0; k < analogClocks.Channels[i].Pages[j].Panels.Count; k++)
                                {
                                    // if done_page_search flag is true, global loop has to break as well
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < analogClocks.Channels[i].Pages[j].Panels[k].Ctrls.Count; l++)
                                    {
                                        ctrl = analogClocks.Channels[i].Pages[j].Panels[k].Ctrls[l];

                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }
                                    if (newctrl == null)
                                    {
                                        for (int l = 0; l < analogClocks.Channels[i].Pages[j].Panels[k].Groups.Count; l++)
                                        {
                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }

                                            for (int m = 0; m < analogClocks.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls.Count; m++)
                                            {
                                                ctrl = analogClocks.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls[m];
                                                newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                                if (newctrl != null)
                                                    break;
                                            }

                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }
                                }
                            }
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }
                        }
                    }
                }

            }
            // bWav cluster, the last container searched; if it also leaves newctrl null, FindCtrl
            // returns null.
            if (newctrl == null)
            {
                for (int i = 0; i < bWav.Channels.Count; i++)
                {
                    if (done_cluster_search)
                        break;

                    if (newctrl == null)
                    {
                        for (int j = 0; j < bWav.Channels[i].Pages.Count; j++)
                        {
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }

                            for (int k = 0; k < bWav.Channels[i].Pages[j].Ctrls.Count; k++)
                            {
                                ctrl = bWav.Channels[i].Pages[j].Ctrls[k];
                                newctrl = FindCtrlSub(ctrl, form_search_mode, 1, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                if (newctrl != null)
                                    break;
                            }

                            if (newctrl == null)
                            {
                                for (int k = 0; k < bWav.Channels[i].Pages[j].Panels.Count; k++)
                                {
                                    // if done_page_search flag is true, global loop has to break as well
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }

                                    for (int l = 0; l < bWav.Channels[i].Pages[j].Panels[k].Ctrls.Count; l++)
                                    {
                                        ctrl = bWav.Channels[i].Pages[j].Panels[k].Ctrls[l];

                                        newctrl = FindCtrlSub(ctrl, form_search_mode, 2, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                        if (newctrl != null)
                                            break;
                                    }
                                    if (newctrl == null)
                                    {
                                        for (int l = 0; l < bWav.Channels[i].Pages[j].Panels[k].Groups.Count; l++)
                                        {
                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }

                                            for (int m = 0; m < bWav.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls.Count; m++)
                                            {
                                                ctrl = bWav.Channels[i].Pages[j].Panels[k].Groups[l].Ctrls[m];
                                                newctrl = FindCtrlSub(ctrl, form_search_mode, 3, search_param, form_search_index, ref loopcnt, ref done_search, ref done_page_search, ref done_group_search);

                                                if (newctrl != null)
                                                    break;
                                            }

                                            if (done_group_search)
                                            {
                                                done_page_search = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (done_page_search)
                                    {
                                        done_search = true;
                                        break;
                                    }
                                }
                            }
                            if (done_search)
                            {
                                done_cluster_search = true;
                                break;
                            }
                        }
                    }
                }

            }
            // Stores the search state back for VisualCfgEd. form_search_index reaches FindCtrlSub
            // only by value, so the index written is the one read at the start. A failed search
            // then overwrites it with 0, and the mode goes back to CTRL_NAME whether or not
            // anything was found.
            if (caller == "VisualCfgEd")
            {
                // update the current search index in xml if it's VCE calling
                VisualCfgEdReflection.Instance.SetVisualCfgEdCtrlrProperty("Cfg", "CurrSearchIndex", form_search_index); // added may 28, 2013

                // if nothing was found, reset the search index
                if (newctrl == null)
                    VisualCfgEdReflection.Instance.SetVisualCfgEdCtrlrProperty("Cfg", "CurrSearchIndex", 0); // added may 28, 2013

                // update the current search mode in xml if it's VCE calling
                int FM_reset_mode = VisualCfgEdReflection.Instance.GetVisualCfgEdEnumValue("VisualCfgEd.SearchMode", "CTRL_NAME");
                VisualCfgEdReflection.Instance.SetVisualCfgEdCtrlrProperty("Cfg", "CurrSearchMode", FM_reset_mode); // added may 28, 2013
            }
            // Other callers get the same search result, but for them no stored search state is
            // read or written.
            return newctrl;
        }

        /// <summary>
        /// Builds one number from the control's Regcnt register values in its owning channel and
        /// hands it to LoadCtrlsSub. Registers are read downward from Regindex: k = 0 reads
        /// Regs[Regindex] and k = 1 reads Regs[Regindex - 1]. Example with Regcnt 2, Regs[Regindex]
        /// = 0x12 and Regs[Regindex - 1] = 0x34: the result is 0x1234 with StdByteOrder and 0x3412
        /// without it.
        /// </summary>
        private void LoadCtrlsSubPri(cCtrl thisctrl, Boolean loadall, ulong regaddr)
        {
            // Starts at 0 because each shifted register value is added into its byte slot rather
            // than OR-ed.
            ulong regvalue = 0;
            ulong sample = 0;
            // Set when a register read throws, so the loop is left once the message has been
            // shown.
            Boolean exitloops = false;

            // LoadCtrlSubPri is called when a page is changed or an individual control is changed
            // during a page change it gets called for all the controls on a page
            // during a control change loadall == false and only the one control is updated

            if (!loadall)
            {
                // skip this control if it's not the one being updated right now
                if (thisctrl.Regaddr != regaddr)
                    return;
            }
            // find the initial value for this control by checking the values in all its reg addrs
            for (int k = 0; k < thisctrl.Regcnt; k++)
            {
                // changed from reg.RegAddr to thisctrl.Regaddr on Jan 11 2012
                // changed back on Jan 13 2012 when it was discovered that the channel specific
                // regs were in the order of the regular regs, even when it didn't make sense
                // specifically on the digital input bit select register (280)

                // also discoved to stopping the channel specific reg pointer from
                // prematurely pointing to a reg that exists but isn't listed in the xml file
                {
                    // didn't work for channel specific subs, but these seem to work
                    try
                    {
                        // Any exception from this read, such as Regindex - k falling outside Regs
                        // for a multi-register control, is caught below and reported against the
                        // control's name.
                        sample = thisctrl.ChOwner.Regs[thisctrl.Regindex - k].Regval;
                    }
                    catch (Exception )
                    {
                        MessageBox.Show("Cal file entry probably incorrect for " + thisctrl.Name, "Control.LoadCtrlsSubPri() error");
                        // Stops reading further registers. regvalue keeps the bytes already added
                        // and is still passed to LoadCtrlsSub.
                        exitloops = true;
                    }

                    if (exitloops)
                        break;
                    // Shifts by 8 bits per byte position. With StdByteOrder, k = 0 lands in the
                    // top byte with a shift of 8 * (Regcnt - 1); without it, k = 0 lands in the
                    // bottom byte with a shift of 0.
                    if (thisctrl.StdByteOrder)      //look for flag in xml file
                        regvalue += sample << 8 * (thisctrl.Regcnt - 1 - k);
                    else
                        regvalue += sample << 8 * k;
                }
            }

            // When a single control changes, only the control whose Regaddr matched gets this far;
            // during a page load every control does.
            LoadCtrlsSub(thisctrl, regvalue);
        }

        /// <summary>
        /// Applies an assembled register value to one control according to its Type. ChkBx keeps
        /// one bit, RBtn and LBx take the MSB..LSB field with a shift and mask, and TBx, CmbBx and
        /// CSldr go through ConvertRegsToCtrlVal. Each branch sets ctrl.Value and the Windows Forms
        /// control. ChkBx, RBtn, TBx and CSldr always set InitialValue, CmbBx only when its value
        /// is found in its list, and these are passed to HighlightControl when Cfg.EnEng is on.
        /// Lbl, Btn, Usage 0 and any other type are left untouched.
        /// </summary>
        private void LoadCtrlsSub(cCtrl ctrl, ulong regval)
        {
            string type;
            System.Windows.Forms.Control thectrl = null;
            // Receives the converted field for text boxes and sliders; the other types work on
            // regval directly.
            ulong ctrlval = 0;
            byte LSB = 0;
            byte MSB = 0;
            double weight = 0;

            // just being on a page doesn't mean that the controls have had their values initialized
            // ex: the fields in the config editor
            // operations like config open and save also call this function

            type = ctrl.Type;
            LSB = ctrl.LSB;
            MSB = ctrl.MSB;
            weight = ctrl.Weight;
            thectrl = ctrl.Thectrl;

            if ((ctrl.Usage > 0) && (type != "Lbl") && (type != "Btn"))
            {
                if (type == "ChkBx")
                {
                    // make sure only the desired bit is returned
                    regval &= (ulong)Math.Pow(2, LSB);
                    // Value keeps the masked bit in its position, so with LSB 3 and that bit set
                    // it is 8, while InitialValue below is reduced to 0 or 1.
                    ctrl.Value = regval;
                    if (regval == 0)
                    {
                        ctrl.InitialValue = 0;
                    }
                    else
                    {
                        ctrl.InitialValue = 1;
                    }

                    // With the bit set, 1 is passed instead of ctrl.Value so that both values
                    // given to HighlightControl are on the 0/1 scale; with the bit clear, both are
                    // 0.
                    if (dCtrlr.Cfg.EnEng)
                    {
                        if (regval == 0)
                        {
                            HighlightControl(ctrl, ctrl.InitialValue, ctrl.Value);
                        }
                        else
                        {
                            HighlightControl(ctrl, ctrl.InitialValue, 1);
                        }
                    }

                    if (regval > 0)
                    {
                        ((CheckBox)thectrl).Checked = true;
                    }
                    else
                    {
                        ((CheckBox)thectrl).Checked = false;
                    }
                }

                else if (type == "RBtn")
                {
                    // make sure the weight is right for the field width
                    // for chip sel radio buttons in 61843 and 61856
                    regval = (ulong)((regval >> LSB) & (ulong)(byte)(0xFF >> (8 - (MSB - LSB + 1))));
                    // The field width is MSB - LSB + 1, and the mask is 0xFF shifted right by 8
                    // minus that width, so it covers at most 8 bits. Example: LSB 2, MSB 4 and
                    // regval 0x14 give (0x14 >> 2) & 0x07 = 5.
                    ctrl.Value = regval;

                    // The owning group is looked up for every radio button but used only when this
                    // button's Weight equals the field value.
                    cGroup grp = FindGroupBox("SPISupport", ctrl.GrpOwner);
                    ctrl.InitialValue = regval;
                    // A button is checked only when the field equals its own Weight; a button with
                    // Weight 2 is checked only when the field reads 2.
                    if (regval == ctrl.Weight)
                    {
                        // if true: set flags, initval of the group, which button was selected
                        ((RadioButton)thectrl).Checked = true;
                        grp.InitialSelection = ctrl;
                    }
                    else
                        ((RadioButton)thectrl).Checked = false;

                    if (dCtrlr.Cfg.EnEng)
                    {
                        HighlightControl(ctrl, ctrl.InitialValue, ctrl.Value);
                    }
                }

                else if (type == "TBx")
                {
                    // Receives one masked byte per register from ConvertRegsToCtrlVal, which may
                    // also replace the array; the bytes are later handed to AdjCtrlText.
                    byte[] sample = new byte[ctrl.Regcnt];
                    ctrlval = ConvertRegsToCtrlVal(ctrl, regval, ref sample);

                    //stuff added for how cal file loads work
                    thectrl.Text = ctrlval.ToString("X");
                    // PrevText records the hex text just shown, so 255 appears as FF. Value and
                    // InitialValue both get the converted field, so HighlightControl receives
                    // equal values here.
                    ctrl.PrevText = thectrl.Text;
                    ctrl.Value = ctrlval;
                    ctrl.InitialValue = ctrlval;

                    if (dCtrlr.Cfg.EnEng)
                    {
                        HighlightControl(ctrl, ctrl.InitialValue, ctrl.Value);
                    }

                    // AdjCtrlText runs only when the control lists modification methods, and it
                    // receives the per-register bytes rather than the shifted field.
                    if (ctrl.CtrlMods.Methods.Count != 0)
                    {
                        AdjCtrlText(ctrl, sample);
                    }
                }
                else if (type == "LBx")
                {
                    // Same MSB..LSB extraction as for radio buttons, limited to 8 bits. List boxes
                    // set only Value here, with no InitialValue and no highlighting.
                    regval = (ulong)((regval >> LSB) & (ulong)(byte)(0xFF >> (8 - (MSB - LSB + 1))));
                    ctrl.Value = regval;

                    // show switched list if defined
                    int ind;
                    // With no switched list defined, nothing is displayed. Otherwise the value's
                    // decimal text is looked up among the keys of the list chosen by SelCELIndex,
                    // so a value of 10 is matched against the key text 10, and the display value
                    // at the same position is shown.
                    if (ctrl.CtrlExtList.Count > 0)
                    {
                        ind = ctrl.CtrlExtList[ctrl.SelCELIndex].Keys.IndexOf(regval.ToString());
                        if (ind != -1)
                        {
                            ((ListBox)thectrl).Text = ctrl.CtrlExtList[ctrl.SelCELIndex].Values[ind];
                        }
                        else
                        {
                            // A value with no matching key is reported, and the list box text is
                            // left as it was.
                            MessageBox.Show("Ctrl " + ctrl.Name + " reg value " + regval.ToString() + " not found", "LoadCtrlsSub() Error");
                        }
                    }
                }
                else if (type == "CmbBx")
                {
                    // Combo boxes use ConvertRegsToCtrlVal rather than the 8-bit mask, so their
                    // field can span several registers.
                    byte[] sample = new byte[ctrl.Regcnt];
                    regval = ConvertRegsToCtrlVal(ctrl, regval, ref sample);

                    //stuff added for how cal file loads work
                    ctrl.Value = regval;
                    // show switched list if defined
                    int ind;
                    if (ctrl.CtrlExtList.Count > 0)
                    {
                        ind = ctrl.CtrlExtList[ctrl.SelCELIndex].Keys.IndexOf(regval.ToString());
                        if (ind != -1)
                        {
                            try
                            {
                                // InitialValue is the key's position in the list, not the register
                                // value: with keys stored as 0, 4, 8 and a value of 8, it is 2.
                                // The highlight call below compares positions in the same way.
                                ctrl.InitialValue = Convert.ToUInt32(ctrl.CtrlExtList[ctrl.SelCELIndex].Keys.IndexOf(ctrl.Value.ToString()));
                                // The editor's combo boxes are plain ones, without a default entry.
                                if (ctrl.Thectrl is ComboBox)
                                    ((ComboBox)ctrl.Thectrl).DefaultSelectionIndex = ind;

                                //stuff added for highlighting contols that have changed
                                if (dCtrlr.Cfg.EnEng)
                                {
                                    HighlightControl(ctrl, ctrl.InitialValue,
                                        Convert.ToUInt32(ctrl.CtrlExtList[ctrl.SelCELIndex].Keys.IndexOf(regval.ToString())));
                                }
                                ((System.Windows.Forms.ComboBox)thectrl).Text = ctrl.CtrlExtList[ctrl.SelCELIndex].Values[ind];
                            }
                            catch (ArgumentOutOfRangeException m)
                            {
                                // An ArgumentOutOfRangeException anywhere in this block is shown
                                // as a message, and the steps after the failing one are skipped.
                                MessageBox.Show(m.Message, "LoadCtrlsSub() Error");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ctrl " + ctrl.Name + " reg value " + regval.ToString() + " not found", "LoadCtrlsSub() Error");
                        }
                    }
                }
                else if (type == "CSldr")
                {
                    byte[] sample = new byte[ctrl.Regcnt];
                    ctrlval = ConvertRegsToCtrlVal(ctrl, regval, ref sample);

                    //stuff added for how cal file loads work
                    ((SliderControl)thectrl).Value = (Int32)ctrlval;

                    // The slider receives the converted field narrowed to Int32, while Value keeps
                    // the full ulong.
                    ctrl.Value = ctrlval;

                    //stuff added for highlighting contols that have changed
                    ctrl.InitialValue = regval;
                    if (dCtrlr.Cfg.EnEng)
                    {
                        HighlightControl(ctrl, ctrl.InitialValue, ctrl.Value);
                    }

                    // As for text boxes, AdjCtrlText gets the per-register bytes only when
                    // modification methods exist.
                    if (ctrl.CtrlMods.Methods.Count != 0)
                    {
                        AdjCtrlText(ctrl, sample);
                    }
                }

            }
        }

        /// <summary>
        /// Takes the control's field out of an assembled register value, returns it right-aligned
        /// and puts the field's bytes into ctrlval. 8-bit registers use byte masks; other register
        /// lengths, and any length when Cfg.ForceHdwTranslation is set, go through BitVector. In
        /// the byte path MSB and LSB are bit numbers within the first and last register bytes; in
        /// the BitVector path they index the whole assembled vector.
        /// </summary>
        private ulong ConvertRegsToCtrlVal(cCtrl ctrl, ulong regval, ref byte[] ctrlval)
        {
            ulong ret = 0;
            ulong working = 0;
            int lsb = 0, msb = 0;
            byte tmplsb, tmpmsb;
            byte loadval;
            byte maskval;

            if (ctrl.RegLen == 8)
            {
                for (int i = 0; i < ctrl.Regcnt; i++)   // reg arrangement independent
                {
                    tmplsb = 0;
                    // Only the last register is trimmed at the bottom by LSB, and only the first
                    // is trimmed at the top by MSB. Registers in between keep all 8 bits, and a
                    // single register is trimmed at both ends.
                    if (i == (ctrl.Regcnt - 1))
                        tmplsb = ctrl.LSB;
                    tmpmsb = 7;
                    if (i == 0)
                        tmpmsb = ctrl.MSB;

                    // Takes byte i counted from the top of regval: with Regcnt 2, i = 0 takes bits
                    // 15..8 and i = 1 takes bits 7..0.
                    loadval = (byte)(regval >> (8 * (ctrl.Regcnt - 1 - i)));
                    maskval = 0;
                    // Builds a mask with bits tmplsb..tmpmsb set; for tmplsb 2 and tmpmsb 5 it is
                    // 4 + 8 + 16 + 32 = 0x3C.
                    for (byte j = 0; j < 8; j++)
                    {
                        if ((j >= tmplsb) && (j <= tmpmsb))
                        {
                            maskval += (byte)Math.Pow(2, j);
                        }
                    }
                    working = (ulong)(loadval & maskval);
                    // ctrlval gets the masked byte unshifted, in the same top-first order; only
                    // the combined ret is shifted by LSB afterwards.
                    ctrlval[i] = (byte)(loadval & maskval);

                    ret += working << (8 * (ctrl.Regcnt - 1 - i));
                }
                // Worked example with Regcnt 2, MSB 3, LSB 2 and regval 0xABCD: the bytes mask to
                // 0x0B and 0xCC, ret becomes 0x0BCC, and shifting right by 2 gives 0x2F3.
                ret >>= ctrl.LSB;
            }
            // When ForceHdwTranslation is set this also runs after the byte path and overwrites
            // both ret and ctrlval. ctrlval then refers to the array returned by ToBytes, not the
            // caller's original array.
            if ((ctrl.RegLen != 8) || dCtrlr.Cfg.ForceHdwTranslation)    //use BitVector to assemble this reg
            {
                // One vector holds all registers, RegLen * Regcnt bits long; two 12-bit registers
                // make 24 bits.
                var RegVal = new BitVector(ctrl.RegLen * ctrl.Regcnt);

                BitVector.Section[] sections = new BitVector.Section[ctrl.Regcnt];
                int bitidx = 0;

                for (int i = 0; i < ctrl.Regcnt; i++)
                {
                    // Places register i. With StdByteOrder the first register takes the top RegLen
                    // bits: for two 12-bit registers, bits 23..12 and then 11..0. Without it the
                    // first register takes the bottom bits: 11..0 and then 23..12.
                    if (ctrl.StdByteOrder)  //look for flag in xml file
                    {
                        msb = RegVal.Length - bitidx - 1;
                        lsb = msb - (ctrl.RegLen - 1);
                    }
                    else
                    {
                        lsb = 0 + bitidx; //lsb is now the starting point for writing this reg
                        msb = ctrl.RegLen - 1 + bitidx; // reg length is number bits to write
                    }

                    sections[i] = BitVector.CreateSection(msb, lsb);

                    RegVal[sections[i]] = (BitVector)regval;

                    // bitidx advances by one register length per pass, which places the sections
                    // end to end without overlap.
                    bitidx += ctrl.RegLen;
                }
                // MSB and LSB index the whole vector here; the same slice gives ctrlval as bytes
                // and, on the next line, the returned number.
                ctrlval = RegVal[(int)ctrl.MSB, (int)ctrl.LSB].ToBytes();
                ret = (ulong)RegVal[(int)ctrl.MSB, (int)ctrl.LSB];
            }

            return ret;
        }

        // for clusters, copies the control values of one channel into another channel of the same cluster
        public void CopyCtrlValuesToChan(cCluster cluster, int sourcechan, int destchan)
        {
            // Source and destination controls are paired purely by position. Page i, panel j,
            // group k and the control index must all exist in destchan, so both channels need the
            // same layout.
            cCtrl prevctrl;
            cCtrl theirctrl;
            UInt64 prevvalue = 0;
            // selindex and ctrltext are declared once for the whole copy and updated only for
            // combo boxes and for text boxes or labels. Every SetInterfaceCtrl call therefore gets
            // the most recent index and text read so far, whatever the type of the control being
            // copied.
            int selindex = 0;
            string ctrltext = "";

            // Walks the source channel's page-level controls first, then for each panel its own
            // controls followed by its groups' controls, the same nesting that FindCtrl searches.
            for (int i = 0; i < cluster.Channels[sourcechan].Pages.Count; i++)
            {
                for (int j = 0; j < cluster.Channels[sourcechan].Pages[i].Ctrls.Count; j++)
                {
                    prevctrl = cluster.Channels[sourcechan].Pages[i].Ctrls[j];
                    prevvalue = prevctrl.Value;
                    theirctrl = cluster.Channels[destchan].Pages[i].Ctrls[j];

                    if ((prevctrl.Type == "CmbBx")
                        && (prevctrl.CtrlExtList != null))
                    {
                        // The combo selection is copied as the SelectedIndex currently shown by
                        // the source control.
                        selindex = ((ComboBox)prevctrl.Thectrl).SelectedIndex;
                    }
                    if ((prevctrl.Type == "TBx") || (prevctrl.Type == "Lbl"))
                    {
                        ctrltext = prevctrl.Thectrl.Text;
                    }

                    // The destination control is set from the source's Value together with the
                    // index and text gathered so far.
                    SetInterfaceCtrl(theirctrl, prevvalue, ctrltext, selindex);

                    // added after adding the SimpleWrite function for column reg writes
                    if (theirctrl.FxNames.Contains("SetReg"))
                    {
                        // Only controls that list SetReg among their FxNames also get their
                        // registers written with the copied value; theirctrl is passed by ref, so
                        // SetRegs may replace this local reference.
                        SetRegs(ref theirctrl, prevvalue, true, false, true);
                    }
                }

                // Panel controls are copied before the panel's groups, with the same read, set and
                // register-write steps as the page controls.
                for (int j = 0; j < cluster.Channels[sourcechan].Pages[i].Panels.Count; j++)
                {
                    for (int k = 0; k < cluster.Channels[sourcechan].Pages[i].Panels[j].Ctrls.Count; k++)
                    {
                        prevctrl = cluster.Channels[sourcechan].Pages[i].Panels[j].Ctrls[k];
                        prevvalue = prevctrl.Value;
                        theirctrl = cluster.Channels[destchan].Pages[i].Panels[j].Ctrls[k];

                        if ((prevctrl.Type == "CmbBx")
                            && (prevctrl.CtrlExtList != null))
                        {
                            selindex = ((ComboBox)prevctrl.Thectrl).SelectedIndex;
                        }
                        if ((prevctrl.Type == "TBx") || (prevctrl.Type == "Lbl"))
                        {
                            ctrltext = prevctrl.Thectrl.Text;
                        }

                        SetInterfaceCtrl(theirctrl, prevvalue, ctrltext, selindex);

                        // added after adding the SimpleWrite function for column reg writes
                        if (theirctrl.FxNames.Contains("SetReg"))
                        {
                            SetRegs(ref theirctrl, prevvalue, true, false, true);
                        }
                    }
                    // Group controls of each panel, paired by the same page, panel, group and
                    // control indices in the destination channel.
                    for (int k = 0; k < cluster.Channels[sourcechan].Pages[i].Panels[j].Groups.Count; k++)
                    {
                        for (int l = 0; l < cluster.Channels[sourcechan].Pages[i].Panels[j].Groups[k].Ctrls.Count; l++)
                        {
                            prevctrl = cluster.Channels[sourcechan].Pages[i].Panels[j].Groups[k].Ctrls[l];
                            prevvalue = prevctrl.Value;
                            theirctrl = cluster.Channels[destchan].Pages[i].Panels[j].Groups[k].Ctrls[l];

                            if ((prevctrl.Type == "CmbBx")
                                && (prevctrl.CtrlExtList != null))
                            {
                                selindex = ((ComboBox)prevctrl.Thectrl).SelectedIndex;
                            }
                            if ((prevctrl.Type == "TBx") || (prevctrl.Type == "Lbl"))
                            {
                                ctrltext = prevctrl.Thectrl.Text;
                            }

                            SetInterfaceCtrl(theirctrl, prevvalue, ctrltext, selindex);

                            // added after adding the SimpleWrite function for column reg writes
                            if (theirctrl.FxNames.Contains("SetReg"))
                            {
                                SetRegs(ref theirctrl, prevvalue, true, false, true);
                            }
                        }
                    }

                }
            }
        }
    }
}
