/*
 * Declares, through P/Invoke, the entry points of the native libdissect.dll that dissects packets
 * and pcap files, plus constants for text length and node ids.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonUse
{
    public class RalteNor_libdissect
    {
        // Constant
        public const int ITEM_TEXT_LEN = 246;

        // Specific field index
        public const UInt32 ROOT_NODE = 0x01;
        public const UInt32 NONE_NODE = 0x00;

        /// <summary>
        /// With default DllImport marshalling, strings are passed as ANSI and bool as a 4-byte
        /// Win32 BOOL.
        /// </summary>
        [DllImport("libdissect.dll")]
        public static extern Int32 InitDissect();

        [DllImport("libdissect.dll")]
        public static extern Int32 SetDSCP(bool enable_dscp);

        [DllImport("libdissect.dll")]
        public static extern Int32 DissectPacket(Byte[] buff, Int32 buff_len, bool create_field, bool create_tree);

        [DllImport("libdissect.dll")]
        public static extern Int32 DissectPcapFile(String file_name);

        [DllImport("libdissect.dll")]
        public static extern Int32 GetFields(Int32 index, ref Fields fields);

        [DllImport("libdissect.dll")]
        public static extern Int32 GetNode(uint node_id, ref Tree_Node tree_node);

        [DllImport("libdissect.dll")]
        public static extern void ReleaseDissect();


    }
}
