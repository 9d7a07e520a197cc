/*
 * Checks how the main window reads the unit's replies through parseCmd into its controls and what
 * it sends back, together with closing, restarting from a stored flash, and opening a serial port
 * on its own. Most tests share the fixture's session; those that close or restart a unit make
 * their own UnitSession and dispose of it.
 */
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Streamer.Tests
{
    /// <summary>
    /// In the "unit" collection, so the start and close of separate sessions never overlap with the
    /// shared one.
    /// </summary>
    [Collection("unit")]
    public class StartRulesTests : IClassFixture<SessionFixture>
    {
        private UnitSession s;

        public StartRulesTests(SessionFixture fixture)
        {
            s = fixture.Session;
        }

        void Parse(string reply)
        {
            s.Ui(() => s.Call("parseCmd", reply));
        }

        bool Checked(string name)
        {
            // Some of the names belong to check boxes and others to radio buttons, so the control
            // type is tested first before Checked is read.
            return s.Ui(() => s.Get<ButtonBase>(name) is CheckBox ? s.Get<CheckBox>(name).Checked : s.Get<RadioButton>(name).Checked);
        }

        decimal Number(string name)
        {
            return s.Ui(() => s.Get<NumericUpDown>(name).Value);
        }

        [Fact]
        public void ClosingStopsTheThreadAndClosesThePort()
        {
            // An own session, because closing it would spoil the one the other tests share.
            using (UnitSession own = new UnitSession())
            {
                StreamerIO streamer = own.Get<StreamerIO>("streamer");
                own.Close();
                Assert.False(own.Form.Visible);
                Assert.False(streamer.IsOpen);
                // The private thread field "t" is read by reflection; after Close that thread must
                // no longer be alive.
                Assert.False(((Thread)typeof(StreamerIO).GetField("t", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(streamer)).IsAlive);
                // Forcing a collection and running the finalizers after the close makes a
                // finalizer that fails show up inside this test.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
        }

        [Fact]
        public void SettingStoredWithFComesBackOnTheNextStart()
        {
            string[] flash;
            using (UnitSession first = new UnitSession())
            {
                int mark = first.Mark();
                first.Ui(() => first.Get<NumericUpDown>("numericUpDownBottomMask").Value = 33);
                // Setting the bottom mask sends the masking command with 33 in its second field,
                // then F.
                Assert.Equal(new[] { "H 0 33 0 0 0", "F" }, first.SentAfter(mark, 2));
                first.Close();
                // Read only after Close, once the session's flash file holds the stored setting.
                flash = System.IO.File.ReadAllLines(first.FlashFile);
            }
            // The second session starts from those flash lines, so 33 has to come back from the
            // unit's store.
            using (UnitSession second = new UnitSession(flash))
                Assert.Equal(33, second.Ui(() => second.Get<NumericUpDown>("numericUpDownBottomMask").Value));
        }

        [Fact]
        public void SerialPortReadsNothingAndDisposesUnderMono()
        {
            using (UnitSession own = new UnitSession(false))
            {
                ExSerialPort port = new ExSerialPort(own.Port, 38400, Parity.None, 8, StopBits.One);
                port.ReadTimeout = 1000;
                port.RtsEnable = true;
                port.Open();
                // Nothing has been sent to this port, so ReadExisting returns an empty string
                // rather than blocking.
                Assert.Equal("", port.ReadExisting());
                port.Close();
                port.Dispose();
            }
        }

        [Fact]
        public void RateAndSourceBits()
        {
            Parse("A d");
            // Each A reply sets the rate, source and punch controls together; A d is the only one
            // here that turns the punch on.
            Assert.True(Checked("radioButtonRatePulldown") && Checked("radioButtonHdmi") && Checked("checkBoxStreamerPunch"));
            Parse("A 2");
            Assert.True(Checked("radioButtonRateFollowInput") && Checked("radioButtonHdsdi") && !Checked("checkBoxStreamerPunch"));
            Parse("A 18");
            Assert.True(Checked("radioButtonRateFlat") && Checked("radioButtonHdsdi"));
        }

        [Fact]
        public void StreamerColourCodesAndInvertedBottomMaskGoBackAsTheyCame()
        {
            int mark = s.Mark();
            Parse("C 1 28 0 64 0 ff 10 0");
            // The first streamer swatch's pixel shows full red and green with no blue.
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), s.Ui(() => ((Bitmap)s.Get<PictureBox>("pictureBoxStreamer0").Image).GetPixel(0, 0).ToArgb()));
            // The bottom mask track bar shows 255 minus the reply's field 10 (16), which is 239.
            Assert.Equal(239, s.Ui(() => s.Get<TrackBar>("trackBarStreamerBottomMask").Value));
            s.Ui(() => s.Call("sendStreamerMsg"));
            // Sending the streamer settings back yields exactly the line that was parsed, so the
            // inversion undoes itself.
            Assert.Equal(new[] { "C 1 28 0 64 0 ff 10 0" }, s.SentAfter(mark, 1));
        }

        [Fact]
        public void PunchReverseFlagsAndRadius()
        {
            Parse("E f000 80 80 40 2 32 2 3");
            Assert.True(new[] { 1, 2, 3, 4 }.All(i => Checked("checkBoxRevPunch" + i)));
            Assert.Equal(128, s.Ui(() => s.Get<TrackBar>("trackBarPunchRadius").Value));
            // Only the first reverse flag is set by E 1000, and the radius differs from the first
            // reply's.
            Parse("E 1000 80 80 1 2");
            Assert.True(Checked("checkBoxRevPunch1") && !Checked("checkBoxRevPunch4"));
            Assert.Equal(270, s.Ui(() => s.Get<TrackBar>("trackBarPunchRadius").Value));
        }

        [Fact]
        public void MaskingTakesItsOptionalFields()
        {
            Parse("H 1 2 3 4 5");
            // A two-field H changes only top and bottom; left, right and matte keep the 3, 4 and 5
            // from before.
            Parse("H 5 6");
            Assert.Equal(new decimal[] { 5, 6, 3, 4, 5 }, new[] { "Top", "Bottom", "Left", "Right", "Matte" }.Select(n => Number(n == "Matte" ? "numericUpDownMatte" : "numericUpDown" + n + "Mask")));
            Parse("H 1 2 7 8");
            // Four fields change left and right, and the matte keeps 5.
            Assert.Equal(new decimal[] { 7, 8, 5 }, new[] { "numericUpDownLeftMask", "numericUpDownRightMask", "numericUpDownMatte" }.Select(Number));
        }

        [Fact]
        public void TrimIsInStepsOfAFiftieth()
        {
            Parse("J -25");
            // Trim is shown in fiftieths: -25 / 50 = -0.500.
            Assert.Equal("-0.500", s.Ui(() => s.Get<TextBox>("textBoxTrim").Text));
            Parse("J 5");
            int mark = s.Mark();
            s.Ui(() => s.Get<Button>("buttonRetard").PerformClick());
            // Retard sends one step less than the current trim of 5.
            Assert.Equal(new[] { "J 4" }, s.SentAfter(mark, 1));
        }

        [Fact]
        public void CountdownSendsOnceForSeveralChanges()
        {
            int mark = s.Mark();
            s.Ui(() => s.Call("trackBar_Scroll", null, System.EventArgs.Empty));
            Thread.Sleep(150);
            s.Ui(() => s.Call("trackBar_Scroll", null, System.EventArgs.Empty));
            Thread.Sleep(1000);
            // Two scrolls 150 ms apart lead to a single C command within the next second.
            Assert.Single(s.Sent(mark), l => l.StartsWith("C "));
        }
    }
}
