/*
 * Checks tools reached from the main window: the cal comparator, the test vector run, the script
 * log and the cryptology dialog. Each test changes the board or the files and runs the tool
 * through its handler or method. It then checks the file the tool writes, the list it shows or the
 * board state left behind.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
                // Writes 0x55 to register 0x12 on the board only; the program's image keeps 7.
                ctrlr.Control.SPIWrite(0x12, new byte[] { 0x55 }, 8);

                // Mode 0: the device's registers against the program's.
                ctrlr.Control.RunCalComparator("diff.txt", 0);

                // Keeps only the lines that start with 00, as the four-digit register addresses
                // do.
                string[] diffs = File.ReadAllLines("diff.txt").Where(l => l.StartsWith("00")).ToArray();
                string diff = Assert.Single(diffs);
                Assert.StartsWith("0012", diff);
                Assert.Contains("0055", diff);
                // The line holds the address, the board's 0055 and the program's 0007.
                Assert.Contains("0007", diff);
                // The program's registers are put back on the board.
                Assert.Equal(7, ctrlr.Control.SPIRead(0x12, 8)[0]);
            }
        }

        [Fact]
        public void ATestVectorRunWritesItsPatternAndListsARegisterThatReadsBackOtherwise()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // Each read first sets the read request bit, 1, in register 7.
                ctrlr.Cfg.EnReadReqBit = true;
                ctrlr.Cfg.TransferReg = 7;
                // The handler leaves the form in Cfg.TestVect, where the test picks it up.
                TestEnv.Raise(ctrlr.MW, "TestVectTSMItem_Click");
                TestVectForm tv = ctrlr.Cfg.TestVect;
                ((ComboBox)TestEnv.Box(tv, "TVTypeCmbBx")).SelectedItem = "01010101";
                TestEnv.Box(tv, "HiBoundaryTBx").Text = "8";
                TestEnv.Raise(tv, "HiBoundaryTBx_Leave");
                TestEnv.Box(tv, "LoBoundaryTBx").Text = "x7";
                TestEnv.Raise(tv, "LoBoundaryTBx_Leave");
                // The text x7 is replaced when the box is left, so the range runs from 6 to 8.
                Assert.Equal("0006", TestEnv.Box(tv, "LoBoundaryTBx").Text);
                TestEnv.Raise(tv, "RunBtn_Click");

                Assert.Equal(0x55, ctrlr.Control.SPIRead(6, 8)[0]);
                Assert.Equal(0x55, ctrlr.Control.SPIRead(8, 8)[0]);
                // The listed register is 7, the transfer register that each read first writes,
                // with pattern 0055 and read value 0002.
                Assert.Equal(new object[] { "0007  0055  0002" }, ((ListBox)TestEnv.Box(tv, "ErrorLBx")).Items.Cast<object>());
            }
        }

        [Fact]
        public void WithTheScriptLogOnAControlsWriteAddsItsLine()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // Clear with no log file named yet only says so.
                ctrlr.Cfg.ScriptLogFilename = null;
                // The dialog is built directly and disposed by the using block.
                using (SPIScriptDlog dlg = new SPIScriptDlog(ctrlr))
                    TestEnv.Raise(dlg, "ClearBtn_Click");
                TestEnv.Raise(ctrlr.MW, "ScriptFilesTSMItem_Click", f =>
                {
                    ((CheckBox)TestEnv.Box(f, "EnLogfileCkBx")).Checked = true;
                    // Ticking the box and naming Spi.scl before OK turns logging on.
                    TestEnv.Box(f, "LogfileTBx").Text = "Spi.scl";
                });
                CheckBox pdwn = (CheckBox)env.Ctrl(ctrlr, "PdwnChkBx");
                pdwn.Checked = false;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);

                // One control write gives one log line, starting with W, the address 0008 and the
                // data 00.
                Assert.StartsWith("W 0008 00 OK", Assert.Single(File.ReadAllLines("Spi.scl")));
            }
        }

        [Fact]
        public void EncryptThenDecryptGivesTheFileBack()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                TestEnv.Raise(ctrlr.MW, "CryptologyTSMItem_Click");
                cCryptologyDlog dlg = ctrlr.Cfg.CryptologyDlog;
                // What Open File reads from the file that its dialog gives.
                dlg.ReadFile("Macros/DevA.mgp");
                TestEnv.Box(dlg, "EncryptedFilenameTBx").Text = "Enc.mgp";
                // Encrypt writes the loaded file's bytes to the name in EncryptedFilenameTBx.
                TestEnv.Raise(dlg, "EncryptBtn_Click");
                // The encrypted file is loaded next, so that Decrypt works on it and not on the
                // plain file.
                dlg.ReadFile("Enc.mgp");
                TestEnv.Box(dlg, "DecryptedFilenameTBx").Text = "Dec.mgp";
                TestEnv.Raise(dlg, "DecryptBtn_Click");

                byte[] plain = File.ReadAllBytes("Macros/DevA.mgp");
                Assert.NotEqual(plain, File.ReadAllBytes("Enc.mgp"));
                Assert.Equal(plain, File.ReadAllBytes("Dec.mgp"));
            }
        }
    }
}
