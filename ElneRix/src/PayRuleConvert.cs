/*
 * Converts a parsed array of charging parameters into the 33-byte parameter block sent to a
 * device, using one of four layouts chosen by charge type. GetChargeParam is the entry point and
 * passes the input to one converter. Each converter starts from a fresh zeroed block, sets byte 0
 * to 1 and fills chosen slots. Most slots come from two-byte input pairs clamped to one byte, and
 * input bytes 0, 3, 52 and 53 are copied unchanged into the tail slots. All four converters read
 * input index 53, so a shorter array throws IndexOutOfRangeException.
 */
using System;

namespace ElneRix
{
    public class PayRuleConvert
    {
        #region
        /// <summary>
        /// 生成设备计费参数
        /// </summary>
        public static Byte[] GetChargeParam(int chargeType, Byte[] chargeParam)
        {
            // ret stays null for any chargeType other than 0 to 3, so callers get null rather than
            // an exception for an unknown type.
            Byte[] ret = null;
            switch (chargeType)
            {
                case 0:
                    ret = StandrdParamTo32(chargeParam);
                    break;
                case 1:
                    ret = CountParamTo32(chargeParam);
                    break;
                case 2:
                    ret = DayAndNightParamTo32(chargeParam);
                    break;
                case 3:
                    ret = TimeParamTo32(chargeParam);
                    break;
            }
            return ret;
        }

        //标准算法复制解析好的计费参数到32位设备参数
        public static Byte[] StandrdParamTo32(Byte[] chargeParam)
        {
            // The block is 33 bytes long, but only indexes 0 to 29 are written here, so slots 30
            // to 32 stay zero.
            Byte[] feeRate32 = new Byte[33];
            feeRate32[0] = 1;

            // A byte is never negative, so the test only checks whether the first byte is zero. A
            // pair (0, 60) gives 60, while (1, 44) gives 255, capping any value that does not fit
            // in one byte.
            feeRate32[1] = ((chargeParam[1] <= 0) ? ((Byte)chargeParam[2]) : (Byte)255);
            // Slot i takes input pair (2i, 2i+1), so i=2 reads indexes 4 and 5, and i=25 reads 50
            // and 51. Indexes 0 and 3 are not clamped but copied raw further down.
            for (int i = 2; i < 26; i++)
            {
                feeRate32[i] = ((chargeParam[i * 2] <= 0) ? ((Byte)chargeParam[i * 2 + 1]) : (Byte)255);
            }
            // Tail slots 26 to 29 hold raw input bytes 53, 3, 0 and 52. The other three layouts
            // put byte 52 in slot 25 instead.
            feeRate32[26] = chargeParam[53];
            feeRate32[27] = chargeParam[3];
            feeRate32[28] = chargeParam[0];
            feeRate32[29] = chargeParam[52];

            return feeRate32;
        }

        //计时计费算法复制解析好的计费参数到32位设备参数
        public static Byte[] CountParamTo32(Byte[] chargeParam)
        {
            // Only slots 0 to 2 and 25 to 28 are set; everything between them stays zero.
            Byte[] feeRate32 = new Byte[33];
            feeRate32[0] = 1;
            //首时费用
            feeRate32[1] = ((chargeParam[1] <= 0) ? ((Byte)chargeParam[2]) : (Byte)255);
            //续时费用
            feeRate32[2] = ((chargeParam[4] <= 0) ? ((Byte)chargeParam[5]) : (Byte)255);
            feeRate32[25] = chargeParam[52];
            feeRate32[26] = chargeParam[53];
            feeRate32[27] = chargeParam[3];
            feeRate32[28] = chargeParam[0];

            return feeRate32;
        }

