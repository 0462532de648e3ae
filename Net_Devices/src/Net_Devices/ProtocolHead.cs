/*
 * Holds the header bytes for downlink and uplink frames and can replace their defaults from a
 * setting in an INI file beside the executable. Init_Protocol_Head reads the string with the Win32
 * GetPrivateProfileString. DecodeHead then unpacks it from 7-bit packed hex with gsmDecode7bit,
 * XOR-decrypts the result and takes four characters from fixed positions as two hex bytes. H_To_B,
 * B_To_H and GetNumNulchar work on strings of '0' and '1' characters. If any length check fails,
 * the defaults stay.
 */
using System;
using System.Text;

using System.Windows.Forms;//ä»¥æåæ¶æ¯æ¡
using System.Threading;//çº¿ç¨

using C2GXORLib;
using System.IO;
using System.Runtime.InteropServices;

namespace Net_Devices
{
    public class ProtocolHead
    {
        /// <summary>
        /// These are mutable statics. Code that reads them before Init_Protocol_Head runs, or when
        /// it finds nothing usable, sees these values.
        /// </summary>
        public static Byte P_Down = 0xA5;//ä¸è¡å¤´
        public static Byte P_Up = 0xB5;//ä¸è¡å¤´

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString([MarshalAs(UnmanagedType.LPWStr)] string lpAppName, [MarshalAs(UnmanagedType.LPWStr)] string lpKeyName,
            string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, [MarshalAs(UnmanagedType.LPWStr)] string lpFileName);

        static private string DecodeHead(string KeyStr)
        {
            string headstr = "";
            const string MyKeyStr = "frtc_123456654321^ctrf";
            XOR xorobj = new XOR();
            //è§£8ä½ååç¼
            string baseKeyStr = gsmDecode7bit(KeyStr);

            baseKeyStr = xorobj.DecryptStringHex(baseKeyStr,MyKeyStr);

            // Only a 12-character result is used; the characters at positions 1, 4, 6 and 9 form
            // the head. Any other length returns an empty string.
            if (baseKeyStr.Length == 12)
            {
                headstr = baseKeyStr.Substring(1, 1) + baseKeyStr.Substring(4, 1) + baseKeyStr.Substring(6, 1) + baseKeyStr.Substring(9, 1);
            }
            xorobj = null;
            return headstr;
        }

        static private string gsmDecode7bit(string rmsg)
        {
            string tpdcs, L8bit, L7bit, P7bit, bl8, full8;
            int j, i, n, l;
            string ret = "";
            l = rmsg.Length;
            // An odd trailing character is dropped, so 7 characters become 6.
            n = (int)(l / 2) * 2;
            rmsg = rmsg.Substring(0, n);
            L8bit = "";
            for (i = 0; i < n; i += 2)
            {
                tpdcs = rmsg.Substring(i, 2);
                // Leading zeros are stripped here, so the next step pads the value back to 8 bits.
                bl8 = H_To_B(tpdcs, 1);
                l = bl8.Length;
                if (l < 8)
                {
                    j = 8 - l;
                    bl8 = GetNumNulchar(j, "0") + bl8;
                }
                // New bits go in front of the carried bits. The low 7 bits become one character
                // and the rest carry over. For example, "C8" gives 1001000 ('H') and carries "1".
                // Then "32" gives 001100101, which produces 1100101 ('e') and carries "00".
                full8 = bl8 + L8bit;
                l = full8.Length;
                if (l >= 7)
                {
                    j = l - 7;
                    P7bit = full8.Substring(j, 7);
                    L8bit = full8.Substring(0, j);
                    tpdcs = B_To_H(P7bit);
                    l = System.Convert.ToInt16(tpdcs, 16);
                    ret += System.Convert.ToChar(l);
                    // Each seventh input byte brings the carry to 7 bits, so seven bytes yield
                    // eight characters.
                    if (L8bit.Length == 7)
                    {
                        tpdcs = B_To_H(L8bit);
                        l = System.Convert.ToInt16(tpdcs, 16);
                        ret += System.Convert.ToChar(l);
                        L8bit = "";
                    }
                }
            }
            // Leftover bits are emitted only if their value is nonzero, so padding bits add no
            // character.
            if (L8bit.Length > 0)
            {
                tpdcs = B_To_H(L8bit);
                l = Convert.ToInt16(tpdcs, 16);
                if (l > 0)
                {
                    ret += System.Convert.ToChar(l);
                }
            }
            return ret;
        }

        /// <summary>
        /// Repeats SPStr Num times; zero or a negative Num gives an empty string.
        /// </summary>
        static private string GetNumNulchar(int Num, string SPStr)
        {
            int i;
            string NulStr = "";
            for (i = 0; i < Num; i++)
            {
                NulStr = NulStr + SPStr;
            }
            return NulStr;
        }

