/*
 * Checks memory maps and the poll timer. A file loads into the profile and coefficient maps,
 * saves, and loads back unchanged, and a coefficient byte reversal holds through that round trip.
 * The maps go to the board and read back into separate maps. The poll timer stops at its maximum
 * count and applies its end controls. Blocks renders a map as hex address=value pairs for
 * comparison.
 */
using System.IO;
using System.Linq;
using SPISupport;
using Xunit;

namespace SPITests
{
    public class MemMapTests
    {
        private static string Blocks(cMemoryMap map)
        {
            // Each block gives its address in hex, an equals sign and its value in base 16; blocks
            // are joined by spaces, as in 100=0123456789ABCDEF.
            return string.Join(" ", map.MemoryMapBlocks.Select(b => b.BlockAddr.ToString("X") + "=" + b.BlockValue.ToString(16)));
        }

        [Fact]
        public void AMemoryMapLoadsSavesAndLoadsAgainToTheSameBlocks()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                Assert.True(ctrlr.Files.ReadMemoryMap("DevA_MemMap.xml"));
                Assert.Equal("100=0123456789ABCDEF", Blocks(ctrlr.Cfg.ProfileMemoryMap));
                Assert.Equal("200=00FF", Blocks(ctrlr.Cfg.CoefficientMemoryMap));

                ctrlr.Files.SaveMemoryMap("Saved_MemMap.xml", ctrlr.Cfg.ProfileMemoryMap, ctrlr.Cfg.CoefficientMemoryMap);
                ctrlr.Files.ReadMemoryMap("Saved_MemMap.xml");
                Assert.Equal("100=0123456789ABCDEF", Blocks(ctrlr.Cfg.ProfileMemoryMap));
                Assert.Equal("200=00FF", Blocks(ctrlr.Cfg.CoefficientMemoryMap));

                // A byte-reversed coefficient map is saved reversed again.
                ctrlr.Cfg.CoefficientMemoryMapByteReverse = true;
                ctrlr.Files.ReadMemoryMap("DevA_MemMap.xml");
                // With reversal on, the file's 00FF is held as FF00; saving writes it back as
                // 00FF, and reading that reverses it to FF00 again.
                Assert.Equal("200=FF00", Blocks(ctrlr.Cfg.CoefficientMemoryMap));
                ctrlr.Files.SaveMemoryMap("Saved_MemMap.xml", ctrlr.Cfg.ProfileMemoryMap, ctrlr.Cfg.CoefficientMemoryMap);
                ctrlr.Files.ReadMemoryMap("Saved_MemMap.xml");
                Assert.Equal("200=FF00", Blocks(ctrlr.Cfg.CoefficientMemoryMap));
            }
        }

        [Fact]
        public void AMemoryMapWrittenToTheBoardReadsBack()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                ctrlr.Files.ReadMemoryMap("DevA_MemMap.xml");
                ctrlr.Control.FillMemoryMap();
                // FillMemoryMap writes the loaded maps to the board, and ReadMemoryMap fills the
                // separate Read maps, so the loaded maps alone can't make the check pass.
                ctrlr.Control.ReadMemoryMap();
                Assert.Equal("100=0123456789ABCDEF", Blocks(ctrlr.Cfg.ReadProfileMemoryMap));
                Assert.Equal("200=00FF", Blocks(ctrlr.Cfg.ReadCoefficientMemoryMap));
            }
        }

        [Fact]
        public void PollingEndsAtMaxCountAndSetsTheEndControls()
        {
            using (TestEnv env = new TestEnv())
            {
                cCtrlr ctrlr = env.StartProgram("SPI.cfg");
                cPollTimer pt = ctrlr.Cfg.PollTimer;
                cVariantData off = new cVariantData();
                off.Assign("ULong", "0");
                // When polling ends, PdwnChkBx's Value is set to the ULong 0.
                pt.EndCtrlList.Add(new cPollTimerItem("PdwnChkBx", "Value", null, off, null));
                pt.MaxCount = 3;
                pt.Start();

                // The tick handler is called directly with a null sender and args, one poll per
                // call.
                ctrlr.Control.Polltimer_Tick(null, null);
                ctrlr.Control.Polltimer_Tick(null, null);
                Assert.True(pt.IsRunning);
                Assert.Equal(1UL, ctrlr.Control.FindCtrl("SPISupport", "PdwnChkBx").Value);

                ctrlr.Control.Polltimer_Tick(null, null);
                Assert.False(pt.IsRunning);
                Assert.Equal(0UL, pt.Count);
                Assert.Equal(0UL, ctrlr.Control.FindCtrl("SPISupport", "PdwnChkBx").Value);
            }
        }
    }
}
