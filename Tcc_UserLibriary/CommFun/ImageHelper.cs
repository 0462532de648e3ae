using System;
using System.Drawing;
using System.IO;

namespace Tcc_UserLibriary.CommFun
{
    /// <summary>
    /// Where vehicle images are kept, and the background pictures of the video panels.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>Root folder of the saved vehicle images (the ImageSavePath setting).</summary>
        public static string CUR_IMAGEHEAD = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image");

        /// <summary>Background of an empty lane panel.</summary>
        public static readonly string DEFAULT_URL = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image", "default.jpg");

        /// <summary>Background of a video panel before the camera shows a picture.</summary>
        public static readonly string VEDIO_URL = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image", "vedio.jpg");

        /// <summary>"1" names camera images by the upload pattern of the lane, else Tcc_MoveJpegFile names them.</summary>
        public static string isUpJG = "0";

        /// <summary>Whether DEFAULT_URL holds a picture that loads.</summary>
        public static bool LoadDefaultImage()
        {
            return canLoad(DEFAULT_URL);
        }

        /// <summary>Whether VEDIO_URL holds a picture that loads.</summary>
        public static bool LoadVedioImage()
        {
            return canLoad(VEDIO_URL);
        }

        private static bool canLoad(string fileName)
        {
            try
            {
                using (Image image = Image.FromFile(fileName))
                {
                    return image.Width > 0 && image.Height > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
