/*
 * Declares the shared lookup contract for a language spreadsheet stored under the startup folder:
 * callers Open with a password, read headers or strings, then Close. The base methods do nothing
 * and return null or an empty string.
 */
using CommonUse;
using System;

namespace CommonUse.Language
{
    public class GetString_Base
    {
        public static string MDBFilePath
        {
            get
            {
                string lng_file_path = System.Windows.Forms.Application.StartupPath + "\\Language\\Language.xls";
                return lng_file_path;
            }
        }
        public virtual void Open(string password)
        {
        }
        public virtual string[] GetHeader()
        {
            return null;
        }
        public virtual string GetString(string filter_value, string filter_col_name, int filter_col, string result_col_name, int result_col)
        {
            return String.Empty;
        }
        public virtual void Close()
        {
        }
    }
}
