/*
 * Stores captured packets for each port in that port's own table, reached through an OleDb
 * connection held by the Database base class. CreateTable builds the table schema through ADOX,
 * AddCapData inserts one packet row, and QueryData and GetAllPackets read rows back as DataTables.
 * The ports dictionary, GenTableName and the per-port connections come from the base class.
 * AddCapData registers a port on first use, while the read methods do not.
 */
using System;
using ADODB;
using System.Data;
using System.Data.OleDb;
using ADOX;

using CommonUse;
using CommonUse.Forms;

namespace Task
{
    /// <summary>
    /// 数据库管理类（CAP文件）
    /// </summary>
    public class Database_Cap : Database
    {
        /// <summary>
        /// 插入时间
        /// </summary>
        public const string INS_TIME = "InsTime";

        /// <summary>
        /// 捕获包内容
        /// </summary>
        public const string CAP_BUFFER = "CapBuffer";

        /// <summary>
        /// 报文长度，用于SiPort关闭后显示归一化包率的值
        /// </summary>
        public const string FRAME_LEN = "FrameLen";

        /// <summary>
        /// 创建文件
        /// </summary>
        public override bool CreateTable(string db_path_name, string table_name)
        {
            //是否已存在
            string con_str = GetCreateString(db_path_name);
            // If either helper returns null, the call ends with false before any connection is
            // opened.
            if (con_str == null)
            {
                return false;
            }

            //是否已打开
            string openString = GetOpenString(db_path_name);
            if (openString == null)
            {
                return false;
            }

            Catalog cat = new ADOX.Catalog();
            Connection con = new ADODB.Connection();
            con.Open(openString, null, null, -1);
            cat.ActiveConnection = con;
            Table table = new ADOX.Table();
            table.Name = table_name;

            //添加自动递增字段
            Column column = new Column();
            column.ParentCatalog = cat;
            // NO is an auto-incrementing integer primary key; QueryData looks rows up by this
            // value.
            column.Name = "NO";
            column.Type = ADOX.DataTypeEnum.adInteger;
            column.DefinedSize = 10;
            column.Properties["AutoIncrement"].Value = true;
            table.Columns.Append(column, ADOX.DataTypeEnum.adInteger, 10);
            table.Keys.Append("FirstTablePrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, column, null, null);

            //增加包数据列与包key列
            table.Columns.Append("Delta", ADOX.DataTypeEnum.adDouble, 0);
            table.Columns.Append(FRAME_LEN, ADOX.DataTypeEnum.adInteger, 0);
            table.Columns.Append(INS_TIME, ADOX.DataTypeEnum.adDate, 0);
            table.Columns.Append("CapType", ADOX.DataTypeEnum.adVarWChar, 15);
            table.Columns.Append("Summary", ADOX.DataTypeEnum.adVarWChar, 100);

            //Capture
            table.Columns.Append(CAP_BUFFER, ADOX.DataTypeEnum.adLongVarBinary, 0);

            // Only the table append is guarded: a failure is shown in a message box and becomes
            // false, and the connection is closed in both cases. Opening the connection is outside
            // the try, so its exceptions reach the caller.
            bool flag = true;
            try
            {
                cat.Tables.Append(table);
            }
            catch (System.Exception e)
            {
                MessageBoxForm.Show(e.Message);
                flag = false;
            }
            con.Close();

            return flag;
        }

        public Database_Cap()
        {
            // 0x04000000 bytes is 64 × 1024 × 1024 = 67,108,864 bytes per port.
            per_port_data_size = 0x04000000;   //缺省64MB
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public bool AddCapData(ushort cid, byte bid, byte pid, double delta, int frame_len, string cap_type,
            string[] summary, byte[] cap_buff)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
            {
                // Unlike the read methods, inserting for an unknown port first registers it.
                AddPort(cid, bid, pid);
            }

            OleDbConnection conn = ports[uid].conn;
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            //组合sql语句
            string tablename = GenTableName(cid, bid, pid);
            string summary_str = string.Join("-", summary);
            // Delta and FrameLen are formatted with the invariant culture, so a double such as 1.5
            // is written with a dot. InsTime is embedded as a date literal between # signs, and
            // the remaining three values are passed as parameters.
            string sql_query = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Insert into {0} (Delta, FrameLen, InsTime,CapType,Summary,CapBuffer) Values ({1},{2},#{3}#,@CapType,@Summary,@CapBuffer)", tablename,
                delta, frame_len, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


            OleDbCommand cmd = new OleDbCommand(sql_query, conn);
            // System.Data.OleDb binds parameters by position, not by name, so they must be added
            // in the same order as CapType, Summary, CapBuffer in the VALUES list. A summary of
            // {"IPv4","UDP"} is stored as "IPv4-UDP".
            cmd.Parameters.AddWithValue("@CapType", (object)cap_type ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Summary", (object)summary_str ?? DBNull.Value);
            cmd.Parameters.Add("@CapBuffer", OleDbType.Binary, cap_buff.Length);
            cmd.Parameters["@CapBuffer"].Value = cap_buff;
            // The method either returns true or throws; a null summary or cap_buff fails before
            // the command runs.
            cmd.ExecuteNonQuery();
            return true;
        }

        /// <summary>
        /// 根据索引（NO）查询
        /// </summary>
        public DataTable QueryData(ushort cid, byte bid, byte pid, int index)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
            {
                return null;
            }

            OleDbConnection conn = ports[uid].conn;
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            string tablename = GenTableName(cid, bid, pid);

            //查询
            OleDbDataAdapter dap = new OleDbDataAdapter(string.Format("select * from {0} where NO={1}", tablename, index), conn);
            DataSet ds = new DataSet();
            dap.Fill(ds, "cap");

            // Tables[0] is the "cap" table just filled. A NO with no matching row gives an empty
            // table, while an unregistered port gives null.
            return ds.Tables[0];
        }

        /// <summary>
        /// 查询报文
        /// </summary>
        public DataTable GetAllPackets(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (!ports.ContainsKey(uid))
            {
                return null;
            }

            OleDbConnection conn = ports[uid].conn;
            if (conn.State == ConnectionState.Closed)
            {
                conn.Open();
            }

            string tablename = GenTableName(cid, bid, pid);

            //查询
            OleDbDataAdapter dap = new OleDbDataAdapter(string.Format("select * from {0}", tablename), conn);
            DataSet ds = new DataSet();
            dap.Fill(ds, "cap");

            // Loads every row of the port's table, including the packet blobs, into memory at
            // once.
            return ds.Tables[0];
        }
    }
}
