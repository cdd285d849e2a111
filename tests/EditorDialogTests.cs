using System.Linq;
using System.Reflection;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class EditorDialogTests
    {
        /// <summary>
        /// Opens an empty editor from the running SPI program and makes a page and a panel, with
        /// the Cfg values that cPageTypeDlg and cBaseCtrlInfoDlg store before their callers run
        /// CreatePage and CreatePanel.
        /// </summary>
        private static VisualCfgEd.cCtrlr OpenEditorWithNewPanel(cCtrlr ctrlr)
        {
            ctrlr.LoadVisualCfgEd();
            VisualCfgEd.cCtrlr vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
            vce.Show();

            vce.Cfg.Type = "Page";
            vce.Cfg.Pagename = "GlobalPage003";
            vce.Cfg.PageText = "Extra";
            vce.Cfg.PageUsage = "General";
            vce.MW.CreatePage();

            vce.Cfg.Type = "Pnl";
            vce.Cfg.Ctrlname = "Pnl0010";
            vce.Cfg.Width = 420;
            vce.Cfg.Height = 260;
            vce.MW.CreatePanel();
            return vce;
        }

        /// <summary>
        /// The Cfg values that cBaseCtrlInfoDlg stores for New TextBox on the selected panel.
        /// </summary>
        private static void NewGainTBx(VisualCfgEd.cCtrlr vce)
        {
            vce.Cfg.Type = "TBx";
            vce.Cfg.Ctrlname = "GainXTBx";
            vce.Cfg.Text = "";
            vce.Cfg.Left = 8;
            vce.Cfg.Top = 120;
            vce.Cfg.Usage = 1;
            vce.Cfg.ReadWrite = 1;
            vce.Cfg.RegAddr = 0x22;
            vce.Cfg.RegQty = 2;
            vce.Cfg.LSBBit = 0;
            vce.Cfg.MSBBit = 7;
            vce.Cfg.Weight = 1;
            vce.Cfg.RegDesc = "Gain";
            vce.Cfg.FxNames.Clear();
            vce.Cfg.FxNames.Add("SetReg");
            vce.MW.CreateCtrl();
        }

        [Fact]
        public void ANewCtrlGoesIntoThePanelWithItsRegisterFieldsAndSavingKeepsIt()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                VisualCfgEd.cCtrlr vce = OpenEditorWithNewPanel(ctrlr);
                NewGainTBx(vce);

                cPage page = vce.Control.FindPage("GlobalPage003");
                cCtrl gain = Assert.Single(page.Panels.Single(p => p.Name == "Pnl0010").Ctrls);
                Assert.Equal("GainXTBx", gain.Name);
                Assert.Equal(0x22UL, gain.Regaddr);
                Assert.Equal(2, gain.Regcnt);
                Assert.Equal(7, gain.MSB);
                Assert.Equal(new[] { "SetReg" }, gain.FxNames);

                Assert.Equal(0, vce.Files.SavePageCfg(page, "Extra.cfp", false));
                vce.Close();
                ctrlr.LoadVisualCfgEd();
                vce = (VisualCfgEd.cCtrlr)ctrlr.Cfg.VisualCfgEdCtrlr;
                Assert.Equal(0, vce.Files.ReadPageCfg("Extra.cfp"));

                gain = vce.Owner.Control.FindCtrl("VisualCfgEd", "GainXTBx");
                Assert.Equal("Pnl0010", gain.PnlOwner);
                Assert.Equal("TBx", gain.Type);
                Assert.Equal(0x22UL, gain.Regaddr);
                Assert.Equal(2, gain.Regcnt);
                Assert.Equal(7, gain.MSB);
                Assert.Equal(1, gain.Usage);
            }
        }

        [Fact]
        public void APastedCtrlIsRenamedWithTheModifier()
        {
            using (TestEnv env = new TestEnv())
            {
                VisualCfgEd.cCtrlr vce = OpenEditorWithNewPanel(env.StartProgram("SPI.cfg"));
                NewGainTBx(vce);
                // What AdjNameDlg stores; then the steps of PasteItems for a copied ctrl.
                vce.Cfg.ModifierText = "Copy";
                cCtrl source = vce.Owner.Control.FindCtrl("VisualCfgEd", "GainXTBx");
                Invoke(vce.MW, "SetCfgCtrlParams", source);
                vce.Cfg.Ctrlname = (string)Invoke(vce.MW, "AdjName", vce.Cfg.Ctrlname, vce.Cfg.ModifierText);
                vce.Cfg.PnlOwner = vce.Cfg.CurrPnl.Name;
                vce.Cfg.PageOwner = "";
                vce.Cfg.GrpOwner = "";
                vce.Cfg.CtrlFromFile = true;
                vce.MW.SetTreeSelectionNode();
                vce.MW.CreateCtrl();
                vce.Cfg.CtrlFromFile = false;

                // The modifier goes before the type and the tab's page number follows it.
                cCtrl copy = vce.Owner.Control.FindCtrl("VisualCfgEd", "GainXCopyTBx003");
                Assert.NotNull(copy);
                Assert.Equal("Pnl0010", copy.PnlOwner);
                Assert.Equal(0x22UL, copy.Regaddr);
                Assert.Equal(2, vce.Control.FindPnl("Pnl0010").Ctrls.Count);
            }
        }

        private static object Invoke(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(obj, args);
        }
    }
}
