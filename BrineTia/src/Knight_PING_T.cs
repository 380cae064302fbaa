/*
 * Packs one IPv4 ping request into 42 bytes: the prefix, three 4-byte address arrays at offsets 4,
 * 8 and 12, num_of_arp and num_of_ping, three uint timing fields from offset 20, configure_only,
 * net_mask, and a 6-byte myMAC at offset 36.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PING_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=4)] public byte[] gateway_IP;
		public ushort num_of_arp;
		public ushort num_of_ping;
		public uint length;
		public uint timeout;
		public uint delay;
		public ushort configure_only;
		public ushort net_mask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] myMAC;
	}
}
