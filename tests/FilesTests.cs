using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class FilesTests
    {
        private static List<cRegister> Regs(cCtrlr ctrlr)
        {
            return ctrlr.Cfg.Global.Regs;
        }

        [Fact]
        public void SaveDeviceCalThenReadDeviceCalGivesBackEveryRegister()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                foreach (cRegister reg in Regs(ctrlr))
                    reg.Regval = (reg.Regaddr * 3) & 0xFF;
                // ToArray takes the snapshot now; a lazy Select would only be read at the assert,
                // after the registers are zeroed.
                ulong[] saved = Regs(ctrlr).Select(r => r.Regval).ToArray();
                ctrlr.Files.SaveDeviceCal("Saved.cal");

                foreach (cRegister reg in Regs(ctrlr))
                    reg.Regval = 0;
                ctrlr.Cfg.CalFilename = "Saved.cal";
                // Because every register was zeroed first, the read must restore each value; the
                // test expects 0 as the return on success.
                Assert.Equal(0, ctrlr.Files.ReadDeviceCal());

                Assert.Equal(saved, Regs(ctrlr).Select(r => r.Regval));
                // The controls show the read cal: register 14 holds 3C, whose bits 1..0 are 0.
                Assert.Equal("Offset binary", env.Ctrl(ctrlr, "OutModeCmbBx").Text);
            }
        }

        [Fact]
        public void NewDUTLeavesTheBoardAtTheCalValues()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                foreach (cRegister reg in Regs(ctrlr))
                    ctrlr.Control.SPIWrite(reg.Regaddr, new byte[] { 0xEE }, 8);

                ctrlr.MW.NewDUT();

                Dictionary<ulong, byte> cal = new Dictionary<ulong, byte>
                {
                    { 0x0, 0 }, { 0x8, 1 }, { 0x9, 2 }, { 0xF, 1 }, { 0x10, 0x2C }, { 0x11, 0x15 }, { 0x12, 7 }, { 0x13, 0 }, { 0x14, 1 }, { 0x15, 3 }
                };
                foreach (KeyValuePair<ulong, byte> reg in cal)
                    Assert.Equal(reg.Value, ctrlr.Control.SPIRead(reg.Key, 8)[0]);
            }
        }

        [Fact]
        public void GetAllRegsShowsAValueWrittenToTheBoard()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Assert.True(((CheckBox)env.Ctrl(ctrlr, "PdwnChkBx")).Checked);
                ctrlr.Control.WriteAllRegs();
                // Writes 0 to register 8 on the board behind the program, whose image still holds
                // the value that leaves PdwnChkBx checked.
                ctrlr.Control.SPIWrite(8, new byte[] { 0 }, 8);

                ctrlr.Control.GetAllRegs(true);

                Assert.False(((CheckBox)env.Ctrl(ctrlr, "PdwnChkBx")).Checked);
                Assert.Equal(0UL, ctrlr.Control.FindReg(8).Regval);
            }
        }

        [Fact]
        public void WriteAllRegsLeavesEachChannelsImageItsOwn()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                cChannel a = new cChannel("A"), b = new cChannel("B");
                a.Regs.Add(new cRegister(0x30, 1, "a", 8));
                // Both channels hold a register at the same address 0x30, so a write that read
                // back across channels would leave one image holding the other's value.
                b.Regs.Add(new cRegister(0x30, 2, "b", 8));
                ctrlr.Cfg.ADC.Channels.Add(a);
                ctrlr.Cfg.ADC.Channels.Add(b);

                ctrlr.Control.WriteAllRegs();

                Assert.Equal(1UL, a.Regs[0].Regval);
                Assert.Equal(2UL, b.Regs[0].Regval);
            }
        }
    }
}
