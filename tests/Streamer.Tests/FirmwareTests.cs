using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Streamer.Tests
{
    [Collection("unit")]
    public class FirmwareTests
    {
        /// <summary>
        /// The update menu belongs to the Setup tab, where the progress shows.
        /// </summary>
        static int OnSetupTab(UnitSession s)
        {
            s.Ui(() => s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPageSetup"));
            return s.Mark();
        }

        /// <summary>
        /// Waits for the unit to take the end of the image (S9, or the end record of the logic
        /// image in its flash), then for the program to hide its progress.
        /// </summary>
        static void WaitForUpdateEnd(UnitSession s, bool logic)
        {
            UnitSession.WaitFor(() => logic ? File.Exists(s.FlashFile) && File.ReadAllText(s.FlashFile).Contains(":00000001FF")
                : s.Sent().Contains("S9030000FC"), 60000);
            UnitSession.WaitFor(() => !s.Ui(() => s.Get<ProgressBar>("progressBarUpdate").Visible));
        }

        static void AssertNormalHandlerBack(UnitSession s)
        {
            // The serial thread runs again and the replies reach the controls.
            s.Ui(() => s.Call("sendString", "J 9\r\n"));
            UnitSession.WaitFor(() => s.Ui(() => s.Get<TextBox>("textBoxTrim").Text) == "0.180");
        }

        [Fact]
        public void MicroUpdateMergesTheReadBackPageAndWritesTheFlash()
        {
            using (UnitSession s = new UnitSession("k fc00 18 0 3.34.3"))
            {
                int mark = OnSetupTab(s);
                s.Ui(() => s.Call("fromDefaultToolStripMenuItem1_Click", null, System.EventArgs.Empty));
                WaitForUpdateEnd(s, false);
                string[] records = s.Sent(mark).Where(l => l.StartsWith("S")).ToArray();
                Assert.Equal(new[] { "j fc00", "j fc10", "L", "loader: 772 bytes" }, s.Sent(mark).Where(l => !l.StartsWith("S")));
                Assert.Equal(new[] {
                    "S113E000000102030405060708090A0B0C0D0E0F94",
                    "S113E010101112131415161718191A1B1C1D1E1F84",
                    "S113E020202122232425262728292A2B2C2D2E2F74",
                    "S113E030303132333435363738393A3B3C3D3E3F64",
                    "S113FC00303132333435363738393A3B3C3D3E3F78",
                    "S113FC104041424344454647FFFFFFFFFFFFFFFFCC",
                    "S9030000FC" }, records);
                UnitSession.WaitFor(() => File.Exists(s.FlashFile) && File.ReadAllLines(s.FlashFile).Contains("S113E030303132333435363738393A3B3C3D3E3F64"));
                AssertNormalHandlerBack(s);
            }
        }

        [Fact]
        public void OldBuildGetsTheMicroFirstThenTheLogicImage()
        {
            using (UnitSession s = new UnitSession("B 2010/06/01 C190"))
            {
                int mark = OnSetupTab(s);
                s.Ui(() => s.Call("fromDefaultToolStripMenuItem_Click", null, System.EventArgs.Empty));
                WaitForUpdateEnd(s, true);
                Assert.Equal("S9030000FC", s.Sent(mark)[s.Sent(mark).IndexOf("d 1") - 1]);
                // The unit's page at FC00, read back through j, goes out with the micro image.
                Assert.Equal(new[] { "S113FC0030", "S113FC1040", "S113FC2050", "S113FC3060" },
                    s.Sent(mark).Where(l => l.StartsWith("S113FC")).Select(l => l.Substring(0, 10)));
                Assert.Equal(":00000001FF", File.ReadAllLines(s.FlashFile).Last());
                Assert.Equal(6, File.ReadAllLines(s.FlashFile).Count(l => l.StartsWith(":")));
                AssertNormalHandlerBack(s);
            }
        }

        [Fact]
        public void LogicUpdateGoesStraightToTheDownloadOnACurrentBuild()
        {
            using (UnitSession s = new UnitSession())
            {
                int mark = OnSetupTab(s);
                s.Ui(() => s.Call("fromDefaultToolStripMenuItem_Click", null, System.EventArgs.Empty));
                WaitForUpdateEnd(s, true);
                Assert.Equal("d 1", s.Sent(mark)[0]);
                Assert.StartsWith(":020000040000FA:10000000", s.Sent(mark)[1]);
                AssertNormalHandlerBack(s);
            }
        }

        /// <summary>
        /// Sends <paramref name="block"/> as a one-block image from file: the unit answers it
        /// "- bad record", or, with plain text, not at all.
        /// </summary>
        [Theory]
        [InlineData(":10000000202122232425262728292A2B2C2D2E2F00")]
        [InlineData("plain text")]
        public void BadLastBlockIsRetriedAndEndsTheUpdateWithTheFailure(string block)
        {
            using (UnitSession s = new UnitSession())
            {
                string file = Path.Combine(s.Folder, "bad.mcs");
                File.WriteAllText(file, block + "\r\n");
                int mark = OnSetupTab(s);
                s.AnswerFileDialog("fromFileToolStripMenuItem_Click", file);
                UnitSession.WaitFor(() => s.Ui(() => s.Get<Label>("labelProgress").Text) == "-", 20000);
                Assert.Equal(new[] { "d 1" }.Concat(Enumerable.Repeat(block, 4)), s.Sent(mark));
                AssertNormalHandlerBack(s);
            }
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int kill(int pid, int signal);

        /// <summary>
        /// Stops (SIGSTOP) or lets go on (SIGCONT) the unit's process, found by its flash file.
        /// </summary>
        static void Signal(UnitSession s, int signal)
        {
            foreach (string proc in Directory.GetDirectories("/proc"))
                if (File.Exists(proc + "/cmdline") && File.ReadAllText(proc + "/cmdline").Split('\0').Contains(s.FlashFile))
                    kill(int.Parse(Path.GetFileName(proc)), signal);
        }

        const int SIGCONT = 18, SIGSTOP = 19;

        [Fact]
        public void UnitThatStopsAnsweringDuringTheLoaderEndsTheMicroUpdateWithTheFailure()
        {
            using (UnitSession s = new UnitSession())
            {
                OnSetupTab(s);
                s.Ui(() => s.Call("fromDefaultToolStripMenuItem1_Click", null, System.EventArgs.Empty));
                UnitSession.WaitFor(() => s.Ui(() => s.Get<Label>("labelProgress").Text).StartsWith("micro preload"), 20000);
                Signal(s, SIGSTOP);
                // The loader's 10 s read timeout; under Mono a collection while it waits starts it again.
                UnitSession.WaitFor(() => Application.OpenForms.Count > 1, 40000);
                Assert.Contains("fail timeout", UnitSession.CloseMessageBox(UnitSession.WaitForWindow(s.Form)));
                Signal(s, SIGCONT);
                // What is left of the loader on both sides spoils the first command or reply.
                UnitSession.WaitFor(() =>
                {
                    s.Ui(() => s.Call("sendString", "J 9\r\n"));
                    System.Threading.Thread.Sleep(500);
                    return s.Ui(() => s.Get<TextBox>("textBoxTrim").Text) == "0.180";
                });
            }
        }

        [Fact]
        public void OldBuildIsRefusedFromFile()
        {
            using (UnitSession s = new UnitSession("B 2010/06/01 C190"))
            {
                int mark = OnSetupTab(s);
                s.Form.BeginInvoke(new System.Action(() => s.Call("fromFileToolStripMenuItem_Click", null, System.EventArgs.Empty)));
                Assert.Contains("update micro first", UnitSession.CloseMessageBox(UnitSession.WaitForWindow(s.Form)));
                System.Threading.Thread.Sleep(500);
                Assert.Empty(s.Sent(mark));
                AssertNormalHandlerBack(s);
            }
        }
    }
}
