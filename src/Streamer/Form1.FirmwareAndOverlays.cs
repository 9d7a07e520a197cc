/*
 * Runs two firmware update paths and the overlay, streamer and cue-sheet controls of the main
 * form. A microcontroller update reads S-records into a 64 KB image and can merge in bytes the
 * device lists for a fixed range. It sends the image again as 16-byte records through
 * streamer.updateMicro, and streamer_PropertyChanged_srec tracks it. An .mcs update reads every
 * line and passes them to streamer.sendMcs, and streamer_PropertyChanged_download tracks it.
 * During either update the normal streamer_PropertyChanged handler is detached, and each ending
 * that restarts the com thread attaches it again; with updateSpartan set, a successful
 * microcontroller update goes straight on to the default .mcs download. The other handlers turn
 * control changes into short text commands, send nothing while skipRadioButtons is set, and keep
 * dragged overlay boxes inside the punch box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Streamer
{
    public partial class Form1 : Form
    {

        // message callback for when the mcs programming is done
        private void streamer_PropertyChanged_download(object sender, PropertyChangedEventArgs e)
        {
            // first, make sure we're running this on the UI thread, if not, Invoke onto the UI thread
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has handled the message, so
                // messages raised by one thread are handled in order.
                spcCallback callback1 = new spcCallback(streamer_PropertyChanged_download);
                this.Invoke(callback1, sender, e);

                return;
            }

            // restart callbacks
            if (e.PropertyName.Contains("-") || e.PropertyName.Contains("success"))
            {
                // Any message containing a hyphen or "success" ends the download: the cursor comes
                // back, the baud rate that mcsFromStream saved before sendMcs is restored, and the
                // normal handler replaces this one before the com thread restarts.
                Cursor = Cursors.Arrow;
                Console.WriteLine("mcs download terminated");
                streamer.Baud = baud;
                streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged_download);
                streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged);
                streamer.startComThread();
                // On success the progress controls are hidden; any other ending leaves them
                // visible with the final message in the label.
                if (e.PropertyName.Contains("success"))
                {
                    progressBarUpdate.Visible = false;
                    labelProgress.Visible = false;
                    return;
                }
                labelProgress.Text = e.PropertyName;
                return;
            }

            // Other messages are shown as they are; those ending in a percent sign also move the
            // bar.
            labelProgress.Text = e.PropertyName;

            if (e.PropertyName.EndsWith("%"))
            {
                // Splitting "writing 42%" on spaces and '%' gives "writing", "42" and an empty
                // string, so the number is the second-to-last element.
                string[] sLine = e.PropertyName.Split(new char[] { ' ', '%' });
                // set progress
                double d;
                if (Double.TryParse(sLine[sLine.GetUpperBound(0) - 1], out d))
                {
                    progressBarUpdate.Style = ProgressBarStyle.Continuous;
                    // Convert.ToInt32 rounds to the nearest integer, and the bar accepts only
                    // values between Minimum and Maximum, which mcsFromStream sets to 0 and 100.
                    progressBarUpdate.Value = Convert.ToInt32(d);
                }
            }

        }

        // message callback for when the hcs08 s19 programming is done
        private void streamer_PropertyChanged_srec(object sender, PropertyChangedEventArgs e)
        {
            // first, make sure we're running this on the UI thread, if not, Invoke onto the UI thread
            if (this.InvokeRequired)
            {
                 // Same UI-thread marshalling as the download handler.
                 spcCallback callback1 = new spcCallback(streamer_PropertyChanged_srec);
                 this.Invoke(callback1, sender, e);
                return;
            }

            // A failure is shown in a message box and the normal handler and com thread are
            // restored; the progress bar, label and cursor stay as they were.
            if (e.PropertyName.Contains("fail"))
            {
                MessageBox.Show(e.PropertyName);
                streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged_srec);
                streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged);
                streamer.startComThread();
            }
            else if (e.PropertyName.Contains("success"))
            {
                // On success this handler is always detached, but only the else branch attaches
                // the normal one again; in the updateSpartan branch, once mcsFromDefault has
                // started, the download handler takes over and attaches it when the download ends.
                streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged_srec);
                if (updateSpartan)
                {
                    labelProgress.Text = "stand by, VM-15 initializing...";
                    labelProgress.Refresh();
                    // Sleep runs on the UI thread, so the form doesn't repaint for three seconds;
                    // the Refresh above paints the wait message first.
                    Thread.Sleep(3000); 
                    // mcsFromDefault doesn't use its arguments, so nulls are passed.
                    mcsFromDefault(null, null);
                }
                else
                {
                    streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged);
                    Cursor = Cursors.Arrow;
                    progressBarUpdate.Visible = false;
                    labelProgress.Visible = false;
                    streamer.startComThread();
                }
            }
            else
            {
                // Any other message is progress text, parsed the same way as in the download
                // handler.
                labelProgress.Text = e.PropertyName;

                if (e.PropertyName.EndsWith("%"))
                {
                    string[] sLine = e.PropertyName.Split(new char[] { ' ', '%' });
                    // set progress
                    double d;
                    if (Double.TryParse(sLine[sLine.GetUpperBound(0) - 1], out d))
                    {
                        progressBarUpdate.Style = ProgressBarStyle.Continuous;
                        progressBarUpdate.Value = Convert.ToInt32(d);
                    }
                }
            }

        }

        /// <summary>
        /// Runs on its own thread started by updateHcs08. It checks jStringList every 100 ms, at
        /// most 20 times, until the list holds expectedCount entries, then calls finishUpdateHcs08,
        /// which moves itself onto the UI thread. After about two seconds the update goes on even
        /// if fewer entries came in, and merges only what is there. The mutex keeps each count read
        /// from overlapping other holders of the same mutex.
        /// </summary>
        private static void oneShotProc(Object p)
        {
            int count = 0;

            Console.WriteLine("started oneShotProc");
            for (int i = 0; i < 20 && count < ((Form1)p).expectedCount; i++)
            {
                Thread.Sleep(100);
                ((Form1)p).mutex.WaitOne();
                count = ((Form1)p).jStringList.Count;
                ((Form1)p).mutex.ReleaseMutex();
            }

            ((Form1)p).finishUpdateHcs08();
        }



        /// <summary>
        /// Builds the final microcontroller image and starts programming it; it runs on the UI
        /// thread because it updates controls and swaps streamer handlers.
        /// </summary>
        private void finishUpdateHcs08()
        {
            // deal with callback: into the UI thread if not already there
            if (this.InvokeRequired)
            {
                // Invoke blocks the polling thread until this method has run on the UI thread.
                finishUpdateHcs08Callback callback2 = new finishUpdateHcs08Callback(finishUpdateHcs08);
                this.Invoke(callback2);

                return;
            }

            // If no image stream was set, nothing happens and the normal property handler stays
            // attached.
            if(hcs08Stream == null) return;

            Console.WriteLine(jStringList.Count);

            // Lines are upper-cased before parsing, and lines that SRecord reports as Empty are
            // dropped. Closing the reader also closes hcs08Stream, so the stream can be read only
            // once.
            StreamReader sr = new StreamReader(hcs08Stream);
            List<SRecord> srList = new List<SRecord>();
            string aLine;
            SRecord srec;
            while (!sr.EndOfStream)
            {
                aLine = sr.ReadLine().ToUpper();
                srec = new SRecord(aLine);
                if (!srec.Empty) srList.Add(srec);
            }
            sr.Close();
            // With no records nothing is sent and the normal handler stays attached.
            if (srList.Count == 0) return;

            // store the complete image in sBuffer
            byte[] sBuffer = new byte[65536];
            int i;
            // Every byte starts at 255, so addresses that no record covers keep that value in the
            // generated image.
            for (i = 0; i <= sBuffer.GetUpperBound(0); i++) sBuffer[i] = 255;
            // Addresses are masked to 16 bits, so a record at 0x1F000 lands at 0xF000; a record
            // that runs past 0xFFFF makes CopyTo throw.
            for (i = 0; i < srList.Count; i++) srList[i].buffer.CopyTo(sBuffer, srList[i].address & 0xFFFF);

            string[] sLine;
            // kString is split on whitespace; its third token is the same hex byte count
            // updateHcs08 reads, and here it caps the total number of bytes merged from
            // jStringList.
            sLine = kString.Split();
            if (sLine.GetUpperBound(0) > 1)
            {
                int totalLength;
                totalLength = 0;
                int.TryParse(sLine[2], System.Globalization.NumberStyles.HexNumber, null, out totalLength);
                // copy the page updates into the local sBuffer copy
                for (int p = 0; p < jStringList.Count; p++)
                {
                    // Each line is a leading token, a hex start address and hex byte tokens:
                    // tokens ending in FC00, 12, 34 put 0x12 at 0xFC00 and 0x34 at 0xFC01,
                    // overwriting the file's bytes there.
                    sLine = jStringList[p].Split();
                    int bytePtr;
                    bytePtr = 0;
                    if (int.TryParse(sLine[1], System.Globalization.NumberStyles.HexNumber, null, out bytePtr))
                    {
                        // totalLength is shared by all lines, so a count of 0x20 allows at most 32
                        // bytes in total; a token that isn't hex is skipped without moving
                        // bytePtr.
                        for (int s = 2; s <= sLine.GetUpperBound(0) && totalLength>0; s++)
                        {
                            int data;
                            data = 0;
                            if (int.TryParse(sLine[s], System.Globalization.NumberStyles.HexNumber, null, out data))
                            {
                                sBuffer[bytePtr++] = (byte)data;
                                totalLength--;
                            }
                        }
                    }
                }
            }

            // generate the image we're going to send for the programming operation
            List<SRecord> blList = new List<SRecord>();
            SRecord blsrec;
            // The bound is 65535, so p runs 0, 16, ..., 65520 and all 4096 blocks of 16 bytes are
            // visited; blocks that SRecord reports as Empty are left out.
            for (int p = 0; p < sBuffer.GetUpperBound(0); p += 16)
            {
                blsrec = new SRecord(sBuffer, p, 16);
                if (!blsrec.Empty) blList.Add(blsrec);
            }
            // A fixed S9 record closes the list, since the S-record format ends an image with a
            // termination record.
            blList.Add(new SRecord("S9030000FC"));
            

            // updateMicro takes the record text, one string per record.
            List<string> mcsGeneratedList = new List<string>();
            for (int i1 = 0; i1 < blList.Count; i1++)
                mcsGeneratedList.Add(blList[i1].sRec);

            progressBarUpdate.Visible = true;
            labelProgress.Visible = true;
            progressBarUpdate.Minimum = 0;
            progressBarUpdate.Maximum = 100;
            // The bar stays in marquee style until the first percentage message switches it to
            // Continuous.
            progressBarUpdate.Style = ProgressBarStyle.Marquee;
            labelProgress.Text = "updating microcontroller...";


            // The swap comes before updateMicro, so the first progress messages already reach
            // streamer_PropertyChanged_srec.
            streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged);
            streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged_srec);
            streamer.updateMicro(mcsGeneratedList);

        }

        /// <summary>
        /// Starts a microcontroller update from an S-record stream. When kString describes a range
        /// starting at 0xFC00, it first asks the device for that range with one "j" command per 16
        /// bytes. oneShotProc then waits for the replies before finishUpdateHcs08 merges them;
        /// otherwise the image is built from the stream straight away.
        /// </summary>
        private void updateHcs08(Stream stream)
        {
            Console.WriteLine("updateHcs08");

            // The stream is kept in a field because finishUpdateHcs08 may run later, on behalf of
            // oneShotProc.
            hcs08Stream = stream;

            // Old entries are cleared so that oneShotProc counts only answers to the commands
            // below.
            jStringList.Clear();
            string[] sLine;
            sLine = kString.Split();
            int lineStart=0, length=0;
            if (sLine.GetUpperBound(0) > 1 &&
                int.TryParse(sLine[1], System.Globalization.NumberStyles.HexNumber, null, out lineStart) && lineStart == 0xfc00 &&
                int.TryParse(sLine[2], System.Globalization.NumberStyles.HexNumber, null, out length)) 
            {
                expectedCount = 0;
                // One command goes out per started 16-byte block: a length of 0x30 sends "j fc00",
                // "j fc10" and "j fc20", and a length of 0x21 also sends three, so expectedCount
                // is 3 in both cases.
                for (int r = length; r > 0; r -= 16)
                {
                    expectedCount++;
                    byte[] Buffer3 = Encoding.UTF8.GetBytes(string.Format("j {0:x}\r\n", lineStart));
                    lineStart += 16;
                    sendBytes(Buffer3);
                }
                // Polling happens on a separate thread so the UI thread isn't blocked; oneShotProc
                // gets this form as its parameter.
                Thread t1 = new Thread(new ParameterizedThreadStart(Form1.oneShotProc));
                t1.Start(this);
            }
            else
            {
                // Without a matching kString, jStringList stays empty and the image is programmed
                // as read from the stream.
                finishUpdateHcs08();
            }
        }

        /// <summary>
        /// Loads the embedded S-record resource and passes it to updateHcs08(Stream); any
        /// exception, including one from an update that runs at once, shows a message and stops.
        /// </summary>
        private void updateHcs08()
        {
            // find embedded resource name
            string fileName = "Streamer.Resources.c190.s19";
            try
            {
                // get the resource from the file, specifying the namespace in the namehere
                _assembly = Assembly.GetExecutingAssembly();
                Stream _imageStream = _assembly.GetManifestResourceStream(fileName);
                updateHcs08(_imageStream);
            }
            catch
            {
                MessageBox.Show("failed to open embedded resource file");
                return;
            }

        }

        /// <summary>
        /// Starts an .mcs download: all lines are read before sending, the reader and the stream
        /// under it are closed, and the list goes to streamer.sendMcs.
        /// </summary>
        private void mcsFromStream(Stream fs)
        {
            fileReader = new StreamReader(fs);
            progressBarUpdate.Visible = true;
            labelProgress.Visible = true;
            progressBarUpdate.Minimum = 0;
            progressBarUpdate.Maximum = 100;
            progressBarUpdate.Style = ProgressBarStyle.Marquee;
            labelProgress.Text = "erasing FLASH...";

            // The handler is swapped before sendMcs so that progress and end messages go to
            // streamer_PropertyChanged_download.
            streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged);
            streamer.PropertyChanged += new PropertyChangedEventHandler(streamer_PropertyChanged_download);
            List<string> mcsList = new List<string>();

            while (!fileReader.EndOfStream)
            {
                mcsList.Add(fileReader.ReadLine());
            }
            fileReader.Close();
            // The current baud rate is saved so that the download handler can restore it when the
            // download ends.
            baud = streamer.Baud;
            streamer.sendMcs(mcsList);

            // The download handler's ending branch sets the cursor back to the arrow.
            Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Opens the embedded .mcs resource, keeps it in fileStream and downloads it. The arguments
        /// aren't used, so callers may pass nulls.
        /// </summary>
        private void mcsFromDefault(object sender, EventArgs e)
        {
            try
            {
                // get the resource from the file, specifying the namespace in the namehere
                _assembly = Assembly.GetExecutingAssembly();
                fileStream = _assembly.GetManifestResourceStream("Streamer.Resources.c190.mcs");
                mcsFromStream(fileStream);
            }
            catch
            {
                MessageBox.Show("failed to open default .mcs file");
                return;
            }
        }

        /// <summary>
        /// Updates from the embedded images, and starts with the microcontroller when the device
        /// build is older than a fixed reference date. updateSpartan is set first, so a successful
        /// microcontroller update goes on to the default .mcs download.
        /// </summary>
        private void fromDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // exit if no connection has been established
            if (streamer.build.Length < 3) return;

            // exit unless it's the correct device
            if (streamer.build.IndexOf("C190") < 0) return;

            updateSpartan = true;

            // check version number
            string verString = streamer.build.Substring(2);
            // The version text is what lies between the third character of build and the device
            // tag; DateTime.Parse throws if that text isn't a date, and nothing here catches it.
            verString = verString.Substring(0, verString.IndexOf("C190"));
            DateTime version = DateTime.Parse(verString);
            DateTime c190version = new DateTime(2011, 11, 17);
            // CompareTo is positive when the reference date is later, that is, when the device
            // build is older.
            if (c190version.CompareTo(version) > 0)
            {          
                updateHcs08();
                return;
            }

            mcsFromDefault(sender, e);
        }

        /// <summary>
        /// Downloads a user-chosen .mcs file, and refuses when the build is older than the
        /// reference date, because this path has no microcontroller step.
        /// </summary>
        private void fromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            // exit if no connection has been established
            if (streamer.build.Length < 3) return;

            // exit unless it's the correct device
            if (streamer.build.IndexOf("C190") < 0) return;

            // check version number
            string verString = streamer.build.Substring(2);
            verString = verString.Substring(0, verString.IndexOf("C190"));
            DateTime version = DateTime.Parse(verString);
            DateTime c190version = new DateTime(2011, 11, 17);
            if (c190version.CompareTo(version) > 0)
            {
                MessageBox.Show("update micro first");
                return;
            }
            // updateSpartan is read only by streamer_PropertyChanged_srec, which this path doesn't
            // attach.
            updateSpartan = true;

            openFileDialog1.InitialDirectory = "\\";
            openFileDialog1.Filter = ".mcs files (*.mcs)|*.mcs|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                    {
                        // mcsFromStream reads every line before it returns, so disposing the
                        // stream at the end of the using block doesn't cut the download short.
                        using (myStream)
                        {
                            mcsFromStream(myStream);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }


        /// <summary>
        /// Sends "M" with the selected index, so the third entry sends "M 2"; nothing is sent while
        /// skipRadioButtons is set.
        /// </summary>
        private void comboBoxGenerator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            int n = comboBoxGenerator.SelectedIndex;
            sendString(string.Format("M {0}\r\n",n));
        }

        private void fromDefaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Microcontroller-only update: with updateSpartan false, the srec handler ends the
            // sequence itself.
            updateSpartan = false;
            updateHcs08();
        }

        private void fromFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Stream myStream = null;
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            updateSpartan = false;

            openFileDialog1.InitialDirectory = "\\";
            openFileDialog1.Filter = ".s19 files (*.s19)|*.s19|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The stream isn't closed here; finishUpdateHcs08 closes it once it has read
                    // the records.
                    if ((myStream = openFileDialog1.OpenFile()) != null)
                        updateHcs08(myStream);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                }
            }
        }

        private void checkBoxGrayScale_CheckedChanged(object sender, EventArgs e)
        {
            // Gray-scale changes go through the same code as the bars check box.
            checkBoxBars_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Packs the four streamer options into one bit mask and sends it as "X n": streamer 1,
        /// punch 2, non-accumulating 4, LTC radio 8. Streamer together with LTC gives 9 and sends
        /// "X 9".
        /// </summary>
        private void checkBoxStreamerService()
        {
            byte n;
            n = 0;
            if (checkBoxStreamer.Checked) n = 1;
            if (checkBoxPunch.Checked) n |= 2;
            if (checkBoxStreamerNonAccum.Checked) n |= 4;
            if (radioButtonLtc.Checked) n |= 8;
            byte[] Buffer1 = Encoding.UTF8.GetBytes(string.Format("X {0}\r\n",n));
            sendBytes(Buffer1);
        }

        private void checkBoxStreamer_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;

            // The two streamer modes exclude each other. Unchecking the partner runs its handler,
            // which already sends X with the same final state, so X goes out twice.
            if (checkBoxStreamer.Checked) checkBoxStreamerNonAccum.Checked = false;
            checkBoxStreamerService();
        }

        private void checkBoxPop_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            checkBoxStreamerService();
        }

        private void checkBoxStreamerNonAccum_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // Same exclusion from the other side.
            if (checkBoxStreamerNonAccum.Checked) checkBoxStreamer.Checked = false;
            checkBoxStreamerService();
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;

        }

        /// <summary>
        /// Reads timecodes from the first dropped file and sends them as "f" commands between "h 0"
        /// and "h", then shows a progress bar sized to the number sent.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // Check that the data is not text, but rather a file.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Put the paths into a variable - I assume that for the event FileDrop... the 
                // return type is a string array of the locations...
                string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);

                // Make sure there is atleast 1 file path.
                if (paths.GetUpperBound(0) >= 0)
                {
                    Cursor = Cursors.WaitCursor;
                    Cursor.Show();

                    try
                    {
                        FileInfo fi = new FileInfo(paths[0]);
                        // FileShare.ReadWrite lets the file be read while another program has it
                        // open for writing.
                        System.IO.FileStream fs = System.IO.File.Open(paths[0], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        StreamReader sr = new StreamReader(fs);
                        // If this changes the selection, the LTC radio handler sends the updated
                        // streamer flags before the list.
                        radioButtonLtc.Checked = true;
                        sendString("h 0\r\n");
                        writtenItemCount = 0;
                        fMax = 0;
                        TcCalculator tcCalc = new TcCalculator();
                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine().Trim();
                            // try to find a valid timecode string in the line just read
                            // also deal with canvas timecodes with SOM and EOM merged into one line
                            Regex regex = new Regex(@"((([0-1][0-9])|([2][0-3]))[:.][0-5][0-9][:.][0-5][0-9][:.][0-2][0-9])");
                            MatchCollection matches = regex.Matches(line);
                            // One match sends only a start, with a trailing space; two matches
                            // send start and end, as in "f 01:00:00:00 01:00:10:12". Lines with no
                            // match or more than two are skipped and not counted in fMax.
                            if (matches.Count == 1 || matches.Count == 2)
                            {
                                string som = matches[0].Value;
                                string eom = (matches.Count == 2) ? matches[1].Value : "";
                                sendString(string.Format("f {0} {1}\r\n", som,eom));
                                Console.WriteLine(som);
                                fMax++;
                            }
                        }
                        sr.Close();
                        tabControl1.SelectedTab = tabPageSetup;
                        // With no matches fMax is 0, so the bar's Maximum and Value are both 0.
                        progressBarUpdate.Maximum = fMax;
                        progressBarUpdate.Value = 0;
                        progressBarUpdate.Visible = true;
                        progressBarUpdate.Refresh();
                        labelProgress.Text = "sending tc list";
                        labelProgress.Visible = true;
                        sendString("h\r\n");
                    }
                    catch(Exception ex)
                    {
                        // Any failure, including a file that can't be opened, is logged and shown,
                        // and the steps after it are skipped.
                        Console.WriteLine(ex.ToString());
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }


        private void radioButtonPop_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use the streamer check box handler, so the LTC bit in X follows
            // the selection; it also clears the non-accumulating box when the streamer box is
            // checked.
            checkBoxStreamer_CheckedChanged(sender, e);
        }

        private void radioButtonLtc_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxStreamer_CheckedChanged(sender, e);
        }



        /// <summary>
        /// Each punch-related option sends the punch settings first and then "F" through
        /// storeState.
        /// </summary>
        private void checkBoxPunchEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            SendPunchMsg(false);
            storeState();
        }

        private void checkBoxBeepsEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            SendPunchMsg(false);
            storeState();
        }

        private void checkBoxTestPattern_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            string outMsg;
            // Sends "T 1" when the test pattern is checked and "T 0" when it isn't.
            outMsg = "T "+(checkBoxTestPattern.Checked ? "1":"0")+"\r\n";
            byte[] Buffer = Encoding.UTF8.GetBytes(outMsg);
            sendBytes(Buffer);
        }

        private void buttonStreamerReadback_Click(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // Sends the single command "l", and only while skipRadioButtons is clear.
            byte[] Buffer = Encoding.UTF8.GetBytes("l\r\n");
            sendBytes(Buffer);
        }

        private void showTcFpsDialogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTcRate tcFpsDialog = new FormTcRate();
            tcFpsDialog.ShowDialog();
            // tctype is cast and used as the index, so its values must follow the item order;
            // setting the index also raises the combo box's SelectedIndexChanged.
            if (tcFpsDialog.DialogResult == DialogResult.OK) comboBoxMidiTcType.SelectedIndex = (int)tcFpsDialog.tctype;
        }

        private void checkBoxBlackCueBlack_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            SendPunchMsg(false);
            storeState();
        }

        private void checkBoxPictureWhenStopped_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            SendPunchMsg(false);
            storeState();
        }

        /// <summary>
        /// Sends "F" with no arguments; every caller in this class sends its settings message
        /// first.
        /// </summary>
        private void storeState()
        {
            string outMsg;
            outMsg = "F\r\n";
            byte[] Buffer = Encoding.UTF8.GetBytes(outMsg);
            sendBytes(Buffer);
        }

        /// <summary>
        /// Centres the LTC box on the cursor and keeps it inside the punch box. e.X and e.Y are
        /// relative to the box itself, so adding e.X minus half the width centres it.
        /// skipRadioButtons is raised meanwhile, so checking checkBoxLtcVisible here doesn't send
        /// that box's own message.
        /// </summary>
        private void pictureBoxLtc_MouseDown(object sender, MouseEventArgs e)
        {
            skipRadioButtons = true;
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (!checkBoxLtcVisible.Checked) checkBoxLtcVisible.Checked = true;
                Point ltcPoint;
                ltcPoint = pictureBoxLtc.Location;
                ltcPoint.X += e.X - pictureBoxLtc.Width / 2;
                ltcPoint.Y += e.Y - pictureBoxLtc.Height / 2;

                Point punchPoint = pictureBoxPunch.Location;
                // With a punch box at (10, 10), 480 by 270, and an LTC box 100 wide, X stays
                // between 10 and 390.
                if (ltcPoint.X < punchPoint.X) ltcPoint.X = punchPoint.X;
                if (ltcPoint.Y < punchPoint.Y) ltcPoint.Y = punchPoint.Y;
                if (ltcPoint.X > punchPoint.X + pictureBoxPunch.Width - pictureBoxLtc.Width)
                    ltcPoint.X = punchPoint.X + pictureBoxPunch.Width - pictureBoxLtc.Width;
                if (ltcPoint.Y > punchPoint.Y + pictureBoxPunch.Height - pictureBoxLtc.Height)
                    ltcPoint.Y = punchPoint.Y + pictureBoxPunch.Height - pictureBoxLtc.Height;

                pictureBoxLtc.Location = ltcPoint;

                // The drag itself sends nothing; it only sets sendLtcDowncount to 3.
                sendLtcDowncount = 3;
            }
            skipRadioButtons = false;
        }

        private void pictureBoxLtc_MouseMove(object sender, MouseEventArgs e)
        {
            // Move and up reuse the down handler, which acts only when Button is Left, so moving
            // with no button pressed does nothing.
            pictureBoxLtc_MouseDown(sender,e);

        }

        private void pictureBoxLtc_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxLtc_MouseDown(sender, e);
        }

        private void pictureBoxAnnunciator_MouseDown(object sender, MouseEventArgs e)
        {
            // Same centring and clamping as the LTC box, but skipRadioButtons isn't raised, so
            // switching the annunciator from off to rehearse runs that radio button's handler.
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (radioButtonAnnunciatorOff.Checked) radioButtonAnnunciatorRehearse.Checked = true;
                Point annunciatorPoint;
                annunciatorPoint = pictureBoxAnnunciator.Location;
                annunciatorPoint.X += e.X - pictureBoxAnnunciator.Width / 2;
                annunciatorPoint.Y += e.Y - pictureBoxAnnunciator.Height / 2;

                Point punchPoint = pictureBoxPunch.Location;
                if (annunciatorPoint.X < punchPoint.X) annunciatorPoint.X = punchPoint.X;
                if (annunciatorPoint.Y < punchPoint.Y) annunciatorPoint.Y = punchPoint.Y;
                if (annunciatorPoint.X > punchPoint.X + pictureBoxPunch.Width - pictureBoxAnnunciator.Width)
                    annunciatorPoint.X = punchPoint.X + pictureBoxPunch.Width - pictureBoxAnnunciator.Width;
                if (annunciatorPoint.Y > punchPoint.Y + pictureBoxPunch.Height - pictureBoxAnnunciator.Height)
                    annunciatorPoint.Y = punchPoint.Y + pictureBoxPunch.Height - pictureBoxAnnunciator.Height;

                pictureBoxAnnunciator.Location = annunciatorPoint;

                // annunciatorDowncount is set back to 3 on every move.
                annunciatorDowncount = 3;
            }

        }

        private void pictureBoxAnnunciator_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBoxAnnunciator_MouseDown(sender, e);

        }

        private void pictureBoxAnnunciator_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxAnnunciator_MouseDown(sender, e);
        }

        private void comboBoxLtcForeground_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendLtcMsg();
        }

        private void comboBoxLtcBackground_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendLtcMsg();
        }

        private void numericUpDownLtcSize_ValueChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // The preview is redrawn before the new size is sent.
            drawLtc();
            sendLtcMsg();
        }

        private void checkBoxLtcVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendLtcMsg();
        }




        private void radioButtonComMidi_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            int val;
            // Bit 0 is set when the MIDI option isn't selected, bit 1 when received MIDI is shown;
            // the other option with display on sends "n 3".
            val = (radioButtonComMidi.Checked) ? 0 : 1;
            if(checkBoxShowMidiRx.Checked) val |= 2;
            byte[] Buffer = Encoding.UTF8.GetBytes(string.Format("n {0}\r\n",val));
            sendBytes(Buffer);
        }

        private void radioButtonComSony_CheckedChanged(object sender, EventArgs e)
        {
            // The other option shares the handler, so a change to either radio button sends the
            // value again.
            radioButtonComMidi_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Sends the text overlay parameters as "r h x y c": the size, the position scaled from the
        /// punch box to a 1920 by 1080 frame and cut to one byte each, and a packed colour byte.
        /// </summary>
        private void sendTextParamsMsg()
        {
            Point textPoint;
            textPoint = pictureBoxText.Location;

            Point punchPoint = pictureBoxPunch.Location;

            int x, y, h, c;
            x= textPoint.X - punchPoint.X;
            y = textPoint.Y - punchPoint.Y;

            // Adding half a step (4 pixels) rounds the divisions. For example, a 480-wide punch box
            // with offset 240 gives (240*1920 + 1920) / 480 = 964, and 964 / 8 = 120.
            x *= 1920;
            x += pictureBoxPunch.Width * 4;
            x /= pictureBoxPunch.Width;
            x /= 8;

            // Offsets inside the punch box give x of at most 240; the clamp keeps the value within
            // one byte.
            if (x > 255) x = 255;
            if (x < 0) x = 0;
            // For example, a 270-high box with offset 135 gives (135*1080 + 540) / 270 = 542, and
            // 542 / 4 = 135.
            y *= 1080;
            y += pictureBoxPunch.Height * 2;
            y /= pictureBoxPunch.Height;
            y /= 4;
            if (y > 255) y = 255;
            if (y < 0) y = 0;

            c = comboBoxBackgroundText.SelectedIndex;
            // Background goes in the high nibble and foreground in the low one: background 2 with
            // foreground 5 gives 0x25, sent as 37.
            c <<= 4;
            c += comboBoxForegroundText.SelectedIndex;

            h = (int)numericUpDownSizeText.Value;

            byte[] Buffer = Encoding.UTF8.GetBytes(string.Format("r {0} {1} {2} {3}\r\n", h, x, y, c));
            sendBytes(Buffer);
        }

        private void comboBoxForegroundText_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendTextParamsMsg();
        }

        private void comboBoxBackgroundText_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendTextParamsMsg();
        }

        private void numericUpDownSizeText_ValueChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendTextParamsMsg();
        }

        private void checkBoxShowSampleText_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // The sample-text box sends the same parameter message again.
            sendTextParamsMsg();
        }

        private void pictureBoxText_MouseDown(object sender, MouseEventArgs e)
        {
            // Same centring and clamping as the LTC box; only sendTextDowncount is set to 3, and
            // nothing is sent.
            skipRadioButtons = true;
            if (e.Button.Equals(MouseButtons.Left))
            {
                Point textPoint;
                textPoint = pictureBoxText.Location;
                textPoint.X += e.X - pictureBoxText.Width / 2;
                textPoint.Y += e.Y - pictureBoxText.Height / 2;

                Point punchPoint = pictureBoxPunch.Location;
                if (textPoint.X < punchPoint.X) textPoint.X = punchPoint.X;
                if (textPoint.Y < punchPoint.Y) textPoint.Y = punchPoint.Y;
                if (textPoint.X > punchPoint.X + pictureBoxPunch.Width - pictureBoxText.Width)
                    textPoint.X = punchPoint.X + pictureBoxPunch.Width - pictureBoxText.Width;
                if (textPoint.Y > punchPoint.Y + pictureBoxPunch.Height - pictureBoxText.Height)
                    textPoint.Y = punchPoint.Y + pictureBoxPunch.Height - pictureBoxText.Height;

                pictureBoxText.Location = textPoint;

                sendTextDowncount = 3;
            }
            skipRadioButtons = false;
        }

        private void pictureBoxText_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBoxText_MouseDown(sender, e);

        }

        private void pictureBoxText_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxText_MouseDown(sender, e);
        }

        private void buttonShowSample_Click(object sender, EventArgs e)
        {
            // The C# escape "\\n" sends the two characters backslash and n between the sample
            // lines, not a newline.
            byte[] Buffer = Encoding.UTF8.GetBytes("V Text line 1\\nText line 2\r\n");
            sendBytes(Buffer);
            radioButtonAnnunciatorOff.Checked = true;
        }



        /// <summary>
        /// Fits the cue sheet grid to its rows and to the tab page. The grid is first measured at
        /// full size, then held to the work area and tab height and given the tab width; column 2
        /// takes the width left after columns 0 and 1.
        /// </summary>
        private void sizeDataGridViewCueSheet()
        {
            if (dataGridViewCueSheet.Rows.Count > 0)
            {
                Form1.RECT wrkArea = new RECT();
                GetWorkspace(ref wrkArea);
                // The grid is made large first so the display bounds of the last cell
                // reflect its full extent.
                dataGridViewCueSheet.Width = this.Width;
                dataGridViewCueSheet.Height = this.Height;
                Rectangle dgr = dataGridViewCueSheet.AccessibilityObject.Bounds;
                Rectangle dgr2 = dataGridViewCueSheet.RectangleToScreen(dataGridViewCueSheet.GetCellDisplayRectangle(dataGridViewCueSheet.ColumnCount - 1, dataGridViewCueSheet.RowCount - 1, false));
                // The height runs from the grid's top to the bottom of the last cell plus one
                // pixel, and the width likewise to the right edge of the last cell.
                dataGridViewCueSheet.Height = dgr2.Y - dgr.Y + dgr2.Height + 1;
                dataGridViewCueSheet.Width = dgr2.X - dgr.X + dgr2.Width + 1;

                // The grid can't reach below the desktop work area that GetWorkspace reads.
                dataGridViewCueSheet.Height = dataGridViewCueSheet.Height > wrkArea.Bottom - dataGridViewCueSheet.Location.Y
                        ? wrkArea.Bottom - dataGridViewCueSheet.Location.Y : dataGridViewCueSheet.Height;
                int targetWidth = tabControl1.Width - 10;
                int targetHeight = tabControl1.Height - 57;
                if (dataGridViewCueSheet.Height > targetHeight)
                {
                    dataGridViewCueSheet.Height = targetHeight;
                    dataGridViewCueSheet.Width += SystemInformation.VerticalScrollBarWidth;
                }
                dataGridViewCueSheet.Width = targetWidth;

                dataGridViewCueSheet.AutoResizeColumn(0);
                dataGridViewCueSheet.AutoResizeColumn(1);
                // With targetWidth 790, columns of 100 and 120, a 40-pixel row header and a
                // 17-pixel scroll bar, column 2 gets 790 - 100 - 120 - 40 - 17 - 3 = 510. Rows[0]
                // and Columns[2] need at least one row and three columns.
                int wid1 = targetWidth - dataGridViewCueSheet.Columns[0].Width - dataGridViewCueSheet.Columns[1].Width
                    - dataGridViewCueSheet.Rows[0].HeaderCell.Size.Width - SystemInformation.VerticalScrollBarWidth-3;
                dataGridViewCueSheet.Columns[2].Width = wid1;
            }
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // The tab control fills the form less fixed margins, and then the grid is fitted to it
            // again.
            tabControl1.Height = this.Height - tabControl1.Location.Y - 40;
            tabControl1.Width = this.Width - tabControl1.Location.X - 20;
            sizeDataGridViewCueSheet();
            this.Refresh();
        }



        // Get desktop work area
        public static void GetWorkspace(ref Form1.RECT oRECT)
        {
            // SystemParametersInfo with SPI_GETWORKAREA fills the rectangle with the part of the
            // desktop not covered by taskbars or docked bars.
            SystemParametersInfo(SPI_GETWORKAREA, 0, oRECT, 0);
        }

        // Set desktop work area
        public static int SetWorkspace(Form1.RECT oRect)
        {
            // SPIF_SENDCHANGE broadcasts the change to other windows; the Win32 call returns
            // nonzero on success.
            return SystemParametersInfo(Form1.SPI_SETWORKAREA, 0, oRect, SPIF_SENDCHANGE);
        }

        private void dataGridViewCueSheet_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Columns are fitted to the edited content and the whole layout is worked out again;
            // Form1_SizeChanged doesn't use its arguments.
            dataGridViewCueSheet.AutoResizeColumns();
            Form1_SizeChanged(null, null);
        }
        private void dataGridViewCueSheet_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts file drops on the grid the same way the form does, and logs each accepted
            // drag.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                Console.WriteLine("dataGridViewCueSheet_DragEnter");
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void dataGridViewCueSheet_DragLeave(object sender, EventArgs e)
        {
            // Effect is reset only when the event arguments are DragEventArgs.
            DragEventArgs dragArgs = e as DragEventArgs;
            if (dragArgs != null) dragArgs.Effect = DragDropEffects.None;
        }

        private void dataGridViewCueSheet_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Returns the text that PDFParser.pdfToString produces for input, using a new parser on
        /// each call.
        /// </summary>
        static private string pdf2Text(string input)
        {
            PDFParser pdf = new PDFParser();
            return pdf.pdfToString(input);
        }
    }
}
