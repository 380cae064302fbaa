using System;
using System.Linq;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using CommonUse;

namespace BrineTia
{
    #region NuDevice
    #region 结构转换
    #region 除状态下报告的信息
    /// <summary>
    /// Report body for the brief PHY report. Pack = 1 keeps every field at its byte offset with no
    /// padding, so the layout matches the device's wire format byte for byte; removing it would let
    /// the marshaller insert gaps and shift every field after the first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PHY_BRIEF_REPORT_T
    {
        /// <summary>
        /// The address header of chassis (16 bits), board (8 bits) and port (8 bits) starts nearly
        /// every command and report here, taking 4 bytes; keep its order and widths identical
        /// across structs.
        /// </summary>
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort Copper_Link_Partner_Ability;  // copper side link partner ability
        public ushort Fiber_Link_Partner_Ability;   // fiber side link partner ability

        /// <summary>
        /// ByValArray with SizeConst makes the marshaller copy exactly 20 bytes; an array of
        /// another length assigned before marshalling is padded or rejected rather than resizing
        /// the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] version;

        /// <summary>
        /// Sixteen uints make 64 reserved bytes; they must stay so the total size matches the
        /// report length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public uint[] reserved2;
    }

    /// <summary>
    /// Ping report body. The name lacks the final T of REPORT, but the struct is used as it stands.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PINGREPOR_T
    {
        public ushort chassis_id;       // Chassis ID
        public byte board_id;           // Slot ID
        public byte port_id;            // Port ID

        /// <summary>
        /// Only bit0 and bit1 are defined; test them with masks rather than comparing the whole
        /// value to zero.
        /// </summary>
        public ushort ping_status;      // bitmap：bit0 -- PING - 0:ok, 1:failed; bit1 -- DBG  - 0:ok, 1: failed;
        public ushort report_index;     // report index
        /// <summary>
        /// Although named reserved, these two fields carry the upper halves of wider counters, so
        /// they cannot be reused.
        /// </summary>
        public ushort reserved1;        /* the higher 16bit of timestamp counter */
        public ushort reserved2;        /* the higher 16bit of interval */
        /// <summary>
        /// Fixed 64-byte reply payload; a shorter reply still occupies all 64 bytes in the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] reply_data;
    }
    #endregion


    #region 协议格式
    /// <summary>
    /// IPv4 ping command parameters. Addresses are raw 4-byte arrays, so byte order is whatever the
    /// caller writes into them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PING_T
    {
        public ushort chasid;            // chassis id
        public byte boardid;             // board id
        public byte portid;              // port id

        /// <summary>
        /// Each of these byte arrays must be allocated with its SizeConst length before the struct
        /// is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP;               // Destination IPv4 Address

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;               // source IPv4 address

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway_IP;        // PING_GATEWAY_IP

        public ushort num_of_arp;        // number of ARP packets to send

        public ushort num_of_ping;       // number of packets to send

        public uint length;              // length of each packet to be sent
        public uint timeout;             // time out value

        public uint delay;               // delay
        /// <summary>
        /// Set to 1 to configure only; any other value also sends the pings.
        /// </summary>
        public ushort configure_only;    // if configure_only=1, will not send ping after config
        public ushort net_mask;          // net mask

        /// <summary>
        /// The 6-byte MAC comes last; the struct size depends on this ordering.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] myMAC;             // MAC address of LRM
    }
    /// <summary>
    /// IPv6 variant of the ping command. Its fields mirror RMModule_PING_T, but the addresses are
    /// 16 bytes and NDP replaces ARP, so the two layouts differ in size and are not
    /// interchangeable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PINGv6_T
    {
        public ushort chasid;            // chassis id
        public byte boardid;             // board id
        public byte portid;              // port id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DIP;               // Destination IPv6 Address

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIP;               // source IPv6 address

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] gateway_IP;        // PING_GATEWAY_IPv6

        public ushort num_of_ndp;        // number of NDP packets to send

        public ushort num_of_ping;       // number of packets to send

        public uint length;              // length of each packet to be sent
        public uint timeout;             // time out value

