// Stand-in for Zen.Barcode (Zen.Barcode.Core): BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128).Draw(text, height, scale), which HIFIS.DOMAIN calls to draw the file-number barcode on a client's documents (the real library is not served).
// Draw hands the encoding on to ZXing.Net's Code128Writer: a real Code 128 of the text, with its quiet zones, black bars
// on white, each module `scale` pixels wide and the bars `maxBarHeight` pixels high.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.OneD;

namespace Zen.Barcode
{
    /// <summary>
    /// Only Code128 exists here, and any other value throws. Zen.Barcode's enum lists several other
    /// symbologies, each with its own drawer.
    /// </summary>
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
        public Image Draw(string text, int maxBarHeight, int scale)
        {
            if (maxBarHeight < 1) maxBarHeight = 1;
            if (scale < 1) scale = 1;

            BitMatrix modules = new Code128Writer().encode(text, BarcodeFormat.CODE_128, 0, 1);
            var image = new Bitmap(modules.Width * scale, maxBarHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int i = 0; i < modules.Width; i++)
                    if (modules[i, 0])
                        g.FillRectangle(Brushes.Black, i * scale, 0, scale, maxBarHeight);
            }
            return image;
        }
    }
}
