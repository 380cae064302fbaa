/*
 * Loads the whole language sheet into a DataTable on Open and answers every lookup from memory.
 * Close drops the table, so GetHeader and GetString need a prior Open or they fail on a null
 * table.
 */
using CommonUse.NPOI2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CommonUse.Language
{
    public class GetString_DatatableMode : GetString_Base
    {
        DataTable lng_dt = null;

        public override void Open(string password)
        {
            lng_dt = Helper_NPOI.Import(MDBFilePath, password);
        }
        public override void Close()
        {
            lng_dt = null;
        }
        public override string[] GetHeader()
        {
            List<string> temp = new List<string>();
            for (int i = 0; i < lng_dt.Columns.Count; i++)
            {
                temp.Add(lng_dt.Columns[i].ColumnName);
            }
            return temp.ToArray();
        }
        public override string GetString(string filter_value, string filter_col_name, int filter_col, string result_col_name, int result_col)
        {
            // Scans all rows in order, and the first row whose filter column text exactly equals
            // filter_value wins; the numeric column indexes are not used here.
            DataRow select_row = lng_dt.Select().FirstOrDefault(r => r[filter_col_name].ToString() == filter_value);
            string result_value = String.Empty;
            // No matching row yields an empty string rather than the key.
            if (select_row != null) result_value = select_row[result_col_name].ToString();
            return result_value;
        }
    }
}
