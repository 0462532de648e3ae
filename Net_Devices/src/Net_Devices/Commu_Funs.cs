/*
 * Static helpers for building and checking device command frames. They append a CRC16 or an XOR
 * check byte, validate the CRC16 at the end of a reply, reverse byte order, pull a serial number
 * out of a reply, and convert bytes to and from packed BCD. The CRC value itself comes from
 * LedCalcCRC.Get_CRC16; these methods only choose which bytes it covers and where its two result
 * bytes go.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Net_Devices
{
    public class Commu_Funs
    {

        /// <summary>
        /// å¯¹æä»¤æ°æ®CmdDatandæ·»å CRC16æ ¡éªå¼ï¼
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <returns></returns>
        public static byte[] CmdDataAddCRC16(byte[] cmd_Data)
        {
            //è®¡ç®æä»¤æ°æ®çCRC16,å¶ä¸­cmd_Dataéè¦å¨æ°ç»æ¥ç4ä¸ªå­èè¿è¡
            byte[] crc16source = new byte[cmd_Data.Length - 4];
            // The first 4 bytes are left out of the CRC. Input shorter than 4 bytes gives a
            // negative array size and throws. For example, an 11-byte frame is checked over bytes
            // 4 to 10 and comes back as 13 bytes.
            Array.Copy(cmd_Data, 4, crc16source, 0, cmd_Data.Length - 4);//ä»cmmdDataæ°ç»çç¬¬akä¸ªå¼å¼å§ånä¸ªå­èå¾ï¼è¿è¡æ·è´å°å¦ä¸ä¸ªæ°ç»Toä¸­çç¬¬bkä¸ªå­èå¾

            // è®¡ç®CRC16
            byte[] datacrc16 = LedCalcCRC.Get_CRC16(crc16source, crc16source.Length);

            //æä»¤æ°æ®+CRC16
            List<byte> ResultList = new List<byte>();
            ResultList.AddRange(cmd_Data);
            ResultList.AddRange(datacrc16);

            return ResultList.ToArray();

        }

        /// <summary>
        /// æ·»å å¼»åæ ¡éªï¼ç¨äºç»å¯èåç­åå®¹
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <returns></returns>
        public static byte[] CmdDataAddYH(byte[] cmd_Data)
        {
            byte ret = 0x00;//å¼å§ä½å¼

            //è®¡ç®æä»¤æ°æ®çCRC16,å¶ä¸­cmd_Dataéè¦å¨æ°ç»æ¥ç4ä¸ªå­èè¿è¡
            for (int i = 0; i < cmd_Data.Length; ++i)
            {
                // Running XOR of every byte. Empty input appends 0x00, and [0x01, 0x03] appends
                // 0x02.
                ret = (byte)(ret ^ cmd_Data[i]);
            }

            //æä»¤æ°æ®+CRC16
            List<byte> ResultList = new List<byte>();
            ResultList.AddRange(cmd_Data);
            ResultList.Add(ret);

            return ResultList.ToArray();
        }

        /// <summary>
        /// å¯¹æä»¤æ°æ®CmdDatandæ·»å CRC16æ ¡éªå¼è¿è¡åç°
        /// </summary>
        /// <param name="cmd_Data"></param>
        /// <returns></returns>
        public static bool CheckDataCRC16(byte[] responseData)
        {
            int len = responseData.Length;
            // Replies under 5 bytes cannot hold a 3-byte lead plus a 2-byte CRC, so they fail at
            // once.
            if (len < 5)
            {
                return false;
            }
            //è®¡ç®æä»¤æ°æ®çCRC16,å¶ä¸­cmd_Dataéè¦å¨æ°ç»æ¥ç4ä¸ªå­èè¿è¡
            byte[] crc16source = new byte[len - 5];
            // Coverage starts at index 3 and stops before the last two bytes. For example, a
            // 12-byte reply is checked over bytes 3 to 9, and the result is compared with bytes 10
            // and 11.
            Array.Copy(responseData, 3, crc16source, 0, len - 5);//ä»cmmdDataæ°ç»çç¬¬akä¸ªå¼å¼å§ånä¸ªå­èå¾ï¼è¿è¡æ·è´å°å¦ä¸ä¸ªæ°ç»Toä¸­çç¬¬bkä¸ªå­èå¾

            // è®¡ç®CRC16
            byte[] datacrc16 = LedCalcCRC.Get_CRC16(crc16source, crc16source.Length);
            return datacrc16[0] == responseData[len - 2] && datacrc16[1] == responseData[len - 1];
        }

        /// <summary>
        /// å­èå¤§å°ç«¯è½¬æ¢ï¼4å­èæ°ç»
        /// </summary>
        /// <param name="bigData"></param>
        /// <returns></returns>
        public static byte[] BytesBigToLittle(byte[] bigData)
        {
            // Null or one-byte input is returned as the same reference, not a copy.
            if (bigData == null || bigData.Length <= 1)
            {
                return bigData;
            }

            byte[] ret = new byte[bigData.Length];
            int halfLen = bigData.Length / 2;
            // Swaps mirrored positions into a new array, so [1,2,3,4] becomes [4,3,2,1]. Running
            // to halfLen inclusive only rewrites a pair or the middle byte with the same values.
            for (int i = 0; i <= halfLen; ++i)
            {
                int idx = bigData.Length - 1 - i;
                ret[idx] = bigData[i];
                ret[i] = bigData[idx];
            }
            return ret;
        }

        /// <summary>
        /// è§£ææä»¤è¿åç»æä¸­çè®¾å¤SNå·
        /// </summary>
        /// <param name="receBytes"></param>
        /// <returns>æ­£ç¡®åæ¥æ¶å°æä»¤è¿åçSNå·ï¼è§£æéè¯¯åè¿åNoSN</returns>
        public static UInt32 BytesToDevSN(byte[] receBytes)
        {
            byte[] SNBytes = new byte[4];
            // The serial is read from bytes 4 to 7, so the reply needs at least 8 bytes or
            // Array.Copy throws. BitConverter uses the machine's byte order; on little-endian
            // hardware, 01 00 00 00 gives 1.
            Array.Copy(receBytes, 4, SNBytes, 0, SNBytes.Length);

            return BitConverter.ToUInt32(SNBytes, 0);
        }

        /// <summary>
        /// èå¾ä»BCDæ ¼å¼è½¬æ¢æ10è¿å¶
        /// </summary>
        /// <param name="bcdByte"></param>
        /// <returns></returns>
        public static byte BCDToByte(byte bcdByte)
        {
            // Turns packed BCD into its decimal value. For example, 0x25 (37) becomes 37 - 2*6 =
            // 25.
            return (byte)(bcdByte - (bcdByte / 16) * 6);
        }
        /// <summary>
        /// èå¾ä»BCDæ ¼å¼è½¬æ¢æ10è¿å¶
        /// </summary>
        /// <param name="bcdByte"></param>
        /// <returns></returns>
        public static byte ByteToBCD(byte byte10)
        {
            // Inverse of BCDToByte for 0 to 99. For example, 25 becomes 25 + 2*6 = 37, which is
            // 0x25.
            return (byte)(byte10 + (byte10 / 10) * 6);
        }
    }
}
