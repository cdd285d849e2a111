using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using Microsoft.Win32;

namespace SPISupport
{
    public partial class cFiles
    {

//****************************** Begin cFiles Class ****************************

//******************************** ReadUpdateTmp() *****************************
        // reads the update.tmp native xml file, which contains information about
        // the action items that need to be updated by the installer exe.
        public bool ReadUpdateTmp()
        {
            int pos, prev_pos;
            string sect = "";
            string node_name = "";
            string str = "";
            Boolean result = false;

            dCtrlr.Cfg.ActionItems.Clear();

            // make sure Update.tmp is there
            FileInfo finfo = new FileInfo(dCtrlr.Cfg.UpdateFilename);
            if (!finfo.Exists)
                return result;

            List<cXMLAttr> tattrs = new List<cXMLAttr>();

            // open the native xml exe
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;

            XmlReader reader = null;
            try
            {
                reader = XmlReader.Create(dCtrlr.Cfg.UpdateFilename, settings);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message, "Update.tmp read error");
                return result;
            }

            // move to the file's content
            reader.MoveToContent();

            // start reading the node
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement) continue;

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:

                        tattrs.Clear();
                        node_name = reader.Name;

                        // We have a native xml element node:
                        // step thru each of this element's attributes and increment ...
                        while (reader.MoveToNextAttribute())
                        {
                            cXMLAttr tattr = new cXMLAttr();

                            tattr.Name = reader.Name;
                            tattr.Value = reader.Value;
                            tattrs.Add(tattr);
                        }

                        break;
                    default:
                        break;
                }

                // test for a new Section
                if (node_name == "Section")
                {
                    sect = tattrs[0].Value;
                }

                // Load Update Table with Passive Load Information
                //-------------------------------------------------
                if (sect == "PASSIVEITEM" && node_name == "Item")
                {
                    cActionItem ai = new cActionItem();

                    ai.type = "PassiveLoad";
                    ai.name = tattrs[0].Value;
                    ai.header = tattrs[1].Value;
                    ai.key = tattrs[2].Value;
                    str = tattrs[3].Value;

                    // parse delimited string into list of strings
                    pos = 0;
                    do
                    {
                        prev_pos = pos;
                        pos = str.IndexOf(",", pos);
                        if (pos != -1)
                            ai.val.Add(str.Substring(prev_pos, pos - prev_pos));
                        else
                            ai.val.Add(str.Substring(prev_pos, str.Length - prev_pos));
                        pos++;
                    } while (pos != 0);

                    dCtrlr.Cfg.ActionItems.Add(ai);
                }

                // Load Update Table with Active Load Information
                //-----------------------------------------------
                if (sect == "ACTIVEITEM" && node_name == "Item")
                {
                    cActionItem ai = new cActionItem();

                    ai.type = "ActiveLoad";
                    ai.name = tattrs[0].Value;
                    ai.header = tattrs[1].Value;
                    ai.key = tattrs[2].Value;
                    str = tattrs[3].Value;

                    // parse delimited string into list of strings
                    pos = 0;
                    do
                    {
                        prev_pos = pos;
                        pos = str.IndexOf(",", pos);
                        if (pos != -1)
                            ai.val.Add(str.Substring(prev_pos, pos - prev_pos));
                        else
                            ai.val.Add(str.Substring(prev_pos, str.Length - prev_pos));
                        pos++;
                    } while (pos != 0);

                    dCtrlr.Cfg.ActionItems.Add(ai);
                }
            }

            // done reading the file, close it
            reader.Close();

            result = true;
            return result;
        }

