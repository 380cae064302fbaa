/*
 * Packs the 4-byte chasid/boardid/portid prefix, six ushort mode, mask, count and length fields,
 * then a 504-byte fullpkt at offset 16, giving 520 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMODEPGSEND_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort DA_mode;
		public ushort SA_mode;
		public ushort DA_mask;
		public ushort SA_mask;
		public ushort Loop_cnt;
		public ushort pkt_len;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=504)] public byte[] fullpkt;
	}
}
