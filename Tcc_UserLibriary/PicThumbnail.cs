using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Tcc_UserLibriary
{
    /// <summary>
    /// Resized copies of camera pictures, and the lane/plate/time line written onto them.
    /// </summary>
    public static class PicThumbnail
    {
        /// <summary>
        /// Writes sourceFile scaled to width x height as a JPEG of the given quality (1-100) to
        /// destFile. False, with destFile untouched, when the source can't be read or the copy
        /// can't be written.
        /// </summary>
        public static bool GetPicThumbnail(string sourceFile, string destFile, int height, int width, int quality)
        {
            try
            {
                using (Image source = loadCopy(sourceFile))
                using (Bitmap thumb = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(thumb))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.DrawImage(source, new Rectangle(0, 0, width, height));
                    }
                    saveJpeg(thumb, destFile, quality);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Writes lane, plate and time on the picture (12 pt, at the left edge).</summary>
        public static bool SetPicDescription(string imageFile, string channelName, string vehicleNo)
        {
            return SetPicDescription(imageFile, channelName, vehicleNo, 12, 10);
        }

        /// <summary>
        /// Writes "lane plate time" in the given font size, starting left pixels from the
        /// picture's left edge, and saves the picture in place. False when it can't be read or
        /// written.
        /// </summary>
        public static bool SetPicDescription(string imageFile, string channelName, string vehicleNo, int fontSize, int left)
        {
            try
            {
                string text = string.Format("{0} {1} {2:yyyy-MM-dd HH:mm:ss}", channelName, vehicleNo, DateTime.Now).Replace("  ", " ");
                using (Bitmap picture = new Bitmap(loadCopy(imageFile)))
                {
                    using (Graphics g = Graphics.FromImage(picture))
                    using (Font font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        int x = Math.Max(0, Math.Min(left, picture.Width - 1));
                        SizeF size = g.MeasureString(text, font);
                        g.FillRectangle(Brushes.Black, x, 2, size.Width, size.Height);
                        g.DrawString(text, font, Brushes.Yellow, x, 2);
                    }
                    saveJpeg(picture, imageFile, 90);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The picture in memory, so the file is not held open.</summary>
        private static Image loadCopy(string fileName)
        {
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        private static void saveJpeg(Image image, string fileName, int quality)
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
            if (codec == null)
            {
                image.Save(fileName, ImageFormat.Jpeg);
                return;
            }
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(1, Math.Min(100, quality)));
                image.Save(fileName, codec, parameters);
            }
        }
    }
}