//****************************** DetermineDownloadConnection() ****************************

        // Determines whether the App has enabled downloads from the LAN network or Web server
        public int DetermineDownloadConnection()
        {
            int result = 0;
            int index;
            StreamReader sr = null;
            string listdata = "";

            // set from install config file, not code
            if (dCtrlr.Cfg.EnEng)
            {
                // use the local network dir, if it exist
                DirectoryInfo dinfo = new DirectoryInfo(dCtrlr.Cfg.LocalNetworkAddr);
                if (dinfo.Exists)
                {
                    DirectoryInfo net_dinfo = new DirectoryInfo(dCtrlr.Cfg.LocalNetworkInstallerAddr);

                    // look for the installer exe - we need to know if it exists
                    FileInfo[] files;
                    files = net_dinfo.GetFiles("*.exe");
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            // the file's Name: ToString() of a file GetFiles found is its bare name
                            // under .NET but its full path under Mono
                            if (files[i].Name == dCtrlr.Cfg.InstallerInternalMainName)
                            {
                                result = 1;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // use the FTP site installation dir, if the installer exist
                FtpWebRequest request = null;
                FtpWebResponse response = null;
                try
                {
                    request = (FtpWebRequest)WebRequest.Create(dCtrlr.Cfg.FTPSiteAddr);
                    request.Proxy = null;
                    request.KeepAlive = false;

                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                    using (response = (FtpWebResponse)request.GetResponse())
                    using (sr = new StreamReader(response.GetResponseStream()))
                    {
                        //Read the whole contents of the stream by calling ReadToEnd
                        listdata = sr.ReadToEnd();
                    }

                    // make sure all letters are lowercase
                    // to do case insensitive search
                    listdata = listdata.ToLower();
                    index = listdata.IndexOf(dCtrlr.Cfg.UpdateStatusFilename.ToLower());

                    // Couldn't find UpdateStatus File
                    // Try upper level Ftps directory
                    if (index == -1)
                    {   // add the DirSeperator, for the path to be correct
                        dCtrlr.Cfg.FTPSiteAddr += "/";
                        dCtrlr.Cfg.FTPSiteInstallerAddr += "/";

                        request = (FtpWebRequest)WebRequest.Create(dCtrlr.Cfg.FTPSiteAddr);
                        request.Proxy = null;
                        request.KeepAlive = false;

                        request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                        using (response = (FtpWebResponse)request.GetResponse())
                        using (sr = new StreamReader(response.GetResponseStream()))
                        {
                            //Read the whole contents of the stream by calling ReadToEnd
                            listdata = sr.ReadToEnd();
                        }

                        // make sure all letters are lowercase
                        // to do case insensitive search
                        listdata = listdata.ToLower();
                        index = listdata.IndexOf(dCtrlr.Cfg.UpdateStatusFilename.ToLower());
                    }

                    // if UpdateStatus File found then look for the Installer dir
                    if (index != -1)
                    {
                        request = (FtpWebRequest)WebRequest.Create(dCtrlr.Cfg.FTPSiteInstallerAddr);
                        request.Proxy = null;

                        request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                        using (response = (FtpWebResponse)request.GetResponse())
                        using (sr = new StreamReader(response.GetResponseStream()))
                        {
                            //Read the whole contents of the stream by calling ReadToEnd
                            listdata = sr.ReadToEnd();
                        }

                        // make sure all letters are lowercase
                        // to do case insensitive search
                        listdata = listdata.ToLower();
                        index = listdata.IndexOf(dCtrlr.Cfg.InstallerExternalMainName.ToLower());

                        // can do an update using FTP if both UpdateStatus and 
                        // HAD Board exe are located on the FTP installation site
                        if (index != -1)
                            result = 2;
                    }

                    // Close the stream if it is not null
                    if (sr != null) sr.Close();
                    return result;
                }
                catch (UriFormatException e)
                {
                    MessageBox.Show(e.Message);
                    result = 0;
                    return result;
                }
                catch (WebException e)
                {
                    MessageBox.Show(e.Message);
                    result = 0;
                    return result;
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
            }

            return result;
        }

//************************ DetermineEngStatusFromCfgs() ****************************
        // Detrmine if any device cfg in dev-cfgs amd name includes "eng"
        public bool DetermineEngStatusFromCfgs()
        {
            bool result = false;

            DirectoryInfo dinfo = new DirectoryInfo(dCtrlr.Cfg.DevCfgsPath);

            // Directory Exist?
            if (!dinfo.Exists)
                return result;

            dinfo.Refresh();
            FileInfo[] files;
            files = dinfo.GetFiles("*.cfg");
            for (int i = 0; i < files.Length; i++)
            {
                if (files[i].Exists)
                {
                    // see if "eng" is in name
                    if (files[i].Name.Contains("eng"))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

//************************ CopyUpdate() ****************************
        // Copies Update.exe and Compression.dll to the Current DirPath
        private int CopyUpdate()
        {
            int result = 0;

            if (dCtrlr.Cfg.UpdateStatusDlg != null)
                dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Copying Update.exe and Compression.dll", "",
                    "", "", "", "", "");

            DirectoryInfo backup_dinfo = new DirectoryInfo(dCtrlr.Cfg.AppDataPath + "\\" + dCtrlr.Cfg.UpdateDirName);
            backup_dinfo.Refresh();
            if (backup_dinfo.Exists)
            {
                //CopyUpdate.exe
                FileInfo[] files = null;
                try
                {
                    files = backup_dinfo.GetFiles("Update.exe");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() dir.GetFiles() Error");
                    return -1;
                }

                //try copy files to old update location
                try
                {
                    files[0].CopyTo(dCtrlr.Cfg.PgmPath + "\\Update.exe", true);
                }
                catch (UnauthorizedAccessException e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() CopyTo() Error");
                    return -2;
                }
                catch (SystemException e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() CopyTo() Error");
                    return -2;
                }

                try
                {
                    files = backup_dinfo.GetFiles("Compression.dll");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() dir.GetFiles() Error");
                    return -1;
                }

                //try copy files to old update location
                try
                {
                    files[0].CopyTo(dCtrlr.Cfg.PgmPath + "\\Compression.dll", true);
                }
                catch (UnauthorizedAccessException e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() CopyTo() Error");
                    return -2;
                }
                catch (SystemException e)
                {
                    MessageBox.Show(e.Message, "Files.CopyUpdate() CopyTo() Error");
                    return -2;
                }
            }
            else
            {
                MessageBox.Show("Directory " + backup_dinfo.FullName + " doesn't exist.", "Files.CopyUpdate() Error");
                return -2;
            }


            return result;
        }

//************************ GetSPIControllerInstallerBaseRev() ****************************
        // Gets Base Revision to May SPIController Setup Rev Data.
        // Only used when SPIControllerSetup and Controller are different
        private int GetSPIControllerInstallerBaseRev()
        {
            int result = -1;
            StreamReader sr = null;
            String listdata = "";

            // set from install config file, not code
            if (dCtrlr.Cfg.EnEng)
            {
                // use the local network dir, if it exist
                DirectoryInfo dinfo = new DirectoryInfo(dCtrlr.Cfg.LocalNetworkAddr);
                if (dinfo.Exists)
                    result = 1;
            }
            else
            {
                // use the FTP site installation dir, if the installer exist
                FtpWebRequest request = null;
                FtpWebResponse response = null;
                try
                {
                    request = (FtpWebRequest)WebRequest.Create(dCtrlr.Cfg.FTPSiteAddr);
                    request.Proxy = null;

                    request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

                    using (response = (FtpWebResponse)request.GetResponse())
                    using (sr = new StreamReader(response.GetResponseStream()))
                    {
                        //Read the whole contents of the stream by calling ReadToEnd
                        listdata = sr.ReadToEnd();
                    }

                    // make sure all letters are lowercase
                    // to do case insensitive search
                    listdata = listdata.ToLower();
                    int index = listdata.IndexOf(dCtrlr.Cfg.UpdateStatusFilename.ToLower());

                    // Close the stream if it is not null
                    if (sr != null) sr.Close();

                    if (index != -1)
                        result = 2;
                    return result;
                }
                catch (UriFormatException e)
                {
                    MessageBox.Show(e.Message);
                    result = 0;
                    return result;
                }
                catch (WebException e)
                {
                    MessageBox.Show(e.Message);
                    result = 0;
                    return result;
                }
                finally
                {
                    if (sr != null)
                        sr.Close();
                }
            }

            return result;
        }

//************************ CopyInstallerBaseFiles() ****************************

        private int CopyInstallerBaseFiles()
        {
            string path = "";
            int result = 0;

            // assign the proper local network or FTP site directory
            if (dCtrlr.Cfg.NetworkType == 1)
                path = dCtrlr.Cfg.LocalNetworkInstallerAddr;
            else
                path = dCtrlr.Cfg.FTPSiteInstallerAddr;

            // if debug installation, check only debug network share folder
            if (dCtrlr.Cfg.DebugInProgress)
                path = dCtrlr.Cfg.DebugLocalNetworkAddr;

            if (dCtrlr.Cfg.NetworkType == 1)
            {
                DirectoryInfo dinfo = new DirectoryInfo(path);
                dinfo.Refresh();
                if (dinfo.Exists)
                {
                    CopyFromLocalNetwork(dinfo, dCtrlr.Cfg.AppDataPath + "\\" + dCtrlr.Cfg.UpdateDirName,
                        dCtrlr.Cfg.InstallerInternalMainName);

                    if (dCtrlr.Cfg.CopyHadBoardSetup)
                    {
                        CopyFromLocalNetwork(dinfo, dCtrlr.Cfg.AppDataPath + "\\" + dCtrlr.Cfg.UpdateDirName,
                            dCtrlr.Cfg.HadBoardSetupFilename);
                    }
                }
                else
                {
                    MessageBox.Show("Directory " + dinfo.FullName + " doesn't exist.", "Files.CopyInstallerBaseFiles() Error");
                    return -2;
                }
            }
            else
            {
                //FTP site
                WebClient client = new WebClient();

                DirectoryInfo dinfo = new DirectoryInfo(dCtrlr.Cfg.AppDataPath + "\\" + dCtrlr.Cfg.UpdateDirName);
                CopyFromFTPSite(client, path, dinfo.FullName, dCtrlr.Cfg.InstallerExternalMainName);

                if (dCtrlr.Cfg.CopyHadBoardSetup)
                {
                    CopyFromFTPSite(client, path, dinfo.FullName, dCtrlr.Cfg.HadBoardSetupFilename);
                }

            }

            return result;
        }

        // Copies the matching files from the network directory
        // to the given destination directory.
        private void CopyFromLocalNetwork(DirectoryInfo network_dir, string dest_file_path, string filename)
        {
            FileInfo[] files = null;
            string new_filename = ""; ;
            int i;

            try
            {
                files = network_dir.GetFiles(filename);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Files.CopyFromLocalNetwork() Error");
                return;
            }

            try
            {
                i = 0;
                foreach (FileInfo file in files)
                {
                    new_filename = dest_file_path + "\\" + file.Name;
                    file.CopyTo(new_filename, true);
                    i++;
                }
            }
            catch (UnauthorizedAccessException e)
            {
                MessageBox.Show(e.Message, "Files.CopyFromLocalNetwork() Error");
            }
        }

        private void CopyFromFTPSite(WebClient client, string network_path, string dest_path, string filename)
        {
            try
            {
                client.DownloadFile(network_path + "/" + filename, dest_path + "\\" + filename);
            }
            catch (WebException e)
            {
                MessageBox.Show(e.Message, filename + " download failure");
            }
        }

//***************************** Backup() ********************************
        // Copies the cfg files from the following pgm directories ...
        //      .\Program Files\HADBoard Control
        //      .\Program Files\HadBoard Control\Aux-cfgs
        //      .\Local\...\vcswWrapper\Application Version\dev-cfgs
        // to the backup folder ...
        //      AppData\...\Backup
        // Also copies the files in the \Macros directory,
        // if it is installed.
        //      .\vccswWrapper\macros
        public void Backup()
        {
            string filename = "";
            string dest_path1 = "";
            string dest_path2 = "";
            string backup_dest_path = "";
            string macros_backup_dest_path = "";

            // determine source directory
            DirectoryInfo src_dinfo = new DirectoryInfo(Application.StartupPath);
            src_dinfo.Refresh();

            //assign backup directory path1
            dest_path1 = dCtrlr.Cfg.AppDataPath + "\\Backup\\";
            System.IO.Directory.CreateDirectory(dest_path1);

            //assign backup directory path2
            dest_path2 = dCtrlr.Cfg.AppDataPath + "\\Backup\\Cfgs\\";
            System.IO.Directory.CreateDirectory(dest_path2);

            //assign backup directory path for aux cfg files
            backup_dest_path = dCtrlr.Cfg.AppDataPath + "\\Backup\\Auxiliary\\";
            System.IO.Directory.CreateDirectory(backup_dest_path);

            //assign backup directory path for macro files
            macros_backup_dest_path = dCtrlr.Cfg.AppDataPath + "\\Backup\\Macros\\";
            System.IO.Directory.CreateDirectory(macros_backup_dest_path);

            // backup from .\Program Files\HADBoard Control
            FileInfo[] files = src_dinfo.GetFiles("*.*");
            for (int i=0; i < files.Length; i++)
            {
                filename = files[i].Name;

                if (filename.Contains(".cfg"))     // Backup .cfg            
                {
                    files[i].CopyTo(backup_dest_path + filename, true);

                    // Update Txt
                    if (dCtrlr.Cfg.UpdateStatusDlg != null)
                        dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, src_dinfo.FullName,
                            backup_dest_path, "0.05", "0.10", "20 sec");

                }

                if (filename.Contains(".dll") || filename.Contains(".exe"))         // Backup .dll and .exe
                {
                    files[i].CopyTo(dest_path1 + filename, true);

                    // Update Text
                    if (dCtrlr.Cfg.UpdateStatusDlg != null)
                        dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, src_dinfo.FullName,
                            dest_path1, "0.05", "0.25", "18 sec");
                }
            }

            // backup from .\Program Files\HADBoard Control\Aux-cfgs
            DirectoryInfo backup_dinfo = new DirectoryInfo(dCtrlr.Cfg.AuxiliaryPath);
            if (backup_dinfo.Exists)
            {
                backup_dinfo.Refresh();
                files = backup_dinfo.GetFiles("*.cfg");
                for (int i = 0; i < files.Length; i++)
                {
                    filename = files[i].Name;

                    if (filename.Contains(".cfg"))          // Backup .cfg
                    {
                        files[i].CopyTo(backup_dest_path + filename, true);

                        // Update Text
                        if (dCtrlr.Cfg.UpdateStatusDlg != null)
                            dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, src_dinfo.FullName,
                                backup_dest_path, "0.05", "0.50", "12 sec");
                    }
                }
            }

            // backup from the dev-cfgs directory
            DirectoryInfo cfgs_dinfo = new DirectoryInfo(dCtrlr.Cfg.DevCfgsPath);
            if (cfgs_dinfo.Exists)
            {
                cfgs_dinfo.Refresh();
                files = cfgs_dinfo.GetFiles("*.*");
                for (int i = 0; i < files.Length; i++)
                {
                    filename = files[i].Name;

                    if (filename.Contains(".cfg") || filename.Contains(".cal"))      // Backup .cfg and .cal
                    {
                        files[i].CopyTo(dest_path2 + filename, true);

                        // Update Text
                        if (dCtrlr.Cfg.UpdateStatusDlg != null)
                            dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, cfgs_dinfo.FullName,
                                dest_path2, "0.25", "0.75", "10 sec");
                    }                                   
                }
            }
            // Backup Macros
            DirectoryInfo macros_dinfo = new DirectoryInfo(dCtrlr.Cfg.MacrosPath);
            if (macros_dinfo.Exists)
            {
                macros_dinfo.Refresh();
                files = macros_dinfo.GetFiles("*.mgp");
                for (int i = 0; i < files.Length; i++)
                {
                    filename = files[i].Name;

                    if (filename.Contains(".mgp"))          // Backup .mgp
                    {
                        files[i].CopyTo(macros_backup_dest_path + filename, true);

                        // Update Text
                        if (dCtrlr.Cfg.UpdateStatusDlg != null)
                            dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, cfgs_dinfo.FullName,
                                dest_path2, "0.27", "0.90", "5 sec");
                    }
                }
            }

            // Update Text
            if (dCtrlr.Cfg.UpdateStatusDlg != null)
                dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Backing Up Files", filename, cfgs_dinfo.FullName,
                    dest_path2, "0.29", "1.00", "2 sec");

        }

