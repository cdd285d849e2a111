using System;
using System.Collections.Generic;
using System.IO;
using DortaTor;

namespace SPISupport
{
    /// <summary>
    /// The channels' register images: filling them from a cal and showing them in the controls.
    /// </summary>
    public partial class cControl
    {
        /// <summary>
        /// Every channel of the caller's trees, the cluster channels included.
        /// </summary>
        public List<cChannel> AllChannels(string caller)
        {
            cChannel global = null, adcbase = null, eng = null;
            cCluster adc = null, aux = null, engadc = null, engaux = null;
            FillChannelInfo(caller, ref global, ref adcbase, ref adc, ref aux, ref eng, ref engadc, ref engaux);

            List<cChannel> chans = new List<cChannel> { global, adcbase };
            chans.AddRange(adc.Channels);
            chans.AddRange(aux.Channels);
            chans.Add(eng);
            chans.AddRange(engadc.Channels);
            chans.AddRange(engaux.Channels);
            return chans;
        }

        /// <summary>
        /// Every control of the caller's trees: on pages, on panels, then in group boxes.
        /// </summary>
        private IEnumerable<cCtrl> AllCtrls(string caller)
        {
            foreach (cChannel chan in AllChannels(caller))
            {
                foreach (cPage page in chan.Pages)
                {
                    foreach (cCtrl ctrl in page.Ctrls)
                        yield return ctrl;
                    foreach (cPanel panel in page.Panels)
                    {
                        foreach (cCtrl ctrl in panel.Ctrls)
                            yield return ctrl;
                        foreach (cGroup group in panel.Groups)
                            foreach (cCtrl ctrl in group.Ctrls)
                                yield return ctrl;
                    }
                }
            }
        }

        /// <summary>
        /// Every control of the caller's trees, with their pages, panels and group boxes.
        /// </summary>
        public List<cCtrl> GetAllCtrls(string caller, ref List<cPage> pages, ref List<cPanel> panels, ref List<cGroup> groups)
        {
            foreach (cChannel chan in AllChannels(caller))
            {
                foreach (cPage page in chan.Pages)
                {
                    pages.Add(page);
                    foreach (cPanel panel in page.Panels)
                    {
                        panels.Add(panel);
                        groups.AddRange(panel.Groups);
                    }
                }
            }
            return new List<cCtrl>(AllCtrls(caller));
        }

