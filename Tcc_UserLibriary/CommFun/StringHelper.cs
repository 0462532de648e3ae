using System;

namespace Tcc_UserLibriary.CommFun
{
    public static class StringHelper
    {
        /// <summary>
        /// An hour as the devices take it, two BCD digits in one byte: "08" gives 0x08, "23"
        /// gives 0x23 (35). Text that is not one or two digits throws FormatException.
        /// </summary>
        public static byte HourToByte(this string hour)
        {
            string text = (hour ?? string.Empty).Trim();
            if (text.Length == 0 || text.Length > 2 || !char.IsDigit(text[0]) || !char.IsDigit(text[text.Length - 1]))
            {
                throw new FormatException("小时格式不正确：" + hour);
            }
            return Convert.ToByte(text, 16);
        }
    }
}
