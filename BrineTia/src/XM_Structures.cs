/*
 * Declares the binary records and code tables for commands, port and board settings, transmit
 * entries, capture filters, stream counters and debug reports. Most structs use sequential layout
 * with Pack = 1, so fields sit back to back with no padding and each size is the sum of field
 * widths; fixed-count arrays are placed inline through ByValArray. Records nest: the add-entry
 * records embed per-port setting arrays, the mass start record embeds per-port start records, and
 * the sequence start record embeds Config_Chasid unions. No type has methods, so moving or
 * resizing one field shifts every later offset.
 */
namespace BrineTia {
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With Pack = 1 this is 50 bytes: the eight byte fields fill offsets 0–7, the ten UInt16
    /// fields 8–27, Max_Rx_bitrate 28–31 and the nine ushort fields 32–49.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_PORTCONFIG_T
    {
        /// <summary>
        /// All four data bytes come before all four blink bytes, so the bytes are grouped by kind
        /// and not interleaved per LED; keep that order when adding an LED.
        /// </summary>
        public byte Led1_data;
        public byte Led2_data;
        public byte Led3_data;
        public byte Led4_data;
        public byte Led1_blink;
        public byte Led2_blink;
        public byte Led3_blink;
        public byte Led4_blink;
        public UInt16 EnableTX;
        public UInt16 EnableTXFC;
        public UInt16 EnableRX;
        public UInt16 EnableRXFC;
        public UInt16 Reset_extphy;
        public UInt16 FPGA_phypolling;
        public UInt16 MAC_mode;
        public UInt16 LinkMedia;
        public UInt16 Giga_mode;
        public UInt16 EnableAutoMDIX;
        public UInt32 Max_Rx_bitrate;
        /// <summary>
        /// ushort is the same type as UInt16, so the switch in spelling from here on does not
        /// change widths.
        /// </summary>
        public ushort EnableTinyGap;
        public ushort EnableBCMMode;
        public ushort RxXTAGCheckOffset;
        public ushort TxXTAGOffset;
        public ushort HostTxCount;
        public ushort DisableXtagTS;
        public ushort TxDIOffset;
        public ushort RxDiOffset;
        public ushort EnableXTAGDI;
    };

