// Replacement for the program's PDF417 barcode library (namespaces Opcina.bi and Opcina.bj, used
// by the HUB3 payment slip in Hub3.cs): hands the slip text on to ZXing.Net's PDF417 writer.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.PDF417;

namespace Opcina.bi
{
  public static class BarcodePDF417
  {
    /// <summary>The PDF417 symbol of the given text, as an image.</summary>
    public static Image Image(string text)
    {
      return Opcina.bj.Pdf417Writer.Write(text);
    }
  }
}

namespace Opcina.bj
{
  public static class Pdf417Writer
  {
    public static Bitmap Write(string text)
    {
      var options = new PDF417EncodingOptions { Width = 400, Height = 120, Margin = 0, CharacterSet = "UTF-8" };
      var writer = new PDF417Writer();
      BitMatrix m = writer.encode(text, BarcodeFormat.PDF_417, options.Width, options.Height, options.Hints);
      var bmp = new Bitmap(m.Width, m.Height);
      for (int y = 0; y < m.Height; y++)
        for (int x = 0; x < m.Width; x++)
          bmp.SetPixel(x, y, m[x, y] ? Color.Black : Color.White);
      return bmp;
    }
  }
}
