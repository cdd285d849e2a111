using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using WindowsControlLibrary1;

namespace SPISupport
{
    /// <summary>
    /// Reading the device cfg, reading and saving the device cal.
    /// </summary>
    public partial class cFiles
    {
        /// <summary>
        /// DEVICE elements whose Parameter is stored as it reads, by the cCfg property they set.
        /// </summary>
        private static readonly Dictionary<string, string> dDeviceParameters = new Dictionary<string, string>
        {
            { "DeviceCal", "CalFilename" }, { "NewSPIProtocol", "NewSPIProtocol" }, { "StdConfiguration", "StdConfiguration" },
            { "ForceHdwTranslation", "ForceHdwTranslation" }, { "IgnoreResetDuringNewDUT", "IgnoreResetDuringNewDUT" },
            { "IgnoreLocalStatus", "IgnoreLocalStatus" }, { "IgnoreReadTest", "IgnoreReadTest" }, { "SR", "SecurityRestriction" },
            { "EnEng", "EnEng" }, { "USBCh", "USBChan" }, { "EnAutoChanUpdate", "EnAutoChanUpdate" },
            { "EnPgmAutoUpdate", "EnPgmAutoUpdate" }, { "PgmAutoUpdate", "PgmAutoUpdate" },
            { "DeleteTransferFunction", "DeleteTransferFunction" }, { "PerformNewDUT", "PerformNewDUT" },
            { "EnAsyncTransfer", "EnAsyncXfer" }, { "EnAutomation", "EnAutomation" }, { "IgnoreWriteAllRegs", "IgnoreWriteAllRegs" },
            { "UseReg45Transfer", "UseReg45Transfer" }, { "EnScript", "EnScript" }, { "ScriptFilename", "ScriptFilename" },
            { "EnScriptLog", "EnScriptLog" }, { "ScriptLogFilename", "ScriptLogFilename" }, { "ASMFilename", "ASMFilename" },
            { "MacroGrpFilename", "MacroGroupFilename" }, { "UpdateCtrlrFromDUTCfg", "UpdateCtrlrFromDUTCfg" },
            { "EnableRawReadWrite", "EnableRawReadWrite" },
        };

        /// <summary>
        /// DEVICE elements whose Parameter is hex.
        /// </summary>
        private static readonly Dictionary<string, string> dDeviceHexParameters = new Dictionary<string, string>
        {
            { "ReadTest", "ReadTestReg" }, { "ReadTestValue", "ReadTestValue" }, { "EAR", "EngAccessReg" },
            { "EA", "EngAccess" }, { "PCAR", "ProductCfgAccessReg" }, { "PCA", "ProductCfgAccess" },
        };

        /// <summary>
        /// The cCfg properties that the other DEVICE elements set.
        /// </summary>
        private static readonly string[] dDeviceSettings =
        {
            "MainWinLt", "MainWinTp", "MainWinWt", "MainWinHt", "TransferReg", "TransferBit", "ExtSyncBit",
            "MemoryMapFileLoaded", "MemoryMapProfileIndexReg", "MemoryMapRegMSB", "MemoryMapRegLSB",
            "MemoryMapManTxTrigBit", "MemoryMapProfileBlockLength", "MemoryMapSingleProfileBitLength",
            "MemoryMapCoefficientBlockLength", "MemoryMapSingleCoefficientBitLength", "ModifyDeviceIDList",
            "AltDeviceIDName", "AltDeviceIDDesc", "AltDeviceIDValue", "EngAccessMode", "ChipSel", "EnPPortInterface",
        };

        /// <summary>
        /// The key line of a control extension; its value line follows it.
        /// </summary>
        private List<cXMLAttr> dCtrlExtKey = new List<cXMLAttr>();

