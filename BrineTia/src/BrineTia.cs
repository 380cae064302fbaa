/*
 * Declares the byte-packed message layouts exchanged with chassis-mounted test boards: commands
 * such as traffic start, PHY writes, DHCP and firmware download, and reports such as counters,
 * board status and EEPROM contents. Most structs begin with the same four-byte address: a 16-bit
 * chassis id followed by one-byte board and port ids. Where Pack = 1 is set, every field sits
 * directly after the previous one with no padding. Fixed-length buffers use ByValArray, so the
 * marshaler copies exactly SizeConst elements, and each array should be allocated at that length
 * before a struct is marshalled. Explicit-layout structs act as C-style unions, overlaying several
 * views on the same bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace BrineTia
{
    /// <summary>
    /// With Pack = 1 this layout totals 86 bytes: the 4 address bytes, three 4-byte fields, the
    /// 6-byte SA, three more 4-byte fields, two 16-byte fields, then SIP_2 (4) and SIPv6_2 (16).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_STARTAUTOARPREPLY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_mask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway_IP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] usermap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan_tag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan2_tag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIPv6;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] gateway_IPv6;
        /// <summary>
        /// SIP_2 starts at byte 66 and SIPv6_2 at byte 70. Both come after every other field, so
        /// SIP keeps offset 4 and SIPv6 keeps offset 34.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIPv6_2;
    }

    /// <summary>
    /// The entryratio array must hold exactly 64 Knight_ENTRY_RATIO_T elements when marshalled. The
    /// 32-bit timeout follows the address at byte offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_STARTIMIXTXPKT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint timeout;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Knight_ENTRY_RATIO_T[] entryratio;
    }

    /// <summary>
    /// Packed to 24 bytes: the 4 address bytes, two 16-bit entry indexes, a 64-bit packet count at
    /// offset 8, a 32-bit timeout and two 16-bit fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_STARTTXPKT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort begin_entry_index;
        public ushort end_entry_index;
        public ulong total_packet_cnt;
        public uint timeout;
        public ushort interval;
        /// <summary>
        /// start_tx occupies the last two bytes of the 24-byte message, at offset 22.
        /// </summary>
        public ushort start_tx; //控制发送的开关
    }

    /// <summary>
    /// Differs from Knight_STM32_EEPROM_T by the four reserve1 bytes between SN and MAC. Here MAC
    /// starts at offset 20, there at offset 16, and this layout is 28 bytes against 22, so one
    /// cannot be read through the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_STM32_EEPROM_Repor_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] SN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserve1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MAC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] reserve2;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_STM32_EEPROM_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] SN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MAC;
    }

    /// <summary>
    /// Packed to 18 bytes. The enable flags are 16-bit and the percentages are 32-bit, so
    /// crc_error_percentage sits at offset 8 and drop_packet_percentage at offset 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_TAP_CONFIG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort forward_mode;
        public ushort enable_crc_error;
        public uint crc_error_percentage;
        public ushort enable_packet_drop;
        public uint drop_packet_percentage;
    }

    /// <summary>
    /// Unlike most layouts here, this one has no chassis/board/port prefix; it starts with the
    /// stream id and is 22 bytes long.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_TXSTREAMCOUNTERREPORT_T
    {
        public ushort indexID; //流ID
        /// <summary>
        /// The transmit packet count is split over TxPkt_H (16 bits) and TxPkt_L (32 bits), while
        /// TxByte is carried as one 64-bit field.
        /// </summary>
        public ushort TxPkt_H; //高位计数器
        public uint TxPkt_L; //低位计数器
        public ulong TxByte;
        public uint Sync1024Cnt; //1024流同步计数器
        public ushort SerialNum;//每个端口发送的流序号
    }

    /// <summary>
    /// Packed to 108 bytes. The first 22 bytes are the address, packet count, delay, two 4-byte
    /// VLAN fields and two 1-byte checksum-error flags. Four 20-byte groups for DA, SA, DIP and SIP
    /// follow, then three 16-bit UDP fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_UDP_START_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint pkt_cnt;
        public uint delay_mills;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan_qinq;
        public byte set_ip_chksum_err;
        public byte set_udp_chksum_err;
        /// <summary>
        /// Each address group has the same shape: a 32-bit mode, 6-byte a and b arrays, and a
        /// 32-bit delta. The dip and sip arrays are also 6 bytes each, like the da and sa ones.
        /// </summary>
        public uint da_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] da_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] da_b;
        public uint da_delta;
        public uint sa_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa_b;
        public uint sa_delta;
        public uint dip_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] dip_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] dip_b;
        public uint dip_delta;
        public uint sip_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sip_a;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sip_b;
        public uint sip_delta;
        public ushort src_port;
        public ushort dest_port;
        public ushort udp_len;
    }

    /// <summary>
    /// Packed to 12 bytes. PHY_Data_T carries the same register fields but puts IP101 before the
    /// value, so the two cannot be copied byte for byte into each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Knight_WRITEPHY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort reg_addr;
        public ushort shadow_reg_addr;
        public ushort phy_data;
        public ushort IP101;
    }

    /// <summary>
    /// No values are given, so Copper is 0 and Fiber is 1.
    /// </summary>
    public enum LinkStatusType
    {
        Copper,
        Fiber
    }

    /// <summary>
    /// Holds media followed directly by a one-byte mediamode; the total size depends on
    /// RMModule_MEDIATYPE_T.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MediaType_Change_Config_T
    {
        public RMModule_MEDIATYPE_T media;
        public byte mediamode;
    }

    /// <summary>
    /// Packed to 7 bytes. Here media is a plain 16-bit value rather than the media struct used by
    /// MediaType_Change_Config_T.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Mediatype_Simple_Config_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort media;
        public byte mediamode;
    }

    /// <summary>
    /// Carries 30 PHY_Data_T slots of 8 bytes each, 240 bytes after the 4-byte address. There is no
    /// addr_num byte, so data starts at offset 4 here but at offset 5 in MultiPHY_Data_T.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MultiPHY_Data_Report_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public PHY_Data_T[] data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MultiPHY_Data_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        /// <summary>
        /// addr_num is one byte before the array. The marshaler always copies all 30 data slots
        /// whatever addr_num holds, giving a 245-byte message.
        /// </summary>
        public byte addr_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public PHY_Data_T[] data;
    }

    /// <summary>
    /// Packed to 1528 bytes: the address, a 32-bit timestamp, a 16-bit length and a 1518-byte frame
    /// buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NIC_Rx_Report_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint timestamp;
        public ushort packetlength;//以重构后的数据长度为准
        /// <summary>
        /// The buffer is always marshalled at 1518 bytes whatever packetlength holds, so the length
        /// field, not the array length, tells how many bytes to use.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1518)]
        public byte[] packetdata;
    }

    /// <summary>
    /// A 20-byte header followed by the 1514-byte para union, 1534 bytes in all. The header is
    /// command id, client id, 32-bit sequence number, card type, sub-command, length, one-byte
    /// protocol version, four reserved bytes and one-byte group id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NU_SYS_PKT_FORMAT_T
    {
        public ushort cmdid;
        public ushort clientid;
        public uint seqnum;
        public ushort cardtype;
        public ushort subcmdid;
        public ushort length;
        public byte ProtocolVer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] reserved1;
        public byte groupid;
        public Nu_SYS_Para_Union para;
    }

    /// <summary>
    /// Same 6-byte layout as Nu_Knight_QUERY_T; PortStatus_T extends it with a 16-bit client_id.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NU_SYS_QUERY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public byte cardtype;
        public byte portstatus;
    }

    /// <summary>
    /// Just the 4-byte chassis/board/port address, which Nu_SYS_Para_Union overlays at offset 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NU_SYS_SIMPLE_TYPE_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Nu_Knight_QUERY_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public byte cardtype;
        public byte portstatus;
    }

    /// <summary>
    /// Size = 1514 fixes the union's size whatever its members need. All three members start at
    /// offset 0, so port_number shares its two bytes with simple.chasid and numofclient.chasid, and
    /// writing one member changes what the others read.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 1514)]
    public struct Nu_SYS_Para_Union
    {
        [FieldOffset(0)]
        public ushort port_number;
        [FieldOffset(0)]
        public NU_SYS_SIMPLE_TYPE_T simple;
        [FieldOffset(0)]
        public QUERYNUMOFCLIENT_RPT_T numofclient;
    }

    /// <summary>
    /// Four 16-bit fields, 8 bytes in all; 30 of these fill the data arrays of both MultiPHY
    /// structs.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PHY_Data_T
    {
        public ushort reg_addr;
        public ushort shadow_reg_addr;
        public ushort IP101;
        public ushort value;
    }

    /// <summary>
    /// Like the other PORT_* overlay structs that follow, this has no StructLayout attribute, so
    /// the C# default for structs applies: sequential layout with the runtime's default packing.
    /// </summary>
    public struct PORT_RXJITTERSTREAMCOUNTERREPORT_T
    {
        public ushort reserved;
        public ulong RxPkt;
        public uint InsTimeStamp;//两次报文时间戳之差
        public uint PreTimeStamp;//上一个报文的时间戳
        public uint MinTimeStamp;//最小的InsTimeStamp
        public uint MaxTimeStamp;//最大的InsTimeStamp
        public ulong RxIPChkSumErr;//IP检验和错误统计计数器
        public ulong RxByte;
        public uint RxRate;//总的接收速度
    }

    /// <summary>
    /// Two min/max latency pairs, suffixed 0 and 1, all 32-bit values.
    /// </summary>
    public struct PORT_RXSTREAM0LATENCYREPORT_T
    {
        public uint MinUSCLatency0;
        public uint MaxUSCLatency0;
        public uint MinUSCLatency1;
        public uint MaxUSCLatency1;
    }

    /// <summary>
    /// indexID sits at offset 4 here. PORT_STREAM_COUNTERREPORT_T instead puts a one-byte type at
    /// offset 4 and its index at 5, so the two headers are not interchangeable.
    /// </summary>
    public struct PORT_RXSTREAMCOUNTERREPORT_HEADER_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort indexID;//流ID
    }

    /// <summary>
    /// Every 64-bit counter except RxByte is preceded by its own 16-bit reserved field.
    /// </summary>
    public struct PORT_RXUSCSTREAMCOUNTERREPORT_T
    {
        public ushort reserved1;
        public ulong RxPkt;//接收包
        public ushort reserved2;
        public ulong RxBcast;
        public ushort reserved3;
        public ulong RxMcast;
        public ushort reserved4;
        public ulong RxCRCErr;
        public ushort reserved5;
        public ulong RxIPChkSumErr;//IP检验和错误统计计数器
        public ulong RxByte;
        public uint RxRate;//总的接收速度
    }

    public struct PORT_RXXTAGSTREAMCOUNTERREPORT_T
    {
        public ushort reserved1;
        public ulong RxPkt;//接收包
        public ulong RxByte;
        public uint RxRate;//接收速度
        public uint Sync1024Cnt;//1024流同步计数器
        public uint Latency;//接收时延
        public ushort SlotPortID;//slot[4:0],port[5:0]
        public ushort SerialNum;//每个端口发送的流序号
        /// <summary>
        /// From RxLostPkt on, each 64-bit counter again follows a 16-bit reserved field, as RxPkt
        /// does at the start.
        /// </summary>
        public ushort reserved2;
        public ulong RxLostPkt;//丢包计数器
        public ushort reserved3;
        public ulong RxSerialNumErr;//乱序计数器
        public ushort reserved4;
        public ulong RxIPChkSumErr;//IP检验和错误计数器
    }

    /// <summary>
    /// Has a 7-byte header: chasid at bytes 0-1, boardid at 2, portid at 3, type at 4 and index at
    /// 5-6. Five alternative counter views all start at offset 7 and share the same bytes, so the
    /// struct is 7 bytes plus its largest view. A value read through one view reinterprets whatever
    /// was written through another.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct PORT_STREAM_COUNTERREPORT_T
    {
        [FieldOffset(0)]
        public ushort chasid;
        [FieldOffset(2)]
        public byte boardid;
        [FieldOffset(3)]
        public byte portid;
        /// <summary>
        /// type is a single byte at offset 4. Nothing in the layout selects a view by itself, so
        /// code reading the report picks which overlay at offset 7 to use.
        /// </summary>
        [FieldOffset(4)]
        public byte type;
        [FieldOffset(5)]
        public ushort index;

        [FieldOffset(7)]
        public PORT_TXSTREAMCOUNTERREPORT_T tx_stream_cnt;

        [FieldOffset(7)]
        public PORT_RXXTAGSTREAMCOUNTERREPORT_T rx_xtag_stream_cnt;

        [FieldOffset(7)]
        public PORT_RXUSCSTREAMCOUNTERREPORT_T rx_general_stream_cnt;

        [FieldOffset(7)]
        public PORT_RXJITTERSTREAMCOUNTERREPORT_T rx_jitter_stream_cnt;

        [FieldOffset(7)]
        public PORT_RXSTREAM0LATENCYREPORT_T rx_latency_stream_cnt;

    }

    /// <summary>
    /// TxPkt and TxByte are full 64-bit fields here, unlike the split TxPkt_H/TxPkt_L in
    /// Knight_TXSTREAMCOUNTERREPORT_T.
    /// </summary>
    public struct PORT_TXSTREAMCOUNTERREPORT_T
    {
        public ushort reserved;
        public ulong TxPkt;
        public ulong TxByte;
        public uint Sync1024Cnt;
        public ushort SerialNum;//每个端口发送的流序号
    }

    /// <summary>
    /// Seven request views all at offset 0. The struct is as large as its largest member, and every
    /// view reinterprets the same bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct Para
    {
        [FieldOffset(0)]
        public RMModule_SIMPLETYPE_T simple;
        [FieldOffset(0)]
        public RMModule_SIMPLETYPE_CHAS_T simple_chas;
        [FieldOffset(0)]
        public RMModule_PING_T ping;
        [FieldOffset(0)]
        public RMModule_DBGWRITE_T dbgwr;
        [FieldOffset(0)]
        public RMModule_DBGREADCFG_T dbgread;
        [FieldOffset(0)]
        public RMModule_SETGROUP_T setgroup;
        [FieldOffset(0)]
        public RMModule_NICMODESEND_T nicmodesend;
    }

    /// <summary>
    /// 8 bytes: the 6-byte query layout plus a 16-bit client_id at offset 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PortStatus_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public byte cardtype;
        public byte portstatus;
        public ushort client_id;
    }

    /// <summary>
    /// 5 bytes; num_of_client is a single byte, so it ranges from 0 to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QUERYNUMOFCLIENT_RPT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public byte num_of_client;
    }

    /// <summary>
    /// Packed to 64 bytes. Firmware, PROM and hardware versions come as separate 16-bit major,
    /// minor and build fields, with their dates as 32-bit values. Serializable also lets .NET
    /// serialization handle the struct.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
    public struct RMModule_BOARDSTATUSREPORT_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;
        public uint generalstatus;
        public ushort FWMajorVersion;
        public ushort FWMinorVersion;
        public ushort PROMMajorVersion;
        public ushort PROMMinorVersion;
        public ushort HWMajorVersion;
        public ushort HWMinorVersion;
        public ushort HWBuildNo;
        public ushort FWBuildNo;
        public ushort PROMBuildNo;
        public ushort PCBVersion;
        public uint HWDate;
        public uint PROMDate;
        public uint FWDate;
        public ushort CtrlCardFPGAMajorVersion;
        public ushort CtrlCardFPGAMinorVersion;
        public ushort CtrlCardFPGABuildNo;
        public ushort Reserved;//保留
        public ushort BackboneVersion;
        /// <summary>
        /// MAC starts at offset 50, right after BackboneVersion.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MAC;
        public uint DetailError;//BIT自检错误内容
        public ushort my_chassis_id;//需要通过网络更改的原机箱ID
        public ushort signature;
    }

    /// <summary>
    /// Packed to 18 bytes: the address, a 16-bit status and six 16-bit version fields. This is a
    /// shorter set than RMModule_BOARDSTATUSREPORT_T, with no build numbers or dates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_CONNECTALIVEACK_T
    {
        public ushort chassis_id;
        public byte board_id;
        public byte port_id;
        public ushort status;
        public ushort FWMajorVersion;
        public ushort FWMinorVersion;
        public ushort PROMMajorVersion;
        public ushort PROMMinorVersion;
        public ushort HWMajorVersion;
        public ushort HWMinorVersion;
    }

    /// <summary>
    /// Laid out with Pack = 1, so every field's offset is the sum of the sizes before it. Changing
    /// any field or reserved size shifts everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_COUNTERREPORT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ulong RxBcast;
        public ulong RxMcast;
        public ulong RxUnicast;
        public ulong RxPause;
        public ulong RxVLAN;
        public ulong RxIPV4;
        public ulong RxDribbleErr;
        public ulong RxAlignErr;
        public ulong RxCRCErr;
        public ulong RxUnderSize;
        public ulong RxOverSize;
        public ulong RxGoodpkt;
        public ulong RxDIErr;
        public ulong RxIPChkSumErr;
        public ulong Rx64;
        public ulong Rx65_127;
        public ulong Rx128_255;
        public ulong Rx256_511;
        public ulong Rx512_1023;
        public ulong Rx1024_1522;
        public ulong RxCapture;
        public ulong HostRxQueFull;
        public ulong RxICMP;
        public ulong RxARP;
        public ulong RxFragmentErr;
        public ulong RxTCPChkSumErr;
        public ulong RxUDPChkSumErr;
        public ulong RxIPv4Fragment;
        public ulong RxIPv4Extension;
        public ulong RxXtag;
        public ulong RxGAPOver12;
        public ulong SDFR_DA;
        public ulong SDFR_SA;
        public ulong SDFR_VID;
        public ulong SDFR_VIDQinQ;
        public ulong SDFR_MPLS;
        public ulong SDFR_SIP;
        public ulong SDFR_DIP;
        public ulong SDFR_SP;
        public ulong SDFR_DP;
        public ulong SDFR_Xtag;
        public ulong SDFR_UDF;
        public ulong SDFR_MAC;
        public ulong APMPT_MAC;
        public ulong SDFR_DA2;
        public ulong SDFR_SA2;
        public ulong SDFR_VID2;
        public ulong SDFR_SIPv6;
        public ulong SDFR_DIPv6;
        public ulong SDFR_IPv6;
        public ulong SDFR_ICMPv6;
        public ulong SDFR_IGMP;
        public ulong RTPPacket;
        public ulong RxByte;
        public uint RxByteRate;
        public uint RxRate;
        public uint HostRxLLDP;
        public uint HostRx8021D;
        public ulong RxBertErr;
        public ulong RxOversizeCRCErr;
        /// <summary>
        /// TxPkt lands at byte 904. The sum is 4 address bytes, 432 for the 54 ulong counters up to
        /// RxByte, 16 for the four uint counters, 16 for RxBertErr and RxOversizeCRCErr, 180 for
        /// reserved1 and 256 for the two 32-element uint rate arrays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 180)]
        public byte[] reserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)32)]
        public uint[] RxByteRateArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)32)]
        public uint[] RxRateArray;

        //下方是发包结果。
        public ulong TxPkt;
        public ulong TxCol;
        public ulong TxMultiCol;
        public ulong TxExcCol;
        public ulong TxPausePacket;
        public ulong TxByte;
        public ulong TxTotalCol;
        public uint TxByteRate;
        public uint TxRate;
        public uint HostTx;
        public uint HostTxQ0;
        public uint HostTxQ1;
        public uint HostTxQ1Auto;
        /// <summary>
        /// The transmit block ends at byte 1304, where TxARPReply begins. From 904 it adds 56 for
        /// the seven ulong counters from TxPkt, 24 for the six uint counters, 64 for reserved2 and
        /// 256 for the two Tx rate arrays.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] reserved2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)32)]
        public uint[] TxByteRateArray;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)32)]
        public uint[] TxRateArray;
        //End

        public uint TxARPReply;
        public uint TxARPRequest;
        public uint TxICMPReply;
        public uint TxICMPRequest;
        public uint RxARPReply;
        public uint RxARPRequest;
        public uint RxICMPReply;
        public uint RxICMPRequest;
        public uint TxFramesOut;
        public uint RxAgeOut;
        public uint RxFramesDiscard;
        public uint RxFramesInErrors;
        public uint RxFramesIn;
        public uint RxTLVsDiscard;
        public uint RxTLVsUnrecognized;
        public uint reserved3;
        public uint TimeStamp;
        public uint TxICMPv6Reply;
        public uint TxICMPv6Request;
        public uint RxICMPv6Reply;
        public uint RxICMPv6Request;
        public uint TxNBSolicit;
        public uint TxNBAdvert;
        public uint RxNBSolicit;
        public uint RxNBAdvert;
        public uint TxRouterSolicit;
        public uint RxRouberAdvert;
        /// <summary>
        /// reserved4 and reserved5 are uint arrays of 6 and 2 elements (24 and 8 bytes). Like the
        /// byte arrays, they must be allocated at those lengths.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)6)]
        public uint[] reserved4;
        public uint UserSendIGMP;
        public uint UserSendUDP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)2)]
        public uint[] reserved5;
    }

    /// <summary>
    /// addr is carried as four bytes in array order. RMModule_DBGWRITE_T instead carries its
    /// address as a uint, written in the host's byte order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DBGREADCFG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] addr;
    }

    /// <summary>
    /// An 8-byte address/data pair, the same two fields RMModule_DBGWRITE_T places after its 4-byte
    /// address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DBGWRITE_ADDR_T
    {
        public uint address;
        public uint data;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DBGWRITE_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint address;
        public uint data;
    }

    /// <summary>
    /// Packed to 290 bytes; the 256-byte hostname buffer is always copied at full length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DHCPCONFIG_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint discover_timeout;
        public uint wait_timeout;
        //after server replay 
        public uint decline_delay;
        public uint ack_delay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] mac;
        /// <summary>
        /// The four 16-bit select and vary fields follow the 6-byte mac, starting at offset 26.
        /// </summary>
        public ushort select_mode;
        public ushort mac_vary;
        public ushort ip_vary;
        public ushort hostname_vary;
        //DHCP Options
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] hostname;
    }

    /// <summary>
    /// 12 bytes: the address plus two 32-bit repeat counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DHCPDISCOVER_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint discover_actiontimes; //0:ceaseless,=n actiontimes=n
        public uint request_actiontimes; //0:ceaseless,=n actiontimes=n
    }

    /// <summary>
    /// server_ip and client_ip are plain uints, so their bytes go out in the host's byte order; mac
    /// closes the 22-byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DHCPNORMAL_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint release_actiontimes; //0:ceaseless,=n actiontimes=n
        public uint server_ip;
        public uint client_ip;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] mac;
    }

    /// <summary>
    /// importfile is a fixed 100-byte buffer, always marshalled at full length. No string
    /// marshalling is declared, so a name must be encoded into bytes by the caller.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DOWNLOADFPGA_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] importfile;
    }

    /// <summary>
    /// Same 104-byte layout as RMModule_DOWNLOADFPGA_T.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_DOWNLOADFW_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] importfile;
    }

    /// <summary>
    /// Packed to 262 bytes: the address, a 16-bit Success_Flag and a 256-byte data block.
    /// Serializable allows .NET serialization.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
    public struct RMModule_EEPROMREPORT_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public ushort Success_Flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] Data;
    }

    /// <summary>
    /// 8 bytes per entry; entry_index is one byte, so indexes run from 0 to 255.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_ENTRY_RATIO_T
    {
        public byte entry_index;
        public byte reserved; //reserved to 0
        public ushort ratio; //速率比例
        public uint delay; //表项间隔，为tdelay_unit_t的整数倍
    }

    /// <summary>
    /// A stream table entry dominated by the 16000-byte user_pad_patn buffer. The marshaler copies
    /// that buffer in full every time, so each instance needs a 16000-element array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_FILLTXPKT_ADDENTRY_EX_T
    {
        public ushort chasid;
        public byte boardid;
        public byte portid;
        public uint entry_index; //流表项ID
        public uint interburst_gap; //保留
        public uint frame_gap; //表项间隔
        public uint loop_cnt;
        public uint rate_ctrl; //速率控制,单位kbps
        public ushort payload_patn; //第一个byte
        public ushort payload_ctrl; //随机数生成控制
        public ushort payload_pos; //用户自定义数据的位置
        public ushort enable_Xtag; //xtag header
        public ushort add_crc;
        public ushort add_error_crc;
        public ushort random_len;
        public ushort packet_len;
        public ushort next_index; //下一个表项索引
        public ushort null_entry; //１为空白表项
        public ushort stream_id; //匹配流ID
        public ushort Xtag_orient_SN; //当不为０时xtag_stream_id = stream_id * Xtag_orient_SN
        /// <summary>
        /// The DIP, SIP, DA, SA and VID vary settings come as three parallel groups of five 16-bit
        /// fields: first the modes, then the limits, then the deltas.
        /// </summary>
        public ushort DIP_vary_mode;
        public ushort SIP_vary_mode;
        public ushort DA_vary_mode;
        public ushort SA_vary_mode;
        public ushort VID_vary_mode;
        public ushort DIP_vary_limit;
        public ushort SIP_vary_limit;
        public ushort DA_vary_limit;
        public ushort SA_vary_limit;
        public ushort VID_vary_limit;
        public ushort DIP_vary_delta;
        public ushort SIP_vary_delta;
        public ushort DA_vary_delta;
        public ushort SA_vary_delta;
        public ushort VID_vary_delta;
        public ushort header_len;
        public byte lengthMode;          // 0=固定；1 = 递增；2 = 递减；3 = 治变
        public byte lengthStepNo;  //治变步进组，则以1，FixMix，2，Inc，3，Dec，4，IncDec分组一直增加，branch_flag!=0时， 不进行治变
        public ushort lengthStart; //治变起始的数据长度
        /// <summary>
        /// lengthStep must hold exactly 8 ushorts (16 bytes).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public ushort[] lengthStep; //每个治变的长度范围
        public ushort enable_VLAN;   //关闭或关闭VLAN tag,把VLAN ID写为0即可关闭
        public ushort enable_QinQ;   //关闭或关闭VLAN tag,把VLAN ID写为0即可关闭
        public ushort enable_IPv4;
        public ushort reset_IPChkSum; //重新计算ip的检验和
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16000)]
        public byte[] user_pad_patn;//用户自定义的净填充字节
    }
}
