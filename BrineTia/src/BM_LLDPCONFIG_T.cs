/*
 * Fixed byte image of one LLDP configuration without any port address; its fields match, one for
 * one, those of Knight_LLDPCONFIG_T after that struct's four address bytes. With Pack = 1 there is
 * no padding, so each offset is the sum of the sizes before it, and adding, removing, retyping or
 * reordering a field moves every later one.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// RMModule_LLDPCONFIG_T without the port prefix; the group id names the ports.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct BM_LLDPCONFIG_T
	{
		public ushort EnableSNAP;
		public ushort AdminStatus;
		public ushort TxHoldTime;
		public ushort TxMsgInterval;
		public ushort TxReInitDelay;
		public ushort TxDelay;
		/// <summary>
		/// Each ByValArray field marshals as exactly SizeConst elements, so its array must be
		/// created with that many, here 32 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] OptionalTLVMaps;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV0_PortDescription;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV1_SysName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV2_SysDescription;
		public ushort TLV3_SysCapability;
		public ushort TLV3_EnableSysCapability;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] TLV4_IPAddress;
		public ushort TLV5_8021_VID;
		public byte TLV6_8021_Flag;
		/// <summary>
		/// Traced offsets: the six ushorts fill 0 to 11 and the four 32-byte arrays 12 to 139. TLV3
		/// sits at 140 and 142, TLV4_IPAddress at 144, TLV5_8021_VID at 148 and TLV6_8021_Flag at
		/// 150, which leaves this ushort at the odd offset 151.
		/// </summary>
		public ushort TLV6_8021_PVID;
		public ushort TLV7_8021_VID;
		public ushort TLV7_8021_VLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV7_8021_Name;
		public ushort TLV8_8021_VLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV8_8021_PID;
		public byte TLV9_8023_NWAY;
		public ushort TLV9_8023_PMD;
		public ushort TLV9_8023_MAU;
		public byte TLV10_8023_MDIPower;
		public byte TLV10_8023_PSEPair;
		public byte TLV10_8023_PowerClass;
		public byte TLV10_8023_PowerType;
		public byte TLV10_8023_PowerSource;
		public byte TLV10_8023_PowerPriority;
		public ushort TLV10_8023_RequestPower;
		public ushort TLV10_8023_AllocatePower;
		public byte TLV11_8023_AGStatus;
		public uint TLV11_8023_AGID;
		public ushort TLV12_8023_MaxSize;
		public ushort TLV13_MED_Capabilities;
		public byte TLV13_MED_DeviceType;
		public byte TLV14_MED_AppType;
		public byte TLV14_MED_UTX;
		public ushort TLV14_MED_VLANID;
		public byte TLV14_MED_VLANPriority;
		public byte TLV14_MED_DSCPValue;
		public byte TLV15_MED_DataFormat;
		public byte TLV15_MED_LocalIDLength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV15_MED_LocalIDString;
		/// <summary>
		/// Reserved bytes only hold place; dropping one shifts every field after it.
		/// </summary>
		public byte reserved6;
		public byte TLV16_MED_PowerType;
		public byte TLV16_MED_PowerSource;
		public byte TLV16_MED_PowerPriority;
		public ushort TLV16_MED_PowerValue;
		/// <summary>
		/// The seven one-byte lengths run in the same TLV17 to TLV23 order as the seven 32-byte
		/// strings below, and reserved7 rounds the group to eight bytes.
		/// </summary>
		public byte TLV17_MED_HWRevStrLength;
		public byte TLV18_MED_FWRevStrLength;
		public byte TLV19_MED_SWRevStrLength;
		public byte TLV20_MED_SerNoStrLength;
		public byte TLV21_MED_ManuNameLength;
		public byte TLV22_MED_ModelNameLength;
		public byte TLV23_MED_AssetIDStrLength;
		public byte reserved7;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV17_MED_HWRevString;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV18_MED_FWRevString;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV19_MED_SWRevString;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV20_MED_SerNoString;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV21_MED_ManuName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV22_MED_ModelName;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)] public byte[] TLV23_MED_AssetIDString;
		/// <summary>
		/// Eight RMModule_LLDP_TLV elements are marshalled inline, so that type's layout also fixes
		/// this struct's size and every later offset.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)] public RMModule_LLDP_TLV[] SpecificTLVS;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlan_tag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlan2_tag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)] public byte[] reserved8;
	}
}