        /// <summary>
        /// Reads the device cfg: CFGDATA and DEVICE into the configuration, the raw lines into
        /// Cfg.CfgFileStr, and the pages, panels, group boxes and controls of the register
        /// sections into the main window.
        /// </summary>
        public int ReadDevCfg(string filename)
        {
            string header = "";
            cCluster cluster = null;
            cChannel chan = null;

            dCtrlr.Cfg.CfgFileStr.Clear();
            dCtrlr.Cfg.CfgFileStr.AddRange(File.ReadAllLines(filename));

            // A DEVICE setting that this cfg doesn't name is at its default, not the previous cfg's,
            // and the chip grade is this cfg's alone.
            foreach (string prop in dDeviceParameters.Values.Concat(dDeviceHexParameters.Values).Concat(dDeviceSettings))
            {
                PropertyInfo pi = typeof(cCfg).GetProperty(prop);
                pi.SetValue(dCtrlr.Cfg, pi.GetValue(dCtrlr.Cfg.Defaults, null), null);
            }
            dCtrlr.Cfg.ChipGrade.Clear();
            dCtrlr.Cfg.IO = new cIO();
            dCtrlr.Cfg.PPortItems = new cPPortItems();

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.IgnoreComments = true;
            XmlReader xmlReader = XmlReader.Create(filename, xmlSettings);

            xmlReader.MoveToContent();
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                string name = xmlReader.Name;
                List<cXMLAttr> attrlist = new List<cXMLAttr>();
                while (xmlReader.MoveToNextAttribute())
                {
                    cXMLAttr atr = new cXMLAttr();
                    atr.Name = xmlReader.Name;
                    atr.Value = xmlReader.Value;
                    attrlist.Add(atr);
                }

                if (name == "Section")
                {
                    header = attrlist[0].Value;
                    cCfg cfg = dCtrlr.Cfg;
                    chan = cControl.SectionChannel(header, cfg.Global, cfg.ADCBase, cfg.ADC, cfg.AUX, cfg.Eng, cfg.EngADC, cfg.EngAUX, out cluster);
                }
                else if (header == "CFGDATA" || header == "DEVICE")
                {
                    ReadDeviceElement(name, attrlist);
                }
                else if (cluster != null && name == "Channel")
                {
                    cluster.Channels.Add(new cChannel(attrlist[0].Value));
                }
                else if (cluster != null)
                {
                    chan = FindClusterChannel(cluster, name, attrlist);
                    if (chan != null)
                    {
                        CreateItem(name, attrlist, chan);
                    }
                }
                else if (chan != null)
                {
                    CreateItem(name, attrlist, chan);
                }
            }
            xmlReader.Close();

            return 0;
        }

        /// <summary>
        /// The channel of a cluster that an item belongs to: a page names its channel, a panel its
        /// page, a group box its panel, and a control its page, panel or group box.
        /// </summary>
        private cChannel FindClusterChannel(cCluster cluster, string name, List<cXMLAttr> attrlist)
        {
            Indexes inds;
            inds.channel = -1;
            if (name == "Page")
            {
                inds = cluster.ConvertChannelName2Index(attrlist[2].Value);
            }
            else if (name == "Pnl")
            {
                inds = cluster.ConvertPageName2Index(attrlist[1].Value);
            }
            else if (name == "Grp")
            {
                inds = cluster.ConvertPanelName2Index(attrlist[1].Value);
            }
            else if (name == "Ctrl")
            {
                if (attrlist[1].Value != "")
                    inds = cluster.ConvertPageName2Index(attrlist[1].Value);
                else if (attrlist[2].Value != "")
                    inds = cluster.ConvertPanelName2Index(attrlist[2].Value);
                else
                    inds = cluster.ConvertGrpName2Index(attrlist[3].Value);
            }
            else if (name == "CtrlExtKey" || name == "CtrlExtVal")
            {
                // The control finds itself; any channel of the cluster will do.
                return cluster.Channels.Count > 0 ? cluster.Channels[0] : null;
            }
            return inds.channel != -1 ? cluster.Channels[inds.channel] : null;
        }

        private void CreateItem(string name, List<cXMLAttr> attrlist, cChannel chan)
        {
            switch (name)
            {
                case "Page": CreatePage(attrlist, chan); break;
                case "Pnl": CreatePanel(attrlist, chan); break;
                case "Grp": CreateGroup(attrlist, chan); break;
                case "Ctrl": CreateCtrl(attrlist, chan); break;
                case "CtrlExtKey": AmendCtrl(dCtrlr.Control.FindCtrl("SPISupport", attrlist[0].Value), "key", attrlist); break;
                case "CtrlExtVal": AmendCtrl(dCtrlr.Control.FindCtrl("SPISupport", attrlist[0].Value), "val", attrlist); break;
            }
        }

