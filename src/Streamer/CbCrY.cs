/*
 * Converts an RGB triple to 10-bit Y'CbCr with the Rec. 709 luma weights. Luma is clamped to
 * 64..940 and both chroma values to 64..960, and scaled RGB values are stored as well. The
 * parameterless constructor keeps the defaults of luma 940 and chroma 512.
 */
namespace Streamer
{
  class CbCrY
  {
    public int cb = 512;
    public int cr = 512;
    public int Luma = 940;
    public int Red;
    public int Green;
    public int Blue;

    public CbCrY()
    {
    }

    public CbCrY(int r, int g, int b)
    {
      calcYc(r, g, b);
    }

    public void calcYc(int r, int g, int b)
    {
      double e, r1, b1;

      e = r * 0.2126 + g * 0.7152 + b * 0.0722;
      r1 = (r - e) * 0.635;
      b1 = (b - e) * 0.5389;
      // A gray input of 100 gives a luma near 100 * 8.76 + 64 = 940, which is the upper clamp.
      e *= 8.76;
      e += 64;
      b1 *= 8.96;
      b1 += 512;
      r1 *= 8.96;
      r1 += 512;

      Luma = (int)e;
      cr = (int)r1;
      cb = (int)b1;

      Luma = (Luma < 64) ? 64 : Luma;
      cr = (cr < 64) ? 64 : cr;
      cb = (cb < 64) ? 64 : cb;

      Luma = (Luma > 940) ? 940 : Luma;
      cr = (cr > 960) ? 960 : cr;
      cb = (cb > 960) ? 960 : cb;

      this.Red = 0x100 + (r * 0xdb0 / 0x64);
      this.Green = 0x100 + (g * 0xdb0 / 0x64);
      this.Blue = 0x100 + (b * 0xdb0 / 0x64);
    }


  }
}
