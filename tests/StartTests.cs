/*
 * Checks start-up. The program built from SPI.cfg must have the expected tabs, panels, groups and
 * control values from the cal. ReadSPICfg must report by its return value whether the start-up
 * file and the device cfg it names exist.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SPISupport;
using WindowsControlLibrary1;
using Xunit;

namespace SPITests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheDevicePagesWithTheCalValues()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Assert.True(ctrlr.ContinueLoading);

                Assert.Equal(new[] { "Global", "Generic R/W" }, ctrlr.MW.TabControl1.TabPages.Cast<TabPage>().Select(p => p.Text));
                cPage dev = ctrlr.Cfg.Global.Pages[0];
                Assert.Equal(new[] { "Pnl0001", "Pnl0002" }, dev.Panels.Select(p => p.Thepanel.Name));
                Assert.Equal(new[] { 7, 7 }, dev.Panels.Select(p => p.Ctrls.Count));
                cGroup grp = Assert.Single(dev.Panels[0].Groups);
                Assert.Equal(3, grp.Ctrls.Count);

                // The cal gives register 14 the value 1, the second item of the switched list.
                System.Windows.Forms.ComboBox mode = (System.Windows.Forms.ComboBox)env.Ctrl(ctrlr, "OutModeCmbBx");
                Assert.Equal(new object[] { "Offset binary", "Twos complement", "Gray code", "Reserved" }, mode.Items.Cast<object>());
                Assert.Equal("Twos complement", mode.Text);
                Assert.True(((CheckBox)env.Ctrl(ctrlr, "PdwnChkBx")).Checked);
                Assert.True(((RadioButton)env.Ctrl(ctrlr, "ClkDivRBtn4")).Checked);
                Assert.False(((RadioButton)env.Ctrl(ctrlr, "ClkDivRBtn1")).Checked);
                // Registers 10 and F: 2C then 01.
                Assert.Equal("2C01", env.Ctrl(ctrlr, "GainTBx").Text);
                Assert.Equal(0x15, ((SliderControl)env.Ctrl(ctrlr, "FineGainSldr")).Value);
                // The title joins the program name, the device cfg file, CSB1 and the selected
                // board.
                Assert.Equal("SPIController - DevAR01.cfg - CSB1 - HAD-0", ctrlr.MW.Text);
            }
        }

        [Fact]
        public void ReadSPICfgTellsWhetherTheStartUpFileAndItsDeviceCfgExist()
        {
            using (TestEnv env = new TestEnv())
            {
                // NewCtrlr gives a controller that has loaded nothing, so ReadSPICfg runs on its
                // own.
                cCtrlr ctrlr = env.NewCtrlr();
                ctrlr.Cfg.SPICfgFilename = "SPI.cfg";
                // A return of 0 means both the start-up file and its device cfg exist.
                Assert.Equal(0, ctrlr.Files.ReadSPICfg());
                Assert.Equal("Cfgs/DevAR01.cfg", ctrlr.Cfg.DeviceCfgFilename);

                File.WriteAllText("Other.stp", File.ReadAllText("SPI.cfg").Replace("DevAR01.cfg", "Missing.cfg"));
                ctrlr.Cfg.SPICfgFilename = "Other.stp";
                // A return of 1 means the start-up file was read but its device cfg is missing;
                // DeviceCfgFilename is then cleared.
                Assert.Equal(1, ctrlr.Files.ReadSPICfg());
                Assert.Equal("", ctrlr.Cfg.DeviceCfgFilename);

                ctrlr.Cfg.SPICfgFilename = "None.stp";
                // A return of 2 means the start-up file itself is missing.
                Assert.Equal(2, ctrlr.Files.ReadSPICfg());

                // With no start-up file read, the one saved for a picked device cfg reads back.
                ctrlr = env.NewCtrlr();
                // A fresh controller, given an EWB as StartProgram gives one, saves None.stp for
                // the picked device cfg before reading it back.
                ctrlr.EWB = new SPIBase.cSPIExecBase();
                ctrlr.Cfg.SPICfgFilename = "None.stp";
                ctrlr.Cfg.DeviceCfgFilename = "Cfgs/DevAR01.cfg";
                ctrlr.Files.SaveSPICfg();
                Assert.Equal(0, ctrlr.Files.ReadSPICfg());
            }
        }
    }
}