        /// <summary>
        /// One element of CFGDATA or DEVICE: the inverse of SaveDeviceCfg.
        /// </summary>
        private void ReadDeviceElement(string name, List<cXMLAttr> a)
        {
            cCfg cfg = dCtrlr.Cfg;
            string prop;

            if (dDeviceParameters.TryGetValue(name, out prop))
            {
                PropertyInfo pi = typeof(cCfg).GetProperty(prop);
                pi.SetValue(cfg, Convert.ChangeType(a[0].Value, pi.PropertyType, CultureInfo.InvariantCulture), null);
            }
            else if (dDeviceHexParameters.TryGetValue(name, out prop))
            {
                typeof(cCfg).GetProperty(prop).SetValue(cfg, ParseHex(a[0].Value), null);
            }

            switch (name)
            {
                case "Rev":
                    cfg.Revisions.DevCfgRev = a[0].Value;
                    break;
                case "ChipGrade":
                    // Two attributes is the older layout with the child ID bits only.
                    cfg.ChipGrade.CIDLSB = Convert.ToInt32(a[0].Value);
                    cfg.ChipGrade.CIDMSB = Convert.ToInt32(a[1].Value);
                    if (a.Count == 4)
                    {
                        cfg.ChipGrade.PRLSB = Convert.ToInt32(a[2].Value);
                        cfg.ChipGrade.PRMSB = Convert.ToInt32(a[3].Value);
                    }
                    break;
                case "ChildID":
                    cfg.ChipGrade.CIDList.Add(new cChipGradeSub(Convert.ToInt32(a[0].Value), a[1].Value));
                    break;
                case "ParentRev":
                    cfg.ChipGrade.PRList.Add(new cChipGradeSub(Convert.ToInt32(a[0].Value), a[1].Value));
                    break;
                case "MainWin":
                    cfg.MainWinLt = Convert.ToUInt16(a[0].Value);
                    cfg.MainWinTp = Convert.ToUInt16(a[1].Value);
                    cfg.MainWinWt = Convert.ToUInt16(a[2].Value);
                    cfg.MainWinHt = Convert.ToUInt16(a[3].Value);
                    break;
                case "Transfer":
                    cfg.TransferReg = ParseHex(a[0].Value);
                    cfg.TransferBit = Convert.ToByte(a[1].Value);
                    cfg.ExtSyncBit = Convert.ToByte(a[2].Value);
                    break;
                case "MemoryMap":
                    cfg.MemoryMapFileLoaded = true;
                    cfg.MemoryMapProfileIndexReg = ParseHex(a[0].Value);
                    cfg.MemoryMapRegMSB = Convert.ToInt32(a[1].Value);
                    cfg.MemoryMapRegLSB = Convert.ToInt32(a[2].Value);
                    cfg.MemoryMapManTxTrigBit = Convert.ToInt32(a[3].Value);
                    cfg.MemoryMapProfileBlockLength = Convert.ToInt32(a[4].Value);
                    cfg.MemoryMapSingleProfileBitLength = Convert.ToInt32(a[5].Value);
                    cfg.MemoryMapCoefficientBlockLength = Convert.ToInt32(a[6].Value);
                    cfg.MemoryMapSingleCoefficientBitLength = Convert.ToInt32(a[7].Value);
                    break;
                case "ModifyDeviceIDList":
                    cfg.ModifyDeviceIDList = true;
                    cfg.AltDeviceIDName = a[0].Value;
                    cfg.AltDeviceIDDesc = a[1].Value;
                    cfg.AltDeviceIDValue = (int)ParseHex(a[2].Value);
                    break;
                case "EAM":
                    cfg.EngAccessMode = a[0].Value == "SecurityLevel1" ? eEngAccessModes.SecurityLevel1 : eEngAccessModes.Standard;
                    break;
                case "ChipSel":
                    cfg.ChipSel = Convert.ToInt16(a[0].Value);
                    break;
                case "IOType":
                    cfg.IO.Type = (eTypes)Enum.Parse(typeof(eTypes), a[0].Value);
                    break;
                case "IOAddr":
                    cfg.IO.Addr = (uint)ParseHex(a[0].Value);
                    break;
                case "IOMapping":
                    cfg.IO.MappedQty = Convert.ToUInt32(a[0].Value);
                    cfg.IO.Mapped.Clear();
                    for (int i = 1; i < a.Count; i++)
                    {
                        cfg.IO.Mapped.Add(a[i].Value);
                    }
                    break;
                case "PPort":
                    cfg.EnPPortInterface = Convert.ToBoolean(a[0].Value);
                    cfg.PPortItems.Addr = (uint)ParseHex(a[1].Value);
                    cfg.PPortItems.CS = (byte)ParseHex(a[2].Value);
                    cfg.PPortItems.CSNot = (byte)ParseHex(a[3].Value);
                    cfg.PPortItems.SClk = (byte)ParseHex(a[4].Value);
                    cfg.PPortItems.SClkNot = (byte)ParseHex(a[5].Value);
                    cfg.PPortItems.SDI = (byte)ParseHex(a[6].Value);
                    cfg.PPortItems.SDINot = (byte)ParseHex(a[7].Value);
                    cfg.PPortItems.SDO = (byte)ParseHex(a[8].Value);
                    cfg.PPortItems.CIdle = (byte)ParseHex(a[9].Value);
                    cfg.PPortItems.SettlingDelay = Convert.ToUInt64(a[10].Value);
                    break;
            }
        }

