/*
 * The life of a camera picture. A camera writes it to a temporary file; moveJpegImageFile puts it
 * in the lane's folder and notes it in htPic under its file name. The flow then refers to it by
 * a short name (folder parts plus file name): getTempFileName finds the temporary file again,
 * saveImageFile moves it under ImageHelper.CUR_IMAGEHEAD once the passage is saved, and
 * DeleteTempFile drops a picture whose passage is not kept.
 */
using System;
using System.Collections;
using System.IO;
using Db_Models;
using Tcc_UserLibriary.CommFun;

namespace Tcc_UserLibriary
{
    public static class Tcc_MoveJpegFile
    {
        /// <summary>Temporary pictures by file name: file name -> full path.</summary>
        public static Hashtable htPic = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Moves the camera's picture into the lane's folder beside it and returns the new path.
        /// A picture that can't be moved stays where it is and that path is returned.
        /// </summary>
        public static string moveJpegImageFile(string sourceFile, string channelName, string vehicleNo)
        {
            if (string.IsNullOrEmpty(sourceFile))
            {
                return sourceFile;
            }
            string laneDir = Path.Combine(Path.GetDirectoryName(sourceFile) ?? string.Empty, safeName(channelName));
            return moveJpegImageFile(sourceFile, Path.Combine(laneDir, Path.GetFileName(sourceFile)), channelName, vehicleNo, string.Empty);
        }

        /// <summary>
        /// Moves the camera's picture to destFile (a name the lane's upload rules made) and
        /// returns destFile, or sourceFile when it can't be moved.
        /// </summary>
        public static string moveJpegImageFile(string sourceFile, string destFile, string channelName, string vehicleNo, string vehicleColor)
        {
            string result = MoveFile(sourceFile, destFile) ? destFile : sourceFile;
            htPic[Path.GetFileName(result)] = result;
            return result;
        }

        /// <summary>Full path of the temporary picture a short name refers to.</summary>
        public static string getTempFileName(string imageFile)
        {
            if (string.IsNullOrEmpty(imageFile))
            {
                return string.Empty;
            }
            string path = htPic[Path.GetFileName(imageFile)] as string;
            if (path != null)
            {
                return path;
            }
            return Path.IsPathRooted(imageFile) ? imageFile : Path.Combine(ImageHelper.CUR_IMAGEHEAD, imageFile);
        }

        /// <summary>
        /// Moves the passage's temporary picture to CUR_IMAGEHEAD under its short name.
        /// </summary>
        public static void saveImageFile(Tcc_PlateResult plateResult)
        {
            string imageFile = plateResult.VehicleImageFile;
            if (string.IsNullOrEmpty(imageFile))
            {
                return;
            }
            string tempFile = getTempFileName(imageFile);
            string destFile = Path.IsPathRooted(imageFile) ? imageFile : Path.Combine(ImageHelper.CUR_IMAGEHEAD, imageFile);
            if (!string.Equals(tempFile, destFile, StringComparison.OrdinalIgnoreCase))
            {
                MoveFile(tempFile, destFile);
            }
            htPic.Remove(Path.GetFileName(imageFile));
        }

        /// <summary>Deletes a temporary picture, by short name or full path.</summary>
        public static void DeleteTempFile(string imageFile)
        {
            if (string.IsNullOrEmpty(imageFile))
            {
                return;
            }
            string tempFile = getTempFileName(imageFile);
            htPic.Remove(Path.GetFileName(imageFile));
            try
            {
                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Moves a file, making the target folder and replacing an older target. False when the
        /// source is missing or the move fails.
        /// </summary>
        public static bool MoveFile(string sourceFile, string destFile)
        {
            try
            {
                if (string.IsNullOrEmpty(sourceFile) || string.IsNullOrEmpty(destFile) || !File.Exists(sourceFile))
                {
                    return false;
                }
                string dir = Path.GetDirectoryName(destFile);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(destFile))
                {
                    File.Delete(destFile);
                }
                File.Move(sourceFile, destFile);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static string safeName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return "lane";
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
    }
}
