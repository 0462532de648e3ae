/*
 * Converts images to and from byte arrays, and saves raw image bytes to disk under an extension
 * chosen from their decoded format. ImageToBytes re-encodes an Image through a MemoryStream in its
 * own raw format, and BytesToImage decodes bytes with Image.FromStream. CreateImageFromBytes calls
 * BytesToImage only to detect the format, then writes the original bytes unchanged. File conflicts
 * and errors are reported to the user through Windows Forms message boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace DES
{
    ///<summary >
    ///图像方法类
    ///</summary >
    public static  class ImageHelper
    {
        ///<summary >
        /// 从Image转换成Byte[]
        ///</summary >
        ///<param name="image">要转换的Image</param>
        public static byte[] ImageToBytes(Image image)
        {
            // Only JPEG, PNG, BMP (a bitmap made in memory is saved as BMP), GIF and Icon are
            // re-encoded. Any other raw format writes nothing, so the result is an empty array.
            ImageFormat format = image.RawFormat;
            // The stream is disposed on return, but the byte array copied out of it stays valid.
            using (MemoryStream ms = new MemoryStream())
            {
                if (format.Equals(ImageFormat.Jpeg))
                { image.Save(ms, ImageFormat.Jpeg); }
                else if (format.Equals(ImageFormat.Png))
                { image.Save(ms, ImageFormat.Png); }
                else if (format.Equals(ImageFormat.Bmp) || format.Equals(ImageFormat.MemoryBmp))
                { image.Save(ms, ImageFormat.Bmp); }
                else if (format.Equals(ImageFormat.Gif))
                { image.Save(ms, ImageFormat.Gif); }
                else if (format.Equals(ImageFormat.Icon))
                { image.Save(ms, ImageFormat.Icon); }
                // The buffer is sized after saving, so its length equals the bytes written; it is
                // zero when no format branch matched.
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                // One Read is enough because a MemoryStream hands back every remaining byte asked
                // for.
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }
        
        ///<summary > 
        ///从Byte[]转换成Image 
        ///</summary > 
        ///<param name= "buffer" >要转换的Byte[]</param > 
        public static Image BytesToImage(byte[] buffer)
        {
            // The stream is not disposed here because Image.FromStream needs it open for the
            // image's lifetime; bytes that are not an image make FromStream throw.
            MemoryStream ms = new MemoryStream(buffer);
            Image image = System.Drawing.Image.FromStream(ms);
            return image;
        } 
      
        ///<summary > 
        ///把一个字符串转化成图片，并写入文件 
        ///</summary > 
        ///<param name ="fileName">欲写入的文件（路径+文件名），不用加后缀名，方法会自动判断</param>
        ///<param name="buffer">字符串原型</param> 
         //Create the file. 把图片保存到某路径 
        public static string CreateImageFromBytes(string fileName, byte[] buffer) 
        { try { string tmpPath = fileName; 
            // The image is decoded only to read RawFormat and is disposed at once; any format
            // other than these five leaves the path without an extension.
            ImageFormat format; using (Image image = BytesToImage(buffer)) { format = image.RawFormat; } 
            if (format.Equals(ImageFormat.Jpeg)) 
            { tmpPath += ".jpg"; } 
            else if (format.Equals(ImageFormat.Png)) 
            { tmpPath += ".png"; } 
            else if (format.Equals(ImageFormat.Bmp)) 
            { tmpPath += ".bmp"; } 
            else if (format.Equals(ImageFormat.Gif)) 
            { tmpPath += ".gif"; } 
            else if (format.Equals(ImageFormat.Icon)) 
            { tmpPath += ".ico"; }

            // If the user declines to delete the existing file, the method returns "" and writes
            // nothing.
            if (File.Exists(tmpPath)) 
            { if (MessageBox.Show(tmpPath + "文件已经存在,是否要删除", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) 
                {  File.Delete(tmpPath);    //删除文件 
                } 
                else { return ""; } } 
                // Missing parent folders are created, and existing ones are left as they are.
                FileInfo file = new FileInfo(tmpPath); Directory.CreateDirectory(file.Directory.FullName); 
                // The input bytes are written as given, not re-encoded, so the file matches the
                // buffer exactly.
                File.WriteAllBytes(tmpPath, buffer);

            // Every failure path returns "", including the catch below, which handles decoding and
            // file I/O exceptions.
            return tmpPath;  //返回图片路径 
            } catch (Exception) 
            { MessageBox.Show("不支持的文件格式或者文件已经存在"); return "";}
        }
    }
}
