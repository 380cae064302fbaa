/*
 * Reads and writes classic pcap capture files and routes packet parsing to one of two parser back
 * ends. SaveToPcapFile writes a 24-byte file header, then a 16-byte record header and payload for
 * each Packet, dropping a trailing 4-byte check value that CCRC32 confirms unless save_crc is set.
 * LoadFromPcapFile first validates the file with CheckPcapFileAvailable, then reads the records
 * back into Packet objects. The static Parse_Mode field is shared state read by every dispatcher
 * method on each call, so it must be set before parsing. Load errors are kept in the static
 * exception_reason and fetched through GetLatestErrorString.
 */
namespace CommonUse
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class Helper_WinPcap
    {
        /// <summary>
        /// Written only by LoadFromPcapFile and never cleared on success, so GetLatestErrorString
        /// can return a message from an earlier call.
        /// </summary>
        private static string exception_reason;

        /// <summary>
        /// Defaults to TsharkMode, the enum's first value (0), until a caller assigns it.
        /// </summary>
        public static ParseMode Parse_Mode;


        public enum ParseMode
        {
            TsharkMode,
            LibMode
        }

        /// <summary>
        /// Forwards the flag to whichever parser Parse_Mode selects at the moment of the call;
        /// switching mode afterwards does not carry the setting over.
        /// </summary>
        public static void SetDSCP(bool enable_dscp)
        {
            if (Parse_Mode == ParseMode.TsharkMode)
                Parser_Tshark.SetDSCP(enable_dscp);
            else
                Parser_DissectLib.SetDSCP(enable_dscp);
        }

        /// <summary>
        /// Sequential layout with Pack = 1 makes Marshal.SizeOf return exactly 24 bytes
        /// (4+2+2+4+4+4+4). The header readers rely on this size to consume the file header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PcapFileHeader
        {
            public uint Magic;              //0xD4C3B2A1;
            public ushort MajorVersion;     //0x0200;
            public ushort MinorvVersion;    //0x0400;
            public uint ThisZone;           //0x0
            public uint SigFigs;            //0x0 
            public uint SnapLen;            //0xFFFF (max byte per packet)
            public uint LinkType;           //0x1
        }

        /// <summary>
        /// Two 4-byte fields with no padding, so this struct occupies 8 bytes inside
        /// PCAP_PKT_HEADER.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Timestamp
        {
            public uint Timestamp_s;
            public uint Timestamp_us;
        }

        //这是函数sf_read返回的格式数据
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PCAP_PKT_HEADER
        {
            /// <summary>
            /// With packing of 1 the record header is 16 bytes. LoadFromPcapFile overlays it on raw
            /// bytes through a pointer, and SaveToPcapFile serializes it with
            /// Utility.StructureToByte, so field order must not change.
            /// </summary>
            public Timestamp Ts;
            public uint CapLen;   //捕获到的数据长度
            public uint Len;  //数据真实长度
        }

        public class Packet
        {
            /// <summary>
            ///实际长度，如果 保存CRC选项勾选 大于等于 captured_buff.Length ； 如果没有勾选，则 小于 captured_buff.len
            /// </summary>
            public uint pkt_len;

            /// <summary>
            /// Recorded Timestamp
            /// </summary>
            public double ins_ns_from_1970;

            public DateTime instance_datetime;

            /// <summary>
            /// Winpcap 捕获到的数据报的数据（没有时间戳、没有长度字段）
            /// </summary>
            public byte[] captured_buff;
        }

        #region code range to switch mode (Tshark-Mode or TCPDump-Mode)

 
        public static string GetLatestErrorString()
        {
            return exception_reason;
        }

        /// <summary>
        /// Saves the capture_buffer into a pcap file.
        /// </summary>
        /// <param name="file_name">Name of the file.</param>
        /// <param name="capture_buffer">The capture buffer.</param>
        /// <param name="save_crc">if set to <c>true</c> [save CRC].</param>
        /// <param name="link_type">pcap sf_head.LinkType</param>
        /// <returns></returns>
        public static bool SaveToPcapFile(string file_name, Packet[] capture_buffer, bool save_crc, uint link_type)
        {

            // Only string.Empty is rejected here. A null name reaches the FileStream constructor,
            // whose exception is caught below and shown in a message box.
            if (file_name == string.Empty)
            {
                return false;
            }

            if (capture_buffer == null || capture_buffer.Length == 0)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                fs = new FileStream(file_name, FileMode.Create);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            BinaryWriter bw = new BinaryWriter(fs);

            // These 24 bytes line up with the PcapFileHeader fields. The link_type value is cast
            // to a byte and placed at offset 20, the low byte of LinkType, so values above 255 are
            // truncated.
            byte[] file_head = {  
                0xD4, 0xC3, 0xB2, 0xA1, 
                0x02, 0x00, 0x04, 0x00, 
                0x00, 0x00, 0x00, 0x00, 
                0x00, 0x00, 0x00, 0x00,
                0xFF, 0xFF, 0x00, 0x00, 
                (byte)link_type, 0x00, 0x00, 0x00 };

            bw.Write(file_head);
            bw.Flush();

            byte[] cap;
            CCRC32 crc_comp = new CCRC32();
            crc_comp.Initialize();

            foreach (Packet cbfr in capture_buffer)
            {
                // pkt_len and the buffer length are both reduced by the same to_exclude4bytes
                // amount further down, keeping the pair consistent.
                int length = (int)cbfr.pkt_len;
                int caplen = cbfr.captured_buff.Length;

                // The last 4 bytes are treated as a candidate check value. Buffers shorter than 4
                // bytes make BitConverter.ToUInt32 throw, so each captured_buff needs at least 4
                // bytes.
                int crc_pos = caplen - 4;

                cap = cbfr.captured_buff.ToArray();
                uint pkt_crc = BitConverter.ToUInt32(cap, crc_pos);

                int to_exclude4bytes;
                // The stored trailing value is compared with the CCRC32 result over the bytes
                // before crc_pos. Only a match marks the last 4 bytes for removal; otherwise the
                // frame is written whole.
                if (crc_comp.FullCRC(cap, (uint)crc_pos) == pkt_crc)
                {
                    to_exclude4bytes = 4;
                }
                else
                {
                    to_exclude4bytes = 0;
                }


                PCAP_PKT_HEADER temp;
                // Splits nanoseconds into whole seconds and leftover microseconds. For example,
                // 3,250,000,000 ns gives Timestamp_s = 3 and Timestamp_us = (3,250,000,000 −
                // 3,000,000,000) / 1000 = 250,000.
                temp.Ts.Timestamp_s = (uint)(cbfr.ins_ns_from_1970 / 1000000000);
                temp.Ts.Timestamp_us = (uint)((cbfr.ins_ns_from_1970 - (double)(temp.Ts.Timestamp_s) * 1000000000) / 1000);

                // save_crc overrides the CRC test, so a frame is kept whole even when its last 4
                // bytes match. The test above still runs, and can still throw, in that case.
                if (save_crc)
                    to_exclude4bytes = 0;

                // For example, a 64-byte buffer with pkt_len 64 and a matching check value gets
                // CapLen 60 and Len 60. Without a match, or with save_crc set, it gets 64 and 64.
                temp.CapLen = (uint)(caplen - to_exclude4bytes);
                temp.Len = (uint)(length - to_exclude4bytes);


                cap = Utility.StructureToByte<PCAP_PKT_HEADER>(temp);
                bw.Write(cap);
                bw.Flush();

                // Copies only the leading bytes, so the written payload length always equals the
                // CapLen just recorded.
                cap = new byte[cbfr.captured_buff.Length - to_exclude4bytes];
                Array.Copy(cbfr.captured_buff, cap, cbfr.captured_buff.Length - to_exclude4bytes);

                bw.Write(cap);
                bw.Flush();

            }
            bw.Close();
            fs.Close();
            return true;
        }

        /// <summary>
        /// Summary columns as strings, returned by ParseCapBufferToSummary from whichever parser
        /// Parse_Mode selects.
        /// </summary>
        public class ColInfo
        {
            public string frame_len;
            public string eth_dst;
            public string eth_src;
            public string vlan_id;
            public string ip_dst;
            public string ip_src;
            public string ipv6_dst;
            public string ipv6_src;
            public string col_Protocol;
        }


        /// <summary>
        /// Values compared against the LinkType field of the file header. CheckPcapFileAvailable
        /// accepts only Ethernet.
        /// </summary>
        public enum LinkType
        {
            BSD_loopback_devices = 0,
            Ethernet = 1,
            Token_Ring = 6,
            ARCnet = 7,
            SLIP = 8,
            PPP = 9,
            FDDI = 10,
            ATM = 100,
            Raw_IP = 101,
            BSD_OS_SLIP = 102,
            BSD_OS_PPP = 103,
            HDLC = 104,
            is_802_11 = 105,
            Frame_Relay = 107,
            OpenBSD_loopback_devices = 108,
            Linux_cooked_capture = 113,
            LocalTalk = 114,
        };

        /// <summary>
        /// The FileStream constructor throws for a missing or unreadable file rather than returning
        /// false. Only an empty name yields false without touching the disk.
        /// </summary>
        public static bool CheckPcapFileAvailable(string file_name)
        {
            if (file_name == string.Empty)
            {
                return false;
            }

            FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            PcapFileHeader pfh = new PcapFileHeader();

            byte[] pfh_buffer = new byte[Marshal.SizeOf(pfh)];

            fs.Read(pfh_buffer, 0, Marshal.SizeOf(pfh));

            pfh = Utility.ByteToStructure<PcapFileHeader>(pfh_buffer);

            // The magic is compared after Helper_Endian.SwapUInt32, so the constants here are
            // tested against the swapped value. Two magic forms are accepted.
            uint magic_backwards = Helper_Endian.SwapUInt32(pfh.Magic);

            if (magic_backwards != (uint)0xD4C3B2A1L && magic_backwards != (uint)0x4D3CB2A1L)
            {
                fs.Close();
                return false;
            }

            if (pfh.LinkType != (uint)LinkType.Ethernet)
            {
                // 暂时限制为"以太网"帧  （113是linuxcooked）
                fs.Close();
                return false;
            }


            fs.Close();
            return true;
        }

        /// <summary>
        /// Returns 0 for an empty name or an unmatched magic. Unlike CheckPcapFileAvailable, only
        /// one magic form is accepted here, and the link type is not restricted.
        /// </summary>
        public static uint GetPcapFileLinkType(string file_name)
        {
            if (file_name == string.Empty)
            {
                return 0;
            }



            FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            PcapFileHeader pfh = new PcapFileHeader();

            byte[] pfh_buffer = new byte[Marshal.SizeOf(pfh)];

            fs.Read(pfh_buffer, 0, Marshal.SizeOf(pfh));

            pfh = Utility.ByteToStructure<PcapFileHeader>(pfh_buffer);

            if (Helper_Endian.SwapUInt32(pfh.Magic) != (uint)0xD4C3B2A1L)
            {
                fs.Close();
                return 0;
            }

            fs.Close();
            return pfh.LinkType;
        }

        public static bool LoadFromPcapFile(string file_name, out Packet[] pkts)
        {
            pkts = null;

            if (file_name == string.Empty)
            {
                exception_reason = "No File!";
                return false;
            }

            // The header is validated in a separate open. The stream below reads the 24 header
            // bytes only to move past them.
            if (!CheckPcapFileAvailable(file_name))
            {
                exception_reason = "Unrecognizable file format.";
                return false;
            }

            FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read);
            PcapFileHeader pfh = new PcapFileHeader();


            byte[] pfh_buffer = new byte[Marshal.SizeOf(pfh)];

            fs.Read(pfh_buffer, 0, Marshal.SizeOf(pfh));


            List<Packet> ph_list = new List<Packet>();

            PCAP_PKT_HEADER pph = new PCAP_PKT_HEADER();
            // Each pass reads one 16-byte record header and then its payload, stopping once the
            // position reaches the end of the file.
            while (fs.Position != fs.Length)
            {
                byte[] pph_buffer = new byte[Marshal.SizeOf(pph)];
                fs.Read(pph_buffer, 0, Marshal.SizeOf(pph));

                unsafe
                {
                    fixed (byte* pb = pph_buffer)
                    {
                        PCAP_PKT_HEADER* p = (PCAP_PKT_HEADER*)pb;
                        // A CapLen above 65535 ends the loop and empties the list. The method
                        // still returns true, with an empty array, while exception_reason holds
                        // the message.
                        if (p->CapLen > 65535)
                        {
                            exception_reason = string.Format("The pcap file appears to be damaged or corrupt, It has {0}-byte packet, bigger than maximum of 65535.", p->CapLen);
                            ph_list.Clear();
                            break;
                        }
                        byte[] prob_data = new byte[p->CapLen];
                        int len = 0;
                        // Loops because FileStream.Read may return fewer bytes than requested. A
                        // zero read at the end of the file stops it, leaving the rest of prob_data
                        // zero-filled, and the packet is still added.
                        while (len < p->CapLen)
                        {
                            int read = fs.Read(prob_data, len, (int)(p->CapLen - len));
                            if (read == 0)
                                break;
                            len += read;
                        }
                        Packet ph = new Packet();

                        // pkt_len takes CapLen, not the record's Len field. The timestamp fields
                        // are not filled, so ins_ns_from_1970 stays 0.
                        ph.pkt_len = p->CapLen;
                        ph.captured_buff = prob_data;

                        ph_list.Add(ph);
                    }

                }
            }

            fs.Close();

            pkts = ph_list.ToArray();
            return true;

        }

        #endregion


        /// <summary>
        /// Wraps one buffer as a packet stamped with the local current time and saves it as
        /// Ethernet. save_crc is false, so a valid trailing check value is stripped. The boolean
        /// result of SaveToPcapFile is discarded.
        /// </summary>
        public static void SaveCapbufferToFile(byte[] buffer, string file_name)
        {
            Packet my_pkt = new Packet();

            my_pkt.pkt_len = (uint)buffer.Length;

            DateTime ins = DateTime.Now;

            my_pkt.instance_datetime = ins;

            my_pkt.ins_ns_from_1970 = Helper_Time.ConvertToNanosecondSince1970(ins);

            my_pkt.captured_buff = buffer;

            SaveToPcapFile(file_name, new Packet[] { my_pkt }, false, (uint)LinkType.Ethernet);
        }

        /// <summary>
        /// Parses the packet to protocol tree.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <param name="link_type">pcap sf_head.LinkType</param>
        /// <param name="tree">The tree.</param>
        public static void ParsePacketToProtocolTree(Packet packet, uint link_type, TreeView tree)
        {
            // Passes the packet and link_type through unchanged; Parse_Mode is read at call time.
            if (Parse_Mode == ParseMode.TsharkMode)
                Parser_Tshark.ParsePacketToProtocolTree(packet, link_type, tree);
            else
                Parser_DissectLib.ParsePacketToProtocolTree(packet, link_type, tree);
        }


        /// <summary>
        /// Parses the cap buffer to protocol tree.
        /// </summary>
        /// <param name="cap_buffer">The cap buffer.</param>
        ///  <param name="link_type">pcap sf_head.LinkType</param>
        /// <param name="tree">The tree.</param>
        public static void ParseCapBufferToProtocolTree(byte[] cap_buffer, uint link_type, TreeView tree)
        {
            if (Parse_Mode == ParseMode.TsharkMode)
                Parser_Tshark.ParseCapBufferToProtocolTree(cap_buffer, link_type, tree);
            else
                Parser_DissectLib.ParseCapBufferToProtocolTree(cap_buffer, link_type, tree);
        }

        /// <summary>
        /// Parses the pcap file to summary data table.
        /// </summary>
        /// <param name="pcap_file_name">Name of the pcap file.</param>
        /// <returns></returns>
        public static DataTable ParsePcapFileToSummaryDataTable(string pcap_file_name)
        {
            if (Parse_Mode == ParseMode.TsharkMode)
                return Parser_Tshark.ParsePcapFileToSummaryDataTable(pcap_file_name);
            else
                return Parser_DissectLib.ParsePcapFileToSummaryDataTable(pcap_file_name);
        }


        public static ColInfo ParseCapBufferToSummary(byte[] cap_buffer)
        {
            if (Parse_Mode == ParseMode.TsharkMode)
                return Parser_Tshark.ParseCapBufferToSummary(cap_buffer);
            else
                return Parser_DissectLib.ParseCapBufferToSummary(cap_buffer);
        }


        /// <summary>
        /// Applies the same trailing-value test as SaveToPcapFile. cap_buffer must hold at least 4
        /// bytes, or BitConverter.ToUInt32 throws.
        /// </summary>
        public static bool LastFourBytesIsCRC(byte[] cap_buffer)
        {
            int crc_pos = cap_buffer.Length - 4;
            uint pkt_crc = BitConverter.ToUInt32(cap_buffer, crc_pos);
            CCRC32 crc_comp = new CCRC32();
            crc_comp.Initialize();

            if (crc_comp.FullCRC(cap_buffer, (uint)crc_pos) == pkt_crc)
            {
                return true;
            }

            return false;
        }
    }
}
