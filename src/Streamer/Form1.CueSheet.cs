/*
 * Turns dropped text or PDF files into cue rows of in timecode, out timecode and text in dtCue,
 * the table the cue grid is bound to. Clicking a row header sends the chosen rows through
 * sendString. The rows can also be exported as a one-track MIDI file whose events are timed
 * against a start timecode. Every path reads its timecodes with the same pattern: hours 00-23,
 * minutes and seconds 00-59, frames 00-29, with colon or dot separators. Refilling or clearing
 * dtCue unbinds the grid first and binds it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Streamer {
	public partial class Form1 : Form {

    /// <summary>
    /// Each drop replaces all cue rows. Every file is read whole and copied into a memory stream,
    /// which is then read back one trimmed line at a time. Each line is sorted by how many
    /// timecodes it holds.
    /// </summary>
    private void dataGridViewCueSheet_DragDrop(object sender, DragEventArgs e) {
      string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
      // Mono's grid loses track of rows added to or cleared from its bound table, so it is
      // unbound while dtCue is filled.
      dataGridViewCueSheet.DataSource = null;
      dtCue.Rows.Clear();

      foreach (string file in files) {
        FileInfo fi = new FileInfo(file);

        MemoryStream ms = new MemoryStream();
        StreamWriter msStreamWriter = new StreamWriter(ms);

        string content = "";
        // Simple Text document conversion
        if (fi.Extension.ToUpper().Equals(".PDF")) {
          this.Cursor = Cursors.WaitCursor;
          Cursor.Show();
          content = pdf2Text(file);
          this.Cursor = Cursors.Arrow;
          Cursor.Show();
        } else {
          // FileShare.ReadWrite lets a file that another program holds open for writing still be
          // read. Disposing the reader also closes this stream.
          var fileStream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
          using (StreamReader streamReader = new StreamReader(fileStream)) {
            content = streamReader.ReadToEnd();
            streamReader.Close();
          }
        }
        msStreamWriter.Write(content);
        msStreamWriter.Flush();

        ms.Position = 0;
        StreamReader msStreamReader = new StreamReader(ms);

        // ReadLine splits on CR, LF or CRLF, so line endings from any platform give the same
        // lines.
        while (!msStreamReader.EndOfStream) {
          string parsingLine = msStreamReader.ReadLine();
          parsingLine = parsingLine.Trim();
          // Writes a hex dump of each line to the console.
          hexDump(parsingLine);
          Regex r = new Regex("((([0-1][0-9])|([2][0-3]))[:.][0-5][0-9][:.][0-5][0-9][:.][0-2][0-9])");

          MatchCollection matches = r.Matches(parsingLine);
          string inTmc = "";
          string outTmc = "---";
          string text = "";
          DataRow row;
          int ix;

          // Zero timecodes add the line to the previous row's text, one makes a row whose out is
          // "---", two make a full row, and three or more drop the line.
          switch (matches.Count) {
            case 0:
              // Zero timecodes found.  Continuation of previous line of text.
              ix = dtCue.Rows.Count - 1;
              if (ix < 0) {
                // Must start with at least 1 timecode
                continue;
              }
              row = dtCue.Rows[ix];
              // A cell that was never set holds DBNull, which is read here as "".
              text = (row[2].GetType().ToString().Equals("System.String")) ? (string)row[2] : "";
              text = text + " " + parsingLine;
              row[2] = text;
              continue;
            case 1:
              // We've found 1 timecode.  Time-in only
              inTmc = matches[0].Value;
              // Text is whatever follows the first occurrence of the in timecode, with leading
              // spaces and tabs removed. For example, "01:00:10:00 Hello" gives in "01:00:10:00"
              // and text "Hello".
              text = parsingLine.Substring(parsingLine.IndexOf(inTmc) + inTmc.Length);
              text = text.TrimStart(' ', '\t');
              row = dtCue.NewRow();
              row[0] = inTmc;
              row[1] = outTmc;
              row[2] = text;
              dtCue.Rows.Add(row);
              break;
            case 2:
              // We've found 2 timecodes.  Time-in and Time-out
              inTmc = matches[0].Value;
              outTmc = matches[1].Value;
              // Text here starts after the last occurrence of the out timecode, and only leading
              // spaces are trimmed, so a leading tab stays in the text.
              text = parsingLine.Substring(parsingLine.LastIndexOf(outTmc) + outTmc.Length);
              text = text.TrimStart(' ');
              row = dtCue.NewRow();
              row[0] = inTmc;
              row[1] = outTmc;
              row[2] = text;
              dtCue.Rows.Add(row);
              break;
            default:
              continue;
          }
        }
      }
      // The rows are numbered once the grid is bound again, then the grid is fitted to them.
      dataGridViewCueSheet.DataSource = dtCue;
      renumberRows();
      // Called with nulls to run the form's resize layout for the new rows.
      Form1_SizeChanged(null, null);
		}

    /// <summary>
    /// For each block of 16 characters, prints the offset as four hex digits, the byte values in
    /// hex, then the characters. The loop bounds are the string's character count.
    /// </summary>
    private void hexDump(string t) {
      byte[] text = System.Text.Encoding.UTF8.GetBytes(t);
      for (int i = 0; i < t.Length; i += 16) {
        Console.Write(String.Format("\r\n{0:x4}:\t", i));
        for (int j = 0; j < 16 && (i+j)<t.Length; j++) {
          Console.Write(String.Format("{0:x2}", text[i + j]));
          if (j==8) {
            Console.Write("\t");
          } else {
            Console.Write(" ");
          }
        }
        Console.Write("\t");
        for (int j = 0; j < 16 && (i + j) < t.Length; j++) {
          if (i+j==t.Length) {
            break;
          }
          // Bytes below 32 are control codes and print as ".".
          if (text[i + j] < 32) {
            Console.Write(".");
          } else {
            Console.Write(String.Format("{0}", t.Substring(i+j,1)));
          }
          if (j == 8) {
            Console.Write("\t");
          }
        }
      }
    }

    private void sendDtCueRowData(int rowIndex) {
      // Grid row indexes are used as dtCue indexes, so the grid's trailing new row, whose index
      // equals the row count, is rejected here.
      if (dtCue.Rows.Count <= rowIndex) {
        return;
      }
      // "h 0" is sent before the timecode check, so a row with no valid in time still sends it.
      sendString("h 0\r\n");

      DataRow row = dtCue.Rows[rowIndex];
      string tinTc = (row["In"].GetType().ToString().Equals("System.String")) ? (string)row["In"] : "";
      string toutTc = (row["Out"].GetType().ToString().Equals("System.String")) ? (string)row["Out"] : "";
      string text = (row["Text"].GetType().ToString().Equals("System.String")) ? (string)row["Text"] : "";

      text = text.Trim();

      if (text.Length > 250) {
        text = text.Substring(0, 250);
      }

      // First, make sure Time-in is valid timecode
      Regex r = new Regex("((([0-1][0-9])|([2][0-3]))[:.][0-5][0-9][:.][0-5][0-9][:.][0-2][0-9])");
      MatchCollection inMatch = r.Matches(tinTc);
      // Exactly one timecode must appear in the cell, but the whole cell string is what gets sent.
      if (inMatch.Count != 1) {
        // No Time-in?  Then we have nothing
        return;
      }
      MatchCollection outMatch = r.Matches(toutTc);
      // An out cell holding "---" or nothing is sent as empty, giving for example "f 01:00:10:00
      // \r\n".
      if (outMatch.Count != 1) {
        toutTc = "";
      }
      sendString(String.Format("f {0} {1}\r\n", tinTc, toutTc));
      sendString(String.Format("V {0}\r\n", text));
    }

    /// <summary>
    /// Like sendDtCueRowData, but sends only the "f" command, with no "h 0" and no text.
    /// </summary>
    private void sendDtCueRowTrigger(int rowIndex) {
      // The new row has no cue, and an empty cell reads as "", as in sendDtCueRowData. Rows
      // lacking a valid time-in are skipped below.
      if (dtCue.Rows.Count <= rowIndex) {
        return;
      }
      string tinTc = (dtCue.Rows[rowIndex][0].GetType().ToString().Equals("System.String")) ? (string)dtCue.Rows[rowIndex][0] : "";
      string toutTc = (dtCue.Rows[rowIndex][1].GetType().ToString().Equals("System.String")) ? (string)dtCue.Rows[rowIndex][1] : "";

      // First, make sure Time-in is valid timecode
      Regex r = new Regex("((([0-1][0-9])|([2][0-3]))[:.][0-5][0-9][:.][0-5][0-9][:.][0-2][0-9])");
      MatchCollection inMatch = r.Matches(tinTc);
      if (inMatch.Count != 1) {
        // No Time-in?  Then we have nothing
        return;
      }
      MatchCollection outMatch = r.Matches(toutTc);
      if (outMatch.Count != 1) {
        toutTc = "";
      }
      sendString(String.Format("f {0} {1}\r\n", tinTc, toutTc));
    }

    private void dataGridViewCueSheet_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
      DataGridViewSelectedRowCollection selectedRows = dataGridViewCueSheet.SelectedRows;
      // The last entry in SelectedRows gets its data sent. The other entries are then sent as
      // triggers only, walking backwards through the collection.
      sendDtCueRowData(selectedRows[selectedRows.Count - 1].Index);
      Console.WriteLine("index: {0}", selectedRows[selectedRows.Count - 1].Index);
      if (selectedRows.Count > 1) {
        for (int ix = selectedRows.Count - 2; ix >= 0; ix--) {
          sendDtCueRowTrigger(selectedRows[ix].Index);
          Console.WriteLine("index: {0}", selectedRows[ix].Index);
        }
      }
    }

    // Mono's grid raises no RowHeaderMouseClick, so a click on a row header is found here.
    private void dataGridViewCueSheet_MouseClick(object sender, MouseEventArgs e) {
      DataGridView.HitTestInfo hit = dataGridViewCueSheet.HitTest(e.X, e.Y);
      if (hit.Type == DataGridViewHitTestType.RowHeader)
        dataGridViewCueSheet_RowHeaderMouseClick(sender, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X, e.Y, e));
    }

    /// <summary>
    /// Unbinds the grid around the clear for the same reason as the drag-drop handler.
    /// </summary>
    private void clearToolStripMenuItem_Click(object sender, EventArgs e) {
      dataGridViewCueSheet.DataSource = null;
      dtCue.Rows.Clear();
      dataGridViewCueSheet.DataSource = dtCue;
    }

    private void buttonClearText_Click(object sender, EventArgs e) {
      // A bare "V" with no text after it.
      sendString("V\r\n");
    }

    /// <summary>
    /// Handling this event, even with an empty body, stops the grid from showing its own error
    /// dialog for bad cell values.
    /// </summary>
    private void dataGridViewCueSheet_DataError(object sender, DataGridViewDataErrorEventArgs e) {
    }

    /// <summary>
    /// The header chunk declares format 1, one track and 9600 ticks per quarter note. The track is
    /// built in memory with a placeholder length, and that length is filled in once the track is
    /// complete.
    /// </summary>
    private void exportMidiFile(bool withText) {
      string start = textBoxMidiStartTc.Text.Trim();
      Regex r = new Regex("((([0-1][0-9])|([2][0-3]))[:.][0-5][0-9][:.][0-5][0-9][:.][0-2][0-9])");

      MatchCollection matches = r.Matches(start);

      // When the start box does not hold exactly one timecode, 01:00:00:00 is put back into the
      // box and Cancel aborts the export.
      string prevTmc = "01:00:00:00";
      if (matches.Count == 1) {
        prevTmc = matches[0].Value;
      } else {
        textBoxMidiStartTc.Text = prevTmc;
        if (MessageBox.Show("start set to 01:00:00:00", "MIDI start", MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
          return;
        }
      }

      // 0x06: 6 bytes in header
      // 0x0001: Format
      // 0x0001: Number of tracks
      // 0x2580: Division
      byte[] header = { 0x4d, 0x54, 0x68, 0x64, 0x00, 0x00, 0x00, 0x06, 0x00, 0x01, 0x00, 0x01, 0x25, 0x80 };


      // Prepare memory stream and writer
      MemoryStream mem = new MemoryStream();
      BinaryWriter bw = new BinaryWriter(mem);
      bw.Write('M');
      bw.Write('T');
      bw.Write('r');
      bw.Write('k');
      // Four zero bytes reserve the track length, which is patched into track[4..7] later.
      bw.Write((char)0);
      bw.Write((char)0);
      bw.Write((char)0);
      bw.Write((char)0);
      // Track name, instrument name and lyric meta events, with the start timecode stored as the
      // lyric.
      writeMetaDataString(bw, 0, 0x03, "Cue track");
      writeMetaDataString(bw, 0, 0x04, "VM-15");
      writeMetaDataString(bw, 0, 0x05, prevTmc);

      // Write Starting time
      byte[] start_time = { 0x00, 0xff, 0x54, 0x05, 0x00, 0x00, 0x00, 0x00, 0x00 };
      TcCalculator tc = new TcCalculator();
      // The offset is the negated duration value times 4800, so the start event's timecode is
      // the frame that offset in 4800ths falls in, rounded down; BinaryFramesToTc wraps the
      // negative frame count by the rate's own day.
      double offset4800ths = -(double)numericUpDownDuration.Value;
      offset4800ths *= 4800.0;
      start = tc.BinaryFramesToTc((int)Math.Floor(Convert.ToInt32(offset4800ths) / (double)tc.Tc4800thsPerFrame((TCTYPE)comboBoxMidiTcType.SelectedIndex)), (TCTYPE)comboBoxMidiTcType.SelectedIndex);
      // BinaryFramesToTc gives "hh:mm:ss:ff", so its two-digit fields sit at 0, 3, 6 and 9.
      start_time[4] = Convert.ToByte(start.Substring(0, 2));
      start_time[5] = Convert.ToByte(start.Substring(3, 2));
      start_time[6] = Convert.ToByte(start.Substring(6, 2));
      start_time[7] = Convert.ToByte(start.Substring(9, 2));
      // The remainder of the offset within that frame (a day of 4800ths holds whole frames at
      // every rate) is scaled to hundredths of a frame (0 to 99), the fractional-frame byte.
      offset4800ths = tc.Tc4800thsMod24Hrs(Convert.ToInt32(offset4800ths)) % tc.Tc4800thsPerFrame((TCTYPE)comboBoxMidiTcType.SelectedIndex);
      offset4800ths *= 100.0;
      offset4800ths /= tc.Tc4800thsPerFrame((TCTYPE)comboBoxMidiTcType.SelectedIndex);
      // Example: a duration of 0.5 at 192 4800ths per frame gives an offset of -2400. Floor(-12.5)
      // is -13, the frame 23:59:59:12 at 25 frames per second. The remainder is 96 of 192, so this
      // byte is 50.
      start_time[8] = Convert.ToByte(offset4800ths);
      // The top bits of the hour byte carry the combo box index as the rate code, and the hour
      // keeps the low five bits.
      start_time[4] = (byte)((comboBoxMidiTcType.SelectedIndex << 5) | (start_time[4] & (0x1f)));
      bw.Write(start_time);

      // Write tempo
      byte[] tempo = { 0x00, 0xff, 0x51, 0x03, 0x07, 0xa1, 0x20 };
      // Microseconds per quarter note: 500000, or 500500 (1.001 times longer) when the box is
      // unchecked. At 500000 and 9600 ticks per quarter, one tick is 1/19200 s, which is why
      // writeCue multiplies 4800ths by 4.
      int microseconds = (checkBoxPulldown.Checked)? 0x0007a120 : 0x0007A314;
      tempo[6] = (byte)(microseconds & 0xff);
      microseconds >>= 8;
      tempo[5] = (byte)(microseconds & 0xff);
      microseconds >>= 8;
      tempo[4] = (byte)(microseconds & 0xff);
      bw.Write(tempo);

      // First track done.  Add the Cues
      for (int rowIx = 0; rowIx < dtCue.Rows.Count; rowIx++) {
        DataRow row = dtCue.Rows[rowIx];
        string tinTc = (row["In"].GetType().ToString().Equals("System.String")) ? (string)row["In"] : "";
        string text = (row["Text"].GetType().ToString().Equals("System.String")) ? (string)row["Text"] : "";

        // First, make sure Time-in is valid timecode
        matches = r.Matches(tinTc);
        if (matches.Count == 1) {
          prevTmc = writeCue(bw, prevTmc, tinTc, text, withText);
        }
      }
      // Close the track
      bw.Write((char)00);
      bw.Write((byte)0xff);
      bw.Write((char)0x2f);
      bw.Write((char)00);
      bw.Flush();

      // Write the Buffer length
      int bufLen = (int)mem.Length - 8;
      byte[] track = mem.ToArray();
      track[7] = (byte)(bufLen & 0xff);
      bufLen >>= 8;
      track[6] = (byte)(bufLen & 0xff);
      bufLen >>= 8;
      track[5] = (byte)(bufLen & 0xff);
      bufLen >>= 8;
      track[4] = (byte)(bufLen & 0xff);

      // Choose output file
      Stream myStream;
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();
      saveFileDialog1.Filter = "MIDI files (*.mid)|*.mid|All files (*.*)|*.*";
      saveFileDialog1.FilterIndex = 1;
      saveFileDialog1.RestoreDirectory = true;
      // When the dialog is cancelled, nothing is written.
      if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
        if ((myStream = saveFileDialog1.OpenFile()) != null) {
          bw = new BinaryWriter(myStream);
          bw.Write(header, 0, header.GetUpperBound(0) + 1);
          bw.Write(track, 0, track.GetUpperBound(0) + 1);
          bw.Flush();

          myStream.Close();
        }
      }
    }

    private void exportMIDFileToolStripMenuItem_Click(object sender, EventArgs e) {
      exportMidiFile(true);
    }

    /// <summary>
    /// Encodes a MIDI variable-length number: 7 bits per byte, most significant byte first, with
    /// 0x80 set on every byte but the last. For example, 200 becomes 81 48, and 0 becomes a single
    /// 00.
    /// </summary>
    private byte[] deltaTime(int delta) {
      List<byte> d = new List<byte>();

      do {
        byte b = (byte)(delta & 0x7f);
        if (d.Count > 0) {
          b |= 0x80;
        }
        d.Add(b);
        delta >>= 7;
      } while (delta != 0);
      d.Reverse();
      return d.ToArray();
    }

    private string writeCue(BinaryWriter bw, string start, string inTc, string text, bool withText) {
      // Make Delta-Time from Last position.
      TcCalculator tc = new TcCalculator();
      // The delta runs from the previous cue's in time to this one, in ticks.
      int delta = 4 * tc.Duration4800ths(start, inTc, (TCTYPE)comboBoxMidiTcType.SelectedIndex);
      // Write Delta TM.
      bw.Write(deltaTime(delta));

      // Write Note On
      bw.Write(NOTE_ON);
      bw.Write((byte)119);
      bw.Write((byte)64);

      // Delta time for the following event
      bw.Write((byte)0);

      // Write SysEx instead
      if (withText) {
        if (text.Length > 250) {
          text = text.Substring(0, 250);
        }
        text = String.Format("V {0}", text);
        byte[] bb = System.Text.Encoding.UTF8.GetBytes(text);

        // Accumulate in bytes
        MemoryStream ms = new MemoryStream();
        BinaryWriter b = new BinaryWriter(ms);

        // Sysex command
        b.Write((byte)0x20);
        b.Write((byte)0x01);
        int lenText;
        // Example: 9 text bytes make a group of 7 plus its high-bit byte and a group of 2 plus its
        // high-bit byte. With the two leading bytes and F7 that is 14 bytes.
        for (lenText = 0; lenText < bb.Length; lenText += 7) {
          byte msb = 0;
          byte[] bit = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40 };
          int i;
          for (i = 0; i < 7 && (lenText + i) < bb.Length; i++) {
            byte c = bb[lenText + i];
            if ((c & 0x80) == 0x80) {
              msb |= bit[i];
            }
            c &= 0x7f;
            b.Write(c);
          }
          b.Write(msb);
        }
        b.Write((byte)0xf7);
        int len = (int)ms.Position;
        // Sysex buffer created.  Write dimensions
        bb = ms.GetBuffer();
        bw.Write((byte)0xf0);
        bw.Write(deltaTime(len));
        bw.Write(bb, 0, len);
      }
      // Returned so the caller measures the next delta from this cue.
      return inTc;
    }
    
    /// <summary>
    /// Writes a meta event as delta, FF, type, a one-byte length, then data. The length and the
    /// byte count are both the string's character count, which matches its UTF-8 size only for
    /// ASCII text.
    /// </summary>
    private void writeMetaDataString(BinaryWriter bw, int delta, byte v, string s) {
      byte[] b = System.Text.Encoding.UTF8.GetBytes(s);
      bw.Write(deltaTime(delta));
      bw.Write((byte)0xff);
      bw.Write(v);
      bw.Write((byte)s.Length);
      for (int ix = 0; ix < s.Length; ix++) {
        bw.Write(b[ix]);
      }
    }

    private void renumberRows() {
      for (int ix = 0; ix < dataGridViewCueSheet.Rows.Count; ix++) {
        // Row headers show numbers starting at 1, and the grid's trailing new row is numbered too.
        dataGridViewCueSheet.Rows[ix].HeaderCell.Value = String.Format("{0}", ix + 1);
      }
    }

    private void dataGridViewCueSheet_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
      renumberRows();

    }

    private void dataGridViewCueSheet_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
      renumberRows();
    }

    private void triggersOnlyToolStripMenuItem_Click(object sender, EventArgs e) {
      exportMidiFile(false);
    }

    private void hdmiTimingDialogToolStripMenuItem_Click(object sender, EventArgs e) {
      deGenerator.FormDeGenerator fgen = new deGenerator.FormDeGenerator();
      fgen.ShowDialog();
    }

    private void checkBoxShowMidiRx_CheckedChanged(object sender, EventArgs e) {
      // Reuses the MIDI radio button handler so toggling this box takes effect.
      radioButtonComMidi_CheckedChanged(sender, e);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
