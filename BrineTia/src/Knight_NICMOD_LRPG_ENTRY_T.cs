/*
 * Packs the prefix, stream_id, Interval and pkt_len into 10 bytes, then a 1514-byte fullpkt,
 * giving 1524 bytes in all.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMOD_LRPG_ENTRY_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort stream_id;
		public ushort Interval;
		public ushort pkt_len;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] fullpkt;
	}
}
