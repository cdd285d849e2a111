using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SPISupport
{
    public partial class cFiles
    {
        /// <summary>
        /// The value name of the registry key path ("HKEY_CURRENT_USER\..."), as text; "-1" when
        /// the key or the value is missing. Under Mono this is Mono's own registry.
        /// </summary>
        public string ReadRegistryKey(string path, string name)
        {
            object val = Registry.GetValue(path, name, null);
            return (val == null) ? "-1" : val.ToString();
        }

        /// <summary>
        /// The program update, with Cfg.UpdateStatusDlg (when set) showing each step: backs the
        /// program's files up, keeps the start-up file's settings in Update.tmp, copies the
        /// installer into the update folder and starts it. False when no installer was started.
        /// </summary>
        public bool PerformUpdate()
        {
            string updatedir = Path.Combine(dCtrlr.Cfg.AppDataPath, dCtrlr.Cfg.UpdateDirName);

            // 1 is the LAN share, 2 the FTP site, 0 neither holds the installer
            dCtrlr.Cfg.NetworkType = DetermineDownloadConnection();
            if (dCtrlr.Cfg.NetworkType == 0)
            {
                return false;
            }

            string installername = (dCtrlr.Cfg.NetworkType == 1) ? dCtrlr.Cfg.InstallerInternalMainName : dCtrlr.Cfg.InstallerExternalMainName;
            string installer = Path.Combine(updatedir, installername);

            Backup();
            // SaveUpdateTmp also creates the update folder that the installer is copied into.
            SaveUpdateTmp(UpdateItems());
            if (dCtrlr.Cfg.UpdateStatusDlg != null)
                dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Copying the installer", installername,
                    (dCtrlr.Cfg.NetworkType == 1) ? dCtrlr.Cfg.LocalNetworkInstallerAddr : dCtrlr.Cfg.FTPSiteInstallerAddr,
                    updatedir, "0.40", "0.00", "");
            CopyInstallerBaseFiles();
            CopyUpdate();

            if (File.Exists(installer))
            {
                if (dCtrlr.Cfg.UpdateStatusDlg != null)
                    dCtrlr.Cfg.UpdateStatusDlg.ReFreshStrings("Starting the installer", installer, updatedir, "", "1.00", "1.00", "");
                try
                {
                    Process.Start(installer);

                    // The next start puts the settings of Update.tmp back into the files.
                    dCtrlr.Cfg.PgmUpdatePerformed = true;
                    SaveSPICfg();
                    return true;
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    MessageBox.Show(e.Message, "Files.PerformUpdate() Error");
                }
            }
            return false;
        }

        /// <summary>
        /// The start-up file's settings that an update carries over: SPICfgRev only for the record
        /// (PassiveLoad), the others to be set again at the next start (ActiveLoad).
        /// </summary>
        private List<cUpdateStorage> UpdateItems()
        {
            string[] keys = { "SPICfgRev", "DevCfg", "UpdateCtrlrFromDUT", "EnCfgFilenameTestMsg",
                "EnStartupHdwErrorMsgSuppression", "EnRegisterControllerErrorMsgSuppression",
                "EnNetworkConnectionErrorMsgSuppression", "EnCfgSaveAsMItem" };
            string[] vals = { dCtrlr.Cfg.Revisions.SPICfgRev, dCtrlr.Cfg.DeviceCfgFilename,
                dCtrlr.Cfg.UpdateCtrlrFromDUT.ToString(), dCtrlr.Cfg.TestCfgNameEn.ToString(),
                dCtrlr.Cfg.EnStartupHdwErrorMsgSuppression.ToString(), dCtrlr.Cfg.EnRegisterControllerErrorMsgSuppression.ToString(),
                dCtrlr.Cfg.EnNetworkConnectionErrorMsgSuppression.ToString(), dCtrlr.Cfg.EnCfgSaveAsMItem.ToString() };
            List<cUpdateStorage> items = new List<cUpdateStorage>();

            for (int i = 0; i < keys.Length; i++)
            {
                cUpdateStorage item = new cUpdateStorage();
                item.Name = dCtrlr.Cfg.SPICfgFilename;
                item.Header = "SPI CFG";
                item.Key = keys[i];
                item.LoadType = (i == 0) ? "PassiveLoad" : "ActiveLoad";
                item.Val.Add(vals[i]);
                items.Add(item);
            }
            return items;
        }
    }
}
