/*
 * A 6-byte packed record: the chasid/boardid/portid prefix followed by a ushort EntryMap.
 */
using System.Runtime.InteropServices;

namespace BrineTia
{
	[ StructLayout (LayoutKind.Sequential,Pack = 1)]
	public unsafe struct Knight_NICMOD_LRPG_CTRL_T
	{
		public ushort chasid;
		public byte boardid;
		public byte portid;
		public ushort EntryMap;
	}
}
