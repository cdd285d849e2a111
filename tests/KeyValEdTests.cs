/*
 * Opens the key/value editor on three ctrls of the shipped device cfg and checks what its list
 * boxes show. For one combo box these are the SetReg key/value lines and the reload list; for
 * another, the reload ctrls and their pairs; for a slider, its ctrl mods.
 */
using System.Linq;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class KeyValEdTests
    {
        [Fact]
        public void ThePagesListTheReloadListsAndCtrlModsOfTheShippedCtrls()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.LoadVisualCfgEd();
                VisualCfgEd.cCtrlr vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
                // The device info and device cfg are read into the editor with PageAddedFromCfg
                // set, and the flag is cleared once the reading is done.
                vce.Cfg.PageAddedFromCfg = true;
                vce.Files.ReadDeviceInfo("Cfgs/DevAR01.cfg");
                vce.Cfg.DeviceCfgFilename = "Cfgs/DevAR01.cfg";
                vce.Files.ReadDevCfg("Cfgs/DevAR01.cfg");
                vce.Cfg.PageAddedFromCfg = false;
                // An empty macro group name is not read: no error message box can come up.
                vce.Cfg.MacroGroupFilename = "";

                using (VisualCfgEd.KeyValEd kve = Open(vce, "OutModeCmbBx"))
                {
                    Assert.Equal(new[] { "0 SetReg: 0=Offset binary, 1=Twos complement, 2=Gray code, 3=Reserved", "1 SetReg: 0=Straight, 1=Inverted" }, Lines(kve, "KeyValLBx"));
                    Assert.Equal(new[] { "0", "1", "2", "3" }, Lines(kve, "RLLKeyLBx"));
                    // Index 1 of the value list lines up with key 1, which the first KeyValLBx
                    // line maps to Twos complement.
                    Assert.Equal("Twos complement", Lines(kve, "RLLValLBx")[1]);
                }
                using (VisualCfgEd.KeyValEd kve = Open(vce, "RangeCmbBx"))
                {
                    Assert.Equal(new[] { "OutModeCmbBx: 0, 1" }, Lines(kve, "listBox1"));
                    Assert.Equal(new[] { "0 : 0", "1 : 1" }, Lines(kve, "listBox3"));
                }
                using (VisualCfgEd.KeyValEd kve = Open(vce, "FineGainSldr"))
                {
                    Assert.Equal(new[] { "Units = dB" }, Lines(kve, "listBox8"));
                    // The slider has a ctrl mod line but no entries in listBox1.
                    Assert.Empty(Lines(kve, "listBox1"));
                }
            }
        }

        /// <summary>
        /// Opens the editor on a ctrl as Config > Key/Val Pairs does: the ctrl is the editor's
        /// current one, and the change event that follows fills the pages.
        /// </summary>
        private static VisualCfgEd.KeyValEd Open(VisualCfgEd.cCtrlr vce, string name)
        {
            vce.Cfg.CurrCtrl = vce.Owner.Control.FindCtrl("VisualCfgEd", name);
            VisualCfgEd.KeyValEd kve = new VisualCfgEd.KeyValEd(vce);
            vce.Cfg.KeyValEd = kve;
            kve.OwnerHasChanged(vce.MW, null);
            return kve;
        }

        private static string[] Lines(Form form, string listname)
        {
            // Find also searches nested controls; indexing [0] throws if no list has that name,
            // and Cast<string> throws if an item is not a string.
            return ((ListBox)form.Controls.Find(listname, true)[0]).Items.Cast<string>().ToArray();
        }
    }
}
