/*
 * Checks that Thumbnail.ResizeImage scales a PNG to the requested height, keeps its
 * width-to-height ratio and returns JPEG bytes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using HIFIS.IMAGE;
using Xunit;

namespace HIFIS.Tests
{
    public class ThumbnailTests
    {
        [Fact]
        public void ResizeImageKeepsTheRatioAtTheRequestedHeight()
        {
            byte[] photo;
            using (var bitmap = new Bitmap(400, 200))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                photo = stream.ToArray();
            }

            // The 400 by 200 source has a 2:1 ratio, so height 50 should give width 100.
            byte[] thumbnail = new Thumbnail().ResizeImage(photo, 50);

            using (var image = Image.FromStream(new MemoryStream(thumbnail)))
            {
                Assert.Equal(50, image.Height);
                Assert.Equal(100, image.Width);
                // RawFormat reflects the decoded bytes, so this shows the output was re-encoded
                // and not passed through as PNG.
                Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
            }
        }
    }
}
