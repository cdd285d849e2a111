using System.IO;
using System.Linq;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class ToolsTests
    {
        [Fact]
        public void TheCalComparisonListsTheRegisterChangedOnTheBoard()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Control.WriteAllRegs();
                ctrlr.Control.SPIWrite(0x12, new byte[] { 0x55 }, 8);

                // Mode 0: the device's registers against the program's.
                ctrlr.Control.RunCalComparator("diff.txt", 0);

                string[] diffs = File.ReadAllLines("diff.txt").Where(l => l.StartsWith("00")).ToArray();
                string diff = Assert.Single(diffs);
                Assert.StartsWith("0012", diff);
                Assert.Contains("0055", diff);
                Assert.Contains("0007", diff);
                // The program's registers are put back on the board.
                Assert.Equal(7, ctrlr.Control.SPIRead(0x12, 8)[0]);
            }
        }

        [Fact]
        public void ConvertCalToRegArrayKeepsTheCalsOrder()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.NewCtrlr();
                cCal cal = new cCal();
                cal.CalArray.AddRange(new[] { "<SPICal>", "\t<Section Type=\"GLOBAL\">",
                    "\t\t<Reg Addr=\"10\" Value=\"2C\" Desc=\"a\"/>", "\t\t<Reg Addr=\"8\" Value=\"1\" Desc=\"b\"/>",
                    "\t\t<Reg Addr=\"F\" Value=\"3\" Desc=\"c\"/>", "\t</Section>", "</SPICal>" });

                var regs = ctrlr.Control.ConvertCalToRegArray(cal);

                Assert.Equal(new ulong[] { 0x10, 0x8, 0xF }, regs.Select(r => r.Regaddr));
                Assert.Equal(new ulong[] { 0x2C, 0x1, 0x3 }, regs.Select(r => r.Regval));
            }
        }

        [Fact]
        public void Set45RegsWritesTheIndexRegistersOfTheProtocol()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Cfg.Reg4Index = 0x02;
                ctrlr.Cfg.Reg5Index = 0x10;
                ctrlr.Control.Set45Regs(false);
                Assert.Equal(0x02, ctrlr.Control.SPIRead(4, 8)[0]);
                Assert.Equal(0x10, ctrlr.Control.SPIRead(5, 8)[0]);

                ctrlr.Cfg.NewSPIProtocol = true;
                ctrlr.Cfg.Reg4Index = 0x04;
                ctrlr.Cfg.Reg5Index = 0x20;
                ctrlr.Control.Set45Regs(false);
                Assert.Equal(0x04, ctrlr.Control.SPIRead(9, 8)[0]);
                Assert.Equal(0x20, ctrlr.Control.SPIRead(8, 8)[0]);
            }
        }
    }
}
