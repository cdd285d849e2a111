/*
 * Drives the visual cfg editor of a started program through its own menu and button handlers, with
 * TestEnv.Raise filling each modal dialog and pressing its OK, then checks that each dialog's
 * values reached the model. The steps build on one another: the page comes before the panel, the
 * panel before the text box it owns, and that box before its copy and paste.
 */
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class EditorDialogTests
    {
        [Fact]
        public void EachEditorDialogOpenedByItsHandlerAppliesItsOK()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The editor is loaded before its controller is read from Cfg.VisualCfgEdCtrlr;
                // the cast expects that slot to hold a VisualCfgEd.cCtrlr.
                ctrlr.LoadVisualCfgEd();
                VisualCfgEd.cCtrlr vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
                vce.Show();
                TreeView tree = vce.MW.TreeView1;

                // Add A Page, then New Panel on it and New TextBox on the panel.
                TestEnv.Raise(vce.MW, "PageAddTSBtn_Click", f =>
                {
                    TestEnv.Box(f, "PagenameTBx").Text = "GlobalPage003";
                    ((ComboBox)TestEnv.Box(f, "PageUsageCmbBx")).SelectedItem = "General";
                });
                TestEnv.Raise(vce.MW, "NewPanelTSMItem_Click", f => TestEnv.Box(f, "NameTBx").Text = "Pnl0010");
                TestEnv.Raise(vce.MW, "NewTBxTSMItem_Click", f =>
                {
                    TestEnv.Box(f, "NameTBx").Text = "GainXTBx";
                    // The test expects the register address box to be read as hex: the text 22
                    // becomes 0x22, not decimal 22.
                    TestEnv.Box(f, "RegAddrTBx").Text = "22";
                    TestEnv.Box(f, "RegQtyTBx").Text = "2";
                    TestEnv.Box(f, "MSBBitTBx").Text = "7";
                    TestEnv.Box(f, "FxNamesTBx").Text = "SetReg";
                });
                Assert.NotNull(vce.Control.FindPage("GlobalPage003"));
                cCtrl gain = vce.Owner.Control.FindCtrl("VisualCfgEd", "GainXTBx");
                Assert.Equal("Pnl0010", gain.PnlOwner);
                Assert.Equal(0x22UL, gain.Regaddr);
                Assert.Equal(2, gain.Regcnt);
                Assert.Equal(7, gain.MSB);
                Assert.Equal(new[] { "SetReg" }, gain.FxNames);

                // Copy, then Paste with a name modifier: it goes before the type and the tab's
                // page number follows it.
                tree.SelectedNode = tree.Nodes.Find("GainXTBx", true)[0];
                ContextMenu menu = TestEnv.Box(vce.MW, "GlobalPage003").ContextMenu;
                // The first menu item copies the tree's selected node, so the selection above must
                // come first.
                menu.MenuItems[0].PerformClick();
                // The handler is raised with the second menu item as sender, as that item's click
                // would raise it; with GainXTBx, modifier Copy and page 003, the paste gives GainX
                // + Copy + TBx + 003.
                TestEnv.Raise(vce.MW, "CTXMItem_Click", f => TestEnv.Box(f, "ModifierTBx").Text = "Copy", menu.MenuItems[1]);
                cCtrl copy = vce.Owner.Control.FindCtrl("VisualCfgEd", "GainXCopyTBx003");
                Assert.Equal("Pnl0010", copy.PnlOwner);
                Assert.Equal(0x22UL, copy.Regaddr);

                TestEnv.Raise(vce.MW, "CalFileInfoTSMItem_Click", f => TestEnv.Box(f, "CalDescTBx").Text = "Bench cal");
                Assert.Equal("Bench cal", vce.Cfg.CalDesc);
                string[] shown = null;
                TestEnv.Raise(vce.MW, "HelpTopicsTSMItem_Click", f => shown = ((TextBox)TestEnv.Box(f, "HelpTopicsTBx")).Lines);
                Assert.Equal(vce.Cfg.HelpTopics, shown);
            }
        }
    }
}
