/*
 * Tests how edits made in the program's controls reach the register image and the board. Each test
 * starts the program, changes a control or the cfg object behind it, calls the controller's event
 * handler directly as the window would, and reads the result back from the board with Board.
 * Modifier builds value modifiers so that one table-driven test can cover each function and data
 * type.
 */
using System;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class EditTests
    {
        /// <summary>
        /// Reads 8 bits at addr from the board and returns that single byte.
        /// </summary>
        private static byte Board(cCtrlr ctrlr, ulong addr)
        {
            return ctrlr.Control.SPIRead(addr, 8)[0];
        }

        [Fact]
        public void ACheckBoxClickSetsItsBitAndKeepsTheOthers()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The image is preset to 0xF0 so that the check can show the upper bits are kept
                // while bit 0 changes.
                ctrlr.Control.FindReg(8).Regval = 0xF0;
                CheckBox pdwn = (CheckBox)env.Ctrl(ctrlr, "PdwnChkBx");
                pdwn.Checked = true;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);
                // 0xF0 | 0x01 = 0xF1; unchecking the box clears only bit 0 again.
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
                // The key of item 2 is set to "3", so selecting that item must OR 3 into 0xF0,
                // giving 0xF3.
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

                gain.Text = "1234";
                ctrlr.Control.Any_Leave(gain, EventArgs.Empty);
                // StdByteOrder: the control's own register, 10, takes the high byte.
                Assert.Equal(0x12, Board(ctrlr, 0x10));
                // 0x1234 is split as 0x12 into register 0x10 and 0x34 into register 0xF.
                Assert.Equal(0x34, Board(ctrlr, 0xF));

                // A write to the lower register, as a script or a macro makes it, shows in the box.
                ctrlr.Control.SPIWriteEnc(0xF, new byte[] { 0x77 }, 8, "gain_lsb");
                // The high byte 0x12 is kept and the new low byte 0x77 shows, so the box reads
                // "1277".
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
                // The board still holds the reset bit 0x20, while the image at register 0 already
                // holds 0.
                Assert.Equal(0x20, Board(ctrlr, 0));
                Assert.Equal(0UL, ctrlr.Control.FindReg(0).Regval);

                // The shipped cfg's: the reset value is written as well.
                ctrlr.Control.FindCtrl("SPISupport", "ResetBtn").SelfResetWithoutWrite = false;
                ctrlr.Control.Any_Click(reset, EventArgs.Empty);
                // With the reset value written as well, register 0 on the board reads 0.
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
                ctrlr.Control.Any_Leave(scale, EventArgs.Empty);
                // Mult by 2, then Add 1.
                Assert.Equal(11, Board(ctrlr, 0x15));
            }
        }

        [Fact]
        public void TextOfTheWrongBaseInAGenericBoxIsRefusedAndTheChipSelectKept()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                short chipsel = ctrlr.Cfg.ChipSel;
                Control len = env.Ctrl(ctrlr, "GenRegLen0TBx");
                // "abc" in the length box and "2" in a binary address box are both text the box
                // refuses.
                len.Text = "abc";
                TestEnv.Raise(ctrlr.Control, "Any_Leave", sender: len);
                Control bin = env.Ctrl(ctrlr, "GenBinAddr0TBx");
                bin.Text = "2";
                TestEnv.Raise(ctrlr.Control, "Any_Leave", sender: bin);
                // The generic register length stays at 8 and the chip select is unchanged.
                Assert.Equal(8, ctrlr.Cfg.GenericRegLen);
                Assert.Equal(chipsel, ctrlr.Cfg.ChipSel);
            }
        }

        /// <summary>
        /// sourcesandvalues holds pairs of source and value, so its length must be even or the read
        /// at i + 1 runs past the end.
        /// </summary>
        private static cValModifier Modifier(string function, string type, string dest, params string[] sourcesandvalues)
        {
            cValModifier mod = new cValModifier();
            mod.FunctionName = function;
            mod.DataType.Type = type;
            mod.DestCtrlName = dest;
            for (int i = 0; i < sourcesandvalues.Length; i += 2)
            {
                cFunctionParam param = new cFunctionParam();
                param.Source = sourcesandvalues[i];
                param.Value = sourcesandvalues[i + 1];
                mod.FunctionParams.Add(param);
            }
            return mod;
        }

        [Fact]
        public void EachModifierTypeWritesTheResultOfItsFunction()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                cCtrl scale = ctrlr.Control.FindCtrl("SPISupport", "ScaleTBx");
                System.Windows.Forms.ComboBox range = (System.Windows.Forms.ComboBox)env.Ctrl(ctrlr, "RangeCmbBx");
                range.Items.Clear();
                range.Items.AddRange(new object[] { "0", "2", "4" });
                // Text typed, modifier, value written to register 15.
                foreach (Tuple<string, cValModifier, int> run in new[]
                {
                    Tuple.Create("7", Modifier("Mod", "Double", "", "Primary", "", "Fixed", "3"), 1),
                    Tuple.Create("7", Modifier("Mod", "Hex", "", "Primary", "", "Fixed", "3"), 1),
                    Tuple.Create("9", Modifier("Div", "ULong", "", "Primary", "", "Fixed", "4"), 2),
                    Tuple.Create("101", Modifier("Add", "Bin", "", "Primary", "", "Fixed", "1"), 6),
                    Tuple.Create("-3", Modifier("RemoveSign", "Int", "", "Primary", "", "Fixed", "256"), 253),
                    Tuple.Create("200", Modifier("2sComp", "Int", "", "Primary", ""), 200),
                    Tuple.Create("5", Modifier("Mult", "Double", "NoSuchCtrl", "Primary", "", "Fixed", "2"), 10),
                    // A combo box destination selects the item holding the value.
                    Tuple.Create("2", Modifier("Add", "Double", "RangeCmbBx", "Primary", "", "Fixed", "0"), 2),
                })
                {
                    // The list is cleared first so that only this run's modifier acts on the
                    // value.
                    scale.ValModifiers.Clear();
                    scale.ValModifiers.Add(run.Item2);
                    scale.Thectrl.Text = run.Item1;
                    ctrlr.Control.Any_Leave(scale.Thectrl, EventArgs.Empty);
                    Assert.Equal(run.Item3, Board(ctrlr, 0x15));
                }
                // The last run's result of 2 must have selected the item "2" in RangeCmbBx.
                Assert.Equal("2", range.SelectedItem);
            }
        }
    }
}
