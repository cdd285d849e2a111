/*
 * Drives SPI register access for the control layer. It sets up the board interface through
 * HadBoard when no RegisterController is configured, and wraps raw SPIRead and SPIWrite with
 * device-index switching, troubleshooting log entries, transfer-bit writes and script-file lines.
 * The StartRecording flag splits every read and write: while it is set, no bus access happens and
 * each byte becomes a component of the selected macro instead. RunMacros and RunMacro replay those
 * components through SPIWriteEnc and SPIReadEnc, after checking that FindReg resolves every
 * address, and keep MacrosRunning set while they run. ModReg and ModifyProperties help with bit
 * fields and with driving other controls from one control's value.
 */
using System.Collections.Generic;
using ADI.Scripting;
using HadBoardApi;
using HadBoardApi.HadBoardExceptions;
using System;
using System.ComponentModel;
using DortaTor;
using System.Windows.Forms;


namespace SPISupport
{
    public partial class cControl : IScriptable
    {

        /// <summary>
        /// Builds SPI settings from the loaded configuration and passes them to the two-argument
        /// overload. Long instructions are always on under the new SPI protocol; otherwise they
        /// follow the old register's sixteen-bit address flag, and LSB-first follows that
        /// register's LSB-first flag.
        /// </summary>
        public void SPIInitFW(Int16 channel)
        {
            SPIParameters p;
            p.LongInst = (Int16)(dCtrlr.Cfg.NewSPIProtocol ? 1 : (dCtrlr.Cfg.OldReg0.SixteenBitAddr == true ? 1 : 0));
            p.LSBFirst = (Int16)(dCtrlr.Cfg.OldReg0.LSBFirst == false ? 0 : 1);
            p.SDOActive = dCtrlr.Cfg.Controller_SDOActiveEn; 
            SPIInitFW(channel, p);
          
        }
        
        /// <summary>
        /// Copies the settings into the board API's structure field by field and initializes the
        /// given channel. Nothing happens when a RegisterController is set or when no board is
        /// connected. Failures are shown in a message box and not rethrown, so the caller carries
        /// on after a failed init.
        /// </summary>
        public void SPIInitFW(Int16 channel, SPIParameters param)
        {
            HadSpiParameters hadParam;
            hadParam.LongInst = param.LongInst;
            hadParam.LsbFirst = param.LSBFirst;
            hadParam.SdoActive = param.SDOActive;
            
            if (dCtrlr.Cfg.RegisterController == null)
            {
                try
                {

                    if (HadBoard.BoardCount > 0)
                    {
                        // The new protocol uses the overload that takes three extra flags; the old
                        // protocol uses the shorter overload.
                        if (dCtrlr.Cfg.NewSPIProtocol)
                        {
                            HadBoard.Board.SpiInitInterface(channel, hadParam, false, false, true); 
                        }
                        else
                        {
                            HadBoard.Board.SpiInitInterface(channel, hadParam); 
                        } 
                    }
                   
                }
                catch (BoardConnectionException ex)
                {
                    // Connection and API errors are shown the same way as any other exception, and
                    // the method returns normally in every case.
                    MessageBox.Show(ex.Message);
                }
                catch (BoardApiException ex)
                {
                    MessageBox.Show(ex.Message);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);

                }

            }
        }




