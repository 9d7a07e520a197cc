/*
 * Converts between timing values and the hex byte tables labelled table 33, table 35 and table
 * msb, each held as text such as {0x12,0x34,...}. The two decode handlers split a table into its
 * bit fields and add high bits from the msb table. The encode handler packs the value boxes back
 * into all three tables. The text boxes are the only state the handlers share, so the msb box must
 * hold the right pair before a decode, and the encoder copies table 35's sixth entry from the
 * 0x17[6:5] box as typed.
 */
using System;
using System.Windows.Forms;

namespace deGenerator
{
  public partial class FormDeGenerator : Form
  {
    public FormDeGenerator()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Decodes table 33. Its six bytes form a big-endian 48-bit word holding, from the top: hsync
    /// delay (10 bits), vsync delay (6), interlace offset (3), active width (12), one skipped bit,
    /// active height (12) and four low bits.
    /// </summary>
    private void buttonDeToInt_Click(object sender, EventArgs e)
    {
      // Entries must look like "0x3f"; Substring(2) drops the first two characters of each token,
      // so a token shorter than two characters fails to parse. Empty tokens between separators
      // are dropped.
      string[] split = textBoxTable33.Text.Trim(new char[] {' ', '{', ',', ';', '}' }).Split(new char[] {' ', '{', ',', ';', '}' }, StringSplitOptions.RemoveEmptyEntries);
     
      // GetUpperBound(0) is the last index, so fewer than six tokens stop here; tokens past the
      // sixth are still parsed below, and a bad one aborts, but their values are not used.
      if (split.GetUpperBound(0) < 5)
      {
        MessageBox.Show("not enough arguments");
        return;
      }

      string[] muxsplit = textBoxMsb.Text.Trim(new char[] { ' ', '{', ',', ';', '}' }).Split(new char[] { ' ', '{', ',', ';', '}' }, StringSplitOptions.RemoveEmptyEntries);

      byte[] muxmsbs = new byte[2];
      muxmsbs.Initialize();

      // With fewer than two msb tokens both msb bytes stay zero, so the high bits added below are
      // zero; a token that is too short or fails to parse leaves its byte zero too.
      if (muxsplit.GetUpperBound(0) >= 1)
      {
         if (muxsplit[0].Length > 1) byte.TryParse(muxsplit[0].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out muxmsbs[0]);
         if (muxsplit[1].Length > 1) byte.TryParse(muxsplit[1].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out muxmsbs[1]);
      }

      byte[] bytes = new byte[split.GetUpperBound(0) + 1];
      
      bytes.Initialize();
      int i;

      for (i = 0; i <= bytes.GetUpperBound(0); i++)
      {
        // A token that fails to parse is named in a message and nothing is decoded.
        if (split[i].Length < 2 || !(byte.TryParse(split[i].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i])))
        {
          MessageBox.Show(string.Format("failed to parse {0}", split[i]));
          return;
        }
      }

      // For example, bytes 0x12,0x34 give 0x1234 >> 6 = 72 for hsync delay, and 0x34 & 0x3f = 52
      // for vsync delay.
      ushort uhsyncdelay = bytes [0];
      uhsyncdelay <<= 8;
      uhsyncdelay |= bytes[1];
      uhsyncdelay >>= 6;

      ushort uvsyncdelay = (ushort)(bytes[1] & 0x3f);

      ushort uinterlacedelay = (ushort)(bytes[2] >>5);
      
      ushort uactivewidth = (ushort)(bytes[2] & 0x1f);
      uactivewidth <<= 8;
      uactivewidth |= bytes[3];
      uactivewidth >>= 1;
     
      ushort uactiveheight = bytes[4];
      uactiveheight <<= 8;
      uactiveheight |= bytes[5];
      uactiveheight >>= 4;

