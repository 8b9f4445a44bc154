// Stand-in for Zen.Barcode (Zen.Barcode.Core): BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128).Draw(text, height, scale), which HIFIS.DOMAIN calls to draw the file-number barcode on a client's documents (the real library is not served).
// Draw makes a barcode-like image, not a scannable Code 128: black bars on white from the bits of the text's bytes,
// between a quiet zone and guard bars; each module is `scale` pixels wide and the bars are `maxBarHeight` pixels high.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace Zen.Barcode
{
    public enum BarcodeSymbology
    {
        Code128
    }

    public static class BarcodeDrawFactory
    {
        public static BarcodeDraw GetSymbology(BarcodeSymbology symbology)
        {
            if (symbology != BarcodeSymbology.Code128)
                throw new ArgumentOutOfRangeException(nameof(symbology));
            return new BarcodeDraw();
        }
    }

    public class BarcodeDraw
    {
        private const int QuietZone = 10;
        private static readonly bool[] Guard = { true, false, true, true, false };

        public Image Draw(string text, int maxBarHeight, int scale)
        {
            if (maxBarHeight < 1) maxBarHeight = 1;
            if (scale < 1) scale = 1;

            var modules = new List<bool>();
            modules.AddRange(new bool[QuietZone]);
            modules.AddRange(Guard);
            foreach (byte b in Encoding.UTF8.GetBytes(text ?? string.Empty))
            {
                for (int bit = 7; bit >= 0; bit--)
                    modules.Add(((b >> bit) & 1) == 1);
                modules.Add(false); // a white module between characters
            }
            modules.AddRange(Guard);
            modules.AddRange(new bool[QuietZone]);

            var image = new Bitmap(modules.Count * scale, maxBarHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int i = 0; i < modules.Count; i++)
                    if (modules[i])
                        g.FillRectangle(Brushes.Black, i * scale, 0, scale, maxBarHeight);
            }
            return image;
        }
    }
}
