/*
 * Handlers for one form that sit between the controls and a device link. Control changes become
 * either short text commands or raw byte messages, passed to sendString or sendBytes. Reply
 * parsers such as punchFromString, annunciatorFromString, annunciatorColorsFromString and
 * colorSpaceFromString split a space-separated reply and load its fields back into the controls.
 * The shared flag skipRadioButtons makes most change handlers return without sending, so controls
 * can be set from code without echoing a command. Several handlers send nothing at all: they only
 * set sendMaskDowncount, sendStreamerDowncount or sendPunchDowncount to 3, and the field is read
 * elsewhere.
 */
using System;

using System.Collections.Generic;
using System.IO.Ports;
using System.Management;

using System.Windows.Forms;
using System.Drawing;
using iTextSharp.text;


namespace Streamer {
    public partial class Form1 : Form {
        /// <summary>
        /// Runs once the form is first shown. A build string containing "HDSDI_ONLY" greys out the
        /// HDMI choice. Next it gives every colour box and the punch preview a blank image, draws
        /// the punch, and then sends the setup queries.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e) {
            if (streamer.build.Contains("HDSDI_ONLY")) {
                radioButtonHdmi.Enabled = false;
            }

            //draw some empty boxes for pictureboxes
            Bitmap bmp = new Bitmap(20, 20);
            Graphics gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxStreamer0.Image = bmp;
            // Only the first streamer box is hidden after it gets its image; the other boxes stay
            // visible.
            pictureBoxStreamer0.Visible = false;

            // A new Bitmap is made for each box, so no two picture boxes share one image object.
            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxStreamer1.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxStreamer2.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxStreamer3.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxEndBar.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxPunch0.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxPunch1.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxPunch2.Image = bmp;

            bmp = new Bitmap(20, 20);
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.LightGray);
            pictureBoxPunch3.Image = bmp;

            //draw punch
            bmp = new Bitmap(pictureBoxPunch.Width, pictureBoxPunch.Height);
            // This bitmap is sized to the picture box, so the preview is drawn one bitmap pixel
            // per box pixel rather than stretched like the 20x20 swatches.
            gr = Graphics.FromImage(bmp);
            gr.Clear(Color.Black);
            pictureBoxPunch.Image = bmp;
            drawPunch();
            initPictureBoxBars();

