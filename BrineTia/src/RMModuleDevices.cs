/*
 * Defines the byte-exact records exchanged with chassis port modules: each struct is a flat,
 * sequential, byte-packed layout meant to be converted to and from raw bytes by the .NET interop
 * marshaler. Most command and report records begin with the same 4-byte address header (UInt16
 * chassis, byte board, byte port), while element records such as the IP entries, LLDP TLVs, L3
 * node config and modify-entry record carry no header and are embedded or used as they stand. Pack
 * = 1 removes all padding, so every field offset is just the running sum of the sizes before it,
 * and each fixed array always takes its full SizeConst bytes whatever a count or length field
 * says. Multi-byte integers are laid out in the host's byte order by the marshaler. The code keeps
 * no state and needs no call order.
 */
using System;
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Sub-command IDs for the LRPG operations, running consecutively from 0x08 to 0x0d. The
	/// underlying type is int, so a value has to be narrowed explicitly when it is stored in a Byte
	/// or UInt16 field.
	/// </summary>
	public enum RMModule_NICMODE_SUB_CMD_ID
	{
		RMModule_NICMODE_LRPG_ENTRY_SUB_CMD_ID = 0X08,
		RMModule_NICMODE_LRPG_START_TX_SUB_CMD_ID = 0X09,
		RMModule_NICMODE_LRPG_STOP_TX_SUB_CMD_ID = 0x0a,
		RMModule_NICMODE_LRPG_START_COUNTER_SUB_CMD_ID = 0x0b,
		RMModule_NICMODE_LRPG_STOP_COUNTER_SUB_CMD_ID = 0x0c,
		RMModule_NICMODE_LRPG_CLEAR_COUNTER_SUB_CMD_ID = 0x0d,
	}
	#region command to port and module
	#region FillTxPkt
	/// <summary>
	/// Add-entry record, 2156 bytes in all. The 4-byte header is followed by five UInt32 fields
	/// (bytes 4–23), 28 UInt16 fields (24–79), lengthMode and lengthStepNo (80–81), lengthStart
	/// (82–83), lengthStep (84–99), the four enable/reset UInt16 fields (100–107), and
	/// user_pad_patn from byte 108.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FILLTXPKT_ADDENTRY_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		/// <summary>
		/// A single UInt32 here, whereas the modify-entry record carries entry_index as a 64-byte
		/// array.
		/// </summary>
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
		public UInt16 add_error_crc;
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
		/// <summary>
		/// These two single-byte fields keep lengthStart at even offset 82; with Pack = 1 nothing
		/// would be padded if one were removed, and every later offset would shift by one.
		/// </summary>
		public Byte lengthMode;
		public Byte lengthStepNo;
		public UInt16 lengthStart;
		/// <summary>
		/// The marshaler expects this array to hold exactly 8 elements (16 bytes), so a caller has
		/// to allocate new UInt16[8] before marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public UInt16[] lengthStep;
		public UInt16 enable_VLAN;
		public UInt16 enable_QinQ;
		public UInt16 enable_IPv4;
		public UInt16 reset_IPChkSum;
		/// <summary>
		/// The largest part of the record. It must be allocated as a 2048-element array even when
		/// packet_len is much smaller, because the buffer always goes out at full size.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
		public Byte[] user_pad_patn;
	};

	#endregion

	#region FillTxPkt_TxConfig
	/// <summary>
	/// Credit-control record, 12 bytes: the 4-byte header, two UInt16 fields at offsets 4 and 6,
	/// and a UInt32 at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FILLTXPKT_CREDITCONTROL_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;

		public UInt16 credit_ctrl;
		public UInt16 credit_timer_select;
		public UInt32 credit_timer_factor;	
	};

	/// <summary>
	/// Modify-entry record without an address header, 194 bytes. entry_index fills bytes 0–63, and
	/// the field run that follows matches the add-entry record up to reset_IPChkSum (ending at byte
	/// 164). VLAN, VLAN2, DA, SA, DIP, SIP and etherType are appended after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FILLTXPKT_MODIFYENTRY_T
	{
		/// <summary>
		/// Unlike the add-entry record's UInt32 index, this is a 64-byte array. Its bytes go out in
		/// array order, unaffected by host byte order.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public Byte[] entry_index;
		public UInt32 interburst_gap;
		public UInt32 frame_gap;
		public UInt32 loop_cnt;
		public UInt32 rate_ctrl;
		public UInt16 payload_patn;
		public UInt16 payload_ctrl;
		public UInt16 payload_pos;
		public UInt16 enable_Xtag;
		public UInt16 add_crc;
		public UInt16 add_error_crc;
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
		public Byte lengthMode;
		public Byte lengthStepNo;
		public UInt16 lengthStart;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public UInt16[] lengthStep;
		public UInt16 enable_VLAN;
		public UInt16 enable_QinQ;
		public UInt16 enable_IPv4;
		public UInt16 reset_IPChkSum;
		/// <summary>
		/// The two tags sit at offsets 164 and 168. They are followed by the 6-byte MAC fields (172
		/// and 178) and the 4-byte IP fields (184 and 188), with etherType at 192.
		/// </summary>
		public UInt32 VLAN;
		public UInt32 VLAN2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] DA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] SA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] SIP;
		public UInt16 etherType;
	};

	/// <summary>
	/// Transmit-config record, 60 bytes. After the header come six single-byte fields (4–9), nine
	/// (10–18), five variation enables (19–23) and four more flags (24–27). Four UInt32 limits
	/// follow (28–43), then the 8-entry lengthStep array (44–59).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FILLTXPKT_TXCONFIG_T
	{

		public UInt16 chasid;
		public Byte boardid;
		/// <summary>
		/// Both portid here and port_id further down exist as separate bytes at offsets 3 and 9;
		/// setting one does not set the other.
		/// </summary>
		public Byte portid;          

		public Byte		BERT_test;	//SW
		public Byte		Tx_Queue_id;	//SW
		public Byte		early_Tx;	//SW
		public Byte		enable_early_Tx;	//SW
		public Byte		slot_id;	//SW
		public Byte 		port_id;	//SW

		public Byte		enable_random_loop;	//FPGA
		public Byte 		no_gap;	//FPGA
		public Byte 		no_loop;	//FPGA
		public Byte 		no_Xtag;	//FPGA
		public Byte 		clear_Xtag_SN;	//FPGA
		public Byte 		clear_Xtag_SN_first;	//FPGA
		public Byte 		enable_random_entry;	//FPGA
		public Byte 		append_Tx_DI;	//FPGA
		public Byte 		enable_random_len;	//FPGA

		public Byte 		enable_dip_variation;	//FPGA
		public Byte 		enable_sip_variation;	//FPGA
		public Byte 		enable_da_variation;	//FPGA
		public Byte 		enable_sa_variation;	//FPGA
		public Byte 		enable_vid_variation;	//FPGA

		public Byte		enable_backoff_limit4;	//FPGA
		public Byte		enable_credit_ctrl;	//FPGA
		public Byte		enlongate_gap_ctrl;	//FPGA
		public Byte		enable_random_seed;	//FPGA

		/// <summary>
		/// Each random range is carried as a max/min pair of UInt32. The code does not enforce that
		/// max is at least min, and any UInt32 value marshals unchanged.
		/// </summary>
		public UInt32		max_random_pktlen;	//FPGA
		public UInt32		min_random_pktlen;	//FPGA
		public UInt32		max_random_loopcount;	//FPGA
		public UInt32		min_random_loopcount;	//FPGA
			
		/// <summary>
		/// Same 8-element UInt16 layout as lengthStep in the entry records, placed at offset 44.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
		public UInt16[] lengthStep;		//FPGA
	}
	#endregion

	#region FPGA Download report
	/// <summary>
	/// FPGA download progress report, 10 bytes: the header followed by three UInt16 fields at
	/// offsets 4, 6 and 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FPGADOWNLOADREPOR_T
	{
		public UInt16 chassis_id;												
		public Byte board_id;						 
		public Byte port_id;	
		public UInt16 downloadstatus;	
		public UInt16 downloadstep;	
		public UInt16 downloadpercent;						
	};

	#endregion 

	#region FW Download report
	/// <summary>
	/// Same 10-byte layout as the FPGA report, so one buffer shape can be read into either struct.
	/// The field names sownloadstep and sownloadpercent are the names callers must use.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_FWDOWNLOADREPOR_T
	{
		public UInt16 chassis_id;
		public Byte board_id;
		public Byte port_id;
		public UInt16 downloadstatus;
		public UInt16 sownloadstep;
		public UInt16 sownloadpercent;
	};

	#endregion

	#region IGMP or MLD
	/// <summary>
	/// IGMP/MLD start record, 131 bytes. The header, pkt_cnt, delay_mills, the two 4-byte VLAN
	/// arrays and the two UInt32 selectors end at byte 28. Three single-byte fields take bytes
	/// 28–30. Five address groups of 20 bytes each follow (mode 4, a 6, b 6, delta 4), starting
	/// with the DA group at offset 31.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_IGMP_START_T
	{
		public UInt16	chasid;
		public Byte	boardid;
		public Byte	portid;

		public UInt32	pkt_cnt;					//TX # of frames. NIC mode only
		public UInt32	delay_mills;			//delay between frames. NIC mode only
		/// <summary>
		/// Four raw bytes copied as-is into the frame layout. The array must hold exactly 4
		/// elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] vlan;	//overwrite VLAN if VLAN type header is detected
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[]	vlan_qinq;		//overwrite VLAN if VLAN QinQII type header is detected
		public	UInt32	igmp_version;			//see enum EnumIGMPOp.
		public	UInt32	igmp_op;					//see enum EnumIGMPVer
		public Byte	max_resp_time;				//Max resp time in seconds
		public Byte	set_ip_chksum_err;			//generate IP chksum error, currently no b/c HW auto chksum. 
		public Byte	set_igmp_chksum_err;		//generate IGMP chksum error
		
		/// <summary>
		/// Each mode/a/b/delta group lays out the same way. For example, the DA group spans bytes
		/// 31–50 and the SA group starts at 51.
		/// </summary>
		public UInt32	da_mode;						//used for multicast, see enum EnumMultiVaryMode
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] da_a;		//used for multicast
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] da_b;		//used for multicast
		public UInt32	da_delta;

		public UInt32	sa_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] sa_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] sa_b;
		public UInt32 	sa_delta;

		public UInt32	dip_mode;						//used for multicast, see enum EnumMultiVaryMode
		/// <summary>
		/// IP address slots in this record are 6 bytes wide, like the MAC slots, so the arrays must
		/// be allocated with 6 elements even when fewer bytes are meaningful.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] dip_a;			//used for multicast
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] dip_b;			//used for multicast
		public UInt32	dip_delta;

		public UInt32	sip_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] sip_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] sip_b;
		public UInt32	sip_delta;

		public UInt32	gip_mode;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] gip_a;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] gip_b;
		public UInt32	gip_delta;
	};

	#endregion

	#region L3NodeConfig
	/// <summary>
	/// L3 node record without an address header, 58 bytes. SA (0–5), the two VLAN tags (6–13), IPv4
	/// source and gateway (14–21), IPv6 source and gateway (22–53), then the two mask bytes and
	/// ConfigBit at 56.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_L3NODESCONFIG_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] SA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] vlan_tag ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] vlanQinQ_tag ;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] gateway_IP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] SIPv6;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] gateway_IPv6;
		public Byte SIP_mask;	
		public Byte SIPv6_mask;   
		public UInt16 ConfigBit;
	};
	#endregion

	#region Link State Helper
	/// <summary>
	/// Link status report, 12 bytes: the header and four UInt16 fields at offsets 4, 6, 8 and 10.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_LINKSTATUSREPORT_T
	{
		public UInt16	chasid;
		public Byte		boardid;
		public Byte		portid;
		
		public UInt16	linkstatus;		//up, down or disabled. 0: disable, 1: up, 2: down 
		public UInt16	force_flag;		//whether either side forced to link down: 0: not forced, 1: forced 
		
		public UInt16	my_chas_id;		// for hs header only
		public UInt16 	signature; 		// for hs header only
	};
	#endregion

	#region LLDP Config
	/// <summary>
	/// One vendor-specific TLV slot, 70 bytes: 3-byte OUI, SubType, a UInt16 length, and a 64-byte
	/// InfoString that is always carried in full whatever InfoStringLength says.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_LLDP_TLV
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public Byte[] OUI;
		public Byte SubType;
		public UInt16 InfoStringLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public Byte[] InfoString;
	};

	/// <summary>
	/// LLDP configuration record, 1122 bytes. Fields sit at odd offsets freely because of Pack = 1:
	/// for instance TLV6_8021_PVID starts at 155 and TLV7_8021_Name at 161. Reordering or resizing
	/// any field shifts every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_LLDPCONFIG_T
	{
		public UInt16  chasid;
		public Byte	boardid;
		public Byte	portid;
		public UInt16	EnableSNAP;
		public UInt16	AdminStatus;
		public UInt16 	TxHoldTime;
		public UInt16	TxMsgInterval;
		public UInt16	TxReInitDelay;
		public UInt16	TxDelay;

		/// <summary>
		/// Each of the 32-byte buffers in this record goes out at full size. A neighbouring length
		/// field, where one exists, does not change how many bytes are marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] OptionalTLVMaps;					//RMModule_LLDPBYTE = 32

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV0_PortDescription;				//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV1_SysName;						//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV2_SysDescription;				//RMModule_LLDP_TLV_INFO_LENGTH = 32
		public UInt16	TLV3_SysCapability;
		public UInt16	TLV3_EnableSysCapability;	
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] TLV4_IPAddress;					//RMModule_IP_ADDRESS_LENGTH = 4
		public UInt16	TLV5_8021_VID;	
		public Byte 	TLV6_8021_Flag;
		public UInt16 	TLV6_8021_PVID;
		public UInt16	TLV7_8021_VID;
		public UInt16	TLV7_8021_VLength;	
		/// <summary>
		/// The length fields here are UInt16 while the buffer is fixed at 32 bytes, so a length
		/// above 32 still marshals, but only 32 buffer bytes exist.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV7_8021_Name;					//RMModule_LLDPBYTE = 32
		public UInt16	TLV8_8021_VLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV8_8021_PID;					//RMModule_LLDPBYTE = 32
		public Byte	TLV9_8023_NWAY;
		public UInt16	TLV9_8023_PMD;
		public UInt16	TLV9_8023_MAU;
		public Byte	TLV10_8023_MDIPower;
		public Byte	TLV10_8023_PSEPair ;
		public Byte	TLV10_8023_PowerClass ;
		public Byte	TLV10_8023_PowerType ;
		public Byte	TLV10_8023_PowerSource ;
		public Byte	TLV10_8023_PowerPriority ;
		public UInt16 	TLV10_8023_RequestPower ;
		public UInt16	TLV10_8023_AllocatePower;
		public Byte	TLV11_8023_AGStatus;
		public UInt32	TLV11_8023_AGID;
		public UInt16	TLV12_8023_MaxSize;
		public UInt16	TLV13_MED_Capabilities;
		public Byte	TLV13_MED_DeviceType;
		public Byte	TLV14_MED_AppType;
		public Byte	TLV14_MED_UTX;
		public UInt16	TLV14_MED_VLANID;
		public Byte	TLV14_MED_VLANPriority;
		public Byte	TLV14_MED_DSCPValue ;
		public Byte	TLV15_MED_DataFormat;
		public Byte	TLV15_MED_LocalIDLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV15_MED_LocalIDString;			//RMModule_LLDPBYTE = 32
		public Byte	reserved6;
		public Byte	TLV16_MED_PowerType;
		public Byte	TLV16_MED_PowerSource;
		public Byte	TLV16_MED_PowerPriority;
		public UInt16	TLV16_MED_PowerValue;
		public Byte  TLV17_MED_HWRevStrLength;
		public Byte	TLV18_MED_FWRevStrLength;
		public Byte	TLV19_MED_SWRevStrLength;
		public Byte	TLV20_MED_SerNoStrLength;
		public Byte	TLV21_MED_ManuNameLength;
		public Byte	TLV22_MED_ModelNameLength;
		public Byte	TLV23_MED_AssetIDStrLength;
		public Byte	reserved7;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV17_MED_HWRevString;			//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV18_MED_FWRevString;			//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV19_MED_SWRevString;			//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV20_MED_SerNoString;			//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV21_MED_ManuName;				//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV22_MED_ModelName;				//RMModule_LLDP_TLV_INFO_LENGTH = 32
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public Byte[] TLV23_MED_AssetIDString;			//RMModule_LLDP_TLV_INFO_LENGTH = 32
		/// <summary>
		/// Eight nested 70-byte TLV slots, 560 bytes starting at offset 530. Every element's own
		/// arrays must also be allocated at their full sizes before marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]		
		public RMModule_LLDP_TLV[] SpecificTLVS;		//MAX_SPECIFICTLVSNUM = 8

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] vlan_tag;							//overwrite VLAN if VLAN type header is detected
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] vlan2_tag;							//overwrite VLAN if VLAN QinQII type header is detected
		/// <summary>
		/// Trailing 24 reserved bytes that bring the record to 1122. They still need a 24-element
		/// array.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
		public Byte[] reserved8;	
	};

	#endregion

	#region LRPG
	/// <summary>
	/// LRPG counter report, 260 bytes: the header, then 16 UInt64 packet counts (4–131) and 16
	/// UInt64 byte counts (132–259), read by index in parallel.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct  RMModule_LRPG_COUNTER_REPORT_T
	{
		public UInt16	chasid;
		public Byte	boardid;
		public Byte	portid;
		/// <summary>
		/// Counters start at offset 4, not on an 8-byte boundary, which Pack = 1 allows.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public UInt64[]	TxPkt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public UInt64[] TxBytes;
	};	

	#endregion

	#region MediaType
	/// <summary>
	/// Media type record, 12 bytes: the header and four UInt16 fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MEDIATYPE_T
	{
		public UInt16 chasid;
		public Byte     boardid;
	   	public Byte      portid;
		public UInt16      mediatype;
		public UInt16	capability;
		public UInt16	manulmaster;
		public UInt16	fiberdelay;
	};
	#endregion

	#region MultIPPingType
	/// <summary>
	/// Ping-type record, 260 bytes: the header and a 256-byte pingMap.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MULTIPINGTYPE_T
	{
		public UInt16 chasid;
		public Byte     boardid;
	   	public Byte      portid;
		/// <summary>
		/// Always 256 bytes on the wire; the array must be created with that length.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
		public Byte[]	pingMap;
	}
	#endregion

	#region MultiPing
	/// <summary>
	/// IPv4 multi-ping record, 1304 bytes. Counts and timing end at byte 20, configure_only and
	/// node_index at 24, and then 64 fixed 20-byte MultiIP entries.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MULTIPING_T
	{
		public UInt16 chasid;											
		public Byte      boardid;                                                       
		public Byte       portid;		

		public UInt16 num_of_arp;
		public UInt16 num_of_ping;
		public UInt32	length;
		public UInt32	timeout;
		public UInt32	delay;
		public UInt16	configure_only;  //special for NAT as GWH as it needs to resend
		public UInt16	node_index;
		/// <summary>
		/// All 64 entries are always marshaled; num_of_arp and num_of_ping do not shorten the
		/// array. Each element's own DIP, SIP, gateway_IP and SA arrays must also be allocated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public RMModule_MultiIP_T[]	multiIP;
	};	
	#endregion

	#region MultIPv6PingType
	/// <summary>
	/// IPv6 multi-ping record, 1368 bytes. It has the same 24-byte prefix as the IPv4 record, with
	/// num_of_ndp in place of num_of_arp, followed by 24 fixed 56-byte MultiIPv6 entries.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MULTIPINGv6_T
	{
		public UInt16 chasid;
		public Byte     boardid;
	   	public Byte      portid;

		public UInt16 num_of_ndp;
		public UInt16 num_of_ping;
		public UInt32	length;
		public UInt32	timeout;
		public UInt32	delay;
		public UInt16	configure_only;  //special for NAT as GWH as it needs to resend
		public UInt16	node_index;
		/// <summary>
		/// 24 entries of 56 bytes make 1344 bytes starting at offset 24.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
		public RMModule_MultiIPv6_T[]	multiIP;
	}
	#endregion

	#region Mutiple DBG
	/// <summary>
	/// Multi-address debug read, 125 bytes: the header, addr_num at offset 4, and 30 UInt32
	/// addresses from offset 5.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MultiDBGREADCFG_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public Byte addr_num;
		/// <summary>
		/// All 30 slots are marshaled regardless of addr_num. For example, addr_num = 3 still sends
		/// 120 address bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public UInt32[]  addr;
	}
	#endregion

	#region Multiple DBG Write
	/// <summary>
	/// Multi-address debug write: the header, addr_num at offset 4, then 30 nested address records
	/// from offset 5, all of which must be allocated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MultiDBGWRITE_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public Byte addr_num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public RMModule_DBGWRITE_ADDR_T[] addr; 
	};
	#endregion

	#region Multiple IP
	/// <summary>
	/// One IPv4 node entry, 20 bytes: DIP, SIP and gateway_IP (4 bytes each), a UInt16 netmask at
	/// offset 12, and SA at 14.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MultiIP_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public Byte[] gateway_IP;
		public UInt16 netmask;           
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] SA;
	};
	#endregion
		
	#region MultiIPv6
	/// <summary>
	/// One IPv6 node entry, 56 bytes: three 16-byte addresses, a UInt16 netmask at offset 48, and
	/// SA at 50.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MultiIPv6_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] DIP;						
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] SIP;						
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
		public Byte[] gateway_IP;						
		public UInt16 netmask;           
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] SA;						
	}
	#endregion

	#region MultiREADPHY
	/// <summary>
	/// Multi-register PHY read: the header, addr_num at offset 4, then 30 nested address records
	/// from offset 5 that are always marshaled in full.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_MultiREADPHY_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public Byte addr_num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
		public RMModule_READPHY_ADDR_T[] addr; 
	}
	#endregion

	#region NICMODE LRPG
	/// <summary>
	/// Packet-generator send record, 520 bytes: the header, six UInt16 fields (4–15), and a
	/// 504-byte frame buffer from offset 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMODEPGSEND_T
	{
		public UInt16 chasid;
		public Byte boardid;      
		public Byte portid;        
		public UInt16 DA_mode;     
		public UInt16 SA_mode;     
		public UInt16 DA_mask;     
		public UInt16 SA_mask;     
		public UInt16 Loop_cnt;    
		public UInt16 pkt_len;     
		/// <summary>
		/// Always 504 bytes on the wire, whatever pkt_len holds.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 504)]
		public Byte[] fullpkt;  
	};
	#endregion

	#region RMModule_NICMODESEND
	/// <summary>
	/// Single-frame send record, 1522 bytes: the header, packet_len at 4, two reserved bytes, then
	/// the 1514-byte frame buffer at offset 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMODESEND_T
	{
		public UInt16 chasid;										
		public Byte boardid;          								
		public Byte portid;            							

		public UInt16 packet_len;
		/// <summary>
		/// These two bytes keep user_pad_patn at offset 8; dropping them would move the frame data
		/// to offset 6.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public Byte[] reserve1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]										
		public Byte[]	user_pad_patn;								//max Tx one frame
	};
	#endregion

	#region RMModule_NICMODIFYSEND
	/// <summary>
	/// Patch-send record, 15188 bytes. After the header come tx_out_len, patch_num, ten UInt16
	/// addresses (8–27) and ten UInt16 lengths (28–47), then ten 1514-byte data buffers from offset
	/// 48.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMODIFYSEND_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;

		public UInt16 tx_out_len;
		public UInt16 patch_num;
		public UInt16 patch_addr1;									//10 sets of patch info. All start position based on tx_out_len
		public UInt16 patch_addr2;
		public UInt16 patch_addr3;
		public UInt16 patch_addr4;
		public UInt16 patch_addr5;
		public UInt16 patch_addr6;
		public UInt16 patch_addr7;
		public UInt16 patch_addr8;
		public UInt16 patch_addr9;
		public UInt16 patch_addr10;
		public UInt16 patch_data1_len;								//10 sets of patch info. All length based on patch_num
		public UInt16 patch_data2_len;
		public UInt16 patch_data3_len;
		public UInt16 patch_data4_len;
		public UInt16 patch_data5_len;
		public UInt16 patch_data6_len;
		public UInt16 patch_data7_len;
		public UInt16 patch_data8_len;
		public UInt16 patch_data9_len;
		public UInt16 patch_data10_len;
		/// <summary>
		/// Every one of the ten buffers is marshaled at 1514 bytes even when patch_num is smaller,
		/// so all ten arrays must be allocated.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data2;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data3;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data4;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data5;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data6;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data7;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data8;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data9;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1514)]
		public Byte[] patch_data10;
	};
	#endregion

	#region CAP
	/// <summary>
	/// Capture record, 8 bytes: the header and a UInt32 at offset 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMODESETCAP_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public UInt32 captureTimestampNo;
	}
	#endregion

	#region NICMODESET
	/// <summary>
	/// Mode-set record, 29 bytes: the header, two single-byte fields, Tx_preamble at 6, Tx_IFG at
	/// 8, the two 6-byte MAC arrays (12–23), MAC_mode at 24 and UDF_map at 25.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMODESET_T
	{
		public UInt16 chasid;										
		public Byte boardid;                                                   
		public Byte portid;  
		
		public Byte Rx_mode;									//not in use
		public Byte Rx_mode1;									//not in use
		public UInt16 Tx_preamble;							
		public UInt32 Tx_IFG;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] MAC_low;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public Byte[] MAC_high;
		public Byte MAC_mode;
		public UInt32 UDF_map;
	};
	#endregion

	#region NICMOD_LRPG
	/// <summary>
	/// Entry-map request, 6 bytes: the header and a UInt16 EntryMap.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMOD_LRPG_ENTRYMAP_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public UInt16 EntryMap;
	}

	/// <summary>
	/// Same 6-byte layout as the request, so a reply buffer of that size reads back field for
	/// field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMOD_LRPG_ENTRYMAP_ACK_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public UInt16 EntryMap;
	}

	/// <summary>
	/// LRPG entry record, 522 bytes: the header, three UInt16 fields (4–9), and a 512-byte frame
	/// buffer from offset 10, which is 8 bytes larger than fullpkt in the packet-generator send
	/// record.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_NICMOD_LRPG_ENTRY_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		public UInt16 stream_id;
		public UInt16 Interval;
		public UInt16 pkt_len;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
		public Byte[] fullpkt;
	}
	#endregion

	#region COnfigOSc
	/// <summary>
	/// Oscillator clock record, 8 bytes: the header and a signed Int32 at offset 4.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct RMModule_OSC_CLOCK_T
	{
		public UInt16 chasid;
		public Byte boardid;
		public Byte portid;
		/// <summary>
		/// Signed, so negative offsets are representable; the code places no range limit on it.
		/// </summary>
		public Int32 ppm;
	}
	#endregion
	#endregion
}
