/*
 * After the 5-byte opening, 30 six-byte Knight_READPHY_ADDR_T entries follow inline, giving 5 + 30
 * × 6 = 185 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MultiREADPHY_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte addr_num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)] public Knight_READPHY_ADDR_T[] addr;
	}
}
