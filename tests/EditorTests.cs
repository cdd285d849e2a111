/*
 * Tests for the VisualCfgEd editor opened from the running SPI program. OpenEditorOnShippedDevice
 * loads a device cfg into the editor in the same order its menu commands would, and the tests then
 * check the tree of pages, panels, controls and groups that it builds, a page cfg saved and read
 * back, the pages group file named after the device, and mouse drags that select and widen items.
 */
using System.IO;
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
        /// shipped device cfg as the editor's Device Cfg Open does with the name its file dialog
        /// gives, after Set Page Cfg Path chose pagecfgpath (if any).
        /// </summary>
        private static VisualCfgEd.cCtrlr OpenEditorOnShippedDevice(cCtrlr ctrlr, string filename = "Cfgs/DevAR01.cfg", string pagecfgpath = null)
        {
            // The editor's controller is reached through the program's Cfg only after
            // LoadVisualCfgEd has run.
            ctrlr.LoadVisualCfgEd();
            VisualCfgEd.cCtrlr vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
            vce.Cfg.PageCfgPath = pagecfgpath;
            // PageAddedFromCfg stays true only while the device's pages are being loaded and is
            // cleared once loading is done.
            vce.Cfg.PageAddedFromCfg = true;
            vce.Files.ReadDeviceInfo(filename);
            // The base name is taken from the name as given, so ".\Cfgs/DevAR01.cfg" yields
            // "DevAR01".
            vce.Cfg.DeviceCfgFilenameBase = vce.Files.ExtractFilenameBase(filename);
            vce.Cfg.DeviceCfgFilename = filename;
            vce.Files.ReadDevCfg(filename);
            vce.Files.ReadDeviceCal(vce.Cfg.DeviceCalFilename);
            // Register indexes and controls are loaded under the editor's name so that they are
            // kept apart from the program's own "SPISupport" set.
            ctrlr.Control.LoadRegIndexes("VisualCfgEd");
            ctrlr.Control.LoadCtrls("VisualCfgEd", true, 0);
            vce.Control.SetOPMode(true);
            vce.Cfg.PageAddedFromCfg = false;
            if (pagecfgpath != null)
            {
                // For example, pagecfgpath D gives D\DevAR01.pgp, which the second test checks
                // does exist.
                vce.Cfg.PagesGrpFilename = pagecfgpath + "\\" + vce.Cfg.DeviceCfgFilenameBase + ".pgp";
                vce.Control.CreateGrpPage();
            }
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
                // Grp0001 must hold the three radio buttons as its own child nodes.
                Assert.Equal(3, panel.Nodes["Grp0001"].Nodes.Count);
            }
        }

        [Fact]
        public void DeviceCfgPickedInTheFileDialogLoadsItsPagesAndNamesThePagesGrpFileAfterTheDevice()
        {
            using (TestEnv env = new TestEnv())
            {
                // Mono's file dialog, starting in .\Cfgs, gives the picked file as .\Cfgs/DevAR01.cfg.
                VisualCfgEd.cCtrlr vce = OpenEditorOnShippedDevice(env.StartProgram("SPI.cfg"), @".\Cfgs/DevAR01.cfg", env.Dir);

                Assert.Equal("DevAR01", vce.Cfg.DeviceCfgFilenameBase);
                Assert.Equal(new[] { "GlobalPage001", "GlobalPage002" }, vce.MW.TreeView1.Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.True(File.Exists(Path.Combine(env.Dir, "DevAR01.pgp")));
            }
        }

        [Fact]
        public void SavePageCfgThenReadPageCfgKeepsThePage()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                VisualCfgEd.cCtrlr vce = OpenEditorOnShippedDevice(ctrlr);
                // The first page is saved to its own .cfp file before the editor is closed.
                vce.Files.SavePageCfg(vce.Cfg.Global.Pages[0], "DevAGlobalPage001.cfp", false);

                // Closing the editor and opening it again gives an empty one.
                vce.Close();
                ctrlr.LoadVisualCfgEd();
                vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
                Assert.Empty(vce.Cfg.Global.Pages);
                vce.Files.ReadPageCfg("DevAGlobalPage001.cfp");

                // Reading the file back must give exactly one page, with the same group, the same
                // register layout for GainTBx and the four combo box keys.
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

        /// <summary>
        /// Sends a left-button press at (x0, y0) and a release at (x1, y1), with no mouse moves in
        /// between.
        /// </summary>
        private static void Drag(MouseEventHandler down, MouseEventHandler up, Control on, int x0, int y0, int x1, int y1)
        {
            down(on, new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
            up(on, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
        }

        [Fact]
        public void ADragTowardTheUpperLeftSelectsAndTheRightHandleWidensTheSelection()
        {
            using (TestEnv env = new TestEnv())
            {
                VisualCfgEd.cCtrlr vce = OpenEditorOnShippedDevice(env.StartProgram("SPI.cfg"));
                VisualCfgEd.cVisualCfgEd ed = vce.MW;
                cPage page = vce.Cfg.Global.Pages[0];
                Panel pnl2 = page.Panels[1].Thepanel;
                GroupBox grp = page.Panels[0].Groups[0].Thegroup;
                Control rbtn = page.Panels[0].Groups[0].Ctrls[0].Thectrl;
                ((TabControl)page.Thepage.Parent).SelectedTab = page.Thepage;
                // On the page, ending in the gap above the panels: Pnl0002 (Left 376, Width 380).
                Drag(ed.PageOnMouseDown, ed.PageOnMouseUp, page.Thepage, 500, 320, 370, 4);
                // Its right handle, 4 right of the border on the grid of 8, moved by 24.
                Drag(ed.PageOnMouseDown, ed.PageOnMouseUp, page.Thepage, 760, 158, 784, 158);
                // The press at 760 is 376 + 380 + 4, and the width becomes 380 + 24 = 404.
                Assert.Equal(404, pnl2.Width);
                // On Pnl0001, ending above Grp0001 (Left 8, Width 340).
                Drag(ed.PanelOnMouseDown, ed.PanelOnMouseUp, page.Panels[0].Thepanel, 350, 220, 300, 140);
                Drag(ed.PanelOnMouseDown, ed.PanelOnMouseUp, page.Panels[0].Thepanel, 352, 180, 376, 180);
                // Grp0001's handle at 352 is 8 + 340 + 4, and the width becomes 340 + 24 = 364.
                Assert.Equal(364, grp.Width);
                // In Grp0001, ending above ClkDivRBtn1 (Left 8, Width 100).
                Drag(ed.GrpOnMouseDown, ed.GrpOnMouseUp, grp, 115, 50, 4, 20);
                Drag(ed.GrpOnMouseDown, ed.GrpOnMouseUp, grp, 112, 34, 136, 34);
                // The button's handle at 112 is 8 + 100 + 4, and the width becomes 100 + 24 = 124.
                Assert.Equal(124, rbtn.Width);
            }
        }
    }
}