        private static ulong ParseHex(string value)
        {
            return ulong.Parse(value, NumberStyles.HexNumber);
        }

        /// <summary>
        /// Reads the device cal Cfg.CalFilename into the channels' registers, then shows the
        /// registers in the controls. 0 when it was read.
        /// </summary>
        public int ReadDeviceCal()
        {
            if (CheckCalFormat(dCtrlr.Cfg.CalFilename) == -1)
            {
                return 1;
            }

            cCal cal = new cCal();
            cal.CalArray.AddRange(File.ReadAllLines(dCtrlr.Cfg.CalFilename));
            // The cal's Desc is kept for Save Cal; a cal without one is described by its name.
            dCtrlr.Cfg.CalDesc = Path.GetFileNameWithoutExtension(dCtrlr.Cfg.CalFilename);
            foreach (string line in cal.CalArray)
            {
                if (line.Trim().StartsWith("<Desc "))
                    dCtrlr.Cfg.CalDesc = ParseCalLine(line)[0].Value;
            }

            // Controls take their initial values only while a cal is loaded.
            cControl.IsLoadFromCalFile = true;
            int ret = dCtrlr.Control.ConvertCalToAllRegs("SPISupport", cal, true);
            dCtrlr.Control.LoadRegIndexes("SPISupport");
            dCtrlr.Control.LoadCtrls("SPISupport", true, 0);
            cControl.IsLoadFromCalFile = false;
            return ret;
        }

        /// <summary>
        /// Saves the register image as a cal that ReadDeviceCal reads back.
        /// </summary>
        public void SaveDeviceCal(string filename)
        {
            cCal cal = dCtrlr.Control.ConvertAllRegsToCal("SPISupport", true);
            // Line 2 names the file itself.
            cal.CalArray[1] = "<!-- " + Path.GetFileName(filename) + " -->";
            File.WriteAllLines(filename, cal.CalArray.ToArray());
        }