//************************ GetUpdateStatus() ************************
        // Reads the Update logs for HadBoard and SPIController Versions. 
        // Only Applicable to Eng
        private void GetUpdateStatus()
        {
            if (!dCtrlr.Cfg.EnEng) return;

            // Determine Connection to Read Updatestatus
            if (dCtrlr.Files.DetermineDownloadConnection() == 0) return;

            int index, val;
            string hadboard_version, spicontroller_version;
            string had_board_log_path = string.Empty;
            string spicontroller_log_path = string.Empty;
            string status_filename = string.Empty;

            HadBoardUpdate = false;
            SpiControllerUpdate = false;

            // these could be on a FTP site or a LAN, so find it, first
            had_board_log_path = dCtrlr.Cfg.LocalNetworkAddr + "\\" + dCtrlr.Cfg.HadBoardSetupLogFilename;
            spicontroller_log_path = dCtrlr.Cfg.LocalNetworkAddr + "\\" + dCtrlr.Cfg.SPIControllerLogFilename;
            status_filename = dCtrlr.Cfg.LocalNetworkAddr + "\\" + dCtrlr.Cfg.UpdateStatusFilename;

            // verify changes in Status file
            // see if it changed. if so update log register  
            index = dCtrlr.Files.ReadUpdateStatus(status_filename, false);
            if (index == -1) return;
            else
            {   // if system is offline exit and move on to app instead of crash
                if (dCtrlr.Cfg.UpdateStatus == "Offline") return;
            }

            hadboard_version = dCtrlr.Files.ReadRegistryKey(dCtrlr.Cfg.HadBoardSetupRegPath, dCtrlr.Cfg.HadBoardSetupVersionKey);
            index = dCtrlr.Files.ReadUpdateLog(had_board_log_path);

            if (int.Parse(hadboard_version) == -1 || index == -1) return;
            else
            {
                spicontroller_version = dCtrlr.Files.ReadRegistryKey(dCtrlr.Cfg.SPIControllerSetupRegPath, dCtrlr.Cfg.SPIControllerSetupVersionKey);
                val = dCtrlr.Files.ReadUpdateLog(spicontroller_log_path);
                if (val == -1) return;

                if (int.Parse(spicontroller_version) == -1 || val == -1) return;
            }

            HadBoardUpdate = (int.Parse(hadboard_version) < index) ? true : false;
            SpiControllerUpdate = (int.Parse(spicontroller_version) < val) ? true : false;

            // the newer installs that the LAN share offers are named in the status bar
            if (HadBoardUpdate || SpiControllerUpdate)
                dCtrlr.MW.WriteToStatusBar((HadBoardUpdate ? "HadBoard update available. " : "") +
                    (SpiControllerUpdate ? "SPIController update available." : ""), false);
        }    
  
    } //************************** End of cFiles Class *******************************
}
