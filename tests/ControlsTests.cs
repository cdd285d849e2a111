/*
 * Unit tests for the custom controls of WindowsControlLibrary1, each built on its own outside the
 * program. They check that the slider clamps its value, that the spin control wraps around, that a
 * step set by a function key reaches the spinner's rate, and that radio groups lay out their
 * buttons.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsControlLibrary1;
using Xunit;

namespace SPITests
{
    public class ControlsTests
    {
        [Fact]
        public void SliderClampsValueToItsTrackBarRange()
        {
            using (SliderControl slider = new SliderControl())
            {
                slider.TrackBarMin = 0;
                slider.TrackBarMax = 255;
                // Values outside the range are clamped rather than refused: 300 becomes 255, and
                // -4 becomes 0.
                slider.Value = 300;
                Assert.Equal(255, slider.Value);
                slider.Value = -4;
                Assert.Equal(0, slider.Value);
            }
        }

        [Fact]
        public void SpinControlWrapsPastItsLimits()
        {
            using (SpinControl spin = new SpinControl())
            {
                spin.Minimum = 0;
                spin.Maximum = 100;
                spin.Increment = 5;
                spin.Value = 98;
                // 98 + 5 = 103 passes the maximum of 100 and wraps over the 101 values 0..100 to
                // 2; going down, 2 - 5 = -3 wraps back to 98.
                spin.UpButton();
                Assert.Equal(2, spin.Value);
                spin.DownButton();
                Assert.Equal(98, spin.Value);
            }
        }

        [Fact]
        public void TheSpinnersRateAndRateBoxFollowAStepSetByAFunctionKey()
        {
            using (SpinnerControl spinner = new SpinnerControl())
            {
                // F2 on the spin box: a step of 100, then the spin box is left.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spinner.SpinControl, new object[] { new KeyEventArgs(Keys.F2) });
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spinner.SpinControl, new object[] { EventArgs.Empty });
                Assert.Equal(100, spinner.Rate);
                Assert.Equal("100", spinner.RateTBx.Text);
            }
        }

        [Fact]
        public void EachRadioButtonThatInitAddsHasARowAndATextOfItsOwn()
        {
            using (RadioGrpCntrl group = new RadioGrpCntrl())
            {
                // Init(2) must yield three buttons, which the two asserts check by their distinct
                // tops and distinct texts.
                group.Init(2);
                RadioButton[] buttons = group.Controls[0].Controls.OfType<RadioButton>().ToArray();
                Assert.Equal(3, buttons.Select(b => b.Top).Distinct().Count());
                Assert.Equal(3, buttons.Select(b => b.Text).Distinct().Count());
            }
        }
    }
}
