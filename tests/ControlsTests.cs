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
                // 300 is above TrackBarMax and reads back as 255. -4 is below TrackBarMin and
                // reads back as 0.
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
                // 98 + 5 = 103 passes 100 and wraps over the 101 values 0..100 to 2. Then 2 - 5 =
                // -3 wraps back to 98.
                spin.UpButton();
                Assert.Equal(2, spin.Value);
                spin.DownButton();
                Assert.Equal(98, spin.Value);
            }
        }
    }
}