        /// <summary>
        /// The attributes of the one element on a cal line, in their order.
        /// </summary>
        internal static List<cXMLAttr> ParseCalLine(string line)
        {
            List<cXMLAttr> attrs = new List<cXMLAttr>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line, "(\\w+)=\"([^\"]*)\""))
            {
                cXMLAttr atr = new cXMLAttr();
                atr.Name = m.Groups[1].Value;
                atr.Value = m.Groups[2].Value;
                attrs.Add(atr);
            }
            return attrs;
        }

        /// <summary>
        /// Applies one CtrlExtKey or CtrlExtVal element to its control: the inverse of the editor's
        /// WriteCtrlExtKeyVals. The key line comes first and is kept until its value line.
        /// </summary>
        public void AmendCtrl(cCtrl ctrl, string keyorval, List<cXMLAttr> attrs)
        {
            if (keyorval == "key")
            {
                dCtrlExtKey = new List<cXMLAttr>(attrs);
                return;
            }
            if (ctrl == null || dCtrlExtKey.Count < 2 || dCtrlExtKey[0].Value != attrs[0].Value)
            {
                return;
            }

            string fxname = dCtrlExtKey[1].Value;
            List<string> keys = new List<string>();
            List<string> vals = new List<string>();
            for (int i = 2; i < dCtrlExtKey.Count; i++)
                keys.Add(dCtrlExtKey[i].Value);
            for (int i = 2; i < attrs.Count; i++)
                vals.Add(attrs[i].Value);

            switch (fxname)
            {
                case "CtrlMods":
                    ctrl.CtrlMods.Methods.AddRange(keys);
                    ctrl.CtrlMods.Values.AddRange(vals);
                    break;
                case "ActuateCtrl":
                    ctrl.ActuateCtrlList.Add(keys[0]);
                    break;
                case "ActuateMacro":
                    ctrl.ActuateMacroList.Add(keys[0]);
                    break;
                case "ReLoadListActuator":
                    cReLoadListItem reload = new cReLoadListItem();
                    reload.DestCtrlname = keys[0];
                    reload.ListIndexArray = keys.GetRange(1, keys.Count - 1).ToArray();
                    ctrl.ReLoadListArray.Add(reload);
                    break;
                case "ControlUSB_IO":
                    cCtrlUSBIOItem usbio = new cCtrlUSBIOItem();
                    usbio.CtrlUSBIOname = keys[0];
                    usbio.OffValue = keys[1];
                    usbio.OnValue = keys[2];
                    usbio.Resetable = Convert.ToBoolean(keys[3]);
                    ctrl.CtrlUSBIOUsage.Add(usbio);
                    break;
                case "CtrlValMods":
                    cValModifier mod = new cValModifier();
                    mod.SourceCtrlName = keys[0];
                    mod.FunctionName = keys[1];
                    mod.DataType.Type = keys[2];
                    mod.DestCtrlName = keys[3];
                    // The values come in pairs: source, then value.
                    for (int i = 0; i + 1 < vals.Count; i += 2)
                    {
                        cFunctionParam param = new cFunctionParam();
                        param.Source = vals[i];
                        param.Value = vals[i + 1];
                        mod.FunctionParams.Add(param);
                    }
                    ctrl.ValModifiers.Add(mod);
                    break;
                case "FillVariable":
                    // Key: "DataType" and the variable names; value: the type and the values. The
                    // first name stands for the group in FillVariableList.
                    if (!ctrl.FillVariableList.Contains(keys[1]))
                    {
                        ctrl.FillVariableList.Add(keys[1]);
                    }
                    for (int i = 1; i < keys.Count && i < vals.Count; i++)
                    {
                        FillVariable(ctrl, keys[i], vals[0], vals[i]);
                    }
                    break;
                default:
                    // A switched list: register values and the texts shown for them.
                    cCtrlExtItem item = new cCtrlExtItem();
                    item.FuncName = fxname;
                    item.Keys.AddRange(keys);
                    item.Values.AddRange(vals);
                    ctrl.CtrlExtList.Add(item);
                    // The first list is the one a combo box or list box shows.
                    if (ctrl.CtrlExtList.Count == 1 && ctrl.Thectrl is ListControl)
                    {
                        if (ctrl.Thectrl is System.Windows.Forms.ComboBox)
                            ((System.Windows.Forms.ComboBox)ctrl.Thectrl).Items.AddRange(vals.ToArray());
                        else
                            ((ListBox)ctrl.Thectrl).Items.AddRange(vals.ToArray());
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets a variable of a control: a property of the cCtrl and, where the control has one of
        /// that name, of the control itself.
        /// </summary>
        private void FillVariable(cCtrl ctrl, string name, string type, string value)
        {
            if (name == "AcceptableMin")
            {
                ctrl.AcceptableMin.Assign(type, value);
                return;
            }
            if (name == "AcceptableMax")
            {
                ctrl.AcceptableMax.Assign(type, value);
                return;
            }
            SetNamedProperty(ctrl, name, value);
            // The slider shows EnSubCtrls as its Read button; a spinner's hex style is its spin
            // control's.
            SetNamedProperty(ctrl.Thectrl, name == "EnSubCtrls" ? "EnRead" : name, value);
            if (name == "HexStyle" && ctrl.Thectrl is SpinnerControl)
            {
                ((SpinnerControl)ctrl.Thectrl).SpinControl.Hexadecimal = Convert.ToBoolean(value);
            }
        }

        private static void SetNamedProperty(object target, string name, string value)
        {
            PropertyInfo pi = target.GetType().GetProperty(name);
            if (pi != null && pi.CanWrite)
            {
                pi.SetValue(target, Convert.ChangeType(value, pi.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }

        /// <summary>
        /// Width of a control's bit field: whole registers below the top one, then MSB down to LSB
        /// of the top one.
        /// </summary>
        public int DetermineNumofBits(int regcount, byte msb, byte lsb)
        {
            return (regcount - 1) * 8 + msb - lsb + 1;
        }
    }
}
