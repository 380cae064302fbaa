/*
 * Small string helpers: converting a single character to and from its ASCII code, and inserting a
 * separator every count characters, counted from either end.
 */
using System;
using System.Text;

namespace CommonUse
{
    public class Helper_String
    {
        public static int Letter_2_ASCIICode(string str)
        {
            byte[] bList = new byte[1];

            // Only the first character is used. An empty string throws, and a non-ASCII character
            // gives 63, because ASCII encoding replaces it with '?'.
            return Convert.ToInt32(Encoding.ASCII.GetBytes(str)[0]);
        }

        public static string ASCIICode_2_Letter(int ascii_code)
        {
            byte[] bList = new byte[1];

            bList[0] = Convert.ToByte(ascii_code);

            return Convert.ToString(System.Text.Encoding.ASCII.GetString(bList));
        }

        public static String SepratorStringFromLeft(String srcStr, String seprator, int count)
        {
            String retStr = srcStr;
            // Each step of count+1 moves past a one-character separator: "AABBCC" with "-" and 2
            // gives "AA-BB-CC".
            for (int i = count; i < retStr.Length - 1; i = i + count + 1)
            {
                retStr = retStr.Insert(i, seprator);
            }
            return retStr;
        }

        public static String SepratorStringFromRight(String srcStr, String seprator, int count)
        {
            String retStr = srcStr;
            // Working from right to left, each insert leaves the earlier indexes unchanged:
            // "ABCDE" with 2 gives "A-BC-DE". count must be positive.
            for (int i = retStr.Length - count; i > 0; i -= count)
            {
                retStr = retStr.Insert(i, seprator);
            }
            return retStr;
        }
    }
}
