/*
 * Stores per-port tx and rx line rate samples in database tables through ADOX and OleDb. The
 * constructor sets the per-port data size. CreateTable builds a table with an auto-increment NO
 * key plus Date, TxLineRate and RxLineRate columns, SetPortData appends one timestamped row, and
 * QueryData returns an empty DataTable.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using CommonUse;
using CommonUse.Language;
using CommonUse.Spread9;

namespace WelroRio {
    class Database_Cnt : Database {

        public Database_Cnt() {
            // for each table for each port, max create 720000 rows
            ulong count_per_port = 720000;  
            // With 720000 rows per port and an item size of 6 * 4 = 24 bytes, per_port_data_size
            // is 720000 * 24 = 17,280,000.
            ulong item_size = 6 * 4;
            per_port_data_size = count_per_port * item_size;
        }

        override public bool CreateTable(string db_path_name, string table_name) {
            // Returns false if either connection-string helper returns null. The string from
            // GetCreateString is otherwise discarded.
            if(GetCreateString(db_path_name) == null) {
                return false;
            }
            string catalog_conn_string = GetOpenString(db_path_name);
            if(catalog_conn_string == null) {
                return false;
            }

            //Create Catalog object   
            ADOX.Catalog catalog = new ADOX.Catalog();   
            //Create and open connection   
            ADODB.Connection conn = new ADODB.Connection();  
            conn.Open(catalog_conn_string, null, null, -1); 
            catalog.ActiveConnection = conn;   
            //Table object   
            ADOX.Table table = new ADOX.Table();   
            //Table Name   
            table.Name = table_name;

            // add col - NO
            ADOX.Column no_col = new ADOX.Column();   
            no_col.ParentCatalog = catalog;   
            no_col.Name = "NO";   
            no_col.Type = ADOX.DataTypeEnum.adInteger;   
            no_col.DefinedSize = 10;
            // Because NO is auto-incremented, SetPortData inserts only the other three columns.
            no_col.Properties["AutoIncrement"].Value = true;   
            table.Columns.Append(no_col, ADOX.DataTypeEnum.adInteger, 10);
            table.Keys.Append("FirstTablePrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, no_col, null, null);

            // add col - date
            table.Columns.Append("Date", ADOX.DataTypeEnum.adDate, 0);   

            // add col - tx linerate
            table.Columns.Append("TxLineRate", ADOX.DataTypeEnum.adDouble, 0);

            // add col - rx linerate
            table.Columns.Append("RxLineRate", ADOX.DataTypeEnum.adDouble, 0);

            bool success = true;
            // An error while appending the table, such as a duplicate name, is shown in a message
            // box and reported as false. The connection is closed in either case.
            try {
                catalog.Tables.Append(table);   
            } catch(Exception e) {
                MessageBox.Show(e.Message);
                success = false;
            }

            conn.Close();

            return success;
        }

        /// <summary>
        /// Returns false when the port's uid is not registered in ports or when PortExists fails.
        /// Otherwise it opens the port's connection if it is closed, inserts one row and returns
        /// true.
        /// </summary>
        public bool SetPortData(ushort cid, byte bid, byte pid, double tx_line_rate, double rx_line_rate) {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if(!ports.ContainsKey(uid)) {
                return false;
            }
            if(!PortExists(cid, bid, pid)) {
                return false;
            }

            OleDbConnection conn = ports[uid].conn;
            if (conn.State == ConnectionState.Closed) {
                conn.Open();
            }

            DateTime dt = DateTime.Now;
            // Drops sub-second ticks, so 12:00:05.734 is stored as 12:00:05.
            dt = dt.AddTicks(-(dt.Ticks % TimeSpan.TicksPerSecond));
            string table_name = GenTableName(cid, bid, pid);
            // OleDb binds ? placeholders by position, not by name, so the parameters must be added
            // in the same order as the column list.
            OleDbCommand cmd = new OleDbCommand(string.Format("Insert into {0} (Date, TxLineRate, RxLineRate) Values (?,?,?)", 
                                                                table_name), conn);
            cmd.Parameters.Add("Date", OleDbType.Date).Value = dt;
            cmd.Parameters.Add("TxLineRate", OleDbType.Double).Value = tx_line_rate;
            cmd.Parameters.Add("RxLineRate", OleDbType.Double).Value = rx_line_rate;
            cmd.ExecuteNonQuery();

            return true;
        }

        public DataTable QueryData(ushort cid, byte bid, byte pid) {
            DataTable no_data_dt = new DataTable();
            return no_data_dt;
        }
    }
}
