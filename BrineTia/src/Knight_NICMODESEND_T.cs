/*
 * Lays out the 4-byte chasid/boardid/portid prefix, packet_len, a 2-byte reserve1, then a
 * 1514-byte user_pad_patn at offset 8, giving 1522 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMODESEND_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort packet_len;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2)] public byte[] reserve1;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=1514)] public byte[] user_pad_patn;
	}
}
