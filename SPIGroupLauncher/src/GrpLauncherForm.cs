/*
 * A WinForms window builds a group of entries, each pairing a chip-select number with a generated
 * startup file and with renamed copies of a device cfg and its calibration file. AddBtn_Click
 * checks the text boxes through TBxsInputsOK, copies and edits the cfg and cal files through
 * ReadKey, SetKey and ChangeEmbeddedFilename, writes the startup file with CreateStartUpFile and
 * appends one list box line. The list is saved to and loaded from a group file (SaveGrp, OpenGrp),
 * and GroupLauncher.cfg remembers the last group so Init can reopen it. LaunchBtn_Click starts one
 * SPIController.exe per list line, passing that line's startup filename, then closes the form. The
 * d-prefixed fields carry the current names and the save and overwrite flags between these
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;


namespace SPIGroupLauncher
{
    public partial class GrpLauncherForm : System.Windows.Forms.Form
    {
        // attribute section
        private string dGrpLauncherCfgFilename = "GroupLauncher.cfg";
        /// <summary>
        /// Group file path as last chosen: set by the open and save dialogs, by
        /// GrpFilenameTBx_Leave and by OpenGrpLauncherCfg, and written back to GroupLauncher.cfg on
        /// launch.
        /// </summary>
        private string dGrpFilename;
        /// <summary>
        /// Startup filename with ".stp" set by StartUpFilenameTBx_Leave; null when the user
        /// declines to overwrite an existing file, which TBxsInputsOK then rejects.
        /// </summary>
        private string dCurrStartUpFilename;
        private bool dGrpFileSaved = false;
        private bool dOverwriteStartUpFile = false;
        private bool dOverwriteDevCfgFile = false ;
        /// <summary>
        /// Starts true so a group that was never opened or saved still triggers the save prompt in
        /// LaunchBtn_Click; OpenGrp clears it and Add, Delete and Clear set it.
        /// </summary>
        private bool dGrpChanged = true;

        public GrpLauncherForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills ChipSelCmbBx and can fill CfgsLBx,
            // which must exist by then.
            Init();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void Init()
        {
            string[] TipSelectArray = { "1", "2", "3", "4", "5" };

            ChipSelCmbBx.Items.AddRange(TipSelectArray);

            // OpenGrpLauncherCfg shows its own message when GroupLauncher.cfg is missing, so only
            // a missing group file is reported here.
            if (OpenGrpLauncherCfg() == 0)
            {
                if ((dGrpFilename != null) && (dGrpFilename != ""))
                {
                    if (OpenGrp(dGrpFilename) == -1)
                        MessageBox.Show("The group cfg file " + dGrpFilename + " was not found.", "FileError!");
                }
            }
        }

        /// <summary>
        /// Reads GroupLauncher.cfg from the working directory, skipping empty lines and lines
        /// starting with "//"; every other line overwrites dGrpFilename, so the last such line
        /// wins. Returns -1 and shows a message when the file is missing, otherwise 0.
        /// </summary>
        public int OpenGrpLauncherCfg()
        {
            int RtnVal = 0;
            String line = null;
            FileInfo fi;
            string grp;

            fi = new FileInfo(dGrpLauncherCfgFilename);
            if (fi.Exists)
            {
                StreamReader sr = fi.OpenText();
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Length == 0 || line.Substring(0, 1) == "\n") //skip any blank lines
                        continue;

                    grp = line.Substring(0, 2);
                    if (grp == "//")
                        continue;
                    dGrpFilename = line;
                }
                sr.Close();
            }
            else
            {
                MessageBox.Show("No GroupLauncher startup file can be found.", "GroupLauncher file error!");
                RtnVal = -1;
            }

            return RtnVal;
        }

        /// <summary>
        /// Overwrites GroupLauncher.cfg with a "//" header line followed by the current group path,
        /// which OpenGrpLauncherCfg reads back on the next start.
        /// </summary>
        public int SaveGrpLauncherCfg()
        {
            int RtnVal = 0;
            StreamWriter sw;

            FileInfo fi = new FileInfo(dGrpLauncherCfgFilename);

            sw = fi.CreateText();
            sw.WriteLine("//" + dGrpLauncherCfgFilename);
            sw.WriteLine(dGrpFilename);
            sw.Close();

            return RtnVal;
        }

        /// <summary>
        /// Writes the group file as a "//" line with the bare filename followed by one line per
        /// list box entry, exactly as displayed. After a declined overwrite prompt it returns -1
        /// and writes nothing.
        /// </summary>
        public int SaveGrp(string filename)
        {
            int RtnVal = 0;
            int indColon = 0;
            string grpFilenameOnly ="";
            DialogResult dr;
            System.IO.StreamWriter sw;

            FileInfo fi = new FileInfo(filename);
            if (fi.Exists)
            {
                dr = MessageBox.Show("Requested spi grp file already exists. Do you wish to overwrite it?", "File load error!", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                    fi.Delete();
                else
                    return RtnVal = -1;
            }

            sw = fi.CreateText();

            // With no backslash LastIndexOf gives -1, so the Substring keeps the whole name, e.g.
            // "SPIGrp1.sgp" stays "SPIGrp1.sgp".
            indColon = filename.LastIndexOf(@"\");
            grpFilenameOnly = filename.Substring(indColon + 1, filename.Length - indColon - 1);
            sw.WriteLine("//" + grpFilenameOnly);

            foreach (String gr in CfgsLBx.Items)
            {
                sw.WriteLine(gr);
            }

            sw.Close();
            dGrpFileSaved = true;
            return RtnVal;
        }

        /// <summary>
        /// Loads a group file into CfgsLBx, replacing what was listed. The list is cleared and the
        /// text box set before the existence check, so a missing file leaves an empty list and
        /// returns -1.
        /// </summary>
        public int OpenGrp(string filename)
        {
            int RtnVal = 0;
            String line = null;
            String FileStr = null;
            String gr;
            StreamReader sr = null;

            CfgsLBx.Items.Clear();
            GrpFilenameTBx.Text = filename;

            FileInfo fi = new FileInfo(filename);
            if (fi.Exists)
                sr = fi.OpenText();
            else
            {
                RtnVal = -1;
                return RtnVal;
            }

            while ((line = sr.ReadLine()) != null)
            {
                if (line.Length == 0 || line.Substring(0, 1) == "\n") //skip any blank lines
                    continue;

                gr = line.Substring(0, 2);
                if (gr == "//")
                    continue;
                // A line with no "[" gets a "[?]  " prefix so that, like Add's lines, the name
                // LaunchBtn_Click uses sits after the first space.
                if (line.Contains("["))
                    FileStr = "";
                else
                    FileStr = "[?]  ";

                CfgsLBx.Items.Add(FileStr + line);

            }
            sr.Close();
            // The list now matches a file on disk, so LaunchBtn_Click will not offer to save it.
            dGrpChanged = false;
            dGrpFileSaved = true;

            return RtnVal;
        }

        private void SPIGrpOpenTSMItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = ".";
            fd.Filter = "Group files (*.sgp)|*.sgp|All files (*.*)|*.*";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // The return value of OpenGrp is not checked here; a missing file simply leaves an
                // empty list.
                dGrpFilename = fd.FileName;
                OpenGrp(dGrpFilename);
            }
        }

        private void SPIGrpSaveAsTSMItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = ".";
            fd.Filter = "Group files (*.sgp)|*.sgp|All files (*.*)|*.*";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            // Pre-fills the dialog with the current group path, which may be a bare name built by
            // GrpFilenameTBx_Leave.
            fd.FileName = dGrpFilename;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                dGrpFilename = fd.FileName;
                SaveGrp(dGrpFilename);
            }
        }

        /// <summary>
        /// Returns false, after showing a message, when a required box is empty or the startup name
        /// is unusable; AddBtn_Click does nothing in that case.
        /// </summary>
        private bool TBxsInputsOK()
        {
            bool RtnBool = true ;

            // A start-up file name whose overwrite was declined, or no chip select, counts as no
            // entry.
            if ((GrpFilenameTBx.Text == "") 
                || (StartUpFilenameTBx.Text == "") 
                || (DevCfgFilenameTBx.Text == "")
                || (ChipSelCmbBx.Text == "")
                || (dCurrStartUpFilename == null))
            {
                MessageBox.Show("No entry has been made for at least one of the textboxes.", "Textbox input error!");
                RtnBool = false ;
            }
            // A start-up file that an earlier Add made is not rewritten for another entry.
            else if (!dOverwriteStartUpFile && !FileDoesnotExists(dCurrStartUpFilename))
            {
                MessageBox.Show("Requested startup file " + dCurrStartUpFilename + " already exists. Enter another startup filename.", "Textbox input error!");
                RtnBool = false ;
            }
            return RtnBool ;
        }

        /// <summary>
        /// SetKey
        /// </summary>
        public int SetKey(string filename, string SectionHdr, string Key, List<string> Strlist)
        {
            int RtnVal = 0;
            // Create an XmlDocument. 
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities.
            doc.XmlResolver = null;

            // Load the XML file. 
            try
            {

                doc.Load(filename);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, @"SetKey Error");
                return -1;
            }

            XmlNode xNode;

            XmlNode root = doc.DocumentElement;
            XmlNodeList SectionList = root.SelectNodes("Section");

            foreach (XmlNode Sec in SectionList)
            {
                // Only the first matching Section is examined, because of the break below.
                if (Sec.Attributes[0].Value == SectionHdr)
                {
                    xNode = Sec.SelectSingleNode(Key);
                    // Get values of all attributes on node selected and change.
                    if (xNode != null)
                    {
                        if (xNode.Attributes.Count > 0)
                        {
                            for (int i = 0; i < xNode.Attributes.Count; i++)
                                xNode.Attributes[i].Value = Strlist[i];
                        }
                    }
                    break;
                }
            }

            doc.Save(filename);
            
            return RtnVal;
        }

        /// <summary>
        /// ReadKey
        /// </summary>
        public int ReadKey(string filename, string SectionHdr, string Key, ref List<string> strlist)
        {
            int RtnVal = 0;
            // Create an XmlDocument. 
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            // Load the XML file. 
            try
            {

                doc.Load(filename);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, @"ReadKey Error");
                return -1;
            }

            XmlNode xNode;

            XmlNode root = doc.DocumentElement;
            XmlNodeList SectionList = root.SelectNodes("Section");

            foreach (XmlNode Sec in SectionList)
            {
                if (Sec.Attributes[0].Value == SectionHdr)
                {
                    xNode = Sec.SelectSingleNode(Key);
                    // Get values of all attributes on node selected.
                    if (xNode != null)
                    {
                        if (xNode.Attributes.Count > 0)
                        {
                            for (int i = 0; i < xNode.Attributes.Count; i++)
                                // Return the attribute values
                                strlist.Add(xNode.Attributes[i].Value);
                        }
                    }
                    break;
                }
            }
            return RtnVal;
        }

        /// <summary>
        /// A null or malformed path shows a message and counts as not existing instead of throwing.
        /// </summary>
        public bool FileExists(string filename)
        {
            bool RtnBool = false;
            try
            {
                FileInfo fi = new FileInfo(filename);
                if (fi.Exists)
                    RtnBool = true;
            }
            catch (ArgumentNullException e)
            {
                MessageBox.Show(e.Message, @"File Open Error");
            }
            catch (ArgumentException e)
            {
                MessageBox.Show(e.Message, @"File Open Error");               
            }
            return RtnBool;
        }

        /// <summary>
        /// Unlike FileExists this catches nothing, so callers must pass a non-null name;
        /// TBxsInputsOK checks dCurrStartUpFilename for null first.
        /// </summary>
        public bool FileDoesnotExists(string filename)
        {
            bool RtnBool = true;
            FileInfo fi = new FileInfo(filename);

            if (fi.Exists)
                RtnBool = false ;

            return RtnBool;
        }



        /// <summary>
        /// Copies the template SPI.cfg from the working directory into the file named by
        /// dCurrStartUpFilename, line by line, replacing any line that contains a DevCfg Parameter
        /// element with one naming devcfgfilename. Returns -1 with a message when SPI.cfg is
        /// missing.
        /// </summary>
        private int CreateStartUpFile(string devcfgfilename)
        {
            int RtnVal = 0;
            string Line = "";
            string sTempStr = "";
            System.IO.StreamWriter sw;
            System.IO.StreamReader sr;
            FileInfo fi = new FileInfo("SPI.cfg");
            if (fi.Exists)
                sr = fi.OpenText();
            else
            {
                MessageBox.Show("Not able to find requested SPI.cfg file.", "File load error!");
                return RtnVal = -1;
            }

            FileInfo fi1 = new FileInfo(dCurrStartUpFilename);

            // An existing file gets here only when its overwrite was confirmed (TBxsInputsOK).
            if ((fi1.Exists) && dOverwriteStartUpFile )
                fi1.Delete();
            sw = fi1.CreateText();

            while ((sTempStr = sr.ReadLine()) != null)
            {
                Line = sTempStr;
                if (Line.Contains("<DevCfg Parameter="))
                    Line = "\t\t<DevCfg Parameter=\"" + devcfgfilename + "\"/>";
                sw.WriteLine(Line);
            }

            sr.Close();
            sw.Close();

            return RtnVal;
        }

        /// <summary>
        /// Includes an embedded filename labeling the origin of the file that it is now part of.
        /// </summary>
        private int ChangeEmbeddedFilename(string devcfgfilename)
        {
            int RtnVal = 0;
            int index = 0;
            int linecnt = -1;
            String line;
            String embeddFilename = "";
            List<string> strlist = new List<string>();

            FileInfo fi = new FileInfo(devcfgfilename);
            if (fi.Exists)
            {
                // All lines are read and the reader closed before CreateText truncates the same
                // file.
                StreamReader sr = fi.OpenText();
                while ((line = sr.ReadLine()) != null)
                {
                    strlist.Add(line);
                }
                sr.Close();
            }
            else
            {
                MessageBox.Show("Not able to find requested device cfg file.", "File load error!");
                return RtnVal = -1;
            }

            StreamWriter fw;
            fw = fi.CreateText();

            foreach (String str in strlist)
            {
                linecnt++;
                embeddFilename = str;
                if (linecnt == 1)
                {
                    index = devcfgfilename.LastIndexOf(@"\");
                    embeddFilename = devcfgfilename.Substring(index + 1, devcfgfilename.Length - index - 1);
                    embeddFilename = "<!-- " + embeddFilename + " -->" ;
                }
                fw.WriteLine(embeddFilename);
            }
            fw.Close();
            return RtnVal;
        }

        private void OpenDirBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            // Starts browsing in the Cfgs folder under the working directory.
            fd.InitialDirectory = @".\Cfgs";
            fd.Filter = "Cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            fd.FilterIndex = 1;
            fd.RestoreDirectory = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                if (FileExists(fd.FileName))
                    DevCfgFilenameTBx.Text = fd.FileName;
                else
                    MessageBox.Show("Not able to find requested device cfg file.", "File load error!");
            }
        }

        /// <summary>
        /// This button is used to build a list items of the StartUp file and the device cfg file along with the cal for
        /// the device.
        /// </summary>
        private void AddBtn_Click(object sender, EventArgs e)
        {
            string current_file = "";
            string currentpair = "";
            string spacestring = "     ";
            string tempfilename = "";
            string tempddcal = "";
            string DDCalFile = "";
            int index = 0;
            int i = 0;
            bool boo = false;
            List<string> sg = new List<string>();
            List<string> rsg = new List<string>();
            DialogResult dr;

            boo = TBxsInputsOK();
            if (!boo)
                return;

            FileInfo fi = new FileInfo(DevCfgFilenameTBx.Text);
            if (fi.Exists)
                ReadKey(DevCfgFilenameTBx.Text, "DEVICE", "DeviceCal", ref rsg);
            // Only the first attribute value of the DeviceCal node is used as the calibration
            // filename; a cfg that is missing, does not load or names no DeviceCal adds nothing.
            if (rsg.Count == 0)
            {
                MessageBox.Show("Requested device cfg file " + DevCfgFilenameTBx.Text + " was not found or names no DeviceCal.", "File load error!");
                return;
            }
            DDCalFile = rsg[0];
            FileInfo fi1 = new FileInfo(DDCalFile);

            FileInfo fi2 = null;
            FileInfo fi3 = null;

            if (fi.Exists)
            {
                // Create a new cfg filename in cause an overwrite is not desired.
                do
                {
                    // The counter keeps rising across declined overwrites, so declining "G1" tries
                    // "G2" next; accepting ends the loop with that number.
                    i++;
                    index = DevCfgFilenameTBx.Text.IndexOf(".", DevCfgFilenameTBx.Text.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    // The copy's name puts "G" and the counter three characters before the first
                    // dot of the file's name, e.g. "Cfgs\ABC_R03.cfg" with i = 1 gives
                    // "Cfgs\ABC_G1R03.cfg"; fewer than three characters before that dot makes
                    // Substring throw.
                    tempfilename = DevCfgFilenameTBx.Text.Substring(0, index - 3) + "G" + i.ToString() + DevCfgFilenameTBx.Text.Substring(index - 3, DevCfgFilenameTBx.Text.Length - index + 3);
                    fi2 = new FileInfo(tempfilename);
                    if (fi2.Exists)
                    {
                        boo = true;
                        dr = MessageBox.Show("Requested device re-named cfg file " + tempfilename + " already exists. Do you wish to overwrite it?", "File load error!", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            dOverwriteDevCfgFile = true;
                            boo = false;
                        }
                        else
                            dOverwriteDevCfgFile = false;
                    }
                    else
                        boo = false;

                } while (boo);

                // The DDCal cfg filename also needs to be changed to match.
                index = DDCalFile.IndexOf(".", DDCalFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                // The calibration copy gets the same "G" and counter as the cfg copy so the pair
                // stays matched; the same three-characters-before-the-file's-first-dot rule applies.
                tempddcal = DDCalFile.Substring(0, index - 3) + "G" + i.ToString() + DDCalFile.Substring(index - 3, DDCalFile.Length - index + 3);
                fi3 = new FileInfo(tempddcal);

                // The flag is set only when an overwrite was accepted, and then both copies are
                // deleted so CopyTo, which needs a free target, can run.
                if ( dOverwriteDevCfgFile )
                {
                    fi2.Delete();
                    if ( fi3.Exists )
                        fi3.Delete();
                }
    
                // Change just the DDCal filename embedded in the cfg file
                rsg.Clear();
                rsg.Add(tempddcal);
                fi.CopyTo(tempfilename);
                // The cfg copy must point at the cal copy, so its DeviceCal attribute gets the new
                // calibration path.
                SetKey(tempfilename, "DEVICE", "DeviceCal", rsg);
                if ( fi1.Exists)
                    fi1.CopyTo(tempddcal);

                // Rewrite the name of the the file in the path.
                ChangeEmbeddedFilename(tempddcal);
                ChangeEmbeddedFilename(tempfilename);

                // ChipSel is written as a single attribute value taken from the combo box.
                sg.Add(ChipSelCmbBx.Text);
                SetKey(tempfilename, "DEVICE", "ChipSel", sg);

                //Create startup file
                if (CreateStartUpFile(tempfilename) == 0)
                {
                    index = tempfilename.LastIndexOf(@"\");
                    if (index != -1)
                        current_file = "    " + tempfilename.Substring(index + 1, tempfilename.Length - index - 1);
                    // A chip select was chosen (TBxsInputsOK). Two-digit values get one less space
                    // so the columns stay aligned.
                    if (Convert.ToInt32(ChipSelCmbBx.Text) > 9)
                        spacestring = "    ";
                    currentpair = "[" + ChipSelCmbBx.Text + "]" + spacestring + dCurrStartUpFilename ;
                    currentpair += current_file;
                    // Create the cal filename portion of the device listbox item. 
                    index = tempddcal.LastIndexOf(@"\");
                    if (index != -1)
                        current_file = "    " + tempddcal.Substring(index + 1, tempddcal.Length - index - 1);
                    currentpair += current_file;
                    // LaunchBtn_Click later takes the second space-separated token of this line,
                    // the startup filename, as the argument.
                    CfgsLBx.Items.Add(currentpair);
                }

                dGrpChanged = true;
            }
        }

        /// <summary>
        /// Selected items are copied out first because removing them from Items also changes
        /// SelectedItems during the loop. Remove matches by value, so with duplicates the first
        /// equal line is removed.
        /// </summary>
        private void DelBtn_Click(object sender, EventArgs e)
        {
            List<String> arrylst = new List<String>();

            for (int i = 0; i < CfgsLBx.SelectedItems.Count; i++)
            {
                arrylst.Add((String)CfgsLBx.SelectedItems[i]);
            }

            foreach (String sg in arrylst)
            {
                CfgsLBx.Items.Remove(sg);
            }

            dGrpChanged = true;
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            CfgsLBx.Items.Clear();
            dGrpChanged = true;
        }

        /// <summary>
        /// Text up to the first dot anywhere in the box, even one in a directory name, gets ".sgp"
        /// appended, e.g. "SPIGrp1.txt" gives "SPIGrp1.sgp".
        /// </summary>
        private void GrpFilenameTBx_Leave(object sender, EventArgs e)
        {
            int index = 0;
            String sTempStr = GrpFilenameTBx.Text;
            String filemnetemp = "";

            if (GrpFilenameTBx.Text.Contains("."))
            {
                index = GrpFilenameTBx.Text.IndexOf(".");
                sTempStr = GrpFilenameTBx.Text.Substring(0, index);
            }

            filemnetemp = sTempStr + ".sgp";
            dGrpFilename = filemnetemp;
        }

        /// <summary>
        /// Builds the startup name the same way with ".stp", e.g. "SPIAD9447I2" gives
        /// "SPIAD9447I2.stp", resolved against the working directory for the existence check.
        /// </summary>
        private void StartUpFilenameTBx_Leave(object sender, EventArgs e)
        {
            int index = 0;
            String sTempStr = StartUpFilenameTBx.Text;
            String filemnetemp = "";
            DialogResult dr;

            if (StartUpFilenameTBx.Text.Contains("."))
            {
                index = StartUpFilenameTBx.Text.IndexOf(".");
                sTempStr = StartUpFilenameTBx.Text.Substring(0, index);
            }

            filemnetemp = sTempStr + ".stp";

            // If an existing startup file is not to be overwritten, no startup file is named.
            if (FileDoesnotExists (filemnetemp) )
                dCurrStartUpFilename = filemnetemp;
            else
            {
                dr = MessageBox.Show("Requested spicfg file already exists. Do you wish to overwrite it?", "File load error!", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    dOverwriteStartUpFile = true;
                    dCurrStartUpFilename = filemnetemp;
                }
                else
                {
                    dOverwriteStartUpFile = false;
                    dCurrStartUpFilename = null;
                }
           }

        }

        private void LaunchBtn_Click(object sender, EventArgs e)
        {
            int i = 0;
            string name = "";
            string filename = "";
            DialogResult dr;
            
            if (GrpFilenameTBx.Text == "")
            {
                MessageBox.Show("No group filename given. Either load a group file or go through the indicated steps to create one.", "Operator error!");
            }
            else
            {
                // Declining only skips saving; the launch itself still goes ahead.
                if ( !dGrpFileSaved || dGrpChanged )
                {
                    dr = MessageBox.Show("Would you like to save the current group?", "File Warning!", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        SaveGrp(dGrpFilename);
                    }
                }

                // Recording the group path lets Init reopen this group on the next start.
                SaveGrpLauncherCfg();

                // Each list line starts its own SPIController.exe, so five lines start five
                // processes.
                foreach (String sg in CfgsLBx.Items)
                {
                    Process p = new Process();
                    name = sg;
                    i = sg.IndexOf(" ");
                    if (i != -1)
                    {
                        // Find the path element.
                        while (i != -1)
                        {
                            // Leading spaces are dropped one per pass (IndexOf returns 0) until a
                            // word starts, then the name is cut at its next space, e.g. "[1]
                            // SPIAD9447I2.stp    ABC.cfg" gives "SPIAD9447I2.stp". A line whose
                            // second token has no space after it keeps the rest of the line.
                            name = name.Substring(i + 1, name.Length - i - 1);
                            i = name.IndexOf(" ");
                            if (i > 0)
                            {
                                name = name.Substring(0, i);
                                i = -1;
                            }
                        }
                    }
 
                    // Only the part after the last backslash is passed, so the startup file is
                    // looked up relative to SPIController.exe's working directory.
                    i = name.LastIndexOf(@"\");
                    if (i != -1)
                        filename = name.Substring(i + 1, name.Length - i - 1);
                    else
                        filename = name;
                    p.StartInfo.Arguments = filename;
                    p.EnableRaisingEvents = false;
                    p.StartInfo.FileName = @"SPIController.exe";
                    p.Start();
                }
                // The form closes after all processes have been started, without waiting for them.
                Close(); 
            }
        }

    }
}
