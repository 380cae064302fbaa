/*
 * Uses the same 5-byte opening as Knight_MultiDBGREADCFG_T, followed inline by exactly 30
 * Knight_DBGWRITE_ADDR_T entries starting at offset 5.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MultiDBGWRITE_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte addr_num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)] public Knight_DBGWRITE_ADDR_T[] addr;
	}
}
