/*
 * Loads and saves the program's XML configuration files through the owning controller's Cfg
 * object: the SPI cfg, the device cfg, the update log, the update status file and the update temp
 * file. It also runs a timer that periodically starts GetUpdateStatus on a new thread. The readers
 * share one pattern: an XmlReader in fragment mode remembers the last element's name and its
 * attributes in order, plus the first attribute of the latest Section element, then matches on
 * those. ReadSPICfg caches the SPI cfg's raw lines so SaveSPICfg can copy its device section back
 * unchanged. SaveDeviceCfg copies the sections after DEVICE from Cfg.CfgFileStr in the same way.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// Interval in milliseconds used from the second tick on: 1,800,000 ms is 30 minutes.
        /// </summary>
        const int update_lookup_interval = 1800000;

        /// <summary>
        /// Owning controller from the constructor; every read and write here goes through its Cfg,
        /// and progress text goes to its MW status bar.
        /// </summary>
        cCtrlr dCtrlr;

        /// <summary>
        /// Set false by the constructor; the private setter keeps changes inside this class.
        /// </summary>
        public bool HadBoardUpdate { get; private set; }

        public bool SpiControllerUpdate { get; private set; }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, which is why timer_Tick hands the
        /// lookup itself to a separate thread.
        /// </summary>
        private System.Windows.Forms.Timer timer;

//-----------------------------------------------------------------------------
        public cFiles(cCtrlr owner)
        {
            dCtrlr = owner;

            HadBoardUpdate = false;
            SpiControllerUpdate = false;

            // The first lookup comes 60000 ms (one minute) after construction; timer_Tick then
            // stretches the interval.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 60000;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        //-----------------------------------------------------------------------------
        private void timer_Tick(object sender, EventArgs e)
        {
            // Every tick after the first repeats the same assignment, so lookups settle at one
            // every update_lookup_interval.
            timer.Interval = update_lookup_interval;

            // A new Thread is a foreground thread by default, so a lookup that is still running
            // can keep the process alive after the main window closes.
            Thread t = new Thread(GetUpdateStatus);
            t.Start();
        }

        //-----------------------------------------------------------------------------
        public int ReadUpdateStatus(string status_filename, bool show_error_messagebox = true)
        {
            // Stays -1 unless a CurrentStatus element is found inside the TROUBLESHOOTING section;
            // then it becomes 0, and Cfg.UpdateStatus holds that element's first attribute value.
            int ret = -1;

            string Header = "";
            string Name = "";
            List<cXMLAttr> attrlist = new List<cXMLAttr>();

            // The status bar text names UpdateStatus.xml whatever path status_filename actually
            // holds.
            dCtrlr.MW.WriteToStatusBar("Reading UpdateStatus.xml", false);

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            // Fragment conformance lets the reader take content with more than one top-level
            // element.
            xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.IgnoreComments = true;

            try
            {
                // Open FileInfo
                XmlReader xmlReader = XmlReader.Create(status_filename, xmlSettings);
                // MoveToContent stops on the root element and the first Read moves past it, so the
                // root element's own attributes are never examined.
                xmlReader.MoveToContent();

                // Read & Process Next Element
                while (xmlReader.Read())
                {
                    // End tags are ignored, but Name and attrlist keep the last start element, so
                    // text nodes inside an element rerun the checks below with that element's
                    // data.
                    if (xmlReader.NodeType == XmlNodeType.EndElement)
                    { }
                    else
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Cleared for each element so that attrlist[0] is always the current
                            // element's first attribute, whatever that attribute is called.
                            attrlist.Clear();
                            Name = xmlReader.Name;

                            while (xmlReader.MoveToNextAttribute())
                            {
                                cXMLAttr atr = new cXMLAttr();
                                atr.Name = xmlReader.Name;
                                atr.Value = xmlReader.Value;
                                attrlist.Add(atr);
                            }
                        }

                        // Header takes the first attribute of a Section element, e.g.
                        // Type="TROUBLESHOOTING"; a Section with no attributes makes attrlist[0]
                        // throw, which lands in the catch below.
                        if (Name == "Section")
                        {
                            Header = attrlist[0].Value;
                        }

                        if (Header == "TROUBLESHOOTING")
                        {

                            if (Name == "CurrentStatus")
                            {
                                // When several CurrentStatus elements appear in the section, the
                                // last one's value wins.
                                dCtrlr.Cfg.UpdateStatus = attrlist[0].Value;
                                ret = 0;
                            }
                        }
                    }
                }

                xmlReader.Close();
            }
            catch (Exception e)
            {
                // Any exception (missing file, malformed XML, an element lacking attributes) ends
                // the scan. ret keeps its value from that point, so a status found before the
                // failure still returns 0. With show_error_messagebox false the failure is silent.
                if (show_error_messagebox)
                {
                    MessageBox.Show(e.Message);
                }
            }

            return ret;
        }
    
//-----------------------------------------------------------------------------
        public int ReadUpdateLog(string update_log_filename)
        {
            // Returns the last Version element's first attribute as an int, or -1 when there is no
            // Version element.
            int ret = -1;

            string Name = "";
            List<cXMLAttr> attrlist = new List<cXMLAttr>();

            // Unlike ReadUpdateStatus there is no try/catch here: a missing file, bad XML or a
            // non-numeric version throws to the caller, and the status bar is cleared only on
            // success.
            dCtrlr.MW.WriteToStatusBar("Reading " + "Update.log", false);

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.IgnoreComments = true;

            // Open FileInfo
            XmlReader xmlReader = XmlReader.Create(update_log_filename, xmlSettings);
            xmlReader.MoveToContent();

            // Read & Process Next Element
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.EndElement)
                { }
                else
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        attrlist.Clear();
                        Name = xmlReader.Name;

                        while (xmlReader.MoveToNextAttribute())
                        {
                            cXMLAttr atr = new cXMLAttr();
                            atr.Name = xmlReader.Name;
                            atr.Value = xmlReader.Value;
                            attrlist.Add(atr);
                        }
                    }

                    // Matches the line SaveUpdateLog writes; e.g. InstallVersion="42" returns 42.
                    // Int32.Parse accepts only a decimal integer, so any other version text throws
                    // FormatException.
                    if (Name == "Version")
                    {
                        ret = Int32.Parse(attrlist[0].Value);
                    }
                }
            }

            xmlReader.Close();

            dCtrlr.MW.WriteToStatusBar("", false);

            return ret;
        }

        //-----------------------------------------------------------------------------
        public void SaveUpdateLog()
        {
            // The path is AuxiliaryPath joined to SPIControllerLogFilename with a backslash; the
            // file is replaced whole on each call.
            FileInfo dDestFile = new FileInfo(dCtrlr.Cfg.AuxiliaryPath + "\\" + dCtrlr.Cfg.SPIControllerLogFilename);

            if (dDestFile.Exists)
            {
                dDestFile.Delete();
            }

            StreamWriter dTmpFile = dDestFile.CreateText();
            dTmpFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            dTmpFile.WriteLine("<!-- Update.log -->");
            dTmpFile.WriteLine("<UpdateLog>");
            // This single Version element is what ReadUpdateLog reads back as an integer.
            dTmpFile.WriteLine("\t" + "<Version InstallVersion=\"" + dCtrlr.Cfg.NetworkInstallVersion + "\"/>");
            dTmpFile.WriteLine("</UpdateLog>");
            dTmpFile.Close();
        }

        //-----------------------------------------------------------------------------
        public int ReadSPICfg()
        {
            // Return codes: 0 when the DevCfg entry names an existing file, 1 when that entry is
            // empty or the file is missing on disk, 2 when the SPI cfg file itself does not exist.
            int ret = 0;
            int tmp = 0;

            string Header = "";
            string Name = "";
            string Value = "";
            string Line;

            System.IO.DirectoryInfo dFilePath = new System.IO.DirectoryInfo(dCtrlr.Cfg.AppDataPath);

            dFilePath.Refresh();
            // Looks for a Cfgs folder under AppDataPath; GetDirectories throws if AppDataPath
            // itself does not exist. HasCfgsDir is only set true here and is never reset.
            foreach (System.IO.DirectoryInfo dSubDir in dFilePath.GetDirectories())
            {
                if (dSubDir.Name == "Cfgs")
                {
                    dCtrlr.Cfg.HasCfgsDir = true;
                    break;
                }
            }

            if (!dCtrlr.Cfg.HasCfgsDir)
            {
                // Runs when no Cfgs subfolder was found; the relative path creates it directly
                // under AppDataPath.
                dFilePath.CreateSubdirectory(".\\Cfgs");
            }

            List<cXMLAttr> attrlist = new List<cXMLAttr>();
            List<string> filestr = new List<string>();

            // look for spi.cfg
            FileInfo dSrcFile = new FileInfo(dCtrlr.Cfg.SPICfgFilename);

            if (dSrcFile.Exists == false)
            {
                ret = 2;          // SPI cfg not found
                return ret;
            }

            StreamReader SourceFile = dSrcFile.OpenText();

            // The whole file is first kept as raw lines, which later become Cfg.SPICfgFileStr so
            // that SaveSPICfg can copy the device list back unchanged.
            while ((Line = SourceFile.ReadLine()) != null)
            {
                filestr.Add(Line);
            }

            SourceFile.Close();

            dCtrlr.MW.WriteToStatusBar("Reading SPI.cfg", false);

            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.IgnoreComments = true;
            // The same file is opened a second time, now as XML, for parsing.
            XmlReader xmlReader = XmlReader.Create(dCtrlr.Cfg.SPICfgFilename, xmlSettings);

            // Read & Process Next Element
            xmlReader.MoveToContent();
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    continue;
                }

                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    attrlist.Clear();
                    // Name and attrlist carry over through the following non-element nodes, as in
                    // ReadUpdateStatus.
                    Name = xmlReader.Name;

                    while (xmlReader.MoveToNextAttribute())
                    {
                        cXMLAttr atr = new cXMLAttr();
                        atr.Name = xmlReader.Name;
                        atr.Value = xmlReader.Value;
                        attrlist.Add(atr);
                    }
                }

                // Every Section element must carry an attribute; Header becomes its first
                // attribute value, e.g. "SPI CFG" or "SPI DEVICES".
                if (Name == "Section")
                {
                    Header = attrlist[0].Value;
                }

                if (Header == "SPI CFG")
                {

                    if (Name == "DevCfg")
                    {
                        // DevCfg must have an attribute, since there is no Count guard here. A
                        // name pointing to a missing file is blanked, so the rest of the program
                        // sees no device cfg, and the method then reports 1.
                        dCtrlr.Cfg.DeviceCfgFilename = attrlist[0].Value;

                        if ((dCtrlr.Cfg.DeviceCfgFilename != "") && (dCtrlr.Cfg.DeviceCfgFilename != null))
                        {
                            if (dCtrlr.Files.FileExists(dCtrlr.Cfg.DeviceCfgFilename) == false)
                            {
                                dCtrlr.Cfg.DeviceCfgFilename = "";
                            }
                        }
                        
                        if ((dCtrlr.Cfg.DeviceCfgFilename == "") || (dCtrlr.Cfg.DeviceCfgFilename == null))
                        {
                            ret = 1;
                        }
                    }

                    // The remaining entries are optional: each is read only when it has an
                    // attribute, and an absent one leaves the Cfg value as it was.
                    if (Name == "SPICfgRev" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.Revisions.SPICfgRev = attrlist[0].Value;
                    }

                    if (Name == "UpdateCtrlrFromDUT" && attrlist.Count > 0)
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any letter case, matching
                        // the bool.ToString() text that SaveSPICfg writes; any other text throws
                        // FormatException.
                        dCtrlr.Cfg.UpdateCtrlrFromDUT = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "PgmUpdatePerformed" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.PgmUpdatePerformed = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "EnCfgFilenameTestMsg" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.TestCfgNameEn = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "EnStartupHdwErrorMsgSuppression" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.EnStartupHdwErrorMsgSuppression = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "EnRegisterControllerErrorMsgSuppression" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.EnRegisterControllerErrorMsgSuppression = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "EnNetworkConnectionErrorMsgSuppression" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.EnNetworkConnectionErrorMsgSuppression = Convert.ToBoolean(attrlist[0].Value);
                    }

                    if (Name == "EnCfgSaveAsMItem" && attrlist.Count > 0)
                    {
                        dCtrlr.Cfg.EnCfgSaveAsMItem = Convert.ToBoolean(attrlist[0].Value);
                    }
                }

                if (Header == "SPI DEVICES")
                {

                    if (Name == "Dev")
                    {
                        // A Dev element is read by position: first a hex device ID, then PID, then
                        // DID. E.g. "1A" parses to 26. A Dev with fewer than three attributes
                        // throws.
                        Value = attrlist[0].Value;
                        var PID = attrlist[1].Value;
                        var DID = attrlist[2].Value;

                        tmp = Int32.Parse(Value, System.Globalization.NumberStyles.HexNumber);
                        // Entries are appended without clearing DeviceIDList, so each call adds
                        // the devices again.
                        dCtrlr.Cfg.DeviceIDList.Add(new cDeviceID(PID, DID, tmp));
                    }
                }
            }

            xmlReader.Close();

            // ret can only be 0 or 1 here because code 2 returned early, so the raw line cache is
            // replaced whenever parsing finishes.
            if (ret < 2)
            {
                dCtrlr.Cfg.SPICfgFileStr.Clear();
                dCtrlr.Cfg.SPICfgFileStr.AddRange(filestr.ToArray());
            }

            return ret;
        }

        //-----------------------------------------------------------------------------
        public void SaveSPICfg()
        {
            StreamWriter DestFile;
            bool write_device_data = false;

            // Without a device cfg name, the existing SPI cfg file is left untouched.
            if ((dCtrlr.Cfg.DeviceCfgFilename == null) || (dCtrlr.Cfg.DeviceCfgFilename == ""))
            {
                return;
            }

            // The file is deleted and rebuilt: first the SPI CFG section from current Cfg values,
            // then the cached device section.
            FileInfo dDestFile = new FileInfo(dCtrlr.Cfg.SPICfgFilename);
            if (dDestFile.Exists)
            {
                dDestFile.Delete();
            }

            DestFile = dDestFile.CreateText();
            DestFile.WriteLine("<SPICfg>");

            DestFile.WriteLine("\t" + "<Section Type=\"SPI CFG\">");
            DestFile.WriteLine("\t\t" + "<DevCfg Parameter=\"" + dCtrlr.Cfg.DeviceCfgFilename + "\"/>");
            DestFile.WriteLine("\t\t" + "<SPICfgRev Parameter=\"" + dCtrlr.Cfg.Revisions.SPICfgRev + "\"/>");
            // SPIDLLRev and TCPAddr are written here, but ReadSPICfg matches neither name, so they
            // are not read back.
            DestFile.WriteLine("\t\t" + "<SPIDLLRev Parameter=\"" + dCtrlr.Cfg.CompMatch.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<UpdateCtrlrFromDUT Parameter=\"" + dCtrlr.Cfg.UpdateCtrlrFromDUT.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<PgmUpdatePerformed Parameter=\"" + dCtrlr.Cfg.PgmUpdatePerformed.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<EnCfgFilenameTestMsg Parameter=\"" + dCtrlr.Cfg.TestCfgNameEn.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<EnStartupHdwErrorMsgSuppression Parameter=\"" + dCtrlr.Cfg.EnStartupHdwErrorMsgSuppression.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<EnRegisterControllerErrorMsgSuppression Parameter=\"" + dCtrlr.Cfg.EnRegisterControllerErrorMsgSuppression.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<EnNetworkConnectionErrorMsgSuppression Parameter=\"" + dCtrlr.Cfg.EnNetworkConnectionErrorMsgSuppression.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<EnCfgSaveAsMItem Parameter=\"" + dCtrlr.Cfg.EnCfgSaveAsMItem.ToString() + "\"/>");
            DestFile.WriteLine("\t\t" + "<TCPAddr Parameter=\"" + dCtrlr.EWB.TCPAddr.ToString() + "\"/>");
            DestFile.WriteLine("\t" + "</Section>");


            // Copies every cached line from the SPI DEVICES section header to the end of the
            // cached file, including the original closing </SPICfg> tag.
            if (dCtrlr.Cfg.SPICfgFileStr.Count > 0)
            {
                for (int i = 0; i < dCtrlr.Cfg.SPICfgFileStr.Count; i++)
                {
                    if (dCtrlr.Cfg.SPICfgFileStr[i].Contains("<Section Type=\"SPI DEVICES\">"))
                    {
                        write_device_data = true;
                    }

                    if (write_device_data)
                    {
                        DestFile.WriteLine(dCtrlr.Cfg.SPICfgFileStr[i]);
                    }
                }
            }

            // The root is closed here only when no device section was copied, since a copied tail
            // already carries the cached file's own closing lines. Without a cached SPI DEVICES
            // section, the device list is absent from the rewritten file.
            if (!write_device_data)
            {
                DestFile.WriteLine("</SPICfg>");
            }

            DestFile.Close();
        }

        //-----------------------------------------------------------------------------
        public void SaveUpdateTmp(List<cUpdateStorage> updatelist)
        {
            // Ends each Item element: a closing quote followed by a self-closing tag end.
            string endline = "\"/>";
            string templine = "";
            string delimiter = ",";
            StreamWriter DestFile;

            // CreateDirectory makes the update folder under AppDataPath if needed and returns it
            // either way; the temp file itself goes to Cfg.UpdateFilename.
            System.IO.DirectoryInfo dFilePath = System.IO.Directory.CreateDirectory(dCtrlr.Cfg.AppDataPath + "\\" + dCtrlr.Cfg.UpdateDirName);

            if (dCtrlr.Cfg.UpdateStatusDlg != null)
            {
                // The progress dialog is optional; when it is present, these fixed arguments pass
                // straight to ReFreshStrings.
                dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Saving UpdateTmp", dFilePath.FullName, dCtrlr.Cfg.PgmPath, dFilePath.FullName, "0.30", "0.05", "15 sec");
            }

            // Give UpdateStatus a chance to update
            Application.DoEvents();

            // write the "tmp" file            
            FileInfo dDestFile = new FileInfo(dCtrlr.Cfg.UpdateFilename);

            if (dDestFile.Exists)
            {
                dDestFile.Delete();
            }

            DestFile = dDestFile.CreateText();
            DestFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            DestFile.WriteLine("<!-- Update.tmp -->");
            DestFile.WriteLine("<UpdateTmp>");
            DestFile.WriteLine("\t" + "<Section Type=\"PASSIVEITEM\">");

            // Two passes over updatelist: PassiveLoad items go into PASSIVEITEM and ActiveLoad
            // items into ACTIVEITEM. Items with any other LoadType are left out of the file.
            foreach (cUpdateStorage s in updatelist)
            {
                if (s.LoadType == "PassiveLoad")
                {
                    templine = "";
                    // Joins Val with commas: {"1","2","3"} builds "1,2,3," and the Remove below
                    // drops the trailing comma to give "1,2,3". Val needs at least one entry,
                    // since Remove(-1, 1) on an empty string throws.
                    foreach (string val in s.Val)
                    {
                        templine = templine + val + delimiter;
                    }

                    templine = templine.Remove(templine.Length - 1, 1);

                    DestFile.WriteLine("\t\t" + "<Item Name=\"" + s.Name +
                        "\" Section=\"" + s.Header + "\" Key=\"" + s.Key + "\" Value=\"" + templine + endline);
                }
            }

            DestFile.WriteLine("\t" + "</Section>");
            DestFile.WriteLine("\t" + "<Section Type=\"ACTIVEITEM\">");
            // Same join as the passive pass, applied to ActiveLoad items only.
            foreach (cUpdateStorage s in updatelist)
            {
                if (s.LoadType == "ActiveLoad")
                {
                    templine = "";
                    foreach (string val in s.Val)
                    {
                        templine = templine + val + delimiter;
                    }

                    templine = templine.Remove(templine.Length - 1, 1);

                    DestFile.WriteLine("\t\t" + "<Item Name=\"" + s.Name +
                        "\" Section=\"" + s.Header + "\" Key=\"" + s.Key + "\" Value=\"" + templine + endline);
                }
            }

            DestFile.WriteLine("\t" + "</Section>");
            DestFile.WriteLine("</UpdateTmp>");
            DestFile.Close();

            if (dCtrlr.Cfg.UpdateStatusDlg != null)
            {
                dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Saving UpdateTmp", dFilePath.FullName, dCtrlr.Cfg.PgmPath, dFilePath.FullName, "0.35", "1.00", "12 sec");
            }

            // Give UpdateStatus a chance to update
            Application.DoEvents();
        }

        //-----------------------------------------------------------------------------
        public int SaveDeviceCfg(string filename)
        {
            // Always returns 0; failures while creating or writing the file throw to the caller.
            int ret = 0;
            int dotpos = 0;
            string header = null;
            string mapping = "";
            string endline = "\"/>";

            StreamWriter DestFile;
            bool curr_version = false;
            bool skip_device_cfg_section = false;

            FileInfo dDestFile = new System.IO.FileInfo(filename);
            // CreateText overwrites any existing file at filename.
            DestFile = dDestFile.CreateText();
            DestFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            // The header comment holds the file name part of Cfg.DeviceCfgFilename, not of
            // filename. E.g. C:\Cfgs\Dev.cfg gives Dev.cfg; with no backslash, LastIndexOf returns
            // -1 and the whole string is used.
            dotpos = dCtrlr.Cfg.DeviceCfgFilename.LastIndexOf("\\");
            header = dCtrlr.Cfg.DeviceCfgFilename.Substring(dotpos + 1, dCtrlr.Cfg.DeviceCfgFilename.Length - dotpos - 1);
            header = "<!-- " + header + " -->";
            DestFile.WriteLine(header);
            DestFile.WriteLine("<SPICfg>");

            // CFGDATA carries the Rev value that ConfirmRequestedDLL turns into a support DLL
            // name.
            DestFile.WriteLine("\t" + "<Section Type=\"CFGDATA\">");
            DestFile.WriteLine("\t\t" + "<Rev Parameter=\"" + dCtrlr.Cfg.Revisions.DevCfgRev + endline);
            DestFile.WriteLine("\t\t" + "<ChipGrade ChildIDLSB=\"" + dCtrlr.Cfg.ChipGrade.CIDLSB +
                "\" ChildIDMSB=\"" + dCtrlr.Cfg.ChipGrade.CIDMSB +
                "\" ParentRevLSB=\"" + dCtrlr.Cfg.ChipGrade.PRLSB +
                "\" ParentRevMSB=\"" + dCtrlr.Cfg.ChipGrade.PRMSB + endline);
            foreach (cChipGradeSub ChldID in dCtrlr.Cfg.ChipGrade.CIDList)
            {
                DestFile.WriteLine("\t\t" + "<ChildID Key=\"" + ChldID.Key + "\" Value=\"" + ChldID.Desc + endline);
            }

            // ParentRev entries are saved only when EnEng is set; otherwise they are left out of
            // the file.
            if (dCtrlr.Cfg.EnEng)
            {
                foreach (cChipGradeSub PrtRev in dCtrlr.Cfg.ChipGrade.PRList)
                {
                    DestFile.WriteLine("\t\t" + "<ParentRev Key=\"" + PrtRev.Key + "\" Value=\"" + PrtRev.Desc + endline);
                }
            }

            DestFile.WriteLine("\t" + "</Section>");

            // Device Section
            DestFile.WriteLine("\t" + "<Section Type=\"DEVICE\">");
            DestFile.WriteLine("\t\t" + "<DeviceCal Parameter=\"" + dCtrlr.Cfg.CalFilename + endline);
            DestFile.WriteLine("\t\t" + "<NewSPIProtocol Parameter=\"" + dCtrlr.Cfg.NewSPIProtocol.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<MainWin Left=\"" + dCtrlr.Cfg.MainWinLt +
                "\" Top=\"" + dCtrlr.Cfg.MainWinTp +
                "\" Width=\"" + dCtrlr.Cfg.MainWinWt +
                "\" Height=\"" + dCtrlr.Cfg.MainWinHt + endline);
            DestFile.WriteLine("\t\t" + "<StdConfiguration Parameter=\"" + dCtrlr.Cfg.StdConfiguration.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<ForceHdwTranslation Parameter=\"" + dCtrlr.Cfg.ForceHdwTranslation.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<IgnoreResetDuringNewDUT Parameter=\"" + dCtrlr.Cfg.IgnoreResetDuringNewDUT.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<IgnoreLocalStatus Parameter=\"" + dCtrlr.Cfg.IgnoreLocalStatus.ToString() + endline);
            // ToString("X") writes register numbers as uppercase hex without a prefix, e.g. 69
            // becomes 45; values concatenated directly use their default ToString.
            DestFile.WriteLine("\t\t" + "<Transfer Reg=\"" + dCtrlr.Cfg.TransferReg.ToString("X") +
                "\" Bit=\"" + dCtrlr.Cfg.TransferBit +
                "\" ExtSyncBit=\"" + dCtrlr.Cfg.ExtSyncBit + endline);
            // Written only when a memory map file has been loaded.
            if (dCtrlr.Cfg.MemoryMapFileLoaded)
            {
                DestFile.WriteLine("\t\t" + "<MemoryMap ProfileIndexReg=\"" + dCtrlr.Cfg.MemoryMapProfileIndexReg.ToString("X") +
                    "\" RegMSB=\"" + dCtrlr.Cfg.MemoryMapRegMSB +
                    "\" RegLSB=\"" + dCtrlr.Cfg.MemoryMapRegLSB +
                    "\" ManTxTrigBit=\"" + dCtrlr.Cfg.MemoryMapManTxTrigBit +
                    "\" ProfileBlockLength=\"" + dCtrlr.Cfg.MemoryMapProfileBlockLength +
                    "\" SingleProfileBitLength=\"" + dCtrlr.Cfg.MemoryMapSingleProfileBitLength +
                    "\" CoefficientBlockLength=\"" + dCtrlr.Cfg.MemoryMapCoefficientBlockLength +
                    "\" SingleCoefficientBitLength=\"" + dCtrlr.Cfg.MemoryMapSingleCoefficientBitLength + endline);
            }

            DestFile.WriteLine("\t\t" + "<IgnoreReadTest Parameter=\"" + dCtrlr.Cfg.IgnoreReadTest.ToString() + endline);
            // Written only when ModifyDeviceIDList is set.
            if (dCtrlr.Cfg.ModifyDeviceIDList)
            {
                DestFile.WriteLine("\t\t" + "<ModifyDeviceIDList DeviceName=\"" + dCtrlr.Cfg.AltDeviceIDName + "\" DeviceDesc=\"" + dCtrlr.Cfg.AltDeviceIDDesc +
                    "\" DeviceIDNum=\"" + dCtrlr.Cfg.AltDeviceIDValue.ToString("X") + endline);
            }
            DestFile.WriteLine("\t\t" + "<ReadTest Parameter=\"" + dCtrlr.Cfg.ReadTestReg.ToString("X") + endline);
            DestFile.WriteLine("\t\t" + "<ReadTestValue Parameter=\"" + dCtrlr.Cfg.ReadTestValue.ToString("X") + endline);
            DestFile.WriteLine("\t\t" + "<SR Parameter=\"" + dCtrlr.Cfg.SecurityRestriction + endline);
            DestFile.WriteLine("\t\t" + "<EnEng Parameter=\"" + dCtrlr.Cfg.EnEng.ToString() + endline);
            // EAR and EA are written only when EnEng is set and SecurityRestriction is 0; EAM,
            // PCAR and PCA need only EnEng.
            if (dCtrlr.Cfg.EnEng)
            {
                if (dCtrlr.Cfg.SecurityRestriction == 0)
                {
                    DestFile.WriteLine("\t\t" + "<EAR Parameter=\"" + dCtrlr.Cfg.EngAccessReg.ToString("X") + endline);
                }

                if (dCtrlr.Cfg.SecurityRestriction == 0)
                {
                    DestFile.WriteLine("\t\t" + "<EA Parameter=\"" + dCtrlr.Cfg.EngAccess.ToString("X") + endline);
                }

                DestFile.WriteLine("\t\t" + "<EAM Parameter=\"" + dCtrlr.Cfg.EngAccessMode.ToString() + endline);
                DestFile.WriteLine("\t\t" + "<PCAR Parameter=\"" + dCtrlr.Cfg.ProductCfgAccessReg.ToString("X") + endline);
                DestFile.WriteLine("\t\t" + "<PCA Parameter=\"" + dCtrlr.Cfg.ProductCfgAccess.ToString("X") + endline);
            }

            DestFile.WriteLine("\t\t" + "<USBCh Parameter=\"" + dCtrlr.Cfg.USBChan + endline);
            DestFile.WriteLine("\t\t" + "<ChipSel Parameter=\"" + dCtrlr.Cfg.ChipSel + endline);

            DestFile.WriteLine("\t\t" + "<IOType Parameter=\"" + dCtrlr.Cfg.IO.Type.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<IOAddr Parameter=\"" + dCtrlr.Cfg.IO.Addr.ToString("X") + endline);
            // Builds MappingQty plus one MapN attribute per mapped entry: MappedQty 2 with Mapped
            // {5, 7} gives MappingQty="2" Map0="5" Map1="7", with endline supplying the last
            // quote. Mapped must hold at least MappedQty entries.
            mapping = "MappingQty=\"" + dCtrlr.Cfg.IO.MappedQty.ToString();
            for (int i = 0; i < dCtrlr.Cfg.IO.MappedQty; i++)
            {
                mapping = mapping + "\" Map" + i.ToString() + "=\"" + dCtrlr.Cfg.IO.Mapped[i];
            }

            DestFile.WriteLine("\t\t" + "<IOMapping " + mapping + endline);

            DestFile.WriteLine("\t\t" + "<PPort UseParallelPort=\"" + dCtrlr.Cfg.EnPPortInterface.ToString() +
                "\" ParallelPortAddr=\"" + dCtrlr.Cfg.PPortItems.Addr.ToString("X") +
                "\" ChipSelVal=\"" + dCtrlr.Cfg.PPortItems.CS.ToString("X") +
                "\" ChipSelNotVal=\"" + dCtrlr.Cfg.PPortItems.CSNot.ToString("X") +
                "\" SClkVal=\"" + dCtrlr.Cfg.PPortItems.SClk.ToString("X") +
                "\" SClkNotVal=\"" + dCtrlr.Cfg.PPortItems.SClkNot.ToString("X") +
                "\" SDIVal=\"" + dCtrlr.Cfg.PPortItems.SDI.ToString("X") +
                "\" SDINotVal=\"" + dCtrlr.Cfg.PPortItems.SDINot.ToString("X") +
                "\" SDOVal=\"" + dCtrlr.Cfg.PPortItems.SDO.ToString("X") +
                "\" CIdleVal=\"" + dCtrlr.Cfg.PPortItems.CIdle.ToString("X") +
                "\" SettlingDelay=\"" + dCtrlr.Cfg.PPortItems.SettlingDelay.ToString() + endline);

            DestFile.WriteLine("\t\t" + "<EnAutoChanUpdate Parameter=\"" + dCtrlr.Cfg.EnAutoChanUpdate.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<EnPgmAutoUpdate Parameter=\"" + dCtrlr.Cfg.EnPgmAutoUpdate.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<PgmAutoUpdate Parameter=\"" + dCtrlr.Cfg.PgmAutoUpdate.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<DeleteTransferFunction Parameter=\"" + dCtrlr.Cfg.DeleteTransferFunction.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<PerformNewDUT Parameter=\"" + dCtrlr.Cfg.PerformNewDUT.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<EnAsyncTransfer Parameter=\"" + dCtrlr.Cfg.EnAsyncXfer.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<EnAutomation Parameter=\"" + dCtrlr.Cfg.EnAutomation.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<IgnoreWriteAllRegs Parameter=\"" + dCtrlr.Cfg.IgnoreWriteAllRegs.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<UseReg45Transfer Parameter=\"" + dCtrlr.Cfg.UseReg45Transfer.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<EnScript Parameter=\"" + dCtrlr.Cfg.EnScript.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<ScriptFilename Parameter=\"" + dCtrlr.Cfg.ScriptFilename + endline);
            DestFile.WriteLine("\t\t" + "<EnScriptLog Parameter=\"" + dCtrlr.Cfg.EnScriptLog.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<ScriptLogFilename Parameter=\"" + dCtrlr.Cfg.ScriptLogFilename + endline);

            DestFile.WriteLine("\t\t" + "<ASMFilename Parameter=\"" + dCtrlr.Cfg.ASMFilename + endline);
            DestFile.WriteLine("\t\t" + "<MacroGrpFilename Parameter=\"" + dCtrlr.Cfg.MacroGroupFilename + endline);

            DestFile.WriteLine("\t\t" + "<UpdateCtrlrFromDUTCfg Parameter=\"" + dCtrlr.Cfg.UpdateCtrlrFromDUTCfg.ToString() + endline);
            DestFile.WriteLine("\t\t" + "<EnableRawReadWrite Parameter=\"" + dCtrlr.Cfg.EnableRawReadWrite.ToString() + endline);
            DestFile.WriteLine("\t" + "</Section>");

            // Copies the tail of the cached device cfg. Nothing is written up to and including the
            // DEVICE section header. That section's closing </Section> is consumed without being
            // written, since a fresh DEVICE section was written above. Every later line, including
            // the closing </SPICfg>, is copied.
            for (int i = 0; i < dCtrlr.Cfg.CfgFileStr.Count; i++)
            {
                // Check to see if scanning up till the device section of cfg file
                if (dCtrlr.Cfg.CfgFileStr[i].Contains("<Section Type=\"DEVICE\">"))
                {
                    curr_version = true;
                }

                // The first </Section> after the DEVICE header sets skip_device_cfg_section; from
                // then on each line takes the else branch. If the cache has no DEVICE section,
                // nothing is copied and no closing </SPICfg> is written.
                if (skip_device_cfg_section == false && curr_version == true && dCtrlr.Cfg.CfgFileStr[i].Contains("</Section>"))
                {
                    skip_device_cfg_section = true;
                }
                else if (skip_device_cfg_section == true) // Copy the remaining sections after the device section
                {
                    DestFile.WriteLine(dCtrlr.Cfg.CfgFileStr[i]);
                }
            }

            DestFile.Close();

            return ret;
        }

        //-----------------------------------------------------------------------------
        public bool ConfirmRequestedDLL(string filename)
        {
            int temp;
            int tempindex = 0;
            string header = "";
            string val = "";
            string dll = "";
            List<cXMLAttr> attrlist = new List<cXMLAttr>();

            // CheckCfgFormat may convert a legacy file before it is parsed. Only -1 (empty name or
            // missing file) aborts, after an error window; other nonzero results, such as a
            // CheckRev code, fall through to parsing.
            temp = CheckCfgFormat(filename);
            if (temp != 0)
            {
                if (temp == -1)
                {
                    dCtrlr.Control.ShowErrorWin((int)ErrorCode.CfgCheckFailed, "", (int)ErrorActn.Nothing);
                    return false;
                }
            }

            // Read Device Configuration File
            XmlReaderSettings xmlSettings = new XmlReaderSettings();
            xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xmlSettings.IgnoreWhitespace = true;
            xmlSettings.IgnoreComments = true;
            XmlReader xmlReader = XmlReader.Create(filename, xmlSettings);

            // Read & Process Next Element
            xmlReader.MoveToContent();
            // Unlike the other readers, end tags are not skipped here; since val and attrlist
            // change only on start elements, the effect is the same.
            while (xmlReader.Read())
            {
                if (xmlReader.NodeType == XmlNodeType.Element)
                {
                    attrlist.Clear();
                    val = xmlReader.Name;

                    while (xmlReader.MoveToNextAttribute())
                    {
                        cXMLAttr atr = new cXMLAttr();
                        atr.Name = xmlReader.Name;
                        atr.Value = xmlReader.Value;
                        attrlist.Add(atr);
                    }
                }

                // Section elements must have an attribute; header becomes the first attribute's
                // value.
                if (val == "Section")
                {
                    header = attrlist[0].Value;
                }

                if (header == "CFGDATA" && val == "Rev")
                {
                    tempindex = attrlist[0].Value.LastIndexOf(".", attrlist[0].Value.Length - 1);
                    tempindex++;
                    temp = Convert.ToInt32(attrlist[0].Value.Substring(tempindex, attrlist[0].Value.Length - tempindex));
                    dll = "SPISupport" + temp.ToString() + ".dll";

                    // For an unpublished cfg the DLL is looked up relative to the current working
                    // directory; for a published one it is looked up in PgmPath.
                    if (dCtrlr.Cfg.DevCfgFileIsPublished)
                    {
                        dll = dCtrlr.Cfg.PgmPath + "\\SPISupport" + temp.ToString() + ".dll";
                    }

                    FileInfo devicedll = new FileInfo(dll);
                    // The answer rests on the first CFGDATA Rev element alone, and the reader is
                    // closed before either return.
                    if (devicedll.Exists)
                    {
                        xmlReader.Close();
                        return true;
                    }
                    else
                    {
                        xmlReader.Close();
                        return false;
                    }
                }
            }
            // Reached when the file has no Rev element inside a CFGDATA section.
            return false;
        }

        //-----------------------------------------------------------------------------
        public int CheckCalFormat(string filename)
        {
            // Returns -1 after an error window for an empty name or a missing file, otherwise 0.
            // The first line decides whether the cal file gets converted.
            int ret = 0;

            // Only the empty string is caught here; a null name goes on to the FileInfo
            // constructor.
            if (filename == "")
            {
                ret = -1;
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CalFilenameEmpty, "", (int)ErrorActn.Nothing);
                return ret;
            }

            string FileLine;
            StreamReader SourceFile;
            FileInfo dSrcFile = new FileInfo(filename);

            if (dSrcFile.Exists)
            {
                SourceFile = dSrcFile.OpenText();
            }
            else
            {
                ret = -1;
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CalFileNotFound, "", (int)ErrorActn.Nothing);
                return ret;
            }

            FileLine = SourceFile.ReadLine();
            // Length > 14 guarantees the 14-character prefix exists. A first line opening with an
            // XML declaration or a comment counts as the current format, and the file is left as
            // it is.
            if (FileLine.Length > 14 && FileLine.Substring(0, 14) == "<?xml version=")
            {
                // organized XML
                SourceFile.Close();
                return 0;
            }
            else if (FileLine.Length > 3 && FileLine.Substring(0, 4) == "<!--")
            {
                // comment on first line - new style cal
                SourceFile.Close();
                return 0;
            }

            else if (FileLine.Length > 2 && FileLine.Substring(0, 2) == "//")
            {
                // Old Version Cal File convert to version 3
                SourceFile.Close();
                // A first line starting with // marks the legacy format; the reader is closed
                // before the file is handed to ConvertCalFile, and the method still returns 0.
                ConvertCalFile(filename);
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public int CheckCfgFormat(string filename)
        {
            // Returns -1 for an empty name or a missing file and 0 for current-format files. For
            // legacy files it returns whatever CheckRev gives for the Rev line, or 0 if there is
            // no Rev line.
            int ret = 0;
            int temp = 0;
            int rev_index = 0;
            string FileLine;
            string rev = "";

            if (filename == "")
            {
                ret = -1;
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CfgFilenameEmpty, "", (int)ErrorActn.Nothing);
                return ret;
            }

            StreamReader SourceFile;
            FileInfo dSrcFile = new FileInfo(filename);
            
            if (dSrcFile.Exists)
            {
                SourceFile = dSrcFile.OpenText();
            }
            else
            {
                ret = -1;
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.CfgFileNotFound, "", (int)ErrorActn.Nothing);
                return ret;
            }

            FileLine = SourceFile.ReadLine();
            if (FileLine.Length > 14 && FileLine.Substring(0, 14) == "<?xml version=")
            {
                // organized XML
                SourceFile.Close();
                // Same first-line tests as CheckCalFormat; current-format files return 0 without
                // reading further.
                return 0;
            }
            else if (FileLine.Length > 3 && FileLine.Substring(0, 4) == "<!--")
            {
                // comment on first line - new style cfg
                SourceFile.Close();
                return 0;
            }
            else if (FileLine.Length > 2 && FileLine.Substring(0, 2) == "//")
            {
                // Old Version Device Cfg File (pre 1.6.6.x)                
                while ((FileLine = SourceFile.ReadLine()) != null)
                {
                    // Skips blank lines and // comment lines while looking for the first Rev=
                    // line.
                    if (FileLine.Length != 0
                        && FileLine.Substring(0, 1) != "\n"
                        && FileLine.Substring(0, 2) != "//")
                    {
                        if (FileLine.Length > 4 && FileLine.Substring(0, 4) == "Rev=")
                        {
                            // Get Revision Data
                            temp = FileLine.IndexOf("=");

                            if (temp != -1)
                            {
                                rev = FileLine.Substring(temp + 1, FileLine.Length - temp - 1);
                            }

                            temp = rev.LastIndexOf(".");

                            if (temp != -1)
                            {
                                rev_index = Convert.ToInt32(rev.Substring(temp + 1, rev.Length - temp - 1));
                            }

                            // Only the first Rev= line is used; the loop ends right after
                            // CheckRev.
                            ret = dCtrlr.Control.CheckRev(rev, "Device Cfg");
                            break;
                        }
                    }
                }

                SourceFile.Close();

                if (rev_index > 2)
                {
                    // Skip converting for rev_index <= 2
                    ConvertCfgFile(filename);
                }
            }
            return ret;
        }

        //-----------------------------------------------------------------------------
        public bool FileExists(string filename)
        {
            // Returns FileInfo.Exists, which is false both for a directory and for a path whose
            // existence cannot be determined.
            bool ret = false;

            try
            {
                FileInfo readdlg_check = new FileInfo(filename);

                if (readdlg_check.Exists == true)
                {
                    ret = true;
                }
            }
            catch (ArgumentNullException e)
            {
                // The FileInfo constructor throws ArgumentNullException for null and
                // ArgumentException for an empty or invalid path; both show a message box and give
                // false. Other exceptions, such as PathTooLongException, reach the caller.
                MessageBox.Show(e.Message, "File Open Error");
                ret = false;
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, "File Open Error");
                ret = false;
            }


            return ret;
        }
    }
}