        //昼夜统一算法复制解析好的计费参数到32位设备参数
        public static Byte[] DayAndNightParamTo32(Byte[] chargeParam)
        {
            // Slots 6 and 9 are never written and stay zero in this layout.
            Byte[] feeRate32 = new Byte[33];
            feeRate32[0] = 1;
            //首时费用
            feeRate32[1] = ((chargeParam[1] <= 0) ? ((Byte)chargeParam[2]) : (Byte)255);
            //续时费用
            feeRate32[2] = ((chargeParam[4] <= 0) ? ((Byte)chargeParam[5]) : (Byte)255);
            //昼间首时费用
            feeRate32[3] = ((chargeParam[6] <= 0) ? ((Byte)chargeParam[7]) : (Byte)255);
            //夜间首时费用
            feeRate32[4] = ((chargeParam[8] <= 0) ? ((Byte)chargeParam[9]) : (Byte)255);
            //昼间续时费用
            feeRate32[5] = ((chargeParam[10] <= 0) ? ((Byte)chargeParam[11]) : (Byte)255);
            //夜间续时费用
            feeRate32[7] = ((chargeParam[12] <= 0) ? ((Byte)chargeParam[13]) : (Byte)255);
            //昼间首时时长
            feeRate32[8] = ((chargeParam[14] <= 0) ? ((Byte)chargeParam[15]) : (Byte)255);
            //夜间首时时长
            feeRate32[10] = ((chargeParam[16] <= 0) ? ((Byte)chargeParam[17]) : (Byte)255);
            //昼间续时时长
            feeRate32[11] = ((chargeParam[18] <= 0) ? ((Byte)chargeParam[19]) : (Byte)255);
            // Slots 12 to 15 take raw bytes without clamping. The second bytes of pairs (20,21)
            // and (22,23) come first, then their first bytes.
            feeRate32[12] = chargeParam[21];
            feeRate32[13] = chargeParam[23];
            feeRate32[14] = chargeParam[20];
            feeRate32[15] = chargeParam[22];
            //夜间续时时长
            feeRate32[16] = ((chargeParam[24] <= 0) ? ((Byte)chargeParam[25]) : (Byte)255);
            // Slots 17 to 21 continue the clamped pairs from (26,27) through (34,35).
            feeRate32[17] = ((chargeParam[26] <= 0) ? ((Byte)chargeParam[27]) : (Byte)255);
            feeRate32[18] = ((chargeParam[28] <= 0) ? ((Byte)chargeParam[29]) : (Byte)255);
            feeRate32[19] = ((chargeParam[30] <= 0) ? ((Byte)chargeParam[31]) : (Byte)255);
            feeRate32[20] = ((chargeParam[32] <= 0) ? ((Byte)chargeParam[33]) : (Byte)255);
            feeRate32[21] = ((chargeParam[34] <= 0) ? ((Byte)chargeParam[35]) : (Byte)255);
            feeRate32[25] = chargeParam[52];
            feeRate32[26] = chargeParam[53];
            feeRate32[27] = chargeParam[3];
            feeRate32[28] = chargeParam[0];

            return feeRate32;
        }

        //24小时算法复制解析好的计费参数到32位设备参数
        public static Byte[] TimeParamTo32(Byte[] chargeParam)
        {
            // Only slots 0, 1, 7, 8, 16, 18, 19 and 25 to 29 are written; the rest stay zero.
            Byte[] feeRate32 = new Byte[33];
            feeRate32[0] = 1;

            //首时费用
            feeRate32[1] = ((chargeParam[1] <= 0) ? ((Byte)chargeParam[2]) : (Byte)255);
            //续时费用
            feeRate32[7] = ((chargeParam[4] <= 0) ? ((Byte)chargeParam[5]) : (Byte)255);
            //续时费用
            feeRate32[8] = ((chargeParam[6] <= 0) ? ((Byte)chargeParam[7]) : (Byte)255);
            //超过首时N小时
            feeRate32[16] = ((chargeParam[8] <= 0) ? ((Byte)chargeParam[9]) : (Byte)255);
            //累计超过24分钟
            feeRate32[18] = ((chargeParam[10] <= 0) ? ((Byte)chargeParam[11]) : (Byte)255);
            //24小时之后每24小时段加收X%
            feeRate32[19] = ((chargeParam[12] <= 0) ? ((Byte)chargeParam[13]) : (Byte)255);
            feeRate32[25] = chargeParam[52];
            feeRate32[26] = chargeParam[53];
            feeRate32[27] = chargeParam[3];
            feeRate32[28] = chargeParam[0];
            // Here slot 29 holds the clamped pair (14,15). In the standard layout that slot takes
            // raw input byte 52 instead.
            feeRate32[29] = ((chargeParam[14] <= 0) ? ((Byte)chargeParam[15]) : (Byte)255);

            return feeRate32;
        }
        #endregion
    }
}