        /// <summary>
        /// The register image of the caller's trees as the lines of a cal file, the inverse of
        /// ConvertCalToAllRegs: a section for each channel with registers, and in the
        /// channel-select sections a Channel line before each channel's registers. Line 2 is a
        /// comment that the saver names the file in. Both forms of the flag give the whole image.
        /// </summary>
        public cCal ConvertAllRegsToCal(string caller, bool all)
        {
            cChannel global = null, adcbase = null, eng = null;
            cCluster adc = null, aux = null, engadc = null, engaux = null;
            FillChannelInfo(caller, ref global, ref adcbase, ref adc, ref aux, ref eng, ref engadc, ref engaux);

            cCal cal = new cCal();
            cal.Desc = dCtrlr.Cfg.CalDesc;
            cal.Rev = dCtrlr.Cfg.Revisions.DevCalRev;
            cal.CalArray.Add("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            cal.CalArray.Add("<!-- " + Path.GetFileName(dCtrlr.Cfg.CalFilename) + " -->");
            cal.CalArray.Add("<SPICal>");
            cal.CalArray.Add("\t<Desc Parameter=\"" + cal.Desc + "\"/>");
            cal.CalArray.Add("\t<Rev Parameter=\"" + cal.Rev + "\"/>");
            AddCalSection(cal, "GLOBAL", null, global);
            AddCalSection(cal, "ADCBASE", null, adcbase);
            AddCalSection(cal, "ADCSELCH", adc, null);
            AddCalSection(cal, "AUXSELCH", aux, null);
            AddCalSection(cal, "ENG", null, eng);
            AddCalSection(cal, "ENGADCSELCH", engadc, null);
            AddCalSection(cal, "ENGAUXSELCH", engaux, null);
            cal.CalArray.Add("</SPICal>");
            return cal;
        }

        private static void AddCalSection(cCal cal, string header, cCluster cluster, cChannel chan)
        {
            List<cChannel> chans = cluster != null ? cluster.Channels : new List<cChannel> { chan };
            if (!chans.Exists(c => c.Regs.Count > 0))
            {
                return;
            }
            cal.CalArray.Add("\t<Section Type=\"" + header + "\">");
            foreach (cChannel c in chans)
            {
                if (cluster != null)
                {
                    cal.CalArray.Add("\t\t<Channel Name=\"" + c.Name + "\"/>");
                }
                foreach (cRegister reg in c.Regs)
                {
                    cal.CalArray.Add("\t\t<Reg Addr=\"" + reg.Regaddr.ToString("X") + "\" Value=\"" + reg.Regval.ToString("X") + "\" Desc=\"" + reg.Regcomment + "\"/>");
                }
            }
            cal.CalArray.Add("\t</Section>");
        }

        /// <summary>
        /// The channel that a cal or cfg section names; for the channel-select sections the
        /// channel is chosen later from the cluster.
        /// </summary>
        internal static cChannel SectionChannel(string header, cChannel global, cChannel adcbase, cCluster adc, cCluster aux,
            cChannel eng, cCluster engadc, cCluster engaux, out cCluster cluster)
        {
            cluster = null;
            switch (header)
            {
                case "GLOBAL": return global;
                case "ADCBASE": return adcbase;
                case "ENG": return eng;
                case "ADCSELCH": cluster = adc; break;
                case "AUXSELCH": cluster = aux; break;
                case "ENGADCSELCH": cluster = engadc; break;
                case "ENGAUXSELCH": cluster = engaux; break;
            }
            return null;
        }

        /// <summary>
        /// Fills the channels' registers from a cal: its Reg lines, by section, and in the
        /// channel-select sections by the Channel line before them. With all set the registers are
        /// replaced, otherwise updated and added to. Returns the number of lines that name no
        /// channel.
        /// </summary>
        public int ConvertCalToAllRegs(string caller, cCal cal, bool all)
        {
            cChannel global = null, adcbase = null, eng = null;
            cCluster adc = null, aux = null, engadc = null, engaux = null;
            cCluster cluster = null;
            cChannel chan = null;
            int errors = 0;

            FillChannelInfo(caller, ref global, ref adcbase, ref adc, ref aux, ref eng, ref engadc, ref engaux);
            if (all)
            {
                foreach (cChannel c in AllChannels(caller))
                    c.ClearRegs();
            }

            foreach (string line in cal.CalArray)
            {
                string trimmed = line.Trim();
                List<cXMLAttr> attrs = cFiles.ParseCalLine(line);
                if (trimmed.StartsWith("<Section "))
                {
                    chan = SectionChannel(attrs[0].Value, global, adcbase, adc, aux, eng, engadc, engaux, out cluster);
                }
                else if (trimmed.StartsWith("<Channel ") && cluster != null)
                {
                    Indexes inds = cluster.ConvertChannelName2Index(attrs[0].Value);
                    chan = inds.channel != -1 ? cluster.Channels[inds.channel] : null;
                }
                else if (trimmed.StartsWith("<Reg "))
                {
                    if (chan == null)
                    {
                        errors++;
                        continue;
                    }
                    SetCalReg(chan, Convert.ToUInt64(attrs[0].Value, 16), Convert.ToUInt64(attrs[1].Value, 16), attrs.Count > 2 ? attrs[2].Value : "");
                }
            }
            return errors;
        }

        /// <summary>
        /// Sets a register of the channel, adding it in address order when it is new: a control
        /// over several registers reads them downward from its own.
        /// </summary>
        private static void SetCalReg(cChannel chan, ulong addr, ulong value, string desc)
        {
            int i = 0;
            while (i < chan.Regs.Count && chan.Regs[i].Regaddr < addr)
                i++;
            if (i < chan.Regs.Count && chan.Regs[i].Regaddr == addr)
                chan.Regs[i].Regval = value;
            else
                chan.Regs.Insert(i, new cRegister(addr, value, desc, 8));
        }

        /// <summary>
        /// Shows the registers in the caller's controls: all of them, or only those on register
        /// regaddr. Runs on the main window's thread.
        /// </summary>
        public void LoadCtrls(string caller, bool loadall, ulong regaddr)
        {
            if (caller == "SPISupport" && dCtrlr.MW.InvokeRequired)
            {
                dCtrlr.MW.Invoke(new LoadCtrlsDelegate(LoadCtrls), caller, loadall, regaddr);
                return;
            }
            foreach (cCtrl ctrl in AllCtrls(caller))
            {
                LoadCtrlsSubPri(ctrl, loadall, regaddr);
            }
        }

        /// <summary>
        /// Reads every register of the device into the register image; with update the controls
        /// show them.
        /// </summary>
        public void GetAllRegs(bool update)
        {
            foreach (cChannel chan in AllChannels("SPISupport"))
            {
                foreach (cRegister reg in chan.Regs)
                {
                    reg.Regval = new BitVector(reg.RegLen, SPIReadEnc(reg.Regaddr, reg.RegLen, reg.Regcomment, 0, 0)).Value;
                }
            }
            if (update)
            {
                LoadCtrls("SPISupport", true, 0);
            }
        }

        /// <summary>
        /// Writes every register of the image to the device.
        /// </summary>
        public void WriteAllRegs()
        {
            foreach (cChannel chan in AllChannels("SPISupport"))
            {
                foreach (cRegister reg in chan.Regs)
                {
                    WriteImageReg(reg);
                }
            }
        }

        /// <summary>
        /// Writes a register of the image to the device. The image already holds the value, so
        /// SPIWriteEnc's own update of the first register with that address, which may be another
        /// channel's, is left out.
        /// </summary>
        private void WriteImageReg(cRegister reg)
        {
            SPIWriteEnc(reg.Regaddr, new BitVector(reg.RegLen, reg.Regval).ToBytes(), reg.RegLen, reg.Regcomment, false);
        }

        /// <summary>
        /// After macros: when the device passes its read test (ReadTestReg holds ReadTestValue,
        /// unless IgnoreReadTest), the controls show its registers.
        /// </summary>
        public void UpdateUserInterface()
        {
            if (!dCtrlr.Cfg.IgnoreReadTest
                && new BitVector(8, SPIRead(dCtrlr.Cfg.ReadTestReg, 8)).Value != dCtrlr.Cfg.ReadTestValue)
            {
                dCtrlr.MW.WriteToStatusBar("The device failed its read test: the controls were not updated.", false);
                return;
            }
            UpdateUIAfterMacros();
        }

        /// <summary>
        /// After macros, without the device check: the controls show the device's registers.
        /// </summary>
        public void UpdateUIAfterMacros()
        {
            GetAllRegs(true);
        }

        /// <summary>
        /// The registers of a cal's Reg lines, in the cal's order.
        /// </summary>
        public List<cRegister> ConvertCalToRegArray(cCal cal)
        {
            List<cRegister> regs = new List<cRegister>();
            foreach (string line in cal.CalArray)
            {
                if (line.Trim().StartsWith("<Reg "))
                {
                    List<cXMLAttr> attrs = cFiles.ParseCalLine(line);
                    regs.Add(new cRegister(Convert.ToUInt64(attrs[0].Value, 16), Convert.ToUInt64(attrs[1].Value, 16), attrs.Count > 2 ? attrs[2].Value : "", 8));
                }
            }
            return regs;
        }

        /// <summary>
        /// Writes the device indexes Cfg.Reg4Index and Reg5Index to their registers, 4 and 5, or
        /// 9 and 8 with the new SPI protocol; with update the controls on them show them.
        /// </summary>
        public void Set45Regs(bool update)
        {
            ulong regB = dCtrlr.Cfg.NewSPIProtocol ? 9UL : 4UL;
            ulong regA = dCtrlr.Cfg.NewSPIProtocol ? 8UL : 5UL;
            byte[] dataB = new byte[] { (byte)dCtrlr.Cfg.Reg4Index };
            byte[] dataA = new byte[] { (byte)dCtrlr.Cfg.Reg5Index };
            SPIWriteEnc(regB, dataB, 8, dCtrlr.Cfg.NewSPIProtocol ? "device_index_secondary" : "device_index_B", false);
            SPIWriteEnc(regA, dataA, 8, dCtrlr.Cfg.NewSPIProtocol ? "device_index_primary" : "device_index_A", false);
            if (update)
            {
                ShowWrittenReg(regB, dataB, 8);
                ShowWrittenReg(regA, dataA, 8);
            }
        }

        /// <summary>
        /// A register written to the device: its image takes the data and the controls on it show
        /// it, on the window's thread.
        /// </summary>
        private void ShowWrittenReg(ulong addr, byte[] data, int len)
        {
            cRegister reg = FindReg(addr);
            if (reg != null)
            {
                reg.Regval = new BitVector(len, data).Value;
                LoadCtrlsOnReg(reg);
            }
        }

        /// <summary>
        /// The controls on a register of the image, also those that span it from a register above,
        /// show it.
        /// </summary>
        private void LoadCtrlsOnReg(cRegister reg)
        {
            foreach (cCtrl ctrl in AllCtrls("SPISupport"))
            {
                int index = ctrl.ChOwner.Regs.IndexOf(reg);
                if (index != -1 && index <= ctrl.Regindex && index > ctrl.Regindex - ctrl.Regcnt)
                {
                    LoadCtrls("SPISupport", false, ctrl.Regaddr);
                }
            }
        }

        /// <summary>
        /// 0 when a file's revision fits this DLL: its last number is Cfg.CompMatch.
        /// </summary>
        public int CheckRev(string rev, string filekind)
        {
            int last;
            if (int.TryParse(rev.Substring(rev.LastIndexOf('.') + 1), out last) && last == dCtrlr.Cfg.CompMatch)
            {
                return 0;
            }
            return 1;
        }
    }
}
