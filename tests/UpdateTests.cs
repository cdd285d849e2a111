/*
 * Tests for how the controller's file helper applies an update-instructions file to a device
 * config and backs up device files. Each test builds a TestEnv in a using block so its temporary
 * directory is disposed, gets a controller from it, and points Cfg paths into env.Dir before
 * calling the file helper.
 */
using System.Collections.Generic;
using System.IO;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class UpdateTests
    {
        [Fact]
        public void UpdateTmpsActiveItemChangesItsKeyAndThePassiveOneDoesNot()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.NewCtrlr();
                // Pointing UpdateFilename into env.Dir makes the reader pick up the XML written on
                // the next line rather than any other file.
                ctrlr.Cfg.UpdateFilename = Path.Combine(env.Dir, "Update.tmp");
                // The file holds one PASSIVEITEM section (USBCh to Ezusb-9) and one ACTIVEITEM
                // section (ChipSel to 2), both aimed at the same file and DEVICE section.
                File.WriteAllText(ctrlr.Cfg.UpdateFilename, "<UpdateTmp>" +
                    "<Section Type=\"PASSIVEITEM\"><Item Name=\"Cfgs/DevAR01.cfg\" Section=\"DEVICE\" Key=\"USBCh\" Value=\"Ezusb-9\"/></Section>" +
                    "<Section Type=\"ACTIVEITEM\"><Item Name=\"Cfgs/DevAR01.cfg\" Section=\"DEVICE\" Key=\"ChipSel\" Value=\"2\"/></Section>" +
                    "</UpdateTmp>");

                // ReadUpdateTmp has to run first so that ModifyFiles has items to apply; the test
                // expects ModifyFiles to return 0.
                Assert.True(ctrlr.Files.ReadUpdateTmp());
                Assert.Equal(0, ctrlr.Files.ModifyFiles());

                List<string> chipsel = new List<string>();
                List<string> usbch = new List<string>();
                // ReadKey fills the list passed by ref, so each key is read into its own fresh
                // list.
                ctrlr.Files.ReadKey("Cfgs/DevAR01.cfg", "DEVICE", "ChipSel", ref chipsel);
                ctrlr.Files.ReadKey("Cfgs/DevAR01.cfg", "DEVICE", "USBCh", ref usbch);
                Assert.Equal(new[] { "2" }, chipsel);
                // The expected Ezusb-0 rather than Ezusb-9 is what shows that the passive item was
                // not written.
                Assert.Equal(new[] { "Ezusb-0" }, usbch);
            }
        }

        [Fact]
        public void BackupCopiesTheCfgCalAndMacroFiles()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.NewCtrlr();
                // All three paths must point into env.Dir, because the assertions look for the
                // copies under env.Dir/Backup.
                ctrlr.Cfg.AppDataPath = env.Dir;
                ctrlr.Cfg.DevCfgsPath = Path.Combine(env.Dir, "Cfgs");
                ctrlr.Cfg.MacrosPath = Path.Combine(env.Dir, "Macros");

                ctrlr.Files.Backup();

                // The expected layout keeps each source folder's name under Backup, so Cfgs and
                // Macros files stay apart.
                Assert.True(File.Exists(Path.Combine(env.Dir, "Backup", "Cfgs", "DevAR01.cfg")));
                Assert.True(File.Exists(Path.Combine(env.Dir, "Backup", "Cfgs", "DevAR01.cal")));
                Assert.True(File.Exists(Path.Combine(env.Dir, "Backup", "Macros", "DevA.mgp")));
            }
        }
    }
}
