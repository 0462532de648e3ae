/*
 * Turns a per-channel payment URL into a 1-bit bitmap for a lane display. InitCodeUrl fills the
 * shared htCodeUrl cache from the temp_channelcode table. getQrCode looks up a channel there,
 * encodes its URL as a QR image with qrCode, and packs the pixels with ConvertTo1Bpp1. InitCodeUrl
 * must run first, otherwise every lookup returns null.
 */
using EPayClient;
using EPayClient.entity;
using LitJson;
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;

namespace DallaVia.Bolink
{
    public class LedQrCode
    {
        /// <summary>
        /// Maps channel id text to a code URL; InitCodeUrl fills it.
        /// </summary>
        public static Hashtable htCodeUrl = new Hashtable();


        /// <summary>
        /// 根据车场名称获取二维码。
        /// </summary>
        /// <param name="channelid"></param>
        /// <returns></returns>
        public static byte[] getQrCode(string channelid)
        {
            string code_url = string.Empty;
            // A channel missing from the cache returns null rather than an image.
            if (htCodeUrl.ContainsKey(channelid))
            {
                code_url = htCodeUrl[channelid] as string;
                using (Bitmap bit = qrCode(code_url))
                {
                    return ConvertTo1Bpp1(bit);
                }
            }

            return null;
        }

        /// <summary>
        /// 生成二维码图片。
        /// </summary>
        /// <param name="code_url"></param>
        /// <returns></returns>
        private static Bitmap qrCode(string code_url)
        {
            ThoughtWorks.QRCode.Codec.QRCodeEncoder qrCodeEncoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
            //设置二维码的大小，值越大二维码面积越大 
            //设置自动高亮二维码大小，该项会忽略手动设置的二维码规格值(大小)  
            //参考: http://www.qrcode.com/en/about/version.html  
            //增长的规则为27+12n。
            qrCodeEncoder.QRCodeScale = 1;
            // A fixed version, scale and correction level keep the image the same size for every
            // URL, and the packer below reads a fixed pixel area.
            qrCodeEncoder.QRCodeVersion = 7;
            qrCodeEncoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
            qrCodeEncoder.QRCodeBackgroundColor = Color.White;
            qrCodeEncoder.QRCodeForegroundColor = Color.Black;
            string text = code_url;
            Bitmap image = qrCodeEncoder.Encode(text.ToString());
            return image;
        }

        /// <summary>
        /// 转换成1Bpp1格式。
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static byte[] ConvertTo1Bpp1(Bitmap bmp)
        {
            // The 288 bytes are a 12-byte header followed by 46 columns of 48 bits each (the 01
            // prefix plus 46 pixels), which is 6 bytes per column, so 46 × 6 = 276 data bytes.
            byte[] bits = new byte[288];

            //前12字节，数据头 
            int temp = 0;
            int k = 0;
            var message = "01111111";
            byte p = Convert.ToByte(message, 2);
            //0    0   0  0  0   0  127  255 255 255  255 255
            byte[] hride = new byte[] { 0, 0, 0, 0, 0, 0, 0, 255, 255, 255, 255, 255 };
            hride[6] = p;
            // Byte 6 of the header is replaced by the value parsed from the binary string before
            // the header is copied in.
            Array.Copy(hride, bits, 12);
            //后面就是数据位了  46*46                //横向坐标,二维码大小
            for (int i = 0; i < 46; i++)
            {
                 // Each column restarts with the two bits 01. Because 48 is a multiple of 8, the
                 // previous column ended exactly on a byte boundary with message empty.
                 message = "01";
                //纵向坐标，二维码大小
                for (int j = 0; j < 46; j++)
                {
                    Color color = bmp.GetPixel(i, j);
                    // Pixels are read column by column, with x as the outer loop. A pixel with a
                    // zero red channel counts as black and gives 0; any other pixel gives 1.
                    if (color.R == 0)//黑  
                        temp = 0;
                    else//白  
                        temp = 1;
                    message += temp;
                    if (message.Length == 8)
                    {
                        // Each group of eight bits is written after the header, so a column's
                        // first byte is 01 followed by its first six pixels.
                        bits[k + 12] = Convert.ToByte(message, 2);
                        message = string.Empty;
                        k++;
                    }
                }
            }

            return bits;
        }

        public static void InitCodeUrl()
        {
            // Any failure is swallowed, leaving the cache with whatever rows were added before it.
            try
            {
                DataTable table = Helpers.SqlHelper.ExecuteDataTable(Db_Services.Db_Manager.SqlConnectString,
                    "select * from temp_channelcode");

                if (table != null && table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // When channel ids repeat, the first row read is kept.
                        if (!htCodeUrl.ContainsKey(table.Rows[i]["channelid"].ToString()))
                        {
                            htCodeUrl.Add(table.Rows[i]["channelid"].ToString(), 
                                table.Rows[i]["code_url"].ToString());
                        }
                    }
                }
            }
            catch 
            {

            }
            

        }
    }
}