        /// <summary>
        /// Returns the USB details as a positional list: version, device name, firmware version,
        /// board count, board index, a null at index 5, and the instance ID. Position is the only
        /// thing that identifies each entry, so reordering or dropping the null shifts every later
        /// item.
        /// </summary>
        public List<string> GetUSBInfo()
        {
            return new List<string> { Version(), GetDeviceName(), FWVersion(), HadBoard.BoardCount.ToString(),      HadBoard.BoardIndex.ToString(), null, GetInstanceID() };

        }

       
        /// <summary>
        /// Initializes the board's SPI channel with the given settings. It is skipped when a
        /// RegisterController is set or no board is connected.
        /// </summary>
        public void SPIInitChannel(SPIParameters param)
        {
            HadSpiParameters hadParam;
            hadParam.LongInst = param.LongInst; 
            hadParam.LsbFirst = param.LSBFirst;
            hadParam.SdoActive = param.SDOActive;

            if (dCtrlr.Cfg.RegisterController == null)
            {

            
               
            try
            {
                

                if (HadBoard.BoardCount > 0)
                {
       
                    HadBoard.Board.SpiInitChannel(hadParam);
                }
            }
            catch (BoardConnectionException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (BoardApiException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {

                // Any other exception lets the user choose: answering No ends the whole process
                // with exit code 0 at once, without returning to the caller.
                if (MessageBox.Show(ex.Message + "Do you want to continue?", "Exception", MessageBoxButtons.YesNo) == DialogResult.No)
                    Environment.Exit(0);


            }
          }

        }

        /// <summary>
        /// Reads a register, first switching the two device index registers to reg4index and
        /// reg5index and restoring them afterwards. While recording, it appends read components to
        /// the selected macro instead of touching the bus.
        /// </summary>
        [Scriptable(Description = "Reads data at a register based on reg4 and reg5 inputs.")]
        public byte[] SPIReadEnc(UInt64 addr, Int32 regword_len, string regcomment, UInt64 reg4index, UInt64 reg5index)
        {
            byte[] recData = null;
            byte[] oldRecData_A = null;
            byte[] oldRecData_B = null;
            byte[] newDevIndex = new byte[1];
            byte[] oldDevIndex = new byte[1];
            byte[] readReqData = new byte[1];
            UInt64 readReqDelay = 0; 
            // Number of bytes the register spans: 12 bits gives Ceiling(1.5) = 2, and 8 bits gives
            // 1.
            int bytes_len = (int)Math.Ceiling(((double)regword_len / 8));

            // Clears the status bar text before the access.
            dCtrlr.MW.WriteToStatusBar("", false);
            if (dCtrlr.Cfg.StartRecording == false)
            {
                // When enabled, a read request goes out first as a byte with only ReadReqBit set,
                // written to the transfer register; for example, ReadReqBit 3 writes 0x08.
                if (dCtrlr.Cfg.EnReadReqBit)
                {
                    readReqData[0] = (byte)Math.Pow(2, dCtrlr.Cfg.ReadReqBit);
                    SPIWrite(dCtrlr.Cfg.TransferReg, readReqData, 8);

                    // The value passed to Delay is ReadReqDelay times 10000, truncated to an
                    // integer.
                    readReqDelay = (UInt64)(10000 * dCtrlr.Cfg.ReadReqDelay); 
                    Delay(readReqDelay); 
                }
                
                // The register is read directly when status indexes are ignored, when neither
                // index is requested, or when the address is itself a device index register (4 and
                // 5 under the old protocol, 8 and 9 under the new one). An index register is
                // therefore read as it stands, not after being overwritten.
                if (dCtrlr.Cfg.IgnoreLocalStatus
                   || ((reg4index == 0) && (reg5index == 0))
                   || ( !dCtrlr.Cfg.NewSPIProtocol && (addr == 4 || addr == 5) ) 
                   || ( dCtrlr.Cfg.NewSPIProtocol && (addr == 8 || addr == 9) ) ) 
                {

                    recData = SPIRead(addr, regword_len);

                    dCtrlr.Files.WriteScriptToFile(false, true, addr, recData, regcomment);

                }
                else
                {

                    // Having both indexes set is reported but does not stop the read: both values
                    // are still written and the read goes ahead.
                    if (reg4index != 0 && reg5index != 0)
                    {
                        dCtrlr.Control.ShowErrorWin((int)ErrorCode.BothDeviceIndexesSet, "", (int)ErrorActn.Nothing);
                    }

                    // The casts keep only the low 8 bits of each index value.
                    newDevIndex[0] = (byte)reg4index;
                    oldDevIndex[0] = (byte)reg5index;

                    // reg4index goes to register 4 or 9 and reg5index to 5 or 8, depending on the
                    // protocol; the comment strings name them to match for the log.
                    UInt64 indexreg = (UInt64)(dCtrlr.Cfg.NewSPIProtocol == false ? 4 : 9); 
                    UInt64 indexreg2 = (UInt64)(dCtrlr.Cfg.NewSPIProtocol == false ? 5 : 8); 
                    string indexRegComStr = (dCtrlr.Cfg.NewSPIProtocol) ? "device_index_secondary" : "device_index_B"; 
                    string indexRegComStr2 = (dCtrlr.Cfg.NewSPIProtocol) ? "device_index_primary" : "device_index_A"; 

                    // The current index values are saved first so they can be written back after
                    // the read, leaving the device indexes as they were.
                    oldRecData_A = SPIRead(indexreg, 8);
                    oldRecData_B = SPIRead(indexreg2, 8);

                    

                    // With UseReg45Transfer, index writes go through SPIWriteEnc, so they may
                    // trigger a transfer and are logged when DisplayDeviceIndexWrite is on.
                    // Otherwise plain SPIWrite is used and the logging is done here under the same
                    // condition.
                    if (dCtrlr.Cfg.UseReg45Transfer)
                    {

                        SPIWriteEnc(indexreg, newDevIndex, 8, indexRegComStr, true);
                        SPIWriteEnc(indexreg2, oldDevIndex, 8, indexRegComStr2, true);
                    }
                    else
                    {
                        SPIWrite(indexreg, newDevIndex, 8);
                        if (dCtrlr.Cfg.EnTS && dCtrlr.Cfg.TroubleShooting.DisplayDeviceIndexWrite)
                        {
                            dCtrlr.Cfg.TroubleShooting.AddEntry(indexreg, new BitVector(8, newDevIndex), indexRegComStr, TroubleShooting.SpiOperation.Write);
                        } 

                        SPIWrite(indexreg2, oldDevIndex, 8);
                        if (dCtrlr.Cfg.EnTS && dCtrlr.Cfg.TroubleShooting.DisplayDeviceIndexWrite)
                        {
                            dCtrlr.Cfg.TroubleShooting.AddEntry(indexreg2, new BitVector(8, oldDevIndex), indexRegComStr2, TroubleShooting.SpiOperation.Write);
                        } 
                    }


                       // The read and its script line happen while the requested indexes are
                       // active.
                       recData = SPIRead(addr, regword_len); 
                       dCtrlr.Files.WriteScriptToFile(false, true, addr, recData, regcomment); 



                    // Restoring uses the four-argument SPIWriteEnc, which passes no override, so
                    // these restores are not logged as index writes. It also refreshes the index
                    // registers' controls through ShowWrittenReg.
                    if (dCtrlr.Cfg.UseReg45Transfer)
                    {

                        SPIWriteEnc(indexreg, oldRecData_A, 8, indexRegComStr);
                        SPIWriteEnc(indexreg2, oldRecData_B, 8, indexRegComStr2);
                    }
                    else
                    {

                        SPIWrite(indexreg, oldRecData_A, 8);
                        SPIWrite(indexreg2, oldRecData_B, 8);
                    }
                }

                // One log entry covers both paths, built from recData at regword_len bits.
                if (dCtrlr.Cfg.EnTS)
                {
                    dCtrlr.Cfg.TroubleShooting.AddEntry(addr, new BitVector(regword_len, recData), regcomment, TroubleShooting.SpiOperation.Read); 
                }


            }
            else
            {

                // While recording, one read component per byte is appended, from the lowest
                // address up to addr, each carrying both index values. For example, addr 0x21 with
                // a 12-bit register gives components at 0x20 and 0x21.
                cMacro curMacro = dCtrlr.Cfg.MacroGroup.GetSelectedMacro();

                UInt64 current_addr = addr - (UInt64)bytes_len + 1;
                for (int i = bytes_len - 1; i > -1; i--)
                {
                    cMacroComponent component = new cMacroComponent(current_addr, 0, reg4index, reg5index, false);
                    curMacro.MacroComponents.Add(component);
                    current_addr++;
                }

                dCtrlr.Cfg.MacroEditorDlg.UpdateLBx();

                // A single zero byte is returned while recording, so callers that take element 0,
                // as RunMacro does, still get a value.
                recData = new byte[1];
                recData[0] = 0;

            }

            return recData;
        }


        /// <summary>
        /// The scripted write. Unless recording, it also moves the UI controls bound to the
        /// register after writing.
        /// </summary>
        [Scriptable(Description = "Writes data to a register and adds transfer bit if in asynchronous mode.")]
        public void SPIWriteEnc(UInt64 addr, byte[] data, Int32 regword_len, string regcomment)
        {
            SPIWriteEnc(addr, data, regword_len, regcomment, false);
            // A write from outside the register image (a script, a macro) moves the controls on
            // that register.
            if (dCtrlr.Cfg.StartRecording == false)
            {
                ShowWrittenReg(addr, data, regword_len);
            }
        }
        
        /// <summary>
        /// Writes data to addr, logs it, and then does a transfer or writes a script line when
        /// configured. While recording, it appends write components to the selected macro instead.
        /// The override flag matters only for the device index registers: their writes are logged
        /// only when it is true and DisplayDeviceIndexWrite is on.
        /// </summary>
        public void SPIWriteEnc(UInt64 addr, byte[] data, Int32 regword_len, string regcomment, bool override_device_index_log)
        {


            if (dCtrlr.Cfg.StartRecording == false)
            {
                SPIWrite(addr, data, regword_len);

                if (dCtrlr.Cfg.EnTS)
                {
                    bool exemptRegs = ((dCtrlr.Cfg.NewSPIProtocol == false && (addr == 4 || addr == 5)) || (dCtrlr.Cfg.NewSPIProtocol && (addr == 8 || addr == 9 ))); 
                    if ((exemptRegs && override_device_index_log && dCtrlr.Cfg.TroubleShooting.DisplayDeviceIndexWrite) 
                        || (exemptRegs == false)) 
                        dCtrlr.Cfg.TroubleShooting.AddEntry(addr, new BitVector(regword_len, data), regcomment, TroubleShooting.SpiOperation.Write); 
                }

                // In asynchronous transfer mode, every write is followed by SPITransfer, which
                // sets the transfer bit and also writes the script line.
                if (dCtrlr.Cfg.EnAsyncXfer)
                {
                    SPITransfer(addr, data, regcomment, true, 0);
                }

                // When the transfer function is deleted, SPITransfer returns at once, so the
                // script line is written here instead.
                if (dCtrlr.Cfg.DeleteTransferFunction)
                {
                    dCtrlr.Files.WriteScriptToFile(true, false, addr, data, regcomment);
                }

            }
            else
            {
                cMacro curMacro = dCtrlr.Cfg.MacroGroup.GetSelectedMacro();

                // data[0] lands on addr and the last byte on the lowest address. For example, addr
                // 0x21 with { 0xAA, 0xBB } records 0x20 = 0xBB and 0x21 = 0xAA.
                UInt64 current_addr = addr - (UInt64)data.Length + 1;
                for (int i = data.Length - 1; i > -1; i--)
                {
                    cMacroComponent component = new cMacroComponent(current_addr, data[i], 0, 0, true);
                    curMacro.MacroComponents.Add(component);
                    current_addr++;
                }

                dCtrlr.Cfg.MacroEditorDlg.UpdateLBx();

            }
        }



        /// <summary>
        /// Writes a byte with only TransferBit set to the transfer register and can read it back to
        /// check that the bit has cleared. It then records addr and data in the script file
        /// together with the result of that check.
        /// </summary>
        public void SPITransfer(UInt64 addr, byte[] data, string regcomment, bool writemode, int delay)
        {
            if (dCtrlr.Cfg.DeleteTransferFunction)
                return;


            // Register checked for the external sync bit; it is replaced by the register behind
            // the EnExtSyncChkBx control when that control exists.
            cRegister ExtSyncReg = new cRegister(255, 0, "", 8);
            byte[] writeback = new byte[1];
            // Single-bit masks: TransferBit 0 gives 0x01, and TransferBit 7 gives 0x80.
            byte XferBitEn = (byte)Math.Pow(2, dCtrlr.Cfg.TransferBit);
            byte ExtSyncEnBit = (byte)Math.Pow(2, dCtrlr.Cfg.ExtSyncBit);

            bool noTxError = true;


            dCtrlr.MW.WriteToStatusBar("", false);

            
            writeback[0] = XferBitEn;

            if (this.FindCtrl("SPISupport", "EnExtSyncChkBx") != null)
            {
                ExtSyncReg = this.GetRegInfo("EnExtSyncChkBx");
            }


            // When external sync is enabled in that register, nothing else happens: no transfer
            // write, no log entry and no script line.
            if ((ExtSyncReg.Regval & ExtSyncEnBit) != ExtSyncEnBit)
            {

                SPIWrite(dCtrlr.Cfg.TransferReg, writeback, 8);

                if (dCtrlr.Cfg.EnTS && dCtrlr.Cfg.TroubleShooting.DisplayTransferWrite)
                {
                    // Under the same rule as in SPIWriteEnc, a transfer that follows an index
                    // register write is logged only when DisplayDeviceIndexWrite is on.
                    bool exemptRegs = ((dCtrlr.Cfg.NewSPIProtocol == false && (addr == 4 || addr == 5)) || (dCtrlr.Cfg.NewSPIProtocol && (addr == 8 || addr == 9))); 

                    if ((exemptRegs == false)
                        || ((exemptRegs) && dCtrlr.Cfg.TroubleShooting.DisplayDeviceIndexWrite)) 
                        dCtrlr.Cfg.TroubleShooting.AddEntry(dCtrlr.Cfg.TransferReg, new BitVector(8, writeback), regcomment, TroubleShooting.SpiOperation.Transfer); 
                }


                // With a RegisterController, the transfer register is also written through it as 8
                // bits holding 1, and any exception is discarded.
                if (dCtrlr.Cfg.RegisterController != null)
                {
                    try
                    {
                        dCtrlr.Cfg.RegisterController.Write((int)dCtrlr.Cfg.TransferReg, new BitVector(8, 1)); 
                    }
                    catch (Exception)
                    {
                    }
                }

                if (dCtrlr.Cfg.EnTxErrorMsg)
                {

                    
                    if (dCtrlr.Cfg.RegisterController != null)
                    {
                        try
                        {
                            // If this read throws, writeback still holds the byte written above,
                            // so the check below reports the bit as not cleared.
                            writeback = dCtrlr.Cfg.RegisterController.Read((int)dCtrlr.Cfg.TransferReg, 8).ToBytes(); 
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        writeback = SPIRead(dCtrlr.Cfg.TransferReg, 8);
                    }


                    // If the transfer bit is still set after the write, an error window is shown
                    // and the script line is marked as failed.
                    if ((writeback[0] & XferBitEn) != 0)
                    {
                        noTxError = false;
                        dCtrlr.Control.ShowErrorWin((int)ErrorCode.TransferBitNotCleared, "", (int)ErrorActn.Nothing);
                    }

                }

                // Without EnTxErrorMsg, the result passed here is always true.
                dCtrlr.Files.WriteScriptToFile(writemode, noTxError, addr, data, regcomment);




            }

       
    
        }

       
                
        


        /// <summary>
        /// Runs the main window's NewCfg on its UI thread and blocks until it finishes, so a script
        /// continues only after the new configuration is loaded.
        /// </summary>
        [Scriptable(Description = "Unloads the old cfg and loads a new cfg.")]
        public void NewCfg(string filename)
        {
            dCtrlr.MW.EndInvoke(dCtrlr.MW.BeginInvoke(new Action<string>(dCtrlr.MW.NewCfg), filename));
        }


        [Scriptable(Description = "Unloads the old cal and loads a new cal.")]
        public void NewCal(string filename)
        {
            // The file name is stored in the configuration before the call, because the delegate
            // passed to the window's NewCal takes no argument.
            dCtrlr.Cfg.CalFilename = filename;
            dCtrlr.MW.EndInvoke(dCtrlr.MW.BeginInvoke(new InvokeDelegate(dCtrlr.MW.NewCal)));
        }

        [Scriptable(Description = "Performs a NewDUT function.")]
        public void NewDUT()
        {

            // Runs the window's NewDUT on its UI thread and waits for it to finish.
            dCtrlr.MW.EndInvoke(dCtrlr.MW.BeginInvoke(new InvokeDelegate(dCtrlr.MW.NewDUT)));


        }


        /// <summary>
        /// Replays the write components of every enabled macro in list order; read components are
        /// skipped. With from_new_dut true, only macros marked RunOnNewDUT take part. Nothing runs
        /// if any enabled macro uses an address that FindReg cannot resolve.
        /// </summary>
        [Scriptable(Description = "Runs all enabled macros from the MacroGroup.")]
        public void RunMacros(bool from_new_dut) //if from_new_dut is false it is from the MacroEditorDlg
        {
            // A script's call runs on the window's thread, which shows the macros' messages.
            if (dCtrlr.MW.InvokeRequired)
            {
                dCtrlr.MW.Invoke(new Action<bool>(RunMacros), from_new_dut);
                return;
            }
            UInt64 macro_addr = 0;
            byte[] macrodata;
            string macrocomment = "macro";
            bool UpdateCtrlrAfterExec = false; 

            //Check to see if any of the macro reg addr's are in the cReg list
            if (TestRegMacroRegUsage())
            {
                MessageBox.Show("The macros were not run.", "Control.RunMacros() Error");
                return;
            }

            // MacrosRunning stays true for the whole replay and is reset after the loop.
            dCtrlr.Cfg.MacrosRunning = true;
            for (int j = 0; j < dCtrlr.Cfg.MacroGroup.Macros.Count; j++)
            {
                if (from_new_dut && dCtrlr.Cfg.MacroGroup.Macros[j].RunOnNewDUT == false)
                {
                    continue;
                }


                if (dCtrlr.Cfg.MacroGroup.Macros[j].Enable)
                {
                    // A single macro with UpdateCtrlrAfterExec is enough for the UI to be
                    // refreshed once at the end.
                    if (dCtrlr.Cfg.MacroGroup.Macros[j].UpdateCtrlrAfterExec) UpdateCtrlrAfterExec = true; 

                    for (int i = 0; i < dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents.Count; i++)
                    {
                        if (dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].WriteCommand)
                        {
                            
                            //its a write
                            macro_addr = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr;
                            // The stored value is sized to the register's length from FindReg, so
                            // a multi-byte register is written as one access through SPIWriteEnc,
                            // with its transfer, log entry and control update.
                            BitVector bv = new BitVector(FindReg(dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr).RegLen, dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Value);
                            macrodata = bv.ToBytes();
                            SPIWriteEnc(macro_addr, macrodata, bv.Length, macrocomment);
                        }


                    }

                }
            }

            dCtrlr.Cfg.MacrosRunning = false;

            // The macro editor list is refreshed only if the dialog exists.
            if (dCtrlr.Cfg.MacroEditorDlg != null)
            {
                dCtrlr.Cfg.MacroEditorDlg.UpdateLBx();
            }


            if (UpdateCtrlrAfterExec)
            {
                // UpdateUIAfterMacros is used when DUT checks are ignored or the configuration is
                // not standard; otherwise the full UpdateUserInterface runs.
                if (dCtrlr.Cfg.IgnoreIncorrectDUT || dCtrlr.Cfg.StdConfiguration == false)
                {
                    UpdateUIAfterMacros();
                }
                else
                {
                    UpdateUserInterface();
                }
            }

        }

        /// <summary>
        /// Runs every enabled macro whose name matches exactly, so macros with the same name all
        /// run in list order. Unlike RunMacros, it also performs read components and stores each
        /// result back into its component.
        /// </summary>
        [Scriptable(Description = "Runs a single string defined macro.")]
        public void RunMacro(string macroname)
        {
            // A script's call runs on the window's thread, which shows the macros' messages.
            if (dCtrlr.MW.InvokeRequired)
            {
                dCtrlr.MW.Invoke(new Action<string>(RunMacro), macroname);
                return;
            }

            UInt64 macro_addr = 0;
            byte[] macrodata = new byte[1];
            UInt64 Data4 = 0;
            UInt64 Data5 = 0;
            string macrocomment = "macro";
            bool UpdateCtrlrAfterExec = false; 
            bool macroFound = false;
            
            //Check to see if any of the macro reg addr's are in the cReg list
            if (TestRegMacroRegUsage())
            {
                // The address check covers all enabled macros, not only the named one, so a bad
                // address in another macro also stops this one.
                MessageBox.Show("The " + macroname + " macro was not run.", "Control.RunMacro() Error");
                return;
            }

            dCtrlr.Cfg.MacrosRunning = true;
            for (int j = 0; j < dCtrlr.Cfg.MacroGroup.Macros.Count; j++)
            {
                if (dCtrlr.Cfg.MacroGroup.Macros[j].Name == macroname)
                {
                    macroFound = true;
                    if (dCtrlr.Cfg.MacroGroup.Macros[j].Enable)
                    {
                        if (dCtrlr.Cfg.MacroGroup.Macros[j].UpdateCtrlrAfterExec) UpdateCtrlrAfterExec = true; 

                        for (int i = 0; i < dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents.Count; i++)
                        {
                            if (dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].WriteCommand)
                            {
                                //its a write
                                macro_addr = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr;
                                BitVector bv = new BitVector(FindReg(dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr).RegLen, dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Value);
                                macrodata = bv.ToBytes();
                                SPIWriteEnc(macro_addr, macrodata, bv.Length, macrocomment);
                            }
                            else
                            {
                                //its a read
                                macro_addr = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr;
                                Data4 = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].R4Value;
                                Data5 = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].R5Value;
                                // Reads are 8-bit accesses using the component's two index values.
                                // The first byte of the result is stored, and that byte is 0 while
                                // recording.
                                macrodata = SPIReadEnc(macro_addr, 8, macrocomment, Data4, Data5);
                                dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Value = macrodata[0];
                            }


                        }

                    }
                }

            }

