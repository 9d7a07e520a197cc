/*
 * Turns the form's streamer, punch, rate and display controls into short text commands and
 * three-byte note messages, and queues every outgoing buffer through sendBytes onto the streamer
 * object's txList under its mutex. Swatch colours live only as the pixel at (0,0) of small
 * bitmaps: each zero channel becomes one set bit, three bits per swatch, and setColor and the pick
 * handlers build bitmaps from the same three-bit code, so a colour survives the round trip.
 * sendStreamerMsg writes a 'C' line and streamerFromString reads the same field positions back
 * into the controls, undoing the frame and bottom-mask conversions. Mouse work on the punch
 * preview keeps x_pos and y_pos in 1920 by 1080 coordinates, which drawPunch scales down to the
 * preview box. Many handlers return at once while skipRadioButtons is set, and several only set
 * sendStreamerDowncount or bDrawPunch instead of sending or drawing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Management;


namespace Streamer
{
    public partial class Form1 : Form
    {
        #region punch
        /// <summary>
        /// Builds one 'E' line from the punch controls and swatches and queues it; when
        /// zeroDuration is true the trigger note is queued right after it, so in txList the new
        /// parameters come before the trigger.
        /// </summary>
        void SendPunchMsg(bool zeroDuration)
        {
            PictureBox[] boxes = { pictureBoxPunch3, pictureBoxPunch2, pictureBoxPunch1, pictureBoxPunch0 };
            int radius = trackBarPunchRadius.Value;
            // Radius 60 gives 8192 / 60 = 136; any radius of 32 or less gives 256 or more and is
            // clamped.
            int scale = 8192 / radius;
            // clamp if the scale is too big
            if (scale > 255) scale = 255;

            // Sends the top-left corner of the punch's bounding square, scaled from a 1920-pixel
            // width to 0..255 and rounded to the nearest step. Example: x_pos 960 and radius 60
            // give (900 * 256 + 960) / 1920 = 120.
            int x = x_pos - radius;
            if (x < 0) x = 0;
            x = (x * 256 + 960) / 1920;
            if (x > 255) x = 255;

            // Same as x but over 1080 rows: y_pos 540 and radius 60 give (480 * 256 + 540) / 1080
            // = 114.
            int y = y_pos - radius;
            if (y < 0) y = 0;
            y = (y * 256 + 540) / 1080;
            if (y > 255) y = 255;

            int duration = System.Convert.ToInt32(numericUpDownPunchDuration.Value);

            // set up the pixels
            Bitmap bm;
            Color pixel;
            int color = 0;
            // Packs three bits per box, punch3 first so it lands highest (bits 9 to 11) and punch0
            // lowest (bits 0 to 2); in each group bit 2 is set when green is zero, bit 1 when red
            // is zero and bit 0 when blue is zero. A pure green punch0 (red and blue zero) adds
            // 0b011 = 3.
            foreach (PictureBox pb in boxes)
            {
                // Only the pixel at (0,0) is read, which works because setColor and the pick
                // handlers fill each swatch with a single colour.
                bm = (Bitmap)pb.Image;
                pixel = bm.GetPixel(0, 0);
                color <<= 1;
                if (pixel.G == 0) color |= 1;
                color <<= 1;
                if (pixel.R == 0) color |= 1;
                color <<= 1;
                if (pixel.B == 0) color |= 1;
            }
            // The four reverse flags sit just above the twelve colour bits, in bits 12 to 15.
            if (checkBoxRevPunch1.Checked) color |= 1<<12;
            if (checkBoxRevPunch2.Checked) color |= 1<<13;
            if (checkBoxRevPunch3.Checked) color |= 1<<14;
            if (checkBoxRevPunch4.Checked) color |= 1<<15;

            int count = System.Convert.ToInt32(numericUpDownPunchCount.Value);
            // Delay goes out in hundredths of the control's value: 1.25 becomes 125 (7d);
            // Convert.ToInt32 on a decimal rounds exact halves to even.
            decimal dt = numericUpDownPunchDelay.Value;
            dt *= 100;
            int delay = System.Convert.ToInt32(dt);

            // Bit 0 punch enable, bit 1 beeps, bit 2 black cue black, bit 3 picture when stopped;
            // all four checked sends f.
            byte onoroff = 0;
            if (checkBoxPunchEnable.Checked) onoroff = 1;
            if (checkBoxBeepsEnable.Checked) onoroff |= 2;
            if (checkBoxBlackCueBlack.Checked) onoroff |= 4;
            if (checkBoxPictureWhenStopped.Checked) onoroff |= 8;

            // Every field is lower-case hex with no prefix, separated by spaces and ended by CR
            // LF; x 120 goes out as 78.
            String SendStr = String.Format("E {0:x} {1:x} {2:x} {3:x} {4:x} {5:x} {6:x} {7:x}\r\n", color, x, y, scale, duration, delay, count, onoroff);
            byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes(SendStr);
            sendBytes(arrSendByte);

            // Note 0x78 with 0x40 is the same message buttonPunchTrigger_Click and the punch0
            // swatch queue.
            if (zeroDuration)
            {
                // trigger it
                byte[] buffer = { NOTE_ON, 0x78, 0x40 };
                sendBytes(buffer);
            }
        }
        #endregion
        #region streamer
        /// <summary>
        /// Reads the streamer controls and swatches and queues one 'C' line with the fields color,
        /// width, a literal 0, duration frames, delay frames, top mask, inverted bottom mask and
        /// transparency, the positions streamerFromString reads back.
        /// </summary>
        void sendStreamerMsg()
        {
            // The end bar is read first so it takes bits 12 to 14 and streamer0 takes bits 0 to 2,
            // the reverse of the order streamerFromString unpacks in.
            PictureBox[] boxes = { pictureBoxEndBar, pictureBoxStreamer3, pictureBoxStreamer2, pictureBoxStreamer1, pictureBoxStreamer0 };
            int Transparency = trackBarTransparency.Value;
            int w = trackBarWidth.Value;
            double d = System.Convert.ToDouble(numericUpDownDuration.Value);
            // Seconds times 50, rounded with Math.Round's default to-even rule: 2.0 gives 100
            // (64), and 0.01 gives 0.5, which rounds to 0.
            d *= 50;
            int rBarDurationFrames = System.Convert.ToInt32(Math.Round(d, 0));

            Bitmap bm;
            Color pixel;
            int color = 0;
            foreach (PictureBox pb in boxes)
            {
                bm = (Bitmap)pb.Image;
                pixel = bm.GetPixel(0, 0);
                color <<= 1;
                if (pixel.G == 0) color |= 1;
                color <<= 1;
                if (pixel.R == 0) color |= 1;
                color <<= 1;
                if (pixel.B == 0) color |= 1;
            }

            d = System.Convert.ToDouble(numericUpDownDelay.Value);
            d *= 50;
            int delay = System.Convert.ToInt32(Math.Round(d, 0));
            int uMask = trackBarStreamerMask.Value;
            // The bottom mask goes out inverted, so a trackbar value of 0 sends 255 (ff).
            int uBottomMask = 255 - trackBarStreamerBottomMask.Value;
            String str = String.Format("C {0:x} {1:x} 0 {2:x} {3:x} {4:x} {5:x} {6:x}\r\n", color, w, rBarDurationFrames, delay, uMask, uBottomMask, Transparency);
            byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes(str);

            sendBytes(arrSendByte);
        }
        /// <summary>
        /// Pushes the fields of a 'C' line, as sendStreamerMsg writes it, back into the controls.
        /// parts[1] to parts[5] are indexed without a length check, so the line needs at least six
        /// whitespace-separated tokens; the top mask, bottom mask and transparency fields are
        /// optional. A field that fails hex parsing leaves its control unchanged.
        /// </summary>
        void streamerFromString(String p)
        {
            PictureBox[] boxes = {pictureBoxStreamer0, pictureBoxStreamer1, pictureBoxStreamer2, pictureBoxStreamer3, pictureBoxEndBar };
    
            // Split() with no arguments splits on any whitespace, so a trailing CR LF adds empty
            // tokens, which then fail TryParse and are ignored.
            String[] parts = p.Split();

            int codesPart = 0;
            if (int.TryParse(parts[1], System.Globalization.NumberStyles.HexNumber, null, out codesPart))
            {
                // Takes the low three bits for each box in turn, streamer0 first: 0x3 gives
                // streamer0 code 3 (green through setColor) and every other box code 0 (white).
                for (int i = 0; i <= boxes.GetUpperBound(0); i++)
                {
                    setColor(boxes[i], codesPart & 7);
                    codesPart >>= 3;
                }
            }

            int widthPart = 0;
            if (int.TryParse(parts[2], System.Globalization.NumberStyles.HexNumber, null, out widthPart))
            {
                trackBarWidth.Value = widthPart;
            }


            int framesPart = 0;
            if (int.TryParse(parts[4], System.Globalization.NumberStyles.HexNumber, null, out framesPart))
            {
                // Frames are divided by 50, rounded to two places and clamped to the control's
                // range: 64 hex = 100 gives 2.00.
                double d = framesPart;
                d = Math.Round(d / 50, 2);
                if (d < (double)numericUpDownDuration.Minimum) numericUpDownDuration.Value = numericUpDownDuration.Minimum;
                else if (d > (double)numericUpDownDuration.Maximum) numericUpDownDuration.Value = numericUpDownDuration.Maximum;
                else numericUpDownDuration.Value = System.Convert.ToDecimal(d);
            }

            int delayPart = 0;
            if (int.TryParse(parts[5], System.Globalization.NumberStyles.HexNumber, null, out delayPart))
            {
                double d = delayPart;
                d = Math.Round(d / 50, 2);
                if (d < (double)numericUpDownDelay.Minimum) numericUpDownDelay.Value = numericUpDownDelay.Minimum;
                else if (d > (double)numericUpDownDelay.Maximum) numericUpDownDelay.Value = numericUpDownDelay.Maximum;
                else numericUpDownDelay.Value = System.Convert.ToDecimal(d);
            }

            int upMaskPart = 0;
            // The optional fields are read only when the split produced enough tokens.
            if (parts.GetUpperBound(0) >= 6)
            {
                if (int.TryParse(parts[6], System.Globalization.NumberStyles.HexNumber, null, out upMaskPart))
                {
                    trackBarStreamerMask.Value = upMaskPart;
                }
            }
            int upBottomMaskPart = 0;
            if (parts.GetUpperBound(0) >= 7)
            {
                if (int.TryParse(parts[7], System.Globalization.NumberStyles.HexNumber, null, out upBottomMaskPart))
                {
                    // Undoes the inversion made by sendStreamerMsg, so a received ff sets the
                    // trackbar to 0.
                    trackBarStreamerBottomMask.Value = 255 - upBottomMaskPart;
                 }
            }
            int TransparencyPart = 0;
            if (parts.GetUpperBound(0) >= 8)
            {
                if (int.TryParse(parts[8], System.Globalization.NumberStyles.HexNumber, null, out TransparencyPart))
                {
                    trackBarTransparency.Value = TransparencyPart;
                }
            }
        }
        #endregion
        /// <summary>
        /// Sends nothing itself; it sets sendStreamerDowncount to 3, so a run of scroll events only
        /// keeps resetting the same counter. While skipRadioButtons is set, nothing is armed.
        /// </summary>
        private void trackBar_Scroll(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
        }

        /// <summary>
        /// Detaches both streamer event handlers before stopping its thread, so no further property
        /// or sync events reach the closing form.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            streamer.PropertyChanged -= new PropertyChangedEventHandler(streamer_PropertyChanged);
            streamer.SyncEvent -= new EventHandler<StreamerIO.SyncEventArgs>(streamer_SyncEvent);

            streamer.StopThread();
            
        }
        /// <summary>
        /// txList is shared with the streamer object, so each append is made while holding
        /// streamer.mutex; buffers are queued in the order this method is called.
        /// </summary>
        void sendBytes(byte[] buffer)
        {
            streamer.mutex.WaitOne();
            streamer.txList.Add(buffer);
            streamer.mutex.ReleaseMutex();
            
        }

        /// <summary>
        /// Encodes the text as UTF-8 and queues it through sendBytes.
        /// </summary>
        void sendString(string s)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(s);
            sendBytes(buffer);
        }

        /// <summary>
        /// Queues the three-byte NOTE_ON with note 0x77 and data byte 0x40; no parameter line is
        /// sent first.
        /// </summary>
        private void buttonTrigger_Click(object sender, EventArgs e)
        {
            // trigger it
            byte[] buffer = {NOTE_ON, 0x77, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Width also changes the preview, so along with arming the streamer send it raises
        /// bDrawPunch.
        /// </summary>
        private void trackBarWidth_Scroll(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
            bDrawPunch = true;
        }

        /// <summary>
        /// Arms the delayed streamer send the same way as trackBar_Scroll.
        /// </summary>
        private void trackBarPitch_Scroll(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            sendStreamerDowncount = 3;
        }

        private void numericUpDownSeconds_ValueChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // send the parameters
            // set a downcount to send so that the parameters get updated at tt
            // come out of the numeric controls
            sendStreamerDowncount = 3;
        }

        /// <summary>
        /// Only raises bDrawPunch; nothing is queued for sending.
        /// </summary>
        private void trackBarPunchSize_Scroll(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            bDrawPunch = true;
        }

        private void buttonPunchTrigger_Click(object sender, EventArgs e)
        {
            // trigger it
            byte[] buffer = { NOTE_ON, 0x78, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Queues the E line without the trigger note.
        /// </summary>
        private void numericUpDownPunchDuration_ValueChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            SendPunchMsg(false);
        }
        /// <summary>
        /// Also called by checkBoxStreamerPunch_CheckedChanged. Bits 0 and 1 hold the rate (0 flat,
        /// 1 pulldown, 2 when neither is checked), bit 2 the streamer punch flag and bit 3 HDMI;
        /// pulldown with punch and HDMI gives 1 | 4 | 8 = 13, sent as 'A d'.
        /// </summary>
        private void radioButtonRatePulldown_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            int HDMI = 0;
            if (radioButtonHdmi.Checked) HDMI = 8;

            // send the rate
            int val = 0;
            if (radioButtonRateFlat.Checked) val = 0;
            else if (radioButtonRatePulldown.Checked) val = 1;
            else val = 2;
            if (checkBoxStreamerPunch.Checked) val |= 4;
            val = val | HDMI;
            String SendStr = String.Format("A {0:x}\r\n", val);
            byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes(SendStr);
            sendBytes(arrSendByte);
        }
        private void checkBoxBars_CheckedChanged(object sender, EventArgs e)
        {
            if (skipRadioButtons) return;
            // Bit 0 bars, bit 1 grayscale; both checked sends 'G 3'.
            int val = checkBoxBars.Checked ? 1 : 0;
            val |= checkBoxGrayScale.Checked ? 2 : 0;
            byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes(String.Format("G {0:x}\r\n", val));
            sendBytes(arrSendByte);
        }
        private void buttonBadMidi_Click(object sender, EventArgs e)
        {
            // Queues a four-byte buffer framed by 0xF0 and 0xF7, the start and end markers of a
            // MIDI system-exclusive message.
            byte[] arrSendByte = { 0xF0, 0x20, 0x41, 0xF7 };
            sendBytes(arrSendByte);
        }

        #region Brightness UI
        /// <summary>
        /// Redraws the preview onto pictureBoxPunch's existing bitmap: gray backdrop, then end bar,
        /// streamer and punch circle in that order, so the punch is painted over the bars; then it
        /// rebuilds the LTC, annunciator and text previews.
        /// </summary>
        private void drawPunch()
        {
            // add a viewable punch to the UI
            int r = trackBarPunchRadius.Value;
            int x = x_pos - r;
            int y = y_pos - r;
            // Scales from 1920 by 1080 to the box: a 480 by 270 box with x_pos 960 and radius 60
            // gives x = 900 * 480 / 1920 = 225 and r = 60 * 270 / 1080 = 15. The radius uses the
            // height ratio only.
            x = x * pictureBoxPunch.Width / 1920;
            y = y * pictureBoxPunch.Height / 1080;
            r = r * pictureBoxPunch.Height / 1080;
            // Keeps the whole 2r square inside the box, so a punch near an edge is drawn touching
            // the border rather than cut off.
            if (x < 0) x = 0;
            if (x > pictureBoxPunch.Width - (2 * r)) x = pictureBoxPunch.Width - (2 * r);
            if (y < 0) y = 0;
            if (y > pictureBoxPunch.Height - (2 * r)) y = pictureBoxPunch.Height - (2 * r);

            // get the color
            Bitmap bm = (Bitmap)pictureBoxPunch0.Image;
            // The preview punch takes punch0's colour only.
            Color clPunch = bm.GetPixel(0, 0);

            // draw the backdrop and punch
            bm = (Bitmap)pictureBoxPunch.Image;
            Graphics g = System.Drawing.Graphics.FromImage(bm);
            g.Clear(System.Drawing.Color.Gray);

            // draw the endbar
            int bobblerTop = 1023 - trackBarStreamerMask.Value * 4;
            int bobblerBottom = 1080 - trackBarStreamerBottomMask.Value * 4;
            int bobblerHeight = bobblerBottom - bobblerTop;
            if (bobblerHeight < 0) bobblerHeight = 0;
            bobblerTop = bobblerTop * pictureBoxPunch.Height / 1080;
            bobblerHeight = bobblerHeight * pictureBoxPunch.Height / 1080;
            // The end bar sits at 90% of the box width and is 40 source pixels wide.
            int endbarLeft = pictureBoxPunch.Width * 90 / 100;
            int endbarWidth = pictureBoxPunch.Width * 40 / 1920;
            Bitmap bmColor = (Bitmap)pictureBoxEndBar.Image;
            Color clEndbar = bmColor.GetPixel(0, 0);
            // Transparency is applied as alpha 255 minus the trackbar value.
            clEndbar = Color.FromArgb(255 - trackBarTransparency.Value, clEndbar);
            aBrush = new SolidBrush(clEndbar);
            g.FillRectangle(aBrush, endbarLeft, bobblerTop, endbarWidth, bobblerHeight);
            aBrush.Dispose();

            // draw the streamer
            int streamerLeft = (1920 - trackBarWidth.Value) / 2 * pictureBoxPunch.Width / 1920;
            int streamerWidth = trackBarWidth.Value * pictureBoxPunch.Width / 1920;
            bmColor = (Bitmap)pictureBoxStreamer0.Image;
            Color clStreamer = bmColor.GetPixel(0, 0);
            clStreamer = Color.FromArgb(255 - trackBarTransparency.Value, clStreamer);
            aBrush = new SolidBrush(clStreamer);
            g.FillRectangle(aBrush, streamerLeft, bobblerTop, streamerWidth, bobblerHeight);
            aBrush.Dispose();

            // draw the punch
            aBrush = new SolidBrush(clPunch);
            g.FillEllipse(aBrush, x, y, 2 * r, 2 * r);
            aBrush.Dispose();
            g.Dispose();
            pictureBoxPunch.Image = bm;

            drawLtc();
            drawAnnunciator();
            drawText();
        }
        /// <summary>
        /// Sizes pictureBoxText to two sample lines in the chosen pixel font and draws them on
        /// white, the second one measured line height below the first. Indices 0 to 3 map to 4, 6,
        /// 8 and 9 pixels; any other value keeps 9.
        /// </summary>
        private void drawText()
        {
            // This first bitmap only supplies a Graphics for measuring; a new bitmap of the
            // measured size is created for drawing.
            Bitmap bm = new Bitmap(400, 100);
            Graphics g = System.Drawing.Graphics.FromImage(bm);

            int size=9;
            switch ((int)numericUpDownSizeText.Value)
            {
                case 0: size = 4;  break;
                case 1: size = 6;  break;
                case 2: size = 8;  break;
                case 3: size = 9; break;
            }
            Font font = new System.Drawing.Font("Arial", size, FontStyle.Regular, GraphicsUnit.Pixel);

            String s1 = "Text line 1";
            String s2 = "Text line 2";
            SizeF sf1 = g.MeasureString(s1, font);
            SizeF sf2 = g.MeasureString(s2, font);
            int width = (int)sf1.Width + 1;
            if ((int)sf2.Width + 1 > width) width = (int)sf2.Width + 1;
            // The casts truncate the measured size, so one pixel is added in each direction to
            // keep the text from being clipped.
            pictureBoxText.Width = (int)sf1.Width + 1;
            pictureBoxText.Height = (int)sf1.Height + 1 + (int)sf2.Height + 1;

            bm = new Bitmap(pictureBoxText.Width, pictureBoxText.Height);
            g = System.Drawing.Graphics.FromImage(bm);
            g.Clear(Color.White);
            g.DrawString(s1, font, Brushes.Black, new System.Drawing.Point(0, 0));
            g.DrawString(s2, font, Brushes.Black, new System.Drawing.Point(0, (int)sf1.Height));
            pictureBoxText.Image = bm;
        }
        /// <summary>
        /// Sizes pictureBoxLtc to a sample timecode in the chosen font, measured and drawn as in
        /// drawText; indices 0 to 4 map to 4, 6, 8, 9 and 12 pixels.
        /// </summary>
        private void drawLtc()
        {
            Bitmap bm = new Bitmap(400, 100);
            Graphics g = System.Drawing.Graphics.FromImage(bm);

            int size = 9;
            switch ((int)numericUpDownLtcSize.Value)
            {
                case 0:   size = 4;  break;
                case 1:   size = 6;  break;
                case 2:   size = 8;  break;
                case 3:   size = 9; break;
                case 4:   size = 12;  break;
            }
            Font font = new System.Drawing.Font("Arial", size, FontStyle.Regular, GraphicsUnit.Pixel);

            String s = "01:00:00:00";
            SizeF sf = g.MeasureString(s, font);
            pictureBoxLtc.Width = (int)sf.Width + 1;
            pictureBoxLtc.Height = (int)sf.Height + 1;

            bm = new Bitmap(pictureBoxLtc.Width, pictureBoxLtc.Height);
            g = System.Drawing.Graphics.FromImage(bm);
            g.Clear(Color.White);
            g.DrawString(s, font, Brushes.Black, new System.Drawing.Point(0, 0));
            pictureBoxLtc.Image = bm;
        }
        /// <summary>
        /// Sizes pictureBoxAnnunciator to a sample word the same way; indices 0 to 3 map to 4, 6, 9
        /// and 12 pixels, with no 8.
        /// </summary>
        private void drawAnnunciator()
        {
            Bitmap bm = new Bitmap(400, 100);
            Graphics g = System.Drawing.Graphics.FromImage(bm);

            int size = 9;
            switch ((int)numericUpDownAnnunciatorSize.Value)
            {
                case 0: size = 4; break;
                case 1: size = 6; break;
                case 2: size = 9; break;
                case 3: size = 12; break;
            }
            Font font = new System.Drawing.Font("Arial", size, FontStyle.Regular, GraphicsUnit.Pixel);

            String s = "Rehearse";
            SizeF sf = g.MeasureString(s, font);
            pictureBoxAnnunciator.Width = (int)sf.Width + 1;
            pictureBoxAnnunciator.Height = (int)sf.Height + 1;

            bm = new Bitmap(pictureBoxAnnunciator.Width, pictureBoxAnnunciator.Height);
            g = System.Drawing.Graphics.FromImage(bm);
            g.Clear(Color.White);
            g.DrawString(s, font, Brushes.Black, new System.Drawing.Point(0, 0));
            pictureBoxAnnunciator.Image = bm;
        }
        /// <summary>
        /// Left button only: converts box coordinates to 1920 by 1080 space, so e.X 240 in a
        /// 480-wide box gives x_pos 960, and marks a drag as in progress.
        /// </summary>
        private void pictureBoxPunch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button.Equals(MouseButtons.Left))
            {
                x_pos = e.X * 1920 / pictureBoxPunch.Width;
                y_pos = e.Y * 1080 / pictureBoxPunch.Height;
                mousePunchDown = true;
                bDrawPunch = true;
            }
        }

        /// <summary>
        /// Leaving the box cancels the drag, so a later MouseUp sends nothing.
        /// </summary>
        private void pictureBoxPunch_MouseLeave(object sender, EventArgs e)
        {
            mousePunchDown = false;
        }

        /// <summary>
        /// Sends and triggers the punch, then stores state, only if the drag was not cancelled; the
        /// flag is cleared either way.
        /// </summary>
        private void pictureBoxPunch_MouseUp(object sender, MouseEventArgs e)
        {
            if (mousePunchDown)
            {
                SendPunchMsg(true);
                storeState();
            }
            mousePunchDown = false; 
        }

        /// <summary>
        /// Inside the box it reuses MouseDown, so the position only follows while the left button
        /// is held; outside, the drag is cancelled.
        /// </summary>
        private void pictureBoxPunch_MouseMove(object sender, MouseEventArgs e)
        {
            //check the box is hit
            if (!pictureBoxPunch.ClientRectangle.Contains(new Point(e.X, e.Y)))
            {
                mousePunchDown = false;
                return;
            }
            pictureBoxPunch_MouseDown(sender, e);
        }
        /// <summary>
        /// Reuses the rate handler so the streamer punch bit goes out in the same 'A' value as the
        /// rate and HDMI bits.
        /// </summary>
        private void checkBoxStreamerPunch_CheckedChanged(object sender, EventArgs e)
        {
            radioButtonRatePulldown_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Fills a new 20 by 20 bitmap from a three-bit code, the inverse of the packing in
        /// SendPunchMsg and sendStreamerMsg: bit 0 zeroes blue, bit 1 red, bit 2 green (b is the
        /// red argument and r the blue one). Code 5 zeroes blue and green and gives red. The
        /// previous image is disposed before being replaced.
        /// </summary>
        private void setColor(PictureBox pb, int color)
        {
            Bitmap bm;
            Graphics g;
            bm = new Bitmap(20, 20);
            g = Graphics.FromImage(bm);
            int b = ((color & 2) == 2) ? 0 : 255;
            int gr = ((color & 4) == 4) ? 0 : 255;
            int r = ((color & 1) == 1) ? 0 : 255;
            Color c = Color.FromArgb(b, gr, r);
            g.Clear(c);
            g.Dispose();
            if (pb.Image != null) pb.Image.Dispose();
            pb.Image = bm;
        }
        #region [set color by mouse]
        /// <summary>
        /// Arms a colour pick: the hand cursor marks it as pending, and mouseX records which column
        /// of the bars was clicked.
        /// </summary>
        private void pictureBoxBars_MouseDown(object sender, MouseEventArgs e)
        {
            // start capture
            Cursor = System.Windows.Forms.Cursors.Hand;
            mouseX = e.X;
        }
        /// <summary>
        /// With a pick pending, column index mouseX / 20 becomes this swatch's colour through the
        /// same bit mapping as setColor (gr is the red argument, c the blue); bits above 2 are
        /// ignored, so index 8 gives white. mouseX 70 gives index 3, green, which packs back to 3.
        /// The swatch is then sent, state is stored and the preview is redrawn; note 0x7C is queued
        /// whether or not a pick was pending.
        /// </summary>
        private void pictureBoxStreamer0_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                // Restoring the default cursor ends the pick, so the next click on a swatch only
                // sends its note.
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                Graphics g;
                bm = new Bitmap(20, 20);
                g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxStreamer0.Image = bm;
                sendStreamerMsg();
                storeState();
                drawPunch();
            }
            byte[] buffer = { NOTE_ON, 0x7C, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Same pick as streamer0, except that after the C line it queues 'F' instead of storing
        /// state or redrawing; note 0x7D is always queued.
        /// </summary>
        private void pictureBoxStreamer1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxStreamer1.Image = bm;
                sendStreamerMsg();
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x7D, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Same as streamer1, with note 0x7E.
        /// </summary>
        private void pictureBoxStreamer2_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxStreamer2.Image = bm;
                sendStreamerMsg();
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x7E, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Same as streamer1, with note 0x7F.
        /// </summary>
        private void pictureBoxStreamer3_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxStreamer3.Image = bm;
                sendStreamerMsg();
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x7F, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// An end bar pick stores state and redraws like streamer0, but no note is queued.
        /// </summary>
        private void pictureBoxEndBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxEndBar.Image = bm;
                sendStreamerMsg();
                storeState();
                drawPunch();
            }
        }
        #endregion
        #region [set punch color by mouse]
        /// <summary>
        /// A punch0 pick queues the E line without the trigger, stores state and raises bDrawPunch
        /// instead of drawing; the note 0x78 that always follows is the same one that triggers the
        /// punch.
        /// </summary>
        private void pictureBoxPunch0_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxPunch0.Image = bm;
                SendPunchMsg(false);
                storeState();
                bDrawPunch = true;
            }
            byte[] buffer = { NOTE_ON, 0x78, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Like punch0, except that after the E line it queues 'F' instead of storing state; note
        /// 0x79 is always queued.
        /// </summary>
        private void pictureBoxPunch1_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxPunch1.Image = bm;
                SendPunchMsg(false);
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x79, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Same as punch1, with note 0x7A.
        /// </summary>
        private void pictureBoxPunch2_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxPunch2.Image = bm;
                SendPunchMsg(false);
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x7A, 0x40 };
            sendBytes(buffer);
        }

        /// <summary>
        /// Same as punch1, with note 0x7B.
        /// </summary>
        private void pictureBoxPunch3_MouseDown(object sender, MouseEventArgs e)
        {
            if (Cursor == System.Windows.Forms.Cursors.Hand)
            {
                Cursor = System.Windows.Forms.Cursors.Default;
                Bitmap bm;
                bm = new Bitmap(20, 20);
                Graphics g = Graphics.FromImage(bm);
                int b = mouseX / 20;
                int gr = ((b & 2) == 2) ? 0 : 255;
                int r = ((b & 4) == 4) ? 0 : 255;
                int c = ((b & 1) == 1) ? 0 : 255;
                Color col = Color.FromArgb(gr, r, c);
                g.Clear(col);
                pictureBoxPunch3.Image = bm;
                SendPunchMsg(false);
                byte[] arrSendByte = System.Text.Encoding.UTF8.GetBytes("F\r\n");
                sendBytes(arrSendByte);
            }
            byte[] buffer = { NOTE_ON, 0x7B, 0x40 };
            sendBytes(buffer);
        }
        #endregion
        #endregion
    }
}
