/*
 * Repeats the field sequence of Knight_PING_T with 16-byte address arrays and num_of_ndp in place
 * of num_of_arp. That shifts every later field by 36 bytes, so myMAC sits at offset 72 and the
 * record totals 78 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_PINGv6_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] DIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] SIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)] public byte[] gateway_IP;
		public ushort num_of_ndp;
		public ushort num_of_ping;
		public uint length;
		public uint timeout;
		public uint delay;
		public ushort configure_only;
		public ushort net_mask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)] public byte[] myMAC;
	}
}
