/*
 * Checks DES.ImageHelper's byte conversions on small 4×3 bitmaps. One test takes PNG bytes and
 * expects CreateImageFromBytes to write them to the given path plus a ".png" extension. The other
 * converts an in-memory bitmap to bytes and back and expects a BMP image of the same size.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Tests.DES
{
    public class ImageHelperTests
    {
        [Fact]
        public void PngBytesBecomeAFileNamedAfterTheirFormat()
        {
            byte[] png;
            using (var bmp = new Bitmap(4, 3))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                // The bitmap is reloaded from its saved PNG bytes so that the image handed to
                // ImageToBytes carries PNG as its raw format.
                png = global::DES.ImageHelper.ImageToBytes(Image.FromStream(new MemoryStream(ms.ToArray())));
            }
            // The path has no extension, and the GUID keeps runs from reusing a file.
            string path = Path.Combine(Path.GetTempPath(), "imagehelper_" + System.Guid.NewGuid().ToString("N"));
            string written = global::DES.ImageHelper.CreateImageFromBytes(path, png);
            Assert.Equal(path + ".png", written);
            using (var back = Image.FromFile(written))
                Assert.Equal(new Size(4, 3), back.Size);
        }

        [Fact]
        public void ABitmapMadeInMemoryBecomesBmpBytes()
        {
            using (var bmp = new Bitmap(4, 3))
            using (var back = global::DES.ImageHelper.BytesToImage(global::DES.ImageHelper.ImageToBytes(bmp)))
            {
                // A bitmap built in memory has no file format of its own, so BMP is what this test
                // expects it to come back as.
                Assert.Equal(ImageFormat.Bmp, back.RawFormat);
                Assert.Equal(new Size(4, 3), back.Size);
            }
        }
    }
}