      // In the second msb byte, 0x80 is hsync delay bit 10, 0x60 holds vsync delay bits 10 and 11,
      // 0x10 is active width bit 12 and 0x08 is active height bit 12; the shifts below move each
      // bit to that position.
      ushort uhsyncdelaymsb = (ushort)(muxmsbs[1] & 0x80);
      ushort uvsyncdelaymsb = (ushort)(muxmsbs[1] & 0x60);
      ushort uinterlacedelaymsb = (ushort)(muxmsbs[1] & 0x10);
      ushort uactiveheightmsb = (ushort)(muxmsbs[1] & 0x08);

      uhsyncdelaymsb <<= 3;
      uhsyncdelay += uhsyncdelaymsb;

      uvsyncdelaymsb <<= 5;
      uvsyncdelay += uvsyncdelaymsb;

      // Bit 12 of active width comes from mask 0x10; the interlace offset gets no high bit and
      // stays 3 bits wide.
      uinterlacedelaymsb <<= 8;
      uactivewidth += uinterlacedelaymsb;

      uactiveheightmsb <<= 9;
      uactiveheight += uactiveheightmsb;

      textBoxHsyncDelay.Text = string.Format("{0}", uhsyncdelay);
      textBoxVsyncDelay.Text = string.Format("{0}", uvsyncdelay);
      textBoxInterlaceOffset.Text = string.Format("{0}", uinterlacedelay);
      textBoxActiveWidth.Text = string.Format("{0}", uactivewidth);
      textBoxActiveHeight.Text = string.Format("{0}", uactiveheight);
    }

    /// <summary>
    /// Decodes table 35. Its first five bytes form a big-endian 40-bit word of four 10-bit fields:
    /// hsync placement, hsync duration, vsync placement and vsync duration. The sixth byte is shown
    /// unchanged.
    /// </summary>
    private void buttonTable35ToInt_Click(object sender, EventArgs e)
    {
      string[] split = textBoxTable35.Text.Trim(new char[] { ' ', '{', ',', ';', '}' }).Split(new char[] { ' ', '{', ',', ';', '}' }, StringSplitOptions.RemoveEmptyEntries);

      if (split.GetUpperBound(0) < 5)
      {
        MessageBox.Show("not enough arguments");
        return;
      }

      string[] muxsplit = textBoxMsb.Text.Trim(new char[] { ' ', '{', ',', ';', '}' }).Split(new char[] { ' ', '{', ',', ';', '}' }, StringSplitOptions.RemoveEmptyEntries);

      byte[] muxmsbs = new byte[2];
      muxmsbs.Initialize();

      if (muxsplit.GetUpperBound(0) >= 1)
      {
        if (muxsplit[0].Length > 1) byte.TryParse(muxsplit[0].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out muxmsbs[0]);
        if (muxsplit[1].Length > 1) byte.TryParse(muxsplit[1].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out muxmsbs[1]);
      }

      byte[] bytes = new byte[split.GetUpperBound(0) + 1];

      bytes.Initialize();
      int i;

      for (i = 0; i <= bytes.GetUpperBound(0); i++)
      {
        if (split[i].Length < 2 || !(byte.TryParse(split[i].Substring(2), System.Globalization.NumberStyles.HexNumber, null, out bytes[i])))
        {
          MessageBox.Show(string.Format("failed to parse {0}", split[i]));
          return;
        }
      }

      ushort hsyncplacement = bytes[0];
      hsyncplacement <<= 8;
      hsyncplacement |= bytes[1];
      hsyncplacement >>= 6;

      // The top three bits of the first msb byte become hsync placement bits 10 to 12 (0xe0 << 5 =
      // 0x1c00), so placement can reach 8191.
      ushort hsyncplacementmsb = (ushort)(muxmsbs[0] & 0xe0);

      hsyncplacementmsb <<= 5;
      hsyncplacement += hsyncplacementmsb;

      textBoxHsyncPlacement.Text = string.Format("{0}", hsyncplacement);

      ushort hsyncduration = (ushort)(bytes[1] & 0x3f);
      hsyncduration <<= 8;
      hsyncduration |= bytes[2];
      // For example, bytes[1] = 0x34 and bytes[2] = 0x56 give 0x3456 >> 4 = 0x345 = 837.
      hsyncduration >>= 4;
      textBoxHsyncDuration.Text = string.Format("{0}", hsyncduration);

      ushort vsyncplacement = (ushort)(bytes[2] & 0xf);
      vsyncplacement <<= 8;
      vsyncplacement |= bytes[3];
      vsyncplacement >>= 2;
      textBoxVsyncPlacement.Text = string.Format("{0}", vsyncplacement);
      
      ushort vsyncduration = (ushort)(bytes[3] & 0x3);
      vsyncduration <<= 8;
      vsyncduration |= bytes[4];
      textBoxVsyncDuration.Text = string.Format("{0}", vsyncduration);

      // Shown as 0x-prefixed hex so the encoder can copy it back into table 35 unchanged.
      textBox0x17_6_5.Text = string.Format("0x{0:x}", bytes[5]);
    }

