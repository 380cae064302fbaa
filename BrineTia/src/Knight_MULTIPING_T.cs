/*
 * Lays out a packed native record: a 24-byte header of counts and timings, then 64 inline
 * Knight_MultiIP_T entries of 20 bytes each, 1304 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MULTIPING_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort num_of_arp;
		public ushort num_of_ping;
		public uint length;
		public uint timeout;
		public uint delay;
		public ushort configure_only;
		public ushort node_index;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)] public Knight_MultiIP_T[] multiIP;
	}
}
