/*
 * Decodes an image from bytes, scales it to exactly the requested height with width kept in
 * proportion, and returns it as JPEG bytes. The byte-array overload derives the width and hands
 * drawing to the Bitmap overload, whose returned bitmap it disposes after encoding.
 */
namespace HIFIS.IMAGE
{
    public class Thumbnail
    {
        public byte[] ResizeImage(byte[] pImageStream, int pMaxHeight)
        {
            try
            {
                using (System.IO.MemoryStream tMemoryStream = new System.IO.MemoryStream(pImageStream))
                {
                    tMemoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    using (System.Drawing.Bitmap tImage = new System.Drawing.Bitmap(tMemoryStream))
                    {
                    float ratio;
                    ratio = GetImageRatio(tImage);
                    // The cast truncates: an 800x600 source with pMaxHeight 150 gives ratio 1.333…
                    // and width 200. Smaller images are enlarged to this height.
                    int nwidth = (int)(pMaxHeight * ratio);
                    using (System.Drawing.Bitmap tResized = ResizeImage(tImage, nwidth, pMaxHeight))
                    using (System.IO.MemoryStream tOutputStream = new System.IO.MemoryStream())
                    {
                        // Output is always JPEG, whatever the input format was.
                        tResized.Save(tOutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        return tOutputStream.ToArray();
                    }
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }          
        }


        private float GetImageRatio(System.Drawing.Bitmap bitmap)
        {
            float ratio = 1;
            ratio = (float)bitmap.Width / (float)bitmap.Height;
            return ratio;
        }

        public System.Drawing.Bitmap ResizeImage(System.Drawing.Image pImage, int pWidth, int pHeight)
        {
             // The caller owns and must dispose this bitmap, as the byte-array overload does with
             // its using block.
             System.Drawing.Bitmap result = new System.Drawing.Bitmap(pWidth, pHeight);
             if (pImage.HorizontalResolution > 0 && pImage.VerticalResolution > 0) // libgdiplus reads 0 from a JPEG without DPI (GDI+ reads 96, a new Bitmap's own)
             result.SetResolution(pImage.HorizontalResolution, pImage.VerticalResolution);
           
             using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
             {
                  graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                  graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                  graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                  // Stretches the whole source over the full target rectangle, so a target of
                  // another aspect ratio distorts it.
                  graphics.DrawImage(pImage, 0, 0, result.Width, result.Height);
             }
             return result;
        }
    }
}
