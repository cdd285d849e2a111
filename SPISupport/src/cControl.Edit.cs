using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DortaTor;
using WindowsControlLibrary1;

namespace SPISupport
{
    /// <summary>
    /// What a changed control does: its register bits, its limits and its actions.
    /// </summary>
    public partial class cControl
    {
        /// <summary>
        /// Width of a control's bit field. With 8-bit registers it spans the registers below its
        /// own whole and its own from MSB down; otherwise MSB and LSB index the whole field.
        /// </summary>
        public int DetermineNumofBits(cCtrl ctrl)
        {
            if (ctrl.RegLen == 8 && !dCtrlr.Cfg.ForceHdwTranslation)
            {
                return dCtrlr.Files.DetermineNumofBits(ctrl.Regcnt, ctrl.MSB, ctrl.LSB);
            }
            return ctrl.MSB - ctrl.LSB + 1;
        }

        /// <summary>
        /// Puts val into the control's bit field of its registers, keeping their other bits, and
        /// with write set writes each register to the device. A combo box or list box gives the
        /// position of its item, which stands for that item's key. With allowreset a self-resetting
        /// control then puts its reset value into the image, and writes it too unless the device
        /// clears the bits itself (SelfResetWithoutWrite). With update the controls on the same
        /// registers show the new bits.
        /// </summary>
        public void SetRegs(ref cCtrl ctrl, ulong val, bool write, bool allowreset, bool update)
        {
            List<cRegister> regs = ctrl.ChOwner.Regs;
            if (ctrl.Regindex - ctrl.Regcnt + 1 < 0 || ctrl.Regindex >= regs.Count || regs[ctrl.Regindex].Regaddr != ctrl.Regaddr)
            {
                dCtrlr.MW.WriteToStatusBar("The cal has no register " + ctrl.Regaddr.ToString("X") + " for " + ctrl.Name, false);
                return;
            }
            if ((ctrl.Type == "CmbBx" || ctrl.Type == "LBx") && ctrl.CtrlExtList.Count > 0
                && (int)val < ctrl.CtrlExtList[ctrl.SelCELIndex].Keys.Count)
            {
                val = Convert.ToUInt64(ctrl.CtrlExtList[ctrl.SelCELIndex].Keys[(int)val]);
            }

            int nbits = DetermineNumofBits(ctrl);
            ulong mask = (nbits >= 64 ? ulong.MaxValue : (1UL << nbits) - 1) << ctrl.LSB;

            // The registers run downward from the control's own, as LoadCtrlsSubPri reads them.
            ulong regvalue = 0;
            for (int k = 0; k < ctrl.Regcnt; k++)
            {
                regvalue |= regs[ctrl.Regindex - k].Regval << RegShift(ctrl, k);
            }
            regvalue = (regvalue & ~mask) | ((val << ctrl.LSB) & mask);

            for (int i = 0; i < ctrl.Regcnt; i++)
            {
                int k = ctrl.StdWriteOrder ? i : ctrl.Regcnt - 1 - i;
                cRegister reg = regs[ctrl.Regindex - k];
                reg.Regval = (regvalue >> RegShift(ctrl, k)) & 0xFF;
                if (write)
                {
                    WriteImageReg(reg);
                }
            }
            ctrl.Value = val;

            if (ctrl.SelfReset && allowreset)
            {
                SetRegs(ref ctrl, ctrl.ResetValue, write && !ctrl.SelfResetWithoutWrite, false, update);
            }
            else if (update)
            {
                for (int k = 0; k < ctrl.Regcnt; k++)
                {
                    LoadCtrlsOnReg(regs[ctrl.Regindex - k]);
                }
            }
        }

        /// <summary>
        /// Where register k of a control sits in its value: with StdByteOrder the control's own
        /// register is the most significant.
        /// </summary>
        private static int RegShift(cCtrl ctrl, int k)
        {
            return 8 * (ctrl.StdByteOrder ? ctrl.Regcnt - 1 - k : k);
        }

        /// <summary>
        /// Reads the control's registers from the device into the register image.
        /// </summary>
        private void ReadCtrlRegs(cCtrl ctrl)
        {
            for (int k = 0; k < ctrl.Regcnt && ctrl.Regindex - k >= 0 && ctrl.Regindex < ctrl.ChOwner.Regs.Count; k++)
            {
                cRegister reg = ctrl.ChOwner.Regs[ctrl.Regindex - k];
                byte[] data = SPIReadEnc(reg.Regaddr, reg.RegLen, reg.Regcomment, 0, 0);
                reg.Regval = new BitVector(reg.RegLen, data).Value;
            }
        }

        /// <summary>
        /// True when the text of a text box lies within its AcceptableMin and AcceptableMax, or it
        /// has none. A value outside them is refused: the status bar says so and the text goes
        /// back to the value last applied.
        /// </summary>
        public bool CheckLimits(cCtrl ctrl)
        {
            cVariantData min = ctrl.AcceptableMin;
            cVariantData max = ctrl.AcceptableMax;
            string text = ctrl.Thectrl.Text;
            bool ok;
            try
            {
                switch (min.Type)
                {
                    case "ULong":
                        // Register text boxes hold hex.
                        ulong u = ulong.Parse(text, NumberStyles.HexNumber);
                        ok = u >= min.ULong && u <= max.ULong;
                        break;
                    case "Int":
                        int i = int.Parse(text, CultureInfo.InvariantCulture);
                        ok = i >= min.Int && i <= max.Int;
                        break;
                    case "Double":
                        double d = double.Parse(text, CultureInfo.InvariantCulture);
                        ok = d >= min.Double && d <= max.Double;
                        break;
                    default:
                        return true;
                }
            }
            catch (FormatException)
            {
                ok = false;
            }
            catch (OverflowException)
            {
                ok = false;
            }
            if (!ok)
            {
                string fmt = min.Format == "Hex" ? "X" : "";
                dCtrlr.MW.WriteToStatusBar(ctrl.Name + ": " + text + " is outside " +
                    (min.Type == "ULong" ? min.ULong.ToString(fmt) : min.Value) + " to " +
                    (max.Type == "ULong" ? max.ULong.ToString(fmt) : max.Value), false);
                ctrl.Thectrl.Text = ctrl.PrevText;
            }
            return ok;
        }