    /// <summary>
    /// Packs every value box into the three tables. Values wider than their fields are masked
    /// there, and only the high bits that the msb table carries survive above those fields.
    /// </summary>
    private void buttonIntToTables_Click(object sender, EventArgs e)
    {
      int HsyncDelay = 0, VsyncDelay = 0, InterlaceOffset = 0, ActiveWidth = 0, ActiveHeight = 0;
      ushort HsyncPlacement = 0, HsyncDuration = 0, VsyncPlacement = 0, VsyncDuration = 0;

      // On any bad box the message appears and no table is rebuilt.
      try
      {
        HsyncDelay = Convert.ToInt32(textBoxHsyncDelay.Text);
        VsyncDelay = Convert.ToInt32(textBoxVsyncDelay.Text);
        InterlaceOffset = Convert.ToInt32(textBoxInterlaceOffset.Text);
        ActiveWidth = Convert.ToInt32(textBoxActiveWidth.Text);
        ActiveHeight = Convert.ToInt32(textBoxActiveHeight.Text);

        HsyncPlacement = Convert.ToUInt16(textBoxHsyncPlacement.Text);
        HsyncDuration = Convert.ToUInt16(textBoxHsyncDuration.Text);
        VsyncPlacement = Convert.ToUInt16(textBoxVsyncPlacement.Text);
        VsyncDuration = Convert.ToUInt16(textBoxVsyncDuration.Text);
      }
      catch 
      {
        MessageBox.Show("missing values");
        return;
      }

      byte[] bytes = new byte[6];

      // Vsync delay keeps its low 6 bits here, as the decode reads them; active height is masked
      // to 12 bits but given 13, the top one being the bit the decode drops.
      long result = HsyncDelay & 0x3ff;
      result <<= 6;
      result += VsyncDelay & 0x3f;
      result <<= 3;
      result += (InterlaceOffset & 0x7);
      result <<= 12;
      result += ActiveWidth & 0xfff;
      result <<= 13;
      result += ActiveHeight & 0xfff;
      result <<= 4;

      // Bytes are taken from the low end of the word, so bytes[0] ends up as its most significant
      // byte, which is the order the decoder reads.
      bytes[5] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[4] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[3] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[2] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[1] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[0] = (byte)(result & 0xFF);

      string tmp = string.Format("0x{0:x2},0x{1:x2},0x{2:x2},0x{3:x2},0x{4:x2},0x{5:x2}", bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5]);
      tmp = "{" + tmp;
      tmp += "}";
      textBoxTable33.Text = tmp;

      // Table 35 must be built here, before the msb steps below shift HsyncPlacement and the other
      // locals in place; moved after them, it would pack the shifted values.
      result = HsyncPlacement & 0x3ff;
      result <<= 10;
      result += HsyncDuration & 0x3ff;
      result <<= 10;
      result += VsyncPlacement & 0x3ff;
      result <<= 10;
      result += VsyncDuration & 0x3ff;

