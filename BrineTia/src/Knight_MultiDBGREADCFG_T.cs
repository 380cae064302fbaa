/*
 * Packs chasid, boardid, portid and addr_num into 5 bytes, then 30 uints inline from offset 5,
 * giving 125 bytes.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_MultiDBGREADCFG_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public byte addr_num;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=30)] public uint[] addr;
	}
}
