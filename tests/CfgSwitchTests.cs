/*
 * Tests what the SPI program keeps and changes when its device cfg is switched at run time or a
 * cal file is compared against the loaded one. Each test starts the program in a TestEnv on
 * SPI.cfg, drives calls on the controller and then checks the main window, the register image, the
 * board as read back through SPIRead, and the saved cfg. Calls that may raise modal windows go
 * through Answering, which runs them off the test thread while that thread pumps messages and
 * closes each modal form it finds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class CfgSwitchTests
    {
        /// <summary>
        /// Runs a call on a thread of its own, as the script server does, while the window's
        /// thread runs; the modal windows it shows are closed, and their kinds returned.
        /// </summary>
        private static List<string> Answering(Action call)
        {
            // Filled only from the Tick handler, which a WinForms Timer runs on the thread that
            // pumps its messages, here the test thread inside DoEvents.
            List<string> shown = new List<string>();
            Timer closer = new Timer();
            closer.Interval = 50;
            closer.Tick += (s, e) =>
            {
                // ToArray takes a copy of the modal forms first, because each Close changes
                // Application.OpenForms while it would still be enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    shown.Add(f.GetType().Name);
                    f.Close();
                }
            };
            closer.Start();
            // The call runs on a pool thread so the test thread stays free to pump messages and
            // let the Timer tick.
            Task t = Task.Run(call);
            // Wait(10) returns false while the call is still running; if the call throws, Wait
            // rethrows it wrapped in an AggregateException and the loop ends.
            while (!t.Wait(10))
            {
                Application.DoEvents();
            }
            // Stopped before returning so that later steps of the test are not affected by forms
            // this timer closes.
            closer.Stop();
            return shown;
        }

        [Fact]
        public void NewCfgOnAFileThatIsNoDeviceCfgKeepsTheLoadedDevice()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // A cal file copied under a .cfg name gives NewCfg a file that is not a device
                // cfg.
                File.Copy("Cfgs/DevAR01.cal", "Cfgs/NoCfg.cfg");
                int tabs = ctrlr.MW.TabControl1.TabPages.Count;
                int regs = ctrlr.Cfg.Global.Regs.Count;

                // The refused switch must have raised an ErrorDlog among the modal windows that
                // were closed.
                Assert.Contains("ErrorDlog", Answering(() => ctrlr.Control.NewCfg("Cfgs/NoCfg.cfg")));

                Assert.Equal("Cfgs/DevAR01.cfg", ctrlr.Cfg.DeviceCfgFilename);
                Assert.Equal(tabs, ctrlr.MW.TabControl1.TabPages.Count);
                Assert.Equal(regs, ctrlr.Cfg.Global.Regs.Count);
                Assert.NotNull(ctrlr.Control.FindCtrl("SPISupport", "PdwnChkBx"));
                // Saving proves that the kept device cfg name is also what gets written back into
                // SPI.cfg.
                ctrlr.Files.SaveSPICfg();
                Assert.Contains("<DevCfg Parameter=\"Cfgs/DevAR01.cfg\"/>", File.ReadAllText("SPI.cfg"));
            }
        }

        [Fact]
        public void BackOnTheFirstCfgWritesReachTheBoardAgain()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Answering(() => ctrlr.Control.NewCfg("Cfgs/DevBR01.cfg"));
                Answering(() => ctrlr.Control.NewCfg("Cfgs/DevAR01.cfg"));

                // DevAR01 names no ForceHdwTranslation: the evaluation board is used again.
                ctrlr.Control.SPIWrite(0x20, new byte[] { 0x3C, 0x3D, 0x3E }, 24);
                // Reading back the three bytes written at 0x20, with 24 bits, shows the writes
                // reached the board and not only the image.
                Assert.Equal(new byte[] { 0x3C, 0x3D, 0x3E }, ctrlr.Control.SPIRead(0x20, 24));
            }
        }

        [Fact]
        public void TheMacroGroupFollowsTheCfgAndAPlainReadEnablesTheEditor()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // Makes an encoded copy of DevA.mgp in which every byte is XORed with 0x11 and has
                // its top bit set.
                File.WriteAllBytes("Macros/DevAEnc.mgp", File.ReadAllBytes("Macros/DevA.mgp").Select(b => (byte)((b ^ 0x11) | 0x80)).ToArray());
                ctrlr.Files.ReadMacroGrp("Macros/DevAEnc.mgp");
                ctrlr.Files.ReadMacroGrp("Macros/DevAEnc.mgp");
                ctrlr.Files.ReadMacroGrp("Macros/DevA.mgp");
                // After the plain read that follows the two encoded ones, the macro editor's menu
                // item must not be left in the inhibitors list.
                Assert.DoesNotContain("LaunchMacroEditorMItem", ctrlr.Cfg.MenuInhibitorsList);

                // DevBR01 names no macro group.
                Answering(() => ctrlr.Control.NewCfg("Cfgs/DevBR01.cfg"));
                Assert.Empty(ctrlr.Cfg.MacroGroup.Macros);
            }
        }

        [Fact]
        public void ACalComparisonLeavesControlsImageAndBoardAsTheyWere()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                // The board is first brought in line with the image, and then power-down is
                // unchecked and applied, so the snapshot taken next holds a changed control.
                ctrlr.Control.WriteAllRegs();
                CheckBox pdwn = (CheckBox)env.Ctrl(ctrlr, "PdwnChkBx");
                pdwn.Checked = false;
                ctrlr.Control.Any_Click(pdwn, EventArgs.Empty);
                string before = string.Join("\n", ctrlr.Control.ConvertAllRegsToCal("SPISupport", true).CalArray);

                // Current against the device's own cal, which succeeds, then against another
                // device's cal, which aborts; last the device's defaults against a cal whose
                // registers fit no section of this device, which does not load.
                File.WriteAllText("Other.cal", File.ReadAllText("Cfgs/DevAR01.cal").Replace("GLOBAL", "NOSUCH"));
                // Each tuple pairs a cal file with the comparison mode that is set on the dialog's
                // private field before the run.
                foreach (Tuple<string, int> run in new[] { Tuple.Create("Cfgs/DevAR01.cal", 2), Tuple.Create("Cfgs/DevBR01.cal", 2), Tuple.Create("Other.cal", 1) })
                {
                    cCalDiffDlg dlg = new cCalDiffDlg(ctrlr, "", 0);
                    // Private fields are set through reflection in place of the dialog's own file
                    // choice and mode choice.
                    typeof(cCalDiffDlg).GetField("dInputFilename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, run.Item1);
                    typeof(cCalDiffDlg).GetField("dCompMode", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, run.Item2);
                    TestEnv.Raise(dlg, "RunBtn_Click");
                    dlg.Dispose();

                    // After every run the image as cal text, the check box, register 8 on the
                    // board and the cal filename must all match what they were before.
                    Assert.Equal(before, string.Join("\n", ctrlr.Control.ConvertAllRegsToCal("SPISupport", true).CalArray));
                    Assert.False(pdwn.Checked);
                    Assert.Equal(0, ctrlr.Control.SPIRead(8, 8)[0]);
                    Assert.Equal("Cfgs/DevAR01.cal", ctrlr.Cfg.CalFilename);
                }
            }
        }
    }
}
