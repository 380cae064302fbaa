/*
 * Reads the current culture's locale ID and builds or splits language IDs, with the primary
 * language in the low 10 bits and the sublanguage in the bits above them.
 */
using System.Globalization;//CultureInfo类

namespace CommonUse.Language
{
    public class LanguageID
    {
        //获取系统当前使用语言的ID
        //获取当前语言ID
        public static int CurLangID
        {
            get
            {
                return CultureInfo.CurrentCulture.LCID;
            }
        }

        //语言ID = s << 10 | p
        public static int MAKELANGID(int p, int s)
        {
            // Example: p = 4 and s = 2 give (2 << 10) | 4 = 2048 | 4 = 2052.
            return (s << 10) | p;
        }
        //无符号按位与，取语言ID的前10位
        public static int PRIMARYLANGID(int lgid)
        {
            return (lgid & 0x3ff);
        }
        //无符号右移10位，取语言ID的后6位
        public static int SUBLANGID(int lgid)
        {
            return (lgid >> 10);
        }
    }
}