            // A macro that is found but disabled still counts as found, so it neither runs nor
            // triggers this message.
            if (!macroFound)
            {
                MessageBox.Show("The " + macroname + " macro was not found.", "Control.RunMacro() Error");
            }

            dCtrlr.Cfg.MacrosRunning = false;

            if (UpdateCtrlrAfterExec)
            {
                if (dCtrlr.Cfg.IgnoreIncorrectDUT || dCtrlr.Cfg.StdConfiguration == false)
                {
                    UpdateUIAfterMacros();
                }
                else
                {
                    UpdateUserInterface();
                }
            }

        }



        /// <summary>
        /// Collects the address of each component of every enabled macro that FindReg cannot
        /// resolve, with repeats listed as often as they occur, and shows them in a modal dialog.
        /// Returns true when at least one such address exists, and both macro runners then stop.
        /// </summary>
        bool TestRegMacroRegUsage()
        {

            bool invalidregaddr = false;
            UInt64 Addr = 0;
            List<UInt64> invalidaddrs = new List<UInt64>();

            for (int j = 0; j < dCtrlr.Cfg.MacroGroup.Macros.Count; j++)
            {

                if (dCtrlr.Cfg.MacroGroup.Macros[j].Enable)
                {


                    for (int i = 0; i < dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents.Count; i++)
                    {
                        Addr = dCtrlr.Cfg.MacroGroup.Macros[j].MacroComponents[i].Addr;

                        if (FindReg(Addr) == null)
                        {
                            invalidaddrs.Add(Addr);
                        }

                    }
                }

            }

            if (invalidaddrs.Count > 0)
            {
                invalidregaddr = true;
                RegMacroTestResultDlg regdlg = new RegMacroTestResultDlg(invalidaddrs);
                regdlg.ShowDialog();
            }

            return invalidregaddr;
        }


        /// <summary>
        /// Returns oldval with bits lsb through msb replaced by setval and all other bits kept.
        /// setval is expected to fit the field's width; any higher bits of it would land above msb.
        /// </summary>
        public byte ModReg(byte oldval, byte setval, byte lsb, byte msb, bool mirrored)
        {

            UInt32 mask32 = 0xff00;
            UInt32 setval32 = (UInt32)setval;
            UInt32 result32;

            // setmask2 holds 1s above msb and setval's own bits inside the field, so the field
            // bits cleared from oldval are those where setval is 0. Bits where setval is 1 are set
            // again by the OR below. For example, oldval 0xFF, setval 0, lsb 2 and msb 3 give
            // 0xFF00 >> 4 = 0xF0, a low mask of 0x03, old_masked 0xF3 and a result of 0xF3.
            setval32 = setval32 << (7 - (msb - lsb));

            result32 = mask32 | setval32;

            result32 = result32 >> (7 - msb);

            byte setmask = (byte)(0xff >> (8 - lsb));
            byte setmask2 = (byte)result32;
            setmask = (byte)(setmask | setmask2);
            byte old_masked = (byte)(oldval & setmask);
            //now put values together
            byte newval = (byte)((setval << lsb) | old_masked);
            //mirror the 7-4
            if (mirrored)
            {
                // Mirroring copies the upper nibble into the lower one in reverse order: bit 4 to
                // bit 3, bit 5 to bit 2, bit 6 to bit 1 and bit 7 to bit 0, setting or clearing
                // each one. For example, 0x30 becomes 0x3C.
                if ((newval & 0x10) == 16)
                {
                    newval = (byte)(newval | 0x08);
                }
                else
                {
                    newval = (byte)(newval & 0xf7);
                }
                if ((newval & 0x20) == 32)
                {
                    newval = (byte)(newval | 0x04);
                }
                else
                {
                    newval = (byte)(newval & 0xfb);
                }
                if ((newval & 0x40) == 64)
                {
                    newval = (byte)(newval | 0x02);
                }
                else
                {
                    newval = (byte)(newval & 0xfd);
                }
                if ((newval & 0x80) == 128)
                {
                    newval = (byte)(newval | 0x01);
                }
                else
                {
                    newval = (byte)(newval & 0xfe);
                }
            }
            return newval;

        }


        /// <summary>
        /// Applies the source control's property modifiers to their targets. Each target name is
        /// looked up as a panel first, and a panel supports only Visible driven by Value. Only if
        /// no panel matches is the name looked up as a control, which also supports AcceptableMax
        /// driven by Text.
        /// </summary>
        public void ModifyProperties(cCtrl ctrl)
        {
            cCtrl thecCtrl = null;
            cPanel thecPanel = null;

            if (ctrl.PropModifiers.Count > 0)
            {
                foreach (cPropModifier pm in ctrl.PropModifiers)
                {
                    thecPanel = FindPanel("SPISupport", pm.DestCtrlName);
                    if (thecPanel != null)
                    {
                        if (pm.DestCtrlPropertyName == "Visible" && pm.SourceCtrlActuatingProperty == "Value")
                        {
                            if (pm.Invert)
                            {
                                // Invert shows the target when the source value converts to false.
                                thecPanel.Thepanel.Visible = !Convert.ToBoolean(ctrl.Value);
                            }
                            else
                            {
                                thecPanel.Thepanel.Visible = Convert.ToBoolean(ctrl.Value);
                            }
                        }
                    }

                    if (thecPanel == null)
                    {
                        thecCtrl = FindCtrl("SPISupport", pm.DestCtrlName);
                        if (thecCtrl != null)
                        {
                            if (pm.DestCtrlPropertyName == "Visible" && pm.SourceCtrlActuatingProperty == "Value")
                            {
                                if (pm.Invert)
                                {
                                    thecCtrl.Thectrl.Visible = !Convert.ToBoolean(ctrl.Value);
                                }
                                else
                                {
                                    thecCtrl.Thectrl.Visible = Convert.ToBoolean(ctrl.Value);
                                }
                            }
                            if (pm.DestCtrlPropertyName == "AcceptableMax" && pm.SourceCtrlActuatingProperty == "Text")
                            {
                                // The text is converted to whatever type AcceptableMax already
                                // holds, and other types are left unchanged. Text that is not a
                                // number makes the Convert call throw.
                                if (thecCtrl.AcceptableMax.Type == "Double")
                                {
                                    thecCtrl.AcceptableMax.Double = Convert.ToDouble(ctrl.Thectrl.Text);

                                }
                                if (thecCtrl.AcceptableMax.Type == "ULong")
                                {
                                    thecCtrl.AcceptableMax.ULong = Convert.ToUInt64(ctrl.Thectrl.Text);

                                }
                                if (thecCtrl.AcceptableMax.Type == "Int")
                                {
                                    thecCtrl.AcceptableMax.Int = Convert.ToInt32(ctrl.Thectrl.Text);

                                }

                            }
                        }
                    }



                }
            }
        }

    }
}
