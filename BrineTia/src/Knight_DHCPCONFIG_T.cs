/*
 * Fixed byte image of a DHCP configuration for one port addressed by chasid, boardid and portid.
 * With Pack = 1, discover_timeout starts at offset 4, mac at 20 and hostname at 34, for 290 bytes
 * in all.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	/// <summary>
	/// Same layout as RMModule_DHCPCONFIG_T, field for field.
	/// </summary>
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_DHCPCONFIG_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public uint discover_timeout;
		public uint wait_timeout;
		public uint decline_delay;
		public uint ack_delay;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] mac;
		public ushort select_mode;
		public ushort mac_vary;
		public ushort ip_vary;
		public ushort hostname_vary;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)] public byte[] hostname;
	}
}
