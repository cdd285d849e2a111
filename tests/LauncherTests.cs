/*
 * Tests the group launcher window. Each test builds a fresh temporary working folder holding the
 * data files and creates a GrpLauncherForm. It finds the form's controls by name, sets their text
 * and raises the form's handlers by reflection through TestEnv. It then checks the list box
 * entries and the files written to disk.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SPIGroupLauncher;
using Xunit;

namespace SPITests
{
    public class LauncherTests
    {
        [Fact]
        public void StartReopensTheGroupAndSaveGrpOpenGrpRoundTrip()
        {
            using (new TestEnv())
            using (GrpLauncherForm form = new GrpLauncherForm())
            {
                ListBox list = (ListBox)TestEnv.Box(form, "CfgsLBx");
                // Constructing the form already fills the list with DevA.stp at chip select 1,
                // before any call.
                Assert.Equal(new object[] { "[1]     DevA.stp" }, list.Items.Cast<object>());

                // Added raw, with no "[n]" prefix, to see how saving and reopening treat a line
                // lacking a chip select.
                list.Items.Add("DevC.stp");
                // SaveGrp and OpenGrp return 0 on success. OpenGrp returns -1 for a file that
                // doesn't exist.
                Assert.Equal(0, form.SaveGrp("Other.sgp"));
                Assert.Equal(0, form.OpenGrp("Other.sgp"));
                // A line without a chip select gets "[?]".
                Assert.Equal(new object[] { "[1]     DevA.stp", "[?]  DevC.stp" }, list.Items.Cast<object>());
                Assert.Equal(-1, form.OpenGrp("Missing.sgp"));
            }
        }

        [Fact]
        public void AddMakesTheChipSelectCopiesBesideACfgInAFolderWithADot()
        {
            using (TestEnv env = new TestEnv())
            using (GrpLauncherForm form = new GrpLauncherForm())
            {
                // The dot in the folder name means the derived names must be cut at the file
                // name's own dot, not at one earlier in the path.
                string dir = Path.Combine(env.Dir, "x.y");
                Directory.CreateDirectory(dir);
                File.Copy("Cfgs/DevAR01.cal", Path.Combine(dir, "DevAR01.cal"));
                // The copied cfg's DeviceCal path is rewritten to point at the cal copy in the new
                // folder.
                File.WriteAllText(Path.Combine(dir, "DevAR01.cfg"), File.ReadAllText("Cfgs/DevAR01.cfg").Replace("Cfgs/DevAR01.cal", Path.Combine(dir, "DevAR01.cal")));
                TestEnv.Box(form, "StartUpFilenameTBx").Text = "DevB";
                // Raised by hand because setting Text fires no focus events.
                TestEnv.Raise(form, "StartUpFilenameTBx_Leave");
                TestEnv.Box(form, "ChipSelCmbBx").Text = "2";
                TestEnv.Box(form, "DevCfgFilenameTBx").Text = Path.Combine(dir, "DevAR01.cfg");

                TestEnv.Raise(form, "AddBtn_Click");

                Assert.Equal("[2]     DevB.stp", ((ListBox)TestEnv.Box(form, "CfgsLBx")).Items[1]);
                // With chip select 2, DevAR01.cfg yields DevAG1R01.cfg and DevAG1R01.cal beside
                // it.
                string cfg = File.ReadAllText(Path.Combine(dir, "DevAG1R01.cfg"));
                Assert.Contains("<DeviceCal Parameter=\"" + Path.Combine(dir, "DevAG1R01.cal") + "\" />", cfg);
                Assert.Contains("<ChipSel Parameter=\"2\" />", cfg);
                // The cal copy's second line names its own path in an XML comment.
                Assert.Equal("<!-- " + Path.Combine(dir, "DevAG1R01.cal") + " -->", File.ReadAllLines(Path.Combine(dir, "DevAG1R01.cal"))[1]);
                // DevB.stp is written in the working folder and points at the new cfg.
                Assert.Contains("<DevCfg Parameter=\"" + Path.Combine(dir, "DevAG1R01.cfg") + "\"/>", File.ReadAllText("DevB.stp"));
            }
        }

        [Fact]
        public void AddWithAnIncompleteEntryOrATakenStartUpNameMakesAndRewritesNoFile()
        {
            using (new TestEnv())
            using (GrpLauncherForm form = new GrpLauncherForm())
            {
                ListBox list = (ListBox)TestEnv.Box(form, "CfgsLBx");
                // Snapshots taken before three refused adds, compared below.
                string[] cfgs = Directory.GetFiles("Cfgs");
                string deva = File.ReadAllText("DevA.stp");
                TestEnv.Box(form, "StartUpFilenameTBx").Text = "DevB";
                TestEnv.Raise(form, "StartUpFilenameTBx_Leave");
                TestEnv.Box(form, "ChipSelCmbBx").Text = "2";
                TestEnv.Box(form, "DevCfgFilenameTBx").Text = "Cfgs/Missing.cfg";
                TestEnv.Raise(form, "AddBtn_Click");
                // No chip select.
                TestEnv.Box(form, "DevCfgFilenameTBx").Text = "Cfgs/DevAR01.cfg";
                ((ComboBox)TestEnv.Box(form, "ChipSelCmbBx")).SelectedIndex = -1;
                TestEnv.Raise(form, "AddBtn_Click");
                // A start-up file that exists, its overwrite declined.
                TestEnv.Box(form, "StartUpFilenameTBx").Text = "DevA";
                TestEnv.Raise(form, "StartUpFilenameTBx_Leave");
                TestEnv.Box(form, "ChipSelCmbBx").Text = "2";
                // Raise closes the overwrite question without OK, which declines it.
                TestEnv.Raise(form, "AddBtn_Click");
                Assert.Equal(cfgs, Directory.GetFiles("Cfgs"));
                Assert.Equal(deva, File.ReadAllText("DevA.stp"));

                // The start-up file of an added entry is not taken for the next one.
                TestEnv.Box(form, "StartUpFilenameTBx").Text = "DevB";
                TestEnv.Raise(form, "StartUpFilenameTBx_Leave");
                TestEnv.Raise(form, "AddBtn_Click");
                string devb = File.ReadAllText("DevB.stp");
                TestEnv.Box(form, "ChipSelCmbBx").Text = "3";
                // This second add still names DevB, so it must leave DevB.stp unchanged and add no
                // list entry.
                TestEnv.Raise(form, "AddBtn_Click");
                Assert.Equal(devb, File.ReadAllText("DevB.stp"));
                Assert.Equal(new object[] { "[1]     DevA.stp", "[2]     DevB.stp" }, list.Items.Cast<object>());
            }
        }
    }
}
