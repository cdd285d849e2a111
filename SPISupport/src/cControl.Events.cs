/*
 * Turns WinForms events from configured controls into SPI register actions, and also runs the
 * generic read/write cluster, timer ticks, change highlighting, group lookup and board status.
 * Most event handlers share one pattern: save the current chip select, walk Cfg.ChipSelects (all
 * of them, or only the saved one when ChipSelectIsolation is set), make each entry current with
 * SPIInitFW, find the sender's cCtrl by name with FindCtrl, and dispatch on its ChSel,
 * ValModifiers and FxNames entries such as SetReg and ActuateCtrl. After the loop the saved chip
 * select is put back, and SPIInitFW runs again unless ForceHdwTranslation is set. The generic
 * cluster keeps binary, hex and decimal boxes of one value in step through
 * SetGenericAddressReadWrite, and UpdateReadWriteToListBox appends each of its transfers as a line
 * to the GenRW0LBx log. FindGroupBox and FillChannelInfo search a channel tree taken either from
 * this controller's Cfg or, through reflection, from the visual configuration editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Xml.Serialization;

#region Scripting using statements

using ADI.Scripting;

#endregion

namespace SPISupport
{
    public partial class cControl : IScriptable
    {
        /// <summary>
        /// Selects which trio of Bin/Hex/Dec controls SetGenericAddressReadWrite fills: the address
        /// text boxes, the read-value list boxes or the write-value text boxes.
        /// </summary>
        public enum GenericAddrReadWrite { Address, Read, Write };
        public delegate void InvokeDelegate();
        private delegate void SetCtrlValuesDelegate(List<ulong> regaddrs, List<cRegister> regs);

        /// <summary>
        /// In the code shown, this only chooses the "R" or "W" letter and the write box or read
        /// list box that UpdateReadWriteToListBox reads its data from.
        /// </summary>
        private enum SPITransactionType
        {
            Read = 0,
            Write = 1,
        }

        /// <summary>
        /// The names are printed at the start of each log line, and the values 0, 1 and 2 line up
        /// with the Cfg.GenericFormat values that the Bin0RBtn, Hex0RBtn and Dec0RBtn buttons
        /// store.
        /// </summary>
        private enum NumberFormat
        {
            BIN = 0,
            HEX = 1,
            DEC = 2,
        }

        private delegate void LoadCtrlsDelegate(string caller, bool loadall, ulong regaddr);

        /*
         * Functions that are called by the form of the user control
         */
        #region Events
        /// <summary>
        /// catches the control leave event.  
        /// For text boxes this is where the number parsing error checking should be done
        /// the magic will come later
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_Leave(object sender, EventArgs e)
        {
            // The chip select in use before the event; it is written back after the loop, so
            // applying the edit to several devices still leaves the selection as it was.
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            // With ChipSelectIsolation false, the same edit is applied to every configured chip
            // select in turn; with it true, only the saved chip select passes the test below.
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    string sender_name = null;
                    cCtrl fcn_ctrl = null;
                    bool skip = false;  // user controls that have no assigned actions left over from a GUI port
                    ulong val = 0;
                    // The status bar is cleared at the start of each device's pass, before
                    // anything new can be reported.
                    dCtrlr.MW.WriteToStatusBar("", false);
                    dCtrlr.Cfg.ChipSel = spi_dev;
                    // Makes this device current on the platform before any register action of this
                    // pass.
                    SPIInitFW(dCtrlr.Cfg.ChipSel);
                    
                    // Senders of any other type reach the PrevText step with fcn_ctrl still null,
                    // so a pass does nothing for them.
                    if (sender.GetType() == typeof(TextBox) || sender.GetType() == typeof(ListBox))
                    {
                        sender_name = ((Control)sender).Name;
                        fcn_ctrl = FindCtrl("SPISupport", sender_name);
                        // A control with no configured entry is skipped for this device; continue
                        // moves on to the next chip select.
                        if (fcn_ctrl == null)
                        {
                            continue;
                        }
                        // Textbox PCEs
                        if (sender.GetType() == typeof(TextBox))
                        {
                            TextBox textbx = (TextBox)sender;
                            // An emptied box is ignored entirely for this pass, including the
                            // PrevText update at the end.
                            if (textbx.Text == "")
                            {
                                continue;
                            }
                            // A method of updating reg list down below will send to GenRW0LBx also
                            // fcn_ctrl.Name will be a Not GenRW0LBx if the item follows this branch
                            // Reg addr Text box for the Generic cluster to use so it dynamically changes the actual Reg Text Box
                            if (sender_name == "GenBinAddr0TBx"
                                || sender_name == "GenHexAddr0TBx"
                                || sender_name == "GenDecAddr0TBx"
                                || sender_name == "GenBinWriteVal0TBx"
                                || sender_name == "GenHexWriteVal0TBx"
                                || sender_name == "GenDecWriteVal0TBx"
                                || sender_name == "GenBinReadVal0TBx"
                                || sender_name == "GenHexReadVal0TBx"
                                || sender_name == "GenDecReadVal0TBx"
                                || sender_name == "GenRW0TxtBx"
                                || sender_name == "EngAccess0TBx"
                                || sender_name == "ProductCfgAccessTBx02"
                                || sender_name == "GenRegLen0TBx"
                                || sender_name == "EngAccessRegTBx"
                                || sender_name == "ProductCfgAccessRegTBx02")
                            {
                                // The generic cluster boxes and the engineering and product access
                                // boxes are handled here instead of by the configured actions;
                                // skip is set afterwards so the action dispatch further down does
                                // not run for them.
                                try
                                {
                                    if (sender_name == "GenRegLen0TBx")
                                    {
                                        // GenericRegLen is the width PadZeros uses for the binary
                                        // boxes and the bit length GenericClusterClick uses for
                                        // transfers.
                                        dCtrlr.Cfg.GenericRegLen = Convert.ToInt32(((TextBox)sender).Text);  // validated by the catch below
                                    }
                                    else if (sender_name == "GenBinAddr0TBx"
                                        || sender_name == "GenHexAddr0TBx"
                                        || sender_name == "GenDecAddr0TBx"
                                        || sender_name == "GenBinWriteVal0TBx"
                                        || sender_name == "GenHexWriteVal0TBx"
                                        || sender_name == "GenDecWriteVal0TBx")
                                    {
                                        if (sender_name == "GenBinAddr0TBx"
                                            || sender_name == "GenBinWriteVal0TBx")
                                        {
                                            // The Bin, Hex and Dec boxes share one value, and the
                                            // base depends on which box was edited. Text that is not
                                            // valid in that base throws from Convert, caught below.
                                            val = Convert.ToUInt64(textbx.Text, 2);
                                        }
                                        else if (sender_name == "GenHexAddr0TBx"
                                            || sender_name == "GenHexWriteVal0TBx")
                                        {
                                            val = Convert.ToUInt64(textbx.Text, 16);
                                        }
                                        else if (sender_name == "GenDecAddr0TBx"
                                            || sender_name == "GenDecWriteVal0TBx")
                                        {
                                            val = Convert.ToUInt64(textbx.Text, 10);
                                        }

                                        if (sender_name == "GenBinAddr0TBx" || sender_name == "GenHexAddr0TBx" || sender_name == "GenDecAddr0TBx")
                                        {
                                            // fcn_ctrl.Value is the fallback used when the parsed
                                            // value does not fit in 32 bits. The call rewrites all
                                            // three address boxes, so typing 255 into the Dec box
                                            // shows 000000FF in the Hex box and 0000000255 in the
                                            // Dec box.
                                            SetGenericAddressReadWrite(val, fcn_ctrl.Value, GenericAddrReadWrite.Address);
                                        }
                                        if (sender_name == "GenBinWriteVal0TBx" || sender_name == "GenHexWriteVal0TBx" || sender_name == "GenDecWriteVal0TBx")
                                        {
                                            // The write value is handled the same way: all three
                                            // write boxes are refreshed from the one parsed
                                            // number.
                                            SetGenericAddressReadWrite(val, fcn_ctrl.Value, GenericAddrReadWrite.Write);
                                        }
                                    }
                                    else if (sender_name == "EngAccess0TBx")
                                    {
                                        // The access values are always read as hex, whatever
                                        // generic format is selected: "1F" gives 31, and a "0x"
                                        // prefix is not accepted by HexNumber, so it throws and is
                                        // caught below.
                                        dCtrlr.Cfg.EngAccess = UInt64.Parse(((TextBox)sender).Text, System.Globalization.NumberStyles.HexNumber);
                                    }
                                    else if (sender_name == "EngAccessRegTBx")
                                    {
                                        dCtrlr.Cfg.EngAccessReg = UInt64.Parse(((TextBox)sender).Text, System.Globalization.NumberStyles.HexNumber);
                                    }
                                    else if (sender_name == "ProductCfgAccessTBx02")
                                    {
                                        dCtrlr.Cfg.ProductCfgAccess = UInt64.Parse(((TextBox)sender).Text, System.Globalization.NumberStyles.HexNumber);
                                    }
                                    else if (sender_name == "ProductCfgAccessRegTBx02")
                                    {
                                        dCtrlr.Cfg.ProductCfgAccessReg = UInt64.Parse(((TextBox)sender).Text, System.Globalization.NumberStyles.HexNumber);
                                    }
                                }
                                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                                {
                                    // Text that is no number of the box's base is reported, and no further chip
                                    // select is driven with it.
                                    MessageBox.Show(ex.Message, "Incorrect Entry");
                                    // break also leaves the chip select loop, but the restore of
                                    // ChipSel after the loop still runs.
                                    break;
                                }
                                // Reached only when parsing succeeded, and it keeps the generic
                                // dispatch below from running for these boxes.
                                skip = true;
                            }
                            if (!skip)
                            {
                                // Text containing any character outside 0-9, a-f and A-F is not
                                // parsed and leaves val at 0. For example, "12G" gives 0 and "1f"
                                // gives 31.
                                Regex rx = new Regex("[^0-9a-fA-F]");
                                bool match_found = rx.IsMatch(((TextBox)sender).Text);
                                if (!match_found)
                                {
                                    try
                                    {
                                        val = UInt64.Parse(((TextBox)sender).Text, System.Globalization.NumberStyles.HexNumber);
                                        // Marks the box when the typed value differs from the
                                        // control's initial value. The same call is made again
                                        // after the actions below, once any modifier has changed
                                        // val.
                                        if (dCtrlr.Cfg.EnEng)
                                        {
                                            HighlightControl(fcn_ctrl, fcn_ctrl.InitialValue, val);
                                        }
                                    }
                                    catch
                                    {
                                        // do nothing
                                    }
                                }
                                // CheckLimits decides whether the actions run at all; when it
                                // fails, only the highlight step below runs.
                                if (CheckLimits(fcn_ctrl))
                                {
                                    if (fcn_ctrl.ValModifiers.Count > 0)
                                    {
                                        // The modifier result replaces the parsed value, so every
                                        // action below uses the modified number.
                                        val = ModifyInputValue(fcn_ctrl);
                                    }
                                    if (fcn_ctrl.ChSel != null && fcn_ctrl.ChSel != "")
                                    {
                                        // Channel selection runs first, then the register write,
                                        // then control actuation and finally the macro, in that
                                        // order.
                                        PerformSelChAction(fcn_ctrl, val, 0);
                                    }
                                    if (fcn_ctrl.FxNames.Contains("SetReg"))
                                    {
                                        // The fourth argument is false here, as in the other
                                        // non-click handlers; Any_Click passes true.
                                        SetRegs(ref fcn_ctrl, val, true, false, true);
                                    }
                                    if (fcn_ctrl.FxNames.Contains("ActuateCtrl"))
                                    {
                                        PerformActuateCtrlAction(fcn_ctrl, val);
                                    }
                                    if (fcn_ctrl.FxNames.Contains("ActuateMacro"))
                                    {
                                        PerformActuateMacroAction(fcn_ctrl);
                                    }
                                }
                                // Runs whether or not CheckLimits passed, so a rejected value can
                                // still be marked as changed.
                                if (dCtrlr.Cfg.EnEng)
                                {
                                    HighlightControl(fcn_ctrl, fcn_ctrl.InitialValue, val);
                                }
                            }
                        }
                        // Listbox Events
                        else if (sender.GetType() == typeof(ListBox))
                        {
                            // move on
                            if (sender_name == "GenRW0LBx")
                            {
                                // The read/write log list box has no action of its own, so a
                                // selection made in it is not acted on.
                                skip = true;
                            }
                            if (!skip)
                            {
                                // pull val from the index
                                if (fcn_ctrl.CtrlExtList != null)
                                {
                                    // For list boxes with an extended item list, the selected
                                    // index is the value. With nothing selected, SelectedIndex is
                                    // -1, and the cast gives 0xFFFFFFFFFFFFFFFF.
                                    val = (ulong)((ListBox)sender).SelectedIndex;
                                }
                                if (fcn_ctrl.FxNames.Contains("SetReg"))    // SPIDAC56xx, SPI4 controller config
                                {
                                    SetRegs(ref fcn_ctrl, val, true, false, true);
                                }
                            }
                        }
                    }
                    if (fcn_ctrl != null)
                    {
                        // Runs for every sender that matched a control, including the generic
                        // boxes and those whose value failed CheckLimits.
                        fcn_ctrl.PrevText = fcn_ctrl.Thectrl.Text;
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }
        
        /// <summary>
        /// catches the control's selection changed event
        /// for List Boxes and the like this is where we execute code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This can be replaced inside the loop when FIFOChipSelNumCmbBx picks a configured
            // chip select, and that pick is then what gets restored at the end.
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            // Set when the FIFO chip select was switched to a configured device; the device loop
            // then ends after that pass.
            bool exit_loop = false;
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    string sender_name = null;
                    ulong val = 0;
                    cCtrl fcn_ctrl = null;
                    cCtrl tmp_ctrl = null;
                    bool skip = false;
                    int combo_sel_index = 0;
                    int num_adc_chans = dCtrlr.Cfg.ADC.Channels.Count;
                    dCtrlr.Cfg.ChipSel = spi_dev;
                    SPIInitFW(dCtrlr.Cfg.ChipSel);

                    // Only combo boxes are handled. Other senders reach the highlight step with a
                    // null control and do nothing.
                    if (sender.GetType() == typeof(ComboBox))
                    {
                        sender_name = ((ComboBox)sender).Name;
                        fcn_ctrl = FindCtrl("SPISupport", sender_name);

                        if (sender_name == "DevIndex0CmbBx")
                        {
                            // DevIndex0CmbBx sets the two read indices directly and skips the
                            // configured actions. Each case sets one bit in one index and clears
                            // the other index.
                            combo_sel_index = ((ComboBox)sender).SelectedIndex;
                            // The widths associated with the combo boxes vary between all sharing links,
                            //   so that each controller is viewable from any ADC by simply looking at
                            //   only one page of any ADC. The ADCs will alternate pages from the same
                            //   device index, or use the second page ID's registers for DataOut0-3 or guard0-3.
                            //   Eith the respectable drawbacks of both options taken into account.
                            if (combo_sel_index < 4)
                            {
                                // Index 0-3 sets ReadReg5Index to 2^n (2 gives 0x04). Index 4-7
                                // sets ReadReg4Index to 2^(n-4) (6 gives 0x04). Index 8-11 sets
                                // ReadReg5Index to 2^(n-4) (9 gives 0x20). Index 12-15 sets
                                // ReadReg4Index to 2^(n-8) (13 gives 0x20). Any other index,
                                // including -1, leaves both unchanged.
                                dCtrlr.Cfg.ReadReg4Index = 0x0;
                                dCtrlr.Cfg.ReadReg5Index = (byte)Math.Pow(2, combo_sel_index);
                            }
                            else if (combo_sel_index < 8)
                            {
                                dCtrlr.Cfg.ReadReg4Index = (byte)Math.Pow(2, combo_sel_index - 4);
                                dCtrlr.Cfg.ReadReg5Index = 0x0;
                            }
                            else if (combo_sel_index < 12)
                            {
                                dCtrlr.Cfg.ReadReg4Index = 0x0;
                                dCtrlr.Cfg.ReadReg5Index = (byte)Math.Pow(2, combo_sel_index - 4);
                            }
                            else if (combo_sel_index < 16)
                            {
                                dCtrlr.Cfg.ReadReg4Index = (byte)Math.Pow(2, combo_sel_index - 8);
                                dCtrlr.Cfg.ReadReg5Index = 0x0;
                            }
                            skip = true;
                        }

                        if (!skip)
                        {
                            if (fcn_ctrl.CtrlExtList != null)
                            {
                                // The selected index is the value passed to every action below. It
                                // is also stored as the control's Value, except for the FIFO chip
                                // select box.
                                val = Convert.ToUInt64(((ComboBox)sender).SelectedIndex);
                                if (fcn_ctrl.Name == "FIFOChipSelNumCmbBx")
                                {
                                    // The FIFO chip select box makes the chosen index the current
                                    // chip select, re-initialises the platform with it and
                                    // refreshes the main window caption.
                                    dCtrlr.Cfg.ChipSel = (short)val;
                                    dCtrlr.Control.SPIInitFW();
                                    dCtrlr.MW.UpdateMWCaption();
                                    // If the index names a configured chip select, it becomes the
                                    // one kept after the loop, the controller configuration dialog
                                    // is told when it exists, and the loop stops after this pass.
                                    // Otherwise the next pass overwrites ChipSel, and the earlier
                                    // chip select is restored at the end.
                                    if (dCtrlr.Cfg.ChipSelects.Contains(dCtrlr.Cfg.ChipSel))
                                    {
                                        save_chan_sel = dCtrlr.Cfg.ChipSel;
                                        if (dCtrlr.Cfg.SpiCtrlrCfgDlg != null)
                                        {
                                            dCtrlr.Cfg.SpiCtrlrCfgDlg.SetFIFOChipSelect(dCtrlr.Cfg.ChipSel);
                                        }
                                        exit_loop = true;
                                    }
                                }
                                else
                                {
                                    fcn_ctrl.Value = val;
                                }
                            }
                            if (fcn_ctrl.ValModifiers.Count > 0)
                            {
                                // The return value is not used here, unlike in Any_Leave, so val
                                // stays the selected index.
                                ModifyInputValue(fcn_ctrl);
                            }
                            if (fcn_ctrl.ChSel != null && fcn_ctrl.ChSel != "")
                            {
                                // The selected index is also passed as the third argument, where
                                // the other handlers pass 0.
                                PerformSelChAction(fcn_ctrl, val, ((ComboBox)sender).SelectedIndex);
                            }
                            if (fcn_ctrl.FxNames.Contains("SetReg"))
                            {
                                SetRegs(ref fcn_ctrl, val, true, false, true);
                            }
                            if (fcn_ctrl.FxNames.Contains("ActuateCtrl"))
                            {
                                PerformActuateCtrlAction(fcn_ctrl, val);
                            }
                            if (fcn_ctrl.FxNames.Contains("ReLoadList"))
                            {
                                // ReLoadList refills other combo boxes from their own extended
                                // lists. ListIndexArray[val] picks the list entry, its Values
                                // become the items, the first item is shown, and SelCELIndex
                                // records val. For example, val 1 with ListIndexArray holding 0
                                // and 3 loads entry 3 of the destination's CtrlExtList.
                                if (fcn_ctrl.ReLoadListArray.Count > 0)
                                {
                                    foreach (cReLoadListItem reload_item in fcn_ctrl.ReLoadListArray)
                                    {
                                        tmp_ctrl = FindCtrl("SPISupport", reload_item.DestCtrlname);
                                        // Destinations whose Type is not CmbBx are left unchanged.
                                        if (tmp_ctrl.Type == "CmbBx")
                                        {
                                            cCtrlExtItem itemSet = tmp_ctrl.CtrlExtList[Convert.ToInt32(reload_item.ListIndexArray[val])];
                                            ((ComboBox)tmp_ctrl.Thectrl).Items.Clear();
                                            ((ComboBox)tmp_ctrl.Thectrl).Items.AddRange(itemSet.Values.ToArray());
                                            ((ComboBox)tmp_ctrl.Thectrl).Text = (string)(((ComboBox)tmp_ctrl.Thectrl).Items[0]);
                                            tmp_ctrl.SelCELIndex = Convert.ToInt32(val);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (fcn_ctrl != null)
                    {
                        if (dCtrlr.Cfg.EnEng)
                        {
                            // DevIndex0CmbBx is highlighted here too, with val still 0 because its
                            // branch never sets val.
                            HighlightControl(fcn_ctrl, fcn_ctrl.InitialValue, val);
                        }
                        fcn_ctrl.PrevText = fcn_ctrl.Text;
                    }
                    // Only the FIFO chip select switch sets this flag, so every other selection
                    // walks the whole device list.
                    if (exit_loop == true)
                    {
                        break;
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }

        /// <summary>
        /// catches the click of check boxes, buttons, radio buttons and the slider's Exec and Read
        /// buttons, and the buttons of the generic read/write cluster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_Click(object sender, EventArgs e)
        {
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                // Same device selection rule as the other handlers: every chip select when
                // isolation is off, otherwise only the saved one.
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    ulong val = 0;
                    dCtrlr.MW.WriteToStatusBar("", false);
                    dCtrlr.Cfg.ChipSel = spi_dev;
                    SPIInitFW(dCtrlr.Cfg.ChipSel);

                    // Unlike Any_Leave, a sender of any type is looked up; only names with no
                    // configured control are skipped.
                    cCtrl fcn_ctrl = FindCtrl("SPISupport", ((Control)sender).Name);
                    if (fcn_ctrl == null)
                    {
                        continue;
                    }
                    // Generic cluster clicks are handled completely by GenericClusterClick.
                    // Because that happens inside the device loop, a generic read or write is
                    // performed once for each chip select the loop visits.
                    if (GenericClusterClick(fcn_ctrl.Name))
                    {
                        continue;
                    }
                    if (sender is CheckBox)
                    {
                        // A check box passes 1 when checked and 0 when cleared.
                        val = ((CheckBox)sender).Checked ? 1UL : 0UL;
                    }
                    else if (sender is RadioButton)
                    {
                        // Only the button that became checked acts; it stands for its weight.
                        if (!((RadioButton)sender).Checked)
                        {
                            continue;
                        }
                        // The checked button's configured Weight is the value it writes.
                        val = fcn_ctrl.Weight;
                    }
                    else if (sender is WindowsControlLibrary1.SliderControl)
                    {
                        WindowsControlLibrary1.SliderControl slider = (WindowsControlLibrary1.SliderControl)sender;
                        // 2 is the Read button: the registers are read back and shown.
                        if (slider.LastClickCtrl == 2)
                        {
                            // Reads the control's registers, reloads the controls tied to that
                            // register address and shows the control's value on the slider. No
                            // write is done, and the remaining actions are skipped for this
                            // device.
                            ReadCtrlRegs(fcn_ctrl);
                            LoadCtrls("SPISupport", false, fcn_ctrl.Regaddr);
                            slider.ReadValue = fcn_ctrl.Value;
                            continue;
                        }
                        // Any other slider button sends the slider's current position.
                        val = (ulong)slider.Value;
                    }
                    else
                    {
                        // Plain buttons and all other control types use their configured Weight.
                        val = fcn_ctrl.Weight;
                    }

                    if (fcn_ctrl.ValModifiers.Count > 0)
                    {
                        // As in Any_SelectionChangeCommitted, the modified value is not fed back
                        // into val.
                        ModifyInputValue(fcn_ctrl);
                    }
                    if (fcn_ctrl.ChSel != null && fcn_ctrl.ChSel != "")
                    {
                        PerformSelChAction(fcn_ctrl, val, 0);
                    }
                    if (fcn_ctrl.FxNames.Contains("SetReg"))
                    {
                        // The fourth argument is true here, where the text, list, combo, slider
                        // and spin handlers pass false.
                        SetRegs(ref fcn_ctrl, val, true, true, true);
                    }
                    if (fcn_ctrl.FxNames.Contains("ActuateCtrl"))
                    {
                        PerformActuateCtrlAction(fcn_ctrl, val);
                    }
                    if (fcn_ctrl.FxNames.Contains("ActuateMacro"))
                    {
                        PerformActuateMacroAction(fcn_ctrl);
                    }
                    if (fcn_ctrl.FxNames.Contains("ControlUSB_IO"))
                    {
                        // In the code shown, only the click handler runs ControlUSB_IO actions.
                        PerformUSBIOAction(fcn_ctrl, val);
                    }
                    if (dCtrlr.Cfg.EnEng)
                    {
                        // For a check box with initial value 0, checking it gives val 1 and marks
                        // it; clearing it again removes the mark.
                        HighlightControl(fcn_ctrl, fcn_ctrl.InitialValue, val);
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }

        /// <summary>
        /// The generic read/write cluster: its radio buttons pick the number format, its buttons
        /// read or write the register that its address boxes name and list the transfer. True when
        /// the control belongs to it.
        /// </summary>
        private bool GenericClusterClick(string name)
        {
            // The three format buttons only record the format and claim the click. The write and
            // read buttons fall through to the transfer below. Any other name returns false, so
            // Any_Click does its normal dispatch.
            switch (name)
            {
                case "Bin0RBtn":
                    dCtrlr.Cfg.GenericFormat = 0;
                    return true;
                case "Hex0RBtn":
                    dCtrlr.Cfg.GenericFormat = 1;
                    return true;
                case "Dec0RBtn":
                    dCtrlr.Cfg.GenericFormat = 2;
                    return true;
                case "GenWrite0Btn":
                case "GenRead0Btn":
                    break;
                default:
                    return false;
            }
            // The address is always taken from the hex box, whatever format is selected;
            // SetGenericAddressReadWrite keeps it in step with the other two. Text that is not hex
            // makes Convert throw a FormatException.
            ulong addr = Convert.ToUInt64(FindCtrl("SPISupport", "GenHexAddr0TBx").Thectrl.Text, 16);
            // GenericRegLen is both the length passed to the encoded read and write calls and the
            // bit width of the BitVector.
            int len = dCtrlr.Cfg.GenericRegLen;
            if (name == "GenWrite0Btn")
            {
                // The write data is also taken from the hex box, packed into a BitVector of len
                // bits, turned into bytes and written to addr.
                ulong data = Convert.ToUInt64(FindCtrl("SPISupport", "GenHexWriteVal0TBx").Thectrl.Text, 16);
                SPIWriteEnc(addr, new DortaTor.BitVector(len, data).ToBytes(), len, "");
                // The log line is built after the transfer, from the boxes as they stand at that
                // point.
                UpdateReadWriteToListBox(SPITransactionType.Write);
            }
            else
            {
                // The bytes read are turned back into one number through a BitVector of the same
                // length and shown in all three read list boxes first. That order matters because
                // UpdateReadWriteToListBox takes the data from Items[0] of the read box.
                byte[] data = SPIReadEnc(addr, len, "", 0, 0);
                SetGenericAddressReadWrite(new DortaTor.BitVector(len, data).Value, 0, GenericAddrReadWrite.Read);
                UpdateReadWriteToListBox(SPITransactionType.Read);
            }
            return true;
        }

        /// <summary>
        /// catches the control's mouse click event
        /// gives the clicked control the focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moving the focus raises Leave on whichever control held it before, so that control's
            // Leave handling runs ahead of this control's mouse-up.
            Control ctrl = sender as Control;
            if (ctrl != null)
            {   // force focus before mouseup event occurs
                ctrl.Focus();
            }
        }

        /// <summary>
        /// catches the control's mouse up event
        /// slider controls set their registers here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    string sender_name = null;
                    // val is a byte, so the slider value is cut to its low 8 bits; in the default
                    // unchecked context, 300 becomes 44.
                    byte val = 0;
                    cCtrl fcn_ctrl = null;
                    bool skip = false;
                    // Only slider senders are handled. For them, channel selection and the
                    // register write run with the position at release.
                    if (sender.GetType() == typeof(WindowsControlLibrary1.SliderControl))
                    {
                        sender_name = ((WindowsControlLibrary1.SliderControl)sender).Name;
                        fcn_ctrl = FindCtrl("SPISupport", sender_name);
                        if (!skip)
                        {
                            val = (byte)((WindowsControlLibrary1.SliderControl)sender).Value;
                            if (fcn_ctrl.ChSel != null && fcn_ctrl.ChSel != "")
                            {
                                // The truncated byte is what both the channel selection and the
                                // register write receive.
                                PerformSelChAction(fcn_ctrl, val, 0);
                            }
                            if (fcn_ctrl.FxNames.Contains("SetReg"))    // SPIDAC56xx   SPI3  controller controls
                            {
                                SetRegs(ref fcn_ctrl, val, true, false, true);
                            }
                        }
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }

        /// <summary>
        /// Used when we use a NumbericUpDown control with a custom wrapper to get value changed events out of it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Any_ValueChanged(object sender, EventArgs e)
        {
            // Same save-loop-restore shape as the other handlers.
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    string sender_name = null;
                    ulong val = 0;
                    cCtrl fcn_ctrl = null;
                    if (sender.GetType() == typeof(WindowsControlLibrary1.SpinControl))
                    {
                        // The spin control is looked up under its parent's name, the wrapper that
                        // holds the configured entry.
                        sender_name = ((WindowsControlLibrary1.SpinControl)sender).Parent.Name;

                        fcn_ctrl = FindCtrl("SPISupport", sender_name);

                        // The spin value is cast to ulong and stored as the control's Value before
                        // any action runs.
                        val = (ulong)((WindowsControlLibrary1.SpinControl)sender).Value;
                        fcn_ctrl.Value = val;

                        if (fcn_ctrl.ValModifiers.Count > 0)
                        {
                            ModifyInputValue(fcn_ctrl);
                        }
                        if (fcn_ctrl.ChSel != null && fcn_ctrl.ChSel != "")
                        {
                            PerformSelChAction(fcn_ctrl, val, 0);
                        }
                        // Unlike Any_Leave, there is no CheckLimits test and no highlight step
                        // here.
                        if (fcn_ctrl.FxNames.Contains("SetReg"))
                        {
                            SetRegs(ref fcn_ctrl, val, true, false, true);
                        }
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }

        /// <summary>
        /// Handles text changes of labels: their value and property modifiers run, then any
        /// ActuateCtrl action. The value passed is always 0, because val is never set in this
        /// handler.
        /// </summary>
        public void Any_TextChanged(object sender, System.EventArgs e)
        {
            short save_chan_sel = dCtrlr.Cfg.ChipSel;
            foreach (short spi_dev in dCtrlr.Cfg.ChipSelects)
            {
                if (false == dCtrlr.Cfg.ChipSelectIsolation || spi_dev == save_chan_sel)
                {
                    string sender_name = null;
                    cCtrl fcn_ctrl = null;
                    ulong val = 0;
                    // Only Label senders do anything; every other type passes through the loop
                    // untouched.
                    if (sender.GetType() == typeof(Label))
                    {
                        sender_name = ((Label)sender).Name;
                        fcn_ctrl = FindCtrl("SPISupport", sender_name);  // name
                        if (fcn_ctrl.ValModifiers.Count > 0)
                        {
                            ModifyInputValue(fcn_ctrl);
                        }
                        if (fcn_ctrl.PropModifiers.Count > 0)
                        {
                            ModifyProperties(fcn_ctrl);
                        }
                        if (fcn_ctrl.FxNames.Contains("ActuateCtrl"))   //     SPI3  DIFFp DIFFn RW GroupBox ADCBase
                        {
                            PerformActuateCtrlAction(fcn_ctrl, val);
                        }
                    }
                }
            }
            dCtrlr.Cfg.ChipSel = save_chan_sel;  // restore settings
            if (false == dCtrlr.Cfg.ForceHdwTranslation)  // restore chipselect value on platform
            {
                dCtrlr.Control.SPIInitFW();
            }
        }

        #endregion
        
        #region Timer Functions
        /// <summary>
        /// the poll status timer has expired, only the ADC streaming feature uses this at present
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Polltimer_Tick(object sender, System.EventArgs e)
        {
            // Each tick adds one to the poll timer's Count and then calls DeterminePollingState
            // with a null sender and null arguments.
            dCtrlr.Cfg.PollTimer.Count++;
            DeterminePollingState(null, null);
        }
        /// <summary>
        /// Timestamp delay has lapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TStimer_Tick(object sender, System.EventArgs e)
        {
            // Stopping the timer on its first tick makes the delay one-shot; TSTimerElapsed
            // records that the delay has passed.
            dCtrlr.Cfg.TSTimer.Stop();
            dCtrlr.Cfg.TSTimerElapsed = true;
        }
        #endregion
        
        #region Misc Functions

        /// <summary>
        /// Resets the control's look to its configured background and a regular font, then marks it
        /// with HighlightColor and italics when val differs from initialValue. For example, initial
        /// 0 with val 3 marks it, and val 0 clears the mark.
        /// </summary>
        public void HighlightControl(cCtrl ctrl, ulong initialValue, ulong val)
        {
            if (ctrl.Thectrl.GetType() == typeof(RadioButton))
            {
                // For a radio button, every control in its group box is reset, so the previously
                // selected button loses its mark. All of them take the clicked control's
                // background values and a regular copy of the clicked control's font.
                cGroup tmp_grp = FindGroupBox("SPISupport", ctrl.GrpOwner);
                foreach (cCtrl tmp_ctrl in tmp_grp.Ctrls)
                {
                    // reset every radio button of the group so the old highlight goes away
                    tmp_ctrl.Thectrl.BackColor = Color.FromArgb(255, ctrl.BkgColorR, ctrl.BkgColorG, ctrl.BkgColorB);
                    tmp_ctrl.Thectrl.Font = new Font(ctrl.Thectrl.Font, FontStyle.Regular);
                }
            }
            else
            {   // all other control types reset only themselves
                // Other control types reset only themselves before the test below.
                ctrl.Thectrl.BackColor = Color.FromArgb(255, ctrl.BkgColorR, ctrl.BkgColorG, ctrl.BkgColorB);
                ctrl.Thectrl.Font = new Font(ctrl.Thectrl.Font, FontStyle.Regular);
            }
            // Highlight the control item if it is not the initial item value
            if (initialValue != val)
            {
                ctrl.Thectrl.BackColor = HighlightColor;
                ctrl.Thectrl.Font = new Font(ctrl.Thectrl.Font, FontStyle.Italic);
            }
        }

        /// <summary>
        /// Returns the group whose Name equals search_param, or null. Sources are searched in a
        /// fixed order: Global, ADCBase, each ADC channel, each AUX channel, Eng, each EngADC
        /// channel and each EngAUX channel. A later source is searched only when no earlier one
        /// matched.
        /// </summary>
        public cGroup FindGroupBox(string caller, string search_param)
        {
            // assume it's one or none
            cGroup ret_ctrl = null;
            // exit_loop and first_found are shared by all four cluster searches below. Each
            // cluster search runs only while ret_ctrl is null, so both flags are still false
            // whenever one starts.
            bool exit_loop = false;
            bool first_found = false;

            cChannel global_chan = null;
            cChannel adcbase_chan = null;
            cCluster adc_chan = null;
            cCluster aux_chan = null;
            cChannel eng_chan = null;
            cCluster engadc_chan = null;
            cCluster engaux_chan = null;

            // Use getter so struct info in visual cfg ed is not null
            FillChannelInfo(caller, ref global_chan,
                                    ref adcbase_chan,
                                    ref adc_chan,
                                    ref aux_chan,
                                    ref eng_chan,
                                    ref engadc_chan,
                                    ref engaux_chan);

            // In a single channel, break leaves only the innermost loop, so the search continues
            // through later panels and pages. When a name appears twice in that channel, the last
            // match is returned.
            for (int pg_indx = 0; pg_indx < global_chan.Pages.Count; pg_indx++)
            {
                for (int pnl_indx = 0; pnl_indx < global_chan.Pages[pg_indx].Panels.Count; pnl_indx++)
                {
                    for (int grp_indx = 0; grp_indx < global_chan.Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                    {
                        if (global_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                        {
                            ret_ctrl = global_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                            if (ret_ctrl != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // ADCBase is searched the same way, and only when Global had no match.
            if (ret_ctrl == null)
            {
                for (int pg_indx = 0; pg_indx < adcbase_chan.Pages.Count; pg_indx++)
                {
                    for (int pnl_indx = 0; pnl_indx < adcbase_chan.Pages[pg_indx].Panels.Count; pnl_indx++)
                    {
                        for (int grp_indx = 0; grp_indx < adcbase_chan.Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                        {
                            if (adcbase_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                            {
                                ret_ctrl = adcbase_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                if (ret_ctrl != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (ret_ctrl == null)
            {
                // In a cluster, first_found stops the page loop at its next step, and exit_loop
                // then stops the channel loop, so the result comes from the first channel with a
                // match. A match can still be replaced by one in a later panel of the same page.
                for (int chan_indx = 0; chan_indx < adc_chan.Channels.Count; chan_indx++)
                {
                    if (true == exit_loop)
                    {
                        break;
                    }
                    // When the match was on a channel's last page, the remaining channels are
                    // still stepped through, but this test skips searching them.
                    if (ret_ctrl == null)
                    {
                        for (int pg_indx = 0; pg_indx < adc_chan.Channels[chan_indx].Pages.Count; pg_indx++)
                        {
                            if (true == first_found)
                            {
                                exit_loop = true;
                                break;
                            }
                            for (int pnl_indx = 0; pnl_indx < adc_chan.Channels[chan_indx].Pages[pg_indx].Panels.Count; pnl_indx++)
                            {
                                for (int grp_indx = 0; grp_indx < adc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                                {
                                    if (adc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                                    {
                                        ret_ctrl = adc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                        if (ret_ctrl != null)
                                        {
                                            first_found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The AUX cluster is searched exactly like the ADC cluster.
            if (ret_ctrl == null)
            {
                for (int chan_indx = 0; chan_indx < aux_chan.Channels.Count; chan_indx++)
                {
                    if (true == exit_loop)
                    {
                        break;
                    }
                    if (ret_ctrl == null)
                    {
                        for (int pg_indx = 0; pg_indx < aux_chan.Channels[chan_indx].Pages.Count; pg_indx++)
                        {
                            if (true == first_found)
                            {
                                exit_loop = true;
                                break;
                            }
                            for (int pnl_indx = 0; pnl_indx < aux_chan.Channels[chan_indx].Pages[pg_indx].Panels.Count; pnl_indx++)
                            {
                                for (int grp_indx = 0; grp_indx < aux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                                {
                                    if (aux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                                    {
                                        ret_ctrl = aux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                        if (ret_ctrl != null)
                                        {
                                            first_found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Eng is searched like Global, taking the last match within it.
            if (ret_ctrl == null)
            {
                for (int pg_indx = 0; pg_indx < eng_chan.Pages.Count; pg_indx++)
                {
                    for (int pnl_indx = 0; pnl_indx < eng_chan.Pages[pg_indx].Panels.Count; pnl_indx++)
                    {
                        for (int grp_indx = 0; grp_indx < eng_chan.Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                        {
                            if (eng_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                            {
                                ret_ctrl = eng_chan.Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                if (ret_ctrl != null)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The EngADC cluster is searched like the ADC cluster.
            if (ret_ctrl == null)
            {
                for (int chan_indx = 0; chan_indx < engadc_chan.Channels.Count; chan_indx++)
                {
                    if (true == exit_loop)
                    {
                        break;
                    }
                    if (ret_ctrl == null)
                    {
                        for (int pg_indx = 0; pg_indx < engadc_chan.Channels[chan_indx].Pages.Count; pg_indx++)
                        {
                            if (true == first_found)
                            {
                                exit_loop = true;
                                break;
                            }
                            for (int pnl_indx = 0; pnl_indx < engadc_chan.Channels[chan_indx].Pages[pg_indx].Panels.Count; pnl_indx++)
                            {
                                for (int grp_indx = 0; grp_indx < engadc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                                {
                                    if (engadc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                                    {
                                        ret_ctrl = engadc_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                        if (ret_ctrl != null)
                                        {
                                            first_found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The EngAUX cluster is the last source; if nothing matches here, null is returned.
            if (ret_ctrl == null)
            {
                for (int chan_indx = 0; chan_indx < engaux_chan.Channels.Count; chan_indx++)
                {
                    if (true == exit_loop)
                    {
                        break;
                    }
                    if (ret_ctrl == null)
                    {
                        for (int pg_indx = 0; pg_indx < engaux_chan.Channels[chan_indx].Pages.Count; pg_indx++)
                        {
                            if (true == first_found)
                            {
                                exit_loop = true;
                                break;
                            }
                            for (int pnl_indx = 0; pnl_indx < engaux_chan.Channels[chan_indx].Pages[pg_indx].Panels.Count; pnl_indx++)
                            {
                                for (int grp_indx = 0; grp_indx < engaux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups.Count; grp_indx++)
                                {
                                    if (engaux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx].Name == search_param)
                                    {
                                        ret_ctrl = engaux_chan.Channels[chan_indx].Pages[pg_indx].Panels[pnl_indx].Groups[grp_indx];
                                        if (ret_ctrl != null)
                                        {
                                            first_found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret_ctrl;
        }
        #endregion


        #region Generic controller support

        /// <summary>
        /// Fills the seven channel references from one of two sources chosen by caller: this
        /// controller's Cfg for "SPISupport", or, for "VisualCfgEd", the editor's Cfg properties
        /// fetched by name through VisualCfgEdReflection. Any other caller leaves all seven null,
        /// so FindGroupBox expects one of these two names.
        /// </summary>
        private void FillChannelInfo(string caller, ref cChannel global_chan, 
                                                    ref cChannel adcbase_chan, 
                                                    ref cCluster adc_chan, 
                                                    ref cCluster aux_chan,
                                                    ref cChannel eng_chan,
                                                    ref cCluster engadc_chan,
                                                    ref cCluster engaux_chan)
        {
            if (caller == "SPISupport")
            {
                global_chan = dCtrlr.Cfg.Global;
                adcbase_chan = dCtrlr.Cfg.ADCBase;
                adc_chan = dCtrlr.Cfg.ADC;
                aux_chan = dCtrlr.Cfg.AUX;
                eng_chan = dCtrlr.Cfg.Eng;
                engadc_chan = dCtrlr.Cfg.EngADC;
                engaux_chan = dCtrlr.Cfg.EngAUX;
            }

            if (caller == "VisualCfgEd")
            {
                // Each property is fetched by its name under "Cfg" and cast to the channel or
                // cluster type that this method returns it as.
                global_chan = (cChannel)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "Global");
                adcbase_chan = (cChannel)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "ADCBase");
                adc_chan = (cCluster)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "ADC");
                aux_chan = (cCluster)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "AUX");
                eng_chan = (cChannel)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "Eng");
                engadc_chan = (cCluster)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "EngADC");
                engaux_chan = (cCluster)VisualCfgEdReflection.Instance.GetVisualCfgEdCtrlrProperty("Cfg", "EngAUX");
            }
        }

        /// <summary>
        /// Writes one value into the Bin, Hex and Dec controls of the address, read or write trio
        /// chosen by addr_rw. A value over 32 bits is reported, then replaced by fallback_value
        /// when that fits, or by 0.
        /// </summary>
        public void SetGenericAddressReadWrite(ulong value, ulong fallback_value, GenericAddrReadWrite addr_rw)
        {   // Generic cluster address, read, write do the magic
            cCtrl tmp_ctrl0 = null;
            cCtrl tmp_ctrl1 = null;
            cCtrl tmp_ctrl2 = null;
            string tmp_str = "";
            // For example, 0x100000000 with fallback 0x20 shows the error and then displays 0x20;
            // with a fallback also over 32 bits, it displays 0.
            if (value > 0xFFFFFFFF)
            {   // set it to whatever the most recent value was,
                // if the current value is greater than 0xFFFFFFFF
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.GenericValueTooLarge, "", (int)ErrorActn.Nothing);
                if (fallback_value <= 0xFFFFFFFF)
                {
                    value = fallback_value;
                }
                else
                {
                    value = 0;
                }
            }
            // Each trio is looked up by fixed names; the read trio consists of list boxes, the
            // others of text boxes.
            if (addr_rw == GenericAddrReadWrite.Address)
            {
                tmp_ctrl0 = FindCtrl("SPISupport", "GenBinAddr0TBx");
                tmp_ctrl1 = FindCtrl("SPISupport", "GenHexAddr0TBx");
                tmp_ctrl2 = FindCtrl("SPISupport", "GenDecAddr0TBx");
            }
            else if (addr_rw == GenericAddrReadWrite.Read)
            {
                tmp_ctrl0 = FindCtrl("SPISupport", "GenBinReadVal0LBx");
                tmp_ctrl1 = FindCtrl("SPISupport", "GenHexReadVal0LBx");
                tmp_ctrl2 = FindCtrl("SPISupport", "GenDecReadVal0LBx");
            }
            else if (addr_rw == GenericAddrReadWrite.Write)
            {
                tmp_ctrl0 = FindCtrl("SPISupport", "GenBinWriteVal0TBx");
                tmp_ctrl1 = FindCtrl("SPISupport", "GenHexWriteVal0TBx");
                tmp_ctrl2 = FindCtrl("SPISupport", "GenDecWriteVal0TBx");
            }
            // A trio member that FindCtrl does not find is skipped, and the others are still
            // filled.
            if (tmp_ctrl0 != null)
            {
                // The binary text comes from DecToBinStr and is passed through PadZeros with
                // GenericRegLen as the width. Hex is always eight digits and decimal ten, so 26
                // shows as 0000001A and 0000000026.
                tmp_str =
                    PadZeros(DecToBinStr(value),
                             dCtrlr.Cfg.GenericRegLen);

                // Read values go into list boxes, which are cleared first so each box holds only
                // this read at Items[0].
                if (addr_rw == GenericAddrReadWrite.Read)
                {
                    ((ListBox)tmp_ctrl0.Thectrl).Items.Clear();
                    ((ListBox)tmp_ctrl0.Thectrl).Items.Add(tmp_str);
                }
                else
                {
                    tmp_ctrl0.Thectrl.Text = tmp_str;
                }
            }
            if (tmp_ctrl1 != null)
            {
                tmp_str = value.ToString("X8");
                if (addr_rw == GenericAddrReadWrite.Read)
                {
                    ((ListBox)tmp_ctrl1.Thectrl).Items.Clear();
                    ((ListBox)tmp_ctrl1.Thectrl).Items.Add(tmp_str);
                }
                else
                {
                    tmp_ctrl1.Thectrl.Text = tmp_str;
                }
            }
            if (tmp_ctrl2 != null)
            {
                tmp_str = value.ToString("D10");
                if (addr_rw == GenericAddrReadWrite.Read)
                {
                    ((ListBox)tmp_ctrl2.Thectrl).Items.Clear();
                    ((ListBox)tmp_ctrl2.Thectrl).Items.Add(tmp_str);
                }
                else
                {
                    tmp_ctrl2.Thectrl.Text = tmp_str;
                }
            }
        }

        /// <summary>
        /// Appends one log line for the transfer just done, built from the boxes of the current
        /// generic format, then scrolls the log so the new line is visible and selected.
        /// </summary>
        private void UpdateReadWriteToListBox(SPITransactionType rw_type)
        {   // Generic cluster portion of an Eval Board writing and reading registerss
            string rw_str = ""; 
            string read_str = "";
            string addr_str = "";
            string data_str = "";
            NumberFormat number_format = NumberFormat.DEC;
            cCtrl generic_reg_addr_ctrl = null;
            cCtrl generic_reg_data_ctrl = null;
            switch (rw_type)
            {
                case SPITransactionType.Read:
                    rw_str = "R"; break;
                case SPITransactionType.Write:
                    rw_str = "W"; break;
            }
            // Was BIN, HEX or DEC clicked? This selects the address and data cluster
            switch (dCtrlr.Cfg.GenericFormat)
            {
                // GenericFormat must be 0, 1 or 2 as the format buttons set it; for any other
                // value, both control references stay null.
                case 0:
                    generic_reg_addr_ctrl = FindCtrl("SPISupport", "GenBinAddr0TBx");
                    number_format = NumberFormat.BIN;
                    generic_reg_data_ctrl = FindCtrl("SPISupport", rw_type == SPITransactionType.Write ? "GenBinWriteVal0TBx" : "GenBinReadVal0LBx");
                    break;
                case 1:
                    generic_reg_addr_ctrl = FindCtrl("SPISupport", "GenHexAddr0TBx");
                    number_format = NumberFormat.HEX;
                    generic_reg_data_ctrl = FindCtrl("SPISupport", rw_type == SPITransactionType.Write ? "GenHexWriteVal0TBx" : "GenHexReadVal0LBx");
                    break;
                case 2:
                    generic_reg_addr_ctrl = FindCtrl("SPISupport", "GenDecAddr0TBx");
                    generic_reg_data_ctrl = FindCtrl("SPISupport", rw_type == SPITransactionType.Write ? "GenDecWriteVal0TBx" : "GenDecReadVal0LBx");
                    number_format = NumberFormat.DEC;
                    break;
            }
            // The address text is whatever the chosen format's address box shows, already
            // rewritten to full width by SetGenericAddressReadWrite.
            addr_str = generic_reg_addr_ctrl.Thectrl.Text;
            if (rw_type == SPITransactionType.Write)
            {
                data_str = generic_reg_data_ctrl.Thectrl.Text;
            }
            else if (rw_type == SPITransactionType.Read)
            {
                // For a read, the data is the single item SetGenericAddressReadWrite left in the
                // read list box.
                data_str = ((ListBox)generic_reg_data_ctrl.Thectrl).Items[0].ToString();
            }
            // The line is the format name, address, R or W, data and the channel string from
            // Convert45IndecesToChanString, then "@" and FPGA for chip select 0 or CSBn otherwise.
            // A hex write of FF to address 10 on chip select 2 gives "HEX 00000010 W 000000FF",
            // then the channel string, then "@ CSB2".
            read_str = read_str + number_format.ToString() + " "; // NumberFmts
            read_str = read_str + addr_str + " " + rw_str + " " + data_str;
            read_str = read_str + " " + Convert45IndecesToChanString() + " @ ";
            // very important
            read_str += (dCtrlr.Cfg.ChipSel == 0) ? "FPGA" : string.Format("CSB{0}", dCtrlr.Cfg.ChipSel.ToString());
            // Write to the GenRW0LBx listbox
            cCtrl read_write_ctrl = FindCtrl("SPISupport", "GenRW0LBx");
            // With no GenRW0LBx control the line is built but not shown anywhere.
            if (read_write_ctrl != null)
            {
                ListBox rw_lbx = (ListBox)read_write_ctrl.Thectrl;
                // Stream in new reg accesses on the listbox
                rw_lbx.Items.Add(read_str);
                // visibleItems is the number of whole rows that fit, and TopIndex is set so the
                // last row is in view. With a 100-pixel client height and 13-pixel items, 7 rows
                // fit, and 20 items give TopIndex 14.
                int visibleItems = rw_lbx.ClientSize.Height / rw_lbx.ItemHeight;
                rw_lbx.TopIndex = Math.Max(rw_lbx.Items.Count - visibleItems + 1, 0);
                // Selection is cleared and then set to the newest line, so only that line is
                // highlighted.
                rw_lbx.ClearSelected();
                rw_lbx.SelectedIndex = rw_lbx.Items.Count - 1;
            }
        }

        /// <summary>
        /// Writes the board's FPGA state to the FPGA status bar on every call. A board with no SDP
        /// interface shows InvalidBoardMessage only when its firmware version is empty; otherwise
        /// the message stays empty and the status bar is given an empty string.
        /// </summary>
        public void AssertHADSdpBoardFPGAProgrammed()
        {
            string msg = string.Empty;

            if (null != HadBoardApi.HadBoard.Board)
            {
                if (HadBoardApi.HadBoard.Board.HasSdpInterface)
                {
                    msg = string.Format("The FPGA on {0} is programmed and ready for SPI operations.", HadBoardApi.HadBoard.Board.Name);
                    if (false == HadBoardApi.HadBoard.Board.IsFpgaConfigured)
                    {
                        msg = string.Format("The FPGA needs to be programmed on {0} platform for SPI operations.", HadBoardApi.HadBoard.Board.Name);
                        // The message box appears only on the first call that finds the FPGA
                        // unconfigured. The flag is cleared once a call sees the FPGA configured,
                        // so the alert can appear again if configuration is later lost.
                        if (false == hadSdpBoardProgramRequiredAlert)
                        {
                            hadSdpBoardProgramRequiredAlert = true;
                            MessageBox.Show(msg);
                        }
                    }
                    else
                    {
                        hadSdpBoardProgramRequiredAlert = false;
                    }
                }
                else if (string.Empty == HadBoardApi.HadBoard.Board.GetFirmwareVersion())
                {
                    msg = this.InvalidBoardMessage;
                }
            }
            else
            {
                // With no board at all, the invalid-board message is shown.
                msg = this.InvalidBoardMessage;
            }
            dCtrlr.MW.WriteToFPGAStatusBar(msg);
        }

        /// <summary>
        /// Copies Cfg.USBChan into SelectedBoardInstanceID when the two differ, except that the
        /// default channel is stored as null. Nothing changes when they already match.
        /// </summary>
        public void UpdateSelectedDevice()
        {
            if (this.SelectedBoardInstanceID != dCtrlr.Cfg.USBChan)
            {
                if (dCtrlr.Cfg.USBChan == dCtrlr.Cfg.DefaultUSBChan)
                {
                    this.SelectedBoardInstanceID = null;
                }
                else
                {
                    this.SelectedBoardInstanceID = dCtrlr.Cfg.USBChan;
                }
            }
        }

        #endregion
    }

}