            // query setup
            sendString("A\r\n");
            // Each query is a single letter ended with CR LF, the same line ending every text
            // command in this file uses, and they are sent in this fixed order.
            sendString("C\r\n");
            sendString("E\r\n");
            sendString("G\r\n");
            sendString("H\r\n");
            sendString("J\r\n");
            // The argument is the last index of the generator list, so a list of five entries
            // sends "M 4".
            sendString(string.Format("M {0}\r\n", comboBoxGenerator.Items.Count - 1));
            sendString("Q\r\n");
            sendString("U\r\n");
            sendString("Y\r\n");
            sendString("X\r\n");
            sendString("k\r\n");
            sendString("m\r\n");
            sendString("n\r\n");
            sendString("r\r\n");
            sendString("t\r\n");
        }

        /// <summary>
        /// Pressing the form background, the tab control or either tab page puts the cursor back to
        /// the default arrow.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void tabControl1_MouseDown(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void tabPageStreamer_MouseDown(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void tabPagePunch_MouseDown(object sender, MouseEventArgs e) {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A click sends a three-byte note-on message: NOTE_ON, a note number that belongs to this
        /// box, and velocity 0x40. The streamer boxes 0 to 3 use notes 0x7c to 0x7f.
        /// </summary>
        private void pictureBoxStreamer0_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7c, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxStreamer1_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7d, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxStreamer2_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7e, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxStreamer3_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7f, 0x40 };
            sendBytes(array);
        }

        /// <summary>
        /// The punch boxes 0 to 3 use notes 0x78 to 0x7b, just below the streamer notes, with the
        /// same velocity.
        /// </summary>
        private void pictureBoxPunch0_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x78, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxPunch1_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x79, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxPunch2_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7a, 0x40 };
            sendBytes(array);
        }

        private void pictureBoxPunch3_Click(object sender, EventArgs e) {
            byte[] array = new byte[] { NOTE_ON, 0x7b, 0x40 };
            sendBytes(array);
        }

        /// <summary>
        /// One ToolTip serves every control. It waits 1000 ms before it appears, stays for 5000 ms,
        /// and waits 500 ms when the pointer moves to the next control. ShowAlways lets it appear
        /// even while the form is not the active window.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            ToolTip toolTip = new ToolTip();
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 1000;
            toolTip.ReshowDelay = 500;
            toolTip.ShowAlways = true;

            // Set up the ToolTip text for the Button and Checkbox.
            toolTip.SetToolTip(this.pictureBoxBars, "click on a palette color, then click on the color box for the streamer or punch");
            toolTip.SetToolTip(this.numericUpDownTopMask, "black mask at top of screen in pixels");
            toolTip.SetToolTip(this.numericUpDownBottomMask, "black mask at bottom of screen in pixels");
            toolTip.SetToolTip(this.pictureBoxPunch0, "click to set color if 'hand' cursor is visible, click to trigger punch");
            toolTip.SetToolTip(this.pictureBoxPunch1, "click to set color if 'hand' cursor is visible, click to trigger punch");
            toolTip.SetToolTip(this.pictureBoxPunch2, "click to set color if 'hand' cursor is visible, click to trigger punch");
            toolTip.SetToolTip(this.pictureBoxPunch3, "click to set color if 'hand' cursor is visible, click to trigger punch");
            toolTip.SetToolTip(this.pictureBoxStreamer0, "click to set color if 'hand' cursor is visible, click to trigger streamer");
            toolTip.SetToolTip(this.pictureBoxStreamer1, "click to set color if 'hand' cursor is visible, click to trigger streamer");
            toolTip.SetToolTip(this.pictureBoxStreamer2, "click to set color if 'hand' cursor is visible, click to trigger streamer");
            toolTip.SetToolTip(this.pictureBoxStreamer3, "click to set color if 'hand' cursor is visible, click to trigger streamer");
            toolTip.SetToolTip(this.pictureBoxEndBar, "click to set color if 'hand' cursor is visible");
            toolTip.SetToolTip(this.buttonTrigger, "trigger next available streamer");
            toolTip.SetToolTip(this.numericUpDownPunchDuration, "punch duration in frames");
            toolTip.SetToolTip(this.checkBoxBypass, "disable streamer");
            toolTip.SetToolTip(this.comboBoxGenerator, "set to GENERATOR OFF for normal operation");
            toolTip.SetToolTip(this.radioButtonRateFlat, "SMPTE 259M (29.97, 25), HD integer frame rates (24,25,30 etc)");
            toolTip.SetToolTip(this.radioButtonRatePulldown, "HD pulled down frame rates (29.97, 23.976 etc)");
            toolTip.SetToolTip(this.radioButtonRateFollowInput, "receiver switches between rates while searching, takes longer to lock");
            toolTip.SetToolTip(this.checkBoxBars, "limited range bars (SMPTE 274M, SMPTE 259M range)");
            toolTip.SetToolTip(this.checkBoxGrayScale, "full range gray scale");
            toolTip.SetToolTip(this.checkBoxStreamer, "trigger single streamer");
            toolTip.SetToolTip(this.checkBoxStreamerNonAccum, "trigger accumulating streamers");
            toolTip.SetToolTip(this.checkBoxPunch, "trigger punch");
            toolTip.SetToolTip(this.radioButtonPop, "trigger from pop");
            toolTip.SetToolTip(this.radioButtonLtc, "trigger from ltc list");
            toolTip.SetToolTip(this.groupBoxPop, "trigger from pops or ltc list");
            toolTip.SetToolTip(this.numericUpDownMatte, "0 is opaque, 255 is clear");
            toolTip.SetToolTip(this.buttonStreamerReadback, "get field count of last streamer");
            toolTip.SetToolTip(this.numericUpDownPunchCount, "extra punches after the first punch");
            toolTip.SetToolTip(this.checkBoxBlackCueBlack, "if cue in/out is set and annunciator is on, show picture only during cue");
            toolTip.SetToolTip(this.checkBoxPictureWhenStopped, "defeats 'show picture only during cue' when stopped ");
            toolTip.SetToolTip(this.dataGridViewCueSheet, "select a range of rows to send multiple triggers, one row to send trigger and text");
            // The enum value is used directly as a list position, so TCTYPE.TC30 must equal the
            // index of its entry in the combo box.
            this.comboBoxMidiTcType.SelectedIndex = (int)TCTYPE.TC30;
        }

        /// <summary>
        /// Nothing is sent here: the mask counter is set back to 3, and every further change sets
        /// it back to 3 again.
        /// </summary>
        private void numericUpDownTopMask_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendMaskDowncount = 3;
        }

        private void numericUpDownBottomMask_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendMaskDowncount = 3;
        }

        /// <summary>
        /// Changing the delay sends nothing here; it only sets the streamer counter back to 3.
        /// </summary>
        private void numericUpDownDelay_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
        }

        /// <summary>
        /// Acts only once the text holds a line break, which happens when Enter is pressed.
        /// </summary>
        private void textBoxTrim_TextChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            if (textBoxTrim.Text.Contains("\n")) {
                Console.WriteLine(textBoxTrim.Text);
                // Writing Text raises this handler again from inside itself. That inner call finds
                // no "\n" and does nothing, so the command below is sent only once.
                textBoxTrim.Text = textBoxTrim.Text.TrimEnd(new char[]{'\r', '\n'});
                int k = 0;
                // Only a whole number is sent: "12" followed by Enter sends "J 12\r\n". A decimal
                // such as "0.5" fails to parse and nothing is sent.
                if (int.TryParse(textBoxTrim.Text, out k)) {
                    string s = string.Format("J {0}\r\n", k);
                    byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
                    sendBytes(array);
                }
            }
        }

        /// <summary>
        /// Reads the trim as a decimal, turns it into a count of 1/50 steps and moves it one step
        /// later. The new step count goes out with J, and the value is written back with three
        /// decimals. For example "0.100" gives 5 steps, then 6, so "J 6" is sent and the box shows
        /// "0.120".
        /// </summary>
        private void buttonAdvance_Click(object sender, EventArgs e) {
            double t = 0;
            if (double.TryParse(textBoxTrim.Text, out t)) {
                t = Math.Round(t * 50.0);
                t++;
                int k = (int)t;
                t /= 50;
                // This text has no line break, so textBoxTrim_TextChanged sends nothing again when
                // it is set.
                textBoxTrim.Text = string.Format("{0:f3}", t);
                string s = string.Format("J {0}\r\n", k);
                byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
                sendBytes(array);
            }
        }

        /// <summary>
        /// The same as buttonAdvance_Click but one step earlier. "0.000" gives -1 step, sends "J
        /// -1" and shows "-0.020".
        /// </summary>
        private void buttonRetard_Click(object sender, EventArgs e) {
            double t = 0;
            if (double.TryParse(textBoxTrim.Text, out t)) {
                t = Math.Round(t * 50.0);
                t--;
                int k = (int)t;
                t /= 50;
                textBoxTrim.Text = string.Format("{0:f3}", t);
                string s = string.Format("J {0}\r\n", k);
                byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
                sendBytes(array);
            }
        }

        private void radioButtonTriggerEnable_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // The value comes from the annunciator Off button, not from this control: "I 0" while
            // Off is checked, "I 1" otherwise.
            string s = (radioButtonAnnunciatorOff.Checked) ? "I 0\r\n" : "I 1\r\n";
            byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
            sendBytes(array);
        }

        private void textBoxTransmit_TextChanged(object sender, EventArgs e) {
            // Nothing is sent until the text holds a line break, so typing builds the line and
            // Enter sends it. Mono ends the typed line in "\n" alone; each break goes out as CRLF.
            if (textBoxTransmit.Text.Contains("\n")) {
                // Bare "\n" is first turned into "\r\n" and then every "\n" back into "\r\n", so
                // both line endings end up as a single CR LF. After this the string always holds
                // at least one "\r\n".
                string s = textBoxTransmit.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                // Text up to 252 characters is sent whole, even if it has several lines. Longer
                // text is cut to its first line, then that line is cut to 252 characters, and CR
                // LF is added back, so at most 254 characters go out. The limit counts characters,
                // not UTF-8 bytes.
                if (s.Length > 252) {
                    s = s.Substring(0, s.IndexOf("\r\n"));
                    if (s.Length > 252) s = s.Substring(0, 252);
                    s += "\r\n";
                }
                byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
                sendBytes(array);
                // The box keeps only the first line, without its break. That assignment raises
                // this handler again, but with no "\n" in the text nothing more is sent.
                s = s.Substring(0, s.IndexOf("\r\n"));
                textBoxTransmit.Text = s;
            }
        }

        private void buttonClearRxText_Click(object sender, EventArgs e) {
            richTextBoxReceive.Text = "";
        }

        private void buttonSendMidiNote_Click(object sender, EventArgs e) {
            int note;
            int velocity;
            // Both boxes must hold whole numbers. The byte casts keep only the low 8 bits, so a
            // note of 300 goes out as 44 and -1 goes out as 255.
            if (int.TryParse(textBoxNote.Text, out note) && int.TryParse(textBoxVelocity.Text, out velocity)) {
                byte[] array = {NOTE_ON, (byte)note, (byte)velocity};
                sendBytes(array);
            }
        }

        /// <summary>
        /// Sends nothing to the device. It runs a timecode pattern over a fixed sentence and writes
        /// any matches to the console.
        /// </summary>
        private void buttonQuery_Click(object sender, EventArgs e) {
            // Create a new Regex  
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex("((([2][0-3])|([0-1][0-9]))\\:[0-5][0-9]\\:[0-5][0-9]\\:[0-2][0-9])");
            
            string text = "find the timecodes 24:02:03:04 and 02:03:04:05 in this string if you can!";
            // The pattern accepts hours 00 to 23, minutes and seconds 00 to 59, and frames 00 to
            // 29. In this sentence only "02:03:04:05" matches, because the hour 24 is outside the
            // range and no other four-field run fits.
            System.Text.RegularExpressions.MatchCollection matches = rgx.Matches(text);

            if (matches.Count > 0) {
                Console.WriteLine("{0} ({1} matches):", text, matches.Count);
                foreach (System.Text.RegularExpressions.Match match in matches) Console.WriteLine("   " + match.Value);
            }
        }

        /// <summary>
        /// Wraps the raw UTF-8 bytes of the transmit box between a start byte, an ID byte and an
        /// end byte. "AB" becomes the five bytes F0 20 41 42 F7.
        /// </summary>
        private void buttonSendMidiWrapper_Click(object sender, EventArgs e) {
            // convert string to bytes
            byte[] user_data = System.Text.Encoding.UTF8.GetBytes(textBoxTransmit.Text);
            if (user_data.Length == 0) {
                return;
            }

            // copy user data
            byte[] array = new byte[user_data.Length + 3];
            array[0] = 0xf0; // sysex start byte
            array[1] = 0x20; // manufacturer ID
            array[array.Length - 1] = 0xf7; // sysex end byte
            user_data.CopyTo(array, 2);

            sendBytes(array);
        }

        private void buttonEndBarTest_Click(object sender, EventArgs e) {
            // The counter runs 1, 2, ... 112 and then returns to 0, because 113 is reset. It is
            // sent in hex, so 112 is sent as "70".
            endBar++;
            if (endBar > 112) {
                endBar = 0;
            }
            string word = string.Format("W D4 44 {0:x}\r\n", endBar);
            byte[] array = System.Text.Encoding.UTF8.GetBytes(word);
            sendBytes(array);
            // mix form key
            array = System.Text.Encoding.UTF8.GetBytes("W D4 47 1\r\n");
            sendBytes(array);
        }

        /// <summary>
        /// Splits a punch reply on whitespace and needs at least six tokens. All numbers are hex.
        /// Token 1 holds the colours and reverse flags, tokens 2 to 4 the position and size, token
        /// 5 the duration, tokens 6 and 7 the delay and count, and token 8 the enable bits. The
        /// method does not set skipRadioButtons, so whether the control changes here cause sends
        /// depends on the flag's value when it is called.
        /// </summary>
        void punchFromString(string s) {
            var punches = new PictureBox[4] { pictureBoxPunch0, pictureBoxPunch1, pictureBoxPunch2, pictureBoxPunch3 };
            string[] tokens = s.Split();

            if (tokens.GetUpperBound(0) < 5) return;
            int k;
            // Bits 12 to 15 set the four reverse boxes. The low 12 bits hold a 3-bit colour for
            // each punch box, starting with box 0. For example 0x1FA = 506 gives colours 2, 7, 7
            // and 0.
            if (int.TryParse(tokens[1], System.Globalization.NumberStyles.HexNumber, null, out k)) {
                checkBoxRevPunch1.Checked = (k & 4096) == 4096;
                checkBoxRevPunch2.Checked = (k & 8192) == 8192;
                checkBoxRevPunch3.Checked = (k & 16384) == 16384;
                checkBoxRevPunch4.Checked = (k & 32768) == 32768;
                for (int i = 0; i <= punches.GetUpperBound(0); i++) {
                    setColor(punches[i], k & 7);
                    k >>= 3;
                }
            }

            int j = 0;
            int delay = 0;
            // Tokens 6 and 7 are read only when there are at least eight tokens. A token that
            // fails to parse leaves 0. The count is capped at the control's maximum. The delay is
            // in hundredths, so "7d" = 125 becomes 1.25, which is then clamped to the delay
            // control's range.
            if (tokens.GetUpperBound(0) >= 7) {
                int.TryParse(tokens[6], System.Globalization.NumberStyles.HexNumber, null, out delay);
                int.TryParse(tokens[7], System.Globalization.NumberStyles.HexNumber, null, out j);
                if (j > numericUpDownPunchCount.Maximum) {
                    j = (int)numericUpDownPunchCount.Maximum;
                }
                numericUpDownPunchCount.Value = j;
                Decimal dd = delay;
                dd /= 100;
                if (dd < numericUpDownPunchDelay.Minimum) dd = numericUpDownPunchDelay.Minimum;
                if (dd > numericUpDownPunchDelay.Maximum) dd = numericUpDownPunchDelay.Maximum;
                numericUpDownPunchDelay.Value = dd;
            }

            // The low four bits of token 8 switch punch, beeps, the cue-only picture and
            // picture-when-stopped, in that order.
            if (tokens.GetUpperBound(0) >= 8) {
                int enables;
                int.TryParse(tokens[8], System.Globalization.NumberStyles.HexNumber, null, out enables);
                checkBoxPunchEnable.Checked = (enables & 0x01) == 0x01;
                checkBoxBeepsEnable.Checked = (enables & 0x02) == 0x02;
                checkBoxBlackCueBlack.Checked = (enables & 0x04) == 0x04;
                checkBoxPictureWhenStopped.Checked = (enables & 0x08) == 0x08;
            }

            int a, b, c;
            if (int.TryParse(tokens[2], System.Globalization.NumberStyles.HexNumber, null, out a) &&
                int.TryParse(tokens[3], System.Globalization.NumberStyles.HexNumber, null, out b) &&
                int.TryParse(tokens[4], System.Globalization.NumberStyles.HexNumber, null, out c)) {
                // The radius is inversely related to the third field. For example, c = 64 gives r
                // = 128, then it is clamped to the track bar range, and the clamped radius places
                // the centre, as SendPunchMsg takes the track bar's radius off again.
                int r = 8192 / c;
                if (r < trackBarPunchRadius.Minimum) trackBarPunchRadius.Value = trackBarPunchRadius.Minimum;
                else if (r > trackBarPunchRadius.Maximum) trackBarPunchRadius.Value = trackBarPunchRadius.Maximum;
                else trackBarPunchRadius.Value = r;
                r = trackBarPunchRadius.Value;

                // in the message
                // 0 to 256 is punch area, punch area can be a bit smaller than the frame
                // in the gui 1920x1080 is punch area
                // assume resolution is square, then:
                // punch_x * (1920/256) = gui_xpos + radius
                x_pos = a * 1920 / 256;
                // For example a = 0x80 = 128 gives 128*1920/256 = 960 plus r, and b = 128 gives
                // 540 plus r. The product is taken before dividing, so truncation happens only
                // once.
                x_pos += r;
                y_pos = b * 1080 / 256;
                y_pos += r;
                drawPunch();
            }

            int punch_duration;
            // The duration is in frames, so "a" means 10, clamped to the control's range. The
            // early returns end the method, since this is its last step.
            if (int.TryParse(tokens[5], System.Globalization.NumberStyles.HexNumber, null, out punch_duration)) {
                if (punch_duration < numericUpDownPunchDuration.Minimum) {
                    numericUpDownPunchDuration.Value = numericUpDownPunchDuration.Minimum;
                    return;
                }
                if (punch_duration > numericUpDownPunchDuration.Maximum) {
                    numericUpDownPunchDuration.Value = numericUpDownPunchDuration.Maximum;
                    return;
                }
                numericUpDownPunchDuration.Value = punch_duration;
            }
        }

        /// <summary>
        /// Each of these five buttons sends the T command with its own number. This one sends 1;
        /// calibrate sends 0, reload 2, GTP receive reset 3 and GTP reset 4.
        /// </summary>
        private void buttonResetCdr_Click(object sender, EventArgs e) {
            byte[] array = System.Text.Encoding.UTF8.GetBytes("T 1\r\n");
            sendBytes(array);
        }

        private void buttonCalPll_Click(object sender, EventArgs e) {
            byte[] array = System.Text.Encoding.UTF8.GetBytes("T 0\r\n");
            sendBytes(array);
        }

        private void buttonReloadPll_Click(object sender, EventArgs e) {
            byte[] array = System.Text.Encoding.UTF8.GetBytes("T 2\r\n");
            sendBytes(array);
        }

        private void buttonGtpRxReset_Click(object sender, EventArgs e) {
            byte[] array = System.Text.Encoding.UTF8.GetBytes("T 3\r\n");
            sendBytes(array);
        }

        private void buttonGtpReset_Click(object sender, EventArgs e) {
            byte[] array = System.Text.Encoding.UTF8.GetBytes("T 4\r\n");
            sendBytes(array);
        }

        private void buttonGetHdmiTiming_Click(object sender, EventArgs e) {
            // The checkbox chooses "N 1" for the extended timing or "N 0" for the plain one.
            string s = (checkBoxExtendedTiming.Checked) ? "N 1\r\n" : "N 0\r\n";
            byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
            sendBytes(array);
        }

        private void checkBoxRevPunch1_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // The full punch settings go out through SendPunchMsg first, and the one-letter F
            // command follows them.
            SendPunchMsg(false);
            byte[] array = System.Text.Encoding.UTF8.GetBytes("F\r\n");
            sendBytes(array);
        }

        /// <summary>
        /// Sends and draws nothing directly: it sets the streamer counter back to 3 and raises
        /// bDrawPunch.
        /// </summary>
        private void trackBarStreamerMask_Scroll(object sender, EventArgs e) {
            if (skipRadioButtons) return;
        	sendStreamerDowncount = 3;
        	bDrawPunch = true;
        }

        private void comboBoxAnnunciator_SelectedIndexChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // Any change to an annunciator colour list resends all three colour pairs at once.
            SetAnnunciatorColors();
        }

        private void numericUpDownAnnunciatorSize_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // The full U command is sent first, then the annunciator is redrawn and the state is
            // saved, in that order.
            setAnnunciator();
            drawAnnunciator();
            storeState();
        }

        private void radioButtonAnnunciatorOff_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // A radio group raises CheckedChanged for both the button being cleared and the button
            // being set. The Checked test makes only the newly chosen button send its U command.
            if (radioButtonAnnunciatorOff.Checked) {
                byte[] array = System.Text.Encoding.UTF8.GetBytes("U 0\r\n");
                sendBytes(array);
            }
        }

        /// <summary>
        /// Loads a U reply into the annunciator controls. The reply must start with "U" and have at
        /// least seven tokens; otherwise the method returns before touching the flag. The flag is
        /// raised so that the radio and size handlers stay silent while their controls are set. It
        /// is then restored to its saved value rather than cleared, so a caller that had already
        /// raised it keeps it raised.
        /// </summary>
        void annunciatorFromString(string s) {
            bool savedSkipRadioButtons = skipRadioButtons;
            string[] tokens = s.Split();
            if (!tokens[0].Equals("U") || tokens.GetUpperBound(0) < 6) return;
            skipRadioButtons = true;
            int ann;
            int x = 0, y = 0;
            int a;
            // Values 0 to 3 select Off, Rehearse, Record or Playback. Any other value leaves the
            // radio buttons as they are. Tokens 2 and 3 are not read here.
            if (int.TryParse(tokens[1], out ann)) {
                switch (ann) {
                    case 0:
                        radioButtonAnnunciatorOff.Checked = true;
                        break;
                    case 1:
                        radioButtonAnnunciatorRehearse.Checked = true;
                        break;
                    case 2:
                        radioButtonAnnunciatorRecord.Checked = true;
                        break;
                    case 3:
                        radioButtonAnnunciatorPlayback.Checked = true;
                        break;
                    default:
                        break;
                }
            }

            // This is the inverse of setAnnunciator. x comes in 8-pixel units and y in 4-pixel
            // units of a 1920x1080 frame, and each is scaled to the preview box with rounding
            // (half the divisor is added before dividing). For example x = 120 in a 480-wide box
            // gives (960*480 + 960)/1920 = 240, plus the box's left edge.
            if (int.TryParse(tokens[4], out x) && int.TryParse(tokens[5], out y)) {
                x *= 8;
                x *= pictureBoxPunch.Width;
                x += 960;
                x /= 1920;
                x += pictureBoxPunch.Location.X;
                y *= 4;
                y *= pictureBoxPunch.Height;
                y += 540;
                y /= 1080;
                y += pictureBoxPunch.Location.Y;

                pictureBoxAnnunciator.Location = new Point(x, y);
            }
            if (int.TryParse(tokens[6], out a)) {
                // A size outside the control's range is ignored, and the old size is kept.
                if (a <= numericUpDownAnnunciatorSize.Maximum && a >= numericUpDownAnnunciatorSize.Minimum) {
                    numericUpDownAnnunciatorSize.Value = a;
                }
            }
            drawAnnunciator();
            skipRadioButtons = savedSkipRadioButtons;
        }

        void setAnnunciator() {
            // annunciator command
            // U <index> <foreground> <background> <x_pos> <y_pos> <size>
            // index 0 for off, or annunciator index 1-3

            int ann = 0;
            // When no radio button is checked, ann stays 0, which means Off. When more than one is
            // checked, the later test wins.
            if (radioButtonAnnunciatorRehearse.Checked) ann = 1;
            if (radioButtonAnnunciatorRecord.Checked) ann = 2;
            if (radioButtonAnnunciatorPlayback.Checked) ann = 3;
            Point location = pictureBoxAnnunciator.Location;
            Point punch = pictureBoxPunch.Location;
            int x = location.X - punch.X;
            int y = location.Y - punch.Y;
            // This is the inverse of the scaling in annunciatorFromString: the box offset goes to
            // a 1920x1080 frame, then to 8-pixel and 4-pixel units rounded to the nearest and
            // clamped to 0-255. For example, a 240 offset in a 480-wide box gives
            // (240*1920 + 1920)/480 = 964, and 964/8 = 120.
            x *= 1920;
            x += pictureBoxPunch.Width * 4;
            x /= pictureBoxPunch.Width;
            y *= 1080;
            y += pictureBoxPunch.Height * 2;
            y /= pictureBoxPunch.Height;
            x /= 8;
            if (x > 255) x = 255;
            if (x < 0) x = 0;
            y /= 4;
            if (y > 255) y = 255;
            if (y < 0) y = 0;
            string ss = string.Format("U {0} {1} {2} {3} {4} {5}\r\n", ann, comboBoxAnnunciatorForegroundRehearse.SelectedIndex, comboBoxAnnunciatorBackgroundRehearse.SelectedIndex, x, y, numericUpDownAnnunciatorSize.Value);
            byte[] array = System.Text.Encoding.UTF8.GetBytes(ss);
            sendBytes(array);
        }

        /// <summary>
        /// Packs each annunciator's colours into one byte: the background index in the high nibble
        /// and the foreground index in the low nibble, sent in hex. A background of 2 and a
        /// foreground of 5 give "25".
        /// </summary>
        void SetAnnunciatorColors() {
			// annunciator color command
			// t <annunciator 1 config> <annunciator 2 config> <annunciator 3 config>
			
            int c1 = (comboBoxAnnunciatorBackgroundRehearse.SelectedIndex << 4) + comboBoxAnnunciatorForegroundRehearse.SelectedIndex;
            int c2 = (comboBoxAnnunciatorBackgroundRecord.SelectedIndex << 4) + comboBoxAnnunciatorForegroundRecord.SelectedIndex;
            int c3 = (comboBoxAnnunciatorBackgroundPlayback.SelectedIndex << 4) + comboBoxAnnunciatorForegroundPlayback.SelectedIndex;
            string ss = string.Format("t {0:x} {1:x} {2:x}\r\n", c1, c2, c3);
            byte[] array = System.Text.Encoding.UTF8.GetBytes(ss);
            sendBytes(array);
        }

        void annunciatorColorsFromString(string s) {
            string[] tokens = s.Split();
            // Needs "t" and three hex fields.
            if (tokens[0] != "t" || tokens.GetUpperBound(0) < 3) return;

            int c1, c2, c3;
            if (int.TryParse(tokens[1], System.Globalization.NumberStyles.HexNumber, null, out c1) &&
                int.TryParse(tokens[2], System.Globalization.NumberStyles.HexNumber, null, out c2) &&
                int.TryParse(tokens[3], System.Globalization.NumberStyles.HexNumber, null, out c3)
                ) {
                // Undoes SetAnnunciatorColors. The foreground uses only the low 3 bits and the
                // background the full high nibble, so "25" gives foreground 5 and background 2.
                comboBoxAnnunciatorForegroundRehearse.SelectedIndex = c1 & 0x07;
                comboBoxAnnunciatorBackgroundRehearse.SelectedIndex = (c1 >> 4) & 0x0f;
                comboBoxAnnunciatorForegroundRecord.SelectedIndex = c2 & 0x07;
                comboBoxAnnunciatorBackgroundRecord.SelectedIndex = (c2 >> 4) & 0x0f;
                comboBoxAnnunciatorForegroundPlayback.SelectedIndex = c3 & 0x07;
                comboBoxAnnunciatorBackgroundPlayback.SelectedIndex = (c3 >> 4) & 0x0f;
            }
        }

        private void radioButtonAnnunciatorRehearse_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // As with the Off button, only the newly checked button sends its index: 1 for
            // rehearse here, 2 for record and 3 for playback below.
            if (radioButtonAnnunciatorRehearse.Checked) {
                byte[] array = System.Text.Encoding.UTF8.GetBytes("U 1\r\n");
                sendBytes(array);
            }
        }

        private void radioButtonAnnunciatorRecord_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            if (radioButtonAnnunciatorRecord.Checked) {
                byte[] array = System.Text.Encoding.UTF8.GetBytes("U 2\r\n");
                sendBytes(array);
            }
        }

        private void radioButtonAnnunciatorPlayback_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            if (radioButtonAnnunciatorPlayback.Checked) {
                byte[] array = System.Text.Encoding.UTF8.GetBytes("U 3\r\n");
                sendBytes(array);
            }
        }

        /// <summary>
        /// Token 1 is a decimal list index and is applied only if it falls within the colour space
        /// list. Setting it raises comboBoxInputColorSpace_SelectedIndexChanged, which sends "Y"
        /// unless skipRadioButtons is set.
        /// </summary>
        void colorSpaceFromString(string s) {
            string[] tokens = s.Split();
            if (tokens.GetUpperBound(0) < 1) return;
            int x;
            if (int.TryParse(tokens[1], out x)) {
                if (x >= 0 && x < comboBoxInputColorSpace.Items.Count) {
                    comboBoxInputColorSpace.SelectedIndex = x;
                }
            }
        }

        private void comboBoxInputColorSpace_SelectedIndexChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // The list index is sent in decimal, for example "Y 2".
            string s = string.Format("Y {0}\r\n", comboBoxInputColorSpace.SelectedIndex);
            byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
            sendBytes(array);
        }

        private void groupBoxInput_Enter(object sender, EventArgs e) {

        }

        private void checkBoxBypass_CheckedChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            // Checked sends "Q 1" and unchecked sends "Q 0".
            string s = (checkBoxBypass.Checked) ? "Q 1\r\n" : "Q 0\r\n";
            byte[] array = System.Text.Encoding.UTF8.GetBytes(s);
            sendBytes(array);
        }

        /// <summary>
        /// The punch delay and punch count only set the punch counter back to 3.
        /// </summary>
        private void numericUpDownPunchDelay_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendPunchDowncount = 3;
        }

        private void numericUpDownPunchCount_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendPunchDowncount = 3;
        }

        /// <summary>
        /// The left and right masks and the matte value share the same mask counter as the top and
        /// bottom masks.
        /// </summary>
        private void numericUpDownLeftMask_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendMaskDowncount = 3;
        }

        private void numericUpDownRightMask_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendMaskDowncount = 3;
        }

        private void numericUpDownMatte_ValueChanged(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendMaskDowncount = 3;
        }

        /// <summary>
        /// The bottom mask and transparency sliders act like the streamer mask slider: they set the
        /// streamer counter back to 3 and raise bDrawPunch.
        /// </summary>
        private void trackBarStreamerBottomMask_Scroll(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
            bDrawPunch = true;
        }

        private void trackBarTransparency_Scroll(object sender, EventArgs e) {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
            bDrawPunch = true;
        }
    }
}
