/*
 * Drops a timecode list file on the main window, fails a list on purpose by feeding too few
 * replies, and drives the Debug tab's transmit box and buttons. Like the dialog tests, they share
 * one session from the class fixture. Each test takes a mark first and then compares only the
 * lines sent after it, so traffic from earlier tests does not count.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Streamer.Tests
{
    /// <summary>
    /// Part of the "unit" collection, so these tests never run alongside the other session tests.
    /// </summary>
    [Collection("unit")]
    public class LtcListAndDebugTests : IClassFixture<SessionFixture>
    {
        private UnitSession s;

        public LtcListAndDebugTests(SessionFixture fixture)
        {
            s = fixture.Session;
        }

        [Fact]
        public void DroppedTimecodeListIsSentAndCounted()
        {
            // The list lives in the session's folder; only two of its three lines begin with a
            // timecode.
            string list = Path.Combine(s.Folder, "ltc.txt");
            File.WriteAllLines(list, new[] { "01:00:00:00 first", "no timecode here", "01:00:10:00 01:00:12.05 second" });
            int mark = s.Mark();
            // Held open for writing by another program, the list is still read.
            using (new FileStream(list, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                s.Ui(() => s.Call("Form1_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { list }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
            // Polls until the progress label reports success.
            UnitSession.WaitFor(() => s.Ui(() => s.Get<Label>("labelProgress").Text) == "success!");
            // Lines that start with "X " are left out; the rest are h 0, one f per timecoded line
            // with its text after the times dropped, and a closing h, while the line without a
            // timecode sends nothing.
            Assert.Equal(new[] { "h 0", "f 01:00:00:00", "f 01:00:10:00 01:00:12.05", "h" }, s.Sent(mark).Where(l => !l.StartsWith("X ")));
            // fMax counts only the two lines that carried a timecode.
            Assert.Equal(2, s.Get<int>("fMax"));
            // Loading a list also switches the source to LTC.
            Assert.True(s.Ui(() => s.Get<RadioButton>("radioButtonLtc").Checked));
        }

        [Fact]
        public void ListEndsInFailureWhenRepliesAreMissing()
        {
            // Builds the state of a list in progress by hand, then feeds the unit's replies
            // straight to parseCmd.
            s.Ui(() =>
            {
                s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPageSetup");
                // Three items are expected, but only one f reply follows, so the list must come up
                // short.
                typeof(Form1).GetField("fMax", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(s.Form, 3);
                // Reset to zero so that only the single f reply below counts as written.
                typeof(Form1).GetField("writtenItemCount", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(s.Form, 0);
                s.Get<ProgressBar>("progressBarUpdate").Maximum = 3;
                // The progress bar is set up and shown as it would be while a list is being sent.
                s.Get<ProgressBar>("progressBarUpdate").Visible = true;
                s.Call("parseCmd", "h 0");
                s.Call("parseCmd", "f 01:00:00:00");
                s.Call("parseCmd", "h 1");
            });
            // The final h 1 reply closes the list with one item written out of the three expected.
            Assert.Equal("failed, 1 of 3 item(s) written", s.Ui(() => s.Get<Label>("labelProgress").Text));
        }

        [Fact]
        public void DebugConsoleTransmitsWithEnterAndShowsTheReplies()
        {
            // A reply that comes before the Debug tab was ever shown is in its receive box.
            s.Ui(() => s.Get<CheckBox>("checkBoxBypass").Checked = true);
            UnitSession.WaitFor(() => s.Ui(() => s.Get<RichTextBox>("richTextBoxReceive").Text).Contains("Q 1\n"));
            s.Ui(() => s.Get<CheckBox>("checkBoxBypass").Checked = false);
            // The clear, transmit and button actions that follow all belong to the Debug tab.
            s.Ui(() => s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPageDebug"));
            int mark = s.Mark();
            s.Ui(() => s.Get<Button>("buttonClearRxText").PerformClick());
            s.Ui(() => s.Get<TextBox>("textBoxTransmit").Text = "A\n");
            // Setting text that ends in a newline sends the line, and the box keeps it without the
            // newline.
            Assert.Equal("A", s.Ui(() => s.Get<TextBox>("textBoxTransmit").Text));
            // The receive box was just cleared, so the reply to A is all it holds.
            UnitSession.WaitFor(() => s.Ui(() => s.Get<RichTextBox>("richTextBoxReceive").Text) == "A 1\n");
            // 300 characters are typed, but only the first 252 of them go out.
            s.Ui(() => s.Get<TextBox>("textBoxTransmit").Text = new string('x', 300) + "\n");
            s.Ui(() => s.Get<Button>("buttonGetHdmiTiming").PerformClick());
            s.Ui(() => s.Get<Button>("buttonStreamerReadback").PerformClick());
            // The truncated line, then one command from each button, "N 0" and "l", come in the
            // order of the clicks.
            Assert.Equal(new[] { "A", new string('x', 252), "N 0", "l" }, s.SentAfter(mark, 4));
            s.Ui(() => s.Get<Button>("buttonClearRxText").PerformClick());
            Assert.Equal("", s.Ui(() => s.Get<RichTextBox>("richTextBoxReceive").Text));
            // Back to the first tab, so the next test sharing the session starts where the others
            // expect.
            s.Ui(() => s.Get<TabControl>("tabControl1").SelectedIndex = 0);
        }
    }
}
