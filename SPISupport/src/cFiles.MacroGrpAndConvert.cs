using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Text.RegularExpressions;
using DortaTor;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// Reads Macro Group file and puts data into cMacroGrp structure in cCfg.
        /// </summary>
        /// <param name="filename">Macro Group file location and name</param>
        /// <returns></returns>
        public bool ReadMacroGrp(string filename)
        {
            ulong val;                          // Temporary storage for register value
            ulong addr = 0;                     // Temporary storage for register address
            ulong r5 = 0;                       // Temporary storage for R5 register value
            bool status = true;                 // Used for returning an errror
            bool componentcnt = true;           // Used to track number of components
            bool macroaddfirsttime = true;      // Only add a macro class for the first time
            string current_read_section = "";
            string current_read_item="";

            // Read filename and enter a list into the data structure for each field
            FileStream Fstream;
            MemoryStream MStream = new MemoryStream();
            BinaryReader MacroGrpFile;

            byte TempRead = 0;					// Temporary read of bytes
            bool EndOfFile = true;				// Temporary read of bytes

            // Create class names for the file structures, manage attribute data (name/value pairs)
            List<cXMLAttr> MacroAttrList = new List<cXMLAttr>();

            dCtrlr.MW.WriteToStatusBar("", false);

            // Clear out old macro group if one was loaded before
            dCtrlr.Cfg.MacroGroup.Clear();

            if (dCtrlr.Cfg.MacroGroupFilename == null)
            {
                return false;
            }

            if (!File.Exists(dCtrlr.Cfg.MacroGroupFilename))
            {
                dCtrlr.Control.ShowErrorWin((int)ErrorCode.MacroGroupFileNotFound, "", (int)ErrorActn.Nothing);
                status = false;
                return status;
            }

            // Open file for reading.
            Fstream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            MacroGrpFile = new BinaryReader(Fstream);

            // Copies the whole file into MStream one byte at a time. The loop ends only when
            // ReadByte throws EndOfStreamException at the end of the file, which the empty catch
            // below absorbs.
            try
            {
                MacroGrpFile.BaseStream.Position = 0;

                while (EndOfFile)
                {
                    // Read value at position and increment position counter
                    TempRead = MacroGrpFile.ReadByte();

                    MStream.WriteByte(TempRead);
                }
            }
            catch (EndOfStreamException)
            {
                // End of File Detected
            }
            MacroGrpFile.Close();
            Fstream.Close();

            // Decrypt works on the buffer in place. When it returns true, the macro editor menu
            // item is inhibited and any open editor dialog is closed. When it returns false, the
            // inhibitor is lifted, so the state from an earlier load does not carry over.
            if (Decrypt(ref MStream))
            {
                if (!dCtrlr.Cfg.MenuInhibitorsList.Contains("LaunchMacroEditorMItem"))
                    dCtrlr.Cfg.MenuInhibitorsList.Add("LaunchMacroEditorMItem");
                if (dCtrlr.Cfg.MacroEditorDlg != null)
                {
                    dCtrlr.Cfg.MacroEditorDlg.Close();
                }
            }
            else
            {
                // if it was lacking before, remove it from the inhibitor list
                if (dCtrlr.Cfg.MenuInhibitorsList.Contains("LaunchMacroEditorMItem"))
                    dCtrlr.Cfg.MenuInhibitorsList.Remove("LaunchMacroEditorMItem");
            }
            // The buffer must be rewound before XmlReader.Create, because writing and decrypting
            // left the position at the end.
            MStream.Position = 0;

            // Create settings ... set line ignores, white spaces, comments, ...
            XmlReaderSettings settings = new XmlReaderSettings();
            // Fragment conformance lets the reader accept the buffer without demanding a single
            // well-formed document prologue.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;

            // Read position 0
            XmlReader reader = XmlReader.Create(MStream, settings);
            reader.MoveToContent();

            // The file is parsed as a flat stream, not as a tree. current_read_section and
            // current_read_item keep their values across nodes, so any non-end node is handled as
            // if it belonged to the last element read.
            while (reader.Read()) 
            {
                // Component elements are self-closing and raise no EndElement of their own. After
                // a component, the first end tag seen (the closing MACROCOMPONENTS section) only
                // restores componentcnt. The next one (the closing MACRO section) sets
                // macroaddfirsttime, so the next MACRO section starts a new cMacro.
                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    // first entry into endelem means all macrocomponent records have been read in for the 
                    // current macro, initialize for the next 
                    if (!macroaddfirsttime & componentcnt)
                    {
                        macroaddfirsttime = true;
                    }

                    // componentcnt is cleared when a component has been read, the end of an element brings it back to true
                    if (!componentcnt)
                    {
                        componentcnt = true;
                    }
                    continue;
                }

                if (reader.NodeType == XmlNodeType.Element)
                {
                    // re-init the reader structure for each type of node
                    MacroAttrList.Clear();
                    current_read_item = reader.Name;

                    // move through the attributes adding them to the MacroAttrList structure
                    while (reader.MoveToNextAttribute())
                    {
                        cXMLAttr MAttr = new cXMLAttr();
                        MAttr.Name = reader.Name;
                        MAttr.Value = reader.Value;
                        MacroAttrList.Add(MAttr);
                    }
                }

                // Section resets
                if (current_read_item == "Section")
                {
                    // A Section element's first attribute is its Type. Every later element belongs
                    // to this section until the next Section element.
                    current_read_section = MacroAttrList[0].Value;
                }

                // Macro group level status
                if (current_read_section == "GRPLEVEL")
                {
                    if (current_read_item == "CurrentMacro")
                        dCtrlr.Cfg.MacroGroup.SelectedMacro = MacroAttrList[0].Value;
                }                       

                // section to load macro-individual data
                if (current_read_section == "MACRO")
                {
                    // only add a macro class into the list one time each time through
                    // it will not be added until the next pass if components exist
                    // this relies on a proper macro layout to work correctly
                    if (macroaddfirsttime)
                    {
                        dCtrlr.Cfg.MacroGroup.Macros.Add(new cMacro());
                        macroaddfirsttime = false;
                    }

                    if (current_read_item == "Name")
                        dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].Name = MacroAttrList[0].Value;
                    else if (current_read_item == "PageName")
                        dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].PageName = MacroAttrList[0].Value;
                    else if (current_read_item == "Enable")
                        dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].Enable = System.Convert.ToBoolean(MacroAttrList[0].Value);
                    else if (current_read_item == "RunOnNewDUT")
                        dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].RunOnNewDUT = System.Convert.ToBoolean(MacroAttrList[0].Value);
                    else if (current_read_item == "UpdateCtrlrAfterExec")
                        dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].UpdateCtrlrAfterExec = System.Convert.ToBoolean(MacroAttrList[0].Value);
                }

                if (current_read_section == "MACROCOMPONENTS")
                {
                    if (current_read_item == "Component")
                    {
                        // Positions 0 to 3 are parsed as hexadecimal with no "0x" prefix, and
                        // position 4 as a bool. Fewer than five attributes throws
                        // ArgumentOutOfRangeException. Example: an attribute holding "1F" parses
                        // to 31.
                        ulong r4;

                        addr = ulong.Parse(MacroAttrList[0].Value, System.Globalization.NumberStyles.HexNumber);
                        val = ulong.Parse(MacroAttrList[1].Value, System.Globalization.NumberStyles.HexNumber);
                        r4 = ulong.Parse(MacroAttrList[2].Value, System.Globalization.NumberStyles.HexNumber);
                        r5 = ulong.Parse(MacroAttrList[3].Value, System.Globalization.NumberStyles.HexNumber);
                        componentcnt = System.Convert.ToBoolean(MacroAttrList[4].Value);

                        cMacroComponent MTemp = new cMacroComponent(addr, val, r4, r5, componentcnt);

                            dCtrlr.Cfg.MacroGroup.Macros[dCtrlr.Cfg.MacroGroup.Macros.Count - 1].MacroComponents.Add(MTemp);
                        // Cleared after every component, so the end-tag logic above can tell a
                        // macro that had components from one that had none.
                        componentcnt = false;
                    }
                }                
            }
            reader.Close();
            MStream.Close();
            return (status);
        }

        /// <summary>
        /// Reads CHIP memory map and populates cConfig memory map structure
        /// </summary>
        /// <param name="filename">Memory Map file location and name</param>
        /// <returns></returns>
        public bool ReadMemoryMap(string filename)
        {
            bool validmmap = false;

            // Profile/coefficient specific handler
            ulong addr = 0;                     // Temporary storage for register address
            BitVector value;
            string current_read_section="";
            string current_read_item="";

            XmlReader reader = null;

            // Create class names for the file structures, manage attribute data (name/value pairs)
            List<cXMLAttr> MemMapAttrList = new List<cXMLAttr>();
                    
            dCtrlr.MW.WriteToStatusBar("Reading " + filename, false);

            // Create settings ... set line ignores, white spaces, comments, ...
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;

            // catch if file is missing
            try
            {
                // populate the reader -- main try block
                reader = XmlReader.Create(filename, settings);
                validmmap = true;

                // Clear out old memory map if one was loaded before
                dCtrlr.Cfg.ProfileMemoryMap.Clear();
                dCtrlr.Cfg.CoefficientMemoryMap.Clear();
            }
            catch (FileNotFoundException e)
            {
                validmmap = false;
                MessageBox.Show(e.Message);
            }

            if (validmmap)
            {
                reader.MoveToContent();
                while (reader.Read())
                {
                    if (reader.NodeType != XmlNodeType.EndElement)
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // re-init the reader structure for each type of node
                            MemMapAttrList.Clear();
                            current_read_item = reader.Name;

                            // move through the attributes adding them to the MemMapAttrList structure
                            while (reader.MoveToNextAttribute())
                            {
                                cXMLAttr MAttr = new cXMLAttr();
                                MAttr.Name = reader.Name;
                                MAttr.Value = reader.Value;
                                MemMapAttrList.Add(MAttr);
                            }
                        }

                        // Section resets
                        if (current_read_item == "Section")
                            current_read_section = MemMapAttrList[0].Value;

                        // section to load Memory Map -- division between profile/coefficient maps in XML file change section attributes
                        if (current_read_section == "PROFILE MEMORY BLOCKS" && current_read_item == "MemoryBlock")
                        {
                            // Attribute 0 is the block address in hexadecimal. Attribute 1 is the
                            // block value, parsed in base 16 into a BitVector.
                            addr = ulong.Parse(MemMapAttrList[0].Value, System.Globalization.NumberStyles.HexNumber);
                            value = BitVector.Parse(MemMapAttrList[1].Value, 16);
                            // Block length and bit length come from the current configuration, not
                            // from the file. The configuration must therefore be loaded before the
                            // map.
                            dCtrlr.Cfg.ProfileMemoryMap.MemoryMapBlocks.Add(new cMemoryMapBlock(addr, value, dCtrlr.Cfg.MemoryMapProfileBlockLength, dCtrlr.Cfg.MemoryMapSingleProfileBitLength));
                        }

                        if (current_read_section == "COEFFICIENT MEMORY BLOCKS" && current_read_item == "MemoryBlock")
                        {
                            addr = ulong.Parse(MemMapAttrList[0].Value, System.Globalization.NumberStyles.HexNumber);

                            // Byte reverse the value when the coefficient memory map is stored byte reversed
                            if (dCtrlr.Cfg.CoefficientMemoryMapByteReverse)
                            {
                                List<string> legacylist = new List<string>();
                                string str = "";

                                for (int j = 0; j < MemMapAttrList[1].Value.Length; j += 2)
                                {
                                    legacylist.Add(MemMapAttrList[1].Value.Substring(j, 2));
                                }
                                legacylist.Reverse();
                                foreach (string s in legacylist)
                                    str = str + s;

                                value = BitVector.Parse(str, 16);
                            }

                            else
                                value = BitVector.Parse(MemMapAttrList[1].Value, 16);

                            
                            dCtrlr.Cfg.CoefficientMemoryMap.MemoryMapBlocks.Add(new cMemoryMapBlock(addr, value, dCtrlr.Cfg.MemoryMapCoefficientBlockLength, dCtrlr.Cfg.MemoryMapSingleCoefficientBitLength));
                        }
                    }
                }
                reader.Close();
            }

            if (validmmap) return (true);
            else return false;
        }


        /// <summary>
        /// Builds XML file with Macro filename
        /// </summary>
        /// <param name="filename">Filename for settings file to be saved</param>
        /// <returns></returns>
        public int SaveMacroGrp(string filename)
        {
            int ret = 0;
            int i = 0;
            string sline = null;
            // closing of the parameters which have no spaces between the '"' and '/>'
            string comp_cmmnd = "\"/>";

            FileInfo fi = new FileInfo(filename);
            StreamWriter sw = fi.CreateText();

            sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            // The header comment holds the text after the last backslash of
            // dCtrlr.Cfg.MacroGroupFilename, not of filename. Example: "C:\\a\\grp.xml" gives
            // "<!-- grp.xml -->". With no backslash, LastIndexOf returns -1 and the whole name is
            // used.
            i = dCtrlr.Cfg.MacroGroupFilename.LastIndexOf("\\");
            sline = dCtrlr.Cfg.MacroGroupFilename.Substring(i + 1, dCtrlr.Cfg.MacroGroupFilename.Length - i - 1);
            sline = "<!-- " + sline + " -->";
            sw.WriteLine(sline);
            sw.WriteLine("<SPIMacroGrp>");

            // Macro Group-level items
            sw.WriteLine("\t<Section Type=\"GRPLEVEL\">");
            sw.WriteLine("\t\t<CurrentMacro Parameter=\"" + System.Security.SecurityElement.Escape(dCtrlr.Cfg.MacroGroup.SelectedMacro) + comp_cmmnd);
            sw.WriteLine("\t</Section>");

            // One section per macro -- this ties all the macros together into a single file under a macro group file
            foreach (cMacro m in dCtrlr.Cfg.MacroGroup.Macros)
            {
                sw.WriteLine("\t<Section Type=\"MACRO\">");
                sw.WriteLine("\t\t<Name Parameter=\"" + System.Security.SecurityElement.Escape(m.Name) + comp_cmmnd);
                sw.WriteLine("\t\t<PageName Parameter=\"" + System.Security.SecurityElement.Escape(m.PageName) + comp_cmmnd);
                sw.WriteLine("\t\t<Enable Parameter=\"" + m.Enable.ToString() + comp_cmmnd);
                sw.WriteLine("\t\t<RunOnNewDUT Parameter=\"" + m.RunOnNewDUT.ToString() + comp_cmmnd);
                sw.WriteLine("\t\t<UpdateCtrlrAfterExec Parameter=\"" + m.UpdateCtrlrAfterExec.ToString() + comp_cmmnd);

                // Internal Macro Components for this one macro
                sw.WriteLine("\t\t<Section Type=\"MACROCOMPONENTS\">");

                foreach (cMacroComponent mc in m.MacroComponents)
                {
                    // Numbers are written in uppercase hexadecimal without a prefix, and
                    // WriteCommand as True or False. ReadMacroGrp reads these attributes by
                    // position 0 to 4.
                    sw.WriteLine("\t\t\t<Component Addr=\"" + mc.Addr.ToString("X") + "\" Value=\"" + mc.Value.ToString("X") + "\" R4Value=\"" + mc.R4Value.ToString("X") + "\" R5Value=\"" + mc.R5Value.ToString("X") + "\" WriteCommand=\"" + mc.WriteCommand.ToString() + comp_cmmnd);
                }

                sw.WriteLine("\t\t</Section>");

                sw.WriteLine("\t</Section>");
            }

            sw.WriteLine("</SPIMacroGrp>");
            sw.Close();
            return ret;
        }


        /// <summary>
        /// Writes both memory maps to filename: the profile section first, then the coefficient
        /// section. Returns 0. Block values are written in base 16. When
        /// CoefficientMemoryMapByteReverse is set, coefficient values are byte reversed on write,
        /// matching the reversal applied by ReadMemoryMap.
        /// </summary>
        public int SaveMemoryMap(string filename, cMemoryMap profile_memory_map, cMemoryMap coefficients_memory_map)
        {
            int ret = 0;
            int i = 0;
            string sline=null;

            string comp_cmmnd = "\"/>";

            FileInfo fi = new FileInfo(filename);
            StreamWriter sw = fi.CreateText();
            sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");

            i = filename.LastIndexOf("\\");
            sline = filename.Substring(i + 1, filename.Length - i - 1);
            sline = "<!-- " + sline + " -->";
            sw.WriteLine(sline);
            sw.WriteLine("<SPIMemoryMap>");

            // Profile memory map
            sw.WriteLine("\t<Section Type=\"PROFILE MEMORY BLOCKS\">");
            foreach (cMemoryMapBlock m in profile_memory_map.MemoryMapBlocks)
            {
                sw.WriteLine("\t\t<MemoryBlock Addr=\"" + m.BlockAddr.ToString("X") + "\" Value=\"" + m.BlockValue.ToString(16) + comp_cmmnd);
            }
            sw.WriteLine("\t</Section>");

            // Coefficient memory map
            sw.WriteLine("\t<Section Type=\"COEFFICIENT MEMORY BLOCKS\">");
            foreach (cMemoryMapBlock m2 in coefficients_memory_map.MemoryMapBlocks)
            {
                string hexval = m2.BlockValue.ToString(16);
                if (dCtrlr.Cfg.CoefficientMemoryMapByteReverse)
                    hexval = ReverseHexBytes(hexval);
                sw.WriteLine("\t\t<MemoryBlock Addr=\"" + m2.BlockAddr.ToString("X") + "\" Value=\"" + hexval + comp_cmmnd);
            }
            sw.WriteLine("\t</Section>");

            // Close this document
            sw.WriteLine("</SPIMemoryMap>");
            sw.Close();
            return ret;
        }

        private static string ReverseHexBytes(string hex)
        {
            if (hex.Length % 2 != 0)
                hex = "0" + hex;
            string str = "";
            for (int j = hex.Length - 2; j >= 0; j -= 2)
                str = str + hex.Substring(j, 2);
            return str;
        }

        /// <summary>
        /// Converts legacy configuration format into "HAD_BOard Kit usable" XML config data structure and file
        /// -NOT ENCRYPTED
        /// </summary>
        /// <param name="filename">Filename of Config file location to be converted to XML</param>
        private void ConvertCfgFile(string filename)
        {
            int k = 0;					// Used for non varying counters
            int index1;					// Temporary search during file reading
            int NVars;					// Used to define number of variables detected
            uint line = 0;					// Line counter during file conversion
            string tempstr;					// Temporary string storage during strtok file parsing
            string section = "";				// Temporary string storage during strtok file parsing
            string attribut = "";					// Temporary string storage during strtok file parsing
            string sectionname;					// Temporary string storage during strtok file parsing, section name
            string temp1;
            string param = "";
            string paramname="";
            StreamReader TestFile;
            StreamWriter TestFile2;
            bool firstsectcmplt = true;
            List<string> AttrList = null;

            // List of properties for each control type and extension type
            string[] ChCtrlAttr = { "Name" };
            string[] PageCtrlAttr = { "Name", "Text", "ChanParentName", "BkColorR", "BkColorG", "BkColorB" };
            string[] PnlCtrlAttr = { "Name", "PageOwnerName", "Left", "Top", "Width", "Height", "BkColorR", "BkColorG", "BkColorB" };
            string[] GrpCtrlAttr = { "Name", "PanelOwnerName", "Text", "Left", "Top", "Width", "Height", "BkColorR", "BkColorG", "BkColorB" };
            string[] CtrlAttr = { "Name", "PageOwnerName", "PanelOwnerName", "GroupboxOwnerName", "SelType", "FxQty", "Text", "CtrlType", "CtrlUsage", "ReadWrite", "Left", "Top", "Width", "Height", "BkColorR", "BkColorG", "BkColorB", "RegAddr", "RegQty", "LSBBit", "MSBBit", "Weight", "LatchEn", "BoldText", "MultilineText", "Scrollbars", "CmbbxDropStyle" };
            string[] CtrlExtKeyAttr = { "CtrlOwnerName", "FxName" };
            string[] CtrlExtValAttr = { "CtrlOwnerName", "FxName" };
            string[] MainWinAttr = { "Left", "Top", "Width", "Height" };
            string[] ChildIDAttr = { "Key", "Value" };
            string[] ParentRevAttr = { "Key", "Value" };
            string[] ChipGradeVal = { "ChildIDLSB", "ChildIDMSB", "ParentRevLSB", "ParentRevMSB" };
            string[] PPortVal = { "UseParallelPort", "ParallelPortAddr", "ChipSelVal", "ChipSelNotVal", "SClkVal", "SClkNotVal", "SDIVal", "SDINotVal", "SDOVal", "CIdleVal", "SettlingDelay" };
            List<string> XMLFile = new List<string>();

            if (filename == null)
            {
                MessageBox.Show("No Cfg Filename given.");
                return;
            }

            FileInfo fp = new FileInfo(filename);

            if (fp.Exists)
            {
                TestFile = fp.OpenText();
            }
            else
            {
                MessageBox.Show("Error opening cfg file.");
                return;
            }

            XMLFile.Clear();

            tempstr = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            XMLFile.Add(tempstr);

            while ((section = TestFile.ReadLine()) != null)
            {
                line++;

                // Empty lines and lines starting with a space are dropped. The two-character check
                // below runs only on lines that get past this test.
                if ((section.Length == 0) || (section.Substring(0, 1) == " "))
                    continue;

                // A line starting with "//" becomes an XML comment. The first line is expected to
                // hold such a comment, naming the file.
                if (section.Substring(0, 2) == "//")
                {
                    if (line == 1)
                    {
                        paramname = section.Substring(2, section.Length - 2);
                        tempstr = "<!-- " + paramname + " -->";
                    }
                    else
                    {
                        tempstr = "<!-- " + section.Substring(2, section.Length - 2) + " -->";
                    }
                    XMLFile.Add(tempstr);
                    continue;
                }

                // Basic init of the new XML file
                if (line == 3)
                {
                    tempstr = "<SPICfg>";
                    XMLFile.Add(tempstr);
                }

                // "[NAME]" opens a Section with Type NAME: the first and last characters are
                // stripped. Every section after the first closes the previous one before it opens.
                if (section.Substring(0, 1) == "[")
                {
                    if (firstsectcmplt == false)
                    {
                        tempstr = "\t</Section>";
                        XMLFile.Add(tempstr);
                    }
                    sectionname = section.Substring(1, section.Length - 2);
                    tempstr = "\t<Section Type=\"" + sectionname + "\">";
                    XMLFile.Add(tempstr);
                    firstsectcmplt = false;
                    continue;
                }
    
                // CH
                if (section.Length > 8 && section.Substring(0, 8) == "Channel=")
                {
                    // Fields are named by position from the matching array. A line with more
                    // fields than names throws IndexOutOfRangeException.
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "Channel";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + ChCtrlAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 5 && section.Substring(0, 5) == "Page=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "Page";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + PageCtrlAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 4 && section.Substring(0, 4) == "Pnl=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "Pnl";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + PnlCtrlAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 4 && section.Substring(0, 4) == "Grp=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "Grp";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + GrpCtrlAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 5 && section.Substring(0, 5) == "Ctrl=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "Ctrl";
                    int m = 0;

                    int l = 0;
                    foreach (string s in AttrList)
                    {
                        // field of how many FxX values exist
                        if (k == 5)
                        {
                            m = Convert.ToInt32(AttrList[k]);
                        }
                        // new non FxX attributes
                        if (k < 6)
                        {
                            attribut = attribut + " " + CtrlAttr[k] + "=\"" + s + "\"";
                        }
                        // remaining control attributes
                        else
                        {
                            // attributes following the FxX attributes
                            if (k > m + 5)
                            {
                                attribut = attribut + " " + CtrlAttr[k - m] + "=\"" + s + "\"";
                            }
                            // FxX attributes
                            else
                            {
                                attribut = attribut + " " + "FxName" + l.ToString() + "=\"" + AttrList[k] + "\"";
                                l++;
                            }
                        }                        
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 11 && section.Substring(0, 11) == "CtrlExtKey=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "CtrlExtKey";
                    int l = 0;
                    foreach (string s in AttrList)
                    {
                        // File parameters until 1st FxX value
                        if (k < 2)
                        {
                            attribut = attribut + " " + CtrlExtKeyAttr[k] + "=\"" + s + "\"";
                        }
                        else
                        {
                            attribut = attribut + " " + "FxParam" + l.ToString() + "=\"" + AttrList[k] + "\"";
                            l++;
                        }

                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }
                if (section.Length > 11 && section.Substring(0, 11) == "CtrlExtVal=")
                {
                    AttrList = ParseValues(section);
                    k = 0;
                    attribut = "CtrlExtVal";
                    int l = 0;
                    foreach (string s in AttrList)
                    {
                        // File parameters until 1st FxX value
                        if (k < 2)
                        {
                            attribut = attribut + " " + CtrlExtValAttr[k] + "=\"" + s + "\"";
                        }
                        else
                        {
                            attribut = attribut + " " + "FxParam" + l.ToString() + "=\"" + AttrList[k] + "\"";
                            l++;
                        }
                        k++;
                    }
                    tempstr = "\t\t<" + attribut + "/>";
                    XMLFile.Add(tempstr);
                    continue;
                }

                // Handle all other attribute types which are single variable pairs
                index1 = section.IndexOf("=", 0);

                if (index1 != -1)
                {
                    temp1 = section.Substring(0, index1);
                    param = temp1;
                }

                AttrList = ParseValues(section);
                NVars = AttrList.Count;

                // A single value becomes <Key Parameter="value"/>. Multi-value keys that match
                // none of the known names below keep the attribute text of an earlier line.
                if (NVars == 1)
                {
                    attribut = param + " Parameter=\"" + AttrList[0] + "\"";
                }

                // USBCh is always written with this fixed value, whatever the legacy file held.
                if (param == "USBCh")
                {
                    attribut = param + " Parameter=\"Ezusb-0\"";
                }

                if (section.Length > 10 && section.Substring(0, 10) == "ChipGrade=")
                {
                    k = 0;
                    attribut = "ChipGrade";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + ChipGradeVal[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                if (section.Length > 8 && section.Substring(0, 8) == "ChildID=")
                {
                    k = 0;
                    attribut = "ChildID";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + ChildIDAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                if (section.Length > 10 && section.Substring(0, 10) == "ParentRev=")
                {
                    k = 0;
                    attribut = "ParentRev";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + ParentRevAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                if (section.Length > 8 && section.Substring(0, 8) == "MainWin=")
                {
                    k = 0;
                    attribut = "MainWin";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + MainWinAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                if (section.Length > 10 && section.Substring(0, 10) == "IOMapping=")
                {
                    k = 0;
                    attribut = "IOMapping";
                    foreach (string s in AttrList)
                    {
                        // Field 0 is the number of mappings. The rest become Map1, Map2 and so on,
                        // numbered from 1 by position.
                        if (k == 0)
                        {
                            attribut = attribut + " MappingQty=\"" + s + "\"";
                        }
                        else
                        {
                            attribut = attribut + " Map" + k.ToString() + "=\"" + s + "\"";
                        }
                        k++;
                    }
                }

                if (section.Length > 6 && section.Substring(0, 6) == "PPort=")
                {
                    k = 0;
                    attribut = "PPort";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + PPortVal[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                // Single variable indepth attributes
                tempstr = "\t\t<" + attribut + "/>";
                XMLFile.Add(tempstr);
            }

            // <END OF SECTION>
            tempstr = "\t</Section>";
            XMLFile.Add(tempstr);

            // Basic end of the new XML file
            tempstr = "</SPICfg>";
            XMLFile.Add(tempstr);

            TestFile.Close();

            fp = new FileInfo(filename);
            TestFile2 = fp.CreateText();

            foreach (string s in XMLFile)
                TestFile2.WriteLine(s);

            TestFile2.Close();
        }


        /// <summary>
        /// Converts MAIN Calibration legacy configuration format into "HAD_BOard Kit usable" XML config data structure and file
        /// -NOT ENCRYPTED
        /// </summary>
        /// <param name="filename">Filename of Calibration file location to be converted to XML</param>
        private void ConvertCalFile(string filename)
        {
            int k = 0;					// Used for non varying counters
            int index1;					// Temporary search during file reading
            int NVars;					// Used to define number of variables detected
            uint line = 0;
            string tempstr;
            string section = "";
            string attribut = "";
            string sectionname;
            string temp1;
            string param = "";
            string paramname = "";
            StreamReader TestFile;
            StreamWriter TestFile2;

            bool firstsectcmplt = true;
            List<string> AttrList = null;
            string[] RegAttr = { "Addr", "Value", "Desc" };
            List<string> XMLFile = new List<string>();

            if (filename == null)
            {
                MessageBox.Show("No Cal Filename given.");
                return;
            }

            FileInfo fp = new FileInfo(filename);

            if (fp.Exists)
            {
                TestFile = fp.OpenText();
            }
            else
            {
                MessageBox.Show("Error opening cal file.");
                return;
            }

            XMLFile.Clear();

            tempstr = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>";
            XMLFile.Add(tempstr);

            while ((section = TestFile.ReadLine()) != null)
            {
                line++;

                if ((section.Length == 0) || (section.Substring(0, 1) == " "))
                    continue;

                if (section.Substring(0, 2) == "//")
                {
                    if (line == 1)
                    {
                        paramname = section.Substring(2, section.Length - 2);
                        tempstr = "<!-- " + paramname + " -->";
                    }
                    else
                    {
                        tempstr = "<!-- " + section.Substring(2, section.Length - 2) + " -->";
                    }
                    XMLFile.Add(tempstr);
                    continue;
                }

                // Basic init of the new XML file
                if (line == 2)
                {
                    tempstr = "<SPICal>";
                    XMLFile.Add(tempstr);
                }

                if (section.Substring(0, 1) == "[")
                {
                    if (firstsectcmplt == false)
                    {
                        tempstr = "\t</Section>";
                        XMLFile.Add(tempstr);
                    }
                    sectionname = section.Substring(1, section.Length - 2);
                    tempstr = "\t<Section Type=\"" + sectionname + "\">";
                    XMLFile.Add(tempstr);
                    firstsectcmplt = false;
                    continue;
                }
    
                // Handle all other attribute types which are single variable pairs
                index1 = section.IndexOf("=", 0);

                if (index1 != -1)
                {
                    temp1 = section.Substring(0, index1);
                    param = temp1;
                }

                AttrList = ParseValues(section);
                NVars = AttrList.Count;

                // A single value becomes Parameter=. A "Reg=" line with several values becomes
                // Addr, Value and Desc by position. More than three values throws
                // IndexOutOfRangeException.
                if (NVars == 1)
                {
                    attribut = param + " Parameter=\"" + AttrList[0] + "\"";
                }

                else if (section.Length > 4 && section.Substring(0, 4) == "Reg=")
                {
                    k = 0;
                    attribut = "Reg";
                    foreach (string s in AttrList)
                    {
                        attribut = attribut + " " + RegAttr[k] + "=\"" + s + "\"";
                        k++;
                    }
                }

                // Single variable indepth attributes
                if ((line == 2) || (line == 3))
                {
                    tempstr = "\t<" + attribut + "/>";
                }
                else
                {
                    tempstr = "\t\t<" + attribut + "/>";
                }
                XMLFile.Add(tempstr);
            }

            tempstr = "\t</Section>";
            XMLFile.Add(tempstr);

            // Basic end of the new XML file
            tempstr = "</SPICal>";
            XMLFile.Add(tempstr);

            TestFile.Close();

            fp = new FileInfo(dCtrlr.Cfg.CalFilename);
            TestFile2 = fp.CreateText();

            foreach (string s in XMLFile)
                TestFile2.WriteLine(s);

            TestFile2.Close();
        }


        /// <summary>
        /// Creates an array of name/value pairs from the parsing of 1 line in a file.
        /// </summary>
        /// <param name="line">Line to be parsed</param>
        /// <returns>Array of objects, list of name/value pair attributes</returns>
        public List<string> ParseValues(string line)
        {
            int i, loc;
            string temp;
            string remainder="";
            List<string> AttrList = new List<string>();

            i = line.IndexOf("=", 0);

            // Without '=' the whole line is split, so a key name would come back as part of the
            // first value.
            if (i != -1)
            {
                // section contains an equals sign, so remove the equals sign and parse after
                remainder = line.Substring(i + 1, line.Length - i - 1);                
            }
            else
            {
                // no equal sign in the section, so use the entire section as parsable values
                remainder = line;
            }

            loc = 0;
            while ((i = remainder.IndexOf(",", loc)) != -1)
            {
                // comma indexing
                i++;
                // IndexOf only returns positions inside the string, so after the increment i is at
                // most Length, and Substring(loc, i - loc - 1) ends just before the comma.
                if (i > remainder.Length)
                {
                    i = remainder.Length;
                }
                temp = remainder.Substring(loc, i - loc - 1);
                AttrList.Add(temp);
                loc = i;
            }
            // take rest of string
            temp = remainder.Substring(loc, remainder.Length - loc);
            AttrList.Add(temp);
            return (AttrList);
        }

        /// <summary>
        /// Applies every "ActiveLoad" action item by writing its values into its file with SetKey.
        /// Returns 1 if any call reported failure and 0 otherwise. All items are attempted, even
        /// after a failure.
        /// </summary>
        public int ModifyFiles()
        {
            int ret = 0;

            for (int i = 0; i < dCtrlr.Cfg.ActionItems.Count; i++)
            {
                if (dCtrlr.Cfg.ActionItems[i].type == "ActiveLoad")
                {
                    if (SetKey(dCtrlr.Cfg.ActionItems[i].name, dCtrlr.Cfg.ActionItems[i].header, dCtrlr.Cfg.ActionItems[i].key, dCtrlr.Cfg.ActionItems[i].val) != 0)
                    {
                        MessageBox.Show("A cfg file " + dCtrlr.Cfg.ActionItems[i].name + " or cfg file item " + dCtrlr.Cfg.ActionItems[i].key + " was not found.");
                        ret = 1;
                    }

                }
            }
            return (ret);
        }

        /// <summary>
        /// Set the value(s) at the SectionHeader and Key given
        /// </summary>
        /// <param name="filename">Name of file to be changed</param>
        /// <param name="SectionHdr">Section header</param>
        /// <param name="Key">Item to change</param>
        /// <param name="Strlist">List of values to replace old values</param>
        /// <returns></returns>
        public int SetKey(string filename, string SectionHdr, string Key, List<string> Strlist)
        {
            // Returns -1 only when the file fails to parse, and 0 otherwise, even if the section
            // or key is not found. The file is saved back in every case after a successful load.
            int ret = 0;
            XmlDocument XmlTest = new XmlDocument();
            // A null resolver stops Load from fetching any external DTD or entity that the file
            // refers to.
            XmlTest.XmlResolver = null;
            
            // Populate file into CLR
            try
            {
                XmlTest.Load(filename);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, "MainWin SetKey Error");
                return (-1);
            }

            // these nodes are just placeholders used for each section and key
            XmlNode Node;

            foreach (XmlNode SectionNode in XmlTest.DocumentElement.SelectNodes("Section"))
            {
                // Grab attribute (always section name) from first attribute of first node
                if (SectionNode.Attributes[0].Value == SectionHdr)
                {
                    // Select Node that contains the attributes to search through
                    Node = SectionNode.SelectSingleNode(Key);

                    if ((Node != null) && (Node.Attributes.Count > 0))
                    {
                        // Search all parameters of nodes to set value 
                        for (int j = 0; j < Node.Attributes.Count; j++)
                        {
                            Node.Attributes[j].Value = Strlist[j];
                        }
                    }

                    // section is found, so no need to look any further in the file
                    break;
                    
                }
            }

            // File undates to file, but it is not freed
            XmlTest.Save(filename);

            return (ret);
        }

        /// <summary>
        /// Appends the attributes of Key in SectionHdr to strlist, in file order. The list is not
        /// cleared first. Returns -1 if the file fails to parse, and 0 otherwise, leaving strlist
        /// unchanged when nothing matches. The file is never written.
        /// </summary>
        public int ReadKey(string filename, string SectionHdr, string Key, ref List<string> strlist)
        {
            int ret = 0;
            XmlDocument XmlTest = new XmlDocument();
            XmlTest.XmlResolver = null;

            // Populate file into CLR
            try
            {
                XmlTest.Load(filename);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, "MainWin ReadKey Error");
                return (-1);
            }

            // these nodes are just placeholders used for each section and key
            XmlNode Node;

            foreach (XmlNode SectionNode in XmlTest.DocumentElement.SelectNodes("Section"))
            {

                // Grab attribute (always section name) from first attribute of first node
                if (SectionNode.Attributes[0].Value == SectionHdr)
                {
                    // Select Node that contains the attributes to search through
                    Node = SectionNode.SelectSingleNode(Key);

                    if ((Node != null) && (Node.Attributes.Count > 0))
                    {
                        // Search all parameters of nodes to set value 
                        for (int j = 0; j < Node.Attributes.Count; j++)
                        {
                            strlist.Add(Node.Attributes[j].Value);
                        }
                    }

                    // section is found, so no need to look any further in the file
                    break;
                }
            }
  
            return (ret);
        }


        /// <summary>
        /// Set the SelectedValue attribute index of the ReLoadList ComboBox to make the contents reloadable
        /// </summary>
        /// <param name="filename">Name of file to be changed</param>
        /// <param name="ctrl">Control whose values are written to the file</param>
        /// <returns></returns>
        public int SetKeyVal(string filename, cCtrl ctrl)
        {
            int ret = 0;
            bool comboprog = false;
            XmlDocument XmlTest = new XmlDocument();
            XmlTest.XmlResolver = null;

            // Populate file into CLR
            try
            {
                XmlTest.Load(filename);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, "MainWin SetKeyVal Error");
                return (-1);
            }

            foreach (XmlNode SectionNode in XmlTest.DocumentElement.SelectNodes("Section"))
            {
                // Discard the first two sections (will hit segmentation fault otherwise...
                if (SectionNode.Attributes[0].Value != "CFGDATA" && SectionNode.Attributes[0].Value != "DEVICE")
                {
                    // Set generic node up in document to each parameter while there are less parameters to traverse
                    for (int i = 0; i < SectionNode.ChildNodes.Count; i++)
                    {
                        // search within section children (parameters) for the ctrlextkey name that matches the ctrl.name
                        // search all paramters for param which matches function name
                        if (SectionNode.ChildNodes[i].Name == "CtrlExtKey")
                        {
                            if (SectionNode.ChildNodes[i].Attributes[0].Value == ctrl.Name)
                            {
                                if (SectionNode.ChildNodes[i].Attributes[1].Value == "ReLoadList")
                                {
                                    // traverse all functions for this control
                                    if (ctrl.CtrlExtList.Count == SectionNode.ChildNodes[i].Attributes.Count - 2)
                                    {
                                        for (int j = 0; j < ctrl.CtrlExtList.Count; j++)
                                        {
                                            //search for the reload function for the current control
                                            if (ctrl.CtrlExtList[j].FuncName == "ReLoadList")
                                            {
                                                break;
                                            }
                                        }

                                        // Once a matching key is found, the search in this section
                                        // stops after this child, whether or not a value is
                                        // written.
                                        comboprog = true;
                                        // check the ctrlextkey and ctrlextval which are relevant again
                                        if (comboprog)
                                        {
                                            // The CtrlExtVal must be the very next sibling of its
                                            // CtrlExtKey. A key that is the last child of its
                                            // section makes ChildNodes[i + 1] null and throws
                                            // NullReferenceException.
                                            if (SectionNode.ChildNodes[i + 1].Name == "CtrlExtVal")
                                            {
                                                if (SectionNode.ChildNodes[i + 1].Attributes[0].Value == ctrl.Name)
                                                {
                                                    if (SectionNode.ChildNodes[i + 1].Attributes[1].Value == "ReLoadList")
                                                    {
                                                        // traverse all functions for this control
                                                        if (ctrl.CtrlExtList.Count == SectionNode.ChildNodes[i + 1].Attributes.Count - 2)
                                                        {
                                                            // Every FxParam of the value node gets the same
                                                            // text. Combo boxes and other control types are left
                                                            // unchanged.
                                                            for (int j = 0; j < SectionNode.ChildNodes[i].Attributes.Count - 2; j++)
                                                            {
                                                                // reload list is common to both combos and textboxes, ignore
                                                                // only set new values if its a TBx which uses SelText for its value.
                                                                if (ctrl.Type == "TBx" || ctrl.Type == "Lbl")
                                                                {
                                                                    SectionNode.ChildNodes[i + 1].Attributes[j + 2].Value = ctrl.Thectrl.Text;
                                                                }

                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (comboprog) break;
                    }
                }
            }

            // File undates to file, but it is not freed
            XmlTest.Save(filename);
            return (ret);
        }


        /// <summary>
        /// Create a page and add controls
        /// </summary>
        /// <param name="AttrList">List of attributes from config file</param>
        /// <param name="chan">Channel to add this page to</param>
        private void CreatePage(List<cXMLAttr> AttrList, cChannel chan)
        {
            int r;
            int g;
            int b;

            TabPage Page = new TabPage();
            Page.Name = AttrList[0].Value;                // Assign Name to tab page
            Page.Text = AttrList[1].Value;                // Assign Text to tab page
            Page.AutoScroll = true;
            Page.UseVisualStyleBackColor = true;

            // Each colour channel must parse as an integer from 0 to 255. Color.FromArgb throws
            // ArgumentException outside that range.
            r = Convert.ToInt32(AttrList[3].Value);
            g = Convert.ToInt32(AttrList[4].Value);
            b = Convert.ToInt32(AttrList[5].Value);

            Page.BackColor = Color.FromArgb(r, g, b);

            chan.Pages.Add(new cPage(Page, chan, Page.Name, Page.Text, r, g, b));

            // The page is registered with the channel before it is added to the tab control, so a
            // click handler that looks the page up through the channel finds it.
            dCtrlr.MW.TabControl1.Controls.Add(Page);

            // Set a click event handler for this page
            Page.MouseClick += new MouseEventHandler(dCtrlr.Control.Any_MouseClick);
        }
    }       /* End of Class cFiles */
}       /* End of Namespace SPISupport */
