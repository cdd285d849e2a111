using System.Linq;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class EditorTests
    {
        /// <summary>
        /// Opens the editor from the running SPI program, as its Tools menu does, and loads the
        /// shipped device cfg as the editor's Device Cfg Open does.
        /// </summary>
        private static VisualCfgEd.cCtrlr OpenEditorOnShippedDevice(cCtrlr ctrlr)
        {
            ctrlr.LoadVisualCfgEd();
            VisualCfgEd.cCtrlr vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
            vce.Cfg.PageAddedFromCfg = true;
            vce.Files.ReadDeviceInfo("Cfgs/DevAR01.cfg");
            vce.Cfg.DeviceCfgFilename = "Cfgs/DevAR01.cfg";
            vce.Files.ReadDevCfg("Cfgs/DevAR01.cfg");
            vce.Files.ReadDeviceCal(vce.Cfg.DeviceCalFilename);
            ctrlr.Control.LoadRegIndexes("VisualCfgEd");
            ctrlr.Control.LoadCtrls("VisualCfgEd", true, 0);
            vce.Control.SetOPMode(true);
            vce.Cfg.PageAddedFromCfg = false;
            vce.Show();
            return vce;
        }

        [Fact]
        public void TheShippedDeviceCfgBuildsTheEditorTree()
        {
            using (TestEnv env = new TestEnv())
            {
                VisualCfgEd.cCtrlr vce = OpenEditorOnShippedDevice(env.StartProgram("SPI.cfg"));

                Assert.Equal(new[] { "GlobalPage001", "GlobalPage002" }, vce.MW.TreeView1.Nodes.Cast<TreeNode>().Select(n => n.Name));
                TreeNode page = vce.MW.TreeView1.Nodes[0];
                Assert.Equal(new[] { "Pnl0001", "Pnl0002" }, page.Nodes.Cast<TreeNode>().Select(n => n.Name));
                TreeNode panel = page.Nodes[0];
                Assert.Equal(new[] { "OutModeLbl", "OutModeCmbBx", "RangeLbl", "RangeCmbBx", "PdwnChkBx", "ResetBtn", "LedChkBx", "Grp0001" },
                    panel.Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal(3, panel.Nodes["Grp0001"].Nodes.Count);

                Assert.Equal("Page", vce.Control.GetNodeType(page.Name));
                Assert.Equal("CmbBx", vce.Control.GetNodeType("OutModeCmbBx"));
                Assert.Equal("RBtn", vce.Control.GetNodeType("ClkDivRBtn2"));
                Assert.Same(vce.Cfg.Global.Pages[0], vce.Control.FindPage("GlobalPage001"));
                Assert.Null(vce.Control.FindPage("NoPage"));
            }
        }

        [Fact]
        public void SavePageCfgThenReadPageCfgKeepsThePage()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                VisualCfgEd.cCtrlr vce = OpenEditorOnShippedDevice(ctrlr);
                vce.Files.SavePageCfg(vce.Cfg.Global.Pages[0], "DevAGlobalPage001.cfp", false);

                // Closing the editor and opening it again gives an empty one.
                vce.Close();
                ctrlr.LoadVisualCfgEd();
                vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
                Assert.Empty(vce.Cfg.Global.Pages);
                vce.Files.ReadPageCfg("DevAGlobalPage001.cfp");

                cPage page = Assert.Single(vce.Cfg.Global.Pages);
                Assert.Equal("GlobalPage001", page.Name);
                Assert.Equal(3, page.Panels[0].Groups[0].Ctrls.Count);
                cCtrl gain = page.Panels[1].Ctrls.Single(c => c.Name == "GainTBx");
                Assert.Equal(0x10UL, gain.Regaddr);
                Assert.Equal(2, gain.Regcnt);
                Assert.Equal(7, gain.MSB);
                Assert.Equal(4, page.Panels[0].Ctrls.Single(c => c.Name == "OutModeCmbBx").CtrlExtList[0].Keys.Count);
            }
        }
    }
}
