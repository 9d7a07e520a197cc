/*
 * Starts the main window against the unit and checks the queries it sends, the settings it loads,
 * and the command each control sends when clicked or changed. It also holds the "unit" collection
 * definition and the fixture that gives a test class its one shared session. Tests that need their
 * own stored replies start their own UnitSession with them. Most tests here mark the sent log
 * first and assert only on what follows that mark.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Streamer.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection from running at the same time as any other, so
    /// one unit is driven at a time.
    /// </summary>
    [CollectionDefinition("unit", DisableParallelization = true)]
    public class UnitCollection
    {
    }

    /// <summary>
    /// One Form1 against the unit's stand-in, shared by the tests of a class.
    /// </summary>
    public class SessionFixture : IDisposable
    {
        /// <summary>
        /// Created when xUnit builds the fixture, once per test class, and disposed with it.
        /// </summary>
        public UnitSession Session = new UnitSession();

        public void Dispose()
        {
            Session.Dispose();
        }
    }

    [Collection("unit")]
    public class StartTests : IClassFixture<SessionFixture>
    {
        private UnitSession s;

        public StartTests(SessionFixture fixture)
        {
            s = fixture.Session;
        }

        static MouseEventArgs Left(int x, int y)
        {
            // One left click at x, y, with no wheel movement.
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void ConnectsAndLoadsTheStoredSettings()
        {
            // Started with a stored C and J reply, so the controls show those values instead of
            // the defaults.
            using (UnitSession own = new UnitSession("C 4a3 32 0 64 0 f0 ff 0", "J 7"))
            {
                // The first command after connecting is always B.
                Assert.Equal("B", own.Sent()[0]);
                // The next sixteen commands query every setting, in this fixed order.
                Assert.Equal(new[] { "A", "C", "E", "G", "H", "J", "M 15", "Q", "U", "Y", "X", "k", "m", "n", "r", "t" }, own.Sent().Skip(1).Take(16));
                // The window title shows the model and firmware version together with the port in
                // use.
                Assert.Equal(string.Format("VM-15 V3.34.3 {0}", own.Port), own.Ui(() => own.Form.Text));
                // 50 and 240 match the hex fields 32 and f0 of the stored C reply.
                Assert.Equal(50, own.Ui(() => own.Get<TrackBar>("trackBarWidth").Value));
                Assert.Equal(240, own.Ui(() => own.Get<TrackBar>("trackBarStreamerMask").Value));
                // The stored J 7 shows as 7 / 50 = 0.140.
                Assert.Equal("0.140", own.Ui(() => own.Get<TextBox>("textBoxTrim").Text));
            }
        }

        [Fact]
        public void FindsNoUnitOnAPortThatDoesNotAnswer()
        {
            using (UnitSession own = new UnitSession(false))
            {
                // Points the port search at a device that never answers.
                Environment.SetEnvironmentVariable("FTDI_PORTS", "/dev/null");
                StreamerIO streamer = new StreamerIO();
                // Start is false and the port name falls back to "none" when no unit replies.
                Assert.False(streamer.Start);
                Assert.Equal("none", streamer.portName);
            }
        }

        [Fact]
        public void StreamerColourFromThePaletteIsSentWithItsNote()
        {
            int mark = s.Mark();
            // A palette click at x 45 picks a colour, and the swatch click applies it to streamer
            // 1.
            s.Ui(() => s.Call("pictureBoxBars_MouseDown", null, Left(45, 5)));
            s.Ui(() => s.Call("pictureBoxStreamer1_MouseDown", null, Left(5, 5)));
            // The new colour goes out, then F, then a MIDI note on with 90 as status, followed by
            // note and velocity.
            Assert.Equal(new[] { "C 493 28 0 64 0 ff ff 0", "F", "90 7D 40" }, s.SentAfter(mark, 3));
        }

        [Fact]
        public void TriggerSendsItsNote()
        {
            int mark = s.Mark();
            s.Ui(() => s.Get<Button>("buttonTrigger").PerformClick());
            Assert.Equal(new[] { "90 77 40" }, s.SentAfter(mark, 1));
        }

        [Fact]
        public void PunchClickedInThePreviewIsSentAndTriggered()
        {
            int mark = s.Mark();
            s.Ui(() =>
            {
                PictureBox preview = s.Get<PictureBox>("pictureBoxPunch");
                // Pressing and releasing at the middle of the preview places the punch there.
                s.Call("pictureBoxPunch_MouseDown", null, Left(preview.Width / 2, preview.Height / 2));
                s.Call("pictureBoxPunch_MouseUp", null, Left(preview.Width / 2, preview.Height / 2));
            });
            // The punch goes out first, then its note, then F.
            Assert.Equal(new[] { "E 1c8 77 71 80 2 32 2 3", "90 78 40", "F" }, s.SentAfter(mark, 3));
        }

        [Fact]
        public void LtcOverlayDraggedIsSentOnce()
        {
            int mark = s.Mark();
            s.Ui(() => s.Call("pictureBoxLtc_MouseDown", null, Left(0, 0)));
            System.Threading.Thread.Sleep(1000);
            // A single click sends exactly one m command in the following second.
            Assert.Matches(@"^m 130 \d+ \d+ 7$", s.Sent(mark).Single());
        }

        [Fact]
        public void TextOverlayShowsAndClears()
        {
            int mark = s.Mark();
            s.Ui(() => s.Get<Button>("buttonShowSample").PerformClick());
            s.Ui(() => s.Get<Button>("buttonClearText").PerformClick());
            s.Ui(() => s.Get<ComboBox>("comboBoxForegroundText").SelectedIndex = 5);
            // The sample text goes out with \n between its lines, and an empty V clears it.
            Assert.Equal(new[] { "V Text line 1\\nText line 2", "V" }, s.SentAfter(mark, 3).Take(2));
            // The colour index 5 ends the r command.
            Assert.Matches(@"^r 2 \d+ \d+ 5$", s.Sent(mark)[2]);
        }

        [Fact]
        public void AnnunciatorModeColoursAndPosition()
        {
            int mark = s.Mark();
            s.Ui(() => s.Get<RadioButton>("radioButtonAnnunciatorRecord").Checked = true);
            s.Ui(() => s.Get<ComboBox>("comboBoxAnnunciatorForegroundRecord").SelectedIndex = 2);
            s.Ui(() => s.Call("pictureBoxAnnunciator_MouseDown", null, Left(0, 0)));
            // The record mode U 2 comes first, then the colours, then the position with U 2 and
            // the mode fields.
            Assert.Equal(new[] { "U 2", "t 7 12 27" }, s.SentAfter(mark, 4).Take(2));
            Assert.Matches(@"^U 2 7 0 \d+ \d+ 1$", s.Sent(mark)[2]);
            Assert.Equal("F", s.Sent(mark)[3]);
            // Set back to off so the shared session leaves the annunciator as it was.
            s.Ui(() => s.Get<RadioButton>("radioButtonAnnunciatorOff").Checked = true);
        }

        /// <summary>
        /// The two position fields, from field <paramref name="at"/> on, of the command that starts
        /// with <paramref name="letter"/>.
        /// </summary>
        static IEnumerable<int> Position(List<string> sent, string letter, int at, NumberStyles style)
        {
            // Takes the first command with the given letter, skips `at` space-separated fields and
            // parses the next two; pass HexNumber for the punch, whose fields are hex.
            return sent.First(l => l.StartsWith(letter + " ")).Split(' ').Skip(at).Take(2).Select(f => int.Parse(f, style));
        }

        [Theory]
        [InlineData("80", 0x57, 0x2c)]
        // The largest sizes: size field 1e gives a radius past the track bar's maximum.
        [InlineData("1e", 0x3c, 0x1e)]
        public void SendsThatMoveNothingSendBackThePositionsTheUnitHolds(string size, int x, int y)
        {
            // Started with a punch, LTC, text and annunciator already placed; the size field comes
            // from the case.
            using (UnitSession s = new UnitSession(string.Format("E 1c8 {0:x} {1:x} {2} 2 32 2 3", x, y, size), "m 130 10 189 7", "r 2 20 200 7", "U 1 0 0 61 101 1"))
            {
                // x and y of the punch, the LTC, the text and the annunciator.
                int[] held = { x, y, 10, 189, 20, 200, 61, 101 };
                int[] first = null;
                // Four rounds whose colours alternate with i % 2, so each round changes something
                // and sends every command again.
                for (int i = 0; i < 4; i++)
                {
                    int mark = s.Mark();
                    // A colour each for the punch, the LTC and the text, and a click on the
                    // annunciator's centre.
                    s.Ui(() =>
                    {
                        s.Call("pictureBoxBars_MouseDown", null, Left(25 + 20 * (i % 2), 5));
                        s.Call("pictureBoxPunch0_MouseDown", null, Left(5, 5));
                        s.Get<ComboBox>("comboBoxLtcForeground").SelectedIndex = 3 + i % 2;
                        s.Get<ComboBox>("comboBoxForegroundText").SelectedIndex = 3 + i % 2;
                        PictureBox annunciator = s.Get<PictureBox>("pictureBoxAnnunciator");
                        s.Call("pictureBoxAnnunciator_MouseDown", null, Left(annunciator.Width / 2, annunciator.Height / 2));
                    });
                    // The seven commands each round sends: the punch, LTC, text and annunciator
                    // commands among them.
                    List<string> sent = s.SentAfter(mark, 7);
                    int[] positions = Position(sent, "E", 2, NumberStyles.HexNumber).Concat(Position(sent, "m", 2, NumberStyles.Integer))
                        .Concat(Position(sent, "r", 2, NumberStyles.Integer)).Concat(Position(sent, "U", 4, NumberStyles.Integer)).ToArray();
                    // Every later round must report exactly the positions of the first, so
                    // resending never drifts them.
                    if (first != null)
                        Assert.Equal(first, positions);
                    else
                    {
                        // The preview has fewer lines than the unit's y steps: a y may move one step once.
                        for (int k = 0; k < held.Length; k++)
                            Assert.InRange(positions[k], held[k] - k % 2, held[k] + k % 2);
                        first = positions;
                    }
                }
            }
        }

        [Fact]
        public void TrimAdvancesAndTakesATypedValue()
        {
            int mark = s.Mark();
            s.Ui(() => s.Get<Button>("buttonAdvance").PerformClick());
            s.Ui(() => s.Get<TextBox>("textBoxTrim").Text = "12\n");
            // Advance sends J 1, and the typed value is sent as J 12 once the newline ends it.
            Assert.Equal(new[] { "J 1", "J 12" }, s.SentAfter(mark, 2));
            // The unit's answer to J 12 shows in steps of 1/50.
            UnitSession.WaitFor(() => s.Ui(() => s.Get<TextBox>("textBoxTrim").Text) == "0.240");
        }

        [Fact]
        public void BypassIsSent()
        {
            int mark = s.Mark();
            s.Ui(() => s.Get<CheckBox>("checkBoxBypass").Checked = true);
            s.Ui(() => s.Get<CheckBox>("checkBoxBypass").Checked = false);
            // Each change of the box is sent at once, one Q per change.
            Assert.Equal(new[] { "Q 1", "Q 0" }, s.SentAfter(mark, 2));
        }

        [Fact]
        public void SetupTabSettingsAreSent()
        {
            int mark = s.Mark();
            s.Ui(() =>
            {
                s.Get<RadioButton>("radioButtonRateFlat").Checked = true;
                s.Get<CheckBox>("checkBoxBars").Checked = true;
                s.Get<ComboBox>("comboBoxGenerator").SelectedIndex = 2;
                s.Get<ComboBox>("comboBoxInputColorSpace").SelectedIndex = 1;
                s.Get<CheckBox>("checkBoxPunch").Checked = true;
                s.Get<RadioButton>("radioButtonComSony").Checked = true;
                s.Get<CheckBox>("checkBoxBlackCueBlack").Checked = true;
                s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPageSetup");
                s.Get<TextBox>("textBoxNote").Text = "60";
                s.Get<TextBox>("textBoxVelocity").Text = "100";
                s.Get<Button>("buttonSendMidiNote").PerformClick();
                s.Get<NumericUpDown>("numericUpDownTopMask").Value = 20;
                s.Get<TabControl>("tabControl1").SelectedIndex = 0;
            });
            // Thirteen commands follow these changes.
            string[] sent = s.SentAfter(mark, 13).ToArray();
            // Both the radio button and the check box send an A command, and the two Sony-related
            // changes send n twice.
            Assert.Equal(new[] { "A 0", "A 0", "G 1", "M 2", "Y 1", "X 3", "n 1", "n 1" }, sent.Take(8));
            // Turning the punch on changes only the last field, to 7, of the E command.
            Assert.Matches("^E 1c8 [0-9a-f]+ [0-9a-f]+ 80 2 32 2 7$", sent[8]);
            // Note 60 and velocity 100 go out in hex as 3C and 64; then comes the top mask of 20
            // in H, and F after it.
            Assert.Equal(new[] { "F", "90 3C 64", "H 20 0 0 0 0", "F" }, sent.Skip(9));
        }
    }
}