        static private string H_To_B(string HexStr, int DelNull)
        {
            int i;
            string ConvertStr = "";
            for (i = 0; i < HexStr.Length; i++)
            {
                // Characters that are not hex digits are skipped without error.
                switch (HexStr.Substring(i, 1))
                {
                    case "0": ConvertStr = ConvertStr + "0000"; break;
                    case "1": ConvertStr = ConvertStr + "0001"; break;
                    case "2": ConvertStr = ConvertStr + "0010"; break;
                    case "3": ConvertStr = ConvertStr + "0011"; break;
                    case "4": ConvertStr = ConvertStr + "0100"; break;
                    case "5": ConvertStr = ConvertStr + "0101"; break;
                    case "6": ConvertStr = ConvertStr + "0110"; break;
                    case "7": ConvertStr = ConvertStr + "0111"; break;
                    case "8": ConvertStr = ConvertStr + "1000"; break;
                    case "9": ConvertStr = ConvertStr + "1001"; break;
                    case "A":
                    case "a": ConvertStr = ConvertStr + "1010"; break;
                    case "B":
                    case "b": ConvertStr = ConvertStr + "1011"; break;
                    case "C":
                    case "c": ConvertStr = ConvertStr + "1100"; break;
                    case "D":
                    case "d": ConvertStr = ConvertStr + "1101"; break;
                    case "E":
                    case "e": ConvertStr = ConvertStr + "1110"; break;
                    case "F":
                    case "f": ConvertStr = ConvertStr + "1111"; break;
                }
            }

            if (ConvertStr.Length > 0)
            {
                // With DelNull set to 1, leading zeros are removed. All-zero input such as "00"
                // becomes an empty string.
                if (DelNull == 1)
                {
                    while (ConvertStr.Length > 0)
                    {
                        if (!(ConvertStr.Substring(0, 1) == "0")) break;
                        ConvertStr = ConvertStr.Substring(1);
                    }
                }
            }
            return ConvertStr;
        }

        static private string B_To_H(string BinStr)
        {
            int i, j;
            string ConvertStr = "";
            // Left-pads to a multiple of 4 bits. For example, "1001000" becomes "01001000", which
            // converts to "48".
            j = BinStr.Length % 4;
            if (j > 0)
            {
                BinStr = GetNumNulchar(4 - j, "0") + BinStr;
            }
            j = 0;
            for (i = 0; i < BinStr.Length; i += 4)
            {
                switch (BinStr.Substring(i, 4))
                {
                    case "0000": ConvertStr = ConvertStr + "0"; break;
                    case "0001": ConvertStr = ConvertStr + "1"; break;
                    case "0010": ConvertStr = ConvertStr + "2"; break;
                    case "0011": ConvertStr = ConvertStr + "3"; break;
                    case "0100": ConvertStr = ConvertStr + "4"; break;
                    case "0101": ConvertStr = ConvertStr + "5"; break;
                    case "0110": ConvertStr = ConvertStr + "6"; break;
                    case "0111": ConvertStr = ConvertStr + "7"; break;
                    case "1000": ConvertStr = ConvertStr + "8"; break;
                    case "1001": ConvertStr = ConvertStr + "9"; break;
                    case "1010": ConvertStr = ConvertStr + "A"; break;
                    case "1011": ConvertStr = ConvertStr + "B"; break;
                    case "1100": ConvertStr = ConvertStr + "C"; break;
                    case "1101": ConvertStr = ConvertStr + "D"; break;
                    case "1110": ConvertStr = ConvertStr + "E"; break;
                    case "1111": ConvertStr = ConvertStr + "F"; break;
                }
            }
            return ConvertStr;
        }


        static public void Init_Protocol_Head()
        {
            string iniFilePath = Application.StartupPath;
            // Paths of three characters or fewer, such as a drive root, are not searched.
            if (iniFilePath.Length > 3)
            {
                iniFilePath = System.IO.Path.Combine(iniFilePath,"yktcfg.ini");
                if (File.Exists(iniFilePath))
                {
                    StringBuilder temp = new StringBuilder(255);
                    int i = GetPrivateProfileString("Protocol", "TCCSettings", "", temp, 255, iniFilePath);
                    // The return value is the number of characters copied into the 255-character
                    // buffer. Values shorter than 40 characters are ignored.
                    if (i >= 40)
                    {
                        string retg = temp.ToString();
                        retg = retg.Substring(0, i);

                        string Headstr = DecodeHead(retg);

                        // Each pair is parsed as hex. For example, "A5B5" sets P_Down to 0xA5 and
                        // P_Up to 0xB5. Non-hex characters throw FormatException out of this
                        // method.
                        if (Headstr.Length == 4)
                        {
                            P_Down = Convert.ToByte(Headstr.Substring(0, 2), 16);
                            P_Up = Convert.ToByte(Headstr.Substring(2, 2), 16);
                        }
                    }
                }
            }
        }


    }
}
