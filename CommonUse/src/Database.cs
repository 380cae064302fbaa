using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace CommonUse
{
    /// <summary>
    /// Base of the per-port Access databases (Database_Cap for captured packets, Database_Cnt for
    /// counters): one file and one table a port, opened through OleDb; the subclass creates the table.
    /// </summary>
    public abstract class Database
    {
        public class PortDb
        {
            public string path_name;
            public OleDbConnection conn;
        }

        protected Dictionary<uint, PortDb> ports = new Dictionary<uint, PortDb>();

        // storage budget of one port, in bytes
        protected ulong per_port_data_size;

        public abstract bool CreateTable(string db_path_name, string table_name);

        /// <summary>
        /// The connection string that creates the file, or null when the file already exists.
        /// </summary>
        protected string GetCreateString(string db_path_name)
        {
            if (File.Exists(db_path_name))
            {
                return null;
            }
            return GetOpenString(db_path_name);
        }

        /// <summary>
        /// The connection string that opens the file, or null when a port already holds it open.
        /// </summary>
        protected string GetOpenString(string db_path_name)
        {
            foreach (PortDb db in ports.Values)
            {
                if (db.path_name == db_path_name && db.conn.State != ConnectionState.Closed)
                {
                    return null;
                }
            }
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + db_path_name;
        }

        protected string GenTableName(ushort cid, byte bid, byte pid)
        {
            return string.Format("Port_{0}_{1}_{2}", cid, bid, pid);
        }

        protected string GenFileName(ushort cid, byte bid, byte pid)
        {
            return SysFunction.GetAPPath() + "\\Database\\" + GetType().Name + "_" + GenTableName(cid, bid, pid) + ".mdb";
        }

        public bool PortExists(ushort cid, byte bid, byte pid)
        {
            return ports.ContainsKey(PortBase.encodeUid(cid, bid, pid)) && File.Exists(ports[PortBase.encodeUid(cid, bid, pid)].path_name);
        }

        /// <summary>
        /// Starts the port's file anew (an old one is removed) and creates its table.
        /// </summary>
        public bool AddPort(ushort cid, byte bid, byte pid)
        {
            DelPort(cid, bid, pid);
            string path_name = GenFileName(cid, bid, pid);
            Directory.CreateDirectory(Path.GetDirectoryName(path_name));
            if (File.Exists(path_name))
            {
                File.Delete(path_name);
            }
            if (!CreateTable(path_name, GenTableName(cid, bid, pid)))
            {
                return false;
            }
            PortDb db = new PortDb();
            db.path_name = path_name;
            db.conn = new OleDbConnection(GetOpenString(path_name));
            ports[PortBase.encodeUid(cid, bid, pid)] = db;
            return true;
        }

        public void DelPort(ushort cid, byte bid, byte pid)
        {
            uint uid = PortBase.encodeUid(cid, bid, pid);
            if (ports.ContainsKey(uid))
            {
                ports[uid].conn.Close();
                ports.Remove(uid);
            }
        }

        public void Release()
        {
            foreach (PortDb db in ports.Values)
            {
                db.conn.Close();
            }
            ports.Clear();
        }
    }
}
