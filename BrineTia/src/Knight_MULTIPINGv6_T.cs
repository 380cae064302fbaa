/*
 * Follows Knight_MULTIPING_T with num_of_ndp in place of num_of_arp: the same 24-byte header, then
 * 24 inline Knight_MultiIPv6_T entries of 56 bytes, 1368 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MULTIPINGv6_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort num_of_ndp;
		public ushort num_of_ping;
		public uint length;
		public uint timeout;
		public uint delay;
		public ushort configure_only;
		public ushort node_index;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=24)] public Knight_MultiIPv6_T[] multiIP;
	}
}