        public uint delay;               // delay
        public ushort configure_only;    // if configure_only=1, will not send ping after config
        /// <summary>
        /// Only 16 bits are available here, although it is paired with 128-bit addresses.
        /// </summary>
        public ushort net_mask;          // net mask

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] myMAC;             // MAC address of LRM
    }

    /// <summary>
    /// Outer command envelope. The header before para takes 2+2+4+2+2+7+1 = 20 bytes, so para
    /// always begins at offset 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PKT_FORMAT_T
    {
        public ushort cmdid;            // command id
        public ushort clientid;         // client id
        public uint seqnum;             // sequence number
        public ushort cardtype;         // card type
        public ushort subcmdid;         // sub command id

        /// <summary>
        /// Seven reserved bytes together with groupid bring the header to 20 bytes; changing this
        /// count moves para.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public byte[] reserved1;

        public byte groupid;            // group id
        /// <summary>
        /// The size and layout of Para decide the total packet length.
        /// </summary>
        public Para para;               // command parameters
    }
    #endregion
    #region 报告格式
    // REPORT - Packet Captured

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PKTCAPTURED_T
    {
        /// <summary>
        /// Captured-frame report. The 0x4000-byte buffer makes the struct about 16 KB, so
        /// marshalling it allocates a large buffer on each report.
        /// </summary>
        public ushort chasid;           // Chassis id
        public byte boardid;            // Slot id
        public byte portid;             // Port id

        /// <summary>
        /// Only the first frame_len bytes of captured hold frame data; the rest of the fixed buffer
        /// is padding.
        /// </summary>
        public ushort frame_len;        // length of a captured frame

        /// <summary>
        /// Counts the captures still to come; zero indicates the last frame of the capture.
        /// </summary>
        public ushort remaining_capture;/* captured packet remain counter */
        public uint capture_type;       /* type of captured packet */
        public uint preamble_cnt;
        /// <summary>
        /// Only the low 32 bits of the timestamp are present, so the value wraps, and ordering
        /// across a wrap needs care.
        /// </summary>
        public uint rx_timestamp;       /* lower 32 bits of timestampe. */
        /// <summary>
        /// 0X4000 is 16384 bytes, the fixed capture buffer size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0X4000)]
        public byte[] captured;         // capture packet data
    }
    #endregion

    #region 配置格式

    //SIMPLE TYPE
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SIMPLETYPE_T
    {
        /// <summary>
        /// The minimal command body, used by commands that only address a port.
        /// </summary>
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id
    }

    //SIMPLE TYPE CHAS
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SIMPLETYPE_CHAS_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id
        /// <summary>
        /// Chassis id of this unit: 0 means the host main card, 0x1 to 0xfe are chassis, and 0xff
        /// is the upper bound.
        /// </summary>
        public ushort my_chas_id;       /* Chassis id of this L47.
                                          * 0x1~0xfe(0xff is the max value.0 means host maincard.)
                                          */
    }

    /// <summary>
    /// UDP traffic generation command. The a/b pairs bound a range that each mode selects over,
    /// stepped by the matching delta.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_UDP_START_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        /// <summary>
        /// Both counts below are raw 32-bit values sent as is.
        /// </summary>
        public uint pkt_cnt;

        public uint delay_mills;

        /*0xffffffff:None, 0x81000000:check the highest bit, 0x81111111:don't check*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan;

        /// <summary>
        /// Second tag for QinQ, in the same 4-byte form as vlan.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan_qinq;

        /// <summary>
        /// Each is a single byte, not a bool; the marshaller writes these bytes as given.
        /// </summary>
        public byte set_ip_chksum_err;  //0:no,1:yes
        public byte set_udp_chksum_err; //0:no,1:yes

        /// <summary>
        /// Mode fields are 32-bit, although only 0 and 1 are documented.
        /// </summary>
        public uint da_mode;   // 0~1
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] da_a;   // network order

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] da_b;   // network order

        public uint da_delta; // step of da

        public uint sa_mode;  // [0~1]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa_a;  // network order

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sa_b;  // network order

        public uint sa_delta; // step of sa

        public uint dip_mode;  //[0~1]
        /// <summary>
        /// IP ranges reuse 6-byte arrays, so an IPv4 address fills only part of each array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] dip_a;  // network order

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] dip_b;  //network order

        public uint dip_delta; // step of dip

        public uint sip_mode; //[0~1]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sip_a;   //network order

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] sip_b;  //network order

        public uint sip_delta; // step of sip


        /// <summary>
        /// The caller must byte-swap these ports, for example with IPAddress.HostToNetworkOrder,
        /// because the marshaller writes ushorts in host order (little-endian on Windows).
        /// </summary>
        public ushort src_port; //network order
        public ushort dest_port; //nernork order
        public ushort udp_len; //network order
    };


    /// <summary>
    /// Tap configuration. With Pack = 1 the uint after each ushort sits unaligned, at offsets 8 and
    /// 14.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_TAP_CONFIG_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort forward_mode;
        public ushort enable_crc_error;
        /// <summary>
        /// Percentages are raw uints with no scale stated; the device decides how to read them.
        /// </summary>
        public uint crc_error_percentage;
        public ushort enable_packet_drop;
        public uint drop_packet_percentage;
    };


    /// <summary>
    /// Port configuration. The defaults noted in the comments are not applied by the struct; a new
    /// instance holds zeros, so EnableTX and EnableRX must be set explicitly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_PORTCONFIG_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public byte Led1_data;
        public byte Led2_data;
        public byte Led3_data;
        public byte Led4_data;

        public byte Led1_blink;
        public byte Led2_blink;
        public byte Led3_blink;
        public byte Led4_blink;

        public ushort EnableTX;        // Enable TX (default value: 1)

        public ushort EnableTXFC;      // Enable Pause Frames transmission (default value: 0)
        public ushort EnableRX;        // Enable RX (default value: 1)

        public ushort EnableRXFC;      // Enable Pause Frames reception (default value: 0)
        public ushort Reset_extphy;    // 1-->reset external PHY

        public ushort FPGA_phypolling; // 1-->Enable FPGA to check MII link information and the incoming messages

        public ushort MAC_mode;        // None used at this moment

        public ushort LinkMedia;       // Configure Media Speed: Copper or Fiber   (default val: copper)

        public ushort Giga_mode;       // Configure Ethernet Link Speed (default: 1000M)

        public ushort EnableAutoMDIX;  // Configure Auto MDIX (automatic crossover)

        /// <summary>
        /// The unit is 100 Mbps or 10 Kpps; for example, 10 means 1000 Mbps.
        /// </summary>
        public uint Max_Rx_bitrate;    // Max RX bitrate in multiple of 100Mbps/10Kpps

        public ushort EnableBCMMode;   // Enable Compatible mode for PHY vendor Broadcom, used to calculate iPG

        public ushort RxXTAGCheckOffset; // RxXTAG check offset

        public ushort TxXTAGOffset;      // Tx XTAG offset

        /// <summary>
        /// One bit per board; a 1 bit asks the host to do the counting for that board.
        /// </summary>
        public ushort HostTxCount;       // bitmap，每个bit代表一个单板，为‘1’表示需要Host进行统计

        public ushort DisableXtagTS;     // disable/enable xtag timestamp

        public ushort TxDIOffset;        // Tx DI offset

        public ushort RxDIOffset;        // Rx DI offset

        public ushort EnableXTAGDI;      // whether using xtag to do port latency measurement

        /// <summary>
        /// A default struct writes 0 here rather than the stated 0xff default.
        /// </summary>
        public byte EnableDIC;           // default 0xff//EnableDIC:01~04. 0:close. D8 EnableDIC:   0:reject; 1:clock;2:DIC  3:FPGA(loopback/standby)
        public byte SFPNetworkDriverMode;// 0:RJ45 1: NetworkDriver 2:excalibur3
        /// <summary>
        /// The three trailing bytes end the struct with no padding.
        /// </summary>
        public byte TxPacketAlignsOn64bits;
    }

    /// <summary>
    /// Register-address part of a PHY read, without the port header; it matches the tail of
    /// RMModule_READPHY_T.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_READPHY_ADDR_T
    {
        public ushort reg_addr;            /* reg addr to read */
        /// <summary>
        /// A value of 0 means no shadow register is used.
        /// </summary>
        public ushort shadow_reg_addr;     /* shadow register address. ignored if 0 */
        public ushort IP101;               // whether IP101
    }

    // READ PHY
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_READPHY_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id
        public ushort reg_addr;            /* reg addr to read */
        public ushort shadow_reg_addr;     /* shadow register address. ignored if 0 */
        public ushort IP101;               // whether IP101
    }

    /// <summary>
    /// Receive filter setup. The begin/end pairs bound each match range, and SDFR_mode0 selects
    /// which ranges combine.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXCONFIGUE_SETSDFR_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA_begin;                 /* Range of addr[6].(network order)for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA_begin;                 /* Range of addr[6].(network order)for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA_end;

        /* The following configuration is dedicated for 10/25G card */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA2_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA2_end;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA2_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA2_end;

        /// <summary>
        /// VID 0xfff disables the VID limit; only the low 12 bits form a VLAN id.
        /// </summary>
        public ushort VID_begin;                   /* Range of 802.1q vid[1:0] for LRM Filtering. 
                                                     * if(VID==0xfff), no limitation for VID */
        public ushort VID_end;
        public ushort VIDQinQ_begin;                   /* Range of 802.1q vid[1:0] for LRM Filtering. 
                                                     * if(VID==0xfff), no limitation for VID */
        public ushort VIDQinQ_end;
        public ushort VID2_begin;                   /* Range of 802.1q vid[1:0] for LRM Filtering. 
                                                     * if(VID==0xfff), no limitation for VID */
        public ushort VID2_end;

        public uint MPLS_begin;
        public uint MPLS_end;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP_begin;               /* Range of Dest IP address for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_begin;               /* Range of Sour IP address for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_end;

        /// <summary>
        /// These arrays hold only 4 bytes, not a full 128-bit IPv6 address, and the size must stay
        /// 4 to keep the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIPv6_begin; //Range of Dest IPv6 address for LRM Filtering 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIPv6_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIPv6_begin; // Range of Source IPv6 address for LRM Filtering 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIPv6_end;

        public ushort DP_begin;               /* Range of UDP/TCP/SPI Dest Port for LRM Filtering */
        public ushort DP_end;
        public ushort SP_begin;               /* Range of UDP/TCP/SPI Source Port for LRM Filtering */
        public ushort SP_end;

        public uint UDF_begin;                /* UDF begin value need to filter.*/
        public uint UDF_end;                  /* UDF end value need to filter.*/
        /// <summary>
        /// Offset range 0 to 63; 64 units cover 512 bits, so each unit is 8 bits.
        /// </summary>
        public uint UDF_offset;               /* UDF offset 0~63  a total of 512bit */

        /// <summary>
        /// A packed bitfield: bit0 is enable and bit1 selects AND/OR, and the other fields sit at
        /// the bit positions given.
        /// </summary>
        public uint APMPT_MACA;             /* [0] enable or disable, [1] 0:and 1:or [9:16]=offset,
                                               ['5:8]=lenth, APMT_MAC place in RXFLT */
        public uint APMPT_MACB;             /* APMT_MAC: mac value, place in RXTID.[63:48]='0',[47:0]=MAC*/
        /// <summary>
        /// The values 0 to 4 choose how address, VID and MPLS matching combine.
        /// </summary>
        public uint SDFR_mode0;             /*GMAC：0:addr&VID；1:addr|VID;2:addr;3:VID;4:MPLS MPLSS*/
        public uint SDFR_mode1;               /*bit[4]: DIP, SIP[0]=DIP 1=SIP*/
    }

    /// <summary>
    /// Receive operation: the same filter layout as SETSDFR, followed by capture settings. Keep the
    /// shared prefix identical between the two.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXOP_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA_begin;                /* Range of addr[6].(network order)for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA_begin;                /* Range of addr[6].(network order)for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA_end;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA2_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] DA2_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA2_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA2_end;

        public ushort VID_begin;                  // Range of 802.1q vid[1:0] for LRM Filtering. 
        public ushort VID_end; // if(VID==0xfff), no limitation for VID 
        public ushort VIDQinQ_begin;                  // Range of 802.1q vid[1:0] for LRM Filtering. 
        public ushort VIDQinQ_end; // if(VID==0xfff), no limitation for VID 
        public ushort VID2_begin;                  // Range of 802.1q vid[1:0] for LRM Filtering. 
        public ushort VID2_end; // if(VID==0xfff), no limitation for VID 
        public uint MPLS_begin;
        public uint MPLS_end;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP_begin;               /* Range of Dest IP address for LRM Filtering */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIP_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_begin;               // Range of Sour IP address for LRM Filtering 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_end;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIPv6_begin;                //Range of Dest IPv6 address for LRM Filtering 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] DIPv6_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIPv6_begin;               // Range of Source IPv6 address for LRM Filtering 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIPv6_end;

        public ushort DP_begin;               // Range of UDP/TCP/SPI Dest Port for LRM Filtering 
        public ushort DP_end;
        public ushort SP_begin;               // Range of UDP/TCP/SPI Source Port for LRM Filtering 
        public ushort SP_end;

        public uint UDF_begin;                // UDF begin value need to filter.
        public uint UDF_end;                 // UDF end value need to filter.
        public uint UDF_offset;               // UDF offset 0~63  a total of 512bit

        public uint APMPT_MACA;             // [0] enable or disable, [1] 0:and 1:or [9:16]=offset, ['5:8]=lenth, APMT_MAC place in RXFLT
        public uint APMPT_MACB;             // APMT_MAC: mac value, place in RXTID.[63:48]='0',[47:0]=MAC
        public uint SDFR_mode0;             //GMAC：0:addr&VID；1:addr|VID;2:addr;3:VID;4:MPLS; MPLSS;
        public uint SDFR_mode1;               //bit[4]: DIP, SIP[0]=DIP 1=SIP

        /// <summary>
        /// Four 32-bit maps give 128 bits of capture-mode selection.
        /// </summary>
        public uint capture_mode_map;
        public uint capture_mode_map1;
        public uint capture_mode_map2;
        public uint capture_mode_map3;

        /// <summary>
        /// 0xffff selects the maximum length.
        /// </summary>
        public ushort capture_len;          /* len of capture packet. 0xffff-->max-1(for base on D22 byte from end of Preamble).*/
        /// <summary>
        /// 0xffff means data length and 0 means packet length; values 1 to 0xfffe are multiplied by
        /// 256, so 2 gives 512 bytes.
        /// </summary>
        public ushort capture_len_mode;     /* 0xffff:data_len, 0:packet_len, 1..0xfffe:configured value-->(capture_len*256) */
        public ushort direct_report_mode;   /* packet direct report mode */
        public ushort jumbo_mode;           // Jumbo mode
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_WRITEPHY_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort reg_addr;                /* reg addr to write */
        /// <summary>
        /// A value of 0 means no shadow register; on some cards this field carries a page number
        /// instead.
        /// </summary>
        public ushort shadow_reg_addr;         /* shadow register address. ignored if 0. D16：“reg_page_num” */
        public ushort phy_data;                /* data to write */
        public ushort IP101;                   // whether is IP101
    }

    /// <summary>
    /// Transmit start. With Pack = 1, total_packet_cnt sits at offset 8 and is not 8-aligned.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_STARTTXPKT_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id
        public ushort begin_entry_index;    // transmit packet begin from this index
        public ushort end_entry_index;      // transmit packets end at this index
        public ulong total_packet_cnt;      // total packet-transmitted count
        /// <summary>
        /// In milliseconds. 0 stamps the time once at start, and a nonzero value restamps after
        /// each timeout; the timestamp tick is 20 ns.
        /// </summary>
        public uint timeout;                /* time to timeout unit(ms)
                                         * timeout == 0, update timestamp just once at begining;
                                         * timeout != 0, update timestamp timely after each time out;
                                         * timestamp resolution: 20ns.
                                         */
        public ushort interval;             // iPG
        /// <summary>
        /// Gates the start on a condition rather than starting immediately.
        /// </summary>
        public ushort start_tx;             // Conditional start
    }

    /// <summary>
    /// IMIX transmit with 64 ratio entries. The size depends on RMModule_ENTRY_RATIO_T, and the
    /// array must hold exactly 64 elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_STARTIMIXTXPKT_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public uint timeout;            /* time to timeout unit(ms)
                                           * timeout == 0, update timestamp just once at begining;
                                           * timeout != 0, update timestamp timely after each time out;
                                           * timestamp resolution: 20ns. D32 default:500 ms.
                                           */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public RMModule_ENTRY_RATIO_T[] entryratio;
    }

    /// <summary>
    /// Group setup. Four 32-bit maps give 128 member bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SETGROUP_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        /// <summary>
        /// This is 32 bits wide, while chasid elsewhere is 16 bits.
        /// </summary>
        public uint group_chas_id;      // chassis id of the group
        public uint group_member_map1;  // group member bitmap
        public uint group_member_map2;
        public uint group_member_map3;
        public uint group_member_map4;
        /// <summary>
        /// A trailing single byte; no padding follows because of Pack = 1.
        /// </summary>
        public byte group_id;           // group id
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SETLOOPBACK_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort mode;             // loopback mode
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SETRXBERT_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort enable_BERT;
        public ushort enable_BERT_sync_once;
        public ushort enable_BERT_sync;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SETRXXTRAILER_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public ushort enable_DI;
        public ushort reserved;

        /// <summary>
        /// An 8-byte signature that must be allocated at exactly 8 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] signature;
    }

    /// <summary>
    /// Stream counter setup. The report maps are byte arrays of 64, 64 and 512 bytes, so the
    /// structure is large.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_SETSTREAMCOUNTER_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        public uint RxUSCBaseID0;
        public uint RxUSCBaseID1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] TXReportMap;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] RXUSCReportMap0;

        /// <summary>
        /// RXUSCReportMap1 is eight times as long as map0, at 512 bytes against 64.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] RXUSCReportMap1;

        /// <summary>
        /// Each type byte takes a value matching Stream_Counter_Type.
        /// </summary>
        public byte RxUSCType0;
        public byte RxUSCType1;
        public byte RxUSCJitterMode0;
        public byte RxUSCJitterMode1;
        public byte RxUSCLatencyMode;
        public byte reserved;
    }

    #endregion
    #region 报告计数器类型
    // defines of functional ReportID
    public enum ReportID
    {
        /// <summary>
        /// Acknowledgement ids have bit 15 set (0x8000 and up), while report ids sit below 0x8000,
        /// except the link status and EEPROM read entries, which use the 0x80xx range.
        /// </summary>
        QUERY_ACK_ID = 0x80FE,                  // ReportID ,0x80FE = 33,022
        QUERYNUMOFCLIENT_ACK_ID = 0x80F9,                       // ReportID ,0x80F9 = 33,017
        RMModule_MEDIATYPE_ACK_ID = 0x8002,
        RMModule_FILLTXPKT_ACK_ID = 0x8003,
        RMModule_STARTTXPKT_ACK_ID = 0x8004,
        RMModule_STOPTXPKT_ACK_ID = 0x8005,
        RMModule_PAUSETXPKT_ACK_ID = 0x8006,
        RMModule_RESUMETXPKT_ACK_ID = 0x8007,
        RMModule_STARTRXCAP_ACK_ID = 0x8008,
        RMModule_STOPRXCAP_ACK_ID = 0x8009,
        RMModule_STARTCTRSTAT_ACK_ID = 0x800A,
        RMModule_STOPCTRSTAT_ACK_ID = 0x800B,
        RMModule_READCTRSTAT_ACK_ID = 0x800C,
        RMModule_CLEARCTRSTAT_ACK_ID = 0x800D,
        RMModule_DOWNLOADFW_ACK_ID = 0x800E,
        RMModule_LINKSTATUS_ACK_ID = 0X800F,
        RMModule_BOARDSTATUS_ACK_ID = 0X8010,
        RMModule_WRITEPHY_ACK_ID = 0X8011,
        RMModule_READPHY_ACK_ID = 0X8012,
        RMModule_PING_ACK_ID = 0X8014,

        RMModule_DBGWRITE_ACK_ID = 0X8015,
        RMModule_DBGREAD_ACK_ID = 0X8016,


        RMModule_SETGROUP_ACK_ID = 0x8017,             // SETGROUP ACK
        RMModule_GETGROUP_ACK_ID = 0x8018,             // GETGROUP ACK

        RMModule_CLEARTIMESTAMPID_ACK_ID = 0x8019,
        RMModule_SETRXXTRAILER_ACK_ID = 0x801A,            // SET RX XTRAILER ACK

        RMModule_SETLOOPBACK_ACK_ID = 0x801F,
        RMModule_STARTAUTOARPREPLY_ACK_ID = 0x8021,            // STAR ARP Reply ACK
        RMModule_STOPAUTOARPREPLY_ACK_ID = 0x8022,             // STOP ARP Reply ACK
        RMModule_DOWNLOADFPGA_ACK_ID = 0x8024,
        /// <summary>
        /// This is out of numeric order at 0x8093; the values are fixed by the device, so none may
        /// be renumbered.
        /// </summary>
        RMModule_PORTCONFIG_ACK_ID = 0x8093,              // SET PORT CONFIG ACK

        RMModule_NICMODE_ACK_ID = 0x8028,

        RMModule_SETSTREAMCTR_ACK_ID = 0x802B,             // SET STREAM COUNTER ACK
        RMModule_STARTSTREAMCTR_ACK_ID = 0x802C,            // START STREAM COUNTER ACK
        RMModule_STOPSTREAMCTR_ACK_ID = 0x802D,             // STOP STREAM COUNTER ACK
        RMModule_READSTREAMCTR_ACK_ID = 0x802E,             // READ STREAM COUNTER ACK
        RMModule_CLEARSTREAMCTR_ACK_ID = 0x802F,				// CLEAR STREAM COUNTER ACK
        /// <summary>
        /// Values in the 0x80E0 range are mixed with reports; match on exact values, not ranges.
        /// </summary>
        RMModule_SET_OSC_CLOCK_ACK_ID = 0x80E2,
        RMModule_TAP_CONFIG_ACK_ID = 0x80E3,
        RMModule_DPHYBRIEF_ACK_ID = 0x8036,

        RMModule_RXBERT_ACK_ID = 0x8050,                // RXBERT ACK

        // Defines of functional Report ID
        RMModule_COUNTERREPORT_ID = 0x0100,
        /// <summary>
        /// Report ids place the kind in the high byte, for example 0x0200 for capture and 0x0700
        /// for ping.
        /// </summary>
        RMModule_LRPG_COUNTERREPORT_ID = 0x0120,
        RMModule_PKTCAPTURED_ID = 0X0200,
        RMModule_TXENDREPORT_ID = 0X0300,
        RMModule_BOARDSTATUSREPORT_ID = 0X0500,
        RMModule_READPHYREPORT_ID = 0X0600,
        RMModule_PINGREPORT_ID = 0X0700,
        /// <summary>
        /// 0x80FC falls in the acknowledgement range even though it is a report.
        /// </summary>
        RMModule_LINKSTATUSREPORT_ID = 0x80FC,   // RMModule_LINKSTATUSREPORT_ID
        RMModule_STREAMCounterREPORT_ID = 0x1500,  // RMModule_STREAMCounterREPORT_ID
        RMModule_DBGREPORT_ID = 0x0b00,
        RMModule_EEPROMREPORT_ID = 0x1E00,
        RMModule_PORTSTATUSREPORT_ID = 0x0E00,
        RMModule_NICMODEREPORT_ID = 0x1300,
        /// <summary>
        /// An acknowledgement listed among reports; its value 0x80E0 must stay unique.
        /// </summary>
        RMModule_EEPROMREAD_ACK_ID = 0x80E0,
        RMModule_RDPHYBRIEF_REPORT_ID = 0x1B00,
    };

    // stream counter types
    public enum Stream_Counter_Type
    {
        /// <summary>
        /// The values are not in declaration order: the General kinds take the odd values 3 and 5,
        /// between the JitterOff kinds at 2 and 4. Compare by value, not by position.
        /// </summary>
        Tx = 1,
        RxUsc0XTAGJitterOff = 2,
        RxUsc1XTAGJitterOff = 4,
        RxUsc0General = 3,
        RxUsc1General = 5,
        RxUsc0XTAGJitterOn = 6,
        RxUsc1XTAGJitterOn = 7,
        RxHardwareLatency = 8,
    }

    /// <summary>
    /// Transmit stream counter. The packet count is split into a 16-bit high part and a 32-bit low
    /// part, giving 48 bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_TXSTREAMCOUNTERREPORT_T
    {
        public ushort indexID;                   /* Index of port in multiple  LRM, converted by LRU */
        /// <summary>
        /// The full count is ((ulong)TxPkt_H &lt;&lt; 32) | TxPkt_L; for example, H = 1 and L = 5
        /// give 4294967301.
        /// </summary>
        public ushort TxPkt_H;         // number of Tx packets
        public uint TxPkt_L;         // number of Tx packets
        public ulong TxByte;         // number of Tx bytes
        public uint Sync1024Cnt;     // number of times of sync-ing every 1024 us PPS signal
        public ushort SerialNum;       // the latest transmitted packet's serial number, for test only
    }
    /// <summary>
    /// XTAG receive counter. Every _H/_L pair joins as high &lt;&lt; 32 | low into 48 bits.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXXTAGSTREAMCOUNTERREPORT_T
    {
        public ushort indexID;                   /* Index of port in multiple  LRM, converted by LRU */
        public ushort RxPkt_H;         // number of Rx packets
        public uint RxPkt_L;         // number of Rx packets
        public ulong RxByte;         // number of Rx bytes
        /// <summary>
        /// By its comment, one flag bit selects packets per second against Mbps or Kpps for the
        /// rest; test the flag before scaling.
        /// </summary>
        public uint RxRate;            //bit7 packet number per second; bit1-bit7 bit number per second in Mbps or packets per second number in Kpps;
        public uint Sync1024Cnt;     // number of times of sync-ing every 1024 us PPS signal
        public uint Latency;         // latest measured latency
        public ushort SlotPortID;      // Slot ID
        public ushort SerialNum;       // the latest transmitted packet's serial number, for test only
        public ushort RxLostPkt_H;     // number of missing packets
        public uint RxLostPkt_L;     // number of missing packets
        public ushort RxSerialNumErr_H;// number of serial number error
        public uint RxSerialNumErr_L;// number of serial number error
        public ushort RxIPChkSumErr_H; //bitmap：IP check sum error
        public uint RxIPChkSumErr_L; //bitmap：IP check sum error
    }
    /// <summary>
    /// USC receive counter. Only some of its counters are valid, depending on the card
    /// configuration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXUSCSTREAMCOUNTERREPORT_T
    {
        public ushort indexID;                   /* Index of port in multiple  LRM, converted by LRU */
        public ushort RxPkt_H;         // number of Rx packets
        public uint RxPkt_L;         // number of Rx packets
        public ushort RxBcast_H;       // number of Rx broadcast packets
        public uint RxBcast_L;       // number of Rx broadcast packets                               // valid when configurable counters in 10-MPTn indicate so
        public ushort RxMcast_H;       // number of Rx multicast packets
        public uint RxMcast_L;       // number of Rx multicast packets
        public ushort RxCRCErr_H;      // number of Rx packets with CRC error
        public uint RxCRCErr_L;      // number of Rx packets with CRC error
        public ushort RxIPChkSumErr_H; //bitmap：IP check sum error
        public uint RxIPChkSumErr_L; //bitmap：IP check sum error
        public ulong RxByte;         // number of Rx bytes
        public uint RxRate;            //bit7 packet number per second; bit1-bit7 bit number per second in Mbps or packets per second number in Kpps;
    }

    /// <summary>
    /// Jitter counter. The timestamps are raw 32-bit values in device ticks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXJITTERSTREAMCOUNTERREPORT_T
    {
        public ushort indexID;                   /* Index of port in multiple  LRM, converted by LRU */
        public ushort RxPkt_H;         // number of Rx packets
        public uint RxPkt_L;         // number of Rx packets
        public uint InsTimeStamp;    // instant packet timestamp
        public uint PreTimeStamp;    // previous packet timestamp
        public uint MinTimeStamp;    // minimal packet timestamp
        public uint MaxTimeStamp;    // jitter max value
        public ushort RxIPChkSumErr_H; //bitmap：IP check sum error
        public uint RxIPChkSumErr_L; //bitmap：IP check sum error
        public ulong RxByte;         // number of Rx bytes
        public uint RxRate;            //bit7 packet number per second; bit1-bit7 bit number per second in Mbps or packets per second number in Kpps;
    }

    /// <summary>
    /// Latency minimum and maximum for both USC channels.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_RXSTREAM0LATENCYREPORT_T
    {
        public ushort indexID;                   /* Index of port in multiple  LRM, converted by LRU */
        public uint MinUSCLatency0;
        public uint MaxUSCLatency0;
        public uint MinUSCLatency1;
        public uint MaxUSCLatency1;
    };

    /// <summary>
    /// Automatic ARP reply setup. All addresses are raw network-order bytes, and each array must
    /// match its SizeConst.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_STARTAUTOARPREPLY_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP;                     // Start IP address (netwrok order)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_mask;                // IP address mask (netwrok order)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway_IP;              // gateway IP (netwrok order)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] SA;                      // SA of board in charge

        /// <summary>
        /// Zero requests a normal reply.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] usermap;                 /* reserved for predetermined reply under various conditions.
												 * 0x00000000 normal reply, 0xff.
												 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan_tag;                /* always set in network order */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] vlan2_tag;               /* always set in network order */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIPv6;                     // Start IP address (netwrok order)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] gateway_IPv6;              // gateway IP (netwrok order)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] SIP_2;                     // Start IP address (netwrok order)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SIPv6_2;                     // Start IPv6 address (netwrok order)
    }

    /// <summary>
    /// Node-based ARP reply. It carries 64 node slots, and node_index with node_number select the
    /// slots in use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RMModule_STARTAUTOARPREPLY_NEW_T
    {
        public ushort chasid;           // chassis id
        public byte boardid;            // board id
        public byte portid;             // port id

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] usermap;                 // reserved for predetermined reply under various conditions

        public ushort node_index;              // index of the first node
        /// <summary>
        /// Entries beyond node_number are still marshalled and sent.
        /// </summary>
        public ushort node_number;             // number of nodes

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public RMModule_L3NODESCONFIG_T[] node_config;
    }

    /// <summary>
    /// Alert report: the port header followed by a 32-bit alert map, one bit per alert.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct XMSModule_ALERTREPORT_T
    {
        public ushort chassis_id;       // Chassis ID
        public byte board_id;           // Slot ID
        public byte port_id;            // Port ID

        public uint alertMap;           // bitmap of alerts
    }
    #endregion
    #endregion 结构转换
    #endregion
}
