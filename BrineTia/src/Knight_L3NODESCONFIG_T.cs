/*
 * Fixed byte image of the L3 node settings, with no port-id prefix. With Pack = 1 the IPv4 fields
 * sit at 14 and 18, the 16-byte IPv6 fields at 22 and 38, the masks at 54 and 55, and ConfigBit at
 * 56, for 58 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_L3NODESCONFIG_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_L3NODESCONFIG_T
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] SA;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlan_tag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] vlanQinQ_tag;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] gateway_IP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] SIPv6;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] gateway_IPv6;
		public byte SIP_mask;
		public byte SIPv6_mask;
		public ushort ConfigBit;
	}
}
