/*
 * Checks that control changes and device selection reach the hardware layers. It covers a plug-in
 * board when the device cfg forces hardware translation, the board's USB IO line, and the selected
 * board, kept or replaced as the board count changes. The counts come from environment variables,
 * each set before the program starts and cleared in finally so that later tests see the default.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DortaTor;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class HardwareTests
    {
        [Fact]
        public void WithForceHdwTranslationAControlChangeReachesThePlugInBoard()
        {
            Environment.SetEnvironmentVariable("PLUGIN_BOARD_COUNT", "1");
            try
            {
                using (TestEnv env = new TestEnv())
                {
                    // A start-up file that differs from SPI.cfg only in naming DevBR01.cfg as its
                    // device cfg.
                    File.WriteAllText("DevB.stp", File.ReadAllText("SPI.cfg").Replace("DevAR01.cfg", "DevBR01.cfg"));
                    cCtrlr ctrlr = env.StartProgram("DevB.stp");
                    Assert.True(ctrlr.Cfg.ForceHdwTranslation);

                    CheckBox standby = (CheckBox)env.Ctrl(ctrlr, "StandbyChkBx");
                    standby.Checked = false;
                    // The program's click handler is called directly with the box as sender, as a
                    // user's click would raise it.
                    ctrlr.Control.Any_Click(standby, EventArgs.Empty);

                    // Bit 3 of register 20 cleared, through the plug-in board's register write.
                    Assert.Equal(0UL, ctrlr.Cfg.RegisterController.Read(0x20, 8).Value);
                    PlugInStandIn.StandInBoard board = (PlugInStandIn.StandInBoard)ctrlr.Cfg.PlugInHardware;
                    // Framed by the SPI protocol: a write of 1 byte to address 20, then the data.
                    Assert.Contains("002000", board.SentFrames.Select(f => f.ToString(16)));

                    standby.Checked = true;
                    ctrlr.Control.Any_Click(standby, EventArgs.Empty);
                    // Setting bit 3 again gives 1 << 3 = 8.
                    Assert.Equal(8UL, ctrlr.Cfg.RegisterController.Read(0x20, 8).Value);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PLUGIN_BOARD_COUNT", null);
            }
        }

        [Fact]
        public void TheBoardsUSBIOLineFollowsTheUSBIOCheckBox()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                CheckBox led = (CheckBox)env.Ctrl(ctrlr, "LedChkBx");
                led.Checked = true;
                ctrlr.Control.Any_Click(led, EventArgs.Empty);
                Assert.Equal(1, HadBoardApi.HadBoard.Board.UsbIO[0]);

                led.Checked = false;
                ctrlr.Control.Any_Click(led, EventArgs.Empty);
                Assert.Equal(0, HadBoardApi.HadBoard.Board.UsbIO[0]);
            }
        }

        [Fact]
        public void FindDevicesKeepsTheSelectedBoardWhileItIsThere()
        {
            Environment.SetEnvironmentVariable("HADBOARD_COUNT", "2");
            try
            {
                using (TestEnv env = new TestEnv())
                {
                    cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                    ctrlr.Cfg.USBChan = "HAD-1";
                    // The HAD-1 choice is applied before the search, so FindDevices has a selected
                    // board to keep.
                    ctrlr.Control.UpdateSelectedDevice();
                    Assert.Equal(2, ctrlr.Control.FindDevices());
                    Assert.Equal("HAD-1", ctrlr.Cfg.USBChan);

                    // With one board, HAD-1 is gone, and FindDevices falls back to HAD-0, the only
                    // one left.
                    Environment.SetEnvironmentVariable("HADBOARD_COUNT", "1");
                    ctrlr.Control.FindDevices();
                    Assert.Equal("HAD-0", ctrlr.Cfg.USBChan);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("HADBOARD_COUNT", null);
            }
        }
    }
}