    /// <summary>
    /// With Pack = 1 this is 60 bytes. The version words run from offset 6 to 19, the three UInt32
    /// dates sit at 24, 28 and 32, and detail_Errors ends the record at 56–59.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMBOARDSTATUS_T {
        /// <summary>
        /// This 4-byte chasid, boardid, portid prefix has the same layout as BM_SIMPLETYPE_T and as
        /// the first fields of Capture_Next_Config_T and both DBG report structs.
        /// </summary>
        public UInt16 chasid;
        public Byte boardid;
        public Byte portid;
        public UInt16 generalstatus;
        public UInt16 FWMajorVersion;
        public UInt16 FWMinorVersion;
        public UInt16 PROMMajorVersion;
        public UInt16 PROMMinorVersion;
        public UInt16 HWMajorVersion;
        public UInt16 HWMinorVerion;
        public UInt16 PCBVersion;
        public UInt16 my_chas_id;
        public UInt16 signature;
        public UInt32 HWDate;
        public UInt32 PROMDate;
        public UInt32 FWDate;
        public UInt16 HWBuildNum;
        public UInt16 FWBuildNum;
        /// <summary>
        /// Declared as a UInt32, so it carries four bytes as a number, not a .NET string.
        /// </summary>
        public UInt32 ModuleNameString;
        public UInt32 temperature;
        public UInt16 reserved;
        /// <summary>
        /// dMAC_High (offset 50) and dMAC_Low (offset 52) together hold 48 bits, the same width as
        /// the 6-byte DA and SA arrays used elsewhere in this file.
        /// </summary>
        public UInt16 dMAC_High;
        public UInt32 dMAC_Low;
        public UInt32 detail_Errors;
    }

    /// <summary>
    /// Same fields in the same order as BM_RMFILLTXPKT_ADDENTRY_T, except that there is no leading
    /// entry_Map and port_setting holds 16 BM_RMPerPortSetting2 records instead of 64
    /// BM_RMPerPortSetting records.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMFILLTXPKT_ADDENTRY2_T {
        public UInt32 entry_index;
        public UInt32 interburst_gap;
        public UInt32 frame_gap;
        public UInt32 loop_cnt;
        public UInt32 rate_ctrl;
        public UInt16 payload_patn;
        public UInt16 payload_ctrl;
        public UInt16 payload_pos;
        public UInt16 enable_Xtag;
        public UInt16 add_crc;
        public UInt16 add_error_pkt;
        public UInt16 random_len;
        public UInt16 packet_len;
        public UInt16 next_index;
        public UInt16 null_entry;
        public UInt16 stream_id;
        public UInt16 Xtag_orient_SN;
        /// <summary>
        /// The variation fields come in three groups of five (modes, limits, deltas), each in the
        /// order DIP, SIP, DA, SA, VID; that is the same order as the enable_*_variation bytes in
        /// BM_RMFILLTXPKT_TXCONFIG_T.
        /// </summary>
        public UInt16 DIP_vary_mode;
        public UInt16 SIP_vary_mode;
        public UInt16 DA_vary_mode;
        public UInt16 SA_vary_mode;
        public UInt16 VID_vary_mode;
        public UInt16 DIP_vary_limit;
        public UInt16 SIP_vary_limit;
        public UInt16 DA_vary_limit;
        public UInt16 SA_vary_limit;
        public UInt16 VID_vary_limit;
        public UInt16 DIP_vary_delta;
        public UInt16 SIP_vary_delta;
        public UInt16 DA_vary_delta;
        public UInt16 SA_vary_delta;
        public UInt16 VID_vary_delta;
        public UInt16 header_len;
        /// <summary>
        /// lengthMode, lengthStepNo, lengthStart and lengthStep match BM_RMPerPortSettingLength
        /// field for field: 1 + 1 + 2 + 16 = 20 bytes.
        /// </summary>
        public byte lengthMode;
        public byte lengthStepNo;
        public UInt16 lengthStart;
        /// <summary>
        /// ByValArray places eight UInt16 values inline (16 bytes). A default instance of the
        /// struct leaves this array null, so assign new UInt16[8] before marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] lengthStep;
        public UInt16 enable_VLAN;
        public UInt16 enable_QinQ;
        public UInt16 enable_IPv4;
        public UInt16 reset_IPChkSum;
        /// <summary>
        /// Sixteen records are laid inline; the array needs all 16 elements assigned before
        /// marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public BM_RMPerPortSetting2[] port_setting;
    }


    /// <summary>
    /// The fixed header takes 112 bytes: entry_Map 8, five UInt32 fields 20, twenty-eight UInt16
    /// fields 56, the length block 20 and the four enable words 8. Then come 64 per-port records of
    /// 78 bytes each, 4992 bytes, for 5104 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMFILLTXPKT_ADDENTRY_T {
        /// <summary>
        /// A 64-bit value at offset 0; its bit count equals the number of port_setting entries.
        /// </summary>
        public UInt64 entry_Map;
        public UInt32 entry_index;
        public UInt32 interburst_gap;
        public UInt32 frame_gap;
        public UInt32 loop_cnt;
        public UInt32 rate_ctrl;
        public UInt16 payload_patn;
        public UInt16 payload_ctrl;
        public UInt16 payload_pos;
        public UInt16 enable_Xtag;
        public UInt16 add_crc;
        public UInt16 add_error_pkt;
        public UInt16 random_len;
        public UInt16 packet_len;
        public UInt16 next_index;
        public UInt16 null_entry;
        public UInt16 stream_id;
        public UInt16 Xtag_orient_SN;
        public UInt16 DIP_vary_mode;
        public UInt16 SIP_vary_mode;
        public UInt16 DA_vary_mode;
        public UInt16 SA_vary_mode;
        public UInt16 VID_vary_mode;
        public UInt16 DIP_vary_limit;
        public UInt16 SIP_vary_limit;
        public UInt16 DA_vary_limit;
        public UInt16 SA_vary_limit;
        public UInt16 VID_vary_limit;
        public UInt16 DIP_vary_delta;
        public UInt16 SIP_vary_delta;
        public UInt16 DA_vary_delta;
        public UInt16 SA_vary_delta;
        public UInt16 VID_vary_delta;
        public UInt16 header_len;
        public byte lengthMode;
        public byte lengthStepNo;
        public UInt16 lengthStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] lengthStep;
        public UInt16 enable_VLAN;
        public UInt16 enable_QinQ;
        public UInt16 enable_IPv4;
        public UInt16 reset_IPChkSum;
        /// <summary>
        /// 64 BM_RMPerPortSetting records of 78 bytes each, from offset 112 to the end.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public BM_RMPerPortSetting[] port_setting;
    }


    /// <summary>
    /// The 23 one-byte flags fill offsets 0–22. Pack = 1 therefore puts the four UInt32 fields at
    /// the odd offsets 23, 27, 31 and 35, and lengthStep at 39–54, for 55 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMFILLTXPKT_TXCONFIG_T
    {
        public byte BERT_test;
        public byte Tx_Queue_id;
        public byte early_Tx;
        public byte enable_early_Tx;
        public byte slot_id;
        public byte port_id;
        public byte enable_random_loop;
        public byte no_gap;
        public byte no_loop;  //If setting "no_loop" to 1, "enable_random_loop" needs to set to 0
        public byte no_Xtag;
        public byte clear_Xtag_SN;
        public byte clear_Xtag_SN_first;
        public byte enable_random_entry;
        public byte append_Tx_DI;
        public byte enable_random_len;
        public byte enable_dip_variation;
        public byte enable_sip_variation;
        public byte enable_da_variation;
        public byte enable_sa_variation;
        public byte enable_vid_variation;
        public byte enable_backoff_limit4;
        public byte enable_credit_ctrl;
        public byte enable_enlongate_gap;
        public UInt32 max_random_pktlen;		// maximum length when RadomLength is enabled
        public UInt32 min_random_pktlen;		// minimum length when RadomLength is enabled
        public UInt32 max_random_loopcount;	// max random loop count
        public UInt32 min_random_loopcount;	// min random loop count < max ranadom loop count
        /// <summary>
        /// Eight inline UInt16 values, 16 bytes; a default struct leaves this null, so allocate
        /// eight elements before marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] lengthStep;
    }


    /// <summary>
    /// The header is 18 bytes: two UInt16 indexes, two UInt32 count fields, timeout and start_tx.
    /// The packet total uses two 32-bit fields here, where BM_RMSTARTTXPKT_T uses one UInt64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMMASSSTARTTXPKT_T {
        public UInt16 begin_entry_index;
        public UInt16 end_entry_index;
        public UInt32 total_packet_cnt_H;
        public UInt32 total_packet_cnt_L;
        public UInt32 timeout;
        public UInt16 start_tx;
        /// <summary>
        /// Sixty-four per-port records follow the header inline; each one repeats the header's
        /// index, count, timeout and start_tx fields for its own port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public BM_RMPerPortStartTx[] starttxpp;
    }


    /// <summary>
    /// With Pack = 1 this is 78 bytes: chasid 1, DA 6, SA 6, ether_type 2, two VLAN words 8,
    /// IPheader 20, two indexes 4, four UInt32 timing fields 16, four UInt16 fields 8 and seven
    /// flag bytes 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMPerPortSetting {
        public Byte chasid;
        /// <summary>
        /// DA sits at offsets 1–6 and SA at 7–12; byte arrays are copied in array order, with no
        /// byte swapping.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA;
        public UInt16 ether_type;
        public UInt32 vlan_tag;
        public UInt32 vlan2_tag;
        /// <summary>
        /// IPheader fills offsets 23–42 as raw bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] IPheader;
        /// <summary>
        /// entry_index, next_index and lengthStepNo are UInt16 here and the payload and flag fields
        /// are single bytes, while the add-entry headers use other widths, so values copied between
        /// them must fit the narrower field.
        /// </summary>
        public UInt16 entry_index;
        public UInt16 next_index;
        public UInt32 interburst_gap;
        public UInt32 frame_gap;
        public UInt32 loop_cnt;
        public UInt32 rate_ctrl;
        public UInt16 stream_id;
        public UInt16 packet_len;
        public UInt16 lengthStepNo;
        public UInt16 lengthStart;
        /// <summary>
        /// The seven flag bytes take offsets 71–77 and end the record.
        /// </summary>
        public Byte payload_ctrl;
        public Byte payload_pos;
        public Byte enable_Xtag;
        public Byte add_crc;
        public Byte add_error_pkt;
        public Byte null_entry;
        public Byte random_len;
    }


    /// <summary>
    /// Carries every field of BM_RMPerPortSetting in the same order, with port_index inserted after
    /// chasid and three reserved bytes added at the end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMPerPortSetting2
    {
        public Byte chasid;
        public Byte[] port_index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA;
        public UInt16 ether_type;
        public UInt32 vlan_tag;
        public UInt32 vlan2_tag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public Byte[] IPheader;
        public UInt16 entry_index;
        public UInt16 next_index;
        public UInt32 interburst_gap;
        public UInt32 frame_gap;
        public UInt32 loop_cnt;
        public UInt32 rate_ctrl;
        public UInt16 stream_id;
        public UInt16 packet_len;
        public UInt16 lengthStepNo;
        public UInt16 lengthStart;
        public Byte payload_ctrl;
        public Byte payload_pos;
        public Byte enable_Xtag;
        public Byte add_crc;
        public Byte add_error_pkt;
        public Byte null_entry;
        public Byte random_len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] reserved;
    }


    /// <summary>
    /// The 20-byte length block on its own: lengthMode at offset 0, lengthStepNo at 1, lengthStart
    /// at 2–3 and eight UInt16 steps at 4–19.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMPerPortSettingLength {
        public byte lengthMode;
        public byte lengthStepNo;
        public UInt16 lengthStart;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public UInt16[] lengthStep;
    }

    /// <summary>
    /// After chasid and port_index, the next six fields repeat the header of BM_RMMASSSTARTTXPKT_T
    /// in the same order and width, and two reserved bytes follow them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMPerPortStartTx
    {
        public Byte chasid;
        public Byte[] port_index;
        public UInt16 begin_entry_index;
        public UInt16 end_entry_index;
        public UInt32 total_packet_cnt_H;
        public UInt32 total_packet_cnt_L;
        public UInt32 timeout;
        public UInt16 start_tx;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] reserved;
    }


    /// <summary>
    /// The filter is 88 bytes of paired _begin/_end fields: MAC 24, VID 8, MPLS 8, IP 16, ports 8,
    /// then UDF_begin, UDF_end, UDF_offset, the two APMPT words and SDFR_mode at 12 bytes each
    /// group.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMRXCONFIGUE_SETSDFR_T {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA_end;
        public UInt16 VID_begin;
        public UInt16 VID_end;
        public UInt16 VID2_begin;
        public UInt16 VID2_end;
        public UInt32 MPLS_begin;
        public UInt32 MPLS_end;
        /// <summary>
        /// The IP bounds are 4-byte arrays and are copied in array order, whereas the UInt32 MPLS
        /// and UDF bounds are laid out by the marshaler in the machine's byte order.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] DIP_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] DIP_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] SIP_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] SIP_end;
        public UInt16 DP_begin;
        public UInt16 DP_end;
        public UInt16 SP_begin;
        public UInt16 SP_end;
        public UInt32 UDF_begin;
        public UInt32 UDF_end;
        public UInt32 UDF_offset;
        public UInt32 APMPT_MACA;
        public UInt32 APMPT_MACB;
        public UInt32 SDFR_mode;
    }

    /// <summary>
    /// With no MarshalAs on enable_DI, the marshaler writes a Boolean field as a four-byte value,
    /// so this record takes 4 + 2 + 8 = 14 bytes and not 11.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMSETRXXTRAILER_T {
        public Boolean enable_DI;
        public UInt16 reserved;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] signature;
    }


    /// <summary>
    /// 654 bytes in all: the two UInt32 base IDs take 8, the three inline maps 64 + 64 + 512, and
    /// six single bytes close it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMSETSTREAMCOUNTER_T {
        public UInt32 RxUSCBaseID0;
        public UInt32 RxUSCBaseID1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] TXReportMap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] RXUSCReportMap0;
        /// <summary>
        /// This map holds 512 bytes against 64 for RXUSCReportMap0, so index limits differ between
        /// the two.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public Byte[] RXUSCReportMap1;
        public Byte RxUSCType0;
        public Byte RxUSCType1;
        public Byte RxUSCJitterMode0;
        public Byte RxUSCJitterMode1;
        public Byte RxUSCLatencyMode;
        public Byte reserved;
    }


    /// <summary>
    /// 20 bytes with Pack = 1: the UInt64 total sits at offsets 4–11 with no alignment padding
    /// before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMSTARTTXPKT_T {
        public UInt16 begin_entry_index;
        public UInt16 end_entry_index;
        public UInt64 total_packet_cnt;
        public UInt32 timeout;
        public UInt16 interval;
        public UInt16 start_tx;
    }


    /// <summary>
    /// The first 88 bytes have the same fields, order and widths as BM_RMRXCONFIGUE_SETSDFR_T.
    /// After them come four UInt32 capture maps and four UInt16 words, for 112 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_RMStartCapture_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] DA_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] SA_end;
        public UInt16 VID_begin;
        public UInt16 VID_end;
        public UInt16 VID2_begin;
        public UInt16 VID2_end;
        public UInt32 MPLS_begin;
        public UInt32 MPLS_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] DIP_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] DIP_end;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] SIP_begin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] SIP_end;
        public UInt16 DP_begin;
        public UInt16 DP_end;
        public UInt16 SP_begin;
        public UInt16 SP_end;
        public UInt32 UDF_begin;
        public UInt32 UDF_end;
        public UInt32 UDF_offset;
        public UInt32 APMPT_MACA;
        public UInt32 APMPT_MACB;
        public UInt32 SDFR_mode;
        /// <summary>
        /// Four UInt32 maps give 128 bits at offsets 88–103.
        /// </summary>
        public UInt32 capture_mode_map;
        public UInt32 capture_mode_map1;
        public UInt32 capture_mode_map2;
        public UInt32 capture_mode_map3;
        public UInt16 capture_len;
        public UInt16 capture_len_mode;
        public UInt16 direct_report_mode;
        public UInt16 jumbo_mode;
    }

    /// <summary>
    /// 1328 bytes: a 12-byte header, then two halves of 658 bytes each. Each half holds a UInt16
    /// cascade ID, 16 port_sel bytes and 16 Config_Chasid unions of 40 bytes (640).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SEQUENCE_STARTTXPKT_T
    {
        public UInt16 begin_entry_index;
        public UInt16 end_entry_index;
        public UInt64 total_packet_cnt;
        public UInt16 cascade_chasid0;
        /// <summary>
        /// port_sel0 has 16 entries, the same count as config_chasid0.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] port_sel0;
        /// <summary>
        /// Sixteen 40-byte unions, from offset 30 to 669.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Config_Chasid[] config_chasid0;
        /// <summary>
        /// This field takes two bytes in the sequential layout between config_chasid0 and
        /// port_sel1.
        /// </summary>
        public UInt16 cascade_chasid1;
        /// <summary>
        /// The second half repeats the first half's shape, starting at offset 672.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] port_sel1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Config_Chasid[] config_chasid1;
    }

    /// <summary>
    /// Two bytes, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SETLOOPBACK_T {
        public Byte mode;
        public Byte speed;
    }


    /// <summary>
    /// Both Boolean fields marshal as four-byte values when no MarshalAs is given, so the record is
    /// 4 + 4 + 2 = 10 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SETRXXTRAILER_T {
        public Boolean enable_DI;
        public Boolean enable_serialnum;
        public UInt16 DI_offset;
    }


    /// <summary>
    /// 21 bytes: grp_chasid at 0, four inline UInt32 map words (128 bits) at 4–19, and groupid
    /// alone at offset 20.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SETUPGROUP_T {
        public UInt32 grp_chasid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt32[] membermap;
        public Byte groupid;
    }


    /// <summary>
    /// pstatus_chasid is a UInt32 here, while the chasid in the 4-byte headers is a UInt16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SETUPPORTSTATUS_T {
        public UInt32 pstatus_chasid;
        public BM_CHASSIS_PORTS_T ports;
    }


    /// <summary>
    /// The 4-byte chasid, boardid, portid header on its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SIMPLETYPE_T
    {
        public UInt16 chasid;
        public Byte boardid;
        public Byte portid;
    }


    /// <summary>
    /// Ten bytes per port, four ports, 40 bytes. Entry indexes are single bytes (0–255), and each
    /// packet total is split into a 16-bit and a 32-bit field, 48 bits together, where the one- and
    /// two-port configs use a UInt64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SLOTCONFIG_FOURPORT_T {
        public Byte begin_entry_index_p0;
        public Byte end_entry_index_p0;
        public UInt16 total_packet_high_p0;
        public UInt32 total_packet_low_p0;
        public UInt16 delay_p0;
        public Byte begin_entry_index_p1;
        public Byte end_entry_index_p1;
        public UInt16 total_packet_high_p1;
        public UInt32 total_packet_low_p1;
        public UInt16 delay_p1;
        public Byte begin_entry_index_p2;
        public Byte end_entry_index_p2;
        public UInt16 total_packet_high_p2;
        public UInt32 total_packet_low_p2;
        public UInt16 delay_p2;
        public Byte begin_entry_index_p3;
        public Byte end_entry_index_p3;
        public UInt16 total_packet_high_p3;
        public UInt32 total_packet_low_p3;
        public UInt16 delay_p3;
    }


    /// <summary>
    /// 20 bytes of fields plus the 20-byte fixed buffer make 40, the same size as the other two
    /// slot configs. The fixed buffer makes the struct unsafe, so the project must allow unsafe
    /// code, and reserved can only be read in an unsafe context.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct BM_SLOTCONFIG_ONEPORT_T {
        public UInt32 begin_entry_index_p0;
        public UInt32 end_entry_index_p0;
        public UInt64 total_packet_p0;
        public UInt32 delay_p0;
        public fixed Byte reserved[20];
    }


    /// <summary>
    /// Two 20-byte port blocks of UInt32, UInt32, UInt64 and UInt32 make 40 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_SLOTCONFIG_TWOPORT_T {
        public UInt32 begin_entry_index_p0;
        public UInt32 end_entry_index_p0;
        public UInt64 total_packet_p0;
        public UInt32 delay_p0;
        public UInt32 begin_entry_index_p1;
        public UInt32 end_entry_index_p1;
        public UInt64 total_packet_p1;
        public UInt32 delay_p1;
    }


    /// <summary>
    /// 52 bytes: four UInt32 offsets, four inline 6-byte trigger arrays, four UInt16 lengths and
    /// trigger_ctrl.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BM_STARTTGRCTR_T {
        public UInt32 trigger1_offset;
        public UInt32 trigger2_offset;
        public UInt32 trigger3_offset;
        public UInt32 trigger4_offset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] trigger1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] trigger2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] trigger3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] trigger4;
        public UInt16 trigger1_len;
        public UInt16 trigger2_len;
        public UInt16 trigger3_len;
        public UInt16 trigger4_len;
        public UInt32 trigger_ctrl;
    }


    /// <summary>
    /// 8 bytes: the 4-byte header, then rest_pkt at offsets 4–7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Capture_Next_Config_T {
        public UInt16 chasid;
        public Byte boardid;
        public Byte portid;
        public UInt32 rest_pkt;
    }


    /// <summary>
    /// Each value is a single bit (bits 28, 25 and 26), so one flag word can be tested against each
    /// of them with a bitwise AND, independently.
    /// </summary>
    public enum CAPTURE_PARASE_DEF {
        CAPTYPE_DI_ERR2 = 0x10000000,
        CAPTYPE_DI_ERR1 = 0x02000000,
        CAPTYPE_BERT_ERR = 0x04000000
    };


    /// <summary>
    /// Members are grouped but not sorted, and no two share a value, so ToString on a defined value
    /// gives exactly one name. A number that is not listed can still be cast to CardType, but
    /// Enum.IsDefined returns false for it.
    /// </summary>
    public enum CardType {
        XM_RM661 = 0x42,
        XM_RM671 = 0x43,
        XM_RM681 = 0x44,
        XM_RM731 = 0x37,    // 10M/100M/1G
        XM_RM751 = 0x36,    // 10M/100M/1G/1G/10G SERIAL
        XM_RM751L = 0x39,   // 10M/100M/100/1G/10G LAN
        XM_RM761 = 0x34,    // 10M/100M/1G/1G/10G SERIAL
        XM_RM761L = 0x3A,   // 10M/100M/100/1G/10G LAN
        XM_RM76EP = 0x91,
        XM_RM781 = 0x35,
        XM_RM781L = 0x3B,
        XM_RM78EP = 0x90,
        XM_RM7W1 = 0x46,
        XM_RM871 = 0x57,
        XM_RM871L = 0x65,
        XM_RM881 = 0x58,
        XM_RM881L = 0x66,
        XM_RM8812 = 0x54,
        XM_RM8812L = 0x64,
        XM_RM891 = 0x59,
        XM_RM891L = 0x67,
        XM_RM88EP = 0x92,
        XM_RM882 = 0x93,   //SFPx2, 1GXAUI, 10G
        XM_RM8822 = 0x94,  //SFP+x2, 1GXAUI,10G
        XM_RM882L = 0x95,  //RJ45X2,1GXAUI,10G
        XM_RM82EP = 0x96,
        XM_RM25EP = 0x97,  //x2.5+

        Viscount_x4T = 0xC9,
        Baron_x4T = 0xCA,
        Bart_x4T = 0xCB,
        Viscount_x4TB = 0xCC,
        Baron_x4TB = 0xCD,
        Bart_x4TB = 0xCE,
        Viscount_ii4T = 0xD3,
        Baron_ii4T = 0xD4,
        Bart_ii4T = 0xD5,
        Viscount_ii4TB = 0xD6,
        Baron_ii4TB = 0xD7,
        Bart_ii4TB = 0xD8,
        Viscount_i4T = 0xDD,
        Baron_i4T = 0xDE,
        Bart_i4T = 0xDF,
        Viscount_x4S = 0xE7,
        Baron_x4S = 0xE8,
        Bart_x4S = 0xE9,
        Viscount_i4S = 0xF1,
        Baron_i4S = 0xF2,
        Bart_i4S = 0xF3,
        Tap_x12T = 0xCF,
        Tap_x12TB = 0xD0,
        Tap_x12S = 0xEA,

        Abnormal = 0xFA,

        XM_2S10 = 0x31,
        XM_2S10L = 0x33,
        XM_2S8G = 0x30,
        XM_2S8GL = 0x32,

        XM_3S3GS = 0x5F,
        MGM_3s3A = 0x60,

        XM_2SGP = 0x81,
        XM_2SEP = 0x80,

        Knight_x2D_PG_Server = 0xB4,
        Knight_x2D_PG_Module = 0xB5,
        Knight_c2ZQ_PG_Server = 0xB6,
        Knight_c2ZQ_PG_Module = 0xB7,
        Knight_x2D_Tap_Server = 0xB8,
        Knight_x2D_Tap_Module = 0xB9,
        Knight_c2ZQ_Tap_Server = 0xBA,
        Knight_c2ZQ_Tap_Module = 0xBB,

    };

    /// <summary>
    /// Explicit layout puts all three slot configs at offset 0, so they overlay the same 40 bytes.
    /// Writing through one view changes what the other two read.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct Config_Chasid {
        [FieldOffset(0)]
        public BM_SLOTCONFIG_FOURPORT_T config_4port;
        [FieldOffset(0)]
        public BM_SLOTCONFIG_TWOPORT_T config_2port;
        [FieldOffset(0)]
        public BM_SLOTCONFIG_ONEPORT_T config_1port;
    }


    /// <summary>
    /// Values run 0 to 99 with no gaps, so any int in that range casts to a named member and
    /// ToString gives its name.
    /// </summary>
    public enum CmdID {
        CONN_SERVER = 0,     //Connecting to Server
        DISCONN_SERVER = 1,     //Disconnect from Server
        TERMINATE_SERVER = 2,     //Terminate server

        GET_CLIENT_NUM = 3,     //Get Client Process Numbers

        MEDIATYPE = 4,     //Set Media Type
        LOCK_PORTS = 5,	   //lock ports
        UNLOCK_PORTS = 6,	   //unlock ports
        FORCE_LOCK_PORTS = 7,	   //force lock ports
        FORCE_UNLOCK_PORTS = 8,	   //force unlock ports
        MEDIATYPE_CHANGE = 9,	  //change media type after lock port
        LINK_DOWN = 10,	 //set link down
        PORT_CONFIG = 11,	  //configure port parameters

        ADD_ENTRY = 12,	   //add entry to specified port
        ADD_ENTRY_ALL = 13,	   //add this entry to all locked ports
        ADD_ENTRY_EX = 14,		//add entry with varied parameter to one port
        ADD_ENTRY_EX_ALL = 15,     //add entry with varied parameter to all locked ports
        MODIFY_ENTRY = 16,     //modify entry with varied parameters
        TX_CONFIG = 17,     //modify tx config
        CREDIT_CTRL = 18,   //set transmitter credit

        TX_START = 19,     //Server Start to send Packet
        TX_START_WAIT = 20,     //Server Start to send Packet and then wait until finish
        TX_STOP = 21,     //Server Stop to send Packet
        TX_PAUSE = 22,     //Server Pause to send Packet
        TX_RESUME = 23,     //Server Resues to send Packet

        RX_CAP_START = 24,     //Server Start to capture
        RX_CAP_STOP = 25,     //Server Stop to capture
        RX_CAP_STOP_NEXT = 26,     //Server Stop to capture, then send last frames to specified ports
        RX_CAP_STOP_DIRECT = 27,     //Server Stop to capture, but will return report to specified ports
        RX_BERT_SET = 28,     //Set The BERT pattern
        RX_SDFR_SET = 29,     //Set SDFR filter
        RX_DI_SET = 30,     //Set The DI parameter

        CNT_START = 31,     //Server Start to statistics
        CNT_STOP = 32,     //Server Stop statistics
        CNT_READ = 33,     //Read Counters (CNT)
        CNT_CLEAR = 34,     //Clear Counters

        LINK_STATUS = 35,     //Get Current link status
        BOARD_STATUS = 36,     //Get Current board status

        GROUP_GET = 37,     //Get group status
        GROUP_SET = 38,     //set group status

        SCNT_SET = 39,        //Set stream counter function
        SCNT_START = 40,        //start the stream counter
        SCNT_STOP = 41,        //stop the stream counter
        SCNT_READ = 42,        //Read stream counter
        SCNT_CLEAR = 43,        //Clear stream counter
        SCNT_CLEAR_TX = 44,        //Clear stream counter on Tx port
        SCNT_CLEAR_RX0 = 45,        //Clear stream counter on USC0 port
        SCNT_CLEAR_RX1 = 46,        //Clear stream counter on USC1 port

        PHY_READ = 47,         //Read Phy Register
        PHY_WRITE = 48,         //Write Phy Register

        PING_SET = 49,        //Set Ping (IPv4)
        PING_SEND = 50,        //Send Ping
        PING_STOP = 51,        //Stop Ping
        PING_V6_SET = 52,        //Set Ping (IPv6)
        PING_V6_SEND = 53,        //Send Ping
        PING_V6_STOP = 54,        //Stop Ping

        PING_MUL_SET = 55,        //Set Multiple Ping (IPv4)
        PING_MUL_SEND = 56,        //Send Multiple Ping
        PING_MUL_STOP = 57,        //Stop Multiple Ping
        PING_MUL_V6_SET = 58,        //Set Multiple Ping (IPv6)
        PING_MUL_V6_SEND = 59,        //Send Multiple Ping
        PING_MUL_V6_STOP = 60,        //Stop Multiple Ping

        SET_AUTO_ARP = 61,        //Send Auto ARP
        STOP_AUTO_ARP = 62,        //Stop Auto ARP
        ARP_CLEAR = 63,        //Clear Arp Table

        DBG_READ = 64,        //Get Debug Reports
        DBG_READ_CAP = 65,        //Get Debug Reports About Capture
        DBG_READ_VCXO = 66,        //Get Debug Report about VCXO
        CLEAR_TIMESTAMP = 67,        //clear the Tx timestamp

        LOOPBACK = 68,		  //Set loopback mode

        OSC_CLOCK = 69,		  //Set Oscillor

        DHCP_CONFIG = 70,		  //Set DHCP Client, and then return IP addresses
        DHCP_DISCOVER = 71,		  //DHCP discover
        DHCP_RELEASE = 72,		  //DHCP release
        DHCP_RENEW = 73,		  //DHCP renew
        DHCP_INFORM = 74,		  //DHCP inform
        DHCP_STOP = 75,		  //Stop DHCP Client

        READ_EEPROM = 76,		  //Read EEPROM
        SET_EEPROM = 77,		  //Set EEPROM for ready to set
        WRITE_EEPROM = 78,		  //Write data to EEPROM

        NIC_SET = 79,		  // set pattern, length for NIC packet
        NIC_SEND = 80,		  // send N packet to port
        NIC_FAST_SEND = 81,		  // send packet with transmit buffer directly
        NIC_LRPG_ENTRY = 82,		  // set lrpg entry
        NIC_LRPG_START_TX = 83,		  // start tx lrpg packets
        NIC_LRPG_STOP_TX = 84,		  // stop tx packets
        NIC_LRPG_START_CNT = 85,		  // start counters
        NIC_LRPG_STOP_CNT = 86,		  // stop counters
        NIC_LRPG_CLEAR_CNT = 87,		  // clear counters

        GC_TX_START = 88,           //GC Server Start to send Packet
        GC_TX_STOP = 89,           //GC Server Stop to send Packet
        GC_TX_PAUSE = 90,           //GC Server Pause to send Packet
        GC_TX_RESUME = 91,          //GC Server Reues to send Packet
        GC_CLEAR_TIMESTAMP = 92,      //GC Server clear the Tx timestamp
        READ_PHY = 93,
        WRITE_PHY = 94,
        READ_PHY_BRIEF = 95,
        MULTI_READ_PHY = 96,
        MULTI_WRITE_PHY = 97,
        TAP_CONFIG = 98,		  //add Tap settings
        LOG_CONFIG = 99,
    };

    /// <summary>
    /// Each value must be cast to int before use as a number. NUM_OF_CASCADE_CHASSIS and
    /// EEPROM_BUFFER_LEN both equal 256, so ToString on 256 may return either name.
    /// </summary>
    public enum Const_Number {
        NUM_OF_CASCADE_CHASSIS = 256,
        NUM_OF_PORT_IN_CHASSIS = 32,
        CLIENT_CMD_HDR_LEN = 20,
        EEPROM_BUFFER_LEN = 256,
    };

    /// <summary>
    /// Without a StructLayout attribute the struct still lays out sequentially, but fields follow
    /// default alignment rather than the Pack = 1 packing used elsewhere. The DateTime fields are
    /// .NET values, not raw counters.
    /// </summary>
    public struct DBG_General_REPORT_T {
        public UInt16 chasid;
        public Byte boardid;
        public Byte portid;
        public double rpt_max;
        public double rpt_min;
        public double rpt_cur;
        public double ppm_max;
        public double ppm_min;
        public double ppm_cur;
        public double ppm_result;
        public DateTime time_max;
        public DateTime time_min;
        public DateTime time_cur;
    };

    /// <summary>
    /// 12 bytes: the 4-byte header, then addr at 4 and data at 8. Every field falls on its natural
    /// alignment, so the offsets are the same with or without packing.
    /// </summary>
    public struct DBG_REPORT_T {
        public UInt16 chasid;
        public Byte boardid;
        public Byte portid;
        public UInt32 addr;
        public UInt32 data;
    };
}
