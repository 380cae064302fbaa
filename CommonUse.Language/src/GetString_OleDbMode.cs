/*
 * Answers lookups by querying the language workbook through the Jet OLE DB Excel driver on a
 * connection that Open creates and Close closes, so both queries need Open first. The first sheet
 * row serves as column names. GetString returns the key itself on any miss or query failure, so
 * untranslated text still shows; GetHeader returns null instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace CommonUse.Language
{
    public class GetString_OleDbMode : GetString_Base
    {
        private string ConnectionString
        {
            get
            {
                // HDR=Yes turns the first row into column names, which the WHERE clause and result
                // lookup rely on. IMEX=1 makes the driver read mixed-type columns as text.
                string strng_conn = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + MDBFilePath + @";Extended Properties=""Excel 8.0;HDR=Yes;IMEX=1""";
                return strng_conn;
            }
        }

        private string password_;
        public override void Open(string password)
        {
            password_ = password;
            conn = new OleDbConnection(ConnectionString);
            conn.Open();
        }
        public override void Close()
        {
            conn.Close();
        }
        public override string[] GetHeader()
        {
            string select_text = "select * from [Sheet1$]";
            OleDbDataAdapter adpt = new OleDbDataAdapter(select_text, conn);
            List<string> temp = new List<string>();

            DataSet dset = new DataSet();
            // A failed query, no table or an empty sheet all make GetHeader return null, so
            // callers must handle null.
            try
            {
                adpt.Fill(dset);
            }
            catch (Exception)
            {
                temp.Add("English");
                return null;
            }
            if (dset.Tables.Count == 0)
            {
                temp.Add("English");
                return null;
            }
            if (dset.Tables[0].Rows.Count == 0)
            {
                temp.Add("English");
                return null;
            }
            // With HDR=Yes the sheet's first row supplies the column names, so those names are
            // returned.
            DataRow dr = dset.Tables[0].Rows[0];
            for (int i = 0; i < dset.Tables[0].Columns.Count; i++)
            {
                string header_str = dset.Tables[0].Columns[i].ColumnName;
                temp.Add(header_str);
            }
            return temp.ToArray();
        }
        public override string GetString(string filter_value, string filter_col_name, int filter_col, string result_col_name, int result_col)
        {
            // The column name is placed into the SQL text as given. The value is bound to the
            // positional ? marker, and OLE DB matches parameters by order, not by their name.
            string select_text = String.Format("select * from [Sheet1$] where {0}=?", filter_col_name);
            OleDbDataAdapter adpt = new OleDbDataAdapter(select_text, conn);
            adpt.SelectCommand.Parameters.AddWithValue("@filter_value", filter_value);

            DataSet dset = new DataSet();
            try
            {
                adpt.Fill(dset);
            }
            catch (Exception)
            {
                return filter_value;
            }
            if (dset.Tables.Count == 0) return filter_value;
            if (dset.Tables[0].Rows.Count == 0) return filter_value;
            // When the key appears more than once, only the first matching row is used.
            DataRow dr = dset.Tables[0].Rows[0];
            string value_translated = dr[result_col_name].ToString();
            return value_translated;
        }
        OleDbConnection conn = null;
    }
}