      bytes.Initialize();

      bytes[4] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[3] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[2] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[1] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[0] = (byte)(result & 0xFF);

      // The sixth entry is the 0x17[6:5] box's text copied as it is, so an empty box leaves
      // nothing between the last comma and the closing brace.
      tmp = string.Format("0x{0:x2},0x{1:x2},0x{2:x2},0x{3:x2},0x{4:x2},{5}", bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], textBox0x17_6_5.Text);
      tmp = "{" + tmp;
      tmp += "}";
      textBoxTable35.Text = tmp;

      bytes.Initialize();

      // For example, HsyncPlacement 1500 keeps 1500 & 0x3ff = 476 in table 35, and 1500 >> 10 = 1
      // lands in bit 5 of the first msb byte, which the decoder adds back as 1024.
      HsyncPlacement >>= 10;
      HsyncPlacement &= 0x07;
      HsyncPlacement <<= 5;
      bytes[0] = (byte)(HsyncPlacement);

      HsyncDelay >>= 10;
      HsyncDelay &= 0x1;
      HsyncDelay <<= 0x7;
      // bytes[0] and bytes[1] are each assigned before any OR, so values left over from the tables
      // above do not leak into the msb pair.
      bytes[1] = (byte)(HsyncDelay);

      VsyncDelay >>= 10;
      VsyncDelay &= 0x3;
      VsyncDelay <<= 5;
      bytes[1] |= (byte)(VsyncDelay);

      ActiveWidth >>= 12;
      ActiveWidth &= 1;
      ActiveWidth <<= 4;
      bytes[1] |= (byte)(ActiveWidth);

      ActiveHeight >>= 12;
      ActiveHeight &= 1;
      ActiveHeight <<= 3;
      bytes[1] |= (byte)(ActiveHeight);

      tmp = string.Format("0x{0:x2},0x{1:x2}", bytes[0], bytes[1]);

      tmp = "{" + tmp;
      tmp += "}";
      textBoxMsb.Text = tmp;

    }

    /// <summary>
    /// Only rebuilds table 35; an empty or bad value box shows a message and rebuilds nothing.
    /// </summary>
    private void buttonIntToTable35_Click(object sender, EventArgs e)
    {
      ushort HsyncPlacement, HsyncDuration, VsyncPlacement, VsyncDuration;

      try
      {
        HsyncPlacement = Convert.ToUInt16(textBoxHsyncPlacement.Text);
        HsyncDuration = Convert.ToUInt16(textBoxHsyncDuration.Text);
        VsyncPlacement = Convert.ToUInt16(textBoxVsyncPlacement.Text);
        VsyncDuration = Convert.ToUInt16(textBoxVsyncDuration.Text);
      }
      catch
      {
        MessageBox.Show("missing values");
        return;
      }

      // Uses the same 40-bit packing as table 35 in buttonIntToTables_Click; bytes[5] is never
      // written, because the sixth entry comes from the 0x17[6:5] box.
      long result = HsyncPlacement & 0x3ff;
      result <<= 10;
      result += HsyncDuration & 0x3ff;
      result <<= 10;
      result += VsyncPlacement & 0x3ff;
      result <<= 10;
      result += VsyncDuration & 0x3ff;

      byte[] bytes = new byte[6];

      bytes[4] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[3] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[2] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[1] = (byte)(result & 0xFF);
      result >>= 8;

      bytes[0] = (byte)(result & 0xFF);


      string tmp = string.Format("0x{0:x2},0x{1:x2},0x{2:x2},0x{3:x2},0x{4:x2},{5}", bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], textBox0x17_6_5.Text);
      tmp = "{" + tmp;
      tmp += "}";
      textBoxTable35.Text = tmp;

    }
  }
}
