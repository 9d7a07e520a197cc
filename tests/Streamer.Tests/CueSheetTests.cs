/*
 * Exercises the cue sheet tab of the main form through one shared unit session. Cues get in by a
 * simulated file drop: a helper calls the grid's protected input methods by reflection. The tests
 * then check what the grid shows, the lines sent to the unit after a mark, and the MIDI files the
 * export writes. Each test drops its own cues, which replace the rows left by an earlier test. A
 * test that changes the duration or the MIDI TC type puts them back, since later tests in the
 * session expect the defaults.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Streamer.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, never in parallel, so they can share
    /// the one form and serial line.
    /// </summary>
    [Collection("unit")]
    public class CueSheetTests : IClassFixture<SessionFixture>
    {
        /// <summary>
        /// xUnit creates the fixture once for the class, so every test works on the same form and
        /// unit.
        /// </summary>
        private UnitSession s;

        public CueSheetTests(SessionFixture fixture)
        {
            s = fixture.Session;
            // xUnit constructs the class anew for each test, so each test starts with the cue
            // sheet tab in front.
            s.Ui(() => s.Get<TabControl>("tabControl1").SelectedTab = s.Get<TabPage>("tabPageCueSheet"));
        }

        /// <summary>
        /// Calls one of the grid's own protected input methods, as the X events do.
        /// </summary>
        void Input(string method, object args)
        {
            DataGridView grid = s.Get<DataGridView>("dataGridViewCueSheet");
            // The protected On... handlers are not reachable from outside, so reflection looks up
            // the instance method by name and passes the one event argument.
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new[] { args });
        }

        void Drop(string file)
        {
            // Key state and position are zero, and Copy is both allowed and chosen; the file list
            // goes under the FileDrop format.
            s.Ui(() => Input("OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
        }

        /// <summary>
        /// What the grid shows, each row but the new one: its header and its three cells.
        /// </summary>
        string[][] Shown()
        {
            // Convert.ToString gives an empty string for both null and DBNull, so empty cells
            // compare as "".
            return s.Ui(() => s.Get<DataGridView>("dataGridViewCueSheet").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => new[] { r.HeaderCell.Value, r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value }.Select(System.Convert.ToString).ToArray()).ToArray());
        }

        /// <summary>
        /// A left click on the header of a row, through the grid's mouse input; with
        /// <paramref name="clickOnly"/>, only the click that ends it.
        /// </summary>
        void ClickRowHeader(int row, bool clickOnly = false)
        {
            s.Ui(() =>
            {
                DataGridView grid = s.Get<DataGridView>("dataGridViewCueSheet");
                System.Drawing.Rectangle bounds = grid.GetRowDisplayRectangle(row, false);
                // The point is halfway across the row header and halfway down the row's displayed
                // rectangle.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, grid.RowHeadersWidth / 2, bounds.Y + bounds.Height / 2, 0);
                // A full click runs mouse down, up and click in that order. With clickOnly only
                // the click runs, so rows selected beforehand stand in for a Shift or Ctrl
                // selection.
                foreach (string method in clickOnly ? new[] { "OnMouseClick" } : new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    Input(method, e);
            });
        }

        string DropCues(params string[] lines)
        {
            // Every call writes the same file, replacing the lines written before.
            string file = Path.Combine(s.Folder, "cues.txt");
            File.WriteAllLines(file, lines);
            Drop(file);
            return file;
        }

        [Fact]
        public void DroppedTextShowsEveryCueNumberedAndADropOrClearLeavesNoBlankRows()
        {
            DropCues("heading before any cue", "01:00:00:00 first", "goes on", "01:00:01:00 01:00:02:00 second",
                "01:00:03:00 01:00:04:00 01:00:05:00 three codes", "01:00:06:00 third", "01:00:07:00 fourth");
            // The heading before any cue makes no row, and "goes on" joins the first cue's words.
            // The line with three timecodes is left out, so "third" is numbered 3. A single
            // timecode fills In and shows "---" as Out.
            Assert.Equal(new[] { new[] { "1", "01:00:00:00", "---", "first goes on" }, new[] { "2", "01:00:01:00", "01:00:02:00", "second" },
                new[] { "3", "01:00:06:00", "---", "third" }, new[] { "4", "01:00:07:00", "---", "fourth" } }, Shown());
            // The grid's width is the tab control's width less 10.
            Assert.Equal(s.Ui(() => s.Get<TabControl>("tabControl1").Width - 10), s.Ui(() => s.Get<DataGridView>("dataGridViewCueSheet").Width));
            // A file that another program holds open for writing drops as well.
            string again = Path.Combine(s.Folder, "again.txt");
            File.WriteAllLines(again, new[] { "01:00:08:00 again" });
            // The drop must read the file while this stream still holds it open for reading and
            // writing; its one cue then replaces the earlier four rows.
            using (new FileStream(again, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                Drop(again);
            Assert.Equal(new[] { new[] { "1", "01:00:08:00", "---", "again" } }, Shown());
            s.Ui(() => s.Call("clearToolStripMenuItem_Click", null, System.EventArgs.Empty));
            Assert.Empty(Shown());
        }

        [Fact]
        public void DroppedPdfBecomesRows()
        {
            string file = Path.Combine(s.Folder, "cues.pdf");
            Document document = new Document();
            // Closing the document finishes the PDF and closes the stream, so the file is complete
            // before the drop.
            PdfWriter.GetInstance(document, new FileStream(file, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("01:00:00:00 01:00:02:10 pdf cue"));
            document.Add(new Paragraph("continued"));
            document.Close();
            Drop(file);
            // The two paragraphs sit on different baselines, so they come out as two text lines.
            // The second line then joins the cue's words, as "goes on" does in a text file.
            Assert.Equal(new[] { new[] { "1", "01:00:00:00", "01:00:02:10", "pdf cue continued" } }, Shown());
        }

        [Fact]
        public void RowHeaderClickSendsTheCueAndSeveralRowsSendTriggers()
        {
            DropCues("01:00:00:00 first", "01:00:01:00 01:00:02:00 second", "01:00:03:00 third");
            int mark = s.Mark();
            ClickRowHeader(1);
            // A plain click on the second row's header sends three lines: h 0, the cue's In and
            // Out as f, and its words as V.
            Assert.Equal(new[] { "h 0", "f 01:00:01:00 01:00:02:00", "V second" }, s.SentAfter(mark, 3));
            mark = s.Mark();
            // Shift or Ctrl, which a test cannot hold, lets the clicks select several rows: the
            // rows are selected as they leave them, then the last click ends.
            s.Ui(() =>
            {
                DataGridView grid = s.Get<DataGridView>("dataGridViewCueSheet");
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
            });
            ClickRowHeader(1, true);
            // With rows 0, 1 and 2 selected there are five lines: h 0, f and V for the clicked
            // row, then one f for each other selected row.
            Assert.Equal(5, s.SentAfter(mark, 5).Count);
            Assert.Equal("h 0", s.Sent(mark)[0]);
            Assert.StartsWith("V ", s.Sent(mark)[2]);
            Assert.All(s.Sent(mark).Skip(3), l => Assert.StartsWith("f ", l));
            // The new row among them sends nothing, and a cleared Out cell an empty out.
            mark = s.Mark();
            s.Ui(() =>
            {
                DataGridView grid = s.Get<DataGridView>("dataGridViewCueSheet");
                grid.Rows[2].Cells[1].Value = System.DBNull.Value;
                grid.Rows[3].Selected = true;
            });
            ClickRowHeader(1, true);
            // Row 0 still sends only its In, because its Out shows "---", and row 2 now has no
            // Out. Row 3 is the grid's new row, which sends nothing.
            Assert.Equal(new[] { "h 0", "f 01:00:01:00 01:00:02:00", "V second", "f 01:00:00:00", "f 01:00:03:00" }, s.SentAfter(mark, 5));
        }

        [Fact]
        public void ResizingTheWindowRefitsTheGrid()
        {
            DropCues("01:00:00:00 first");
            // After the form is resized the grid is measured again against the tab control.
            s.Ui(() => s.Form.Size = new System.Drawing.Size(900, 600));
            Assert.Equal(s.Ui(() => s.Get<TabControl>("tabControl1").Width - 10), s.Ui(() => s.Get<DataGridView>("dataGridViewCueSheet").Width));
            Form1.RECT area = new Form1.RECT();
            Form1.GetWorkspace(ref area);
            // The work area's right and bottom are expected to equal the primary screen's size.
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, new System.Drawing.Size(area.Right, area.Bottom));
        }

        [Fact]
        public void DeltaTimeIsAVariableLengthQuantity()
        {
            Assert.Equal(new byte[] { 0 }, (byte[])s.Call("deltaTime", 0));
            Assert.Equal(new byte[] { 0x7F }, (byte[])s.Call("deltaTime", 127));
            // As a worked example, 200 = 1 × 128 + 72, so the high group is 0x81 with its
            // continuation bit set and the low group is 0x48.
            Assert.Equal(new byte[] { 0x81, 0x48 }, (byte[])s.Call("deltaTime", 200));
            // 0x0FFFFFFF is the largest value that fits four 7-bit groups, so every group is full.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0x7F }, (byte[])s.Call("deltaTime", 0x0FFFFFFF));
        }

        void Export(string method, string path)
        {
            s.AnswerFileDialog(method, path);
            // The test goes on only once the file exists at the path given to the dialog.
            UnitSession.WaitFor(() => File.Exists(path));
        }

        [Fact]
        public void ExportsTwoCuesAsAMidiFile()
        {
            DropCues("01:00:01:00 abc", "01:00:02:00 01:00:03:00 d");
            string path = Path.Combine(s.Folder, "cues.mid");
            Export("exportMIDFileToolStripMenuItem_Click", path);
            byte[] midi = File.ReadAllBytes(path);
            // The header chunk is MThd with length 6, format 1, one track and division 0x25 0x80,
            // followed by the MTrk tag.
            Assert.Equal(new byte[] { 0x4d, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 1, 0, 1, 0x25, 0x80, 0x4d, 0x54, 0x72, 0x6b }, midi.Take(18));
            // Bytes 18 to 21 hold the track length, big-endian, which must cover everything after
            // the 22-byte prefix.
            Assert.Equal(midi.Length - 22, (midi[18] << 24) | (midi[19] << 16) | (midi[20] << 8) | midi[21]);
            int start = IndexOf(midi, new byte[] { 0x00, 0xff, 0x54, 0x05 });
            // The SMPTE offset's hours byte keeps the TC type in its top three bits; 3 here
            // matches TC30, the default the subframe test restores.
            Assert.Equal(3, midi[start + 4] >> 5);
            // The offset's five bytes follow the 4-byte event prefix, so the tempo event starts at
            // start + 9.
            Assert.Equal(new byte[] { 0x00, 0xff, 0x51, 0x03, 0x07, 0xa3, 0x14 }, midi.Skip(start + 9).Take(7));
            byte[] cues = {
                0x81, 0x96, 0x00, 0x90, 0x77, 0x40, 0x00, 0xf0, 0x09, 0x20, 0x01, 0x56, 0x20, 0x61, 0x62, 0x63, 0x00, 0xf7,
                0x81, 0x96, 0x00, 0x90, 0x77, 0x40, 0x00, 0xf0, 0x07, 0x20, 0x01, 0x56, 0x20, 0x64, 0x00, 0xf7,
                0x00, 0xff, 0x2f, 0x00 };
            // Before each cue there is a delta of 0x81 0x96 0x00, a VLQ of 1 × 16384 + 0x16 × 128
            // = 19200 ticks, then a note-on. The SysEx length counts the bytes after it up to F7
            // (9 for "abc", 7 for "d"). The second cue's Out time gets no event.
            Assert.Equal(cues, midi.Skip(start + 16));

            string triggers = Path.Combine(s.Folder, "triggers.mid");
            Export("triggersOnlyToolStripMenuItem_Click", triggers);
            // The trigger-only file is read from the same offset as the full export, so its header
            // must be as long. Only the deltas and note-ons remain.
            Assert.Equal(new byte[] { 0x81, 0x96, 0x00, 0x90, 0x77, 0x40, 0x00, 0x81, 0x96, 0x00, 0x90, 0x77, 0x40, 0x00, 0x00, 0xff, 0x2f, 0x00 },
                File.ReadAllBytes(triggers).Skip(start + 16));
        }

        [Fact]
        public void ExportWithPartOfAFrameWritesItsHundredths()
        {
            DropCues("01:00:01:00 abc");
            // The duration before the start at a TC type: the frame the offset falls in, and the
            // hundredths of a frame past it.
            foreach (var c in new[] {
                new { duration = 2.02m, type = TCTYPE.TC30, start = new byte[] { 23, 59, 57, 29, 40 } },
                new { duration = 2.02m, type = TCTYPE.TC25, start = new byte[] { 23, 59, 57, 24, 50 } },
                new { duration = 2.04m, type = TCTYPE.TC30, start = new byte[] { 23, 59, 57, 28, 80 } },
                new { duration = 2m, type = TCTYPE.TCDF, start = new byte[] { 23, 59, 58, 0, 0 } },
                new { duration = 2m, type = TCTYPE.TC24, start = new byte[] { 23, 59, 58, 0, 0 } } })
            {
                s.Ui(() =>
                {
                    s.Get<NumericUpDown>("numericUpDownDuration").Value = c.duration;
                    s.Get<ComboBox>("comboBoxMidiTcType").SelectedIndex = (int)c.type;
                });
                // The unit's answer to the streamer values they send comes back before the export.
                s.Mark();
                string path = Path.Combine(s.Folder, "subframe-" + c.type + "-" + c.duration + ".mid");
                Export("exportMIDFileToolStripMenuItem_Click", path);
                byte[] midi = File.ReadAllBytes(path);
                int start = IndexOf(midi, new byte[] { 0x00, 0xff, 0x54, 0x05 });
                // Hours 23 fit in the low five bits, so OR-ing the type shifted by 5 gives the
                // expected hours byte.
                c.start[0] |= (byte)((int)c.type << 5);
                Assert.Equal(c.start, midi.Skip(start + 4).Take(5));
            }
            // Restoring the defaults keeps later tests' exports, such as the TC type of 3 checked
            // above, as they expect.
            s.Ui(() =>
            {
                s.Get<NumericUpDown>("numericUpDownDuration").Value = 2;
                s.Get<ComboBox>("comboBoxMidiTcType").SelectedIndex = (int)TCTYPE.TC30;
            });
        }

        static int IndexOf(byte[] data, byte[] part)
        {
            // The search is linear and returns the first match, or -1 when the pattern never
            // occurs.
            for (int i = 0; i + part.Length <= data.Length; i++)
                if (data.Skip(i).Take(part.Length).SequenceEqual(part))
                    return i;
            return -1;
        }
    }
}
