using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SPIGroupLauncher;
using Xunit;

namespace SPITests
{
    public class LauncherTests
    {
        private static T Field<T>(GrpLauncherForm form, string name)
        {
            return (T)typeof(GrpLauncherForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(GrpLauncherForm form, string handler)
        {
            typeof(GrpLauncherForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        [Fact]
        public void StartReopensTheGroupAndSaveGrpOpenGrpRoundTrip()
        {
            using (new TestEnv())
            using (GrpLauncherForm form = new GrpLauncherForm())
            {
                ListBox list = Field<ListBox>(form, "CfgsLBx");
                Assert.Equal(new object[] { "[1]     DevA.stp" }, list.Items.Cast<object>());

                list.Items.Add("DevC.stp");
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
                string dir = Path.Combine(env.Dir, "x.y");
                Directory.CreateDirectory(dir);
                File.Copy("Cfgs/DevAR01.cal", Path.Combine(dir, "DevAR01.cal"));
                File.WriteAllText(Path.Combine(dir, "DevAR01.cfg"), File.ReadAllText("Cfgs/DevAR01.cfg").Replace("Cfgs/DevAR01.cal", Path.Combine(dir, "DevAR01.cal")));
                Field<TextBox>(form, "StartUpFilenameTBx").Text = "DevB";
                Call(form, "StartUpFilenameTBx_Leave");
                Field<ComboBox>(form, "ChipSelCmbBx").Text = "2";
                Field<TextBox>(form, "DevCfgFilenameTBx").Text = Path.Combine(dir, "DevAR01.cfg");

                Call(form, "AddBtn_Click");

                Assert.Equal("[2]     DevB.stp", Field<ListBox>(form, "CfgsLBx").Items[1]);
                string cfg = File.ReadAllText(Path.Combine(dir, "DevAG1R01.cfg"));
                Assert.Contains("<DeviceCal Parameter=\"" + Path.Combine(dir, "DevAG1R01.cal") + "\" />", cfg);
                Assert.Contains("<ChipSel Parameter=\"2\" />", cfg);
                Assert.Equal("<!-- " + Path.Combine(dir, "DevAG1R01.cal") + " -->", File.ReadAllLines(Path.Combine(dir, "DevAG1R01.cal"))[1]);
                Assert.Contains("<DevCfg Parameter=\"" + Path.Combine(dir, "DevAG1R01.cfg") + "\"/>", File.ReadAllText("DevB.stp"));
            }
        }
    }
}
