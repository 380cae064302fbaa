/*
 * Unicode P/Invoke declarations of the kernel32 functions that read and write keys in .ini profile
 * files.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace CommonUse
{
    /// <summary>kernel32 profile (.ini) functions used by Helper_IniFile.</summary>
    public class Win32API
    {
        /// <summary>
        /// Writes the value, or def when the key is missing, into ret_val up to size characters,
        /// and returns the count copied.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder ret_val, int size, string file_path);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        public static extern int GetPrivateProfileInt(string section, string key, int def, string file_path);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        public static extern long WritePrivateProfileString(string section, string key, string val, string file_path);
    }
}
