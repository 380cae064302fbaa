/*
 * Holds a user-defined counter layout. The layout is a list of CounterCell entries, each binding
 * one spreadsheet cell (sheet, row, col) to a counter of one port, plus the raw bytes of the
 * spreadsheet file those cells sit on. SetCounterCell, GetCounterCell and RemoveCounterCell keep
 * at most one cell per position, and GetCounterCells answers the reverse query by port and counter
 * type. The static item tables pair CounterItem values with localized labels for pickers, and
 * CounterCell.ToString builds a cell's display text from the same labels. The whole object
 * round-trips through BinaryFormatter in SaveToFile and LoadFromFile, whose binder admits only a
 * fixed set of types, while FileToContent and ContentToFile move the spreadsheet bytes between
 * disk and memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Configuration
{
    /// <summary>
    /// BinaryFormatter writes every field, private ones included, so renaming, removing or retyping
    /// a field changes the stored layout and can stop previously saved files from loading.
    /// </summary>
    [Serializable]
    public class CustomCounterConfig
    {
        #region File

        /// <summary>
        /// Marker stored with every saved object through the file_magic field.
        /// </summary>
        private const string FILE_MAGIC = "Bririvel_RennoLio-RM_CustomCounterConfig_File";

        /// <summary>
        /// Version stamped on each new object and, through Compatibility_Process, on every loaded
        /// one.
        /// </summary>
        private const int MAJOR_VERSION = 1;
        private const int MINOR_VERSION = 0;

        /// <summary>
        /// An instance field rather than only a const, so the marker is carried in the serialized
        /// data.
        /// </summary>
        private string file_magic = FILE_MAGIC;

        /// <summary>
        /// Replaced by the current version after every load, so at run time it reads 1.0 whatever
        /// the file held.
        /// </summary>
        private Version version = new Version(MAJOR_VERSION, MINOR_VERSION);

        /// <summary>
        /// Assigned only by SaveToFile, from the running executable's version info, just before
        /// writing; null until then.
        /// </summary>
        private string ap_version;

        /// <summary>
        /// Raw bytes of the spreadsheet file the counter cells lie on; null until FileToContent
        /// reads a file. Clone and ContentToFile both handle the null case.
        /// </summary>
        public byte[] fpspread_file_content;

        /// <summary>
        /// Deep copy: each CounterCell is cloned and the byte array is copied, so edits to the copy
        /// never reach the original. version is shared, which needs no copy since System.Version is
        /// immutable. ap_version is not copied and stays null in the clone.
        /// </summary>
        public CustomCounterConfig Clone()
        {
            CustomCounterConfig target = new CustomCounterConfig();
            target.version = this.version;
            target.counter_cells.Clear();
            // Cloning each cell instead of adding the same references keeps changes to one
            // object's cells out of the other.
            foreach (var tmp in this.counter_cells)
            {
                target.counter_cells.Add(tmp.Clone());
            }
            if (this.fpspread_file_content == null)
            {
                target.fpspread_file_content = null;
            }
            else
            {
                // Copying instead of assigning keeps the two objects from sharing one buffer; a
                // zero-length array yields a zero-length copy.
                target.fpspread_file_content = new byte[this.fpspread_file_content.Length];
                Array.Copy(this.fpspread_file_content, target.fpspread_file_content, this.fpspread_file_content.Length);
            }
            return target;
        }

        /// <summary>
        /// Empties the cell list and reloads the blank spreadsheet template from the application
        /// folder. If the template is missing, FileToContent returns early and the previous
        /// fpspread_file_content stays, so the cells are cleared but the old sheet is kept.
        /// </summary>
        public void SetToDefault()
        {
            this.counter_cells.Clear();

            string file_path = CommonUse.SysFunction.GetAPPath() + @"\FarPoint.Win.Spread.Empty.xml";
            FileToContent(file_path);
        }

        /// <summary>
        /// Called by LoadFromFile on each deserialized object; any upgrade of older saved data
        /// belongs here, after deserialization and before the object is handed out.
        /// </summary>
        public void Compatibility_Process()
        {
            this.version = new Version(MAJOR_VERSION, MINOR_VERSION);
        }

        /// <summary>
        /// A missing path leaves the current content untouched. Read errors such as a locked file
        /// propagate from File.ReadAllBytes.
        /// </summary>
        public void FileToContent(string file_path)
        {
            if (File.Exists(file_path) == false)
            {
                return;
            }

            this.fpspread_file_content = File.ReadAllBytes(file_path);
        }

        /// <summary>
        /// Writes the stored spreadsheet bytes to a newly named .xml file in the application folder
        /// and returns its path, or an empty string when there is no content. Each call creates
        /// another file and nothing here deletes it, so the caller owns the cleanup.
        /// </summary>
        public string ContentToFile()
        {
            if (this.fpspread_file_content == null)
            {
                return string.Empty;
            }

            string file_path = CommonUse.SysFunction.GetAPPath() + @"\" + CommonUse.Utility.GenerateUniqueString() + ".xml";
            File.WriteAllBytes(file_path, this.fpspread_file_content);
            return file_path;
        }

        #endregion

        #region CounterCell

        /// <summary>
        /// One spreadsheet cell bound to a counter. (sheet, row, col) is its position and its key
        /// within counter_cells, cid/bid/pid name the port, and counter_type with index and
        /// counter_item pick the value shown. Its public fields are part of the serialized layout.
        /// </summary>
        [Serializable]
        public class CounterCell
        {
            /// <summary>
            /// Position key; SetCounterCell, GetCounterCell and RemoveCounterCell match on sheet,
            /// row and col together.
            /// </summary>
            public byte sheet;
            public int row;
            public int col;
            public string port_name;
            /// <summary>
            /// Port address parts; uid packs and unpacks the same three values, and GetCounterCells
            /// matches on them.
            /// </summary>
            public ushort cid;
            public byte bid;
            public byte pid;
            public CounterType counter_type;
            /// <summary>
            /// Zero-based stream number for the stream counter types. ToString shows it plus one,
            /// so index 0 reads as stream # : 1; main counter types leave it out of the text.
            /// </summary>
            public byte index;
            public CounterItem counter_item;

            /// <summary>
            /// Used by Clone; every field starts at its default, port_name included as null.
            /// </summary>
            public CounterCell()
            {

            }

            public CounterCell(byte sheet, int row, int col, string port_name, ushort cid, byte bid, byte pid, CounterType counter_type, byte index, CounterItem counter_item)
            {
                this.sheet = sheet;
                this.row = row;
                this.col = col;
                this.port_name = port_name;
                this.cid = cid;
                this.bid = bid;
                this.pid = pid;
                this.counter_type = counter_type;
                this.index = index;
                this.counter_item = counter_item;
            }

            /// <summary>
            /// Copies every field. port_name must not be null, because Clone is called on it. The
            /// enum and numeric fields are values, so the copy shares nothing mutable with the
            /// source.
            /// </summary>
            public CounterCell Clone()
            {
                CounterCell target = new CounterCell();
                target.sheet = this.sheet;
                target.row = this.row;
                target.col = this.col;
                target.port_name = (string)this.port_name.Clone();
                target.cid = this.cid;
                target.bid = this.bid;
                target.pid = this.pid;
                target.counter_type = this.counter_type;
                target.index = this.index;
                target.counter_item = this.counter_item;
                return target;
            }

            /// <summary>
            /// Has no backing field. The setter splits the value into cid, bid and pid through
            /// decodeUid, and the getter rebuilds it from them, so uid always reflects the current
            /// three fields.
            /// </summary>
            public UInt32 uid
            {
                set
                {
                    CommonUse.PortBase.decodeUid(value, out this.cid, out this.bid, out this.pid);
                }

                get
                {
                    return CommonUse.PortBase.encodeUid(this.cid, this.bid, this.pid);
                }
            }

            /// <summary>
            /// Builds the label from the port name, then a part chosen by counter type, then the
            /// item label, joined by " - ". For example, port "P1", RxScnt, index 0 and
            /// Rx_Scnt_Packet give "P1 - " + L("Rx Stream") + " # : 1 - " + L("Rx Good Packets"). A
            /// type outside the four cases adds no middle part.
            /// </summary>
            public string ToString()
            {
                string description = this.port_name;
                switch (this.counter_type)
                {
                    case CounterType.TxMainCounter:
                    case CounterType.RxMainCounter:
                        {
                            description += " - ";
                            description += CustomCounterConfig.GetCounterTypeText(this.counter_type);
                            break;
                        }
                    case CounterType.TxScnt:
                        {
                            description += " - ";
                            // index is a byte, so index + 1 is int arithmetic and 255 shows as 256
                            // rather than wrapping.
                            description += CommonUse.Language.LanguageManage.L("Tx Stream") + " # : " + (this.index + 1);
                            break;
                        }
                    case CounterType.RxScnt:
                        {
                            description += " - ";
                            description += CommonUse.Language.LanguageManage.L("Rx Stream") + " # : " + (this.index + 1);
                            break;
                        }
                }
                // The item label is appended for every type, including when the switch matched
                // nothing.
                description += " - ";
                description += CustomCounterConfig.GetCounterItemText(this.counter_item);
                return description;
            }
        }

        /// <summary>
        /// The values 0 to 3 are what saved files hold, so the first four members must keep their
        /// order. Each alias below shares one of those values, so two aliases of the same value
        /// can't both be case labels in one switch, and ToString on such a value may print any of
        /// its names.
        /// </summary>
        public enum CounterType
        {
            TxMainCounter,
            RxMainCounter,
            TxScnt,
            RxScnt,
            TX_PORT = TxScnt, TX = TxMainCounter, CNT_TX_PORT = TxMainCounter, RX_PORT = RxScnt, RX = RxMainCounter, CNT_RX_PORT = RxMainCounter,
            TX_SCNT = TxScnt, TxStream = TxScnt, CNT_TX_STREAM = TxScnt, RX_SCNT = RxScnt, CNT_RX_STREAM = RxScnt,
        }

        /// <summary>
        /// Each member is numbered by position from TxPort = 0, and saved cells store that number,
        /// so inserting a member in the middle shifts every later item and changes the meaning of
        /// existing files. A member without an initializer placed after an alias takes the alias's
        /// value plus one and duplicates an existing item, so new items belong before the alias
        /// section.
        /// </summary>
        public enum CounterItem
        {
            // Tx Main Counter
            TxPort, // Port
            RxPort, // Port
            StreamAlias, // Stream Alias
            TxScntCondition,
            RxScntCondition,
            TxPacket,
            TxByte,
            TxPacketRate,
            TxL2PayloadRate,
            TxDatagramRate,
            TxLineRate,
            TxUtilization,

            // Rx Main Counter
            RxPacket,
            RxByte,
            RxPacketRate,
            RxL2PayloadRate,
            RxDatagramRate,
            RxLineRate,
            RxUtilization,
            TxCollision,
            TxSingleCollision,
            TxMultiCollision,
            TxLateCollision,
            DribbleBits,
            AlignmentError,
            CRCError,
            DIError,
            IPChecksumError,
            BertError,
            OverSizeError,
            UnderSize,
            Size64,
            Size65_127,
            Size128_255,
            Size256_511,
            Size512_1023,
            Size1024_1522,
            OverSize,
            Broadcast,
            Multicast,
            Unicast,
            VLAN,
            Pause,
            IPv4,
            IPv4Fragment,
            IPv4Extension,
            TxICMPRequest,
            TxICMPReply,
            RxICMPRequest,
            RxICMPReply,
            TxARPRequest,
            TxARPReply,
            RxARPRequest,
            RxARPReply,
            SDFR_DA,
            SDFR_SA,
            SDFR_VID,
            SDFR_SIP,
            SDFR_DIP,
            SDFR_DP,
            SDFR_SP,
            XTAG,

            // Tx Stream
            Tx_Scnt_Packet,
            Tx_Scnt_Byte,

            // Rx Stream
            Rx_Scnt_Packet, // Good Packets
            Rx_Scnt_Byte,
            Rx_Scnt_LineRate,
            Rx_Scnt_LossEvent,
            Rx_Scnt_IPCSError,
            Rx_Scnt_SNMiss,
            Rx_Scnt_Latency_cur,
            Rx_Scnt_Latency_min,
            Rx_Scnt_Latency_max,
            Rx_Scnt_Latency_avg,
            Rx_Scnt_Broadcast,
            Rx_Scnt_Multicast,
            Rx_Scnt_CRCError,
            Rx_Scnt_LossPackets,
            Rx_Scnt_LossPacketsRate,
            End,
            // Items of the traffic-flow and cellular counter views; they come after End, so the
            // main and stream counter tables above keep their size.
            Tx_Total_Frames, Tx_Total_Bytes, Tx_Bit_Rate, Tx_Frame_Rate, Tx_Avg_Bit_Rate, Rx_Total_Frames,
            /// <summary>
            /// None of the items from Tx_Total_Frames up to the aliases has a case in
            /// GetCounterItemText, so each gets an empty label there.
            /// </summary>
            Rx_Total_Bytes, Rx_Bit_Rate, Rx_Frame_Rate, Rx_Avg_Bit_Rate, Rx_Error_Frames, Rx_Error_Bytes,
            Rx_Error_bps, Rx_Latency, Rx_Min_Latency, Rx_Max_Latency, Rx_Avg_Latency, Loss_Rate,
            Disorder, Misinsert, Loss, Rx_Error_fps,
            Item_1725021021157506, Item_1725013903000009, Item_1725021021000214, Item_1725021021157000,
            Item_1725021021157002, Item_1725013903000001, Item_1725020626350100, Item_1726084646000100,
            Item_1726084646000101, Item_1726084646000109, Item_1726084646000300, Item_1726084646000301,
            Item_1725082500001403, Item_1725082500001404, Item_1725082500001405, Item_1725020626350014,
            Item_1725020626350015, Item_1725020626350016, Item_1725021021157507, Item_1703000100161700,
            Item_1703000100161701, Item_1703000100WG161702, Item_1703000100161703, Item_1703000100161704,
            Item_1703000100161705, Item_1703000100177000, Item_1703000100177001, Item_1703000100177002,
            Item_1703000100177003, Item_1703000100177004, Item_1703000100177005, Item_1703000100177006,
            Item_1703000100177007, Item_1703000100177008, Item_1703000100177009, Item_1703000100177010,
            Item_1703000100177011, Item_1703000100177012, Item_1703000100177013, Item_1703000100177014,
            Item_1703000100177015, Item_1703000100177016, Item_1703000100177017, Item_1703000100177018,
            Item_1703000100177019, Item_1703000100177020, Item_1703000100177100, Item_1703000100177101,
            Item_1703000100177102, Item_1703000100177103, Item_1703000100177104, Item_1703000100177105,
            Item_1703000100177106, Item_1703000100177107, Item_1703000100177108, Item_1703000100177109,
            Item_1703000100177110, Item_1703000100177111, Item_1703000100177112, Item_1703000100177113,
            Item_1703000100177114, Item_1703000100177115, Item_1703000100177116, Item_1703000100177117,
            Item_1703000100177118, Item_1703000100177119, Item_1703000100166600, Item_1703000100166100,
            Item_1703000100166200, Item_1703000100166300, Item_1709000100300200, Item_1709000100300201,
            Item_1709000100300602, Item_1709000100300601, Item_1710000100_350_1_01, Item_1710000100_350_1_02,
            Item_1710000100_350_1_03, Item_1710000100_350_1_04, Item_1709000100300207,
            // The custom counter form's names for the items above.
            FRAMES_OBYTES = TxPacket, CNT_PORT_NAME = TxPort, CNT_PORT_FROM_TX_NAME = RxPort,
            /// <summary>
            /// Each alias equals an item above, so it serializes, compares and switches exactly as
            /// that item.
            /// </summary>
            CNT_STREAM_ALIAS = StreamAlias, CNT_STREAM_CONDITION = TxScntCondition, CNT_RX_STREAM_CONDITION = RxScntCondition,
            CNT_PORT_TO_RX_PKT = TxPacket, CNT_PORT_TO_RX_BYTE = TxByte, CNT_PORT_TO_RX_BYTE_RATE = TxPacketRate,
            CNT_PORT_TO_RX_L2_RATE = TxL2PayloadRate, CNT_PORT_TO_RX_GOODPUT_RATE = TxDatagramRate, CNT_PORT_TO_RX_LINE_RATE = TxLineRate,
            CNT_PORT_TO_RX_LOADP = TxUtilization, CNT_PORT_FROM_TX_GOODPKT = RxPacket, CNT_PORT_FROM_TX_BYTE = RxByte,
            CNT_PORT_FROM_TX_BYTE_RATE = RxPacketRate, CNT_PORT_FROM_TX_L2_RATE = RxL2PayloadRate, CNT_PORT_FROM_TX_GOODPUT_RATE = RxDatagramRate,
            CNT_PORT_FROM_TX_LINE_RATE = RxLineRate, CNT_PORT_FROM_TX_LOADP = RxUtilization, CNT_PORT_FROM_TX_TX_TOTAL_COLLISION = TxCollision,
            CNT_PORT_FROM_TX_TX_COLLISION = TxSingleCollision, CNT_PORT_FROM_TX_TX_MULTIPLE_COLLISION = TxMultiCollision, CNT_PORT_FROM_TX_TX_EXCESSIVE_COLLISION = TxLateCollision,
            CNT_PORT_FROM_TX_RX_DRIBBLE_ERROR = DribbleBits, CNT_PORT_FROM_TX_RX_ALIGN_ERROR = AlignmentError, CNT_PORT_FROM_TX_RX_CRC_ERROR = CRCError,
            CNT_PORT_FROM_TX_RX_DATA_INTEGRITY_ERROR = DIError, CNT_PORT_FROM_TX_RX_IPV4_CKSUM_ERROR = IPChecksumError, CNT_PORT_FROM_TX_RX_BERT_ERROR = BertError,
            CNT_PORT_FROM_TX_RX_OVER_SIZE_CRC_ERROR = OverSizeError, CNT_PORT_FROM_TX_RX_UNDERSIZED = UnderSize, CNT_PORT_FROM_TX_RX_64BYTES = Size64,
            CNT_PORT_FROM_TX_RX_65_127_BYTES = Size65_127, CNT_PORT_FROM_TX_RX_128_255_BYTES = Size128_255, CNT_PORT_FROM_TX_RX_256_511_BYTES = Size256_511,
            CNT_PORT_FROM_TX_RX_512_1023_BYTES = Size512_1023, CNT_PORT_FROM_TX_RX_1024_MAX_BYTES = Size1024_1522, CNT_PORT_FROM_TX_RX_JUMBO = OverSize,
            CNT_PORT_FROM_TX_RX_BROADCAST = Broadcast, CNT_PORT_FROM_TX_RX_MULTICAST = Multicast, CNT_PORT_FROM_TX_RX_UNICAST = Unicast,
            CNT_PORT_FROM_TX_RX_VLAN_TAGGED_FRAMES = VLAN, CNT_PORT_FROM_TX_RX_PAUSE_FRAMES = Pause, CNT_PORT_FROM_TX_RX_IPV4_FRAMES = IPv4,
            CNT_PORT_FROM_TX_RX_IPV4_FRAGMENT_FRAMES = IPv4Fragment, CNT_PORT_FROM_TX_RX_IPV4_FRAMES_WITH_EXTENSION_HDR = IPv4Extension, CNT_PORT_FROM_TX_TX_ICMP_ECHO_REQUEST = TxICMPRequest,
            CNT_PORT_FROM_TX_TX_ICMP_ECHO_REPLY = TxICMPReply, CNT_PORT_FROM_TX_RX_ICMP_ECHO_REQUEST = RxICMPRequest, CNT_PORT_FROM_TX_RX_ICMP_ECHO_REPLY = RxICMPReply,
            CNT_PORT_FROM_TX_TX_ARP_REQUEST = TxARPRequest, CNT_PORT_FROM_TX_TX_ARP_REPLY = TxARPReply, CNT_PORT_FROM_TX_RX_ARP_REQUEST = RxARPRequest,
            CNT_PORT_FROM_TX_RX_ARP_REPLY = RxARPReply, CNT_SDFR_DA = SDFR_DA, CNT_SDFR_SA = SDFR_SA,
            CNT_SDFR_VID = SDFR_VID, CNT_SDFR_SIP = SDFR_SIP, CNT_SDFR_DIP = SDFR_DIP,
            CNT_SDFR_DP = SDFR_DP, CNT_SDFR_SP = SDFR_SP, CNT_PORT_FROM_TX_RX_XTAG = XTAG,
            CNT_TX_PORT_TX_PKT = Tx_Scnt_Packet, CNT_TX_PORT_TX_BYTE = Tx_Scnt_Byte, CNT_RX_PORT_RX_PKT = Rx_Scnt_Packet,
            CNT_RX_PORT_RX_BYTE = Rx_Scnt_Byte, CNT_RX_PORT_RX_LINE_RATE = Rx_Scnt_LineRate, CNT_RX_PORT_RX_PKT_LOSS = Rx_Scnt_LossEvent,
            CNT_RX_PORT_IPV4_CKSUM = Rx_Scnt_IPCSError, CNT_RX_PORT_SEQ_ERR = Rx_Scnt_SNMiss, CNT_RX_PORT_CUR_LATENCY = Rx_Scnt_Latency_cur,
            CNT_RX_PORT_MIN_LATENCY = Rx_Scnt_Latency_min, CNT_RX_PORT_MAX_LATENCY = Rx_Scnt_Latency_max, CNT_RX_PORT_AVG_LATENCY = Rx_Scnt_Latency_avg,
            CNT_RX_PORT_RX_BROADCAST = Rx_Scnt_Broadcast, CNT_RX_PORT_RX_MULTICAST = Rx_Scnt_Multicast, CNT_RX_PORT_CRC = Rx_Scnt_CRCError,
            CNT_RX_PORT_LOSS_PKT = Rx_Scnt_LossPackets, CNT_RX_PORT_LOSS_RATE = Rx_Scnt_LossPacketsRate,
            // The traffic flow wizard's names for the stream items: its Tx and Rx cases, in order, stand for the items above, in order.
            COUNTER_TX_PORT_NAME = TxPort, UID = StreamAlias, COUNTER_TX_PORT_MAC = TxScntCondition, TX_PACKET_UPPER_32BIT = Tx_Scnt_Packet,
            TX_PACKET_LOWER_32BIT = Tx_Scnt_Byte, COUNTER_RX_PORT_NAME = RxPort, COUNTER_RX_PORT_MAC = RxScntCondition, RX_PACKET_UPPER_32BIT = Rx_Scnt_Packet,
            RX_PACKET_LOWER_32BIT = Rx_Scnt_Byte, RX_PPS = Rx_Scnt_LineRate, T64_PACKET = Rx_Scnt_LossEvent, T127_PACKET = Rx_Scnt_IPCSError,
            T255_PACKET = Rx_Scnt_SNMiss, LATENCY_MIN = Rx_Scnt_Latency_cur, LATENCY_MAX = Rx_Scnt_Latency_min, LATENCY_AVERAGE = Rx_Scnt_Latency_max,
            SEQ_ERR_PACKET = Rx_Scnt_Latency_avg, T511_PACKET = Rx_Scnt_Broadcast, T1023_PACKET = Rx_Scnt_Multicast, T1518_PACKET = Rx_Scnt_CRCError,
            T1519_PACKET = Rx_Scnt_LossPackets, LATENCY_JITTER = Rx_Scnt_LossPacketsRate,
        }

        /// <summary>
        /// Holds at most one cell per (sheet, row, col) as long as cells are added through
        /// SetCounterCell; the list is public, so a direct Add skips that rule.
        /// </summary>
        public List<CounterCell> counter_cells = new List<CounterCell>();

        /// <summary>
        /// Any value outside the four types, such as one cast from an out-of-range int, yields an
        /// empty string rather than throwing.
        /// </summary>
        public static string GetCounterTypeText(CounterType counter_type)
        {
            switch (counter_type)
            {
                case CounterType.TxMainCounter: return CommonUse.Language.LanguageManage.L("Tx Main Counter");
                case CounterType.RxMainCounter: return CommonUse.Language.LanguageManage.L("Rx Main Counter");
                case CounterType.TxScnt: return CommonUse.Language.LanguageManage.L("Tx Stream Counter");
                case CounterType.RxScnt: return CommonUse.Language.LanguageManage.L("Rx Stream Counter");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Main and stream items with the same meaning share a label, such as Tx Packets for both
        /// TxPacket and Tx_Scnt_Packet. Every item without a case, End and everything after it
        /// included, returns an empty string.
        /// </summary>
        public static string GetCounterItemText(CounterItem item)
        {
            switch (item)
            {
                case CounterItem.TxPort: return CommonUse.Language.LanguageManage.L("Tx Port");
                case CounterItem.RxPort: return CommonUse.Language.LanguageManage.L("Rx Port");
                case CounterItem.StreamAlias: return CommonUse.Language.LanguageManage.L("Stream Alias");
                case CounterItem.TxScntCondition: return CommonUse.Language.LanguageManage.L("Tx Stream Condition");
                case CounterItem.RxScntCondition: return CommonUse.Language.LanguageManage.L("Rx Stream Condition");
                case CounterItem.TxPacket: return CommonUse.Language.LanguageManage.L("Tx Packets");
                case CounterItem.TxByte: return CommonUse.Language.LanguageManage.L("Tx Bytes");
                case CounterItem.TxPacketRate: return CommonUse.Language.LanguageManage.L("Tx Packet Rate");
                case CounterItem.TxL2PayloadRate: return CommonUse.Language.LanguageManage.L("Tx L2 Payload Rate(Mbps)");
                case CounterItem.TxDatagramRate: return CommonUse.Language.LanguageManage.L("Tx Datagram Rate(Mbps)");
                case CounterItem.TxLineRate: return CommonUse.Language.LanguageManage.L("Tx Line Rate(Mbps)");
                case CounterItem.TxUtilization: return CommonUse.Language.LanguageManage.L("Tx Utilization(%)");
                case CounterItem.RxPacket: return CommonUse.Language.LanguageManage.L("Rx Good Packets");
                case CounterItem.RxByte: return CommonUse.Language.LanguageManage.L("Rx Bytes");
                case CounterItem.RxPacketRate: return CommonUse.Language.LanguageManage.L("Rx Packet Rate");
                case CounterItem.RxL2PayloadRate: return CommonUse.Language.LanguageManage.L("Rx L2 Payload Rate(Mbps)");
                case CounterItem.RxDatagramRate: return CommonUse.Language.LanguageManage.L("Rx Datagram Rate(Mbps)");
                case CounterItem.RxLineRate: return CommonUse.Language.LanguageManage.L("Rx Line Rate(Mbps)");
                case CounterItem.RxUtilization: return CommonUse.Language.LanguageManage.L("Rx Utilization(%)");
                case CounterItem.TxCollision: return CommonUse.Language.LanguageManage.L("Tx Collision");
                case CounterItem.TxSingleCollision: return CommonUse.Language.LanguageManage.L("Tx Single Collision");
                case CounterItem.TxMultiCollision: return CommonUse.Language.LanguageManage.L("Tx Multi Collision");
                case CounterItem.TxLateCollision: return CommonUse.Language.LanguageManage.L("Tx Late Collision");
                case CounterItem.DribbleBits: return CommonUse.Language.LanguageManage.L("Dribble Bits");
                case CounterItem.AlignmentError: return CommonUse.Language.LanguageManage.L("Alignment Error");
                case CounterItem.CRCError: return CommonUse.Language.LanguageManage.L("CRC Error");
                case CounterItem.DIError: return CommonUse.Language.LanguageManage.L("DI Error");
                case CounterItem.IPChecksumError: return CommonUse.Language.LanguageManage.L("IP Checksum Error");
                case CounterItem.BertError: return CommonUse.Language.LanguageManage.L("BERT Error");
                case CounterItem.OverSizeError: return CommonUse.Language.LanguageManage.L("Over Size CRC Error");
                case CounterItem.UnderSize: return CommonUse.Language.LanguageManage.L("Size: Under Size");
                case CounterItem.Size64: return CommonUse.Language.LanguageManage.L("Size: 64");
                case CounterItem.Size65_127: return CommonUse.Language.LanguageManage.L("Size: 65 ~ 127");
                case CounterItem.Size128_255: return CommonUse.Language.LanguageManage.L("Size: 128 ~ 255");
                case CounterItem.Size256_511: return CommonUse.Language.LanguageManage.L("Size: 256 ~ 511");
                case CounterItem.Size512_1023: return CommonUse.Language.LanguageManage.L("Size: 512 ~ 1023");
                case CounterItem.Size1024_1522: return CommonUse.Language.LanguageManage.L("Size: 1024 ~ 1522 (with VLAN)");
                case CounterItem.OverSize: return CommonUse.Language.LanguageManage.L("Size: Over Size");
                case CounterItem.Broadcast: return CommonUse.Language.LanguageManage.L("Broadcast");
                case CounterItem.Multicast: return CommonUse.Language.LanguageManage.L("Multicast");
                case CounterItem.Unicast: return CommonUse.Language.LanguageManage.L("Unicast");
                case CounterItem.VLAN: return CommonUse.Language.LanguageManage.L("VLAN");
                case CounterItem.Pause: return CommonUse.Language.LanguageManage.L("Pause");
                case CounterItem.IPv4: return CommonUse.Language.LanguageManage.L("IPv4");
                case CounterItem.IPv4Fragment: return CommonUse.Language.LanguageManage.L("IPv4 Fragment");
                case CounterItem.IPv4Extension: return CommonUse.Language.LanguageManage.L("IPv4 Extension");
                case CounterItem.TxICMPRequest: return CommonUse.Language.LanguageManage.L("Tx ICMP Request");
                case CounterItem.TxICMPReply: return CommonUse.Language.LanguageManage.L("Tx ICMP Reply");
                case CounterItem.RxICMPRequest: return CommonUse.Language.LanguageManage.L("Rx ICMP Request");
                case CounterItem.RxICMPReply: return CommonUse.Language.LanguageManage.L("Rx ICMP Reply");
                case CounterItem.TxARPRequest: return CommonUse.Language.LanguageManage.L("Tx ARP Request");
                case CounterItem.TxARPReply: return CommonUse.Language.LanguageManage.L("Tx ARP Reply");
                case CounterItem.RxARPRequest: return CommonUse.Language.LanguageManage.L("Rx ARP Request");
                case CounterItem.RxARPReply: return CommonUse.Language.LanguageManage.L("Rx ARP Reply");
                case CounterItem.SDFR_DA: return CommonUse.Language.LanguageManage.L("DA Rule Hit");
                case CounterItem.SDFR_SA: return CommonUse.Language.LanguageManage.L("SA Rule Hit");
                case CounterItem.SDFR_VID: return CommonUse.Language.LanguageManage.L("VID Rule Hit");
                case CounterItem.SDFR_SIP: return CommonUse.Language.LanguageManage.L("SIP Address Rule Hit");
                case CounterItem.SDFR_DIP: return CommonUse.Language.LanguageManage.L("DIP Address Rule Hit");
                case CounterItem.SDFR_DP: return CommonUse.Language.LanguageManage.L("DPort Rule Hit");
                case CounterItem.SDFR_SP: return CommonUse.Language.LanguageManage.L("SPort Rule Hit");
                case CounterItem.XTAG: return CommonUse.Language.LanguageManage.L("X-TAG");
                case CounterItem.Tx_Scnt_Packet: return CommonUse.Language.LanguageManage.L("Tx Packets");
                case CounterItem.Tx_Scnt_Byte: return CommonUse.Language.LanguageManage.L("Tx Bytes");
                case CounterItem.Rx_Scnt_LineRate: return CommonUse.Language.LanguageManage.L("Rx Line Rate(Mbps)");
                case CounterItem.Rx_Scnt_Packet: return CommonUse.Language.LanguageManage.L("Rx Good Packets");
                case CounterItem.Rx_Scnt_Byte: return CommonUse.Language.LanguageManage.L("Rx Bytes");
                case CounterItem.Rx_Scnt_LossEvent: return CommonUse.Language.LanguageManage.L("Loss Event");
                case CounterItem.Rx_Scnt_IPCSError: return CommonUse.Language.LanguageManage.L("IP Checksum Error");
                case CounterItem.Rx_Scnt_SNMiss: return CommonUse.Language.LanguageManage.L("S/N Miss");
                case CounterItem.Rx_Scnt_Latency_cur: return CommonUse.Language.LanguageManage.L("Current Latency(µs)");
                case CounterItem.Rx_Scnt_Latency_min: return CommonUse.Language.LanguageManage.L("Minimum Latency(µs)");
                case CounterItem.Rx_Scnt_Latency_max: return CommonUse.Language.LanguageManage.L("Maximum Latency(µs)");
                case CounterItem.Rx_Scnt_Latency_avg: return CommonUse.Language.LanguageManage.L("Average Latency(µs)");
                case CounterItem.Rx_Scnt_Broadcast: return CommonUse.Language.LanguageManage.L("Broadcast");
                case CounterItem.Rx_Scnt_Multicast: return CommonUse.Language.LanguageManage.L("Multicast");
                case CounterItem.Rx_Scnt_CRCError: return CommonUse.Language.LanguageManage.L("CRC Error");
                case CounterItem.Rx_Scnt_LossPackets: return CommonUse.Language.LanguageManage.L("Loss Packet");
                case CounterItem.Rx_Scnt_LossPacketsRate: return CommonUse.Language.LanguageManage.L("Loss Packet Rate(%)");
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The result is a SortedDictionary, so entries come back in enum value order, not array
        /// order. A duplicate in the array, including two aliases of one item, would make Add throw
        /// ArgumentException. The three item getters below follow the same pattern.
        /// </summary>
        public static SortedDictionary<CustomCounterConfig.CounterItem, string> GetTxMainCounterItems()
        {
            CounterItem[] items = new CounterItem[] 
            { 
                CounterItem.TxPort,
                CounterItem.TxPacket,
                CounterItem.TxByte,
                CounterItem.TxPacketRate,
                CounterItem.TxL2PayloadRate,
                CounterItem.TxDatagramRate,
                CounterItem.TxLineRate,
                CounterItem.TxUtilization,
                CounterItem.TxCollision,
                CounterItem.TxSingleCollision,
                CounterItem.TxMultiCollision,
                CounterItem.TxLateCollision,
                CounterItem.TxICMPRequest,
                CounterItem.TxICMPReply,
                CounterItem.TxARPRequest,
                CounterItem.TxARPReply,
            };

            SortedDictionary<CustomCounterConfig.CounterItem, string> dictionary = new SortedDictionary<CounterItem, string>();
            foreach(var item in items)
            {
                dictionary.Add(item, GetCounterItemText(item));
            }
            return dictionary;
        }

        /// <summary>
        /// Example of the ordering: RxPort, value 1, comes first, and XTAG has the highest value
        /// here, so it comes last.
        /// </summary>
        public static SortedDictionary<CustomCounterConfig.CounterItem, string> GetRxMainCounterItems()
        {
            CounterItem[] items = new CounterItem[] 
            {
                CounterItem.RxPort,
                CounterItem.RxPacket,
                CounterItem.RxByte,
                CounterItem.RxPacketRate,
                CounterItem.RxL2PayloadRate,
                CounterItem.RxDatagramRate,
                CounterItem.RxLineRate,
                CounterItem.RxUtilization,
                CounterItem.DribbleBits,
                CounterItem.AlignmentError,
                CounterItem.CRCError,
                CounterItem.DIError,
                CounterItem.IPChecksumError,
                CounterItem.BertError,
                CounterItem.OverSizeError,
                CounterItem.UnderSize,
                CounterItem.Size64,
                CounterItem.Size65_127,
                CounterItem.Size128_255,
                CounterItem.Size256_511,
                CounterItem.Size512_1023,
                CounterItem.Size1024_1522,
                CounterItem.OverSize,
                CounterItem.Broadcast,
                CounterItem.Multicast,
                CounterItem.Unicast,
                CounterItem.VLAN,
                CounterItem.Pause,
                CounterItem.IPv4,
                CounterItem.IPv4Fragment,
                CounterItem.IPv4Extension,

                CounterItem.RxICMPRequest,
                CounterItem.RxICMPReply,
                CounterItem.RxARPRequest,
                CounterItem.RxARPReply,

                CounterItem.SDFR_DA,
                CounterItem.SDFR_SA,
                CounterItem.SDFR_VID,
                CounterItem.SDFR_SIP,
                CounterItem.SDFR_DIP,
                CounterItem.SDFR_DP,
                CounterItem.SDFR_SP,
                CounterItem.XTAG,
            };

            SortedDictionary<CustomCounterConfig.CounterItem, string> dictionary = new SortedDictionary<CounterItem, string>();
            foreach (var item in items)
            {
                dictionary.Add(item, GetCounterItemText(item));
            }
            return dictionary;
        }

        /// <summary>
        /// Mixes general items with stream items, and the sort puts the general ones first: TxPort
        /// (0), StreamAlias (2), TxScntCondition (3), then Tx_Scnt_Packet and Tx_Scnt_Byte.
        /// </summary>
        public static SortedDictionary<CustomCounterConfig.CounterItem, string> GetAllTxScntItems()
        {
            CounterItem[] items = new CounterItem[] 
            {
                CounterItem.TxPort,
                CounterItem.StreamAlias,
                CounterItem.TxScntCondition,
                CounterItem.Tx_Scnt_Packet,
                CounterItem.Tx_Scnt_Byte,
            };

            SortedDictionary<CustomCounterConfig.CounterItem, string> dictionary = new SortedDictionary<CounterItem, string>();
            foreach (var item in items)
            {
                dictionary.Add(item, GetCounterItemText(item));
            }
            return dictionary;
        }

        /// <summary>
        /// The array order is not the result order. Rx_Scnt_LineRate is listed before
        /// Rx_Scnt_Packet but sorts after Rx_Scnt_Byte, and Rx_Scnt_LossPackets and
        /// Rx_Scnt_LossPacketsRate, listed before the latency items, sort after them, because the
        /// enum declares them later.
        /// </summary>
        public static SortedDictionary<CustomCounterConfig.CounterItem, string> GetAllRxScntXtagItems()
        {
            CounterItem[] items = new CounterItem[] 
            {
                CounterItem.RxPort,
                CounterItem.RxScntCondition,
                CounterItem.Rx_Scnt_LineRate,
                CounterItem.Rx_Scnt_Packet,
                CounterItem.Rx_Scnt_Byte,
                CounterItem.Rx_Scnt_LossEvent,
                CounterItem.Rx_Scnt_IPCSError,
                CounterItem.Rx_Scnt_SNMiss,
                CounterItem.Rx_Scnt_LossPackets,
                CounterItem.Rx_Scnt_LossPacketsRate,
                CounterItem.Rx_Scnt_Latency_cur,
                CounterItem.Rx_Scnt_Latency_min,
                CounterItem.Rx_Scnt_Latency_max,
                CounterItem.Rx_Scnt_Latency_avg,
            };

            SortedDictionary<CustomCounterConfig.CounterItem, string> dictionary = new SortedDictionary<CounterItem, string>();
            foreach (var item in items)
            {
                dictionary.Add(item, GetCounterItemText(item));
            }
            return dictionary;
        }

        /// <summary>
        /// Differs from the Xtag set by dropping loss events, S/N miss and latency, and by adding
        /// the broadcast, multicast and CRC error items.
        /// </summary>
        public static SortedDictionary<CustomCounterConfig.CounterItem, string> GetAllRxScntGeneralItems()
        {
            CounterItem[] items = new CounterItem[] 
            {
                CounterItem.RxPort,
                CounterItem.RxScntCondition,
                CounterItem.Rx_Scnt_LineRate,
                CounterItem.Rx_Scnt_Packet,
                CounterItem.Rx_Scnt_Byte,
                CounterItem.Rx_Scnt_Broadcast,
                CounterItem.Rx_Scnt_Multicast,
                CounterItem.Rx_Scnt_IPCSError,
                CounterItem.Rx_Scnt_CRCError,
                CounterItem.Rx_Scnt_LossPackets,
                CounterItem.Rx_Scnt_LossPacketsRate,
            };

            SortedDictionary<CustomCounterConfig.CounterItem, string> dictionary = new SortedDictionary<CounterItem, string>();
            foreach (var item in items)
            {
                dictionary.Add(item, GetCounterItemText(item));
            }
            return dictionary;
        }

        /// <summary>
        /// Insert-or-update keyed on (sheet, row, col). A new position first gets a cell built from
        /// the arguments; then the matching cell, new or old, is overwritten, so repeated calls
        /// replace rather than duplicate. port_name must not be null, since it is cloned before
        /// being stored.
        /// </summary>
        public void SetCounterCell(byte sheet, int row, int col, string port_name, ushort cid, byte bid, byte pid, CounterType counter_type, byte index, CounterItem counter_item)
        {
            if (this.counter_cells.Exists(n => n.sheet == sheet && n.row == row && n.col == col) == false)
            {
                this.counter_cells.Add(new CounterCell(sheet, row, col, port_name, cid, bid, pid, counter_type, index, counter_item));
            }

            // First cannot throw here, because the step above guarantees a match.
            CounterCell counter_cell = this.counter_cells.First(n => n.sheet == sheet && n.row == row && n.col == col);
            // Clone on a string returns the same instance; strings are immutable, so sharing it
            // with the caller is harmless.
            counter_cell.port_name = port_name.Clone().ToString();
            counter_cell.cid = cid;
            counter_cell.bid = bid;
            counter_cell.pid = pid;
            counter_cell.counter_type = counter_type;
            counter_cell.index = index;
            counter_cell.counter_item = counter_item;
        }

        /// <summary>
        /// Does nothing when no cell is at the position. List.Remove drops only the first match,
        /// which is enough while positions stay unique.
        /// </summary>
        public void RemoveCounterCell(byte sheet, int row, int col)
        {
            CounterCell counter_cell = GetCounterCell(sheet, row, col);
            if (counter_cell != null)
            {
                this.counter_cells.Remove(counter_cell);
            }
        }

        /// <summary>
        /// Returns null rather than throwing for an empty position; the list is scanned twice, once
        /// by Exists and once by First.
        /// </summary>
        public CounterCell GetCounterCell(byte sheet, int row, int col)
        {
            if (this.counter_cells.Exists(n => n.sheet == sheet && n.row == row && n.col == col) == false)
            {
                return null;
            }
            return this.counter_cells.First(n => n.sheet == sheet && n.row == row && n.col == col);
        }

        /// <summary>
        /// Collects every cell that shows a counter of one port and type, across all sheets. It
        /// returns null rather than an empty array when none match, so callers must test for null.
        /// </summary>
        public CounterCell[] GetCounterCells(ushort cid, byte bid, byte pid, CounterType counter_type)
        {
            // index is not compared, so the cells of every stream on the port come back together.
            var list = this.counter_cells.FindAll(n => n.cid == cid && n.bid == bid && n.pid == pid && n.counter_type == counter_type);
            if (list.Count == 0)
            {
                return null;
            }
            else
            {
                return list.ToArray();
            }
        }

        #endregion

        #region LoadFromFile & SaveToFile

        /// <summary>
        /// Limits deserialization to the types the saved object graph uses; any other type name
        /// makes BindToType throw, which LoadFromFile turns into a false result. A new field of a
        /// new type needs that type added here, or saved files containing it won't load.
        /// </summary>
        private sealed class CustomCounterConfigBinder : SerializationBinder
        {
            /// <summary>
            /// CounterCell[] appears alongside List&lt;CounterCell&gt; because the list serializes
            /// its items as an internal array.
            /// </summary>
            private static readonly Type[] allowed_types = new Type[]
            {
                typeof(CustomCounterConfig),
                typeof(CounterCell),
                typeof(CounterCell[]),
                typeof(List<CounterCell>),
                typeof(CounterType),
                typeof(CounterItem),
                typeof(Version),
                typeof(byte[]),
                typeof(string),
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the assembly-qualified name without throwing on failure; both a null
                // result and a type outside the list are rejected.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || Array.IndexOf(allowed_types, type) < 0)
                {
                    throw new SerializationException("Unexpected type in configuration file: " + typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// Returns true with a loaded, version-stamped object, or false with config set to null
        /// when the file is missing or any step of deserialization fails.
        /// </summary>
        public static bool LoadFromFile(out CustomCounterConfig config, string file_name)
        {
            if (File.Exists(file_name) == false)
            {
                config = null;
                return false;
            }

            // The stream is opened outside the try, so errors here, such as a locked file, reach
            // the caller. Once inside, the catch absorbs every exception and the stream is closed
            // on each remaining path.
            FileStream file_stream = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new CustomCounterConfigBinder();

            try
            {
                // as yields null when the root of the graph isn't a CustomCounterConfig. The next
                // call then throws NullReferenceException, which the catch turns into the false
                // result.
                config = formatter.Deserialize(file_stream) as CustomCounterConfig;
                // Runs only after a successful deserialization, so every object LoadFromFile hands
                // out carries the current version.
                config.Compatibility_Process();
            }
            catch (Exception)
            {
                config = null;
            }

            file_stream.Close();

            return config != null;
        }

        /// <summary>
        /// Writes the whole object graph with BinaryFormatter and does nothing when the target
        /// folder doesn't exist. It also sets config.ap_version, so the caller's object changes
        /// even though it is passed in only to be saved.
        /// </summary>
        public static void SaveToFile(CustomCounterConfig config, string file_name)
        {
            // Only the folder is checked; an unwritable file still throws from the FileStream
            // constructor, which sits outside the try.
            if (Directory.Exists(CommonUse.SysFunction.GetPathName(file_name)) == false)
            {
                return;
            }

            config.ap_version = CommonUse.Helper_File.GetVersionInfo(System.Windows.Forms.Application.ExecutablePath);

            // FileMode.Create empties an existing file before writing. If Serialize throws, the
            // exception is swallowed and the file keeps whatever was written before the failure.
            using (var file_stream = new FileStream(file_name, FileMode.Create, FileAccess.Write))
            {
                if (File.Exists(file_name) == false) return;
                var formatter = new BinaryFormatter();
                try
                {
                    formatter.Serialize(file_stream, config);
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion
    }
}
