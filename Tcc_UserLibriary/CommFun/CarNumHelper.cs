using System.Text;

namespace Tcc_UserLibriary.CommFun
{
    public static class CarNumHelper
    {
        /// <summary>
        /// A plate as typed or read from a file, in the one form plates are stored in: without
        /// spaces, separators (· - .) or full-width letters and digits, letters upper case.
        /// Null becomes empty.
        /// </summary>
        public static string CheckCarNum(string carNum)
        {
            if (carNum == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(carNum.Length);
            foreach (char ch in carNum)
            {
                char c = ch;
                if (c >= '\uFF01' && c <= '\uFF5E')
                {
                    c = (char)(c - 0xFEE0);         // 全角转半角
                }
                if (char.IsWhiteSpace(c) || c == '·' || c == '-' || c == '.' || c == '\u3000')
                {
                    continue;
                }
                sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }
    }
}
