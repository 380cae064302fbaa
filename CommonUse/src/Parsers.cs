/*
 * Two interchangeable packet parsers with the same static methods. Parser_Tshark runs the tshark
 * program and reads its text output. Parser_DissectLib calls the native RalteNor_libdissect
 * functions and reads back Fields and Tree_Node structs. Both fill the nine summary columns in
 * ParserColumns.Names order, as a DataTable for a capture file or as one ColInfo for a single
 * buffer. Both also rebuild a packet's protocol tree in a TreeView. The tshark path writes a
 * buffer to a temporary pcap file first and deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CommonUse
{
    /// <summary>One summary row as filled by libdissect's GetFields (the columns of Helper_WinPcap.ColInfo).</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Fields
    {
        /// <summary>
        /// The field order and the fixed ITEM_TEXT_LEN character buffers must match the native
        /// struct. The order also matches ParserColumns.Names, so Row can copy the fields straight
        /// across.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string frame_len;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string eth_dst;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string eth_src;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string vlan_id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string ip_dst;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string ip_src;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string ipv6_dst;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string ipv6_src;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string col_Protocol;
    }

    /// <summary>One node of libdissect's protocol tree; child and next are node ids, NONE_NODE when absent.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Tree_Node
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = RalteNor_libdissect.ITEM_TEXT_LEN)] public string text;
        public uint child;
        public uint next;
    }

    /// <summary>The summary columns both parsers fill, named as tshark's fields.</summary>
    static class ParserColumns
    {
        /// <summary>
        /// This order is the column order of every table and the index order ToColInfo reads.
        /// </summary>
        public static readonly string[] Names = { "frame.len", "eth.dst", "eth.src", "vlan.id", "ip.dst", "ip.src", "ipv6.dst", "ipv6.src", "col.Protocol" };

        public static DataTable NewTable()
        {
            DataTable dt = new DataTable();
            foreach (string n in Names)
                dt.Columns.Add(n, typeof(string));
            return dt;
        }

        /// <summary>
        /// Needs at least nine values; a shorter array throws IndexOutOfRangeException.
        /// </summary>
        public static Helper_WinPcap.ColInfo ToColInfo(string[] v)
        {
            return new Helper_WinPcap.ColInfo
            {
                frame_len = v[0], eth_dst = v[1], eth_src = v[2], vlan_id = v[3], ip_dst = v[4],
                ip_src = v[5], ipv6_dst = v[6], ipv6_src = v[7], col_Protocol = v[8],
            };
        }

        public static string TempPcap(byte[] buf)
        {
            // Callers delete this file in a finally block once it has been read.
            string file = Path.Combine(Path.GetTempPath(), Utility.GenerateUniqueString() + ".pcap");
            Helper_WinPcap.SaveCapbufferToFile(buf, file);
            return file;
        }
    }

    /// <summary>Packet parsing by running Wireshark's tshark (found on the PATH).</summary>
    public class Parser_Tshark
    {
        /// <summary>
        /// Static, so it applies to every later tshark run in the process until it is changed.
        /// </summary>
        private static bool dscp_;

        public static void SetDSCP(bool enable)
        {
            dscp_ = enable;
        }

        private static string[] Run(string args)
        {
            // Each run first passes the ip.decode_tos_as_diffserv preference through -o, TRUE or
            // FALSE from dscp_, and then the caller's arguments.
            ProcessStartInfo psi = new ProcessStartInfo("tshark", "-o ip.decode_tos_as_diffserv:" + (dscp_ ? "TRUE " : "FALSE ") + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            try
            {
                using (Process p = Process.Start(psi))
                {
                    // All output is read before WaitForExit so that a full output pipe cannot
                    // stall tshark while this call waits. Empty lines are dropped.
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // No tshark on the PATH: the packets stay, their summary and tree stay empty.
                return new string[0];
            }
        }

        public static void ParsePacketToProtocolTree(Helper_WinPcap.Packet packet, uint link_type, TreeView tree)
        {
            ParseCapBufferToProtocolTree(packet.captured_buff, link_type, tree);
        }

        /// <summary>Shows tshark's verbose (-V) dissection, whose indentation gives the tree levels.</summary>
        public static void ParseCapBufferToProtocolTree(byte[] buf, uint link_type, TreeView tree)
        {
            string file = ParserColumns.TempPcap(buf);
            try
            {
                tree.Nodes.Clear();
                List<TreeNode> parents = new List<TreeNode>();
                foreach (string line in Run("-V -r \"" + file + "\""))
                {
                    // Four spaces of indentation make one level. Example: Frame is level 0, then "
                    // Arrival Time" is level 1 and goes under Frame, then "Ethernet II" is level 0
                    // and starts a new top node.
                    int level = (line.Length - line.TrimStart(' ').Length) / 4;
                    // A jump of more than one level is cut back to one below the deepest open
                    // node.
                    if (level > parents.Count)
                        level = parents.Count;
                    TreeNode node = new TreeNode(line.Trim());
                    (level == 0 ? tree.Nodes : parents[level - 1].Nodes).Add(node);
                    // parents holds the path from the top to the last node added; it is cut to
                    // this level, and the new node becomes its end.
                    parents.RemoveRange(level, parents.Count - level);
                    parents.Add(node);
                }
            }
            finally
            {
                // The temporary file is deleted even when tshark or the tree update throws.
                File.Delete(file);
            }
        }

        public static DataTable ParsePcapFileToSummaryDataTable(string file)
        {
            DataTable dt = ParserColumns.NewTable();
            // Example: -r "x.pcap" -T fields -E separator=/t -e frame.len -e eth.dst ... prints
            // one tab-separated line of the nine fields per packet.
            string args = "-r \"" + file + "\" -T fields -E separator=/t -e " + string.Join(" -e ", ParserColumns.Names);
            foreach (string line in Run(args))
                dt.Rows.Add(line.Split('\t'));
            return dt;
        }

        public static Helper_WinPcap.ColInfo ParseCapBufferToSummary(byte[] buf)
        {
            string file = ParserColumns.TempPcap(buf);
            try
            {
                DataTable dt = ParsePcapFileToSummaryDataTable(file);
                // Only the first packet's row is used, and its DBNull cells become empty strings
                // through ToString. No rows gives a new ColInfo.
                return dt.Rows.Count == 0 ? new Helper_WinPcap.ColInfo() : ParserColumns.ToColInfo(Array.ConvertAll(dt.Rows[0].ItemArray, n => n.ToString()));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }

    /// <summary>Packet parsing through the native libdissect library.</summary>
    public class Parser_DissectLib
    {
        public static void SetDSCP(bool enable)
        {
            RalteNor_libdissect.SetDSCP(enable);
        }

        public static void ParsePacketToProtocolTree(Helper_WinPcap.Packet packet, uint link_type, TreeView tree)
        {
            ParseCapBufferToProtocolTree(packet.captured_buff, link_type, tree);
        }

        public static void ParseCapBufferToProtocolTree(byte[] buf, uint link_type, TreeView tree)
        {
            tree.Nodes.Clear();
            // A negative result leaves the tree empty.
            if (RalteNor_libdissect.DissectPacket(buf, buf.Length, false, true) < 0)
                return;
            AddNodes(RalteNor_libdissect.ROOT_NODE, tree.Nodes);
        }

        private static void AddNodes(uint id, TreeNodeCollection nodes)
        {
            // Walks one sibling chain through next, adding each node's text and recursing into its
            // child chain under the node just added. It stops at NONE_NODE or when GetNode fails,
            // keeping the nodes already added.
            for (; id != RalteNor_libdissect.NONE_NODE;)
            {
                Tree_Node n = new Tree_Node();
                if (RalteNor_libdissect.GetNode(id, ref n) < 0)
                    return;
                AddNodes(n.child, nodes.Add(n.text).Nodes);
                id = n.next;
            }
        }

        private static string[] Row(Fields f)
        {
            return new[] { f.frame_len, f.eth_dst, f.eth_src, f.vlan_id, f.ip_dst, f.ip_src, f.ipv6_dst, f.ipv6_src, f.col_Protocol };
        }

        public static DataTable ParsePcapFileToSummaryDataTable(string file)
        {
            DataTable dt = ParserColumns.NewTable();
            // One row per packet, fetched by index from 0 to count - 1; a count of zero or less
            // gives an empty table.
            int count = RalteNor_libdissect.DissectPcapFile(file);
            for (int i = 0; i < count; i++)
            {
                Fields f = new Fields();
                RalteNor_libdissect.GetFields(i, ref f);
                dt.Rows.Add(Row(f));
            }
            return dt;
        }

        public static Helper_WinPcap.ColInfo ParseCapBufferToSummary(byte[] buf)
        {
            Fields f = new Fields();
            RalteNor_libdissect.DissectPacket(buf, buf.Length, true, false);
            // The single packet's fields are read back at index 0.
            RalteNor_libdissect.GetFields(0, ref f);
            return ParserColumns.ToColInfo(Row(f));
        }
    }
}