        /// <summary>
        /// A channel-select control copies the control values of its own channel into the channel
        /// of the cluster that it selects: a combo box's item position, otherwise its value.
        /// </summary>
        public void PerformSelChAction(cCtrl ctrl, ulong val, int selindex)
        {
            foreach (cCluster cluster in new[] { dCtrlr.Cfg.ADC, dCtrlr.Cfg.AUX, dCtrlr.Cfg.EngADC, dCtrlr.Cfg.EngAUX })
            {
                int source = cluster.Channels.IndexOf(ctrl.ChOwner);
                int dest = ctrl.Type == "CmbBx" ? selindex : (int)val;
                if (source != -1 && dest != source && dest >= 0 && dest < cluster.Channels.Count)
                {
                    CopyCtrlValuesToChan(cluster, source, dest);
                }
            }
        }

        /// <summary>
        /// Each control named in the control's ActuateCtrlList takes the value and does its
        /// register action.
        /// </summary>
        public void PerformActuateCtrlAction(cCtrl ctrl, ulong val)
        {
            foreach (string name in ctrl.ActuateCtrlList)
            {
                cCtrl target = FindCtrl("SPISupport", name);
                if (target == null)
                {
                    continue;
                }
                SetInterfaceCtrl(target, val, val.ToString("X"), (int)val);
                if (target.FxNames.Contains("SetReg"))
                {
                    SetRegs(ref target, val, true, false, true);
                }
            }
        }

        /// <summary>
        /// Runs each macro named in the control's ActuateMacroList.
        /// </summary>
        public void PerformActuateMacroAction(cCtrl ctrl)
        {
            foreach (string name in ctrl.ActuateMacroList)
            {
                RunMacro(name);
            }
        }

        /// <summary>
        /// Sets what a control shows, without any register access.
        /// </summary>
        public void SetInterfaceCtrl(cCtrl ctrl, ulong val, string text, int selindex)
        {
            ctrl.Value = val;
            Control thectrl = ctrl.Thectrl;
            if (thectrl is CheckBox)
                ((CheckBox)thectrl).Checked = val != 0;
            else if (thectrl is RadioButton)
                ((RadioButton)thectrl).Checked = val == ctrl.Weight;
            else if (thectrl is System.Windows.Forms.ComboBox)
                ((System.Windows.Forms.ComboBox)thectrl).SelectedIndex = selindex < ((System.Windows.Forms.ComboBox)thectrl).Items.Count ? selindex : -1;
            else if (thectrl is SliderControl)
                ((SliderControl)thectrl).Value = (int)val;
            else if (thectrl is SpinnerControl)
                ((SpinnerControl)thectrl).Value = (int)val;
            else if (thectrl is TextBox || thectrl is Label)
                thectrl.Text = text;
        }

        /// <summary>
        /// The register of the named control.
        /// </summary>
        public cRegister GetRegInfo(string ctrlname)
        {
            cCtrl ctrl = FindCtrl("SPISupport", ctrlname);
            return ctrl.ChOwner.Regs[ctrl.Regindex];
        }

        /// <summary>
        /// The register with that address in any channel, null when the device has none.
        /// </summary>
        public cRegister FindReg(ulong addr)
        {
            foreach (cChannel chan in AllChannels("SPISupport"))
            {
                cRegister reg = chan.Regs.Find(r => r.Regaddr == addr);
                if (reg != null)
                {
                    return reg;
                }
            }
            return null;
        }

        /// <summary>
        /// The five USB IO lines, as last driven.
        /// </summary>
        private short[] dUsbIO = new short[5];

        /// <summary>
        /// Each USB IO line of the control (named USB1 to USB5) takes its on value when val is
        /// set and its off value otherwise; a resetable line goes back to its off value.
        /// </summary>
        private void PerformUSBIOAction(cCtrl ctrl, ulong val)
        {
            foreach (cCtrlUSBIOItem item in ctrl.CtrlUSBIOUsage)
            {
                int line = Convert.ToInt32(item.CtrlUSBIOname.Substring(item.CtrlUSBIOname.Length - 1)) - 1;
                dUsbIO[line] = Convert.ToInt16(val != 0 ? item.OnValue : item.OffValue);
                Control_USB_IO(dUsbIO[0], dUsbIO[1], dUsbIO[2], dUsbIO[3], dUsbIO[4]);
                if (item.Resetable)
                {
                    dUsbIO[line] = Convert.ToInt16(item.OffValue);
                    Control_USB_IO(dUsbIO[0], dUsbIO[1], dUsbIO[2], dUsbIO[3], dUsbIO[4]);
                }
            }
        }
    }
}
