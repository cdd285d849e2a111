/*
 * Checks the macro group both in files and on the board. An encrypted group reads as the plain one
 * and locks the macro editor, and a name with markup characters survives a save and read. A macro
 * run leaves its values on the board and in the controls, while recording adds a control change to
 * the selected macro instead of writing it. Describe turns a whole group into one string, so that
 * one assert compares two groups.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class MacroTests
    {
        [Fact]
        public void AnEncryptedMacroGroupReadsAsThePlainOne()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The Cryptology dialog's cipher: bits 4 and 0 flipped, bit 7 set.
                byte[] plain = File.ReadAllBytes("Macros/DevA.mgp");
                File.WriteAllBytes("Macros/DevAEnc.mgp", plain.Select(b => (byte)((b ^ 0x11) | 0x80)).ToArray());

                // The plain group is read first to get the reference description and to show that
                // the editor is not inhibited before the encrypted read.
                ctrlr.Files.ReadMacroGrp("Macros/DevA.mgp");
                string before = Describe(ctrlr.Cfg.MacroGroup);
                Assert.DoesNotContain("LaunchMacroEditorMItem", ctrlr.Cfg.MenuInhibitorsList);

                ctrlr.Files.ReadMacroGrp("Macros/DevAEnc.mgp");
                Assert.Equal(before, Describe(ctrlr.Cfg.MacroGroup));
                // Describe writes each macro as its name, a colon and its components as hex
                // addr=value, so Standby with (8,0) and (9,1) gives Standby: 8=0 9=1.
                Assert.Contains("Standby: 8=0 9=1", before);
                // An encrypted group can't be edited.
                Assert.Contains("LaunchMacroEditorMItem", ctrlr.Cfg.MenuInhibitorsList);
            }
        }

        [Fact]
        public void AMacroNamedWithMarkupCharactersIsSavedAndReadBack()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Cfg.MacroGroup.Macros[0].Name = "Gain <A & \"B\">";
                // The selected macro is renamed along with the macro, so the read-back check of
                // SelectedMacro uses the new name.
                ctrlr.Cfg.MacroGroup.SelectedMacro = ctrlr.Cfg.MacroGroup.Macros[0].Name;
                string before = Describe(ctrlr.Cfg.MacroGroup);

                ctrlr.Files.SaveMacroGrp(ctrlr.Cfg.MacroGroupFilename);
                Assert.True(ctrlr.Files.ReadMacroGrp(ctrlr.Cfg.MacroGroupFilename));
                Assert.Equal(before, Describe(ctrlr.Cfg.MacroGroup));
                Assert.Equal("Gain <A & \"B\">", ctrlr.Cfg.MacroGroup.SelectedMacro);
            }
        }

        private static string Describe(cMacroGroup group)
        {
            return string.Join("; ", group.Macros.Select(m => m.Name + ":" +
                string.Concat(m.MacroComponents.Select(c => string.Format(" {0:X}={1:X}", c.Addr, c.Value)))));
        }

        [Fact]
        public void RunningAMacroLeavesItsValuesOnTheBoardAndInTheControls()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The image is put on the board first, so the macro's writes are the only change
                // that follows.
                ctrlr.Control.WriteAllRegs();
                ctrlr.Control.RunMacro("Standby");

                Assert.Equal(0, ctrlr.Control.SPIRead(8, 8)[0]);
                Assert.Equal(1, ctrlr.Control.SPIRead(9, 8)[0]);
                Assert.False(((CheckBox)env.Ctrl(ctrlr, "PdwnChkBx")).Checked);
                Assert.True(((RadioButton)env.Ctrl(ctrlr, "ClkDivRBtn2")).Checked);
            }
        }

        [Fact]
        public void RecordingAddsAControlChangeToTheSelectedMacro()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Control.WriteAllRegs();
                ctrlr.Cfg.MacroEditorDlg = new MacroEditorDlg(ctrlr);
                ctrlr.Cfg.MacroGroup.SelectedMacro = "Init";
                ctrlr.Cfg.StartRecording = true;

                CheckBox pdwn = (CheckBox)env.Ctrl(ctrlr, "PdwnChkBx");
                pdwn.Checked = false;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);

                // The recorded change is the last component: a write of 0 to register 8, the
                // register of the now unchecked PdwnChkBx.
                cMacroComponent added = ctrlr.Cfg.MacroGroup.GetSelectedMacro().MacroComponents.Last();
                Assert.Equal(8UL, added.Addr);
                Assert.Equal(0UL, added.Value);
                Assert.True(added.WriteCommand);
                // Recorded, not written.
                Assert.Equal(1, ctrlr.Control.SPIRead(8, 8)[0]);
            }
        }
    }
}
