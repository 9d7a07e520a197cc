using Xunit;

namespace Streamer.Tests
{
    public class TcCalculatorTests
    {
        /// <summary>
        /// A drop-frame count, as the MIDI export's start event turns it into its timecode: a ten
        /// minute block's first minute has 1800 frames, the others 1798 labelled from 02.
        /// </summary>
        [Fact]
        public void DropFrameCountsNearAMinuteGiveTheirOwnLabels()
        {
            TcCalculator tc = new TcCalculator();
            Assert.Equal("00:00:59:28", tc.BinaryFramesToTc(1798, TCTYPE.TCDF));
            Assert.Equal("00:01:00:02", tc.BinaryFramesToTc(1800, TCTYPE.TCDF));
            Assert.Equal("00:01:59:29", tc.BinaryFramesToTc(3597, TCTYPE.TCDF));
            Assert.Equal("00:02:00:02", tc.BinaryFramesToTc(3598, TCTYPE.TCDF));
            Assert.Equal("00:10:00:00", tc.BinaryFramesToTc(17982, TCTYPE.TCDF));
        }
    }
}
