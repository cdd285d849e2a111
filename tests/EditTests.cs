using System;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class EditTests
    {
        private static byte Board(cCtrlr ctrlr, ulong addr)
        {
            // This reads one byte from the board, not from the register image.
            return ctrlr.Control.SPIRead(addr, 8)[0];
        }

        [Fact]
        public void ACheckBoxClickSetsItsBitAndKeepsTheOthers()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The image is F0 with bit 0 clear, so checking power-down must set only bit 0.
                ctrlr.Control.FindReg(8).Regval = 0xF0;
                CheckBox pdwn = (CheckBox)env.Ctrl(ctrlr, "PdwnChkBx");
                pdwn.Checked = true;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);
                Assert.Equal(0xF1, Board(ctrlr, 8));

                pdwn.Checked = false;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);
                Assert.Equal(0xF0, Board(ctrlr, 8));
            }
        }

        [Fact]
        public void AComboBoxSelectionWritesTheKeyOfTheChosenItem()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Control.FindReg(0x14).Regval = 0xF0;
                // Item 2 gets key 3, so the written value shows the key: F0 becomes F3, where the
                // index would give F2.
                ctrlr.Control.FindCtrl("SPISupport", "OutModeCmbBx").CtrlExtList[0].Keys[2] = "3";
                System.Windows.Forms.ComboBox mode = (System.Windows.Forms.ComboBox)env.Ctrl(ctrlr, "OutModeCmbBx");
                mode.SelectedIndex = 2;
                ctrlr.Control.Any_SelectionChangeCommitted(mode, EventArgs.Empty);
                Assert.Equal(0xF3, Board(ctrlr, 0x14));
            }
        }

        [Fact]
        public void ATextBoxValueIsSplitOverItsRegistersWithinItsLimits()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Control gain = env.Ctrl(ctrlr, "GainTBx");
                string loaded = gain.Text;
                // Above AcceptableMax 3FFF: refused, the box shows the cal's value again.
                gain.Text = "4000";
                ctrlr.Control.Any_Leave(gain, EventArgs.Empty);
                Assert.Equal(loaded, gain.Text);

                // This value is within the limit, so it is written over the two registers.
                gain.Text = "1234";
                ctrlr.Control.Any_Leave(gain, EventArgs.Empty);
                // StdByteOrder: the control's own register, 10, takes the high byte.
                Assert.Equal(0x12, Board(ctrlr, 0x10));
                Assert.Equal(0x34, Board(ctrlr, 0xF));

                // A write to the lower register, as a script or a macro makes it, shows in the box.
                ctrlr.Control.SPIWriteEnc(0xF, new byte[] { 0x77 }, 8, "gain_lsb");
                // The high byte 12 stays from register 10, and the low byte 77 comes from F.
                Assert.Equal("1277", gain.Text);
            }
        }

        [Fact]
        public void ASoftResetWritesItsBitThenLeavesTheResetValueInTheImage()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Control reset = env.Ctrl(ctrlr, "ResetBtn");
                // A device that clears the bit itself: the board keeps the pulse, the image the
                // reset value.
                ctrlr.Control.FindCtrl("SPISupport", "ResetBtn").SelfResetWithoutWrite = true;
                ctrlr.Control.Any_Click(reset, EventArgs.Empty);
                // The board keeps the pulse bit 20 in register 0, while the image holds the reset
                // value 0.
                Assert.Equal(0x20, Board(ctrlr, 0));
                Assert.Equal(0UL, ctrlr.Control.FindReg(0).Regval);

                // The shipped cfg's: the reset value is written as well.
                ctrlr.Control.FindCtrl("SPISupport", "ResetBtn").SelfResetWithoutWrite = false;
                ctrlr.Control.Any_Click(reset, EventArgs.Empty);
                // Now the reset value 0 follows the pulse on the board.
                Assert.Equal(0, Board(ctrlr, 0));
            }
        }

        [Fact]
        public void AValueModifierChainChangesTheValueWritten()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Control scale = env.Ctrl(ctrlr, "ScaleTBx");
                scale.Text = "5";
                // 5 × 2 + 1 = 11. Adding before multiplying would give 12.
                ctrlr.Control.Any_Leave(scale, EventArgs.Empty);
                // Mult by 2, then Add 1.
                Assert.Equal(11, Board(ctrlr, 0x15));
            }
        }
    }
}
